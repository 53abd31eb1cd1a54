/*
 * Coroutines that play out Sheep's higher-tier skills. Each sets mChar's actionState to "attack"
 * and myCommand to the skill name, faces the cast direction, plays an animation and maybe a voice
 * line, then moves forward through timed yields. After every wait it checks that both values are
 * unchanged, so any other action that overwrites them silently cancels the rest of the routine. A
 * routine that runs to its end restores "standby", clears myCommand and stores the final position
 * in nPosition. Voice clips and effect prefabs are loaded from Resources on first use and cached
 * in fields; a missing asset only logs an error.
 */
using UnityEngine;
using System.Collections;

public partial class Sheep : MonoBehaviour {
	/// <summary>
	/// Runs three 0.2 s steps: a ring effect, then every character found in the area on layers
	/// 8–16, except the caster's own layer, drops its hate toward mChar's ActorNr, then a return to
	/// standby. The owning client gets getFreeCast only with skill 431.
	/// </summary>
	IEnumerator purifyingTear(Vector3 mPos, Vector3 tDir) {
		mChar.actionState = "attack"; mChar.actionTime = Time.time;
		mChar.myCommand = "purifyingTear"; 
		mChar.addTimeOut("purifyingTear", mChar.agiAdjust(480f));
		if (mChar.isMine) if (mChar.hasSkill(431)) getFreeCast("purifyingTear", 5);

		transform.position = mPos; transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("purifyingTear", 0f); animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward; mChar.moveSpeed = 0f;
		// A voice plays only if the "pvoice" pref is non-zero (default 1) and the character is
		// local, or the game type is above 4 and Game.mTeam equals mOriginalLayer minus 7.
		// Random.Range(0,2) yields 0 or 1 to pick a clip; the volume is 1 for the own hero and
		// 0.75 otherwise.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (Random.Range(0,2)==0) { 
				if (!purifyingTear1Voice) purifyingTear1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/purifyingTear1", typeof(AudioClip));
				if (purifyingTear1Voice) audio.PlayOneShot(purifyingTear1Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find purifyingTear1 voice");
			} else { 
				if (!purifyingTear2Voice) purifyingTear2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/purifyingTear2", typeof(AudioClip));
				if (purifyingTear2Voice) audio.PlayOneShot(purifyingTear2Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find purifyingTear2 voice");
			} 
		}
		yield return new WaitForSeconds(0.2f);
		if (mChar.actionState == "attack" && mChar.myCommand == "purifyingTear") {
			if (!purifyingTearRingEffect) purifyingTearRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/purifyingTear_ring", typeof(GameObject));
			if (purifyingTearRingEffect) mChar.createEffect(purifyingTearRingEffect, transform.position, transform.rotation);
			else Debug.LogError("Cannot find purifyingTear_ring Effect");
			yield return new WaitForSeconds(0.2f);
			
			if (mChar.actionState == "attack" && mChar.myCommand == "purifyingTear") {
				// (1<<17)-(1<<8) sets bits 8 through 16 (130816); subtracting the caster's layer
				// bit removes it, e.g. layer 10 gives 130816-1024 = 129792. This removes exactly
				// one bit only when that layer lies within 8–16.
				int targetLayers =  ((1<<17) - (1<<8)) - (1<<gameObject.layer);
				UnityScript.Lang.Array tars = Damage.FindAreaTarget(transform.position, 40f, 3f, targetLayers);
				foreach (GameObject tar in tars) {
					CharacterControl tarChar = (CharacterControl) tar.GetComponent(typeof(CharacterControl));
					if (tarChar) tarChar.removeHate(mChar.ActorNr);
				}
				yield return new WaitForSeconds(0.2f); 
	
				if (mChar.actionState == "attack" && mChar.myCommand == "purifyingTear") {
					mChar.actionState = "standby"; mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.nPosition = transform.position;
				}
			}
		}
	}

