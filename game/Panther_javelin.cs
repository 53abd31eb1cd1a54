/*
 * A thrown projectile that is launched along its local forward axis, turns to face its velocity
 * each physics step, and is destroyed after ProjectileControl.life seconds. Touching a layer-0
 * collider makes it stick and slow down. Touching a Player or Enemy on a layer other than its
 * owner's makes the owner's CharacterControl apply a hit, so Init must set the owner first.
 */
using UnityEngine;
[System.Serializable]
public class Panther_javelin : MonoBehaviour
{
    private ProjectileControl projectileControl;
    private GameObject owner;
    private CharacterControl ownerControl;
    private Vector3 launchVelocity;
    private float elapsed;
    private bool stuck;
    public Panther_javelin() { launchVelocity = new Vector3(0f, 0f, 24f); }
    public virtual void Awake()
    {
        this.gameObject.layer = 1;
        projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
        // launchVelocity (24 along local z) is turned into world space, so the spawn rotation sets
        // the direction.
        rigidbody.velocity = transform.TransformDirection(launchVelocity);
    }
    
    public virtual void Init(GameObject nOwner)
    {
        owner = nOwner;
        ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
    }
    
    public virtual void FixedUpdate()
    {
        elapsed += Time.deltaTime;
        // Once stuck, the lerp factor is 24 × deltaTime, so a 0.02 step removes 48% of the
        // remaining speed.
        if (!(elapsed < projectileControl.life)) Destroy(gameObject); else if (!stuck) transform.LookAt(transform.position + rigidbody.velocity); else rigidbody.velocity = Vector3.Lerp(rigidbody.velocity, Vector3.zero, 24f * Time.deltaTime);
    }
    
    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (mCollider.gameObject.layer == 0)
        {
            stuck = true;
            rigidbody.useGravity = false;
        }
        else if (!stuck) if (mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy") if (mCollider.gameObject.layer != owner.layer)
                {
                    if (mCollider.gameObject.layer == 2) return;
                    // Damage is half the owner's atk plus talAdjust(20). Only the owner's control
                    // with isMine set applies it.
                    if (ownerControl && ownerControl.isMine) ownerControl.hit(11, mCollider.gameObject, (int)(0.5f * ownerControl.atk + ownerControl.talAdjust(20)), 5, 0, 0.5f * Math.vFlat(transform.forward).normalized);
                }
    }
}
