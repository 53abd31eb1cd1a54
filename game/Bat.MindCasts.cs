/*
 * Runs Bat spell casts and a pulsed hit effect as Boo generator state machines that Unity drives
 * as coroutines, yielding WaitForSeconds between stages. Each generator keeps its arguments and
 * builds a fresh enumerator for every GetEnumerator call, and that enumerator's MoveNext advances
 * _state. The four cast enumerators share one shape: entry requires myCommand "cast", renames it
 * to the spell, faces the target and plays voice and effect; later stages apply the spell, stop
 * movement and restore standby, and each quits once actionState or myCommand has changed. The
 * state they share lives on the Bat: mChar, its transform, and lazily loaded clips and effects.
 */
using UnityEngine;
using System.Collections;

public partial class Bat : MonoBehaviour
{
	internal sealed partial class ConfusionCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class ConfusionCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Each call runs one stage and then either yields a wait with the next state number or
			/// returns false to end the coroutine. The first call matches no case, falls through
			/// the switch and runs the entry code at the bottom.
			/// </summary>
			public override bool MoveNext()
			{
				// State 1 means finished, and YieldDefault(1) parks the enumerator there so any
				// further MoveNext returns false. States 2 to 4 are the stages that run after each
				// wait.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// If another command replaced "confusion" during the 0.4 s wait, for example
					// an interrupt or a new order, the cast stops here without applying anything.
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "confusion")
					{
						return false;
					}
					// Only the client that owns the caster applies statuses. RPC_AddStatus carries
					// the result to the others, so every other client only plays the visuals and
					// timing.
					if (self.mChar.isMine)
					{
						// The target is looked up by actor number at hit time, not at cast time. A
						// target that has left or been destroyed fails the Unity truth test below,
						// and then no status is applied.
						object obj = PhotonClient.ActorNrList[targetId];
						if (!(obj is UnityEngine.GameObject))
						{
							obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.GameObject));
						}
						target = (UnityEngine.GameObject)obj;
						if (target)
						{
							targets = null;
							// Subtracting 1 << layer clears the caster's own layer bit from the
							// base mask, provided that bit is set in 130816, so the area search
							// skips the caster's side.
							layerMask = 130816 - (1 << self.gameObject.layer);
							hitCount = 0;
							// With no massCast status only the chosen target is affected. Any
							// massCast level switches to an area search centred on the target.
							massCastLevel = self.mChar.getStatusLv("massCast");
							if (massCastLevel == 0)
							{
								targets = new UnityScript.Lang.Array(new object[] { target });
							}
							else
							{
								targets = Damage.FindAreaTarget(target.transform.position, 18f, 12f, layerMask);
							}
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object obj2 = targetEnumerator.Current;
								if (!(obj2 is UnityEngine.GameObject))
								{
									obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(UnityEngine.GameObject));
								}
								current = (UnityEngine.GameObject)obj2;
								currentChar = (CharacterControl)current.GetComponent(typeof(CharacterControl));
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, current);
								// Targets with no CharacterControl or with hp 0 are skipped and do
								// not count. At most 6 living targets are confused, in the order
								// FindAreaTarget returns them.
								if (currentChar && currentChar.hp > 0 && hitCount < 6)
								{
									hitCount++;
									// Duration comes from the base 15 and both characters' cha
									// values. Its exact scaling lives in Damage.getDebuff.
									duration = Damage.getDebuff(15f, self.mChar.cha, currentChar.cha);
									// A target that already has "shame" gets one extra level. For
									// example, skillLevel 2 becomes confuse level 3.
									int confuseLevel = currentChar.hasStatus("shame") ? skillLevel + 1 : skillLevel;
									currentChar.RPC_AddStatus("confuse", confuseLevel, duration, 0, self.mChar.ActorNr);
								}
							}
						}
					}
					// Confusion waits 0.2 s here, while the other casts wait 0.4 s, so its
					// recovery starts sooner.
					return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "confusion")
					{
						return false;
					}
					// Cancels the small negative speed set at entry, so the caster stands still
					// for the rest of the animation.
					self.mChar.moveSpeed = 0f;
					return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
				case 4:
					// The reset runs only if this spell still owns the character. If another
					// command has taken over, its state is left untouched.
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "confusion")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = UnityEngine.Time.time;
						self.mChar.myCommand = "none";
						// nPosition is set to where the caster now stands, so movement logic that
						// reads it does not pull the caster back toward an older point.
						self.mChar.nPosition = self.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
				// The caller must have set actionState "attack" with myCommand "cast" before
				// starting this coroutine. Otherwise the cast is refused and nothing is played.
				if (self.mChar.actionState != "attack" || self.mChar.myCommand != "cast")
				{
					return false;
				}
				self.mChar.actionState = "attack";
				self.mChar.actionTime = UnityEngine.Time.time;
				// Renaming the command to "confusion" is what every later stage checks. Any code
				// that changes myCommand in between therefore cancels the remaining stages.
				self.mChar.myCommand = "confusion";
				self.PlayAnimation("cast3", 0.2f);
				self.animation.wrapMode = UnityEngine.WrapMode.Once;
				// Snaps the caster to the cast position and turns it toward position plus the
				// direction passed through Math.vFlat, so every client starts the cast from the
				// same pose.
				self.myTransform.position = position;
				self.myTransform.LookAt(position + Math.vFlat(direction));
				self.mChar.vMovement = self.myTransform.forward;
				// The negative speed along the new forward vector lasts until state 3 sets it to
				// 0.
				self.mChar.moveSpeed = -0.5f;
				// Voice lines play only when the "pvoice" preference is non-zero, which is the
				// default when it is unset. They also need the caster to be the local player's
				// own, or the game type to be above 4 with Game.mTeam equal to mOriginalLayer - 7.
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
					{
						// The integer overload of Random.Range excludes its upper bound, so this
						// is an even pick between two clips.
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							// Clips are loaded on first use and cached on the Bat. If loading
							// fails, the field stays null, the error is logged, and the next cast
							// tries the load again.
							if (!self.confusionVoice1)
							{
								self.confusionVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/confusion1", typeof(UnityEngine.AudioClip));
							}
							if (self.confusionVoice1)
							{
								// The caster's own voice plays at full volume, and other visible
								// casters play at 0.75.
								self.audio.PlayOneShot(self.confusionVoice1, self.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find confusion1 voice");
							}
						}
						else
						{
							if (!self.confusionVoice2)
							{
								self.confusionVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/confusion2", typeof(UnityEngine.AudioClip));
							}
							if (self.confusionVoice2)
							{
								self.audio.PlayOneShot(self.confusionVoice2, self.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find confusion2 voice");
							}
						}
					}
				}
				// The cast effect spawns 1.3 units up and 1 unit forward in the caster's local
				// space, with the caster's rotation.
				UnityEngine.Object.Instantiate(self.castEffect, self.myTransform.position + self.myTransform.TransformDirection(0f, 1.3f, 1f), self.myTransform.rotation);
				return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
			}

			/// <summary>
			/// These fields act as the state machine's locals, so their values are whatever the
			/// last run of state 2 left in them.
			/// </summary>
			internal UnityEngine.GameObject target;

			internal UnityScript.Lang.Array targets;

			internal int layerMask;

			internal int hitCount;

			internal int massCastLevel;

			internal UnityEngine.GameObject current;

			internal CharacterControl currentChar;

			internal int duration;

			internal System.Collections.IEnumerator targetEnumerator;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal int targetId;

			internal int skillLevel;

			internal Bat self;

			public ConfusionCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}
		}

		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Bat self;

		public ConfusionCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator starting at the entry state, so one generator can be
		/// iterated more than once without sharing progress.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ConfusionCastEnumerator(position, direction, targetId, skillLevel, self);
		}
	}
	
	/// <summary>
	/// Same four-stage cast as ConfusionCastGenerator, with command "hateTransfer", but the effect
	/// stage moves threat instead of adding a status.
	/// </summary>
	[System.Serializable]
	internal sealed class HateTransferCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal int targetID;
		
		internal int skillLevel;
		
		internal Bat owner;
		
		public HateTransferCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetID = tID;
			skillLevel = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new HateTransferCastGenerator.HateTransferCastEnumerator(position, direction, targetID, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class HateTransferCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.GameObject target;
			
			internal int layerMask;
			
			internal UnityScript.Lang.Array targets;
			
			internal UnityEngine.GameObject current;
			
			internal CharacterControl currentChar;
			
			internal hateClass hate;
			
			internal int amount;
			
			internal System.Collections.IEnumerator hateEnumerator;
			
			internal System.Collections.IEnumerator targetEnumerator;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal int targetID;
			
			internal int skillLevel;
			
			internal Bat owner;
			
			public HateTransferCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetID = tID;
				skillLevel = sLv;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "hateTransfer")
					{
						return false;
					}
					// Unlike the confusion and dream dazzle casts, this step is not limited to the
					// owning client. Every client edits its own copy of the hate lists.
					object obj = PhotonClient.ActorNrList[targetID];
					if (!(obj is UnityEngine.GameObject))
					{
						obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.GameObject));
					}
					target = (UnityEngine.GameObject)obj;
					if (target)
					{
						// The full base mask is used here, so the caster's own layer is not
						// excluded from the 40/6 area search around the target.
						layerMask = 130816;
						targets = Damage.FindAreaTarget(target.transform.position, 40f, 6f, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object obj2 = targetEnumerator.Current;
							if (!(obj2 is UnityEngine.GameObject))
							{
								obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(UnityEngine.GameObject));
							}
							current = (UnityEngine.GameObject)obj2;
							currentChar = (CharacterControl)current.GetComponent(typeof(CharacterControl));
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, current);
							// Each character near the target has its whole hate list scanned. Only
							// entries whose ID is the caster's actor number are moved.
							hateEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(currentChar.mHateList);
							while (hateEnumerator.MoveNext())
							{
								object obj3 = hateEnumerator.Current;
								if (!(obj3 is hateClass))
								{
									obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(hateClass));
								}
								hate = (hateClass)obj3;
								if (hate.ID != owner.mChar.ActorNr)
								{
									continue;
								}
								// The amount is the larger of the talent-adjusted 20 × skillLevel
								// and the entry's hate minus the current time, rounded down. For
								// example, with skillLevel 3 and hate 100 s ahead of Time.time,
								// the amount is at least 100.
								amount = Mathf.Max(owner.mChar.talAdjust(skillLevel * 20), Mathf.FloorToInt(hate.hate - Time.time));
								UnityScript.Lang.UnityRuntimeServices.Update(hateEnumerator, hate);
								// The same amount is taken from the caster's entry and then given
								// to the target through addHate. Threat moves from the caster to
								// the target rather than being created.
								hate.hate -= amount;
								UnityScript.Lang.UnityRuntimeServices.Update(hateEnumerator, hate);
								currentChar.addHate(targetID, amount);
							}
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.4f));
				case 3:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "hateTransfer")
					{
						return false;
					}
					owner.mChar.moveSpeed = 0f;
					return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
				case 4:
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "hateTransfer")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						owner.mChar.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
				if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
				{
					return false;
				}
				owner.mChar.actionState = "attack";
				owner.mChar.actionTime = UnityEngine.Time.time;
				owner.mChar.myCommand = "hateTransfer";
				owner.PlayAnimation("cast3", 0.2f);
				owner.animation.wrapMode = UnityEngine.WrapMode.Once;
				owner.myTransform.position = position;
				owner.myTransform.LookAt(position + Math.vFlat(direction));
				owner.mChar.vMovement = owner.myTransform.forward;
				owner.mChar.moveSpeed = -0.5f;
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!owner.hateTransferVoice1)
							{
								owner.hateTransferVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/hateTransfer1", typeof(UnityEngine.AudioClip));
							}
							if (owner.hateTransferVoice1)
							{
								owner.audio.PlayOneShot(owner.hateTransferVoice1, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find hateTransfer1 voice");
							}
						}
						else
						{
							if (!owner.hateTransferVoice2)
							{
								owner.hateTransferVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/hateTransfer2", typeof(UnityEngine.AudioClip));
							}
							if (owner.hateTransferVoice2)
							{
								owner.audio.PlayOneShot(owner.hateTransferVoice2, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find hateTransfer2 voice");
							}
						}
					}
				}
				UnityEngine.Object.Instantiate(owner.castEffect, owner.myTransform.position + owner.myTransform.TransformDirection(0f, 1.3f, 1f), owner.myTransform.rotation);
				return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
			}
		}
	}

	/// <summary>
	/// Same four-stage cast, with command "swap" and no skill level. The effect stage trades
	/// positions between caster and target.
	/// </summary>
	[System.Serializable]
	internal sealed class SwapCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal int targetID;
		
		internal Bat owner;
		
		public SwapCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetID = tID;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new SwapCastGenerator.SwapCastEnumerator(position, direction, targetID, owner);
		}

		[System.Serializable]
		internal sealed class SwapCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.GameObject target;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal int targetID;
			
			internal Bat owner;
			
			public SwapCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetID = tID;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "swap")
					{
						return false;
					}
					object obj = PhotonClient.ActorNrList[targetID];
					if (!(obj is UnityEngine.GameObject))
					{
						obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.GameObject));
					}
					target = (UnityEngine.GameObject)obj;
					// Only the owning client does the range check and issues the swap hits.
					if (owner.mChar.isMine && target)
					{
						// The distance is measured on the vectors passed through Math.vFlat and
						// must be under 32. Otherwise the owner gets an on-screen failure message
						// and nothing moves.
						if (Math.vFlat(target.transform.position - owner.myTransform.position).magnitude < 32f)
						{
							if (PhotonClient.IsInitialized())
							{
								// The target's position and facing are sent with the caster's
								// actor number. ActionEvent broadcasts only when PhotonClient is
								// initialized, but the local RPC_swap_hit call runs either way, so
								// offline play still swaps.
								owner.ActionEvent("RPC_swap_hit", target.transform.position, target.transform.forward, owner.mChar.ActorNr);
							}
							owner.RPC_swap_hit(target.transform.position, target.transform.forward, owner.mChar.ActorNr);
							if (PhotonClient.IsInitialized())
							{
								// The second hit uses the stored cast position with the target's
								// id. That position was saved when the cast began, so it does not
								// depend on what the first hit did to the caster's transform.
								owner.ActionEvent("RPC_swap_hit", position, owner.myTransform.forward, targetID);
							}
							owner.RPC_swap_hit(position, owner.myTransform.forward, targetID);
						}
						else
						{
							UnityEngine.Camera.main.SendMessage("newGameMessage", "Swap failed: target is too far away");
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.4f));
				case 3:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "swap")
					{
						return false;
					}
					owner.mChar.moveSpeed = 0f;
					return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
				case 4:
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "swap")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						owner.mChar.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
				if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
				{
					return false;
				}
				owner.mChar.actionState = "attack";
				owner.mChar.actionTime = UnityEngine.Time.time;
				owner.mChar.myCommand = "swap";
				owner.PlayAnimation("cast3", 0.2f);
				owner.animation.wrapMode = UnityEngine.WrapMode.Once;
				owner.myTransform.position = position;
				owner.myTransform.LookAt(position + Math.vFlat(direction));
				owner.mChar.vMovement = owner.myTransform.forward;
				owner.mChar.moveSpeed = -0.5f;
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!owner.swapVoice1)
							{
								owner.swapVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/swap1", typeof(UnityEngine.AudioClip));
							}
							if (owner.swapVoice1)
							{
								owner.audio.PlayOneShot(owner.swapVoice1, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find swap1 voice");
							}
						}
						else
						{
							if (!owner.swapVoice2)
							{
								owner.swapVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/swap2", typeof(UnityEngine.AudioClip));
							}
							if (owner.swapVoice2)
							{
								owner.audio.PlayOneShot(owner.swapVoice2, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find swap2_vc voice");
							}
						}
					}
				}
				UnityEngine.Object.Instantiate(owner.castEffect, owner.myTransform.position + owner.myTransform.TransformDirection(0f, 1.3f, 1f), owner.myTransform.rotation);
				return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
			}
		}
	}

	/// <summary>
	/// Same four-stage cast, with command "dreamDazzle". Its effect stage starts a DreamDazzleHit
	/// coroutine for each target.
	/// </summary>
	[System.Serializable]
	internal sealed class DreamDazzleCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal int targetID;
		
		internal int skillLevel;
		
		internal Bat owner;
		
		public DreamDazzleCastGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
		{
			position = mPos;
			direction = tDir;
			targetID = tID;
			skillLevel = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new DreamDazzleCastGenerator.DreamDazzleCastEnumerator(position, direction, targetID, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class DreamDazzleCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.GameObject target;
			
			internal UnityScript.Lang.Array targets;
			
			internal int layerMask;
			
			internal int hitCount;
			
			internal int massCastLevel;
			
			internal UnityEngine.GameObject current;
			
			internal CharacterControl currentChar;
			
			internal System.Collections.IEnumerator targetEnumerator;
			
			internal UnityEngine.Vector3 position;
			
			internal UnityEngine.Vector3 direction;
			
			internal int targetID;
			
			internal int skillLevel;
			
			internal Bat owner;
			
			public DreamDazzleCastEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, int sLv, Bat self_)
			{
				position = mPos;
				direction = tDir;
				targetID = tID;
				skillLevel = sLv;
				owner = self_;
			}
			
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "dreamDazzle")
					{
						return false;
					}
					// A targetID of 0 skips the effect, though the cast animation and timings
					// still run.
					if (targetID != 0 && owner.mChar.isMine)
					{
						object obj = PhotonClient.ActorNrList[targetID];
						if (!(obj is UnityEngine.GameObject))
						{
							obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.GameObject));
						}
						target = (UnityEngine.GameObject)obj;
						if (target)
						{
							targets = null;
							// The mask is built as in the confusion cast, and massCast again
							// chooses between one target and an area around it.
							layerMask = 130816 - (1 << owner.gameObject.layer);
							hitCount = 0;
							massCastLevel = owner.mChar.getStatusLv("massCast");
							if (massCastLevel == 0)
							{
								targets = new UnityScript.Lang.Array(new object[] { target });
							}
							else
							{
								targets = Damage.FindAreaTarget(target.transform.position, 18f, 12f, layerMask);
							}
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object obj2 = targetEnumerator.Current;
								if (!(obj2 is UnityEngine.GameObject))
								{
									obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(UnityEngine.GameObject));
								}
								current = (UnityEngine.GameObject)obj2;
								// After 6 targets the loop keeps going but does nothing more.
								// Unlike confusion, no hp or component check happens before a
								// target counts.
								if (hitCount >= 6)
								{
									continue;
								}
								currentChar = (CharacterControl)current.GetComponent(typeof(CharacterControl));
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, current);
								// The hit coroutine starts locally at once, and the broadcast
								// event name has skillLevel appended. For example, level 2 sends
								// "RPC_dreamDazzle_hit2".
								owner.StartCoroutine_Auto(owner.RPC_dreamDazzle_hit(owner.myTransform.position, owner.myTransform.forward, currentChar.ActorNr, skillLevel));
								if (PhotonClient.IsInitialized())
								{
									owner.ActionEvent("RPC_dreamDazzle_hit" + skillLevel, owner.myTransform.position, owner.myTransform.forward, currentChar.ActorNr);
								}
								hitCount++;
							}
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.4f));
				case 3:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "dreamDazzle")
					{
						return false;
					}
					owner.mChar.moveSpeed = 0f;
					return Yield(4, new UnityEngine.WaitForSeconds(0.4f));
				case 4:
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "dreamDazzle")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						owner.mChar.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
				if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
				{
					return false;
				}
				owner.mChar.actionState = "attack";
				owner.mChar.actionTime = UnityEngine.Time.time;
				owner.mChar.myCommand = "dreamDazzle";
				owner.PlayAnimation("cast3", 0.2f);
				owner.animation.wrapMode = UnityEngine.WrapMode.Once;
				owner.myTransform.position = position;
				owner.myTransform.LookAt(position + Math.vFlat(direction));
				owner.mChar.vMovement = owner.myTransform.forward;
				owner.mChar.moveSpeed = -0.5f;
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!owner.dreamDazzleVoice1)
							{
								owner.dreamDazzleVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dreamDazzle1", typeof(UnityEngine.AudioClip));
							}
							if (owner.dreamDazzleVoice1)
							{
								owner.audio.PlayOneShot(owner.dreamDazzleVoice1, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find dreamDazzle1 voice");
							}
						}
						else
						{
							if (!owner.dreamDazzleVoice2)
							{
								owner.dreamDazzleVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/dreamDazzle2", typeof(UnityEngine.AudioClip));
							}
							if (owner.dreamDazzleVoice2)
							{
								owner.audio.PlayOneShot(owner.dreamDazzleVoice2, owner.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find dreamDazzle2 voice");
							}
						}
					}
				}
				UnityEngine.Object.Instantiate(owner.castEffect, owner.myTransform.position + owner.myTransform.TransformDirection(0f, 1.3f, 1f), owner.myTransform.rotation);
				return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
			}
		}
	}

	/// <summary>
	/// Pulsed hit on one target: an entry stage that checks the target and plays the effect and
	/// sound, then three ticks 0.2 s apart.
	/// </summary>
	[System.Serializable]
	internal sealed class DreamDazzleHitGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal int targetID;
		
		internal int skillLevel;
		
		internal Bat owner;
		
		public DreamDazzleHitGenerator(int tID, int sLv, Bat self_)
		{
			targetID = tID;
			skillLevel = sLv;
			owner = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new DreamDazzleHitGenerator.DreamDazzleHitEnumerator(targetID, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class DreamDazzleHitEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.GameObject target;
			
			internal CharacterControl targetChar;
			
			internal int tick;
			
			internal int targetID;
			
			internal int skillLevel;
			
			internal Bat owner;
			
			public DreamDazzleHitEnumerator(int tID, int sLv, Bat self_)
			{
				targetID = tID;
				skillLevel = sLv;
				owner = self_;
			}
			
			/// <summary>
			/// Entry runs once and sets tick to 0. State 2 then runs three times, with tick going
			/// to 1, 2 and 3, and yields again only while tick is below 3.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (owner.mChar.isMine && target)
					{
						// Damage is applied by the owner only, with id 340 + skillLevel and amount
						// talAdjust(10 + 20 × skillLevel). At skillLevel 2 the base amount is 50
						// per tick, before talent adjustment.
						owner.mChar.hit(340 + skillLevel, target, owner.mChar.talAdjust(10 + 20 * skillLevel), 1, 0, 0.3f * UnityEngine.Vector3.up);
					}
					if (targetChar)
					{
						// The sp drain runs on every client that has the target and is clamped to
						// 0..100. At skillLevel 2, 8 is drained per tick, so an sp of 20 goes to
						// 12, then 4, then 0.
						targetChar.sp = UnityEngine.Mathf.Clamp(targetChar.sp - (4 + 2 * skillLevel), 0, 100);
					}
					tick++;
					if (tick < 3)
					{
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
					}
					YieldDefault(1);
					return false;
				}
				object obj = PhotonClient.ActorNrList[targetID];
				if (!(obj is UnityEngine.GameObject))
				{
					obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(UnityEngine.GameObject));
				}
				target = (UnityEngine.GameObject)obj;
				// A missing target or a missing CharacterControl ends the coroutine before any
				// effect, sound or damage.
				if (!target)
				{
					YieldDefault(1);
					return false;
				}
				targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (!targetChar)
				{
					YieldDefault(1);
					return false;
				}
				if (!owner.dreamDazzleHitEffect)
				{
					owner.dreamDazzleHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/dreamDazzle_hit", typeof(UnityEngine.GameObject));
				}
				if (owner.dreamDazzleHitEffect)
				{
					targetChar.createEffect(owner.dreamDazzleHitEffect, target.transform.position, UnityEngine.Quaternion.identity);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find dreamDazzle_hit Effect");
				}
				// The next-play time is stored on the Bat, so the sound plays at most once every
				// 0.1 s however many hits land together, as a mass cast can cause.
				if (owner.dreamDazzleHitSoundTime < UnityEngine.Time.time)
				{
					owner.dreamDazzleHitSoundTime = UnityEngine.Time.time + 0.1f;
					if (!owner.dreamDazzleHitSound)
					{
						owner.dreamDazzleHitSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/dreamDazzle_hit", typeof(UnityEngine.AudioClip));
					}
					if (owner.dreamDazzleHitSound)
					{
						owner.mChar.playAudioAtPoint(owner.dreamDazzleHitSound, target.transform.position);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find dreamDazzle_hitFX audio");
					}
				}
				// Skill 443 raises this hit's level by one. That affects the damage id, the damage
				// amount and the sp drain of every tick.
				if (owner.mChar.hasSkill(443))
				{
					skillLevel++;
				}
				tick = 0;
				// The first tick lands 0.2 s after entry, so the three ticks fall at 0.2, 0.4 and
				// 0.6 s.
				return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
			}
		}
	}

	[System.Serializable]
	internal sealed partial class PhantasmBlastCastGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// Holds the cast's position, facing direction, target actor number, skill level and owning
		/// Bat, laid out like the other cast generators.
		/// </summary>
		internal UnityEngine.Vector3 position;
		
		internal UnityEngine.Vector3 direction;
		
		internal int targetId;
		
		internal int skillLevel;
		
		internal Bat self;
	}
}
