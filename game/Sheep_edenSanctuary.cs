using System;
using UnityEngine;

/// <summary>
/// The Sheep's eden sanctuary (Sheep/Effects/edenSanctuary), written from its callers: Sheep.Tier5Routines.cs places it on the
/// seal and sends it InitEdenSanctuary with the caster's ActorNr. Its texts (SheepSkill_eng, SheepSkill_thai): it
/// halves the damage the caster's team takes in its area, for 12 s; the "sanctuary" status halves a character's
/// damage (CharacterControl). Like the Rabbit's healing field it pulses over its caster's side within its radius,
/// and like the Whale's over presence each client adds the status to its copy of those inside; radius and pulse chosen.
/// </summary>
[Serializable]
public class Sheep_edenSanctuary : MonoBehaviour
{
	private float endTime;

	private GameObject owner;

	private CharacterControl ownerControl;

	private bool initialized;

	private float nextTickTime;

	public virtual void InitEdenSanctuary(int nOwnerID)
	{
		endTime = Time.time + 12f;
		owner = (GameObject)PhotonClient.ActorNrList[nOwnerID];
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		initialized = true;
	}

	// Every second, those of its caster's side within 12 units carry the sanctuary for 2 s: it lasts while they stay.
	public virtual void Update()
	{
		if (!initialized || nextTickTime > Time.time) return;
		if (endTime < Time.time || !ownerControl)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		nextTickTime = Time.time + 1f;
		foreach (GameObject target in Damage.FindAreaTarget(transform.position, 12f, 3f, 1 << owner.layer))
		{
			CharacterControl control = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (control && control.hp > 0) control.StartCoroutine_Auto(control.addStatus("sanctuary", 1, 2, 0, ownerControl.ActorNr));
		}
	}
}
