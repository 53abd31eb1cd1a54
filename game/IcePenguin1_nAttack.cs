/*
 * Moves a projectile forward from its spawn facing, removes it once the ProjectileControl life
 * time has passed, and resolves hits on trigger contact. The owner is looked up by OwnerID in
 * PhotonClient.ActorNrList, and only an owner marked isMine plays the impact, deals damage and
 * applies frost. Awake caches the ProjectileControl that FixedUpdate and OnTriggerEnter then read.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class IcePenguin1_nAttack : UnityEngine.MonoBehaviour
{
    private ProjectileControl _projectileControl;

    private UnityEngine.Vector3 _velocity;

    private float _currentTime = 0f;

    public IcePenguin1_nAttack()
    {
        // Local forward speed of 14; Awake rotates it into world space so the shot travels along
        // the object's facing at spawn.
        _velocity = new UnityEngine.Vector3(0f, 0f, 14f);
    }

    public void Awake()
    {
        gameObject.layer = 1;
        _projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));

        rigidbody.velocity = transform.TransformDirection(_velocity);
    }

    public void FixedUpdate()
    {
        _currentTime += UnityEngine.Time.deltaTime;
        // Elapsed time is summed each step; with life 2 the object is destroyed after about two
        // seconds.
        if (!(_currentTime < _projectileControl.life))
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        // The flag stops a second trigger from hitting again before the deferred Destroy takes
        // effect.
        if (_projectileControl.isDestroyed) return false;
        if (PhotonClient.IsInitialized())
        {
            UnityEngine.GameObject hitRoot = mCollider.gameObject;

            int ownerId = _projectileControl.OwnerID;

            object ownerObj = PhotonClient.ActorNrList[ownerId];
            if (!(ownerObj is UnityEngine.GameObject))
                ownerObj = (UnityEngine.GameObject) RuntimeServices.Coerce(ownerObj, typeof(UnityEngine.GameObject));
            UnityEngine.GameObject ownerInstance = (UnityEngine.GameObject) ownerObj;

            CharacterControl ownerControl = (CharacterControl)ownerInstance.GetComponent(typeof(CharacterControl));

            // Ignores colliders on the owner's layer and on layers 1 and 2; Awake puts this
            // projectile on layer 1.
            if (ownerControl && hitRoot.layer != ownerInstance.layer && hitRoot.layer != 1 && hitRoot.layer != 2)
            {
                _projectileControl.isDestroyed = true;
                UnityEngine.Object.Destroy(gameObject);
                if (ownerControl.isMine)
                {
                    UnityEngine.Vector3 impactPosition = mCollider.ClosestPointOnBounds(collider.bounds.center);
                    UnityEngine.Vector3 impactForce = transform.forward;

                    // Half of atk, truncated: atk 25 gives 12.
                    int num = (int)(0.5f * ownerControl.atk);

                    IcePenguin1 icePengu = ((IcePenguin1)ownerInstance.GetComponent(typeof(IcePenguin1)));
                    if (icePengu != null)
                    {
                        icePengu.RPC_nAttack_hit(impactPosition, impactForce, 0);
                        if (PhotonClient.IsInitialized())
                            icePengu.ActionEvent("RPC_nAttack_hit", impactPosition, impactForce, 0);
                    }

                    // Other tagged objects still get the impact effect above but take no damage.
                    if (hitRoot.tag != "Player" && hitRoot.tag != "Enemy")
                        return false;

                    // Frost is added only when hit returns nonzero.
                    if (ownerControl.hit(1, hitRoot, num, 1, 0, 0.3f * transform.forward) != 0)
                    {
                        CharacterControl char2 = (CharacterControl)hitRoot.GetComponent(typeof(CharacterControl));

                        if (char2) char2.RPC_AddStatus("frost", 3, Damage.getDebuff(3f, ownerControl.cha, char2.cha), 0, ownerControl.ActorNr);
                    }
                }
            }
        }

        return false;
    }

    public void Main()
    {
    }
}
