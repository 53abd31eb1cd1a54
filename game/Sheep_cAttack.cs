/*
 * A homing projectile. Awake sets its layer, finds its ProjectileControl and launches it along its
 * local forward axis. Init grows its particles with damage and stores the damage and an optional
 * target. FixedUpdate ages it, destroys it once lifeTime reaches projectileControl.life, and
 * steers it toward the target every 0.1 s. OnTriggerEnter looks up the owner through
 * PhotonClient.ActorNrList by OwnerID; only on the owner's client does it play the hit effect and
 * apply damage, splashing nearby targets if the owner has skill 411.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[Serializable]
public class Sheep_cAttack
:
    MonoBehaviour
{
    private float nextSteerTime;
    
    private ProjectileControl projectileControl;
    
    private Vector3 localVelocity;
    
    private float lifeTime;
    
    private GameObject target;
    
    private	int	mode;
    
    private	int	damage;
    
    public Sheep_cAttack()
    {
        // Speed 8 along local +Z; each steer step re-applies this so the speed stays constant
        // while the heading changes.
        localVelocity = new Vector3(0f, 0f, 8f);
        mode = 1;
    }
    
    public virtual void Awake()
    {
        this.gameObject.layer = 1;
        projectileControl = (ProjectileControl)(this.GetComponent(typeof(ProjectileControl)));
        // Uses the spawn rotation, since Init and steering happen after Awake.
        this.rigidbody.velocity = transform.TransformDirection(localVelocity);
    }
    
    public virtual void Init(GameObject tObject, int cDmg)
    {
        // Adds 0.004 per damage point, clamped to 0–2.5; for example, cDmg 250 adds 1.0, cDmg 625
        // or more adds 2.5, and negative damage adds nothing.
        particleEmitter.maxSize = particleEmitter.maxSize + Mathf.Clamp((0.004f * cDmg), 0f, 2.5f);
        particleEmitter.minSize = particleEmitter.minSize + Mathf.Clamp((0.004f * cDmg), 0f, 2.5f);
        damage = cDmg;
        if ((bool)tObject)
            target = tObject;
    }
    
    public virtual void FixedUpdate()
    {
        lifeTime += Time.deltaTime;
        // Destroy is deferred, so steering still runs for the rest of this step.
        if (!(lifeTime < projectileControl.life))
            UnityEngine.Object.Destroy((UnityEngine.Object)this.gameObject);
        if (!((bool)target))
            return;
        if ((nextSteerTime < Time.time))
        {
            this.nextSteerTime = Time.time + 0.100f;
            // Turns at most 0.1 radians per 0.1 s step, about 1 radian per second, so fast targets
            // can outturn it.
            Vector3 vector = Vector3.RotateTowards(transform.forward, (target.collider.bounds.center - transform.position), 0.1f, 1f);
            transform.rotation = Quaternion.LookRotation(vector);
            this.rigidbody.velocity = transform.TransformDirection(localVelocity);
        }
    }
    
    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if ((!(((bool)(PhotonClient.IsInitialized()))) || !(projectileControl.isInitialized)))
            return;
        if ((projectileControl.isDestroyed))
            return;
        GameObject gameObject = ((GameObject)((Component)(mCollider)).gameObject);
        int num = projectileControl.OwnerID;
        object obj = PhotonClient.ActorNrList[num];
        GameObject gameObject2 = ((GameObject)((obj is GameObject) ? obj : Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject))));
        CharacterControl characterControl = (CharacterControl)(gameObject2.GetComponent(typeof(CharacterControl)));
        // Skips owners without CharacterControl, colliders on the owner's layer, and layers 1 and
        // 2; layer 1 is the projectile's own layer.
        if ((!(((bool)(UnityEngine.Object)characterControl)) || ((bool)(gameObject.layer == gameObject2.layer)) || ((bool)((gameObject.layer == 1) || (gameObject.layer == 2)))))
            return;
        // Only the owning client applies damage and broadcasts the effect, so a hit is counted
        // once; other clients just remove the projectile below.
        if ((characterControl.isMine))
        {
            Vector3 vector = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
            Vector3 vector2 = transform.forward;
            Sheep sheep = (Sheep)(gameObject2.GetComponent(typeof(Sheep)));
            if ((sheep != null))
            {
                if (characterControl.hasSkill(411))
                {
                    sheep.RPC_whiteBurst_hit(vector, vector2, 0);
                    if ((PhotonClient.IsInitialized()))
                        sheep.ActionEvent("RPC_whiteBurst_hit", vector, vector2, 0);
                }
                else
                {
                    sheep.RPC_cAttack_hit(vector, vector2, 0);
                    if ((PhotonClient.IsInitialized()))
                        sheep.ActionEvent("RPC_cAttack_hit", vector, vector2, 0);
                }
            }
            if ((characterControl.hasSkill(411)))
            {
                // Removes the owner's layer bit from the mask so the splash never hits the owner's
                // side.
                int num2 = (130816 - (1 << gameObject2.layer));
                UnityScript.Lang.Array array = Damage.FindAreaTarget(transform.position, 6f, 6f, num2);
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
                while (enumerator.MoveNext())
                {
                    object obj2 = enumerator.Current;
                    GameObject gameObject3 = (GameObject)((obj2 is GameObject) ? obj2 : Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(GameObject)));
                    // The struck collider takes damage+100 with knockback, and others in range
                    // take 40% of that. For example, damage 50 gives 150 direct and FloorToInt(60)
                    // = 60 splash.
                    if ((gameObject3) == (gameObject))
                    {
                        characterControl.hit(11, gameObject, (damage + 100), 1, 0, 0.3f * transform.forward);
                        continue;
                    }
                    characterControl.hit(411, gameObject3, Mathf.FloorToInt((0.4f * (damage + 100))), 1, 0, Vector3.zero);
                    UnityRuntimeServices.Update(enumerator, gameObject3);
                }
            }
            else
                characterControl.hit(11, gameObject, damage, 1, 0, 0.3f * transform.forward);
        }
        UnityEngine.Object.Destroy((UnityEngine.Object)this.gameObject);
        // Blocks further triggers before the deferred Destroy takes effect, so one projectile hits
        // only once.
        projectileControl.isDestroyed = true;
    }
    
    public virtual void Main()
    {
    }
}
