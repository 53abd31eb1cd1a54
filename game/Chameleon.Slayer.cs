using System.Collections;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
	#region slayer skill

	//===============================================
	//===============================================
	//  SLAYER 1-4
	//-----------------------------------------------
	public IEnumerator Start_slayer(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// Set character states.
		mChar.actionState	= "attack";
		mChar.actionTime	= Time.time;
		mChar.myCommand		= "slayer";
		// The cooldown key carries the slayer level, so each of the four slayers has its own
		// timeout.
		mChar.addTimeOut("slayer" + sLv, mChar.agiAdjust(90f));

		// Move and turn character.
		transform.position	= mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		// Set the animation for this skill.
		PlayAnimation("slayer1", 0.2f);
		animation.wrapMode = WrapMode.Once;

		// Update character control states.
		mChar.vMovement		= transform.forward;
		mChar.moveSpeed		= 0.0f;

		// Are voices enabled?
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// Is this my character or an ally?
			if (mChar.isMine || (Game.mGameType > GameType.DeathMatch && Game.mTeam == mChar.mOriginalLayer - 7))
			{
				// Bug slayer 1&2:
				if (sLv == 1)
				{
					// One of two voice lines is picked at random, each loaded once and kept.
					// Allies hear it at 75% volume.
					if (Random.Range(0, 2) == 0)
					{
						if (!bugSlayer1Voice) { bugSlayer1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/bugSlayer1", typeof(AudioClip)); }
						if (bugSlayer1Voice)  { audio.PlayOneShot(bugSlayer1Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                  { Debug.LogError("Cannot find bugSlayer1 voice"); }
					}
					else
					{
						if (!bugSlayer2Voice) { bugSlayer2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/bugSlayer2", typeof(AudioClip)); }
						if (bugSlayer2Voice)  { audio.PlayOneShot(bugSlayer2Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                  { Debug.LogError("Cannot find bugSlayer2 voice"); }
					}
				}

				// Tail slayer 1&2:
				else if (sLv == 2)
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!tailSlayer1Voice) { tailSlayer1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tailSlayer1", typeof(AudioClip)); }
						if (tailSlayer1Voice)  { audio.PlayOneShot(tailSlayer1Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                   { Debug.LogError("Cannot find tailSlayer1 voice"); }
					}
					else
					{
						if (!tailSlayer2Voice) { tailSlayer2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tailSlayer2", typeof(AudioClip)); }
						if (tailSlayer2Voice)  { audio.PlayOneShot(tailSlayer2Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                   { Debug.LogError("Cannot find tailSlayer2 voice"); }
					}
				}

				// Elemental slayer 1&2:
				else if (sLv == 3)
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!elementalSlayer1Voice) { elementalSlayer1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/elementalSlayer1", typeof(AudioClip)); }
						if (elementalSlayer1Voice)  { audio.PlayOneShot(elementalSlayer1Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                        { Debug.LogError("Cannot find elementalSlayer1 voice"); }
					}
					else
					{
						if (!elementalSlayer2Voice) { elementalSlayer2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/elementalSlayer2", typeof(AudioClip)); }
						if (elementalSlayer2Voice)  { audio.PlayOneShot(elementalSlayer2Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                        { Debug.LogError("Cannot find elementalSlayer2 voice"); }
					}
				}

				// Machine slayer 1&2:
				else if (sLv == 4)
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!machineSlayer1Voice) { machineSlayer1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/machineSlayer1", typeof(AudioClip)); }
						if (machineSlayer1Voice)  { audio.PlayOneShot(machineSlayer1Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                      { Debug.LogError("Cannot find machineSlayer1 voice"); }
					}
					else
					{
						if (!machineSlayer2Voice) { machineSlayer2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/machineSlayer2", typeof(AudioClip)); }
						if (machineSlayer2Voice)  { audio.PlayOneShot(machineSlayer2Voice, (!mChar.isMine) ? 0.75f : 1.0f); }
						else                      { Debug.LogError("Cannot find machineSlayer2 voice"); }
					}
				}
			}
		}

		// Directional turn for the 1 second action.
		GameObject mPlayer = (GameObject)PhotonClient.ActorNrList[tID];
		Vector3 lookPos = default(Vector3);
		// For the first second the hero keeps turning towards the target at its own height. The
		// loop stops quietly if another action replaces this one.
		while (Time.time < mChar.actionTime + 1.0f)
		{
			if (mChar.actionState != "attack" || mChar.myCommand != "slayer") { yield break; }
			if (mPlayer) { lookPos = mPlayer.transform.position; lookPos.y = mPos.y; transform.LookAt(lookPos); }
			yield return null;
		}

		// Continue this skill?
		if (mChar.actionState != "attack" || mChar.myCommand != "slayer") { yield break; }

		// Set the animation for this skill to loop.
		PlayAnimation("slayer2", 0.2f);
		animation.wrapMode = WrapMode.Loop;

		// Setup timings.
		int _sLv				= getImprovedSlayerLv();
		// With a cast time of 2 + 0.5 per improved slayer level before magAdjust, level 2 gives 3
		// seconds.
		float timeToSlay		= mChar.magAdjust(2.0f + (0.5f * _sLv));
		float startShootTime	= Time.time + timeToSlay;
		if (gameObject == Game.mPlayer) { gameGui.DisplayCastBar(timeToSlay); }

		// Select effect based on Chameleon's current slayer skill.
		GameObject effect = null;
		// An sLv outside 1–4 leaves effect null, so no eye effect plays while aiming.
		if (sLv == 1)
		{
			if (!bugSlayerEyePrefab) { bugSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/bugSlayer_eye"); }
			if (bugSlayerEyePrefab)  { effect = bugSlayerEyePrefab; }
			else                     { Debug.LogError("Cannot find bugSlayer effect"); }
		}
		else if (sLv == 2)
		{
			if (!auxObject) { auxObject = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tailSlayer_eye"); }
			if (auxObject)  { effect = auxObject; }
			else                      { Debug.LogError("Cannot find tailSlayer effect"); }
		}
		else if (sLv == 3)
		{
			if (!elementalSlayerEyePrefab) { elementalSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/elementalSlayer_eye"); }
			if (elementalSlayerEyePrefab)  { effect = elementalSlayerEyePrefab; }
			else                           { Debug.LogError("Cannot find elementalSlayer effect"); }
		}
		else if (sLv == 4)
		{
			if (!machineSlayerEyePrefab) { machineSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/machineSlayer_eye"); }
			if (machineSlayerEyePrefab)  { effect = machineSlayerEyePrefab; }
			else                         { Debug.LogError("Cannot find machineSlayer effect"); }
		}

		// Store the lastEffectTime.
		float lastEffectTime = 0.0f;

		// Aim until we are out of requested time.
		while (mChar.actionState == "attack" && mChar.myCommand == "slayer" && Time.time < startShootTime)
		{
			// Update our specified target's model, if available.
			if (mPlayer)
			{
				// Adjust the height of the target.
				lookPos = mPlayer.transform.position;
				lookPos.y = mPos.y;
				transform.LookAt(lookPos);

				// Play the effect on the target every 2 seconds.
				if (effect && lastEffectTime < Time.time && lastEffectTime + 2.0f < startShootTime)
				{
					// Update the last effect's play time.
					lastEffectTime = Time.time + 2.0f;

					// Create our effect object on the target.
					GameObject effectObject = (GameObject)Instantiate(effect, mPlayer.collider.bounds.center, Quaternion.identity);
					EffectControl effectScript = (EffectControl)effectObject.GetComponent(typeof(EffectControl));
					effectScript.InitEffectControl(mPlayer);
				}
			}

			// Are we lagging?
			else if (mChar.isMine)
			{
				// Instruct everyone to create an effect.
				RPC_cast0(transform.position, transform.forward, tID);
				if (PhotonClient.IsInitialized()) { ActionEvent("RPC_cast0", transform.position, transform.forward, tID); }
			}

			// Wait until the next frame update.
			yield return null;
		}

		// Check our action state again.
		if (mChar.isMine && mChar.actionState == "attack" && mChar.myCommand == "slayer")
		{
			// Tell everyone to fire the spread shot.
			StartCoroutine(RPC_slayer_fire(transform.position, transform.forward, tID, sLv));
			if (PhotonClient.IsInitialized()) { ActionEvent("RPC_slayer_fire" + sLv, transform.position, transform.forward, tID); }
		}
	}

	//-----------------------------------------------
	//  Slayer Spread Fire
	//-----------------------------------------------
	public IEnumerator Instantiate_Slayer_Spread(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// Move and turn character.
		GameObject mPlayer = (GameObject)PhotonClient.ActorNrList[tID];
		transform.position	= mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		// Set the animation for this skill.
		PlayAnimation("slayer3", 0.2f);
		animation.wrapMode = WrapMode.Once;

		// Update character control states.
		mChar.vMovement		= transform.forward;
		mChar.moveSpeed		= 0.0f;

		// Play a sound effect.
		audio.PlayOneShot(nAttack_bowFx1);

		// Determine the spawn direction.
		Vector3 mDirFix		= (mPlayer ? (mPlayer.collider.bounds.center - transform.position - 1.5f * Vector3.up) : Math.vFlat(tDir)).normalized;
		// The pitch is clamped to about ±0.05, so the spread stays almost level even against
		// targets far above or below.
		mDirFix.y			= Mathf.Clamp(mDirFix.y, -0.05f, 0.05f);
		Quaternion eDirFix	= Quaternion.LookRotation(mDirFix);

		// Get ability levels.
		int farReachLv		= getFarReachLv();
		int slayerPowerLv	= getImprovedSlayerLv();

		// Create our firing object at a fixed location in space.
		GameObject fireObject = null;
		// An sLv outside 1–4 creates no projectile, but the damage pass below still runs.
		int fireType = sLv;
		if (fireType == 1)
		{
			if (!bugSlayerFirePrefab) { bugSlayerFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/bugSlayer_fire"); }
			if (bugSlayerFirePrefab)  { fireObject = (GameObject)Instantiate(bugSlayerFirePrefab, transform.position + 1.5f * Vector3.up, eDirFix); }
			else                      { Debug.LogError("Cannot find bugSlayer effect"); }
		}
		else if (fireType == 2)
		{
			if (!tailSlayerFirePrefab) { tailSlayerFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tailSlayer_fire"); }
			if (tailSlayerFirePrefab)  { fireObject = (GameObject)Instantiate(tailSlayerFirePrefab, transform.position + 1.5f * Vector3.up, eDirFix); }
			else                       { Debug.LogError("Cannot find tailSlayer effect"); }
		}
		else if (fireType == 3)
		{
			if (!elementalSlayerFirePrefab) { elementalSlayerFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/elementalSlayer_fire"); }
			if (elementalSlayerFirePrefab)  { fireObject = (GameObject)Instantiate(elementalSlayerFirePrefab, transform.position + 1.5f * Vector3.up, eDirFix); }
			else                            { Debug.LogError("Cannot find elementalSlayer effect"); }
		}
		else if (fireType == 4)
		{
			if (!machineSlayerFirePrefab) { machineSlayerFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/machineSlayer_fire"); }
			if (machineSlayerFirePrefab)  { fireObject = (GameObject)Instantiate(machineSlayerFirePrefab, transform.position + 1.5f * Vector3.up, eDirFix); }
			else                          { Debug.LogError("Cannot find machineSlayer effect"); }
		}

		// Adjust the projectile's size according to the user's slayer power level.
		if (fireObject) { fireObject.transform.localScale = Vector3.one * (1.0f + 0.1f * slayerPowerLv); }

		// Hide the bow model by disabling its renderers.
		Component[] mBows = mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
		foreach (Component mBow in mBows) { ((Renderer)mBow).enabled = false; }

		// This is me, give me a motion blur.
		if (gameObject == Game.mPlayer)
		{
			CameraEffect mCameraFX = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			mCameraFX.AddMotionBlur(6f, -5f, 3f, new Vector4(0.5f, 0.5f, 0.0f, 0.0f), "zoomMask", new Vector4(0f, 0f, 0f, 0.4f));
		}
		// The short pause lets the shot animation start before damage is applied.
		yield return new WaitForSeconds(0.1f);

		// Check our action state to see if we should apply the spread damage.
		if (mChar.actionState != "attack" || mChar.myCommand != "slayer")
		{
			if (mChar.getStatus("invisible") == null) { foreach (Component mBow in mBows) { ((Renderer)mBow).enabled = true; } }
			yield break;
		}

		// Apply damage to the targets.
		if (mChar.isMine)
		{
			// Find the targets related to this attack.
			int rayLayers					= 130816 - (1 << gameObject.layer);
			UnityScript.Lang.Array mHits	= null;

			// Pre-cache the targets.
			mHits = Damage.FindRecTarget(transform.position + transform.forward, transform.forward, 0.4f + (0.15f * slayerPowerLv), 0.4f + (slayerPowerLv * 0.15f), 24 + (3 * farReachLv), 10.0f, rayLayers);

			foreach (GameObject mHit in mHits)
			{
				// Fetch target specifications.
				CharacterControl tTarget = (CharacterControl)mHit.GetComponent(typeof(CharacterControl));

				// Determine damage and distance data.
				int baseDamage	= (int)((0.3f + (0.15f * slayerPowerLv)) * mChar.atk + mChar.talAdjust(20 + (10 * slayerPowerLv)));	// Spread power.
				// Every target gets the same distance value, whatever its real range.
				int tDist		= 5;

				if (tTarget)
				{
					// Double damage against the slain race or marked targets.
					if ((sLv == 1 && (tTarget.Race == eRace.Bugs || tTarget.Race == eRace.Plants)) ||
						(sLv == 2 && tTarget.Race == eRace.Tails) ||
						(sLv == 3 && tTarget.Race == eRace.Elementals) ||
						(sLv == 4 && tTarget.Race == eRace.Robots) ||
						tTarget.hasStatus("slayerMark")) { baseDamage *= 2; }

					// Apply spread damage.
					if (mChar.hit(320 + sLv, mHit, baseDamage, tDist, 0, 2f * transform.forward) != 0)
					{
						// Add this target to my allSlain list.
						addAllSlainList(mHit);
					}
				}
			}
		}

		// Wait until after most enemies disappear.
		yield return new WaitForSeconds(0.6f);

		// End the skill.
		if (mChar.actionState == "attack" && mChar.myCommand == "slayer")
		{
			mChar.moveSpeed = 0.0f;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";

			// Remote copies snap their interpolation targets to the final pose so they do not
			// drift back.
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}

		// When the time comes to an end, return our bow.
		yield return new WaitForSeconds(0.15f);
		// The bow stays hidden while the hero is invisible. The 0.15 second delay runs even when
		// the skill was cancelled, because the bow was hidden before the state check.
		if (mChar.getStatus("invisible") == null) { foreach (Component mBow in mBows) { ((Renderer)mBow).enabled = true; } }
	}
	#endregion slayer skill

	//===============================================
	//===============================================
	//  ALL SLAYER
	//-----------------------------------------------
	//  This skill marks nearby enemies of the
	//  slain race and then fires at them.
	//-----------------------------------------------
	#region allSlayer skill

	public IEnumerator Start_allSlayer(Vector3 mPos, Vector3 tDir, int sLv)
	{
		// Set character states.
		mChar.actionState	= "attack";
		mChar.actionTime	= Time.time;
		mChar.myCommand		= "allSlayer1";
		// A separate cooldown key per slayer type, counted from the start of the cast.
		mChar.addTimeOut("allSlayer" + sLv, mChar.agiAdjust(240f));

		// Move and turn character.
		transform.position	= mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));

		// Set the animation for this skill.
		PlayAnimation("allSlayer1", 0.0f);
		animation.wrapMode = WrapMode.Once;

		// Update character control states.
		mChar.vMovement		= transform.forward;
		mChar.moveSpeed		= 0.0f;

		yield return new WaitForSeconds(0.5f);

		// Create a ring-shaped effect.
		if (mChar.actionState != "attack" || mChar.myCommand != "allSlayer1") { yield break; }
		if (!allSlayerRingPrefab) { allSlayerRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allSlayer_ring"); }
		if (allSlayerRingPrefab)  { mChar.createEffect(allSlayerRingPrefab, transform.position, transform.rotation); }
		else                      { Debug.LogError("Cannot find allSlayer_ring effect"); }
		yield return new WaitForSeconds(0.2f);

		// Set the animation for this skill to loop.
		if (mChar.actionState != "attack" || mChar.myCommand != "allSlayer1") { yield break; }
		PlayAnimation("allSlayer2", 0.0f);
		animation.wrapMode = WrapMode.Loop;

		// Setup rayLayers resource.
		int rayLayers					= 130816 - (1 << gameObject.layer);
		UnityScript.Lang.Array mHits	= null;
		int hitCount					= 0;
		float pingTime					= 0.0f;

		// Determine the improved slayer level.
		int _sLv = getImprovedSlayerLv();

		// Setup timings.
		float timeToSlay = mChar.magAdjust(4 + _sLv);
		if (gameObject == Game.mPlayer) { gameGui.DisplayCastBar(timeToSlay); }

		// While we are going to use our skill.
		while (mChar.actionState == "attack" && mChar.myCommand == "allSlayer1" && Time.time < timeToSlay + mChar.actionTime + 0.7f)
		{
			// Ping every 2 seconds.
			if (mChar.isMine && pingTime < Time.time && pingTime + 2.0f < timeToSlay + mChar.actionTime + 0.7f)
			{
				// Update the ping time.
				pingTime = Time.time + 2.0f;

				// Find all the possible enemies.
				mHits = Damage.FindAreaTarget(transform.position, 40.0f, 10.0f, rayLayers);

				// Mark the enemies that can be found.
				hitCount = 0;
				foreach (GameObject mHit in mHits)
				{
					// Fetch the victim's character control.
					CharacterControl tTarget = (CharacterControl)mHit.GetComponent(typeof(CharacterControl));

					// Target this victim.
					if (hitCount < (4 + _sLv) && tTarget)
					{
						// Tag particular races or marked targets.
						if ((sLv == 1 && (tTarget.Race == eRace.Bugs || tTarget.Race == eRace.Plants)) ||
							(sLv == 2 && tTarget.Race == eRace.Tails) ||
							(sLv == 3 && tTarget.Race == eRace.Elementals) ||
							(sLv == 4 && tTarget.Race == eRace.Robots) ||
							tTarget.hasStatus("slayerMark"))
						{
							// Only mark victims that are on screen.
							if (Math.isOnScreen(mHit))
							{
								// Call mark effect.
								RPC_allSlayer_mark(transform.position, transform.forward, tTarget.ActorNr, sLv);
								if (PhotonClient.IsInitialized()) { ActionEvent("RPC_allSlayer_mark" + sLv, transform.position, transform.forward, tTarget.ActorNr); }

								// Count the marked victim.
								hitCount += 1;
							}
						}
					}
				}
			}

			// Wait until the next fixed update.
			yield return new WaitForFixedUpdate();
		}

		// Send fire projectiles.
		if (mChar.actionState == "attack" && mChar.myCommand == "allSlayer1")
		{
			// Tell everyone to fire at the marked targets.
			if (mChar.isMine)
			{
				// The target id is 0 because this fire aims at the marked targets, not at a single
				// actor.
				StartCoroutine(RPC_allSlayer_fire(transform.position, transform.forward, 0, sLv));
				if (PhotonClient.IsInitialized()) { ActionEvent("RPC_allSlayer_fire" + sLv, transform.position, transform.forward, 0); }
			}
		}
	}
	#endregion allSlayer skill
}
