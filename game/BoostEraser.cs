using System;
using UnityEngine;

/// <summary>
/// The thrown Boost Eraser (items 111 and 112): it flies along its forward axis and the first
/// character other than the thrower it reaches gets the "eraseBoost" status of level 1 or 2,
/// which clears that character's boosts (CharacterControl). Only the thrower's own client sends
/// the status; the ball goes on every client.
/// </summary>
[Serializable]
public class BoostEraser : MonoBehaviour
{
	public float speed;

	public float life;

	public float hitRadius;

	private int mLevel;

	private int mActorNr;

	private bool mInitialized;

	public BoostEraser()
	{
		speed = 15f;
		life = 2f;
		hitRadius = 1.2f;
	}

	public virtual void Init(int nItem, int nActorNr)
	{
		mLevel = Mathf.Clamp(nItem - 110, 1, 2);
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
		GameObject thrower = PhotonClient.ActorNrList[mActorNr] as GameObject;
		foreach (GameObject o in Damage.FindAreaTarget(transform.position, hitRadius, hitRadius, 130816))
		{
			CharacterControl target = (CharacterControl)o.GetComponent(typeof(CharacterControl));
			if (o != thrower && (bool)target)
			{
				CharacterControl throwerControl = (!thrower) ? null : (CharacterControl)thrower.GetComponent(typeof(CharacterControl));
				if ((bool)throwerControl && throwerControl.isMine)
				{
					target.RPC_AddStatus("eraseBoost", mLevel, 1, 0, mActorNr);
				}
				UnityEngine.Object.Destroy(gameObject);
				mInitialized = false;
				return;
			}
		}
	}
}
