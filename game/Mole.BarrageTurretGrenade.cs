/*
 * Coroutines for three of the Mole's skills: a delayed barrage, a channelled flame turret and a
 * thrown stun grenade. Each entry point sets the character's action state and plays an optional
 * voice line, loading each clip or effect from Resources only once and caching it in a field.
 * After each wait the coroutine checks actionState and myCommand, and it stops if another action
 * has replaced them. Only the owning client (mChar.isMine) deals damage and sends follow-up calls
 * through ActionEvent, while every client plays the visuals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Mole : MonoBehaviour
{
	
	//fireBarrage
	public IEnumerator RPC_fireBarrage (Vector3 mPos, Vector3 tDir, int pLevel, int sLv)
	{
		// Voices play only when fireBarrageTime is old enough and voices are enabled. They play for the
		// owner, or for a teammate when the game type is above 4.
		if (Time.time > fireBarrageTime + 3f && PlayerPrefs.GetInt ("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) {
				// Random.Range with int bounds excludes the upper bound, so each of the two voice
				// lines has an even chance.
				if (Random.Range (0, 2) == 0) {
					// The clip is loaded on first use and kept in the field, so later casts skip
					// Resources.Load.
					if (!fireBarrage1Voice)
						fireBarrage1Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/fireBarrage1", typeof(AudioClip));		
					if (fireBarrage1Voice)
						audio.PlayOneShot (fireBarrage1Voice, mChar.isMine ? 1 : 0.75f);	
					else
						Debug.LogError ("Cannot find fireBarrage1 voice");
				} else {
					if (!fireBarrage2Voice)
						fireBarrage2Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/fireBarrage2", typeof(AudioClip));		
					if (fireBarrage2Voice)
						audio.PlayOneShot (fireBarrage2Voice, mChar.isMine ? 1 : 0.75f);	
					else
						Debug.LogError ("Cannot find fireBarrage2 voice");
				}
			}
		
		// A short 0.5 s timeout covers only the aiming window; the full cooldown is applied later
		// and only if the barrage actually fires.
		mChar.addTimeOut ("fireBarrage", 0.5f);
		// Stamping fireBarrageTime at now + 2 also mutes the voice on line 15 for about 5 seconds after
		// this call. Resetting it to 0 on firing lifts that mute.
		fireBarrageTime = Time.time + 2f;
		// sTime keeps this call's stamp so that, after the wait, the coroutine can tell whether a
		// newer call has taken over.
		float sTime = fireBarrageTime;			
		// The target marker is shown only to a local player on the same layer as this Mole, such
		// as the owner or a teammate.
		if (Game.mPlayer && Game.mPlayer.layer == gameObject.layer) {
			// Any earlier marker is destroyed first, so repeated casts leave a single marker on
			// screen.
			if (fireBarrageSignal)
				Destroy (fireBarrageSignal);
			if (!fireBarrageSignalEffect)
				fireBarrageSignalEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_signal", typeof(GameObject));
			if (fireBarrageSignalEffect)
				fireBarrageSignal = (GameObject)Instantiate (fireBarrageSignalEffect, mPos, transform.rotation) as GameObject;
			else
				Debug.LogError ("Cannot find fireBarrage_signal");
		}
		
		yield return new WaitForSeconds (2f);
		// Only the owner fires, and only if fireBarrageTime still holds this call's stamp. A newer
		// fireBarrage call in the 2 second window restamps fireBarrageTime, so the older coroutine quietly
		// gives up.
		if (mChar.isMine && fireBarrageTime == sTime) {
			// The full cooldown of agiAdjust(120) replaces the 0.5 s aiming timeout.
			mChar.addTimeOut ("fireBarrage", mChar.agiAdjust (120f));
			fireBarrageTime = 0f;
			// The impact runs locally first and is then broadcast. The skill level is added to the
			// event name, so level 2 sends "RPC_fireBarrage_fire2", and pLevel is always 0.
			StartCoroutine (RPC_fireBarrage_fire (mPos, tDir, 0, sLv));			
			if (PhotonClient.IsInitialized ())
				ActionEvent ("RPC_fireBarrage_fire" + sLv, mPos, tDir, 0);
		}			
	}
	
	//flame turret
	public virtual IEnumerator RPC_flameTurret(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return RPC_flameTurret_fire(mPos, tDir, tID, sLv); }

	/// <summary>
	/// Channels a flame for about chaAdjust(5) seconds from the start of the cast, counting the 1 s
	/// windup. The character can be turned in 45° steps while it burns. The state fields set here
	/// are what the later checks compare against.
	/// </summary>
	public IEnumerator RPC_flameTurret_fire (Vector3 mPos, Vector3 tDir, int pLevel, int sLv)
	{		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "flameTurret";
		mChar.addTimeOut ("flameTurret", mChar.agiAdjust (120f));
		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat (tDir));
		PlayAnimation ("flameTurret1", 0f);
		// The windup clip plays once, and the flameTurret2 clip then loops for the whole channel.
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		// A zero moveSpeed keeps the character rooted for the whole skill; the loop sets it again
		// after each turn.
		mChar.moveSpeed = 0f;
		
		// Unlike the barrage voice, this line has no time gate and may play on every cast.
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer-7))) {
				if (Random.Range (0, 2) == 0) {
					if (!flameTurret1Voice)
						flameTurret1Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/flameTurret1", typeof(AudioClip));		
					if (flameTurret1Voice)
						audio.PlayOneShot (flameTurret1Voice, mChar.isMine ? 1 : 0.75f);	
					else
						Debug.LogError ("Cannot find flameTurret1 voice");
				} else {
					if (!flameTurret2Voice)
						flameTurret2Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/flameTurret2", typeof(AudioClip));		
					if (flameTurret2Voice)
						audio.PlayOneShot (flameTurret2Voice, mChar.isMine ? 1 : 0.75f);	
					else
						Debug.LogError ("Cannot find flameTurret2 voice");
				}
			}
		
		if (!flameTurretEffect)
			flameTurretEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/flameTurret");
		if (flameTurretEffect)
			mChar.createEffect (flameTurretEffect, transform.position, transform.rotation);
		else
			Debug.LogError ("Cannot find flameTurret effect");
		
		// If another command has taken over, the coroutine ends here and leaves that command's
		// state alone.
		yield return new WaitForSeconds (0.5f);
		if (mChar.actionState != "attack" || mChar.myCommand != "flameTurret")
			yield break;
		PlayAnimation ("flameTurret2", 0f);
		animation.wrapMode = WrapMode.Loop;
		
		yield return new WaitForSeconds (0.5f);
		if (mChar.actionState != "attack" || mChar.myCommand != "flameTurret")
			yield break;
		if (!flameTurretFireEffect)
			flameTurretFireEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/flameTurret_fire");
		if (flameTurretFireEffect)
			mChar.createEffect (flameTurretFireEffect, transform.position, transform.rotation);
		else
			Debug.LogError ("Cannot find flameTurret_fire effect");
		
		// vector3_0 is the heading the loop turns toward. It starts equal to forward, so nothing
		// turns until that field changes.
		vector3_0 = transform.forward;
		// Input polling and damage both run on this 0.25 s tick, not every frame.
		float nextTurn = Time.time + 0.25f;
		// The loop runs until actionTime plus fireTime. actionTime was set at the start of the
		// cast, so if chaAdjust returns 5, about 4 s of flame follow the 1 s windup.
		float fireTime = mChar.chaAdjust (5);
		if (gameObject == Game.mPlayer) {
			CameraEffect tCameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent (typeof(CameraEffect));
			// Motion blur is added only when this Mole is the local player's own character.
			tCameraEffect.AddMotionBlur (4f, 2f, 4f, new Vector4 (0.5f, 0.6f, 0f, 0f), "speedMask", new Vector4 (0f, 1f, fireTime - 2f, 1f));
		}
		
		while (Time.time < mChar.actionTime + fireTime) {
			if (vector3_0 != transform.forward) {
				// The Slerp factor of 1.25·deltaTime turns the character gradually, so a 45°
				// request takes several frames to finish.
				transform.rotation = Quaternion.LookRotation (Vector3.Slerp (transform.forward, vector3_0, 1.25f * Time.deltaTime));
				mChar.vMovement = transform.forward;
				mChar.moveSpeed = 0f;
			}
			if (nextTurn < Time.time) {
				nextTurn = Time.time + 0.25f;
				Vector3 tempVector = Vector3.zero;
				// Positive Horizontal input rotates by −45° and negative by +45°. While the key is
				// held, a rotate is sent on every tick.
				if (mChar.isMine && Input.GetAxisRaw ("Horizontal") > 0) {
					tempVector = Math.rotateH (transform.forward, -45f);
					RPC_flameTurret_rotate (transform.position, tempVector, 0);
					if (PhotonClient.IsInitialized ())
						ActionEvent ("RPC_flameTurret_rotate", transform.position, tempVector, 0);
				} else if (mChar.isMine && Input.GetAxisRaw ("Horizontal") < 0) {
					tempVector = Math.rotateH (transform.forward, 45f);
					RPC_flameTurret_rotate (transform.position, tempVector, 0);
					if (PhotonClient.IsInitialized ())
						ActionEvent ("RPC_flameTurret_rotate", transform.position, tempVector, 0);
				}
				
				if (mChar.isMine) {
					// Bits 8 to 16 are set and this object's own layer bit is removed. For layer 9
					// this gives 0x1FF00 − 0x200 = 0x1FD00, which assumes the own layer lies in
					// that range.
					int mask = 0x1FF00 - (1 << gameObject.layer);
					ArrayList targetList = new ArrayList (Damage.FindRecTarget (transform.position + transform.forward, transform.forward, 1f, 2f, 12f, 4f, mask));			
					foreach (GameObject rTarget in targetList) {
						CharacterControl rTargetControl = (CharacterControl)rTarget.GetComponent (typeof(CharacterControl));
						// Targets of the Robots and Structure races are skipped. Damage type
						// 231+sLv uses talAdjust(5·sLv) on each tick.
						if (rTargetControl && rTargetControl.Race != eRace.Robots && rTargetControl.Race != eRace.Structure)
							rTargetControl.RPC_AddDamage (231 + sLv, mChar.talAdjust (5 * sLv), 0, 0, Vector3.zero, mChar.ActorNr);
					}
				}
			}
			yield return new WaitForFixedUpdate ();
			if (mChar.actionState != "attack" || mChar.myCommand != "flameTurret")
				yield break;
		}
		
		// The character returns to standby only if the flame was not interrupted by another
		// command.
		if (mChar.actionState == "attack" && mChar.myCommand == "flameTurret") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
	}
	
	//fireBarrage
	public IEnumerator RPC_fireBarrage_fire (Vector3 mPos, Vector3 tDir, int pLevel, int sLv)
	{
		int i = 0;
		if (!fireBarrageEffect) {
			// The value Math.div returns for Skin and 100 picks the tint, and any value outside 1
			// to 5 falls back to red. The choice is cached, so it is made only on the first cast.
			int ch = Math.div (mChar.Skin, 100f);			
			if (ch == 1) //red
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_r", typeof(GameObject));
			else if (ch == 2) //green
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_g", typeof(GameObject));
			else if (ch == 3) //blue 
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_b", typeof(GameObject));
			else if (ch == 4) //black
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_k", typeof(GameObject));
			else if (ch == 5) //white
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_w", typeof(GameObject));
			else 
				fireBarrageEffect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_r", typeof(GameObject));						
		} 
		if (fireBarrageEffect) {
			Instantiate (fireBarrageEffect, mPos, Quaternion.LookRotation (tDir));
			// Above level 1, two more barrages are spawned, turned ±30° and placed to the sides
			// behind the centre one.
			if (sLv > 1) {
				Vector3 tDir2 = Math.rotateH (tDir, 30f);				
				Vector3 tDir3 = Math.rotateH (tDir, -30f);						
				Instantiate (fireBarrageEffect, mPos - (Math.rotateNormal (new Vector3 (-3f, 0f, -3f), tDir2)), 
						Quaternion.LookRotation (tDir2));				
				Instantiate (fireBarrageEffect, mPos - (Math.rotateNormal (new Vector3 (3f, 0f, -3f), tDir3)), 
						Quaternion.LookRotation (tDir3));								
			}
		} else
			Debug.LogError ("Cannot find fireBarrage effect");					
		
		// The 1.3 s wait matches the projectiles' flight before the impact effect and damage.
		yield return new WaitForSeconds (1.3f);
		// Level 1 uses the hit1 effect, and every other level uses hit2.
		if (sLv == 1) {
			if (!fireBarrageHit1Effect)
				fireBarrageHit1Effect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_hit1", typeof(GameObject));
			if (fireBarrageHit1Effect)
				Instantiate (fireBarrageHit1Effect, mPos, transform.rotation);				
			else
				Debug.LogError ("Cannot find fireBarrage_hit1");				
		} else {
			if (!fireBarrageHit2Effect)
				fireBarrageHit2Effect = (GameObject)Resources.Load ("GameAssets/Characters/Heroes/Mole/Effects/fireBarrage_hit2", typeof(GameObject));
			if (fireBarrageHit2Effect)
				Instantiate (fireBarrageHit2Effect, mPos, transform.rotation);				
			else
				Debug.LogError ("Cannot find fireBarrage_hit2");	
		}
		
		// Remote copies stop here, after the visuals, so damage is applied only once.
		if (!mChar.isMine)
			yield break;
		
		// The area takes four damage ticks, 0.1 s apart.
		while (i < 4) {
			i++;
			int mask = 0x1FF00 - (1 << gameObject.layer);
			// The area size grows with level: 3 at sLv 1 and 7 at sLv 3. The damage amount is
			// talAdjust(5+10·sLv), so level 2 gives talAdjust(25).
			ArrayList targetList = new ArrayList (Damage.FindAreaTarget (mPos, sLv * 2  + 1, 3f, mask));					
			foreach (GameObject rTarget in targetList) 
				mChar.hit (250 + sLv, rTarget, mChar.talAdjust (5 + 10 * sLv), 1, 0, Vector3.zero);
			
			yield return new WaitForSeconds (0.1f);
		}				
	}
	
	/// <summary>
	/// A non-zero pLevel is read as an actor number to aim at. Zero aims at a point 12 units along
	/// tDir.
	/// </summary>
	public IEnumerator RPC_stunGrenade (Vector3 mPos, Vector3 tDir, int pLevel, int sLv)
	{					
		Vector3 tPos = Vector3.zero;
		if (pLevel != 0) {
			// If the list entry is null, tPos stays Vector3.zero.
			GameObject tTarget = (GameObject)PhotonClient.ActorNrList[pLevel];
			if (tTarget)
				tPos = tTarget.transform.position;
		} else
			tPos = mPos + tDir.normalized * 12f;
		
		mChar.actionState ="attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "stunGrenade";
		// The stun grenade has a cooldown of agiAdjust(60).
		mChar.addTimeOut ("stunGrenade", mChar.agiAdjust (60f));
		transform.position = mPos;
		transform.LookAt (mPos + Math.vFlat (tDir));
		PlayAnimation ("grenade", 0.2f);		
		animation.wrapMode = WrapMode.Once;									
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		
		if (PlayerPrefs.GetInt("pvoice",1) != 0)
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7)) {
			if (Random.Range (0, 2) == 0) {
				if (!stunGrenade1Voice)
					stunGrenade1Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/stunGrenade1", typeof(AudioClip));		
				if (stunGrenade1Voice)
					audio.PlayOneShot (stunGrenade1Voice, mChar.isMine ? 1 : 0.75f);	
				else
					Debug.LogError ("Cannot find stunGrenade1 voice");
			} else {
				if (!stunGrenade2Voice)
					stunGrenade2Voice = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Mole/Voices/stunGrenade2", typeof(AudioClip));		
				if (stunGrenade2Voice)
					audio.PlayOneShot (stunGrenade2Voice, mChar.isMine ? 1 : 0.75f);	
				else
					Debug.LogError ("Cannot find stunGrenade2 voice");
			}
		}
		
		// The 0.6 s windup comes before the grenade is released.
		yield return new WaitForSeconds (0.6f);
		if (mChar.actionState != "attack" || mChar.myCommand != "stunGrenade")
			yield break;
		if (mChar.isMine) {				
			// This local offset is the fallback release point when the weapon has no "firePoint"
			// child.
			Vector3 _firePointDir = transform.TransformDirection (new Vector3 (0.2f, 1f, 0.6f));
			Transform tempFirePoint = Math.findChildObject (mChar.mWep1.transform, "firePoint");
			if (tempFirePoint)
				_firePointDir = tempFirePoint.transform.position - mPos;
			Vector3 mPos2 = mPos + _firePointDir;								
			// tDir2 runs from the release point mPos2 to the target. It is not normalized, so it
			// also carries the throw distance.
			Vector3 tDir2 = tPos - _firePointDir - mPos;															
			RPC_stunGrenade_fire (mPos2, tDir2, 0, sLv);				
			if (PhotonClient.IsInitialized ())
				ActionEvent ("RPC_stunGrenade_fire" + sLv, mPos2, tDir2, 0);							
		}								
		// After a 0.2 s follow-through, the character returns to standby if nothing has
		// interrupted it.
		yield return new WaitForSeconds (0.2f);
		if (mChar.actionState == "attack" && mChar.myCommand == "stunGrenade") {
			mChar.moveSpeed = 0f;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";			
			// Remote copies also set their network position and direction fields to where the
			// throw left the character.
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;			
				mChar.nDirection = transform.forward;
			}
		}		
	}
}
