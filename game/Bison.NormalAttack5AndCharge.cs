using UnityEngine;
using System;
using System.Collections;

public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// Fifth combo strike. Every stage after a wait re-checks actionState, so any other action that
	/// changes it cancels the remaining stages.
	/// </summary>
	IEnumerator nAttack5() {
		if (mChar.myCommand == "nAttack3") {
			mChar.actionState = "attack";
			mChar.myCommand = "nAttack5";
			// actionTime is when the previous action started, so this waits until 2.2 s after that
			// start. When following nAttack3 it fires 0.5 s sooner than the 2.7 s used from any
			// other command.
			yield return new WaitForSeconds(mChar.actionTime - Time.time + 2.2f);
		} else {
			mChar.actionState = "attack";
			mChar.myCommand = "nAttack5";
			yield return new WaitForSeconds(mChar.actionTime - Time.time + 2.7f);
		}
		if (mChar.actionState == "attack") {
			PlayAnimation("nAttack5",0.3f);
			animation.wrapMode = WrapMode.Once;
			mChar.addTimeOut("nAttack",1.5f);
			yield return new WaitForSeconds(0.3f);
		}
		if (mChar.actionState == "attack") {
			if (PlayerPrefs.GetInt("pvoice",1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)) {
				if(!nAttack5Voice) { nAttack5Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack5",typeof(AudioClip)); }
				if(nAttack5Voice) { audio.PlayOneShot(nAttack5Voice,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find nAttack5 voice"); }
			}
			if (mChar.isMine && mChar.weapon == "w_bsn59") {
				// Only for weapon w_bsn59. It sends a 1-damage hit whose vector points from the
				// enemy toward the hero, scaled to 5, before the real damage lands.
				UnityScript.Lang.Array areaEnemies = Damage.FindAreaTarget(transform.position,6.0f,3.0f,130816-(1 << gameObject.layer));
				foreach (GameObject obj in areaEnemies) {
					CharacterControl cTemp = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
					cTemp.RPC_AddDamage(1,-1,0,0,(transform.position-obj.transform.position).normalized*5.0f,mChar.ActorNr);
				}
			}
			yield return new WaitForSeconds(0.20f);
		}
		if (mChar.actionState == "attack") {
			mChar.moveSpeed = 5.0f;
			int damage = 0;
			int brutelv = getBruteStrengthLv();
			int over = getOverPride();
			int baselv = mChar.getStatusLv("berserkerRush");
			int colossalLv = getColossalWeaponLv();
			UnityScript.Lang.Array secondTarget = null;
			int nowDmg = 0;
			if (mChar.isMine) {
				// 130816 with this object's own layer bit removed, so the hero's own layer is
				// never searched.
				int raycastLayer = 130816-(1 << gameObject.layer);
				UnityScript.Lang.Array areaEnemies = Damage.FindAreaTarget(transform.position,5.0f*mChar.rangeMod,3.0f*mChar.rangeMod,raycastLayer);
				// Example: atk 1000 with brutelv 5 gives floor(0.50*1000) = 500. w_bsn59 then cuts
				// it to floor(0.75*500) = 375.
				int damageMod = Mathf.FloorToInt((0.40f + (float)brutelv*0.02f)*mChar.atk);
				if (mChar.weapon == "w_bsn59") damageMod = Mathf.FloorToInt(0.75f*damageMod);
				foreach (GameObject obj in areaEnemies) {
					nowDmg = mChar.hit(4,obj,getCritPlus(damageMod),over,over*10,0.5f*(obj.transform.position-transform.position).normalized);
					if (nowDmg > 0) {
						RPC_nAttack_hit(obj.transform.position+Vector3.up*1.5f,transform.forward,0);
						ActionEvent("RPC_nAttack_hit",obj.transform.position+Vector3.up*1.5f,transform.forward,0);
						StartCoroutine(onNormalAttackHit(obj));
						// Only the highest single hit is kept. Healing and the second-target bonus
						// below scale from that value, not from the total.
						if (nowDmg > damage) damage = nowDmg;
					}
				}
				// on attack hit event
				if (damage > 0) {
					// In this stage sp goes up once per swing that lands. The later stage adds it
					// once per enemy hit.
					mChar.sp = mChar.sp + 1;
					if (over != 0) onOverPride();
					if (baselv > 0) {
						// Heal is (4% per level + 4%) of the best hit, capped at 8 per level.
						// Example: baselv 2 with damage 300 gives min(36, 16) = 16.
						int healAmount = Mathf.CeilToInt(Mathf.Min((0.04f*baselv+0.04f)*damage,(float)(8*baselv)));
						// The first argument is 250 plus the level, so each level uses a different
						// value.
						mChar.RPC_AddHeal(250+baselv,healAmount,0,0,0,0,mChar.ActorNr);
					}
					if (colossalLv > 0) {
						// The wider box sits one unit ahead. Enemies already in the main area are
						// skipped, so only outer enemies take 20% per level of the best hit.
						secondTarget = Damage.FindAreaTarget(transform.position+transform.forward,8.0f,6.0f,raycastLayer);
						foreach (GameObject obj in secondTarget) {
							bool chk = false;
							foreach (GameObject obj2 in areaEnemies) {
								if (obj2 == obj) chk = true;
							}
							if (!chk) {
								CharacterControl cTemp = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
								if (cTemp && cTemp.hp > 0) cTemp.RPC_AddEffectDamage(1,Mathf.CeilToInt(0.2f*colossalLv*damage),0,0,Vector3.zero,0);
							}
						}
					}
				}
			}
			yield return new WaitForSeconds(0.30f);
		}
		if (mChar.actionState == "attack") {
			mChar.moveSpeed = 0.0f;
			if (mChar.isMine) {
				int brutelv = getBruteStrengthLv();
				int over = getOverPride();
				int baselv = mChar.getStatusLv("berserkerRush");
				int colossalLv = getColossalWeaponLv();
				int damage = 0;
				int nowDmg = 0;
				UnityScript.Lang.Array secondTarget = null;
				// Adding 2 and 4 sets bits 1 and 2, which are outside 130816. The final slam can
				// therefore also reach objects on those two layers.
				int raycastLayer = 130816-(1 << gameObject.layer) + 2 + 4;
				UnityScript.Lang.Array areaEnemies = Damage.FindAreaTarget(transform.position,6.0f*mChar.rangeMod,3.0f*mChar.rangeMod,raycastLayer);
				int damageMod = Mathf.FloorToInt((0.50f + (float)brutelv*0.025f)*mChar.atk);
				if (mChar.weapon == "w_bsn59") damageMod = Mathf.FloorToInt(0.75f*damageMod);
				foreach (GameObject obj in areaEnemies) {
					// Hit type 99 uses 1+over where the earlier stage passed over, so this strike
					// counts one higher.
					nowDmg = mChar.hit(99,obj,getCritPlus(damageMod),1+over,over*10,0.5f*(obj.transform.position-transform.position).normalized);
					if (nowDmg > 0) {
						RPC_nAttack_hit(obj.transform.position+Vector3.up*1.5f,transform.forward,0);
						ActionEvent("RPC_nAttack_hit",obj.transform.position+Vector3.up*1.5f,transform.forward,0);
						StartCoroutine(onNormalAttackHit(obj));
						mChar.sp = mChar.sp + 1;
						if (nowDmg > damage) damage = nowDmg;
					}
				}
				// on attack hit event
				if (damage > 0) {
					if (over != 0) onOverPride();
					if (baselv > 0) {
						int healAmount = Mathf.CeilToInt(Mathf.Min((0.04f*baselv+0.04f)*damage,(float)(8*baselv)));
						mChar.RPC_AddHeal(250+baselv,healAmount,0,0,0,0,mChar.ActorNr);
					}
					if (colossalLv > 0) {
						secondTarget = Damage.FindAreaTarget(transform.position+transform.forward,8.0f,6.0f,raycastLayer);
						foreach (GameObject obj in secondTarget) {
							bool chk = false;
							foreach (GameObject obj2 in areaEnemies) {
								if (obj2 == obj) chk = true;
							}
							if (!chk) {
								CharacterControl cTemp = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
								if (cTemp && cTemp.hp > 0) cTemp.RPC_AddEffectDamage(1,Mathf.CeilToInt(0.2f*colossalLv*damage),0,0,Vector3.zero,0);
							}
						}
					}
					if (isHammer()) audio.PlayOneShot(hammer_hitFx1,1.0f);
					else audio.PlayOneShot(axe_hitFx1,1.0f);
				}
			}
			yield return new WaitForSeconds(0.50f);
		}
		// Returns to standby only if no newer command has replaced nAttack5. Remote copies snap
		// their interpolation targets to the current pose so they don't drift back.
		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack5") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// Charge opening. The position and facing from the caller are applied first so every client
	/// starts from the same pose.
	/// </summary>
	IEnumerator cAttack1(Vector3 mPos,Vector3 tDir) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack1";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		// vFlat keeps the look target level, so the hero only turns around the vertical axis.
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cAttack1",0.0f);
		animation.wrapMode = WrapMode.Once;
		mChar.removeStatus("holdCharge");
		if (PlayerPrefs.GetInt("pvoice",1) != 0) {
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)) {
				if (mChar.hasSkill(113)) {
					if (UnityEngine.Random.Range(0,2) == 1) {
						if(!holdCharge1Voice) { holdCharge1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/holdCharge1",typeof(AudioClip)); }
						if(holdCharge1Voice) { audio.PlayOneShot(holdCharge1Voice,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find holdCharge1 voice"); }
					} else {
						if(!holdCharge2Voice) { holdCharge2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/holdCharge2",typeof(AudioClip)); }
						if(holdCharge2Voice) { audio.PlayOneShot(holdCharge2Voice,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find holdCharge2 voice"); }
					}
				} else {
					if (UnityEngine.Random.Range(0,2) == 1) {
						if(!cAttack1Voice) { cAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack1",typeof(AudioClip)); }
						if(cAttack1Voice) { audio.PlayOneShot(cAttack1Voice,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack1 voice"); }
					} else {
						if(!cAttack2Voice) { cAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2",typeof(AudioClip)); }
						if(cAttack2Voice) { audio.PlayOneShot(cAttack2Voice,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2 voice"); }
					}
				}
			}
		}
		yield return new WaitForSeconds(0.80f);
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
			PlayAnimation("cAttack2",0.20f);
			animation.wrapMode = WrapMode.Loop;
		}
		yield return new WaitForSeconds(1.20f);
		// The dust and ring effects spawn only when mGameType is above 4, after a total of 2.0 s
		// if the charge is still running.
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1" && Game.mGameType > 4) { // rpc effects
			if(!cAttack1DustPrefab) { cAttack1DustPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/cAttack1_dust",typeof(GameObject)); }
			if(cAttack1DustPrefab) { mChar.createEffect(cAttack1DustPrefab,transform.position+new Vector3(0.0f,0.15f,0.0f),transform.rotation); } else { Debug.LogError("Cannot find cAttack1_dust"); }
			if (getSolidChangeLv() > 0) {
				if(!solidChargeRingPrefab) {solidChargeRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/solidCharge_ring",typeof(GameObject));}
				if(solidChargeRingPrefab) { mChar.createEffect(solidChargeRingPrefab,transform.position,transform.rotation); } else { Debug.LogError("Cannot find solidCharge_ring"); }
			}
		}
	}
	
#if BISON_HELD_CHARGE_VARIANT
	// Left out of the build: a second form of the cAttack2 coroutine. RPC_cAttack2 (Bison.SkillCommands.cs) runs
	// the spinning form, CAttack2Generator in Bison.ChargeRageSlamTrample.cs; this held form reads members that no piece holds
	// (chargeCount, actionStep, rTime, maxHp, curseList, Status, getHammerMasteryLv, ...).
	/// <summary>
	/// Held charge attack. mChargeCount is this charge's id; each stage stops as soon as
	/// mChar.chargeCount moves on, so an older coroutine never touches a newer charge.
	/// </summary>
	IEnumerator cAttack2(Vector3 mPos,Vector3 tDir,int mChargeCount)
	{
		int raycastLayer, i, k, l, m;
		float j;
		float holdDamage = 0.0f;
		bool fxSet = false;
		bool swingFx, swingFx2;
		bool checkHead;
		UnityScript.Lang.Array areaEnemies;
		UnityScript.Lang.Array nowEnemies;
		UnityScript.Lang.Array actualEnemies = null;
		CharacterControl cTemp;
		float[] afterArray = new float[]{3.0f,3.5f,4.0f,4.5f,5.0f,5.5f};
		float aftTime;
		mChar.removeStatus("holdCharge");
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack2";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		m = getExtendedStaminaLv();
		// afterArray is indexed by level minus one, so m must be between 1 and 6. The longer hold
		// windows apply only below 30% hp; otherwise the window is 3.0 s scaled by rTime.
		if (m > 0 && mChar.hp < mChar.maxHp*0.3f) aftTime = Time.time + mChar.rTime(afterArray[m-1]); else aftTime = Time.time + mChar.rTime(3.0f);
		PlayAnimation("cAttack2Delay",-0.1f);
		if (PlayerPrefs.GetInt("pvoice",1) != 0) {
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)) {
				// Range(0,4) returns 0 to 3. On 0 no delay voice plays.
				int rand_vc = UnityEngine.Random.Range(0,4);
				if (rand_vc == 1) {
					if(!audioClip_9) { audioClip_9 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2Delay1",typeof(AudioClip)); }
					if(audioClip_9) { audio.PlayOneShot(audioClip_9,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2Delay1 voice"); }
				} else if (rand_vc == 2) {
					if(!audioClip_10) { audioClip_10 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2Delay2",typeof(AudioClip)); }
					if(audioClip_10) { audio.PlayOneShot(audioClip_10,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2Delay2 voice"); }
				} else if (rand_vc == 3) {
					if(!audioClip_11) { audioClip_11 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2Delay3",typeof(AudioClip)); }
					if(audioClip_11) { audio.PlayOneShot(audioClip_11,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2Delay3 voice"); }
				}
			}
		}
		// delay part
		while (Time.time < aftTime) {
			if (mChar.actionState != "attack" || mChar.myCommand != "cAttack2") break;
			if (mChargeCount != mChar.chargeCount) break;
			// holdDamage grows at 1.77 per second and stops once it reaches 1.0, which takes about
			// 0.56 s of holding.
			if (holdDamage < 1.0f) holdDamage = holdDamage + Time.deltaTime*1.77f;
			// A charge count of 1 releases into walking instead of attacking.
			if (mChargeCount == 1) {
				mChar.actionState = "attackToWalk";
				mChar.actionStep = 0.0f;
				mChar.myCommand = "none";
			}
			yield return 0;
		}
		// attack part
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack2" && mChargeCount == mChar.chargeCount) {
			PlayAnimation("cAttack2",0.0f);
			animation.wrapMode = WrapMode.ClampForever;
			// The default here is 2, not the 1 used elsewhere, and only exactly 2 plays these
			// lines.
			if (PlayerPrefs.GetInt("pvoice",2) == 2) {
				if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)) {
					if (UnityEngine.Random.Range(0,2) == 1) {
						if(!audioClip_12) { audioClip_12 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2_1",typeof(AudioClip)); }
						if(audioClip_12) { audio.PlayOneShot(audioClip_12,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2_1 voice"); }
					} else {
						if(!audioClip_13) { audioClip_13 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cAttack2_2",typeof(AudioClip)); }
						if(audioClip_13) { audio.PlayOneShot(audioClip_13,mChar.isMine ? 1.0f : 0.75f); } else { Debug.LogError("Cannot find cAttack2_2 voice"); }
					}
				}
			}
			// search target
			raycastLayer = 130816-(1 << gameObject.layer) + 2 + 4;
			l = getSolidChangeLv();
			float areaRangeMod = 1.0f;
			bool interrupted = false;
			// The owner ticks from 0 to holdDamage-0.2 in steps of 0.1. For example, full charge
			// gives about 9 ticks. Remote clients loop until the state or charge changes.
			for (j=0.0f;j<=holdDamage-0.20f || !mChar.isMine;j=j+0.1f)
			{
				if (mChar.actionState != "attack" || mChar.myCommand != "cAttack2" || interrupted) break;
				if (mChargeCount != mChar.chargeCount) { interrupted = true; break; }
				areaEnemies = Damage.FindAreaTarget(transform.position,9.0f*areaRangeMod * mChar.rangeMod,6.0f*areaRangeMod * mChar.rangeMod,raycastLayer);
				// Shifts the hit area 0.8 forward for these two weapons, or with mighty strength
				// at full charge after the fourth tick.
				if ((getMightyStrengthLv() > 0 && holdDamage >= 0.99f && j > 0.75f) || mChar.weapon == "w_bsn59" || mChar.weapon == "w_bsn61") {
					areaEnemies = Damage.FindAreaTarget(transform.position+0.8f*transform.forward,9.0f* areaRangeMod*mChar.rangeMod,6.0f* areaRangeMod*mChar.rangeMod,raycastLayer);
				}
				if (mChar.isMine) { // hit for my character
					// Base is 55% of atk, raised 25% per hammer mastery level, then multiplied by
					// (1 + 1.72*holdDamage). At full charge that is about 2.72 times.
					k = mChar.hit(6,areaEnemies,getCritPlus(Mathf.CeilToInt(0.55f*(1.0f + 0.25f*getHammerMasteryLv())*mChar.atk*(1.0f + 1.72f*holdDamage))),getOverPride(),getOverPride()*10,transform.forward);
					if (k > 0) { // I hit an enemy
						// The hit sound plays once per charge, not once per tick.
						if (!fxSet) {
							fxSet = true;
							if (isHammer()) audio.PlayOneShot(hammer_hitFx2,1.0f);
							else audio.PlayOneShot(axe_hitFx2,1.0f);
						}
						GameObject nowChar;
						checkHead = false;
						for (i=0;i<areaEnemies.length;i++) {
							nowChar = (GameObject)areaEnemies[i];
							if(nowChar) {
								RPC_nAttack_hit(nowChar.transform.position + 1.5f * Vector3.up,transform.forward,2);
								ActionEvent("RPC_nAttack_hit",nowChar.transform.position+1.5f*Vector3.up,transform.forward,2);
								StartCoroutine(onNormalAttackHit(nowChar));
								// hammerMastery is added at most once per tick, on the first
								// target named _head.
								if (mChar.hasSkill(13) && nowChar.name == "_head" && !checkHead) { checkHead = true; mChar.addStatus(new Status("hammerMastery"),0); }
							}
						}
						mChar.sp = mChar.sp + 1;
						if (getOverPride() != 0) onOverPride();
						nowEnemies = areaEnemies;
						if (getDangerousWeaponLv() > 0) { // dangerous weapon
							for (i=0;i<nowEnemies.length;i++) {
								nowChar = (GameObject)nowEnemies[i];
								if(nowChar) {
									cTemp = (CharacterControl)nowChar.GetComponent(typeof(CharacterControl));
									// Extra damage applies only to living targets at or below 18%
									// of this tick's damage, and only when getHpPerOne of their
									// maxHp is at least 18.
									if (cTemp && cTemp.hp > 0 && cTemp.hp <= Mathf.CeilToInt(0.18f*k) && Math.getHpPerOne(cTemp.maxHp) >= 18) {
										cTemp.RPC_AddEffectDamage(1,Mathf.CeilToInt(Math.getHpPerOne(cTemp.maxHp)*17.5f),0,0,Vector3.zero,0);
									}
								}
							}
						}
						if (getPerfectionLv() > 0) { // perfection
							for (i=0;i<nowEnemies.length;i++) {
								nowChar = (GameObject)nowEnemies[i];
								if(nowChar) {
									actualEnemies = Damage.FindAreaTarget(nowChar.transform.position,16.0f,16.0f,raycastLayer);
									foreach (GameObject nowChar2 in actualEnemies) {
										cTemp = (CharacterControl)nowChar2.GetComponent(typeof(CharacterControl));
										// Only targets with no curses within 16 units of each hit
										// enemy take this damage. One target can be counted again
										// for each nearby hit enemy.
										if (cTemp && cTemp.hp > 0 && cTemp.curseList.Count == 0) {
											cTemp.RPC_AddEffectDamage(1,mChar.hit(7,nowChar,(1+getPerfectionLv())*50,0,0),0,0,Vector3.zero,0);
										}
									}
								}
							}
						}
					}
				} else { // hit for other clients
					// Remote copies call hit type 2 with zero damage, which keeps their local hit
					// handling in step.
					mChar.hit(2,areaEnemies,0,0,0,Vector3.zero);
				} // end if is mine
				yield return new WaitForSeconds(0.05f);
				if (mChar.actionState != "attack" || mChar.myCommand != "cAttack2") break;
				if (mChargeCount != mChar.chargeCount) break;
				// The area shrinks 1.4% per tick while actionStep is below 11, then grows 4% per
				// tick.
				if (mChar.actionStep < 11.0f) { areaRangeMod = areaRangeMod - 0.014f; }
				else { areaRangeMod = areaRangeMod + 0.04f; }
			} // end for
			swingFx = false;
			swingFx2 = false;
			// part 2
			while (Time.time < mChar.actionTime + 3.0f) {
				if (mChar.actionState != "attack" || mChar.myCommand != "cAttack2") break;
				if (mChargeCount != mChar.chargeCount) break;
				if (mChar.isMine) { // hit for my character
					if (getRockingChairLv() > 0 && !swingFx && Time.time > mChar.actionTime + 0.9f) {
						swingFx = true;
						areaEnemies = Damage.FindAreaTarget(transform.position,3.0f*(1.0f+0.4f*getRockingChairLv()),3.0f,raycastLayer);
						RPC_nAttack_hit(transform.position+0.7f*transform.forward+0.5f*Vector3.up,transform.forward,2);
							ActionEvent("RPC_nAttack_hit",transform.position+0.7f*transform.forward+0.5f*Vector3.up,transform.forward,2);
						foreach (GameObject nowChar in areaEnemies) {
							StartCoroutine(onNormalAttackHit(nowChar));
						}
					}
					if (getHammerMasteryLv() > 0 && !swingFx2 && Time.time > mChar.actionTime + 2.2) {
						swingFx2 = true;
						areaEnemies = Damage.FindAreaTarget(transform.position+0.8f*transform.forward,9.0f,6.0f,raycastLayer);
						RPC_nAttack_hit(transform.position+0.7f*transform.forward+0.5f*Vector3.up,transform.forward,2);
							ActionEvent("RPC_nAttack_hit",transform.position+0.7f*transform.forward+0.5f*Vector3.up,transform.forward,2);
						foreach (GameObject nowChar in areaEnemies) {
							StartCoroutine(onNormalAttackHit(nowChar));
						}
					}
				}
				yield return 0;
			}
			if (mChargeCount == mChar.chargeCount) {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine) {
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
				yield return new WaitForSeconds(0.50f);
			}
		} else if (mChargeCount == mChar.chargeCount) {
			mChar.actionTime = Time.time - 3.0f;
			yield return new WaitForSeconds(0.50f);
		}
	}
#endif
}
