/*
 * A projectile flies straight, faces along its velocity and bursts on its first valid contact. The
 * owner's client plays the mole hit action on PvpMount and/or ChampionMount. It then damages every
 * target found around the contact point for the owner's full attack. Every client marks and
 * destroys its own copy on contact. Unlike the bat and sheep projectiles, this trigger does not
 * require an initialized network client.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class PvpMount_mole_nAttack : MonoBehaviour
{
	private ProjectileControl projectileControl;
	private Vector3 projectileVelocity;
	private float timer;
	
	public 	PvpMount_mole_nAttack()
	{
		projectileVelocity = new Vector3(0f, 0f, 15f);
	}
	
	public virtual void Awake()
	{
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		// A fixed 15 units per second along the spawn orientation's forward axis.
		rigidbody.velocity = transform.TransformDirection(projectileVelocity);
	}
	
	public virtual void Init(CharacterControl nOwner)
	{
		PvpMountTrigger.Strike(nOwner, transform, null, "RPC_nAttack_mole_hit");
	}

	public virtual void FixedUpdate()
	{
		timer += Time.deltaTime;
		if (timer >= projectileControl.life)
		{
			UnityEngine.Object.Destroy(gameObject);
			// The return skips the LookAt on a projectile already queued for destruction.
			return;
		}
		transform.LookAt(transform.position + rigidbody.velocity);
	}
	
	public virtual void OnTriggerEnter( Collider mCollider)
	{
		if (projectileControl.isDestroyed) return;
		GameObject owner = (GameObject)PhotonClient.ActorNrList[projectileControl.OwnerID];
		CharacterControl _owner = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		// The projectile's own layer, the owner's layer and layers 1 and 2 are ignored, so it
		// never bursts on its owner's side.
		if (_owner && mCollider.gameObject.layer != owner.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
		{
			if (_owner.isMine)
			{
				Vector3 spot = mCollider.ClosestPointOnBounds(collider.bounds.center);
				PvpMount mPvpMount = (PvpMount)owner.GetComponent(typeof(PvpMount));
				if (mPvpMount != null)
				{
					mPvpMount.RPC_nAttack_mole_hit(spot, Vector3.zero, 0);
					if (PhotonClient.IsInitialized())
					{
						mPvpMount.ActionEvent("RPC_nAttack_mole_hit", spot, Vector3.zero, 0);
					}
				}
				ChampionMount mChampionMount = (ChampionMount)owner.GetComponent(typeof(ChampionMount));
				if (mChampionMount != null)
				{
					mChampionMount.RPC_nAttack_mole_hit(spot, Vector3.zero, 0);
					if (PhotonClient.IsInitialized())
					{
						mChampionMount.ActionEvent("RPC_nAttack_mole_hit", spot, Vector3.zero, 0);
					}
				}
				// The owner's layer bit is subtracted from a fixed mask so the area search skips
				// the owner's side.
				int layer_mask = 130816 - (1 << owner.layer);
			    var targets = Damage.FindAreaTarget(spot, 4f, 4f, layer_mask);
			    IEnumerator enumerator3 = targets.GetEnumerator();
				while (enumerator3.MoveNext())
				{
					  UnityEngine.GameObject _tobj7 = (UnityEngine.GameObject)enumerator3.Current;
					// Knockback points from the projectile to each target. Each nonzero hit result
					// adds one sp, so three targets with two landed hits give +2.
					if (_owner.hit((int)1, (UnityEngine.GameObject)_tobj7, (int)_owner.atk, (int)1, (int) 0, (float)0.3f * (_tobj7.transform.position - this.transform.position).normalized)!=0)
					{
						_owner.sp++;
					}
				}
			}
			// Outside the isMine block, so every client removes its copy even though only the
			// owner deals damage.
			projectileControl.isDestroyed = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
