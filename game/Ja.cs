using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Ja, the fire spirit a Monkey summons (Ja1 to Ja4): it joins its summoner, strikes the target
/// the summoner names, takes its guard pose when told to defend, and leaves on "unsummon".
/// </summary>
[Serializable]
public class Ja : MonoBehaviour
{
	public bool isSummon;

	public CharacterControl mSummonerChar;

	private CharacterControl mChar;

	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
	}

	public virtual IEnumerator summon(int nSummonerID)
	{
		isSummon = true;
		GameObject summoner = PhotonClient.ActorNrList[nSummonerID] as GameObject;
		mSummonerChar = (!summoner) ? null : (CharacterControl)summoner.GetComponent(typeof(CharacterControl));
		play("summon");
		if ((bool)mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = summoner;
		}
		yield break;
	}

	/// <summary>Faces the target actor and strikes it; the owner's client deals the hit.</summary>
	public virtual void RPC_summonAttack(Vector3 nPos, Vector3 tDir, int targetID)
	{
		GameObject target = PhotonClient.ActorNrList[targetID] as GameObject;
		face(nPos, (!target) ? tDir : (target.transform.position - nPos));
		play("attack");
		if ((bool)target && (bool)mChar && mChar.isMine)
		{
			mChar.hit(1, target, mChar.atkAdjust(1), 1, 0, 0.3f * transform.forward);
		}
	}

	public virtual void RPC_summonDefense(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("defense");
	}

	public virtual void unsummon()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	private void play(string clip)
	{
		if ((bool)animation && (bool)animation[clip])
		{
			animation.CrossFade(clip, 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
	}

	private void face(Vector3 nPos, Vector3 tDir)
	{
		transform.position = nPos;
		Vector3 flat = new Vector3(tDir.x, 0f, tDir.z);
		if (flat.sqrMagnitude > 0.0001f)
		{
			transform.rotation = Quaternion.LookRotation(flat);
		}
	}
}
