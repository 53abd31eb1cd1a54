using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The worm bug mount (item o_bug2): it moves, charges, is knocked out and dies as the champion
/// mount does. Its attack is a spit (cAttack, a shot carrying WormBugMount_cAttack); where the spit
/// lands a pool of emerald goo stays.
/// </summary>
[Serializable]
public class WormBugMount : ChampionMount
{
	public GameObject cAttack;

	public GameObject cAttack_hit;

	public GameObject emeralGoo;

	public override void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if (!mChar.isMine || (mChar.actionState != "standby" && mChar.actionState != "run"))
		{
			return;
		}
		if (Game.mGameType < 4)
		{
			Camera.main.SendMessage("newGameMessage", "Cannot do normal attack here");
		}
		else if (mChar.isTimeOut("nAttack") == 0f)
		{
			Vector3 tDir = Math.vFlat((Vector3)targetArray[0] - transform.position).normalized;
			StartCoroutine(RPC_cAttack2(transform.position, tDir, 0));
			ActionEvent("RPC_cAttack2", transform.position, tDir, 0);
		}
	}

	/// <summary>The spit leaves the mouth 0.3 s into the motion; the mount stands by again at 0.8 s.</summary>
	public override IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		transform.position = mPos;
		transform.LookAt(mPos + tDir);
		mChar.setState("attack", "cAttack");
		mChar.moveSpeed = 0f;
		mChar.addTimeOut("nAttack", 1f);
		mChar.RPC_playMotionAll("cAttack", false, 0.2f);
		mChar.setState("standby", 0.8f);
		yield return new WaitForSeconds(0.3f);
		GameObject shot = (GameObject)Instantiate(cAttack, transform.position + transform.up + transform.forward, transform.rotation);
		((ProjectileControl)shot.GetComponent(typeof(ProjectileControl))).Init(mChar.ActorNr);
	}

	public override void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if ((bool)cAttack_hit)
		{
			Instantiate(cAttack_hit, hitPos, transform.rotation);
		}
		if ((bool)emeralGoo)
		{
			GameObject goo = (GameObject)UnityEngine.Object.Instantiate(emeralGoo, hitPos, emeralGoo.transform.rotation);
			WormBugMount_emeralGoo wormBugMount_emeralGoo = (WormBugMount_emeralGoo)goo.GetComponent(typeof(WormBugMount_emeralGoo));
			if ((bool)wormBugMount_emeralGoo)
			{
				wormBugMount_emeralGoo.InitEmeralGoo(mChar.ActorNr);
			}
		}
	}
}
