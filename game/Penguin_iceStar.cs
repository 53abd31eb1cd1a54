using UnityEngine;

/// <summary>
/// One ice shard of the Penguin's frozenBlast. It flies level along its facing; the first
/// character of another side in its path is hit by the owner's client for the cast damage
/// (frozenBlast codes, 300 + level) and iced for the level, frosted as well with skill 432.
/// </summary>
[System.Serializable]
public class Penguin_iceStar : MonoBehaviour
{
	public float speed = 20f;
	public float life = 1.5f;
	private int mLv;
	private int ownerID;
	private int damage;
	private bool withFrost;
	private bool isInited;
	private float endTime;

	public virtual void Init(int nLv, int nOwnerID, int nDamage, bool nFrost)
	{
		mLv = nLv;
		ownerID = nOwnerID;
		damage = nDamage;
		withFrost = nFrost;
		endTime = Time.time + life;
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
			return;
		}
		transform.position += speed * Time.deltaTime * transform.forward;
		GameObject owner = PhotonClient.ActorNrList[ownerID] as GameObject;
		if (!owner)
		{
			return;
		}
		CharacterControl ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		UnityScript.Lang.Array targets = Damage.FindAreaTarget(transform.position, 1f, 3f, 130816 - (1 << owner.layer));
		if (!ownerControl || targets.length == 0)
		{
			return;
		}
		GameObject target = (GameObject)targets[0];
		Object.Destroy(gameObject);
		isInited = false;
		if (!ownerControl.isMine)
		{
			return;
		}
		CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if (ownerControl.hit(300 + mLv, target, damage, 0, 0, Vector3.zero) != 0 && targetControl)
		{
			targetControl.RPC_AddStatus("ice", mLv, ownerControl.chaAdjust(3), 0, ownerControl.ActorNr);
			if (withFrost)
			{
				targetControl.RPC_AddStatus("frost", 1, ownerControl.chaAdjust(2), 0, ownerControl.ActorNr);
			}
		}
	}
}
