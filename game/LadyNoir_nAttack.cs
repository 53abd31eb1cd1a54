/*
 * Drives a networked projectile. Awake sets its launch velocity from the sibling
 * ProjectileControl, FixedUpdate can steer it toward a target actor, and the first valid trigger
 * contact destroys it, applying hit effects and damage only on the owner's client. Owner and
 * target GameObjects are looked up by actor number in PhotonClient.ActorNrList and coerced to
 * GameObject. InitHoming relies on projectileControl, so it must run after Awake.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class LadyNoir_nAttack : MonoBehaviour
{
    private ProjectileControl projectileControl;

    private Vector3 homingVelocity;

    private float lifeTime;

    private GameObject homingTarget;

    private float nextTurnTime;

    public LadyNoir_nAttack()
    {
        // Local-space homing speed of 16 units per second along forward, turned into world space
        // at each homing step.
        this.homingVelocity = new Vector3(0.0f, 0.0f, 16f);
    }

    public virtual void Awake()
    {
        // Layer 1 is skipped in OnTriggerEnter, so this projectile and anything else on that layer
        // never count as hits.
        this.gameObject.layer = 1;
        this.projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        // The stored velocity is local, so the spawn rotation decides the world direction.
        this.rigidbody.velocity = this.transform.TransformDirection(this.projectileControl.velocity);
    }

    public virtual void InitHoming(int targetActorNr)
    {
        int ownerID = this.projectileControl.OwnerID;
        object value = PhotonClient.ActorNrList[ownerID];
        if (!(value is GameObject))
            value = RuntimeServices.Coerce(value, typeof(GameObject));

        GameObject gameObject = (GameObject)value;
        if (((UnityEngine.Object)gameObject) != null)
        {
            CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
            // Homing is set only for a nonzero target when the owner has skill 401; otherwise
            // homingTarget stays null and the shot flies straight.
            if ((((UnityEngine.Object)characterControl) != null) && (targetActorNr != 0) && characterControl.hasSkill(401))
            {
                LadyNoir_nAttack ladyNoir_nAttack = this;
                object value2 = PhotonClient.ActorNrList[targetActorNr];
                if (!(value2 is GameObject))
                    value2 = RuntimeServices.Coerce(value2, typeof(GameObject));

                ladyNoir_nAttack.homingTarget = (GameObject)value2;
            }
        }
    }

    public virtual void FixedUpdate()
    {
        this.lifeTime += Time.deltaTime;
        // Destroy takes effect after the current update, so the homing step below can still run
        // this tick.
        if (!(this.lifeTime < this.projectileControl.life))
            UnityEngine.Object.Destroy(this.gameObject);
        if ((((UnityEngine.Object)this.homingTarget) != null) && (this.nextTurnTime < Time.time))
        {
            // A turn happens at most every 0.1 s, and each turn is capped at 0.1 radians; a target
            // 90 degrees off needs about 16 turns, roughly 1.6 s.
            this.nextTurnTime = Time.time + 0.1f;
            Vector3 vector = Vector3.RotateTowards(this.transform.forward, this.homingTarget.collider.bounds.center - this.transform.position, 0.1f, 1f);
            this.transform.rotation = Quaternion.LookRotation(vector);
            this.rigidbody.velocity = this.transform.TransformDirection(this.homingVelocity);
        }
    }

    public virtual bool OnTriggerEnter(Collider mCollider)
    {
        // Blocks a second contact that arrives before the deferred Destroy has removed the object.
        if (this.projectileControl.isDestroyed) return false;
        if (PhotonClient.IsInitialized())
        {
            int ownerID = this.projectileControl.OwnerID;
            object value = PhotonClient.ActorNrList[ownerID];
            if (!(value is GameObject))
                value = RuntimeServices.Coerce(value, typeof(GameObject));

            GameObject gameObject = (GameObject)value;
            if (((UnityEngine.Object)gameObject) != null)
            {
                CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                // Hits on the owner's layer and on layers 1 and 2 are ignored; every client
                // removes the projectile, but only the owning client continues.
                if ((((UnityEngine.Object)characterControl) != null) && (mCollider.gameObject.layer != gameObject.layer) && (mCollider.gameObject.layer != 1) && (mCollider.gameObject.layer != 2))
                {
                    this.projectileControl.isDestroyed = true;
                    UnityEngine.Object.Destroy(this.gameObject);
                    if (characterControl.isMine)
                    {
                        GameObject hitObject = mCollider.gameObject;
                        Vector3 contactPoint = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
                        Vector3 contactNormal = Vector3.forward;
                        // Half of atk, truncated: atk 25 gives 12.
                        int damage = (int)(0.5f * characterControl.atk);
                        LadyNoir ladyNoir = (LadyNoir)gameObject.GetComponent(typeof(LadyNoir));
                        if ((UnityEngine.Object)ladyNoir != (UnityEngine.Object)null)
                        {
                            // Plays the hit locally, then ActionEvent sends the same call to other
                            // clients.
                            ladyNoir.RPC_nAttack_hit(contactPoint, contactNormal, 0);
                            if (PhotonClient.IsInitialized())
                                ladyNoir.ActionEvent("RPC_nAttack_hit", contactPoint, contactNormal, 0);
                        }

                        if ((mCollider.gameObject.tag == "Player") || (mCollider.gameObject.tag == "Enemy"))
                        {
                            if ((hitObject.tag == "Player") || (hitObject.tag == "Enemy"))
                            {
                                // The last argument is a push of 0.2 times the projectile's
                                // forward direction.
                                characterControl.hit(1, hitObject, damage, 1, 0, 0.2f * this.transform.forward);
                            }
                        }
                    }
                }
            }
        }
        return false;
    }
}
