/*
 * A projectile: after Init it flies along its forward axis and, once per updateInterval, pitches
 * by a fixed step and re-aims its velocity. Speed comes from the attack value and the step from
 * the other value. FixedUpdate and OnTriggerEnter do nothing until Init has run. A trigger contact
 * ends the flight: the plane stops, turns solid and falls under gravity. It is destroyed 12
 * seconds into flight, or 3 seconds after impact.
 */
using System;
using UnityEngine;

[Serializable]
public class PaperPlane : MonoBehaviour
{
	public float atkMultiplier;
	public float talMultiplier;
	public float updateInterval;
	private GameObject owner;
	private float speed;
	private float pitchStep;
	private float elapsed;
	private float nextUpdateTime;
	private bool isFlying;
	private bool isInitialized;

	public PaperPlane()
	{
		this.atkMultiplier = 1f;
		this.talMultiplier = 1f;
		this.updateInterval = 1f;
		this.speed = 1f;
		this.pitchStep = 1f;
	}

	public virtual void Init(GameObject nOwner, int nAtk, int nTal)
	{
		{
			this.owner = nOwner;
		}

		{
			// The clamp keeps the factor in 1..512. For example, nAtk 44 with multiplier 1 gives a
			// speed of 300.
			this.speed = (float) ((float) this.atkMultiplier * Mathf.Clamp(256 + nAtk, 1, 512));
		}

		{
			// The step is negative. For example, nTal 56 with multiplier 1 gives a step of -200
			// about the local x axis.
			this.pitchStep = (float) ((float) - 1.0f * (float) this.talMultiplier * (float) Mathf.Clamp(256 - nTal, 1, 512));
		}

		this.rigidbody.velocity = this.transform.TransformDirection(new Vector3(0f, 0f, this.speed));
		this.rigidbody.useGravity = false;
		this.collider.isTrigger = true;
		{
			this.nextUpdateTime = (float) Time.time + (float) this.updateInterval;
		}

		{
			this.isFlying = true;
		}

		{
			this.isInitialized = true;
		}
	}

	public virtual void FixedUpdate()
	{
		if (!(bool)this.isInitialized)
		{
			return;
		}
		{
			this.elapsed = (float) ((float) this.elapsed + (float) Time.deltaTime);
		}

		if ((bool)this.isFlying)
		{
			if ((float)this.elapsed >= 12f)
			{
				UnityEngine.Object.Destroy(this.gameObject);
				return;
			}
			// Turns happen at most once per interval, not every physics step.
			if ((float) Time.time <= (float)this.nextUpdateTime)
			{
				return;
			}
			{
				this.nextUpdateTime = (float) Time.time + (float) this.updateInterval;
			}

			this.transform.Rotate(new Vector3(this.pitchStep, 0f, 0f));
			this.rigidbody.velocity = this.transform.TransformDirection(new Vector3(0f, 0f, this.speed));
		}
		else
		{
			if ((float)this.elapsed < 3f)
			{
				return;
			}
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		// Contacts are ignored for the owner's collider and for objects on layers 1 or 2. Clearing
		// isFlying makes only the first valid hit count.
		if ((bool)this.isInitialized && (bool)this.isFlying && (bool)this.owner && mCollider != this.owner.collider && (mCollider.gameObject.layer != 1) && (mCollider.gameObject.layer != 2))
		{
			this.rigidbody.velocity = Vector3.zero;
			this.rigidbody.angularVelocity = Vector3.zero;
			this.rigidbody.useGravity = true;
			this.collider.isTrigger = false;
			{
				this.isFlying = false;
			}

			// Resetting elapsed makes the 3-second despawn count from the moment of impact.
			this.elapsed = 0f;
		}
	}
}
