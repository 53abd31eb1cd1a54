/*
 * Coroutines that run three of the Wolf hero's timed actions: a short reset to the root pose, a
 * charged forward strike, and an area buff cast. Each one writes mChar.actionState, actionTime and
 * myCommand when it starts. After every wait it checks that both still match and stops if another
 * action has replaced them, so a newer command cancels the rest of the sequence. Audio clips and
 * effect prefabs are loaded from Resources on first use and cached in the private fields. Damage
 * and status are applied only where mChar.isMine.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class Wolf : MonoBehaviour{
	/// <summary>
	/// These caches stay null until their first load, and a failed load leaves them null, so the
	/// next call tries again.
	/// </summary>
	private GameObject effectChargeAttack, effectBraveSpirit, effectGloriousSpirit;
	private AudioClip voiceChargeAttack1, voiceChargeAttack2, soundBraveSpirit, voiceBraveSpirit1, voiceBraveSpirit2, voiceGloriousSpirit1, voiceGloriousSpirit2;

	/// <summary>
	/// Puts the character at mPos and blends to the root pose, then returns to standby after 0.2 s
	/// unless another command has taken over.
	/// </summary>
	public IEnumerator cAttack0(Vector3 mPos) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack0";

		mChar.vMovement = Vector3.zero;
		mTransform.position = mPos;
		animation.CrossFade("root", 0.2f);
				
		yield return new WaitForSeconds(.2f);
		if (mChar.actionState=="attack" && mChar.myCommand=="cAttack0" ) {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			
			// For copies that are not owned locally, the stored position and direction targets are
			// set to where the action left the transform.
			if (!mChar.isMine) {
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
		yield return null;
	}
	
	public IEnumerator cAttack2(Vector3 mPos, Vector3 tDir) {
		// dTime is the number of seconds since the previous actionTime, minus 0.8, rounded up and
		// clamped to 0..2*chargeLv. It has to be read before actionTime is overwritten below.
		// Example: 3.5 s since the last action with chargeLv 3 gives ceil(2.7)=3, which stays
		// within 0..6.
		int chargeLv = getChargeAttackLv();
		int dTime = (int) Mathf.Clamp ( Mathf.Ceil( (Time.time-mChar.actionTime) - 0.8f), 0, 2*chargeLv);
		mChar.actionState = "attack";
		mChar.myCommand = "cAttack2";
		mChar.actionTime = Time.time;
		
		mChar.vMovement = Vector3.zero;
		mTransform.position = mPos;
		mTransform.LookAt( mPos + tDir );
		PlayAnimation("cAttack3", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.moveSpeed = 0;
		mChar.vMovement = mTransform.forward;

		// The voice plays when the pvoice preference is not 0 and the character is either owned
		// locally or, for game types above 4, on the local team. A character's team is taken as
		// its original layer minus 7. Random.Range(0,2) returns 0 or 1, so each line is picked
		// half the time.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				if (UnityEngine.Random.Range(0,2)==0) {
					if (!voiceChargeAttack1) voiceChargeAttack1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/cAttack1", typeof(AudioClip));
					if (voiceChargeAttack1) gameObject.audio.PlayOneShot(voiceChargeAttack1, ((mChar.isMine)?1f:.75f));
					else Debug.LogError("Cannot find cAttack1 voice");
				} else {
					if (!voiceChargeAttack2) voiceChargeAttack2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/cAttack2", typeof(AudioClip));
					if (voiceChargeAttack2) gameObject.audio.PlayOneShot(voiceChargeAttack2, ((mChar.isMine)?1f:.75f));
					else Debug.LogError("Cannot find cAttack2 voice");
				}
			}
		// The motion blur is applied only on the local player's own object.
		if (gameObject==Game.mPlayer)
			Camera.main.GetComponent<CameraEffect>().AddMotionBlur(5, 3, 0, new Vector4(0.5f,0.6f,0,0), "none", new Vector4(0,0.2f,0,0.2f));
		
		yield return new WaitForSeconds(.2f);
		// This abort check follows every wait, so a new command stops the strike before its effect
		// or any hit.
		if (mChar.actionState!="attack" || mChar.myCommand!="cAttack2" ) yield break;

		if (!effectChargeAttack) effectChargeAttack = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/cAttack2", typeof(GameObject));
		if (effectChargeAttack) Instantiate(effectChargeAttack, mTransform.position, mTransform.rotation);
		else Debug.LogError("Cannot find cAttack2 Effect");
		
		yield return new WaitForSeconds(.3f);
		if (mChar.actionState!="attack" || mChar.myCommand!="cAttack2" ) yield break;
		
		int mDamage = 30;
		// Takes the character's own layer bit out of the fixed target mask.
		int mTarget = (130816) - (1 << gameObject.layer);
		// The box starts rangeMod behind the character and 2 units below it, and every size is
		// scaled by rangeMod. The same target list is reused for all three hits.
		var mArea = Damage.FindRecTarget(mTransform.position - mChar.rangeMod*mTransform.forward - 2f*Vector3.up, mTransform.forward, 2f*mChar.rangeMod, 6f*mChar.rangeMod, mDamage*mChar.rangeMod, 6f*mChar.rangeMod, mTarget);
		if (mChar.isMine) {
			foreach (GameObject mHits in mArea) {
				Vector3 mPoint = Math.vFlat(mHits.collider.bounds.center) + new Vector3(0, mTransform.position.y+1, 0);
				// A nonzero result from hit means the strike landed. The hit effect then plays
				// locally and is also sent through ActionEvent. The push vector shrinks from 0.5
				// to 0.3 to 0.1 over the three hits.
				if (mChar.hit(11, mHits, mChar.atk, 0, 0, 0.5f*mTransform.forward)!=0) {
					RPC_nAttack_hit(mPoint, mTransform.forward, 0);
					ActionEvent("RPC_nAttack_hit", mPoint, mTransform.forward, 0);
				}
			}
		}
		
		yield return new WaitForSeconds(.1f);
		if (mChar.actionState!="attack" || mChar.myCommand!="cAttack2" ) yield break;
		// The second hit needs dTime>=4, which means holding for more than 3.8 s with chargeLv of
		// at least 2. The mHits check skips targets destroyed since the search.
		if (mChar.isMine && dTime>=4) {
			foreach (GameObject mHits in mArea) {
				if (mHits) {
					Vector3 mPoint = Math.vFlat(mHits.collider.bounds.center) + new Vector3(0, mTransform.position.y+1, 0);
					if (mChar.hit(11, mHits, mChar.atk, 0, 0, 0.3f*mTransform.forward)!=0) {
						RPC_nAttack_hit(mPoint, mTransform.forward, 0);
						ActionEvent("RPC_nAttack_hit", mPoint, mTransform.forward, 0);
					}
				}
			}
		}
		
		yield return new WaitForSeconds(.1f);
		if (mChar.actionState!="attack" || mChar.myCommand!="cAttack2" ) yield break;
		// The third hit needs dTime>=6, which means holding for more than 5.8 s with chargeLv of
		// at least 3.
		if (mChar.isMine && dTime>=6) {
			foreach (GameObject mHits in mArea) {
				if (mHits) {
					Vector3 mPoint = Math.vFlat(mHits.collider.bounds.center) + new Vector3(0, mTransform.position.y+1, 0);
					if (mChar.hit(11, mHits, mChar.atk, 0, 0, 0.1f*mTransform.forward)!=0) {
						RPC_nAttack_hit(mPoint, mTransform.forward, 0);
						ActionEvent("RPC_nAttack_hit", mPoint, mTransform.forward, 0);
					}
				}
			}
		}
		
		// After the last hit, a 0.8 s recovery passes before the strike clears myCommand and
		// returns to standby.
		yield return new WaitForSeconds(.8f);
		if (mChar.actionState=="attack" && mChar.myCommand=="cAttack2" ) {
			mChar.moveSpeed = 0;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine) {
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
		yield return null;
	}

	/// <summary>
	/// The buff cast. sLv sets the level of the status it grants. When getDoubleArt() is true, a
	/// "braveSpirit" timeout scaled by agiAdjust(30) is added at the start.
	/// </summary>
	public IEnumerator nAction0(Vector3 mPos, Vector3 tDir, int sLv){
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "braveSpirit";
		if (getDoubleArt()) mChar.addTimeOut("braveSpirit", mChar.agiAdjust(30f));
		
		mTransform.position = mPos;
		mTransform.LookAt(mPos+Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("instantCast", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				// Skill 402 switches the voice lines and the effect to the glorious versions and
				// adds 2 to the status level.
				if (mChar.hasSkill (402)) {
					if (UnityEngine.Random.Range(0,2)==0) {
						if (!voiceGloriousSpirit1) voiceGloriousSpirit1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/gloriousSpirit1", typeof(AudioClip));
						if (voiceGloriousSpirit1) gameObject.audio.PlayOneShot(voiceGloriousSpirit1, ((mChar.isMine)?1f:.75f));
						else Debug.LogError("Cannot find gloriousSpirit1 voice");
					} else {
						if (!voiceGloriousSpirit2) voiceGloriousSpirit2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/gloriousSpirit2", typeof(AudioClip));
						if (voiceGloriousSpirit2) gameObject.audio.PlayOneShot(voiceGloriousSpirit2, ((mChar.isMine)?1f:.75f));
						else Debug.LogError("Cannot find gloriousSpirit2 voice");
					}
				} else {
					if (UnityEngine.Random.Range(0,2)==0) {
						if (!voiceBraveSpirit1) voiceBraveSpirit1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/braveSpirit1", typeof(AudioClip));
						if (voiceBraveSpirit1) gameObject.audio.PlayOneShot(voiceBraveSpirit1, ((mChar.isMine) ? 1f : .75f));
						else Debug.LogError("Cannot find braveSpirit1 voice");
					} else {
						if (!voiceBraveSpirit2) voiceBraveSpirit2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/braveSpirit2", typeof(AudioClip));
						if (voiceBraveSpirit2) gameObject.audio.PlayOneShot(voiceBraveSpirit2, ((mChar.isMine) ? 1f : .75f));
						else Debug.LogError("Cannot find braveSpirit2 voice");
					}
				}
			}
		// The cast sound ignores the pvoice preference and plays on every copy at the default
		// volume.
		if (!soundBraveSpirit) soundBraveSpirit = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/braveSpirit", typeof(AudioClip));
		if (soundBraveSpirit) gameObject.audio.PlayOneShot(soundBraveSpirit);
		else Debug.LogError("Cannot find braveSpirit Sound");
		yield return new WaitForSeconds (0.5f);
		if (mChar.actionState!="attack" || mChar.myCommand!="braveSpirit" ) yield break;
		
		// The effect is created 0.2 units in front of the character, after 0.5 s of casting and if
		// the command was not cancelled.
		if(!mChar.hasSkill (402)){
			if (!effectBraveSpirit) effectBraveSpirit = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/braveSpirit", typeof(GameObject));
			if (effectBraveSpirit) mChar.createEffect(effectBraveSpirit, mTransform.position + 0.2f*transform.forward, mTransform.rotation);
			else Debug.LogError("Cannot find braveSpirit Effect");
		}else{
			if (!effectGloriousSpirit) effectGloriousSpirit = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/gloriousSpirit", typeof(GameObject));
			if (effectGloriousSpirit) mChar.createEffect(effectGloriousSpirit, mTransform.position + 0.2f*transform.forward, mTransform.rotation);
			else Debug.LogError("Cannot find gloriousSpirit Effect");
		}
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState!="attack" || mChar.myCommand!="braveSpirit" ) yield break;

		if (mChar.isMine) {
			// The mask holds only the caster's own layer, so targets are found on that layer
			// within sizes scaled by rangeMod.
			int mLayer = 1<<gameObject.layer;
			var mArea = Damage.FindAreaTarget (mTransform.position, 15*mChar.rangeMod, 3*mChar.rangeMod, mLayer);
			foreach (GameObject mHits in mArea) {
				CharacterControl mChar8t = (CharacterControl)(mHits.GetComponent(typeof(CharacterControl)));
				// Each target receives "valor" at level sLv, or sLv+2 with skill 402 (sLv 3 gives
				// 5), for chaAdjust(15), tagged with the caster's ActorNr.
				mChar8t.RPC_AddStatus("valor", sLv+((mChar.hasSkill(402))?2:0), mChar.chaAdjust(15), 0, mChar.ActorNr);
			}
		}
		yield return new WaitForSeconds(0.6f);
		// The cast finishes 1.3 s after it began. After that, the character returns to standby
		// only if the cast is still the current command.
		if (mChar.actionState=="attack" && mChar.myCommand=="braveSpirit" ) {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			
			if (!mChar.isMine) {
				mChar.nPosition = mTransform.position;
				mChar.oPosition = mTransform.position;
				mChar.nDirection = mTransform.forward;
			}
		}
		yield return null;
	}
}
