/*
 * Runs the penguin hero's timed skill sequences as Boo generator coroutines. Each public method
 * wraps its arguments in a generator, and the generator's GetEnumerator builds a fresh
 * state-machine enumerator. Each MoveNext call runs one step, then yields a WaitForSeconds along
 * with the next state number. In the cast sequences, every step after the first checks that
 * actionState and myCommand are unchanged, so an interrupted cast stops quietly. Arctic Emperor
 * starts a hit coroutine on the owning client that frosts area targets once a second and then
 * deals damage raised by the focusIntellect status, which Focus Intellect grants from mag above
 * 100. Parallel Shift moves nearby allies with collisions against path targets switched off, and
 * it can chain itself through the multiCast status.
 */
using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
	/// <summary>
	/// Only builds the generator; nothing runs until the returned enumerator is stepped, for
	/// example by StartCoroutine. tID is not passed on.
	/// </summary>
	public virtual IEnumerator RPC_arcticEmperor(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new ArcticEmperorGenerator(mPos, tDir, sLv, this).GetEnumerator(); }

	internal sealed partial class ArcticEmperorGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class ArcticEmperorEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// State machine for the cast. The first call (any _state other than 1, 2 or 3) does
			/// the setup and voice. State 2, after 0.3 s, spawns the effect and starts the hit
			/// coroutine. State 3, after another 0.7 s, returns to standby. State 1 or a false
			/// return ends it.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					// actionState and myCommand are the markers that later steps compare against
					// to detect that the cast was interrupted or replaced.
					zin.mChar.actionState = "attack";
					zin.mChar.actionTime = Time.time;
					zin.mChar.myCommand = "arcticEmperor";
					// Timeout keyed by the skill name; the base of 600 goes through the
					// character's agiAdjust.
					zin.mChar.addTimeOut("arcticEmperor", zin.mChar.agiAdjust(600.0f));
					// The position is set before LookAt because LookAt aims from the current
					// position; the target is the cast position plus the direction flattened by
					// Math.vFlat.
					zin.transform.position = zik;
					zin.transform.LookAt(zik + Math.vFlat(zil));
					zin.animation.Rewind();
					zin.PlayAnimation("arcticEmperor", 0.0f);
					zin.animation.wrapMode = WrapMode.Once;
					// Read after LookAt so that vMovement follows the new facing; moveSpeed 0
					// keeps the character in place during the cast.
					zin.mChar.vMovement = zin.cachedTransform.forward;
					zin.mChar.moveSpeed = 0f;
					// Voices play only when the pvoice preference is nonzero (default 1) and the
					// caster is local, or, when mGameType is above 4, when mOriginalLayer minus 7
					// equals Game.mTeam. One of two clips is picked at random.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (zin.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == zin.mChar.mOriginalLayer - 7))
						{
							if (Random.Range(0, 2) == 0)
							{
								// Clips are loaded lazily and cached on the Penguin. A failed load
								// leaves the field empty, so the load is retried and the error
								// logged on each cast.
								if (!zin.arcticEmperorVoice1)
								{
									zin.arcticEmperorVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/arcticEmperor1", typeof(AudioClip));
								}
								if (zin.arcticEmperorVoice1)
								{
									// Casters that are not local play at a volume scale of 0.75;
									// the local one plays at full volume.
									if (!zin.mChar.isMine)
									{
										zin.audio.PlayOneShot(zin.arcticEmperorVoice1, 0.75f);
									}
									else
									{
										zin.audio.PlayOneShot(zin.arcticEmperorVoice1);
									}
								}
								else
								{
									Debug.LogError("Cannot find arcticEmperor1 voice");
								}
							}
							else
							{
								if (!zin.arcticEmperorVoice2)
								{
									zin.arcticEmperorVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/arcticEmperor2", typeof(AudioClip));
								}
								if (zin.arcticEmperorVoice2)
								{
									if (!zin.mChar.isMine)
									{
										zin.audio.PlayOneShot(zin.arcticEmperorVoice2, 0.75f);
									}
									else
									{
										zin.audio.PlayOneShot(zin.arcticEmperorVoice2);
									}
								}
								else
								{
									Debug.LogError("Cannot find arcticEmperor2 voice");
								}
							}
						}
					}
					// Yield stores 2 as the next state and hands the wait to the coroutine runner,
					// so the next MoveNext resumes at case 2 after 0.3 s.
					return Yield(2, new WaitForSeconds(0.3f));
				case 1:
					// Terminal state, set by YieldDefault(1).
					return false;
				case 2:
					// If another action replaced this one during the wait, this step stops without
					// spawning anything and without touching the new action's state.
					if (zin.mChar.actionState != "attack" || zin.mChar.myCommand != "arcticEmperor")
					{
						return false;
					}
					// Effect prefab cached on the Penguin under hnYwzwsaAg and loaded on first
					// use.
					if (!zin.hnYwzwsaAg)
					{
						zin.hnYwzwsaAg = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/arcticEmperor", typeof(GameObject));
					}
					if (zin.hnYwzwsaAg)
					{
						// Spawned at the caster's current position and rotation, not at the cast
						// position.
						Object.Instantiate(zin.hnYwzwsaAg, zin.cachedTransform.position, zin.cachedTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find arcticEmperor Effect");
					}
					// Only the owning client starts the hit coroutine, so damage and statuses are
					// applied from one client. The coroutine gets the current position and the
					// skill level zim.
					if (zin.mChar.isMine)
					{
						zin.StartCoroutine_Auto(zin.arcticEmperor_hit(zin.cachedTransform.position, zim));
					}
					return Yield(3, new WaitForSeconds(0.7f));
				case 3:
					// The reset to standby happens only if this cast is still current, so a newer
					// action is not overwritten; nPosition takes the final position.
					if (zin.mChar.actionState == "attack" && zin.mChar.myCommand == "arcticEmperor")
					{
						zin.mChar.actionState = "standby";
						zin.mChar.actionTime = Time.time;
						zin.mChar.myCommand = "none";
						zin.mChar.nPosition = zin.cachedTransform.position;
						// Moves to terminal state 1; the false return ends the coroutine now.
						YieldDefault(1);
					}
					return false;
				}
			}

			/// <summary>
			/// Cast position, direction, skill level and casting penguin, as copied in by the
			/// constructor.
			/// </summary>
			internal Vector3 zik;
			internal Vector3 zil;
			internal int zim;
			internal Penguin zin;

			public ArcticEmperorEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Penguin self_)
			{
				zik = mPos;
				zil = tDir;
				zim = sLv;
				zin = self_;
			}
		}

		/// <summary>
		/// Arguments kept by the generator. GetEnumerator copies them into a new enumerator each
		/// time, so every enumeration starts from the beginning with its own state.
		/// </summary>
		internal Vector3 zio;
		internal Vector3 zip;
		internal int ziq;
		internal Penguin zir;

		public ArcticEmperorGenerator(Vector3 mPos, Vector3 tDir, int sLv, Penguin self_)
		{
			zio = mPos;
			zip = tDir;
			ziq = sLv;
			zir = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ArcticEmperorEnumerator(zio, zip, ziq, zir);
		}
	}

	/// <summary>
	/// hitPos is fixed when the coroutine starts, so the area searched does not follow the caster
	/// afterwards.
	/// </summary>
	public virtual IEnumerator arcticEmperor_hit(Vector3 hitPos, int sLv) { return new ArcticEmperorHitGenerator(hitPos, sLv, this).GetEnumerator(); }

	[System.Serializable]
	internal sealed class ArcticEmperorHitGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 hitPosition;

		internal int skillLevel;

		internal Penguin owner;

		public ArcticEmperorHitGenerator(Vector3 hitPos, int sLv, Penguin self_)
		{
			hitPosition = hitPos;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ArcticEmperorHitEnumerator(hitPosition, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class ArcticEmperorHitEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Layer mask for the area searches, set on the first step.
			/// </summary>
			internal int targetMask;

			internal UnityScript.Lang.Array targets;

			internal CharacterControl targetControl;

			/// <summary>
			/// The focusIntellect status value, read once at start; it adds that many percent to
			/// the final damage.
			/// </summary>
			internal int intellectBonus;

			/// <summary>
			/// Counts frost pulses, from 0 up to 8.
			/// </summary>
			internal int pulse;

			internal GameObject frostTarget;

			internal System.Collections.IEnumerator frostEnumerator;

			internal GameObject hitTarget;

			internal int damage;

			internal System.Collections.IEnumerator hitEnumerator;

			internal CameraEffect cameraEffect;

			internal Vector3 hitPosition;

			internal int skillLevel;

			internal Penguin owner;

			public ArcticEmperorHitEnumerator(Vector3 hitPos, int sLv, Penguin self_)
			{
				hitPosition = hitPos;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// The first call sets up. Each later resume at state 2 increments pulse. Pulses 0 to 7
			/// each apply frost and wait 1 s. When pulse reaches 8, about 8 s after the start, the
			/// final hit runs and the coroutine ends.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					pulse++;
					break;
				default:
					// Non-owning clients end immediately.
					if (!owner.mChar.isMine)
					{
						return false;
					}
					// Subtracting the owner's layer bit removes it from the fixed mask; this only
					// clears that bit when the owner's layer is one of the bits set in 130816.
					targetMask = 130816 - (1 << owner.gameObject.layer);
					targets = null;
					targetControl = null;
					// The bonus is read and the status removed at once, so one Focus Intellect
					// raises only one Arctic Emperor.
					intellectBonus = (int)owner.mChar.getStatusValue("focusIntellect");
					if (owner.mChar.isMine)
					{
						owner.mChar.RPC_RemoveStatus("focusIntellect");
					}
					pulse = 0;
					break;
				}

				if (pulse < 8)
				{
					// Targets are searched again on every pulse, so units that enter or leave the
					// area are picked up or dropped.
					targets = Damage.FindAreaTarget(hitPosition, 8f, 6f, targetMask);
					frostEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (frostEnumerator.MoveNext())
					{
						frostTarget = (frostEnumerator.Current as GameObject);
						if (!(frostEnumerator.Current is GameObject))
							frostTarget = Boo.Lang.Runtime.RuntimeServices.Coerce(frostEnumerator.Current, typeof(GameObject)) as GameObject;
						targetControl = frostTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
						UnityScript.Lang.UnityRuntimeServices.Update(frostEnumerator, frostTarget);
						if (targetControl)
						{
							// Frost strength comes from Damage.getDebuff with a base of 3 and the
							// cha values of caster and target. Objects without a CharacterControl
							// are skipped.
							targetControl.RPC_AddStatus("frost", 1, Damage.getDebuff(3f, owner.mChar.cha, targetControl.cha), 0, owner.mChar.ActorNr);
						}
					}
					return Yield(2, new WaitForSeconds(1f));
				}

				targets = Damage.FindAreaTarget(hitPosition, 8f, 6f, targetMask);
				hitEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
				while (hitEnumerator.MoveNext())
				{
					hitTarget = (hitEnumerator.Current as GameObject);
					if (!(hitEnumerator.Current is GameObject))
						hitTarget = Boo.Lang.Runtime.RuntimeServices.Coerce(hitEnumerator.Current, typeof(GameObject)) as GameObject;
					// Example: skill level 2 with a bonus of 20 gives talAdjust(60 + 120 = 180)
					// times 1.2, truncated to int. Without the status the factor is 1.
					damage = (int)(owner.mChar.talAdjust(60 + (60 * skillLevel)) * (1f + (0.01f * intellectBonus)));
					// Hit type is 270 plus the skill level. Frost is removed only from targets for
					// which hit returns nonzero.
					if (owner.mChar.hit(270 + skillLevel, hitTarget, damage, 0, 0, Vector3.zero) != 0)
					{
						targetControl = hitTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
						UnityScript.Lang.UnityRuntimeServices.Update(hitEnumerator, hitTarget);
						targetControl.RPC_RemoveStatus("frost");
					}
				}
				// The ice color ramp is shown only on the local player's screen.
				if (owner.gameObject == Game.mPlayer)
				{
					cameraEffect = Camera.main.gameObject.GetComponent(typeof(CameraEffect)) as CameraEffect;
					cameraEffect.AddColorRamp("iceRamp", "none", 10f, new Vector4(0f, 0f, 0.1f, 0.1f));
				}
				// Marks the enumerator finished before returning false.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Builds the Focus Intellect cast; tID is not passed on.
	/// </summary>
	public virtual IEnumerator RPC_focusIntellect(Vector3 mPos, Vector3 tDir, int tID) { return new FocusIntellectGenerator(mPos, tDir, this).GetEnumerator(); }

	[System.Serializable]
	internal sealed class FocusIntellectGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal Penguin owner;

		public FocusIntellectGenerator(Vector3 mPos, Vector3 tDir, Penguin self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FocusIntellectEnumerator(position, direction, owner);
		}

		[System.Serializable]
		internal sealed class FocusIntellectEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 position;

			internal Vector3 direction;

			internal Penguin owner;

			public FocusIntellectEnumerator(Vector3 mPos, Vector3 tDir, Penguin self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}

			/// <summary>
			/// Setup and voice run on the first call. The status is granted after 0.8 s at state 2,
			/// and standby follows after another 0.2 s at state 3.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = Time.time;
					owner.mChar.myCommand = "focusIntellect";
					// Timeout keyed focusIntellect, with a base of 120 passed through agiAdjust.
					owner.mChar.addTimeOut("focusIntellect", owner.mChar.agiAdjust(120.0f));
					owner.transform.position = position;
					owner.transform.LookAt(position + Math.vFlat(direction));
					owner.animation.Rewind();
					owner.PlayAnimation("focusIntellect", 0.0f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.mChar.vMovement = owner.cachedTransform.forward;
					owner.mChar.moveSpeed = 0f;
					if (!owner.focusIntellectRingEffect)
					{
						owner.focusIntellectRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/focusIntellect_ring", typeof(GameObject));
					}
					if (owner.focusIntellectRingEffect)
					{
						// Unlike the other effects in this file, the ring is spawned through the
						// character's createEffect instead of Object.Instantiate.
						owner.mChar.createEffect(owner.focusIntellectRingEffect, owner.cachedTransform.position, owner.cachedTransform.rotation);
					}
					else
					{
						Debug.Log("Cannot find focusIntellect_ring effect");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
						{
							if (Random.Range(0, 2) == 0)
							{
								// The first voice clip is cached under mjwUepwShg; it follows the
								// same lazy load and volume rule as the other voices.
								if (!owner.mjwUepwShg)
								{
									owner.mjwUepwShg = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/focusIntellect1", typeof(AudioClip));
								}
								if (owner.mjwUepwShg)
								{
									if (!owner.mChar.isMine)
									{
										owner.audio.PlayOneShot(owner.mjwUepwShg, 0.75f);
									}
									else
									{
										owner.audio.PlayOneShot(owner.mjwUepwShg);
									}
								}
								else
								{
									Debug.LogError("Cannot find focusIntellect1 voice");
								}
							}
							else
							{
								if (!owner.focusIntellectVoice2)
								{
									owner.focusIntellectVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/focusIntellect2", typeof(AudioClip));
								}
								if (owner.focusIntellectVoice2)
								{
									if (!owner.mChar.isMine)
									{
										owner.audio.PlayOneShot(owner.focusIntellectVoice2, 0.75f);
									}
									else
									{
										owner.audio.PlayOneShot(owner.focusIntellectVoice2);
									}
								}
								else
								{
									Debug.LogError("Cannot find focusIntellect2 voice");
								}
							}
						}
					}
					return Yield(2, new WaitForSeconds(0.8f));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "focusIntellect")
					{
						return false;
					}
					// Only the owning client grants the status.
					if (owner.mChar.isMine)
					{
						// A mag of 100 or less grants nothing and shows a message. Above 100, the
						// excess is passed to RPC_AddStatus with level 5 and chaAdjust(6); for
						// example, a mag of 130.4 gives FloorToInt(30.4) = 30.
						if (owner.mChar.mag <= 100)
						{
							Camera.main.SendMessage("newGameMessage", "This penguin is too stupid!");
						}
						else
						{
							owner.mChar.RPC_AddStatus("focusIntellect", 5, owner.mChar.chaAdjust(6), Mathf.FloorToInt(owner.mChar.mag - 100), owner.mChar.ActorNr);
						}
					}
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					// As with Arctic Emperor, the reset happens only while this cast is still the
					// current command.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "focusIntellect")
					{
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						owner.mChar.nPosition = owner.cachedTransform.position;
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Builds the Parallel Shift cast; tID is kept only to pass it to a chained multiCast shift.
	/// </summary>
	public virtual IEnumerator RPC_parallelShift(Vector3 mPos, Vector3 tDir, int tID) { return new ParallelShiftGenerator(mPos, tDir, tID, this).GetEnumerator(); }

	[System.Serializable]
	internal sealed class ParallelShiftGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal Penguin owner;

		public ParallelShiftGenerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ParallelShiftEnumerator(position, direction, targetId, owner);
		}

		[System.Serializable]
		internal sealed class ParallelShiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int pathMask;

			internal UnityScript.Lang.Array pathTargets;

			internal int allyMask;

			internal UnityScript.Lang.Array allies;

			internal GameObject ally;

			internal CharacterControl allyControl;

			internal GameObject blocker;

			internal System.Collections.IEnumerator ignoreEnumerator;

			internal CharacterController allyController;

			internal GameObject restoredBlocker;

			internal System.Collections.IEnumerator restoreEnumerator;

			internal System.Collections.IEnumerator allyEnumerator;

			internal Vector3 position;

			internal Vector3 direction;

			internal int targetId;

			internal Penguin owner;

			public ParallelShiftEnumerator(Vector3 mPos, Vector3 tDir, int tID, Penguin self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				owner = self_;
			}

			/// <summary>
			/// States run as follows: setup and voice; at 0.1 s, move speed 3; at 0.3 s, the ally
			/// shift; at 0.4 s, speed 0 and an optional multiCast chain; at 0.6 s, standby.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = Time.time;
					owner.mChar.myCommand = "parallelShift";
					// The timeout and animation use the key blink while myCommand is
					// parallelShift. The later checks compare myCommand, not the timeout key.
					owner.mChar.addTimeOut("blink", owner.mChar.agiAdjust(30.0f));
					owner.transform.position = position;
					owner.transform.LookAt(position + Math.vFlat(direction));
					owner.animation.Rewind();
					owner.PlayAnimation("blink", 0.0f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.mChar.vMovement = owner.cachedTransform.forward;
					owner.mChar.moveSpeed = 0f;
					if (!owner.parallelShiftRingEffect)
					{
						owner.parallelShiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/parallelShift_ring", typeof(GameObject));
					}
					if (owner.parallelShiftRingEffect)
					{
						// The ring effect spawns at the cast position, not at the current
						// transform.
						Object.Instantiate(owner.parallelShiftRingEffect, position, owner.cachedTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find parallelShift_ring effect");
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0)
					{
						if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
						{
							// A parallelShift voice plays at most once every 12 s. A cast inside
							// that window plays the multiCast clip, cached as audioClip_11,
							// instead.
							if (!(Time.time <= owner.parallelShiftVoiceTime))
							{
								owner.parallelShiftVoiceTime = Time.time + 12f;
								if (Random.Range(0, 2) == 0)
								{
									if (!owner.parallelShiftVoice1)
									{
										owner.parallelShiftVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/parallelShift1", typeof(AudioClip));
									}
									if (owner.parallelShiftVoice1)
									{
										if (!owner.mChar.isMine)
										{
											owner.audio.PlayOneShot(owner.parallelShiftVoice1, 0.75f);
										}
										else
										{
											owner.audio.PlayOneShot(owner.parallelShiftVoice1);
										}
									}
									else
									{
										Debug.LogError("Cannot find parallelShift1 voice");
									}
								}
								else
								{
									if (!owner.parallelShiftVoice2)
									{
										owner.parallelShiftVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/parallelShift2", typeof(AudioClip));
									}
									if (owner.parallelShiftVoice2)
									{
										if (!owner.mChar.isMine)
										{
											owner.audio.PlayOneShot(owner.parallelShiftVoice2, 0.75f);
										}
										else
										{
											owner.audio.PlayOneShot(owner.parallelShiftVoice2);
										}
									}
									else
									{
										Debug.LogError("Cannot find parallelShift2 voice");
									}
								}
							}
							else
							{
								if (!owner.audioClip_11)
								{
									owner.audioClip_11 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/multiCast", typeof(AudioClip));
								}
								if (owner.audioClip_11)
								{
									if (!owner.mChar.isMine)
									{
										owner.audio.PlayOneShot(owner.audioClip_11, 0.75f);
									}
									else
									{
										owner.audio.PlayOneShot(owner.audioClip_11);
									}
								}
								else
								{
									Debug.LogError("Cannot find multiCast voice");
								}
							}
						}
					}
					return Yield(2, new WaitForSeconds(0.1f));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "parallelShift")
					{
						return false;
					}
					// Sets a nonzero speed while vMovement still holds the forward direction from
					// setup; state 4 sets it back to 0. removeLockStatus(5) also runs here on the
					// caster.
					owner.mChar.moveSpeed = 3f;
					owner.mChar.removeLockStatus(5);
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "parallelShift")
					{
						return false;
					}
					// pathTargets comes from a rectangle search forward from the cast position
					// with mask 130818. Allies are searched around the cast position using only
					// the caster's own layer.
					pathMask = 130818;
					pathTargets = Damage.FindRecTarget(position, owner.cachedTransform.forward, 3f, 3f, 6f, 2f, pathMask);
					allyMask = 1 << owner.gameObject.layer;
					allies = Damage.FindAreaTarget(position, 6f, 3f, allyMask);
					allyEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(allies);
					while (allyEnumerator.MoveNext())
					{
						ally = (allyEnumerator.Current as GameObject);
						if (!(allyEnumerator.Current is GameObject))
							ally = (Boo.Lang.Runtime.RuntimeServices.Coerce(allyEnumerator.Current, typeof(GameObject)) as GameObject);
						allyControl = (ally.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
						// Every ally found with a CharacterControl gets removeLockStatus(5). Only
						// the caster and Player-tagged allies not in attack state are shifted.
						if (allyControl)
						{
							allyControl.removeLockStatus(5);
							if (ally == owner.gameObject || (ally.tag == "Player" && allyControl.actionState != "attack"))
							{
								// A blink effect spawns at the ally's position before the move;
								// the caster gets none.
								if (ally != owner.gameObject)
								{
									if (!owner.gameObject_6)
									{
										owner.gameObject_6 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink", typeof(GameObject));
									}

									if (owner.gameObject_6)
									{
										Object.Instantiate(
											owner.gameObject_6,
											ally.transform.position,
											ally.transform.rotation);
										UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
									}
									else
									{
										Debug.LogError("Cannot find blink effect");
									}
								}
								// Only the client that owns the ally moves it.
								if (allyControl.isMine)
								{
									// Collisions between the ally and every path target other than
									// itself are switched off for the move and switched back on
									// right after it.
									ignoreEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(pathTargets);
									while (ignoreEnumerator.MoveNext())
									{
										blocker = (ignoreEnumerator.Current as GameObject);
										if (!(ignoreEnumerator.Current is GameObject))
											blocker = (Boo.Lang.Runtime.RuntimeServices.Coerce(ignoreEnumerator.Current, typeof(GameObject)) as GameObject);
										if (blocker && ally != blocker)
										{
											Physics.IgnoreCollision(ally.collider, blocker.collider, true);
											UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
											UnityScript.Lang.UnityRuntimeServices.Update(ignoreEnumerator, blocker);
										}
									}
									allyController = (ally.GetComponent(typeof(CharacterController)) as CharacterController);
									UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
									// CharacterController.Move takes this as an absolute offset,
									// so the distance is 10 times the length of the cast
									// direction; a unit direction gives 10 units.
									allyController.Move(10f * direction);
									restoreEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(pathTargets);
									while (restoreEnumerator.MoveNext())
									{
										restoredBlocker = (restoreEnumerator.Current as GameObject);
										if (!(restoreEnumerator.Current is GameObject))
											restoredBlocker = (Boo.Lang.Runtime.RuntimeServices.Coerce(restoreEnumerator.Current, typeof(GameObject)) as GameObject);
										if (restoredBlocker && ally != restoredBlocker)
										{
											Physics.IgnoreCollision(ally.collider, restoredBlocker.collider, false);
											UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
											UnityScript.Lang.UnityRuntimeServices.Update(restoreEnumerator, restoredBlocker);
										}
									}
									// Reports the ally's new position after collisions are
									// restored.
									allyControl.PositionEvent();
								}
								// A second blink effect spawns at the ally's position after the
								// move. On clients that do not own the ally the move did not run
								// here, so both effects spawn at the same spot.
								if (ally != owner.gameObject)
								{
									if (!owner.gameObject_6)
									{
										owner.gameObject_6 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink", typeof(GameObject));
									}

									if (owner.gameObject_6)
									{
										Object.Instantiate(
											owner.gameObject_6,
											ally.transform.position,
											ally.transform.rotation);
										UnityScript.Lang.UnityRuntimeServices.Update(allyEnumerator, ally);
									}
									else
									{
										Debug.LogError("Cannot find blink effect");
									}
								}
							}
						}
					}
					if (!owner.parallelShiftEffect)
					{
						owner.parallelShiftEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/parallelShift", typeof(GameObject));
					}
					if (owner.parallelShiftEffect)
					{
						Object.Instantiate(owner.parallelShiftEffect, owner.cachedTransform.position, owner.cachedTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find parallelShift effect");
					}
					return Yield(4, new WaitForSeconds(0.1f));
				case 4:
					if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "parallelShift")
					{
						return false;
					}
					// The forward speed stops before either chaining or ending.
					owner.mChar.moveSpeed = 0f;
					// If the multiCast level is above 0, the owner spends one level and removes
					// the status when reduceStatusLv returns 0. It starts another shift from the
					// current position and facing and broadcasts it when PhotonClient is
					// initialized. This coroutine then ends without resetting to standby.
					if (owner.mChar.isMine && owner.mChar.getStatusLv("multiCast") > 0)
					{
						if (owner.mChar.reduceStatusLv("multiCast", 1) == 0)
						{
							owner.mChar.RPC_RemoveStatus("multiCast");
						}
						owner.RPC_parallelShift_multiCast(owner.cachedTransform.position, owner.cachedTransform.forward, targetId);
						if (PhotonClient.IsInitialized())
						{
							owner.ActionEvent("RPC_parallelShift", owner.cachedTransform.position, owner.cachedTransform.forward, targetId);
						}
						return false;
					}
					return Yield(5, new WaitForSeconds(0.2f));
				case 5:
					// Only for characters not owned locally, nPosition, oPosition and nDirection
					// are set from the transform after the shift.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "parallelShift")
					{
						owner.mChar.moveSpeed = 0f;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.cachedTransform.position;
							owner.mChar.oPosition = owner.cachedTransform.position;
							owner.mChar.nDirection = owner.cachedTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Delayed area hit. The enumerator spawns the giantStar effect at a fixed position, waits 0.6
	/// s, then, on the owning client, hits every target found in the area once.
	/// </summary>
	[System.Serializable]
	internal sealed class bsi : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal int skillLevel;

		internal Penguin owner;

		public bsi(Vector3 mPos, int sLv, Penguin self_)
		{
			position = mPos;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bsj(position, skillLevel, owner);
		}

		[System.Serializable]
		internal sealed class bsj : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int targetMask;

			internal UnityScript.Lang.Array targets;

			internal int damage;

			internal GameObject target;

			internal System.Collections.IEnumerator targetEnumerator;

			internal Vector3 position;

			internal int skillLevel;

			internal Penguin owner;

			public bsj(Vector3 mPos, int sLv, Penguin self_)
			{
				position = mPos;
				skillLevel = sLv;
				owner = self_;
			}

			/// <summary>
			/// default is listed last but handles the first call; state 2 runs after the 0.6 s
			/// wait.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (owner.mChar.isMine)
					{
						// Same mask rule as Arctic Emperor: the owner's layer bit is subtracted
						// from 130816.
						targetMask = 130816 - (1 << owner.gameObject.layer);
						targets = Damage.FindAreaTarget(position, 3f, 4f, targetMask);
						// Damage is 1.25 times owner.int_0, truncated; an int_0 of 99 gives
						// 123.75, so 123. Every target takes the same amount with hit type 4420
						// plus the skill level.
						damage = (int)(1.25f * owner.int_0);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							target = (targetEnumerator.Current as GameObject);
							if (!(targetEnumerator.Current is GameObject))
								target = (Boo.Lang.Runtime.RuntimeServices.Coerce(targetEnumerator.Current, typeof(GameObject)) as GameObject);
							owner.mChar.hit(4420 + skillLevel, target, damage, 0, 0, Vector3.zero);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
						}
					}
					// Marks the enumerator finished whether or not this client dealt damage.
					YieldDefault(1);
					return false;
				default:
					if (!owner.giantStarEffect)
					{
						owner.giantStarEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/giantStar", typeof(GameObject));
					}
					if (owner.giantStarEffect)
					{
						Object.Instantiate(owner.giantStarEffect, position, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find giantStar Effect");
					}
					return Yield(2, new WaitForSeconds(0.6f));
				}
			}
		}
	}

	[System.Serializable]
	internal sealed partial class bsk : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Holds two Vector3 values, an int and a Penguin, the same argument shape as the other
		/// skill generators here.
		/// </summary>
		internal Vector3 zkq;

		internal Vector3 zkr;

		internal int zks;

		internal Penguin zkt;
	}
}
