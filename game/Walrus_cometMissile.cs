/*
 * Drives the comet missile, which flies straight along its facing and is removed once it outlives
 * the life set in its ProjectileControl. On a trigger contact it resolves one hit against a target
 * whose layer differs from the owner's. Only the client whose owner character reports isMine plays
 * and broadcasts the hit effect and applies damage; other clients just remove the missile.
 */
using System;

[Serializable]
public class Walrus_cometMissile : UnityEngine.MonoBehaviour
{
    private ProjectileControl projectileControl_0;
    private UnityEngine.Vector3 vector3_0;
    /// <summary>
    /// Seconds alive, advanced in FixedUpdate and compared with projectileControl_0.life.
    /// </summary>
    private float float_0;
    public Walrus_cometMissile()
    {
        vector3_0 = new UnityEngine.Vector3(0f, 0f, 12f);
    }

    public virtual void Awake()
    {
        // Layer 1 is also a layer OnTriggerEnter refuses to hit, so these missiles never count
        // each other as targets.
        this.gameObject.layer = 1;
        projectileControl_0 = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        // Launches at 20 units per second along the local forward axis, turned into world space.
        this.rigidbody.velocity = this.transform.TransformDirection(new UnityEngine.Vector3(0f, 0f, 20f));
    }

    public virtual void FixedUpdate()
    {
        float_0 += UnityEngine.Time.deltaTime;
        // Inside FixedUpdate deltaTime is the fixed step, so with life 2 and a 0.02 step the
        // missile goes after about 100 steps.
        if (!(float_0 < projectileControl_0.life))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        // The flag lets a hit resolve once even if more triggers fire before Destroy takes effect
        // at the end of the frame.
        if (projectileControl_0.isDestroyed) return false;
        if (PhotonClient.IsInitialized())
        {
            UnityEngine.GameObject gameObject = ((UnityEngine.Component)mCollider).gameObject;
            int ownerID = projectileControl_0.OwnerID;
            // OwnerID indexes the networked actor list to find the shooter's GameObject.
            object value = PhotonClient.ActorNrList[ownerID];
            if (!(value is UnityEngine.GameObject)) value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(UnityEngine.GameObject));
            UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)value;
            CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
            if ((bool)characterControl && gameObject.layer != gameObject2.layer && gameObject.layer != 1 && gameObject.layer != 2)
            {
                projectileControl_0.isDestroyed = true;
                UnityEngine.Object.Destroy(this.gameObject);
                // Only the owner's own client applies effects and damage, so a hit is counted once
                // across the network.
                if (characterControl.isMine)
                {
                    UnityEngine.Vector3 point = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
                    UnityEngine.Vector3 forward = this.transform.forward;
                    Walrus walrus = (Walrus)gameObject2.GetComponent(typeof(Walrus));
                    if ((UnityEngine.Object)walrus != (UnityEngine.Object)null)
                    {
                        // Plays the hit locally; ActionEvent then relays the same call by name to
                        // the other clients.
                        walrus.RPC_cometMissile_hit(point, forward, 0);
                        if (PhotonClient.IsInitialized())
                        {
                            walrus.ActionEvent("RPC_cometMissile_hit", point, forward, 0);
                        }
                    }
                    if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
                    {
                        CharacterControl characterControl2 = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        if ((bool)characterControl2 && (bool)walrus)
                        {
                            // Skips damage on a target whose hp is 0 or less once more than 3
                            // seconds have passed since its actionTime.
                            if (characterControl2.hp <= 0 && !(UnityEngine.Time.time <= (characterControl2.actionTime + 3f)))
                            {
                                return false;
                            }
                            // Damage is half the owner's atk plus talAdjust(15): with atk 40 and
                            // talAdjust giving 10, (int)(20 + 10) = 30. A nonzero result from hit
                            // gives the owner one sp.
                            if (characterControl.hit(1, gameObject, (int)((0.5f * characterControl.atk) + characterControl.talAdjust(15)), 1, 0, forward) != 0)
                            {
                                characterControl.sp = characterControl.sp + 1;
                            }
                        }
                    }
                }
            }
        }
        // Always false, so the return value never signals a hit.
        return false;
    }

    public virtual void Main()
    {
    }
}
