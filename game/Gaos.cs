using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Gaos, the fire elemental a Monkey summons: it appears for its summoner, spits a gaosFire at
/// the summoner's target (the projectile reports its hit back), and the hit burns around it.
/// </summary>
[Serializable]
public class Gaos : Creature
{
	public GameObject gaosFire;

	public GameObject gaosFire_hit;

	public int mSummonerID;


	public Gaos()
	{
	}

	public virtual IEnumerator summon(int nSummonerID)
	{
		mSummonerID = nSummonerID;
		if ((bool)mChar)
		{
			mChar.isSummon = true;
			mChar.mSummoner = PhotonClient.ActorNrList[nSummonerID] as GameObject;
			mChar.actionState = "attack";
			mChar.myCommand = "summon";
		}
		play("summon");
		yield return new WaitForSeconds(1f);
		if ((bool)mChar && mChar.myCommand == "summon")
		{
			mChar.actionState = "standby";
			mChar.myCommand = "none";
		}
	}

	/// <summary>Faces the target actor and fires a gaosFire at it.</summary>
	public virtual void RPC_summonAttack(Vector3 nPos, Vector3 tDir, int targetID)
	{
		GameObject target = PhotonClient.ActorNrList[targetID] as GameObject;
		face(nPos, (!target) ? tDir : (target.transform.position - nPos));
		play("attack");
		if ((bool)gaosFire && (bool)mChar)
		{
			GameObject fire = (GameObject)UnityEngine.Object.Instantiate(gaosFire, transform.position + Vector3.up, transform.rotation);
			ProjectileControl projectileControl = (ProjectileControl)fire.GetComponent(typeof(ProjectileControl));
			if ((bool)projectileControl)
			{
				projectileControl.Init(mChar.ActorNr);
			}
		}
	}

	public virtual void RPC_gaosFire_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(gaosFire_hit, hitPos);
		if ((bool)mChar)
		{
			areaHit(1, hitPos, 3f, mChar.talAdjust(30), mChar);
		}
	}
}