	/// <summary>
	/// A channelled skill: a 0.6 s wind-up with a cast ring, a cast bar, then a loop that drains
	/// resources and puts characters in the area to sleep once per second until the state changes
	/// or the channel is broken.
	/// </summary>
	IEnumerator lullaby(Vector3 mPos, Vector3 tDir) {
		mChar.actionState = "attack"; mChar.actionTime = Time.time;
		mChar.myCommand = "lullaby"; 
		mChar.addTimeOut("lullaby", mChar.agiAdjust(60f));

		transform.position = mPos; transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("holyLight1", 0.2f); animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward; mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (Random.Range(0,2)==0) { 
				if (!lullaby1Voice) lullaby1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/lullaby1", typeof(AudioClip));
				if (lullaby1Voice) audio.PlayOneShot(lullaby1Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find lullaby1 voice");
			} else { 
				if (!lullaby2Voice) lullaby2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/lullaby2", typeof(AudioClip));
				if (lullaby2Voice) audio.PlayOneShot(lullaby2Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find lullaby2 voice");
			} 
		}
		// The cast ring is tied to this gameObject through its EffectControl, which the code
		// expects the prefab to carry; it is kept in go so it can be played and later destroyed.
		GameObject go = (GameObject)Instantiate(castRing, transform.position, Quaternion.Euler(270, 90, 0));
		EffectControl effCon = (EffectControl)go.GetComponent(typeof(EffectControl));
		effCon.InitEffectControl(gameObject);
		yield return new WaitForSeconds(0.6f);
		
		if (mChar.actionState == "attack" && mChar.myCommand == "lullaby") {
			// ClampForever holds the last animation frame for the whole cast bar.
			PlayAnimation("holyLight2", 0f); animation.wrapMode = WrapMode.ClampForever;
			if (go) {
				go.animation.Play("root");
				go.animation.wrapMode = WrapMode.ClampForever;
			}

			float fireTime = mChar.magAdjust(9f);
			// Only the local player's own object shows the cast bar.
			if (gameObject == Game.mPlayer) skillBar.DisplayCastBar(fireTime);
			// actionTime was set when the cast began, so the wait ends fireTime seconds after the
			// wind-up: with fireTime 9 and actionTime 100 the skill fires at 109.6. Any state
			// change during the wait ends the routine at once.
			while (Time.time < fireTime + mChar.actionTime + 0.6f) {
				if (mChar.actionState != "attack" || mChar.myCommand != "lullaby") yield break;
				yield return null;
			}
			
			PlayAnimation("lullaby", 0f); animation.wrapMode = WrapMode.ClampForever;
			if (mChar.isMine) if (mChar.hasSkill(431)) getFreeCast("lullaby", 5);
			// The cast ring is destroyed, and go is reused to hold the lullaby ring effect.
			if (go) Destroy(go);
			if (!lullabyRingEffect) lullabyRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/lullaby_ring", typeof(GameObject));
			if (lullabyRingEffect) {
				go = mChar.createEffect(lullabyRingEffect, transform.position, Quaternion.identity);
			} else Debug.LogError("Cannot find lullaby Effect");
			
			float lastGainTime = 0f;
			while (mChar.actionState == "attack" && mChar.myCommand == "lullaby") {
				// Only the owner checks for a break. Since && binds tighter than ||, an open chat
				// suppresses only the movement check; running below 12 mp or 3 sp always ends the
				// channel, even when skills 404 or 414 lower the real cost.
				if (mChar.isMine) if (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") != 0f ||  Input.GetAxisRaw("Horizontal") != 0f) 
				    || (mChar.mp < 12 || mChar.sp < 3)) {
					// Ends the channel locally through RPC_lullaby0 and, when Photon is
					// initialized, sends the same event to the other clients.
					RPC_lullaby0(transform.position, transform.forward, 0);
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_lullaby0", transform.position, transform.forward, 0);
					yield break;
				}
				// lastGainTime starts at 0, so the first tick is immediate; after that the loop
				// polls every fixed update but pays and applies sleep at most once per second.
				if (lastGainTime <= Time.time) {
					lastGainTime = Time.time + 1f;
					mChar.sp -= mChar.hasSkill(404)? 2: 3;
					mChar.mp -= mChar.hasSkill(414)? 9: 12;
					// No layer is removed from this mask, so characters on the caster's own layer
					// are included too; only the caster object itself is skipped below.
					int targetLayers =  (1 << 17) - (1<<8);
					UnityScript.Lang.Array tars = Damage.FindAreaTarget(transform.position, 12f, 6f, targetLayers);
					foreach (GameObject tar in tars) if (tar != gameObject) {
						CharacterControl tarChar = (CharacterControl)tar.GetComponent(typeof(CharacterControl));
						// Targets that already have "sleep" are skipped, so a running sleep is not
						// refreshed by later ticks.
						if (tarChar && !tarChar.hasStatus("sleep")) tarChar.RPC_AddStatus("sleep", 1, Damage.getDebuff(6f, mChar.cha, tarChar.cha), 0, mChar.ActorNr);
					}
				}
				yield return new WaitForFixedUpdate();
			}
			
			if (mChar.actionState == "attack" && mChar.myCommand == "lullaby") {
				mChar.actionState = "standby"; mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = transform.position;
			}
		}
	}

	/// <summary>
	/// Every client spawns the axe effect at mPos; after 1 s only the owning client deals damage,
	/// in five ticks 0.4 s apart (at 1.0, 1.4, 1.8, 2.2 and 2.6 s).
	/// </summary>
	IEnumerator divinityAxe_fire(Vector3 mPos, int tID) {
		if (!divinityAxeEffect) divinityAxeEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divinityAxe", typeof(GameObject));
		if (divinityAxeEffect) Instantiate(divinityAxeEffect, mPos, Quaternion.identity);
		else Debug.LogError("Cannot find divinityAxe Effect");
		yield return new WaitForSeconds(1f);
		
		if (!mChar.isMine) yield break;
		for (int i=0; i<5; ++i) {
			int targetLayers = ((1 << 17) - (1<<8)) - (1<<gameObject.layer);
			UnityScript.Lang.Array tars = Damage.FindAreaTarget(mPos, 3f, 4f, targetLayers);
			// Damage is recomputed through talAdjust on each tick, and the area search runs again,
			// so targets that enter or leave mid-effect are picked up or dropped.
			int divAxeDamage = mChar.talAdjust(45);
			foreach (GameObject tar in tars) {
				if (mChar.hit(343, tar, divAxeDamage, 3, 0, Vector3.zero) != 0) {
					// For each hit that returns non-zero, the hit point is the spot on the
					// target's bounds closest to 1.5 units above mPos, and it is sent locally and
					// over Photon.
					Vector3 ht = tar.collider.ClosestPointOnBounds(mPos + 1.5f*Vector3.up);
					RPC_divinityAxe_hit(ht, transform.forward, tID);
					if (PhotonClient.IsInitialized()) ActionEvent("RPC_divinityAxe_hit", ht, transform.forward, tID);
				}
			}
			yield return new WaitForSeconds(0.4f);
		}
	}
	
	/// <summary>
	/// Starts only if the character is already in "attack" with command "cast"; otherwise it exits
	/// without changing any state. Unlike the other routines it adds no timeout here and does not
	/// reset movement.
	/// </summary>
	IEnumerator divinityAxe(Vector3 mPos, Vector3 tDir, int tID) {
		if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;
		mChar.actionState = "attack"; mChar.actionTime = Time.time;
		mChar.myCommand = "divinityAxe"; 

		transform.position = mPos; transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cast3", 0.2f); animation.wrapMode = WrapMode.Once;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (Random.Range(0,2)==0) { 
				if (!divinityAxe1Voice) divinityAxe1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinityAxe1", typeof(AudioClip));
				if (divinityAxe1Voice) audio.PlayOneShot(divinityAxe1Voice, mChar.isMine? 1f: 0.75f);
				else Debug.LogError("Cannot find divinityAxe1 voice");
			} else { 
				if (!divinityAxe2Voice) divinityAxe2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinityAxe2", typeof(AudioClip));
				if (divinityAxe2Voice) audio.PlayOneShot(divinityAxe2Voice, mChar.isMine? 1f: 0.75f);
				else Debug.LogError("Cannot find divinityAxe2 voice");
			} 
		}
		if (mChar.isMine) if (mChar.hasSkill(431)) getFreeCast("divinityAxe", 5);
		if (castEffect2) mChar.createEffect(castEffect2, transform.position + transform.TransformDirection(new Vector3(0f, 1f, 0.7f)), 
		                                    transform.rotation);
		yield return new WaitForSeconds(0.2f);
		
