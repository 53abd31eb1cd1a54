using UnityEngine;
using System;

/// <summary>
/// The chameleon mount's tongue. Fired as a projectile (Init with the mount) it strikes the first
/// character it touches; carried as one of the mount's attack triggers (Init with the rider's
/// CharacterControl) it strikes what lies in front of it at that moment. Only the owner's client
/// deals the damage and reports the hit.
/// </summary>
[System.Serializable]
public class PvpMount_chameleon_nAttack : MonoBehaviour
{
	private ProjectileControl projectileControl;
	private GameObject owner;
	private CharacterControl ownerControl;
	private Vector3 projectileVelocity;
	private float timer;

	public PvpMount_chameleon_nAttack()
	{
		projectileVelocity = new Vector3(0f, 0f, 30f);
	}

	public virtual void Awake()
	{
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		if (projectileControl)
		{
			gameObject.layer = 1;
			rigidbody.velocity = transform.TransformDirection(projectileVelocity);
		}
	}

	public virtual void Init(GameObject nOwner)
	{
		owner = nOwner;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
	}

	public virtual void Init(CharacterControl nOwner)
	{
		ownerControl = nOwner;
		owner = nOwner.gameObject;
		int layer_mask = 130816 - (1 << owner.layer);
		foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 0.5f, 0.5f, 3f, 3f, layer_mask))
		{
			strike(target, target.collider ? target.collider.ClosestPointOnBounds(transform.position) : target.transform.position);
		}
	}

	public virtual void FixedUpdate()
	{
		if (!projectileControl)
		{
			return;
		}
		timer += Time.deltaTime;
		if (timer >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!projectileControl || projectileControl.isDestroyed || !ownerControl)
		{
			return;
		}
		GameObject target = mCollider.gameObject;
		if (target.layer != owner.layer && target.layer != 1 && target.layer != 2)
		{
			// Every client removes its copy; only the owner's client strikes.
			projectileControl.isDestroyed = true;
			UnityEngine.Object.Destroy(gameObject);
			strike(target, mCollider.ClosestPointOnBounds(collider.bounds.center));
		}
	}

	private void strike(GameObject target, Vector3 spot)
	{
		if (!ownerControl.isMine)
		{
			return;
		}
		PvpMount mPvpMount = (PvpMount)owner.GetComponent(typeof(PvpMount));
		if (mPvpMount != null)
		{
			mPvpMount.RPC_nAttack_chameleon_hit(spot, Vector3.zero, 0);
			if (PhotonClient.IsInitialized())
			{
				mPvpMount.ActionEvent("RPC_nAttack_chameleon_hit", spot, Vector3.zero, 0);
			}
		}
		ChampionMount mChampionMount = (ChampionMount)owner.GetComponent(typeof(ChampionMount));
		if (mChampionMount != null)
		{
			mChampionMount.RPC_nAttack_chameleon_hit(spot, Vector3.zero, 0);
			if (PhotonClient.IsInitialized())
			{
				mChampionMount.ActionEvent("RPC_nAttack_chameleon_hit", spot, Vector3.zero, 0);
			}
		}
		if (target.tag == "Player" || target.tag == "Enemy")
		{
			ownerControl.hit(1, target, ownerControl.atk, 1, 0, 0.3f * transform.forward);
		}
	}
}
