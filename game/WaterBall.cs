using System;
using UnityEngine;

/// <summary>
/// The thrown Water Ball: it flies along its forward axis and the first character other than
/// the thrower it reaches gets wet (the "wet" status slows it and tints it blue). Only the
/// thrower's own client sends the status; the ball goes on every client.
/// </summary>
[Serializable]
public class WaterBall : MonoBehaviour
{
	public float speed;

	public float life;

	public float hitRadius;

	public int wetTime;

	private GameObject mOwner;

	private int mActorNr;

	private bool mInitialized;

	public WaterBall()
	{
		speed = 12f;
		life = 2f;
		hitRadius = 1.2f;
		wetTime = 5;
	}

	public virtual void Init(GameObject nOwner, int nActorNr)
	{
		mOwner = nOwner;
		mActorNr = nActorNr;
		mInitialized = true;
	}

	public virtual void Update()
	{
		transform.position += speed * Time.deltaTime * transform.forward;
		life -= Time.deltaTime;
		if (life <= 0f)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		if (!mInitialized)
		{
			return;
		}
		foreach (GameObject o in Damage.FindAreaTarget(transform.position, hitRadius, hitRadius, 130816))
		{
			CharacterControl target = (CharacterControl)o.GetComponent(typeof(CharacterControl));
			if (o != mOwner && (bool)target)
			{
				CharacterControl ownerControl = (!mOwner) ? null : (CharacterControl)mOwner.GetComponent(typeof(CharacterControl));
				if ((bool)ownerControl && ownerControl.isMine)
				{
					target.RPC_AddStatus("wet", 1, wetTime, 0, mActorNr);
				}
				UnityEngine.Object.Destroy(gameObject);
				mInitialized = false;
				return;
			}
		}
	}
}