		if (mChar.actionState == "attack" && mChar.myCommand == "divinityAxe") {
			// The target is looked up by tID in PhotonClient.ActorNrList; if it is missing, no axe
			// fires but the routine still returns to standby.
			GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
			// The axe lands at the target's position at this moment, not where it was when the
			// cast began.
			if (mChar.isMine && target) { StartCoroutine(RPC_divinityAxe_fire(target.transform.position, transform.forward, tID));
				if (PhotonClient.IsInitialized()) ActionEvent("RPC_divinityAxe_fire", target.transform.position, transform.forward, tID);
			}
			yield return new WaitForSeconds(0.3f);
		}

		if (mChar.actionState == "attack" && mChar.myCommand == "divinityAxe") {
			mChar.actionState = "standby"; mChar.actionTime = Time.time;
			mChar.myCommand = "none"; 
			mChar.nPosition = transform.position; 
		}
	}
	
	IEnumerator edenSanctuary(Vector3 mPos, Vector3 tDir) {
		mChar.actionState = "attack"; mChar.actionTime = Time.time;
		mChar.myCommand = "edenSanctuary"; 
		mChar.addTimeOut("edenSanctuary", mChar.agiAdjust(240f));

		transform.position = mPos; transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("cast3", 0.2f); animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward; mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (Random.Range(0,2)==0) { 
				if (!edenSanctuary1Voice) edenSanctuary1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/edenSanctuary1", typeof(AudioClip));
				if (edenSanctuary1Voice) audio.PlayOneShot(edenSanctuary1Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find edenSanctuary1 voice");
			} else { 
				if (!edenSanctuary2Voice) edenSanctuary2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/edenSanctuary2", typeof(AudioClip));
				if (edenSanctuary2Voice) audio.PlayOneShot(edenSanctuary2Voice, mChar.isMine? 1f: 0.75f); else Debug.LogError("Cannot find edenSanctuary2 voice");
			} 
		}
		// Here getFreeCast is called for every owned cast, with no skill 431 check.
		if (mChar.isMine) getFreeCast("edenSanctuary", 5);
		if (!edenSanctuaryRingEffect) edenSanctuaryRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/edenSanctuary_ring", typeof(GameObject));
		if (edenSanctuaryRingEffect) mChar.createEffect(edenSanctuaryRingEffect, transform.position, transform.rotation);
		else Debug.LogError("Cannot find edenSanctuary_ring effect");
		// The sanctuary spawns at the transform of the object held in activeSeal, not at the
		// caster. Without it, only the ring effect appears.
		if (activeSeal) {
			if (!edenSanctuaryEffect) edenSanctuaryEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/edenSanctuary", typeof(GameObject));
			if (edenSanctuaryEffect) {
				GameObject go = (GameObject)Instantiate(edenSanctuaryEffect, activeSeal.transform.position, activeSeal.transform.rotation);
				// The spawned sanctuary receives the caster's ActorNr through
				// SendMessage("InitEdenSanctuary").
				if (go) go.SendMessage("InitEdenSanctuary", mChar.ActorNr);
			} else Debug.LogError("Cannot find edenSanctuary effect");
		} else Debug.LogError("Cannot find edenSanctuary's seal");
	
		// After 0.5 s the caster returns to standby; the spawned sanctuary is not tied to this
		// state and is not cleaned up here.
		yield return new WaitForSeconds(0.5f);
		
		if (mChar.actionState == "attack" && mChar.myCommand == "edenSanctuary") {
			mChar.actionState = "standby"; mChar.actionTime = Time.time;
			mChar.myCommand = "none"; 
			mChar.nPosition = transform.position; 
		}
	}

}
