/*
 * Runs the Bat character's timed actions as coroutines: mounting, coin use, icon activation,
 * pet-skill hit effects and knock-out recovery. The mount, coin and icon coroutines each write
 * actionState, actionTime and myCommand on the shared mChar, freeze movement, then poll once per
 * fixed update until their end time passes or those fields change. The owning instance
 * (mChar.isMine) triggers the outcome of a mount or icon cast and deals pet damage. Other
 * instances play along for visuals and sound. Voice clips are loaded from Resources on first use
 * and cached in fields, so later plays skip the load.
 */
using System;
using System.Collections;
using UnityEngine;
/// Script for Bat character
public partial class  Bat : MonoBehaviour
{
	/// <summary>
	/// Starts a mount cast and registers a "mount" timeout of 12 seconds with mChar, separate from
	/// the cast time computed below. The loop ends only when actionState or myCommand changes.
	/// </summary>
	public IEnumerator mountEffect( Vector3 mPos ,   Vector3 tDir ,   int tID ){
		mChar.actionState =  "attack";
		mChar.actionTime =  Time.time;
		mChar.myCommand =  "mount";
		mChar.addTimeOut( "mount" , 12.0f);
		transform.position =  mPos;
		// LookAt needs a world point, so the flattened direction is added to mPos rather than
		// passed as is.
		transform.LookAt( mPos +  Math.vFlat( tDir ) );
		PlayAnimation( "battle" , 0.2f);
		animation.wrapMode =  WrapMode.Loop;
		mChar.vMovement =  transform.forward;
		mChar.moveSpeed =  0;
		// Voice lines play only when the pvoice preference is nonzero, and it defaults to 1.
		// Because && binds tighter than ||, the check passes for the owner or, in game types above
		// 4, for a character whose mOriginalLayer minus 7 equals Game.mTeam.
		if(PlayerPrefs.GetInt( (string)"pvoice" , (int)1)  != 0){
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){
				// Random.Range with int arguments excludes the upper bound, so this picks 0 or 1
				// with equal odds between the two clips.
				if(UnityEngine.Random.Range( 0 , 2 ) == 0){
					if(castVoice1  == null){
						castVoice1 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/cast1" , typeof(AudioClip) );
					}
					if(castVoice1 != null){
						// The owner hears its own voice at full volume; other characters play at
						// 0.75.
						audio.PlayOneShot( castVoice1 , mChar.isMine?1.0f:0.75f );
					}
					else {
						Debug.LogError("Cannot find cast1 voice");
					}
				}
				else {
					if(castVoice2  == null){
						castVoice2 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/cast2" , typeof(AudioClip) );
					}
					if(castVoice2 != null){
						audio.PlayOneShot( castVoice2 , mChar.isMine?1.0f:0.75f );
					}
					else {
						Debug.LogError("Cannot find cast2 voice");
					}
				}
			}
		}
		float castTime =  6;
		// The base 6 seconds goes through mChar.magAdjust, and endTime is fixed here, so later
		// changes to the adjustment don't stretch a cast already in progress.
		castTime = mChar.magAdjust( castTime ) ;
		float endTime =  Time.time + castTime;
		// The cast bar is shown only on the local player's object, not on remote copies.
		if((GameObject)gameObject ==  Game.mPlayer)gameGui.DisplayCastBar( castTime );
		// On non-owner instances nothing in this loop ends the cast; it runs until actionState or
		// myCommand is changed by other code.
		while (mChar.actionState == "attack" && mChar.myCommand == "mount"){
			if(mChar.isMine){
				if(Time.time >= endTime){
					// Resetting the state to standby makes the while condition false, so the mount
					// event is sent once and the loop exits at the next check.
					mChar.actionState =  "standby";
					mChar.actionTime =  Time.time;
					mChar.myCommand =  "none";
					if(PlayerPrefs.GetInt( (string)"pvoice" , (int)1)  != 0){
						if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){
							if(UnityEngine.Random.Range( 0 , 2 ) == 0){
								if(mountVoice1  == null){
									mountVoice1 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/mount1" , typeof(AudioClip) );
								}
								if(mountVoice1 != null){
									audio.PlayOneShot( mountVoice1 , mChar.isMine?1.0f:0.75f );
								}
								else {
									Debug.LogError("Cannot find mount1 voice");
								}
							}
							else {
								if(mountVoice2  == null){
									mountVoice2 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/mount2" , typeof(AudioClip) );
								}
								if(mountVoice2 != null){
									audio.PlayOneShot( mountVoice2 , mChar.isMine?1.0f:0.75f );
								}
								else {
									Debug.LogError("Cannot find mount2 voice");
								}
							}
						}
					}
					// A code of "none" from MountData.getCode skips MountEvent and logs the ID
					// instead.
					string mCode =  MountData.getCode( tID );
					if(mCode != "none"){
						mChar.MountEvent( mCode , transform.position , transform.forward );
					}
					else {
						Debug.LogError("Unknown mount id:" + tID);
					}
				}
			}
			yield return new WaitForFixedUpdate() ;
		}
	}
	/// <summary>
	/// Coin use has a fixed 3-second cast that is not passed through magAdjust. Every instance, not
	/// only the owner, ends the action when the time is up.
	/// </summary>
	public IEnumerator  coinEffect ( Vector3 mPos ,   Vector3 tDir ,   int tID  ){
		mChar.actionState =  "attack";
		mChar.actionTime =  Time.time;
		mChar.myCommand =  "coin";
		transform.position =  mPos;
		transform.LookAt( mPos +  Math.vFlat( tDir ) );
		PlayAnimation( "battle" , 0.2f);
		animation.wrapMode =  WrapMode.Loop;
		mChar.vMovement =  transform.forward;
		mChar.moveSpeed =  0;
		// The coin ID is turned into a command and then a type. The owner flags Game.useCoin,
		// while remote copies queue that type in Game.useCoinList.
		string mType =  CoinData.getType(CoinData.getCommand(tID));
		if(mChar.isMine) Game.useCoin = true;
		else Game.useCoinList.Add(mType);
		float endTime =  Time.time + 3.0f;
		if((GameObject)gameObject ==  Game.mPlayer)gameGui.DisplayCastBar( 3.0f );
		while (mChar.actionState == "attack" && mChar.myCommand == "coin"){
			if(Time.time >= endTime){
				mChar.actionState =  "standby";
				mChar.actionTime =  Time.time;
				mChar.myCommand =  "none";
				if(mChar.isMine){
					// The spawn point is sought from one unit above the bat along the local
					// direction (0, -1, 3), forward and slightly down. A zero result falls back to
					// the bat's own position.
					Vector3 mVect =  Math.getSpawnVector( transform.position + Vector3.up ,  transform.TransformDirection( 0 , -1 , 3 ) ) ;
					if(mVect == Vector3.zero) mVect = transform.position;
					mChar.SummonEvent( mType, mVect , transform.forward );
				}
			}
			yield return new WaitForFixedUpdate() ;
		}
	}
	/// <summary>
	/// Plays the hit effect for a pet skill chosen by tID, loading its prefab from Resources on
	/// each call; an ID without a branch does nothing. Only 644 and 647 wait or loop, and the rest
	/// finish in the same frame.
	/// </summary>
	public IEnumerator dealActionHit ( Vector3 mPos ,   int tID  ){
		if(tID == 311){
			GameObject mMiniPunch_hit =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniPunch_hit" , typeof(GameObject) ) ;
			if(mMiniPunch_hit){
				Instantiate( mMiniPunch_hit , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniPunch_hit effect");
			}
		}
		else if(tID == 312){
			GameObject mMiniFan_hit =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniFan_hit" , typeof(GameObject) ) ;
			if(mMiniFan_hit){
				Instantiate( mMiniFan_hit , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniFan_hit effect");
			}
		}
		else if(tID == 313){
			GameObject mMiniFan_hit =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniBubble_hit" , typeof(GameObject) ) ;
			if(mMiniFan_hit){
				Instantiate( mMiniFan_hit , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniFan_hit effect");
			}
		}
		else if(tID == 411){
			GameObject mSmallIceField =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/smallIceField" , typeof(GameObject) ) ;
			if(mSmallIceField){
				Instantiate( mSmallIceField , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mSmallIceField effect");
			}
		}
		else if(tID == 451){
			GameObject mSmallIceField =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/smallAwareness" , typeof(GameObject) ) ;
			if(mSmallIceField){
				Instantiate( mSmallIceField , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find smallAwareness effect");
			}
		}
		else if(tID == 641){
			GameObject mMiniLightning =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniLightning" , typeof(GameObject) ) ;
			if(mMiniLightning){
				// This effect spawns 12 units above mPos rather than at it.
				Instantiate( mMiniLightning, mPos + 12.0f * Vector3.up , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniLightning effect");
			}
		}
		else if(tID == 642){ //Minicrystal pet skill
			GameObject mSkillCrystalDrop =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniCrystalDrop" , typeof(GameObject)) ;
			if(mSkillCrystalDrop){
				 Instantiate( mSkillCrystalDrop , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniCrystalDrop effect");
			}
		}
		else if(tID == 643){
			GameObject mMiniThornStrike =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniThornStrike" , typeof(GameObject) ) ;
			if(mMiniThornStrike){
				Instantiate( mMiniThornStrike , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniThornStrike effect");
			}
		}
		else if(tID == 644){ //miniMeteora hit skill
			GameObject mSkillMeteora =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniMeteora" , typeof(GameObject) ) ;
			if(mSkillMeteora){
				 Instantiate( mSkillMeteora , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniMeteora effect");
			}	
			// Damage lands one second after the effect appears, and only from the owner in game
			// types above 4.
			yield return new WaitForSeconds(1.0f);
			if(mChar.isMine && Game.mGameType > 4){
				// The mask passed to FindAreaTarget is 130816 minus the bit for this object's own
				// layer.
				int mEnemy =  130816 - (1 << gameObject.layer);
				UnityScript.Lang.Array targets =  Damage.FindAreaTarget( mPos , 6.0f , 3 * mChar.rangeMod , mEnemy );
				foreach(GameObject enemy in targets){
					CharacterControl tControl =  (CharacterControl)enemy.GetComponent(typeof(CharacterControl)) ;
					if (tControl) {
						// Each target takes 40 + 20 * petLevel, e.g. 80 at petLevel 2.
						tControl.RPC_AddDamage(644 ,  40 + 20 * petLevel , 0,  0, Vector3.zero , mChar.ActorNr );
					}
				}
			}
		}
		else if(tID == 645){
			GameObject mMiniEarthQuake =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniEarthQuake" , typeof(GameObject) ) ;
			if(mMiniEarthQuake){
				Instantiate( mMiniEarthQuake , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniEarthQuake effect");
			}
		}
		else if(tID == 646){
			GameObject mMiniMultiStrike =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniMultiStrike" , typeof(GameObject) ) ;
			if(mMiniMultiStrike){
				Instantiate( mMiniMultiStrike , mPos , Quaternion.identity ) ;
			}
			else {
				Debug.LogError("Cannot find mMiniMultiStrike effect");
			}
		}
		else if(tID == 647){
			GameObject mMiniChaosRay =  (GameObject)Resources.Load( "GameAssets/Characters/Pet/Effects/miniChaosRay" , typeof(GameObject) ) ;
			if(mMiniChaosRay){
				// The ray starts at the pet. Its target is the result of FindClosestNonDeadTarget
				// around mPos with radius 6 and the same layer mask as above.
				GameObject tMiniChaosRay =  (GameObject)Instantiate( mMiniChaosRay , mChar.mPet.transform.position , Quaternion.identity ) ;
				GameObject tTarget =  Damage.FindClosestNonDeadTarget(mPos, 6.0f , 130816 - (1 << gameObject.layer)) ;
				float mTime =  Time.time + 0.4f;
				int isFirst =  0;
				if(tMiniChaosRay && tTarget){
					BoltEmitter tBoltEmitter =  (BoltEmitter)tMiniChaosRay.GetComponent(typeof(BoltEmitter))  ;
					if (tBoltEmitter ){
						tBoltEmitter.TargetObject =  tTarget;
					}
				}
				// Keeps the ray one unit above the pet until the pet, the ray or the target is
				// destroyed (Unity's overloaded null check). The length of the effect is set by
				// those objects, not by a timer.
				while (mChar.mPet && tMiniChaosRay && tTarget){
					tMiniChaosRay.transform.position =  mChar.mPet.transform.position + Vector3.up;
					// Every 0.4 seconds the owner deals 15 + 5 * petLevel to the target, e.g. 25
					// at petLevel 2; other instances only move the ray.
					if(Time.time > mTime){
						mTime =  Time.time + 0.4f;
						if (mChar.isMine) {
							CharacterControl tControl =  (CharacterControl)tTarget.GetComponent(typeof(CharacterControl)) ;
							if (tControl) {
								tControl.RPC_AddDamage(647 , 15+  5 * petLevel , 0,  0, Vector3.zero , mChar.ActorNr );			
							}
						}
					}
					yield return new WaitForFixedUpdate() ;
				}
			}
			else {
				Debug.LogError("Cannot find miniChaosRay effect");
			}
		}
	}
	/// <summary>
	/// Icon activation plays cAttack2 and casts for a time taken from targetID. When the time is
	/// up, the owner fires RPC_activateIcon2 locally and over the network.
	/// </summary>
	public IEnumerator  activateIconEffect ( Vector3 mPos ,   Vector3 tDir ,   int  targetID  ){
		mChar.actionState =  "attack";
		mChar.actionTime =  Time.time;
		mChar.myCommand =  "activateIcon";
		transform.position =  mPos;
		transform.LookAt( mPos +  Math.vFlat( tDir ) );
		PlayAnimation( "cAttack2" , 0.5f);
		animation.wrapMode =  WrapMode.Loop;
		mChar.vMovement =  transform.forward;
		mChar.moveSpeed =  0;
		if(PlayerPrefs.GetInt( (string)"pvoice" , (int)1)  != 0){
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){
				if(activateVoice  == null){
					activateVoice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/activate1" , typeof(AudioClip) );
				}
				if(activateVoice != null){
					audio.PlayOneShot( activateVoice , mChar.isMine?1.0f:0.75f );
				}
				else {
					Debug.LogError("Cannot find activate1 voice");
				}
			}
		}
		float mMagnitude =  12;
		// IDs of 100 or more carry a magnitude, computed by Math.div from the whole ID, and keep
		// only the last two digits as the ID, e.g. 1503 becomes ID 3. Below 100 the magnitude
		// stays 12.
		if(targetID >= 100){
			mMagnitude = Math.div(targetID , 100.0f);
			targetID = targetID % 100;
		}
		// The magnitude doubles as the base cast time before magAdjust.
		float   castTime =  mMagnitude;
		castTime = mChar.magAdjust( castTime ) ;
		float endTime =  Time.time + castTime;
		if((GameObject)gameObject ==  Game.mPlayer)gameGui.DisplayCastBar( castTime );
		while (mChar.actionState == "attack" && mChar.myCommand == "activateIcon"){
			if(mChar.isMine){
				if(Time.time >= endTime){

					// The call runs locally first, then is sent through ActionEvent only when
					// PhotonClient is initialized. Nothing here resets actionState, so the calls
					// repeat on each fixed step until the state or command changes.
					RPC_activateIcon2(transform.position , transform.forward ,  targetID ) ;
					if(PhotonClient.IsInitialized())ActionEvent("RPC_activateIcon2" , transform.position , transform.forward , targetID );
				}
			}
			yield return new WaitForFixedUpdate() ;
		}
	}
	/// <summary>
	/// nArray must hold Vector3 values at indexes 0 and 1, or the casts throw. A character already
	/// in ko or dead exits at once, so a second knock-out does not restart the timers.
	/// </summary>
	public IEnumerator  dealKO ( UnityScript.Lang.Array nArray ){
		if (mChar.actionState != "ko" && mChar.actionState !=  "dead"){
			Vector3 normal =  (Vector3)nArray[0];
			Vector3 velocity =  (Vector3)nArray[1];
			// ko is zeroed while knocked out and restored to mko only if recovery completes.
			mChar.ko =  0;
			mChar.actionState =  "ko";
			mChar.actionTime =  Time.time;
			mChar.myCommand =  "none";
			mChar.vMovement =  Vector3.zero;
			mChar.moveSpeed =  0;
			PlayAnimation( "ko" , 0.0f);
			animation.wrapMode =  WrapMode.Once;
			if(PlayerPrefs.GetInt( (string)"pvoice" , (int)1)  != 0){
				if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){
					if(UnityEngine.Random.Range( 0 , 2 ) == 0){
						if(koVoice1  == null){
							koVoice1 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/ko1" , typeof(AudioClip) );
						}
						if(koVoice1 != null){
							audio.PlayOneShot( koVoice1 , mChar.isMine?1.0f:0.75f );
						}
						else {
							Debug.LogError("Cannot find ko1 voice");
						}
					}
					else {
						if(koVoice2  == null){
							koVoice2 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Bat/Voices/ko2" , typeof(AudioClip) );
						}
						if(koVoice2 != null){
							audio.PlayOneShot( koVoice2 , mChar.isMine?1.0f:0.75f );
						}
						else {
							Debug.LogError("Cannot find ko2 voice");
						}
					}
				}
			}
			// After the 3-second wait the state is checked again before each later step. A change
			// to another state during the wait, such as dead, cancels the get-up and the restore.
			yield return new WaitForSeconds(3);
		}
		else {
			yield break;
		}
		if (mChar.actionState ==  "ko"){
			PlayAnimation( "getUp" , 0.0f);
			animation.wrapMode =  WrapMode.Once;
			yield return new WaitForSeconds(1);
		}
		if(mChar.actionState ==  "ko"){
			mChar.actionState =  "standby";
			mChar.actionTime =  Time.time;
			mChar.myCommand =  "none";
			mChar.ko =  mChar.mko;
		}
	}
}
