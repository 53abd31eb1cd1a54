/*
 * Applies each status effect on this character at half-second ticks. It first checks two cases: a
 * dead character loses every status, and a transformed character without a transformer loses its
 * form statuses. Otherwise each entry in mStatusList takes one of two paths. If its expiry time is
 * still ahead, it runs its periodic effect by sType. If not, it runs its end effect and is
 * removed. Networked changes such as damage, heals, status changes and RPC effects are sent only
 * when isMine, while emoticons, loaded effects and some stat changes run on every copy. Loaded
 * effect prefabs are cached in reservedObjectA to E.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class CharacterControl : MonoBehaviour{
	
	/// <summary>
	/// Runs at most once per 0.5 s; every interval test below counts half-second ticks, so
	/// 2*reservedTimeA is a tick count (e.g. Math.mod(2*reservedTimeA,8)==0 fires every 4 s).
	/// </summary>
	public virtual void StatusUpdate(){
		// reservedTimeA becomes the tick time shared by every status in this pass; the expiry test
		// compares sTime against it, not Time.time.
		if(reservedTimeA > Time.time-0.5F){return;}
		// Recording the tick here keeps the next pass at least 0.5 s away, and every interval test
		// below reads this single value.
		reservedTimeA = Time.time;
		// Dead characters clear all statuses and return, so no periodic damage or end effect fires
		// after death.
		if(actionState == "dead"){removeAllStatus();return;}
		// If the character is transformed but has no transformer, the three form statuses are
		// dropped and the pass ends early; the rest of the list is handled on a later tick.
		if(isTransform && !mTransformer){
			removeStatus("mount");
			removeStatus("transform");
			removeStatus("mimic");
			return;
		}
		
		// Holds the status level (sLv); most of the amounts below are multiples of it.
		int mDummyA;
		
		foreach(statusClass mB in mStatusList){
			mDummyA = mB.sLv;
			int tID = mB.sID;
			// sTime is an absolute expiry time: while it is ahead of the tick the periodic branch
			// runs, and once reached the end-effect branch runs instead.
			if(mB.sTime > reservedTimeA){
			//Periodic Status Effects
			string tSType = mB.sType;
			if(tSType == "holyWolf"){
				//Heal Player 10% every 8 seconds
				if(hp > 0 && Math.mod(2*(mB.sTime-reservedTimeA),16) == 0 &&  isMine){
					RPC_AddHeal( 1, Mathf.FloorToInt(0.1F*hp), Mathf.FloorToInt(0.1F*mp), Mathf.FloorToInt(0.1F*sp),0,0,tID);
				}
			}else if(tSType == "afterShock"){
				//Damage player every 3 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,6) == 3 && isMine == true ){
					RPC_AddDamage(220, 0, mDummyA, 0, Vector3.zero, ActorNr);
				}
			}else if(tSType == "ashura"){
				// There is no interval test, so sp rises on every tick; level 3 adds 15 per half
				// second, clamped to 0..100, unless provoke is present.
				if(hp > 0 && isMine && !hasStatus("provoke")){sp = Mathf.Clamp(sp + (5*mDummyA), 0, 100);}
			}else if(tSType == "rejuvenate"){
				//Heal Player every 4 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA, 8) == 1){
					// Example: level 2 with mhp 1000 gives 12 + 6 + floor(8.0) = 26 hp.
					if(isMine)RPC_AddHeal(1,(6*mDummyA)+6+Mathf.FloorToInt(0.004F*mDummyA*mhp),0,0,0,0,tID);
					// The prefab is loaded once and kept in reservedObjectA; the visual plays on
					// every copy, while only the owner sends the heal.
					if(!reservedObjectA){reservedObjectA = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/rejuvenate_hit", typeof(GameObject));}
					if(reservedObjectA){
						createEffect(reservedObjectA, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find rejuvenate_hit effect");
					}
				}
			}else if(tSType == "gobble"){
				// For gobble, tID is an actor number looked up in PhotonClient.ActorNrList. That
				// actor is healed if its original layer matches this layer; otherwise it is
				// damaged after its defAdjust. Both amounts are 5% of this character's mhp, so mhp
				// 2000 gives 100.
				if(isMine && hasSkill(432) && Math.mod(2*reservedTimeA,10) == 1){
					GameObject mDummyObj4 = (GameObject)PhotonClient.ActorNrList[tID];
					if(mDummyObj4){
						CharacterControl mDummyCtrl = mDummyObj4.GetComponent<CharacterControl>();
						if(mDummyCtrl){
							if(gameObject.layer == mDummyCtrl.mOriginalLayer){
								mDummyCtrl.RPC_AddHeal(342, (int)(0.05F*mhp),0,0,0,0,ActorNr);
							}else{
								mDummyCtrl.RPC_AddDamage(342, mDummyCtrl.defAdjust((int)(0.05F*mhp)),0,0,Vector3.zero,ActorNr);
							}
						}
					}
				}
			}else if(tSType == "swallow"){
				GameObject mDummyObj3 = (GameObject)PhotonClient.ActorNrList[tID];
				if(mDummyObj3){
					// On every tick, each copy moves this character onto the swallower. The owner
					// ends swallow when the swallower is dead, ko or missing, and otherwise forces
					// actionState to "swallow".
					transform.position = mDummyObj3.transform.position;
					if(isMine){
						CharacterControl mSwallowCtrl = mDummyObj3.GetComponent<CharacterControl>();
						if(mSwallowCtrl.actionState == "dead" || mSwallowCtrl.actionState == "ko"){
							RPC_RemoveStatus("swallow");
						}else{
							if(actionState != "dead"){actionState = "swallow";}
						}
					}
				}else{
					if(isMine){
						RPC_RemoveStatus("swallow");
					}
				}
			}else if(tSType == "disarm"){
				// The emoticon repeats every 6 ticks (3 s) on every copy; tent and sleep follow
				// the same rule.
				if(Math.mod(2*reservedTimeA,6) == 3){doEmoticon("emo_disarm");}
			}else if(tSType == "bleed"){
				//Damage the player every second while running.
				if(hp > 0 && actionState == "run" && Math.mod(2*reservedTimeA,2) == 0){
					if(!reservedObjectC){reservedObjectC = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/bleed", typeof(GameObject));}
					if(reservedObjectC){
						createEffect(reservedObjectC, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find bleed effect");
					}
					if(isMine){RPC_AddEffectDamage(  1, 5*mDummyA, 0,  0, Vector3.zero, tID);}
					// The mp and sp drain is applied locally on each copy, not through an RPC;
					// level 2 removes 6 mp and 2 sp per second of running.
					mp = Mathf.Clamp(mp - (3*mDummyA),0,mmp);
					sp = Mathf.Clamp(sp - (mDummyA),0,100);
				}
			}else if(tSType == "poison"){
				//Damage the player every 4 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,8) == 0 && isMine == true ){
					// Level 3 poison deals 29 every 4 s.
					RPC_AddEffectDamage(  1, (10*mDummyA)-1, 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "rust"){
				//Damage the player every 4 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,8) == 0 && isMine == true ){
					RPC_AddEffectDamage(  1, 15*mDummyA, 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "tent"){
				if(Math.mod(2*reservedTimeA,6) == 3){doEmoticon("emo_zzz");}
			}else if(tSType == "burn"){
				//Damage the player every 1 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,2) == 0 && isMine == true ){
					// The first argument changes with level (220 + level), while the damage is 4
					// per level every second.
					RPC_AddEffectDamage(220+mDummyA, 4*mDummyA, 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "sleep"){
				if(Math.mod(2*reservedTimeA,6) == 3){doEmoticon("emo_zzz");}
			}else if(tSType == "lightBind"){
				//Damage the player every second
				if(hp > 0 && Math.mod(2*(mB.sTime-reservedTimeA),2) == 0 && isMine == true ){
					RPC_AddEffectDamage(300+mDummyA, 6*mDummyA, 0, 0, Vector3.zero, tID);
				}
			}else if(tSType == "illuminate"){
				//Heal player every 3 seconds.
				if(hp > 0 && Math.mod(2*(mB.sTime-reservedTimeA), 6) == 0){
					if(isMine){RPC_AddHeal(1,4*mDummyA,mDummyA,mDummyA,0,0,tID);}
					if(!reservedObjectB){reservedObjectB = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/illuminate_hit", typeof(GameObject));}
					if(reservedObjectB){
						createEffect(reservedObjectB, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find illuminate effect");
					}
				}
			}else if(tSType == "phantomBane"){
				//Damage player every 2 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,4) == 1){
					if(isMine)RPC_AddEffectDamage(200+mDummyA, 6*mDummyA+3, 0,  0, Vector3.zero, tID);
					if(!reservedObjectD){reservedObjectD = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/phantomBane_hit", typeof(GameObject));}
					if(reservedObjectD){
						createEffect(reservedObjectD, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find phantomBane effect");
					}
				}
			}else if(tSType == "corruption"){
				//Damage Player and reduce sp while attacking
				if(hp > 0 && actionState == "attack" && mB.sValue == 0){
					if(isMine){RPC_AddEffectDamage(1, 15+(mDummyA*15), 0,  0, Vector3.zero, tID);}
					sp = Mathf.Clamp(sp - (5*mDummyA), 0, 100);
					if(!reservedObjectE){reservedObjectE = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/corruption_hit", typeof(GameObject));}
					if(reservedObjectE){
						createEffect(reservedObjectE, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find corruption effect");
					}
					mB.sValue = 1;
				}else if(actionState != "attack" && mB.sValue == 1){
					mB.sValue = 0;
				}
			}else if(tSType == "charm"){
				// The remaining time is not doubled here, so the modulus counts seconds rather
				// than ticks.
				if(Math.mod(mB.sTime-reservedTimeA,6) == 3){doEmoticon("emo_heart");}
			}else if(tSType == "nightmare"){
				// Every 4 ticks from expiry, this shows panic and deals 22 per level plus 22;
				// level 2 deals 66.
				if(Math.mod(2*(mB.sTime-reservedTimeA),4) == 3){
					doEmoticon("emo_panic");
					if(isMine)RPC_AddDamage(242+mDummyA, 22*mDummyA+22, 0, 0, Vector3.zero, tID);
				}
			}else if(tSType == "chiroptophobia"){
				//Damage player every 1.5 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA, 3) == 1 && isMine){
					RPC_AddEffectDamage(422, (7*mDummyA)+7, 0,  0, Vector3.zero, tID);
					if((!hasStatus("blind")) && (!hasStatus("confuse"))){
						RPC_RemoveStatus("chiroptophobia");
					}else{
						GameObject mDummyObj5 = (GameObject)PhotonClient.ActorNrList[tID];
						if(!mDummyObj5){
							RPC_RemoveStatus("chiroptophobia");
						}else{
							Vector3 vOriginDif = Math.vFlat(mDummyObj5.transform.position - mTransform.position);
							if(vOriginDif.sqrMagnitude > 169.0F){
								RPC_RemoveStatus("chiroptophobia");
							}
						}
					}
				}
			}else if(tSType == "darkStalker"){
				//Damage player every 4.5 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,9) == 3 && isMine){
					// The damage is 30% of cha, floored; cha 250 gives 75.
					RPC_AddEffectDamage(432, Mathf.FloorToInt(0.3F*cha), 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "nemesisLarva"){
				//Damage player every 5 seconds
				if(hp > 0 && Math.mod(2*reservedTimeA,10) == 3 && isMine){
					RPC_AddEffectDamage(31, 93, 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "netherBane"){
				if(hp > 0 && Math.mod(2*reservedTimeA,4) == 1 && isMine){
					RPC_AddEffectDamage(21, 130, 0,  0, Vector3.zero, tID);
				}
			}else if(tSType == "bloodCarnage"){
				if(hp > 0 && Math.mod(2*reservedTimeA,4) == 2 && isMine){
					// sValue holds the damage per hit, and the source actor is healed by half of
					// it; sValue 81 deals 81 and heals 40.
					RPC_AddEffectDamage(182, Mathf.FloorToInt(mB.sValue), 0,  0, Vector3.zero, tID);
					GameObject mDummyObj6 = (GameObject)PhotonClient.ActorNrList[tID];
					if(mDummyObj6){
						CharacterControl mBCCtrl = mDummyObj6.GetComponent<CharacterControl>();
						if(mBCCtrl){
							mBCCtrl.RPC_AddHeal(182, Mathf.FloorToInt(0.50F*mB.sValue), 0, 0, 0, 0, tID);
						}
					}
				}
			}else if(tSType == "plague"){
				if(hp > 0 && Math.mod(2*reservedTimeA,18) == 3){
					GameObject mPlagueHit = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadbeagle/Effects/plague_hit", typeof(GameObject));
					if(mPlagueHit){
						createEffect(mPlagueHit, mChar.bounds.center, Quaternion.identity);
					}else{Debug.Log("Cannot find mPlagueHit effect");
					}
					if(isMine){
						RPC_AddEffectDamage(2002, (20*mDummyA)+3, 0,  0, Vector3.zero, tID);
						// The mask holds only this character's own layer bit, so only characters
						// on that layer are found by the area query with arguments 13 and 3.
						int mPLayer = 1 << gameObject.layer;
						Array mPTargets = Damage.FindAreaTarget(mTransform.position, 13, 3, mPLayer);
						foreach(GameObject mPObj in mPTargets){
							if(mPObj != gameObject){
								CharacterControl mPCtrl = mPObj.GetComponent<CharacterControl>();
								// Each spread copy keeps the level and source and receives only
								// the floored seconds left; 7.8 s left gives 7, so spreading never
								// lengthens the infection.
								mPCtrl.RPC_AddStatus("plague", mDummyA, Mathf.FloorToInt(mB.sTime - Time.time), 0, tID);
							}
						}
					}
				}
			}else if(tSType == "spiritOfWind"){
				if(hp > 0 && Math.mod(2*reservedTimeA,4) == 1 && isMine){
					RPC_AddHeal(  1, mDummyA*100, mDummyA*30, mDummyA*10,  0,  0, tID);
				}
			}else if(tSType == "hpRegen"){
				if(isMine && hp > 0 && Math.mod(2*reservedTimeA,4) == 1){
					// The regen amounts come from sValue, truncated to int and applied every 2 s;
					// mp and sp regen follow the same rule.
					RPC_AddHeal(  1, (int)mB.sValue, 0, 0, 0, 0, tID);
				}
			}else if(tSType == "mpRegen"){
				if(isMine && hp > 0 && Math.mod(2*reservedTimeA,4) == 1){
					RPC_AddHeal(  1, 0, (int)mB.sValue, 0, 0, 0, tID);
				}
			}else if(tSType == "spRegen"){
				if(isMine && hp > 0 && Math.mod(2*reservedTimeA,4) == 1){
					RPC_AddHeal(  1, 0, 0, (int)mB.sValue, 0, 0, tID);
				}
			}

			}else{
				//End Effects
				string tSType2 = mB.sType;
				if(tSType2 == "bubbleShield"){
					//Damage Nearby Enemies
					if(isMine){
						// The burst happens only while the shield has sValue left, dealing half of
						// it to each target. The status is removed either way.
						if(mB.sValue > 0){
							RPC_createEffect("bubbleBurst");
							// This clears this character's own layer bit from the fixed mask used
							// for the area query.
							int mLD = (130816-(1 << gameObject.layer));
							Array mBTargets = Damage.FindAreaTarget(mTransform.position, 8, 3, mLD);
							// A FirstWhale replaces the default query with a larger one using
							// arguments 40 and 5.
							if(Type == "FirstWhale"){mBTargets = Damage.FindAreaTarget(mTransform.position, 40, 5, mLD);}
							foreach(GameObject mPlayer in mBTargets){
								CharacterControl bCharCtrl = mPlayer.GetComponent<CharacterControl>();
									if(bCharCtrl){
										bCharCtrl.RPC_AddEffectDamage(  1, Mathf.FloorToInt(0.50F*mB.sValue), 0,  0, Vector3.zero, tID);
								}
							}
						}
						RPC_RemoveStatus("bubbleShield");//Remove Bubble Shield
					}
				}else if(tSType2 == "autoLife"){
					if(isMine){
						RPC_createEffect("autoLife");
						// The heal on expiry is 200 per level, so level 3 gives 600.
						RPC_AddHeal(264, 200*mB.sLv, 0, 0, 0, 0, mB.sID);//Heal Effect
						RPC_RemoveStatus("autoLife");//Remove Status
					}
				}else if(tSType2 == "doom"){
					if(isMine){
						GameObject mDummyObj2 = (GameObject)PhotonClient.ActorNrList[tID];
						if(mDummyObj2){
							CharacterControl mDummyCtrl2 = mDummyObj2.GetComponent<CharacterControl>();
							// Doom hits only while its caster still has hp. Levels 1 to 7 map to
							// the fixed damage table below, and any other level deals nothing, but
							// the status is still removed.
							if(mDummyCtrl2.hp > 0){
								RPC_createEffect("doom");
								switch(mDummyA){
									case 1:
									RPC_AddEffectDamage(  1, 330, 0,  0, Vector3.zero, mB.sID);break;
									case 2:
									RPC_AddEffectDamage(  1, 450, 0,  0, Vector3.zero, mB.sID);break;
									case 3:
									RPC_AddEffectDamage(  1, 666, 0,  0, Vector3.zero, mB.sID);break;
									case 4:
									RPC_AddEffectDamage(  1, 999, 0,  0, Vector3.zero, mB.sID);break;
									case 5:
									RPC_AddEffectDamage(  1, 1199, 0,  0, Vector3.zero, mB.sID);break;
									case 6:
									RPC_AddEffectDamage(  1, 1300, 0,  0, Vector3.zero, mB.sID);break;
									case 7:
									RPC_AddEffectDamage(  1, 1599, 0,  0, Vector3.zero, mB.sID);break;
								}
							}
						}else{
							Debug.Log("No Doom Owner Found");
						}
						RPC_RemoveStatus("doom");//Remove Status
					}
				}else if(tSType2 == "mindControl"){
					// Unlike the other end effects, mindControl is removed locally on each copy
					// without an RPC.
					removeStatus("mindControl");
				}else if(tSType2 == "inferno"){
					if(isMine){
						RPC_createEffect("inferno");
						Array mITargets = Damage.FindAreaTarget(transform.position, 8, 5, 130818);
						foreach(GameObject mPerson in mITargets){
							CharacterControl mICCtrl = mPerson.GetComponent<CharacterControl>();
							if(mICCtrl){
								float mRat = 1;
								float mDea = 0.8F;
								Vector3 vOriginDif = mPerson.transform.position - transform.position;
								// Damage falls off linearly with distance: at 4 units mFin = 1 −
								// 0.8 × 0.5 = 0.6, so level 2 deals 1200 before defAdjust; at 8
								// units it drops to 0.2.
								float mFin = (mRat-(mDea*(vOriginDif.magnitude/8)));
								mICCtrl.RPC_AddDamage(  900, mICCtrl.defAdjust((int)(mFin*(mB.sLv*1000))),  0,  0, Vector3.zero, tID);
							}
						}
						RPC_RemoveStatus("inferno");//Remove Status
					}
				}else{
					if(isMine){
						// Any other expired status has no end effect and is just removed by its
						// owner.
						RPC_RemoveStatus(mB.sType);
					}
				}
			}
		}
	}
}
