using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class PaperBug1_bookThrow : MonoBehaviour
{
	private ProjectileControl projectileControl;

	private Vector3 defaultVelocity;

	private float lifeTimer;

	public PaperBug1_bookThrow()
	{
		defaultVelocity = new Vector3(0f, 0f, 20f);
	}

	public virtual void Awake()
	{
		// The projectile itself is put on layer 1, a layer the hit test below skips, so two such
		// projectiles never destroy each other.
		gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		// Projectile velocity is given in local space and turned into world space, so the book
		// flies along its own facing.
		rigidbody.velocity = transform.TransformDirection(projectileControl.velocity);
	}

	public virtual void FixedUpdate()
	{
		lifeTimer += Time.deltaTime;
		// Once the accumulated fixed-step time reaches the configured life, the projectile removes
		// itself even if it hit nothing.
		if (!(lifeTimer < projectileControl.life))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		// Destroy only takes effect at the end of the frame, so this flag stops further triggers
		// in the same frame from scoring a second hit.
		if (projectileControl.isDestroyed) return;
		if (PhotonClient.IsInitialized())
		{
			GameObject mcolliderGameObject = mCollider.gameObject;
			int projectileControlOwnerID = projectileControl.OwnerID;
			object obj = PhotonClient.ActorNrList[projectileControlOwnerID];
			if (!(obj is GameObject))
			{
				obj = RuntimeServices.Coerce(obj, typeof(GameObject));
			}
			GameObject gameObject = (GameObject)obj;
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			// It hits only objects on a layer other than its owner's, and never layers 1 or 2.
			if ((bool)mcolliderGameObject && mcolliderGameObject.layer != gameObject.layer && mcolliderGameObject.layer != 1 && mcolliderGameObject.layer != 2)
			{
				projectileControl.isDestroyed = true;
				UnityEngine.Object.Destroy(base.gameObject);
				// Only the owner's own client applies damage, so the hit counts once and not once
				// per connected client.
				if ((bool)characterControl && characterControl.isMine)
				{
					Vector3 vector = mCollider.ClosestPointOnBounds(collider.bounds.center);
					Vector3 forward = Vector3.forward;
					PaperBug1 paperBug = (PaperBug1)gameObject.GetComponent(typeof(PaperBug1));
					// A nonzero result from hit means the hit landed, which earns the owner one
					// sp.
					if (characterControl.hit(2, mcolliderGameObject, characterControl.atk, 3, 0, transform.forward) != 0)
					{
						characterControl.sp++;
						if (paperBug != null)
						{
							// The hit effect plays locally first, then is broadcast to the other
							// clients.
							paperBug.RPC_bookThrow_hit(vector, forward, 0);
							if (PhotonClient.IsInitialized())
							{
								paperBug.ActionEvent("RPC_bookThrow_hit", vector, forward, 0);
							}
						}
					}
				}
			}
		}
	}

}
