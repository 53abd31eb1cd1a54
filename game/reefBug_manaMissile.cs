/*
 * Homing missile: Awake caches ProjectileControl and launches it along local forward, Init stores
 * a target, and FixedUpdate ends its life and steers it toward that target. On trigger contact it
 * looks up the owner's object by OwnerID, ignores colliders on the owner's layer or on layers 1
 * and 2, then destroys itself; only the owning client plays the hit and applies damage.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ReefBug_manaMissile : MonoBehaviour
{
    private float nextSteerTime;
    private ProjectileControl projectileControl;
    private Vector3 missileVelocity;
    private float lifeTimer;
    private GameObject target;

    public ReefBug_manaMissile()
    {
        // Local-space velocity; TransformDirection turns it into world space, so speed stays 12
        // along the current forward.
        this.missileVelocity = new Vector3(0.0f, 0.0f, 12f);
    }

    public virtual void Awake()
    {
        this.gameObject.layer = 1;
        this.projectileControl = (ProjectileControl) this.GetComponent(typeof(ProjectileControl));
        this.rigidbody.velocity = this.transform.TransformDirection(this.missileVelocity);
    }

    public virtual void Init(GameObject tObject)
    {
        if ((UnityEngine.Object) tObject)
            this.target = tObject;
    }

    public virtual void FixedUpdate()
    {
        this.lifeTimer += Time.deltaTime;
        if ((double) this.lifeTimer >= (double) this.projectileControl.life)
            UnityEngine.Object.Destroy(this.gameObject);
        // Steering runs at most once per 0.2 seconds and only while a target exists; between steps
        // the missile flies straight.
        if (!((UnityEngine.Object) this.target && (double) this.nextSteerTime < (double) Time.time))
            return;
        this.nextSteerTime = Time.time + 0.2f;
        // Turns forward at most 0.15 radians per step toward the target's collider center, so a
        // target directly behind takes many steps to face.
        Vector3 vector3 = Vector3.RotateTowards(this.transform.forward, this.target.collider.bounds.center - this.transform.position, 0.15f, 1f);
        this.transform.rotation = Quaternion.LookRotation(vector3);
        this.rigidbody.velocity = this.transform.TransformDirection(this.missileVelocity);
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (!PhotonClient.IsInitialized())
            return;
        GameObject gameObject = mCollider.gameObject;
        int ownerId = this.projectileControl.OwnerID;
        object obj = PhotonClient.ActorNrList[(object)ownerId];
        if (!(obj is GameObject))
            obj = RuntimeServices.Coerce(obj, typeof(GameObject));
        GameObject go = (GameObject) obj;
        CharacterControl characterControl = (CharacterControl) go.GetComponent(typeof(CharacterControl));
        // Awake puts the missile itself on layer 1, so it never hits other missiles.
        if (!((UnityEngine.Object) characterControl && gameObject.layer != go.layer && (gameObject.layer != 1 && gameObject.layer != 2)))
            return;
        UnityEngine.Object.Destroy(this.gameObject);
        this.projectileControl.isDestroyed = true;
        // Only the owner's client runs the effects and damage below, so other clients do not apply
        // the same hit again.
        if (!characterControl.isMine)
            return;
        Vector3 vector3_1 = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
        ReefBug reefBug = (ReefBug) go.GetComponent(typeof(ReefBug));
        if ((UnityEngine.Object) reefBug)
        {
            reefBug.RPC_manaMissile_hit(vector3_1, this.transform.forward, 0);
            if (PhotonClient.IsInitialized())
                reefBug.ActionEvent("RPC_manaMissile_hit", vector3_1, this.transform.forward, 0);
        }
        // Objects tagged neither Player nor Enemy still stop the missile but take no damage.
        if (!(gameObject.tag == "Player" | gameObject.tag == "Enemy"))
            return;
        characterControl.hit(10, gameObject, characterControl.talAdjust(30), 1, 0, 0.3f * this.transform.forward);
    }
}
