using System;
using UnityEngine;

/// <summary>
/// Shell fired by a Cat's support cannons. It is spawned facing the launch vector that the cannon
/// computed with speed 30 (Math.getTrajectoryVector), flies under gravity, and where it meets the
/// ground the owner's client plays RPC_supportFire_hit and sends it to the others. Other copies
/// only show the flight; a shell that never lands is removed after 10 s.
/// </summary>
[Serializable]
public class Cat_supportFire : MonoBehaviour
{
	private Vector3 velocity;

	private float nLifeTime;

	private GameObject objOwner;

	private Cat catOwner;

	private bool isReady;

	public virtual void Init(int nOwnerID)
	{
		objOwner = (GameObject)PhotonClient.ActorNrList[nOwnerID];
		if (objOwner)
			catOwner = (Cat)objOwner.GetComponent(typeof(Cat));
		velocity = 30f * transform.forward;
		nLifeTime = Time.time + 10f;
		isReady = true;
	}

	public virtual void FixedUpdate()
	{
		if (!isReady)
			return;
		if (nLifeTime <= Time.time || !catOwner)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		velocity += Physics.gravity * Time.fixedDeltaTime;
		Vector3 step = velocity * Time.fixedDeltaTime;
		RaycastHit hit;
		if (Physics.Raycast(transform.position, step.normalized, out hit, step.magnitude, 1))
		{
			isReady = false;
			if (catOwner.mChar.isMine)
			{
				catOwner.RPC_supportFire_hit(hit.point, velocity.normalized, 0);
				if (PhotonClient.IsInitialized())
					catOwner.ActionEvent("RPC_supportFire_hit", hit.point, velocity.normalized, 0);
			}
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		transform.position += step;
		transform.rotation = Quaternion.LookRotation(velocity);
	}
}
