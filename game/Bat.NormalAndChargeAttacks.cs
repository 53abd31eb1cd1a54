/*
 * Coroutines that run a hero's timed attacks: two combo follow-ups that fire a projectile, a
 * channelled drain on one target, and a cancel that returns to standby. Each coroutine writes
 * actionState and myCommand on the shared mChar, then checks them again after each wait, so an
 * action that overwrites them ends the sequence at the next check. Firing, hits and status changes
 * run only when mChar.isMine. Each one is repeated through ActionEvent when PhotonClient is
 * initialized.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Bat : MonoBehaviour {

	/// <summary>
	/// Second combo step: it starts 0.6 s after mChar.actionTime, fires at 0.3 s into the swing and
	/// recovers for 0.3 s more.
	/// </summary>
	IEnumerator nAttack2(Vector3 mPos, Vector3 tDir, int tID){
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack2";
		// The delay counts from actionTime rather than from now; e.g. actionTime 10.0 at Time.time
		// 10.2 waits 0.4 s. A zero or negative result adds no extra delay.
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 0.6f);
		// The swing plays only if nothing has moved the character out of "attack" during the wait.
		if (mChar.actionState == "attack"){
			// The character snaps to the position and direction sent with the command, so every
			// client starts the swing from the same pose.
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0;
			mChar.addTimeOut("nAttack",1.5f);
			PlayAnimation("nAttack2", 0);
			animation.wrapMode = WrapMode.Once;
            // Voice plays only when the "pvoice" pref is nonzero (1 if unset). It plays for the
            // local character, or in game types above 4 for a character whose original layer minus
            // 7 equals the local team. Volume is 1 for your own character and 0.75 for others.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)){
			// The clip is loaded on first use and cached in the field; a missing resource logs an
			// error on each attempt.
			if (!nAttackVoice2) nAttackVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack2", typeof(AudioClip));
			if (nAttackVoice2) audio.PlayOneShot(nAttackVoice2, mChar.isMine?1f:0.75f);
			else Debug.LogError("Cannot find nAttack2 voice");
            }
			yield return new WaitForSeconds(0.3f);
			if (mChar.actionState == "attack"){
				// Only the owner fires, and only in game type 5 or higher; other clients get the
				// shot through the ActionEvent below.
				if (mChar.isMine && Game.mGameType >= 5){
        			// The origin is offset 1.3 up and 1 forward in local space, and the same
        			// offset is subtracted from tDir. Facing +z with mPos (5,0,5) and tDir
        			// (0,0,10), this gives mPos1 (5,1.3,6) and tDir1 (0,-1.3,9).
        			Vector3 mPos1 = mPos + transform.TransformDirection(new Vector3(0,1.3f,1));
        			Vector3 tDir1 = tDir - transform.TransformDirection(new Vector3(0,1.3f,1));
        			RPC_nAttack_fire1(mPos1, tDir1, tID);
            		if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire1", mPos1, tDir1, tID);
        		}
				yield return new WaitForSeconds(0.3f);
			}
			// The character returns to standby only if this step is still the current command.
			// Resetting actionTime here gives a step that waits relative to actionTime, as
			// nAttack3 does, a fresh start point.
			if (mChar.actionState == "attack" && mChar.myCommand == "nAttack2"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				// On non-owners the stored position and direction values are overwritten with the
				// transform's current ones, so they no longer hold their pre-swing values.
				if (!mChar.isMine){
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// Third combo step, with the same structure as nAttack2 but longer timings: it starts 1.2 s
	/// after actionTime, fires at 0.5 s and recovers for 0.2 s.
	/// </summary>
	IEnumerator nAttack3(Vector3 mPos, Vector3 tDir, int tID){
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack3";
		
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.2f);
		if (mChar.actionState == "attack"){
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0;
			mChar.addTimeOut("nAttack",2f);
			PlayAnimation("nAttack3", 0);
			animation.wrapMode = WrapMode.Once;
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)){
			// Range(0,2) on ints excludes the upper bound, so it returns 0 or 1 and picks one of
			// two voices with equal chance.
			if (UnityEngine.Random.Range(0,2) == 0){
				if (!nAttackVoice3) nAttackVoice3 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack3", typeof(AudioClip));
				if (nAttackVoice3) audio.PlayOneShot(nAttackVoice3, mChar.isMine?1f:0.75f);
				else Debug.LogError("Cannot find nAttack3 voice");
			} else {
				if (!nAttackVoice4) nAttackVoice4 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack4", typeof(AudioClip));
				if (nAttackVoice4) audio.PlayOneShot(nAttackVoice4, mChar.isMine?1f:0.75f);
				else Debug.LogError("Cannot find nAttack4 voice");
			}
            }
			yield return new WaitForSeconds(0.5f);
			if (mChar.actionState == "attack"){
				if (mChar.isMine && Game.mGameType >= 5){
					Vector3 mPos1 = mPos + transform.TransformDirection(new Vector3(0,1.3f,1));
        			Vector3 tDir1 = tDir - transform.TransformDirection(new Vector3(0,1.3f,1));
					// Skill 103 switches the shot to fire2; both variants use the same offset
					// origin and direction.
					if (mChar.hasSkill(103)){
        				RPC_nAttack_fire2(mPos1, tDir1, tID);
						if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire2", mPos1, tDir1, tID);
					} else {
						RPC_nAttack_fire1(mPos1, tDir1, tID);
						if (PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire1", mPos1, tDir1, tID);
					}
        		}
				yield return new WaitForSeconds(0.2f);
			}
			
			if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3"){
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if (!mChar.isMine){
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// Channelled drain on the actor tID, looked up in PhotonClient.ActorNrList. It exits without
	/// touching state if that object or its CharacterControl is missing.
	/// </summary>
	IEnumerator cAttack1(Vector3 mPos, Vector3 tDir, int tID){
		GameObject tObject = (GameObject)PhotonClient.ActorNrList[tID];
		if (!tObject) yield break;
		CharacterControl tChar = (CharacterControl)tObject.GetComponent(typeof(CharacterControl));
		if (!tChar) yield break;
		
		Vector3 tPos = tObject.transform.position;
		// The target point is flattened to the caster's height so LookAt turns only around the
		// vertical axis.
		tPos.y = mPos.y;
		
		transform.position = mPos;
		transform.LookAt(tPos);
		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack1";
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
        
        PlayAnimation("cAttack1", 0);
		animation.wrapMode = WrapMode.Once;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)){
		if (UnityEngine.Random.Range(0,2) == 0){
			if (!cAttackVoice1) cAttackVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/cAttack1", typeof(AudioClip));
			if (cAttackVoice1) audio.PlayOneShot(cAttackVoice1, mChar.isMine?1f:0.75f);
			else Debug.LogError("Cannot find cAttack1 voice");
		} else {
			if (!cAttackVoice2) cAttackVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/cAttack2", typeof(AudioClip));
			if (cAttackVoice2) audio.PlayOneShot(cAttackVoice2, mChar.isMine?1f:0.75f);
			else Debug.LogError("Cannot find cAttack2 voice");
		}
        }

		// Wind-up is 0.2 s still, then 0.2 s at move speed -0.5 along the forward vMovement set
		// above, then the charge effect for 0.3 s. Each step ends the coroutine if another command
		// took over.
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState != "attack" || mChar.myCommand != "cAttack1"){
            yield break;
        }
		
		mChar.moveSpeed = -0.5f;
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState != "attack" || mChar.myCommand != "cAttack1"){
            yield break;
        }
		
		mChar.moveSpeed = 0;
		GameObject _Effect = (GameObject)Instantiate(Bat_drainLife_charge, transform.position + Vector3.up * 1.2f, Quaternion.identity);
		EffectControl _EC = (EffectControl)_Effect.GetComponent(typeof(EffectControl));
		_EC.InitEffectControl(gameObject);
		
		yield return new WaitForSeconds(0.3f);
		if (mChar.actionState != "attack" || mChar.myCommand != "cAttack1"){
            yield break;
        }

		// The range is squared to compare with sqrMagnitude. At level 0 it is 16² = 256; at level
		// 1 it is 28² = 784.
		int cAttack_range = (int)Mathf.Pow(16+12*getDarkIntentionLv(), 2);
		Bat_illusion _illus1 = null;
		Bat_illusion _illus2 = null;
		if (firstIllusion) _illus1 = (Bat_illusion) firstIllusion.GetComponent(typeof(Bat_illusion));
		if (secondIllusion) _illus2 = (Bat_illusion) secondIllusion.GetComponent(typeof(Bat_illusion));
		// The owner checks range once before the beam starts; if too far, it shows a message and
		// sends the cancel for itself and for each illusion that exists.
		if (mChar.isMine){
			if (tObject){
				tPos = tObject.transform.position;
        		tPos.y = transform.position.y;
				transform.LookAt(tPos);
			}
			if ((transform.position - tPos).sqrMagnitude > cAttack_range){
				Camera.main.SendMessage("newGameMessage", "Target is too far");
				StartCoroutine(RPC_cAttack0(transform.position, tDir, 0));
            	if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", transform.position, tDir, 0);
				if (_illus1){
					_illus1.StartCoroutine(_illus1.RPC_cAttack0(firstIllusion.transform.position, firstIllusion.transform.forward, 0));
            		if (PhotonClient.IsInitialized()) _illus1.ActionEvent("RPC_cAttack0", firstIllusion.transform.position, firstIllusion.transform.forward, 0);
				}
				if (_illus2){
					_illus2.StartCoroutine(_illus2.RPC_cAttack0(secondIllusion.transform.position, secondIllusion.transform.forward, 0));
					if (PhotonClient.IsInitialized()) _illus2.ActionEvent("RPC_cAttack0", secondIllusion.transform.position, secondIllusion.transform.forward, 0);
				}
			}
		}
		
		PlayAnimation("cAttack2", 0);
		animation.wrapMode = WrapMode.Loop;

		GameObject _effect = (GameObject)Instantiate(Bat_drainLife, transform.position + transform.TransformDirection(0,0.82f,0.88f), Quaternion.identity);
		BoltEmitter bolt = (BoltEmitter)_effect.GetComponent(typeof(BoltEmitter));
		// rp is the next tick time: the first tick comes one second after the beam starts, then
		// one per second.
		float rp = Time.time + 1;
		int drainLifeLv = getDrainLifeLv();
		// Drain per tick is ceil((0.03+0.03·lv)·atk), clamped to [lv, 9·lv]. For lv 2 and atk 50:
		// 0.09·50 = 4.5, which rounds up to 5 and stays inside [2,18]. At lv 0 the clamp gives 0.
		int _cAttack_HP = Mathf.Clamp(Mathf.CeilToInt((0.03f+0.03f*drainLifeLv)*mChar.atk), drainLifeLv, drainLifeLv*9);
		int drainManaLv = getDrainManaLv();
		int _cAttack_MP = Mathf.Clamp(Mathf.CeilToInt((0.03f+0.03f*drainManaLv)*mChar.atk), drainManaLv, drainManaLv*9);
		// The SP drain amount equals the merciless drain level.
		int _cAttack_SP = getMercilessDrainLv();
		int mercilessDrainLv = _cAttack_SP;
		float dreamBurstHitTime = 0;
		int dreamBurstLv = getDreamBurstLv();
		// With dream burst at lv 3, the first burst is due at rp+5, six seconds after the beam
		// starts. After each burst it is reset from the new rp, so it repeats about every 6 s.
		if (dreamBurstLv > 0) dreamBurstHitTime = rp + 8 - dreamBurstLv;
		int amplifyDamageLv = getAmplifyDamageLv();
		// The loop runs once per frame while this channel remains the current command.
		while (mChar.actionState == "attack" && mChar.myCommand == "cAttack1"){
			// If the target object is gone, the owner sends the cancel every frame until the state
			// changes; other clients just keep looping.
			if (!tObject){
				if (mChar.isMine){
					StartCoroutine(RPC_cAttack0(transform.position, tDir, 0));
            		if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", transform.position, tDir, 0);
					if (_illus1){
						_illus1.StartCoroutine(_illus1.RPC_cAttack0(firstIllusion.transform.position, firstIllusion.transform.forward, 0));
            			if (PhotonClient.IsInitialized()) _illus1.ActionEvent("RPC_cAttack0", firstIllusion.transform.position, firstIllusion.transform.forward, 0);
					}
					if (_illus2){
						_illus2.StartCoroutine(_illus2.RPC_cAttack0(secondIllusion.transform.position, secondIllusion.transform.forward, 0));
						if (PhotonClient.IsInitialized()) _illus2.ActionEvent("RPC_cAttack0", secondIllusion.transform.position, secondIllusion.transform.forward, 0);
					}
				}
			} else {
				tPos = tObject.transform.position;
        		tPos.y = transform.position.y;
				transform.LookAt(tPos);
			
				// The beam origin follows the caster, and its end tracks the centre of the
				// target's collider bounds.
				_effect.transform.position = transform.position + transform.TransformDirection(0.1f,1.25f,0.65f);
				bolt.TargetPosition = tObject.collider.bounds.center;
				if (mChar.isMine){
					if ((transform.position - tPos).sqrMagnitude > cAttack_range){
						Camera.main.SendMessage("newGameMessage", "Target is too far");
						StartCoroutine(RPC_cAttack0(transform.position, tDir, 0));
						if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack0", transform.position, tDir, 0);
						if (_illus1){
							_illus1.StartCoroutine(_illus1.RPC_cAttack0(firstIllusion.transform.position, firstIllusion.transform.forward, 0));
            				if (PhotonClient.IsInitialized()) _illus1.ActionEvent("RPC_cAttack0", firstIllusion.transform.position, firstIllusion.transform.forward, 0);
						}
						if (_illus2){
							_illus2.StartCoroutine(_illus2.RPC_cAttack0(secondIllusion.transform.position, secondIllusion.transform.forward, 0));
							if (PhotonClient.IsInitialized()) _illus2.ActionEvent("RPC_cAttack0", secondIllusion.transform.position, secondIllusion.transform.forward, 0);
						}
					}
				}
				if (rp < Time.time){
					rp = Time.time + 1;
			
					// Ticks affect only a living target. A due burst replaces that second's
					// drains. The burst timer advances on every client, but only the owner deals
					// damage.
					if (tChar.hp > 0){
						if (dreamBurstLv > 0 && dreamBurstHitTime < Time.time){
							dreamBurstHitTime = rp + 8 - dreamBurstLv;
							if (mChar.isMine){
								mChar.hit(360+dreamBurstLv, tObject, mChar.talAdjust(16+4*dreamBurstLv), 1+dreamBurstLv, 0, Vector3.zero);
								RPC_dreamBurst_hit(transform.position, transform.forward, tChar.ActorNr);
						    	if (PhotonClient.IsInitialized()) ActionEvent("RPC_dreamBurst_hit", transform.position, transform.forward, tChar.ActorNr);
							}
						} else if (mChar.isMine){
							// HP drain is scaled by damageMod and rounded up; MP and SP drains are
							// not scaled.
							if (drainLifeLv > 0) tChar.RPC_AddStatus("hpDrain", drainLifeLv, 1, Mathf.CeilToInt(mChar.damageMod*_cAttack_HP), mChar.ActorNr);
							if (drainManaLv > 0) tChar.RPC_AddStatus("mpDrain", drainManaLv, 1, _cAttack_MP, mChar.ActorNr);
							if (mercilessDrainLv > 0) tChar.RPC_AddStatus("spDrain", mercilessDrainLv, 1, _cAttack_SP, mChar.ActorNr);
							RPC_cAttack_hit(transform.position, transform.forward, 0);
							if (PhotonClient.IsInitialized()) ActionEvent("RPC_cAttack_hit", tObject.collider.bounds.center, transform.forward, 0);
							// Each drain tick gives the caster 1 sp.
							++mChar.sp;
							
							if (amplifyDamageLv > 0){
								int dmgTal = Damage.getDebuff(3f, mChar.cha, tChar.cha);
								tChar.RPC_AddStatus("amplifyDamage", amplifyDamageLv, dmgTal, 0, mChar.ActorNr);
								// The message shows only if the status is present on the target
								// after the add.
								if (tChar.hasStatus("amplifyDamage")) Camera.main.SendMessage("newGameMessage", "Amplify Damage");
							}
							
							// The bonus effect fires when merciless drain is learned and the
							// target has neither an mpDrain nor an spDrain status after this
							// tick's adds.
							if (getMercilessDrainLv() > 0 && !tChar.hasStatus("mpDrain") && !tChar.hasStatus("spDrain")){
								tChar.RPC_AddEffectDamage(421, 66, 0, 0, Vector3.zero, mChar.ActorNr);
								Camera.main.SendMessage("newGameMessage", "Merciless Drain!");
							}
						}
					}
				}
			}
			yield return null;
		}
		// Once the loop ends, the beam and charge effects are destroyed and each illusion is sent
		// the cancel.
		if (_effect) Destroy(_effect);
		if (_Effect) Destroy(_Effect);
		if (_illus1){
			_illus1.StartCoroutine(_illus1.RPC_cAttack0(firstIllusion.transform.position, firstIllusion.transform.forward, 0));
			if (PhotonClient.IsInitialized()) _illus1.ActionEvent("RPC_cAttack0", firstIllusion.transform.position, firstIllusion.transform.forward, 0);
		}
		if (_illus2){
			_illus2.StartCoroutine(_illus2.RPC_cAttack0(secondIllusion.transform.position, secondIllusion.transform.forward, 0));
			if (PhotonClient.IsInitialized()) _illus2.ActionEvent("RPC_cAttack0", secondIllusion.transform.position, secondIllusion.transform.forward, 0);
		}
	}

    /// <summary>
    /// Cancel: setting myCommand to "cAttack0" makes any coroutine above that checks for its own
    /// command stop at its next check. After a 0.35 s crossfade to "root", it sets standby if
    /// nothing else took over. It leaves myCommand as "cAttack0".
    /// </summary>
    IEnumerator cAttack0(Vector3 mPos){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack0";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
        animation.CrossFade("root", 0.35f);
		yield return new WaitForSeconds(0.35f);
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack0"){
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
		}
	}
}
