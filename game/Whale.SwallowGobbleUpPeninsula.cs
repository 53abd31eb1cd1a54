/*
 * Runs the Whale hero's Swallow, Gobble Up and Peninsula Impale skills as timed state machines,
 * plus a thin wrapper that steps Peninsula Round. Each MoveNext runs one block and yields a
 * WaitForSeconds before the next block. On entry every skill sets mChar.actionState to "attack"
 * and myCommand to its own name. Most later states re-check those two strings, so another action
 * that overwrites them cancels the rest. Swallow stores its victim in mSwallowObject and
 * mSwallowTimer, and Gobble Up later reads, releases and clears them. Damage, status and force
 * calls run only under mChar.isMine, while animation, sound and effects run on every copy.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Whale : MonoBehaviour
{
	internal sealed partial class SwallowRoutine : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class SwallowEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Advances the swallow by one step per resume: _state picks the block, and each Yield
			/// call records the next state and the wait to hand back. States 2 and 3 break out of
			/// the switch into the shared pull-and-check code below, while the setup, state 4 and
			/// state 1 return directly.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// Runs on the first resume: claims the action slot, snaps the whale to the passed
				// position and heading, starts the one-shot animation and stops movement.
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "swallow";
					// The 90 is a base value that is passed through agiAdjust before it becomes
					// the timeout.
					self.mChar.addTimeOut("swallow", self.mChar.agiAdjust(90f));
					self.transform.position = position;
					self.transform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("swallow", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					// Voice lines play only when the pvoice preference is nonzero (default 1) and
					// the whale is either the local player's or, in game types above 4, on the
					// local team; for example a whale with mOriginalLayer 8 counts as team 1.
					// Teammates hear it at 0.75 volume, the owner at 1.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						// Random.Range with int bounds excludes the upper bound, so this picks 0
						// or 1 with equal odds between the two clips. Each clip is loaded on first
						// use and cached on the Whale.
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!self.swallow1Voice)
							{
								self.swallow1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/swallow1", typeof(AudioClip));
							}
							if ((bool)self.swallow1Voice)
							{
								self.audio.PlayOneShot(self.swallow1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find swallow1 voice");
							}
						}
						else
						{
							if (!self.swallow2Voice)
							{
								self.swallow2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/swallow2", typeof(AudioClip));
							}
							if ((bool)self.swallow2Voice)
							{
								self.audio.PlayOneShot(self.swallow2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find swallow2 voice");
							}
						}
					}
					// The ring effect is loaded once, cached, and created through
					// mChar.createEffect on every client; if it is missing, only a log line is
					// written and the skill goes on.
					if (!self.swallowRingEffect)
					{
						self.swallowRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/swallow_ring", typeof(GameObject));
					}
					if ((bool)self.swallowRingEffect)
					{
						self.mChar.createEffect(self.swallowRingEffect, self.transform.position, self.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find swallow_ring effect");
					}
					// The first pull tick comes 1 s later in state 2.
					return Yield(2, new WaitForSeconds(1f));
				// State 1 marks the routine as finished; any resume after that ends it.
				case 1:
					return false;
				case 2:
					// If another action replaced the attack or the command, the pull is abandoned
					// here with no further cleanup.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "swallow")
					{
						return false;
					}
					if (!self.swallowSound)
					{
						self.swallowSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/swallow", typeof(AudioClip));
					}
					if ((bool)self.swallowSound)
					{
						self.audio.PlayOneShot(self.swallowSound);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find swallow_fx sound");
					}
					// pulledControl starts null and is filled only by the pull code below, so the
					// swallow check needs at least one pull tick that found a CharacterControl.
					pulledTarget = (GameObject)PhotonClient.ActorNrList[targetId];
					pulledControl = null;
					pullTicks = 0;
					break;
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "swallow")
					{
						return false;
					}
					// Each pass re-checks the attack and command before counting, so interrupting
					// the whale stops the pull midway.
					pullTicks++;
					break;
				case 4:
					if (!(self.mChar.actionState != "attack") && !(self.mChar.myCommand != "swallow"))
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.transform.position;
						YieldDefault(1);
					}
					return false;
				}
				// The pull loop runs from state 2 through state 3, which adds one to pullTicks every
				// 0.1 s, so after about nine ticks (roughly 0.9 s) the swallow check fires once
				// and the routine moves on to the closing state 4.
				if (pullTicks >= 9)
				{
					// The swallow resolves only for the owning client, with skill 233, and only
					// while both the pulled object and its CharacterControl still exist; otherwise
					// the routine just waits out the closing second.
					if (self.mChar.isMine && self.mChar.hasSkill(233) && (bool)pulledTarget && (bool)pulledControl)
					{
						// The mask keeps only the pulled object's layer bit: layer 9 gives 1 << 9
						// = 512.
						pulledLayerMask = 1 << pulledTarget.layer;
						// Because the rectangle searches only that layer, a non-player pulled
						// object must be inside this box in front of the whale to be swallowed. A
						// Player-tagged one is appended and passes whatever its distance.
						targets = Damage.FindRecTarget(self.transform.position, self.transform.forward, 1f, 1f, 2f, 3f, pulledLayerMask);
						if (pulledTarget.CompareTag("Player"))
						{
							targets.Add(pulledTarget);
						}
						targetEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnum.MoveNext())
						{
							target = (GameObject)targetEnum.Current;
							if (target != pulledTarget)
							{
								continue;
							}
							// Only the pulled object (pulledTarget) is considered. Other bodies in the
							// rectangle are skipped by the check above, so at most one victim is
							// swallowed.
							if (pulledControl.recieveForce && !(Bat_illusion)pulledTarget.GetComponent(typeof(Bat_illusion)))
							{
								// Non-player targets at least as tall as the whale's collider are
								// refused with the -83 code; players skip this size test.
								if (!pulledTarget.CompareTag("Player") && self.gameObject.collider.bounds.size.y <= pulledTarget.collider.bounds.size.y)
								{
									pulledControl.RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, self.mChar.ActorNr);
									continue;
								}
								// The hit is applied locally, and the same name and arguments are
								// handed to ActionEvent.
								self.RPC_swallow_hit(target.transform.position, self.transform.forward, pulledControl.ActorNr);
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, target);
								self.ActionEvent("RPC_swallow_hit", target.transform.position, self.transform.forward, pulledControl.ActorNr);
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, target);
								// The base debuff length is 12, or 15 with skill 432, and it is
								// passed to Damage.getDebuff with both characters' cha values.
								swallowDuration = Damage.getDebuff(12 + ((!self.mChar.hasSkill(432)) ? 0 : 3), self.mChar.cha, pulledControl.cha);
								pulledControl.RPC_AddStatus("swallow", skillLevel, swallowDuration, 0, self.mChar.ActorNr);
								// The whale takes the gobble status and holds the victim only if
								// the swallow status actually stuck on the target. The gobble
								// value is half the victim's weight rounded up, so weight 5 gives
								// 3.
								if (pulledControl.hasStatus("swallow"))
								{
									self.mChar.RPC_AddStatus("gobble", skillLevel, swallowDuration, Mathf.CeilToInt(0.5f * pulledControl.weight), pulledControl.ActorNr);
									self.mSwallowObject = pulledTarget;
									// mSwallowTimer is an absolute time: at Time.time 100 with a
									// duration of 4 it becomes 104.
									self.mSwallowTimer = Time.time + swallowDuration;
								}
							}
							else
							{
								// Targets that ignore forces, or that carry a Bat_illusion
								// component, get the -84 code instead of being swallowed.
								pulledControl.RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, self.mChar.ActorNr);
							}
						}
					}
					// After the check, state 4 runs 1 s later to release the action.
					return Yield(4, new WaitForSeconds(1f));
				}
				if ((bool)pulledTarget)
				{
					// The CharacterControl is fetched again every tick, so the swallow check uses
					// the one from the latest pull.
					pulledControl = (CharacterControl)pulledTarget.GetComponent(typeof(CharacterControl));
					if (self.mChar.isMine)
					{
						// The offset points from the target to one unit in front of the whale.
						// Example: an offset of length 4 with skillLevel 2 and skill 432 becomes a
						// vector of length 3 toward the mouth.
						pullForce = self.transform.position + self.transform.forward - pulledTarget.transform.position;
						// Within 1 unit of the spot in front of the mouth, the raw offset is kept
						// so the pull doesn't overshoot. Farther out, it is normalised and scaled
						// by skillLevel, plus 1 with skill 432.
						if (!(pullForce.magnitude <= 1f))
						{
							pullForce = (skillLevel + ((!self.mChar.hasSkill(432)) ? 0 : 1)) * pullForce.normalized;
						}
						// SmashBall objects are pulled at a fifth of the force, so a length-3 pull
						// becomes 0.6.
						if (pulledControl.Type == "SmashBall")
						{
							pullForce *= 0.2f;
						}
						// The pull is sent as damage code 230 plus skillLevel, carrying the force
						// vector.
						pulledControl.RPC_AddDamage(230 + skillLevel, -1, 0, 0, pullForce, self.mChar.ActorNr);
					}
				}
				// Every pull tick, including the first one from state 2, schedules the next in
				// state 3 after 0.1 s.
				return Yield(3, new WaitForSeconds(0.1f));
			}
		}
	}

	/// <summary>
	/// Holds the position, direction and Whale for a Gobble Up cast and hands them to a fresh
	/// GobbleUpEnumerator on each GetEnumerator call, so every enumeration starts from the setup
	/// step.
	/// </summary>
	[Serializable]
	internal sealed class GobbleUpRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal Whale self;

		public GobbleUpRoutine(Vector3 mPos, Vector3 tDir, Whale self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Whale.GobbleUpRoutine.GobbleUpEnumerator(this.mPos, this.tDir, this.self);
		}

		[Serializable]
		internal sealed class GobbleUpEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Keeps its own reference to the held object, because state 2 clears
			/// self.mSwallowObject on the owner and state 3 still needs the object's position.
			/// </summary>
			internal GameObject swallowed;

			internal CharacterControl swallowedChar;

			internal Component[] renderers;

			internal Renderer swallowedRenderer;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal GameObject target;

			internal IEnumerator targetEnum;

			internal int index;

			internal Component[] rendererArray;

			internal int rendererCount;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal Whale self;

			public GobbleUpEnumerator(Vector3 mPos, Vector3 tDir, Whale self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				self = self_;
			}

			/// <summary>
			/// Releases the victim in timed steps: setup then a 0.5 s wait, the release then 0.1 s,
			/// the area blast then 0.3 s, and finally the return to standby.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "gobbleUp";
					// The base timeout here is 60, passed through agiAdjust as in the other
					// skills.
					self.mChar.addTimeOut("gobbleUp", self.mChar.agiAdjust(60f));
					self.transform.position = mPos;
					self.transform.LookAt(mPos + Math.vFlat(tDir));
					self.PlayAnimation("gobble", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						if (!self.gobbleUpVoice)
						{
							self.gobbleUpVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/gobbleUp", typeof(AudioClip));
						}
						if ((bool)self.gobbleUpVoice)
						{
							self.audio.PlayOneShot(self.gobbleUpVoice, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find gobbleUp1 voice");
						}
					}
					if (!self.gobbleUpRingEffect)
					{
						self.gobbleUpRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/gobbleUp_ring", typeof(GameObject));
					}
					if ((bool)self.gobbleUpRingEffect)
					{
						self.mChar.createEffect(self.gobbleUpRingEffect, self.transform.position, self.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find gobbleUp_ring effect");
					}
					return Yield(2, new WaitForSeconds(0.5f));
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "gobbleUp")
					{
						return false;
					}
					// Only a Swallow that took hold leaves mSwallowObject set; with none, states 2
					// and 3 only wait, and the cast still ends in state 4.
					swallowed = self.mSwallowObject;
					if ((bool)swallowed)
					{
						swallowedChar = (CharacterControl)swallowed.GetComponent(typeof(CharacterControl));
						if ((bool)swallowedChar)
						{
							// Every Renderer under the held object is switched on, on every
							// client, not only the owner.
							renderers = self.mSwallowObject.GetComponentsInChildren(typeof(Renderer));
							index = 0;
							rendererArray = renderers;
							rendererCount = rendererArray.Length;
							for (; index < rendererCount; index++)
							{
								((Renderer)rendererArray[index]).enabled = true;
							}
							if (self.mChar.isMine)
							{
								self.mChar.RPC_RemoveStatus("gobble");
								swallowedChar.RPC_RemoveStatus("swallow");
								// The owner removes both statuses and throws the victim with code
								// 233 and a force of 10 along the whale's facing.
								swallowedChar.RPC_AddDamage(233, -1, 0, 0, 10f * self.transform.forward, self.mChar.ActorNr);
								// After this clear, a second Gobble Up finds nothing to release.
								self.mSwallowObject = null;
								self.mSwallowTimer = 0f;
							}
						}
					}
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					// State 3 does not re-check the command, so the blast still happens if the
					// action was replaced during the 0.1 s wait.
					if (self.mChar.isMine && (bool)swallowed)
					{
						// Subtracts the bit for the whale's own layer from the fixed mask before
						// the search.
						layerMask = 130816 - (1 << self.gameObject.layer);
						// The blast is centred on the released victim, not on the whale.
						targets = Damage.FindAreaTarget(swallowed.transform.position, 3f, 3f, layerMask);
						targetEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnum.MoveNext())
						{
							target = (GameObject)targetEnum.Current;
							// Each target takes skill 233 damage of talAdjust(30) with value 15
							// and a push of 0.5 along the line from the victim to that target, so
							// nearby bodies are knocked outward.
							self.mChar.hit(233, target, self.mChar.talAdjust(30), 15, 0, 0.5f * (target.transform.position - swallowed.transform.position).normalized);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, target);
						}
						// This hit effect fires once, whether or not the area search found anyone.
						self.RPC_gobbleUp_hit(swallowed.transform.position, self.transform.forward, 0);
						self.ActionEvent("RPC_gobbleUp_hit", swallowed.transform.position, self.transform.forward, 0);
					}
					return Yield(4, new WaitForSeconds(0.3f));
				case 4:
					// Standby is restored only if this is still the current gobbleUp action; a
					// later action that already replaced the strings is left alone.
					if (!(self.mChar.actionState != "attack") && !(self.mChar.myCommand != "gobbleUp"))
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.transform.position;
						// YieldDefault sets the finished state 1, and returning false ends the
						// enumeration in both branches.
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Holds the Peninsula Impale inputs (position, direction, an optional target actor number tID
	/// and the level sLv) and builds a new enumerator from them on each GetEnumerator call.
	/// </summary>
	[Serializable]
	internal sealed class PeninsulaImpaleRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal int sLv;

		internal Whale self;

		public PeninsulaImpaleRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Whale self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Whale.PeninsulaImpaleRoutine.PeninsulaImpaleEnumerator(this.mPos, this.tDir, this.tID, this.sLv, this.self);
		}

		[Serializable]
		internal sealed class PeninsulaImpaleEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal Vector3 hitPos;

			internal Vector3 hitDir;

			internal GameObject lockTarget;

			/// <summary>
			/// Counts lunge rounds; the skill ends once step reaches 2 + sLv * 4.
			/// </summary>
			internal int step;

			/// <summary>
			/// Records whether any target was punctured in the current round, for the camera
			/// feedback.
			/// </summary>
			internal bool punctured;

			internal GameObject punctureTarget;

			internal CharacterControl punctureChar;

			internal IEnumerator punctureEnum;

			internal CameraEffect cameraEffect;

			internal GameObject target;

			internal IEnumerator targetEnum;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal int sLv;

			internal Whale self;

			public PeninsulaImpaleEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Whale self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				self = self_;
			}

			/// <summary>
			/// State 2 prepares and falls into the shared tail, which spawns the lunge effect and
			/// waits 0.2 s for state 3. State 3 searches and hits, then waits 0.1 s for state 4,
			/// which counts a round and loops back through the tail. With sLv 1 the limit is 6, so
			/// six hit rounds run, about 0.8 + 6 × 0.3 = 2.6 s in all.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "peninsulaImpale";
					// The base timeout drops by 30 per getKnightOfTheDeepLv level before
					// agiAdjust: level 1 gives 60, level 2 gives 30, level 3 gives 0.
					self.mChar.addTimeOut("peninsulaImpale", self.mChar.agiAdjust(90 - 30 * self.getKnightOfTheDeepLv()));
					self.transform.position = mPos;
					self.transform.LookAt(mPos + Math.vFlat(tDir));
					self.PlayAnimation("peninsulaImpale", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!self.peninsulaImpale1Voice)
							{
								self.peninsulaImpale1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/peninsulaImpale1", typeof(AudioClip));
							}
							if ((bool)self.peninsulaImpale1Voice)
							{
								self.audio.PlayOneShot(self.peninsulaImpale1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find peninsulaImpale1 voice");
							}
						}
						else
						{
							if (!self.peninsulaImpale2Voice)
							{
								self.peninsulaImpale2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/peninsulaImpale2", typeof(AudioClip));
							}
							if ((bool)self.peninsulaImpale2Voice)
							{
								self.audio.PlayOneShot(self.peninsulaImpale2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find peninsulaImpale2 voice");
							}
						}
					}
					if (!self.peninsulaImpaleRingEffect)
					{
						self.peninsulaImpaleRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/peninsulaImpale_ring", typeof(GameObject));
					}
					if ((bool)self.peninsulaImpaleRingEffect)
					{
						self.mChar.createEffect(self.peninsulaImpaleRingEffect, self.transform.position, self.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find peninsulaImpale_ring effect");
					}
					return Yield(2, new WaitForSeconds(0.8f));
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "peninsulaImpale")
					{
						return false;
					}
					// The whale starts the lunge at speed 3; each hit round sets the speed to 2,
					// and the finish sets it to 0.
					self.mChar.moveSpeed = 3f;
					layerMask = 130816 - (1 << self.gameObject.layer);
					targets = null;
					hitPos = default(Vector3);
					hitDir = default(Vector3);
					lockTarget = null;
					// A lock target is used only with skill 442 and a nonzero tID, and it is
					// resolved through PhotonClient.ActorNrList.
					if (tID != 0 && self.mChar.hasSkill(442))
					{
						lockTarget = (GameObject)PhotonClient.ActorNrList[tID];
					}
					step = 0;
					break;
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "peninsulaImpale")
					{
						return false;
					}
					self.mChar.moveSpeed = 2f;
					if (self.mChar.isMine)
					{
						// Skill 442 widens and lengthens the search box, from 1, 1, 6 to 1.5, 1.5,
						// 12.
						targets = ((!self.mChar.hasSkill(442)) ? Damage.FindRecTarget(self.transform.position, self.transform.forward, 1f, 1f, 6f, 3f, layerMask) : Damage.FindRecTarget(self.transform.position, self.transform.forward, 1.5f, 1.5f, 12f, 3f, layerMask));
						// With wall puncture, each found target that has a CharacterControl takes
						// effect damage 251 and a puncture status at getWallPunctureLv instead of
						// a normal hit; targets without one are skipped.
						if (self.getWallPuncture())
						{
							punctured = false;
							punctureEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (punctureEnum.MoveNext())
							{
								punctureTarget = (GameObject)punctureEnum.Current;
								punctureChar = (CharacterControl)punctureTarget.GetComponent(typeof(CharacterControl));
								UnityScript.Lang.UnityRuntimeServices.Update(punctureEnum, punctureTarget);
								if (!punctureChar)
								{
									continue;
								}
								// Damage is half the whale's atk plus talAdjust of sLv × 5 + 5,
								// with 10 more under skill 442: at sLv 2 that is talAdjust(15), or
								// talAdjust(25).
								punctureChar.RPC_AddEffectDamage(251, (int)(0.5f * self.mChar.atk + self.mChar.talAdjust(sLv * 5 + 5 + ((!self.mChar.hasSkill(442)) ? 0 : 10))), 0, 0, Vector3.zero, self.mChar.ActorNr);
								punctureChar.RPC_AddStatus("puncture", self.getWallPunctureLv(), 1, 0, self.mChar.ActorNr);
								// The effect position is the flattened collider centre plus a
								// height one unit above the whale's own y.
								hitPos = Math.vFlat(punctureTarget.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
								UnityScript.Lang.UnityRuntimeServices.Update(punctureEnum, punctureTarget);
								hitDir = Math.vFlat(punctureTarget.transform.position - self.transform.position);
								UnityScript.Lang.UnityRuntimeServices.Update(punctureEnum, punctureTarget);
								self.RPC_wallPuncture_hit(hitPos, hitDir, 0);
								self.ActionEvent("RPC_wallPuncture_hit", hitPos, hitDir, 0);
								punctured = true;
							}
							// The camera message and motion blur are shown only for the local
							// player's own whale, and only in rounds where at least one target was
							// punctured.
							if (punctured && self.gameObject == Game.mPlayer)
							{
								UnityEngine.Camera.main.SendMessage("newGameMessage", "WallPuncture");
								cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
								cameraEffect.AddMotionBlur(5f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.1f));
							}
						}
						else
						{
							targetEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnum.MoveNext())
							{
								target = (GameObject)targetEnum.Current;
								hitDir = Math.vFlat(target.transform.position - self.transform.position).normalized;
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, target);
								// Only a nonzero return from hit plays the effect and adds one sp,
								// so three nonzero results in a round add 3 sp.
								if (self.mChar.hit(240 + sLv, target, (int)(0.5f * self.mChar.atk + self.mChar.talAdjust(sLv * 5 + 5 + ((!self.mChar.hasSkill(442)) ? 0 : 10))), 1, 0, 0.35f * hitDir) != 0)
								{
									hitPos = Math.vFlat(target.collider.bounds.center) + new Vector3(0f, self.transform.position.y + 1f, 0f);
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnum, target);
									self.RPC_nAttack_hit(hitPos, self.transform.forward, 0);
									self.ActionEvent("RPC_nAttack_hit", hitPos, self.transform.forward, 0);
									self.mChar.sp++;
								}
							}
						}
					}
					// Normally step is still below the limit here, so the round waits 0.1 s and
					// state 4 counts it.
					if (step < 2 + sLv * 4)
					{
						return Yield(4, new WaitForSeconds(0.1f));
					}
					// If step has already reached the limit, it is counted here and control falls
					// to the finish check.
					step++;
					break;
				case 4:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "peninsulaImpale")
					{
						return false;
					}
					step++;
					break;
				}
				// The finish test runs after states 2, 3 and 4; because state 2 sets step to 0, it
				// can end the skill there only when 2 + sLv * 4 is 0 or less.
				if (step >= 2 + sLv * 4)
				{
					self.mChar.moveSpeed = 0f;
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "peninsulaImpale")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						// Non-owners copy the final transform into nPosition, oPosition and
						// nDirection, so their stored network position and facing match where the
						// lunge stopped.
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.transform.position;
							self.mChar.oPosition = self.transform.position;
							self.mChar.nDirection = self.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				// Each round spawns an effect: asunderImpale with skill 442, otherwise the plain
				// peninsulaImpale one. Both are loaded once and cached on the Whale.
				if (self.mChar.hasSkill(442))
				{
					if (!self.asunderImpaleEffect)
					{
						self.asunderImpaleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/asunderImpale", typeof(GameObject));
					}
					if ((bool)self.asunderImpaleEffect)
					{
						UnityEngine.Object.Instantiate(self.asunderImpaleEffect, self.transform.position, self.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find asunderImpale effect");
					}
					if ((bool)lockTarget && lockTarget != self.gameObject)
					{
						// With a live lock target that is not the whale itself, the whale turns
						// toward it at its own height each round and moves along the new facing,
						// so the lunge can curve after the target.
						self.transform.LookAt(Math.cFlat(lockTarget.transform.position, self.transform.position.y));
						self.mChar.vMovement = self.transform.forward;
					}
				}
				else
				{
					if (!self.peninsulaImpaleEffect)
					{
						self.peninsulaImpaleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/peninsulaImpale", typeof(GameObject));
					}
					if ((bool)self.peninsulaImpaleEffect)
					{
						UnityEngine.Object.Instantiate(self.peninsulaImpaleEffect, self.transform.position, self.transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("Cannot find peninsulaImpale effect");
					}
				}
				// The next hit round runs in state 3 after 0.2 s.
				return Yield(3, new WaitForSeconds(0.2f));
			}
		}
	}

	[Serializable]
	internal sealed partial class PeninsulaRoundRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int sLv;

		internal Whale self;

		public PeninsulaRoundRoutine(Vector3 mPos, Vector3 tDir, int sLv, Whale self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Whale.PeninsulaRoundRoutine.PeninsulaRoundEnumerator(this.mPos, this.tDir, this.sLv, this.self);
		}

		// The steps of Peninsula Round are written out in peninsulaRound_made (Whale.KingdomKnightRoundTable.cs); this
		// runs them.
		[Serializable]
		internal sealed class PeninsulaRoundEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Holds the coroutine from peninsulaRound_made; this enumerator only forwards its
			/// steps.
			/// </summary>
			internal IEnumerator body;

			public PeninsulaRoundEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Whale self_)
			{
				// The body is built once, when the enumerator is created, from the cast position,
				// direction and level.
				body = self_.peninsulaRound_made(mPos, tDir, sLv);
			}

			public override bool MoveNext()
			{
				if (!body.MoveNext())
					return false;
				// Each step of the body is forwarded as a WaitForSeconds, and a yielded value of
				// another type becomes null through the as cast. MoveNext never reads the state
				// number passed here.
				return Yield(2, body.Current as WaitForSeconds);
			}
		}
	}
}
