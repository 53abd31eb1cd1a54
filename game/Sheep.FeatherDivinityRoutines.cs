/*
 * Runs a Sheep hero's feather, all-feather, divinity sword and divinity spear skills as timed
 * coroutine state machines. Each generator hands out a fresh enumerator that holds copies of its
 * arguments. Each cast enumerator starts only when the character is already in the "attack" action
 * with the "cast" command. It then swaps that command for its own skill name, faces the target,
 * plays the cast animation, voice and effect, and after a delay returns to "standby" only if its
 * own command is still set. Statuses, hits, free-cast calls and network events run only where
 * mChar.isMine is true, while visuals run regardless of ownership. The seal generator captures the
 * same cast arguments and declares the fields its enumerator carries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Object = UnityEngine.Object;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

	public partial class Sheep : MonoBehaviour
	{
		[Serializable]
		internal sealed partial class FeatherCastGenerator : GenericGenerator<WaitForSeconds>
		{
			/// <summary>
			/// Cast arguments: position to snap to, facing direction, target actor number and skill
			/// level, plus the Sheep that runs the cast.
			/// </summary>
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Sheep self_;

			public FeatherCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			/// <summary>
			/// Builds a new enumerator on every call and shares no state between enumerations, so
			/// enumerating the generator twice plays the whole cast twice.
			/// </summary>
			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new FeatherCastGenerator.FeatherCastEnumerator(mPos, tDir, tID, sLv, self_);
			}

			[Serializable]
			internal sealed partial class FeatherCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				/// <summary>
				/// The target is resolved during the first step from the actor number. It is reset
				/// to null before each lookup, so a zero id or a missing object leaves no status
				/// applied.
				/// </summary>
				internal GameObject targetObject;
				internal CharacterControl targetControl;
				internal Vector3 position;
				internal Vector3 direction;
				internal int targetId;
				internal int skillLevel;
				internal Sheep self;

				public FeatherCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_) : base()
				{
					position = mPos;
					direction = tDir;
					targetId = tID;
					skillLevel = sLv;
					self = self_;
				}

				/// <summary>
				/// The initial state does the whole cast and yields a 0.5 s wait as state 2. State
				/// 2 restores standby, and state 1 means finished. Returning false ends the
				/// coroutine.
				/// </summary>
				public override bool MoveNext()
				{
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							// Only undoes the action if this cast still owns it. If another
							// command replaced "feather" during the wait, that newer action is
							// left alone.
							if (self.mChar.actionState == "attack" && self.mChar.myCommand == "feather")
							{
								self.mChar.actionState = "standby";
								self.mChar.actionTime = Time.time;
								self.mChar.myCommand = "none";
								self.mChar.nPosition = self.transform_0.position;
								// Marks the enumerator finished (state 1), so any later MoveNext
								// returns false at once.
								YieldDefault(1);
							}
							return false;
						}
					}
					// Precondition: something else must already have put the character into
					// "attack" with the "cast" command. Otherwise nothing happens and the
					// coroutine ends.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
					{
						return false;
					}
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					// Claiming the command with the skill name is what the state 2 check later
					// looks for.
					self.mChar.myCommand = "feather";
					self.transform_0.position = position;
					// Faces the caster along the direction passed through Math.vFlat, measured
					// from the cast position it was just snapped to.
					self.transform_0.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("cast3", 0.2f);
					// WrapMode.Once makes the clip play a single time instead of looping.
					self.animation.wrapMode = WrapMode.Once;
					// Voice lines play unless the "pvoice" preference is 0; a missing preference
					// counts as on, through the default of 1.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						// Another player's cast is voiced only when the game type is above 4 and
						// the local team equals the caster's original layer minus 7. For example,
						// layer 8 matches team 1.
						if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							// Random.Range with int bounds excludes the upper one, so this picks 0
							// or 1 and each clip plays half the time.
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								// The clip is loaded lazily and cached on the Sheep. A failed load
								// leaves the field empty, so the load is retried and the error
								// logged on every cast.
								if (!self.feather1Voice)
								{
									self.feather1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/feather1", typeof(AudioClip));
								}
								if (self.feather1Voice)
								{
									// The caster's own voice plays at full volume; anyone else's
									// plays at 0.75.
									self.audio.PlayOneShot(self.feather1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find feather1 voice");
								}
							}
							else
							{
								if (!self.feather2Voice)
								{
									self.feather2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/feather2", typeof(AudioClip));
								}
								if (self.feather2Voice)
								{
									self.audio.PlayOneShot(self.feather2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find feather2 voice");
								}
							}
						}
					}
					if (self.mChar.isMine)
					{
						self.getFreeCast("feather", skillLevel);
					}
					if (self.castEffect2)
					{
						// The effect spawns 1 unit up and 0.7 units forward of the caster in its
						// local space, with the caster's rotation.
						self.mChar.createEffect(self.castEffect2, self.transform_0.position + self.transform_0.TransformDirection(0f, 1f, 0.7f), self.transform_0.rotation);
					}
					targetObject = null;
					targetControl = null;
					if (targetId != 0)
					{
						// Looks up the network actor number in ActorNrList and coerces the entry
						// to a GameObject.
						targetObject = (GameObject) RuntimeServices.Coerce(PhotonClient.ActorNrList[targetId], typeof(GameObject));
					}
					if (targetObject)
					{
						targetControl = (CharacterControl) targetObject.GetComponent(typeof(CharacterControl));
					}
					// Only a client where isMine is true applies the status, so clients that
					// merely replay the cast never add it. The caster's ActorNr goes along with
					// it.
					if (targetControl && self.mChar.isMine)
					{
						// Having skill 423 swaps the status from "feather" to "wing"; every other
						// argument stays the same.
						if (self.mChar.hasSkill(423))
						{
							targetControl.RPC_AddStatus("wing", skillLevel, self.mChar.chaAdjust(15), 0, self.mChar.ActorNr);
						}
						else
						{
							targetControl.RPC_AddStatus("feather", skillLevel, self.mChar.chaAdjust(15), 0, self.mChar.ActorNr);
						}
					}
					// Waits 0.5 s, then resumes in state 2 to restore standby.
					return Yield(2, new WaitForSeconds(0.5f));
				}
			}
		}

		/// <summary>
		/// Area version of the feather cast, with the same cast flow and timing. On the owning
		/// client the status goes to every object found around the caster instead of to one target.
		/// </summary>
		[Serializable]
		internal sealed class AllFeatherCastGenerator : GenericGenerator<WaitForSeconds>
		{
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Sheep self_;

			public AllFeatherCastGenerator(Vector3 mPos, Vector3 tDir, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new AllFeatherCastGenerator.AllFeatherCastEnumerator(mPos, tDir, sLv, self_);
			}

			[Serializable]
			internal sealed class AllFeatherCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				/// <summary>
				/// Working values for the area search, used only inside the first step.
				/// </summary>
				internal int enem;
				internal UnityScript.Lang.Array ai;
				internal GameObject ins;
				internal CharacterControl ccc;
				internal IEnumerator enumerator;
				internal Vector3 mPos;
				internal Vector3 tDir;
				internal int sLv;
				internal Sheep self_;

				public AllFeatherCastEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Sheep self_) : base()
				{
					this.mPos = mPos;
					this.tDir = tDir;
					this.sLv = sLv;
					this.self_ = self_;
				}

				public override bool MoveNext()
				{
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							// Restores standby only if "allFeather" still owns the action after
							// the 0.5 s wait.
							if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "allFeather")
							{
								self_.mChar.actionState = "standby";
								self_.mChar.actionTime = Time.time;
								self_.mChar.myCommand = "none";
								self_.mChar.nPosition = self_.transform_0.position;
								YieldDefault(1);
							}
							return false;
						}
					}
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "cast")
					{
						return false;
					}
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "allFeather";
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("cast3", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.allFeather1Voice)
								{
									self_.allFeather1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allFeather1", typeof(AudioClip));
								}
								if (self_.allFeather1Voice)
								{
									self_.audio.PlayOneShot(self_.allFeather1Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find allFeather1 voice");
								}
							}
							else
							{
								if (!self_.allFeather2Voice)
								{
									self_.allFeather2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/allFeather2", typeof(AudioClip));
								}
								if (self_.allFeather2Voice)
								{
									self_.audio.PlayOneShot(self_.allFeather2Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find allFeather2 voice");
								}
							}
						}
					}
					if (self_.mChar.isMine)
					{
						self_.getFreeCast("allFeather", sLv);
					}
					if (self_.castEffect2)
					{
						self_.mChar.createEffect(self_.castEffect2, self_.transform_0.position + self_.transform_0.TransformDirection(0f, 1f, 0.7f), self_.transform_0.rotation);
					}
					if (self_.mChar.isMine)
					{
						// The mask holds only the caster's own layer, so the search returns
						// objects on the same layer as the caster. For example, layer 9 gives 1 <<
						// 9 = 512.
						enem = 1 << self_.gameObject.layer;
						// Both search sizes scale with rangeMod. At rangeMod 1 they are 12 and 3;
						// at 1.5 they become 18 and 4.5.
						ai = Damage.FindAreaTarget(self_.transform_0.position, 12f * self_.mChar.rangeMod, 3f * self_.mChar.rangeMod, enem);
						enumerator = UnityRuntimeServices.GetEnumerator(ai);
						while (enumerator.MoveNext())
						{
							ins = (GameObject) RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							// Each found object is expected to carry a CharacterControl, which
							// receives the status.
							ccc = (CharacterControl) ins.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(enumerator, ins);
							if (self_.mChar.hasSkill(423))
							{
								ccc.RPC_AddStatus("wing", sLv, self_.mChar.chaAdjust(15), 0, self_.mChar.ActorNr);
							}
							else
							{
								ccc.RPC_AddStatus("feather", sLv, self_.mChar.chaAdjust(15), 0, self_.mChar.ActorNr);
							}
						}
					}
					return Yield(2, new WaitForSeconds(0.5f));
				}
			}
		}

		/// <summary>
		/// Single-target sword cast. After a 0.2 s cast, state 2 has the owner fire at the target's
		/// current position. A further 0.3 s later, state 3 restores standby, for 0.5 s in total.
		/// </summary>
		[Serializable]
		internal sealed class DivinitySwordCastGenerator : GenericGenerator<WaitForSeconds>
		{
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Sheep self_;

			public DivinitySwordCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new DivinitySwordCastGenerator.DivinitySwordCastEnumerator(mPos, tDir, tID, sLv, self_);
			}

			[Serializable]
			internal sealed class DivinitySwordCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				/// <summary>
				/// The target is looked up when the sword fires, so its position at that moment is
				/// used, not its position at cast time.
				/// </summary>
				internal GameObject ds;
				internal Vector3 mPos;
				internal Vector3 tDir;
				internal int tID;
				internal int sLv;
				internal Sheep self_;

				public DivinitySwordCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_) : base()
				{
					this.mPos = mPos;
					this.tDir = tDir;
					this.tID = tID;
					this.sLv = sLv;
					this.self_ = self_;
				}

				public override bool MoveNext()
				{
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							// If another command replaced "divinitySword" during the 0.2 s cast
							// wait, the sword never fires. The coroutine then ends without
							// touching the newer action.
							if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "divinitySword")
							{
								return false;
							}
							ds = (GameObject) RuntimeServices.Coerce(PhotonClient.ActorNrList[tID], typeof(GameObject));
							// A null or destroyed target fails this test, so nothing fires, but
							// the wait to standby still runs.
							if (self_.mChar.isMine && ds)
							{
								// The fire coroutine runs locally first, placed at the target's
								// position and aimed along the caster's facing.
								self_.StartCoroutine_Auto(self_.RPC_divinitySword_fire(ds.transform.position, self_.transform_0.forward, tID, sLv));
								if (PhotonClient.IsInitialized())
								{
									// With the Photon client initialized, the same fire is also
									// sent as an action event. Its name has the level appended,
									// for example "RPC_divinitySword_fire3" at level 3.
									self_.ActionEvent(RuntimeServices.op_Addition("RPC_divinitySword_fire", sLv), ds.transform.position, self_.transform_0.forward, tID);
								}
							}
							return Yield(3, new WaitForSeconds(0.3f));
						}
						case 3:
						{
							if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "divinitySword")
							{
								self_.mChar.actionState = "standby";
								self_.mChar.actionTime = Time.time;
								self_.mChar.myCommand = "none";
								self_.mChar.nPosition = self_.transform_0.position;
								YieldDefault(1);
							}
							return false;
						}
					}
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "cast")
					{
						return false;
					}
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "divinitySword";
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("cast3", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.divinitySword1Voice)
								{
									self_.divinitySword1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinitySword1", typeof(AudioClip));
								}
								if (self_.divinitySword1Voice)
								{
									self_.audio.PlayOneShot(self_.divinitySword1Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find divinitySword1 voice");
								}
							}
							else
							{
								if (!self_.divinitySword2Voice)
								{
									self_.divinitySword2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinitySword2", typeof(AudioClip));
								}
								if (self_.divinitySword2Voice)
								{
									self_.audio.PlayOneShot(self_.divinitySword2Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find divinitySword2 voice");
								}
							}
						}
					}
					if (self_.mChar.isMine)
					{
						self_.getFreeCast("divinitySword", sLv);
					}
					if (self_.castEffect2)
					{
						self_.mChar.createEffect(self_.castEffect2, self_.transform_0.position + self_.transform_0.TransformDirection(0f, 1f, 0.7f), self_.transform_0.rotation);
					}
					// The cast phase lasts 0.2 s before the fire step in state 2.
					return Yield(2, new WaitForSeconds(0.2f));
				}
			}
		}

		/// <summary>
		/// Sword impact. The effect spawns at once, then 0.8 s later, on the owning client only,
		/// everything in a small area at that spot is hit.
		/// </summary>
		[Serializable]
		internal sealed class DivinitySwordFireGenerator : GenericGenerator<WaitForSeconds>
		{
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Sheep self_;

			public DivinitySwordFireGenerator(Vector3 mPos, Vector3 tDir, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new DivinitySwordFireGenerator.DivinitySwordFireEnumerator(mPos, tDir, sLv, self_);
			}

			[Serializable]
			internal sealed class DivinitySwordFireEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				internal int enem;
				internal UnityScript.Lang.Array ai;
				internal int dmg;
				internal GameObject ins;
				internal IEnumerator enumerator;
				internal Vector3 mPos;
				internal Vector3 tDir;
				internal int sLv;
				internal Sheep self_;

				public DivinitySwordFireEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Sheep self_) : base()
				{
					this.mPos = mPos;
					this.tDir = tDir;
					this.sLv = sLv;
					this.self_ = self_;
				}

				public override bool MoveNext()
				{
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							if (self_.mChar.isMine)
							{
								// 130816 has bits 8 through 16 set, and subtracting the caster's
								// layer bit removes that layer. For example, layer 9 gives 130816
								// - 512 = 130304. Subtraction only clears a bit that is set, so
								// this needs the caster's layer to lie within 8 to 16.
								enem = 130816 - (1 << self_.gameObject.layer);
								// Searches around the impact point mPos rather than the caster,
								// with fixed sizes 2 and 4 that ignore rangeMod.
								ai = Damage.FindAreaTarget(mPos, 2f, 4f, enem);
								// Base damage grows by 20 per level before talAdjust: level 1
								// gives 30 and level 3 gives 70.
								dmg = self_.mChar.talAdjust(10 + 20 * sLv);
								enumerator = UnityRuntimeServices.GetEnumerator(ai);
								while (enumerator.MoveNext())
								{
									ins = (GameObject) RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
									// The first argument is 240 plus the level, for example 243 at
									// level 3. Every target takes the same damage value, computed
									// once above.
									self_.mChar.hit(240 + sLv, ins, dmg, 5, 0, Vector3.zero);
									UnityRuntimeServices.Update(enumerator, ins);
								}
							}
							// There is a single hit pass, after which the coroutine finishes.
							YieldDefault(1);
							return false;
						}
					}
					// The effect prefab is loaded lazily and cached on the Sheep; if loading
					// fails, the error is logged and the load retried next time.
					if (!self_.divinitySwordEffect)
					{
						self_.divinitySwordEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divinitySword", typeof(GameObject));
					}
					if (self_.divinitySwordEffect)
					{
						// The visual spawns whether or not this client owns the caster, rotated to
						// look along tDir.
						UnityEngine.Object.Instantiate(self_.divinitySwordEffect, mPos, Quaternion.LookRotation(tDir));
					}
					else
					{
						Debug.LogError("Cannot find divinitySword Effect");
					}
					// The damage lands 0.8 s after the effect appears.
					return Yield(2, new WaitForSeconds(0.8f));
				}
			}
		}

		/// <summary>
		/// Spear cast with the same timing as the sword cast: 0.2 s, then 0.3 s to standby.
		/// </summary>
		[Serializable]
		internal sealed class DivinitySpearCastGenerator : GenericGenerator<WaitForSeconds>
		{
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Sheep self_;

			public DivinitySpearCastGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new DivinitySpearCastGenerator.DivinitySpearCastEnumerator(mPos, tDir, tID, sLv, self_);
			}

			[Serializable]
			internal sealed class DivinitySpearCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				internal Vector3 mPos;
				internal Vector3 tDir;
				internal int tID;
				internal int sLv;
				internal Sheep self_;

				public DivinitySpearCastEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_) : base()
				{
					this.mPos = mPos;
					this.tDir = tDir;
					this.tID = tID;
					this.sLv = sLv;
					this.self_ = self_;
				}

				public override bool MoveNext()
				{
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							// An interrupted cast ends here, so the spear coroutine never starts.
							if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "divinitySpear")
							{
								return false;
							}
							// There is no isMine or target check here. The spear coroutine starts
							// on every client and itself resolves the target and gates damage on
							// ownership.
							self_.StartCoroutine_Auto(self_.divinitySpear_fire(tID, sLv));
							return Yield(3, new WaitForSeconds(0.3f));
						}
						case 3:
						{
							if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "divinitySpear")
							{
								self_.mChar.actionState = "standby";
								self_.mChar.actionTime = Time.time;
								self_.mChar.myCommand = "none";
								self_.mChar.nPosition = self_.transform_0.position;
								YieldDefault(1);
							}
							return false;
						}
					}
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "cast")
					{
						return false;
					}
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "divinitySpear";
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("cast3", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.divinitySpear1Voice)
								{
									self_.divinitySpear1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinitySpear1", typeof(AudioClip));
								}
								if (self_.divinitySpear1Voice)
								{
									self_.audio.PlayOneShot(self_.divinitySpear1Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find divinitySpear1 voice");
								}
							}
							else
							{
								if (!self_.divinitySpear2Voice)
								{
									self_.divinitySpear2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divinitySpear2", typeof(AudioClip));
								}
								if (self_.divinitySpear2Voice)
								{
									self_.audio.PlayOneShot(self_.divinitySpear2Voice, (!self_.mChar.isMine) ? 0.75f : 1f);
								}
								else
								{
									Debug.LogError("Cannot find divinitySpear2 voice");
								}
							}
						}
					}
					if (self_.mChar.isMine)
					{
						self_.getFreeCast("divinitySpear", sLv);
					}
					if (self_.castEffect2)
					{
						self_.mChar.createEffect(self_.castEffect2, self_.transform_0.position + self_.transform_0.TransformDirection(0f, 1f, 0.7f), self_.transform_0.rotation);
					}
					// The cast phase lasts 0.2 s before the spear starts in state 2.
					return Yield(2, new WaitForSeconds(0.2f));
				}
			}
		}

		/// <summary>
		/// Spear strikes. The target is marked with a ring effect at once, then struck three times,
		/// once per second, at its current position each time.
		/// </summary>
		[Serializable]
		internal sealed class DivinitySpearFireGenerator : GenericGenerator<WaitForSeconds>
		{
			internal int tID;
			internal int sLv;
			internal Sheep self_;

			public DivinitySpearFireGenerator(int tID, int sLv, Sheep self_)
			{
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new DivinitySpearFireGenerator.DivinitySpearFireEnumerator(tID, sLv, self_);
			}

			[Serializable]
			internal sealed class DivinitySpearFireEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				/// <summary>
				/// This is the target object. The caster's own object is reached through
				/// self_.gameObject, which is used for the layer mask.
				/// </summary>
				internal GameObject gameObject;
				internal CharacterControl ccc;
				/// <summary>
				/// Number of strike steps done; the coroutine stops once it reaches 3.
				/// </summary>
				internal int count;
				internal int tID;
				internal int sLv;
				internal Sheep self_;

				public DivinitySpearFireEnumerator(int tID, int sLv, Sheep self_) : base()
				{
					this.tID = tID;
					this.sLv = sLv;
					this.self_ = self_;
				}

				public override bool MoveNext()
				{
					// State 0 (default) sets up and falls through to the wait below, state 2 is
					// one strike, and state 1 is finished. Setup sets count to 0 and waits 1 s.
					// Strikes at 1, 2 and 3 s then bring count to 1, 2 and 3, and the third one
					// ends the coroutine.
					switch (_state)
					{
						case 1:
						{
							return false;
						}
						case 2:
						{
							// Rechecked each strike: if the target was destroyed, that strike is
							// skipped but still counts toward the three.
							if (self_.mChar.isMine && gameObject)
							{
								Vector3 p0 = gameObject.transform.position;
								// The strike direction runs from the caster to the target, passed
								// through Math.vFlat and normalized to unit length. If the two
								// share a spot, it is the zero vector.
								Vector3 p1 = Math.vFlat(p0 - self_.transform_0.position).normalized;
								// The strike is applied locally and, with Photon initialized, sent
								// as an action event named with the level appended, for example
								// "RPC_divinitySpear_fire2".
								self_.RPC_divinitySpear_fire(p0, p1, tID, sLv);
								if (PhotonClient.IsInitialized())
								{
									self_.ActionEvent(RuntimeServices.op_Addition("RPC_divinitySpear_fire", sLv), p0, p1, tID);
								}
								// Same mask as the sword: bits 8 to 16, minus the caster's own
								// layer.
								int enem = 130816 - (1 << self_.gameObject.layer);
								UnityScript.Lang.Array ai = Damage.FindAreaTarget(p0, 2f, 4f, enem);
								// Base damage per strike is 10 plus 15 per level, for example 55
								// at level 3 before talAdjust. A target caught by all three
								// strikes takes the adjusted value three times.
								int dmg = self_.mChar.talAdjust(10 + 15 * sLv);
								IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(ai);
								while (enumerator.MoveNext())
								{
									GameObject ins = (GameObject) RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
									// The hit id is 340 plus the level, for example 343 at level
									// 3.
									self_.mChar.hit(340 + sLv, ins, dmg, 5, 0, Vector3.zero);
									UnityRuntimeServices.Update(enumerator, ins);
								}
							}
							count++;
							break;
						}
						default:
						{
							// The target is resolved once at the start. If it is null or
							// destroyed, the coroutine ends with no ring and no strikes.
							gameObject = (GameObject) RuntimeServices.Coerce(PhotonClient.ActorNrList[tID], typeof(GameObject));
							if (!gameObject)
							{
								YieldDefault(1);
								return false;
							}
							ccc = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
							// The ring is drawn only when the target has a CharacterControl, but
							// the strikes go ahead either way.
							if (ccc)
							{
								// The ring prefab is loaded lazily and cached on the Sheep; a
								// failed load logs an error and is retried on the next cast.
								if (!self_.divinitySpearRingEffect)
								{
									self_.divinitySpearRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divinitySpear_ring", typeof(GameObject));
								}
								if (self_.divinitySpearRingEffect)
								{
									ccc.createEffect(self_.divinitySpearRingEffect, gameObject.transform.position, Quaternion.identity);
								}
								else
								{
									Debug.LogError("Cannot find divinitySpear_ring Effect");
								}
							}
							// Starts the strike counter; the check below then schedules the first
							// strike 1 s later.
							count = 0;
							break;
						}
					}
					if (count < 3)
					{
						return Yield(2, new WaitForSeconds(1f));
					}
					// After the third strike the enumerator moves to the finished state.
					YieldDefault(1);
					return false;
				}
			}
		}

		[Serializable]
		internal sealed partial class SealGenerator : GenericGenerator<WaitForSeconds>
		{
			/// <summary>
			/// The seal generator captures the same five cast arguments as the other casts and
			/// passes them to a new SealEnumerator on each GetEnumerator call.
			/// </summary>
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal int sLv;
			internal Sheep self_;

			public SealGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			public override IEnumerator<WaitForSeconds> GetEnumerator()
			{
				return new SealGenerator.SealEnumerator(mPos, tDir, tID, sLv, self_);
			}

			[Serializable]
			internal sealed partial class SealEnumerator : GenericGeneratorEnumerator<WaitForSeconds>
			{
				/// <summary>
				/// Working fields of the seal enumerator. The constructor stores the arguments
				/// under the names position, direction, targetId, skillLevel and self.
				/// </summary>
				internal GameObject newSeal;
				internal Vector3 sealPosition;
				internal Vector3 sealNormal;
				internal RaycastHit groundHit;
				internal EffectControl sealControl;
				internal Vector3 comboCenter;
				internal Vector3 position;
				internal Vector3 direction;
				internal int targetId;
				internal int skillLevel;
				internal Sheep self;

				public SealEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Sheep self_) : base()
				{
					this.position = mPos;
					this.direction = tDir;
					this.targetId = tID;
					this.skillLevel = sLv;
					this.self = self_;
				}
			}
		}
	}
