using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Script on each knight of the Whale's 12th Kingdom Knight (kingdomKnight_made). The knights
/// stand in a ring around the Whale; when sent at a target (kingdomKnight_unsummon with a target)
/// each runs to it and strikes for 10 damage per level, dealt on the owner's client; unsummon
/// removes the knight.
/// </summary>
[Serializable]
public class whale_kingdomKnight : MonoBehaviour
{
	private GameObject owner;
	private CharacterControl ownerControl;
	private int level;
	private int index;
	private bool attacking;

	public virtual void Init(GameObject nOwner, int nLv, int nIndex)
	{
		owner = nOwner;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		level = nLv;
		index = nIndex;
		transform.position = getPlace();
	}

	// The knights (2 + 2 * level of them) share a ring of radius 2 around the Whale.
	private Vector3 getPlace()
	{
		float angle = 360f * index / (2 + 2 * level);
		return owner.transform.position + Quaternion.Euler(0f, angle, 0f) * (2f * owner.transform.forward);
	}

	public virtual void Update()
	{
		if (!owner || attacking)
			return;
		transform.position = Vector3.Lerp(transform.position, getPlace(), 4f * Time.deltaTime);
		transform.rotation = owner.transform.rotation;
	}

	public virtual IEnumerator knightAttack(GameObject tObj)
	{
		if (!tObj || !owner)
			yield break;
		attacking = true;
		float endTime = Time.time + 0.5f;
		while (tObj && Time.time < endTime && (tObj.transform.position - transform.position).sqrMagnitude > 1f)
		{
			transform.position = Vector3.MoveTowards(transform.position, tObj.transform.position, 16f * Time.deltaTime);
			transform.LookAt(tObj.transform.position);
			yield return null;
		}
		if (tObj && ownerControl && ownerControl.isMine)
		{
			CharacterControl tChar = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
			if (tChar && tChar.hp > 0)
				ownerControl.hit(270 + level, tObj, 10 * level, 1, 0, 0.5f * Math.vFlat(tObj.transform.position - transform.position).normalized);
		}
		yield return new WaitForSeconds(0.3f);
		attacking = false;
	}

	public virtual IEnumerator unsummon()
	{
		attacking = true;
		yield return null;
		UnityEngine.Object.Destroy(gameObject);
	}
}
