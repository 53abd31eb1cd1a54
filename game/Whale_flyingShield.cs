using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Script on the shield the Whale throws in a circle (RPC_flyingShield). The effect prefab carries
/// the flight; on the owner's client every character of another side the shield passes is hit
/// once per throw for 10 per level plus the Whale's defense power, with 5 ko per level.
/// </summary>
[Serializable]
public class Whale_flyingShield : MonoBehaviour
{
	private GameObject owner;
	private CharacterControl ownerControl;
	private Whale whale;
	private int level;
	private ArrayList hitList = new ArrayList();

	public virtual void Init(GameObject nOwner, int nLv)
	{
		owner = nOwner;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		whale = (Whale)owner.GetComponent(typeof(Whale));
		level = nLv;
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		// Only the owner's client applies hits, so each hit is counted once over the network.
		if (!owner || !ownerControl || !ownerControl.isMine)
			return;
		GameObject hitObject = mCollider.gameObject;
		if (hitObject.tag != "Player" && hitObject.tag != "Enemy")
			return;
		if (hitObject.layer == owner.layer || hitList.Contains(hitObject))
			return;
		hitList.Add(hitObject);
		Vector3 pushDir = Math.vFlat(hitObject.transform.position - owner.transform.position).normalized;
		if (ownerControl.hit(222 + level, hitObject, ownerControl.def + ownerControl.talAdjust(10 * level), 5 * level, 0, 2f * pushDir) != 0 && whale)
		{
			Vector3 hitPoint = mCollider.ClosestPointOnBounds(transform.position);
			whale.RPC_flyingShield_hit(hitPoint, pushDir, 0);
			if (PhotonClient.IsInitialized())
				whale.ActionEvent("RPC_flyingShield_hit", hitPoint, pushDir, 0);
		}
	}
}
