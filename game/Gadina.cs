using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Gadina, the stone golem warrior a Monkey summons (Gadina1 to Gadina4): on arrival it strikes
/// around it for 50 hate and 5 ko per form; Titan Sword adds 20 atk a level and one ko to its
/// blows, Aegis of Earth 20 def a level and 20/30/40% of the summoner's vit as hp. It strikes the
/// summoner's target, shields the summoner, and as Gadina4 breaks the ground around it (Planet
/// Breaker) or raises its shield (Earth Guard: it draws the enemies near it and takes 30% damage
/// while the guard holds).
/// </summary>
[Serializable]
public class Gadina : MonkeySummon
{
	public GameObject planetBreaker_hit;

	public GameObject earthGuard_fx;

	public int mTitanSwordLv;

	public int mAegisLv;


	public Gadina()
	{
	}

	public virtual IEnumerator summon(int nTitanSwordLv, int nAegisLv, int nSummonerID)
	{
		mTitanSwordLv = nTitanSwordLv;
		mAegisLv = nAegisLv;
		bind(nSummonerID);
		play("summon");
		if (!mChar)
		{
			yield break;
		}
		mChar.deltaAtk(20 * mTitanSwordLv);
		mChar.deltaDef(20 * mAegisLv);
		if (mAegisLv > 0 && (bool)mSummonerChar)
		{
			mChar.deltaHP(Mathf.CeilToInt(0.1f * (1 + mAegisLv) * mSummonerChar.vit));
		}
		yield return new WaitForSeconds(1f);
		int form = Stringf.getInteger(mChar.Type);
		areaHit(1, transform.position, 4f, 0, 5 * form, 50 * form);
	}

	/// <summary>Faces the target actor and strikes in front of it.</summary>
	public virtual void RPC_summonAttack(Vector3 nPos, Vector3 tDir, int targetID)
	{
		GameObject target = PhotonClient.ActorNrList[targetID] as GameObject;
		face(nPos, (!target) ? tDir : (target.transform.position - nPos));
		play("attack");
		if ((bool)mChar)
		{
			areaHit(1, transform.position + 1.5f * transform.forward, 2f, mChar.atkAdjust(1), 1 + mTitanSwordLv, 0);
		}
	}

	/// <summary>Shields the summoner: def up, stronger with Aegis of Earth.</summary>
	public virtual void RPC_summonDefense(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("defense");
		if ((bool)mSummonerChar && (bool)mChar && mChar.isMine)
		{
			mSummonerChar.RPC_AddStatus("defUp", 1 + mAegisLv, mChar.chaAdjust(10), mChar.chaAdjust(5 + 5 * mAegisLv), mChar.ActorNr);
		}
	}

	/// <summary>Drives the sword into the ground and drags it round: every enemy within 6 units.</summary>
	public virtual IEnumerator RPC_planetBreaker(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("planetBreaker");
		if ((bool)mChar)
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "planetBreaker";
		}
		yield return new WaitForSeconds(0.5f);
		effect(planetBreaker_hit, transform.position);
		if ((bool)mChar)
		{
			areaHit(1, transform.position, 6f, mChar.atkAdjust(3), 4 + mTitanSwordLv, 0);
		}
		yield return new WaitForSeconds(1f);
		endAction("planetBreaker");
	}

	/// <summary>Raises the shield for 5 seconds and draws the enemies within 8 units to itself.</summary>
	public virtual IEnumerator RPC_earthGuard(Vector3 nPos, Vector3 tDir, int tID)
	{
		face(nPos, tDir);
		play("earthGuard");
		if (!mChar)
		{
			yield break;
		}
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "earthGuard";
		mChar.moveSpeed = 0f;
		effect(earthGuard_fx, transform.position);
		areaHit(1, transform.position, 8f, 0, 0, 200);
		yield return new WaitForSeconds(5f);
		endAction("earthGuard");
	}

	private void endAction(string command)
	{
		if ((bool)mChar && mChar.actionState == "attack" && mChar.myCommand == command)
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
		}
	}

	/// <summary>Hits the other teams' characters within radius of pos, on the owner's client.</summary>
	private void areaHit(int actionCode, Vector3 pos, float radius, int power, int ko, int hate)
	{
		if (!mChar || !mChar.isMine)
		{
			return;
		}
		int layerMask = 130816 - (1 << mChar.gameObject.layer);
		foreach (GameObject target in Damage.FindAreaTarget(pos, radius, 3f, layerMask))
		{
			mChar.hit(actionCode, target, power, ko, hate, 0.3f * (target.transform.position - pos).normalized);
		}
	}
}
