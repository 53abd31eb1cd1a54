/*
 * A flying spit projectile. Awake launches its rigidbody along the projectile's velocity, turned
 * into world space. Update removes the spit once its lifetime has passed. A trigger hit on
 * anything outside the owner's layer and layers 1 and 2 destroys it. On the owner's client the hit
 * is moved down onto the ground and reported through the owner's Deadshund component, locally and
 * also to other clients when Photon is running.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Deadshund_deadSpit : MonoBehaviour
{
	private float elapsed;

	private ProjectileControl projectile;

	public void Awake()
	{
		// The trigger check excludes layer 1 as well, so spits never react to one another.
		gameObject.layer = 1;
		projectile = (ProjectileControl)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(projectile.velocity);
	}

    public void Update()
    {
        if (projectile.isInitialized && !projectile.isDestroyed)
        {
            elapsed += Time.deltaTime;
            // Uses "not less than", so a life of zero removes the spit on the first frame after
            // initialization.
            if (!(elapsed < projectile.life))
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }

	public void OnTriggerEnter(Collider mCollider)
	{
		if (!projectile.isInitialized || projectile.isDestroyed)
		{
			return;
		}
		Vector3 position = mCollider.ClosestPointOnBounds(collider.bounds.center);
		Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));
		int ownerID = projectile.OwnerID;
		object obj = PhotonClient.ActorNrList[ownerID];
		if (!(obj is GameObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		}
		GameObject owner = (GameObject)obj;
		CharacterControl characterControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		if (mCollider.gameObject.layer != owner.layer && mCollider.gameObject.layer != 1 && mCollider.gameObject.layer != 2)
		{
			UnityEngine.Object.Destroy(gameObject);
			// Only the client that controls the owner reports the hit, so the effect is triggered
			// once rather than by every client.
			if (characterControl.isMine)
			{
				RaycastHit hitInfo = default(RaycastHit);
				Deadshund deadshund = (Deadshund)owner.GetComponent(typeof(Deadshund));
				// Casts down from one unit above the contact point, for up to five units against
				// layer mask 1, to place the effect on the ground. On a miss, the raw contact
				// point is used instead.
				if (Physics.Raycast(position + Vector3.up, -Vector3.up, out hitInfo, 5f, 1))
				{
					if (deadshund != null)
					{
						deadshund.RPC_deadSpit_hit(hitInfo.point, Vector3.zero, 0);
						if (PhotonClient.IsInitialized())
						{
							deadshund.ActionEvent("RPC_deadSpit_hit", hitInfo.point, Vector3.zero, 0);
						}
					}
				}
				else if (deadshund != null)
				{
					deadshund.RPC_deadSpit_hit(position, Vector3.zero, 0);
					if (PhotonClient.IsInitialized())
					{
						deadshund.ActionEvent("RPC_deadSpit_hit", position, Vector3.zero, 0);
					}
				}
			}
		}
	}
}
