using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour {	
	
	// Skill - Penguin
	
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		// Only the owning client turns input into actions. Other clients replay them through the
		// ActionEvent broadcasts below, so nothing here runs for remote copies.
		if (mChar.isMine)
		{
			// Confusion can make the cast fizzle. The chance is 6% per level plus 6%: level 2
			// gives 18 of the 100 integer rolls (Random.Range excludes 100). The fizzle skips the
			// cast but still applies the skill's cooldown, and gives no refund.
			if(mChar.hasStatus("confuse") && Random.Range(0, 100) < mChar.getStatusLv("confuse")*6+6)
			{
				mChar.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
				mChar.addTimeOut(SkillData.getSkillCD((string)skillArray[0]), 30);
				return;
			}
			
			string name = (string)skillArray[0];
			Vector3 pos = (Vector3)skillArray[1];
			Vector3 dir = Math.vFlat(pos - transform.position).normalized;
			GameObject obj = (GameObject)skillArray[2];
			CharacterControl control = null;
			int targetID = 0;
			
			if (obj) control = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
			if (control) targetID = control.ActorNr;
			
			// Casts are accepted only from idle, running or emotion states. Input in any other
			// state is dropped with no refund.
			if(mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
			{
				int sLv = 1;
				// cosmicRift blocks every skill. The cost is refunded because the caller has
				// already paid it.
				if(mChar.hasStatus("cosmicRift"))
				{
					Camera.main.SendMessage("newGameMessage", "Cannot use skill with cosmicRift");
					returnMPSP(name);
					return;
				}
				
				switch(name)
				{
					// Higher ranks chain down through goto, adding 1 to sLv at each step until
					// they reach the rank 1 case. For example, pgn_tripleCast2 arrives with sLv 2
					// and pgn_manaMissile4 with sLv 4.
					case "pgn_tripleCast2": sLv++; goto case "pgn_doubleCast1";
					case "pgn_doubleCast1":
						// The effect runs locally first and is then broadcast. The broadcast name
						// carries the level as a suffix, so receivers must expose a handler under
						// each suffixed name.
						RPC_multiCast(transform.position, dir, targetID, sLv);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_multiCast" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_manaMissile4": sLv++; goto case "pgn_manaMissile3";
					case "pgn_manaMissile3": sLv++; goto case "pgn_manaMissile2";
					case "pgn_manaMissile2": sLv++; goto case "pgn_manaMissile1";
					case "pgn_manaMissile1":
						// targetID stays 0 when the clicked object has no CharacterControl.
						// Targeted spells then return without casting and without a refund.
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("manaMissile", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_manaMissile" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_manaArc4": sLv++; goto case "pgn_manaArc3";
					case "pgn_manaArc3": sLv++; goto case "pgn_manaArc2";
					case "pgn_manaArc2": sLv++; goto case "pgn_manaArc1";
					case "pgn_manaArc1":
						StartCoroutine(RPC_manaArc(transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_manaArc" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_dispell2": sLv++; goto case "pgn_dispell1";
					case "pgn_dispell1":
						StartCoroutine(RPC_dispell(transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_dispell" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_blink2": sLv++; goto case "pgn_blink1";
					case "pgn_blink1":
						StartCoroutine(RPC_blink(transform.position, transform.forward, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_blink" + sLv, transform.position, transform.forward, targetID);
						return;
					
					case "pgn_mpTransfer2": sLv++; goto case "pgn_mpTransfer1";
					case "pgn_mpTransfer1":
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_mpTransfer(transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_mpTransfer" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_manaBurn2": sLv++; goto case "pgn_manaBurn1";
					case "pgn_manaBurn1":
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("manaBurn", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_manaBurn" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_fallingStars2": sLv++; goto case "pgn_fallingStars1";
					case "pgn_fallingStars1":
						StartCoroutine(RPC_fallingStars(transform.position, transform.forward, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_fallingStars" + sLv, transform.position, transform.forward, targetID);
						return;
					
					case "pgn_fallingComets2": sLv++; goto case "pgn_fallingComets1";
					case "pgn_fallingComets1":
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("fallingComets", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_fallingComets" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_manaVortex3": sLv++; goto case "pgn_manaVortex2";
					case "pgn_manaVortex2": sLv++; goto case "pgn_manaVortex1";
					case "pgn_manaVortex1":
						// Aim falls back to facing when there is no target, when the target is
						// this hero, or when the autoAimSkill preference is 0.
						if(!obj || obj == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							dir = transform.forward;
						StartCoroutine(RPC_cast1("manaVortex", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_manaVortex" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_novaFlare1":
						StartCoroutine(RPC_novaFlare(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_novaFlare", transform.position, transform.forward, targetID);
						return;
					
					case "pgn_meteora2": sLv++; goto case "pgn_meteora1";
					case "pgn_meteora1":
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("meteora", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_meteora" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_frozenBlast4": sLv++; goto case "pgn_frozenBlast3";
					case "pgn_frozenBlast3": sLv++; goto case "pgn_frozenBlast2";
					case "pgn_frozenBlast2": sLv++; goto case "pgn_frozenBlast1";
					case "pgn_frozenBlast1":
						if (targetID == 0) {
							return;
						}
						// frozenBlast never fires at the caster itself. Like the missing-target
						// case, it returns without a refund.
						if (targetID == mChar.ActorNr)
							return;
						StartCoroutine(RPC_cast1("frozenBlast", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_frozenBlast" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_arcticWind4": sLv++; goto case "pgn_arcticWind3";
					case "pgn_arcticWind3": sLv++; goto case "pgn_arcticWind2";
					case "pgn_arcticWind2": sLv++; goto case "pgn_arcticWind1";
					case "pgn_arcticWind1":
						if (!obj || obj == gameObject || PlayerPrefs.GetInt("autoAimSkill", 1) == 0)
							dir = transform.forward;
						StartCoroutine(RPC_cast1("arcticWind", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_arcticWind" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_iceShield4": sLv++; goto case "pgn_iceShield3";
					case "pgn_iceShield3": sLv++; goto case "pgn_iceShield2";
					case "pgn_iceShield2": sLv++; goto case "pgn_iceShield1";
					case "pgn_iceShield1":
						if (targetID == 0) {
							return;
						}
						// On a self cast, dir comes from the hero's own position and carries no
						// useful heading, so facing is used instead.
						if (targetID == mChar.ActorNr)
							dir = transform.forward;
						StartCoroutine(RPC_cast1("iceShield", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_iceShield" + sLv, transform.position, dir, targetID);
						return;
					
					case "pgn_iceBlock2": sLv++; goto case "pgn_iceBlock1";
					case "pgn_iceBlock1":
						StartCoroutine(RPC_cast1("iceBlock", transform.position, transform.forward, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_iceBlock" + sLv, transform.position, transform.forward, targetID);
						return;
						
					case "pgn_snowMan2": sLv++; goto case "pgn_snowMan1";
					case "pgn_snowMan1":
						if (targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("snowMan", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_snowMan" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_tornado3": sLv++; goto case "pgn_tornado2";
					case "pgn_tornado2": sLv++; goto case "pgn_tornado1";
					case "pgn_tornado1":
						// This branch reads the autoAim preference, not autoAimSkill as the other
						// skill branches do.
						if(!obj || gameObject == obj || PlayerPrefs.GetInt("autoAim", 1) == 0)
							dir = transform.forward;
						StartCoroutine(RPC_cast1("tornado", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_tornado" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_absoluteZero2": sLv++; goto case "pgn_absoluteZero1";
					case "pgn_absoluteZero1":
						if (!obj || targetID == 0) {
							return;
						}
						StartCoroutine(RPC_cast1("absoluteZero", transform.position, transform.forward, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_absoluteZero" + sLv, transform.position, transform.forward, targetID);
						return;
					
					case "pgn_blizzard2": sLv++; goto case "pgn_blizzard1";
					case "pgn_blizzard1":
						if(!obj || targetID == 0)
							return;
						if (obj == gameObject)
							dir = transform.forward;
						StartCoroutine(RPC_cast1("blizzard", transform.position, dir, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_blizzard" + sLv, transform.position, dir, targetID);
						return;
						
					case "pgn_arcticEmperor2": sLv++; goto case "pgn_arcticEmperor1";
					case "pgn_arcticEmperor1":
						StartCoroutine(RPC_arcticEmperor(transform.position, transform.forward, targetID, sLv));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_arcticEmperor" + sLv, transform.position, transform.forward, targetID);
						return;

					case "pgn_focusIntellect5":
						StartCoroutine(RPC_focusIntellect(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_focusIntellect", transform.position, transform.forward, targetID);
						return;
					
					case "pgn_parallelShift5":
						StartCoroutine(RPC_parallelShift(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_parallelShift", transform.position, transform.forward, targetID);
						return;
					
					case "pgn_snowBall5":
						// With no valid target the method returns silently with no refund. A
						// target without the snowMan status gets a message and a refund.
						if(obj && control && targetID != 0)
							if(!control.hasStatus("snowMan"))
							{
								Camera.main.SendMessage("newGameMessage", "Can only cast on snowman");
								returnMPSP(name);
							}
							else
							{
								StartCoroutine(RPC_cast1("snowBall", transform.position, dir, targetID, 5));
								if(PhotonClient.IsInitialized())
									ActionEvent("RPC_snowBall", transform.position, dir, targetID);
							}
						return;
					
					case "pgn_cosmicRift5":
						StartCoroutine(RPC_cast1("cosmicRift", transform.position, transform.forward, targetID, 5));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_cosmicRift", transform.position, transform.forward, targetID);
						return;
					
					case "pgn_cosmicFriday5":
						StartCoroutine(RPC_cast1("cosmicFriday", transform.position, transform.forward, targetID, 5));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_cosmicFriday", transform.position, transform.forward, targetID);
						return;
					
					case "sup_obsidianFang":
						StartCoroutine(RPC_obsidianFang(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_obsidianFang", transform.position, transform.forward, targetID);
						return;
					
					case "sup_stunningGround":
						RPC_stunningGround(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_stunningGround", transform.position, transform.forward, targetID);
						return;
					
					case "sup_psalmOfEnergy":
						RPC_psalmOfEnergy(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_psalmOfEnergy", transform.position, transform.forward, targetID);
						return;
					
					case "sup_seaAegis":
						RPC_seaAegis(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_seaAegis", transform.position, transform.forward, targetID);
						return;
					
					case "sup_assassinate":
						StartCoroutine(RPC_assassinate(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_assassinate", transform.position, transform.forward, targetID);
						return;
					
					case "sup_zephyrLore":
						RPC_zephyrLore(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_zephyrLore", transform.position, transform.forward, targetID);
						return;
					
					case "sup_mineWalker":
						StartCoroutine(RPC_mineWalker(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_mineWalker", transform.position, transform.forward, targetID);
						return;
					
					case "sup_replenishment":
						RPC_replenishment(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_replenishment", transform.position, transform.forward, targetID);
						return;
					
					case "sup_elementalBound":
						RPC_elementalBound(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_elementalBound", transform.position, transform.forward, targetID);
						return;
					
					case "sup_divineChannel":
						StartCoroutine(RPC_divineChannel(transform.position, transform.forward, targetID));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_divineChannel", transform.position, transform.forward, targetID);
						return;
					
					case "sup_astralShift":
						RPC_astralShift(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_astralShift", transform.position, transform.forward, targetID);
						return;
					
					case "sup_bloodCarnage":
						RPC_bloodCarnage(transform.position, transform.forward, targetID);
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_bloodCarnage", transform.position, transform.forward, targetID);
						return;
					
					default:
						Debug.LogError("unknown skill :" + name);
						return;
				}
			}
		}
		
	}
	
	public virtual void returnMPSP(string skillName)
	{
		// The refund applies the same passive reductions as the cost. With skill 404, an sp of -7
		// becomes CeilToInt(-3.5) = -3, and 3 is added back. With skill 414, an mp of 25 becomes
		// 20.
		int sp = SkillData.getSkillSP(skillName);
		int mp = SkillData.getSkillMP(skillName);
		
		if (mChar.hasSkill(404))
			sp = Mathf.CeilToInt(0.5f *sp);
		if (mChar.hasSkill(414))
			mp = Mathf.CeilToInt(0.8f *mp);
		
		// A negative sp value is returned as its absolute amount. A positive mp value is added as
		// is. Any other sign is ignored.
		if (sp < 0)
			mChar.sp += Mathf.Abs(sp);
		if (mp > 0)
			mChar.mp += mp;
	}
	
	// Normal Attack - Penguin
	
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if (mChar.isMine)
		{
			// In this game mode a basic attack uses an item instead. It is limited to once per
			// 1-unit nAttack timeout.
			if (Game.mGameCode == 967)
			{
				if( mChar.isTimeOut("nAttack") == 0)
				{
					useItem("f_wtb1");
					mChar.addTimeOut("nAttack", 1);
				}
				return;
			}
			
			Vector3 tPos = (Vector3)targetArray[0];
			Vector3 tDir = tPos - transform.position;
			// A target closer than 2 units (squared length 4) is replaced by a flat 4-unit vector
			// in the same direction, raised by one unit. This keeps the shot from aiming into the
			// ground at point-blank range.
			if (tDir.sqrMagnitude < 4)
				tDir = Math.vFlat(4*tDir.normalized) + Vector3.up;
			GameObject obj = (GameObject)targetArray[1];
			// Without a clicked object the aim is lowered slightly.
			if (obj == null)
				tDir -= Vector3.up*0.25f;
			
			if(mChar.actionState == "standby" || mChar.actionState == "run")
			{
				if( mChar.isTimeOut("nAttack") == 0)
				{
					StartCoroutine(RPC_nAttack1(transform.position, tDir, 0));
					if(PhotonClient.IsInitialized())
						ActionEvent("RPC_nAttack1", transform.position, tDir, 0);
				}
			}
			
			else if(mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
			{
				// The second hit is accepted only between 0.3 and 0.5 seconds after the first one
				// started, and only with skill 101.
				if(mChar.hasSkill(101))
					if (Time.time > mChar.actionTime + 0.3f
					&& Time.time < mChar.actionTime + 0.5f)
					{
						StartCoroutine(RPC_nAttack2(transform.position, tDir, 0));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_nAttack2", transform.position, tDir, 0);
					}
			}
			
			else if(mChar.actionState == "attack" && mChar.myCommand == "nAttack2")
				if(mChar.hasSkill(102))
					if (Time.time > mChar.actionTime + 0.8f)
					{
						StartCoroutine(RPC_nAttack3(transform.position, tDir, 0));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_nAttack3", transform.position, tDir, 0);
					}
			
		}
		
	}
	
	// Charge Attack - Penguin
	
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{		
		if(mChar.isMine)
		{

			Vector3 tPos = (Vector3)targetArray[0];
			Vector3 tDir = Math.vFlat(tPos - transform.position).normalized;
			GameObject obj = (GameObject)targetArray[1];
			
			if(mChar.actionState == "standby" || mChar.actionState == "run")
				if(mChar.hasSkill(111))
				if( mChar.isTimeOut("cAttack") == 0)
					if (mChar.actionTime+1 <= Time.time)
					{
						StartCoroutine(RPC_cAttack1(transform.position, tDir, 0));
						if(PhotonClient.IsInitialized())
							ActionEvent("RPC_cAttack1", transform.position, tDir, 0);
					}
		}
		
	}
	
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		if(mChar.isMine)
		{
			Vector3 tPos = (Vector3)targetArray[0];
			Vector3 tDir = Math.vFlat(tPos - transform.position);
			GameObject obj = (GameObject)targetArray[1];
			
			if(mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
			{
				StartCoroutine(RPC_cAttack0(transform.position, tDir, 0));
				if(PhotonClient.IsInitialized())
					ActionEvent("RPC_cAttack0", transform.position, tDir, 0);
			}
		}
		
	}
	
// Written for another character framework (changeAction, TimeOut, charArray, mGroup ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID) {
		string mName = "RPC_nAttack1";
		float cTime = Time.time;
		float xx = 0;
		
		changeAction("attack", mName);
		
		float prepTime = mChar.agiAdjust(0.5f);
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(160, 160, 160, 0));
		
		// Wind-up phase. The attack animation starts at its halfway point, and xx records that it
		// has started.
		while(Time.time - cTime < prepTime)
		{
			if(Time.time - cTime > prepTime/2 && xx == 0)
			{
				playAnimation("attack1", 1, 0.1f);
				xx = 1;
			}
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		playSound("nAttack1", "attack1");
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(0, 0, 0, 0));
		
		int jIter = 0;
		// Every team list is scanned. Own-team members get a projectile, and other teams receive
		// the hit directly.
		for(int i = 0 ; i < mChar.charArray.GetLength(0) ; i++)
			foreach(CharacterControl mobList in mChar.charArray[i])
			{
				
				if(mobList.isDead) continue;
				
				Vector3 relPos = Math.vFlat(mobList.transform.position - (mPos + new Vector3(0,0.25f,0)));
				
				// Reach is 4 units on the flat plane (squared length 16).
				if(relPos.sqrMagnitude > 16) continue;
				
				// The cone alternates between -30 and +30 degrees by hit parity, each accepting 60
				// degrees. Two consecutive candidates are therefore checked against different
				// sides.
				Vector3 relDir = (jIter % 2 == 0)? Quaternion.AngleAxis(-30, Vector3.up)*tDir : Quaternion.AngleAxis(30, Vector3.up)*tDir;
				
				if(Vector3.Angle(relPos, relDir) > 60) continue;
				
				// At most 7 characters are affected. jIter counts every accepted one, whichever
				// team it is on.
				if(jIter == 7) break;
				
				if(mChar.isMine)
					if(i == mChar.mTeam)
						RPC_nAttack_fire(transform.position, relDir, mobList.ActorNr);
					else if(mobList.hasStatus("detemporalizeImmunity"))
						mobList.removeStatus("detemporalizeImmunity");
					else if(!mobList.charState().EndsWith("_t"))
					{
						mChar.RPC_AddStatus("detemporalize", 1, mChar.chaAdjust(6), 0, mobList.ActorNr);
						mobList.rotateToPoint(mPos + new Vector3(0,0.25f,0));
					}
				jIter++;
			}
		
		if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
			createEffect("EffectObj", transform.position, Quaternion.identity);
		
		// A started animation, or not having the combo skill, gives the full 0.75-second recovery.
		// Otherwise only 0.25 seconds is kept.
		if((!mChar.hasSkill(101)) || xx == 1)
		{
			while(Time.time < cTime+ prepTime + 0.75f)
			{
				if(TimeOut(5, cTime, mName))
					yield break;
				yield return null;
			}
			mChar.changeActionFS("", "standby");
		}
		else
		{
			while(Time.time < cTime+ prepTime + 0.25f)
			{
				if(TimeOut(5, cTime, mName))
					yield break;
				yield return null;
			}
			mChar.changeActionFS("", "standby");
		}
	}
	
	public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID) {
		string mName = "RPC_nAttack2";
		float cTime = Time.time;
		float xx = 0;
		
		changeAction("attack", mName);
		
		float prepTime = mChar.agiAdjust(0.5f);
		
		while(Time.time - cTime < prepTime)
		{
			if(Time.time - cTime > prepTime/2 && xx == 0)
			{
				playAnimation("attack1", 1, 0.1f);
				xx = 1;
			}
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		playSound("nAttack2", "attack1");
		
		int jIter = 0;
		for(int i = 0 ; i < mChar.charArray.GetLength(0) ; i++)
			foreach(CharacterControl mobList in mChar.charArray[i])
			{
				
				if(mobList.isDead) continue;
				
				// The origin is lifted to this hero's current height before flattening. Reach is 5
				// units and the cap is 10 hits.
				Vector3 relPos = Math.vFlat(mobList.transform.position - (mPos + new Vector3(0,(transform.position.y - mPos.y),0) + new Vector3(0,0.25f,0)));
									
				if(relPos.sqrMagnitude > 25) continue;
				
				Vector3 relDir = (jIter % 2 == 0)? Quaternion.AngleAxis(-30, Vector3.up)*tDir : Quaternion.AngleAxis(30, Vector3.up)*tDir;
				
				if(Vector3.Angle(relPos, relDir) > 60) continue;
				
				if(jIter == 10) break;
				
				if(mChar.isMine)
					if(i == mChar.mTeam)
						RPC_nAttack_fire(transform.position, relDir, mobList.ActorNr);
					else if(mobList.hasStatus("detemporalizeImmunity"))
						mobList.removeStatus("detemporalizeImmunity");
					else if(!mobList.charState().EndsWith("_t"))
					{
						mChar.RPC_AddStatus("detemporalize", 1, mChar.chaAdjust(6), 0, mobList.ActorNr);
						mobList.rotateToPoint((mobList.transform.position+transform.position/2)/2);
					}
				jIter++;
			}
		
		if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
			createEffect("EffectObj 1", transform.position, Quaternion.identity);
		
		if((!mChar.hasSkill(102)) || xx == 1)
		{
			while(Time.time- cTime < prepTime + 0.75f)
			{
				if(TimeOut(5, cTime, mName))
					yield break;
				yield return null;
			}
			mChar.changeActionFS("", "standby");
		}
		else
		{
			while(Time.time- cTime < prepTime + 0.25f)
			{
				if(TimeOut(5, cTime, mName))
					yield break;
				// During the longer recovery the aim turns 1 degree per frame. The change stays
				// local to this coroutine.
				tDir = Quaternion.Euler(0,1,0)*tDir;
				yield return null;
			}
			mChar.changeActionFS("", "standby");
		}
	}
	
	public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID) {
		string mName = "RPC_nAttack3";
		float cTime = Time.time;
		
		changeAction("attack", mName);
		
		float prepTime = mChar.agiAdjust(0.5f);
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(160, 160, 160, 0));
		
		while(Time.time - cTime < prepTime/2)
		{                                                                            
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		playAnimation("attack1", 1, 0.1f);
		
		while(Time.time - cTime < prepTime)
		{
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		playSound("nAttack3", "attack1");
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(0, 0, 0, 0));
		
		
		int jIter = 0;
		for(int i = 0 ; i < mChar.charArray.GetLength(0) ; i++)
			foreach(CharacterControl mobList in mChar.charArray[i])
			{
				
				if(mobList.isDead) continue;
				
				Vector3 relPos = Math.vFlat(mobList.transform.position - (mPos + new Vector3(0,0.25f,0)));
				
				// The finisher reaches 8 units, uses ±60-degree cones and hits up to 20
				// characters.
				if(relPos.sqrMagnitude > 64) continue;
				
				Vector3 relDir = (jIter % 2 == 0)? Quaternion.AngleAxis(-60, Vector3.up)*tDir : Quaternion.AngleAxis(60, Vector3.up)*tDir;
				
				if(Vector3.Angle(relPos, relDir) > 60) continue;
				
				if(jIter == 20) break;
				
				if(mChar.isMine)
					if(i == mChar.mTeam)
						RPC_nAttack_fire(transform.position, relDir, mobList.ActorNr);
					else if(mobList.hasStatus("detemporalizeImmunity"))
						mobList.removeStatus("detemporalizeImmunity");
					else if(!mobList.charState().EndsWith("_t"))
					{
						mChar.RPC_AddStatus("detemporalize", 1, mChar.chaAdjust(6), 0, mobList.ActorNr);
						mobList.rotateToPoint(mPos + new Vector3(0,0.25f,0));
					}
				jIter++;
			}
		
		if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
			createEffect("EffectObj 2", transform.position, Quaternion.identity);
		
		while(Time.time < cTime+ prepTime + 0.75f)
		{
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		mChar.changeActionFS("", "standby");
	}
#endif
	
	public virtual void RPC_nAttack_fire(Vector3 firePos, Vector3 fireDir, int targetID) {
		
		GameObject proj = (GameObject)Instantiate(nAttack_fire, firePos, Quaternion.FromToRotation(Vector3.forward, fireDir));
		ProjectileControl scriptProj = (ProjectileControl)proj.GetComponent(typeof(ProjectileControl));
		scriptProj.Init(mChar.ActorNr);
		// Projectile lifetime scales with rangeMod. Lifetime is 1.4 at a modifier of 1.
		scriptProj.life = 1.4f * mChar.rangeMod;
		
		Penguin_nAttack scriptComp = (Penguin_nAttack)proj.GetComponent(typeof(Penguin_nAttack));
		if(scriptComp)
			scriptComp.Init(gameObject, mChar.ActorNr);
		
	}
	
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		
		Instantiate(nAttack_hit, hitPos, transform.rotation);
		
	}
	
	// Skill - Penguin-CA

	public virtual int getChargeAttackLv()
	{
		// The highest owned charge skill wins; 0 means charging is unavailable.
		return (mChar.hasSkill(114))? 4 : (mChar.hasSkill(113))? 3 : (mChar.hasSkill(112))? 2 : (mChar.hasSkill(111))? 1 : 0;
	}
	
	// Skill-CAtk - Penguin
	
// Written for another character framework (changeAction, TimeOut, charArray, mGroup ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_cAttack1(Vector3 mPos, Vector3 tDir, int tID) {
		string mName = "RPC_cAttack1";
		float cTime = Time.time;
		
		changeAction("attack", mName);
		
		// Charge time grows with mainStat. At 30, it is 0.5 × (1 + 1.002) ≈ 1.0 seconds.
		float prepTime = 0.5f*(1 + 0.0334f*mChar.getStat("mainStat"));
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
		{
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(160, 200, 255, 0));
			playAnimation("move2", 1, 0.1f);
		}
		
		while(Time.time - cTime < prepTime)
		{
			useKeepers(mChar.mMP, mChar.mSP);
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(0, 0, 0, 0));
		
	}
	
	public virtual IEnumerator RPC_cAttack0(Vector3 mPos, Vector3 tPos, int tID) {
		string mName = "RPC_cAttack0";
		float cTime = Time.time;
		float xx = 0;
		
		changeAction("attack", mName);
		
		float prepTime = 0.25f;
		
		// iceBarrier limits the release to a single slot instead of 3. Each slot also spawns its
		// own effect object.
		int animCount = (mChar.hasStatus("iceBarrier"))? 1 : 3;
		ArrayList tGroup = new ArrayList();
		
		if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
			for(int i = 0 ; i < animCount ; i++)
				createEffect("EffectObj 3"+(i>0? (" "+i) : ""), transform.position, Quaternion.identity);
		
		while(Time.time - cTime < prepTime)
		{
			if(Time.time - cTime > prepTime/2 && xx == 0)
			{
				playAnimation("attack1", 1, 0.1f);
				xx = 1;
			}
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		playSound("cAttack1", "attack1");
		
		if(gameObject.renderer.material.HasProperty("_UnlitColor"))
			gameObject.renderer.material.SetColor("_UnlitColor", new Color32(0, 0, 0, 0));
		
		// jIter starts at -1. The guard below therefore lets through exactly animCount increments:
		// 3 slots allow jIter to reach 2.
		int jIter = -1;
		for(int i = 0 ; i < mChar.charArray.GetLength(0) ; i++)
			foreach(CharacterControl mobList in mChar.charArray[i])
			{
				if(mobList.isDead) continue;
				if(jIter > animCount - 2) continue;
				
				Vector3 tDir = mobList.transform.position - (mPos + new Vector3(0,0.25f,0));
				if(tDir.sqrMagnitude > Mathf.Pow(1.4f*mChar.rangeMod, 2)) continue;
				
				if(mChar.isMine)
				{
					if(i == mChar.mTeam)
					{
						// The caster takes one slot when it is inside the range.
						if(mobList.ActorNr == mChar.ActorNr)
						{
							if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
								createEffect("EffectObj 3 1", transform.position, Quaternion.identity);
							jIter++;
							playAnimation_T(mobList, "bounce", 1, 0.1f);
						}
					}
					else if(jIter <= animCount - 2)
					{
						jIter++;
						playAnimation_T(mobList, "dead", 1, 0.1f);
						// tGroup holds pairs of character and amount, so it is read with a stride
						// of 2.
						mGroup.addArray(tGroup, mobList, mod.sumStatCal(25, mChar.getStat("mainStat"), mChar.mLevel+1));
					}
				}
				
				else
				{
					// Remote copies only replay visuals. They pull in snowMan targets with amount
					// 0 and do not count slots for them.
					if(i == mChar.mTeam)
					{
						if(mobList.ActorNr == mChar.ActorNr)
						{
							if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
								createEffect("EffectObj 3 1", transform.position, Quaternion.identity);
							jIter++;
						}
					}
					else if(mobList.hasStatus("snowMan"))
					{
						playAnimation_T(mobList, "dead", 1, 0.1f);
						mGroup.addArray(tGroup, mobList, 0);
					}
				}
			}
		
		// The pairs are applied once and then cleared. The loop keeps running for 2 seconds so the
		// keepers keep ticking.
		while(Time.time - cTime < prepTime + 2)
		{
			for(int i = 0 ; i < tGroup.Count ; i += 2)
				mGroup.CA_act((CharacterControl)tGroup[i], mChar, tPos, (int)tGroup[i+1], 5, 0, tID);
			if(tGroup.Count > 0) tGroup.Clear();
			
			useKeepers(mChar.mMP, mChar.mSP);
			
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		// Skill 121 starts a 2-unit timeout once the release finishes.
		if(mChar.hasSkill(121))
			mChar.addTimeOut("0U121", 2);
	}
#endif
	
	// Skill-Casting - Penguin
	
// Written for another character framework (changeAction, TimeOut, charArray, mGroup ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_cast1(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		string mName = "RPC_cast1";
		int mLv = sLv;
		float cTime = Time.time;
		
		// These types skip the first wait entirely.
		float prepTime = (sType == "arcticEmperor" || sType == "meteora1" || sType == "meteora2" || sType == "iceBlock" || sType == "mineWalker1" || sType == "mineWalker2")? 0 : mChar.castAdjust(0.25f);
		
		if(PlayerPrefs.GetInt("svfx", 1) != 0 && gameObject.active)
			createEffect("EffectObj 4", transform.position, Quaternion.identity);
		// Skills without castAs use a generic action name with the level appended. mName gets a
		// "5" suffix, so the timeout check sees a different name.
		if(mGroup.tSkill(sType).castAs != null)
			mChar.changeActionFS(sType, "casting");
		else
		{
			mChar.changeActionFS("TriSword2"+mLv, "casting");
			mName += "5";
		}
		
		while(Time.time - cTime < prepTime)
		{
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		// Both waits are measured from cTime, not from each other. The total delay is therefore
		// the larger of the two values, not their sum.
		prepTime = mGroup.tSkill(sType).castTime;
		// With no configured castTime, the cast time comes from mainStat. At 30, it is 0.2 × 2.002
		// ≈ 0.4 seconds, or 1.0 seconds for novaFlare.
		if(prepTime == 0)
			prepTime = (sType == "novaFlare"? 0.5f : 0.2f)*(1 + 0.0334f*mChar.getStat("mainStat"));
		
		while(Time.time - cTime < prepTime)
		{
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		// Tuned skills finish through spellTune, which is passed the name of RPC_cast0. Other
		// skills reset state directly.
		if(mGroup.tSkill(sType).tuneEffect)
			mChar.spellTune(sType, sLv, "RPC_cast0");
		else
			RPC_cast0(mPos, tDir, tID);
		
	}
#endif
	
	public virtual void RPC_cast0(Vector3 mPos, Vector3 tDir, int tID) {
		
		// Returning to standby with a fresh actionTime reopens input. It also restarts the
		// one-second charge gate.
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = transform.position;
		
	}
	
	// Penguin
	public virtual void RPC_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		
		// Both cast timeouts are set together, so neither passive can trigger right after the
		// other.
		mChar.addTimeOut("doubleCast", mChar.agiAdjust(240));
		mChar.addTimeOut("tripleCast", mChar.agiAdjust(240));
		// Assets load lazily on first use and are cached in the field.
		if(!multiCastEffect) multiCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/multiCast", typeof(GameObject));
		if (multiCastEffect)
			mChar.createEffect(multiCastEffect, transform.position, transform.rotation);
		
		// Only the owner applies the status, and it reaches everyone through RPC_AddStatus. Remote
		// calls only play visuals and voice.
		if(mChar.isMine)
			mChar.RPC_AddStatus("multiCast", sLv, mChar.chaAdjust(12), 0, mChar.ActorNr);

		
		// Play Voice //
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7))
				if(Random.Range(0,2) == 0)
					if(sLv == 1)
                    {
						if (!multiCastVoice1) multiCastVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast1", typeof(AudioClip));
						if (multiCastVoice1) this.audio.PlayOneShot(multiCastVoice1, (!mChar.isMine)? 0.75f : 1);
						else Debug.LogError("Cannot find multiCast1 voice");
					}
					else
                    {
						if (!multiCastVoice2) multiCastVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast2", typeof(AudioClip));
						if (multiCastVoice2) this.audio.PlayOneShot(multiCastVoice2, (!mChar.isMine)? 0.75f : 1);
						else Debug.LogError("Cannot find multiCast2 voice");
					}
				else
                {
					if (!multiCastVoice3) multiCastVoice3 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast3", typeof(AudioClip));
					if (multiCastVoice3) this.audio.PlayOneShot(multiCastVoice3, (!mChar.isMine)? 0.75f : 1);
					else Debug.LogError("Cannot find multiCast3 voice");
				}
        }
	
// Written for another character framework (changeAction, TimeOut, charArray, mGroup ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_manaMissile_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		string mName = "RPC_manaMissile_cast";
		int mLv = sLv;
		float cTime = Time.time;
		
		// Each passive is checked independently, so both may fire on the same cast.
		if (mChar.hasPassive("doubleCast"))
			mChar.checkPassive("doubleCast", "multiCast", 2, 60);
		
		if (mChar.hasPassive("tripleCast"))
			mChar.checkPassive("tripleCast", "multiCast", 3, 60);
		
		while(Time.time - cTime < 0.5f)
		{
			if(TimeOut(5, cTime, mName))
				yield break;
			yield return null;
		}
		
		float prepTime = mChar.agiAdjust(1.2f);
		
		if(!(sLv == 1))
		{
			if(PlayerPrefs.GetInt("svfx", 1) != 0)
				createEffect("GameAssets/Characters/Heroes/Penguin/Effects/manaMissile_arc2", new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), Quaternion.FromToRotation(Vector3.up, tDir));
			mChar.createEffect("manaMissile_c3", Vector3.up*0.5f, Quaternion.identity);
		}
		else
		{
			mChar.createEffect("manaMissile_c2", Vector3.up*0.5f, Quaternion.identity);
		}
		
		yield return null;
		
		if(!gameObject_2) gameObject_2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/projectileObj", typeof(GameObject));
		if(gameObject_2)
		{
			// Level 1 fires one projectile. Levels 2 and 3 fire three, in a spread of ±7.5 or ±10
			// degrees. Without a target the spread widens to 15 or 22.5 degrees.
			if(mLv == 1)
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z),
	            			Quaternion.FromToRotation(Vector3.up, tDir));
			if(mLv == 2)
			{
				float mAngle = 7.5f;
				if (tID == 0) mAngle = 15;
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, tDir));
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, Quaternion.AngleAxis(mAngle, Vector3.up) * tDir));
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, Quaternion.AngleAxis(-mAngle, Vector3.up) * tDir));
				
			}
			if(mLv == 3)
			{
				float mAngle = 10;
				if (tID == 0) mAngle = 22.5f;
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, tDir));
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, Quaternion.AngleAxis(mAngle, Vector3.up) * tDir));
				
				Instantiate(gameObject_2,
	            			new Vector3(mPos.x, mPos.y + 1.75f, mPos.z), 
	            			Quaternion.FromToRotation(Vector3.up, Quaternion.AngleAxis(-mAngle, Vector3.up) * tDir));
				
			}
		}
		
	}
#endif
	
	public virtual void RPC_manaMissile_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		StartCoroutine(RPC_manaMissile_cast(mPos, tDir, tID, sLv));
	}
	
}
