/// <summary>
/// Flies a projectile along its spawn-time forward direction, turns it to face its velocity each
/// physics step, and destroys it once its ProjectileControl life has passed. On a trigger hit it
/// looks up the owner GameObject by owner ID. It ignores colliders on the owner's layer or on
/// layers 1 and 2, and otherwise destroys itself. If the owner's CharacterControl has isMine set,
/// it reports the hit point and direction to the owner's MoleTank. FixedUpdate and OnTriggerEnter
/// read projectileControl, which Awake fills.
/// </summary>
[System.Serializable]
public class MoleTank_nAttack : UnityEngine.MonoBehaviour
{
    private ProjectileControl projectileControl;
    private UnityEngine.Vector3 launchVelocity;
    private float elapsedTime;

    /// <summary>
    /// Local-space speed of 36 along +Z.
    /// </summary>
    public MoleTank_nAttack() => launchVelocity = new UnityEngine.Vector3(0f, 0f, 36f);

    public virtual void Awake()
    {
        gameObject.layer = 1;

        projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));

        // TransformDirection turns local +Z into world space, so the shot follows the rotation it
        // spawned with.
        rigidbody.velocity = transform.TransformDirection(launchVelocity);
    }

    public virtual void FixedUpdate()
    {
        elapsedTime += UnityEngine.Time.deltaTime;

        // Destroys once elapsedTime reaches life; with life 2 that is after about two seconds of
        // fixed steps.
        if (!(elapsedTime < projectileControl.life))
            UnityEngine.Object.Destroy(gameObject);
        else
            transform.LookAt(transform.position + rigidbody.velocity);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider mCollider)
    {
        if (PhotonClient.IsInitialized() && projectileControl.isInitialized && !projectileControl.isDestroyed)
        {
            UnityEngine.GameObject hitObject = mCollider.gameObject;
            int ownerID = projectileControl.OwnerID;

            object actor = PhotonClient.ActorNrList[(object)ownerID];

            if (!(actor is UnityEngine.GameObject)) actor = Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(UnityEngine.GameObject));

            UnityEngine.GameObject ownerObject = (UnityEngine.GameObject)actor;

            CharacterControl characterControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));
            if (hitObject.layer != ownerObject.layer && hitObject.layer != 1 && hitObject.layer != 2)
            {
                UnityEngine.Object.Destroy(gameObject);
                // Destroy is deferred to the end of the frame, so this flag stops other triggers
                // in the same frame from counting a second hit.
                projectileControl.isDestroyed = true;

                if (characterControl.isMine)
                {
                    UnityEngine.Vector3 point = mCollider.ClosestPointOnBounds(collider.bounds.center);
                    UnityEngine.Vector3 vector = transform.forward;

                    MoleTank moleTank = (MoleTank)ownerObject.GetComponent(typeof(MoleTank));
                    if (moleTank != (UnityEngine.Object)null)
                    {
                        // Applies the hit locally first, then sends it through ActionEvent when
                        // the client is initialized.
                        moleTank.RPC_nAttack_hit(point, vector, 0);
                        if (PhotonClient.IsInitialized()) moleTank.ActionEvent("RPC_nAttack_hit", point, vector, 0);
                    }
                }
            }
        }
    }
    public virtual void Main()
    {
    }
}
