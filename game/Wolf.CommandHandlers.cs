using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Wolf
{
	public virtual void doSkill(UnityScript.Lang.Array skillArray)
	{
		if(mChar.isMine)
		{
			// While confused, the skill fails with a chance of 6*lv+6 percent, so 18% at lv 2. On
			// failure the skill's cooldown is still set, and the fixed code -87 is sent through
			// RPC_AddDamage in place of a cast.
			if(mChar.hasStatus("confuse") && UnityEngine.Random.Range(0, 100) < mChar.getStatusLv("confuse")*6+6)
			{
				mChar.RPC_AddDamage(-87, 0, 0, 0, Vector3.zero, mChar.ActorNr);
				mChar.addTimeOut(SkillData.getSkillCD((string)skillArray[0]), 30);
			}
			else
			{
				string skillName = skillArray[0] as string;
				Vector3 skillTarget = Math.vFlat((Vector3)(skillArray[1])-mTransform.position).normalized;
				GameObject targetCharacter = skillArray[2] as GameObject;
				CharacterControl tChar = null;
				int targetID = 0;
				if(targetCharacter) tChar = (CharacterControl)targetCharacter.GetComponent(typeof(CharacterControl));
				if(tChar) targetID = tChar.ActorNr;
			
				// Skills start only from standby, run or emotion. In any other state the request
				// is dropped silently, with no mana or stamina returned.
				if(mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
				{
					int skillLv = 1;
					// The higher tiers of a skill fall through with goto, adding one to skillLv at
					// each step. For example, "wlf_crusader4" goes 4→3→2→1 and reaches the shared
					// code with skillLv = 4. The tier-5 and "sup_" skills take no level.
					switch(skillName)
					{
						case "wlf_braveSpirit4":
							skillLv++;
							goto case "wlf_braveSpirit3";
						case "wlf_braveSpirit3":
							skillLv++;
							goto case "wlf_braveSpirit2";
						case "wlf_braveSpirit2":
							skillLv++;
							goto case "wlf_braveSpirit1";
						case "wlf_braveSpirit1":
							StartCoroutine(RPC_braveSpirit(mTransform.position, mTransform.forward, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_braveSpirit"+skillLv, mTransform.position, mTransform.forward);
						break;
						
						case "wlf_crusader4":
							skillLv++;
							goto case "wlf_crusader3";
						case "wlf_crusader3":
							skillLv++;
							goto case "wlf_crusader2";
						case "wlf_crusader2":
							skillLv++;
							goto case "wlf_crusader1";
						case "wlf_crusader1":
							// The cast faces forward if there is no target, if the target is self,
							// or if the "autoAimSkill" preference is 0. A missing key counts as 1,
							// which means aim at the target.
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_crusader(mTransform.position, skillTarget, targetID, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_crusader"+skillLv, mTransform.position, skillTarget, targetID);
						break;
						
						case "wlf_powerBreak2":
							skillLv++;
							goto case "wlf_powerBreak1";
						case "wlf_powerBreak1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_powerBreak(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_powerBreak"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_armorBreak2":
							skillLv++;
							goto case "wlf_armorBreak1";
						case "wlf_armorBreak1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_armorBreak(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_armorBreak"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_secondWind1":
							// The skill is refused at 25% hp or more, so for mhp 1000 hp must be
							// below 250. Every refusal path refunds through returnMPSP before
							// returning.
							if(mChar.hp >= 0.25f*mChar.mhp) 
							{
								Camera.main.SendMessage("newGameMessage","Can only use secondWind when hp is below 1/4");
								returnMPSP(skillName);
								return;
							}
							StartCoroutine(RPC_secondWind(mTransform.position, mTransform.forward, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_secondWind"+skillLv, mTransform.position, mTransform.forward);
						break;

						case "wlf_crossBreak3":
							skillLv++;
							goto case "wlf_crossBreak2";
						case "wlf_crossBreak2":
							skillLv++;
							goto case "wlf_crossBreak1";
						case "wlf_crossBreak1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_crossBreak(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_crossBreak"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_grandCross1":
							if(!mGrandMark) 
							{
								Camera.main.SendMessage("newGameMessage","No grandCrossMark Found");
								returnMPSP(skillName);
								return;
							}
							// A sqrMagnitude over 900 means more than 30 units away, so the square
							// root is never taken.
							if((grandMarkPosition - mTransform.position).sqrMagnitude > 900) 
							{
								Camera.main.SendMessage("newGameMessage","Too far away from grandCrossMark ");
								returnMPSP(skillName);
								return;
							}
							// The skill is aimed at the mark, flattened to the ground plane, not
							// at the clicked point.
							skillTarget = Math.vFlat(grandMarkPosition - mTransform.position).normalized;
							StartCoroutine(RPC_grandCross(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_grandCross"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_massResurrection2":
							skillLv++;
							goto case "wlf_massResurrection1";
						case "wlf_massResurrection1":
							StartCoroutine(RPC_massResurrection(mTransform.position, mTransform.forward, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_massResurrection"+skillLv, mTransform.position, mTransform.forward);
						break;

						case "wlf_bladeFang3":
							skillLv++;
							goto case "wlf_bladeFang2";
						case "wlf_bladeFang2":
							skillLv++;
							goto case "wlf_bladeFang1";
						case "wlf_bladeFang1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_bladeFang(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_bladeFang"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_provoke2":
							skillLv++;
							goto case "wlf_provoke1";
						case "wlf_provoke1":
							// Targeted skills stop without any message or refund when there is no
							// CharacterControl target.
							if(targetID == 0) return;
							StartCoroutine(RPC_provoke(mTransform.position, skillTarget, targetID, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_provoke"+skillLv, mTransform.position, skillTarget, targetID);
						break;
						
						case "wlf_artCancel2":
							skillLv++;
							goto case "wlf_artCancel1";
						case "wlf_artCancel1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_artCancel(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_artCancel"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_counter2":
							skillLv++;
							goto case "wlf_counter1";
						case "wlf_counter1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_counter1(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_counter1"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_feralStrike4":
							skillLv++;
							goto case "wlf_feralStrike3";
						case "wlf_feralStrike3":
							skillLv++;
							goto case "wlf_feralStrike2";
						case "wlf_feralStrike2":
							skillLv++;
							goto case "wlf_feralStrike1";
						case "wlf_feralStrike1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_feralStrike(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_feralStrike"+skillLv, mTransform.position, skillTarget);
						break;

						case "wlf_bladeSong3":
							skillLv++;
							goto case "wlf_bladeSong2";
						case "wlf_bladeSong2":
							skillLv++;
							goto case "wlf_bladeSong1";
						case "wlf_bladeSong1":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_bladeSong(mTransform.position, skillTarget, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_bladeSong"+skillLv, mTransform.position, skillTarget);
						break;
						
						case "wlf_darkEdge4":
							skillLv++;
							goto case "wlf_darkEdge3";
						case "wlf_darkEdge3":
							skillLv++;
							goto case "wlf_darkEdge2";
						case "wlf_darkEdge2":
							skillLv++;
							goto case "wlf_darkEdge1";
						case "wlf_darkEdge1":
							StartCoroutine(RPC_darkEdge(mTransform.position, mTransform.forward, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_darkEdge"+skillLv, mTransform.position, mTransform.forward);
						break;
						
						case "wlf_lunarEclipse2":
							skillLv++;
							goto case "wlf_lunarEclipse1";
						case "wlf_lunarEclipse1":
							StartCoroutine(RPC_lunarEclipse(mTransform.position, mTransform.forward, 0, skillLv));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_lunarEclipse"+skillLv, mTransform.position, mTransform.forward);
						break;
						
						case "wlf_resurrect3":
							skillLv++;
							goto case "wlf_resurrect2";
						case "wlf_resurrect2":
							skillLv++;
							goto case "wlf_resurrect1";
						// The resurrect tiers work out a level but start nothing.
						case "wlf_resurrect1":
						break;
						
						
						case "wlf_thirdRend5":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_thirdRend(mTransform.position, skillTarget, 0));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_thirdRend", mTransform.position, skillTarget);
						break;
						
						case "wlf_holySword5":
							StartCoroutine(RPC_holySword(mTransform.position, mTransform.forward, 0));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_holySword", mTransform.position, mTransform.forward);
						break;
						
						case "wlf_holyArmor5":
							StartCoroutine(RPC_holyArmor(mTransform.position, mTransform.forward, 0));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_holyArmor", mTransform.position, mTransform.forward);
						break;
					
						case "wlf_artBreaker5":
							if(targetID == 0) return;
							// targetCharacter is not null here, because a non-zero targetID can
							// only come from its component. The 30-unit range check uses squared
							// distance, as with grandCross.
							if((targetCharacter.transform.position - mTransform.position).sqrMagnitude > 900) 
							{
								Camera.main.SendMessage("newGameMessage","Target too far");
								returnMPSP(skillName);
								return;
							}
							StartCoroutine(RPC_artBreaker(mTransform.position, skillTarget, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_artBreaker", mTransform.position, skillTarget, targetID);
						break;
						
						case "wlf_mirrorBlade5":
							if(targetID == 0) return;
							StartCoroutine(RPC_mirrorBlade(mTransform.position, skillTarget, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_mirrorBlade", mTransform.position, skillTarget, targetID);
						break;
						
						case "wlf_feralAssault5":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_feralAssault(mTransform.position, skillTarget, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_feralAssault", mTransform.position, skillTarget, targetID);
						break;
						
						case "wlf_dualBrand5":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_dualBrand(mTransform.position, skillTarget, 0));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_dualBrand", mTransform.position, skillTarget);
						break;
						
						case "wlf_twinResonance5":
							if(!targetCharacter || targetCharacter == this.gameObject || PlayerPrefs.GetInt("autoAimSkill",1)==0) skillTarget = mTransform.forward;
							StartCoroutine(RPC_twinResonance(mTransform.position, skillTarget, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_twinResonance", mTransform.position, skillTarget, targetID);
						break;
						
						case "sup_obsidianFang":
							StartCoroutine(RPC_obsidianFang(mTransform.position, mTransform.forward, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_obsidianFang", mTransform.position, mTransform.forward, targetID);
						break;
						
						// These "sup_" skills are plain calls, not coroutines, so their effects
						// run right away in this frame.
						case "sup_stunningGround":
							RPC_stunningGround(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_stunningGround", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_psalmOfEnergy":
							RPC_psalmOfEnergy(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_psalmOfEnergy", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_seaAegis":
							RPC_seaAegis(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_seaAegis", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_assassinate":
							StartCoroutine(RPC_assassinate(mTransform.position, mTransform.forward, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_assassinate", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_zephyrLore":
							RPC_zephyrLore(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_zephyrLore", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_mineWalker":
							StartCoroutine(RPC_mineWalker(mTransform.position, mTransform.forward, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_mineWalker", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_replenishment":
							RPC_replenishment(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_replenishment", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_elementalBound":
							RPC_elementalBound(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_elementalBound", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_divineChannel":
							StartCoroutine(RPC_divineChannel(mTransform.position, mTransform.forward, targetID));
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_divineChannel", mTransform.position, mTransform.forward, targetID);
						break;
						
						case "sup_astralShift":
							RPC_astralShift(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_astralShift", mTransform.position, mTransform.forward, targetID);
						break;

						case "sup_bloodCarnage":
							RPC_bloodCarnage(mTransform.position, mTransform.forward, targetID);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_bloodCarnage", mTransform.position, mTransform.forward, targetID);
						break;
						
					}
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Gives back a refused skill's cost after the same discounts used on payment: half SP, rounded
	/// up, with skill 404, and 80% MP, rounded up, with skill 414. SP costs are stored as negative
	/// numbers, so a refund only happens when skillSP &lt; 0. MP is refunded only when it is
	/// positive.
	/// </summary>
	public virtual void returnMPSP(string skillName)
	{
		int skillSP = SkillData.getSkillSP(skillName);
		int skillMP = SkillData.getSkillMP(skillName);
		if(mChar.hasSkill(404)) skillSP = Mathf.CeilToInt(0.5f*skillSP);
		if(mChar.hasSkill(414)) skillMP = Mathf.CeilToInt(0.8f*skillMP);
		if(skillSP < 0) mChar.sp = mChar.sp + Mathf.Abs(skillSP);
		if(skillMP > 0) mChar.mp = mChar.mp + skillMP;
	}

		
	public virtual void doNormalAttack(UnityScript.Lang.Array targetArray)
	{
		if(mChar.isMine) 
		{	
			// In this game mode the normal attack uses the item "f_wtb1", at most once per 1 s
			// "nAttack" timeout, and does no combo.
			if(Game.mGameCode == 967)
			{
				if(mChar.isTimeOut("nAttack") == 0)
				{
					useItem("f_wtb1");
					mChar.addTimeOut("nAttack",1);
				}
			}
			else
			{
				Vector3 targetPos = (Vector3)targetArray[0];
				Vector3 targetDir = Math.vFlat(targetPos-mTransform.position).normalized;
				GameObject targetEnemy = targetArray[1] as GameObject;
				
				if(mChar.actionState == "standby" || mChar.actionState == "run")
				{
					if(mChar.isTimeOut("nAttack") == 0)
					{
						// The first hit needs the "nAttack" timeout to be clear. The follow-up
						// hits do not check it.
						StartCoroutine(RPC_nAttack1(mTransform.position, targetDir, 0));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack1", mTransform.position, targetDir);
					}
				}
				else
				{
					if(mChar.actionState == "attack" && mChar.myCommand == "nAttack1")
					{
						if(mChar.hasSkill(101))
						{
							// Without skill 401, follow-up hits keep the current facing instead of
							// turning toward the clicked point. The same rule applies at each
							// later step.
							if(!mChar.hasSkill(401)) targetDir = mTransform.forward;

							// The second hit opens a window from 0.3 s to 0.8 s after the first
							// started. RPC_nAttack1 sets standby 0.8 s in, so a press after that
							// no longer counts as "attack"/"nAttack1".
							if(Time.time > (mChar.actionTime + 0.3f) && Time.time < (mChar.actionTime + 0.8f))
							{
								StartCoroutine(RPC_nAttack2(mTransform.position, targetDir, 0));
								if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack2", mTransform.position, targetDir);
							}
						}
					}
					else if(mChar.actionState == "attack" && mChar.myCommand == "nAttack2")
					{
						if(mChar.hasSkill(102))
						{
							if(!mChar.hasSkill(401)) targetDir = mTransform.forward;

							// The third hit must fall between 1.0 s and 1.44 s after the second
							// started, inside the 1.5 s before RPC_nAttack2 resets to standby.
							if(Time.time > mChar.actionTime + 1.0f && Time.time < mChar.actionTime + 1.44f)
							{
								StartCoroutine(RPC_nAttack3(mTransform.position, targetDir, 0));
								if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack3", mTransform.position, targetDir);
							}
						}
					}
					else if(mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
					{	

						if(mChar.hasSkill(103))
						{
							if(!mChar.hasSkill(401)) targetDir = mTransform.forward;

							if(Time.time > mChar.actionTime + 1.6f)
							{
								// Later combo steps may only fire after a minimum wait but have no
								// upper limit: once actionTime + 1.6 s has passed, a fourth hit
								// can start at any point while the state is still nAttack3.
								StartCoroutine(RPC_nAttack4(mTransform.position, targetDir, 0));
								if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack4", mTransform.position, targetDir);
							}
						}
					}
					else if(mChar.actionState == "attack" && mChar.myCommand == "nAttack4")
					{
						if(mChar.hasSkill(401))
						{
							if(Time.time > mChar.actionTime + 2.0f)
							{
								// The fifth hit needs 2.0 s after the first started; the fourth
								// keeps that actionTime and holds nAttack4 until 3.27 s.
								StartCoroutine(RPC_nAttack5(mTransform.position, targetDir, 0));
								if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack5", mTransform.position, targetDir);
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void doBeginCharge(UnityScript.Lang.Array targetArray)
	{
		if(mChar.isMine)
		{
			Vector3 targetPos = (Vector3)targetArray[0];
			Vector3 targetDir = Math.vFlat(targetPos-mTransform.position).normalized;
			GameObject targetEnemy = targetArray[1] as GameObject;
			
			if(mChar.actionState == "standby" || mChar.actionState == "run")
			{
				int lunarLv = mChar.getStatusLv("lunarEclipse");
				// A charge under lunarEclipse spends stamina to fire feralStrike at level
				// lunarLv*2. It needs at least lunarLv*2 SP even with skill 404, although then
				// only lunarLv is taken. For example, lv 3 needs 6 SP and costs 3 with 404, or 6
				// without it.
				if(mChar.hasSkill(373) && lunarLv > 0 && mChar.sp >= (lunarLv*2))
				{
					if(!mChar.hasSkill(404)) 
						mChar.sp = mChar.sp - (lunarLv*2);
					else
						mChar.sp = mChar.sp - lunarLv;
					StartCoroutine(RPC_feralStrike(mTransform.position, targetDir, 0, lunarLv*2));
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_feralStrike"+(lunarLv*2), mTransform.position, targetDir);
				}
				else if(mChar.hasSkill(111) && mChar.isTimeOut("cAttack") == 0 && mChar.actionTime + 1 <= Time.time)
				{
					StartCoroutine(RPC_cAttack1(mTransform.position, targetDir, 0));
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack1", mTransform.position, targetDir);
				}
			}
		}
	}
	
	public virtual void doReleaseCharge(UnityScript.Lang.Array targetArray)
	{
		if(mChar.isMine)
		{
			Vector3 targetPos = (Vector3)targetArray[0];
			// Unlike the other handlers, this direction is flattened but not normalized.
			Vector3 targetDir = Math.vFlat(targetPos-mTransform.position);
			GameObject targetEnemy = targetArray[1] as GameObject;
			
			if(mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
			{
				// A full charge needs 3 s of holding, and only counts when mGameType is above 4.
				// At 12 s with a skySlasher level it becomes skySlasher. A shorter hold, or a
				// lower game type, releases cAttack0.
				if(Game.mGameType > 4 && mChar.actionTime + 3.0f <= Time.time)
				{
					if(getSkySlasherLv() > 0 && mChar.actionTime + 12.0f <= Time.time)
					{
						StartCoroutine(RPC_skySlasher(mTransform.position, targetDir, 0));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_skySlasher", mTransform.position, targetDir);
					}
					else
					{
						StartCoroutine(RPC_cAttack2(mTransform.position, targetDir, 0));
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack2", mTransform.position, targetDir);
					}
				}
				else
				{
					StartCoroutine(RPC_cAttack0(mTransform.position, targetDir, 0));
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", mTransform.position, targetDir);
				}
			}
		}
	}
	
	
#if WOLF_REPEAT // a form of nAttack1 (Wolf.NormalAttacks.cs) that only plays the motion and the hit effect; nAttack1 is built
	public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Only the first hit snaps the position to the sender's mPos. Later hits use the local
		// position so the combo does not jump.
		mTransform.position = mPos;
		mTransform.forward = tDir;
		mChar.actionTime = Time.time;
		mChar.setState("attack", "nAttack1");
		mChar.RPC_playMotionAll("nAttack1", false, 0.1f);
		// This sets the state to go back to standby after 0.8 s, which is the time the second-hit
		// window in doNormalAttack depends on.
		mChar.setState("standby", 0.8f);
		yield return new WaitForSeconds(0.53f);
		
		yield return new WaitForSeconds(0.05f);
		// The hit lands 0.58 s in, after both waits.
		RPC_nAttack_hit(mPos, tDir, 0);
	}
#endif
	
#if WOLF_REPEAT // forms of nAttack2, nAttack3 (Wolf.NormalAttacks.cs) that only play the motion and the hit effect; those are built
	public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mTransform.forward = tDir;
		mChar.actionTime = Time.time;
		mChar.setState("attack", "nAttack2");
		mChar.RPC_playMotionAll("nAttack2", false, 0.1f);
		mChar.setState("standby", 1.5f);
		yield return new WaitForSeconds(0.3f);
		RPC_nAttack_hit(mTransform.position, tDir, 0);

		yield return new WaitForSeconds(0.1f);	
	}
	
	public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID)
	{	
		mTransform.forward = tDir;
		mChar.actionTime = Time.time;
		mChar.setState("attack", "nAttack3");
		mChar.RPC_playMotionAll("nAttack3", false, 0.1f);
		mChar.setState("standby", 1.24f);
		yield return new WaitForSeconds(0.1f);
		RPC_nAttack_hit(mTransform.position, tDir, 0);
	}
#endif

#if WOLF_REPEAT // a form of NAttack4Generator (Wolf.AttackGenerators.cs) that only plays the motion and the hit effect; the generator is built
	public virtual IEnumerator RPC_nAttack4(Vector3 mPos, Vector3 tDir, int tID)
	{
		mTransform.forward = tDir;
		mChar.actionTime = Time.time;
		mChar.setState("attack", "nAttack4");
		mChar.RPC_playMotionAll("nAttack4", false, 0.1f);
		mChar.setState("standby", 1.34f);
		yield return new WaitForSeconds(0.1f);
		RPC_nAttack_hit(mTransform.position, tDir, 0);	
	}
#endif
	
	public virtual IEnumerator RPC_nAttack5(Vector3 mPos, Vector3 tDir, int tID)
	{
		mTransform.forward = tDir;
		mChar.actionTime = Time.time;
		mChar.setState("attack", "nAttack5");

		// The animation plays at 1.5x speed. Its standby timer of 1.84 s is not scaled to match.
		animation["nAttack5"].speed =  1.5f;
		mChar.RPC_playMotionAll("nAttack5", false, 0.1f);
		mChar.setState("standby", 1.84f);
		yield return new WaitForSeconds(0.1f);
		RPC_nAttack_hit(mTransform.position, tDir, 0);
	}
	
	public virtual void RPC_nAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if(nAttack_hit) Instantiate(nAttack_hit, hitPos, mTransform.rotation);
		
		// The hit sound is limited to once every 0.2 s, so several hits landing together give one
		// sound, while the effect still spawns for each hit.
		if(hitSoundTime < Time.time)
		{
			hitSoundTime = Time.time + 0.2f;
			if(nAttack_hitFx) audio.PlayOneShot(nAttack_hitFx);
			else Debug.LogError("Missing nAttack_hitFx sounds");
		}
	}
	
	/// <summary>
	/// Returns false when the bonus art fired, which tells the caller to skip its usual path, and
	/// true otherwise. The level is how many of skills 131–134 are held in order, stopping at the
	/// first one missing. The chance is lckAdjust(lv*6) percent, for example a base of 18 at lv 3.
	/// Non-owners always return true.
	/// </summary>
	public virtual bool getDoubleArt()
	{
		if(mChar.isMine)
		{
			int lv;
			if(!mChar.hasSkill(131)) lv = 0;
			else if(!mChar.hasSkill(132)) lv = 1;
			else if(!mChar.hasSkill(133)) lv = 2;
			else if(!mChar.hasSkill(134)) lv = 3;
			else lv = 4;
			if(lv > 0 && UnityEngine.Random.Range(0, 100) < mChar.lckAdjust(lv*6))
			{
				StartCoroutine(RPC_doubleArt(mTransform.position, mTransform.forward, 0));
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_doubleArt",mTransform.position, mTransform.forward);
				return false;
			}
			else
				return true;
		}
		else return true;
	}
	
	public virtual IEnumerator RPC_doubleArt(Vector3 hitPos, Vector3 tDir, int tID)
	{
		Instantiate(mChar.doubleArt_fx, mTransform.position, mTransform.rotation);
		yield return null;
	}
	
	
}
