/*
 * Coroutines that run Panda's ready, charge, roll, roll-around and flash actions. Each one sets
 * mChar.actionState to "attack" and myCommand to its own tag, snaps position and facing to the
 * given values, and starts an animation. After every wait it checks that the state and tag are
 * unchanged, so a newer action started in between takes over and the old coroutine stops touching
 * the character. Most actions end in "standby". Voice, sound and effect assets are loaded with
 * Resources.Load on first use and cached in fields.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Panda : MonoBehaviour{
	/// <summary>
	/// Holds the "cAttack0" pose for 0.2 seconds, then returns to standby and stores the current
	/// position as nPosition.
	/// </summary>
	IEnumerator doReady(Vector3 mPos){
		mChar.actionState="attack";
		mChar.actionTime = Time.time;
		mChar.myCommand="cAttack0";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		animation.CrossFade("root", 0.2f);
		yield return new WaitForSeconds(0.2f);
		// Only resets to standby if no other action replaced this one during the wait.
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack0"){
			mChar.actionState="standby";
			mChar.actionTime = Time.time;
			mChar.nPosition = transform.position;
		}
	}
	
	/// <summary>
	/// Works in two phases: a 0.7 second wind-up on the "cAttack1" animation, then a looping
	/// "cAttack2" that lasts as long as the state and tag stay unchanged. The coroutine has no exit
	/// of its own after that.
	/// </summary>
	IEnumerator doCharge(Vector3 mPos, Vector3 tDir, int viewId){
		mChar.actionState="attack";
		mChar.actionTime = Time.time;
		mChar.myCommand="cAttack1";
		mChar.vMovement = Vector3.zero;
		mChar.addTimeOut("cAttack", 1f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cAttack1", 0f);
		animation.wrapMode = WrapMode.Once;
		// Voice plays only when the "pvoice" preference is nonzero (default 1), and only for the
		// local character or, in game types above 4, a character whose mOriginalLayer minus 7
		// equals Game.mTeam. Random.Range(0,2) on ints returns 0 or 1, so each clip has an even
		// chance. Other characters play at 0.75 volume.
		if (PlayerPrefs.GetInt("pvoice",1)!=0)
		if (mChar.isMine || (Game.mGameType>4 && Game.mTeam == mChar.mOriginalLayer-7))
		if (UnityEngine.Random.Range(0,2)==0){
			if (!cAttack1Voice) cAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/cAttack1", typeof(AudioClip));
			if (cAttack1Voice) audio.PlayOneShot(cAttack1Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find cAttack1 voice");
		}else{
			if (!cAttack2Voice) cAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/cAttack2", typeof(AudioClip));
			if (cAttack2Voice) audio.PlayOneShot(cAttack2Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find cAttack2 voice");
		}
		yield return new WaitForSeconds(0.7f);
		if (mChar.actionState == "attack" && mChar.myCommand=="cAttack1") {
			// Ring effects appear only in game types above 4, and the aura ring only when the aura
			// field level is positive.
			if (Game.mGameType>4){
				if (!cAttackRingEffect) cAttackRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/cAttack_ring");
				if (cAttackRingEffect) mChar.createEffect(cAttackRingEffect, transform.position, transform.rotation);else Debug.LogError("Cannot find cAttack_ring Effect");
				if (getAuraFieldLv()>0){
					if (!auraFieldRingEffect) auraFieldRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/auraField_ring");
					if (auraFieldRingEffect) mChar.createEffect(auraFieldRingEffect, transform.position, transform.rotation);else Debug.LogError("Cannot find auraField_ring Effect");
				}
			}
			PlayAnimation("cAttack2", 0f);
			animation.wrapMode = WrapMode.Loop;
			
			float t = Time.time;
			// Runs once per fixed update until another action changes the state or tag.
			while (mChar.actionState == "attack" && mChar.myCommand=="cAttack1") {
				// The timestamp t limits gains to once per second, and only in game types above 4.
				if (Game.mGameType>4 && t+1<=Time.time) {
					t=Time.time;
					int sp;
					sp=1;
					if (mChar.hasSkill(112)) sp++;
					if (mChar.hasSkill(113)) sp++;
					// sp is 1 plus one for each of skills 112 and 113. The gain is
					// ceil(0.02*sp*atk) clamped to [2*sp, 4*sp]. For example, with sp=1: atk 100
					// gives 2, and atk 300 gives 6, which is clamped to 4.
					mChar.sp+=Mathf.Clamp(Mathf.CeilToInt(0.02f*sp*mChar.atk),sp*2,sp*4);
					// Once sp exceeds 100 while hp is below mhp and skill 343 is held, sacredSage
					// fires at level 1, or level 2 with skill 344. This repeats each second while
					// those conditions hold. Only the owner runs it, broadcasting through
					// ActionEvent when Photon is initialized.
					if (mChar.sp>100 && mChar.hp<mChar.mhp && mChar.hasSkill(343)){
						int lv;
						lv=1;
						if (mChar.hasSkill(344)) lv=2;
						if (mChar.isMine) {
							RPC_sacredSage(transform.position, transform.forward, viewId, lv);
							if (PhotonClient.IsInitialized())
								ActionEvent("RPC_sacredSage"+lv, transform.position, transform.forward, viewId);
						}
					}
					// Aura field feeds the local player's sp when that player is another character
					// on the same layer within 8 units (squared distance under 64). The gain is
					// ceil(0.005*sp*atk) clamped to [1, sp]. For example, sp=1 and atk 100 gives
					// 1.
					if (getAuraFieldLv()>0 && Game.mPlayer != null && gameObject != Game.mPlayer && Game.mPlayer.layer==gameObject.layer && (gameObject.transform.position - Game.mPlayer.transform.position).sqrMagnitude < 64f){
						CharacterControl mCchitChat = (CharacterControl)Game.mPlayer.GetComponent(typeof(CharacterControl));
						if (mCchitChat) mCchitChat.sp+=Mathf.Clamp(Mathf.CeilToInt(0.005f*sp*mChar.atk),1,sp);
					}
				}
				yield return new WaitForFixedUpdate();
			}
		}
	}
	
	/// <summary>
	/// Speed is 6+4*sLv for the first 0.1 seconds, then 4+3*sLv for 0.7 seconds. For example, sLv=2
	/// gives 14, then 10. Lock status is removed with strength sLv*2.
	/// </summary>
	IEnumerator doRoll(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "roll";
		mChar.addTimeOut("roll", mChar.agiAdjust(30));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("roll", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 6+sLv*4;
		mChar.removeLockStatus(sLv*2);
		if (PlayerPrefs.GetInt("pvoice",1)!=0)
		if (mChar.isMine || (Game.mGameType>4 && Game.mTeam == mChar.mOriginalLayer-7))
		if (UnityEngine.Random.Range(0,2)==0){
			if (!roll1Voice) roll1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/roll1", typeof(AudioClip));
			if (roll1Voice) audio.PlayOneShot(roll1Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find roll1 voice");
		}else{
			if (!roll2Voice) roll2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/roll2", typeof(AudioClip));
			if (roll2Voice) audio.PlayOneShot(roll2Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find roll2 voice");
		}
		// The roll sound plays regardless of the voice preference.
		if (!rollSound)
			rollSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Sounds/roll", typeof(AudioClip));
		if (rollSound)
			audio.PlayOneShot(rollSound);else Debug.LogError("Cannot find roll sound");
		yield return new WaitForSeconds(0.1f);
		if (mChar.actionState == "attack" && mChar.myCommand == "roll") {
			mChar.moveSpeed = 4+sLv*3;
			yield return new WaitForSeconds(0.7f);
			if (mChar.actionState == "attack" && mChar.myCommand == "roll") {
				mChar.moveSpeed = 0;
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				
				// For characters not owned locally, the network targets are reset to the current
				// transform so interpolation does not pull them back to an older position.
				if (!mChar.isMine) {
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// Lasts up to 6 seconds. The owner steers with camera-relative input, while remote copies
	/// follow nPosition. Lock status is removed every half second.
	/// </summary>
	IEnumerator doRollAround(Vector3 mPos, Vector3 tDir){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rollAround";
		mChar.addTimeOut("roll", mChar.agiAdjust(60));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("rollAround", 0.1f);
		animation.wrapMode = WrapMode.Loop;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		mChar.removeLockStatus(5);
		if (PlayerPrefs.GetInt("pvoice",1)!=0)
		if (mChar.isMine || (Game.mGameType>4 && Game.mTeam == mChar.mOriginalLayer-7))
		if (UnityEngine.Random.Range(0,2)==0){
			if (!rollAround1Voice) rollAround1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rollAround1", typeof(AudioClip));
			if (rollAround1Voice) audio.PlayOneShot(rollAround1Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find rollAround1 voice");
		}else{
			if (!rollAround2Voice) rollAround2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rollAround2", typeof(AudioClip));
			if (rollAround2Voice) audio.PlayOneShot(rollAround2Voice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find rollAround2 voice");
		}
		if (!rollAround_ring) rollAround_ring = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/rollAround_ring");
		if (rollAround_ring) mChar.createEffect(rollAround_ring, transform.position, transform.rotation);else Debug.LogError("Cannot find rollAround_ring Effect");
		float t=Time.time+6;
		float ft=Time.time+0.5f;
		while (Time.time < t && mChar.actionState == "attack" && mChar.myCommand == "rollAround") {
			if (mChar.isMine) {
				// Camera forward with height removed, so movement stays horizontal.
				Vector3 f = Math.vFlat(Camera.main.transform.TransformDirection(Vector3.forward)).normalized;
				// (f.z,0,-f.x) is f turned 90 degrees to the right in the ground plane. For
				// example, f=(0,0,1) gives (1,0,0), so the horizontal axis strafes relative to the
				// camera.
				Vector3 d = (Input.GetAxisRaw("Vertical") * f + Input.GetAxisRaw("Horizontal") * new Vector3(f.z,0,-f.x)).normalized;
				// Steering is ignored outside normal game state, while chat is open, or while
				// LeftAlt is held. Speed then eases toward 0 instead of runSpeed, with a lerp
				// factor of 4*deltaTime.
				if (Game.mGameState == eGameState.Normal &&  d != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt)) {
					transform.rotation = Quaternion.LookRotation(d);
					mChar.vMovement = d;
					mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed,mChar.runSpeed,4*Time.deltaTime); 
				}else
					mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed,0,4*Time.deltaTime);
			}else{
				// Remote copies aim at nPosition with speed twice the remaining flat distance, so
				// they slow down as they close in.
				Vector3 d = Math.vFlat(mChar.nPosition-transform.position);
				mChar.vMovement = d.normalized;
				mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed,2*d.magnitude,4*Time.deltaTime);
			}
			
			yield return new WaitForFixedUpdate();
			// Rechecks after the yield so an interruption exits at once, without another lock
			// removal.
			if (mChar.actionState != "attack" || mChar.myCommand != "rollAround") yield break;
			if (Time.time > ft){
				ft = Time.time+0.5f;
				mChar.removeLockStatus(5);
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "rollAround") {
			mChar.moveSpeed = 0;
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
	/// Shows the flash0 effect 3 units ahead, jumps the character there after 0.5 seconds, then
	/// shows the landing effect 0.1 seconds later.
	/// </summary>
	IEnumerator doFlash(Vector3 mPos, Vector3 tDir, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "flash";
		mChar.addTimeOut("flash", mChar.agiAdjust(30));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("flash", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.removeLockStatus(9);
		if (PlayerPrefs.GetInt("pvoice",1)!=0)
		if (mChar.isMine || (Game.mGameType>4 && Game.mTeam == mChar.mOriginalLayer-7)) {
			if (!flashVoice) flashVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/flash");
			if (flashVoice) audio.PlayOneShot(flashVoice, (!mChar.isMine?0.75f:1));else Debug.LogError("Cannot find flash voice");
		}
		if (!flash0Effect) flash0Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/flash0");
		if (flash0Effect) mChar.createEffect(flash0Effect, transform.position+transform.forward*3, transform.rotation);else Debug.LogError("Cannot find flash Effect");
		yield return new WaitForSeconds(0.5f);
		// Adds a 0.1 lift to the 3-unit forward jump.
		transform.position+=transform.forward*3+new Vector3(0,0.1f,0);
		yield return new WaitForSeconds(0.1f);
		if (!flash1Effect) flash1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/flash1");
		if (flash1Effect) mChar.createEffect(flash1Effect, transform.position, transform.rotation);else Debug.LogError("Cannot find flash(landing) Effect");
		// The standby reset applies only when flash still owns the action.
		if (mChar.actionState == "attack" && mChar.myCommand == "flash") {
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
}
