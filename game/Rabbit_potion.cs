using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// A potion the Rabbit threw on the floor (mix, shake, miracleBlend). The first of the owner's
/// side to walk into it gets its effect; the owner's client then sends RPC_potion_hit so every
/// copy removes it.
/// </summary>
[Serializable]
public class Rabbit_potion : MonoBehaviour
{
	private int lifeEndTime;
	private int id;
	private GameObject owner;
	private int ownerID;
	private int ownerLayer;
	private bool initialized;
	private bool removed;
	
	public eRabbitPotionType potionType;
	
	public Rabbit_potion()
	{
		// Placeholder until Init. Update and OnTriggerEnter do nothing before initialized is set,
		// so this value never ends the potion.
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
		// Captured once, so the same-side check keeps using the owner's layer at throw time.
		ownerLayer = owner.layer;
		// Absolute end time, truncated to whole seconds. For example, nLife 10 at Time.time 12.7
		// gives 22, a life of 9.3 s.
		lifeEndTime = (int)(nLife + Time.time);
		initialized = true;
	}
	
	public virtual void Update()
	{
		if (initialized && (owner == null || lifeEndTime <= Time.time || removed))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!initialized || removed) return;
		if (owner == null)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		CharacterControl characterControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		GameObject targetGo = mCollider.gameObject;
		CharacterControl targetCharacterControl = (CharacterControl)targetGo.GetComponent(typeof(CharacterControl));
		// Only the owner's client applies the effect, so exactly one client sends the removal RPC.
		// Targets must be characters on the owner's layer.
		if (characterControl == null || !characterControl.isMine || targetCharacterControl == null || targetGo.layer != ownerLayer) return;
		// Amounts as the skill texts give them: hp potions 20 hp per level, sp potions 4 sp per
		// level, the random potions a 4 second status.
		switch (potionType)
		{
			case eRabbitPotionType.hpPot1: targetCharacterControl.RPC_AddHeal(1, 20, 0, 0, 0, 0, ownerID); break;
			case eRabbitPotionType.hpPot2: targetCharacterControl.RPC_AddHeal(1, 40, 0, 0, 0, 0, ownerID); break;
			case eRabbitPotionType.hpPot3: targetCharacterControl.RPC_AddHeal(1, 60, 0, 0, 0, 0, ownerID); break;
			case eRabbitPotionType.hpPot4: targetCharacterControl.RPC_AddHeal(1, 80, 0, 0, 0, 0, ownerID); break;
			case eRabbitPotionType.spPot1: targetCharacterControl.RPC_AddHeal(1, 0, 0, 4, 0, 0, ownerID); break;
			case eRabbitPotionType.spPot2: targetCharacterControl.RPC_AddHeal(1, 0, 0, 8, 0, 0, ownerID); break;
			case eRabbitPotionType.spPot3: targetCharacterControl.RPC_AddHeal(1, 0, 0, 12, 0, 0, ownerID); break;
			case eRabbitPotionType.rdPot1: targetCharacterControl.RPC_AddStatus("invisible", 1, 4, 0, ownerID); break;
			case eRabbitPotionType.rdPot2: targetCharacterControl.RPC_AddStatus("enlarge", 1, 4, 0, ownerID); break;
			case eRabbitPotionType.rdPot3: targetCharacterControl.RPC_AddStatus("shrink", 1, 4, 0, ownerID); break;
			case eRabbitPotionType.rdPot4: targetCharacterControl.RPC_AddStatus("poison", 1, 4, 0, ownerID); break;
			case eRabbitPotionType.rdPot5: targetCharacterControl.RPC_AddStatus("atkUp", 1, 4, 150, ownerID); break;
		}
		// Set before the RPC so further triggers are ignored. Update destroys the object next
		// frame.
		removed = true;
		Rabbit rabbit = (Rabbit)owner.GetComponent(typeof(Rabbit));
		if (rabbit != null)
		{
			// Applied locally first so offline play also removes it. It is broadcast only when
			// Photon is running.
			rabbit.RPC_potion_hit(transform.position, Vector3.zero, id);
			if (PhotonClient.IsInitialized())
				rabbit.ActionEvent("RPC_potion_hit", transform.position, Vector3.zero, id);
		}
	}
}
