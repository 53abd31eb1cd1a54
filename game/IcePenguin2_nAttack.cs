/*
 * Moves and resolves one penguin projectile. It flies along its facing at 14 units per second and
 * is destroyed when its life runs out. On a qualifying trigger contact with Photon running, each
 * client destroys its copy, and only the owner's client shows the hit, deals damage and applies
 * frost.
 */
using System;

[Serializable]
public class IcePenguin2_nAttack : UnityEngine.MonoBehaviour
{
    private ProjectileControl projectileControl;

    private UnityEngine.Vector3 launchVelocity;

    private float lifeTime;

    public IcePenguin2_nAttack()
    {
        launchVelocity = new UnityEngine.Vector3(0f, 0f, 14f);
    }

    public virtual void Awake()
    {
        // Layer 1 marks projectiles, and OnTriggerEnter ignores colliders on that layer, so
        // projectiles pass through each other.
        gameObject.layer = 1;
        projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
        // The local launch velocity is turned into world space, so the projectile flies along the
        // object's forward.
        rigidbody.velocity = transform.TransformDirection(launchVelocity);
    }

    public virtual void FixedUpdate()
    {
        lifeTime += UnityEngine.Time.deltaTime;
        if (!(lifeTime < projectileControl.life))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        // The flag stops a second contact from being handled before Destroy takes effect.
        if (projectileControl.isDestroyed) return false;
        if (PhotonClient.IsInitialized())
        {
            UnityEngine.GameObject gameObject = mCollider.gameObject;
            int ownerID = projectileControl.OwnerID;
            System.Collections.Hashtable actorNrList = PhotonClient.ActorNrList;
            int key = ownerID;
            UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)actorNrList[key];
            CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
            // Skips colliders on the owner's own layer and on layers 1 and 2.
            if ((bool)characterControl && gameObject.layer != gameObject2.layer && gameObject.layer != 1 && gameObject.layer != 2)
            {
                projectileControl.isDestroyed = true;
                UnityEngine.Object.Destroy(this.gameObject);
                if (characterControl.isMine)
                {
                    UnityEngine.Vector3 mPos = mCollider.ClosestPointOnBounds(collider.bounds.center);
                    UnityEngine.Vector3 forward = transform.forward;
                    // Damage is half the owner's atk, truncated; atk 37 gives 18.
                    int newDmg = (int)(0.5f * (float)characterControl.atk);
                    IcePenguin2 iPenguin = (IcePenguin2)gameObject2.GetComponent(typeof(IcePenguin2));
                    if ((UnityEngine.Object)iPenguin != (UnityEngine.Object)null)
                    {
                        iPenguin.RPC_nAttack_hit(mPos, forward, 0);
                        if (PhotonClient.IsInitialized())
                            iPenguin.ActionEvent("RPC_nAttack_hit", mPos, forward, 0);
                    }
                    // Frost is applied only to Player or Enemy targets, and only when hit returns
                    // non-zero.
                    if ((gameObject.tag == "Player" || gameObject.tag == "Enemy") && characterControl.hit(1, gameObject, newDmg, 1, 0, 0.3f * transform.forward) != 0)
                    {
                        CharacterControl characterControl2 = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        if ((bool)characterControl2)
                            characterControl2.RPC_AddStatus("frost", 3, Damage.getDebuff(3f, characterControl.cha, characterControl2.cha), 0, characterControl.ActorNr);
                    }
                }
            }
        }
        return false;
    }

    public virtual void Main()
    {
    }
}
