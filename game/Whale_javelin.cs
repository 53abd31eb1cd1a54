/*
 * Runs a thrown javelin. Awake sets its layer, caches the ProjectileControl and launches it. The
 * spawner must then call Init to record the owner and level and to attach a copy of the owner's
 * mWep2 model. FixedUpdate destroys the javelin after projectile.life seconds, and a trigger on
 * layer 0 makes it stick. While in flight, OnTriggerStay lands hits on characters of other layers,
 * at most every 0.1 seconds and only on the owner's own client.
 */
using System;
using UnityEngine;

[Serializable]
public class Whale_javelin : MonoBehaviour
{
    public Whale_javelin()
    {
        // The javelin moves at 24 units per second along its local z axis; Awake converts this to
        // world space, so the spawn rotation sets the throw direction.
        launchVelocity = new Vector3(0f, 0f, 24f);
    }

    public virtual void Awake()
    {
        this.gameObject.layer = 1;
        projectile = (ProjectileControl) this.GetComponent(typeof(ProjectileControl));
        this.rigidbody.velocity = this.transform.TransformDirection(launchVelocity);
    }

    public virtual void Init(GameObject nOwner, int nLv)
    {
        // Init must run before any trigger contact, since OnTriggerStay reads owner.layer and
        // ownerControl.
        owner = nOwner;
        ownerControl = (CharacterControl) owner.GetComponent(typeof(CharacterControl));
        // This can be null when the owner has no Whale component, which selects the plain hit path
        // in OnTriggerStay.
        whale = (Whale) owner.GetComponent(typeof(Whale));
        level = nLv;
        GameObject weaponModel = (GameObject) UnityEngine.Object.Instantiate(ownerControl.mWep2, Vector3.zero, Quaternion.identity);
        weaponModel.transform.parent = this.transform;
        weaponModel.transform.localPosition = Vector3.zero;
        weaponModel.transform.localRotation = Quaternion.identity;
        int i = 0;
        Component[] renderers = weaponModel.GetComponentsInChildren(typeof(Renderer));
        int count = renderers.Length;
        while (i < count)
        {
            Renderer renderer = (Renderer) renderers[i];
            renderer.enabled = true;
            i++;
        }
    }

    public virtual void FixedUpdate()
    {
        // The javelin is destroyed once the accumulated time reaches projectile.life.
        elapsed += Time.deltaTime;
        if (elapsed >= projectile.life)
        {
            UnityEngine.Object.Destroy(this.gameObject);
            return;
        }

        if (!stuck)
        {
            // Facing a point ahead along the velocity keeps the tip following the arc that gravity
            // bends.
            this.transform.LookAt(this.transform.position + this.rigidbody.velocity);
        }
        else
        {
            // With a 0.02 step the lerp factor is 0.48, so the speed roughly halves each step.
            this.rigidbody.velocity = Vector3.Lerp(this.rigidbody.velocity, Vector3.zero, 24f * Time.deltaTime);
        }
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (mCollider.gameObject.layer == 0)
        {
            // Once stuck, the javelin has no gravity and deals no more hits, because OnTriggerStay
            // returns early.
            stuck = true;
            this.rigidbody.useGravity = false;
        }
    }

    public virtual void OnTriggerStay(Collider mCollider)
    {
        if (Time.time <= nextHitTime || stuck)
        {
            return;
        }

        if (mCollider.gameObject.tag != "Player" && mCollider.gameObject.tag != "Enemy")
        {
            return;
        }

        // Targets on the owner's layer count as allies.
        if (mCollider.gameObject.layer == owner.layer)
        {
            return;
        }

        if (mCollider.gameObject.layer == 2)
        {
            return;
        }

        // Only the owner's own client applies damage, so a hit is not counted once per client.
        if (!ownerControl || !ownerControl.isMine)
        {
            return;
        }

        nextHitTime = Time.time + 0.1f;
        if (!whale)
        {
            // The skill id is 202 plus level. Damage is half of atk plus talAdjust of level times
            // 10, with 10 more if skill 402 is present. The last argument is twice the normalized
            // Math.vFlat of the javelin's forward direction.
            ownerControl.hit(
                202 + level,
                mCollider.gameObject,
                (int)(0.5f * ownerControl.atk + ownerControl.talAdjust(
                    level * 10 + (!ownerControl.hasSkill(402) ? 0 : 10)
                )),
                5,
                0,
                2f * Math.vFlat(this.transform.forward).normalized
            );
            return;
        }

        // With wall puncture, the hit becomes effect 251 damage without the skill 402 bonus, plus
        // a puncture status at the Whale's puncture level. Targets without a CharacterControl or
        // with no hp are skipped.
        if (whale.getWallPuncture())
        {
            CharacterControl characterControl = (CharacterControl) mCollider.gameObject.GetComponent(typeof(CharacterControl));
            if (!characterControl || characterControl.hp <= 0)
            {
                return;
            }

            characterControl.RPC_AddEffectDamage(
                251,
                (int)(0.5f * ownerControl.atk + ownerControl.talAdjust(level * 10)),
                0,
                0,
                Vector3.zero,
                ownerControl.ActorNr
            );
            characterControl.RPC_AddStatus("puncture", whale.getWallPunctureLv(), 1, 0, ownerControl.ActorNr);
            return;
        }

        ownerControl.hit(
            202 + level,
            mCollider.gameObject,
            (int)(0.5f * ownerControl.atk + ownerControl.talAdjust(
                level * 10 + (!ownerControl.hasSkill(402) ? 0 : 10)
            )),
            5,
            0,
            2f * Math.vFlat(this.transform.forward).normalized
        );
    }

    public virtual void Main()
    {
    }

    private ProjectileControl projectile;
    private GameObject owner;
    private CharacterControl ownerControl;
    private Whale whale;
    private Vector3 launchVelocity;
    private int level;
    private float elapsed;
    private float nextHitTime;
    private bool stuck;
}
