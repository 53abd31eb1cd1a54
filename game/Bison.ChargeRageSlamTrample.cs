/*
 * Drives several of the Bison's timed actions as coroutines: a charged multi-spin attack, a short
 * reset to the root pose, enrage, slam and trample. Each generator stores its constructor
 * arguments and builds a fresh enumerator from them in GetEnumerator. Each enumerator's MoveNext
 * is a state machine on _state. The default branch does setup, numbered states resume after each
 * WaitForSeconds, and state 1 means finished. They all read and write the same owner.mChar fields
 * (actionState, myCommand, actionTime, vMovement, moveSpeed), and most resumed steps first check
 * that the action has not been replaced. Sounds and prefabs are loaded from Resources on first
 * use, cached in owner fields and reused.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class Bison : MonoBehaviour
{
	internal sealed partial class CAttack2Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int chargeCount;
		internal Bison owner;

		/// <summary>
		/// Stores the arguments unchanged. Every enumerator built from this generator starts from
		/// the same position, direction, spin count and owner.
		/// </summary>
		public CAttack2Generator(Vector3 mPos, Vector3 tDir, int mChargeCount, Bison self_) : base()
		{
			position = mPos;
			direction = tDir;
			chargeCount = mChargeCount;
			owner = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator in its initial state, so iterating the generator
		/// again restarts the attack from setup.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CAttack2Generator.CAttack2Enumerator(position, direction, chargeCount, owner);
		}

		internal sealed partial class CAttack2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The four skill levels are read once in setup and reused by every spin, so timing and
			/// damage stay fixed for the whole attack.
			/// </summary>
			internal int chargeAttackLv;
			internal int bruteStrengthLv;
			internal int controlledSwingLv;
			internal int improvedSwingLv;
			/// <summary>
			/// rxv is a copy of improvedSwingLv that is used only to choose the looping animation.
			/// </summary>
			internal int rxv;
			/// <summary>
			/// spinCount counts finished spins and is compared with chargeCount each time the code
			/// after the switch runs.
			/// </summary>
			internal int spinCount;
			/// <summary>
			/// cameraForward, cameraRight and steering are recomputed on every spin, and only for
			/// the local character when controlledSwingLv is above zero.
			/// </summary>
			internal Vector3 cameraForward;
			internal Vector3 cameraRight;
			internal Vector3 steering;
			internal int layerMask;
			internal float searchRadius;
			/// <summary>
			/// targets, anyHit, target, ryf and targetEnumerator are scratch fields for one spin's
			/// area search and are reassigned on every spin.
			/// </summary>
			internal UnityScript.Lang.Array targets;
			internal bool anyHit;
			internal GameObject target;
			internal Vector3 ryf;
			internal System.Collections.IEnumerator targetEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int chargeCount;
			internal Bison owner;

			public CAttack2Enumerator(Vector3 mPos, Vector3 tDir, int mChargeCount, Bison self_) : base()
			{
				position = mPos;
				direction = tDir;
				chargeCount = mChargeCount;
				owner = self_;
			}

			public override bool MoveNext()
			{
				// States: default is setup; 2 plays the swing sound and waits again; 3 counts a
				// spin and falls through to the spin code below; 4 restores standby; 1 is
				// finished. Each spin therefore spans two waits and two swing sounds but only one
				// damage pass.
				switch (_state)
				{
					// State 1 is set by YieldDefault(1) in state 4, so any further MoveNext call
					// ends at once.
					case 1:
						return false;
					case 2:
						if (!owner.audioClip_9)
						{
							owner.audioClip_9 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Sounds/cAttack2", typeof(AudioClip));
						}
						if (owner.audioClip_9)
						{
							owner.audio.PlayOneShot(owner.audioClip_9);
						}
						else
						{
							Debug.LogError("Cannot find cAttack2_FX sound");
						}
						// The wait shrinks with improvedSwingLv: 0.2 - 0.033 × lv, so lv 0 waits
						// 0.2 s and lv 3 waits 0.101 s. A full spin takes twice that, 0.4 s or
						// 0.202 s.
						return Yield(3, new WaitForSeconds(0.2f - 0.033f * improvedSwingLv));
					case 3:
						spinCount++;
						break;
					case 4:
						// Standby is restored only if this attack still owns the character. If
						// another command replaced it, that command's state is left untouched.
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "cAttack2")
						{
							owner.mChar.moveSpeed = 0;
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							if (!owner.mChar.isMine)
							{
								owner.mChar.nPosition = owner.transform.position;
								owner.mChar.oPosition = owner.transform.position;
								owner.mChar.nDirection = owner.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						// Setup: reads the skill levels, marks the character as attacking with
						// command cAttack2, and clears vMovement before any voice, effect or
						// animation starts.
						chargeAttackLv = owner.getChargeAttackLv();
						bruteStrengthLv = owner.getBruteStrengthLv();
						controlledSwingLv = owner.getControlledSwingLv();
						improvedSwingLv = owner.getImprovedSwingLv();
						owner.mChar.actionState = "attack";
						owner.mChar.myCommand = "cAttack2";
						owner.mChar.actionTime = Time.time;
						owner.mChar.vMovement = Vector3.zero;
						// Voices play only when the pvoice preference is not 0 (the default is 1).
						// They play for the local character, or when Game.mGameType > 4 and
						// Game.mTeam equals mOriginalLayer - 7. Volume is 1.0 for the local
						// character and 0.75 otherwise.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								// Skill 232 is tested before 231, so a character with both skills
								// hears the improvedSwing line.
								if (owner.mChar.hasSkill(232))
								{
									if (!owner.audioClip_12)
									{
										owner.audioClip_12 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/improvedSwing", typeof(AudioClip));
									}
									if (owner.audioClip_12)
									{
										owner.audio.PlayOneShot(owner.audioClip_12, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find improvedSwing voice");
									}
								}
								else if (owner.mChar.hasSkill(231))
								{
									if (!owner.audioClip_11)
									{
										owner.audioClip_11 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/controlledSwing", typeof(AudioClip));
									}
									if (owner.audioClip_11)
									{
										owner.audio.PlayOneShot(owner.audioClip_11, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find controlledSwing voice");
									}
								}
								else
								{
									if (!owner.audioClip_10)
									{
										owner.audioClip_10 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/axelSwing", typeof(AudioClip));
									}
									if (owner.audioClip_10)
									{
										owner.audio.PlayOneShot(owner.audioClip_10, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find axelSwing voice");
									}
								}
							}
						}
						// The holdCharge status is used up here: it is removed and a single fire
						// effect is spawned at the starting transform.
						if (owner.mChar.hasStatus("holdCharge"))
						{
							owner.mChar.removeStatus("holdCharge");
							if (!owner.holdChargeFirePrefab)
							{
								owner.holdChargeFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/holdCharge_fire");
							}
							if (owner.holdChargeFirePrefab)
							{
								owner.mChar.createEffect(owner.holdChargeFirePrefab, owner.transform.position, owner.transform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find holdCharge_fire Effect");
							}
						}
						// The transform is snapped to the given position and turned toward
						// position + Math.vFlat(direction) before the animation and movement are
						// set.
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						// rxv values 0 to 3 choose cAttack3 to cAttack6. Any other value leaves
						// the current animation playing, but the wrap mode is still set to Loop.
						rxv = improvedSwingLv;
						if (rxv == 0)
						{
							owner.PlayAnimation("cAttack3", 0f);
						}
						else if (rxv == 1)
						{
							owner.PlayAnimation("cAttack4", 0f);
						}
						else if (rxv == 2)
						{
							owner.PlayAnimation("cAttack5", 0f);
						}
						else if (rxv == 3)
						{
							owner.PlayAnimation("cAttack6", 0f);
						}
						// Loop mode keeps the spin animation running across all spins until
						// another action changes it.
						owner.animation.wrapMode = WrapMode.Loop;
						// Movement starts along the new forward direction at speed 3. Each spin
						// sets the speed to 3 again and may steer.
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 3.0f;
						if (!owner.cAttack2DustPrefab)
						{
							owner.cAttack2DustPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/cAttack2_dust", typeof(GameObject));
						}
						if (owner.cAttack2DustPrefab)
						{
							// The dust effect is placed 0.15 units above the transform position.
							owner.mChar.createEffect(owner.cAttack2DustPrefab, owner.transform.position + new Vector3(0.0f, 0.15f, 0.0f), owner.transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find cAttack2_dust");
						}
						// Skill 432 also adds 2 to the search radius and 0.1 to the damage factor
						// in the spin code below.
						if (owner.mChar.hasSkill(432))
						{
							if (!owner.spinHackRingPrefab)
							{
								owner.spinHackRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/spinHack_ring", typeof(GameObject));
							}
							if (owner.spinHackRingPrefab)
							{
								owner.mChar.createEffect(owner.spinHackRingPrefab, owner.transform.position, owner.transform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find spinHack_ring effect");
							}
						}
						// Resets the spin counter. The code after the switch runs one spin at a
						// time until the count reaches chargeCount.
						spinCount = 0;
						break;
				}
				// This is reached both at setup and after each counted spin. Once the spin count
				// reaches chargeCount, it waits a final 0.2 s and then goes to the end state.
				if (spinCount >= chargeCount)
				{
					return Yield(4, new WaitForSeconds(0.2f));
				}
				// If actionState has left attack, the coroutine ends here without state 4's reset,
				// and controls nothing further.
				if (owner.mChar.actionState != "attack")
				{
					return false;
				}
				if (!owner.audioClip_9)
				{
					owner.audioClip_9 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Sounds/cAttack2", typeof(AudioClip));
				}
				if (owner.audioClip_9)
				{
					owner.audio.PlayOneShot(owner.audioClip_9);
				}
				else
				{
					Debug.LogError("Cannot find cAttack2_FX sound");
				}
				// With controlledSwingLv above 0, the local player adds camera-relative input to
				// the current direction. For example, vMovement (0,0,1) plus steering (1,0,0)
				// normalizes to about (0.707,0,0.707). Remote copies steer toward nPosition
				// instead.
				if (controlledSwingLv > 0)
				{
					if (owner.mChar.isMine)
					{
						cameraForward = Math.vFlat(Camera.main.transform.forward);
						cameraRight = Math.vFlat(Camera.main.transform.right);
						steering = Input.GetAxisRaw("Vertical") * cameraForward + Input.GetAxisRaw("Horizontal") * cameraRight;
						// If steering exactly cancels vMovement, the sum is zero, and Unity's
						// normalized returns a zero vector, which stops movement along that axis.
						owner.mChar.vMovement = (owner.mChar.vMovement + steering).normalized;
						owner.mChar.moveSpeed = 3.0f;
					}
					else
					{
						owner.mChar.vMovement = Math.vFlat(owner.mChar.nPosition - owner.transform.position).normalized;
						owner.mChar.moveSpeed = 3.0f;
					}
				}
				else
				{
					// The speed is set back to 3 on every spin, whichever branch runs, which
					// overrides any change made during the wait.
					owner.mChar.moveSpeed = 3.0f;
				}
				// Only the owning client searches for targets and applies damage. Other copies
				// only play the sound and move.
				if (owner.mChar.isMine)
				{
					// The mask is the fixed value minus the bit for the owner's current layer.
					layerMask = 130816 - (1 << owner.gameObject.layer);
					// Radius example: with rangeMod 1 it is 5, or 7 with skill 432.
					searchRadius = 5.0f * owner.mChar.rangeMod + (!owner.mChar.hasSkill(432) ? 0 : 2);
					targets = Damage.FindAreaTarget(owner.transform.position, searchRadius, 3.0f * owner.mChar.rangeMod, layerMask);
					anyHit = false;
					// The UnityScript Array is walked through the runtime enumerator. Elements
					// that are not already GameObjects are coerced to GameObject.
					targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
					while (targetEnumerator.MoveNext())
					{
						object current = targetEnumerator.Current;
						if (!(current is GameObject))
						{
							current = RuntimeServices.Coerce(current, typeof(GameObject));
						}
						target = (GameObject) current;
						ryf = default(Vector3);
						// Damage is (0.5 + 0.025 × bruteStrengthLv + 0.1 with skill 432) × atk,
						// truncated to int. For example, atk 100, bruteStrengthLv 4 and skill 432
						// give 0.7 × 100 = 70. The last argument is half the unit vector from the
						// Bison to the target.
						if (owner.mChar.hit(HitType.CHARGE, target, (int) ((0.5f + bruteStrengthLv * 0.025f + (!owner.mChar.hasSkill(432) ? 0.0f : 0.1f)) * owner.mChar.atk), 1, 0, 0.5f * (target.transform.position - owner.transform.position).normalized) != HitResult.NONE)
						{
							// On a landed hit, the hit effect runs locally through RPC_nAttack_hit
							// and is also sent through ActionEvent. Both place it 1.5 units above
							// the target.
							owner.RPC_nAttack_hit(target.transform.position + 1.5f * Vector3.up, owner.transform.forward, 0);
							UnityRuntimeServices.Update(targetEnumerator, target);
							owner.ActionEvent("RPC_nAttack_hit", target.transform.position + 1.5f * Vector3.up, owner.transform.forward, 0);
							UnityRuntimeServices.Update(targetEnumerator, target);
							anyHit = true;
						}
					}
					// sp rises by 1 for each spin that hits at least one target, not once per
					// target.
					if (anyHit)
					{
						owner.mChar.sp = owner.mChar.sp + 1;
					}
				}
				// Waits the same improvedSwingLv-scaled time, then resumes in state 2.
				return Yield(2, new WaitForSeconds(0.2f - 0.033f * improvedSwingLv));
			}
		}
	}
	
	/// <summary>
	/// Briefly holds the Bison in place: it snaps to the given position and crossfades to root over
	/// 0.2 s. After a 0.2 s wait it returns to standby if cAttack0 is still the active command.
	/// </summary>
	[Serializable]
	internal sealed class CAttack0Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Bison owner;
		
		public CAttack0Generator(Vector3 mPos, Bison self_) : base()
		{
			position = mPos;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CAttack0Generator.Enumerator(position, owner);
		}
		
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 position;
			internal Bison owner;
			
			public Enumerator(Vector3 mPos, Bison self_) : base()
			{
				position = mPos;
				owner = self_;
			}
			
			/// <summary>
			/// Setup sets actionState, actionTime and myCommand first, so state 2 can tell whether
			/// another command took over during the 0.2 s wait.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// The reset happens only if cAttack0 is still active. Unlike the other
						// actions here, myCommand is left as it is, and nPosition is updated for
						// both local and remote copies.
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "cAttack0")
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = Time.time;
							owner.mChar.nPosition = owner.transform.position;
						}
						// State 1 makes any later MoveNext return false at once.
						YieldDefault(1);
						return false;
					default:
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "cAttack0";
						owner.mChar.vMovement = Vector3.zero;
						owner.transform.position = position;
						owner.animation.CrossFade("root", 0.2f);
						return Yield(2, new WaitForSeconds(0.2f));
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the enrage animation and voice, spawns a ring effect, applies the enrage status on the
	/// owning client, then returns to standby. Each resumed step checks that enrage is still the
	/// active command.
	/// </summary>
	[Serializable]
	internal sealed class EnrageGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int level;
		internal Bison owner;
		
		public EnrageGenerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
		{
			position = mPos;
			direction = tDir;
			level = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new EnrageGenerator.Enumerator(position, direction, level, owner);
		}
		
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// cameraEffect is used only for the local player's motion blur in setup. bonus holds
			/// the value passed to RPC_AddStatus in state 3.
			/// </summary>
			internal CameraEffect cameraEffect;
			internal int bonus;
			internal Vector3 position;
			internal Vector3 direction;
			internal int level;
			internal Bison owner;
			
			public Enumerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
			{
				position = mPos;
				direction = tDir;
				level = sLv;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				// Timeline: setup, then 0.2 s, then the ring effect, then 0.3 s, then the status,
				// then 0.3 s, then standby, about 0.8 s in all. States 2 and 3 end early without
				// resetting if the command changed.
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// Returning false here skips the ring, the status and the standby reset,
						// leaving the character's state to whatever replaced enrage.
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "enrage")
						{
							return false;
						}
						if (!owner.enrageRingPrefab)
						{
							owner.enrageRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/enrage_ring", typeof(GameObject));
						}
						if (owner.enrageRingPrefab)
						{
							UnityEngine.Object.Instantiate(owner.enrageRingPrefab, owner.transform.position, owner.transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find enrage_ring effect");
						}
						return Yield(3, new WaitForSeconds(0.3f));
					case 3:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "enrage")
						{
							return false;
						}
						if (owner.mChar.isMine)
						{
							// bonus is chaAdjust(12 + 12 × rageControlLv), so rageControlLv 2
							// gives chaAdjust(36). The status level is level + rageControlLv, and
							// only the owning client sends it.
							bonus = owner.mChar.chaAdjust(12 + 12 * owner.getRageControlLv());
							owner.mChar.RPC_AddStatus("enrage", level + owner.getRageControlLv(), bonus, 0, owner.mChar.ActorNr);
						}
						return Yield(4, new WaitForSeconds(0.3f));
					case 4:
						// Same guarded reset as the other actions. Remote copies also have their
						// network position and direction set to the current transform.
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "enrage")
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							if (!owner.mChar.isMine)
							{
								owner.mChar.nPosition = owner.transform.position;
								owner.mChar.oPosition = owner.transform.position;
								owner.mChar.nDirection = owner.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "enrage";
						// Registers an enrage timeout of agiAdjust(30) at the start, before any
						// wait, so it is recorded even if enrage is interrupted later.
						owner.mChar.addTimeOut("enrage", owner.mChar.agiAdjust(30));
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.PlayAnimation("enrage", 0f);
						owner.animation.wrapMode = WrapMode.Once;
						// vMovement points forward but moveSpeed is 0, so the Bison turns to face
						// the target direction and stays in place.
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 0.0f;
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								// The integer overload Random.Range(0, 2) returns 0 or 1, so each
								// voice line is chosen about half the time.
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!owner.audioClip_13)
									{
										owner.audioClip_13 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/enrage1", typeof(AudioClip));
									}
									if (owner.audioClip_13)
									{
										owner.audio.PlayOneShot(owner.audioClip_13, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find enrage1 voice");
									}
								}
								else
								{
									if (!owner.enrage2Voice)
									{
										owner.enrage2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/enrage2", typeof(AudioClip));
									}
									if (owner.enrage2Voice)
									{
										owner.audio.PlayOneShot(owner.enrage2Voice, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find enrage2 voice");
									}
								}
							}
						}
						// The motion blur is added only when this Bison's GameObject is
						// Game.mPlayer.
						if (owner.gameObject == Game.mPlayer)
						{
							cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddMotionBlur(6.0f, 3.0f, 0.0f, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(0.1f, 0.3f, 0, 0.1f));
						}
						return Yield(2, new WaitForSeconds(0.2f));
				}
			}
		}
	}
	
	/// <summary>
	/// Slam: a 0.2 s windup, then a lunge at speed 7 that deals damage pulses every 0.1 s in a box
	/// in front of the Bison. After 2 + level pulses it returns to standby.
	/// </summary>
	[Serializable]
	internal sealed class SlamGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int level;
		internal Bison owner;
		
		public SlamGenerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
		{
			position = mPos;
			direction = tDir;
			level = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SlamGenerator.Enumerator(position, direction, level, owner);
		}
		
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// hitIndex counts the damage pulses dealt so far. targetLayer, targets, target and
			/// targetEnumerator are scratch fields for one pulse.
			/// </summary>
			internal int hitIndex;
			internal int targetLayer;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal System.Collections.IEnumerator targetEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int level;
			internal Bison owner;
			
			public Enumerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
			{
				position = mPos;
				direction = tDir;
				level = sLv;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				// States: default is setup; 2 starts the lunge and sets hitIndex to 0; 3 adds one
				// to hitIndex. Both 2 and 3 then fall through to the pulse code after the switch.
				// For example, level 1 gives pulses at hitIndex 0, 1 and 2, ending at 3, about 0.2
				// + 0.3 s in total.
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "slam")
						{
							return false;
						}
						// Speed 7 moves the Bison along the forward vMovement set in setup, so it
						// lunges while the pulses land.
						owner.mChar.moveSpeed = 7;
						if (!owner.slamDustPrefab)
						{
							owner.slamDustPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/slam_dust", typeof(GameObject));
						}
						if (owner.slamDustPrefab)
						{
							UnityEngine.Object.Instantiate(owner.slamDustPrefab, owner.transform.position, owner.transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find slam_dust effect");
						}
						// With Aspect of the Horde above 0, an extra effect is spawned. The same
						// level also enlarges the hit box and adds damage below.
						if (owner.getAspectOfTheHordeLv() > 0)
						{
							if (!owner.aspectSlamPrefab)
							{
								owner.aspectSlamPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/aspect_slam", typeof(GameObject));
							}
							if (owner.aspectSlamPrefab)
							{
								owner.mChar.createEffect(owner.aspectSlamPrefab, owner.transform.position, owner.transform.rotation);
							}
							else
							{
								Debug.LogError("Cannot find aspect_slam effect");
							}
						}
						// The counter is set to 0 only here, after the windup, so the first pulse
						// comes right after the dust effect.
						hitIndex = 0;
						break;
					case 3:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "slam")
						{
							return false;
						}
						hitIndex++;
						break;
					default:
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "slam";
						// Registers the slam timeout during setup, before any wait.
						owner.mChar.addTimeOut("slam", owner.mChar.agiAdjust(30));
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.PlayAnimation("slam", 0f);
						owner.animation.wrapMode = WrapMode.Once;
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 0.0f;
						// The value passed to removeLockStatus is level × 2 + Aspect of the Horde
						// level; for example, level 2 and aspect 1 give 5.
						owner.mChar.removeLockStatus(level * 2 + owner.getAspectOfTheHordeLv());
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!owner.slam1Voice)
									{
										owner.slam1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/slam1", typeof(AudioClip));
									}
									if (owner.slam1Voice)
									{
										owner.audio.PlayOneShot(owner.slam1Voice, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find slam1 voice");
									}
								}
								else
								{
									if (!owner.slam2Voice)
									{
										owner.slam2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/slam2", typeof(AudioClip));
									}
									if (owner.slam2Voice)
									{
										owner.audio.PlayOneShot(owner.slam2Voice, owner.mChar.isMine ? 1.0f : 0.75f);
									}
									else
									{
										Debug.LogError("Cannot find slam2 voice");
									}
								}
							}
						}
						if (!owner.slamRingPrefab)
						{
							owner.slamRingPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/slam_ring", typeof(GameObject));
						}
						if (owner.slamRingPrefab)
						{
							owner.mChar.createEffect(owner.slamRingPrefab, owner.transform.position, owner.transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find slam_ring effect");
						}
						return Yield(2, new WaitForSeconds(0.2f));
				}
				// The end test runs before each pulse, so exactly 2 + level pulses happen when
				// nothing interrupts the slam.
				if (hitIndex >= 2 + level)
				{
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "slam")
					{
						owner.mChar.moveSpeed = 0;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				// Only the owning client searches for targets and applies damage. A target still
				// in the box on several pulses is hit on each of them.
				if (owner.mChar.isMine)
				{
					targetLayer = 130816 - (1 << owner.gameObject.layer);
					// Both of the first two size arguments are 1 + 3 × Aspect of the Horde level:
					// 1 at aspect 0, 4 at aspect 1. The mask is the fixed value minus the owner's
					// layer bit.
					targets = Damage.FindRecTarget(owner.transform.position, owner.transform.forward, 1 + 3 * owner.getAspectOfTheHordeLv(), 1 + 3 * owner.getAspectOfTheHordeLv(), 3.0f * owner.mChar.rangeMod, 2.0f * owner.mChar.rangeMod, targetLayer);
					targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
					while (targetEnumerator.MoveNext())
					{
						object current = targetEnumerator.Current;
						if (!(current is GameObject))
						{
							current = RuntimeServices.Coerce(current, typeof(GameObject));
						}
						target = (GameObject) current;
						// Damage is 0.3 × atk + talAdjust(5 + 5 × level + 5 × aspectLv),
						// truncated. For example, level 2 and aspect 0 give 0.3 × atk +
						// talAdjust(15). level is also passed as the fourth argument, and the
						// direction is the Bison's forward vector.
						if (owner.mChar.hit(HitType.PASS9, target, (int) (0.3f * owner.mChar.atk + owner.mChar.talAdjust(5 + level * 5 + 5 * owner.getAspectOfTheHordeLv())), level, 0, owner.transform.forward) != HitResult.NONE)
						{
							owner.RPC_nAttack_hit(target.transform.position + 1.5f * Vector3.up, owner.transform.forward, 0);
							UnityRuntimeServices.Update(targetEnumerator, target);
						}
						owner.ActionEvent("RPC_nAttack_hit", target.transform.position + 1.5f * Vector3.up, owner.transform.forward, 0);
						UnityRuntimeServices.Update(targetEnumerator, target);
					}
				}
				// Waits 0.1 s between pulses, then resumes in state 3.
				return Yield(3, new WaitForSeconds(0.1f));
			}
		}
	}
	
	[Serializable]
	internal sealed partial class TrampleGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int level;
		internal Bison owner;
		
		/// <summary>
		/// Stores the arguments for the enumerator, which hands them to owner.trample on the first
		/// step.
		/// </summary>
		public TrampleGenerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
		{
			position = mPos;
			direction = tDir;
			level = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TrampleGenerator.TrampleEnumerator(position, direction, level, owner);
		}
		
		[Serializable]
		internal sealed partial class TrampleEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int rzq;
			internal int rzr;
			internal int rzs;
			internal UnityScript.Lang.Array rzt;
			internal GameObject rzu;
			internal System.Collections.IEnumerator rzv;
			internal GameObject rzw;
			/// <summary>
			/// body holds the iterator returned by owner.trample. It is created on the first
			/// MoveNext and kept for all later steps.
			/// </summary>
			internal System.Collections.IEnumerator body;
			internal Vector3 position;
			internal Vector3 direction;
			internal int level;
			internal Bison owner;
			
			public TrampleEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Bison self_) : base()
			{
				position = mPos;
				direction = tDir;
				level = sLv;
				owner = self_;
			}

			// The body of this coroutine is Bison.trample (Bison.TrampleAndStuns.cs); this runs it step by step.
			public override bool MoveNext()
			{
				if (body == null)
				{
					body = owner.trample(position, direction, level);
				}
				// Each step advances body and passes on its Current as a WaitForSeconds; a value
				// of another type becomes null because of the as cast. When body ends, the &&
				// makes this return false without calling Yield.
				return body.MoveNext() && Yield(2, body.Current as WaitForSeconds);
			}
		}
	}
}
