/*
 * Drives a homing projectile that flies at the ProjectileControl velocity and re-aims at mTarget
 * every 0.2 seconds. It disappears when its life runs out or when it touches a collider outside
 * the owner's layer and layers 1 and 2. The owner is looked up by OwnerID in
 * PhotonClient.ActorNrList. Only the owner's client (isMine) reports the hit, locally through
 * Mole.RPC_missile_hit and over the network through ActionEvent, and applies damage to a struck
 * Player or Enemy. Update and OnTriggerEnter do nothing until ProjectileControl is initialized and
 * not yet destroyed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Mole_missile : MonoBehaviour
{
    public GameObject mTarget;
    /// <summary>
    /// Seconds counted while the projectile is active, compared against _projectileControl.life.
    /// </summary>
    float _startTime;
    ProjectileControl _projectileControl;
    /// <summary>
    /// Time.time at which the next steering correction is allowed; it starts at 0, so the first
    /// active frame with a target steers at once.
    /// </summary>
    float _targetFindTime;

    public virtual void Awake()
    {
        // Layer 1 is one of the layers the trigger test ignores, so projectiles on it do not hit
        // each other.
        gameObject.layer = 1;
        _projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));

        // The configured velocity is treated as local space and turned into a world direction
        // along the spawn heading.
        rigidbody.velocity = transform.TransformDirection(_projectileControl.velocity);
    }

    public virtual void Update()
    {
        // Once a trigger hit sets isDestroyed, the expiry hit below is not reported a second time.
        if (!_projectileControl.isInitialized || _projectileControl.isDestroyed) return;

        _startTime += Time.deltaTime;

        // 射程に達したら
        if (!(_startTime < _projectileControl.life))
        {
            // Only the owner's client sends the expiry explosion, so it is reported once rather
            // than by every client.
            GameObject go = (GameObject)PhotonClient.ActorNrList[_projectileControl.OwnerID];
            if (go)
            {
                CharacterControl cc = (CharacterControl)go.GetComponent(typeof(CharacterControl));
                if (cc && cc.isMine)
                {
                    Mole _mole = (Mole)go.GetComponent(typeof(Mole));
                    if (_mole != null)
                    {
                        _mole.RPC_missile_hit(transform.position, transform.forward, 0);
                        if (PhotonClient.IsInitialized())
                            _mole.ActionEvent("RPC_missile_hit", transform.position, transform.forward, 0);
                    }
                }
            }
            Destroy(gameObject);
        }

        if (mTarget)
        {
            if (_targetFindTime < Time.time)
            {
                _targetFindTime = Time.time + 0.2f;
                // The heading turns at most 0.3 radians per correction toward the target
                // collider's center; with one correction per 0.2 s, that caps turning near 1.5
                // rad/s.
                Vector3 nTargetDir = Vector3.RotateTowards(transform.forward, mTarget.collider.bounds.center - transform.position, 0.3f, 1);
                transform.rotation = Quaternion.LookRotation(nTargetDir);
                // Reapplying the velocity along the new heading keeps the speed unchanged while
                // changing direction.
                rigidbody.velocity = transform.TransformDirection(_projectileControl.velocity);
            }
        }
    }

    public virtual bool OnTriggerEnter(Collider mCollider)
    {
        if (!_projectileControl.isInitialized || _projectileControl.isDestroyed)
            return false;
		

        Vector3 vFlat = mCollider.ClosestPointOnBounds(collider.bounds.center);
        Quaternion _vwn = Quaternion.FromToRotation(Vector3.forward, Math.vFlat(transform.forward));

        int ownerId = _projectileControl.OwnerID;
        GameObject go = (GameObject)PhotonClient.ActorNrList[ownerId];
        if (go)
        {

            CharacterControl cc = (CharacterControl)go.GetComponent(typeof(CharacterControl));

            // Layer 2 is Unity's Ignore Raycast layer; colliders on the owner's own layer are
            // skipped as well.
            if (mCollider.gameObject.layer != go.layer
                && mCollider.gameObject.layer != 1
                && mCollider.gameObject.layer != 2
            )
            {
                Destroy(gameObject);

                // Destroy takes effect at the end of the frame, so this flag makes further
                // triggers in the same frame return early.
                _projectileControl.isDestroyed = true;

                if (cc.isMine)
                {
                    Vector3 pos, normal;
                    // The impact point is the spot on the struck collider's bounds nearest the
                    // missile's center.
                    pos = mCollider.ClosestPointOnBounds(collider.bounds.center);
                    normal = transform.forward;

                    Mole _mole = (Mole)go.GetComponent(typeof(Mole));
                    if (_mole != null)
                    {
                        _mole.RPC_missile_hit(pos, normal, 0);
                        if (PhotonClient.IsInitialized())
                            _mole.ActionEvent("RPC_missile_hit", pos, normal, 0);
                    }

                    if ((mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy"))
                    {
                        CharacterControl hitCc = (CharacterControl)mCollider.gameObject.GetComponent(typeof(CharacterControl));
                        if (hitCc != null)
                        {
                            // The hit still counts at 0 hp within 3 s after actionTime. For
                            // example, with actionTime 10 and Time.time 12.5, 12.5 > 13 is false,
                            // so damage applies.
                            if (hitCc.hp > 0 || !(Time.time > hitCc.actionTime + 3))
                            {
                                // A base of 30 is scaled by the owner's talAdjust, then reduced by
                                // the target's defAdjust.
                                int dmg = hitCc.defAdjust(cc.talAdjust(30));
                                Vector3 vForce = hitCc.forceAdjust(0.3f * transform.forward);
                                hitCc.RPC_AddDamage(1, dmg, 0x3, 0, vForce, cc.ActorNr);
                            }
                        }
                    }
                }
            }
        }
        else
        {

            // Without a resolvable owner, the projectile is removed without any hit report or
            // damage.
            Destroy(gameObject);

            _projectileControl.isDestroyed = true;
        }
        return false;

    }
}
