/*
 * Turns trigger contacts into attacks for an owner set by Init. Player or Enemy colliders on
 * another layer are hit only on the client whose ownerControl is mine: it broadcasts the hit RPC,
 * runs the event locally, and applies damage.
 */
using UnityEngine;

[System.Serializable]
public	class	Humpback_flyingPan : MonoBehaviour
{
	private GameObject owner;
	private CharacterControl ownerControl;
	private Humpback humpback;
	/// <summary>
	/// Set only when the owner has both CharacterControl and Humpback; until then every trigger is
	/// ignored.
	/// </summary>
	private bool isReady;

	public	virtual void	Init(GameObject nOwner)
	{
		owner = nOwner;
		if ((bool) owner)
		{
			ownerControl = (CharacterControl) owner.GetComponent(typeof(CharacterControl));
			humpback = (Humpback) owner.GetComponent(typeof(Humpback));
			if ((bool) ownerControl && (bool) humpback)
			{
				isReady = true;
			}
		}
	}

	public	virtual void	OnTriggerEnter(Collider nCollider)
	{
		if (!isReady)
		{
			return;
		}
		GameObject gameObject = ((Component) nCollider).gameObject;
		if (!gameObject)
		{
			return;
		}
		if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
		{
			// Objects sharing the owner's layer are skipped.
			if (gameObject.layer != owner.layer)
			{
				if (gameObject.layer == 2)
					return;

				if ((bool) ownerControl && ownerControl.isMine)
				{
					if ((bool) humpback)
					{
						((Creature)humpback).RPC("RPC_cAttack_hit", PhotonTargets.All, transform.position, transform.forward, 0);
						humpback.ActionEvent("RPC_cAttack_hit", transform.position, transform.forward, 0);
					}
					// Damage is half of def plus talAdjust(20), truncated: def 30 with talAdjust 4
					// gives 19.
					ownerControl.hit(11, gameObject, (int) ((float) 0.5 * ownerControl.def + ownerControl.talAdjust(20)), 10, 0, (float) 2 * Vector3.up);
				}
			}
		}
	}
}
