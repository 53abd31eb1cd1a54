/*
 * Runs timed character routines as Boo generator state machines that Unity steps as coroutines: a
 * ring that damages nearby targets in pulses, a one-shot heal of the caster and nearby allies,
 * emotes with voice and animation, and the state kept for item use. Each generator keeps its
 * arguments and the owning Chameleon, and each GetEnumerator call builds a new enumerator from
 * them. An enumerator's MoveNext branches on _state: the code after the switch runs on the first
 * call, Yield moves to a numbered resume state with a wait, and state 1 marks the end. Loaded
 * effects and voices are cached on the owner.
 */
using System;
using UnityScript.Lang;

public partial class Chameleon : UnityEngine.MonoBehaviour
{
	internal sealed partial class MineWalkerGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class MineWalkerEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// The first call sets a 600 s timeout, calls onSupport and shows the ring effect. For
			/// the local character only, it then works out the skill level and schedules the
			/// pulses, each handled in state 2.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// A dead owner deals no damage on that pulse, but the pulse is still
						// counted, so the ring keeps its full length.
						if (owner.mChar.hp > 0)
						{
							// The mask is the fixed constant minus the bit of the owner's own
							// layer.
							targetMask = 130816 - (1 << ((UnityEngine.Component)owner).gameObject.layer);
							targets = Damage.FindAreaTarget(owner.myTransform.position, 4f, 4f, targetMask);
							uur = 0;
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object item = targetEnumerator.Current;
								if (!(item is UnityEngine.GameObject))
								{
									// Items that are not already GameObjects go through Boo
									// runtime coercion before the cast.
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								target = (UnityEngine.GameObject)item;
								// Damage falls with squared distance. At skillLevel 30 and 2 units
								// away (sqrMagnitude 4) it is floor(30 * 0.04 * 36) = 43; at 0
								// units it is 48.
								damage = UnityEngine.Mathf.FloorToInt(skillLevel * 0.04f * (40f - (target.transform.position - owner.myTransform.position).sqrMagnitude));
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
								// Each target found gets a hit with ID 177 and its own
								// distance-based damage.
								owner.mChar.hit(177, target, damage, 1, 0, UnityEngine.Vector3.zero);
								UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
							}
						}
						// tickCount counts the ticks already done. With 24 ticks at 0.5 s apart, the
						// ring pulses for about 12 seconds.
						tickCount++;
						if (tickCount < 24)
						{
							return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
						}
						// After the 24th pulse the enumerator marks itself finished and stops.
						YieldDefault(1);
						return false;
				}
				// The timeout, onSupport and the ring effect run on every client that starts this
				// routine.
				owner.mChar.addTimeOut("mineWalker", 600f);
				owner.onSupport();
				// The prefab is loaded once and cached on the owner, so later casts reuse it.
				if (!owner.mineWalkerRingPrefab)
				{
					owner.mineWalkerRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(UnityEngine.GameObject));
				}
				if (owner.mineWalkerRingPrefab)
				{
					owner.mChar.createEffect(owner.mineWalkerRingPrefab, owner.myTransform.position, UnityEngine.Quaternion.identity);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find mineWalker_ring Effect");
				}
				// Remote copies stop here, so pulses and damage run only where mChar.isMine is
				// true.
				if (!owner.mChar.isMine)
				{
					YieldDefault(1);
					return false;
				}
				// The "Mole" level is clamped to 0..60 and, if above the character's own Lv,
				// averaged with it: type level 50 with Lv 20 gives floor(0.5 * 70) = 35.
				skillLevel = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
				if (skillLevel > owner.mChar.Lv)
				{
					skillLevel = UnityEngine.Mathf.FloorToInt(0.5f * (skillLevel + owner.mChar.Lv));
				}
				// A level of 0 or less logs an error and ends before any pulse.
				if (skillLevel <= 0)
				{
					UnityEngine.Debug.LogError("Support Skill Error");
					YieldDefault(1);
					return false;
				}
				// The first pulse comes 0.5 s after the cast.
				tickCount = 0;
				return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
			}
		}
	}

	/// <summary>
	/// Heals the caster and up to five nearby allies once, after a short delay, and plays the ring
	/// effect and a voice line when the cast starts.
	/// </summary>
	[Serializable]
	internal sealed class DivineChannelGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal Chameleon owner;

		public DivineChannelGenerator(Chameleon self_)
		{
			owner = self_;
		}

		/// <summary>
		/// Each call builds a fresh enumerator bound to the same owner.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new global::Chameleon.DivineChannelGenerator.DivineChannelEnumerator(owner);
		}

		/// <summary>
		/// Resume states: 0 for the cast, 2 for the heal, 1 for finished.
		/// </summary>
		[Serializable]
		internal sealed class DivineChannelEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int skillLevel;

			internal int allyMask;

			internal UnityScript.Lang.Array targets;

			/// <summary>
			/// Counts allies taken so far; at most 5 are taken.
			/// </summary>
			internal int healedCount;

			internal UnityEngine.GameObject target;

			internal CharacterControl targetControl;

			internal System.Collections.IEnumerator targetEnumerator;

			internal Chameleon owner;

			public DivineChannelEnumerator(Chameleon self_)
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
						// Same level rule as the ring but read from "Sheep": type level 40 with Lv
						// 60 stays 40, since it is not above Lv.
						skillLevel = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
						if (skillLevel > owner.mChar.Lv)
						{
							skillLevel = UnityEngine.Mathf.FloorToInt(0.5f * (skillLevel + owner.mChar.Lv));
						}
						if (skillLevel > 0)
						{
							// The caster gets skillLevel * 8 under ID 180 and each ally skillLevel
							// * 4; at level 35 that is 280 and 140.
							owner.mChar.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(skillLevel * 8), 0, 0, 0, 0, owner.mChar.ActorNr);
							// Only the owner's own layer is searched.
							allyMask = 1 << ((UnityEngine.Component)owner).gameObject.layer;
							targets = Damage.FindAreaTarget(owner.myTransform.position, 12f, 4f, allyMask);
							healedCount = 0;
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object item = targetEnumerator.Current;
								if (!(item is UnityEngine.GameObject))
								{
									item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
								}
								target = (UnityEngine.GameObject)item;
								// The caster is skipped because it was healed above. Once five
								// slots are used, the remaining targets are passed over.
								if (target != ((UnityEngine.Component)owner).gameObject && healedCount < 5)
								{
									targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
									if (targetControl)
									{
										targetControl.RPC_AddHeal(180, UnityEngine.Mathf.FloorToInt(skillLevel * 4), 0, 0, 0, 0, owner.mChar.ActorNr);
									}
									// A slot is used even when the target has no CharacterControl,
									// so such objects still count toward the five.
									healedCount++;
								}
							}
						}
						else
						{
							UnityEngine.Debug.LogError("Support Skill Error");
						}
						// The heal runs once; the enumerator then ends.
						YieldDefault(1);
						return false;
				}
				owner.mChar.addTimeOut("divineChannel", 600f);
				if (!owner.divineChannelRingPrefab)
				{
					owner.divineChannelRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(UnityEngine.GameObject));
				}
				if (owner.divineChannelRingPrefab)
				{
					owner.mChar.createEffect(owner.divineChannelRingPrefab, owner.myTransform.position, UnityEngine.Quaternion.identity);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find divineChannel_ring Effect");
				}
				// Voice lines play only when the "pvoice" preference is nonzero, which it is by
				// default.
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
				{
					// The voice is heard by the local player, or when Game.mGameType is above 4
					// and Game.mTeam equals the owner's original layer minus 7.
					if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
					{
						// Random.Range with int bounds excludes the upper bound, so each clip has
						// an even chance. Other clients hear it at 0.75 volume, the owner at 1.
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!owner.divineChannel1Voice)
							{
								owner.divineChannel1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(UnityEngine.AudioClip));
							}
							if (owner.divineChannel1Voice)
							{
								((UnityEngine.Component)owner).audio.PlayOneShot(owner.divineChannel1Voice, !owner.mChar.isMine ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find divineChannel1 voice");
							}
						}
						else
						{
							if (!owner.divineChannel2Voice)
							{
								owner.divineChannel2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(UnityEngine.AudioClip));
							}
							if (owner.divineChannel2Voice)
							{
								((UnityEngine.Component)owner).audio.PlayOneShot(owner.divineChannel2Voice, !owner.mChar.isMine ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find divineChannel2 voice");
							}
						}
					}
				}
				// Only the local character applies the heal, 0.2 s after the cast.
				if (!owner.mChar.isMine)
				{
					YieldDefault(1);
					return false;
				}
				return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
			}
		}
	}

	/// <summary>
	/// Plays a named emote: places and turns the character, plays an optional voice clip and an
	/// animation, and for the local player watches for movement input that ends looping poses.
	/// </summary>
	[Serializable]
	internal sealed class EmotionGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The emote command, such as "emo_bow"; it is also stored as myCommand and picks the voice
		/// file.
		/// </summary>
		internal string eType;

		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Chameleon owner;

		public EmotionGenerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
		{
			this.eType = eType;
			this.mPos = mPos;
			this.tDir = tDir;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new global::Chameleon.EmotionGenerator.EmotionEnumerator(eType, mPos, tDir, owner);
		}

		[Serializable]
		internal sealed class EmotionEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.AudioClip voiceClip;

			internal string voiceType;

			internal string animType;

			internal string poseType;

			internal string eType;

			internal UnityEngine.Vector3 mPos;

			internal UnityEngine.Vector3 tDir;

			internal Chameleon owner;

			public EmotionEnumerator(string eType, UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
			{
				this.eType = eType;
				this.mPos = mPos;
				this.tDir = tDir;
				owner = self_;
			}

			/// <summary>
			/// One-shot emotes resume in state 4 after 1.2 s to return to standby. Looping poses on
			/// the local character resume in state 2 after 0.5 s and then check every frame in
			/// state 3.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
					case 3:
						// Watching stops once another action or a different emote has replaced
						// this one.
						if (owner.mChar.actionState != "emotion" || owner.mChar.myCommand != eType)
						{
							return false;
						}
						// Movement input cancels the pose unless chat is active. RPC_emotion0 runs
						// locally, and the same call goes to ActionEvent with the current position
						// and facing.
						if (!Chat.ChatActive && UnityEngine.Input.GetAxisRaw("Vertical") + UnityEngine.Input.GetAxisRaw("Horizontal") != 0f)
						{
							owner.RPC_emotion0(((UnityEngine.Component)owner).transform.position, ((UnityEngine.Component)owner).transform.forward, 0);
							owner.ActionEvent("RPC_emotion0", ((UnityEngine.Component)owner).transform.position, ((UnityEngine.Component)owner).transform.forward, 0);
							return false;
						}
						// YieldDefault yields a null value, so the check repeats on the next
						// frame.
						return YieldDefault(3);
					case 4:
						// The reset happens only if this emote is still the current action, so an
						// action that started during the 1.2 s wait is left alone.
						if (owner.mChar.actionState == "emotion" && owner.mChar.myCommand == eType)
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = UnityEngine.Time.time;
							owner.mChar.myCommand = "none";
							owner.mChar.nPosition = ((UnityEngine.Component)owner).transform.position;
							YieldDefault(1);
						}
						return false;
				}
				// Voice needs "pvoice" on and more than 2 s since actionTime. actionTime is reset
				// below, so quick repeats stay silent. It also needs the local player, game code
				// 31, or the team check used for the heal voice.
				if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && UnityEngine.Time.time > owner.mChar.actionTime + 2f && (owner.mChar.isMine || Game.mGameCode == 31 || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)))
				{
					voiceClip = null;
					voiceType = eType;
					if (voiceType == "emo_chat")
					{
						// "emo_chat" picks one of chat1 to chat5, since the integer upper bound 6
						// is excluded.
						voiceClip = (UnityEngine.AudioClip)UnityEngine.Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("GameAssets/Characters/Heroes/Chameleon/Voices/chat", UnityEngine.Random.Range(1, 6)), typeof(UnityEngine.AudioClip));
					}
					else
					{
						// Other emotes drop their first four characters, so "emo_bow" loads the
						// clip "bow"; a missing clip plays nothing. eType needs at least four
						// characters here.
						voiceClip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/" + eType.Substring(4, eType.Length - 4), typeof(UnityEngine.AudioClip));
					}
					if (voiceClip)
					{
						((UnityEngine.Component)owner).audio.PlayOneShot(voiceClip);
					}
				}
				((UnityEngine.Component)owner).transform.position = mPos;
				((UnityEngine.Component)owner).transform.LookAt(mPos + Math.vFlat(tDir));
				// These fields mark the character as busy with this emote; the checks in states 2,
				// 3 and 4 compare against them.
				owner.mChar.actionState = "emotion";
				owner.mChar.actionTime = UnityEngine.Time.time;
				owner.mChar.myCommand = eType;
				owner.mChar.addTimeOut(eType, 0.3f);
				owner.mChar.vMovement = ((UnityEngine.Component)owner).transform.forward;
				// Movement speed is zeroed while the emote plays, and vMovement keeps the new
				// facing.
				owner.mChar.moveSpeed = 0f;
				animType = eType;
				// wave, bow and laugh play once; every other name falls through to the looping
				// poses below.
				if (animType == "emo_hi" || animType == "emo_wave" || animType == "emo_ty" || animType == "emo_bow" || animType == "emo_laugh")
				{
					if (animType == "emo_hi" || animType == "emo_wave")
					{
						owner.PlayAnimation("wave", 0.2f);
					}
					else if (animType == "emo_ty" || animType == "emo_bow")
					{
						owner.PlayAnimation("bow", 0.2f);
					}
					else
					{
						owner.PlayAnimation("laugh", 0.2f);
					}
					((UnityEngine.Component)owner).animation.wrapMode = UnityEngine.WrapMode.Once;
					return Yield(4, new UnityEngine.WaitForSeconds(1.2f));
				}
				// An unknown name plays no new animation but still sets Loop and, for the local
				// player, starts the input watch.
				poseType = eType;
				if (poseType == "emo_sit")
				{
					owner.PlayAnimation("sit", 0.2f);
				}
				else if (poseType == "emo_sleep")
				{
					owner.PlayAnimation("sleep", 0.2f);
				}
				else if (poseType == "emo_cheer")
				{
					owner.PlayAnimation("cheer", 0.2f);
				}
				else if (poseType == "emo_beg")
				{
					owner.PlayAnimation("beg", 0.2f);
				}
				else if (poseType == "emo_cry")
				{
					owner.PlayAnimation("cry", 0.2f);
				}
				else if (poseType == "emo_talk" || poseType == "emo_chat")
				{
					owner.PlayAnimation("talk", 0.2f);
				}
				else if (poseType == "emo_pose")
				{
					// Gear sets are checked in order and the first match wins. "pose15" needs only
					// armor and accessory. Weapon "w_chm56" with accessory "c_all56" stops all
					// animation instead of playing a pose.
					if (owner.mChar.weapon == "w_chm5" && owner.mChar.armor == "a_chm5" && owner.mChar.accessory == "c_chm5")
					{
						owner.PlayAnimation("pose5", 0.2f);
					}
					else if (owner.mChar.armor == "a_chm15" && owner.mChar.accessory == "c_chm15")
					{
						owner.PlayAnimation("pose15", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm25" && owner.mChar.armor == "a_chm25" && owner.mChar.accessory == "c_chm25")
					{
						owner.PlayAnimation("pose25", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm35" && owner.mChar.armor == "a_chm35" && owner.mChar.accessory == "c_chm35")
					{
						owner.PlayAnimation("pose35", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm45" && owner.mChar.armor == "a_chm45" && owner.mChar.accessory == "c_chm45")
					{
						owner.PlayAnimation("pose45", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm58" && owner.mChar.armor == "a_all58" && owner.mChar.accessory == "c_all58")
					{
						owner.PlayAnimation("pose58", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm65" && owner.mChar.armor == "a_chm65" && owner.mChar.accessory == "c_chm65")
					{
						owner.PlayAnimation("pose65", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm46" && owner.mChar.accessory == "c_all46")
					{
						owner.PlayAnimation("pose46", 0.2f);
					}
					else if (owner.mChar.weapon == "w_chm56" && owner.mChar.accessory == "c_all56")
					{
						((UnityEngine.Component)owner).animation.Stop();
					}
					else if (owner.mChar.weapon == "w_chm66" && owner.mChar.accessory == "c_all66")
					{
						owner.PlayAnimation("pose66", 0.2f);
					}
					else
					{
						// With no matching gear set the plain "pose" plays.
						owner.PlayAnimation("pose", 0.2f);
					}
				}
				else if (poseType == "emo_battle")
				{
					owner.PlayAnimation("battle", 0.2f);
				}
				else if (poseType == "emo_dance")
				{
					owner.PlayAnimation("dance", 0.2f);
				}
				((UnityEngine.Component)owner).animation.wrapMode = UnityEngine.WrapMode.Loop;
				// Remote copies end here and do not watch for input.
				if (!owner.mChar.isMine)
				{
					return false;
				}
				// The watch starts 0.5 s after the pose begins, so input held at the moment of the
				// emote does not cancel it at once.
				return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
			}
		}
	}

	[Serializable]
	internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int skillID;

		internal Chameleon owner;

		/// <summary>
		/// tID is kept as skillID, and mPos and tDir as position and direction, for each enumerator
		/// built later.
		/// </summary>
		public UseItemGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Chameleon self_)
		{
			position = mPos;
			direction = tDir;
			skillID = tID;
			owner = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator from the stored arguments.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new global::Chameleon.UseItemGenerator.UseItemEnumerator(position, direction, skillID, owner);
		}

		[Serializable]
		internal sealed partial class UseItemEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int uvv;

			internal UnityScript.Lang.Array uvw;

			internal CharacterControl uvx;

			internal int uvy;

			internal UnityEngine.GameObject uvz;

			internal UnityEngine.GameObject uwa;

			internal System.Collections.IEnumerator uwb;

			internal UnityEngine.GameObject uwc;

			internal UnityEngine.GameObject uwd;

			internal System.Collections.IEnumerator uwe;

			internal UnityEngine.GameObject uwf;

			internal UnityEngine.GameObject uwg;

			internal System.Collections.IEnumerator uwh;

			internal UnityEngine.GameObject uwi;

			internal UnityEngine.GameObject uwj;

			internal System.Collections.IEnumerator uwk;

			internal UnityEngine.GameObject uwl;

			internal int uwm;

			internal UnityEngine.GameObject uwn;

			internal System.Collections.IEnumerator uwo;

			internal UnityEngine.GameObject uwp;

			internal UnityEngine.GameObject uwq;

			internal System.Collections.IEnumerator uwr;

			internal UnityEngine.GameObject uws;

			internal UnityEngine.GameObject uwt;

			internal UnityEngine.GameObject uwu;

			internal System.Collections.IEnumerator uwv;

			internal UnityEngine.GameObject uww;

			internal UnityEngine.GameObject uwx;

			internal System.Collections.IEnumerator uwy;

			internal UnityEngine.GameObject uwz;

			internal UnityEngine.GameObject uxa;

			internal System.Collections.IEnumerator uxb;

			internal UnityEngine.GameObject uxc;

			internal UnityEngine.GameObject uxd;

			internal System.Collections.IEnumerator uxe;

			internal UnityEngine.GameObject uxf;

			internal UnityEngine.GameObject uxg;

			internal System.Collections.IEnumerator uxh;

			internal UnityEngine.GameObject uxi;

			internal UnityEngine.GameObject uxj;

			internal System.Collections.IEnumerator uxk;

			internal UnityEngine.GameObject uxl;

			internal float uxm;

			internal UnityEngine.GameObject uxn;

			internal System.Collections.IEnumerator uxo;

			internal UnityEngine.GameObject uxp;

			internal float uxq;

			internal UnityEngine.GameObject uxr;

			internal System.Collections.IEnumerator uxs;

			internal UnityEngine.GameObject uxt;

			internal float uxu;

			internal UnityEngine.GameObject uxv;

			internal System.Collections.IEnumerator uxw;

			internal UnityEngine.GameObject uxx;

			internal float uxy;

			internal UnityEngine.GameObject uxz;

			internal System.Collections.IEnumerator uya;

			internal UnityEngine.GameObject uyb;

			internal UnityEngine.GameObject uyc;

			internal BoostEraser uyd;

			internal UnityEngine.GameObject uye;

			internal UnityEngine.GameObject uyf;

			internal UnityEngine.GameObject uyg;

			internal WaterBall uyh;

			internal UnityEngine.GameObject uyi;

			internal UnityEngine.GameObject uyj;

			internal PaperPlane uyk;

			internal UnityEngine.GameObject uyl;

			internal UnityEngine.GameObject uym;

			internal UnityEngine.GameObject uyn;

			internal System.Collections.IEnumerator uyo;

			internal UnityEngine.GameObject uyp;

			internal UnityEngine.GameObject uyq;

			internal System.Collections.IEnumerator uyr;

			internal UnityEngine.GameObject uys;

			internal UnityEngine.GameObject uyt;

			internal System.Collections.IEnumerator uyu;

			internal UnityEngine.GameObject uyv;

			internal UnityEngine.GameObject uyw;

			internal System.Collections.IEnumerator uyx;

			internal UnityEngine.Vector3 targetEffPos;

			internal UnityEngine.Vector3 targetEffRot;

			internal int skillID;
			
			internal float endTime;
			
			internal float blueFlagEndTime;
			
			internal float redFlagEndTime;
			
			internal float whiteFlagEndTime;

			internal Chameleon owner;

			/// <summary>
			/// The enumerator keeps mPos and tDir under targetEffPos and targetEffRot.
			/// </summary>
			public UseItemEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Chameleon self_)
			{
				targetEffPos = mPos;
				targetEffRot = tDir;
				skillID = tID;
				owner = self_;
			}
		}
	}
}
