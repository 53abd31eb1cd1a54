using UnityEngine;

/// <summary>
/// One comet of the Penguin's fallingComets. After its createDelay it flies forward at its speed,
/// drifting sideways by xOffset over the flight. The comet given Init is the one that strikes: 0.6
/// s into its flight it shows its hit effect and the owner's client hits every character of
/// another side within 6 units, full damage at the centre down to half at the edge (fallingComets
/// codes, 242 + level).
/// </summary>
[System.Serializable]
public class Penguin_hComet : MonoBehaviour
{
	public float createDelay;
	public float xOffset;
	public float speed = 30f;
	public float flightTime = 0.6f;
	private int mLv;
	private int ownerID;
	private int damage;
	private GameObject hitEffect;
	private bool isStriker;
	private float startTime;

	public virtual void Awake()
	{
		startTime = Time.time;
	}

	public virtual void Init(int nLv, int nOwnerID, int nDamage, GameObject nHitEffect, int[] nAssists)
	{
		mLv = nLv;
		ownerID = nOwnerID;
		damage = nDamage;
		hitEffect = nHitEffect;
		isStriker = true;
	}

	public virtual void Update()
	{
		float flown = Time.time - startTime - createDelay;
		if (flown < 0f)
		{
			return;
		}
		transform.position += Time.deltaTime * (speed * transform.forward + (xOffset / flightTime) * transform.right);
		if (flown < flightTime)
		{
			return;
		}
		if (isStriker)
		{
			Strike();
		}
		Object.Destroy(gameObject);
		enabled = false;
	}

	private void Strike()
	{
		if (hitEffect)
		{
			Object.Instantiate(hitEffect, transform.position, Quaternion.identity);
		}
		GameObject owner = PhotonClient.ActorNrList[ownerID] as GameObject;
		CharacterControl ownerControl = owner ? (CharacterControl)owner.GetComponent(typeof(CharacterControl)) : null;
		if (!ownerControl || !ownerControl.isMine)
		{
			return;
		}
		foreach (GameObject target in Damage.FindAreaTarget(transform.position, 6f, 4f, 130816 - (1 << owner.layer)))
		{
			float falloff = 1f - 0.5f * ((target.transform.position - transform.position).magnitude / 6f);
			ownerControl.hit(242 + mLv, target, Mathf.FloorToInt(damage * falloff), 0, 0, Vector3.zero);
		}
	}
}
