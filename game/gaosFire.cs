/*
 * Moves a projectile forward, removes it when its lifetime ends, and reports hits. Awake must run
 * first, since it caches the ProjectileControl that FixedUpdate and OnTriggerEnter read. A trigger
 * contact outside the owner's layer destroys the projectile, and on the owner's own client the hit
 * goes through the owner's Gaos component and is also sent as an action event.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class gaosFire : MonoBehaviour
{
    private ProjectileControl projectileControl;

    private Vector3 launchVelocity;

    private float elapsed;

    public gaosFire()
    {
        // Local-space velocity of 30 along forward, which Awake turns into world space.
        launchVelocity = new Vector3(0f, 0f, 30f);
    }

    public virtual void Awake()
    {
        // Layer 1 makes other projectiles set up this way pass through the layer check in
        // OnTriggerEnter.
        gameObject.layer = 1;
        projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
        rigidbody.velocity = transform.TransformDirection(launchVelocity);
    }

    public virtual void FixedUpdate()
    {
        elapsed += Time.deltaTime;
        // With life 2, the projectile is removed on the first step where elapsed reaches 2.
        if (!(elapsed < projectileControl.life))
        {
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (PhotonClient.IsInitialized())
        {
            if (!((!projectileControl.isInitialized) || projectileControl.isDestroyed))
            {
                GameObject gameObject = mCollider.gameObject;
                int ownerId = projectileControl.OwnerID;
                object obj = PhotonClient.ActorNrList[ownerId];
                if (!(obj is GameObject))
                {
                    // ActorNrList may hold the owner in another type, so it is coerced to
                    // GameObject before the cast.
                    obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                }
                GameObject gameObject2 = (GameObject)obj;
                CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
                if (((gameObject.layer != gameObject2.layer) && (gameObject.layer != 1)) && (gameObject.layer != 2))
                {
                    Destroy(this.gameObject);
                    // Destroy takes effect later, so this flag blocks a second trigger from
                    // reporting the hit again.
                    projectileControl.isDestroyed = true;
                    if (characterControl.isMine)
                    {
                        Vector3 point = mCollider.ClosestPointOnBounds(collider.bounds.center);
                        Vector3 vector = transform.forward;
                        Gaos gaos = (Gaos)gameObject2.GetComponent(typeof(Gaos));
                        if (!(gaos == null))
                        {
                            gaos.RPC_gaosFire_hit(point, vector, 0);
                            if (PhotonClient.IsInitialized())
                            {
                                gaos.ActionEvent("RPC_gaosFire_hit", point, vector, 0);
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
