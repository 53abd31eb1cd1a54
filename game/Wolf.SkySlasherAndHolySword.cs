/*
 * Runs the Wolf hero's timed skills as hand-written coroutine state machines. Each enumerator's
 * MoveNext switches on _state: the default branch starts the skill, then each step returns a
 * WaitForSeconds together with the state to resume in. Every later state first checks that
 * mChar.actionState is still "attack" and that myCommand still names the skill, and stops early if
 * not. The last state puts the character back in "standby". Damage and status effects run only
 * where mChar.isMine, while animation, voice, sound and visual effects run on every client that
 * plays the sequence.
 */
using System;
using Boo.Lang;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

public partial class Wolf : UnityEngine.MonoBehaviour
{
	internal sealed partial class LunarEclipseGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class LunarEclipseEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Step order is: default sets up the cast and waits 0.7s, state 2 applies the status
			/// and waits 0.6s, state 3 ends the skill; state 1 is the finished state.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					// YieldDefault(1) in the closing state puts the machine here, so any further
					// MoveNext call just reports that the sequence is finished.
					case 1:
						return false;
					case 2:
						// If another action has taken over the character during the wait, the
						// sequence stops without adding the status or resetting to standby,
						// leaving the newer action's state alone.
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "lunarEclipse")
						{
							return false;
						}
						if (owner.mChar.isMine)
						{
							// The status strength comes from chaAdjust(9 + 3 * skillLevel). For example,
							// skillLevel 2 gives chaAdjust(15). Only the owning client adds the status,
							// so each client does not apply it again.
							owner.mChar.RPC_AddStatus("lunarEclipse", skillLevel, owner.mChar.chaAdjust(9 + 3 * skillLevel), 0, owner.mChar.ActorNr);
						}
						// Resume in state 3 after 0.6 seconds.
						return Yield(3, new UnityEngine.WaitForSeconds(0.6f));
					case 3:
						// The reset only happens while this skill still owns the action, so an
						// action that started during the wait is not overwritten with "standby".
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "lunarEclipse")
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = UnityEngine.Time.time;
							owner.mChar.myCommand = "none";
							// Remote copies get their network position fields and direction set to
							// where the transform ended up, so later network updates start from
							// the cast position.
							if (!owner.mChar.isMine)
							{
								owner.mChar.nPosition = owner.mTransform.position;
								owner.mChar.oPosition = owner.mTransform.position;
								owner.mChar.nDirection = owner.mTransform.forward;
							}
						}
						// Moves to the finished state; returning false ends this run of the
						// coroutine.
						YieldDefault(1);
						return false;
					default:
						// Claiming actionState and myCommand first is what lets the later states
						// tell whether the cast was interrupted; actionTime records when it began.
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "lunarEclipse";
						// A timeout of agiAdjust(300) is registered under the skill name only when
						// getDoubleArt() is true.
						if (owner.getDoubleArt())
						{
							owner.mChar.addTimeOut("lunarEclipse", owner.mChar.agiAdjust(300f));
						}
						owner.mTransform.position = position;
						owner.mTransform.LookAt(position + Math.vFlat(direction));
						// Rewinding before playing restarts the cast animation from its first
						// frame even if it was already playing, and WrapMode.Once plays it one
						// time.
						owner.animation.Rewind();
						owner.PlayAnimation("instantCast", 0.2f);
						owner.animation.wrapMode = UnityEngine.WrapMode.Once;
						// Movement faces forward, but moveSpeed 0 keeps the caster standing in
						// place for the cast.
						owner.mChar.vMovement = owner.mTransform.forward;
						owner.mChar.moveSpeed = 0f;
						// Voice lines depend on the "pvoice" preference, which defaults to 1 (on).
						// They play for the owner, or in game types above 4 when Game.mTeam equals
						// mOriginalLayer - 7. For example, a caster whose original layer is 8 is
						// heard by team 1.
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
							{
								// Random.Range with int arguments excludes the upper bound, so
								// this gives 0 or 1 and picks between the two clips with equal
								// chance.
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									// The clip is loaded on first use and cached on the Wolf, so
									// later casts skip Resources.Load; a failed load leaves the
									// field null and is logged below.
									if (!owner.lunarEclipseVoice1)
									{
										owner.lunarEclipseVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lunarEclipse1", typeof(UnityEngine.AudioClip));
									}
									if (owner.lunarEclipseVoice1)
									{
										// Other players' casts play at 0.75 volume, your own at
										// full volume.
										owner.audio.PlayOneShot(owner.lunarEclipseVoice1, !owner.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find lunarEclipse1 voice");
									}
								}
								else
								{
									if (!owner.lunarEclipseVoice2)
									{
										owner.lunarEclipseVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lunarEclipse2", typeof(UnityEngine.AudioClip));
									}
									if (owner.lunarEclipseVoice2)
									{
										owner.audio.PlayOneShot(owner.lunarEclipseVoice2, !owner.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find lunarEclipse2 voice");
									}
								}
							}
						}
						// This cast sound plays whatever the voice setting or team is.
						if (!owner.braveSpiritSound)
						{
							owner.braveSpiritSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/braveSpirit", typeof(UnityEngine.AudioClip));
						}
						if (owner.braveSpiritSound)
						{
							owner.audio.PlayOneShot(owner.braveSpiritSound);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find braveSpirit Sound");
						}
						// The screen color ramp is added only when this Wolf is the local player's
						// own object, so other players' casts do not tint this camera.
						if (owner.gameObject == Game.mPlayer)
						{
							cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddColorRamp("lunarRamp", "centerMask", 10f, new UnityEngine.Vector4(0.5f, 0.3f, 0.2f, 0.1f));
						}
						// First wait: resume in state 2 after 0.7 seconds.
						return Yield(2, new UnityEngine.WaitForSeconds(0.7f));
				}
			}
		}
	}

	/// <summary>
	/// Holds the start position, aim direction and Wolf for one sky slasher.
	/// </summary>
	[Serializable]
	internal sealed class SkySlasherGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Wolf self_;

		public SkySlasherGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator with its own copies of the arguments, so two runs do
		/// not share step state.
		/// </summary>
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new SkySlasherEnumerator(mPos, tDir, self_);
		}

		/// <summary>
		/// Step order is: default starts the attack and waits 0.2s, state 2 spawns the effect and
		/// waits 0.4s, state 3 deals damage and waits 0.8s, state 4 ends the attack.
		/// </summary>
		[Serializable]
		internal sealed class SkySlasherEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Charge level and seconds charged are both worked out once, in the default branch.
			/// </summary>
			internal int chargeLv;

			internal int chargeTime;

			/// <summary>
			/// Camera effect on the main camera, looked up only for the local player.
			/// </summary>
			internal CameraEffect cameraEffect;

			/// <summary>
			/// Base length of the hit box before rangeMod scaling.
			/// </summary>
			internal int range;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal UnityEngine.GameObject target;

			internal IEnumerator targetEnumerator;

			internal UnityEngine.Vector3 mPos;

			internal UnityEngine.Vector3 tDir;

			internal Wolf self_;

			public SkySlasherEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.self_ = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "skySlasher")
						{
							return false;
						}
						// The effect prefab is loaded lazily and cached on the Wolf, then
						// instantiated at the caster's current position and rotation.
						if (!self_.skySlasherEffect)
						{
							self_.skySlasherEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/skySlasher", typeof(UnityEngine.GameObject));
						}
						if (self_.skySlasherEffect)
						{
							UnityEngine.Object.Instantiate(self_.skySlasherEffect, self_.mTransform.position, self_.mTransform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find skySlasher Effect");
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.4f));
					case 3:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "skySlasher")
						{
							return false;
						}
						// Only the owning client searches for targets and deals damage.
						if (self_.mChar.isMine)
						{
							range = 30;
							// 130816 equals 2^17 - 2^8, so bits 8 through 16 are set. Subtracting
							// the caster's own layer bit leaves that layer out of the search. For
							// example, layer 9 gives 130816 - 512 = 130304.
							layerMask = 130816 - (1 << self_.gameObject.layer);
							// The search starts one rangeMod behind the caster and 2 units below
							// it. The sizes passed are 2, 6, 30 and 6, each multiplied by
							// rangeMod.
							targets = Damage.FindRecTarget(self_.mTransform.position - self_.mChar.rangeMod * self_.mTransform.forward - 2f * UnityEngine.Vector3.up, self_.mTransform.forward, 2f * self_.mChar.rangeMod, 6f * self_.mChar.rangeMod, range * self_.mChar.rangeMod, 6f * self_.mChar.rangeMod, layerMask);
							targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								target = (UnityEngine.GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(UnityEngine.GameObject));
								// Every target found takes skill 411's hit for 5 × atk, with the
								// caster's forward vector as the last argument.
								self_.mChar.hit(411, target, 5 * self_.mChar.atk, 0, 0, 1f * self_.transform.forward);
								UnityRuntimeServices.Update(targetEnumerator, target);
							}
						}
						return Yield(4, new UnityEngine.WaitForSeconds(0.8f));
					case 4:
						if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "skySlasher")
						{
							// Stopping movement before standby keeps the caster from sliding on
							// after the attack.
							self_.mChar.moveSpeed = 0f;
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = UnityEngine.Time.time;
							self_.mChar.myCommand = "none";
							if (!self_.mChar.isMine)
							{
								self_.mChar.nPosition = self_.mTransform.position;
								self_.mChar.oPosition = self_.mTransform.position;
								self_.mChar.nDirection = self_.mTransform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						// The charge is measured from actionTime, which still holds the previous
						// action's start time. That is why it is computed before actionTime is
						// overwritten below.
						chargeLv = self_.getChargeAttackLv();
						// Seconds charged past 0.8 are rounded up and clamped to 0..2×chargeLv.
						// For example, 2.5s elapsed gives ceil(1.7) = 2, which becomes 0 when
						// chargeLv is 0 and stays 2 when chargeLv is 1 or more.
						chargeTime = (int)UnityEngine.Mathf.Clamp(UnityEngine.Mathf.Ceil(UnityEngine.Time.time - self_.mChar.actionTime - 0.8f), 0f, (float)(2 * chargeLv));
						self_.mChar.actionState = "attack";
						self_.mChar.myCommand = "skySlasher";
						self_.mChar.actionTime = UnityEngine.Time.time;
						// vMovement is cleared first and then set to the new forward once the
						// caster has been turned toward tDir.
						self_.mChar.vMovement = UnityEngine.Vector3.zero;
						self_.mTransform.position = mPos;
						self_.mTransform.LookAt(mPos + tDir);
						// A crossfade of 0 switches to the attack animation at once.
						self_.PlayAnimation("cAttack3", 0f);
						self_.animation.wrapMode = UnityEngine.WrapMode.Once;
						self_.mChar.moveSpeed = 0f;
						self_.mChar.vMovement = self_.mTransform.forward;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!self_.skySlasherVoice1)
									{
										self_.skySlasherVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/skySlasher1", typeof(UnityEngine.AudioClip));
									}
									if (self_.skySlasherVoice1)
									{
										self_.audio.PlayOneShot(self_.skySlasherVoice1, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find skySlasher1 voice");
									}
								}
								else
								{
									if (!self_.skySlasherVoice2)
									{
										self_.skySlasherVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/skySlasher2", typeof(UnityEngine.AudioClip));
									}
									if (self_.skySlasherVoice2)
									{
										self_.audio.PlayOneShot(self_.skySlasherVoice2, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find skySlasher2 voice");
									}
								}
							}
						}
						// Motion blur is applied only when this Wolf is the local player.
						if (self_.gameObject == Game.mPlayer)
						{
							cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddMotionBlur(8f, 4f, 4f, new UnityEngine.Vector4(0.5f, 0.6f, 0f, 0f), "none", new UnityEngine.Vector4(0f, 0.2f, 0f, 0.2f));
						}
						// First wait: resume in state 2 after 0.2 seconds.
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
				}
			}
		}
	}

	/// <summary>
	/// Holds the start position, aim direction and Wolf for one third rend.
	/// </summary>
	[Serializable]
	internal sealed class ThirdRendGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Wolf self_;

		public ThirdRendGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ThirdRendEnumerator(mPos, tDir, self_);
		}

		[Serializable]
		internal sealed class ThirdRendEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal UnityEngine.GameObject target;

			internal CharacterControl targetControl;

			internal int damage;

			internal UnityEngine.Vector3 hitPoint;

			internal IEnumerator targetEnumerator;

			internal UnityEngine.Vector3 mPos;

			internal UnityEngine.Vector3 tDir;

			internal Wolf self_;

			public ThirdRendEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.self_ = self_;
			}

			/// <summary>
			/// The speed changes time a short lunge. The waits are 0.2s, then speed 3 and 0.2s,
			/// speed 2 and 0.1s, speed 3 and 0.1s, the hit and 0.3s, speed 1 and 0.1s, then the
			/// stop, about one second in all.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "thirdRend")
						{
							return false;
						}
						self_.mChar.moveSpeed = 3f;
						return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
					case 3:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "thirdRend")
						{
							return false;
						}
						self_.mChar.moveSpeed = 2f;
						return Yield(4, new UnityEngine.WaitForSeconds(0.1f));
					case 4:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "thirdRend")
						{
							return false;
						}
						self_.mChar.moveSpeed = 3f;
						return Yield(5, new UnityEngine.WaitForSeconds(0.1f));
					case 5:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "thirdRend")
						{
							return false;
						}
						if (self_.mChar.isMine)
						{
							// Same mask as sky slasher: layers 8 to 16 without the caster's own
							// layer.
							layerMask = 130816 - (1 << self_.gameObject.layer);
							// The box starts at the caster's position, with sizes 2, 2, 4 and 3,
							// each scaled by rangeMod.
							targets = Damage.FindRecTarget(self_.mTransform.position, self_.mTransform.forward, 2f * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, 4f * self_.mChar.rangeMod, 3f * self_.mChar.rangeMod, layerMask);
							targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								target = (UnityEngine.GameObject)Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(UnityEngine.GameObject));
								targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(targetEnumerator, target);
								// Targets that have no CharacterControl are skipped, since their
								// break statuses cannot be read.
								if (targetControl)
								{
									// Damage is half of atk plus talAdjust of 40 + 10 per level of
									// powerBreak and armorBreak on the target, truncated to int.
									// For example, atk 100 with levels 1 and 2 gives 50 +
									// talAdjust(70).
									damage = (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(40 + 10 * (targetControl.getStatusLv("powerBreak") + targetControl.getStatusLv("armorBreak"))));
									// A nonzero result from hit means the strike landed. The
									// impact point is the point on the target's bounds closest to
									// a spot 1.5 above the caster.
									if (self_.mChar.hit(422, target, damage, 0, 0, 0.5f * self_.mTransform.forward) != 0)
									{
										hitPoint = target.collider.ClosestPointOnBounds(self_.mTransform.position + 1.5f * UnityEngine.Vector3.up);
										UnityRuntimeServices.Update(targetEnumerator, target);
										// The hit effect runs locally, and the same method name
										// and arguments are passed to ActionEvent.
										self_.RPC_nAttack_hit(hitPoint, self_.mTransform.forward, 0);
										self_.ActionEvent("RPC_nAttack_hit", hitPoint, self_.mTransform.forward, 0);
									}
								}
							}
						}
						return Yield(6, new UnityEngine.WaitForSeconds(0.3f));
					case 6:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "thirdRend")
						{
							return false;
						}
						self_.mChar.moveSpeed = 1f;
						return Yield(7, new UnityEngine.WaitForSeconds(0.1f));
					case 7:
						// Unlike the other closing states, YieldDefault(1) runs here only when the
						// skill still owns the action; either way, returning false ends the run.
						if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "thirdRend")
						{
							self_.mChar.moveSpeed = 0f;
							if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "thirdRend")
							{
								self_.mChar.actionState = "standby";
								self_.mChar.actionTime = UnityEngine.Time.time;
								self_.mChar.myCommand = "none";
								if (!self_.mChar.isMine)
								{
									self_.mChar.nPosition = self_.mTransform.position;
									self_.mChar.oPosition = self_.mTransform.position;
									self_.mChar.nDirection = self_.mTransform.forward;
								}
							}
							YieldDefault(1);
						}
						return false;
					default:
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "thirdRend";
						// With getDoubleArt(), a timeout of agiAdjust(30) is registered for this
						// skill.
						if (self_.getDoubleArt())
						{
							self_.mChar.addTimeOut("thirdRend", self_.mChar.agiAdjust(30f));
						}
						self_.mTransform.position = mPos;
						self_.mTransform.LookAt(mPos + Math.vFlat(tDir));
						self_.animation.Rewind();
						self_.PlayAnimation("thirdRend", 0.1f);
						self_.animation.wrapMode = UnityEngine.WrapMode.Once;
						self_.mChar.vMovement = self_.mTransform.forward;
						self_.mChar.moveSpeed = 0f;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!self_.thirdRendVoice1)
									{
										self_.thirdRendVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/thirdRend1", typeof(UnityEngine.AudioClip));
									}
									if (self_.thirdRendVoice1)
									{
										self_.audio.PlayOneShot(self_.thirdRendVoice1, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find thirdRend1 voice");
									}
								}
								else
								{
									if (!self_.thirdRendVoice2)
									{
										self_.thirdRendVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/thirdRend2", typeof(UnityEngine.AudioClip));
									}
									if (self_.thirdRendVoice2)
									{
										self_.audio.PlayOneShot(self_.thirdRendVoice2, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find thirdRend2 voice");
									}
								}
							}
						}
						// The ring effect is created through mChar.createEffect rather than
						// instantiated directly.
						if (!self_.thirdRendRingEffect)
						{
							self_.thirdRendRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/thirdRend_ring", typeof(UnityEngine.GameObject));
						}
						if (self_.thirdRendRingEffect)
						{
							self_.mChar.createEffect(self_.thirdRendRingEffect, self_.mTransform.position, self_.mTransform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find thirdRend_ring Effect");
						}
						// First wait: resume in state 2 after 0.2 seconds.
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
				}
			}
		}
	}

	/// <summary>
	/// Holds the start position, aim direction and Wolf for one holy sword cast.
	/// </summary>
	[Serializable]
	internal sealed class HolySwordGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Wolf self_;

		public HolySwordGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new HolySwordEnumerator(mPos, tDir, self_);
		}

		[Serializable]
		internal sealed class HolySwordEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			internal CameraEffect cameraEffect;

			internal ItemClass weapon;

			internal float weaponAttack;

			internal UnityEngine.Vector3 mPos;

			internal UnityEngine.Vector3 tDir;

			internal Wolf self_;

			public HolySwordEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.self_ = self_;
			}

			/// <summary>
			/// Step order is: default starts the cast and waits 0.5s, state 2 adds blur and the
			/// status and waits 0.6s, state 3 ends the cast.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "holySword")
						{
							return false;
						}
						if (self_.gameObject == Game.mPlayer)
						{
							cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddMotionBlur(1f, 2f, 2f, new UnityEngine.Vector4(0.5f, 0.5f, 0f, 0f), "burstMask", new UnityEngine.Vector4(0f, 0.2f, 0f, 0.2f));
						}
						// The status is applied only by the owner, and only when the current
						// character data is of type "Wolf", because the weapon is read from that
						// data.
						if (self_.mChar.isMine && CharacterData.current.Type == "Wolf")
						{
							// The weapon comes from equipment slot 0 by name; if there is no item
							// data for it, no status is added.
							weapon = ItemData.getItemData(CharacterData.current.equipment[0].name);
							if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(weapon, null))
							{
								// Weapon attack is the item's base att[0] plus the equipped copy's
								// att[0]. For example, 20 + 5 = 25 gives the status level 5,
								// chaAdjust(24) and a value of 25. A sum of zero or less adds
								// nothing, and the int cast truncates fractions.
								weaponAttack = weapon.att[0] + CharacterData.current.equipment[0].att[0];
								if (!(weaponAttack <= 0f))
								{
									self_.mChar.RPC_AddStatus("holySword", 5, self_.mChar.chaAdjust(24), (int)weaponAttack, self_.mChar.ActorNr);
								}
							}
						}
						return Yield(3, new UnityEngine.WaitForSeconds(0.6f));
					case 3:
						if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "holySword")
						{
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = UnityEngine.Time.time;
							self_.mChar.myCommand = "none";
							if (!self_.mChar.isMine)
							{
								self_.mChar.nPosition = self_.mTransform.position;
								self_.mChar.oPosition = self_.mTransform.position;
								self_.mChar.nDirection = self_.mTransform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = UnityEngine.Time.time;
						self_.mChar.myCommand = "holySword";
						// The timeout of agiAdjust(240) is skipped only when the character has
						// skill 431 and getDoubleArt() is false.
						if (self_.getDoubleArt() || !self_.mChar.hasSkill(431))
						{
							self_.mChar.addTimeOut("holySword", self_.mChar.agiAdjust(240f));
						}
						self_.mTransform.position = mPos;
						// The caster is turned toward Math.vFlat of the aim direction, as lunar
						// eclipse and third rend do.
						self_.mTransform.LookAt(mPos + Math.vFlat(tDir));
						self_.animation.Rewind();
						self_.PlayAnimation("instantCast", 0.2f);
						self_.animation.wrapMode = UnityEngine.WrapMode.Once;
						self_.mChar.vMovement = self_.mTransform.forward;
						self_.mChar.moveSpeed = 0f;
						if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!self_.holySwordVoice1)
									{
										self_.holySwordVoice1 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/holySword1", typeof(UnityEngine.AudioClip));
									}
									if (self_.holySwordVoice1)
									{
										self_.audio.PlayOneShot(self_.holySwordVoice1, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find holySword1 voice");
									}
								}
								else
								{
									if (!self_.holySwordVoice2)
									{
										self_.holySwordVoice2 = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/holySword2", typeof(UnityEngine.AudioClip));
									}
									if (self_.holySwordVoice2)
									{
										self_.audio.PlayOneShot(self_.holySwordVoice2, !self_.mChar.isMine ? 0.75f : 1f);
									}
									else
									{
										UnityEngine.Debug.LogError("Cannot find holySword2 voice");
									}
								}
							}
						}
						// The ring prefab is cached on the Wolf after its first load.
						if (!self_.holySwordRingEffect)
						{
							self_.holySwordRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/holySword_ring", typeof(UnityEngine.GameObject));
						}
						if (self_.holySwordRingEffect)
						{
							self_.mChar.createEffect(self_.holySwordRingEffect, self_.mTransform.position, self_.mTransform.rotation);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find holySword_ring effect");
						}
						return Yield(2, new UnityEngine.WaitForSeconds(0.5f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class HolyArmorGenerator : GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// Holds the start position, aim direction and Wolf for one holy armor cast.
		/// </summary>
		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Wolf self_;

		public HolyArmorGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator seeded from these three fields.
		/// </summary>
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new HolyArmorEnumerator(mPos, tDir, self_);
		}

		[Serializable]
		internal sealed partial class HolyArmorEnumerator : GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Camera and weapon fields used while the holy armor steps run.
			/// </summary>
			internal CameraEffect cameraEffect;

			internal ItemClass weaponItem;

			internal float weaponAttack;

			/// <summary>
			/// Start position, aim direction and Wolf, copied from the constructor arguments under
			/// different names.
			/// </summary>
			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal Wolf self;

			/// <summary>
			/// Only the position, direction and Wolf are set here; every other field keeps its
			/// default until the steps assign it.
			/// </summary>
			public HolyArmorEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Wolf self_)
			{
				position = mPos;
				direction = tDir;
				self = self_;
			}
		}
	}
}
