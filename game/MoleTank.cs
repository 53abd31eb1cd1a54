using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The Mole's tank mount. Its shells (MoleTank_nAttack) report their hits here on the owner's
/// client; the hit deals the rider's atk to the one struck and is shown on every client.
/// </summary>
[Serializable]
public class MoleTank : MonoBehaviour
{
	private CharacterControl mChar;

	private GameObject hitEffect;

	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
	}

	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!hitEffect) hitEffect = (GameObject)Resources.Load("GameAssets/Characters/Mounts/MoleTank/Effects/nAttack_hit", typeof(GameObject));
		if (hitEffect) UnityEngine.Object.Instantiate(hitEffect, hitPos, Quaternion.identity);
		else Debug.LogError("Cannot find nAttack_hit effect");
		// Damage is dealt only on the owner's client, to those within 1.5 units of the hit.
		if (mChar && mChar.isMine)
		{
			foreach (GameObject t in Damage.FindAreaTarget(hitPos, 1.5f, 1.5f, 130816 - (1 << gameObject.layer)))
				mChar.hit(1, t, mChar.atk, 1, 0, 0.3f * hitDir);
		}
	}

	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		if (!PhotonClient.IsInitialized()) return;
		int actionCode = 0;
		if (ActionName == "RPC_nAttack_hit") actionCode = -1;
		else Debug.Log("Unknown Action Name:" + ActionName);
		// Packed as in the other mounts: positions times 50, directions times 200, as Int16.
		Hashtable eventData = new Hashtable();
		eventData.Add((byte)120, PhotonClient.cInt16(actionCode));
		eventData.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
		eventData.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
		eventData.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
		eventData.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.x)));
		eventData.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.y)));
		eventData.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.z)));
		eventData.Add((byte)129, PhotonClient.cInt16(tID));
		PhotonClient.SendEvent(mChar.ActorNr, (byte)74, eventData, true, true);
	}

	public virtual void onActionEvent(Hashtable evData)
	{
		int actionCode = RuntimeServices.UnboxInt32(evData[(byte)120]);
		Vector3 nPos = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
		Vector3 tPos = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
		int nActorNr = RuntimeServices.UnboxInt32(evData[(byte)129]);
		if (actionCode == -1 && !mChar.isMine) RPC_nAttack_hit(nPos, tPos, nActorNr);
	}
}
