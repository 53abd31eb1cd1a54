using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Buiten, the armless earth guardian a Monkey summons (Buiten1 to Buiten4): it joins its
/// summoner and leaves on "unsummon". It neither attacks nor defends on order.
/// </summary>
[Serializable]
public class Buiten : MonoBehaviour
{
	public bool isSummon;

	public CharacterControl mSummonerChar;

	public virtual IEnumerator summon(int nSummonerID)
	{
		isSummon = true;
		GameObject summoner = PhotonClient.ActorNrList[nSummonerID] as GameObject;
		mSummonerChar = (!summoner) ? null : (CharacterControl)summoner.GetComponent(typeof(CharacterControl));
		CharacterControl mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
		if ((bool)mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = summoner;
		}
		if ((bool)animation && (bool)animation["summon"])
		{
			animation.CrossFade("summon", 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
		yield break;
	}

	public virtual void unsummon()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
