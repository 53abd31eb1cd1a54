using System;
using UnityEngine;

/// <summary>
/// A bolt stretched from this object to its target: TargetObject (its collider's centre when it
/// has one), else TargetCollider's centre, else TargetPosition. Each frame the object turns to
/// the end point and its length (local z scale) becomes the distance.
/// </summary>
[Serializable]
public class BoltEmitter : MonoBehaviour
{
	public GameObject TargetObject;

	public Collider TargetCollider;

	public Vector3 TargetPosition;

	public BoltEmitter()
	{
	}

	public virtual Vector3 getEndPoint()
	{
		if ((bool)TargetObject)
		{
			return (!TargetObject.collider) ? TargetObject.transform.position : TargetObject.collider.bounds.center;
		}
		if ((bool)TargetCollider)
		{
			return TargetCollider.bounds.center;
		}
		return TargetPosition;
	}

	public virtual void LateUpdate()
	{
		Vector3 span = getEndPoint() - transform.position;
		if (span.sqrMagnitude < 0.0001f)
		{
			return;
		}
		transform.rotation = Quaternion.LookRotation(span);
		Vector3 scale = transform.localScale;
		scale.z = span.magnitude;
		transform.localScale = scale;
	}
}
