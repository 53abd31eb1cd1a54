/*
 * Runs the Bat hero's echoes, nightmare, doom and guardian-of-the-night skills as hand-built
 * enumerator state machines that a caller drives as coroutines. Each generator only stores the
 * cast arguments and hands out a fresh enumerator. The enumerator's MoveNext switches on _state,
 * does one timed step, then calls Yield(next, wait) to move on. The shared self.mChar.actionState
 * and myCommand work as the cancel signal: later steps first check that they still name this skill
 * and stop the run if other code has changed them. Hits, statuses and the final guardian cast are
 * started only where mChar.isMine is true; bolts and cast endings are also sent through
 * ActionEvent when PhotonClient is initialized.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

public partial class Bat
{
	internal sealed partial class EchoesGenerator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class EchoesEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Default is the first call: it starts the skill and waits 0.1 s. State 2 spawns the
			/// ring and waits 0.5 s, state 3 fires the bolts and waits 0.2 s, and state 4 returns
			/// the hero to standby. State 1 means finished, so the whole skill takes 0.8 s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// If other code has changed actionState or myCommand since the last step, the
					// skill is cancelled here and the later steps never run.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "echoes")
					{
						return false;
					}
					// The ring prefab is loaded from Resources once and cached on the Bat, so
					// later casts reuse it; a missing asset only logs an error and the timing goes
					// on.
					if (!self.echoesRingEffect)
					{
						self.echoesRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/echoes_ring", typeof(GameObject));
					}
					if ((bool)self.echoesRingEffect)
					{
						self.mChar.createEffect(self.echoesRingEffect, self.myTransform.position, self.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find echoesRing Effect");
					}
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "echoes")
					{
						return false;
					}
					if (self.mChar.isMine)
					{
						// For the search mask, the caster's own layer bit is subtracted from the
						// constant and the values 2 and 4 are added; doom uses the same constant
						// without the 2 and 4.
						layerMask = 130816 - (1 << self.gameObject.layer) + 2 + 4;
						// Only the owning client searches: characters found around the caster with
						// the arguments 20 and 10, with dead ones removed.
						targets = Damage.RemoveDeadChar(Damage.FindAreaTarget(self.myTransform.position, 20f, 10f, layerMask));
						// Three bolts are fired on every cast, even when nothing is in range.
						for (boltIndex = 0; boltIndex < 3; boltIndex++)
						{
							// 0 is the id sent when no target was picked.
							targetId = 0;
							if (targets.length > 0)
							{
								EchoesGenerator.EchoesEnumerator aky = this;
								// Each bolt picks on its own with Random.Range(0, length), whose
								// int upper bound is exclusive, so two or all three bolts can go
								// to the same target; with 2 targets, indices 0 and 1 are equally
								// likely.
								object obj = targets[UnityEngine.Random.Range(0, targets.length)];
								// Elements of the untyped array are coerced when they are not
								// already GameObjects.
								if (!(obj is GameObject))
								{
									obj = RuntimeServices.Coerce(obj, typeof(GameObject));
								}
								aky.targetObject = (GameObject)obj;
								if ((bool)targetObject)
								{
									targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
								}
								if ((bool)targetControl)
								{
									// The bolt carries the target's ActorNr, the same kind of id
									// the other skills resolve through PhotonClient.ActorNrList.
									targetId = targetControl.ActorNr;
								}
							}
							// Bolts leave 2 units above the caster.
							firePos = self.myTransform.position + 2f * Vector3.up;
							// Directions fan out from the caster's forward by 120 * boltIndex: 0,
							// 120 and 240 for bolts 0, 1 and 2.
							fireDir = Math.rotateH(self.myTransform.forward, 120 * boltIndex).normalized;
							// The bolt is fired locally first; ActionEvent then sends the same
							// call under a name with the level appended, so level 3 gives
							// "RPC_echoes_fire3".
							self.RPC_echoes_fire(firePos, fireDir, targetId, skillLevel);
							if (PhotonClient.IsInitialized())
							{
								self.ActionEvent(RuntimeServices.op_Addition("RPC_echoes_fire", skillLevel), firePos, fireDir, targetId);
							}
						}
					}
					// The 0.2 s wait runs on every client, including those that fired nothing.
					return Yield(4, new WaitForSeconds(0.2f));
				case 4:
					// Standby is restored only if echoes is still the command, so a newer action
					// that replaced it is not reset.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "echoes")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						// On clients that do not own the hero, the network positions and direction
						// are set to where the skill left it.
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.myTransform.position;
							self.mChar.oPosition = self.myTransform.position;
							self.mChar.nDirection = self.myTransform.forward;
						}
					}
					// YieldDefault(1) moves to the finished state, so any further MoveNext returns
					// false at once.
					YieldDefault(1);
					return false;
				default:
					// The first call marks the hero as attacking with echoes; these two values are
					// what every later step compares against.
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "echoes";
					// A timeout named echoes is added, with its length being 60 passed through
					// agiAdjust.
					self.mChar.addTimeOut("echoes", self.mChar.agiAdjust(60f));
					// The hero is placed at the cast position and turned toward the flattened
					// direction, so runs with the same arguments start from the same pose.
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("echoes", 0f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.myTransform.forward;
					// moveSpeed 0 holds the hero in place during the cast.
					self.mChar.moveSpeed = 0f;
					// Voices play only if the pvoice preference is non-zero (default 1), and only
					// for the owner or, when Game.mGameType is above 4, for heroes whose
					// mOriginalLayer minus 7 equals Game.mTeam.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							// Random.Range(0, 2) returns 0 or 1, choosing evenly between the two
							// voice lines; each clip is loaded on first use and cached.
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self.echoesVoice1)
								{
									self.echoesVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/echoes1", typeof(AudioClip));
								}
								if ((bool)self.echoesVoice1)
								{
									// The owner hears the line at full volume, everyone else at
									// 0.75.
									self.audio.PlayOneShot(self.echoesVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find echoes1 voice");
								}
							}
							else
							{
								if (!self.echoesVoice2)
								{
									self.echoesVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/echoes2", typeof(AudioClip));
								}
								if ((bool)self.echoesVoice2)
								{
									self.audio.PlayOneShot(self.echoesVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find echoes2 voice");
								}
							}
						}
					}
					return Yield(2, new WaitForSeconds(0.1f));
				}
			}

			/// <summary>
			/// layerMask through fireDir hold what would be locals of MoveNext; they are fields so
			/// their values survive between steps.
			/// </summary>
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal int boltIndex;

			internal int targetId;

			internal GameObject targetObject;

			internal CharacterControl targetControl;

			internal Vector3 firePos;

			internal Vector3 fireDir;

			internal Vector3 position;

			internal Vector3 direction;

			internal int skillLevel;

			internal Bat self;

			/// <summary>
			/// The vectors are copied as structs, but self is shared, so every run acts on the same
			/// Bat.
			/// </summary>
			public EchoesEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				skillLevel = sLv;
				self = self_;
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int skillLevel;

		internal Bat self;

		public EchoesGenerator(Vector3 mPos, Vector3 tDir, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new EchoesEnumerator(position, direction, skillLevel, self);
		}
	}

	/// <summary>
	/// Drives the nightmare channel: it follows a cast state set elsewhere, puts the nightmare
	/// status on one target and keeps channeling until that target is lost or the command changes.
	/// </summary>
	[Serializable]
	internal sealed class NightmareChannelGenerator : GenericGenerator<object>
	{
		[Serializable]
		internal sealed class NightmareChannelEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal GameObject targetObject;

			internal CharacterControl targetControl;

			internal int debuff;

			internal bool keepChanneling;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Bat self;

			public NightmareChannelEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}

			/// <summary>
			/// Default needs actionState "attack" with myCommand "cast" already set by the caller
			/// and returns false otherwise. It waits 0.4 s, state 2 applies the status and waits
			/// 0.1 s, state 3 starts the channel visuals, and state 4 repeats Channel until it
			/// stops.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
				{
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "nightmare")
					{
						return false;
					}
					// The -0.5 moveSpeed from the cast step is stopped once the status step
					// begins.
					self.mChar.moveSpeed = 0f;
					// targetId is an actor number that PhotonClient.ActorNrList maps to the
					// target's GameObject.
					object obj = PhotonClient.ActorNrList[targetId];
					if (!(obj is GameObject))
					{
						obj = RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					targetObject = (GameObject)obj;
					// targetControl is cleared so that a missing target leaves no older value,
					// which Channel then treats as a lost target.
					targetControl = null;
					if ((bool)targetObject)
					{
						targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
						// The debuff comes from 9 and both characters' cha values, the caster's
						// first.
						debuff = Damage.getDebuff(9f, self.mChar.cha, targetControl.cha);
						if (self.mChar.isMine)
						{
							// Only the owner adds the status, tagged with the skill level and its
							// own ActorNr.
							targetControl.RPC_AddStatus("nightmare", skillLevel, debuff, 0, self.mChar.ActorNr);
						}
					}
					return Yield(3, new WaitForSeconds(0.1f));
				}
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "nightmare")
					{
						return false;
					}
					// The channel animation loops until the channel ends.
					self.PlayAnimation("channel", 0.2f);
					self.animation.wrapMode = WrapMode.Loop;
					if ((bool)targetObject)
					{
						self.createNightmareRing(self.gameObject, targetObject);
					}
					// Each existing illusion gets the channel message with the target and its own
					// ring; the target is passed even when it is missing.
					if ((bool)self.firstIllusion)
					{
						self.firstIllusion.SendMessage("channel", targetObject);
						self.createNightmareRing(self.firstIllusion, targetObject);
					}
					if ((bool)self.secondIllusion)
					{
						self.secondIllusion.SendMessage("channel", targetObject);
						self.createNightmareRing(self.secondIllusion, targetObject);
					}
					// The first Channel check runs right away, not after a wait.
					return Channel();
				case 4:
					return Channel();
				default:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
					{
						return false;
					}
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "nightmare";
					self.PlayAnimation("cast3", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.mChar.vMovement = self.myTransform.forward;
					self.mChar.moveSpeed = -0.5f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self.nightmareVoice1)
								{
									self.nightmareVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nightmare1", typeof(AudioClip));
								}
								if ((bool)self.nightmareVoice1)
								{
									self.audio.PlayOneShot(self.nightmareVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find nightmare1 voice");
								}
							}
							else
							{
								if (!self.nightmareVoice2)
								{
									self.nightmareVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nightmare2", typeof(AudioClip));
								}
								if ((bool)self.nightmareVoice2)
								{
									self.audio.PlayOneShot(self.nightmareVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find nightmare2_vc voice");
								}
							}
						}
					}
					UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
					return Yield(2, new WaitForSeconds(0.4f));
				}
			}

			/// <summary>
			/// Runs on each resume in states 3 and 4: it returns true to resume in state 4 after
			/// one more yield, or ends the run.
			/// </summary>
			private bool Channel()
			{
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nightmare")
				{
					// Only the owner acts on the checks below; other clients keep channeling until
					// their own command changes.
					keepChanneling = true;
					if (!targetControl)
					{
						keepChanneling = false;
					}
					else if (targetControl.actionState == "dead")
					{
						keepChanneling = false;
					}
					else if (!targetControl.hasStatus("nightmare"))
					{
						keepChanneling = false;
					}
					else if (!(Math.vFlat(targetObject.transform.position - self.myTransform.position).sqrMagnitude <= 1600f))
					{
						Camera.main.SendMessage("newGameMessage", "Target is too far");
						keepChanneling = false;
					}
					// The owner ends the channel through RPC_nightmare0, both locally and through
					// ActionEvent, then stops; on other clients keepChanneling has no effect.
					if (self.mChar.isMine && !keepChanneling)
					{
						self.RPC_nightmare0(self.myTransform.position, self.myTransform.forward, targetId);
						if (PhotonClient.IsInitialized())
						{
							self.ActionEvent("RPC_nightmare0", self.myTransform.position, self.myTransform.forward, targetId);
						}
						return false;
					}
					if ((bool)targetObject)
					{
						// The hero turns toward the target at its own height, so it yaws without
						// tilting.
						self.myTransform.LookAt(Math.vFlat(targetObject.transform.position) + Vector3.up * self.transform.position.y);
					}
					// The value yielded is the WaitForFixedUpdate type object, not an instance;
					// state 4 makes the next resume call Channel again.
					return Yield(4, typeof(WaitForFixedUpdate));
				}
				// Reached once the command is no longer nightmare: the status is removed from the
				// target and the illusions get channel0, on every client that runs this.
				if ((bool)targetControl)
				{
					targetControl.removeStatus("nightmare");
				}
				if ((bool)self.firstIllusion)
				{
					self.firstIllusion.SendMessage("channel0");
				}
				if ((bool)self.secondIllusion)
				{
					self.secondIllusion.SendMessage("channel0");
				}
				YieldDefault(1);
				return false;
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Bat self;

		public NightmareChannelGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new NightmareChannelEnumerator(position, direction, targetId, skillLevel, self);
		}
	}

	/// <summary>
	/// Casts doom on one target or, with massCast active, on up to six living characters around it,
	/// raising levels through shadow mastery.
	/// </summary>
	[Serializable]
	internal sealed class DoomCastGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class DoomCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject targetObject;

			internal UnityScript.Lang.Array targets;

			internal int layerMask;

			internal int shadowMasteryLevel;

			internal int massCastLevel;

			internal int hitCount;

			internal GameObject candidate;

			internal CharacterControl candidateControl;

			internal int doomLevel;

			internal int debuff;

			internal int currentDoomLevel;

			internal IEnumerator enumerator;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Bat self;

			public DoomCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}

			/// <summary>
			/// Starts like nightmare, needing attack with cast. After 0.4 s state 2 applies doom,
			/// after another 0.4 s state 3 stops movement, and after a last 0.4 s state 4 returns
			/// to standby, 1.2 s in all.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
				{
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "doom")
					{
						return false;
					}
					object obj = PhotonClient.ActorNrList[targetId];
					if (!(obj is GameObject))
					{
						obj = RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					targetObject = (GameObject)obj;
					// Only the owner picks targets and applies statuses, and only when the id
					// resolves to an object.
					if ((bool)targetObject && self.mChar.isMine)
					{
						targets = null;
						// As in echoes, the caster's own layer bit is subtracted, but 2 and 4 are
						// not added.
						layerMask = 130816 - (1 << self.gameObject.layer);
						shadowMasteryLevel = self.getShadowMasteryLv();
						massCastLevel = self.mChar.getStatusLv("massCast");
						hitCount = 0;
						// Without massCast (level 0) the list is just the chosen target; otherwise
						// it is what FindAreaTarget returns around that target for 18 and 12, with
						// no dead removal here.
						if (massCastLevel == 0)
						{
							targets = new UnityScript.Lang.Array(new object[1] { targetObject });
						}
						else
						{
							targets = Damage.FindAreaTarget(targetObject.transform.position, 18f, 12f, layerMask);
						}
						enumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (enumerator.MoveNext())
						{
							object current = enumerator.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							candidate = (GameObject)current;
							candidateControl = (CharacterControl)candidate.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(enumerator, candidate);
							// Candidates without CharacterControl or with hp 0 or less are skipped
							// and not counted; after six hits the rest of the list is still walked
							// but ignored.
							if ((bool)candidateControl && candidateControl.hp > 0 && hitCount < 6)
							{
								hitCount++;
								// A target that has shame takes one level more.
								doomLevel = skillLevel + ((!candidateControl.hasStatus("shame")) ? 0 : 1);
								// Here the target's cha comes first and the caster's second, with
								// 60 as the first value.
								debuff = Damage.getDebuff(60f, candidateControl.cha, self.mChar.cha);
								// With shadow mastery, a doom already at or above the new level is
								// raised instead: clamp(current + mastery, skillLevel, skillLevel
								// + mastery). For skill 3 and mastery 2, current 3 gives 5 and
								// current 5 gives clamp(7, 3, 5) = 5; a new level above the
								// current one is used as it is.
								if (shadowMasteryLevel > 0)
								{
									currentDoomLevel = candidateControl.getStatusLv("doom");
									if (doomLevel <= currentDoomLevel)
									{
										doomLevel = Mathf.Clamp(currentDoomLevel + shadowMasteryLevel, skillLevel, skillLevel + shadowMasteryLevel);
									}
								}
								candidateControl.RPC_AddStatus("doom", doomLevel, debuff, 0, self.mChar.ActorNr);
							}
						}
					}
					return Yield(3, new WaitForSeconds(0.4f));
				}
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "doom")
					{
						return false;
					}
					// The -0.5 moveSpeed from the cast step stops for the last 0.4 s.
					self.mChar.moveSpeed = 0f;
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					// Standby is restored only if doom is still the command; nPosition is set on
					// every client, and the finished state is set only inside this branch.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "doom")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
					{
						return false;
					}
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "doom";
					self.PlayAnimation("cast3", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.mChar.vMovement = self.myTransform.forward;
					self.mChar.moveSpeed = -0.5f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self.doomVoice1)
								{
									self.doomVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/doom1", typeof(AudioClip));
								}
								if ((bool)self.doomVoice1)
								{
									self.audio.PlayOneShot(self.doomVoice1, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find doom1 voice");
								}
							}
							else
							{
								if (!self.doomVoice2)
								{
									self.doomVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/doom2", typeof(AudioClip));
								}
								if ((bool)self.doomVoice2)
								{
									self.audio.PlayOneShot(self.doomVoice2, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find doom2 voice");
								}
							}
						}
					}
					// The cast effect appears 1.3 up and 1 ahead of the hero in its local space.
					UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
					return Yield(2, new WaitForSeconds(0.4f));
				}
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Bat self;

		public DoomCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new DoomCastEnumerator(position, direction, targetId, skillLevel, self);
		}
	}

	/// <summary>
	/// Runs the long guardian-of-the-night channel: it shows the cast ring, waits a cast time that
	/// grows with level, then has the owner start RPC_guardianOfTheNight_cast.
	/// </summary>
	[Serializable]
	internal sealed class GuardianChannelGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class GuardianChannelEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal float castEndTime;

			internal GameObject targetObject;

			internal CharacterControl targetControl;

			internal Vector3 targetPosition;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Bat self;

			public GuardianChannelEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}

			/// <summary>
			/// Unlike nightmare and doom, the first step needs no earlier cast command and waits
			/// 0.2 s. State 2 places the ring and waits 0.5 s, state 3 loops it and waits 0.3 s,
			/// state 4 starts the channel, and state 5 polls WaitForCastEnd on each resume.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "guardianOfTheNight1")
					{
						return false;
					}
					// Any earlier ring is destroyed before a new one is made, so the field holds
					// only the newest ring.
					if ((bool)self.castRingInstance)
					{
						UnityEngine.Object.Destroy(self.castRingInstance);
					}
					// The ring sits 0.1 behind the hero, rotated by fixed Euler angles instead of
					// the hero's rotation.
					self.castRingInstance = self.mChar.createEffect(self.castRing, self.myTransform.position + self.myTransform.TransformDirection(0f, 0f, -0.1f), Quaternion.Euler(270f, 90f, 0f));
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "guardianOfTheNight1")
					{
						return false;
					}
					if ((bool)self.castRingInstance)
					{
						self.castRingInstance.animation.Play("root");
						self.castRingInstance.animation.wrapMode = WrapMode.Loop;
					}
					return Yield(4, new WaitForSeconds(0.3f));
				case 4:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "guardianOfTheNight1")
					{
						return false;
					}
					self.PlayAnimation("bigCast2", 0f);
					self.animation.wrapMode = WrapMode.Loop;
					// castRingInstance is used here without the null check used in the earlier step.
					self.castRingInstance.animation.Play("root");
					self.castRingInstance.animation.wrapMode = WrapMode.Loop;
					if (!self.bigCastRingEffect)
					{
						self.bigCastRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
					}
					if ((bool)self.bigCastRingEffect)
					{
						self.mChar.createEffect(self.bigCastRingEffect, self.myTransform.position, self.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find Bigcast_ring effect");
					}
					// The cast time is skillLevel * 3 + 7 seconds before magAdjust, so level 2
					// gives 13.
					castEndTime = Time.time + self.mChar.magAdjust((float)(skillLevel * 3 + 7));
					// Only the local player's Bat shows the cast bar, filled with the remaining
					// seconds.
					if ((bool)Game.mPlayer && (UnityEngine.Object)self.gameObject == (UnityEngine.Object)Game.mPlayer)
					{
						self.gameGui.DisplayCastBar(castEndTime - Time.time);
					}
					targetObject = null;
					targetControl = null;
					targetPosition = default(Vector3);
					// A targetId of 0 means no target: targetObject stays null and the channel
					// still goes on.
					if (targetId != 0)
					{
						object obj = PhotonClient.ActorNrList[targetId];
						if (!(obj is GameObject))
						{
							obj = RuntimeServices.Coerce(obj, typeof(GameObject));
						}
						targetObject = (GameObject)obj;
					}
					if ((bool)targetObject)
					{
						targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
					}
					return WaitForCastEnd();
				case 5:
					return WaitForCastEnd();
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "guardianOfTheNight1";
					// The 600 timeout is added at the very start, so it applies even if the
					// channel is cut short.
					self.mChar.addTimeOut("guardianOfTheNight", self.mChar.agiAdjust(600f));
					self.myTransform.position = position;
					self.myTransform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("bigCast1", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.myTransform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (!self.bigCastVoice)
							{
								self.bigCastVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bigCast", typeof(AudioClip));
							}
							if ((bool)self.bigCastVoice)
							{
								self.audio.PlayOneShot(self.bigCastVoice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								Debug.LogError("Cannot find bigCast voice");
							}
						}
					}
					return Yield(2, new WaitForSeconds(0.2f));
				}
			}

			/// <summary>
			/// Keeps the run in state 5 while the command is unchanged. Once castEndTime has
			/// passed, the owner starts the final cast and sends it with the level appended, and
			/// this happens again on each resume until the command changes.
			/// </summary>
			private bool WaitForCastEnd()
			{
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "guardianOfTheNight1")
				{
					if (self.mChar.isMine && !(Time.time < castEndTime))
					{
						self.StartCoroutine_Auto(self.RPC_guardianOfTheNight_cast(self.myTransform.position, self.myTransform.forward, targetId, skillLevel));
						if (PhotonClient.IsInitialized())
						{
							self.ActionEvent(RuntimeServices.op_Addition("RPC_guardianOfTheNight_cast", skillLevel), self.myTransform.position, self.myTransform.forward, targetId);
						}
					}
					return YieldDefault(5);
				}
				// Any other command ends the channel; clients that are not the owner only finish
				// this way.
				YieldDefault(1);
				return false;
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Bat self;

		public GuardianChannelGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GuardianChannelEnumerator(position, direction, targetId, skillLevel, self);
		}
	}

	[Serializable]
	internal sealed partial class GuardianOfTheNightCastGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class GuardianOfTheNightCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Bat_guardianOfTheNight qnw;

			internal int qnx;

			internal Vector3 position;

			internal Vector3 direction;

			internal int skillLevel;

			internal Bat self;

			public GuardianOfTheNightCastEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				skillLevel = sLv;
				self = self_;
			}

			internal IEnumerator body;

			// The steps of this cast are written as t3_guardianOfTheNight (Bat.Tier3Casts); each of its
			// waits is yielded from here.
			public override bool MoveNext()
			{
				if (_state == 1)
				{
					return false;
				}
				// The body is built on the first MoveNext and kept, so one enumerator runs it
				// once; GetEnumerator gives a fresh enumerator each time.
				if (body == null)
				{
					body = self.t3_guardianOfTheNight(position, direction, skillLevel);
				}
				if (body.MoveNext())
				{
					// Because of the as cast, any body value that is not a WaitForSeconds is
					// passed on as null.
					return Yield(2, body.Current as WaitForSeconds);
				}
				// When the body has no more steps, the run is marked finished.
				YieldDefault(1);
				return false;
			}
		}

		internal Vector3 position;

		internal Vector3 direction;

		internal int skillLevel;

		internal Bat self;

		public GuardianOfTheNightCastGenerator(Vector3 mPos, Vector3 tDir, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GuardianOfTheNightCastEnumerator(position, direction, skillLevel, self);
		}
	}
}
