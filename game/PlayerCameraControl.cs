using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The main camera's follow control. It orbits target at distance, turned by rotation (degrees
/// this frame) and pulled by zoom (this frame), from a high or a low angle. With isLocked it
/// turns to keep lockedTarget in front. specialTarget, while set, lends the camera its own
/// position and rotation (cinematic views). ShakeMagnitude shakes it and dies away. The event
/// helpers place it on, or glide it to, a named scene object.
/// </summary>
[Serializable]
public class PlayerCameraControl : MonoBehaviour
{
	public GameObject target;

	public float distance;

	public float rotation;

	public float zoom;

	public bool lowAngle;

	public GameObject specialTarget;

	public GameObject lockedTarget;

	public bool isLocked;

	public float ShakeMagnitude;

	public float minDistance;

	public float maxDistance;

	public float targetHeight;

	private float yaw;

	private float specialBlend;

	private float specialBlendTime;

	public PlayerCameraControl()
	{
		distance = 8f;
		minDistance = 2f;
		maxDistance = 20f;
		targetHeight = 1.5f;
	}

	public virtual void Start()
	{
		yaw = transform.eulerAngles.y;
	}

	public virtual void LateUpdate()
	{
		if ((bool)specialTarget)
		{
			specialBlend = (specialBlendTime <= 0f) ? 1f : Mathf.Clamp01(specialBlend + Time.deltaTime / specialBlendTime);
			transform.position = Vector3.Lerp(transform.position, specialTarget.transform.position, specialBlend);
			transform.rotation = Quaternion.Slerp(transform.rotation, specialTarget.transform.rotation, specialBlend);
		}
		else if ((bool)target)
		{
			Vector3 focus = target.transform.position + targetHeight * Vector3.up;
			if (isLocked && (bool)lockedTarget)
			{
				Vector3 toLocked = lockedTarget.transform.position - target.transform.position;
				toLocked.y = 0f;
				if (toLocked.sqrMagnitude > 0.01f)
				{
					yaw = Mathf.LerpAngle(yaw, Quaternion.LookRotation(toLocked).eulerAngles.y, Time.deltaTime * 4f);
				}
			}
			yaw += rotation;
			distance = Mathf.Clamp(distance - 10f * zoom, minDistance, maxDistance);
			Quaternion orbit = Quaternion.Euler(lowAngle ? 8f : 25f, yaw, 0f);
			transform.position = focus - orbit * Vector3.forward * distance;
			transform.rotation = orbit;
		}
		rotation = 0f;
		zoom = 0f;
		if (ShakeMagnitude > 0f)
		{
			transform.position += 0.1f * ShakeMagnitude * UnityEngine.Random.insideUnitSphere;
			ShakeMagnitude = Mathf.Max(0f, ShakeMagnitude - 5f * Time.deltaTime);
		}
	}

	/// <summary>Shakes the camera harder by magnitude (the races' blasts send it; ShakeMagnitude dies away).</summary>
	public virtual void AddCamereShake(float magnitude)
	{
		ShakeMagnitude += magnitude;
	}

	/// <summary>Lends the camera the pose of nTarget, reached over blendTime seconds (0 at once).</summary>
	public virtual void setSpecialTarget(GameObject nTarget, float blendTime)
	{
		specialTarget = nTarget;
		specialBlend = 0f;
		specialBlendTime = blendTime;
	}

	/// <summary>Back to following the player: no special or locked target.</summary>
	public virtual void resetPlayerCamera()
	{
		specialTarget = null;
		lockedTarget = null;
		isLocked = false;
		if ((bool)Game.mPlayer)
		{
			target = Game.mPlayer;
		}
	}

	/// <summary>Changes distance to nDistance over nTime seconds.</summary>
	public virtual IEnumerator AutoZoom(float nDistance, float nTime)
	{
		float from = distance;
		float start = Time.time;
		while (Time.time - start < nTime)
		{
			distance = Mathf.Lerp(from, nDistance, (Time.time - start) / nTime);
			yield return null;
		}
		distance = nDistance;
	}

	/// <summary>Puts the camera on the pose of the scene object named nName.</summary>
	public virtual void alignToObject(string nName)
	{
		GameObject gameObject = GameObject.Find(nName);
		if ((bool)gameObject)
		{
			transform.position = gameObject.transform.position;
			transform.rotation = gameObject.transform.rotation;
		}
	}

	/// <summary>Glides the camera to the pose of the scene object named nName over nTime seconds.</summary>
	public virtual IEnumerator slerpToObject(string nName, float nTime)
	{
		GameObject gameObject = GameObject.Find(nName);
		if (!gameObject)
		{
			yield break;
		}
		Vector3 fromPosition = transform.position;
		Quaternion fromRotation = transform.rotation;
		float start = Time.time;
		while (Time.time - start < nTime && (bool)gameObject)
		{
			float t = Mathf.SmoothStep(0f, 1f, (Time.time - start) / nTime);
			transform.position = Vector3.Lerp(fromPosition, gameObject.transform.position, t);
			transform.rotation = Quaternion.Slerp(fromRotation, gameObject.transform.rotation, t);
			yield return null;
		}
		if ((bool)gameObject)
		{
			alignToObject(nName);
		}
	}
}
