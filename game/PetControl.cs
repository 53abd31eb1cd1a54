using System;
using UnityEngine;

/// <summary>
/// Makes a pet go with its owner. Float types hover at head height, Run types keep to the
/// owner's ground; Behind types hold a spot followDistance behind the owner, Follow types walk
/// up to followDistance of the owner and face where they go; ParentPosition takes the owner's
/// position, ParentAll also its rotation. The pet hides and shows with its owner
/// (OnParentHide / OnParentUnhide) and goes when the owner is gone.
/// </summary>
[Serializable]
public class PetControl : MonoBehaviour
{
	public ePetFollowType followType;

	public float followDistance;

	public float moveSpeed;

	public int mLevel;

	private GameObject mOwner;

	public PetControl()
	{
		followType = ePetFollowType.RunFollow;
		followDistance = 1.5f;
		moveSpeed = 6f;
	}

	public virtual void Init(GameObject nOwner, int nLevel)
	{
		mOwner = nOwner;
		mLevel = nLevel;
		if ((bool)nOwner)
		{
			transform.position = placeFor(nOwner.transform);
		}
	}

	private float hover()
	{
		return (followType == ePetFollowType.FloatBehind || followType == ePetFollowType.FloatFollow) ? 1.5f : 0f;
	}

	private Vector3 placeFor(Transform owner)
	{
		if (followType == ePetFollowType.ParentPosition || followType == ePetFollowType.ParentAll)
		{
			return owner.position;
		}
		return owner.position - followDistance * owner.forward + hover() * Vector3.up;
	}

	public virtual void LateUpdate()
	{
		if (!mOwner)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		Transform owner = mOwner.transform;
		switch (followType)
		{
		case ePetFollowType.ParentAll:
			transform.position = owner.position;
			transform.rotation = owner.rotation;
			break;
		case ePetFollowType.ParentPosition:
			transform.position = owner.position;
			break;
		case ePetFollowType.FloatBehind:
		case ePetFollowType.RunBehind:
			transform.position = Vector3.Lerp(transform.position, placeFor(owner), Mathf.Clamp01(Time.deltaTime * moveSpeed));
			transform.rotation = owner.rotation;
			break;
		default:
		{
			Vector3 goal = owner.position + hover() * Vector3.up;
			Vector3 way = goal - transform.position;
			Vector3 flatWay = new Vector3(way.x, 0f, way.z);
			if (flatWay.magnitude > followDistance)
			{
				float step = Mathf.Min(moveSpeed * Time.deltaTime, flatWay.magnitude - followDistance);
				transform.position += step * flatWay.normalized;
				transform.rotation = Quaternion.LookRotation(flatWay);
			}
			Vector3 position = transform.position;
			position.y = Mathf.Lerp(position.y, goal.y, Mathf.Clamp01(Time.deltaTime * moveSpeed));
			transform.position = position;
			break;
		}
		}
	}

	private void showRenderers(bool show)
	{
		foreach (Renderer r in GetComponentsInChildren(typeof(Renderer)))
		{
			r.enabled = show;
		}
	}

	public virtual void OnParentHide()
	{
		showRenderers(false);
	}

	public virtual void OnParentUnhide()
	{
		showRenderers(true);
	}
}
