/*
 * Runs the Monkey hero's spell casting as coroutine state machines. Each generator hands out a
 * fresh enumerator, and each enumerator steps by its _state value on every MoveNext.
 * CastEnumerator sets the cast time and cooldown for the chosen spell and puts the character into
 * the "attack"/"cast" state. It then ticks every frame: it faces the target, pulses area damage
 * when damage cast is levelled, and launches the spell once the cast time has run out.
 * FireBallCastEnumerator and PhoenixCastEnumerator only start from that "cast" command, swap in
 * their own command name and end back in "standby". Every step rechecks
 * characterControl.actionState and myCommand, so any code that changes them stops a routine at its
 * next step.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
public partial class Monkey : MonoBehaviour
{
	/// <summary>
	/// Holds the cast request so that each GetEnumerator call starts a new run from the initial
	/// state with the original arguments; changes the enumerator makes to its own copies, such as
	/// clearing tID, never reach these fields.
	/// </summary>
	[Serializable]
	internal sealed class CastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Spell name, matched against the fixed string cases in CastEnumerator; a name with no
		/// case keeps the defaults of a 3 second cast and a 15 second cooldown.
		/// </summary>
		internal string sType;

		internal Vector3 mPos;

		internal Vector3 tDir;

		/// <summary>
		/// Target actor number, looked up in PhotonClient.ActorNrList; 0 means no target.
		/// </summary>
		internal int tID;

		internal int sLv;

		internal Monkey monkey;

		public CastGenerator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Monkey self_)
		{
			this.sType = sType;
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			monkey = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Passes its stored arguments on, so two enumerations of one generator never share
			// state.
			return new CastEnumerator(sType, mPos, tDir, tID, sLv, monkey);
		}

		[Serializable]
		internal sealed class CastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Cast duration in seconds, first set from the spell and its level and then passed
			/// through magAdjust.
			/// </summary>
			internal float castTime;

			/// <summary>
			/// Cooldown in seconds before agiAdjust, registered under the spell name as soon as the
			/// cast starts.
			/// </summary>
			internal int cooldown;

			internal int damageCastLv;

			internal int rapidFireLv;

			/// <summary>
			/// Cleared for the four long spells unless skill 431 is known, which blocks the
			/// instant-cast roll in state 2.
			/// </summary>
			internal bool canInstantCast;

			internal string castType;

			internal EffectControl ringEffect;

			internal GameObject target;

			internal CharacterControl targetControl;

			internal Vector3 eruptionPos;

			/// <summary>
			/// Time of the next damage-cast pulse; it is first set 0.2 s after state 2 runs and
			/// then 0.4 s after each pulse.
			/// </summary>
			internal float nextHitTime;

			/// <summary>
			/// Time at which the spell fires; state 2 sets it to 0 on an instant cast, so the first
			/// tick launches the spell.
			/// </summary>
			internal float castEndTime;

			internal CameraEffect cameraEffect;

			internal int layerMask;

			internal UnityScript.Lang.Array areaTargets;

			internal GameObject hitTarget;

			internal Vector3 hitPoint;

			internal System.Collections.IEnumerator targetEnumerator;

			internal string skillType;

			internal string sType;

			internal Vector3 mPos;

			internal Vector3 tDir;

			internal int tID;

			internal int sLv;

			internal Monkey monkey;

			public CastEnumerator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Monkey self_)
			{
				this.sType = sType;
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.sLv = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				// State 1 is finished, state 2 runs once after the wind-up wait, state 3 is the
				// per-frame tick, and any other value, including the first call, starts the cast.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Stops the cast if anything changed the state or command during the 0.7 s
					// wind-up.
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					if (damageCastLv > 0)
					{
						monkey.PlayAnimation("damageCast2", 0.2f);
					}
					else
					{
						monkey.PlayAnimation("cast2", 0.2f);
					}
					monkey.animation.wrapMode = WrapMode.Loop;
					// Only one cast ring exists per Monkey, so a leftover ring from an earlier
					// cast is destroyed before the new one is made.
					if (monkey.castRingInstance)
					{
						UnityEngine.Object.Destroy(monkey.castRingInstance);
					}
					monkey.castRingInstance = (GameObject)UnityEngine.Object.Instantiate(monkey.castRing, monkey.myTransform.position, monkey.myTransform.rotation);
					ringEffect = (EffectControl)monkey.castRingInstance.GetComponent(typeof(EffectControl));
					ringEffect.InitEffectControl(monkey.gameObject);
					target = null;
					targetControl = null;
					eruptionPos = default(Vector3);
					// A zero tID skips the lookup, so target stays null and the later facing and
					// target checks are skipped.
					if (tID != 0)
					{
						target = (GameObject)PhotonClient.ActorNrList[tID];
					}
					if (target)
					{
						targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					}
					if (sType == "volcanicEruption")
					{
						// The eruption point is fixed here from the target's position, or 20 units
						// ahead when there is no target. The target is then dropped and tID
						// cleared, so the tick does not turn to follow it and the spell is sent
						// with tID 0.
						if (target)
						{
							monkey.eruptionPosition = target.transform.position;
							target = null;
							tID = 0;
						}
						else
						{
							monkey.eruptionPosition = monkey.myTransform.position + monkey.myTransform.forward * 20f;
						}
						eruptionPos = monkey.eruptionPosition;
					}
					nextHitTime = Time.time + 0.2f;
					castEndTime = Time.time + castTime;
					// An instant cast happens when the spell allows it and either the
					// "instantCast" status is present, or skill 431 is known and a roll from 0 to
					// 99 falls under lckAdjust(12). One level of the status is used up either way.
					if (canInstantCast && (monkey.characterControl.getStatus("instantCast") != null || (monkey.characterControl.hasSkill(431) && UnityEngine.Random.Range(0, 100) < monkey.characterControl.lckAdjust(12))))
					{
						castEndTime = 0f;
						if (!monkey.instantCastEffect)
						{
							monkey.instantCastEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/instantCast", typeof(GameObject));
						}
						if (monkey.instantCastEffect)
						{
							monkey.characterControl.createEffect(monkey.instantCastEffect, monkey.myTransform.position, monkey.myTransform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find instantCast Effect");
						}
						monkey.characterControl.reduceStatusLv("instantCast", 1);
						// The motion blur and the cast bar are only for the local player's own
						// Monkey.
						if ((UnityEngine.Object)monkey.gameObject == (UnityEngine.Object)Game.mPlayer)
						{
							cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
							cameraEffect.AddMotionBlur(3f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0.2f, 0.2f));
						}
					}
					else if ((UnityEngine.Object)monkey.gameObject == (UnityEngine.Object)Game.mPlayer)
					{
						monkey.gameGui.DisplayCastBar(castTime);
					}
					// Breaking here falls through to the tick below, so the first check and launch
					// happen in the same call as the setup.
					break;
				case 3:
					// State 3 also falls through to the tick; each tick yields a null value and
					// comes back here on the next frame.
					break;
				default:
					castTime = 3f;
					cooldown = 15;
					damageCastLv = monkey.getDamageCastLv();
					rapidFireLv = monkey.getRapidFireLv();
					canInstantCast = true;
					castType = sType;
					if (castType == "fireBall")
					{
						// Rapid fire shortens both values. For example, sLv 2 with rapidFireLv 1
						// gives a cast time of 4+2-1 = 5 and a cooldown of 18+6-3 = 21.
						castTime = (float)(4 + sLv - rapidFireLv);
						cooldown = 18 + sLv * 3 - rapidFireLv * 3;
						if (monkey.characterControl.hasSkill(402) && tID == 0)
						{
							// With skill 402 and no target the cooldown is halved and rounded up,
							// for example 21 becomes 11.
							cooldown = Mathf.CeilToInt(0.5f * (float)cooldown);
						}
					}
					else if (castType == "phoenix")
					{
						castTime = (float)(3 + 2 * sLv);
						cooldown = 45;
					}
					else if (castType == "ja")
					{
						castTime = (float)(1 + 2 * sLv);
						cooldown = 90;
					}
					else if (castType == "worldIgnition")
					{
						castTime = (float)(3 + 3 * sLv);
						cooldown = 300;
					}
					else if (castType == "groundLock")
					{
						castTime = 2f + 0.5f * (float)sLv;
						cooldown = 18 + sLv * 3;
					}
					else if (castType == "gadina")
					{
						castTime = (float)(3 + 2 * sLv);
						cooldown = 45;
					}
					else if (castType == "stoneHammer")
					{
						castTime = (float)(2 + sLv);
						cooldown = 60;
					}
					else if (castType == "buiten")
					{
						castTime = (float)(3 + 2 * sLv);
						cooldown = 120;
					}
					else if (castType == "lavu")
					{
						castTime = (float)(9 + 3 * sLv);
						cooldown = 600;
					}
					else if (castType == "fireAvatar")
					{
						castTime = 9f;
						cooldown = 600;
						if (!monkey.characterControl.hasSkill(431))
						{
							canInstantCast = false;
						}
					}
					else if (castType == "earthForm")
					{
						castTime = 9f;
						cooldown = 600;
						if (!monkey.characterControl.hasSkill(431))
						{
							canInstantCast = false;
						}
					}
					else if (castType == "volcanicEruption")
					{
						castTime = 15f;
						cooldown = 240;
						if (!monkey.characterControl.hasSkill(431))
						{
							canInstantCast = false;
						}
					}
					else if (castType == "summonGaos")
					{
						castTime = 24f;
						cooldown = 300;
						if (!monkey.characterControl.hasSkill(431))
						{
							canInstantCast = false;
						}
					}
					// The level-based times above are raw values; magAdjust gives the final cast
					// time used for castEndTime and the cast bar.
					castTime = monkey.characterControl.magAdjust(castTime);
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "cast";
					// The cooldown starts when the cast begins, so it runs even if the cast is
					// later broken off.
					monkey.characterControl.addTimeOut(sType, monkey.characterControl.agiAdjust((float)cooldown));
					// Snaps the Monkey to the position sent with the request and turns it to face
					// the flattened direction, so every client starts the cast from the same
					// place.
					monkey.myTransform.position = mPos;
					if (tDir != Vector3.zero)
					{
						monkey.myTransform.LookAt(mPos + Math.vFlat(tDir));
					}
					if (damageCastLv > 0)
					{
						monkey.PlayAnimation("damageCast1", 0.2f);
					}
					else
					{
						monkey.PlayAnimation("cast1", 0.2f);
					}
					monkey.animation.wrapMode = WrapMode.Once;
					// Keeps the forward vector but sets the speed to zero, so the Monkey stands
					// still while casting.
					monkey.characterControl.vMovement = monkey.myTransform.forward;
					monkey.characterControl.moveSpeed = 0f;
					// The voice plays when the "pvoice" preference is not off, the game type is
					// above 4 and Game.mTeam matches this character's layer minus 7. The owner
					// hears it at full volume and others at 0.75.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.castVoice)
						{
							monkey.castVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/cast", typeof(AudioClip));
						}
						if (monkey.castVoice)
						{
							monkey.audio.PlayOneShot(monkey.castVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find cast voice");
						}
					}
					// Waits 0.7 s and resumes in state 2.
					return Yield(2, new WaitForSeconds(0.7f));
				}
				// The tick runs only while the command is still "cast". The fireball and phoenix
				// routines below switch the command on their first step, which ends this loop on
				// the following tick.
				if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "cast")
				{
					if (target)
					{
						// Turns toward a live target every frame, flattened by Math.vFlat, and
						// keeps tDir current for spells that are launched with it.
						tDir = (target.transform.position - monkey.myTransform.position).normalized;
						monkey.myTransform.LookAt(monkey.myTransform.position + Math.vFlat(tDir));
					}
					// Only the owning client deals damage-cast pulses.
					if (monkey.characterControl.isMine && damageCastLv > 0 && !(nextHitTime >= Time.time))
					{
						nextHitTime = Time.time + 0.4f;
						layerMask = 130816 - (1 << monkey.gameObject.layer);
						// Searches with a radius of 2 times rangeMod; the mask removes the
						// Monkey's own layer from the fixed mask.
						areaTargets = Damage.FindAreaTarget(monkey.myTransform.position, 2f * monkey.characterControl.rangeMod, 2f * monkey.characterControl.rangeMod, layerMask);
						targetEnumerator = UnityRuntimeServices.GetEnumerator(areaTargets);
						while (targetEnumerator.MoveNext())
						{
							hitTarget = (GameObject)targetEnumerator.Current;
							// Each target takes 2+damageCastLv. The crit input is a quarter of
							// damageCastLv times atk, truncated; for example, level 2 with atk 30
							// gives 15. A non-zero result plays the hit effect locally, repeats it
							// as an action event and adds one sp.
							if (monkey.characterControl.hit(2 + damageCastLv, hitTarget, monkey.getCritPlus((int)(0.25f * (float)damageCastLv * monkey.characterControl.atk)), 1, 0, 0.5f * (hitTarget.transform.position - monkey.myTransform.position).normalized) != 0)
							{
								hitPoint = hitTarget.collider.ClosestPointOnBounds(monkey.myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(targetEnumerator, hitTarget);
								monkey.RPC_nAttack_hit(hitPoint, monkey.myTransform.forward, 0);
								monkey.ActionEvent("RPC_nAttack_hit", hitPoint, monkey.myTransform.forward, 0);
								monkey.characterControl.sp++;
							}
						}
					}
					// Only the owner launches the spell, and only once the current time is at or
					// past castEndTime.
					if (monkey.characterControl.isMine && !(Time.time < castEndTime))
					{
						skillType = sType;
						if (skillType == "fireBall")
						{
							// Fireball with skill 402 and no target does not throw a fireball. It
							// adds the "fireKeep" status at sLv, with chaAdjust(30) and 2 when the
							// status is already at that level, otherwise chaAdjust(24) and 1, and
							// then sends RPC_cast0.
							if (monkey.characterControl.hasSkill(402) && tID == 0)
							{
								if (monkey.characterControl.isMine)
								{
									if (monkey.characterControl.getStatusLv("fireKeep") == sLv)
									{
										monkey.characterControl.RPC_AddStatus("fireKeep", sLv, monkey.characterControl.chaAdjust(30), 2, monkey.characterControl.ActorNr);
									}
									else
									{
										monkey.characterControl.RPC_AddStatus("fireKeep", sLv, monkey.characterControl.chaAdjust(24), 1, monkey.characterControl.ActorNr);
									}
								}
								monkey.RPC_cast0(monkey.myTransform.position, monkey.myTransform.forward, tID);
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_cast0", monkey.myTransform.position, monkey.myTransform.forward, tID);
								}
							}
							else
							{
								// Each launch runs locally first and is repeated as an action
								// event only when the Photon client is initialized. Levelled
								// spells append sLv to the event name, so level 2 sends
								// "RPC_fireBall_cast2".
								monkey.StartCoroutine_Auto(monkey.RPC_fireBall_cast(monkey.myTransform.position, tDir, tID, sLv));
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent(RuntimeServices.op_Addition("RPC_fireBall_cast", sLv), monkey.myTransform.position, tDir, tID);
								}
							}
						}
						else if (skillType == "phoenix")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_phoenix_cast(monkey.myTransform.position, monkey.myTransform.forward, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_phoenix_cast", sLv), monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "ja")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_ja_cast(monkey.myTransform.position, monkey.myTransform.forward, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_ja_cast", sLv), monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "worldIgnition")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_worldIgnition_cast(monkey.myTransform.position, tDir, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_worldIgnition_cast", sLv), monkey.myTransform.position, tDir, tID);
							}
						}
						else if (skillType == "groundLock")
						{
							// Ground lock and stone hammer need a live target; without one they
							// fall back to RPC_cast0.
							if (target)
							{
								monkey.StartCoroutine_Auto(monkey.RPC_groundLock_cast(monkey.myTransform.position, tDir, tID, sLv));
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent(RuntimeServices.op_Addition("RPC_groundLock_cast", sLv), monkey.myTransform.position, tDir, tID);
								}
							}
							else
							{
								monkey.RPC_cast0(monkey.myTransform.position, monkey.myTransform.forward, tID);
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_cast0", monkey.myTransform.position, monkey.myTransform.forward, tID);
								}
							}
						}
						else if (skillType == "gadina")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_gadina_cast(monkey.myTransform.position, monkey.myTransform.forward, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_gadina_cast", sLv), monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "stoneHammer")
						{
							if (target)
							{
								monkey.StartCoroutine_Auto(monkey.RPC_stoneHammer_cast(monkey.myTransform.position, tDir, tID, sLv));
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent(RuntimeServices.op_Addition("RPC_stoneHammer_cast", sLv), monkey.myTransform.position, tDir, tID);
								}
							}
							else
							{
								monkey.RPC_cast0(monkey.myTransform.position, monkey.myTransform.forward, tID);
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_cast0", monkey.myTransform.position, monkey.myTransform.forward, tID);
								}
							}
						}
						else if (skillType == "buiten")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_buiten_cast(monkey.myTransform.position, monkey.myTransform.forward, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_buiten_cast", sLv), monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "lavu")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_lavu_cast(monkey.myTransform.position, monkey.myTransform.forward, tID, sLv));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent(RuntimeServices.op_Addition("RPC_lavu_cast", sLv), monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "fireAvatar")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_phoenixArmor_cast(monkey.myTransform.position, monkey.myTransform.forward, tID));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent("RPC_phoenixArmor_cast", monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "earthForm")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_gadinaArmor_cast(monkey.myTransform.position, monkey.myTransform.forward, tID));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent("RPC_gadinaArmor_cast", monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
						else if (skillType == "volcanicEruption")
						{
							// A zero eruption position means no point was set, so the cast falls
							// back to RPC_cast0.
							if (monkey.eruptionPosition != Vector3.zero)
							{
								monkey.StartCoroutine_Auto(monkey.RPC_volcanicEruption_cast(monkey.eruptionPosition, monkey.myTransform.forward, tID));
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_volcanicEruption_cast", monkey.eruptionPosition, monkey.myTransform.forward, tID);
								}
							}
							else
							{
								monkey.RPC_cast0(monkey.myTransform.position, monkey.myTransform.forward, tID);
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_cast0", monkey.myTransform.position, monkey.myTransform.forward, tID);
								}
							}
						}
						else if (skillType == "summonGaos")
						{
							monkey.StartCoroutine_Auto(monkey.RPC_summonGaos_cast(monkey.myTransform.position, monkey.myTransform.forward, tID));
							if (PhotonClient.IsInitialized())
							{
								monkey.ActionEvent("RPC_summonGaos_cast", monkey.myTransform.position, monkey.myTransform.forward, tID);
							}
						}
					}
					// Sets state 3 and yields a null value, so the tick runs again on the next
					// frame.
					return YieldDefault(3);
				}
				// Reached when the command is no longer "cast" and marks the routine finished.
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Holds the fireball throw arguments so that each enumeration starts fresh from the "cast"
	/// command.
	/// </summary>
	[Serializable]
	internal sealed class FireBallCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;

		internal int tID;

		internal int sLv;

		internal Monkey monkey;

		public FireBallCastGenerator(Vector3 mPos, int tID, int sLv, Monkey self_)
		{
			this.mPos = mPos;
			this.tID = tID;
			this.sLv = sLv;
			monkey = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new FireBallCastEnumerator(mPos, tID, sLv, monkey);
		}

		[Serializable]
		internal sealed class FireBallCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject target;

			internal Vector3 firePos;

			internal Vector3 fireDir;

			internal Vector3 mPos;

			internal int tID;

			internal int sLv;

			internal Monkey monkey;

			public FireBallCastEnumerator(Vector3 mPos, int tID, int sLv, Monkey self_)
			{
				this.mPos = mPos;
				this.tID = tID;
				this.sLv = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Each later step checks for "fireBall" instead of "cast", so anything that
					// changes the command between waits ends the throw.
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "fireBall")
					{
						return false;
					}
					// The fire effect appears one unit up and one unit forward in the Monkey's
					// local space.
					UnityEngine.Object.Instantiate(monkey.castEffect_fire, monkey.myTransform.position + monkey.myTransform.TransformDirection(0f, 1f, 1f), monkey.myTransform.rotation);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "fireBall")
					{
						return false;
					}
					// Only the owner works out and sends the projectile.
					if (monkey.characterControl.isMine)
					{
						target = (GameObject)PhotonClient.ActorNrList[tID];
						// Both the start point and the aim use mPos, the position passed in, not
						// the current transform position.
						firePos = mPos + monkey.myTransform.TransformDirection(0f, 1f, 1f);
						fireDir = monkey.myTransform.forward;
						if (target)
						{
							// With a target, the aim goes from the hand offset to the centre of
							// the target's collider bounds and is normalized when sent; without
							// one it is straight ahead.
							fireDir = target.collider.bounds.center - mPos - monkey.myTransform.TransformDirection(0f, 1f, 1f);
						}
						monkey.RPC_fireBall_fire(firePos, fireDir.normalized, tID, sLv);
						if (PhotonClient.IsInitialized())
						{
							monkey.ActionEvent(RuntimeServices.op_Addition("RPC_fireBall_fire", sLv), firePos, fireDir.normalized, tID);
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					// After the last 0.4 s wait the throw finishes only if it was not interrupted.
					// It fires the rune and returns the character to "standby" with no command,
					// and nPosition is set to where it stands.
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "fireBall")
					{
						monkey.FireRune();
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// Starts only while CastEnumerator's "cast" command is active, then claims the
					// character with the "fireBall" command.
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "fireBall";
					monkey.PlayAnimation("cast3", 0.2f);
					monkey.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.fireBallVoice)
						{
							monkey.fireBallVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/fireBall", typeof(AudioClip));
						}
						if (monkey.fireBallVoice)
						{
							monkey.audio.PlayOneShot(monkey.fireBallVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find fireBall voice");
						}
					}
					// The whole throw is 0.3 s, then 0.1 s, then 0.4 s, with the command checked
					// at each step.
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Holds the level for a phoenix summon that follows the "cast" command in the same way as the
	/// fireball throw.
	/// </summary>
	[Serializable]
	internal sealed class PhoenixCastGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int sLv;

		internal Monkey monkey;

		public PhoenixCastGenerator(int sLv, Monkey self_)
		{
			this.sLv = sLv;
			monkey = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new PhoenixCastEnumerator(sLv, monkey);
		}

		[Serializable]
		internal sealed class PhoenixCastEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 spawnPos;

			internal int sLv;

			internal Monkey monkey;

			public PhoenixCastEnumerator(int sLv, Monkey self_)
			{
				this.sLv = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "phoenix")
					{
						return false;
					}
					UnityEngine.Object.Instantiate(monkey.castEffect_fire, monkey.myTransform.position + monkey.myTransform.TransformDirection(0f, 1f, 1f), monkey.myTransform.rotation);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "phoenix")
					{
						return false;
					}
					if (monkey.characterControl.isMine)
					{
						// The spawn point is 2 units ahead, checked by Math.getSpawnPos; a zero
						// result means no usable point, so the Monkey's own position is used.
						spawnPos = Math.getSpawnPos(monkey.myTransform.position + 2f * monkey.transform.forward);
						if (spawnPos == Vector3.zero)
						{
							spawnPos = monkey.myTransform.position;
						}
						// Both the local creation and the action event are inside the
						// initialization check, so nothing is created here when the Photon client
						// is not initialized. The event carries 0 as its actor number.
						if (PhotonClient.IsInitialized())
						{
							monkey.RPC_phoenix_create(spawnPos, monkey.transform.forward, 1, sLv);
							monkey.ActionEvent(RuntimeServices.op_Addition("RPC_phoenix_create", sLv), spawnPos, monkey.myTransform.forward, 0);
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					// Returns the character to "standby" only if the phoenix command is still
					// active after the last wait.
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "phoenix")
					{
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// Like the fireball routine, this starts only from the "cast" command and
					// replaces it with "phoenix".
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "phoenix";
					monkey.PlayAnimation("cast3", 0.2f);
					monkey.animation.wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.phoenixVoice)
						{
							monkey.phoenixVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/phoenix", typeof(AudioClip));
						}
						if (monkey.phoenixVoice)
						{
							monkey.audio.PlayOneShot(monkey.phoenixVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find phoenix voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class SkyCrimsonGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Start position and direction, copied into the enumerator as position and direction.
		/// </summary>
		internal Vector3 mPos;

		internal Vector3 tDir;

		internal Monkey monkey;

		public SkyCrimsonGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			monkey = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SkyCrimsonEnumerator(mPos, tDir, monkey);
		}

		[Serializable]
		internal sealed partial class SkyCrimsonEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Run state for this routine: the summon's CharacterControl and Phoenix component, and
			/// where and which way it acts.
			/// </summary>
			internal CharacterControl summonControl;

			internal Phoenix phoenix;

			internal Vector3 position;

			internal Vector3 direction;

			internal Monkey monkey;

			/// <summary>
			/// Stores the given position and direction under the names position and direction.
			/// </summary>
			public SkyCrimsonEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				monkey = self_;
			}
		}
	}
}
