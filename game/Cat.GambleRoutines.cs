/*
 * Runs five of the Cat hero's skills as hand-built coroutine state machines on Boo.Lang generator
 * classes; each generator stores its cast arguments, and GetEnumerator hands them to a new
 * enumerator whose MoveNext steps through _state cases separated by WaitForSeconds yields. The
 * first four routines begin by setting mChar.actionState to "attack" and myCommand to the skill
 * name, and every later stage checks both fields again, so another action that overwrites them
 * cuts the routine short. Rolls, stat changes, heals, damage and hits run only when mChar.isMine,
 * and some outcomes are broadcast through ActionEvent when PhotonClient is initialized. Other
 * clients only play the visuals and, at the end, copy the transform into nPosition, oPosition and
 * nDirection. DoubleDownEnumerator instead forwards each step to an enumerator obtained from
 * self_.doubleDown.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Cat : UnityEngine.MonoBehaviour
{
	internal sealed partial class PowerShuffleGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// These arguments are stored at construction and copied into a new enumerator by
		/// GetEnumerator, so each enumeration starts from them; the sLv increment made inside an
		/// enumerator changes only that enumerator's copy.
		/// </summary>
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int sLv;
		internal Cat self_;

		public PowerShuffleGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}

		/// <summary>
		/// Every call returns a separate enumerator starting at state 0, so enumerating the
		/// generator twice runs the whole skill twice.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Cat.PowerShuffleGenerator.PowerShuffleEnumerator(mPos, tDir, sLv, self_);
		}

		internal sealed partial class PowerShuffleEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// These values live in fields rather than locals because MoveNext returns at every
			/// yield, and stage 2 must keep its rolls until the switch statements have used them.
			/// </summary>
			internal int buffStat;
			internal int debuffStat;
			internal int statusTime;
			internal int swg;
			internal int swh;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int sLv;
			internal Cat self_;

			public PowerShuffleEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}

			/// <summary>
			/// Stage 0 sets up the cast and waits 0.4 s. Stage 2 rolls and applies the two
			/// statuses, then waits 0.3 s. Stage 3 returns the character to standby. State 1 has no
			/// case, so it ends the sequence.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
					// Writing actionState and myCommand together marks this cast as the current
					// action; stages 2 and 3 compare against exactly these two values.
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "powerShuffle";
					// The timeout is stored under the same name as the command, and its 45 is
					// passed through agiAdjust before it is registered.
					self_.mChar.addTimeOut("powerShuffle", self_.mChar.agiAdjust(45f));
					// The character is snapped to the cast position and turned to look at mPos +
					// Math.vFlat(tDir), so the cast always starts from mPos whatever the local
					// transform was.
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("gamble", 0f);
					self_.animation.wrapMode = UnityEngine.WrapMode.Once;
					self_.mChar.vMovement = self_.transform_0.forward;
					// A moveSpeed of 0 holds the character in place for the whole cast; stage 3
					// sets it to 0 again when it releases the action.
					self_.mChar.moveSpeed = 0f;
					// This runs in stage 0, before the wait, so it always precedes the new up and
					// down statuses that stage 2 adds.
					self_.mChar.removePowerStatus();
					// The asset is loaded on first use and cached on self_, so later casts reuse
					// it. Unity's object truth test also treats a destroyed object as missing,
					// which triggers a reload.
					if (!self_.powerShuffleRingEffect)
					{
						self_.powerShuffleRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/powerShuffle_ring", typeof(UnityEngine.GameObject));
					}
					if (self_.powerShuffleRingEffect)
					{
						self_.mChar.createEffect(self_.powerShuffleRingEffect, self_.transform_0.position, self_.transform_0.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find powerShuffle_ring Effect");
					}
					// The preference defaults to 1, so voices play unless "pvoice" has been stored
					// as 0.
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						// && binds tighter than ||. The voice plays for the owner, or, when
						// Game.mGameType > 4, for a character with mOriginalLayer - 7 equal to
						// Game.mTeam. For example, mOriginalLayer 8 matches team 1.
						if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
						{
							// The integer Range excludes its upper bound, so this yields 0 or 1,
							// and each of the two voices is picked half the time.
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.powerShuffleVoice1)
								{
									self_.powerShuffleVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/powerShuffle1", typeof(UnityEngine.AudioClip));
								}
								if (self_.powerShuffleVoice1)
								{
									// The owner hears the voice at full volume; a teammate who
									// passes the layer test hears it at 0.75.
									self_.audio.PlayOneShot(self_.powerShuffleVoice1, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find powerShuffle1 voice");
								}
							}
							else
							{
								if (!self_.powerShuffleVoice2)
								{
									self_.powerShuffleVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/powerShuffle2", typeof(UnityEngine.AudioClip));
								}
								if (self_.powerShuffleVoice2)
								{
									self_.audio.PlayOneShot(self_.powerShuffleVoice2, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find powerShuffle2 voice");
								}
							}
						}
					}
					// Yield stores 2 as the next state and hands Unity a 0.4 s wait; the following
					// MoveNext resumes at case 2.
					return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				case 2:
					// If anything replaced the action during the wait, the routine ends here
					// without rolling, and stage 3 never runs.
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "powerShuffle")
					{
						return false;
					}
					// Only the owning client rolls and sends RPC_AddStatus. Other clients skip the
					// rolls entirely and go straight to the 0.3 s wait.
					if (self_.mChar.isMine)
					{
						// Range(1, 9) excludes 9, so the stat index is 1 to 8, each with equal
						// chance.
						buffStat = UnityEngine.Random.Range(1, 9);
						// Picks a second stat index from 1 to 8 that always differs from buffStat:
						// adding 0..6 and wrapping mod 8 never returns to the same slot. Example:
						// buffStat=8, offset 3 gives (8+3)%8+1 = 4.
						debuffStat = (buffStat + UnityEngine.Random.Range(0, 7)) % 8 + 1;
						// statusTime is computed once and shared by both statuses, so the up and
						// the down always last equally long.
						statusTime = self_.mChar.chaAdjust(30);
						// Skill 422 raises this enumerator's sLv by one before both amounts are
						// computed. With sLv 2 the factor becomes 3 × 0.2 = 0.6 of the base stat.
						if (self_.mChar.hasSkill(422))
						{
							sLv++;
						}
						swg = buffStat;
						// Each of the eight cases differs only in the status name; buffStat can
						// only be 1 to 8, so exactly one case runs.
						switch (swg)
						{
						case 1:
							// The stat slot is the shuffle index plus 8, so index 1 reads base
							// stat 9 and index 8 reads base stat 16. The amount is sLv × 0.2 of
							// that base stat, floored; with sLv=2 and a base of 37 this gives
							// floor(14.8) = 14.
							self_.mChar.RPC_AddStatus("atkUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 2:
							self_.mChar.RPC_AddStatus("defUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 3:
							self_.mChar.RPC_AddStatus("agiUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 4:
							self_.mChar.RPC_AddStatus("vitUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 5:
							self_.mChar.RPC_AddStatus("magUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 6:
							self_.mChar.RPC_AddStatus("chaUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 7:
							self_.mChar.RPC_AddStatus("talUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						case 8:
							self_.mChar.RPC_AddStatus("lckUp", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(buffStat + 8)), self_.mChar.ActorNr);
							break;
						}
						swh = debuffStat;
						// Because debuffStat never equals buffStat, the same stat never receives
						// both an Up and a Down status from one cast.
						switch (swh)
						{
						case 1:
							// The penalty mirrors the boost: it uses the same duration statusTime and the
							// same sLv × 0.2 scale, applied to the base stat of the second index.
							self_.mChar.RPC_AddStatus("atkDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 2:
							self_.mChar.RPC_AddStatus("defDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 3:
							self_.mChar.RPC_AddStatus("agiDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 4:
							self_.mChar.RPC_AddStatus("vitDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 5:
							self_.mChar.RPC_AddStatus("magDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 6:
							self_.mChar.RPC_AddStatus("chaDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 7:
							self_.mChar.RPC_AddStatus("talDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						case 8:
							self_.mChar.RPC_AddStatus("lckDown", 1, statusTime, UnityEngine.Mathf.FloorToInt(sLv * 0.2f * self_.mChar.getBaseStat(debuffStat + 8)), self_.mChar.ActorNr);
							break;
						}
					}
					// Stage 3 runs after a further 0.3 s on every client, owner or not.
					return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
				case 3:
					// The character is released to standby only while this cast still owns the
					// action; a newer action that took over is left alone.
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "powerShuffle")
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						// On clients that don't own the character, the stored network position and
						// direction are set to where the transform now stands, since stage 0 moved
						// it to mPos.
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.transform_0.position;
							self_.mChar.oPosition = self_.transform_0.position;
							self_.mChar.nDirection = self_.transform_0.forward;
						}
					}
					// YieldDefault records state 1 and its return value is dropped; break then
					// falls to return false. A later MoveNext finds no case for 1 and also returns
					// false.
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Follows the same three-stage pattern as the power shuffle routine, with a 30 timeout and a
	/// luck roll that either heals, triggers even odds, or damages the caster by half its hp.
	/// </summary>
	[Serializable]
	internal sealed class LifeGambleGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal Cat self_;

		public LifeGambleGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Cat.LifeGambleGenerator.LifeGambleEnumerator(mPos, tDir, self_);
		}

		[Serializable]
		internal sealed class LifeGambleEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal Cat self_;

			public LifeGambleEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.self_ = self_;
			}

			/// <summary>
			/// Stage 0 prepares the cast and waits 0.4 s. Stage 2 resolves the gamble on the owner
			/// and waits 0.3 s. Stage 3 releases the action.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "lifeGamble";
					// The timeout is 30 through agiAdjust, shorter than power shuffle's 45.
					self_.mChar.addTimeOut("lifeGamble", self_.mChar.agiAdjust(30f));
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("gamble", 0f);
					self_.animation.wrapMode = UnityEngine.WrapMode.Once;
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0f;
					if (!self_.lifeGambleRingEffect)
					{
						self_.lifeGambleRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/lifeGamble_ring", typeof(UnityEngine.GameObject));
					}
					if (self_.lifeGambleRingEffect)
					{
						self_.mChar.createEffect(self_.lifeGambleRingEffect, self_.transform_0.position, self_.transform_0.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find lifeGamble_ring Effect");
					}
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.lifeGambleVoice1)
								{
									self_.lifeGambleVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/lifeGamble1", typeof(UnityEngine.AudioClip));
								}
								if (self_.lifeGambleVoice1)
								{
									self_.audio.PlayOneShot(self_.lifeGambleVoice1, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find lifeGamble1 voice");
								}
							}
							else
							{
								if (!self_.lifeGambleVoice2)
								{
									self_.lifeGambleVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/lifeGamble2", typeof(UnityEngine.AudioClip));
								}
								if (self_.lifeGambleVoice2)
								{
									self_.audio.PlayOneShot(self_.lifeGambleVoice2, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find lifeGamble2 voice");
								}
							}
						}
					}
					return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				case 2:
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "lifeGamble")
					{
						return false;
					}
					if (self_.mChar.isMine)
					{
						// Range(0, 100) gives 0 to 99. If lckAdjust(50) returns 50, the rolls 0 to
						// 49 win, which is 50 of 100. A value of 100 or more always wins, and 0 or
						// less never does.
						if (self_.mChar.lckAdjust(50) > UnityEngine.Random.Range(0, 100))
						{
							// The heal is half the current hp, floored; with hp 75 that is
							// floor(37.5) = 37.
							self_.mChar.RPC_AddHeal(223, UnityEngine.Mathf.FloorToInt(0.5f * self_.mChar.hp), 0, 0, 0, 0, self_.mChar.ActorNr);
							// The effect is played locally first. ActionEvent then sends the same
							// method name to other clients only when Photon is initialized, so
							// offline the local call is the only one.
							self_.RPC_lifeGamble_heal(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_lifeGamble_heal", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
						else if (self_.mChar.hasSkill(422) && self_.mChar.isTimeOut("evenOdds") == 0f)
						{
							// This branch is reached only on a lost roll. It needs skill 422 and
							// isTimeOut("evenOdds") returning exactly 0f, and when it runs no
							// damage is dealt.
							self_.RPC_evenOdds(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_evenOdds", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
						else
						{
							// A lost roll without even odds deals damage equal to half the current
							// hp, floored, with the same 223 id as the heal.
							self_.mChar.RPC_AddDamage(223, UnityEngine.Mathf.FloorToInt(0.5f * self_.mChar.hp), 0, 0, UnityEngine.Vector3.zero, self_.mChar.ActorNr);
							self_.RPC_lifeGamble_hit(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_lifeGamble_hit", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
				case 3:
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "lifeGamble")
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.transform_0.position;
							self_.mChar.oPosition = self_.transform_0.position;
							self_.mChar.nDirection = self_.transform_0.forward;
						}
					}
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Follows the same three stages as life gamble, but the gamble scales mp and sp on the owning
	/// client instead of sending a heal or damage.
	/// </summary>
	[Serializable]
	internal sealed class SkillGambleGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal Cat self_;

		public SkillGambleGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Cat.SkillGambleGenerator.SkillGambleEnumerator(mPos, tDir, self_);
		}

		[Serializable]
		internal sealed class SkillGambleEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal Cat self_;

			public SkillGambleEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.self_ = self_;
			}

			/// <summary>
			/// The state layout matches life gamble: 0 → wait 0.4 s → 2 → wait 0.3 s → 3 → 1
			/// (finished).
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "skillGamble";
					self_.mChar.addTimeOut("skillGamble", self_.mChar.agiAdjust(30f));
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("gamble", 0f);
					self_.animation.wrapMode = UnityEngine.WrapMode.Once;
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0f;
					if (!self_.skillGambleRingEffect)
					{
						self_.skillGambleRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/skillGamble_ring", typeof(UnityEngine.GameObject));
					}
					if (self_.skillGambleRingEffect)
					{
						self_.mChar.createEffect(self_.skillGambleRingEffect, self_.transform_0.position, self_.transform_0.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find skillGamble_ring Effect");
					}
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.skillGambleVoice1)
								{
									self_.skillGambleVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/skillGamble1", typeof(UnityEngine.AudioClip));
								}
								if (self_.skillGambleVoice1)
								{
									self_.audio.PlayOneShot(self_.skillGambleVoice1, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find skillGamble1 voice");
								}
							}
							else
							{
								if (!self_.skillGambleVoice2)
								{
									self_.skillGambleVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/skillGamble2", typeof(UnityEngine.AudioClip));
								}
								if (self_.skillGambleVoice2)
								{
									self_.audio.PlayOneShot(self_.skillGambleVoice2, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find skillGamble2 voice");
								}
							}
						}
					}
					return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				case 2:
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "skillGamble")
					{
						return false;
					}
					if (self_.mChar.isMine)
					{
						// The comparison is written in the opposite order to life gamble's, but
						// the odds are the same: a roll of 0 to 99 wins while it is below
						// lckAdjust(50).
						if (UnityEngine.Random.Range(0, 100) < self_.mChar.lckAdjust(50))
						{
							// A win multiplies mp by 1.5, floors it and caps it at mmp; with mp 30
							// and mmp 40 that gives min(45, 40) = 40.
							self_.mChar.mp = UnityEngine.Mathf.Min(UnityEngine.Mathf.FloorToInt(1.5f * self_.mChar.mp), self_.mChar.mmp);
							// sp gets the same 1.5 multiplier but is capped at a fixed 100; sp 80
							// becomes min(120, 100) = 100.
							self_.mChar.sp = UnityEngine.Mathf.Min(UnityEngine.Mathf.FloorToInt(1.5f * self_.mChar.sp), 100);
							self_.RPC_skillGamble_heal(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_skillGamble_heal", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
						else if (self_.mChar.hasSkill(422) && self_.mChar.isTimeOut("evenOdds") == 0f)
						{
							self_.RPC_evenOdds(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_evenOdds", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
						else
						{
							// A loss halves mp and sp, rounding up. mp 7 becomes ceil(3.5) = 4,
							// and mp 1 stays 1, so a nonzero value is never reduced to 0 here.
							self_.mChar.mp = UnityEngine.Mathf.CeilToInt(self_.mChar.mp * 0.5f);
							self_.mChar.sp = UnityEngine.Mathf.CeilToInt(self_.mChar.sp * 0.5f);
							self_.RPC_skillGamble_hit(self_.transform_0.position, self_.transform_0.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self_.ActionEvent("RPC_skillGamble_hit", self_.transform_0.position, self_.transform_0.forward, 0);
							}
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
				case 3:
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "skillGamble")
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.transform_0.position;
							self_.mChar.oPosition = self_.transform_0.position;
							self_.mChar.nDirection = self_.transform_0.forward;
						}
					}
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Throws dice that hit every target found in an area around the cast position. The weapon's
	/// renderers are hidden while the dice are out and shown again when the routine ends or is
	/// interrupted.
	/// </summary>
	[Serializable]
	internal sealed class LuckyDiceGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int sLv;
		internal Cat self_;

		public LuckyDiceGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Cat.LuckyDiceGenerator.LuckyDiceEnumerator(mPos, tDir, sLv, self_);
		}

		[Serializable]
		internal sealed class LuckyDiceEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// part holds the weapon renderers found in stage 2, so stages 3, 4 and 6 re-enable the
			/// same set. The index and count fields keep loop state in fields, like the other
			/// locals of this state machine.
			/// </summary>
			internal UnityEngine.Component[] part;
			internal UnityEngine.MeshRenderer partRenderer;
			internal int mask;
			internal UnityScript.Lang.Array mTarget;
			internal int atk;
			internal UnityEngine.GameObject obj;
			internal System.Collections.IEnumerator targetEnumerator;
			internal UnityEngine.MeshRenderer partRenderer2;
			internal UnityEngine.MeshRenderer partRenderer3;
			internal int hideIndex;
			internal UnityEngine.Component[] hideParts;
			internal int hideCount;
			internal int showIndex;
			internal UnityEngine.Component[] showParts;
			internal int showCount;
			internal int restoreIndex;
			internal UnityEngine.Component[] restoreParts;
			internal int restoreCount;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int sLv;
			internal Cat self_;

			public LuckyDiceEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}

			/// <summary>
			/// The stages run 0 → (0.4 s) → 2 hide weapon and spawn dice → (0.1 s) → 3 hit → (0.1
			/// s) → 4 → (0.1 s) → 5 standby → (0.1 s) → 6 show weapon. An interruption at 3 or 4
			/// shows the weapon and exits at once.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 0:
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = UnityEngine.Time.time;
					self_.mChar.myCommand = "luckyDice";
					// The timeout is 60 through agiAdjust, the longest among the skills in this
					// set.
					self_.mChar.addTimeOut("luckyDice", self_.mChar.agiAdjust(60f));
					self_.transform_0.position = mPos;
					self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
					// Rewind restarts throw1 from its first frame, even if it was the last clip
					// played.
					self_.animation.Rewind();
					self_.PlayAnimation("throw1", 0f);
					self_.animation.wrapMode = UnityEngine.WrapMode.Once;
					self_.mChar.vMovement = self_.transform_0.forward;
					self_.mChar.moveSpeed = 0f;
					if (!self_.luckyDiceSound)
					{
						self_.luckyDiceSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Sounds/luckyDice", typeof(UnityEngine.AudioClip));
					}
					if (self_.luckyDiceSound)
					{
						// The throw sound plays for every client with no "pvoice" check; only the
						// voices below depend on that preference and on the team test.
						self_.audio.PlayOneShot(self_.luckyDiceSound);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find luckyDice_fx sound");
					}
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
						{
							if (UnityEngine.Random.Range(0, 2) == 0)
							{
								if (!self_.luckyDiceVoice1)
								{
									self_.luckyDiceVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/luckyDice1", typeof(UnityEngine.AudioClip));
								}
								if (self_.luckyDiceVoice1)
								{
									self_.audio.PlayOneShot(self_.luckyDiceVoice1, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find luckyDice1 voice");
								}
							}
							else
							{
								if (!self_.luckyDiceVoice2)
								{
									self_.luckyDiceVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/luckyDice2", typeof(UnityEngine.AudioClip));
								}
								if (self_.luckyDiceVoice2)
								{
									self_.audio.PlayOneShot(self_.luckyDiceVoice2, self_.mChar.isMine ? 1f : 0.75f);
								}
								else
								{
									UnityEngine.Debug.LogError("Cannot find luckyDice2 voice");
								}
							}
						}
					}
					return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
				case 2:
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "luckyDice")
					{
						return false;
					}
					// Stage 2 runs on all clients, so the weapon is hidden everywhere, not just on
					// the owner. The renderers are kept in part for the later stages that show
					// them again.
					part = self_.mChar.mWep1.GetComponentsInChildren(typeof(UnityEngine.MeshRenderer));
					hideParts = part;
					hideCount = hideParts.Length;
					for (hideIndex = 0; hideIndex < hideCount; hideIndex++)
					{
						partRenderer = (UnityEngine.MeshRenderer)hideParts[hideIndex];
						partRenderer.enabled = false;
					}
					if (!self_.luckyDiceEffect)
					{
						self_.luckyDiceEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/luckyDice", typeof(UnityEngine.GameObject));
					}
					if (self_.luckyDiceEffect)
					{
						// Unlike the ring effects, which go through mChar.createEffect with the
						// character's rotation, the dice are instantiated directly with identity
						// rotation.
						UnityEngine.Object.Instantiate(self_.luckyDiceEffect, self_.transform_0.position, UnityEngine.Quaternion.identity);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find luckyDice effect");
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.1f));
				case 3:
					// An interrupted cast turns the weapon renderers back on before exiting,
					// unless getStatus("invisible") returns a status, in which case they stay
					// hidden.
					if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "luckyDice")
					{
						if (self_.mChar.getStatus("invisible") == null)
						{
							for (showIndex = 0; showIndex < part.Length; showIndex++)
							{
								partRenderer2 = (UnityEngine.MeshRenderer)part[showIndex];
								partRenderer2.enabled = true;
							}
						}
						return false;
					}
					if (self_.mChar.isMine)
					{
						// When the caster's layer bit is part of 130816, subtracting it clears
						// only that bit from the mask. For example, on layer 8: 130816 - 256 =
						// 130560.
						mask = 130816 - (1 << self_.gameObject.layer);
						// The area search is centred on mPos, the cast position, with the two
						// sizes 6 and 5.
						mTarget = Damage.FindAreaTarget(mPos, 6f, 5f, mask);
						// One atk value is rolled and shared by every target. Range(0, sLv * lck)
						// excludes its top, and skill 432 adds lck on top. With sLv 3 and lck 20,
						// atk is 0 to 59, or 20 to 79 with the skill.
						atk = UnityEngine.Random.Range(0, sLv * self_.mChar.lck) + (!self_.mChar.hasSkill(432) ? 0 : self_.mChar.lck);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(mTarget);
						while (targetEnumerator.MoveNext())
						{
							obj = (UnityEngine.GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(UnityEngine.GameObject));
							// The hit id is 230 plus the skill level. Each target for which hit
							// returns nonzero adds 1 to sp, so three successful hits add 3.
							if (self_.mChar.hit(230 + sLv, obj, atk, 1, 0, self_.transform_0.forward) != 0)
							{
								self_.mChar.sp = self_.mChar.sp + 1;
							}
						}
					}
					return Yield(4, new UnityEngine.WaitForSeconds(0.1f));
				case 4:
					// If the cast is still active it moves on to stage 5. Otherwise the weapon is
					// shown again, unless the character is invisible, and the routine ends.
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "luckyDice")
					{
						return Yield(5, new UnityEngine.WaitForSeconds(0.1f));
					}
					if (self_.mChar.getStatus("invisible") != null)
					{
						return false;
					}
					showParts = part;
					showCount = showParts.Length;
					for (showIndex = 0; showIndex < showCount; showIndex++)
					{
						partRenderer2 = (UnityEngine.MeshRenderer)showParts[showIndex];
						partRenderer2.enabled = true;
					}
					return false;
				case 5:
					if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "luckyDice")
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "none";
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.transform_0.position;
							self_.mChar.oPosition = self_.transform_0.position;
							self_.mChar.nDirection = self_.transform_0.forward;
						}
					}
					// The extra 0.1 s means the weapon reappears only after the character has
					// already returned to standby.
					return Yield(6, new UnityEngine.WaitForSeconds(0.1f));
				case 6:
					// The same invisibility test as the interrupt paths keeps the weapon hidden
					// while an "invisible" status is present.
					if (self_.mChar.getStatus("invisible") == null)
					{
						restoreParts = part;
						restoreCount = restoreParts.Length;
						for (restoreIndex = 0; restoreIndex < restoreCount; restoreIndex++)
						{
							partRenderer3 = (UnityEngine.MeshRenderer)restoreParts[restoreIndex];
							partRenderer3.enabled = true;
						}
					}
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class DoubleDownGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int sLv;
		internal Cat self_;

		public DoubleDownGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Cat.DoubleDownGenerator.DoubleDownEnumerator(mPos, tDir, sLv, self_);
		}

		// The body of this coroutine is Cat.doubleDown (Cat.DoubleDownTwoPairCopycat.cs); this runs it step by step.
		internal sealed class DoubleDownEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The wrapped enumerator holds all of the skill's own state; this class only forwards
			/// steps to it.
			/// </summary>
			internal System.Collections.IEnumerator routine;

			public DoubleDownEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Cat self_)
			{
				routine = self_.doubleDown(mPos, tDir, sLv);
			}

			public override bool MoveNext()
			{
				// The routine ends when the inner enumerator does. A yielded value that is not a
				// WaitForSeconds passes on as null, which Unity treats as waiting one frame. The
				// stored state 2 is never read by this MoveNext.
				return routine.MoveNext() && Yield(2, routine.Current as UnityEngine.WaitForSeconds);
			}
		}
	}
}
