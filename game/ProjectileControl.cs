using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A shot's flight and hit, for a shot that no script of its own sets going (a race's normal-attack
/// shot): from Init on it flies by velocity along its facing (falling if its rigidbody uses gravity)
/// for life seconds and strikes the first character of another side in its way. Only the owner's
/// client deals the damage (dmg, or the owner's atk through its race's crit roll), shows the hit
/// through the race's RPC_nAttack_hit and sends it to the others.
/// </summary>
[System.Serializable]
[AddComponentMenu("MissionControl/ProjectileControl")]
public class ProjectileControl : MonoBehaviour
{
	public float life;
	public float dmg;
	public Vector3 velocity;
	public int OwnerID;
	public bool isInitialized = false;
	public bool isDestroyed = false;
	private float age;
	private Vector3 fall;
	
	
	public virtual void Init(int nOwnerID)
	{
		// Only the first call made before destruction sets the owner; later calls are ignored.
		if(!isInitialized && !isDestroyed)
		{
			isInitialized = true;
			OwnerID = nOwnerID;
		}
	}

	public virtual void Update()
	{
		// A shot whose own script set its rigidbody going is flown by the physics.
		if (!isInitialized || isDestroyed || velocity == Vector3.zero || (rigidbody && rigidbody.velocity != Vector3.zero))
		{
			return;
		}
		age += Time.deltaTime;
		GameObject owner = PhotonClient.ActorNrList[OwnerID] as GameObject;
		if (age >= life || !owner)
		{
			isDestroyed = true;
			Destroy(gameObject);
			return;
		}
		if (rigidbody && rigidbody.useGravity)
		{
			fall += Physics.gravity * Time.deltaTime;
		}
		Vector3 step = (transform.TransformDirection(velocity) + fall) * Time.deltaTime;
		RaycastHit hit;
		if (!Physics.Raycast(transform.position, step, out hit, step.magnitude, 130816 - (1 << owner.layer)))
		{
			transform.position += step;
			return;
		}
		isDestroyed = true;
		Destroy(gameObject);
		CharacterControl ownerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		if (!ownerChar.isMine)
		{
			return;
		}
		foreach (MonoBehaviour race in owner.GetComponents(typeof(MonoBehaviour)))
		{
			if (call(race, "RPC_nAttack_hit", hit.point, transform.forward, 0) != null)
			{
				if (PhotonClient.IsInitialized())
				{
					call(race, "ActionEvent", "RPC_nAttack_hit", hit.point, transform.forward, 0);
				}
				object crit = call(race, "getCritPlus", ownerChar.atk);
				if (ownerChar.hit(1, hit.collider.gameObject, (dmg > 0f) ? (int)dmg : (crit == null) ? ownerChar.atk : (int)crit, 1, 0, 0.3f * transform.forward) != 0)
				{
					IEnumerator onHit = call(race, "onNormalAttackHit", hit.collider.gameObject) as IEnumerator;
					if (onHit != null)
					{
						race.StartCoroutine(onHit);
					}
				}
			}
		}
	}

	/// <summary>Calls the script's member of that name and those arguments: its answer ("" for none), or null if it has no such member.</summary>
	static object call(MonoBehaviour race, string name, params object[] args)
	{
		System.Reflection.MethodInfo method = race.GetType().GetMethod(name, Array.ConvertAll(args, a => a.GetType()));
		return (method == null) ? null : (method.Invoke(race, args) ?? "");
	}
	
	public virtual void Main()
	{
	}
}
