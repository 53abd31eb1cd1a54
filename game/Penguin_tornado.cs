using UnityEngine;

/// <summary>
/// The Penguin's tornado. On the owner's client it drifts toward the nearest character of another
/// side within 12 units and, every half second, hits those within 3 units for the cast damage
/// (tornado codes, 341), frosting them when the owner knows skill 443; each move and hit is sent
/// to the other clients (RPC_tornado_move, RPC_tornado_hit), whose copies follow through nMove.
/// It lasts until the owner ends it (onDestroy).
/// </summary>
[System.Serializable]
public class Penguin_tornado : MonoBehaviour
{
	public float moveSpeed = 4f;
	public float tickTime = 0.5f;
	private GameObject owner;
	private Penguin ownerScript;
	private CharacterControl ownerControl;
	private int damage;
	private bool withFrost;
	private bool isEnding;
	private Vector3 destination;
	private float nextTick;

	public virtual void Init(GameObject nOwner, int nDamage, bool nFrost)
	{
		owner = nOwner;
		ownerScript = (Penguin)owner.GetComponent(typeof(Penguin));
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		damage = nDamage;
		withFrost = nFrost;
		destination = transform.position;
		nextTick = Time.time + tickTime;
	}

	public virtual void nMove(Vector3 mPos, Vector3 tDir)
	{
		destination = mPos;
	}

	public virtual void Update()
	{
		if (!ownerControl || isEnding)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, destination, moveSpeed * Time.deltaTime);
		if (!ownerControl.isMine || Time.time < nextTick)
		{
			return;
		}
		nextTick = Time.time + tickTime;
		int mask = 130816 - (1 << owner.layer);
		GameObject nearest = null;
		foreach (GameObject target in Damage.FindAreaTarget(transform.position, 12f, 4f, mask))
		{
			if (!nearest || (target.transform.position - transform.position).sqrMagnitude < (nearest.transform.position - transform.position).sqrMagnitude)
			{
				nearest = target;
			}
		}
		if (nearest)
		{
			destination = nearest.transform.position;
			ownerScript.RPC_tornado_move(destination, transform.forward, 0);
			if (PhotonClient.IsInitialized())
			{
				ownerScript.ActionEvent("RPC_tornado_move", destination, transform.forward, 0);
			}
		}
		foreach (GameObject target in Damage.FindAreaTarget(transform.position, 3f, 4f, mask))
		{
			if (ownerControl.hit(341, target, damage, 0, 0, Vector3.zero) == 0)
			{
				continue;
			}
			ownerScript.RPC_tornado_hit(target.transform.position, transform.forward, 0);
			if (PhotonClient.IsInitialized())
			{
				ownerScript.ActionEvent("RPC_tornado_hit", target.transform.position, transform.forward, 0);
			}
			CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (withFrost && targetControl)
			{
				targetControl.RPC_AddStatus("frost", 1, ownerControl.chaAdjust(2), 0, ownerControl.ActorNr);
			}
		}
	}

	public virtual System.Collections.IEnumerator onDestroy()
	{
		isEnding = true;
		yield return new WaitForSeconds(0.5f);
		Object.Destroy(gameObject);
	}
}
