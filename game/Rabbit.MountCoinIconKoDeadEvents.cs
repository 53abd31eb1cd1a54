/*
 * Coroutines that drive the Rabbit character's timed actions: mounting, coin summons, icon
 * activation, pet mount-action effects, knockout and death. The cast-style coroutines put mChar
 * into the "attack" state with a command string, stop movement, show a cast bar for the local
 * player, then poll on each fixed update. Any outside change to actionState or myCommand ends the
 * loop and cancels the action. koEvent and deadEvent use the same shared state strings to refuse
 * re-entry, and to find out after each delay whether another event has taken over.
 */
using UnityEngine;
using System.Collections;

public partial class Rabbit : MonoBehaviour {
	
	/// <summary>
	/// Mount cast of base length 6 seconds. Only the owning client (isMine) finishes it. Other
	/// clients stay in the loop until actionState or myCommand is changed for them.
	/// </summary>
	public IEnumerator mountEvent ( Vector3 mPos ,	Vector3 tDir ,	int tID ) {
		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mount";
		// The "mount" timeout of 12 is registered through mChar.addTimeOut; what it triggers is
		// handled there.
		mChar.addTimeOut ( "mount" , 12 );
		mTransform.position = mPos;
		mTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("battle", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		var testTime = 6f;
		// The base time goes through mChar.magAdjust before the stop time is fixed, so the cast
		// bar and the completion check both use the adjusted length.
		testTime = mChar.magAdjust (testTime);
		var testStop = Time.time + testTime;
		if ( this.gameObject == Game.mPlayer ) gameGui.DisplayCastBar ( testTime );
		while ( mChar.actionState == "attack" && mChar.myCommand == "mount" ) {
			// Resetting the state to standby/none on completion is also what makes the while
			// condition fail, so the coroutine ends on the owner after one completion.
			if ( mChar.isMine && Time.time >= testStop ) {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				var tCode = MountData.getCode ( tID );
				// MountData.getCode returns "none" for an id it does not know; that case is logged
				// and no mount happens.
				if ( tCode != "none" ) mChar.MountEvent ( tCode , mTransform.position, mTransform.forward);
				else Debug.LogError ( "Unknown mount id:" + tID );
			}
			yield return new WaitForFixedUpdate();
		}
		yield break;
	}
	
	/// <summary>
	/// Coin summon with a fixed 3 second cast that magAdjust does not scale. The coin type is
	/// worked out and added to Game.useCoinList on every client, while Game.useCoin is set only by
	/// the owner.
	/// </summary>
	public IEnumerator summonEvent ( Vector3 mPos ,	Vector3 tDir ,	int tID ) {
		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "coin";
		mTransform.position = mPos;
		mTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("battle", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		var tCode = CoinData.getType ( CoinData.getCommand ( tID ) );
		if ( mChar.isMine ) Game.useCoin = true;
		Game.useCoinList.Add( tCode );
		var testTime = 3f;
		var testStop = Time.time + testTime;
		if ( this.gameObject == Game.mPlayer ) gameGui.DisplayCastBar ( testTime );
		while ( mChar.actionState == "attack" && mChar.myCommand == "coin" ) {
			// Unlike the mount cast, expiry resets the state on every client, but only the owner
			// spawns the summon.
			if ( Time.time >= testStop ) {
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				if ( mChar.isMine ) {
					// The spawn is requested from one unit above the rabbit, toward a local offset
					// of 3 forward and 1 down. A zero vector from getSpawnVector is treated as no
					// spot found, and the rabbit's own position is used instead.
					var newPos = Math.getSpawnVector ( transform.position+Vector3.up , transform.TransformDirection(0,-1,3) );
					if ( newPos == Vector3.zero ) newPos = transform.position;
					mChar.SummonEvent ( tCode , newPos , transform.forward );
				}
			}
			yield return new WaitForFixedUpdate();
		}
		yield break;
	}
	
	/// <summary>
	/// Plays the hit effect for a pet mount action, chosen by id. Ids that match no case do
	/// nothing. A missing effect prefab is logged, but the damage logic of 644 and 647 does not
	/// depend on it, except that 647 needs the ray to exist.
	/// </summary>
	public IEnumerator mountActionEvent ( Vector3 mPos , int tID ) {
		switch ( tID ) {
			case 311:
				var effect8 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniPunch_hit" , typeof ( GameObject ) );
				if ( effect8 ) Instantiate ( effect8 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniPunch_hit effect" );
				break;
			case 312:
				var effect9 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniFan_hit" , typeof ( GameObject ) );
				if ( effect9 ) Instantiate ( effect9 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniFan_hit effect" );
				break;
			case 313:
				var effect10 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniBubble_hit" , typeof ( GameObject ) );
				if ( effect10 ) Instantiate ( effect10 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniBubble_hit effect" );
				break;
			case 411:
				var effect11 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/smallIceField" , typeof ( GameObject ) );
				if ( effect11 ) Instantiate ( effect11 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mSmallIceField effect" );
				break;
			case 451:
				var effect12 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/smallAwareness" , typeof ( GameObject ) );
				if ( effect12 ) Instantiate ( effect12 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find smallAwareness effect" );
				break;
			case 641:
				var effect13 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniLightning" , typeof ( GameObject ) );
				// This effect alone is spawned 12 units above mPos.
				if ( effect13 ) Instantiate ( effect13 , mPos + 12*Vector3.up , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniLightning effect" );
				break;
			case 642:
				var effect14 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniCrystalDrop" , typeof ( GameObject ) );
				if ( effect14 ) Instantiate ( effect14 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniCrystalDrop effect" );
				break;
			case 643:
				var effect15 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniThornStrike" , typeof ( GameObject ) );
				if ( effect15 ) Instantiate ( effect15 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniThornStrike effect" );
				break;
			case 644:
				var effect16 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniMeteora" , typeof ( GameObject ) );
				if ( effect16 ) Instantiate ( effect16 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniMeteora effect" );
				// Damage is applied one second after the effect appears, and only by the owner and
				// only when Game.mGameType is above 4.
				yield return new WaitForSeconds(1f);
				if ( mChar.isMine && Game.mGameType > 4 ) {
					// The target mask is the fixed mask minus the bit of this object's own layer.
					var targetMask = 130816 - ( 1 << gameObject.layer );
					var nArray = Damage.FindAreaTarget ( mPos , 6 , 3*mChar.rangeMod , targetMask );
					foreach ( GameObject areaTarget in nArray ) {
						CharacterControl tChar = (CharacterControl)areaTarget.GetComponent(typeof(CharacterControl));
						// Damage scales with petLevel, for example 40+20*2 = 80 when petLevel is 2.
						if ( tChar ) tChar.RPC_AddDamage ( 644 , 40+20*petLevel , 0 , 0 , Vector3.zero , mChar.ActorNr );
					}
				}
				break;
			case 645:
				var effect17 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniEarthQuake" , typeof ( GameObject ) );
				if ( effect17 ) Instantiate ( effect17 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniEarthQuake effect" );
				break;
			case 646:
				var effect18 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniMultiStrike" , typeof ( GameObject ) );
				if ( effect18 ) Instantiate ( effect18 , mPos , Quaternion.identity );
				else Debug.LogError ( "Cannot find mMiniMultiStrike effect" );
				break;
			case 647:
				var effect19 = (GameObject)Resources.Load ( "GameAssets/Characters/Pet/Effects/miniChaosRay" , typeof ( GameObject ) );
				if ( effect19 ) {
					// The ray starts at the pet's position, and the target is the closest non-dead
					// one that Damage.FindClosestNonDeadTarget returns around mPos.
					GameObject tRay = (GameObject)Instantiate ( effect19 , mChar.mPet.transform.position , Quaternion.identity );
					GameObject target2 = Damage.FindClosestNonDeadTarget ( mPos , 6 , 130816 - ( 1 << gameObject.layer ) ); 
					var nextHit = Time.time + 0.4f;
					if ( tRay && target2 ) {
						BoltEmitter tBolt = (BoltEmitter)tRay.GetComponent(typeof(BoltEmitter));
						if ( tBolt ) tBolt.TargetObject = target2 ;
					}
					// The ray is kept on the pet until the pet, the ray or the target no longer
					// exists, so this coroutine can run for an open-ended time.
					while ( mChar.mPet && tRay && target2 ) {
						tRay.transform.position = mChar.mPet.transform.position + Vector3.up;
						// A tick every 0.4 seconds; at 15+5*petLevel with petLevel of 1 that is 20
						// damage per tick, about 50 per second.
						if ( Time.time > nextHit ) {
							nextHit = Time.time + 0.4f;
							// Every client moves the ray, but only the owner sends damage, so each
							// tick is applied once.
							if ( mChar.isMine ) {
								CharacterControl tChar = (CharacterControl)target2.GetComponent(typeof(CharacterControl));
								if ( tChar ) tChar.RPC_AddDamage ( 647 , 15+5*petLevel , 0 , 0 , Vector3.zero , mChar.ActorNr );
							}
						}
						yield return new WaitForFixedUpdate();
					}
				}
				else Debug.LogError ( "Cannot find miniChaosRay effect" );
				break;
		}
		yield break;
	}
	
	/// <summary>
	/// Icon activation with a default cast of 12 seconds.
	/// </summary>
	public IEnumerator activateIconEvent ( Vector3 mPos ,	Vector3 tDir ,	int tID ) {
		
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "activateIcon";
		mTransform.position = mPos;
		mTransform.LookAt(mPos+Math.vFlat(tDir));
		PlayAnimation("battle", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		mChar.vMovement = mTransform.forward;
		mChar.moveSpeed = 0;
		var testTime = 12f;
		// An id of 100 or more carries its own cast time. For 1503, Math.div(1503, 100f) gives the
		// time and 1503 % 100 = 3 becomes the icon id.
		if ( tID >= 100 ) {
			testTime = Math.div ( tID , 100f );
			tID %= 100;
		}
		testTime = mChar.magAdjust (testTime);
		var testStop = Time.time + testTime;
		if ( this.gameObject == Game.mPlayer ) gameGui.DisplayCastBar ( testTime );
		while ( mChar.actionState == "attack" && mChar.myCommand == "activateIcon" ) {
			if ( mChar.isMine && Time.time >= testStop ) {
				// The activation is applied locally and then sent through ActionEvent when Photon
				// is initialized. The loop only ends once something changes actionState or
				// myCommand.
				RPC_activateIcon2 ( mTransform.position , mTransform.forward , tID );
				if ( PhotonClient.IsInitialized() ) ActionEvent ( "RPC_activateIcon2" , mTransform.position , mTransform.forward , tID );
			}
			yield return new WaitForFixedUpdate();
		}
		yield break;
	}
	
	/// <summary>
	/// Loaded lazily from Resources on the first knockout that plays a voice, then reused; it is
	/// not serialized.
	/// </summary>
	[System.NonSerialized]
	public AudioClip koVoice1 ;
	
	[System.NonSerialized]
	public AudioClip koVoice2 ;
	
	/// <summary>
	/// nArray must hold two Vector3 values at indices 0 and 1. A call made while the character is
	/// already ko or dead does nothing.
	/// </summary>
	public IEnumerator koEvent ( UnityScript.Lang.Array nArray ) {
		if ( mChar.actionState != "ko" && mChar.actionState != "dead" ) {
			var mPos = (Vector3)nArray[0];
			var mDir = (Vector3)nArray[1];
			// ko is set to 0 while knocked out and restored to mko only if the full recovery runs.
			mChar.ko = 0;
			mChar.actionState = "ko";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0;
			animation.Play("ko");
			animation.wrapMode = WrapMode.Once;
			// The voice plays when the "pvoice" preference is non-zero (default 1). Otherwise it
			// needs the owner, or a listener whose Game.mTeam equals mOriginalLayer-7 when
			// Game.mGameType is above 4. Non-owners hear it at 0.75 volume.
			if ( PlayerPrefs.GetInt ( "pvoice" , 1 ) != 0 ) {
				if ( mChar.isMine || ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7 ) ) {
					// Random.Range with int arguments excludes the upper bound, so this picks 0 or
					// 1 with equal odds.
					if ( Random.Range ( 0 , 2 ) == 0 ) {
						if ( !koVoice1 ) koVoice1 = (AudioClip)Resources.Load ( "GameAssets/Characters/Heroes/Rabbit/Voices/ko1" , typeof ( AudioClip ) );
						if ( koVoice1 ) audio.PlayOneShot ( koVoice1 , !mChar.isMine ? 0.75f : 1f );
						else Debug.LogError ( "Cannot find ko1 voice" );
					}
					else {
						if ( !koVoice2 ) koVoice2 = (AudioClip)Resources.Load ( "GameAssets/Characters/Heroes/Rabbit/Voices/ko2" , typeof ( AudioClip ) );
						if ( koVoice2 ) audio.PlayOneShot ( koVoice2 , !mChar.isMine ? 0.75f : 1f );
						else Debug.LogError ( "Cannot find ko2 voice" );
					}
				}
			}
			yield return new WaitForSeconds(3);
			// Each wait is followed by a fresh check of the state. A change made meanwhile, such
			// as death, stops the get-up and the return to standby.
			if ( mChar.actionState == "ko" ) {
				animation.Play("getUp");
				animation.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds(1);
				if ( mChar.actionState == "ko" ) {
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.ko = mChar.mko;
				}
			}
		}
		yield break;
	}
	
	/// <summary>
	/// Loaded lazily and cached like the knockout voices.
	/// </summary>
	[System.NonSerialized]
	public AudioClip deadVoice1 ;
	
	[System.NonSerialized]
	public AudioClip deadVoice2 ;
	
	/// <summary>
	/// The guard blocks only a repeat death, so this can override a running knockout. koEvent then
	/// sees the state is no longer "ko" and does not recover.
	/// </summary>
	public IEnumerator deadEvent ( UnityScript.Lang.Array nArray ) {
		if ( mChar.actionState != "dead" ) {
			var mPos = (Vector3)nArray[0];
			var mDir = (Vector3)nArray[1];
			mTransform.position = mPos;
			mTransform.LookAt(mPos+mDir);
			mChar.hp = 0;
			mChar.actionState = "dead";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0;
			// Rewind restarts the "ko" clip from the beginning even if koEvent was already playing
			// it.
			animation.Rewind();
			animation.Play("ko");
			animation.wrapMode = WrapMode.Once;	
			if ( deadEffect ) Instantiate ( deadEffect , mTransform.position , mTransform.rotation );
			if ( PlayerPrefs.GetInt ( "pvoice" , 1 ) != 0) {
				if ( mChar.isMine || ( Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer-7 ) ) {
					if ( Random.Range ( 0 , 2 ) == 0 ) {
						if ( !deadVoice1 ) deadVoice1 = (AudioClip)Resources.Load ( "GameAssets/Characters/Heroes/Rabbit/Voices/dead1" , typeof ( AudioClip ) );
						if ( deadVoice1 ) audio.PlayOneShot ( deadVoice1 , !mChar.isMine ? 0.75f : 1f );
						else Debug.LogError ( "Cannot find dead1 voice" );
					}
					else {
						if ( !deadVoice2 ) deadVoice2 = (AudioClip)Resources.Load ( "GameAssets/Characters/Heroes/Rabbit/Voices/dead2" , typeof ( AudioClip ) );
						if ( deadVoice2 ) audio.PlayOneShot ( deadVoice2 , !mChar.isMine ? 0.75f : 1f );
						else Debug.LogError ( "Cannot find dead2 voice" );
					}
				}
			}
			yield return new WaitForSeconds(3);
			// If the character is still dead after 3 seconds, a non-player object is destroyed.
			// The owning player instead notifies the main camera, and a remote player's object is
			// left as it is.
			if ( mChar.actionState == "dead" ) {
				if ( !mChar.isPlayer ) Destroy ( gameObject);
				else if ( mChar.isMine ) Camera.main.SendMessage ( "onDeadPlayer" , gameObject );
			}
		}
		yield break;
	}
}
