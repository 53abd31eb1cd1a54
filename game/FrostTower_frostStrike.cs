/*
 * A homing frost projectile. Awake sets its layer and launches it forward. Init stores an optional
 * target. FixedUpdate ages it against ProjectileControl.life and re-aims it at the target's
 * collider centre at most once every 0.1 seconds. OnTriggerEnter finds the owner through
 * PhotonClient.ActorNrList. On a hit against another layer it destroys itself, and on the owning
 * client it sends the FrostTower hit event and applies damage and an ice status.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class FrostTower_frostStrike : UnityEngine.MonoBehaviour
{
	private float nextSteerTime;

	private ProjectileControl projectileControl;

	private UnityEngine.Vector3 localVelocity;

	private float lifeTimer;

	private UnityEngine.GameObject target;

	public FrostTower_frostStrike()
	{
		// Speed is 18 along local forward, and each velocity write rotates it into world space, so
		// the speed stays 18 whatever the heading.
		localVelocity = new UnityEngine.Vector3(0f, 0f, 18f);
	}

	
	public virtual void Awake()
	{
		gameObject.layer = 1;
		// FixedUpdate and OnTriggerEnter read life and OwnerID from this component.
		projectileControl = (ProjectileControl)(object)GetComponent(typeof(ProjectileControl));
		rigidbody.velocity = transform.TransformDirection(localVelocity);
	}

	
	public virtual void Init(UnityEngine.GameObject tObject)
	{
		// A null or destroyed object is ignored, so target stays unset and the projectile flies
		// straight.
		if ((bool)(UnityEngine.Object)tObject)
		{
			target = tObject;
		}
	}

	
	public virtual void FixedUpdate()
	{
		checked
		{
			lifeTimer += UnityEngine.Time.deltaTime;
			// Destroy is deferred until after the current loop, so steering below still runs this
			// step.
			if (!(lifeTimer < projectileControl.life))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((bool)(UnityEngine.Object)target && !(nextSteerTime >= UnityEngine.Time.time))
			{
				nextSteerTime = UnityEngine.Time.time + 0.1f;
				// Each steer turns at most 0.3 radians, which at one steer per 0.1 seconds is
				// about 3 radians per second.
				UnityEngine.Vector3 vector2 = UnityEngine.Vector3.RotateTowards(transform.forward, target.collider.bounds.center - transform.position, 0.3f, 1f);
				transform.rotation = UnityEngine.Quaternion.LookRotation(vector2);
				rigidbody.velocity = transform.TransformDirection(localVelocity);
			}
		}
	}

	
	public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider)
	{
		checked
		{
			if (PhotonClient.IsInitialized())
			{
				UnityEngine.GameObject gameObject = mCollider.gameObject;
				int ownerID = projectileControl.OwnerID;
				object value = PhotonClient.ActorNrList[(object)ownerID];
				if (!(value is UnityEngine.GameObject))
				{
					value = RuntimeServices.Coerce(value, typeof(UnityEngine.GameObject));
				}
				UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)value;
				CharacterControl characterControl = (CharacterControl)(object)gameObject2.GetComponent(typeof(CharacterControl));
				// Colliders on the owner's layer and on layers 1 and 2 are ignored; layer 1 is the
				// one Awake gives this projectile.
				if ((bool)(UnityEngine.Object)characterControl && gameObject.layer != gameObject2.layer && gameObject.layer != 1 && gameObject.layer != 2)
				{
					UnityEngine.Object.Destroy(this.gameObject);
					projectileControl.isDestroyed = true;
					// Only the owner's client sends the hit event and applies damage; other
					// clients just remove the projectile.
					if (characterControl.isMine)
					{
						UnityEngine.Vector3 position = mCollider.ClosestPointOnBounds(base.collider.bounds.center);
						UnityEngine.Vector3 direction = transform.forward;
						FrostTower component = (FrostTower)(object)gameObject2.GetComponent(typeof(FrostTower));
						if (component != null)
						{
							component.RPC_frostStrike_hit(position, direction, 0);
							if (PhotonClient.IsInitialized())
							{
								component.ActionEvent("RPC_frostStrike_hit", position, direction, 0);
							}
						}
						if (gameObject.tag != "Player" && gameObject.tag != "Enemy")
						{
							return false;
						}
						CharacterControl characterControl2 = (CharacterControl)(object)gameObject.GetComponent(typeof(CharacterControl));
						// Targets with the "insight" status are skipped, and ice is added only
						// when hit returns nonzero.
						if ((bool)(UnityEngine.Object)characterControl2 && !characterControl2.hasStatus("insight") && characterControl.hit(1, gameObject, characterControl.talAdjust(30), 1, 0, 0.3f * transform.forward) != 0)
						{
							characterControl2.RPC_AddStatus("ice", 3, Damage.getDebuff(6f, characterControl.cha, characterControl2.cha), 0, characterControl.ActorNr);
						}
					}
				}
				return false;
			}
			return false;
		}
	}
}
