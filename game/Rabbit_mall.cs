using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The stall a Rabbit sets up: it belongs to the Rabbit that placed it (its object, actor
/// number and account id) and is taken down when that Rabbit is gone.
/// </summary>
[Serializable]
public class Rabbit_mall : MonoBehaviour
{
	public GameObject mOwner;

	public int mActorNr;

	public int mOwnerID;

	private bool mInitialized;

	public Rabbit_mall()
	{
	}

	public virtual void Init(GameObject nOwner, int nActorNr, int nOwnerID)
	{
		mOwner = nOwner;
		mActorNr = nActorNr;
		mOwnerID = nOwnerID;
		mInitialized = true;
	}

	public virtual void Update()
	{
		if (mInitialized && !mOwner)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
