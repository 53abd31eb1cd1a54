/*
 * Runs the Monkey hero's armor skills as hand-built coroutine state machines. Each generator
 * stores its arguments and builds an enumerator. The enumerator's MoveNext switches on _state,
 * runs one step, and schedules the next with Yield(nextState, instruction); state 1 means
 * finished. Steps coordinate through the owner's characterControl: the first step sets
 * actionState, myCommand and actionTime, and later steps recheck them, stopping quietly when
 * another action has replaced them. Blazing form fades the phoenix armor out and burns targets
 * while resources last; blazingForm0 fades it back in; earth form attaches the gadina armor;
 * gadina attack strikes two areas in turn.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Monkey : MonoBehaviour
{
	internal sealed partial class BlazingFormGenerator : GenericGenerator<YieldInstruction>
	{
		/// <summary>
		/// Spawn position, facing and owner are copied unchanged into every enumerator this
		/// generator creates.
		/// </summary>
		internal Vector3 position;

		internal Vector3 direction;

		internal Monkey owner;

		public BlazingFormGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator starting from the default state, so enumerating twice
		/// replays the whole skill.
		/// </summary>
		public override IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new Enumerator(position, direction, owner);
		}

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Only assigned when the owner is the local player, because the motion blur belongs to
			/// the main camera.
			/// </summary>
			internal CameraEffect cameraEffect;

			internal int passMask;

			/// <summary>
			/// Gathered once in state 3. Collision with these objects stays ignored until an exit
			/// path passes the same array back with false.
			/// </summary>
			internal UnityScript.Lang.Array passTargets;

			/// <summary>
			/// Both stay null if the phoenix armor or its child mesh is missing. Every later use
			/// checks armorRenderer for null.
			/// </summary>
			internal Transform armorRoot;

			internal SkinnedMeshRenderer armorRenderer;

			internal int burnMask;

			internal UnityScript.Lang.Array burnTargets;

			internal GameObject burnTarget;

			internal CharacterControl burnTargetControl;

			/// <summary>
			/// Kept as a field because UnityScript iteration writes each element back through this
			/// enumerator.
			/// </summary>
			internal IEnumerator burnEnumerator;

			/// <summary>
			/// Scratch values for editing the first material's color. The alpha is changed on a
			/// copy, then the copy is assigned back.
			/// </summary>
			internal float fadeOutAlpha;

			internal Color fadeOutColor;

			internal float restoreAlpha;

			internal Color restoreColor;

			internal Vector3 position;

			internal Vector3 direction;

			internal Monkey owner;

			public Enumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}

			/// <summary>
			/// Timeline from actionTime: the default step, a wait of 0.6s, then state 2, a wait of
			/// 0.2s, then state 3. The armor then fades in state 4 on each fixed update, and burn
			/// ticks run every 0.3s in state 5.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// If the cast was interrupted during the 0.6s wind-up, the coroutine ends here
					// and spawns nothing.
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "blazingForm")
					{
						return false;
					}
					// The prefab is loaded on first use and cached on the owner, so later casts
					// reuse it.
					if (owner.blazingFormFireEffect == null)
					{
						owner.blazingFormFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/blazingForm_fire", typeof(GameObject));
					}
					if (owner.blazingFormFireEffect != null)
					{
						// The spawned fire is stored on the owner so FadeArmor and the
						// blazingForm0 routine can later play its "root" and "destroy" animations.
						owner.blazingFormFire = owner.characterControl.createEffect(owner.blazingFormFireEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Missing blazingForm_fire gameObject");
					}
					if (owner.gameObject == Game.mPlayer)
					{
						cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
						cameraEffect.AddMotionBlur(8f, 4f, 4f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0.8f, 1f));
					}
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "blazingForm")
					{
						return false;
					}
					// vMovement was set to the facing direction in the first step, so setting a
					// nonzero speed here starts the owner moving along it.
					owner.characterControl.moveSpeed = 3f;
					passMask = 130818;
					// Targets are collected only at this moment. Objects that enter the area later
					// keep their normal collision.
					passTargets = Damage.FindAreaTarget(owner.transform.position, 400f, 3f, passMask);
					owner.characterControl.SetIgnoreCollision(passTargets, true);
					armorRoot = null;
					armorRenderer = null;
					// Switches the armor to its looping second animation and finds the mesh whose
					// alpha FadeArmor lowers. A missing child is logged and leaves the renderer
					// null.
					if (owner.mPhoenixArmor != null)
					{
						owner.mPhoenixArmor.animation.Play("blazingForm2");
						owner.mPhoenixArmor.animation.wrapMode = WrapMode.Loop;
						armorRoot = owner.mPhoenixArmor.transform.Find("phoenixArmor_tri/root");
						if (armorRoot != null)
						{
							armorRenderer = (SkinnedMeshRenderer)armorRoot.GetComponent(typeof(SkinnedMeshRenderer));
							if (armorRenderer == null)
							{
								Debug.LogError("Cannot find SkinnedMeshRenderer");
							}
						}
						else
						{
							Debug.LogError("Cannot find root transform");
						}
					}
					// Calls FadeArmor within the same MoveNext call, so the first fade frame
					// happens without an extra wait.
					return FadeArmor();
				case 4:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "blazingForm")
					{
						// If the fade is interrupted, alpha is reset to 0.7, the value the fade
						// starts from, so the armor is not left partly transparent. Collision is
						// then restored before the coroutine ends.
						if (armorRenderer != null)
						{
							restoreAlpha = 0.7f;
							restoreColor = armorRenderer.materials[0].color;
							restoreColor.a = restoreAlpha;
							armorRenderer.materials[0].color = restoreColor;
							armorRenderer.enabled = true;
						}
						owner.characterControl.SetIgnoreCollision(passTargets, false);
						return false;
					}
					return FadeArmor();
				case 5:
					return BurnTargets();
				default:
					// Entry step. It claims the action with a 6s timeout, snaps to the given
					// position, faces the flattened direction, stands still and plays the ring
					// effect and the first armor animation once.
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "blazingForm";
					owner.characterControl.addTimeOut("blazingForm", 6f);
					owner.myTransform.position = position;
					owner.myTransform.LookAt(position + Math.vFlat(direction));
					owner.characterControl.vMovement = owner.myTransform.forward;
					owner.characterControl.moveSpeed = 0f;
					if (owner.blazingFormRingEffect == null)
					{
						owner.blazingFormRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/blazingForm_ring", typeof(GameObject));
					}
					if (owner.blazingFormRingEffect != null)
					{
						owner.characterControl.createEffect(owner.blazingFormRingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Missing blazingForm_ring gameObject");
					}
					if (owner.mPhoenixArmor != null)
					{
						owner.mPhoenixArmor.animation.Play("blazingForm1");
						owner.mPhoenixArmor.animation.wrapMode = WrapMode.Once;
					}
					return Yield(2, new WaitForSeconds(0.6f));
				}
			}

			/// <summary>
			/// Alpha is computed as Lerp(0.7, 0, 5 * (elapsed - 0.8)), where elapsed counts from
			/// actionTime. Mathf.Lerp clamps its parameter, so alpha stays 0.7 until 0.8s.
			/// Examples: at 0.9s it is 0.35, and at 1.0s it reaches 0.
			/// </summary>
			private bool FadeArmor()
			{
				if (Time.time < owner.characterControl.actionTime + 1f)
				{
					if (armorRenderer != null)
					{
						fadeOutAlpha = Mathf.Lerp(0.7f, 0f, 5f * (Time.time - owner.characterControl.actionTime - 0.8f));
						fadeOutColor = armorRenderer.materials[0].color;
						fadeOutColor.a = fadeOutAlpha;
						armorRenderer.materials[0].color = fadeOutColor;
					}
					return Yield(4, new WaitForFixedUpdate());
				}
				// Once a full second has passed since actionTime, the mesh is hidden and the fire
				// effect switches to its "root" animation. The first burn tick then runs
				// immediately.
				if (armorRenderer != null)
				{
					armorRenderer.enabled = false;
				}
				if (owner.blazingFormFire != null)
				{
					owner.blazingFormFire.animation.Play("root");
				}
				return BurnTargets();
			}

			/// <summary>
			/// Only the owning client (isMine) spends resources and deals damage. Other copies keep
			/// ticking every 0.3s while actionState and myCommand still match.
			/// </summary>
			private bool BurnTargets()
			{
				if (owner.characterControl.actionState == "attack" && owner.characterControl.myCommand == "blazingForm")
				{
					if (owner.characterControl.isMine)
					{
						// Each tick requires at least 3 mp and 3 sp. It costs 3 of each, or 2 sp
						// with skill 404 and 2 mp with skill 414. Example: sp 10 without skill 404
						// becomes 7.
						if (owner.characterControl.mp >= 3 && owner.characterControl.sp >= 3)
						{
							owner.characterControl.sp = owner.characterControl.sp - ((!owner.characterControl.hasSkill(404)) ? 3 : 2);
							owner.characterControl.mp = owner.characterControl.mp - ((!owner.characterControl.hasSkill(414)) ? 3 : 2);
							// Subtracts the owner's layer bit from the base mask before searching
							// the box that starts one unit behind the owner.
							burnMask = 130816 - (1 << owner.gameObject.layer);
							burnTargets = Damage.FindRecTarget(owner.transform.position - owner.transform.forward, owner.transform.forward, 2f, 3f, 3f, 3f, burnMask);
							burnEnumerator = UnityRuntimeServices.GetEnumerator(burnTargets);
							while (burnEnumerator.MoveNext())
							{
								object current = burnEnumerator.Current;
								if (!(current is GameObject))
								{
									current = RuntimeServices.Coerce(current, typeof(GameObject));
								}
								burnTarget = (GameObject)current;
								// A nonzero result from hit means the target was struck. Only
								// struck targets are considered for the burn status.
								if (owner.characterControl.hit(442, burnTarget, owner.characterControl.talAdjust(100), 0, 0, Vector3.zero) != 0)
								{
									burnTargetControl = (CharacterControl)burnTarget.GetComponent(typeof(CharacterControl));
									UnityRuntimeServices.Update(burnEnumerator, burnTarget);
									// Burn is added only to targets that do not already have it,
									// so later ticks neither stack nor refresh an existing burn.
									if (burnTargetControl != null && !burnTargetControl.hasStatus("burn"))
									{
										burnTargetControl.RPC_AddStatus("burn", 4, Damage.getDebuff(8f, owner.characterControl.cha, burnTargetControl.cha), 0, owner.characterControl.ActorNr);
									}
								}
							}
						}
						else
						{
							// When either resource falls below 3, the blazingForm0 coroutine is
							// started locally. The same action is sent to the network if Photon is
							// running.
							owner.StartCoroutine_Auto(owner.RPC_phoenixArmor_blazingForm0(owner.myTransform.position, owner.myTransform.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								owner.ActionEvent("RPC_phoenixArmor_blazingForm0", owner.myTransform.position, owner.myTransform.forward, 0);
							}
						}
					}
					// The tick repeats even after resources run out. The loop ends on a later
					// tick, once actionState or myCommand no longer match.
					return Yield(5, new WaitForSeconds(0.3f));
				}
				// Exit path: collision with the pass targets is restored, and the state is set to
				// 1 so later MoveNext calls return false.
				owner.characterControl.SetIgnoreCollision(passTargets, false);
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Reverses blazing form. It claims the "blazingForm0" command, stops movement, re-shows the
	/// armor and fades its alpha back in over 0.2s. After 0.15s more, it returns the owner to
	/// standby.
	/// </summary>
	[Serializable]
	internal sealed class BlazingForm0Generator : GenericGenerator<YieldInstruction>
	{
		internal Vector3 position;

		internal Monkey owner;

		public BlazingForm0Generator(Vector3 mPos, Monkey self_)
		{
			position = mPos;
			owner = self_;
		}

		public override IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new Enumerator(position, owner);
		}

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
		{
			internal Transform armorRoot;

			internal SkinnedMeshRenderer armorRenderer;

			internal float fadeInAlpha;

			internal Color fadeInColor;

			internal Vector3 position;

			internal Monkey owner;

			public Enumerator(Vector3 mPos, Monkey self_)
			{
				position = mPos;
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Unlike the other checks, this one uses &&. The fade continues while either
					// actionState or myCommand still matches.
					if (owner.characterControl.actionState != "attack" && owner.characterControl.myCommand != "blazingForm0")
					{
						return false;
					}
					return FadeInArmor();
				case 3:
					// Resets to standby only if this routine still owns the action, so a newer
					// command is not overwritten.
					if (owner.characterControl.actionState == "attack" && owner.characterControl.myCommand == "blazingForm0")
					{
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
					}
					YieldDefault(1);
					return false;
				default:
					// Uses the same "blazingForm" timeout key as blazing form itself, with the
					// same 6s length.
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "blazingForm0";
					owner.characterControl.vMovement = Vector3.zero;
					owner.characterControl.addTimeOut("blazingForm", 6f);
					owner.myTransform.position = position;
					if (owner.blazingForm0RingEffect == null)
					{
						owner.blazingForm0RingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/blazingForm0_ring", typeof(GameObject));
					}
					if (owner.blazingForm0RingEffect != null)
					{
						owner.characterControl.createEffect(owner.blazingForm0RingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Missing blazingForm0_ring gameObject");
					}
					armorRoot = null;
					armorRenderer = null;
					if (owner.mPhoenixArmor != null)
					{
						// Cross-fades the armor back to its looping "root" animation. The renderer
						// that blazing form disabled is enabled again before its alpha rises.
						owner.mPhoenixArmor.animation.CrossFade("root", 0.5f);
						owner.mPhoenixArmor.animation.wrapMode = WrapMode.Loop;
						armorRoot = owner.mPhoenixArmor.transform.Find("phoenixArmor_tri/root");
						if (armorRoot != null)
						{
							armorRenderer = (SkinnedMeshRenderer)armorRoot.GetComponent(typeof(SkinnedMeshRenderer));
							if (armorRenderer != null)
							{
								armorRenderer.enabled = true;
							}
							else
							{
								Debug.LogError("Cannot find SkinnedMeshRenderer");
							}
						}
					}
					if (owner.blazingFormFire != null)
					{
						// Tells the fire effect left by blazing form to play its "destroy"
						// animation.
						owner.blazingFormFire.animation.Play("destroy");
					}
					return FadeInArmor();
				}
			}

			/// <summary>
			/// Alpha is Lerp(0, 0.7, 5 * elapsed) for the first 0.2s after actionTime. For example,
			/// 0.1s gives 0.35. The loop repeats every fixed update until 0.2s has passed, then
			/// waits 0.15s before state 3.
			/// </summary>
			private bool FadeInArmor()
			{
				if (Time.time >= owner.characterControl.actionTime + 0.2f)
				{
					return Yield(3, new WaitForSeconds(0.15f));
				}
				if (armorRenderer != null)
				{
					fadeInAlpha = Mathf.Lerp(0f, 0.7f, 5f * (Time.time - owner.characterControl.actionTime));
					fadeInColor = armorRenderer.materials[0].color;
					fadeInColor.a = fadeInAlpha;
					armorRenderer.materials[0].color = fadeInColor;
				}
				return Yield(2, new WaitForFixedUpdate());
			}
		}
	}

	/// <summary>
	/// Turns an ongoing "cast" into the earth form. It plays the cast animation and voice, then
	/// removes the current summon after 0.3s. After another 0.4s it applies the earthForm status
	/// and attaches a new gadina armor. After a final 0.5s it fires the rune and returns to
	/// standby.
	/// </summary>
	[Serializable]
	internal sealed class EarthFormGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Monkey owner;

			public Enumerator(Monkey self_)
			{
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Each later step exits silently if myCommand is no longer "earthForm" or the
					// owner left the attack state.
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "earthForm")
					{
						return false;
					}
					UnityEngine.Object.Instantiate(owner.castEffect_fire, owner.myTransform.position + owner.myTransform.TransformDirection(0f, 1f, 1f), owner.myTransform.rotation);
					if (owner.summonObject != null)
					{
						// Tells the existing summon to unsummon and clears the reference before
						// the armor is created.
						owner.summonObject.SendMessage("unsummon");
					}
					owner.summonObject = null;
					return Yield(3, new WaitForSeconds(0.4f));
				case 3:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "earthForm")
					{
						return false;
					}
					// Only the owning client applies the status and shakes its own camera. Other
					// clients only see the visual steps.
					if (owner.characterControl.isMine)
					{
						owner.characterControl.RPC_AddStatus("earthForm", 5, owner.characterControl.chaAdjust(120), 0, owner.characterControl.ActorNr);
					}
					if (owner.characterControl.isMine)
					{
						Camera.main.SendMessage("AddCamereShake", 0.3f);
					}
					if (owner.gadinaArmorPrefab == null)
					{
						owner.gadinaArmorPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gadinaArmor", typeof(GameObject));
					}
					if (owner.gadinaArmorPrefab != null)
					{
						// Any existing gadina armor is destroyed first, so the owner never carries
						// two. The new one is parented to the owner at zero local offset and
						// rotation.
						if (owner.mGadinaArmor != null)
						{
							UnityEngine.Object.Destroy(owner.mGadinaArmor);
						}
						owner.mGadinaArmor = (GameObject)UnityEngine.Object.Instantiate(owner.gadinaArmorPrefab, owner.myTransform.position, owner.myTransform.rotation);
						if (owner.mGadinaArmor != null)
						{
							owner.mGadinaArmor.transform.parent = owner.myTransform;
							owner.mGadinaArmor.transform.localPosition = Vector3.zero;
							owner.mGadinaArmor.transform.localRotation = Quaternion.identity;
							owner.mGadinaArmor.animation.Play("summon");
							if (owner.gadinaArmorCreateEffect == null)
							{
								owner.gadinaArmorCreateEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gadinaArmor_create", typeof(GameObject));
							}
							if (owner.gadinaArmorCreateEffect != null)
							{
								owner.characterControl.createEffect(owner.gadinaArmorCreateEffect, owner.myTransform.position, owner.myTransform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find gadinaArmor_create Effect");
							}
						}
					}
					else
					{
						Debug.LogError("Cannot find gadinaArmor Effect");
					}
					return Yield(4, new WaitForSeconds(0.5f));
				case 4:
					// Ends in standby only if this routine still owns the action. If not, it
					// returns false without changing the state.
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "earthForm"))
					{
						owner.FireRune();
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// Starts only when the owner is already attacking with the "cast" command.
					// Otherwise the coroutine ends without doing anything.
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "cast")
					{
						return false;
					}
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "earthForm";
					owner.PlayAnimation("cast3", 0.2f);
					owner.animation.wrapMode = WrapMode.Once;
					// Voice plays only when the "pvoice" preference (default 1) is nonzero,
					// Game.mGameType is above 4, and Game.mTeam equals mOriginalLayer minus 7.
					// Volume is 1 for the owner and 0.75 for others.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (owner.sAttack3Voice == null)
						{
							owner.sAttack3Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack3", typeof(AudioClip));
						}
						if (owner.sAttack3Voice != null)
						{
							owner.audio.PlayOneShot(owner.sAttack3Voice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find sAttack3 voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}

		internal Monkey owner;

		public EarthFormGenerator(Monkey self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(owner);
		}
	}

	[Serializable]
	internal sealed class GadinaAttackGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal Monkey owner;

		public GadinaAttackGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(position, direction, owner);
		}

		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Computed in state 2 and reused by state 3, so both strikes use the same mask.
			/// </summary>
			internal int targetMask;

			internal UnityScript.Lang.Array targets;

			internal Vector3 hitPoint;

			internal GameObject firstTarget;

			internal IEnumerator firstEnumerator;

			internal GameObject secondTarget;

			internal IEnumerator secondEnumerator;

			internal Vector3 position;

			internal Vector3 direction;

			internal Monkey owner;

			public Enumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}

			/// <summary>
			/// Two strikes follow the start: after 0.3s one area offset 0.5 to the right and 1.5
			/// forward, and after another 0.3s the mirrored area on the left. After 0.4s more, the
			/// owner returns to standby.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The strike steps check only actionState, not myCommand. The final step
					// checks both.
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					targetMask = 130816 - (1 << owner.gameObject.layer);
					targets = null;
					hitPoint = default(Vector3);
					if (owner.characterControl.isMine)
					{
						targets = Damage.FindAreaTarget(owner.myTransform.position + owner.myTransform.TransformDirection(0.5f, 0f, 1.5f), 2f, 3f, targetMask);
						firstEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (firstEnumerator.MoveNext())
						{
							object current = firstEnumerator.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							firstTarget = (GameObject)current;
							// For each struck target, a hit point is taken on the target's bounds
							// nearest to one unit above the owner. The gadina armor hit is played
							// locally and also sent as an action event.
							if (owner.characterControl.hit(1, firstTarget, owner.characterControl.atk, 5, owner.characterControl.atk, 0.5f * owner.myTransform.forward) != 0)
							{
								hitPoint = firstTarget.collider.ClosestPointOnBounds(owner.myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(firstEnumerator, firstTarget);
								owner.RPC_gadinaArmor_hit(hitPoint, owner.myTransform.forward, 0);
								owner.ActionEvent("RPC_gadinaArmor_hit", hitPoint, owner.myTransform.forward, 0);
							}
						}
					}
					return Yield(3, new WaitForSeconds(0.3f));
				case 3:
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					if (owner.characterControl.isMine)
					{
						targets = Damage.FindAreaTarget(owner.myTransform.position + owner.myTransform.TransformDirection(-0.5f, 0f, 1.5f), 2f, 3f, targetMask);
						secondEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (secondEnumerator.MoveNext())
						{
							object current2 = secondEnumerator.Current;
							if (!(current2 is GameObject))
							{
								current2 = RuntimeServices.Coerce(current2, typeof(GameObject));
							}
							secondTarget = (GameObject)current2;
							// Same as the first strike, but on the left-hand area and with skill
							// id 4331 instead of 1.
							if (owner.characterControl.hit(4331, secondTarget, owner.characterControl.atk, 5, owner.characterControl.atk, 0.5f * owner.myTransform.forward) != 0)
							{
								hitPoint = secondTarget.collider.ClosestPointOnBounds(owner.myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(secondEnumerator, secondTarget);
								owner.RPC_gadinaArmor_hit(hitPoint, owner.myTransform.forward, 0);
								owner.ActionEvent("RPC_gadinaArmor_hit", hitPoint, owner.myTransform.forward, 0);
							}
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "gAttack1"))
					{
						owner.FireRune();
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// Entry step. It claims "gAttack1" with a 1s "nAttack" timeout, snaps to the
					// given position facing the flattened direction, and rewinds and plays the
					// summon attack. It then triggers the voice, sound, armor animation and ring
					// effect.
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "gAttack1";
					owner.characterControl.addTimeOut("nAttack", 1f);
					owner.myTransform.position = position;
					owner.myTransform.LookAt(position + Math.vFlat(direction));
					owner.animation.Rewind();
					owner.PlayAnimation("summonAttack", 0.2f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.characterControl.vMovement = owner.myTransform.forward;
					owner.characterControl.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (owner.summonAttackVoice == null)
						{
							owner.summonAttackVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonAttack", typeof(AudioClip));
						}
						if (owner.summonAttackVoice != null)
						{
							owner.audio.PlayOneShot(owner.summonAttackVoice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find summonAttack voice");
						}
					}
					// The swing sound plays for the owner, or for everyone when Game.mGameType is
					// above 4.
					if (owner.characterControl.isMine || Game.mGameType > 4)
					{
						if (owner.audioClip_0 == null)
						{
							owner.audioClip_0 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack1", typeof(AudioClip));
						}
						if (owner.audioClip_0 != null)
						{
							owner.audio.PlayOneShot(owner.audioClip_0);
						}
						else
						{
							Debug.Log("Cannot find nAttack1_fx");
						}
					}
					if (owner.mGadinaArmor != null)
					{
						owner.mGadinaArmor.animation.Play("nAttack1");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Once;
					}
					if (owner.gAttack1RingEffect == null)
					{
						owner.gAttack1RingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gAttack1_ring", typeof(GameObject));
					}
					if (owner.gAttack1RingEffect != null)
					{
						owner.characterControl.createEffect(owner.gAttack1RingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find gAttack1_ring Effect");
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class GadinaArmorNAttack2Generator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class GadinaArmorNAttack2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int hitMask;

			internal int pulse;

			internal UnityScript.Lang.Array targets;

			internal GameObject target;

			internal Vector3 hitPoint;

			internal IEnumerator targetEnumerator;

			internal Monkey owner;

			public GadinaArmorNAttack2Enumerator(Monkey self_)
			{
				owner = self_;
			}
		}

		internal Monkey owner;

		public GadinaArmorNAttack2Generator(Monkey self_)
		{
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Returns a new enumerator bound to the same owner on every call.
			return new GadinaArmorNAttack2Enumerator(owner);
		}
	}
}
