using UnityEngine;

/// <summary>
/// The Penguin's typhoon. When it starts, the owner's client hits every character of another side
/// within knockRad for the burst damage and throws them outward (frosting them when the owner
/// knows skill 443); then every half second it hits those within 3 units for the lasting damage
/// (typhoon codes, 351). The owner's client makes it follow the target actor tID and sends each
/// move to the others (RPC_typhoon_move), whose copies follow through nMove. It lasts until the
/// owner ends it (onDestroy).
/// </summary>
[System.Serializable]
public class Penguin_typhoon : MonoBehaviour
{
	public float moveSpeed = 4f;
	public float tickTime = 0.5f;
	private GameObject owner;
	private Penguin ownerScript;
	private CharacterControl ownerControl;
	private int targetID;
	private bool isEnding;
	private Vector3 destination;

	public virtual System.Collections.IEnumerator Init(GameObject nOwner, int nDamage, int nBurstDamage, float nKnockRad, int nTargetID, bool nFrost)
	{
		owner = nOwner;
		ownerScript = (Penguin)owner.GetComponent(typeof(Penguin));
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		targetID = nTargetID;
		destination = transform.position;
		if (!ownerControl)
		{
			yield break;
		}
		int mask = 130816 - (1 << owner.layer);
		if (ownerControl.isMine)
		{
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, nKnockRad, 4f, mask))
			{
				Vector3 push = Math.vFlat(target.transform.position - transform.position).normalized;
				CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (ownerControl.hit(351, target, nBurstDamage, 1, 0, push) != 0 && nFrost && targetControl)
				{
					targetControl.RPC_AddStatus("frost", 1, ownerControl.chaAdjust(2), 0, ownerControl.ActorNr);
				}
			}
		}
		while (!isEnding)
		{
			yield return new WaitForSeconds(tickTime);
			if (isEnding || !ownerControl.isMine)
			{
				continue;
			}
			GameObject tracked = PhotonClient.ActorNrList[targetID] as GameObject;
			if (tracked)
			{
				destination = tracked.transform.position;
				ownerScript.RPC_typhoon_move(destination, transform.forward, targetID);
				if (PhotonClient.IsInitialized())
				{
					ownerScript.ActionEvent("RPC_typhoon_move", destination, transform.forward, targetID);
				}
			}
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, 3f, 4f, mask))
			{
				ownerControl.hit(351, target, nDamage, 0, 0, Vector3.zero);
			}
		}
	}

	public virtual void nMove(Vector3 mPos, Vector3 tDir)
	{
		destination = mPos;
	}

	public virtual void Update()
	{
		if (ownerControl && !isEnding)
		{
			transform.position = Vector3.MoveTowards(transform.position, destination, moveSpeed * Time.deltaTime);
		}
	}

	public virtual System.Collections.IEnumerator onDestroy()
	{
		isEnding = true;
		yield return new WaitForSeconds(0.5f);
		Object.Destroy(gameObject);
	}
}
