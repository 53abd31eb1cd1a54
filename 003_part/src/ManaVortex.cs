using UnityEngine;

/// <summary>
/// The Penguin's mana vortex, an elemental with its own CharacterControl. create keeps it for its
/// lifetime (seconds) and then removes it; uncreate, sent when its caster makes a new one, removes
/// it at once. Either way its actor slot is freed.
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
