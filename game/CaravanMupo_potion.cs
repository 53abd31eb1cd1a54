/*
 * A timed pickup bound to an owning actor heals characters on that owner's layer when they touch
 * it. Init must run first: it resolves the owner through PhotonClient.ActorNrList, records the
 * owner's layer and sets an expiry time, and until then Update and OnTriggerEnter do nothing.
 * Update destroys the pickup once the owner object is gone or the expiry passes. Only the owner's
 * own client applies the heal, then plays the potion-hit action on the owner's CaravanMupoMount,
 * locally and over the network.
 */
using UnityEngine;

[System.Serializable]
public class CaravanMupo_potion : MonoBehaviour
{
	private int time;
	private int ID;
	private GameObject mupoObject;
	private int oID;
	private int mlayer;
	private bool isInitialized;
	private bool isDestroyed;
	public  eCaravanPotionType  potionType;

	public 	CaravanMupo_potion()
	{
		// Placeholder only, since Init overwrites it before isInitialized lets Update read it.
		time = 60;
	}

	public virtual int getID()
	{
		return ID;
	}

	public virtual void Init( int nLife,   int nID, int nOwnerID)
	{
		ID = nID;
		oID = nOwnerID;
		mupoObject = (GameObject)PhotonClient.ActorNrList[ oID];
		mlayer = mupoObject.layer;
		// An absolute expiry, truncated to whole seconds: nLife 30 at Time.time 12.7 gives 42, so
		// the pickup can expire up to a second early.
		time = (int)(nLife + Time.time);
		isInitialized = true;
	}

	public virtual void Update()
	{
		if (isInitialized)
		{
			// A destroyed owner tests false, so the pickup does not outlive its owner.
			if (!mupoObject)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			else if (time <= Time.time || isDestroyed)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter( Collider mCollider)
	{
		if (isInitialized)
		{
			if (isDestroyed)
			{
				return;
			}
			if (!mupoObject)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
            CharacterControl myMupo = mupoObject.GetComponent<CharacterControl>();
			if (!myMupo)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
            GameObject _tmpo = mCollider.gameObject;
            CharacterControl _tMupo = _tmpo.GetComponent<CharacterControl>();
			// Only the owner's client applies effects, which keeps the heal from running once per
			// client. The toucher must share the owner's layer.
			if (myMupo.isMine && _tMupo && _tmpo.layer == mlayer)
			{
				// The potion type decides which RPC_AddHeal argument gets a nonzero amount. A type
				// not listed applies no heal but still plays the hit action below.
				switch (potionType)
				{
					case eCaravanPotionType.hpPotion1:
					{
						_tMupo.RPC_AddHeal(1, 120, 0, 0, 0, 0, oID);
						break;
					}
					case eCaravanPotionType.hpPotion2:
					{
						_tMupo.RPC_AddHeal(1, 180, 0, 0, 0, 0, oID);
						break;
					}
					case eCaravanPotionType.mpPotion1:
					{
						_tMupo.RPC_AddHeal(1, 0, 10, 0, 0, 0, oID);
						break;
					}
					case eCaravanPotionType.mpPotion2:
					{
						_tMupo.RPC_AddHeal(1, 0, 15, 0, 0, 0, oID);
						break;
					}
					case eCaravanPotionType.spPotion1:
					{
						_tMupo.RPC_AddHeal(1, 0, 0, 6, 0, 0, oID);
						break;
					}
					case eCaravanPotionType.spPotion2:
					{
						_tMupo.RPC_AddHeal(1, 0, 0, 9, 0, 0, oID);
						break;
					}
				}
                CaravanMupoMount CaravanMupo = mupoObject.GetComponent<CaravanMupoMount>();
				if (CaravanMupo != null)
				{
					CaravanMupo.RPC_potion_hit(transform.position, Vector3.zero, ID);
					if (PhotonClient.IsInitialized())
					{
						// The local call above shows the hit at once, and ActionEvent sends it to
						// other clients only when the network client is up.
						CaravanMupo.ActionEvent("RPC_potion_hit", transform.position, Vector3.zero, ID);
					}
				}
			}
		}
	}
}
