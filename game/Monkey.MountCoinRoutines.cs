/*
 * Coroutines that run the Monkey's timed actions: summoning a mount, using a coin, spawning pet
 * skill effects, activating an icon, being knocked out and dying. The cast routines share one
 * pattern: they set characterControl's actionState to "attack" with a command string, snap
 * position and facing, stop movement, then poll every fixed update until the deadline passes or
 * something else changes the state or command, which ends the loop. Only the owning client
 * (isMine) sends the follow-up event. Knockout and Dead play their animation and voice, wait, then
 * act only if the state is still the one they set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Monkey : MonoBehaviour {
	public virtual IEnumerator SummonMount(Vector3 mPos, Vector3 tDir, int tID) {
			characterControl.actionState = "attack";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "mount";
			characterControl.addTimeOut("mount", 12);
			myTransform.position = mPos;
			myTransform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("battle", 0.2f);
			animation.wrapMode = WrapMode.Loop;
			characterControl.vMovement = myTransform.forward;
			characterControl.moveSpeed = 0;
			float magTime = 6;
			// The base cast time of 6 goes through magAdjust first, so the deadline and the cast
			// bar both use the same adjusted value.
			magTime = characterControl.magAdjust(magTime);
			float splTime = Time.time + magTime;
			// Only the local player's own object shows a cast bar.
			if (gameObject == Game.mPlayer) {
				gameGui.DisplayCastBar(magTime);
			}
			while(characterControl.actionState == "attack" && characterControl.myCommand == "mount") {
				// The condition is true once Time.time reaches splTime. Non-owners never reset the
				// state here, so their loop ends only when the state is changed elsewhere.
				if (characterControl.isMine && !(Time.time < splTime)) {
					// State is reset before MountEvent so that the while condition fails on the
					// next check and the coroutine ends after one event.
					characterControl.actionState = "standby";
					characterControl.actionTime = Time.time;
					characterControl.myCommand = "none";
					var cmdString = MountData.getCode(tID);
					// An id that getCode maps to "none" only logs an error; the state was already
					// reset, so the cast still ends.
					if (cmdString != "none") {
						characterControl.MountEvent(cmdString, myTransform.position, myTransform.forward);
					} else {
						Debug.LogError("Unknown mount id:" + tID);
					}
				}
				yield return new WaitForFixedUpdate();
			}
	}
	public virtual IEnumerator SummonCoin(Vector3 mPos, Vector3 tDir, int tID) {
			characterControl.actionState = "attack";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "coin";
			myTransform.position = mPos;
			myTransform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("battle", 0.2f);
			animation.wrapMode = WrapMode.Loop;
			characterControl.vMovement = myTransform.forward;
			characterControl.moveSpeed = 0;
			// The id goes through getCommand, then getType. The resulting useType is both queued
			// for remote casters and passed to SummonEvent when the timer expires.
			var useType = CoinData.getType(CoinData.getCommand(tID));
			// The owner only raises the Game.useCoin flag, while copies on other clients append
			// the type to Game.useCoinList.
			if (characterControl.isMine) {
				Game.useCoin = true;
			} else {
				Game.useCoinList.Add(useType);
			}
			// The coin cast is a fixed 3 seconds and, unlike the mount, is not passed through
			// magAdjust.
			float splTime = Time.time + 3;
			if (gameObject == Game.mPlayer) {
				gameGui.DisplayCastBar(3);
			}
			while(characterControl.actionState == "attack" && characterControl.myCommand == "coin") {
				// Every client resets its own state on expiry, but only the owner sends the summon
				// event.
				if (!(Time.time < splTime)) {
					characterControl.actionState = "standby";
					characterControl.actionTime = Time.time;
					characterControl.myCommand = "none";
					if (characterControl.isMine) {
						// The spawn point is searched from one unit above the character, along the
						// local direction (0, -1, 3): three units forward and one down, relative
						// to the current facing.
						var myPos = Math.getSpawnVector(gameObject.transform.position + Vector3.up, gameObject.transform.TransformDirection(new Vector3(0, -1, 3)));
						// If the coordinates are 0 0 0, default to the player's position.
						if (myPos == Vector3.zero) myPos = gameObject.transform.position;
						characterControl.SummonEvent(useType, myPos, gameObject.transform.forward);
					}
				}
				yield return new WaitForFixedUpdate();
			}
	}
	/// <summary>
	/// Dispatches on tID. An id matching no branch does nothing. Most branches spawn one effect
	/// prefab at mPos. 641 spawns it 12 units higher, 644 also deals delayed area damage, and 647
	/// runs a damaging beam from the pet.
	/// </summary>
	public virtual IEnumerator SummonEvent(Vector3 mPos, int tID) {
			if (tID == 311) {
				var mMiniPunch_hit = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject));
				if (mMiniPunch_hit) {
					Instantiate(mMiniPunch_hit, mPos , Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniPunch_hit effect");
				}
			} else if (tID == 312) {
				var mMiniFan_hit = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject));
				if (mMiniFan_hit) {
					Instantiate(mMiniFan_hit, mPos , Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniFan_hit effect");
				}
			} else if (tID == 313) {
				var mMiniFan_hit = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject));
				if (mMiniFan_hit) {
					Instantiate(mMiniFan_hit, mPos , Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniFan_hit effect");
				}
			} else if (tID == 411) {
				var mSmallIceField = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject));
				if (mSmallIceField) {
					Instantiate(mSmallIceField, mPos , Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mSmallIceField effect");
				}
			} else if (tID == 451) {
				var mSmallAwareness = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject));
				if (mSmallAwareness) {
					Instantiate(mSmallAwareness, mPos , Quaternion.identity);
				} else {
					Debug.LogError("Cannot find smallAwareness effect");
				}
			} else if (tID == 641) {
				var mMiniLightning = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject));
				if (mMiniLightning) {
					Instantiate(mMiniLightning, mPos + 12 * Vector3.up, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniLightning effect");
				}
			} else if (tID == 642) {
				var mMiniCrystalDrop = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject));
				if (mMiniCrystalDrop) {
					Instantiate(mMiniCrystalDrop, mPos, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniCrystalDrop effect");
				}
			} else if (tID == 643) {
				var mMiniThornStrike = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject));
				if (mMiniThornStrike) {
					Instantiate(mMiniThornStrike, mPos, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniThornStrike effect");
				}
			} else if (tID == 644) {
				var mMiniMeteora = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject));
				if (mMiniMeteora) {
					Instantiate(mMiniMeteora, mPos, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniMeteora effect");
				}
				// The damage waits 1 second after the effect appears, and only the owner applies
				// it.
				yield return new WaitForSeconds (1);
				if (characterControl.isMine && Game.mGameType > 4) {
					// The mask is the fixed mask with this object's own layer bit subtracted.
					var damageMask = 130816 - (1 << gameObject.layer);
					var mTargets  = Damage.FindAreaTarget(mPos, 6f, 3 * characterControl.rangeMod, damageMask);
					foreach(GameObject mTarget in mTargets) {
						// Targets without a CharacterControl are skipped.
						var cc_st = (CharacterControl)mTarget.GetComponent(typeof(CharacterControl));
						if (cc_st) {
							// Damage grows with petLevel: for example petLevel = 2 gives 40 + 20 * 2 =
							// 80.
							cc_st.RPC_AddDamage(644, 40 + 20 * petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
						}
					}
				}
			} else if (tID == 645) {
				var mMiniEarthQuake = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject));
				if (mMiniEarthQuake) {
					Instantiate(mMiniEarthQuake, mPos, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniEarthQuake effect");
				}
			} else if (tID == 646) {
				var mMiniMultiStrike = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject));
				if (mMiniMultiStrike) {
					Instantiate(mMiniMultiStrike, mPos, Quaternion.identity);
				} else {
					Debug.LogError("Cannot find mMiniMultiStrike effect");
				}
			} else if (tID == 647) {
				var mMiniChaosRay = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject));
				if (mMiniChaosRay) {
					// The beam starts at the pet's position, and its target is the closest
					// non-dead object found around mPos with the same layer mask as 644.
					var miniChaosLaser = (GameObject)Instantiate(mMiniChaosRay, characterControl.mPet.transform.position, Quaternion.identity);
					var laserTarget = Damage.FindClosestNonDeadTarget(mPos, 6, 130816 - (1 << gameObject.layer));
					// The first damage tick comes 0.4 seconds after the beam starts.
					float ticTime = Time.time + 0.4f;
					// The BoltEmitter, if present, is pointed at the chosen target so the beam
					// visibly connects to it.
					if (miniChaosLaser && laserTarget) {
						var mEmit = (BoltEmitter)miniChaosLaser.GetComponent(typeof(BoltEmitter));
						if (mEmit) {
							mEmit.TargetObject = laserTarget;
						}
					}
					// The loop keeps the beam on the pet, one unit up, and runs until the pet, the
					// beam or the target is destroyed or missing.
					while (characterControl.mPet && miniChaosLaser && laserTarget) {
						miniChaosLaser.transform.position = characterControl.mPet.transform.position + Vector3.up;
						// Damage ticks every 0.4 seconds; with petLevel = 2 each tick deals 15 + 5 *
						// 2 = 25.
						if (Time.time > ticTime) {
							// The next tick is scheduled from the current time, so ticks are at
							// least 0.4 seconds apart.
							ticTime = Time.time + 0.4f;
							if (characterControl.isMine) {
								var cc_st = (CharacterControl)laserTarget.GetComponent(typeof(CharacterControl));
								if ( cc_st ) {
									cc_st.RPC_AddDamage(647, 15 + 5 * petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
								}
							}
						}
						yield return new WaitForFixedUpdate();
					}
				} else {
					Debug.LogError("Cannot find miniChaosRay effect");
				}
			}
	}
	public virtual IEnumerator SummonIconTwo(Vector3 mPos, Vector3 tDir, int tID) {
			characterControl.actionState = "attack";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "activateIcon";
			myTransform.position = mPos;
			myTransform.LookAt(mPos + Math.vFlat(tDir));
			PlayAnimation("cAttack2", 0.5f);
			animation.wrapMode = WrapMode.Loop;
			characterControl.vMovement = myTransform.forward;
			characterControl.moveSpeed = 0;
			// An IconTwo cast uses a cast-time-and-power code.
			float splTime;
			var chTime = 12f;
			// Below 100, tPower is tID and the cast time stays at 12. From 100 up, tPower keeps
			// the last two digits (for example 1205 gives 5), and chTime comes from Math.div of
			// tID and 100.
			int tPower = tID;
			if (tPower >= 100) {
				chTime = Math.div(tPower, 100f);
				tPower %= 100;
			}
			chTime = characterControl.magAdjust(chTime);
			splTime = Time.time + chTime;
			if (gameObject == Game.mPlayer) {
				gameGui.DisplayCastBar(chTime);
			}
			// The loop writes no state itself, so it ends only once actionState or myCommand
			// changes. The owner calls RPC_activateIcon2 locally and, with Photon initialized,
			// also sends it as an action event.
			while(characterControl.actionState == "attack" && characterControl.myCommand == "activateIcon") {
				if (characterControl.isMine && !(Time.time < splTime)) {
					RPC_activateIcon2(myTransform.position, myTransform.forward, tPower);
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_activateIcon2", myTransform.position, myTransform.forward, tPower);
				}
				yield return new WaitForFixedUpdate();
			}
	}
	public virtual IEnumerator Knockout(UnityScript.Lang.Array nArray) {
		// Ignored if the character is already knocked out or dead, so repeated knockouts don't
		// restart the timers.
		if (characterControl.actionState != "ko" && characterControl.actionState != "dead") {
			var p0 = (Vector3)(nArray[0]);
			var d0 = (Vector3)(nArray[1]);
			// ko is zeroed for the knockout and set back to mko only after a full recovery.
			characterControl.ko = 0;
			characterControl.actionState = "ko";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.vMovement = Vector3.zero;
			characterControl.moveSpeed = 0;
			PlayAnimation("ko", 0);
			animation.wrapMode = WrapMode.Once;
			// The voice plays only when the pvoice preference is non-zero (default 1), mGameType
			// is above 4, and Game.mTeam equals mOriginalLayer minus 7.
			if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (int)(characterControl.mOriginalLayer) - 7) {
				// The clip is loaded once and cached in the koVoice field.
				if (!koVoice) koVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/ko", typeof(AudioClip));
				if (koVoice) {
					// The owner hears the voice at full volume, and other clients hear it at 0.75.
					GetComponent<AudioSource>().PlayOneShot(koVoice, (characterControl.isMine) ? 1 : 0.75f);
				} else {
					Debug.LogError("Cannot find ko voice");
				}
			}
			if (characterControl.hasStatus("fireAvatar")) { characterControl.RPC_RemoveStatus("fireAvatar"); }
			if (characterControl.hasStatus("earthForm")) { characterControl.RPC_RemoveStatus("earthForm"); }
			yield return new WaitForSeconds (3);

			// Each wait is followed by a state check, so dying or any other state change during
			// the 3-second knockout or the 1-second get-up cancels the recovery.
			if (characterControl.actionState == "ko") {
				PlayAnimation("getUp", 0);
				animation.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds (1);
				if (characterControl.actionState == "ko") {
					characterControl.actionState = "standby";
					characterControl.actionTime = Time.time;
					characterControl.myCommand = "none";
					characterControl.ko = characterControl.mko;
				}
			}
		}
	}
	public virtual IEnumerator Dead(UnityScript.Lang.Array nArray) {
		// Runs once per death. A second call while already dead does nothing.
		if (characterControl.actionState != "dead") {
			var p0 = (Vector3)(nArray[0]);
			var d0 = (Vector3)(nArray[1]);
			myTransform.position = p0; // Force char into the right position
			myTransform.LookAt (p0 + d0);
			characterControl.hp = 0;
			characterControl.actionState = "dead";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			characterControl.vMovement = Vector3.zero;
			characterControl.moveSpeed = 0;
			// Rewinding makes the ko animation start from its first frame even if Knockout had
			// already been playing it.
			animation.Rewind ();
			PlayAnimation("ko", 0);
			animation.wrapMode = WrapMode.Once;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (int)(characterControl.mOriginalLayer) - 7) {
				if (!deadVoice) deadVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/dead", typeof(AudioClip));
				if (deadVoice) {
					GetComponent<AudioSource>().PlayOneShot(deadVoice, (characterControl.isMine) ? 1 : 0.75f);
				} else {
					Debug.LogError("Cannot find dead voice");
				}
			}
			// The death effect prefab is cached in deadEffect after its first load and spawned at
			// the current pose.
			if (!deadEffect) deadEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/deadEffect", typeof(GameObject));
			if (deadEffect) {
				Instantiate(deadEffect, myTransform.position, myTransform.rotation);
			} else {
				Debug.LogError("Cannot find deadEffect Effect");
			}
			yield return new WaitForSeconds (3);

			// After 3 seconds, if the character is still dead, a non-player object is destroyed.
			// For a player, only the owning client tells the main camera; other clients keep the
			// body.
			if (characterControl.actionState == "dead") {
				if (!characterControl.isPlayer) {
					Destroy(gameObject);
				} else if (characterControl.isMine) { // For players
					Camera.main.SendMessage("onDeadPlayer", gameObject);
				}
			}
		}
	}
}
