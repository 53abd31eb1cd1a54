/*
 * Three coroutine skills for the Panda character (waterCrane, stasisBlow and deathBlow) and a
 * follow-up damage coroutine, shadowFist. Each skill claims the character by setting actionState
 * to "attack" and myCommand to its own name, then plays animation, voice and effects. After every
 * wait it checks that both values are unchanged, so any action that replaces them cancels the rest
 * of the skill. Targets are searched and damaged only where mChar.isMine; that client shows the
 * hit effect locally and relays it through ActionEvent when PhotonClient is initialized. Remote
 * copies only play the visuals and resync their stored position when the skill ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Panda : MonoBehaviour
{
	/// <summary>
	/// Area attack around the caster: two damage waves 0.2 s apart begin 0.7 s in, followed by 0.6
	/// s of recovery before returning to standby.
	/// </summary>
	public IEnumerator waterCrane(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="waterCrane";
		// The timeout is keyed by the command name, and its length is agiAdjust applied to 30.
		mChar.addTimeOut("waterCrane", mChar.agiAdjust(30.0f));
		
		// Snapping to the caller's position keeps every client's copy starting from the same
		// point; facing follows tDir after Math.vFlat.
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		
		PlayAnimation("waterCrane",0.2f);
		animation.wrapMode=WrapMode.Once;
		
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		
		// A voice plays only if the "pvoice" preference is nonzero (default 1) and the character
		// is one's own, or, in game types 5 and above, its mOriginalLayer minus 7 equals the local
		// team; own voices play at full volume, others at 0.75.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType>=5 && Game.mTeam == mChar.mOriginalLayer - 7)){			
			// The integer overload of Random.Range excludes its upper bound, so this picks 0 or 1
			// and each clip plays about half the time.
			if(Random.Range(0,2) == 0){
				// Clips load lazily on first use and are cached in fields; a failed load logs an
				// error and the skill continues silently.
				if(!(audio_waterCrane1))
					audio_waterCrane1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/waterCrane1", typeof(AudioClip));
				
				if(audio_waterCrane1)
					audio.PlayOneShot(audio_waterCrane1, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find waterCrane1 voice");	
			}
			else{
				if(!(audio_waterCrane2))
					audio_waterCrane2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/waterCrane2", typeof(AudioClip));
				
				if(audio_waterCrane2)
					audio.PlayOneShot(audio_waterCrane2, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find waterCrane2 voice");
			}
		}
	
		// Any timeAndTide level above zero swaps in the alternate crane effect.
		if(getTimeAndTideLv()>0){
			if(!(gameObject_timeAndTideCrane))
				gameObject_timeAndTideCrane = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/timeAndTideCrane");
			if(gameObject_timeAndTideCrane)
				mChar.createEffect(gameObject_timeAndTideCrane,transform.position,transform.rotation); 
			else
				Debug.LogError("Cannot find timeAndTideCrane Effect");
		}
		else{
			if(!(gameObject_waterCrane))
				gameObject_waterCrane = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/waterCrane");
			if(gameObject_waterCrane)
				mChar.createEffect(gameObject_waterCrane,transform.position,transform.rotation); 
			else
				Debug.LogError("Cannot find waterCrane Effect");
		}
		
		yield return new WaitForSeconds(0.7f);
		
		// If the character was interrupted during the wind-up, no damage is dealt and the state is
		// left to whatever replaced it.
		if(mChar.actionState=="attack" && mChar.myCommand=="waterCrane"){
			// Subtracts the caster's own layer bit from the constant mask so the caster's layer is
			// left out, which assumes that bit is set in the constant.
			int dLayerMask = 130816 - (1 << gameObject.layer);
			
			UnityScript.Lang.Array enemies=null;
			// skillLv is 0 or 1 depending on skill 433, and it adds 1 to the search reach.
			int skillLv=(mChar.hasSkill(433)?1:0);
			for(int hitcount=0;hitcount<2;hitcount++){
				if(mChar.isMine){
					// With rangeMod 1 the first range is 4 without skill 433 and 5 with it, while
					// the second is 5.
					enemies = Damage.FindAreaTarget(transform.position,(4+skillLv)*mChar.rangeMod,5.0f*mChar.rangeMod,dLayerMask);
					foreach(GameObject tObject in enemies){
						// Damage is 0.5*atk plus talAdjust(sLv*10) times (1 + 0.5*timeAndTideLv),
						// so timeAndTide level 2 doubles the talent part; a nonzero result from
						// hit counts as a landed hit.
						if(mChar.hit(312+sLv, tObject,(int)(0.5f*mChar.atk+mChar.talAdjust(sLv*10)*(1+0.5f*getTimeAndTideLv())),1,0, Vector3.zero) != 0){
							Vector3 dir = (tObject.transform.position - transform.position).normalized;
							// The local call shows the hit 2 units above the target; the broadcast
							// sends the same arguments to other clients.
							RPC_waterCrane_hit(tObject.transform.position + 2.0f * Vector3.up, dir, 0);
							if(PhotonClient.IsInitialized())
								ActionEvent("RPC_waterCrane_hit", tObject.transform.position + 2.0f * Vector3.up, dir, 0);
							// sp grows once per target per wave, so three targets caught by both
							// waves give 6.
							mChar.sp++;
							StartCoroutine(ShadowFist(tObject));
						}
					}
				}
				yield return new WaitForSeconds(0.2f);
				// Ending here leaves the state untouched because another action now owns it.
				if(mChar.actionState!="attack" || mChar.myCommand!="waterCrane")
					yield break;
			}
			yield return new WaitForSeconds(0.6f);
			// Returns to standby only if this skill still owns the state; for remote copies
			// nPosition, oPosition and nDirection are pinned to where the skill left the
			// character.
			if(mChar.actionState=="attack" && mChar.myCommand=="waterCrane"){
				mChar.moveSpeed=0;
				mChar.actionState="standby";
				mChar.actionTime=Time.time;
				mChar.myCommand="none";
				if(!mChar.isMine){
					mChar.nPosition=transform.position;
					mChar.oPosition=transform.position;
					mChar.nDirection=transform.forward;
				}
			}
		}
	}
	
	/// <summary>
	/// Dash strike at a target actor: wind-up, an optional jump, a fast dash that passes through
	/// the target, a box hit that may paralyze, then slow-down and standby; tID 0 exits before any
	/// state changes.
	/// </summary>
	public IEnumerator stasisBlow(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		GameObject targetObject=null;
		if(tID==0)
			yield break;
		targetObject = (GameObject) PhotonClient.ActorNrList[tID];
		
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="stasisBlow";
		mChar.addTimeOut("stasisBlow", mChar.agiAdjust(30.0f));
		
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));

		PlayAnimation("stasisBlow",0.2f);
		animation.wrapMode=WrapMode.Once;
		
		mChar.vMovement=transform.forward;
		// Speeds run 3 during wind-up, 10 during the dash, 4 after impact and 0 at the end.
		mChar.moveSpeed=3f;
		
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType>=5 && Game.mTeam == mChar.mOriginalLayer - 7)){			
			if(Random.Range(0,2) == 0){
				if(!(audio_stasisBlow1))
					audio_stasisBlow1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/stasisBlow1", typeof(AudioClip));
				
				if(audio_stasisBlow1)
					audio.PlayOneShot(audio_stasisBlow1, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find stasisBlow1 voice");	
			}
			else{
				if(!(audio_stasisBlow2))
					audio_stasisBlow2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/stasisBlow2", typeof(AudioClip));
				
				if(audio_stasisBlow2)
					audio.PlayOneShot(audio_stasisBlow2, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find stasisBlow2 voice");
			}
		}
		if(!(gameObject_stasisBlowRing))
			gameObject_stasisBlowRing = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/stasisBlow_ring");
		if(gameObject_stasisBlowRing)
			mChar.createEffect(gameObject_stasisBlowRing, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find stasisBlow_ring Effect");

		yield return new WaitForSeconds(0.2f);
		
		// When tDir is longer than 6 (sqrMagnitude above 36), the caster jumps straight to
		// mPos+tDir; a tDir of length 8 jumps 8 units, while shorter ones rely on movement.
		if(mChar.actionState=="attack" && mChar.myCommand=="stasisBlow" && tDir.sqrMagnitude>6.0*6.0){
			transform.position=mPos+tDir;
		}
		
		if(!(gameObject_stasisBlowD))
			gameObject_stasisBlowD = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/stasisBlow");
		if(gameObject_stasisBlowD)
			mChar.createEffect(gameObject_stasisBlowD,transform.position,transform.rotation * Quaternion.Euler(270.0f,90.0f,0.0f)); 
		else
			Debug.LogError("Cannot find stasisBlow Effect");

		yield return new WaitForSeconds(0.1f);
		
		if(mChar.actionState=="attack" && mChar.myCommand=="stasisBlow"){
			mChar.moveSpeed=10f;
			
			
			// Collision with the target is turned off for the dash, and it is turned back on after
			// impact whether or not the later state checks pass.
			if(targetObject)
				Physics.IgnoreCollision(gameObject.collider, targetObject.collider, true);
		
			
			yield return new WaitForSeconds(0.2f);
			
			if(mChar.actionState=="attack" && mChar.myCommand=="stasisBlow"){
				int skillLv=(mChar.hasSkill(433)?1:0);
				
				if(mChar.isMine){
					int dLayerMask = 130816 - (1 << gameObject.layer);
					// The box search starts 2 units behind the caster along its facing, and its
					// size arguments each grow by 1 with skill 433.
					UnityScript.Lang.Array enemies = Damage.FindRecTarget(transform.position-2.0f*transform.forward,transform.forward,1+skillLv,1+skillLv,(4+skillLv)*mChar.rangeMod,2.0f*mChar.rangeMod,dLayerMask);
					foreach(GameObject tObject in enemies){
						// Skill id is 320+sLv and damage is 0.4*atk + talAdjust(5+5*sLv); sLv 3
						// gives talAdjust(20).
						if(mChar.hit(320+sLv,tObject,(int)(0.4f*mChar.atk+mChar.talAdjust(5+5*sLv)),1,0, Vector3.zero) != 0){
							// The effect goes at the point on the target's bounds closest to 1
							// unit above the cast start position.
							Vector3 tPos=tObject.collider.ClosestPointOnBounds(mPos+Vector3.up);
							CharacterControl targetChar=(CharacterControl)tObject.GetComponent(typeof(CharacterControl));
							// The base debuff length is 1+2*sLv (5 at sLv 2), adjusted by both
							// characters' cha.
							int debuffTurns= Damage.getDebuff(1+2*sLv, mChar.cha, targetChar.cha);
							if(targetChar){
								// Paralysis lands only on targets in standby, run or emotion; a
								// target mid-attack takes the damage without the status.
								if(targetChar.actionState=="standby" || targetChar.actionState=="run" || targetChar.actionState=="emotion"){
									targetChar.RPC_AddStatus("paralysis", 1, debuffTurns, 0, mChar.ActorNr);
								}
							}
							RPC_stasisBlow_hit(tPos, transform.forward, 0);
							if(PhotonClient.IsInitialized())
								ActionEvent("RPC_stasisBlow_hit", tPos, transform.forward, 0);
							mChar.sp++;
							
							StartCoroutine(ShadowFist(tObject));
						}
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
			if(mChar.actionState=="attack" && mChar.myCommand=="stasisBlow"){
				mChar.moveSpeed=4f;
				
				if(!(gameObject_stasisBlowEnd))
					gameObject_stasisBlowEnd = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/stasisBlow_endDust");
				if(gameObject_stasisBlowEnd)
					Instantiate(gameObject_stasisBlowEnd,transform.position,transform.rotation); 
				else
					Debug.LogError("Cannot find stasisBlow_endDust Effect");
			}
			
			if(targetObject)				
				Physics.IgnoreCollision(gameObject.collider, targetObject.collider, false);
			
			yield return new WaitForSeconds(0.2f);
			
			if(mChar.actionState=="attack" && mChar.myCommand=="stasisBlow"){
				mChar.moveSpeed=0;
				mChar.actionState="standby";
				mChar.actionTime=Time.time;
				mChar.myCommand="none";
				if(!mChar.isMine){
					mChar.nPosition=transform.position;
					mChar.oPosition=transform.position;
					mChar.nDirection=transform.forward;
				}
			}
		}
	}
	
	/// <summary>
	/// Follows stasisBlow's timeline and reuses its animation and end dust, but the teleport and
	/// everything after sit inside one ownership check, and a hit may apply "death" instead of
	/// paralysis.
	/// </summary>
	public IEnumerator deathBlow(Vector3 mPos, Vector3 tDir, int tID, int sLv){
		GameObject targetObject=null;
		if(tID==0)
			yield break;
		targetObject = (GameObject) PhotonClient.ActorNrList[tID];
		
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="deathBlow";
		mChar.addTimeOut("deathBlow", mChar.agiAdjust(30.0f));
		
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));

		PlayAnimation("stasisBlow",0.2f);
		animation.wrapMode=WrapMode.Once;
		
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=3f;
		
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType>=5 && Game.mTeam == mChar.mOriginalLayer - 7)){			
			if(Random.Range(0,2) == 0){
				if(!(audio_deathBlow1))
					audio_deathBlow1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/deathBlow1", typeof(AudioClip));
				
				if(audio_deathBlow1)
					audio.PlayOneShot(audio_deathBlow1, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find deathBlow1 voice");	
			}
			else{
				if(!(audio_deathBlow2))
					audio_deathBlow2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/deathBlow2", typeof(AudioClip));
				
				if(audio_deathBlow2)
					audio.PlayOneShot(audio_deathBlow2, mChar.isMine?1.0f:0.75f);
				else
					Debug.LogError("Cannot find deathBlow2 voice");
			}
		}
		if(!(gameObject_deathBlowRing))
			gameObject_deathBlowRing = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/deathBlow_ring");
		if(gameObject_deathBlowRing)
			Instantiate(gameObject_deathBlowRing, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find deathBlow_ring Effect");

		yield return new WaitForSeconds(0.2f);
		
		if(mChar.actionState=="attack" && mChar.myCommand=="deathBlow"){
			
			if(tDir.sqrMagnitude>6.0*6.0){
				transform.position=mPos+tDir;
			}
			
			if(!(gameObject_deathBlowD))
				gameObject_deathBlowD = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/deathBlow");
			if(gameObject_deathBlowD)
				mChar.createEffect(gameObject_deathBlowD,transform.position,transform.rotation * Quaternion.Euler(270.0f,90.0f,0.0f)); 
			else
				Debug.LogError("Cannot find deathBlow_ring Effect");

			yield return new WaitForSeconds(0.1f);
			
			if(mChar.actionState=="attack" && mChar.myCommand=="deathBlow"){
				mChar.moveSpeed=10f;
				
				
				if(targetObject)
					Physics.IgnoreCollision(gameObject.collider, targetObject.collider, true);			
				
				yield return new WaitForSeconds(0.2f);
				
				if(mChar.actionState=="attack" && mChar.myCommand=="deathBlow"){
					int skillLv=(mChar.hasSkill(433)?1:0);
					
					if(mChar.isMine){
						int dLayerMask = 130816 - (1 << gameObject.layer);
						UnityScript.Lang.Array enemies = Damage.FindRecTarget(transform.position-2.0f*transform.forward,transform.forward,1+skillLv,1+skillLv,(4+skillLv)*mChar.rangeMod,2.0f*mChar.rangeMod,dLayerMask);
						foreach(GameObject tObject in enemies){
							// Skill id is 322+sLv and the talent part is talAdjust(5+10*sLv).
							if(mChar.hit(322+sLv,tObject,(int)(0.4f*mChar.atk+mChar.talAdjust(5+10*sLv)),1,0, Vector3.zero) != 0){
								Vector3 tPos=tObject.collider.ClosestPointOnBounds(mPos+Vector3.up);
								CharacterControl targetChar=(CharacterControl)tObject.GetComponent(typeof(CharacterControl));
								if(targetChar){
									if(targetChar.actionState=="standby" || targetChar.actionState=="run" || targetChar.actionState=="emotion"){
										// Random.Range(0, hp) yields 0 to hp-1, so if lckAdjust
										// returns 60 against hp 100 the chance is 60%, and any
										// value of at least hp always succeeds.
										if(mChar.lckAdjust(20*sLv)>Random.Range(0,targetChar.hp))
											targetChar.RPC_AddStatus("death", 1, 1, 0, mChar.ActorNr);
									}
								}
								RPC_deathBlow_hit(tPos, transform.forward, 0);
								if(PhotonClient.IsInitialized())
									ActionEvent("RPC_deathBlow_hit", tPos, transform.forward, 0);
								mChar.sp++;
								
								StartCoroutine(ShadowFist(tObject));
							}
						}
					}
				}
				yield return new WaitForSeconds(0.1f);
				if(mChar.actionState=="attack" && mChar.myCommand=="deathBlow"){
					mChar.moveSpeed=4f;
					
					if(!(gameObject_stasisBlowEnd))
						gameObject_stasisBlowEnd = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/stasisBlow_endDust");
					if(gameObject_stasisBlowEnd)
						Instantiate(gameObject_stasisBlowEnd,transform.position,transform.rotation); 
					else
						Debug.LogError("Cannot find stasisBlow_endDust Effect");
				}
				
				if(targetObject)
					Physics.IgnoreCollision(gameObject.collider, targetObject.collider, false);
				
				yield return new WaitForSeconds(0.2f);
				
				if(mChar.actionState=="attack" && mChar.myCommand=="deathBlow"){
					mChar.moveSpeed=0;
					mChar.actionState="standby";
					mChar.actionTime=Time.time;
					mChar.myCommand="none";
					if(!mChar.isMine){
						mChar.nPosition=transform.position;
						mChar.oPosition=transform.position;
						mChar.nDirection=transform.forward;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs only on the owning client with shadow fist level above zero, and adds effect damage 0.2
	/// s after a hit.
	/// </summary>
	public IEnumerator shadowFist(GameObject tObject){
		int skillLv= getShadowFistLv();	
		if(mChar.isMine && skillLv>0){
			yield return new WaitForSeconds(0.2f);
			
			// The target may be destroyed during the wait, so the Unity null test is needed here.
			if(tObject){
				CharacterControl targetChar = (CharacterControl) tObject.GetComponent(typeof(CharacterControl));
				if(targetChar && targetChar.hp>0){
					// Damage is 3 per level plus floor(0.16*Lv) with skill 433; level 2 at Lv 25
					// gives 6 + 4 = 10.
					int sDamage = skillLv*3;
					if(mChar.hasSkill(433))
						sDamage += Mathf.FloorToInt(0.16f*mChar.Lv);
					targetChar.RPC_AddEffectDamage(433, sDamage, 0, 0, Vector3.zero, mChar.ActorNr);
				}
			}
		}		
	}
	
}
