/*
 * Runs the Whale hero's timed combat actions as Unity coroutines: a third normal strike, a held
 * shield stance and its release, a short cancel, and a shield bash. Each coroutine claims the
 * shared mChar.actionState and mChar.myCommand, waits in steps, and after most waits goes on only
 * while both still name it, so a newer action quietly ends an older one. Sounds, voices and
 * effects load from Resources on first use and are cached in fields. Only the owning copy
 * (mChar.isMine) finds targets, applies hits and changes statuses, then plays each hit effect
 * locally and sends it to other clients through ActionEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Whale : MonoBehaviour
{
	/// <summary>
	/// Target_ActorNr is used only with the "w_whl59" weapon, where a nonzero value picks one
	/// target instead of the area search; otherwise it is ignored.
	/// </summary>
	public IEnumerator nAttack3(int Target_ActorNr)
	{
		System.Collections.IEnumerator _group7 = null;
		GameObject Target;

		mChar.actionState = "attack";
		mChar.myCommand = "nAttack3";
		// Waits until 1.8 seconds past mChar.actionTime. If actionTime equals now, the wait is 1.8
		// s; if it was 0.3 s ago, the wait is 1.5 s.
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.8f);

		// Any other action started during a wait changes actionState or myCommand, so each resume
		// checks them and abandons the strike instead of finishing a stale one.
		if (mChar.actionState != "attack" || mChar.myCommand != "nAttack3")
			yield break;

		PlayAnimation("nAttack3", 0.0F);
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		mChar.moveSpeed = 0.0F;
		mChar.addTimeOut("nAttack", 1.5F);

		// The extra wave effect needs skill 401 and a game type above 4, and it is only spawned
		// locally. In the hit search below, skill 401 also widens the reach.
		if (mChar.hasSkill(401) && Game.mGameType > 4)
		{
			if (!extendedWave3Effect)
				extendedWave3Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/extendedWave3", typeof(GameObject));

			if (extendedWave3Effect)
			{
				Instantiate(extendedWave3Effect, transform.position, transform.rotation);
			}
			else
			{
				Debug.Log("Cannot find extendedWave3 effect");
			}
		}

		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// Voices play for the owner, or in game types above 4 for a character whose original
			// layer minus 7 equals Game.mTeam. The owner hears them at full volume and the others
			// at 0.75.
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (!nAttack3Voice)
					nAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack3", typeof(AudioClip));

				if (nAttack3Voice)
				{
					audio.PlayOneShot(nAttack3Voice, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find nAttack3 voice");
				}
			}
		}

		yield return new WaitForSeconds(0.3F);

		if (mChar.actionState != "attack" || mChar.myCommand != "nAttack3")
			yield break;

		// For the 0.2 s between this line and the damage step, the hero moves forward at speed 4,
		// then stops.
		mChar.moveSpeed = 4.0F;

		if (!nAttack3Sound)
			nAttack3Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/nAttack3", typeof(AudioClip));

		if (nAttack3Sound)
		{
			audio.PlayOneShot(nAttack3Sound);
		}
		else
		{
			Debug.LogError("Cannot find nAttack3 sound");
		}

		yield return new WaitForSeconds(0.2f);

		if (mChar.actionState != "attack" || mChar.myCommand != "nAttack3")
			yield break;

		mChar.moveSpeed = 0.0F;

		if (mChar.isMine)
		{
			int _Mask7 = 130816 - (1 << gameObject.layer);

			Array Targets7 = null;

			// Strike damage is 60% of attack, truncated. For example, atk 100 gives 60, and the
			// single-target weapon path below lowers it to FloorToInt(45.0) = 45.
			int _fAtk7 = (int)(0.6f * mChar.atk);

			Vector3 enemyPos = default(Vector3);

			Vector3 pushDir = default(Vector3);

			bool hitEnemy = false;

			if (mChar.weapon == "w_whl59" && Target_ActorNr != 0)
			{
				_fAtk7 = Mathf.FloorToInt(0.75f * _fAtk7);

				Targets7 = new Array();

				Target = (GameObject)PhotonClient.ActorNrList[Target_ActorNr];

				if (Target)
				{
					// Compares squared distance to avoid a square root. The limit is 81 (9 units),
					// or 144 (12 units) with skill 401. A target on the attacker's own layer is
					// never added.
					if ((Target.transform.position - transform.position).sqrMagnitude < 81 + (!mChar.hasSkill(401) ? 0 : 63) && Target.layer != gameObject.layer)
						Targets7.Add(Target);
				}
			}
			else
				Targets7 = Damage.FindRecTarget(transform.position, transform.forward, 2f * mChar.rangeMod, 2f * mChar.rangeMod, 4 + (!mChar.hasSkill(401) ? 0 : 3), 2f * mChar.rangeMod, _Mask7);


			// With wall puncture active, each target takes effect damage 251 and the puncture
			// status in place of a normal hit, and is pushed along the flat line from the
			// attacker. Every target that has a CharacterControl counts as hit, with no check of
			// the result.
			if (getWallPuncture())
			{
				_group7 = UnityRuntimeServices.GetEnumerator(Targets7);

				while (_group7.MoveNext())
				{
					Target = (GameObject)_group7.Current;

					CharacterControl Target_Chr = (CharacterControl)Target.GetComponent(typeof(CharacterControl));
					UnityRuntimeServices.Update(_group7, Target);

					if (Target_Chr)
					{
						Target_Chr.RPC_AddEffectDamage(251, _fAtk7, 0, 0, Vector3.zero, mChar.ActorNr);

						Target_Chr.RPC_AddStatus("puncture", getWallPunctureLv(), 1, 0, mChar.ActorNr);

						enemyPos = Math.vFlat(Target.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
						UnityRuntimeServices.Update(_group7, Target);

						pushDir = Math.vFlat(Target.transform.position - transform.position);
						UnityRuntimeServices.Update(_group7, Target);
						RPC_wallPuncture_hit(enemyPos, pushDir, 0);
						ActionEvent("RPC_wallPuncture_hit", enemyPos, pushDir, 0);
						// Each enemy hit gives the attacker one sp, so a hit on three enemies adds
						// 3.
						mChar.sp = mChar.sp + 1;

						hitEnemy = true;
					}

				}

				// The camera message and motion blur run only on the local player's own hero, and
				// only if at least one target was hit.
				if (hitEnemy && gameObject == Game.mPlayer)
				{
					Camera.main.SendMessage("newGameMessage", "WallPuncture");
					CameraEffect _CameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					_CameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));
				}

			}
			else
			{
				_group7 = UnityRuntimeServices.GetEnumerator(Targets7);

				while (_group7.MoveNext())
				{
					Target = (GameObject)_group7.Current;

					// mChar.hit returns nonzero when the hit lands. Only those targets get the hit
					// effect, the onNormalAttackHit coroutine and +1 sp. Knockback is half a unit
					// along the direction to the target.
					if (mChar.hit(99, Target, getCritPlus(_fAtk7), 1, 0, (0.5f * (Target.transform.position - transform.position).normalized)) != 0)
					{
						enemyPos = Math.vFlat(Target.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
						UnityRuntimeServices.Update(_group7, Target);

						RPC_nAttack_hit(enemyPos, transform.forward, 0);
						ActionEvent("RPC_nAttack_hit", enemyPos, transform.forward, 0);

						StartCoroutine(onNormalAttackHit(Target));
						UnityRuntimeServices.Update(_group7, Target);
						mChar.sp = mChar.sp + 1;
					}

				}

			}

		}
		yield return new WaitForSeconds(0.2f);

		// The final reset to standby happens only if nothing replaced the strike during the 0.2 s
		// recovery. It stores nPosition so movement resumes from where the strike ended.
		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
		{
			mChar.actionState = "standby";

			mChar.actionTime = Time.time;

			mChar.myCommand = "none";

			mChar.nPosition = transform.position;
		}
	}

	/// <summary>
	/// Raises a shield after a 0.7 s windup and holds it until another action changes actionState
	/// or myCommand. While it is held, sp drains by one each second. When the owner's sp reaches 0,
	/// the release in RPC_cAttack2 starts.
	/// </summary>
	public IEnumerator cAttack1(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";

		mChar.actionTime = Time.time;

		mChar.myCommand = "cAttack1";

		mChar.vMovement = Vector3.zero;

		mChar.addTimeOut("cAttack", 1f);

		transform.position = mPos;

		// Faces along tDir flattened, so a tilted direction does not pitch the model.
		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("cAttack1", 0.0F);

		GetComponent<Animation>().wrapMode = WrapMode.Once;

		if (mChar.hasStatus("kingdomKnight") && mChar.hasSkill(273))
		{
			if (!roundTableSound)
				roundTableSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/roundTable1", typeof(AudioClip));

			if (roundTableSound)
			{
				audio.PlayOneShot(roundTableSound);
			}
			else
			{
				Debug.Log("Cannot find roundTable sound");
			}
		}

		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				// nextCAttackVoiceTime limits these voices to at most one per second, so repeated
				// shield raises stay quiet within that second.
				if (Time.time > nextCAttackVoiceTime)
				{
					nextCAttackVoiceTime = Time.time + 1f;

					if (mChar.hasStatus("kingdomKnight") && mChar.hasSkill(273))
					{
						if (!roundTableVoice)
							roundTableVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/roundTable", typeof(AudioClip));

						if (roundTableVoice)
						{
							audio.PlayOneShot(roundTableVoice, mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find roundTable voice");
						}
					}
					else
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!cAttack1Voice)
								cAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/cAttack1", typeof(AudioClip));

							if (cAttack1Voice)
							{
								audio.PlayOneShot(cAttack1Voice, mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find cAttack1 voice");
							}
						}
						else
						{
							if (!cAttack2Voice)
								cAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/cAttack2", typeof(AudioClip));

							if (cAttack2Voice)
							{
								audio.PlayOneShot(cAttack2Voice, mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find cAttack2 voice");
							}
						}
					}
				}
			}
		}

		yield return new WaitForSeconds(0.7F);

		// This local sp is the shield's status level, separate from mChar.sp. It is 1 plus one for
		// each of skills 112 and 113, so the range is 1 to 3.
		int sp = 1;

		if (mChar.hasSkill(112))
			sp++;

		if (mChar.hasSkill(113))
			sp++;

		// The shield status and the round table coroutine start only if the stance survived the
		// windup. The drain loop below runs with the same check, so an abandoned windup skips
		// straight to the status removal.
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
		{
			PlayAnimation("cAttack2", 0.0F);

			GetComponent<Animation>().wrapMode = WrapMode.Loop;

			if (mChar.isMine)
				mChar.RPC_AddStatus("shield", sp, 1200, 0, mChar.ActorNr);

			if (mChar.hasSkill(273))
				StartCoroutine(RPC_roundTable());
		}

		// The first drain comes one second after the stance starts, not at once.
		nextShieldDrainTime = Time.time + 1f;
		while (mChar.actionState == "attack" && mChar.myCommand == "cAttack1")
		{
			if (Time.time > nextShieldDrainTime)
			{
				nextShieldDrainTime = Time.time + 1f;

				// Clamped so sp never goes below 0 or above 100. With sp 3, the release starts
				// about three seconds into the stance.
				mChar.sp = Mathf.Clamp(mChar.sp - 1, 0, 100);

				if (mChar.isMine && mChar.sp == 0)
				{
					StartCoroutine(RPC_cAttack2(transform.position, tDir, 0));
					// Unlike the hit effects elsewhere in this file, this broadcast is skipped
					// when PhotonClient is not initialized, though the local release still runs.
					if (PhotonClient.IsInitialized())
						ActionEvent("RPC_cAttack2", transform.position, tDir, 0);
				}
			}
			yield return null;
		}

		// The owner removes the shield however the stance ended, whether drained, replaced or
		// abandoned in the windup.
		if (mChar.isMine)
			mChar.RPC_RemoveStatus("shield");
		yield break;
	}

	/// <summary>
	/// Blends to the root pose for 0.2 s and then returns to standby. That also ends the cAttack1
	/// loop, because myCommand changes.
	/// </summary>
	public IEnumerator cAttack2()
	{
		mChar.actionState = "attack";

		mChar.myCommand = "cAttack2";

		mChar.moveSpeed = 0.0F;

		PlayAnimation("root", 0.2f);

		yield return new WaitForSeconds(0.2F);
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack2")
		{
			mChar.actionState = "standby";

			mChar.actionTime = Time.time;

			mChar.myCommand = "none";

			// On remote copies, the stored network position, previous position and direction are
			// set to where the model now stands, so later updates start from there.
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;

				mChar.oPosition = transform.position;

				mChar.nDirection = transform.forward;
			}

		}
		yield break;
	}

	/// <summary>
	/// Snaps to mPos and stops any movement, then returns to standby after 0.2 s if nothing else
	/// took over.
	/// </summary>
	public IEnumerator cAttack0(Vector3 mPos)
	{
		mChar.actionState = "attack";

		mChar.actionTime = Time.time;

		mChar.myCommand = "cAttack0";

		mChar.vMovement = Vector3.zero;

		transform.position = mPos;

		PlayAnimation("root", 0.2f);

		yield return new WaitForSeconds(0.2f);

		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack0")
		{
			mChar.actionState = "standby";

			mChar.actionTime = Time.time;

			mChar.nPosition = transform.position;
		}

	}

	/// <summary>
	/// The bash runs as 0.2 s of windup, 0.2 s of forward movement at speed 2 with the area hit at
	/// its start, and 0.2 s stopped, then standby. sLv is added to 220 to form the hit id.
	/// </summary>
	public IEnumerator shieldBash(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";

		mChar.actionTime = Time.time;

		mChar.myCommand = "shieldBash";

		transform.position = mPos;

		transform.LookAt(mPos + Math.vFlat(tDir));

		PlayAnimation("shieldBash", 0.2f);

		GetComponent<Animation>().wrapMode = WrapMode.Once;

		mChar.vMovement = transform.forward;

		mChar.moveSpeed = 0.0F;

		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (!shieldBash1Voice)
						shieldBash1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/shieldBash1", typeof(AudioClip));

					if (shieldBash1Voice)
					{
						audio.PlayOneShot(shieldBash1Voice, mChar.isMine ? 1f : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find shieldBash1 voice");
					}
				}
				else
				{
					if (!shieldBash2Voice)
						shieldBash2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/shieldBash2", typeof(AudioClip));

					if (shieldBash2Voice)
					{
						audio.PlayOneShot(shieldBash2Voice, mChar.isMine ? 1f : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find shieldBash2 voice");
					}
				}
			}
		}

		yield return new WaitForSeconds(0.2F);

		if (mChar.actionState != "attack" || mChar.myCommand != "shieldBash")
			yield break;

		mChar.moveSpeed = 2.0F;

		if (!shieldBashRingEffect)
			shieldBashRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/shieldBash_ring", typeof(GameObject));

		if (shieldBashRingEffect)
		{
			mChar.createEffect(shieldBashRingEffect, transform.position, transform.rotation);
		}
		else
		{
			Debug.Log("Cannot find shieldBash_ring effect");
		}

		if (mChar.isMine)
		{
			int _Mask1 = 130816 - (1 << gameObject.layer);
			// The hit is a circle around the hero, with a radius and height of 3 × rangeMod.
			Array Targets1 = Damage.FindAreaTarget(transform.position, 3f * mChar.rangeMod, 3f * mChar.rangeMod, _Mask1);

			Vector3 enemyPos = default(Vector3);

			Vector3 pushDir = default(Vector3);

			IEnumerator _group1 = UnityRuntimeServices.GetEnumerator(Targets1);

			while (_group1.MoveNext())
			{
				GameObject Target = (GameObject)_group1.Current;

				pushDir = Math.vFlat(Target.transform.position - transform.position).normalized;
				UnityRuntimeServices.Update(_group1, Target);

				// The damage value passed is mChar.def rather than attack. Knockback is 3 units
				// along the flat direction from the hero to each target.
				if (mChar.hit(220 + sLv, Target, mChar.def, 10, 0, 3f * pushDir) != 0)
				{
					enemyPos = Math.vFlat(Target.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
					UnityRuntimeServices.Update(_group1, Target);
					RPC_shieldBash_hit(enemyPos, pushDir, 0);
					ActionEvent("RPC_shieldBash_hit", enemyPos, pushDir, 0);
					mChar.sp = mChar.sp + 1;
				}

			}

		}
		yield return new WaitForSeconds(0.2F);

		if (mChar.actionState != "attack" || mChar.myCommand != "shieldBash")
			yield break;

		mChar.moveSpeed = 0.0F;

		yield return new WaitForSeconds(0.2F);

		// As in cAttack2, only an unreplaced bash returns to standby, and remote copies sync their
		// stored position and direction to the final transform.
		if (mChar.actionState == "attack" && mChar.myCommand == "shieldBash")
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
		yield break;
	}

}
