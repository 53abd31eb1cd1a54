/*
 * Drives this character's timed channelled actions: summoning a mount, using a coin, activating an
 * icon, pet skill hit effects and a knockdown with recovery. Each channel coroutine snaps the
 * character to a given position and flattened facing, stops it, and loops every fixed update while
 * mChar.actionState and mChar.myCommand still match what it set, so any outside change to either
 * field cancels the channel. Voice clips load lazily into cached fields and play only when the
 * pvoice preference is on and the character is the local one or on the local team in game types
 * above 4. Only the owning client (mChar.isMine) spawns results or applies damage.
 */
using System;
using UnityEngine;
using System.Collections;

public partial class Whale : MonoBehaviour {
	
	/// <summary>
	/// Channels for mChar.magAdjust(6) seconds and then asks mChar to mount the model whose code
	/// MountData gives for tID.
	/// </summary>
	public IEnumerator mountEvent(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "mount";
		mChar.addTimeOut ("mount", 12f);
		
		gameObject.transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("battle", 0.2f);
		gameObject.animation.wrapMode = WrapMode.Loop;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;

		
		// Voice plays for the local character, or for a teammate when Game.mGameType exceeds 4 and
		// the team number equals the original layer minus 7; teammates play at volume 0.75.
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
		{
			if (!castClip)
				castClip = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Whale/Voices/cast", typeof(AudioClip));
				
			if (castClip)
				audio.PlayOneShot(castClip, mChar.isMine == true ? 1f : 0.75f);
			else
				Debug.LogError ("Cannot find cast voice");
		}

		
		float actTime = 6f;
		
		actTime = mChar.magAdjust (actTime);
		
		float endTime = Time.time + actTime;
		
		// Show character cast bar
		if (gameObject == Game.mPlayer)
			gameGui.DisplayCastBar(actTime);
		
		
		// Only the owner's branch resets actionState and myCommand, so on other clients this loop
		// runs until something outside this method changes one of them.
		while (mChar.actionState == "attack" && mChar.myCommand == "mount")
		{
			// Summon mount
			if (Time.time >= endTime && mChar.isMine)
			{
				// Resetting the state before summoning makes the loop condition fail on the next
				// fixed update, so the summon happens once.
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				
				if (PlayerPrefs.GetInt ("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
				{
					if (!mountClip)
						mountClip = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Whale/Voices/mount", typeof(AudioClip));
						
					if (mountClip)
						audio.PlayOneShot(mountClip, mChar.isMine == true ? 1f : 0.75f);
					else
						Debug.LogError ("Cannot find mount voice");
				}
				
				
				// A "none" code means tID is not a known mount, so nothing is summoned and the id
				// is logged.
				string mountName = MountData.getCode(tID);	
				
				if (mountName != "none")
					mChar.MountEvent(mountName, transform.position, transform.forward);
				else
					Debug.LogError ("Unknown mount id:" + tID);
			}
			
			yield return new WaitForFixedUpdate();
		}
	}
	
	
	/// <summary>
	/// Channels for a fixed 3 seconds with no magAdjust, then the owner summons the coin's object
	/// in front of the character.
	/// </summary>
	public IEnumerator coinEvent(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "coin";
		
		gameObject.transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("battle", 0.2f);
		gameObject.animation.wrapMode = WrapMode.Loop;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		
		
		// The coin type is resolved up front so non-owners can record it in Game.useCoinList
		// straight away, while the owner only raises Game.useCoin.
		string coinType = CoinData.getType (CoinData.getCommand(tID));	
		
		if (mChar.isMine)
			Game.useCoin = true;
		else
			Game.useCoinList.Add (coinType);
		
		
		float actTime = 3f;
		
		float endTime = Time.time + actTime;
		
		// Show character cast bar
		if (gameObject == Game.mPlayer)
			gameGui.DisplayCastBar(actTime);
		
		
		while (mChar.actionState == "attack" && mChar.myCommand == "coin")
		{
			// Unlike mountEvent, the state reset here runs on every client, which ends the loop
			// everywhere; only the summon is limited to the owner.
			if (Time.time >= endTime)
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				
				// create coin
				if (mChar.isMine)
				{
					// The spawn probe starts one unit above the character and points along a local
					// direction three units forward and one down; a zero result is treated as no
					// spot found, and the character's own position is used instead.
					var cPos = Math.getSpawnVector(gameObject.transform.position + Vector3.up, gameObject.transform.TransformDirection(0,-1,3));
					
					if (cPos == Vector3.zero)
						cPos = gameObject.transform.position;
			
					mChar.SummonEvent(coinType, cPos, gameObject.transform.forward);
				}
			}
			
			yield return new WaitForFixedUpdate();
		}
	}
	
	
	/// <summary>
	/// Spawns the hit effect matching mod at target; most cases finish at once, 644 waits one
	/// second, and 647 keeps running while its beam lasts. Afterwards, in game types above 4, the
	/// owner applies area damage for 644.
	/// </summary>
	public IEnumerator skillHit(Vector3 target, int mod) {
		
		int layerMask;
		GameObject tracker;
		GameObject target1;
		
		
		switch (mod) {
		case 311:
		{
			GameObject punchEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit",typeof(GameObject));
			
			if (punchEffect)			
				Instantiate (punchEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniPunch_hit effect");
		}
			break;
		case 312:
		{
			GameObject fanEffect= (GameObject) Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit",typeof(GameObject));
			
			if (fanEffect)			
				Instantiate (fanEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniFan_hit effect");
		}
			break;
		case 313:
		{
			GameObject bubbleEffect= (GameObject) Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit",typeof(GameObject));
			
			if (bubbleEffect)			
				Instantiate (bubbleEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniFan_hit effect");
		}
			break;
		case 411:
		{
			GameObject iceEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField",typeof(GameObject));
			
			if (iceEffect)			
				Instantiate (iceEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mSmallIceField effect");
		}
			break;
		case 451:
		{
			GameObject awEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness",typeof(GameObject));
			
			if (awEffect)			
				Instantiate (awEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find smallAwareness effect");
		}
			break;
		case 641:
		{
				
			GameObject lEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning",typeof(GameObject));
						
			// The lightning effect is spawned 12 units above target rather than at it.
			if (lEffect)			
				Instantiate (lEffect, target + 12 * Vector3.up, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniLightning effect");
		}
			break;
		case 642:
		{
			GameObject punchEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop",typeof(GameObject));
			
			if (punchEffect)			
				Instantiate (punchEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniCrystalDrop effect");
		}
			break;
		case 643:
		{
			GameObject thornEffect= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike",typeof(GameObject));
						
			if (thornEffect)			
				Instantiate (thornEffect, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniThornStrike effect");
		}
			break;
		case 644:
		{
			GameObject effect1= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora",typeof(GameObject));
			
			if (effect1)			
				Instantiate (effect1, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniMeteora effect");
			
			// This delay holds back the area damage that the explosion section below applies for
			// 644.
			yield return new WaitForSeconds (1);	// Time until whale meteora damage
		}
			break;
		case 645:
		{
			GameObject effect1= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake",typeof(GameObject));
						
			if (effect1)			
				Instantiate (effect1, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniEarthQuake effect");
		}
			break;
		case 646:
		{
			GameObject effect1= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike",typeof(GameObject));
						
			if (effect1)			
				Instantiate (effect1, target, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mMiniMultiStrike effect");
		}
			break;
		case 647:
		{
			GameObject effect1= (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay",typeof(GameObject));			

			if (effect1)
			{
				// The beam object starts at the pet and is moved to the pet's position plus one
				// unit up on every fixed update, with its BoltEmitter aimed at target1.
				tracker = (GameObject) Instantiate (effect1, mChar.mPet.transform.position, Quaternion.identity);
				
				// Picks the nearest living target within 6 units of target, using a mask that is
				// 130816 minus this object's layer bit.
				target1 = Damage.FindClosestNonDeadTarget(target, 6f, 130816 - (1 << gameObject.layer));	
				
				float endTime = Time.time + 0.4f; // Time when damage tick occurs
				
				if (tracker && target1)
				{
					var bolter = (BoltEmitter)tracker.GetComponent(typeof(BoltEmitter));
					
					if (bolter)
						bolter.TargetObject=target1;
				}	
				
				// Ends as soon as the pet, the beam or the target is destroyed, since Unity
				// objects then compare false.
				while(1 == 1 && tracker && target1) {
	
					// Test does target still exist and is active?
					if ( mChar.mPet && tracker && target1)
					{
						// Track target for effect
						tracker.transform.position = mChar.mPet.transform.position + Vector3.up;
						
						// Dot tick
						if (Time.time > endTime) {
							// Ticks every 0.4 seconds; each tick deals 15 + 5 * petLevel, e.g. 25
							// at petLevel 2, and only the owner sends the damage.
							endTime = Time.time + 0.4f; 
							
							if (mChar.isMine)
							{
								CharacterControl otherPlayer = (CharacterControl) target1.GetComponent(typeof(CharacterControl));
						
								if (otherPlayer)
									otherPlayer.RPC_AddDamage(647, 15 + 5 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
							}
						}		
					}
					else
						break;
				
					yield return new WaitForFixedUpdate();
				} // While
			}
			else
				Debug.LogError ("Cannot find miniChaosRay effect");
		}
			break;
	
		}
		
		// Explosion Skills
		if (mChar.isMine && Game.mGameType > 4)
		{
			GameObject target2;
			
			switch (mod) {
			case 644:
				
			// The same mask rule as the 647 beam applies; every CharacterControl found takes 40 +
			// 20 * petLevel, e.g. 80 at petLevel 2.
			layerMask = 130816 - (1 << gameObject.layer);
			UnityScript.Lang.Array nArray = Damage.FindAreaTarget(target, 6 ,3 * mChar.rangeMod, layerMask);
		
			foreach (GameObject i in nArray)
				{ 
				target2 = i;	
				CharacterControl otherPlayer = (CharacterControl) target2.GetComponent(typeof(CharacterControl));
				
				if (otherPlayer)
					otherPlayer.RPC_AddDamage(644 , 40 + 20 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
			}
				break;
				

			}
		}
	}
	
	/// <summary>
	/// Channels an icon activation; when time runs out, the owner runs RPC_activateIcon2 locally
	/// and broadcasts it once Photon is initialized.
	/// </summary>
	public IEnumerator activateIcon(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "activateIcon";
		
		gameObject.transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		
		PlayAnimation("battle", 0.2f);
		gameObject.animation.wrapMode = WrapMode.Loop;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;

		
		if (PlayerPrefs.GetInt ("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
		{
			if (!activateClip)
				activateClip = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Whale/Voices/activate1", typeof(AudioClip));
				
			if (activateClip)
				audio.PlayOneShot(activateClip, mChar.isMine == true ? 1f : 0.75f);
			else
				Debug.LogError ("Cannot find activate1 voice");
		}

		
		// A tID of 100 or more carries a cast time as well as the icon id; for example 1503 keeps
		// id 3 and takes its time from Math.div(1503, 100f).
		float actTime = 12;		
		
		// Add art bonus
		if (tID >= 100) {
		actTime= Math.div(tID,100f);	
		tID = tID % 100;
		}
		
		
		actTime = mChar.magAdjust (actTime);		
		float endTime = Time.time + actTime;
		
		// Show character cast bar
		if (gameObject == Game.mPlayer)
			gameGui.DisplayCastBar(actTime);
		
		
		while (mChar.actionState == "attack" && mChar.myCommand == "activateIcon")
		{
			// Nothing in this method changes actionState or myCommand after setup, so this branch
			// fires on every fixed update until something else clears them.
			if (Time.time >= endTime && mChar.isMine)
			{
				RPC_activateIcon2(gameObject.transform.position, gameObject.transform.forward, tID);
							
				if (PhotonClient.IsInitialized ())
					ActionEvent("RPC_activateIcon2", gameObject.transform.position, gameObject.transform.forward, tID);
			
			}
			
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Knocks the character down for 3 seconds, then plays the get-up animation and returns it to
	/// standby a second later.
	/// </summary>
	public IEnumerator koOverride(UnityScript.Lang.Array nArray) 
	{
			var myWait = 3f;
			
			// A character that is already knocked down or dead is left alone, so a repeat call
			// cannot restart the timer.
			if (mChar.actionState == "ko" || mChar.actionState == "dead")
				yield break;
	
			var mPos = (Vector3)nArray[0];
			var mDir = (Vector3)nArray[1];
			
				
			// mChar.ko is zeroed here and restored from mChar.mko only after a full recovery.
			mChar.ko = 0;
			mChar.actionState = "ko";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0;
			PlayAnimation("ko", 0.2f);
			gameObject.animation.wrapMode = WrapMode.Once;	
			
			// Random.Range(0,2) returns 0 or 1, so each ko clip plays half the time; the else
			// belongs to the inner if, so neither clip plays when the voice condition fails.
			if(PlayerPrefs.GetInt ("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
				if (UnityEngine.Random.Range(0,2) == 0) {
				if (!koClip1)
					koClip1 = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Whale/Voices/ko1", typeof(AudioClip));
					
				if (koClip1)
					audio.PlayOneShot(koClip1, mChar.isMine == true ? 1f : 0.75f);
				else
					Debug.LogError ("Cannot find ko1 voice");
			}
			else {
				if (!koClip2)
						koClip2 = (AudioClip)Resources.Load ("GameAssets/Characters/Heroes/Whale/Voices/ko2", typeof(AudioClip));
						
					if (koClip2)
						audio.PlayOneShot(koClip2, mChar.isMine == true ? 1f : 0.75f);
					else
						Debug.LogError ("Cannot find ko2 voice");
			}
		
			yield return new WaitForSeconds(myWait);
			
			// If something else changes actionState during the one-second get-up wait, the loop
			// ends without restoring standby or ko.
			while (mChar.actionState == "ko")
			{
				PlayAnimation("getUp", 0f);
				gameObject.animation.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds(1f);
				
				if (mChar.actionState == "ko")
				{
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.ko = mChar.mko;
				}	
			}
	}
		
}
