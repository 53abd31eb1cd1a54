/*
 * Runs three of the Panda's normal-attack steps as coroutines that move one character through a
 * fixed timeline of waits, animation, voice, effects and hit checks. Each one marks mChar as
 * attacking under its own command name, then waits until a set delay after mChar.actionTime. It
 * re-checks that actionState is still "attack" before every later phase, so any change of state
 * during a wait skips the rest. Only the owning client (mChar.isMine) searches for targets and
 * applies damage, sp and combo; other copies only play animation, voice and effects. A final block
 * returns the character to standby only if its command is still the one this coroutine set.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Panda : MonoBehaviour
{
	#region Attacks
	/// <summary>
	/// Three-hit step: after the start delay it turns toward tDir, moves at speed 5 and runs three
	/// hit phases 0.2 s apart. Counting from the end of that delay, the waits add up to 0.9 s (0.1,
	/// 0.1, 0.2, 0.2, 0.2, 0.1).
	/// </summary>
	private IEnumerator nAttack3(UnityEngine.Vector3 tDir)
	{
		int layerMask = 0;
		UnityScript.Lang.Array targets = null;
		int power = 0;
		Vector3 hitPoint = default(UnityEngine.Vector3);
		// These are set before the first wait so the standby block at the end can see whether
		// another command replaced this one in the meantime.
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack3";
		// Waits until 1.5 s after actionTime. For example, with actionTime 10.0 and Time.time 10.5
		// the wait is 1.0 s, so the animation starts at 11.5.
		yield return new UnityEngine.WaitForSeconds(mChar.actionTime - UnityEngine.Time.time + 1.5f);
		// Every phase repeats this check, so a change of actionState during any wait cancels all
		// the phases after it.
		if (mChar.actionState == "attack")
		{
			PlayAnimation("nAttack3", 0.0f);
			base.animation.wrapMode = UnityEngine.WrapMode.Once;
			mChar.moveSpeed = 0.0f;
			mChar.addTimeOut("nAttack", 1.5f);
			// A zero tDir leaves the facing and vMovement unchanged.
			if (tDir != UnityEngine.Vector3.zero)
			{
				transform_0.LookAt(transform_0.position + tDir);
				mChar.vMovement = transform_0.forward;
			}
			// Voices play unless the "pvoice" preference is stored as 0; a missing key counts as
			// 1.
			if (0 != UnityEngine.PlayerPrefs.GetInt("pvoice", 1))
			{
				// The voice plays for the owning character, or, in game types above 4, when
				// Game.mTeam equals mOriginalLayer minus 7.
				if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				{
					// The clip is loaded from Resources on first use and cached in the field. If
					// the load fails the field stays null, so the load is tried again next time
					// and the error is logged each time.
					if (null == nAttack3Voice)
					{
						nAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack3", typeof(AudioClip));
					}
					if (null != nAttack3Voice)
					{
						// Volume is 1 for the owning character and 0.75 for everyone else.
						base.audio.PlayOneShot(nAttack3Voice, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find nAttack3 voice");
					}
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}
		if (mChar.actionState == "attack")
		{
			mChar.moveSpeed = 5f;
			// The wheel effect is created only in game types above 4; in other game types this
			// phase only changes move speed and waits.
			if (Game.mGameType > 4)
			{
				if (null == nAttackWheelPrefab)
				{
					nAttackWheelPrefab = (UnityEngine.GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/nAttack_wheel");
				}
				if (null != nAttackWheelPrefab)
				{
					// The effect is tilted by Euler(270, 90, 0) relative to the character's
					// rotation.
					mChar.createEffect(nAttackWheelPrefab, transform_0.position, transform_0.rotation * UnityEngine.Quaternion.Euler(270f, 90f, 0f));
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find nAttack_wheel Effect");
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}
		if (mChar.actionState == "attack")
		{
			// Subtracts the bit of this object's own layer from the fixed mask. The mask is
			// computed once here and reused by the second and third hit phases.
			layerMask = 130816 - (1 << base.gameObject.layer);
			targets = null;
			// Base damage is a quarter of crit-adjusted attack plus focused spirit damage. For
			// example, getCritPlus returning 100 and spirit damage 20 gives (int)(0.25 × 120) =
			// 30.
			power = (int)(0.25f * ((float)getCritPlus(mChar.atk) + getFocusedSpiritDmg()));
			hitPoint = default(UnityEngine.Vector3);
			if (mChar.isMine)
			{
				// With weapon "w_pnd59" the hit uses an area search around the character and power
				// is cut to 75%, so 30 becomes FloorToInt(22.5) = 22. Any other weapon uses a box
				// in front, scaled by rangeMod and starting rangeMod behind the character.
				if (mChar.weapon == "w_pnd59")
				{
					targets = Damage.FindAreaTarget(((Component)this).transform.position, 4f, 2f, layerMask);
					power = UnityEngine.Mathf.FloorToInt(0.75f * power);
				}
				else
				{
					targets = Damage.FindRecTarget(transform_0.position - transform_0.forward * mChar.rangeMod, transform_0.forward, 1f * mChar.rangeMod, 1f * mChar.rangeMod, 3f * mChar.rangeMod, 3f * mChar.rangeMod, layerMask);
				}
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (enumerator.MoveNext())
				{
					object item = enumerator.Current;
					// Items that are not already GameObjects are converted through the Boo runtime
					// before the cast.
					if (!(item is UnityEngine.GameObject))
					{
						item = RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
					}
					UnityEngine.GameObject target = (UnityEngine.GameObject)item;
					// Only a nonzero result from hit counts as a landed hit. Only landed hits
					// produce the hit effect, sp gain, combo and ShadowFist; the knockback
					// argument is 0.3 along the facing direction.
					if (mChar.hit(3, target, power, 1, 0, 0.3f * transform_0.forward) != 0)
					{
						// The hit effect is placed at the point on the target's bounds closest to
						// a spot 1 unit above the attacker.
						hitPoint = target.collider.ClosestPointOnBounds(transform_0.position + 1f * UnityEngine.Vector3.up);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						// Runs the shared first-attack hit effect locally, then, when the Photon
						// client is initialized, sends the same call by name through ActionEvent.
						RPC_nAttack1_hit(hitPoint, transform_0.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack1_hit", hitPoint, transform_0.forward, 0);
						}
						StartCoroutine(onNormalAttackHit(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						// sp rises by one for each target hit, so three targets caught in one
						// phase give +3.
						mChar.sp = mChar.sp + 1;
						ComboPlus();
						StartCoroutine(ShadowFist(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
					}
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.2f);
		}
		if (mChar.actionState == "attack")
		{
			if (mChar.isMine)
			{
				// Power is computed again for this phase instead of reusing the earlier value, and
				// the 75% weapon cut is applied to the new value.
				power = (int)(0.25f * ((float)getCritPlus(mChar.atk) + getFocusedSpiritDmg()));
				if (mChar.weapon == "w_pnd59")
				{
					// Same search as the first phase except the third argument grows from 2 to 3.
					targets = Damage.FindAreaTarget(((Component)this).transform.position, 4f, 3f, layerMask);
					power = UnityEngine.Mathf.FloorToInt(0.75f * power);
				}
				else
				{
					targets = Damage.FindRecTarget(transform_0.position - transform_0.forward * mChar.rangeMod, transform_0.forward, 1f * mChar.rangeMod, 1f * mChar.rangeMod, 3f * mChar.rangeMod, 3f * mChar.rangeMod, layerMask);
				}
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (enumerator.MoveNext())
				{
					object item = enumerator.Current;
					if (!(item is UnityEngine.GameObject))
					{
						item = RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
					}
					UnityEngine.GameObject target = (UnityEngine.GameObject)item;
					if (mChar.hit(3, target, power, 1, 0, 0.3f * transform_0.forward) != 0)
					{
						// This phase aims the hit point 1.5 units up instead of 1.
						hitPoint = target.collider.ClosestPointOnBounds(transform_0.position + 1.5f * UnityEngine.Vector3.up);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						RPC_nAttack1_hit(hitPoint, transform_0.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack1_hit", hitPoint, transform_0.forward, 0);
						}
						StartCoroutine(onNormalAttackHit(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						mChar.sp = mChar.sp + 1;
						ComboPlus();
						StartCoroutine(ShadowFist(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
					}
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.2f);
		}
		if (mChar.actionState == "attack")
		{
			if (mChar.isMine)
			{
				power = (int)(0.25f * ((float)getCritPlus(mChar.atk) + getFocusedSpiritDmg()));
				if (mChar.weapon == "w_pnd59")
				{
					targets = Damage.FindAreaTarget(((Component)this).transform.position, 4f, 3f, layerMask);
					power = UnityEngine.Mathf.FloorToInt(0.75f * power);
				}
				else
				{
					targets = Damage.FindRecTarget(transform_0.position - transform_0.forward * mChar.rangeMod, transform_0.forward, 1f * mChar.rangeMod, 1f * mChar.rangeMod, 3f * mChar.rangeMod, 3f * mChar.rangeMod, layerMask);
				}
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (enumerator.MoveNext())
				{
					object item = enumerator.Current;
					if (!(item is UnityEngine.GameObject))
					{
						item = RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
					}
					UnityEngine.GameObject target = (UnityEngine.GameObject)item;
					if (mChar.hit(3, target, power, 1, 0, 0.3f * transform_0.forward) != 0)
					{
						hitPoint = target.collider.ClosestPointOnBounds(transform_0.position + UnityEngine.Vector3.up);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						RPC_nAttack1_hit(hitPoint, transform_0.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack1_hit", hitPoint, transform_0.forward, 0);
						}
						StartCoroutine(onNormalAttackHit(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						mChar.sp = mChar.sp + 1;
						ComboPlus();
						StartCoroutine(ShadowFist(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
					}
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.2f);
		}
		// Stops movement for a last 0.1 s before the step ends.
		if (mChar.actionState == "attack")
		{
			mChar.moveSpeed = 0f;
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}
		// Requiring myCommand to still be "nAttack3" keeps this from resetting a newer command
		// that took over during the waits.
		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack3")
		{
			mChar.actionState = "standby";
			mChar.actionTime = UnityEngine.Time.time;
			mChar.myCommand = "none";
			// nPosition is set to the final position so it matches where the step left the
			// character.
			mChar.nPosition = transform_0.position;
			yield return null;
		}
	}

	/// <summary>
	/// Single heavy hit: after 2.4 s from actionTime it lunges at speed 10 for 0.2 s, stops, then
	/// checks once for targets with 0.65 of base damage. A default tDir of zero keeps the current
	/// facing.
	/// </summary>
	private IEnumerator nAttack4(Vector3 tDir = default(UnityEngine.Vector3))
	{
		int layerMask;
		UnityScript.Lang.Array targets;
		int power;
		Vector3 hitPoint;
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack4";
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 2.4f);
		if (mChar.actionState == "attack")
		{
			PlayAnimation("nAttack4", 0f);
			base.animation.wrapMode = WrapMode.Once;
			mChar.moveSpeed = 0f;
			mChar.addTimeOut("nAttack", 1.5f);
			if (tDir != Vector3.zero)
			{
				transform_0.LookAt(transform_0.position + tDir);
				mChar.vMovement = transform_0.forward;
			}
			if (0 != PlayerPrefs.GetInt("pvoice", 1))
			{
				if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
				{
					if (null == nAttack4Voice)
					{
						nAttack4Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack4", typeof(AudioClip));
					}
					if (null != nAttack4Voice)
					{
						base.audio.PlayOneShot(nAttack4Voice, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find nAttack4 voice");
					}
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
		if (mChar.actionState == "attack")
		{
			mChar.moveSpeed = 10f;
			if (mChar.isMine && Game.mGameType > 4)
			{
				// The punch sound plays only for the owner and only in game types above 4.
				base.audio.PlayOneShot(punch2Fx);
			}
			yield return new WaitForSeconds(0.2f);
		}
		if (mChar.actionState == "attack")
		{
			mChar.moveSpeed = 0f;
			if (mChar.isMine)
			{
				layerMask = 130816 - (1 << base.gameObject.layer);
				targets = null;
				// For example, a base of 120 gives (int)(0.65 × 120) = 78, and 58 with "w_pnd59".
				power = (int)(0.65f * ((float)getCritPlus(mChar.atk) + getFocusedSpiritDmg()));
				if (mChar.weapon == "w_pnd59")
				{
					targets = Damage.FindAreaTarget(((Component)this).transform.position, 3f, 3f, layerMask);
					power = Mathf.FloorToInt(0.75f * power);
				}
				else
				{
					// The box is smaller than in nAttack3: its last two size arguments are 2 ×
					// rangeMod instead of 3 × rangeMod.
					targets = Damage.FindRecTarget(transform_0.position - transform_0.forward * mChar.rangeMod, transform_0.forward, 1f * mChar.rangeMod, 1f * mChar.rangeMod, 2f * mChar.rangeMod, 2f * mChar.rangeMod, layerMask);
				}
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (enumerator.MoveNext())
				{
					object item = enumerator.Current;
					if (!(item is GameObject))
					{
						item = RuntimeServices.Coerce(item, typeof(GameObject));
					}
					GameObject target = (GameObject)item;
					// The attack index here is 4 and the knockback is 0.5 along the facing
					// direction.
					if (mChar.hit(4, target, power, 1, 0, 0.5f * transform_0.forward) != 0)
					{
						hitPoint = target.collider.ClosestPointOnBounds(transform_0.position + 0.5f * Vector3.up);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						// This step and nAttack5 both reuse the second-attack hit effect and its
						// network call.
						RPC_nAttack2_hit(hitPoint, transform_0.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack2_hit", hitPoint, transform_0.forward, 0);
						}
						StartCoroutine(onNormalAttackHit(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						mChar.sp = mChar.sp + 1;
						ComboPlus();
						StartCoroutine(ShadowFist(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
					}
				}
			}
			yield return new WaitForSeconds(0.2f);
		}
		if (mChar.actionState == "attack" && mChar.myCommand == "nAttack4")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = transform_0.position;
			yield return null;
		}
	}

	/// <summary>
	/// Finisher that takes no direction, so it never turns. Once getAuraBlastLv is above zero, it
	/// replaces the front-box hit with a centred area blast in the last phase.
	/// </summary>
	private IEnumerator nAttack5()
	{
		int layerMask = 0;
		UnityScript.Lang.Array targets = null;
		int power = 0;
		int auraLv = 0;
		Vector3 hitPoint;
		mChar.actionState = "attack";
		mChar.myCommand = "nAttack5";
		// This step starts 3 s after actionTime, the longest delay of the three.
		yield return new WaitForSeconds(mChar.actionTime - Time.time + 3f);
		if (mChar.actionState == "attack")
		{
			PlayAnimation("nAttack5", 0f);
			base.animation.wrapMode = WrapMode.Once;
			mChar.moveSpeed = 0f;
			mChar.addTimeOut("nAttack", 1.5f);
			if (0 != PlayerPrefs.GetInt("pvoice", 1) && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
			{
				// The aura voices are used only when the aura level is above zero and the game
				// type is above 4; in every other case the plain nAttack5 voice plays.
				if (getAuraBlastLv() > 0 && Game.mGameType > 4)
				{
					// Range(0, 2) on integers returns 0 or 1, so each aura voice is picked about
					// half the time.
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						if (null == auraBlast1Voice)
						{
							auraBlast1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/auraBlast1", typeof(AudioClip));
						}
						if (null != auraBlast1Voice)
						{
							base.audio.PlayOneShot(auraBlast1Voice, (!mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find auraBlast1 voice");
						}
					}
					else
					{
						if (null == auraBlast2Voice)
						{
							auraBlast2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/auraBlast2", typeof(AudioClip));
						}
						if (null != auraBlast2Voice)
						{
							base.audio.PlayOneShot(auraBlast2Voice, (!mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find auraBlast2 voice");
						}
					}
				}
				else
				{
					if (null == nAttack5Voice)
					{
						nAttack5Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/nAttack5", typeof(AudioClip));
					}
					if (null != nAttack5Voice)
					{
						base.audio.PlayOneShot(nAttack5Voice, (!mChar.isMine) ? 0.75f : 1f);
					}
					else
					{
						Debug.LogError("Cannot find nAttack5 voice");
					}
				}
			}
			yield return new WaitForSeconds(0.3f);
		}
		if (mChar.actionState == "attack")
		{
			// Move speed is set to a negative value while this phase runs.
			mChar.moveSpeed = -4f;
			if (mChar.isMine && Game.mGameType > 4)
			{
				base.audio.PlayOneShot(punch1Fx);
			}
			layerMask = 130816 - (1 << base.gameObject.layer);
			targets = null;
			power = (int)(0.85f * ((float)getCritPlus(mChar.atk) + getFocusedSpiritDmg()));
			// auraLv is read once here and decides both this phase and the blast in the next one.
			auraLv = getAuraBlastLv();
			// With an aura level, this phase only spawns the blast effect, in game types above 4,
			// and deals no damage; the damage is done by the area blast that follows.
			if (auraLv > 0)
			{
				if (Game.mGameType > 4)
				{
					if (null == auraBlastPrefab)
					{
						auraBlastPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/auraBlast");
					}
					if (null != auraBlastPrefab)
					{
						mChar.createEffect(auraBlastPrefab, transform_0.position + 0.5f * Vector3.up, transform_0.rotation * Quaternion.Euler(270f, 90f, 0f));
					}
					else
					{
						Debug.LogError("Cannot find auraBlast Effect");
					}
				}
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				if (mChar.isMine)
				{
					if (mChar.weapon == "w_pnd59")
					{
						targets = Damage.FindAreaTarget(((Component)this).transform.position, 4f, 3f, layerMask);
						power = Mathf.FloorToInt(0.75f * power);
					}
					else
					{
						// The box here is larger than in the other steps, with sizes of 3, 1.6, 4
						// and 3 times rangeMod.
						targets = Damage.FindRecTarget(transform_0.position - transform_0.forward * mChar.rangeMod, transform_0.forward, 3f * mChar.rangeMod, 1.6f * mChar.rangeMod, 4f * mChar.rangeMod, 3f * mChar.rangeMod, layerMask);
					}
					IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (enumerator.MoveNext())
					{
						object item = enumerator.Current;
						if (!(item is GameObject))
						{
							item = RuntimeServices.Coerce(item, typeof(GameObject));
						}
						GameObject target = (GameObject)item;
						// Knockback is 2 units along the line from the attacker to the target, so
						// targets are pushed away from the Panda whichever side they stand on.
						if (mChar.hit(5, target, power, 1, 0, 2f * (target.transform.position - transform_0.position).normalized) != 0)
						{
							hitPoint = target.collider.ClosestPointOnBounds(transform_0.position + 0.5f * Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
							RPC_nAttack2_hit(hitPoint, transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_nAttack2_hit", hitPoint, transform_0.forward, 0);
							}
							StartCoroutine(onNormalAttackHit(target));
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
							mChar.sp = mChar.sp + 1;
							ComboPlus();
							StartCoroutine(ShadowFist(target));
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						}
					}
				}
				yield return new WaitForSeconds(0.2f);
			}
		}
		if (mChar.actionState == "attack")
		{
			mChar.moveSpeed = 0f;
			if (auraLv > 0 && mChar.isMine)
			{
				// The blast always searches an area around the character, whatever the weapon, and
				// reuses the layerMask set in the previous phase.
				targets = Damage.FindAreaTarget(transform_0.position, 2f, 3f, layerMask);
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (enumerator.MoveNext())
				{
					object item = enumerator.Current;
					if (!(item is GameObject))
					{
						item = RuntimeServices.Coerce(item, typeof(GameObject));
					}
					GameObject target = (GameObject)item;
					// Blast damage is crit-adjusted 125% attack plus spirit damage, with no 0.75
					// weapon cut. For example, atk 80 passes (int)100 to getCritPlus.
					int blastDamage = (int)((float)getCritPlus((int)(1.25f * (float)mChar.atk)) + getFocusedSpiritDmg());
					Vector3 pushDirection = (target.transform.position - transform_0.position).normalized;
					if (mChar.hit(5, target, blastDamage, 1, 0, 0.3f * pushDirection) != 0)
					{
						StartCoroutine(onNormalAttackHit(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
						mChar.sp = mChar.sp + 1;
						ComboPlus();
						StartCoroutine(ShadowFist(target));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, target);
					}
				}
			}
			yield return new WaitForSeconds(0.3f);
			// This check comes after the last 0.3 s wait, so a command that arrived during that
			// wait is not overwritten.
			if (mChar.actionState == "attack" && mChar.myCommand == "nAttack5")
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				// Copies that are not owned snap their nPosition, oPosition and nDirection to the
				// current transform. The owner's position fields are left alone.
				if (!mChar.isMine)
				{
					mChar.nPosition = transform_0.position;
					mChar.oPosition = transform_0.position;
					mChar.nDirection = transform_0.forward;
				}
			}
			yield return null;
		}
	}
	#endregion
}
