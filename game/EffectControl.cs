using System;
using UnityEngine;

/// <summary>
/// An effect that belongs to a character: after InitEffectControl it keeps its offset to the
/// owner as the owner moves, and goes when the owner is gone. With a life above 0 it also goes
/// after that many seconds; life can be raised while it runs.
/// </summary>
[Serializable]
public class EffectControl : MonoBehaviour
{
	public float life;

	public GameObject mOwner;

	private Vector3 mOffset;

	private bool mFollow;

	public EffectControl()
	{
	}

	public virtual void InitEffectControl(GameObject nOwner)
	{
		mOwner = nOwner;
		mFollow = (bool)nOwner;
		if (mFollow)
		{
			mOffset = transform.position - nOwner.transform.position;
		}
	}

	public virtual void Update()
	{
		if (mFollow)
		{
			if (!mOwner)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			transform.position = mOwner.transform.position + mOffset;
		}
		if (life > 0f)
		{
			life -= Time.deltaTime;
			if (life <= 0f)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
