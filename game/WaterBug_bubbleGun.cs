/*
 * Fires a homing projectile that launches along its ProjectileControl velocity, expires after
 * ProjectileControl.life seconds and re-aims at mTarget's collider center every 0.1 seconds. On
 * trigger contact with a valid layer it destroys itself; only when the owner's CharacterControl is
 * local does it play and broadcast the hit, then damage objects tagged Player or Enemy.
 */
using System;


[Serializable]
public class WaterBug_bubbleGun : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject mTarget;

    private float lifeTime;

    private float nextSteerTime;

    private ProjectileControl projectileControl;

    public WaterBug_bubbleGun()
    {
    }

    public virtual void Awake()
    {
        // The projectile sits on layer 1, which OnTriggerEnter ignores, so bubbles pass through
        // each other.
        this.gameObject.layer = 1;
        projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        // The stored velocity is local, so TransformDirection turns it into world space along the
        // current facing.
        this.rigidbody.velocity = this.transform.TransformDirection(projectileControl.velocity);
    }

    public virtual void Update()
    {
        if (projectileControl.isInitialized && !projectileControl.isDestroyed)
        {
            lifeTime = lifeTime + UnityEngine.Time.deltaTime;
            // Reads as lifeTime >= life; with life 2 at 60 fps this is about 120 frames.
            if (!(lifeTime < projectileControl.life))
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
            else if ((bool)mTarget)
            {
                // Throttles steering to about ten turns per second.
                if (!(nextSteerTime >= UnityEngine.Time.time))
                {
                    nextSteerTime = UnityEngine.Time.time + 0.1f;
                    // Each turn moves the facing at most 0.1 radians toward the target.
                    UnityEngine.Vector3 newDirection = UnityEngine.Vector3.RotateTowards(this.transform.forward, mTarget.collider.bounds.center - this.transform.position, 0.1f, 1);
                    this.transform.rotation = UnityEngine.Quaternion.LookRotation(newDirection);
                    // Velocity must be rebuilt after turning, or the body keeps its old heading.
                    this.rigidbody.velocity = this.transform.TransformDirection(projectileControl.velocity);
                }
            }
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        if (PhotonClient.IsInitialized() && projectileControl.isInitialized && !projectileControl.isDestroyed)
        {
            UnityEngine.GameObject hitObject = ((UnityEngine.Component)mCollider).gameObject;
            int ownerId = projectileControl.OwnerID;
            // The owner is found by actor number and coerced to a GameObject.
            object owner = PhotonClient.ActorNrList[(object)ownerId];
            if (!(owner is UnityEngine.GameObject))
            {
                owner = Boo.Lang.Runtime.RuntimeServices.Coerce(owner, typeof(UnityEngine.GameObject));
            }
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)owner;
            CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
            if (hitObject.layer != gameObject.layer && hitObject.layer != 1 && hitObject.layer != 2)
            {
                UnityEngine.Object.Destroy(this.gameObject);
                // Destroy takes effect at frame end, so the flag stops Update and further triggers
                // from acting meanwhile.
                projectileControl.isDestroyed = true;
                if (characterControl.isMine)
                {
                    UnityEngine.Vector3 hitPoint = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
                    UnityEngine.Vector3 forward = this.transform.forward;
                    WaterBug waterBug = (WaterBug)gameObject.GetComponent(typeof(WaterBug));
                    if ((bool)waterBug)
                    {
                        // Plays the hit locally first, then ActionEvent sends the same call to
                        // other clients.
                        waterBug.RPC_bubbleGun_hit(hitPoint, forward, 0);
                        if (PhotonClient.IsInitialized())
                        {
                            waterBug.ActionEvent("RPC_bubbleGun_hit", hitPoint, forward, 0);
                        }
                    }
                    if (hitObject.tag == "Player" || hitObject.tag == "Enemy")
                    {
                        characterControl.hit(1, hitObject, characterControl.talAdjust(30), 1, 0, 0.3f * this.transform.forward);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
