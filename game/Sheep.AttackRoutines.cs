/*
 * Coroutines that play this hero's normal, charged and roll attacks. Each one claims the shared
 * character state (actionState "attack", a myCommand tag and sometimes actionTime), snaps position
 * and facing, then plays an animation and an optional voice. After timed waits it checks that the
 * state was not changed meanwhile. Only then does it fire a projectile: locally on the owning
 * client, and also broadcast through ActionEvent when the Photon client is up. It ends by
 * returning to "standby", but only if its own command tag is still current, so a newer action that
 * took over is not overwritten.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]

public partial class Sheep : MonoBehaviour {
	
	/// <summary>
	/// First hit of the normal combo, and the only one that stamps actionTime. nAttackEx and
	/// nAttackBack time their own start from this stamp.
	/// </summary>
	public IEnumerator nAttack(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack1";
		mChar.vMovement = Vector3.zero;
		mChar.addTimeOut("nAttack", 2.0f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.Play("nAttack1");
		animation.wrapMode = WrapMode.Once;
		
		// Voice plays when the "pvoice" preference is nonzero (default 1). It also needs the
		// character to be the local one, or a teammate in game types above 4, where the team
		// number is the original layer minus 7. The clip is loaded once and cached in its field.
		// Teammates hear it at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if(nAttack1Voice == null)
					nAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack1", typeof(AudioClip)) as AudioClip;
				if(nAttack1Voice != null) audio.PlayOneShot(nAttack1Voice, (mChar.isMine ? 1f : 0.75f));
				else Debug.LogError("Cannot find nAttack1 voice");
			}
		
		// Windup before the shot. If anything changes actionState during this wait, the shot is
		// skipped.
		yield return new WaitForSeconds(0.5f);
		
		if (mChar.actionState == "attack") {
			if(mChar.isMine && Game.mGameType > 3) {
				// The offset (0, 1, 0.3) is rotated into the character's facing, so the shot
				// starts one unit up and 0.3 units forward. The same offset is subtracted from
				// tDir to give the target point.
				Vector3 sPos = mPos + transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
				Vector3 tPos = tDir - transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
				// Skill 401 replaces the plain shot with a homing one that carries the target id.
				// The plain shot always sends 0 in its place.
				if(mChar.hasSkill(401)) {
					RPC_homingLight_fire(sPos, tPos, tID);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_homingLight_fire", sPos, tPos, tID);
				} else {
					RPC_nAttack_fire (sPos, tPos, 0);
					if(PhotonClient.IsInitialized())ActionEvent("RPC_nAttack_fire", sPos, tPos, 0);
				}
			}	
			yield return new WaitForSeconds(0.3f);
			// Checking myCommand as well as actionState means a follow-up combo hit that already
			// took over is not reset to standby.
			if(mChar.actionState == "attack" && mChar.myCommand == "nAttack1") {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				// Remote copies reset their network position and direction targets to where the
				// animation left them. Without this, their interpolation would pull them back to
				// stale values.
				if(!mChar.isMine) {
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}
	
	/// <summary>
	/// Second combo hit. actionTime is not restamped, so the wait is measured from when the first
	/// hit started. Example: nAttack stamps 10.0 and this is queued at 10.4, so the wait is 0.3 s
	/// and the hit begins at 10.7. If that moment has already passed, the wait works out to zero or
	/// negative.
	/// </summary>
	public IEnumerator nAttackEx(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack2";
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 0.7f);
		if(mChar.actionState == "attack") {
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0.0f;
			mChar.addTimeOut("nAttack", 2.0f);
			// Unlike the first hit, movement is stopped through moveSpeed, and the animation gets
			// a 0.1 s blend.
			PlayAnimation("nAttack2", 0.1f);
			animation.wrapMode = WrapMode.Once;
			
			if(PlayerPrefs.GetInt("pvoice", 1) != 0)
				if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
					if(nAttack2Voice == null)
						nAttack2Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack2", typeof(AudioClip)) as AudioClip;
					if(nAttack2Voice != null) audio.PlayOneShot(nAttack2Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find nAttack2 voice");
				}
		
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack") {
				if(mChar.isMine && Game.mGameType > 3) {
					Vector3 sPos = mPos + transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
					Vector3 tPos = tDir - transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
					if(mChar.hasSkill(401)) {
						RPC_homingLight_fire(sPos, tPos, tID);
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_homingLight_fire", sPos, tPos, tID);
					} else {
						RPC_nAttack_fire (sPos, tPos, 0);
						if(PhotonClient.IsInitialized())ActionEvent("RPC_nAttack_fire", sPos, tPos, 0);
					}
				}	
				yield return new WaitForSeconds(0.3f);
				if(mChar.actionState == "attack" && mChar.myCommand == "nAttack2") {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					if(!mChar.isMine) {
						mChar.nPosition = transform.position;
						mChar.oPosition = transform.position;
						mChar.nDirection = transform.forward;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Third combo hit. It is due 1.5 s after the first hit's actionTime and plays with no blend.
	/// </summary>
	public IEnumerator nAttackBack(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack3";
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.5f);
		if(mChar.actionState == "attack") {
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0.0f;
			mChar.addTimeOut("nAttack", 2.0f);
			PlayAnimation("nAttack3", 0.0f);
			animation.wrapMode = WrapMode.Once;
			
			if(PlayerPrefs.GetInt("pvoice", 1) != 0)
				if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
					if(nAttack3Voice == null)
						nAttack3Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack3", typeof(AudioClip)) as AudioClip;
					if(nAttack3Voice != null) audio.PlayOneShot(nAttack3Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find nAttack3 voice");
				}
		
			yield return new WaitForSeconds(0.5f);
			if(mChar.actionState == "attack") {
				if(mChar.isMine && Game.mGameType > 3) {
					Vector3 sPos = mPos + transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
					Vector3 tPos = tDir - transform.TransformDirection(new Vector3(0.0f, 1.0f, 0.3f));
					if(mChar.hasSkill(401)) {
						RPC_homingLight_fire(sPos, tPos, tID);
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_homingLight_fire", sPos, tPos, tID);
					} else {
						RPC_nAttack_fire (sPos, tPos, 0);
						if(PhotonClient.IsInitialized())ActionEvent("RPC_nAttack_fire", sPos, tPos, 0);
					}
				}	
				yield return new WaitForSeconds(0.3f);
				if(mChar.actionState == "attack" && mChar.myCommand == "nAttack3") {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					if(!mChar.isMine) {
						mChar.nPosition = transform.position;
						mChar.oPosition = transform.position;
						mChar.nDirection = transform.forward;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Charge windup. After 0.8 s, if still charging, it switches to the looping cAttack0 pose. In
	/// game types above 4 it also spawns the charge orb 2.7 units up and a ring at the feet.
	/// </summary>
	public IEnumerator cAttack(Vector3 mPos, Vector3 tDir) {
		GameObject effectObj = null;
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack1";
		mChar.vMovement = Vector3.zero;
		mChar.addTimeOut("cAttack", 1.0f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cAttack1", 0.2f);
		animation.wrapMode = WrapMode.Once;
		
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if(Random.Range(0, 2) == 0) {
					if(charge1Voice == null)
						charge1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/charge1", typeof(AudioClip)) as AudioClip;
					if(charge1Voice != null) audio.PlayOneShot(charge1Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find charge1 voice");
				} else {
					if(charge2Voice == null)
						charge2Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/charge2", typeof(AudioClip)) as AudioClip;
					if(charge2Voice != null) audio.PlayOneShot(charge2Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find charge2 voice");
				}
			
			
		yield return new WaitForSeconds(0.8f);
		
		if(mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
			PlayAnimation("cAttack0", 0.2f);
			animation.wrapMode = WrapMode.Loop;
			
			if(Game.mGameType > 4) {
				if(cAttackChargeEffect == null)
					cAttackChargeEffect = Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cAttack_charge", typeof(GameObject)) as GameObject;
				if(cAttackChargeEffect != null) effectObj = mChar.createEffect(cAttackChargeEffect, transform.position + 2.7f*Vector3.up, Quaternion.identity);
				else Debug.LogError("Cannot find cAttack_charge Effect");
				
				if(cAttackRingEffect == null)
					cAttackRingEffect = Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/cAttack_ring", typeof(GameObject)) as GameObject;
				if(cAttackRingEffect != null) mChar.createEffect(cAttackRingEffect, transform.position, Quaternion.identity);
				else Debug.LogError("Cannot find cAttack_ring Effect");
			}
		}
		
		// effectObj is non-null only when the orb was created. Without it no growth loop runs and
		// the coroutine ends.
		if(effectObj != null) {
			int tempLv = getChargeAttackLv();
			int benediction = getBenedictionLv();
			int strongerLv = mChar.hasSkill(462) ? 1 : 0;
			while(mChar.actionState == "attack" && mChar.myCommand == "cAttack1") {
				// Sizes grow linearly with the time since actionTime. Example: atk 100,
				// benediction 0 gives a rate of 100*0.25*0.01 = 0.25 per second. At 1.7 s, minSize
				// = (1.7-0.7)*0.25 = 0.25. With charge level 2 and no skill 462, minSize is capped
				// at 0.4*2-0.3 = 0.5, and maxSize lies between 0.3 and 0.8. Skill 462 raises both
				// caps by 20%.
				effectObj.particleEmitter.minSize = Mathf.Clamp((Time.time - mChar.actionTime - 0.7f) * (mChar.atk * 0.25f * (0.01f+(0.0015f*benediction))), 0.0f, 0.4f*(tempLv+0.2f*tempLv*strongerLv)-0.3f);
				effectObj.particleEmitter.maxSize = Mathf.Clamp((Time.time - mChar.actionTime - 0.4f) * (mChar.atk * 0.25f * (0.01f+(0.0015f*benediction))), 0.3f, 0.4f*(tempLv+0.2f*tempLv*strongerLv));
				// Re-evaluated every 0.1 s until the state or command changes. Changing them is
				// what releases the charge.
				yield return new WaitForSeconds(0.1f);
			}
		}
	}
	
	/// shoot, interruptable
	public IEnumerator cAttackEx(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.actionState = "attack";
		mChar.myCommand = "cAttack3";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		// Sets the cAttack3 command but plays the cAttack2 animation. The command value is what
		// cAttack's loop tests, so switching it stops the charge growth.
		PlayAnimation("cAttack2", 0.0f);
		animation.wrapMode = WrapMode.Once;
		
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				if(Random.Range(0,2) == 0) {
					if(cAttack1Voice == null)
						cAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cAttack1", typeof(AudioClip)) as AudioClip;
					if(cAttack1Voice != null) audio.PlayOneShot(cAttack1Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find cAttack1 voice");
				}else {
					if(cAttack1Voice == null)
						cAttack1Voice = Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/cAttack1", typeof(AudioClip)) as AudioClip;
					if(cAttack1Voice != null) audio.PlayOneShot(cAttack1Voice, (mChar.isMine ? 1f : 0.75f));
					else Debug.LogError("Cannot find cAttack1 voice");
				}
					
		
		yield return new WaitForSeconds(0.5f);
		
		// The firing sound plays on every client. The projectile is spawned only by the owner.
		if(mChar.actionState == "attack") {
			if(cAttackSound == null)
				cAttackSound = Resources.Load("GameAssets/Characters/Heroes/Sheep/Sounds/cAttack", typeof(AudioClip)) as AudioClip;
			if(cAttackSound != null) audio.PlayOneShot(cAttackSound, 1.0f);
			else Debug.LogError("Cannot find cAttack_fx sound");
			
			if(mChar.isMine) {
				// The shot starts 3 units straight above mPos in world space, not rotated by
				// facing, and tDir is passed unchanged as the target.
				Vector3 sPos = mPos + new Vector3(0.0f, 3.0f, 0.0f);
				Vector3 tPos = tDir;
				RPC_cAttack(sPos, tPos, tID);
				if(PhotonClient.IsInitialized())ActionEvent("RPC_cAttack", sPos, tPos, tID);
			}
			
			yield return new WaitForSeconds(0.5f);
			// Only actionState and actionTime are reset here. myCommand stays "cAttack3".
			if(mChar.actionState == "attack" && mChar.myCommand == "cAttack3") {
				
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
			}
		}
	}

	
	/// <summary>
	/// Roll with no animation or effect. It holds the "attack" state under the cAttack0 tag for 1
	/// s, then releases it unless another action took over.
	/// </summary>
	public IEnumerator cRoll(Vector3 mPos, Vector3 tDir) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack0";
		mChar.vMovement = Vector3.zero;
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		yield return new WaitForSeconds(1.0f);
		if(mChar.actionState == "attack" && mChar.myCommand == "cAttack0")
			mChar.actionState = "standby"; 
	}
}
