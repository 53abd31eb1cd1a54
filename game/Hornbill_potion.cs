/*
 * A timed potion that Init binds to an owning actor looked up in PhotonClient.ActorNrList. Update
 * destroys it once the owner is gone or its lifetime has passed. On trigger contact, only the
 * owner's local client heals a same-layer character by the amount set by potionType, then reports
 * the hit through the owner's Hornbill component.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Hornbill_potion : MonoBehaviour
{
	private int lifeEndTime;
	private int id;
	private GameObject owner;
	private int ownerID;
	private int ownerLayer;
	private bool initialized;
	private bool removed;
	
	public eHornbillPotionType potionType;
	
	/// <summary>
	/// Update ignores this default until Init has run.
	/// </summary>
	public Hornbill_potion()
	{
		lifeEndTime = 60;
	}
	
	public virtual int getID()
	{
		return id;
	}
	
	public virtual void Init(int nLife, int nID, int nOwnerID)
	{
		id = nID;
		ownerID = nOwnerID;
		object obj = PhotonClient.ActorNrList[ownerID];
		if (!(obj is GameObject)) obj = RuntimeServices.Coerce(obj, typeof(GameObject));
		owner = (GameObject)obj;
		ownerLayer = owner.layer;
		// Stores an absolute end time, truncated to whole seconds: nLife 10 at Time.time 95.7
		// gives 105.
		lifeEndTime = (int)(nLife + Time.time);
		initialized = true;
	}
	
	public virtual void Update()
	{
		if (initialized)
		{
			if (owner == null)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			
			if (lifeEndTime <= Time.time || removed)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (initialized && !removed)
		{
			if (owner == null)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			
			CharacterControl characterControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
			if (characterControl == null)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			
			GameObject targetGo = mCollider.gameObject;
			CharacterControl targetCharacterControl = (CharacterControl)targetGo.GetComponent(typeof(CharacterControl));
			// The isMine check means only the owner's client applies the heal, so it is not
			// applied again on other clients.
			if (characterControl.isMine && targetCharacterControl != null && targetGo.layer == ownerLayer)
			{
				switch (potionType)
				{
					case eHornbillPotionType.hpPot:
						// The hp, mp and sp potions put 300, 30 and 10 into the second, third and
						// fourth heal arguments.
						targetCharacterControl.RPC_AddHeal(1, 300, 0, 0, 0, 0, ownerID);
						break;
					case eHornbillPotionType.mpPot:
						targetCharacterControl.RPC_AddHeal(1, 0, 30, 0, 0, 0, ownerID);
						break;
					case eHornbillPotionType.spPot:
						targetCharacterControl.RPC_AddHeal(1, 0, 0, 10, 0, 0, ownerID);
						break;
				}
				
				Hornbill hornbill = (Hornbill)owner.GetComponent(typeof(Hornbill));
				if (hornbill != null)
				{
					// Plays the hit locally first, then broadcasts it when Photon is up.
					hornbill.RPC_potion_hit(transform.position, Vector3.zero, id);
					if (PhotonClient.IsInitialized())
						hornbill.ActionEvent("RPC_potion_hit", transform.position, Vector3.zero, id);
				}
			}
		}
	}
	
	public new virtual void Main()
	{
	}
}
