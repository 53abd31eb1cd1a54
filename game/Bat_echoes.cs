using UnityEngine;

/// <summary>
/// One bolt of the bat's echoes: RPC_echoes_fire gives it the foe it was aimed at and the skill
/// level; the bolt turns toward that foe every frame while the foe lives, faster at level 2.
/// </summary>
[System.Serializable]
public class Bat_echoes : MonoBehaviour
{
	public GameObject mTarget;

	public int mEchoesLv = 1;

	public virtual void Update()
	{
		if (!mTarget)
		{
			return;
		}
		Vector3 dir = mTarget.transform.position + Vector3.up - transform.position;
		if (dir != Vector3.zero)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), 4f * mEchoesLv * Time.deltaTime);
		}
	}
}
