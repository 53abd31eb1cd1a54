using System;
using UnityEngine;

/// <summary>
/// A time nuke the Mole set down. It stays while its owner lives; detonate sets it off.
/// </summary>
[Serializable]
public class Mole_timeNuke : MonoBehaviour
{
	private GameObject owner;

	private CharacterControl ownerChar;

	private bool initialized;

	private float setTime;

	public virtual void Init(GameObject nOwner)
	{
		owner = nOwner;
		ownerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		initialized = true;
		setTime = Time.time;
	}

	/// <summary>
	/// The Mole's detonate: it explodes now. On its owner's client it hits everyone (either side) within the radius of
	/// the Mole's blasts 4 times for its level's 150 or 250 (the skill's text), reduced by the time left of its 60 s.
	/// </summary>
	public virtual void detonate()
	{
		if (initialized && ownerChar.isMine)
		{
			int lv = ownerChar.hasSkill(272) ? 2 : 1;
			int damage = ownerChar.talAdjust(Mathf.CeilToInt((100 * lv + 50) * Mathf.Clamp01((Time.time - setTime) / 60f)));
			float radius = 4 + ((Mole)owner.GetComponent(typeof(Mole))).getExtraPowderLv();
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, radius, 4f, 130816))
				for (int i = 0; i < 4; i++)
					ownerChar.hit(270 + lv, target, damage, 1, 0, 0.5f * (target.transform.position - transform.position).normalized);
		}
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		if (initialized && (!owner || !ownerChar || ownerChar.hp <= 0))
			UnityEngine.Object.Destroy(gameObject);
	}
}
