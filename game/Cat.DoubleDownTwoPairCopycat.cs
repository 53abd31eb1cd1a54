/*
 * Implements three of Cat's skills as coroutines: doubleDown, twoPair and copycat. Each cast sets
 * mChar's actionState, myCommand and cooldown, snaps the transform to the given position and flat
 * facing, plays an animation, a ring effect and maybe a voice line, then waits. After each wait it
 * checks that actionState is still "attack" and myCommand is still its own name, so a cast that
 * another action has replaced skips its remaining steps. Only the owning instance (mChar.isMine)
 * picks targets, applies damage or statuses and sends an ActionEvent naming the matching RPC_
 * method. Effects and clips load lazily through Resources.Load into cached fields.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public partial class Cat : MonoBehaviour {
	/// <summary>
	/// Owner timeline: the fire loop starts 0.3 s after the cast and the character returns to
	/// standby 0.1 s later, while the fire loop keeps running on its own. The cooldown is
	/// agiAdjust(30f).
	/// </summary>
	private IEnumerator doubleDown(Vector3 mPos, Vector3 tDir, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "doubleDown";
		mChar.addTimeOut("doubleDown", mChar.agiAdjust(30f));
		
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("instantCast", 0);
		animation.wrapMode = WrapMode.Once;

		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		if (!doubleDownRingEffect) doubleDownRingEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/doubleDown_ring") as GameObject;
		if (doubleDownRingEffect) mChar.createEffect(doubleDownRingEffect, transform.position, transform.rotation);
		else Debug.LogError("Cannot find doubleDown_ring Effect");

		// Voices play only if the "pvoice" preference is nonzero (default 1), and only for the
		// local character or, when mGameType is above 4, a character whose mOriginalLayer minus 7
		// equals the local team. Random.Range(0, 2) returns 0 or 1, so each clip has an even
		// chance.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if (Random.Range(0, 2) == 0) {
					if (!doubleDownVoice1) doubleDownVoice1 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/doubleDown1") as AudioClip;
					if (doubleDownVoice1) audio.PlayOneShot(doubleDownVoice1, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find doubleDown1 voice");
				} else {
					if (!doubleDownVoice2) doubleDownVoice2 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/doubleDown2") as AudioClip;
					if (doubleDownVoice2) audio.PlayOneShot(doubleDownVoice2, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find doubleDown2 voice");
				}
			}
		}

		yield return new WaitForSeconds(0.3f);

		// The guard stops the fire loop if another command replaced doubleDown during the 0.3 s
		// wait. Non-owner copies never start it.
		if (mChar.actionState == "attack" && mChar.myCommand == "doubleDown") {
			if (mChar.isMine) StartCoroutine (doubleDown_fire(sLv));
		}

		yield return new WaitForSeconds(0.1f);
		
		if (mChar.actionState == "attack" && mChar.myCommand == "doubleDown") {
			mChar.moveSpeed = 0;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// On non-owner copies, the network position and direction fields are reset to where
			// the cast left the transform.
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	
	/// <summary>
	/// Runs sLv*3+2 ticks, 0.4 s apart. For example, sLv 2 gives 8 ticks over about 3.2 s. Because
	/// it checks only hp and the "dead" state, it outlives the cast's return to standby.
	/// </summary>
	private IEnumerator doubleDown_fire(int sLv) {
		for (int i = 0; i < sLv * 3 + 2; i++) {
			int tLayer = 130816;
			// The search radius is sLv*6+12 (24 at sLv 2). Dead characters are removed first, and
			// then only on-screen targets are kept.
			Array tList = Damage.RemoveDeadChar(Damage.FindAreaTarget(transform.position, (sLv * 6) + 12, 10f, tLayer));
			Array tList2 = new Array();
			foreach (GameObject g in tList) if (Math.isOnScreen(g)) tList2.Add(g);
			if (tList2.length > 0) {
				// The integer Random.Range excludes its upper bound, so any index in tList2 can be
				// picked. A tick with no on-screen target fires nothing but still waits.
				GameObject target = tList2[Random.Range(0, tList2.length)] as GameObject;
				if (target) {
					StartCoroutine(RPC_doubleDown_hit(target.transform.position, target.transform.forward, 0, sLv));
					// The hit is played locally first, then sent as an event whose name carries
					// the skill level, e.g. "RPC_doubleDown_hit2".
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_doubleDown_hit" + sLv, target.transform.position, target.transform.forward, 0);
				}
			}
			yield return new WaitForSeconds(0.4f);
			if (mChar.hp <= 0 || mChar.actionState == "dead") yield break;
		}
	}

	/// <summary>
	/// Skill 432 widens the blast from radius 1 to 2, swaps the hit effect and adds 2 to the hit's
	/// fourth argument. Damage lands 0.4 s after the effect, at hitPos rather than wherever the
	/// target has moved.
	/// </summary>
	private IEnumerator RPC_doubleDown_hit(Vector3 hitPos, Vector3 hitForward, int tID, int sLv) {
		int range = 1;
		if (mChar.hasSkill(432)) {
			range = 2;
			if (!doubleDown2HitEffect) doubleDown2HitEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/doubleDown2_hit") as GameObject;
			if (doubleDown2HitEffect) Instantiate(doubleDown2HitEffect, hitPos, Quaternion.identity);
			else Debug.LogError("Cannot find doubleDown2_hit Effect");
		} else {
			if (!doubleDown1HitEffect) doubleDown1HitEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/doubleDown1_hit") as GameObject;
			if (doubleDown1HitEffect) Instantiate(doubleDown1HitEffect, hitPos, Quaternion.identity);
			else Debug.LogError("Cannot find doubleDown1_hit Effect");
		}
		yield return new WaitForSeconds(0.4f);
		if (mChar.isMine) {
			int tLayer = 130816;
			Array tList = Damage.FindAreaTarget(hitPos, range, 2f, tLayer);
			foreach (GameObject g in tList) {
				// At sLv 2 this calls hit with id 234, talAdjust(15) and 8 (10 with skill 432). sp
				// rises by one for each target where hit returns nonzero.
				if (mChar.hit(232 + sLv, g, mChar.talAdjust(sLv * 5 + 5), (sLv * 3) + 2 + (mChar.hasSkill(432) ? 2 : 0), 0, Vector3.zero) != 0) mChar.sp++;
			}
		}
	}

	/// <summary>
	/// Owner timeline: statuses are swapped at 0.4 s and standby comes at 0.8 s. The cooldown is
	/// agiAdjust(120f).
	/// </summary>
	private IEnumerator twoPair(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "twoPair";
		mChar.addTimeOut("twoPair", mChar.agiAdjust(120f));
		
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("pointTarget", 0);
		animation.wrapMode = WrapMode.Once;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		if (!twoPairRingEffect) twoPairRingEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/twoPair_ring") as GameObject;
		if (twoPairRingEffect) mChar.createEffect(twoPairRingEffect, transform.position, transform.rotation);
		else Debug.LogError("Cannot find twoPair_ring Effect");

		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if (Random.Range(0, 2) == 0) {
					if (!twoPairVoice1) twoPairVoice1 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/twoPair1") as AudioClip;
					if (twoPairVoice1) audio.PlayOneShot(twoPairVoice1, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find twoPair1 voice");
				} else {
					if (!twoPairVoice2) twoPairVoice2 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/twoPair2") as AudioClip;
					if (twoPairVoice2) audio.PlayOneShot(twoPairVoice2, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find twoPair2 voice");
				}
			}
		}

		yield return new WaitForSeconds(0.4f);

		// If the cast was replaced during the wait, it ends here without the swap or the return to
		// standby.
		if (mChar.actionState != "attack" || mChar.myCommand != "twoPair") yield break;

		if (mChar.isMine) {
			GameObject tObject = PhotonClient.ActorNrList[tID] as GameObject;
			if (tObject) {
				CharacterControl tChar = tObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
				if (tChar) {
					// Both status lists are snapshotted before anything is added, so each loop
					// passes on only what its side had at the start, even if RPC_AddStatus grows
					// the live lists.
					Array tList1 = new Array();
					Array tList2 = new Array();
					foreach (statusClass s in mChar.mStatusList) tList1.Add(s);
					foreach (statusClass s in tChar.mStatusList) tList2.Add(s);
					if (tList1.length > 0) {
						foreach (statusClass s in tList1) {
							// A status is copied only if its level is at most twice the skill
							// level (up to 4 at sLv 2) and its type is not on the listed
							// exclusions. The remaining time is truncated to whole seconds, so 3.7
							// s left becomes 3.
							if (s.sLv <= sLv * 2 && s.sType != "noDamage" && s.sType != "noForce" && s.sType != "overPresence" && s.sType != "overLord" && s.sType != "lastHope" && s.sType != "swallow" && s.sType != "gobble" && s.sType != "charm" && s.sType != "mindControl" && s.sType != "nightmare" && s.sType != "mimic" && s.sType != "allMimic" && s.sType != "transform") {
								tChar.RPC_AddStatus(s.sType, s.sLv, (int)(s.sTime - Time.time), (int)s.sValue, s.sID);
							}
						}
					}
					if (tList2.length > 0) {
						foreach (statusClass s in tList2) {
							if (s.sLv <= sLv * 2 && s.sType != "noDamage" && s.sType != "noForce" && s.sType != "overPresence" && s.sType != "overLord" && s.sType != "lastHope" && s.sType != "swallow" && s.sType != "gobble" && s.sType != "charm" && s.sType != "mindControl" && s.sType != "nightmare" && s.sType != "mimic" && s.sType != "allMimic" && s.sType != "transform") {
								mChar.RPC_AddStatus(s.sType, s.sLv, (int)(s.sTime - Time.time), (int)s.sValue, s.sID);
							}
						}
					}
					// The hit effect is centred on the target's collider bounds, played locally
					// and then broadcast with the target's ActorNr.
					RPC_twoPair_hit(tObject.collider.bounds.center, transform.forward, tChar.ActorNr);
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_twoPair_hit", tObject.collider.bounds.center, transform.forward, tChar.ActorNr);
				}
			}
		}

		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState == "attack" && mChar.myCommand == "twoPair") {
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
	/// Owner timeline: copied damage is applied at 0.4 s and standby comes at 0.7 s. The cooldown
	/// is agiAdjust(120f).
	/// </summary>
	private IEnumerator copycat(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "copycat";
		mChar.addTimeOut("copycat", mChar.agiAdjust(120f));
		
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("pointTarget", 0);
		animation.wrapMode = WrapMode.Once;
		
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		if (!copycatRingEffect) copycatRingEffect = Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/copycat_ring") as GameObject;
		if (copycatRingEffect) mChar.createEffect(copycatRingEffect, transform.position, transform.rotation);
		else Debug.LogError("Cannot find copycat_ring Effect");

		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) {
				if (Random.Range(0, 2) == 0) {
					if (!copycatVoice1) copycatVoice1 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/copycat1") as AudioClip;
					if (copycatVoice1) audio.PlayOneShot(copycatVoice1, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find copycat1 voice");
				} else {
					if (!copycatVoice2) copycatVoice2 = Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/copycat2") as AudioClip;
					if (copycatVoice2) audio.PlayOneShot(copycatVoice2, mChar.isMine ? 1f : 0.75f);
					else Debug.LogError("Cannot find copycat2 voice");
				}
			}
		}

		yield return new WaitForSeconds(0.4f);

		if (mChar.actionState != "attack" || mChar.myCommand != "copycat") yield break;

		if (mChar.isMine) {
			GameObject tObject = PhotonClient.ActorNrList[tID] as GameObject;
			if (tObject) {
				CharacterControl tChar = tObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
				// The copied damage is (0.25*sLv + 0.5) times the target's mLastDamage, truncated.
				// For example, sLv 1 on 200 gives 150, and sLv 2 gives 200. The effect id is
				// 252+sLv.
				if (tChar.mLastDamage > 0) {
				tChar.RPC_AddEffectDamage(252 + sLv, (int)(((0.25f * sLv) + 0.5f) * tChar.mLastDamage), 0, 0, Vector3.zero, mChar.ActorNr);
					RPC_copycat_hit(tObject.collider.bounds.center, transform.forward, tChar.ActorNr);
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_copycat_hit", tObject.collider.bounds.center, transform.forward, tChar.ActorNr);
				} else Camera.main.SendMessage("newGameMessage", "Copycat fail: no damage to copy");
			}
		}

		yield return new WaitForSeconds(0.3f);

		// Like the other skills, the cast returns to standby only if nothing replaced it, and
		// remote copies reset their network position and direction to the current transform.
		if (mChar.actionState == "attack" && mChar.myCommand == "copycat") {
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
}
