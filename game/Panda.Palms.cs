/*
 * Runs the timed stages of three of the Panda character's skills (rain storm, lotus palm and
 * heaven palm) as resumable enumerators that yield WaitForSeconds or single-frame waits. Each
 * enumerator resumes at the step recorded by its state number. Every skill starts by writing
 * actionState, myCommand and actionTime on mChar. Each later step checks those values and ends
 * quietly once another action has replaced them. Damage, sp gains and ShadowFist follow-ups run
 * only when mChar.isMine, while animation, voice, effects and movement run on every client.
 * ComboLinkRoutine only holds its arguments and hands them to a ComboEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Panda : MonoBehaviour
{
	/// <summary>
	/// Holds the cast arguments. Each GetEnumerator call builds a new RainStormEnumerator from
	/// copies of them, so every enumeration replays the whole skill from its first step against the
	/// same shared Panda.
	/// </summary>
	[Serializable]
	internal sealed class RainStormRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int sLv;

		internal Panda self_;

		public RainStormRoutine(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new RainStormEnumerator(mPos, tDir, sLv, self_);
		}

		/// <summary>
		/// Timeline from the first step, with waits of 0.2, 0.5, 0.6, 0.6, 0.3, 0.2 and 0.4 s: an
		/// effect at 0.2 s; damage pulses with effects at about 0.7, 1.3, 1.9 and 2.2 s; movement
		/// stops at 2.4 s; standby returns at 2.8 s.
		/// </summary>
		[Serializable]
		internal sealed class RainStormEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The first damage pulse sets this field, as it does rangeBonus, and the three later
			/// pulses reuse both. Those later steps therefore depend on that step having run first.
			/// </summary>
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal Vector3 targetPoint;

			internal int rangeBonus;

			/// <summary>
			/// Each damage pulse has its own target and enumerator fields and overwrites only that
			/// pair.
			/// </summary>
			internal GameObject hitTarget1;

			internal IEnumerator hitEnumerator1;

			internal GameObject hitTarget2;

			internal IEnumerator hitEnumerator2;

			internal GameObject hitTarget3;

			internal IEnumerator hitEnumerator3;

			internal GameObject hitTarget4;

			internal IEnumerator hitEnumerator4;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int sLv;

			internal Panda self_;

			public RainStormEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}

			/// <summary>
			/// True only while mChar is still attacking with this skill's command. If any other
			/// action has rewritten actionState or myCommand, the routine ends at its next step and
			/// leaves that action's state untouched.
			/// </summary>
			private bool IsCasting()
			{
				return self_.mChar.actionState == "attack" && self_.mChar.myCommand == "rainStorm";
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				// This first step claims the character for the skill, snaps it to mPos, turns it
				// toward tDir after flattening by Math.vFlat, and sets movement to zero before the
				// first wait.
				default:
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "rainStorm";
					self_.mChar.addTimeOut("rain&storm", self_.mChar.agiAdjust(180f));
					self_.cachedTransform.position = mPos;
					self_.cachedTransform.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("rain&storm", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					// vMovement is fixed to the new facing here, so every later moveSpeed change
					// pushes the character along this direction.
					self_.mChar.vMovement = self_.cachedTransform.forward;
					self_.mChar.moveSpeed = 0f;
					// Voice plays only if the pvoice preference is nonzero (a missing key counts
					// as 1) and either the character is local, or mGameType is above 4 and mTeam
					// equals mOriginalLayer minus 7. One of two clips is chosen with equal odds,
					// at full volume for the local character and 0.75 otherwise.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							// A clip is loaded from Resources once and cached on the Panda, so
							// later casts skip the load. If the load fails, an error is logged and
							// the skill continues without sound.
							if (!self_.rainStormVoice1)
							{
								self_.rainStormVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rainStorm1", typeof(AudioClip));
							}
							if (self_.rainStormVoice1)
							{
								self_.audio.PlayOneShot(self_.rainStormVoice1, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find rainStorm1 voice");
							}
						}
						else
						{
							if (!self_.rainStormVoice2)
							{
								self_.rainStormVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/rainStorm2", typeof(AudioClip));
							}
							if (self_.rainStormVoice2)
							{
								self_.audio.PlayOneShot(self_.rainStormVoice2, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find rainStorm2 voice");
							}
						}
					}
					// Yield records the step to resume at, so the next MoveNext after this wait
					// runs case 2.
					return Yield(2, new WaitForSeconds(0.2f));
				case 2:
					if (!IsCasting())
					{
						return false;
					}
					// From here the character drifts along vMovement at speed 3 while the storm
					// runs.
					self_.mChar.moveSpeed = 3f;
					if (!self_.rainStormEffect)
					{
						self_.rainStormEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/rainStorm");
					}
					if (self_.rainStormEffect)
					{
						self_.mChar.createEffect(self_.rainStormEffect, self_.cachedTransform.position, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find rainStorm Effect");
					}
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					if (!IsCasting())
					{
						return false;
					}
					if (self_.rainStormEffect)
					{
						self_.mChar.createEffect(self_.rainStormEffect, self_.cachedTransform.position, Quaternion.identity);
					}
					// Removes the caster's own layer bit from a fixed mask, so the area search
					// skips objects on the caster's layer.
					layerMask = 130816 - (1 << self_.gameObject.layer);
					targets = null;
					targetPoint = default(Vector3);
					// rangeBonus is 1 when hasSkill(433) is true. With rangeMod 1, the search
					// radius then becomes (5 + 1) * 1 = 6 instead of 5, while the second size
					// stays 2 * rangeMod.
					rangeBonus = self_.mChar.hasSkill(433) ? 1 : 0;
					// Only the owning client searches for targets and deals damage; other clients
					// see only the effects.
					if (self_.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(self_.cachedTransform.position, (5 + rangeBonus) * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
						hitEnumerator1 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator1.MoveNext())
						{
							object current = hitEnumerator1.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							hitTarget1 = (GameObject)current;
							// Damage is 0.65 * atk plus talAdjust(15 * sLv), truncated to int; for
							// atk 100 and sLv 2 that is 65 + talAdjust(30). A nonzero result from
							// hit adds one sp and starts ShadowFist on that target.
							if (self_.mChar.hit(352 + sLv, hitTarget1, (int)(0.65f * self_.mChar.atk + self_.mChar.talAdjust(15 * sLv)), 1, 0, Vector3.zero) != 0)
							{
								self_.mChar.sp++;
								self_.StartCoroutine_Auto(self_.ShadowFist(hitTarget1));
								UnityRuntimeServices.Update(hitEnumerator1, hitTarget1);
							}
						}
					}
					return Yield(4, new WaitForSeconds(0.6f));
				case 4:
					if (!IsCasting())
					{
						return false;
					}
					if (self_.rainStormEffect)
					{
						self_.mChar.createEffect(self_.rainStormEffect, self_.cachedTransform.position, Quaternion.identity);
					}
					if (self_.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(self_.cachedTransform.position, (5 + rangeBonus) * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
						hitEnumerator2 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator2.MoveNext())
						{
							object current = hitEnumerator2.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							hitTarget2 = (GameObject)current;
							if (self_.mChar.hit(352 + sLv, hitTarget2, (int)(0.65f * self_.mChar.atk + self_.mChar.talAdjust(15 * sLv)), 1, 0, Vector3.zero) != 0)
							{
								self_.mChar.sp++;
								self_.StartCoroutine_Auto(self_.ShadowFist(hitTarget2));
								UnityRuntimeServices.Update(hitEnumerator2, hitTarget2);
							}
						}
					}
					return Yield(5, new WaitForSeconds(0.6f));
				case 5:
					if (!IsCasting())
					{
						return false;
					}
					// The drift speeds up to 4 for the third pulse.
					self_.mChar.moveSpeed = 4f;
					if (self_.rainStormEffect)
					{
						self_.mChar.createEffect(self_.rainStormEffect, self_.cachedTransform.position, Quaternion.identity);
					}
					if (self_.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(self_.cachedTransform.position, (5 + rangeBonus) * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
						hitEnumerator3 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator3.MoveNext())
						{
							object current = hitEnumerator3.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							hitTarget3 = (GameObject)current;
							if (self_.mChar.hit(352 + sLv, hitTarget3, (int)(0.65f * self_.mChar.atk + self_.mChar.talAdjust(15 * sLv)), 1, 0, Vector3.zero) != 0)
							{
								self_.mChar.sp++;
								self_.StartCoroutine_Auto(self_.ShadowFist(hitTarget3));
								UnityRuntimeServices.Update(hitEnumerator3, hitTarget3);
							}
						}
					}
					return Yield(6, new WaitForSeconds(0.3f));
				case 6:
					if (!IsCasting())
					{
						return false;
					}
					if (self_.rainStormEffect)
					{
						self_.mChar.createEffect(self_.rainStormEffect, self_.cachedTransform.position, Quaternion.identity);
					}
					if (self_.mChar.isMine)
					{
						targets = Damage.FindAreaTarget(self_.cachedTransform.position, (5 + rangeBonus) * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
						hitEnumerator4 = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator4.MoveNext())
						{
							object current = hitEnumerator4.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							hitTarget4 = (GameObject)current;
							if (self_.mChar.hit(352 + sLv, hitTarget4, (int)(0.65f * self_.mChar.atk + self_.mChar.talAdjust(15 * sLv)), 1, 0, Vector3.zero) != 0)
							{
								self_.mChar.sp++;
								self_.StartCoroutine_Auto(self_.ShadowFist(hitTarget4));
								UnityRuntimeServices.Update(hitEnumerator4, hitTarget4);
							}
						}
					}
					return Yield(7, new WaitForSeconds(0.2f));
				case 7:
					if (!IsCasting())
					{
						return false;
					}
					// Movement stops 0.2 s after the last pulse, and the character is released
					// after a further 0.4 s.
					self_.mChar.moveSpeed = 0f;
					return Yield(8, new WaitForSeconds(0.4f));
				case 8:
					// The character is reset to standby only if this skill still owns it, for the
					// same reason IsCasting guards every step.
					if (IsCasting())
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "none";
						// For characters not owned locally, nPosition, oPosition and nDirection
						// are set to where the skill left the model, so these stored values match
						// the transform after the cast.
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.cachedTransform.position;
							self_.mChar.oPosition = self_.cachedTransform.position;
							self_.mChar.nDirection = self_.cachedTransform.forward;
						}
					}
					// State 1 marks the enumerator as finished, so any later MoveNext lands in
					// case 1 and returns false.
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Holds the arguments for the lotus palm, a single-target strike; tID selects the target from
	/// PhotonClient.ActorNrList.
	/// </summary>
	[Serializable]
	internal sealed class LotusPalmRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal int sLv;

		internal Panda self_;

		public LotusPalmRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LotusPalmEnumerator(mPos, tDir, tID, sLv, self_);
		}

		/// <summary>
		/// After the setup step, this enumerator waits one frame at a time and turns to face the
		/// target until 1.4 s past actionTime. It then strikes once, waits 0.4 s and releases the
		/// character.
		/// </summary>
		[Serializable]
		internal sealed class LotusPalmEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;

			internal Vector3 lookPoint;

			internal Vector3 hitPoint;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal int sLv;

			internal Panda self_;

			public LotusPalmEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			private bool IsCasting()
			{
				return self_.mChar.actionState == "attack" && self_.mChar.myCommand == "lotusPalm";
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					// A tID of 0, or a lookup that yields no live GameObject, ends the routine
					// before any state on mChar changes.
					if (tID == 0)
					{
						return false;
					}
					object actor = PhotonClient.ActorNrList[tID];
					if (!(actor is GameObject))
					{
						actor = RuntimeServices.Coerce(actor, typeof(GameObject));
					}
					target = (GameObject)actor;
					if (!target)
					{
						return false;
					}
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "lotusPalm";
					self_.mChar.addTimeOut("lotusPalm", self_.mChar.agiAdjust(75f));
					self_.cachedTransform.position = mPos;
					self_.cachedTransform.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("lotusPalm", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					self_.mChar.vMovement = self_.cachedTransform.forward;
					self_.mChar.moveSpeed = 0f;
					// Starts a noForce status on mChar through mChar's own coroutine, tagged with
					// the caster's ActorNr.
					self_.mChar.StartCoroutine_Auto(self_.mChar.addStatus("noForce", 1, 2, 0, self_.mChar.ActorNr));
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!self_.lotusPalmVoice1)
							{
								self_.lotusPalmVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/lotusPalm1", typeof(AudioClip));
							}
							if (self_.lotusPalmVoice1)
							{
								self_.audio.PlayOneShot(self_.lotusPalmVoice1, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find lotusPalm1 voice");
							}
						}
						else
						{
							if (!self_.lotusPalmVoice2)
							{
								self_.lotusPalmVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/lotusPalm2", typeof(AudioClip));
							}
							if (self_.lotusPalmVoice2)
							{
								self_.audio.PlayOneShot(self_.lotusPalmVoice2, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find lotusPalm2 voice");
							}
						}
					}
					if (!self_.lotusPalmRingEffect)
					{
						self_.lotusPalmRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/lotusPalm_ring");
					}
					if (self_.lotusPalmRingEffect)
					{
						self_.mChar.createEffect(self_.lotusPalmRingEffect, self_.cachedTransform.position, self_.cachedTransform.rotation);
					}
					else
					{
						Debug.LogError("Effect lotusPalm not found");
					}
					// The setup step and case 2 both break out to the shared timing check below,
					// so the first facing update happens in the same call as setup.
					break;
				}
				case 2:
					break;
				case 3:
					if (IsCasting())
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "none";
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.cachedTransform.position;
							self_.mChar.oPosition = self_.cachedTransform.position;
							self_.mChar.nDirection = self_.cachedTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}

				// Once 1.4 s have passed since actionTime, the owning client aims at the point on
				// the target's collider bounds nearest to one unit above mPos. It plays the hit
				// locally and, when Photon is initialized, sends the same event to others. This
				// branch needs only isMine and a live target, and the 0.4 s wait follows in every
				// case.
				if (!(Time.time < self_.mChar.actionTime + 1.4f))
				{
					if (self_.mChar.isMine && target)
					{
						hitPoint = target.collider.ClosestPointOnBounds(mPos + Vector3.up);
						self_.RPC_lotusPalm_hit(hitPoint, self_.cachedTransform.forward, 0);
						if (PhotonClient.IsInitialized())
						{
							self_.ActionEvent("RPC_lotusPalm_hit", hitPoint, self_.cachedTransform.forward, 0);
						}
						// Damage is 0.5 * atk plus talAdjust(10 + 20 * sLv), so sLv 3 gives 0.5 *
						// atk + talAdjust(70). The caster's forward vector is passed as the hit
						// direction.
						if (self_.mChar.hit(360 + sLv, target, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(10 + 20 * sLv)), 5, 0, self_.cachedTransform.forward) != 0)
						{
							self_.mChar.sp++;
							self_.StartCoroutine_Auto(self_.ShadowFist(target));
						}
					}
					return Yield(3, new WaitForSeconds(0.4f));
				}
				if (!IsCasting())
				{
					return false;
				}
				// Before the strike, the caster turns toward the target at its own cast height, so
				// the facing stays level.
				if (target)
				{
					lookPoint = target.transform.position;
					lookPoint.y = mPos.y;
					self_.cachedTransform.LookAt(lookPoint);
				}
				// YieldDefault waits one frame and resumes in case 2, which runs this check again.
				return YieldDefault(2);
			}
		}
	}

	/// <summary>
	/// Holds the arguments for the heaven palm, which locks onto the target given by tID and lands
	/// repeated area hits around it.
	/// </summary>
	[Serializable]
	internal sealed class HeavenPalmRoutine : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int tID;

		internal int sLv;

		internal Panda self_;

		public HeavenPalmRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new HeavenPalmEnumerator(mPos, tDir, tID, sLv, self_);
		}

		/// <summary>
		/// Timeline from actionTime: setup, then a 0.7 s wait, then per-frame tracking with hits as
		/// time passes 1.2, 1.8, 2.2 and 2.6 s. At 2.8 s it waits 0.5 s, stops movement, waits 0.4
		/// s and releases the character.
		/// </summary>
		[Serializable]
		internal sealed class HeavenPalmEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject target;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal Vector3 targetPoint;

			/// <summary>
			/// Seconds after actionTime at which the next hit fires. It steps through 1.2, 1.8, 2.2
			/// and 2.6, then jumps to 99, which lies past the 2.8 s window, so at most four hits
			/// land.
			/// </summary>
			internal float nextHitTime;

			internal int rangeBonus;

			internal Vector3 hitPoint;

			internal CameraEffect cameraEffect;

			internal GameObject hitTarget;

			internal IEnumerator hitEnumerator;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal int sLv;

			internal Panda self_;

			public HeavenPalmEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				this.self_ = self_;
			}

			private bool IsCasting()
			{
				return self_.mChar.actionState == "attack" && self_.mChar.myCommand == "heavenPalm";
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
				{
					if (tID == 0)
					{
						return false;
					}
					object actor = PhotonClient.ActorNrList[tID];
					if (!(actor is GameObject))
					{
						actor = RuntimeServices.Coerce(actor, typeof(GameObject));
					}
					target = (GameObject)actor;
					if (!target)
					{
						return false;
					}
					self_.mChar.actionState = "attack";
					self_.mChar.actionTime = Time.time;
					self_.mChar.myCommand = "heavenPalm";
					self_.mChar.addTimeOut("heavenPalm", self_.mChar.agiAdjust(150f));
					self_.cachedTransform.position = mPos;
					self_.cachedTransform.LookAt(mPos + Math.vFlat(tDir));
					self_.PlayAnimation("heavenPalm", 0.2f);
					self_.animation.wrapMode = WrapMode.Once;
					self_.mChar.vMovement = self_.cachedTransform.forward;
					// A negative moveSpeed moves the caster backward along the facing stored in
					// vMovement: -2 during the wind-up and -1 once hits begin.
					self_.mChar.moveSpeed = -2f;
					self_.mChar.StartCoroutine_Auto(self_.mChar.addStatus("noForce", 1, 4, 0, self_.mChar.ActorNr));
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7)))
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!self_.heavenPalmVoice1)
							{
								self_.heavenPalmVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/heavenPalm1", typeof(AudioClip));
							}
							if (self_.heavenPalmVoice1)
							{
								self_.audio.PlayOneShot(self_.heavenPalmVoice1, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find heavenPalm1 voice");
							}
						}
						else
						{
							if (!self_.heavenPalmVoice2)
							{
								self_.heavenPalmVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/heavenPalm2", typeof(AudioClip));
							}
							if (self_.heavenPalmVoice2)
							{
								self_.audio.PlayOneShot(self_.heavenPalmVoice2, self_.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find heavenPalm2 voice");
							}
						}
					}
					if (!self_.heavenPalmRingEffect)
					{
						self_.heavenPalmRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/heavenPalm_ring");
					}
					if (self_.heavenPalmRingEffect)
					{
						self_.mChar.createEffect(self_.heavenPalmRingEffect, self_.cachedTransform.position, self_.cachedTransform.rotation);
					}
					else
					{
						Debug.LogError("Effect heavenPalm not found");
					}
					return Yield(2, new WaitForSeconds(0.7f));
				}
				case 2:
					if (!IsCasting())
					{
						return false;
					}
					self_.mChar.moveSpeed = -1f;
					layerMask = 130816 - (1 << self_.gameObject.layer);
					targets = null;
					targetPoint = default(Vector3);
					nextHitTime = 1.2f;
					rangeBonus = self_.mChar.hasSkill(433) ? 1 : 0;
					// Falls through to the per-frame check below; case 3 does the same on every
					// later frame.
					break;
				case 3:
					break;
				case 4:
					if (!IsCasting())
					{
						return false;
					}
					self_.mChar.moveSpeed = 0f;
					return Yield(5, new WaitForSeconds(0.4f));
				case 5:
					if (IsCasting())
					{
						self_.mChar.moveSpeed = 0f;
						self_.mChar.actionState = "standby";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "none";
						if (!self_.mChar.isMine)
						{
							self_.mChar.nPosition = self_.cachedTransform.position;
							self_.mChar.oPosition = self_.cachedTransform.position;
							self_.mChar.nDirection = self_.cachedTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}

				// This check comes before IsCasting, so the ending wait begins as soon as 2.8 s
				// have passed.
				if (!(Time.time < self_.mChar.actionTime + 2.8f))
				{
					return Yield(4, new WaitForSeconds(0.5f));
				}
				if (!IsCasting())
				{
					return false;
				}
				if (target)
				{
					hitPoint = target.transform.position;
					self_.cachedTransform.LookAt(new Vector3(target.transform.position.x, self_.cachedTransform.position.y, target.transform.position.z));
					// A hit fires only on the owning client, and only when time is strictly past
					// actionTime + nextHitTime. The exact float comparisons below work because
					// nextHitTime only ever holds these same literal values.
					if (self_.mChar.isMine && !(Time.time <= self_.mChar.actionTime + nextHitTime))
					{
						// Camera shake and motion blur apply only when this Panda is the local
						// player object; they use the CameraEffect on the main camera.
						if (self_.gameObject == Game.mPlayer)
						{
							Camera.main.SendMessage("AddCamereShake", 0.2f);
							cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.1f));
						}
						if (nextHitTime == 1.2f)
						{
							nextHitTime = 1.8f;
						}
						else if (nextHitTime == 1.8f)
						{
							nextHitTime = 2.2f;
						}
						else if (nextHitTime == 2.2f)
						{
							nextHitTime = 2.6f;
						}
						else if (nextHitTime == 2.6f)
						{
							nextHitTime = 99f;
						}
						// The local call receives sLv as an argument, while the broadcast event
						// name carries it as a suffix, such as RPC_heavenPalm_hit2 for sLv 2.
						self_.RPC_heavenPalm_hit(hitPoint, self_.cachedTransform.forward, 0, sLv);
						if (PhotonClient.IsInitialized())
						{
							self_.ActionEvent("RPC_heavenPalm_hit" + sLv, hitPoint, self_.cachedTransform.forward, 0);
						}
						// The area is centred on the target's position, with radius (2 * sLv + 2 +
						// rangeBonus) * rangeMod; sLv 3 with the 433 bonus and rangeMod 1 gives 9.
						targets = Damage.FindAreaTarget(hitPoint, (sLv * 2 + 2 + rangeBonus) * self_.mChar.rangeMod, 2f * self_.mChar.rangeMod, layerMask);
						hitEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (hitEnumerator.MoveNext())
						{
							object current = hitEnumerator.Current;
							if (!(current is GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(GameObject));
							}
							hitTarget = (GameObject)current;
							// Each target in the area takes 0.5 * atk plus talAdjust(15 * sLv +
							// 10). A nonzero hit result adds one sp and starts ShadowFist on that
							// target.
							if (self_.mChar.hit(362 + sLv, hitTarget, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(15 * sLv + 10)), 1, 0, Vector3.zero) != 0)
							{
								self_.mChar.sp++;
								self_.StartCoroutine_Auto(self_.ShadowFist(hitTarget));
								UnityRuntimeServices.Update(hitEnumerator, hitTarget);
							}
						}
					}
				}
				return YieldDefault(3);
			}
		}
	}

	[Serializable]
	internal sealed partial class ComboLinkRoutine : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Holds the combo arguments; GetEnumerator passes them, with nComboCount unchanged, to
		/// each new ComboEnumerator it builds.
		/// </summary>
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal int nComboCount;

		internal Panda self_;

		public ComboLinkRoutine(Vector3 mPos, Vector3 tDir, int nComboCount, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.nComboCount = nComboCount;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ComboEnumerator(mPos, tDir, nComboCount, self_);
		}

		[Serializable]
		internal sealed partial class ComboEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal CameraEffect cameraEffect;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int nComboCount;

			internal Panda self_;

			public ComboEnumerator(Vector3 mPos, Vector3 tDir, int nComboCount, Panda self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.nComboCount = nComboCount;
				this.self_ = self_;
			}
		}
	}
}
