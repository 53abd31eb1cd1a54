/*
 * Homing projectile: Awake caches ProjectileControl and launches the body forward, InitTarget
 * supplies a target that FixedUpdate steers toward every 0.1 s, and the object is destroyed once
 * its lifetime reaches ProjectileControl.life. On a trigger hit, the owner is looked up by OwnerID
 * in PhotonClient.ActorNrList, and a hit on another layer than the owner's (and not layer 1 or 2)
 * destroys the projectile.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MadCocon_nAttack : MonoBehaviour
{
  private ProjectileControl projectileControl;

  private Vector3 speed;

  private float lifeTimer;

  private GameObject target;

  private float nextTurnTime;

  public MadCocon_nAttack()
  {
    // Local-space velocity: 9 units per second along the projectile's forward axis, turned into
    // world space by TransformDirection.
    speed = new Vector3(0f, 0f, 9f);
  }

  public virtual void Awake()
  {
    gameObject.layer = 1;
    projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
    rigidbody.velocity = transform.TransformDirection(speed);
  }

  public virtual void InitTarget(GameObject nTarget)
  {
    target = nTarget;
  }

  public virtual void FixedUpdate()
  {
    lifeTimer += Time.deltaTime;
    if (!(lifeTimer < projectileControl.life))
      UnityEngine.Object.Destroy(gameObject);
    if ((bool)(UnityEngine.Object)target && !(nextTurnTime >= Time.time))
    {
      nextTurnTime = Time.time + 0.1f;
      // Turns at most 0.25 radians per step toward the target's collider centre; at one step per
      // 0.1 s that is up to about 2.5 radians a second.
      Vector3 direction = Vector3.RotateTowards(transform.forward, target.collider.bounds.center - transform.position, 0.25f, 1f);
      transform.rotation = Quaternion.LookRotation(direction);
      rigidbody.velocity = transform.TransformDirection(speed);
    }
  }

  public virtual void OnTriggerEnter(Collider mCollider)
  {
    // Blocks a second hit before the deferred Destroy takes effect.
    if (projectileControl.isDestroyed) return;
    if (PhotonClient.IsInitialized())
    {
      GameObject hitObject = mCollider.gameObject;
      int ownerId = projectileControl.OwnerID;
      object ownerEntry = PhotonClient.ActorNrList[(object)ownerId];
      if (!(ownerEntry is GameObject))
        ownerEntry = RuntimeServices.Coerce(ownerEntry, typeof(GameObject));
      GameObject owner = (GameObject)ownerEntry;
      CharacterControl ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
      if ((bool)(UnityEngine.Object)ownerControl && hitObject.layer != owner.layer && hitObject.layer != 1 && hitObject.layer != 2)
      {
        projectileControl.isDestroyed = true;
        UnityEngine.Object.Destroy(gameObject);
        // Every client destroys its copy, but only the owner's client reports the hit.
        if (ownerControl.isMine)
        {
          Vector3 hitPoint = mCollider.ClosestPointOnBounds(((Collider)collider).bounds.center);
          Vector3 hitDirection = Vector3.forward;
          MadCocon boss = (MadCocon)owner.GetComponent(typeof(MadCocon));
          if ((UnityEngine.Object)boss != (UnityEngine.Object)null)
          {
            // Applied locally, then sent on with the same point, direction and 0.
            boss.RPC_nAttack_hit(hitPoint, hitDirection, 0);
            if (PhotonClient.IsInitialized())
              boss.ActionEvent("RPC_nAttack_hit", hitPoint, hitDirection, 0);
          }
        }
      }
    }
  }
}
