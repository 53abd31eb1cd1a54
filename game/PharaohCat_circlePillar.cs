/*
 * Moves a projectile forward at a fixed local speed, destroys it once lifeTimer reaches the life
 * in ProjectileControl, and while it overlaps Player- or Enemy-tagged colliders applies the
 * owner's hit at most every 0.2 seconds. Init must set the owner before any trigger contact,
 * because OnTriggerStay reads owner.layer.
 */
using System;
using UnityEngine;
[Serializable]
public class PharaohCat_circlePillar : MonoBehaviour
{
    private ProjectileControl projectileControl;
    private GameObject owner;
    private CharacterControl ownerControl;
    private Vector3 moveVelocity;
    private float lifeTimer;
    private float nextHitTime;
    public PharaohCat_circlePillar()
    {
        // Local +Z at 12 per second; Awake turns it into world space using the object's rotation.
        moveVelocity = new Vector3(0f, 0f, 12f);
    }
    public virtual void Awake()
    {
        gameObject.layer = 1;
        projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
        rigidbody.velocity = transform.TransformDirection(moveVelocity);
    }
    public virtual void Init(GameObject nOwner)
    {
        owner = nOwner;
        ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
    }
    public virtual void FixedUpdate()
    {
        lifeTimer += Time.deltaTime;
        if (lifeTimer >= projectileControl.life) UnityEngine.Object.Destroy(gameObject);
    }
    public virtual void OnTriggerStay(Collider mCollider)
    {
        if (nextHitTime <= Time.time ? mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy" : false)
        {
            // One cooldown serves every collider and is set before the layer checks, so an overlap
            // on the owner's layer still uses up the window.
            nextHitTime = Time.time + 0.2f;
            if (mCollider.gameObject.layer != owner.layer)
            {
                if (mCollider.gameObject.layer != 2)
                {
                    if (ownerControl && ownerControl.isMine) ownerControl.hit(30, mCollider.gameObject, ownerControl.talAdjust(40), 2, 0, 0.2f * Vector3.forward);
                }
            }
        }
    }
    public virtual void Main()
    {
    }
}
