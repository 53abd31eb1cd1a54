/*
 * A lingering goo area that an owner leaves behind. Init finds the owner by actor number and gives
 * the goo six seconds of life. Update removes the goo when that time runs out, or sooner if the
 * owner is gone or dead. Every half second, and on trigger contact, the goo applies statuses to
 * characters this client controls, but not to characters on the owner's layer.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Deadshund_deadGoo : MonoBehaviour
{
	private int ownerId;

	private GameObject owner;

	private CharacterControl ownerControl;

	private float endTime;

	private bool initialized;

	private float nextTickTime;

	public Deadshund_deadGoo()
	{
		// This is only a placeholder end time. Init replaces it with an absolute time six seconds
		// ahead, and Update does nothing until Init has run.
		endTime = 6f;
	}

	public void Init(int nOwnerID)
	{
		endTime = Time.time + 6f;
		ownerId = nOwnerID;
		object obj2 = PhotonClient.ActorNrList[ownerId];
		if (!(obj2 is GameObject))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(GameObject));
		}
		owner = (GameObject)obj2;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		initialized = true;
	}

	public void Update()
	{
		if (!initialized)
		{
			return;
		}
		if (endTime < Time.time || !ownerControl || ownerControl.hp <= 0)
		{
			// Destroy takes effect at the end of the frame, so the tick below can still run once
			// more in this frame.
			UnityEngine.Object.Destroy(gameObject);
		}
		if (nextTickTime > Time.time)
		{
			return;
		}
		// nextTickTime starts at zero, so the first tick happens on the first initialized frame,
		// and later ticks come 0.5 s apart.
		nextTickTime = Time.time + 0.5f;
		// Takes the owner's layer bit off the constant mask and adds the bit for layer 1, so the
		// area search skips the owner's own layer.
		int layerMask = 130816 - (1 << owner.layer) + 2;
		UnityScript.Lang.Array array = Damage.FindAreaTarget(transform.position, 1.5f, 3f, layerMask);
		System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is GameObject))
			{
				current = RuntimeServices.Coerce(current, typeof(GameObject));
			}
			GameObject gameObject = (GameObject)current;
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			UnityRuntimeServices.Update(enumerator, gameObject);
			// Only characters controlled on this client are affected, so each client applies the
			// status to its own characters.
			if (characterControl != null && characterControl.isMine && characterControl.hp > 0)
			{
				characterControl.RPC_AddStatus("sticky", 4, 1, 0, ownerControl.ActorNr);
			}
		}
	}

	public void OnTriggerEnter(Collider mCollider)
	{
		if (!initialized)
		{
			return;
		}
		GameObject gameObject = mCollider.gameObject;
		if ((bool)ownerControl && gameObject.layer != owner.layer && gameObject.layer != 1 && gameObject.layer != 2 && (gameObject.tag == "Player" || gameObject.tag == "Enemy"))
		{
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if (characterControl != null && characterControl.isMine && characterControl.hp > 0)
			{
				characterControl.RPC_AddStatus("sticky", 2, 1, 0, ownerControl.ActorNr);
				// Plague is added only when the target doesn't already have it, so entering the
				// goo again doesn't reapply it.
				if (characterControl.getStatusLv("plague") == 0)
				{
					characterControl.RPC_AddStatus("plague", 1, 1, 0, ownerControl.ActorNr);
				}
			}
		}
	}
}
