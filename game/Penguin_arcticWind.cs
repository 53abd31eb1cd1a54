using UnityEngine;

/// <summary>
/// The Penguin's arcticWind cone. For one second the owner's client hits, every 0.25 s, every
/// character of another side in the 10-unit box ahead of it for the cast damage (arcticWind codes,
/// 311 + level); with arctic frost the struck are also frosted. The effect then ends.
/// </summary>
[System.Serializable]
public class Penguin_arcticWind : MonoBehaviour
{
	public float life = 1f;
	public float tickTime = 0.25f;
	private int windLv;
	private int ownerID;
	private int damage;
	private bool withFrost;
	private bool isInited;
	private float endTime;
	private float nextTick;

	public virtual void Init(int nWindLv, int nOwnerID, int nDamage, bool nFrost)
	{
		windLv = nWindLv;
		ownerID = nOwnerID;
		damage = nDamage;
		withFrost = nFrost;
		endTime = Time.time + life;
		nextTick = Time.time;
		isInited = true;
	}

	public virtual void Update()
	{
		if (!isInited)
		{
			return;
		}
		if (Time.time >= endTime)
		{
			Object.Destroy(gameObject);
			isInited = false;
			return;
		}
		if (Time.time < nextTick)
		{
			return;
		}
		nextTick = Time.time + tickTime;
		GameObject owner = PhotonClient.ActorNrList[ownerID] as GameObject;
		CharacterControl ownerControl = owner ? (CharacterControl)owner.GetComponent(typeof(CharacterControl)) : null;
		if (!ownerControl || !ownerControl.isMine)
		{
			return;
		}
		Vector3 flatDir = Math.vFlat(transform.forward).normalized;
		foreach (GameObject target in Damage.FindRecTarget(transform.position, flatDir, 2f + windLv, 2f + windLv, 10f, 4f, 130816 - (1 << owner.layer)))
		{
			CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (ownerControl.hit(311 + windLv / 2, target, damage, 0, 0, 0.5f * flatDir) != 0 && withFrost && targetControl)
			{
				targetControl.RPC_AddStatus("frost", 1, ownerControl.chaAdjust(2), 0, ownerControl.ActorNr);
			}
		}
	}
}
