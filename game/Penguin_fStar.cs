using UnityEngine;

/// <summary>
/// One falling star of the Penguin's fallingStars and meteora spells. It falls straight down and,
/// when it lands, the owner's client hits every character of another side within its width: the
/// cast damage plus the level's margin, reported under the fallingStars codes (240 + level) or,
/// for meteora stars, the meteora codes (270 + level).
/// </summary>
[System.Serializable]
public class Penguin_fStar : MonoBehaviour
{
	public float fallSpeed = 60f;
	private int mLv;
	private int ownerID;
	private int damage;
	private float margin;
	private bool isMeteora;
	private bool isInited;
	private bool hasLanded;
	private float landTime;

	public virtual void Init(int nLv, int nOwnerID, int nDamage, float nMargin)
	{
		Init(nLv, nOwnerID, nDamage, nMargin, false);
	}

	public virtual void Init(int nLv, int nOwnerID, int nDamage, float nMargin, bool nMeteora)
	{
		mLv = nLv;
		ownerID = nOwnerID;
		damage = nDamage;
		margin = nMargin;
		isMeteora = nMeteora;
		// A star that never lands still lands after two seconds of falling.
		landTime = Time.time + 2f;
		isInited = true;
	}

	public virtual void Update()
	{
		if (!isInited || hasLanded)
		{
			return;
		}
		float step = fallSpeed * Time.deltaTime;
		RaycastHit groundHit;
		if (Physics.Raycast(transform.position, -Vector3.up, out groundHit, step, 1))
		{
			transform.position = groundHit.point;
			Land();
		}
		else if (Time.time >= landTime)
		{
			Land();
		}
		else
		{
			transform.position -= step * Vector3.up;
		}
	}

	private void Land()
	{
		hasLanded = true;
		GameObject owner = PhotonClient.ActorNrList[ownerID] as GameObject;
		CharacterControl ownerControl = owner ? (CharacterControl)owner.GetComponent(typeof(CharacterControl)) : null;
		if (ownerControl && ownerControl.isMine)
		{
			int mask = 130816 - (1 << owner.layer);
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, transform.localScale.x, 4f, mask))
			{
				ownerControl.hit((isMeteora ? 270 : 240) + mLv, target, damage + (int)margin, 0, 0, Vector3.zero);
			}
		}
		Object.Destroy(gameObject, 1f);
	}
}
