using UnityEngine;

/// <summary>
/// The Penguin's mana vortex, an elemental with its own CharacterControl. create keeps it for its
/// lifetime (seconds) and then removes it; uncreate, sent when its caster makes a new one, removes
/// it at once, and RPC_novaFlare bursts it. Either way its actor slot is freed.
/// </summary>
[System.Serializable]
public class ManaVortex : MonoBehaviour
{
	public int mLv;
	public int ownerID;
	private bool isGone;

	public virtual System.Collections.IEnumerator create(int nLv, int nLife, int nOwnerID)
	{
		mLv = nLv;
		ownerID = nOwnerID;
		yield return new WaitForSeconds(nLife);
		uncreate();
	}

	/// <summary>
	/// Nova flare: the vortex bursts, hitting its caster's foes within 6 units for its hp and mp (the skill's text), on
	/// its owner's client, and is gone.
	/// </summary>
	public virtual void RPC_novaFlare()
	{
		CharacterControl vortexControl = (CharacterControl)GetComponent(typeof(CharacterControl));
		GameObject caster = PhotonClient.ActorNrList[ownerID] as GameObject;
		if (vortexControl && vortexControl.isMine && caster)
		{
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, 6f, 3f, 130816 - (1 << caster.layer)))
			{
				vortexControl.hit(254, target, vortexControl.hp + vortexControl.mp, 0, 0, Vector3.zero);
			}
		}
		uncreate();
	}

	public virtual void uncreate()
	{
		if (isGone)
		{
			return;
		}
		isGone = true;
		CharacterControl vortexControl = (CharacterControl)GetComponent(typeof(CharacterControl));
		if (vortexControl && PhotonClient.ActorNrList[vortexControl.ActorNr] as GameObject == gameObject)
		{
			PhotonClient.ActorNrList.Remove(vortexControl.ActorNr);
		}
		Object.Destroy(gameObject);
	}
}
