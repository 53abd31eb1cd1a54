/*
 * Four coroutines drive the Penguin's spell casts. Each first checks that mChar is in state
 * "attack" with command "cast", then renames the command to the spell, snaps to mPos, faces tDir,
 * plays "cast3" and may play a voice clip. After each timed wait, a phase runs only if the command
 * is still the spell's name, so any other action that changes mChar's command or state cancels the
 * rest. Only the owning client (mChar.isMine) computes spawn points and damage and sends
 * ActionEvent messages; other clients run the same coroutine for its visuals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class Penguin : MonoBehaviour
{
    IEnumerator TornadoCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// Precondition: the caller must already have set "attack"/"cast"; otherwise the coroutine
		// ends without doing anything.
		if (mChar.actionState == "attack" && mChar.myCommand == "cast")
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			// Later phases compare against this name to tell whether something else took over
			// during a wait.
			mChar.myCommand = "tornado";
			
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			animation.Rewind();
			PlayAnimation("cast3", 0);
			animation.wrapMode = WrapMode.Once;
			mChar.vMovement = transform.forward;
			mChar.moveSpeed = 0;
			
			// A voice plays only if the "pvoice" pref is nonzero (it defaults to 1), and only for
			// the owner or, when Game.mGameType is above 4, for a character whose original layer
			// minus 7 equals Game.mTeam. Random.Range(0,2) on ints returns 0 or 1, so each clip
			// has an even chance. Each clip is loaded on first use and cached in its field. The
			// owner hears it at volume 1, others at 0.75.
			if(PlayerPrefs.GetInt("pvoice", 1)!=0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
	        {if(Random.Range(0,2) == 0)
			{if(!tornadoVoice1) tornadoVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/tornado1", typeof(AudioClip));
				if(tornadoVoice1) audio.PlayOneShot(tornadoVoice1, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find tornado1 voice");}
			else
			{if(!tornadoVoice2) tornadoVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/tornado2", typeof(AudioClip));
				if(tornadoVoice2) audio.PlayOneShot(tornadoVoice2, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find tornado2 voice");}}
			
			// Wind-up before the tornado appears; the check below cancels the spawn if the command
			// changed meanwhile.
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;

		if (mChar.actionState == "attack" && mChar.myCommand == "tornado")
		{
			Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
			Vector3 tPos = new Vector3();
			if(mChar.isMine)
			{
				// The spawn point is (1 + sLv) units ahead, for example 3 units at sLv 2; a zero
				// result from getSpawnPos falls back to the caster's own position.
				tPos = Math.getSpawnPos(transform.position + (1 + sLv) * this.transform.forward);
				if(tPos == Vector3.zero) tPos = transform.position;
				// Applied locally first, then broadcast with the level appended to the name, for
				// example "RPC_tornado_fire2" for sLv 2.
				RPC_tornado_fire(tPos, transform.forward, tID, sLv);
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_tornado_fire" + sLv, tPos, transform.forward, tID);
			}
			
			// The tornado's lifetime is mChar.chaAdjust(6) seconds from the moment it is fired.
			float tEnd = Time.time + mChar.chaAdjust(6);
			do
			{
				if (mChar.actionState == "attack" && mChar.myCommand == "tornado")
				{
					// Only the owner ends the tornado once tEnd has passed, and if the caster is
					// the local player it also clears the camera lock.
					if (mChar.isMine && Time.time >= tEnd)
					{
						RPC_tornado_destroy(transform.position, transform.forward, tID);
						if(PhotonClient.IsInitialized()) ActionEvent("RPC_tornado_destroy", transform.position, transform.forward, tID);
						if(gameObject == Game.mPlayer)
						{
							PlayerCameraControl tCam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
							tCam.lockedTarget = null;
							tCam.isLocked = false;
						}
					}
					// While activeTornado exists, the caster keeps turning toward it, using its
					// own height so it turns only about the vertical axis.
					if (activeTornado)
					{
						tPos = activeTornado.transform.position;
						transform.LookAt(new Vector3(tPos.x, transform.position.y, tPos.z));
					}
					// One loop pass per frame; the loop ends only through yield break once the
					// state or command changes.
					yield return null;
				}
				else
					yield break;
			}
			while (true);
		}
		else yield break;
	}

	/// <summary>
	/// Same wind-up as TornadoCast, but it then fires once and returns to standby after two 0.4 s
	/// waits instead of tracking a projectile.
	/// </summary>
	IEnumerator TyphoonCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		if (mChar.actionState == "attack" && mChar.myCommand == "cast")
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "typhoon";
			
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			animation.Rewind();
			PlayAnimation("cast3", 0);
			animation.wrapMode = WrapMode.Once;
			mChar.vMovement = transform.forward;
			mChar.moveSpeed = 0;
			
			if(PlayerPrefs.GetInt("pvoice", 1)!=0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
	        {if(Random.Range(0,2) == 0)
			{if(!typhoonVoice1) typhoonVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/typhoon1", typeof(AudioClip));
				if(typhoonVoice1) audio.PlayOneShot(typhoonVoice1, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find typhoon1 voice");}
			else
			{if(!typhoonVoice2) typhoonVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/typhoon2", typeof(AudioClip));
				if(typhoonVoice2) audio.PlayOneShot(typhoonVoice2, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find typhoon2 voice");}}
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;

		if (mChar.actionState == "attack" && mChar.myCommand == "typhoon")
		{
			Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
			if(mChar.isMine)
			{
				// Unlike the tornado, a Vector3.zero result from getSpawnPos is sent as is.
				Vector3 tPos = Math.getSpawnPos(transform.position + (1 + sLv) * this.transform.forward);
				RPC_typhoon_fire(tPos, transform.forward, tID, sLv);
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_typhoon_fire" + sLv, tPos, transform.forward, tID);
			}
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;
			
		// The caster is released to standby only if no other command replaced "typhoon" during the
		// last wait, and nPosition is synced to where it stands.
		if (mChar.actionState == "attack" && mChar.myCommand == "typhoon")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
    }
						
	/// <summary>
	/// Single-target freeze on the actor whose number is tID.
	/// </summary>
	IEnumerator AbsoluteZero(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		int iceFocus;
		if (mChar.actionState == "attack" && mChar.myCommand == "cast")
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "absoluteZero";
			
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			animation.Rewind();
			PlayAnimation("cast3", 0);
			animation.wrapMode = WrapMode.Once;
			mChar.vMovement = transform.forward;
			mChar.moveSpeed = 0;
			
			if(PlayerPrefs.GetInt("pvoice", 1)!=0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
	        {if(Random.Range(0,2) == 0)
			{if(!absoluteZeroVoice1) absoluteZeroVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/absoluteZero1", typeof(AudioClip));
				if(absoluteZeroVoice1) audio.PlayOneShot(absoluteZeroVoice1, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find absoluteZero1 voice");}
			else
			{if(!absoluteZeroVoice2) absoluteZeroVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/absoluteZero2", typeof(AudioClip));
				if(absoluteZeroVoice2) audio.PlayOneShot(absoluteZeroVoice2, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find absoluteZero2 voice");}}
			// The focusIntellect value is read before the owner removes the status, so the cast
			// consumes it. Each point adds 1% to the damage below.
			iceFocus = (int)mChar.getStatusValue("focusIntellect");
			if(mChar.isMine) mChar.RPC_RemoveStatus("focusIntellect");
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;
			
		if (mChar.actionState == "attack" && mChar.myCommand == "absoluteZero")
		{
			Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
			GameObject target = null;
			// A tID of 0 means no target; then no effect, damage or camera tint is applied, but
			// the timing and the standby reset still run.
			if(tID != 0) target = (GameObject)PhotonClient.ActorNrList[tID];
			if(target)
			{
				if(!absoluteZeroEffect) absoluteZeroEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/absoluteZero", typeof(GameObject));
				if(absoluteZeroEffect) Instantiate(absoluteZeroEffect, target.transform.position, Quaternion.identity);
                else Debug.LogError("Cannot find absoluteZero Effect");
				
				if(mChar.isMine)
				{
					// Worked example: at sLv 3 the base is talAdjust(175); with iceFocus 20 the
					// result is multiplied by 1.2 and truncated to int.
					int mDamage = (int)(mChar.talAdjust(sLv * 40 + 55) * (1 + 0.01f * iceFocus));
					// Only a nonzero hit result grants 1 sp and adds the "ice" status, whose value
					// comes from Damage.getDebuff using both characters' cha.
					if(mChar.hit(260 + sLv, target, mDamage, 10 * sLv, 0, Vector3.zero) != 0)
					{
						mChar.sp += 1;
						CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if(tChar) tChar.RPC_AddStatus("ice", sLv * 2, Damage.getDebuff(12, mChar.cha, tChar.cha), 0, mChar.ActorNr);
					}
				}

		        // The colour ramp is added only on the screen of the local player who cast it.
		        if(gameObject == Game.mPlayer)
		        {
			        CameraEffect camEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					camEffect.AddColorRamp("iceRamp", "none", 10, new Vector4(0.0f,0.0f,0.1f,0.1f));
				}
			}
			
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;
			
		if (mChar.actionState == "attack" && mChar.myCommand == "absoluteZero")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform.position;
		}
    }
	
			
	/// <summary>
	/// Unlike the other casts, there is no animation Rewind, and "cast3" is started with 0.2
	/// instead of 0.
	/// </summary>
	IEnumerator BlizzardCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		int iceFocus;
		if (mChar.actionState == "attack" && mChar.myCommand == "cast")
		{
			mChar.actionState = "attack";
			mChar.actionTime = Time.time;
			mChar.myCommand = "blizzard";
			
			transform.position = mPos;
			transform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cast3", 0.2f);
			animation.wrapMode = WrapMode.Once;
			mChar.vMovement = transform.forward;
			mChar.moveSpeed = 0;
			
			if(PlayerPrefs.GetInt("pvoice", 1)!=0)
			if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
	        {if(Random.Range(0,2) == 0)
			{if(!blizzardVoice1) blizzardVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/blizzard1", typeof(AudioClip));
				if(blizzardVoice1) audio.PlayOneShot(blizzardVoice1, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find blizzard1 voice");}
			else
			{if(!blizzardVoice2) blizzardVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/blizzard2", typeof(AudioClip));
				if(blizzardVoice2) audio.PlayOneShot(blizzardVoice2, mChar.isMine ? 1 : 0.75f);
                else Debug.LogError("Cannot find blizzard2 voice");}}
			iceFocus = (int)mChar.getStatusValue("focusIntellect");
			if(mChar.isMine) mChar.RPC_RemoveStatus("focusIntellect");
			yield return new WaitForSeconds(0.4f);
		}
		else yield break;
			
		if (mChar.actionState == "attack" && mChar.myCommand == "blizzard")
		{
			Instantiate(castEffect, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
			
	        if(gameObject == Game.mPlayer)
	        {
		        CameraEffect camEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
				camEffect.AddMotionBlur(4, 2, 2, new Vector4(0.5f,0.5f,0,0), "speedMask", new Vector4(0,2,4,1));
			}
			
			// Here tID is used without the zero check that AbsoluteZero makes.
			GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
			if(target)
			{
				CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if(!blizzardEffect) blizzardEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blizzard", typeof(GameObject));
				if(blizzardEffect)
				{
					// The effect is created through the target's CharacterControl, so tChar must
					// exist on any target found in ActorNrList.
					GameObject fx = tChar.createEffect(blizzardEffect, target.transform.position, transform.rotation);
					// Up to six damage pulses, 1 s apart. If the target is lost or the command
					// changes, fx is destroyed and the remaining passes skip without waiting; if
					// fx is gone, the passes also skip without waiting.
					for(int i = 0; i < 6; i++)
					{
						if(target && mChar.actionState == "attack" && mChar.myCommand == "blizzard")
						{
							if(!fx) continue;
						}
						else
						{
							if(fx) Destroy(fx);
							continue;
						}
							
						if(mChar.isMine)
						{
							// Subtracts the caster's layer bit from the 130816 mask, so its own
							// layer is left out of the area search.
							int target2_Layer = 130816 - (1 << gameObject.layer);
							// The search radius grows with level, for example 6 + 3 × 2 = 12 at
							// sLv 2.
							UnityScript.Lang.Array tHit = Damage.FindAreaTarget(target.transform.position, 6 + 3 * sLv, 6, target2_Layer);
							int mDamage = (int)(mChar.talAdjust(sLv * 20 + 20) * (1 + 0.01f * iceFocus));
							
							foreach(GameObject areaTarget in tHit)
							{
								// The frozen main target takes no pulse damage. The vector passed
								// to each other target points horizontally from it toward the main
								// target.
								if(areaTarget != target)
								{
									mChar.hit(360 + sLv, areaTarget, mDamage, 0, 0, Math.vFlat(target.transform.position - areaTarget.transform.position).normalized);
								}
							}
						}
					
						yield return new WaitForSeconds(1);
					}
				}
				else
				{
					Debug.LogError("Cannot find blizzard Effect");
				}
			}
			
			// Reached after the pulses, or at once if there is no target or no effect; the caster
			// then returns to standby only if still casting the blizzard.
			if (mChar.actionState == "attack" && mChar.myCommand == "blizzard")
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
			}
		}
		else yield break;
	}
}
