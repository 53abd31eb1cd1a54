using UnityEngine;

/// <summary>
/// One missile of the Penguin's manaMissile fan. It flies with its ProjectileControl, turns toward
/// its target and strikes the first character of another side it touches. Only the owner's client
/// deals the damage computed at the cast and shows the hit to the others.
/// </summary>
[System.Serializable]
public class Penguin_manaMissile : MonoBehaviour
{
	public Vector3 missileVelocity = new Vector3(0f, 0f, 12f);
	private ProjectileControl projectileControl;
	private GameObject target;
	private int damage;
	private float nextSteerTime;
	private float timer;

	public virtual void Awake()
	{
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		gameObject.layer = 1;
		if (rigidbody)
		{
			rigidbody.velocity = transform.TransformDirection(missileVelocity);
		}
	}

	public virtual void Init(GameObject nTarget, int nDamage)
	{
		target = nTarget;
		damage = nDamage;
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		if (projectileControl && timer >= projectileControl.life)
		{
			Object.Destroy(gameObject);
		}
		if (target && nextSteerTime < Time.time && rigidbody)
		{
			// Turns at most 0.15 rad every 0.2 s and keeps its speed.
			nextSteerTime = Time.time + 0.2f;
			transform.rotation = Quaternion.LookRotation(Vector3.RotateTowards(transform.forward, target.transform.position + Vector3.up - transform.position, 0.15f, 1f));
			rigidbody.velocity = transform.TransformDirection(missileVelocity);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!projectileControl || projectileControl.isDestroyed)
		{
			return;
		}
		GameObject owner = PhotonClient.ActorNrList[projectileControl.OwnerID] as GameObject;
		if (!owner)
		{
			return;
		}
		CharacterControl ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		GameObject hitObject = mCollider.gameObject;
		if (!ownerControl || hitObject.layer == owner.layer || hitObject.layer == 1 || hitObject.layer == 2)
		{
			return;
		}
		projectileControl.isDestroyed = true;
		Object.Destroy(gameObject);
		if (!ownerControl.isMine)
		{
			return;
		}
		Penguin ownerScript = (Penguin)owner.GetComponent(typeof(Penguin));
		Vector3 spot = mCollider.ClosestPointOnBounds(transform.position);
		if (ownerScript)
		{
			ownerScript.RPC_manaMissile_hit(spot, transform.forward, 0);
			if (PhotonClient.IsInitialized())
			{
				ownerScript.ActionEvent("RPC_manaMissile_hit", spot, transform.forward, 0);
			}
		}
		// The action code is the manaMissile code of the Penguin's action table (Penguin.ActionEvent).
		ownerControl.hit(201, hitObject, damage, 0, 0, 0.3f * transform.forward);
	}
}
