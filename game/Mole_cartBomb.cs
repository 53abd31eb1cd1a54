using System;
using UnityEngine;

/// <summary>
/// The cart bomb the Mole steers. On the owner's client it blows up on the first one of another
/// side it runs into: RPC_cartBomb_hit there, here and on the other clients.
/// </summary>
[Serializable]
public class Mole_cartBomb : MonoBehaviour
{
	private GameObject owner;

	private bool exploded;

	public virtual void Init(GameObject nOwner)
	{
		owner = nOwner;
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (!owner || exploded) return;
		GameObject target = mCollider.gameObject;
		if (target.layer == owner.layer || target.layer <= 2) return;
		CharacterControl ownerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		Mole mole = (Mole)owner.GetComponent(typeof(Mole));
		if (!ownerChar || !ownerChar.isMine || !mole) return;
		mole.RPC_cartBomb_hit(transform.position, transform.forward, 0);
		if (PhotonClient.IsInitialized()) mole.ActionEvent("RPC_cartBomb_hit", transform.position, transform.forward, 0);
		exploded = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
