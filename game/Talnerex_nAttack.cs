/*
 * A Unity projectile: it launches along the ProjectileControl velocity turned into world space,
 * faces its motion each frame and destroys itself once its life is spent. On a trigger hit it
 * first notifies any TalnerexMarch. If the owner's layer differs from the target's, and the target
 * is not on layer 1 or 2, it destroys itself, and the owner's client reports the hit point and
 * direction to its Talnerex.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Talnerex_nAttack : MonoBehaviour
{
	private float elapsedTime;

	private float unusedTime;

	private ProjectileControl projectileControl;

	public Talnerex_nAttack()
	{
	}

	public void Awake()
	{
		// Layer 1 is excluded by the hit test below, so projectiles on it never stop on each
		// other.
		base.gameObject.layer = 1;
		projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		base.rigidbody.velocity = base.transform.TransformDirection(projectileControl.velocity);
	}

	public void Update()
	{
		if (projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= projectileControl.life)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				// Keeps forward along the motion, which becomes the hit direction reported below.
				base.transform.LookAt(base.transform.position + base.rigidbody.velocity);
			}
		}
	}

	public void OnTriggerEnter(Collider mCollider)
	{
		TalnerexMarch talnerexMarch = ((mCollider.gameObject.GetComponent(typeof(TalnerexMarch)) as TalnerexMarch));
		if ((bool)talnerexMarch)
		{
			talnerexMarch.OnHit();
		}
		if (PhotonClient.IsInitialized() && projectileControl.isInitialized && !projectileControl.isDestroyed)
		{
			GameObject gameObject = mCollider.gameObject;
			int ownerID = projectileControl.OwnerID;
			object expression = PhotonClient.ActorNrList[ownerID];
			GameObject gameObject2 = ((GameObject)((expression is GameObject) ? expression : RuntimeServices.Coerce(expression, typeof(GameObject))));
			CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
			if (gameObject.layer != gameObject2.layer && gameObject.layer != 1 && gameObject.layer != 2)
			{
				UnityEngine.Object.Destroy(base.gameObject);
				// Destroy waits until the frame ends, so this flag stops Update and later triggers
				// from acting again.
				projectileControl.isDestroyed = true;
				if (characterControl.isMine)
				{
					Vector3 vector = mCollider.ClosestPointOnBounds(collider.bounds.center);
					Vector3 forward = base.transform.forward;
					Talnerex talnerex = (Talnerex)gameObject2.GetComponent(typeof(Talnerex));
					if ((bool)talnerex)
					{
						// Applies the hit locally, then sends the same event to other clients when
						// networked.
						talnerex.RPC_nAttack_hit(vector, forward, 0);
						if (PhotonClient.IsInitialized())
						{
							talnerex.ActionEvent("RPC_nAttack_hit", vector, forward, 0);
						}
					}
				}
			}
		}
	}

	public void Main()
	{
	}
}
