using System;
using UnityEngine;

[Serializable]
public class IceGod_frozenBlade : MonoBehaviour
{
    private ProjectileControl projectileControl;

    private GameObject owner;

    private CharacterControl ownerControl;

    private Vector3 speed;

    private float lifeTimer;

    public IceGod_frozenBlade()
    {
        speed = new Vector3(0f, 0f, 9f);
    }

    public void Awake()
    {
        this.gameObject.layer = 1;
        projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        // Velocity is set once at spawn: the local forward speed is rotated into world space by
        // the spawn rotation, so a blade facing world +x moves at (9, 0, 0).
        this.rigidbody.velocity = this.transform.TransformDirection(speed);
    }

    public void Init(GameObject nOwner)
    {
        // Init must run before any trigger contact, because OnTriggerEnter reads the owner's
        // layer.
        owner = nOwner;
        ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
    }

    public void FixedUpdate()
    {
        // The timer grows by one step per physics tick, and the blade is destroyed once it reaches
        // projectileControl.life; with a life of 2 and 0.02 steps, that is about 100 ticks.
        lifeTimer += Time.deltaTime;
        if (!(lifeTimer < projectileControl.life))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public void OnTriggerEnter(Collider mCollider)
    {
        // Only Player or Enemy objects on a layer other than the owner's can be hit, and layer 2
        // targets are skipped.
        if (mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy")
        {
            if (mCollider.gameObject.layer != owner.layer)
            {
                if (mCollider.gameObject.layer == 2)
                {
                    return;
                }
                // Damage is applied only where isMine is set on the owner.
                if ((bool)ownerControl && ownerControl.isMine)
                {
                    CharacterControl targetControl = (CharacterControl)mCollider.gameObject.GetComponent(typeof(CharacterControl));
                    if ((bool)targetControl)
                    {
                        // FireGod targets take a fixed 4000 in place of talAdjust(100).
                        if (targetControl.Type == "FireGod")
                        {
                            ownerControl.hit(11, mCollider.gameObject, 4000, 2, 0, Vector3.zero);
                        }
                        else
                        {
                            ownerControl.hit(11, mCollider.gameObject, ownerControl.talAdjust(100), 2, 0, Vector3.zero);
                        }
                    }
                }
            }
        }
    }
}
