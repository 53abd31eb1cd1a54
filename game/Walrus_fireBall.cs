/*
 * Drives the fireball, which flies at 30 units per second along its facing and is removed once it
 * outlives ProjectileControl.life. On a trigger contact it resolves one hit against a target whose
 * layer differs from the owner's. Only the owner's client broadcasts the hit effect and applies
 * damage.
 */
using System;

[Serializable]
public class Walrus_fireBall : UnityEngine.MonoBehaviour
{
    private ProjectileControl projectileControl_0;
    private UnityEngine.Vector3 vector3_0;
    private float float_0;
    public Walrus_fireBall()
    {
        // Launch velocity in local space, turned to world space in Awake.
        vector3_0 = new UnityEngine.Vector3(0f, 0f, 30f);
    }

    public virtual void Awake()
    {
        this.gameObject.layer = 1;
        projectileControl_0 = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        this.rigidbody.velocity = this.transform.TransformDirection(vector3_0);
    }

    public virtual void FixedUpdate()
    {
        float_0 += UnityEngine.Time.deltaTime;
        // Inside FixedUpdate deltaTime is the fixed step, so life 1 with a 0.02 step ends after
        // about 50 steps.
        if (!(float_0 < projectileControl_0.life))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        // Also waits for ProjectileControl.isInitialized, so contacts made before set-up are
        // ignored.
        if (PhotonClient.IsInitialized() && projectileControl_0.isInitialized && !projectileControl_0.isDestroyed)
        {
            UnityEngine.GameObject gameObject = ((UnityEngine.Component)mCollider).gameObject;
            int ownerID = projectileControl_0.OwnerID;
            object value = PhotonClient.ActorNrList[ownerID];
            if (!(value is UnityEngine.GameObject)) value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(UnityEngine.GameObject));
            UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)value;
            CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
            // Targets on layers 1 and 2 are never hit; Awake puts fireballs on layer 1.
            if (gameObject.layer != gameObject2.layer && gameObject.layer != 1 && gameObject.layer != 2)
            {
                UnityEngine.Object.Destroy(this.gameObject);
                // Destroy only removes the object at frame end, so this flag is what stops later
                // triggers in the same frame.
                projectileControl_0.isDestroyed = true;
                if (characterControl.isMine)
                {
                    UnityEngine.Vector3 point = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
                    UnityEngine.Vector3 forward = this.transform.forward;
                    Walrus walrus = (Walrus)gameObject2.GetComponent(typeof(Walrus));
                    if ((UnityEngine.Object)walrus != (UnityEngine.Object)null)
                    {
                        walrus.RPC_fireBall_hit(point, forward, 0);
                        if (PhotonClient.IsInitialized())
                        {
                            walrus.ActionEvent("RPC_fireBall_hit", point, forward, 0);
                        }
                    }
                    if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
                    {
                        // Damage comes from talAdjust(80) alone, with no atk term, no death-window
                        // check and no sp gain; the last argument is the flight direction scaled
                        // to length 0.3.
                        characterControl.hit(12, gameObject, characterControl.talAdjust(80), 1, 0, 0.3f * this.transform.forward);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
