using UnityEngine;

/// <summary>
/// Homing part of a bat's normal-attack shot: with the w_bat59 weapon the shot is given the
/// target's actor number and turns toward that target every frame while it exists.
/// </summary>
[System.Serializable]
public class Bat_nAttack : MonoBehaviour
{
	public float turnSpeed = 10f;

	private GameObject mTarget;

	public virtual void InitHoming(int tID)
	{
		mTarget = PhotonClient.ActorNrList[tID] as GameObject;
	}

	public virtual void Update()
	{
		if (!mTarget)
		{
			return;
		}
		Vector3 dir = mTarget.transform.position + Vector3.up - transform.position;
		if (dir != Vector3.zero)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), turnSpeed * Time.deltaTime);
		}
	}
}
