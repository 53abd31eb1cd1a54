/*
 * Three coroutines run timed skill actions for this character, all sharing the mChar action state.
 * Each one claims that state by setting actionState to "attack" and myCommand to its own name,
 * places and turns the character, and may play one of two voice lines. It then spawns effects and
 * advances in timed waits. After a wait it goes on only while both fields still match; otherwise
 * it leaves the state to whatever replaced it. Clips and prefabs are loaded from Resources on
 * first use and cached in fields.
 */
using UnityEngine;
using System.Collections;

public partial class Bison : MonoBehaviour {
	/// <summary>
	/// The character stands still for 0.1 s, moves at speed 24 along its facing for 0.5 s, then
	/// stops and returns to standby.
	/// </summary>
	public IEnumerator instantRush(Vector3 mPos, Vector3 mDir) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "instantRush";
		mChar.addTimeOut("instantRush", mChar.agiAdjust(30f));
		transform.position = mPos;
		// The position is set first so that LookAt aims from mPos, toward mPos plus
		// Math.vFlat(mDir).
		transform.LookAt(mPos + Math.vFlat(mDir));
		PlayAnimation("instantRush", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		// The preference defaults to 1, so voices play when it is unset. Only the locally owned
		// character speaks, or, when mGameType is above 4, a character whose original layer minus
		// 7 equals the local team. Others play at 0.75 volume.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				// Integer Random.Range excludes its upper bound, so it returns 0 or 1 and each
				// clip has an even chance.
				if (Random.Range(0, 2) == 0) {
					if (!instantRush1Voice)
						instantRush1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/instantRush1", typeof(AudioClip));
					if (instantRush1Voice)
						audio.PlayOneShot(instantRush1Voice,(mChar.isMine)?1f:.75f);
					else
						Debug.LogError("Cannot find instantRush1 voice");
				} else {
					if (!instantRush2Voice)
						instantRush2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/instantRush2", typeof(AudioClip));
					if (instantRush2Voice)
							audio.PlayOneShot(instantRush2Voice, (mChar.isMine) ? 1f : .75f);
					else
						Debug.LogError("Cannot find instantRush2 voice");
				}
			}
		}
		if (!instantRushRingPrefab)
			instantRushRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/instantRush_ring", typeof(GameObject));
		if (instantRushRingPrefab)
			mChar.createEffect(instantRushRingPrefab, mPos, Quaternion.LookRotation(mDir));
		else
			Debug.LogError("Cannot find instantRush_ring Effect");
		if (!instantRushDustPrefab)
			instantRushDustPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/instantRush_dust", typeof(GameObject));
		if (instantRushDustPrefab)
			mChar.createEffect(instantRushDustPrefab, mPos, Quaternion.LookRotation(mDir));
		else
			Debug.LogError("Cannot find instantRush_dust Effect");
		
		// Motion blur is added only on the local player's own camera.
		if (gameObject == Game.mPlayer) {
			CameraEffect ce = ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect)));
			ce.AddMotionBlur(5f, 2f, 2f, new Vector4(.5f, .5f, 0f, 0f), "speedMask", new Vector4(.1f, .1f, .1f, .1f));
		}

		yield return new WaitForSeconds(0.1f);
		// If another action replaced this one during the wait, both checks fail and the state is
		// left alone.
		if (mChar.actionState == "attack" && mChar.myCommand == "instantRush") {
			mChar.moveSpeed = 24;
			yield return new WaitForSeconds(0.5f);
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "instantRush") {
			mChar.moveSpeed = 0;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// For a character not owned here, the stored network position and direction are set to
			// where the rush ended.
			if (!mChar.isMine) {
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	/// <summary>
	/// Half a second after the effect spawns, the owner adds an "overPower" status of level sLv.
	/// Its value is ceil(0.5·sLv·atk), capped at 256·sLv. Example: sLv 2 with atk 300 gives 300;
	/// with atk 600 it gives 600, capped to 512.
	/// </summary>
	public IEnumerator overPower(Vector3 mPos, Vector3 tDir, int sLv) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "overPower";
		mChar.addTimeOut("overPower", mChar.agiAdjust(600f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("overPower", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				if (Random.Range(0, 2) == 0) {
					if (!overPower1Voice)
						overPower1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overPower1", typeof(AudioClip));
					if (overPower1Voice)
						audio.PlayOneShot(overPower1Voice, (mChar.isMine) ? 1f : .75f);
					else
						Debug.LogError("Cannot find overPower1 voice");
				} else {
					if (!overPower2Voice)
						overPower2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overPower2", typeof(AudioClip));
					if (overPower2Voice)
						audio.PlayOneShot(overPower2Voice, (mChar.isMine) ? 1f : .75f);
					else
						Debug.LogError("Cannot find overPower2 voice");
				}
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "overPower") {
			if (!overPowerPrefab)
				overPowerPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/overPower", typeof(GameObject));
			if (overPowerPrefab)
				mChar.createEffect(overPowerPrefab, transform.position, transform.rotation);	
			else
				Debug.LogError("Cannot find overPower effect");
			
			if (gameObject == Game.mPlayer) {
				CameraEffect ce = ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect)));
				ce.AddMotionBlur(6f, 4f, 4f, new Vector4(.5f, .7f, 0f, 0f), "speedMask", new Vector4(.1f, .3f, 0f, .1f));
			}
			yield return new WaitForSeconds(0.5f);
			if (mChar.actionState == "attack" && mChar.myCommand == "overPower") {
				// Only the owning client sends the RPC, so the status is applied once and not once
				// per client.
				if (mChar.isMine)
					mChar.RPC_AddStatus("overPower", sLv, mChar.chaAdjust(9), Mathf.Min(Mathf.CeilToInt(0.5f * sLv * mChar.atk), 256 * sLv), mChar.ActorNr);
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "overPower") {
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
	/// Uses a fixed 1 s timeout and a looping animation. After 0.5 s the character creeps forward
	/// at speed 3 and hits an area twice, 0.2 s apart.
	/// </summary>
	public IEnumerator overSwing(Vector3 mPos, Vector3 tDir) {
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "overSwing";
		mChar.addTimeOut("overSwing", 1f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("overSwing", 0.2f);
		animation.wrapMode = WrapMode.Loop;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) {
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
				if (Random.Range(0, 2) == 0) {
					if (!overSwing1Voice)
						overSwing1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overSwing1", typeof(AudioClip));
					if (overSwing1Voice)
						audio.PlayOneShot(overSwing1Voice, (mChar.isMine) ? 1f : .75f);
					else
						Debug.LogError("Cannot find overSwing1 voice");
				} else {
					if (!overSwing2Voice)
						overSwing2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/overSwing2", typeof(AudioClip));
					if (overSwing2Voice)
						audio.PlayOneShot(overSwing2Voice, (mChar.isMine) ? 1f : .75f);
					else
						Debug.LogError("Cannot find overSwing2 voice");
				}
			}
		}
		if (!overSwingRingPrefab)
			overSwingRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/overSwing_ring", typeof(GameObject));
		if (overSwingRingPrefab)
			mChar.createEffect(overSwingRingPrefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find overSwing_ring");

		yield return new WaitForSeconds(0.5f);
		if (mChar.actionState == "attack" && mChar.myCommand == "overSwing") {
			mChar.moveSpeed = 3;
			if (gameObject == Game.mPlayer) {
				CameraEffect ce = ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect)));
				ce.AddMotionBlur(4f, 2f, 2f, new Vector4(.5f, .5f, 0f, 0f), "speedMask", new Vector4(.0f, .2f, .2f, .2f));
			}
			// Both levels are read once and used for both hit pulses.
			int pLv = getBruteStrengthLv();
			int sLv = mChar.getStatusLv("overPower");
			// 0x1ff<<8 sets bits 8–16, and subtracting the own layer's bit clears it. Example: for
			// layer 9, 0x1FF00 − 0x200 = 0x1FD00.
			int exclusionMask = (0x1ff<<8) - (1<<gameObject.layer);
			UnityScript.Lang.Array hTargets = null;
			// The first pulse passes 6·rangeMod to FindAreaTarget and the second passes
			// 8·rangeMod, so the second pulse covers a wider area.
			for (int i = 0; i < 2; i++) {
				yield return new WaitForSeconds(0.2f);
				// yield break ends the coroutine at once, skipping the standby reset, so an action
				// that interrupted this one keeps the state.
				if (mChar.actionState != "attack" || mChar.myCommand != "overSwing")
					yield break;
				// Only the owner looks for targets and deals damage.
				if (mChar.isMine) {
					hTargets = Damage.FindAreaTarget(transform.position, (6 + i * 2) * mChar.rangeMod, 3f * mChar.rangeMod, exclusionMask);
					foreach(GameObject go in hTargets) {
						Vector3 dir = (go.transform.position - transform.position).normalized;
						// Damage is (1 + 0.05·pLv)·atk plus talAdjust(10·sLv), truncated to int.
						// Example: pLv 4 and atk 200 give 240 plus the talent term. A nonzero
						// result plays the hit effect here and sends it to the others through
						// ActionEvent.
						if(mChar.hit(273, go, (int)((1 + pLv * 0.05f) * mChar.atk + mChar.talAdjust(10 * sLv)), 1, 0, 0.5f * dir) != 0) {
							RPC_nAttack_hit(go.transform.position + 1.5f * Vector3.up, transform.forward, 0);
							ActionEvent("RPC_nAttack_hit", go.transform.position + 1.5f * Vector3.up, transform.forward, 0);
						}
					}
				}
			}
			// Movement stops after the second pulse, then a 0.1 s pause comes before the standby
			// reset.
			mChar.moveSpeed = 0;
			yield return new WaitForSeconds(0.1f);
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "overSwing") {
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
