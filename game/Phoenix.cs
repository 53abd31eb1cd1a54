using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The Phoenix a Monkey summons (or wears as armour): it appears for its summoner with the
/// summoner's rapid fire and intense fire levels, shoots skyCrimson fire at targets (the
/// projectile reports its hit back; intense fire adds the summoner's talent to it), shields the
/// summoner, and casts instant blaze.
/// </summary>
[Serializable]
public class Phoenix : MonkeySummon
{
	public GameObject skyCrimson_fire;

	public GameObject skyCrimson_hit;

	public GameObject instantBlaze;

	public int mRapidFireLv;

	public int mIntenseFireLv;


	public Phoenix()
	{
	}

	public virtual IEnumerator summon(int nRapidFireLv, int nIntenseFireLv, int nSummonerID)
	{
		mRapidFireLv = nRapidFireLv;
		mIntenseFireLv = nIntenseFireLv;
		bind(nSummonerID);
		play("summon");
		yield return new WaitForSeconds(1f);
	}

	private void fire(Vector3 pos, Vector3 dir)
	{
		if (!skyCrimson_fire || !mChar)
		{
			return;
		}
		GameObject shot = (GameObject)UnityEngine.Object.Instantiate(skyCrimson_fire, pos + Vector3.up, Quaternion.LookRotation(dir));
		ProjectileControl projectileControl = (ProjectileControl)shot.GetComponent(typeof(ProjectileControl));
		if ((bool)projectileControl)
		{
			projectileControl.Init(mChar.ActorNr);
		}
	}

	/// <summary>Faces the target actor and shoots; rapid fire adds one more shot a level.</summary>
	public virtual void RPC_summonAttack(Vector3 nPos, Vector3 tDir, int targetID)
	{
		GameObject target = PhotonClient.ActorNrList[targetID] as GameObject;
		face(nPos, (!target) ? tDir : (target.transform.position - nPos));
		play("attack");
		for (int i = 0; i <= mRapidFireLv; i++)
		{
			fire(transform.position, Quaternion.Euler(0f, 8f * (i - 0.5f * mRapidFireLv), 0f) * transform.forward);
		}
	}

	/// <summary>Flies to the summoner's side and shields it (awake status, as the defence stance).</summary>
	public virtual void RPC_summonDefense(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("defense");
		if ((bool)mSummonerChar && (bool)mChar && mChar.isMine)
		{
			mSummonerChar.RPC_AddStatus("defUp", 1, mChar.chaAdjust(10), mChar.chaAdjust(5), mChar.ActorNr);
		}
	}

	public virtual IEnumerator RPC_instantBlaze(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("cast");
		yield return new WaitForSeconds(0.3f);
		effect(instantBlaze, transform.position);
		if ((bool)mChar)
		{
			areaHit(1, transform.position, 6f, mChar.talAdjust(40), mChar);
		}
	}

	/// <summary>Sky Crimson (Monkey.FireSkillRoutines): the Phoenix casts and rains a fan of fire bolts ahead.</summary>
	public virtual IEnumerator RPC_skyCrimson(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("cast");
		yield return new WaitForSeconds(0.3f);
		for (int i = -2; i <= 2; i++)
		{
			fire(transform.position, Quaternion.Euler(0f, 10f * i, 0f) * transform.forward);
		}
	}

	/// <summary>The hit effect; the projectile itself deals the damage.</summary>
	public virtual void RPC_skyCrimson_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		effect(skyCrimson_hit, hitPos);
	}
}
