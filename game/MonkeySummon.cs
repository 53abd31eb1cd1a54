using System;
using UnityEngine;

/// <summary>
/// What the Monkey's fighting summons (Phoenix, Gadina) share beside a monster's actions: bound to the
/// summoner their summon names, they leave the field on "unsummon" and stay on it, no longer the
/// summoner's, on "summonRelease" (summon release).
/// </summary>
[Serializable]
public class MonkeySummon : Creature
{
	public bool isSummon;

	public CharacterControl mSummonerChar;

	/// <summary>Becomes the summon of the actor nSummonerID, its CharacterControl too.</summary>
	protected void bind(int nSummonerID)
	{
		isSummon = true;
		GameObject summoner = PhotonClient.ActorNrList[nSummonerID] as GameObject;
		mSummonerChar = (!summoner) ? null : (CharacterControl)summoner.GetComponent(typeof(CharacterControl));
		if ((bool)mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = summoner;
		}
	}

	/// <summary>Leaves the field, as the Monkey's other summons do.</summary>
	public virtual void unsummon()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>Its bond released: it stays on the field, no longer its summoner's.</summary>
	public virtual void summonRelease()
	{
		isSummon = false;
		mSummonerChar = null;
		if ((bool)mChar)
		{
			mChar.isSummon = false;
			mChar.mSummoner = null;
		}
	}
}
