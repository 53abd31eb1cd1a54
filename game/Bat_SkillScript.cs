/*
 * Coroutine state machines for the Bat hero's targeted spells: phantasm blast, charm, mind control
 * and mimic, plus the per-target phantasm hit and the mimic copy wrapper. Each generator only
 * stores its arguments and builds a fresh enumerator whose MoveNext switches on _state. The entry
 * branch turns the caster's pending 'cast' command into the skill's own command, plays cast3, may
 * play a voice line and spawns castEffect. Later steps run after WaitForSeconds delays, and each
 * one checks self.mChar.actionState and myCommand so it stops quietly once another action has
 * replaced the skill. Hits, statuses and copies are issued only when mChar.isMine; they run
 * locally and, when PhotonClient is initialized, are mirrored through ActionEvent.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

public partial class Bat : MonoBehaviour
{

	internal sealed partial class PhantasmBlastCastGenerator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Only captures the arguments; no work starts until an enumerator is made and stepped, for
		/// example by StartCoroutine.
		/// </summary>
		public PhantasmBlastCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		/// <summary>
		/// Returns a new enumerator on each call, so every enumeration runs the whole cast again
		/// from the entry step with the captured arguments.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new PhantasmBlastCastGenerator.PhantasmBlastEnumerator(position, direction, targetId, skillLevel, self);
		}

		/// <summary>
		/// Four-step cast: the entry wind-up, then a hit step at 0.4s, stopping movement at 0.8s
		/// and going back to standby at 1.2s.
		/// </summary>
		[Serializable]
		internal sealed class PhantasmBlastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;
			/// <summary>
			/// Holds either just the chosen target or, with massCast, everything FindAreaTarget
			/// returns around it.
			/// </summary>
			internal UnityScript.Lang.Array targets;
			internal int mask;
			/// <summary>
			/// Counts targets handled so far in this cast; the hit loop caps it at six.
			/// </summary>
			internal int hitCount;
			internal int massCastLv;
			internal GameObject each;
			internal CharacterControl eachControl;
			internal IEnumerator iterator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLv;
			internal Bat self;
			public PhantasmBlastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLv = sLv;
				self = self_;
			}

			/// <summary>
			/// Returns true after each Yield, which hands a wait to the coroutine runner, and false
			/// when the cast ends or is interrupted; state 1 is the finished marker that
			/// YieldDefault(1) sets.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						{
							// If another action replaced the phantasmBlast command during the
							// wait, the coroutine ends here without resetting the character.
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "phantasmBlast"))
								return false;
							// Only the owner picks targets, and a targetId of 0 skips hitting
							// entirely while the timing steps still run.
							if (targetId != 0 && self.mChar.isMine)
							{
								// The lookup result is coerced to GameObject through the Boo
								// runtime; a destroyed target fails the Unity truth test below,
								// and nothing is hit.
								object found = PhotonClient.ActorNrList[targetId];
								if (!(found is GameObject))
									found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
								target = (GameObject)found;
								if (target)
								{
									targets = null;
									// Layer mask for the area search is 130816 minus the caster's
									// own layer bit; for example, a caster on layer 9 gives 130816
									// - 512 = 130304.
									mask = 130816 - (1 << ((Component)self).gameObject.layer);
									hitCount = 0;
									// With massCast at level 0 only the clicked target is hit; any
									// higher level searches around that target with
									// FindAreaTarget's 18 and 12 arguments.
									massCastLv = self.mChar.getStatusLv("massCast");
									if (massCastLv == 0)
										targets = new UnityScript.Lang.Array(new object[] {
							target
						});
									else
										targets = Damage.FindAreaTarget(target.transform.position, 18f, 12f, mask);
									iterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
									while (iterator.MoveNext())
									{
										object current = iterator.Current;
										if (!(current is GameObject))
											current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
										each = (GameObject)current;
										// Targets past the sixth are still iterated but skipped,
										// so at most six hit coroutines start per cast.
										if (hitCount < 6)
										{
											eachControl = (CharacterControl)each.GetComponent(typeof(CharacterControl));
											UnityScript.Lang.UnityRuntimeServices.Update(iterator, each);
											// Starts the RPC_phantasmBlast_hit coroutine locally
											// for this target's actor number, from the caster's
											// current position and facing.
											self.StartCoroutine_Auto(self.RPC_phantasmBlast_hit(self.myTransform.position, self.myTransform.forward, eachControl.ActorNr, skillLv));
											if (PhotonClient.IsInitialized())
												self.ActionEvent("RPC_phantasmBlast_hit" + skillLv, self.myTransform.position, self.myTransform.forward, eachControl.ActorNr);
											hitCount++;
										}
									}
								}
							}
							// Reached whether or not anything was hit, so the recovery timing is
							// the same for the owner and for remote copies.
							return Yield(3, new WaitForSeconds(0.4f));
						}
					case 3:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "phantasmBlast"))
								return false;
							// Stops the drift set during the wind-up (moveSpeed -0.5) for the rest
							// of the recovery.
							self.mChar.moveSpeed = 0f;
							return Yield(4, new WaitForSeconds(0.4f));
						}
					case 4:
						{
							if (self.mChar.actionState == "attack" && self.mChar.myCommand == "phantasmBlast")
							{
								// Only an uninterrupted cast restores standby, stamps actionTime
								// and syncs nPosition to where the caster now stands; an
								// interrupted one leaves whatever action took over.
								self.mChar.actionState = "standby";
								self.mChar.actionTime = Time.time;
								self.mChar.myCommand = "none";
								self.mChar.nPosition = self.myTransform.position;
								YieldDefault(1);
							}
							return false;
						}
					// Entry step: requires attack state with the generic 'cast' command, then
					// renames the command to 'phantasmBlast' so later steps can tell whether this
					// cast is still running.
					default:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "cast"))
								return false;
							self.mChar.actionState = "attack";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "phantasmBlast";
							self.PlayAnimation("cast3", 0.2f);
							((Component)self).animation.wrapMode = WrapMode.Once;
							// Snaps the caster to the given position and turns it toward the
							// flattened direction, then moves it along that facing at speed -0.5
							// until step 3 sets the speed to zero.
							self.myTransform.position = position;
							self.myTransform.LookAt(position + Math.vFlat(direction));
							self.mChar.vMovement = self.myTransform.forward;
							self.mChar.moveSpeed = -0.5f;
							// Voice lines play only when the pvoice preference (default 1) is
							// nonzero and the caster is local or, with mGameType above 4, on the
							// local team (mTeam equals mOriginalLayer - 7); one of two clips is
							// picked at random, and remote casters play at 0.75 volume.
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
								if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
									if (UnityEngine.Random.Range(0, 2) == 0)
									{
										// Clips are loaded from Resources on first use and cached
										// on the Bat; a failed load is retried and logged on each
										// later cast.
										if (!self.phantasmBlastVoice1)
											self.phantasmBlastVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/phantasmBlast1", typeof(AudioClip));
										if (self.phantasmBlastVoice1)
											((Component)self).audio.PlayOneShot(self.phantasmBlastVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find phantasmBlast1 voice");
									}
									else
									{
										if (!self.phantasmBlastVoice2)
											self.phantasmBlastVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/phantasmBlast2", typeof(AudioClip));
										if (self.phantasmBlastVoice2)
											((Component)self).audio.PlayOneShot(self.phantasmBlastVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find phantasmBlast2 voice");
									}
							// The cast effect spawns 1.3 units up and 1 unit ahead in the caster's
							// local space, using the caster's rotation.
							UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
							return Yield(2, new WaitForSeconds(0.4f));
						}
				}
			}
		}
	}

	/// <summary>
	/// Per-target hit sequence: an effect and a sound at once, then three damage-and-mana ticks
	/// 0.2s apart.
	/// </summary>
	[Serializable]
	internal sealed class PhantasmBlastHitGenerator : GenericGenerator<WaitForSeconds>
	{
		internal int targetId;
		internal int skillLv;
		internal Bat self;
		/// <summary>
		/// Stores the target's actor number and the skill level for each fresh enumerator.
		/// </summary>
		public PhantasmBlastHitGenerator(int tID, int sLv, Bat self_)
		{
			targetId = tID;
			skillLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new PhantasmBlastHitGenerator.PhantasmBlastHitEnumerator(targetId, skillLv, self);
		}

		[Serializable]
		internal sealed class PhantasmBlastHitEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;
			internal CharacterControl targetControl;
			/// <summary>
			/// Number of damage ticks done; the entry step resets it and the tick check stops at
			/// three.
			/// </summary>
			internal int tick;
			internal int targetId;
			internal int skillLv;
			internal Bat self;
			public PhantasmBlastHitEnumerator(int tID, int sLv, Bat self_)
			{
				targetId = tID;
				skillLv = sLv;
				self = self_;
			}

			/// <summary>
			/// Both the entry step and each tick step fall through to the shared tick check after
			/// the switch, which either schedules the next tick or finishes.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						{
							// Damage is applied only by the owner and only while the target still
							// exists; the id is 342 plus the level and the amount is talAdjust(10
							// + 20 * level), so level 2 gives id 344 and talAdjust(50).
							if (self.mChar.isMine && target)
								self.mChar.hit(342 + skillLv, target, self.mChar.talAdjust(10 + 20 * skillLv), 1, 0, 0.3f * Vector3.up);
							// The mana drain runs wherever targetControl exists, removing (0.02 +
							// 0.01 * level) of max mana per tick, clamped to 0..mmp and truncated
							// to int; at level 2 with mmp 500 and mp 300 it leaves 280.
							if (targetControl)
								targetControl.mp = (int)Mathf.Clamp(targetControl.mp - (0.02f + (0.01f * skillLv)) * targetControl.mmp, 0f, targetControl.mmp);
							tick++;
							break;
						}
					// Entry: without a target object or its CharacterControl the hit finishes at
					// once, with no effect and no ticks.
					default:
						{
							object found = PhotonClient.ActorNrList[targetId];
							if (!(found is GameObject))
								found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
							target = (GameObject)found;
							if (!target)
							{
								YieldDefault(1);
								return false;
							}
							targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
							if (!targetControl)
							{
								YieldDefault(1);
								return false;
							}
							// The hit effect is loaded once and created through the target's
							// createEffect at the target's position.
							if (!self.phantasmBlastHitEffect)
								self.phantasmBlastHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/phantasmBlast_hit", typeof(GameObject));
							if (self.phantasmBlastHitEffect)
								targetControl.createEffect(self.phantasmBlastHitEffect, target.transform.position, Quaternion.identity);
							else
								Debug.LogError("Cannot find phantasmBlast_hit Effect");
							// phantasmBlastHitSoundTime is shared by every hit, so when mass cast hits several foes
							// at once, the hit sound plays at most once per 0.1s.
							if (!(self.phantasmBlastHitSoundTime >= Time.time))
							{
								self.phantasmBlastHitSoundTime = Time.time + 0.1f;
								if (!self.phantasmBlastHitSound)
									self.phantasmBlastHitSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/phantasmBlast_hit", typeof(AudioClip));
								if (self.phantasmBlastHitSound)
									self.mChar.playAudioAtPoint(self.phantasmBlastHitSound, target.transform.position);
								else
									Debug.LogError("Cannot find phantasmBlast_hitFX audio");
							}
							// Having skill 443 raises the level by one for this hit only, before
							// any tick, so both the damage id and the drain use the raised level.
							if (self.mChar.hasSkill(443))
								skillLv++;
							// Falls through to the tick check with tick 0, so the first tick lands
							// 0.2s after the effect.
							tick = 0;
							break;
						}
				}
				// After the third tick (tick equals 3) the hit marks itself finished.
				if (tick < 3)
					return Yield(2, new WaitForSeconds(0.2f));
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Same cast timing as phantasm blast, but the hit step rolls to charm up to six living
	/// targets.
	/// </summary>
	[Serializable]
	internal sealed class CharmCastGenerator : GenericGenerator<WaitForSeconds>
	{

		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal int skillLv;
		internal Bat self;
		public CharmCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CharmCastGenerator.CharmEnumerator(position, direction, targetId, skillLv, self);
		}

		[Serializable]
		internal sealed class CharmEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;
			internal UnityScript.Lang.Array targets;
			internal int mask;
			/// <summary>
			/// Counts only targets that passed the checks, whereas phantasm blast checks the cap
			/// before anything else.
			/// </summary>
			internal int hitCount;
			internal int massCastLv;
			internal GameObject each;
			internal CharacterControl eachControl;
			/// <summary>
			/// Charm length from Damage.getDebuff with base 12 and the two characters' cha values.
			/// </summary>
			internal int duration;
			internal IEnumerator iterator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLv;
			internal Bat self;
			public CharmEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLv = sLv;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "charm"))
								return false;
							object found = PhotonClient.ActorNrList[targetId];
							if (!(found is GameObject))
								found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
							target = (GameObject)found;
							// Only the owner resolves targets and rolls for charm; remote copies
							// just keep the timing.
							if (target && self.mChar.isMine)
							{
								targets = null;
								mask = 130816 - (1 << ((Component)self).gameObject.layer);
								hitCount = 0;
								massCastLv = self.mChar.getStatusLv("massCast");
								if (massCastLv == 0)
									targets = new UnityScript.Lang.Array(new object[] {
							target
						});
								else
									targets = Damage.FindAreaTarget(target.transform.position, 18f, 12f, mask);
								iterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
								while (iterator.MoveNext())
								{
									object current = iterator.Current;
									if (!(current is GameObject))
										current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
									each = (GameObject)current;
									eachControl = (CharacterControl)each.GetComponent(typeof(CharacterControl));
									UnityScript.Lang.UnityRuntimeServices.Update(iterator, each);
									// Targets with no CharacterControl, or with hp at or below
									// zero, do not count toward the six.
									if (eachControl && eachControl.hp > 0 && hitCount < 6)
									{
										hitCount++;
										// RPC_charm_hit is called directly rather than started as
										// a coroutine, and it is mirrored through ActionEvent.
										self.RPC_charm_hit(self.myTransform.position, self.myTransform.forward, eachControl.ActorNr);
										if (PhotonClient.IsInitialized())
											self.ActionEvent("RPC_charm_hit", self.myTransform.position, self.myTransform.forward, eachControl.ActorNr);
										// Targets that carry a Bat_illusion component are never
										// rolled for; they receive RPC_AddDamage with -84 instead.
										if ((Bat_illusion)each.GetComponent(typeof(Bat_illusion)))
											eachControl.RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, self.mChar.ActorNr);
										else if (UnityEngine.Random.Range(0, 100) < self.mChar.lckAdjust(skillLv * 20 + 10))
										{
											// Reached when Random.Range(0, 100) is below
											// lckAdjust(20 * level + 10), which is lckAdjust(50)
											// at level 2; a failed roll sends RPC_AddDamage with
											// -83 instead.
											duration = Damage.getDebuff(12f, self.mChar.cha, eachControl.cha);
											// The status carries the level, the debuff length, the
											// caster's original layer and its actor number.
											eachControl.RPC_AddStatus("charm", skillLv, duration, self.mChar.mOriginalLayer, self.mChar.ActorNr);
										}
										else
											eachControl.RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, self.mChar.ActorNr);
									}
								}
							}
							return Yield(3, new WaitForSeconds(0.4f));
						}
					case 3:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "charm"))
								return false;
							// Ends the wind-up drift, as in phantasm blast.
							self.mChar.moveSpeed = 0f;
							return Yield(4, new WaitForSeconds(0.4f));
						}
					case 4:
						{
							if (self.mChar.actionState == "attack" && self.mChar.myCommand == "charm")
							{
								self.mChar.actionState = "standby";
								self.mChar.actionTime = Time.time;
								self.mChar.myCommand = "none";
								self.mChar.nPosition = self.myTransform.position;
								YieldDefault(1);
							}
							return false;
						}
					default:
						{
							// Entry works like phantasm blast's but renames the command to
							// 'charm'.
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "cast"))
								return false;
							self.mChar.actionState = "attack";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "charm";
							self.PlayAnimation("cast3", 0.2f);
							((Component)self).animation.wrapMode = WrapMode.Once;
							self.myTransform.position = position;
							self.myTransform.LookAt(position + Math.vFlat(direction));
							self.mChar.vMovement = self.myTransform.forward;
							self.mChar.moveSpeed = -0.5f;
							// Same voice rules as phantasm blast, using the charm clips.
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
								if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
									if (UnityEngine.Random.Range(0, 2) == 0)
									{
										if (!self.charmVoice1)
											self.charmVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/charm1", typeof(AudioClip));
										if (self.charmVoice1)
											((Component)self).audio.PlayOneShot(self.charmVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find charm1 voice");
									}
									else
									{
										if (!self.charmVoice2)
											self.charmVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/charm2", typeof(AudioClip));
										if (self.charmVoice2)
											((Component)self).audio.PlayOneShot(self.charmVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find charm2 voice");
									}
							UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
							return Yield(2, new WaitForSeconds(0.4f));
						}
				}
			}
		}
	}

	/// <summary>
	/// Channelled cast: after the wind-up it checks the target and applies mindControl, then holds
	/// on every later step until control breaks or the action changes.
	/// </summary>
	[Serializable]
	internal sealed class MindControlCastGenerator : GenericGenerator<object>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal int skillLv;
		internal Bat self;
		public MindControlCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLv = sLv;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new MindControlCastGenerator.MindControlEnumerator(position, direction, targetId, skillLv, self);
		}

		[Serializable]
		internal sealed class MindControlEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal GameObject target;
			internal CharacterControl targetControl;
			internal int duration;
			internal string targetType;
			internal PlayerCameraControl cameraControl;
			/// <summary>
			/// Recomputed on each hold pass; on the owner, false ends the channel.
			/// </summary>
			internal bool keepControl;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLv;
			internal Bat self;
			public MindControlEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLv = sLv;
				self = self_;
			}

			/// <summary>
			/// Steps 3 and 4 break out of the switch into the hold check below, which keeps
			/// re-entering at state 4.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "mindControl"))
								return false;
							// Stops the wind-up drift before the target checks.
							self.mChar.moveSpeed = 0f;
							object found = PhotonClient.ActorNrList[targetId];
							if (!(found is GameObject))
								found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
							target = (GameObject)found;
							targetControl = null;
							if (target)
							{
								targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								if (targetControl)
								{
									// Control length uses getDebuff with base 3 * level + 6 (12 at
									// level 2), together with the two cha values.
									duration = Damage.getDebuff(skillLv * 3 + 6, self.mChar.cha, targetControl.cha);
									// Summons, transformed characters and dead targets are refused
									// with a message sent to the main camera.
									if (!targetControl.isSummon && !targetControl.isTransform)
										if (targetControl.hp <= 0)
											((Component)Camera.main).SendMessage("newGameMessage", "Cannot control dead target");
										else
										{
											targetType = targetControl.Type;
											// These six types are always refused.
											if (targetType != "Bat" && targetType != "SmashBall" && targetType != "LightPanther" && targetType != "LightLeopard" && targetType != "LightGolem" && targetType != "SkyBug")
											{
												// The eleven listed types need the caster's level to
												// be at least the target's; any other type needs the
												// target's level to be at most 15 * level + 20,
												// which is 50 at level 2.
												if (targetType != "Wolf" && targetType != "Bison" && targetType != "Panda" && targetType != "Whale" && targetType != "Cat" && targetType != "Chameleon" && targetType != "Rabbit" && targetType != "Mole" && targetType != "Monkey" && targetType != "Penguin" && targetType != "Sheep")
												{
													// Refusal messages are sent on any client that
													// reaches this step, but only the owner sends the
													// status, with PlayerData.UID and the caster's actor
													// number.
													if (targetControl.Lv > 15 * skillLv + 20)
														((Component)Camera.main).SendMessage("newGameMessage", "Target's level is too high");
													else if (self.mChar.isMine)
														targetControl.RPC_AddStatus("mindControl", skillLv, duration, PlayerData.UID, self.mChar.ActorNr);
												}
												else if (self.mChar.Lv < targetControl.Lv)
													((Component)Camera.main).SendMessage("newGameMessage", "Target's level is too high");
												else if (self.mChar.isMine)
													targetControl.RPC_AddStatus("mindControl", skillLv, duration, PlayerData.UID, self.mChar.ActorNr);
											}
											else
												((Component)Camera.main).SendMessage("newGameMessage", "Cannot control that target");
										}
									else
										((Component)Camera.main).SendMessage("newGameMessage", "Cannot control that target");
								}
							}
							// Step 3 runs 0.1s later and reads hasStatus to decide whether to lock
							// the camera.
							return Yield(3, new WaitForSeconds(0.1f));
						}
					case 3:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "mindControl"))
								return false;
							// The channel loops until the hold ends. Each follower in
							// firstIllusion/19 also channels and gets its own ring.
							self.PlayAnimation("channel", 0.2f);
							((Component)self).animation.wrapMode = WrapMode.Loop;
							if (target)
								self.createMindControlRing(((Component)self).gameObject, target);
							if (self.firstIllusion)
							{
								self.firstIllusion.SendMessage("channel", target);
								self.createMindControlRing(self.firstIllusion, target);
							}
							if (self.secondIllusion)
							{
								self.secondIllusion.SendMessage("channel", target);
								self.createMindControlRing(self.secondIllusion, target);
							}
							// The camera lock and mindControlTarget are set only for the local
							// player's own Bat, and only once the target shows the mindControl
							// status; the cleanup below undoes both.
							cameraControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
							if (cameraControl && ((Component)self).gameObject == Game.mPlayer && targetControl && targetControl.hasStatus("mindControl"))
							{
								cameraControl.lockedTarget = target;
								cameraControl.isLocked = true;
								self.mindControlTarget = target;
							}
							break;
						}
					// Each hold pass resumes here and goes straight to the hold check.
					case 4:
						break;
					// Entry works like the other casts but renames the command to 'mindControl';
					// the wind-up lasts 0.4s.
					default:
						{
							if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "cast"))
								return false;
							self.mChar.actionState = "attack";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "mindControl";
							self.PlayAnimation("cast3", 0.2f);
							((Component)self).animation.wrapMode = WrapMode.Once;
							self.myTransform.position = position;
							self.myTransform.LookAt(position + Math.vFlat(direction));
							self.mChar.vMovement = self.myTransform.forward;
							self.mChar.moveSpeed = -0.5f;
							if (PlayerPrefs.GetInt("pvoice", 1) != 0)
								if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
									if (UnityEngine.Random.Range(0, 2) == 0)
									{
										if (!self.mindControlVoice1)
											self.mindControlVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/mindControl1", typeof(AudioClip));
										if (self.mindControlVoice1)
											((Component)self).audio.PlayOneShot(self.mindControlVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find mindControl1 voice");
									}
									else
									{
										if (!self.mindControlVoice2)
											self.mindControlVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/mindControl2", typeof(AudioClip));
										if (self.mindControlVoice2)
											((Component)self).audio.PlayOneShot(self.mindControlVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
										else
											Debug.LogError("Cannot find mindControl2 voice");
									}
							UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
							return Yield(2, new WaitForSeconds(0.4f));
						}
				}

				// Control holds while the target exists, is not 'ko' or 'dead', still has
				// mindControl and stays within 40 units on the flat plane (squared 1600); targets
				// 30 by 30 apart give 1800 and break it.
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "mindControl")
				{
					keepControl = true;
					if (!targetControl)
						keepControl = false;
					else if (targetControl.actionState != "ko" && targetControl.actionState != "dead")
					{
						if (!targetControl.hasStatus("mindControl"))
							keepControl = false;
						else if (!(Math.vFlat(target.transform.position - self.myTransform.position).sqrMagnitude <= 1600f))
						{
							((Component)Camera.main).SendMessage("newGameMessage", "Target too far to controlled");
							keepControl = false;
						}
					}
					else
						keepControl = false;
					// On the owner a break sends RPC_mindControl0 locally and through ActionEvent,
					// then ends the coroutine at once; on other clients the loop goes on until the
					// command changes.
					if (self.mChar.isMine && !keepControl)
					{
						self.RPC_mindControl0(self.myTransform.position, self.myTransform.forward, targetId);
						if (PhotonClient.IsInitialized())
							self.ActionEvent("RPC_mindControl0", self.myTransform.position, self.myTransform.forward, targetId);
						return false;
					}
					// Keeps facing the target on the horizontal plane by aiming at its flattened
					// position raised to the caster's own height.
					self.myTransform.LookAt(Math.vFlat(target.transform.position) + Vector3.up * ((Component)self).transform.position.y);
					// Re-enters at state 4 on the next step.
					return Yield(4, typeof(WaitForFixedUpdate));
				}
				// Reached once the command is no longer mindControl: removes the status, stops
				// both illusions' channels and releases the camera if this is the local player's
				// Bat.
				if (targetControl)
					targetControl.removeStatus("mindControl");
				if (self.firstIllusion)
					self.firstIllusion.SendMessage("channel0");
				if (self.secondIllusion)
					self.secondIllusion.SendMessage("channel0");
				if (cameraControl && ((Component)self).gameObject == Game.mPlayer)
				{
					cameraControl.lockedTarget = null;
					cameraControl.isLocked = false;
					self.mindControlTarget = null;
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class MimicCastGenerator : GenericGenerator<WaitForSeconds>
	{

		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal int skillLv;
		internal Bat self;
		public MimicCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLv = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MimicCastGenerator.TargetCastEnumerator(position, direction, targetId, skillLv, self);
		}

		[Serializable]
		internal sealed partial class TargetCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;
			internal CharacterControl targetControl;
			internal string targetType;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLv;
			internal Bat self;
			public TargetCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLv = sLv;
				self = self_;
			}

			// Mimic cast: after the wind-up the owner copies the target; every client builds the
			// copy through RPC_mimic_create, with this character's actor number as onActionEvent does.
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// If the cast was interrupted during the 0.4s wind-up, the coroutine ends
					// without resetting the character.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "mimic")
						return false;
					if (self.mChar.isMine)
					{
						// The target is cleared first, so a targetId of 0 or a lookup that is not
						// a GameObject skips the copy.
						target = null;
						if (targetId != 0)
							target = PhotonClient.ActorNrList[targetId] as GameObject;
						if (target)
							targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						// The copy is made only for a target that has a CharacterControl and hp
						// above zero.
						if (targetControl && targetControl.hp > 0)
						{
							// Starts RPC_mimic_create locally with the caster's own actor number;
							// other clients get it through ActionEvent.
							self.StartCoroutine_Auto(self.RPC_mimic_create(self.myTransform.position, self.myTransform.forward, targetId, self.mChar.ActorNr));
							if (PhotonClient.IsInitialized())
								self.ActionEvent("RPC_mimic_create", self.myTransform.position, self.myTransform.forward, targetId);
						}
					}
					// Recovery lasts 0.6s, longer than the 0.4s steps of the other casts.
					return Yield(3, new WaitForSeconds(0.6f));
				case 3:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "mimic")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.myTransform.position;
					}
					// This last step marks the enumerator finished even when the cast was
					// interrupted.
					YieldDefault(1);
					return false;
				default:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
						return false;
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "mimic";
					self.PlayAnimation("cast3", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.mChar.vMovement = self.myTransform.forward;
					// Mimic holds still during its wind-up (moveSpeed 0) and plays no voice line.
					self.mChar.moveSpeed = 0f;
					UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
					return Yield(2, new WaitForSeconds(0.4f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class MimicCreateGenerator : GenericGenerator<Type>
	{

		internal Vector3 targetPosition;
		internal int targetId;
		internal int netId;
		internal Bat self;
		/// <summary>
		/// The position and both actor numbers are passed unchanged to mimicCopy when the
		/// enumerator is built.
		/// </summary>
		public MimicCreateGenerator(Vector3 tPos, int tID, int nID, Bat self_)
		{
			targetPosition = tPos;
			targetId = tID;
			netId = nID;
			self = self_;
		}

		public override IEnumerator<Type> GetEnumerator()
		{
			return new MimicCreateGenerator.MimicCreateEnumerator(targetPosition, targetId, netId, self);
		}

		// The copy itself is made by mimicCopy (Bat.MimicShameStalker); each of its frames is yielded from here.
		[Serializable]
		internal sealed class MimicCreateEnumerator : GenericGeneratorEnumerator<Type>, IEnumerator
		{
			internal IEnumerator body;

			public MimicCreateEnumerator(Vector3 tPos, int tID, int nID, Bat self_)
			{
				// The mimicCopy sequence is obtained when each enumerator is built, so every
				// GetEnumerator call gets its own copy sequence.
				body = self_.mimicCopy(tPos, tID, nID);
			}

			/// <summary>
			/// Advances mimicCopy one step per call and yields the default value while it has
			/// steps; once it ends, state 1 makes later calls return false straight away.
			/// </summary>
			public override bool MoveNext()
			{
				if (_state == 1)
					return false;
				if (body.MoveNext())
					return YieldDefault(2);
				YieldDefault(1);
				return false;
			}
		}

	}

}
