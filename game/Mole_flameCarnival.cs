/*
 * Runs a placed trap bound to an owner character. InitFlameCarnival must be called first: it
 * resolves the owner from the actor list, sets an expiry time and hides the trap's renderers from
 * a local player on another layer. Until then, Update and OnTriggerEnter do nothing. Update
 * removes the trap once the owner is gone or dead, or once it expires without having fired. On the
 * owner's client, the first qualifying enemy contact fires it once through the owner's Mole
 * component, both locally and as a network event.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Mole_flameCarnival : MonoBehaviour
{
	private int expireTime;

	private int skillID;

	private int ownerID;

	private GameObject owner;

	private CharacterControl ownerControl;

	private bool initialized;

	private bool fired;

	public virtual void InitFlameCarnival(int nID, int nOwnerID)
	{
		skillID = nID;
		ownerID = nOwnerID;
		object ownerObject = PhotonClient.ActorNrList[ownerID];
		if (!(ownerObject is GameObject))
		{
			ownerObject = RuntimeServices.Coerce(ownerObject, typeof(GameObject));
		}
		owner = (GameObject)ownerObject;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		if ((bool)ownerControl)
		{
			// The sum is truncated to whole seconds. If chaAdjust returns 10 at Time.time 123.7,
			// the trap expires at 133.
			expireTime = (int)(ownerControl.chaAdjust(90) + Time.time);
		}
		// Renderers stay on for the owner's side and when there is no local player.
		if ((bool)Game.mPlayer && Game.mPlayer.layer != owner.layer)
		{
			Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Renderer));
			int num = 0;
			Component[] array = componentsInChildren;
			for (int length = array.Length; num < length; num++)
			{
				((Renderer)array[num]).enabled = false;
			}
		}
		// Set last, so Update and the trigger ignore the object until the owner fields are filled.
		initialized = true;
	}

	public virtual void Update()
	{
		if (!initialized)
		{
			return;
		}
		// These use Unity's object checks, so a destroyed owner or component counts as missing.
		if (!owner)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		if (!ownerControl)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		if (ownerControl.hp <= 0)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		// After firing, expiry no longer removes the trap; only owner loss or death does.
		if ((float)expireTime <= Time.time && !fired)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (initialized && !fired && (bool)owner && (bool)ownerControl && ownerControl.isMine)
		{
			GameObject gameObject = mCollider.gameObject;
			// Only Player- or Enemy-tagged objects on a layer other than the owner's and above 2
			// set the trap off.
			if ((gameObject.tag == "Player" || gameObject.tag == "Enemy") && gameObject.layer != owner.layer && gameObject.layer > 2)
			{
				// Set before the Mole lookup, so later contacts are ignored even when the lookup
				// fails.
				fired = true;
				Mole mole = (Mole)owner.GetComponent(typeof(Mole));
				if ((bool)mole)
				{
					mole.StartCoroutine_Auto(mole.RPC_flameCarnival_fire(transform.position, Vector3.zero, skillID));
					if (PhotonClient.IsInitialized())
					{
						mole.ActionEvent("RPC_flameCarnival_fire", transform.position, Vector3.zero, skillID);
					}
				}
				else
				{
					Debug.LogError("Cannot find MoleScript");
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
