/*
 * Flies a homing missile along its ProjectileControl velocity and reports a hit through the owning
 * Mole. Awake caches the control and sets the start velocity, Update counts lifetime and re-aims,
 * and OnTriggerEnter handles contact. Both run only while the control is initialized and not
 * destroyed, and both find the owner in PhotonClient.ActorNrList by OwnerID. A hit calls
 * RPC_warMissile_hit locally and also sends it as an ActionEvent when Photon is initialized.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Mole_warMissile : MonoBehaviour
{
	private float lifeTime;

	private float nextSteerTime;

	private ProjectileControl projectileControl;

	public GameObject mTarget;

	public virtual void Awake()
	{
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		// The velocity is in local space, so the same call after each steer keeps the speed but
		// points it along the new forward.
		rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
	}

	public virtual void Update()
	{
		if (projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			lifeTime += Time.deltaTime;
			// When lifeTime reaches life, the hit is reported at the missile's own position and
			// heading.
			if (!(lifeTime < projectileControl.life))
			{
				object obj = PhotonClient.ActorNrList[projectileControl.OwnerID];
				if (!(obj is GameObject))
				{
					obj = RuntimeServices.Coerce(obj, typeof(GameObject));
				}
				GameObject owner = (GameObject)obj;
				if ((bool)owner)
				{
					Mole mole = (Mole)owner.GetComponent(typeof(Mole));
					if (mole != null)
					{
						mole.RPC_warMissile_hit(transform.position, transform.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							mole.ActionEvent("RPC_warMissile_hit", transform.position, transform.forward, 0);
						}
					}
				}
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if ((bool)mTarget && !(nextSteerTime >= Time.time))
			{
				// Re-aims at most every 0.2 s and turns at most 0.3 radians per step, so a target
				// straight behind takes about eleven steps.
				nextSteerTime = Time.time + 0.2f;
				Vector3 vector = Vector3.RotateTowards(transform.forward, mTarget.collider.bounds.center - transform.position, 0.3f, 1f);
				transform.rotation = Quaternion.LookRotation(vector);
				rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!projectileControl.isInitialized || projectileControl.isDestroyed)
		{
			return;
		}
		mCollider.ClosestPointOnBounds(collider.bounds.center);
		Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));
		int ownerId = projectileControl.OwnerID;
		object obj = PhotonClient.ActorNrList[ownerId];
		if (!(obj is GameObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject owner = (GameObject)obj;
		if ((bool)owner)
		{
			CharacterControl characterControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
			// Hits on the owner's layer, layer 1 (where Awake puts missiles) or layer 2 are
			// ignored.
			if (mCollider.gameObject.layer != owner.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
			{
				UnityEngine.Object.Destroy(this.gameObject);
				projectileControl.isDestroyed = true;
				// Only the owner's local instance reports the hit, while other clients just
				// destroy their copy.
				if (characterControl.isMine)
				{
					Vector3 mHitPosition = mCollider.ClosestPointOnBounds(collider.bounds.center);
					Vector3 forward = transform.forward;
					Mole mole = (Mole)owner.GetComponent(typeof(Mole));
					if (mole != null)
					{
						mole.RPC_warMissile_hit(mHitPosition, forward, 0);
						if (PhotonClient.IsInitialized())
						{
							mole.ActionEvent("RPC_warMissile_hit", mHitPosition, forward, 0);
						}
					}
				}
			}
		}
		else
		{
			// If the owner can't be resolved, the missile is removed without reporting a hit.
			UnityEngine.Object.Destroy(this.gameObject);
			projectileControl.isDestroyed = true;
		}
	}

	public virtual void Main()
	{
	}
}
