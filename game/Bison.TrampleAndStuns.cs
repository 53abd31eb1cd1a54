/*
 * Runs three timed skill coroutines for the Bison hero: a charging trample, a close-range
 * knock-down slam and a targeted far stun. Each one claims the shared mChar state by setting
 * actionState to "attack" and myCommand to its own name. It snaps position and facing, then moves
 * through phases separated by WaitForSeconds. After every wait it checks that both fields still
 * match; if anything else has replaced them, the coroutine simply stops. Damage and hit broadcasts
 * run only on the owning client (mChar.isMine). Finishing restores "standby"/"none" and, on remote
 * copies, pins the network position targets to the final transform.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Bison : MonoBehaviour {
	/// <summary>
	/// Timeline: 0.3 s wind-up drifting backward, then three 0.2 s ticks at speed 7, then a looping
	/// charge at speed 9 for 2 + 5 * qLv ticks before returning to standby.
	/// </summary>
	IEnumerator trample(Vector3 mPos, Vector3 tDir, int qLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "trample";
		mChar.addTimeOut("trample",mChar.agiAdjust(120));
		
		// Starts from the sender's position and a flattened direction so every client begins the
		// skill from the same pose.
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("trample1",0);
		animation.wrapMode = WrapMode.Once;
		
		// A negative moveSpeed along the facing makes the character step backward during the
		// wind-up.
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = -2;
		
				
		// Remove animation Lock
		mChar.removeLockStatus(qLv * 2);
		
		// Voices play only when the "pvoice" preference is non-zero, which is the default, and
		// only for the owner or, in game types above 4, for clients whose team equals the caster's
		// original layer minus 7.
		if(PlayerPrefs.GetInt("pvoice",1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				// Random.Range with int bounds excludes the upper bound, so each of the two clips
				// has a 50% chance.
				if(Random.Range(0,2) == 0) {
					if(!trample1Voice) trample1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/trample1", typeof(AudioClip));
					// Clips are loaded on first use and cached in fields; other listeners hear
					// them at 75% volume.
					if(trample1Voice) audio.PlayOneShot(trample1Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find trample1 voice");
				} else {
					if(!trample2Voice) trample2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/trample2", typeof(AudioClip));
					if(trample2Voice) audio.PlayOneShot(trample2Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find trample2 voice");
				}
			}
		}
		
		yield return new WaitForSeconds(0.3f);
		
		// Another command or state change during the wait ends the skill here without any cleanup.
		if(mChar.actionState == "attack" && mChar.myCommand == "trample") {
			
			mChar.moveSpeed = 7;
			
			// Only levels 1 and 2 spawn a start effect; any other qLv skips it.
			switch(qLv) {
				case 1:
					if(!trample1Prefab) trample1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/trample1", typeof(GameObject));
					if(trample1Prefab) mChar.createEffect(trample1Prefab, transform.position, transform.rotation);
					else Debug.LogError("Cannot find trample1 effect");
					break;
				case 2:
					if(!trample2Prefab) trample2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/trample2", typeof(GameObject));
					if(trample2Prefab) mChar.createEffect(trample2Prefab, transform.position, transform.rotation);
					else Debug.LogError("Cannot find trample2 effect");
					break;
			}
			
			
			// i counts 0.2 s ticks; it is reused and reset to 0 for the looping charge phase.
			int i = 0;
			while(mChar.actionState == "attack" && mChar.myCommand == "trample") {
				// Reached on the fourth pass, after 0.6 s of the first phase; the inner loop
				// always ends with yield break, so the break below only runs if the command
				// changes mid-charge.
				if(i >= 3) {
					PlayAnimation("trample2", 0);
					animation.wrapMode = WrapMode.Loop;
					mChar.moveSpeed = 9;
					
					if(getAspectOfTheHordeLv() > 0) {
						if(!aspectTramplePrefab) aspectTramplePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/aspect_trample", typeof(GameObject));
						if(aspectTramplePrefab) mChar.createEffect(aspectTramplePrefab, transform.position, transform.rotation);
						else Debug.LogError("Cannot find aspect_trample effect");
					}
					
					i = 0;	
					while(mChar.actionState == "attack" && mChar.myCommand == "trample") {
						// Charge length grows with level: qLv 1 gives 7 ticks (1.4 s), qLv 2 gives
						// 12 ticks (2.4 s).
						if(i >= 2 + 5 * qLv) {
							if(mChar.actionState == "attack" && mChar.myCommand == "trample") {
								mChar.moveSpeed = 0;
								
								mChar.actionState = "standby";
								mChar.actionTime = Time.time;
								mChar.myCommand = "none";	
								
								if(!mChar.isMine) {
									mChar.nPosition = transform.position;
									mChar.oPosition = transform.position;
									mChar.nDirection = transform.forward;
								}
							}
							
							yield break;
						}
						// Uses the dust prefab cached during the first phase and does not load it
						// here.
						if(trampleDustPrefab) Instantiate(trampleDustPrefab, transform.position, transform.rotation);
						
						if(mChar.isMine) {
							// 130816 sets bits 8 through 16; subtracting the caster's own layer
							// bit removes it, and adding 2 and 4 sets layers 1 and 2.
							int layerMask = 130816 - (1 << gameObject.layer) + 2 + 4;
							// The first two size arguments scale with Aspect of the Horde level: 1
							// at level 0, 4 at level 1.
							Array targetList = Damage.FindRecTarget(transform.position, transform.forward, 1 + 3 * getAspectOfTheHordeLv(), 1 + 3 * getAspectOfTheHordeLv(), 3f * mChar.rangeMod, 2f * mChar.rangeMod, layerMask);
							foreach(GameObject myTarget in targetList) {
								// Damage is 0.4 × atk plus talAdjust(5 + 5 * qLv + 5 * aspect
								// level); for qLv 2 with no aspect that is talAdjust(15).
								if(mChar.hit(212 + qLv, myTarget, (int) (0.4f * mChar.atk + mChar.talAdjust(5 + qLv * 5 + 5 * getAspectOfTheHordeLv())), 3, 0, transform.forward) != 0) {
									RPC_nAttack_hit(myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
								}
								ActionEvent("RPC_nAttack_hit", myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
							}
							mChar.PositionEvent();
						}
						
						yield return new WaitForSeconds(0.2f);
						i++;
					}
					break;
				}
				
				if(mChar.isMine) {
					int layerMask = 130816 - (1 << gameObject.layer);
					// The box is anchored one unit behind the character, so it also covers targets
					// just passed.
					Array targetList = Damage.FindRecTarget(transform.position - transform.forward, transform.forward, 2f * mChar.rangeMod, 2f * mChar.rangeMod, 4f * mChar.rangeMod, 2f * mChar.rangeMod, layerMask);
					foreach(GameObject myTarget in targetList) {
						if(mChar.hit(212 + qLv, myTarget, (int) (0.4f * mChar.atk + mChar.talAdjust(5 + qLv * 5 + 5 * getAspectOfTheHordeLv())), 3, 0, transform.forward) != 0) {
							RPC_nAttack_hit(myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
							ActionEvent("RPC_nAttack_hit", myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
						}
					}
				}
				
				if(!trampleDustPrefab) trampleDustPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/trample_dust", typeof(GameObject));
				if(trampleDustPrefab) Instantiate(trampleDustPrefab, transform.position, transform.rotation);
				else Debug.LogError("Cannot find trample_dust effect");
				
				yield return new WaitForSeconds(0.2f);
				i++;
			}
		}
	}
	
	/// <summary>
	/// Timeline: snap and zoom in, then speed 0 for 0.3 s, 1 for 0.4 s and 4 for 0.2 s; the impact
	/// lands at 0.9 s and standby returns 0.2 s later.
	/// </summary>
	IEnumerator knockDown(Vector3 mPos, Vector3 tDir, int sLv) {
		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "knockDown";
		mChar.addTimeOut("knockDown",mChar.agiAdjust(30));
		
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("knockDown",0);
		animation.wrapMode = WrapMode.Once;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		
		if(PlayerPrefs.GetInt("pvoice",1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(Random.Range(0,2) == 0) {
					if(!knockDown1Voice) knockDown1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/knockDown1", typeof(AudioClip));
					if(knockDown1Voice) audio.PlayOneShot(knockDown1Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find knockDown1 voice");
				} else {
					if(!knockDown2Voice) knockDown2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/knockDown2", typeof(AudioClip));
					if(knockDown2Voice) audio.PlayOneShot(knockDown2Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find knockDown2 voice");
				}
			}	
		}
		
		if(!bigCastRingPrefab) bigCastRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
		if(bigCastRingPrefab) mChar.createEffect(bigCastRingPrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find knockDown_ring effect");
		
		// myCam stays null on remote copies; every later use is guarded by isMine.
		PlayerCameraControl myCam = null;
		float myDis = 0;
		if(mChar.isMine) {
			myCam = (PlayerCameraControl) Camera.main.GetComponent(typeof(PlayerCameraControl));
			myDis = myCam.distance;
			// Zooms the owner's camera 2 units closer over 0.5 s; myDis keeps the original
			// distance for the restore.
			myCam.StartCoroutine(myCam.AutoZoom(myDis - 2f, 0.5f));
		}
		
		yield return new WaitForSeconds(0.3f);
		
		if(mChar.actionState == "attack" && mChar.myCommand == "knockDown") {
			mChar.moveSpeed = 1;
		
			yield return new WaitForSeconds(0.4f);
			
			if(mChar.actionState == "attack" && mChar.myCommand == "knockDown") {
				mChar.moveSpeed = 4;
				
				yield return new WaitForSeconds(0.2f);
				
				if(mChar.actionState == "attack" && mChar.myCommand == "knockDown") {
					mChar.moveSpeed = 0;
					// Skill 422 changes the slam's effect and doubles the area size from 2 to 4;
					// it raises the damage factor from 0.4 to 0.6, adds 10 talent and applies an
					// extra status.
					bool hasAfterShock = mChar.hasSkill(422);
					
					if(hasAfterShock) {
						if(!afterShockPrefab) afterShockPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/afterShock", typeof(GameObject));
						if(afterShockPrefab) Instantiate(afterShockPrefab, transform.position + 2f * transform.forward, transform.rotation);
						else Debug.LogError("Cannot find afterShock Effect");
					} else {
						if(!knockDownPrefab) knockDownPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/knockDown", typeof(GameObject));
						if(knockDownPrefab) Instantiate(knockDownPrefab, transform.position + 2f * transform.forward, transform.rotation);
						else Debug.LogError("Cannot find knockDown Effect");
					}
					
					if(mChar.isMine) {
						myCam.StartCoroutine(myCam.AutoZoom(myDis, 0.2f));
						int layerMask = 130816 - (1 << gameObject.layer);
						// The area is centred 2 units ahead of the character, the same point where
						// the effect is spawned.
						Array targetList = Damage.FindAreaTarget(transform.position + 2f * transform.forward, (2 + (hasAfterShock ? 2 : 0)) * mChar.rangeMod, 2f * mChar.rangeMod, layerMask);
						foreach(GameObject myTarget in targetList) {
							// Example with atk 100, sLv 2 and the after-shock skill: mAttack = 60
							// and mTalent = 30.
							int mAttack = (int) ((0.4f + (hasAfterShock ? 0.2f : 0)) * mChar.atk);
							int mTalent = 10 * sLv + (hasAfterShock ? 10 : 0);
							if(hasAfterShock) {
								// The subtraction gives the target's offset from the impact
								// centre; a squared length above 4 means more than 2 units away,
								// which halves both values, for example 60/30 to 30/15.
								if((myTarget.transform.position - transform.position + (-2f * transform.forward)).sqrMagnitude > 4f) {		
									mAttack = Mathf.FloorToInt(0.5f * mAttack);
									mTalent = Mathf.FloorToInt(0.5f * mTalent);
								}
							}
							if(mChar.hit(220 + sLv,myTarget,mAttack,mTalent,0,Vector3.up) != 0) {
								RPC_knockDown_hit(myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
								ActionEvent("RPC_knockDown_hit", myTarget.transform.position + 1.5f * Vector3.up, transform.forward, 0);
								
								// Each target that is actually hit grants one sp.
								mChar.sp++;
								if(hasAfterShock) {
									CharacterControl targetCon = (CharacterControl) myTarget.GetComponent(typeof(CharacterControl));
									// The status duration comes from Damage.getDebuff with a base
									// of 15 and the caster's and target's cha values.
									if(targetCon) targetCon.RPC_AddStatus("afterShock",sLv, Damage.getDebuff(15f,mChar.cha,targetCon.cha),0,mChar.ActorNr);
								}
							}
						}
					}
					
					yield return new WaitForSeconds(0.2f);
					
					if(mChar.actionState == "attack" && mChar.myCommand == "knockDown") {
						mChar.actionState = "standby";
						mChar.actionTime = Time.time;
						mChar.myCommand = "none";	
						
						if(!mChar.isMine) {
							mChar.nPosition = transform.position;
							mChar.oPosition = transform.position;
							mChar.nDirection = transform.forward;
						}
					}
					
					yield break;
				}
			}
		}
		// Reached only when the skill was interrupted before the impact: the owner's camera
		// goes back to the distance recorded before the zoom-in.
		if(mChar.isMine) myCam.StartCoroutine(myCam.AutoZoom(myDis, 0.2f));
	}	
	
	
	/// <summary>
	/// Timeline: 0.4 s wind-up, ring effect, 0.3 s more, then a shot at the actor tID; standby
	/// follows 0.3 s later, 1.0 s in total.
	/// </summary>
	IEnumerator farStun(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "farStun";
		mChar.addTimeOut("farStun",mChar.agiAdjust(120));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("farStun",0);
		animation.wrapMode = WrapMode.Once;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		
		if(PlayerPrefs.GetInt("pvoice",1) != 0) {
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(Random.Range(0,2) == 0) {
					if(!farStun1Voice) farStun1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/farStun1", typeof(AudioClip));
					if(farStun1Voice) audio.PlayOneShot(farStun1Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find farStun1 voice");
				} else {
					if(!farStun2Voice) farStun2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/farStun2", typeof(AudioClip));
					if(farStun2Voice) audio.PlayOneShot(farStun2Voice, !mChar.isMine ? 0.75f : 1);
					else Debug.LogError("Cannot find farStun2 voice");
				}
			}
		}
		
		yield return new WaitForSeconds(0.4f);
		
		if(mChar.actionState == "attack" && mChar.myCommand == "farStun") {
			
			if(!farStunRingPrefab) farStunRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/farStun_ring", typeof(GameObject));
			// The ring appears at an offset in the character's local space, 0.5 right and 0.15
			// forward.
			if(farStunRingPrefab) Instantiate(farStunRingPrefab, transform.position + transform.TransformDirection(0.5f, 0f, 0.15f), transform.rotation);
			else Debug.LogError("Cannot find farStun_ring Effect");
			
			yield return new WaitForSeconds(0.3f);
			
			if(mChar.actionState == "attack" && mChar.myCommand == "farStun") {
				// tID indexes the PhotonClient actor list; if no object is found, nothing fires
				// but the skill still finishes normally below.
				GameObject myCastle = (GameObject) PhotonClient.ActorNrList[tID];
				if(myCastle) {
					Vector3 targetPos = myCastle.transform.position;
					// The camera shakes on the client that controls either the caster or the
					// target.
					if(gameObject == Game.mPlayer || Game.mPlayer == myCastle) Camera.main.SendMessage("AddCamereShake",0.4f);
					
					if(mChar.isMine) {
						// Skill 442 upgrades the shot to the mass-stun variant and adds a
						// motion-blur effect on the owner's camera.
						if(mChar.hasSkill(442)) {
							CameraEffect curShader = (CameraEffect)  Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							if(curShader) curShader.AddMotionBlur(5f,2f,2f,new Vector4(0.5f,0.5f,0f,0f),"speedMask",new Vector4(0f,0f,0.1f,0.1f));
							
							RPC_massStun_fire(targetPos, transform.forward, tID, sLv);
							// The level is appended to the event name, for example
							// "RPC_farStun_fire2"; no event is sent when PhotonClient is not
							// initialized.
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_massStun_fire" + sLv, targetPos, transform.forward, tID);
						} else {
							RPC_farStun_fire(targetPos, transform.forward, tID, sLv);
							if(PhotonClient.IsInitialized()) ActionEvent("RPC_farStun_fire" + sLv, targetPos, transform.forward, tID);
						}
					}
				}
				
				yield return new WaitForSeconds(0.3f);
				
				if(mChar.actionState == "attack" && mChar.myCommand == "farStun") {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";	
					
					if(!mChar.isMine) {
						mChar.nPosition = transform.position;
						mChar.oPosition = transform.position;
						mChar.nDirection = transform.forward;
					}
				}
				
				yield break;
			}
		}
	}
}
