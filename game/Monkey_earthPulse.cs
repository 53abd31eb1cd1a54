/*
 * A forward-flying projectile that removes itself when its ProjectileControl life runs out. On a
 * trigger hit against a foreign layer it destroys itself; if the owning character is local, it
 * runs the owner Monkey's earth pulse hit routine and sends the same call through ActionEvent.
 * Awake caches projectileControl, which FixedUpdate and OnTriggerEnter both read.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Monkey_earthPulse : MonoBehaviour
{
    private ProjectileControl projectileControl;
    /// <summary>
    /// Local-space velocity of 15 units per second along +Z, turned into a world direction in
    /// Awake.
    /// </summary>
    private Vector3 launchVelocity = new Vector3(0f, 0f, 15f);
    /// <summary>
    /// Seconds accumulated since spawn, compared against projectileControl.life each fixed step.
    /// </summary>
    private float lifeTimer;

    public Monkey_earthPulse()
    {
    }

    public virtual void Awake()
    {
        // Layer 1 is one of the layers OnTriggerEnter ignores, so two pulses never hit each other.
        base.gameObject.layer = 1;
        this.projectileControl = (ProjectileControl) base.GetComponent(typeof(ProjectileControl));
        base.rigidbody.velocity = base.transform.TransformDirection(this.launchVelocity);
    }

    public virtual void FixedUpdate()
    {
        this.lifeTimer += Time.deltaTime;
        // Removal happens once lifeTimer reaches life; with life 2 the pulse lives about two
        // seconds.
        if (!(this.lifeTimer < this.projectileControl.life))
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void Main()
    {
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        MonoBehaviour behaviour;
        if (PhotonClient.IsInitialized())
        {
            if (this.projectileControl.isInitialized)
            {
                if (!this.projectileControl.isDestroyed)
                {
                    GameObject hitObject = mCollider.gameObject;
                    int ownerID = this.projectileControl.OwnerID;
                    // The owner is looked up by OwnerID and coerced to a GameObject when stored as
                    // another type.
                    object owner = PhotonClient.ActorNrList[ownerID];
                    if (!(owner is GameObject))
                    {
                        owner = RuntimeServices.Coerce(owner, typeof(GameObject));
                    }
                    GameObject ownerObject = (GameObject) owner;
                    CharacterControl control = (CharacterControl) ownerObject.GetComponent(typeof(CharacterControl));
                    // Hits on the owner's layer or on layers 1 and 2 are skipped, and the
                    // projectile keeps flying.
                    if ((hitObject.layer == ownerObject.layer || (hitObject.layer == 1)) || (hitObject.layer == 2))
                    {
                        return;
                    }
                    UnityEngine.Object.Destroy(base.gameObject);
                    // Unity's Destroy is deferred to the end of the frame, so this flag stops
                    // further triggers in the same frame.
                    this.projectileControl.isDestroyed = true;
                    if (control.isMine)
                    {
                        // The hit point is the spot on the struck collider's bounds closest to
                        // this projectile's centre.
                        Vector3 vector = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
                        Vector3 forward = base.transform.forward;
                        behaviour = (MonoBehaviour) ownerObject.GetComponent(typeof(Monkey));
                        if (!behaviour)
                        {
                            return;
                        }
                        // The hit plays locally first, then goes out with the same point,
                        // direction and zero argument.
                        behaviour.StartCoroutine_Auto(((Monkey) behaviour).RPC_earthPulse_hit(vector, forward, 0));
                        if (PhotonClient.IsInitialized())
                        {
                            ((Monkey) behaviour).ActionEvent("RPC_earthPulse_hit", new object[] { vector, forward, 0 });
                        }
                    }
                }
            }
        }
    }
}
