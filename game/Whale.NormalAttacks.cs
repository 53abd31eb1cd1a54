/*
 * Runs the whale hero's normal attack combo as timed coroutine state machines. Each step waits a
 * set time, then checks that the character's actionState is still "attack" and stops early if not.
 * NAttack1 and NAttack2 set the action state, play animation and audio, and lunge briefly. On the
 * owning client they gather targets and apply either wall-puncture damage or ordinary hits. A last
 * step returns the character to "standby", but only if its command was not replaced. Each
 * generator keeps its constructor arguments and hands them to a fresh enumerator, which carries
 * all state between steps in its fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class Whale : MonoBehaviour
{
	internal sealed partial class NAttack1Generator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class NAttack1Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Each case is one step; Yield(n, wait) stores n as the step to resume at and hands
			/// the WaitForSeconds to the caller. The whole sequence spans 0.2 + 0.1 + 0.2 + 0.2 =
			/// 0.7 seconds of waits.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// The first entry starts here: it snaps the whale to the stored position, turns it
				// toward position + Math.vFlat(direction), and marks the attack start in
				// actionState, actionTime and myCommand; later steps and NAttack2 read these
				// values.
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "nAttack1";
					self.mChar.addTimeOut("nAttack", 1.5f);
					self.transform.position = position;
					self.transform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("nAttack1", 0f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					// The effect is only spawned with skill 401 and a game type above 4; the
					// prefab is loaded once and cached on the Whale, and a missing asset is only
					// logged.
					if (self.mChar.hasSkill(401) && Game.mGameType > 4)
					{
						if (!self.extendedWave1Effect)
							self.extendedWave1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/extendedWave1", typeof(GameObject));
						if (self.extendedWave1Effect)
							UnityEngine.Object.Instantiate(self.extendedWave1Effect, self.transform.position, self.transform.rotation);
						else
							Debug.Log("Cannot find extendedWave1 effect");
					}
					// After the combo step has finished, step 1 is the resting state and ends the
					// enumerator.
					return Yield(2, new WaitForSeconds(0.2f));
				case 1:
					return false;
				case 2:
					// Something else changed the action state during the wait, so the attack was
					// interrupted and the rest is dropped; later steps check in the same way.
					if (self.mChar.actionState != "attack")
						return false;
					// The voice plays only if the "pvoice" preference is non-zero (default 1) and
					// the character is the local one or passes the team check. It plays at full
					// volume for the local character and at 0.75 for others.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (!self.nAttack1Voice)
								self.nAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack1", typeof(AudioClip));
							if (self.nAttack1Voice)
								self.audio.PlayOneShot(self.nAttack1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							else
								Debug.LogError("Cannot find nAttack1 voice");
						}
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (self.mChar.actionState != "attack")
						return false;
					// The speed is 4 for 0.2 seconds along vMovement, which step 0 set to the
					// facing direction, so the whale lunges forward before the hit lands.
					self.mChar.moveSpeed = 4f;
					return Yield(4, new WaitForSeconds(0.2f));
				case 4:
					if (self.mChar.actionState != "attack")
						return false;
					self.mChar.moveSpeed = 0f;
					if (!self.nAttack1Sound)
						self.nAttack1Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/nAttack1", typeof(AudioClip));
					if (self.nAttack1Sound)
						self.audio.PlayOneShot(self.nAttack1Sound);
					else
						Debug.LogError("Cannot find nAttack1_fx sound");
					// Only the owning client picks targets and deals damage; other clients just
					// play the animation and sounds.
					if (self.mChar.isMine)
					{
						// The whale's own layer bit is subtracted from the fixed mask before the
						// mask is passed to FindRecTarget.
						targetMask = 130816 - (1 << self.gameObject.layer);
						targets = null;
						// Damage is the integer part of half of atk; with atk 37 it is 18, and the
						// locked-target path below lowers it to floor(0.75 × 18) = 13.
						damage = (int)(0.5f * self.mChar.atk);
						hitPoint = default(Vector3);
						hitDirection = default(Vector3);
						punctured = false;
						// With weapon "w_whl59" and a target id, the attack hits only the locked
						// actor, at three quarters damage. Otherwise FindRecTarget searches an
						// area scaled by rangeMod, and one of its arguments grows from 4 to 7 with
						// skill 401.
						if (self.mChar.weapon == "w_whl59" && targetId != 0)
						{
							damage = Mathf.FloorToInt(0.75f * (float)damage);
							targets = new Array();
							object actor = PhotonClient.ActorNrList[targetId];
							if (!(actor is GameObject))
								actor = RuntimeServices.Coerce(actor, typeof(GameObject));
							lockedTarget = (GameObject)actor;
							// The locked target is kept only if it exists, its squared distance is
							// below 81 (9 units, or 144 = 12 units with skill 401), and it is on a
							// different layer.
							if (lockedTarget)
								if (!((lockedTarget.transform.position - self.transform.position).sqrMagnitude >= (float)(81 + (self.mChar.hasSkill(401) ? 63 : 0))))
									if (lockedTarget.layer != self.gameObject.layer)
										targets.Add(lockedTarget);
						}
						else
							targets = Damage.FindRecTarget(self.transform.position, self.transform.forward, 1.5f * self.mChar.rangeMod, 1.5f * self.mChar.rangeMod, 4 + (self.mChar.hasSkill(401) ? 3 : 0), 2f * self.mChar.rangeMod, targetMask);
						// With wall puncture active, the ordinary hit path is skipped entirely,
						// and each living target takes effect damage and a puncture status
						// instead.
						if (self.getWallPuncture())
						{
							punctureEnum = UnityRuntimeServices.GetEnumerator(targets);
							while (punctureEnum.MoveNext())
							{
								object current = punctureEnum.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								punctureTarget = (GameObject)current;
								targetControl = (CharacterControl)punctureTarget.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(punctureEnum, punctureTarget);
								// Targets with no CharacterControl or with hp 0 or below are
								// skipped, so they add no sp and do not set punctured.
								if (targetControl && targetControl.hp > 0)
								{
									targetControl.RPC_AddEffectDamage(251, damage, 0, 0, Vector3.zero, self.mChar.ActorNr);
									targetControl.RPC_AddStatus("puncture", self.getWallPunctureLv(), 1, 0, self.mChar.ActorNr);
									hitPoint = Math.vFlat(punctureTarget.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(punctureEnum, punctureTarget);
									hitDirection = Math.vFlat(punctureTarget.transform.position - self.transform.position);
									UnityRuntimeServices.Update(punctureEnum, punctureTarget);
									self.RPC_wallPuncture_hit(hitPoint, hitDirection, 0);
									self.ActionEvent("RPC_wallPuncture_hit", hitPoint, hitDirection, 0);
									// The sp gain is one per target struck, so hitting three
									// targets adds 3.
									self.mChar.sp = self.mChar.sp + 1;
									punctured = true;
								}
							}
							// The message and motion blur appear only once per swing and only on
							// the local player's screen, even when several targets were punctured.
							if (punctured && self.gameObject == Game.mPlayer)
							{
								Camera.main.SendMessage("newGameMessage", "WallPuncture");
								cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
								cameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));
							}
						}
						else
						{
							// The ordinary path counts a target only when mChar.hit returns
							// non-zero. It then plays the hit effect, starts onNormalAttackHit for
							// that target and adds one sp.
							hitEnum = UnityRuntimeServices.GetEnumerator(targets);
							while (hitEnum.MoveNext())
							{
								object current = hitEnum.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								hitTarget = (GameObject)current;
								// The last argument is a push of 0.5 along the unit vector from
								// the whale to the target; NAttack2 uses 0.3 instead.
								if (self.mChar.hit(99, hitTarget, self.getCritPlus(damage), 1, 0, 0.5f * (hitTarget.transform.position - self.transform.position).normalized) != 0)
								{
									hitPoint = Math.vFlat(hitTarget.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(hitEnum, hitTarget);
									self.RPC_nAttack_hit(hitPoint, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", hitPoint, self.transform.forward, 0);
									self.StartCoroutine_Auto(self.onNormalAttackHit(hitTarget));
									UnityRuntimeServices.Update(hitEnum, hitTarget);
									self.mChar.sp = self.mChar.sp + 1;
								}
							}
						}
					}
					// The final 0.2-second wait lets the animation finish before the state is
					// reset.
					return Yield(5, new WaitForSeconds(0.2f));
				case 5:
					// Reset only if this attack still owns the character. If another command such
					// as nAttack2 replaced myCommand meanwhile, its state is left untouched so the
					// combo can continue.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack1")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.transform.position;
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Generator for the second combo hit, which strikes twice, in steps 4 and 6.
	/// </summary>
	[Serializable]
	internal sealed class NAttack2Generator : GenericGenerator<WaitForSeconds>
	{
		internal int targetId;
		internal Whale self;

		/// <summary>
		/// It only stores the target id and the owner; each GetEnumerator call builds a new
		/// enumerator from them, so every run starts at the first step.
		/// </summary>
		public NAttack2Generator(int tID, Whale self_)
		{
			targetId = tID;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() => new NAttack2Enumerator(targetId, self);

		[Serializable]
		internal sealed class NAttack2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// These fields hold per-step state across yields. Steps 4 and 6 each use their own
			/// enumerator and target slots but share damage, targets and punctured.
			/// </summary>
			internal int targetMask;
			internal Array targets;
			internal int damage;
			internal Vector3 hitPoint;
			internal Vector3 hitDirection;
			internal GameObject lockedTarget;
			internal CharacterControl targetControl;
			internal bool punctured;
			internal CameraEffect cameraEffect;
			internal GameObject punctureTarget1;
			internal IEnumerator punctureEnum1;
			internal GameObject hitTarget1;
			internal IEnumerator hitEnum1;
			internal GameObject punctureTarget2;
			internal IEnumerator punctureEnum2;
			internal GameObject hitTarget2;
			internal IEnumerator hitEnum2;
			internal int targetId;
			internal Whale self;

			public NAttack2Enumerator(int tID, Whale self_)
			{
				targetId = tID;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				// Unlike NAttack1, this does not reset actionTime. The first wait lasts until 0.8
				// seconds after the previous actionTime, so if that was 0.3 seconds ago the wait
				// is 0.5 seconds.
				default:
					self.mChar.actionState = "attack";
					self.mChar.myCommand = "nAttack2";
					return Yield(2, new WaitForSeconds(self.mChar.actionTime - Time.time + 0.8f));
				case 1:
					return false;
				case 2:
					// The animation and timeout start only after the delay, and only if nothing
					// interrupted the attack during it.
					if (self.mChar.actionState != "attack")
						return false;
					self.PlayAnimation("nAttack2", 0f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.moveSpeed = 0f;
					self.mChar.addTimeOut("nAttack", 1.5f);
					if (self.mChar.hasSkill(401) && Game.mGameType > 4)
					{
						if (!self.extendedWave2Effect)
							self.extendedWave2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/extendedWave2", typeof(GameObject));
						if (self.extendedWave2Effect)
							UnityEngine.Object.Instantiate(self.extendedWave2Effect, self.transform.position, self.transform.rotation);
						else
							Debug.Log("Cannot find extendedWave2 effect");
					}
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					if (self.mChar.actionState != "attack")
						return false;
					// The first of two lunges; step 5 repeats the speed and the sound for the
					// second swing.
					self.mChar.moveSpeed = 4f;
					if (!self.nAttack2Sound)
						self.nAttack2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/nAttack2", typeof(AudioClip));
					if (self.nAttack2Sound)
						self.audio.PlayOneShot(self.nAttack2Sound);
					else
						Debug.LogError("Cannot find nAttack2_fx sound");
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (!self.nAttack2Voice)
								self.nAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/nAttack2", typeof(AudioClip));
							if (self.nAttack2Voice)
								self.audio.PlayOneShot(self.nAttack2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							else
								Debug.LogError("Cannot find nAttack2 voice");
						}
					return Yield(4, new WaitForSeconds(0.2f));
				case 4:
					if (self.mChar.actionState != "attack")
						return false;
					self.mChar.moveSpeed = 0f;
					// The mask and the cleared fields are set before the isMine check, so step 6
					// can reuse targetMask on this client.
					targetMask = 130816 - (1 << self.gameObject.layer);
					targets = null;
					// Each swing's damage is the integer part of 0.35 × atk, lower than NAttack1's
					// 0.5 because this attack hits twice.
					damage = (int)(0.35f * self.mChar.atk);
					hitPoint = default(Vector3);
					hitDirection = default(Vector3);
					lockedTarget = null;
					targetControl = null;
					punctured = false;
					cameraEffect = null;
					// Target choice, range limits and both damage paths follow the same rules as
					// in NAttack1.
					if (self.mChar.isMine)
					{
						if (self.mChar.weapon == "w_whl59" && targetId != 0)
						{
							damage = Mathf.FloorToInt(0.75f * (float)damage);
							targets = new Array();
							object actor = PhotonClient.ActorNrList[targetId];
							if (!(actor is GameObject))
								actor = RuntimeServices.Coerce(actor, typeof(GameObject));
							lockedTarget = (GameObject)actor;
							if (lockedTarget)
								if (!((lockedTarget.transform.position - self.transform.position).sqrMagnitude >= (float)(81 + (self.mChar.hasSkill(401) ? 63 : 0))))
									if (lockedTarget.layer != self.gameObject.layer)
										targets.Add(lockedTarget);
						}
						else
							targets = Damage.FindRecTarget(self.transform.position, self.transform.forward, 1.5f * self.mChar.rangeMod, 1.5f * self.mChar.rangeMod, 4 + (self.mChar.hasSkill(401) ? 3 : 0), 2f * self.mChar.rangeMod, targetMask);
						// The punctured flag is not cleared before step 6. Once set here, the
						// second swing can also show the camera effect even if it punctures
						// nothing.
						if (self.getWallPuncture())
						{
							punctureEnum1 = UnityRuntimeServices.GetEnumerator(targets);
							while (punctureEnum1.MoveNext())
							{
								object current = punctureEnum1.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								punctureTarget1 = (GameObject)current;
								targetControl = (CharacterControl)punctureTarget1.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(punctureEnum1, punctureTarget1);
								if (targetControl && targetControl.hp > 0)
								{
									targetControl.RPC_AddEffectDamage(251, damage, 0, 0, Vector3.zero, self.mChar.ActorNr);
									targetControl.RPC_AddStatus("puncture", self.getWallPunctureLv(), 1, 0, self.mChar.ActorNr);
									hitPoint = Math.vFlat(punctureTarget1.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(punctureEnum1, punctureTarget1);
									hitDirection = Math.vFlat(punctureTarget1.transform.position - self.transform.position);
									UnityRuntimeServices.Update(punctureEnum1, punctureTarget1);
									self.RPC_wallPuncture_hit(hitPoint, hitDirection, 0);
									self.ActionEvent("RPC_wallPuncture_hit", hitPoint, hitDirection, 0);
									self.mChar.sp = self.mChar.sp + 1;
									punctured = true;
								}
							}
							if (punctured && self.gameObject == Game.mPlayer)
							{
								Camera.main.SendMessage("newGameMessage", "WallPuncture");
								cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
								cameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));
							}
						}
						else
						{
							hitEnum1 = UnityRuntimeServices.GetEnumerator(targets);
							while (hitEnum1.MoveNext())
							{
								object current = hitEnum1.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								hitTarget1 = (GameObject)current;
								// A smaller push of 0.3 is used here, as in the second swing.
								if (self.mChar.hit(99, hitTarget1, self.getCritPlus(damage), 1, 0, 0.3f * (hitTarget1.transform.position - self.transform.position).normalized) != 0)
								{
									hitPoint = Math.vFlat(hitTarget1.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(hitEnum1, hitTarget1);
									self.RPC_nAttack_hit(hitPoint, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", hitPoint, self.transform.forward, 0);
									self.StartCoroutine_Auto(self.onNormalAttackHit(hitTarget1));
									UnityRuntimeServices.Update(hitEnum1, hitTarget1);
									self.mChar.sp = self.mChar.sp + 1;
								}
							}
						}
					}
					// Step 5 starts the second lunge after a 0.1-second gap.
					return Yield(5, new WaitForSeconds(0.1f));
				case 5:
					if (self.mChar.actionState != "attack")
						return false;
					self.mChar.moveSpeed = 4f;
					if (!self.nAttack2Sound)
						self.nAttack2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/nAttack2", typeof(AudioClip));
					if (self.nAttack2Sound)
						self.audio.PlayOneShot(self.nAttack2Sound);
					else
						Debug.LogError("Cannot find nAttack2_fx sound");
					// Step 6 delivers the second swing after 0.2 seconds of lunging.
					return Yield(6, new WaitForSeconds(0.2f));
				case 6:
					if (self.mChar.actionState != "attack")
						return false;
					self.mChar.moveSpeed = 0f;
					if (self.mChar.isMine)
					{
						// Damage is recomputed from atk here. Otherwise the 0.75 locked-target
						// reduction from step 4 would apply a second time, giving floor(0.75 ×
						// floor(0.75 × d)).
						damage = (int)(0.35f * self.mChar.atk);
						// Targets are searched again instead of reusing step 4's list, so the
						// second swing hits whoever is in range now.
						if (self.mChar.weapon == "w_whl59" && targetId != 0)
						{
							damage = Mathf.FloorToInt(0.75f * (float)damage);
							targets = new Array();
							object actor = PhotonClient.ActorNrList[targetId];
							if (!(actor is GameObject))
								actor = RuntimeServices.Coerce(actor, typeof(GameObject));
							lockedTarget = (GameObject)actor;
							if (lockedTarget)
								if (!((lockedTarget.transform.position - self.transform.position).sqrMagnitude >= (float)(81 + (self.mChar.hasSkill(401) ? 63 : 0))))
									if (lockedTarget.layer != self.gameObject.layer)
										targets.Add(lockedTarget);
						}
						else
							targets = Damage.FindRecTarget(self.transform.position, self.transform.forward, 1.5f * self.mChar.rangeMod, 1.5f * self.mChar.rangeMod, 4 + (self.mChar.hasSkill(401) ? 3 : 0), 2f * self.mChar.rangeMod, targetMask);
						// The same puncture and hit rules as in step 4 follow, using the second
						// set of enumerator and target fields.
						if (self.getWallPuncture())
						{
							punctureEnum2 = UnityRuntimeServices.GetEnumerator(targets);
							while (punctureEnum2.MoveNext())
							{
								object current = punctureEnum2.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								punctureTarget2 = (GameObject)current;
								targetControl = (CharacterControl)punctureTarget2.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(punctureEnum2, punctureTarget2);
								if (targetControl && targetControl.hp > 0)
								{
									targetControl.RPC_AddEffectDamage(251, damage, 0, 0, Vector3.zero, self.mChar.ActorNr);
									targetControl.RPC_AddStatus("puncture", self.getWallPunctureLv(), 1, 0, self.mChar.ActorNr);
									hitPoint = Math.vFlat(punctureTarget2.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(punctureEnum2, punctureTarget2);
									hitDirection = Math.vFlat(punctureTarget2.transform.position - self.transform.position);
									UnityRuntimeServices.Update(punctureEnum2, punctureTarget2);
									self.RPC_wallPuncture_hit(hitPoint, hitDirection, 0);
									self.ActionEvent("RPC_wallPuncture_hit", hitPoint, hitDirection, 0);
									self.mChar.sp = self.mChar.sp + 1;
									punctured = true;
								}
							}
							if (punctured && self.gameObject == Game.mPlayer)
							{
								Camera.main.SendMessage("newGameMessage", "WallPuncture");
								cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
								cameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));
							}
						}
						else
						{
							hitEnum2 = UnityRuntimeServices.GetEnumerator(targets);
							while (hitEnum2.MoveNext())
							{
								object current = hitEnum2.Current;
								if (!(current is GameObject))
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								hitTarget2 = (GameObject)current;
								if (self.mChar.hit(99, hitTarget2, self.getCritPlus(damage), 1, 0, 0.3f * (hitTarget2.transform.position - self.transform.position).normalized) != 0)
								{
									hitPoint = Math.vFlat(hitTarget2.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(hitEnum2, hitTarget2);
									self.RPC_nAttack_hit(hitPoint, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", hitPoint, self.transform.forward, 0);
									self.StartCoroutine_Auto(self.onNormalAttackHit(hitTarget2));
									UnityRuntimeServices.Update(hitEnum2, hitTarget2);
									self.mChar.sp = self.mChar.sp + 1;
								}
							}
						}
					}
					// After a final 0.1 seconds, the closing step checks whether this attack still
					// owns the character.
					return Yield(7, new WaitForSeconds(0.1f));
				case 7:
					// This uses the same ownership check as NAttack1, keyed on "nAttack2", so a
					// follow-up command is not overwritten.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack2")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.transform.position;
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class NAttack3Generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Generator for the third combo hit; like the others, it only stores its arguments for the
		/// enumerator.
		/// </summary>
		internal int targetId;
		internal Whale self;

		public NAttack3Generator(int tID, Whale self_)
		{
			targetId = tID;
			self = self_;
		}

		/// <summary>
		/// Each enumeration starts a fresh NAttack3Enumerator, so its body field is unset at the
		/// start of each run.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator() => new NAttack3Enumerator(targetId, self);

		[Serializable]
		internal sealed partial class NAttack3Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int acdx;
			internal Array acdy;
			internal int acdz;
			internal Vector3 acea;
			internal Vector3 aceb;
			internal bool acec;
			internal GameObject aced;
			internal GameObject acee;
			internal CharacterControl acef;
			internal IEnumerator aceg;
			internal CameraEffect aceh;
			internal GameObject acei;
			internal IEnumerator body;
			internal int targetId;
			internal Whale self;

			public NAttack3Enumerator(int tID, Whale self_)
			{
				targetId = tID;
				self = self_;
			}

			// The third attack's steps are written out in nAttack3 (Whale.ChargeAttacksShieldBash.cs); this runs them.
			public override bool MoveNext()
			{
				// The inner sequence is created on the first step only and then reused, so
				// nAttack3 starts once per enumerator.
				if (body == null)
					body = self.nAttack3(targetId);
				// When the inner sequence ends, this enumerator ends too.
				if (!body.MoveNext())
					return false;
				// Every value from the inner sequence is passed on, with state 2 each time. The
				// `as` cast turns any value that is not a WaitForSeconds into null.
				return Yield(2, body.Current as WaitForSeconds);
			}
		}
	}

	internal sealed partial class NAttack1Generator
	{
		/// <summary>
		/// The position and facing the first hit snaps to, and the optional locked target id, which
		/// selects the lock-on path when it is not 0.
		/// </summary>
		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal Whale self;

		/// <summary>
		/// The values are only stored here and are applied when the enumerator's first step runs.
		/// </summary>
		public NAttack1Generator(Vector3 mPos, Vector3 tDir, int tID, Whale self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			self = self_;
		}

		/// <summary>
		/// The enumerator receives copies of the stored values, so changing these fields later does
		/// not affect a run in progress.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator() => new NAttack1Enumerator(position, direction, targetId, self);

		internal sealed partial class NAttack1Enumerator
		{
			/// <summary>
			/// Per-run fields that carry the first hit's targeting and damage values from the hit
			/// step to the steps after it.
			/// </summary>
			internal int targetMask;
			internal Array targets;
			internal int damage;
			internal Vector3 hitPoint;
			internal Vector3 hitDirection;
			internal bool punctured;
			internal GameObject lockedTarget;
			internal GameObject punctureTarget;
			internal CharacterControl targetControl;
			internal IEnumerator punctureEnum;
			internal CameraEffect cameraEffect;
			internal GameObject hitTarget;
			internal IEnumerator hitEnum;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal Whale self;

			/// <summary>
			/// Stores the arguments for MoveNext, which reads them on its first step to place and
			/// face the whale.
			/// </summary>
			public NAttack1Enumerator(Vector3 mPos, Vector3 tDir, int tID, Whale self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				self = self_;
			}
		}
	}
}
