using System;
using UnityEngine;

/// <summary>
/// Script on the Sheep's homingLight bolt (RPC_homingLight_fire). It flies like the Sheep's other
/// bolts, turns toward the target given by InitTarget, and on the owner's client a hit plays the
/// normal attack hit and deals the bolt's damage.
/// </summary>
[Serializable]
public class Sheep_homingLight : MonoBehaviour
{
	private ProjectileControl projectileControl;

	private Vector3 speed;

	private float lifeTimer;

	private GameObject target;

	private float nextTurnTime;

	public Sheep_homingLight()
	{
		speed = new Vector3(0f, 0f, 8f);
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
		// Turns at most 0.1 rad every 0.1 s toward the target, then rebuilds the velocity along
		// the new facing.
		if (target && nextTurnTime < Time.time)
		{
			nextTurnTime = Time.time + 0.1f;
			Vector3 direction = Vector3.RotateTowards(transform.forward, target.collider.bounds.center - transform.position, 0.1f, 1f);
			transform.rotation = Quaternion.LookRotation(direction);
			rigidbody.velocity = transform.TransformDirection(speed);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!PhotonClient.IsInitialized() || !projectileControl.isInitialized || projectileControl.isDestroyed)
			return;
		GameObject hitObject = mCollider.gameObject;
		GameObject owner = (GameObject)PhotonClient.ActorNrList[projectileControl.OwnerID];
		CharacterControl ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		// Skips the owner's layer and layers 1 and 2, where the bolts themselves sit.
		if (!ownerControl || hitObject.layer == owner.layer || hitObject.layer == 1 || hitObject.layer == 2)
			return;
		UnityEngine.Object.Destroy(gameObject);
		projectileControl.isDestroyed = true;
		if (ownerControl.isMine)
		{
			Vector3 hitPoint = mCollider.ClosestPointOnBounds(collider.bounds.center);
			Sheep sheep = (Sheep)owner.GetComponent(typeof(Sheep));
			if (sheep != null)
			{
				sheep.RPC_nAttack_hit(hitPoint, transform.forward, 0);
				sheep.ActionEvent("RPC_nAttack_hit", hitPoint, transform.forward, 0);
			}
			// 1.5 times atk, as the Sheep's bolt on its mount deals.
			ownerControl.hit(1, hitObject, (int)(1.5f * ownerControl.atk), 1, 0, 0.3f * transform.forward);
		}
	}
}
