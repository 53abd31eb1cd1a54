/*
 * Runs four hammer skills for this character as timed coroutines, each of which sets the shared
 * action state on mChar, faces and plays an animation, then waits in fixed steps before applying
 * its effects. After every wait a skill checks that actionState is still "attack" and myCommand
 * still names that skill, and stops early if another action has replaced it. Voice clips and
 * effect prefabs are loaded from Resources on first use and cached in fields for later casts.
 * Damage is dealt only where mChar.isMine is true, while sounds, effects and camera feedback run
 * on every copy.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// Whole cast lasts 0.3 + 0.3 + 0.2 = 0.8 seconds if not interrupted; the character stands
	/// still (moveSpeed 0) throughout. mPos and tDir set the starting position and facing so every
	/// copy begins from the same place.
	/// </summary>
	IEnumerator onslaught(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "onslaught";
		mChar.addTimeOut("onslaught", mChar.agiAdjust(300f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("warcry", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		yield return new WaitForSeconds(0.3f);

		// Another command or state change during the wait ends the coroutine here, so no voice,
		// effect or damage fires for a cancelled cast.
		if (mChar.actionState != "attack" || mChar.myCommand != "onslaught")
			yield break;

		// The voice plays if the "pvoice" preference is not 0 (default 1) and either this copy is
		// owned locally or the game type is above 4 and Game.mTeam equals mOriginalLayer minus 7;
		// remote copies play at volume 0.75 instead of 1.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			// Random.Range with int bounds excludes the upper bound, so this returns 0 or 1 and
			// each of the two clips is picked about half the time.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!audioClip_50)
					audioClip_50 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/onslaught1", typeof(AudioClip));
				if (audioClip_50)
					audio.PlayOneShot(audioClip_50, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find onslaught1 voice");
			}
			else
			{
				if (!onslaught2Voice)
					onslaught2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/onslaught2", typeof(AudioClip));
				if (onslaught2Voice)
					audio.PlayOneShot(onslaught2Voice, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find onslaught2 voice");
			}
		}

		if (!onslaughtRingPrefab)
			onslaughtRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/onslaught_ring", typeof(GameObject));
		if (onslaughtRingPrefab)
			mChar.createEffect(onslaughtRingPrefab, transform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find onslaught_ring effect");

		if (gameObject == Game.mPlayer)
			Camera.main.SendMessage("AddCamereShake", 1f);

		// Unlike the shake above, the blur also requires the "Player" tag, and the CameraEffect
		// component is used without a null check.
		if (mChar.isMine && gameObject.tag == "Player")
		{
			CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			cameraEffect.AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0.1f, 0.3f, 0f, 0.1f));
		}
		yield return new WaitForSeconds(0.3f);

		if (mChar.actionState != "attack" || mChar.myCommand != "onslaught")
			yield break;

		if (mChar.isMine)
		{
			// Totals a bonus from every hate entry whose value is still ahead of the current time,
			// then zeroes those entries so they count only once. Example: Time.time 100.2 and hate
			// 150 gives 150 > 101, adding ceil(0.1 * 49.8) = 5.
			int hateDamage = 0;
			foreach (hateClass entry in mChar.mHateList)
			{
				if (entry.hate > Mathf.CeilToInt(Time.time))
				{
					hateDamage += Mathf.CeilToInt(0.1f * (entry.hate - Time.time));
					entry.hate = 0;
				}
			}

			// The same mask expression appears in every skill here: a fixed layer mask minus the
			// bit for this object's own layer.
			int mask = 130816 - (1 << gameObject.layer);
			// Every target found gets the summed hate bonus, clamped to 0..1999, as damage; with
			// no qualifying hate entries the amount is 0.
			foreach (GameObject target in Damage.FindAreaTarget(transform.position, 30f, 6f, mask))
			{
				CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (targetChar)
					targetChar.RPC_AddDamage(413, Mathf.Clamp(hateDamage, 0, 1999), 0, 0, Vector3.zero, mChar.ActorNr);
			}
		}
		yield return new WaitForSeconds(0.2f);

		// Returns to standby only if this skill still owns the state. For a copy not owned
		// locally, the network position and direction fields are set to where the animation left
		// the character, so later movement continues from there.
		if (mChar.actionState == "attack" && mChar.myCommand == "onslaught")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	/// <summary>
	/// Moves forward at speed 1 for 0.6 seconds, then strikes a rectangle in front of the
	/// character; the total time is 0.8 seconds.
	/// </summary>
	IEnumerator prideCrusher(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "prideCrusher";
		mChar.addTimeOut("prideCrusher", mChar.agiAdjust(60f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("prideCrusher", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 1f;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!prideCrusher1Voice)
					prideCrusher1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/prideCrusher1", typeof(AudioClip));
				if (prideCrusher1Voice)
					audio.PlayOneShot(prideCrusher1Voice, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find prideCrusher1 voice");
			}
			else
			{
				if (!prideCrusher2Voice)
					prideCrusher2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/prideCrusher2", typeof(AudioClip));
				if (prideCrusher2Voice)
					audio.PlayOneShot(prideCrusher2Voice, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find prideCrusher2 voice");
			}
		}

		if (!prideCrusherRingPrefab)
			prideCrusherRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/prideCrusher_ring", typeof(GameObject));
		if (prideCrusherRingPrefab)
			mChar.createEffect(prideCrusherRingPrefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find prideCrusher_ring effect");
		yield return new WaitForSeconds(0.6f);

		if (mChar.actionState != "attack" || mChar.myCommand != "prideCrusher")
			yield break;

		mChar.moveSpeed = 0f;
		// Shake applies to whichever camera is within 20 units (400 is 20 squared), not only the
		// player's own character.
		if ((Camera.main.transform.position - transform.position).sqrMagnitude < 400f)
			Camera.main.SendMessage("AddCamereShake", 0.2f);

		if (mChar.isMine)
		{
			int mask = 130816 - (1 << gameObject.layer);
			// Box dimensions scale with rangeMod.
			foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 1f * mChar.rangeMod, 1f * mChar.rangeMod, 8f * mChar.rangeMod, 3f * mChar.rangeMod, mask))
			{
				CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (targetChar)
				{
					// Bonus from the target's hate toward this actor is 20% of it, capped at 999.
					// Example: hate 1000 adds 200 on top of atk plus talAdjust(30), and the cast
					// to int drops any fraction.
					int damage = (int)(mChar.atk + mChar.talAdjust(30) + Mathf.Clamp(0.2f * targetChar.getHate(mChar.ActorNr), 0f, 999f));
					mChar.hit(422, target, damage, 10, 0, 0.5f * Vector3.up);
				}
			}
		}
		yield return new WaitForSeconds(0.2f);

		if (mChar.actionState == "attack" && mChar.myCommand == "prideCrusher")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	/// <summary>
	/// Three phases: slide forward at speed 5 for 0.3 s and hit an area, pause 0.5 s, slide again
	/// for 0.2 s and hit a box with outward push; the total is 1.3 s.
	/// </summary>
	IEnumerator magmaClutter(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "magmaClutter";
		mChar.addTimeOut("magmaClutter", mChar.agiAdjust(90f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("magmaClutter", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 5f;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!magmaClutter1Voice)
					magmaClutter1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/magmaClutter1", typeof(AudioClip));
				if (magmaClutter1Voice)
					audio.PlayOneShot(magmaClutter1Voice, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find magmaClutter1 voice");
			}
			else
			{
				if (!magmaClutter2Voice)
					magmaClutter2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/magmaClutter2", typeof(AudioClip));
				if (magmaClutter2Voice)
					audio.PlayOneShot(magmaClutter2Voice, mChar.isMine ? 1f : 0.75f);
				else
					Debug.LogError("Cannot find magmaClutter2 voice");
			}
		}

		if (!magmaClutterRing1Prefab)
			magmaClutterRing1Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/magmaClutter_ring1", typeof(GameObject));
		if (magmaClutterRing1Prefab)
			mChar.createEffect(magmaClutterRing1Prefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find magmaClutter_ring1 effect");
		yield return new WaitForSeconds(0.3f);

		if (mChar.actionState != "attack" || mChar.myCommand != "magmaClutter")
			yield break;

		mChar.moveSpeed = 0f;
		if (gameObject == Game.mPlayer)
			Camera.main.SendMessage("AddCamereShake", 0.3f);

		// Computed outside the isMine block because both damage phases below reuse it.
		int mask = 130816 - (1 << gameObject.layer);
		if (mChar.isMine)
		{
			foreach (GameObject target in Damage.FindAreaTarget(transform.position + transform.forward, 2f * mChar.rangeMod, 3f * mChar.rangeMod, mask))
			{
				CharacterControl targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (targetChar)
				{
					// Passing 100 minus the target's weight to talAdjust makes the bonus depend on
					// how heavy the target is, and the fourth hit argument is 10% of the damage
					// rounded down (damage 57 gives 5).
					int damage = (int)(0.5f * mChar.atk + mChar.talAdjust(100 - targetChar.weight));
					// The last argument lifts targets 4 units upward.
					mChar.hit(434, target, damage, Mathf.FloorToInt(0.1f * damage), 0, 4f * Vector3.up);
				}
			}
		}
		yield return new WaitForSeconds(0.5f);

		if (mChar.actionState != "attack" || mChar.myCommand != "magmaClutter")
			yield break;

		mChar.moveSpeed = 5f;
		if (!magmaClutterRing2Prefab)
			magmaClutterRing2Prefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/magmaClutter_ring2", typeof(GameObject));
		if (magmaClutterRing2Prefab)
			mChar.createEffect(magmaClutterRing2Prefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find magmaClutter_ring2 effect");
		yield return new WaitForSeconds(0.2f);

		if (mChar.actionState != "attack" || mChar.myCommand != "magmaClutter")
			yield break;

		mChar.moveSpeed = 0f;
		if (mChar.isMine)
		{
			foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 2f, 2f, 2f * mChar.rangeMod, 3f * mChar.rangeMod, mask))
			{
				// Push direction runs horizontally from the character to each target, so targets
				// are driven outward rather than along the facing.
				Vector3 pushDir = Math.vFlat(target.transform.position - transform.position).normalized;
				// Only hits that return nonzero show the impact effect and add 1 to sp, so targets
				// that take no hit give no sp.
				if (mChar.hit(434, target, (int)(1.5f * mChar.atk + mChar.talAdjust(50)), 5, 0, pushDir) != 0)
				{
					// The effect is played here directly and also sent through ActionEvent, so the
					// owner sees it at once and other copies receive the same position and facing.
					RPC_magmaClutter_hit(target.transform.position + 1.5f * Vector3.up, transform.forward, 0);
					ActionEvent("RPC_magmaClutter_hit", target.transform.position + 1.5f * Vector3.up, transform.forward, 0);
					mChar.sp = mChar.sp + 1;
				}
			}
		}
		yield return new WaitForSeconds(0.3f);

		if (mChar.actionState == "attack" && mChar.myCommand == "magmaClutter")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	/// <summary>
	/// Stands still through a 2.1 s windup, then hits an area 3.5 units ahead and ends after
	/// another 0.2 s; tID is passed on to OnCalamityHammer.
	/// </summary>
	IEnumerator calamityHammer(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "calamityHammer";
		mChar.addTimeOut("calamityHammer", mChar.agiAdjust(150f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("calamityHammer", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if (!calamityHammerVoice)
				calamityHammerVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/calamityHammer", typeof(AudioClip));
			if (calamityHammerVoice)
				audio.PlayOneShot(calamityHammerVoice, mChar.isMine ? 1f : 0.75f);
			else
				Debug.LogError("Cannot find calamityHammer voice");
		}

		if (!calamityHammerRingPrefab)
			calamityHammerRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/calamityHammer_ring", typeof(GameObject));
		if (calamityHammerRingPrefab)
			mChar.createEffect(calamityHammerRingPrefab, transform.position, transform.rotation);
		else
			Debug.LogError("Cannot find calamityHammer_ring effect");
		yield return new WaitForSeconds(2.1f);

		if (mChar.actionState != "attack" || mChar.myCommand != "calamityHammer")
			yield break;

		if (mChar.isMine)
		{
			int mask = 130816 - (1 << gameObject.layer);
			// Radius and second size argument are fixed at 3 and do not scale with rangeMod,
			// unlike the other skills.
			foreach (GameObject target in Damage.FindAreaTarget(transform.position + 3.5f * transform.forward, 3f, 3f, mask))
			{
				mChar.hit(444, target, mChar.atk + mChar.talAdjust(45), 10, 0, Vector3.zero);
			}
		}
		// Started on every copy, owned or not, and only once the windup has not been interrupted.
		StartCoroutine(OnCalamityHammer(tID));

		if (gameObject == Game.mPlayer)
		{
			CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			// This CameraEffect lookup is null-checked before the blur is added.
			if (cameraEffect)
				cameraEffect.AddMotionBlur(6f, 6f, 6f, new Vector4(0.5f, 0.6f, 0f, 0f), "burstMask", new Vector4(0f, 0f, 0.1f, 0.3f));
		}
		yield return new WaitForSeconds(0.2f);

		if (mChar.actionState == "attack" && mChar.myCommand == "calamityHammer")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
}
