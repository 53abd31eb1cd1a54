/*
 * Flies a missile toward a target point and reports its hit through the owner's CarrierBot. Awake
 * caches the ProjectileControl and launches the body forward, and Init supplies the target.
 * FixedUpdate ages the missile against ProjectileControl.life and, at most once per 0.1 s, turns
 * it partly toward the target. OnTriggerEnter finds the owner through OwnerID, destroys the
 * missile on a valid hit, and lets only the owner's local client send the hit.
 */
using System;
using UnityEngine;

[Serializable]
public class CarrierBot_missile : MonoBehaviour
{
    /// <summary>
    /// Earliest Time.time at which the next steering step may run.
    /// </summary>
    float evadeTargetTime;
    ProjectileControl mProjectileControl;
    // Max Movement Speed:
    Vector3 moveSpeed = new Vector3(0f, 0f, 12f);
    // Target Position, should be sent as the prefab is instantiated:
    Vector3 targetPosition = Vector3.zero;
    float timeToLive = 0f;

    public virtual void Awake()
    {
        // Adjust Layer so that the Missiles can interact with the correct items:
        gameObject.layer = 1;

        mProjectileControl = ((ProjectileControl)(GetComponent(typeof(ProjectileControl))));

        // moveSpeed is in local space, so the body moves 12 units per second along its own forward
        // axis.
        rigidbody.velocity = transform.TransformDirection(moveSpeed);
    }

    public virtual void Init(Vector3 nTargetPos)
    {
        targetPosition = nTargetPos;
    }

    public virtual void FixedUpdate()
    {
        timeToLive += Time.deltaTime;

        // Self Destruct after a while:
        if (timeToLive >= mProjectileControl.life)
            Destroy(gameObject);

        // A zero target disables steering, so the missile flies straight until its life runs out.
        if (targetPosition != Vector3.zero && Time.time > evadeTargetTime)
        {
            evadeTargetTime = Time.time + 0.1f;
            // When the squared distance is over 10 (about 3.16 units), the aim point is lifted 2
            // units, so only the close approach heads straight at the target.
            Vector3 missilePath = targetPosition - transform.position;

            // Missile Targeting Law:
            if (missilePath.sqrMagnitude > 10f)
                missilePath = missilePath + (2f * Vector3.up);

            // Each step turns forward by at most 0.15 radians (about 8.6 degrees), then re-aligns
            // velocity.
            transform.rotation = Quaternion.LookRotation(Vector3.RotateTowards(transform.forward, missilePath, 0.15f, 1f));
            rigidbody.velocity = transform.TransformDirection(moveSpeed);
        }
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (PhotonClient.IsInitialized())
        {
            GameObject hitObject;
            hitObject = mCollider.gameObject;
            int num;
            num = mProjectileControl.OwnerID;
            object obj;
            obj = PhotonClient.ActorNrList[num];
            GameObject ownerObject;
            if (!((!(obj is GameObject))))
                ownerObject = (GameObject)obj;
            else
                ownerObject = ((GameObject)(Boo.Lang.Runtime.RuntimeServices.Coerce(PhotonClient.ActorNrList[num], typeof(GameObject))));
            CharacterControl characterControl;
            characterControl = ((CharacterControl)(ownerObject.GetComponent(typeof(CharacterControl))));

            // A hit counts only on a layer other than the owner's, 1 (set on these missiles in
            // Awake) or 2.
            if ((characterControl) && (hitObject.layer != ownerObject.layer) && (hitObject.layer != 1) && (hitObject.layer != 2))
            {
                Destroy(gameObject);
                // Destroy takes effect at the end of the frame, so the flag can still be set here.
                mProjectileControl.isDestroyed = true;
                // Applies the hit locally first, then sends the same call to the others through
                // ActionEvent.
                if (characterControl.isMine)
                {
                    Vector3 hitPoint;
                    hitPoint = mCollider.ClosestPointOnBounds(collider.bounds.center);
                    Vector3 hitDirection;
                    hitDirection = transform.forward;
                    CarrierBot carrierBot;
                    carrierBot = ((CarrierBot)(ownerObject.GetComponent(typeof(CarrierBot))));
                    if (carrierBot != null)
                    {
                        carrierBot.RPC_missle_hit(hitPoint, hitDirection, 0);
                        if (PhotonClient.IsInitialized())
                            carrierBot.ActionEvent("RPC_missle_hit", hitPoint, hitDirection, 0);
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
