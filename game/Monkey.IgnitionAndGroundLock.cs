/*
 * Runs the Monkey hero's timed skill sequences as resumable coroutine objects. Each generator
 * class stores its start arguments, and GetEnumerator hands out a fresh Enumerator that copies
 * them. That Enumerator's MoveNext switches on _state: each case runs one step, and Yield(n,
 * WaitForSeconds) arranges for case n to run after the delay. The cast routines share a pattern
 * through the character's actionState and myCommand strings. The first step takes over the action,
 * later steps stop once those strings change, and the last step returns the character to standby.
 * Voice clips and effect prefabs are loaded from Resources on first use and cached on Monkey,
 * while statuses, damage and summons run only when characterControl.isMine is true.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public partial class Monkey : MonoBehaviour
{

	/// <summary>
	/// Cast sequence for World Ignition: it wind-ups for 0.3 s, shows a cast flash, waits 0.1 s,
	/// applies the ignite status, then holds for 0.4 s before releasing the character, about 0.8 s
	/// in all.
	/// </summary>
	[Serializable]
	internal sealed class WorldIgnitionRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int targetId;

		internal int skillLevel;

		internal Monkey monkey;

		public WorldIgnitionRoutine(int tID, int sLv, Monkey self_)
		{
			targetId = tID;
			skillLevel = sLv;
			monkey = self_;
		}

		/// <summary>
		/// A new Enumerator is built on every call, so each enumeration starts again at the first
		/// step with its own copy of the arguments.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(targetId, skillLevel, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal GameObject target;

			internal CharacterControl targetControl;

			internal int debuff;

			internal int targetId;

			internal int skillLevel;

			internal Monkey monkey;

			public Enumerator(int tID, int sLv, Monkey self_)
			{
				targetId = tID;
				skillLevel = sLv;
				monkey = self_;
			}

			/// <summary>
			/// The default case is the entry step and cases 2 to 4 follow it in order. State 1
			/// means finished, so any further MoveNext call returns false at once.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// If another command or state has replaced this cast during the wait, the
					// sequence ends here without the flash or any later effect.
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "worldIgnition")
					{
						return false;
					}
					// TransformDirection(0, 1, 1) gives an offset one unit up and one unit forward
					// in the caster's own frame, so the flash appears in front of the chest
					// whichever way the caster faces.
					UnityEngine.Object.Instantiate(monkey.castEffect_fire, monkey.myTransform.position + monkey.myTransform.TransformDirection(0f, 1f, 1f), monkey.myTransform.rotation);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "worldIgnition")
					{
						return false;
					}
					// The status is applied only on the owning client, so it goes out once through
					// the RPC rather than once per copy of the character.
					if (monkey.characterControl.isMine)
					{
						// The target is found by its network actor number. If it is gone, or has
						// no CharacterControl, the status is skipped but the timing still runs to
						// the end.
						target = (GameObject)PhotonClient.ActorNrList[targetId];
						if ((bool)target)
						{
							targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
							if ((bool)targetControl)
							{
								// Damage.getDebuff is given a base of 60 together with the
								// caster's and the target's cha values, and its result goes into
								// the status as a separate argument from the level.
								debuff = Damage.getDebuff(60f, monkey.characterControl.cha, targetControl.cha);
								// The fourth argument grows with level as skillLevel * 400 + 400.
								// For example, level 1 gives 800 and level 3 gives 1600.
								targetControl.RPC_AddStatus("ignite", skillLevel, debuff, skillLevel * 400 + 400, monkey.characterControl.ActorNr);
							}
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					// The character is released only if it is still in this cast. If something
					// else has taken over, that state is left as it is.
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "worldIgnition")
					{
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						// nPosition is set to where the caster stands now, so it does not drift
						// back toward an older position after the cast.
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// The sequence only starts when the character is in the "attack" state with
					// command "cast". Otherwise it ends at once and changes nothing.
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "worldIgnition";
					monkey.PlayAnimation("cast3", 0.2f);
					monkey.GetComponent<Animation>().wrapMode = WrapMode.Once;
					// The voice plays only when the "pvoice" preference is on (it defaults to 1),
					// Game.mGameType is above 4, and Game.mTeam equals the caster's mOriginalLayer
					// minus 7.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.worldIgnitionVoice)
						{
							// The clip is loaded once and then cached on the Monkey, so later
							// casts reuse it. If loading fails, an error is logged and the cast
							// goes on without sound.
							monkey.worldIgnitionVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/worldIgnition", typeof(AudioClip));
						}
						if ((bool)monkey.worldIgnitionVoice)
						{
							// Copies that are not owned play the voice at 0.75 volume, and the
							// owner's copy plays it at full volume.
							monkey.GetComponent<AudioSource>().PlayOneShot(monkey.worldIgnitionVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find worldIgnition voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Plays World Ignition's hit on the target. There is a burst effect and a colour ramp right
	/// away, an announcement and camera shake after 0.3 s, and damage after another 0.2 s. Unlike
	/// the cast routine, it does not check the caster's action state.
	/// </summary>
	[Serializable]
	internal sealed class WorldIgnitionEffectRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int targetId;

		internal int skillLevel;

		internal Monkey monkey;

		public WorldIgnitionEffectRoutine(int tID, int sLv, Monkey self_)
		{
			targetId = tID;
			skillLevel = sLv;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(targetId, skillLevel, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal GameObject target;

			internal CharacterControl targetControl;

			internal GameObject effect;

			internal CameraEffect cameraEffect;

			internal int targetId;

			internal int skillLevel;

			internal Monkey monkey;

			public Enumerator(int tID, int sLv, Monkey self_)
			{
				targetId = tID;
				skillLevel = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				// targetControl is stored in a field in the default step and reused in case 3,
				// which is why it must persist between MoveNext calls.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// The banner and camera shake show only on the client whose own player is this
					// Monkey.
					if (monkey.gameObject == Game.mPlayer)
					{
						Camera.main.SendMessage("newGameMessage", "World Ignition!");
						Camera.main.SendMessage("AddCamereShake", 2);
					}
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					if (monkey.characterControl.isMine)
					{
						// The damage values grow with level. For example, skillLevel 2 gives 272
						// and 1200 as the first two arguments. Only the owning client sends it.
						targetControl.RPC_AddEffectDamage(270 + skillLevel, 400 + skillLevel * 400, 0, 0, Vector3.zero, monkey.characterControl.ActorNr);
					}
					YieldDefault(1);
					return false;
				default:
					target = (GameObject)PhotonClient.ActorNrList[targetId];
					// With no target object or no CharacterControl, the routine ends at once with
					// no effect, colour ramp or damage.
					if (!target)
					{
						YieldDefault(1);
						return false;
					}
					targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (!targetControl)
					{
						YieldDefault(1);
						return false;
					}
					if (!monkey.worldIgnitionEffect)
					{
						monkey.worldIgnitionEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/worldIgnition", typeof(GameObject));
					}
					if ((bool)monkey.worldIgnitionEffect)
					{
						// The effect is placed at the centre of the target's collider bounds, so
						// the target must have a Collider.
						effect = targetControl.createEffect(monkey.worldIgnitionEffect, target.GetComponent<Collider>().bounds.center, Quaternion.identity);
						// The scale grows by 0.25 per level from 0.5. For example, level 2 gives
						// 1.0 and level 4 gives 1.5.
						effect.transform.localScale = Vector3.one * (0.5f + 0.25f * skillLevel);
					}
					else
					{
						Debug.LogError("Cannot find worldIgnition effect");
					}
					cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					// The colour ramp is added on the main camera on every client that runs this
					// step, owner or not.
					cameraEffect.AddColorRamp("whiteRamp", "none", 10f, new Vector4(0.2f, 0.3f, 0f, 0.5f));
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Cast sequence for Ground Lock. Its timing matches World Ignition, but the middle step roots
	/// the target and then tries a hit that can start the follow-up stone strike.
	/// </summary>
	[Serializable]
	internal sealed class GroundLockRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int targetId;

		internal int skillLevel;

		internal Monkey monkey;

		public GroundLockRoutine(int tID, int sLv, Monkey self_)
		{
			targetId = tID;
			skillLevel = sLv;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(targetId, skillLevel, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal GameObject target;

			internal CharacterControl targetControl;

			internal int debuff;

			internal int targetId;

			internal int skillLevel;

			internal Monkey monkey;

			public Enumerator(int tID, int sLv, Monkey self_)
			{
				targetId = tID;
				skillLevel = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "groundLock")
					{
						return false;
					}
					UnityEngine.Object.Instantiate(monkey.castEffect_fire, monkey.myTransform.position + monkey.myTransform.TransformDirection(0f, 1f, 1f), monkey.myTransform.rotation);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "groundLock")
					{
						return false;
					}
					target = null;
					// A targetId of 0 means no target, so no lookup is made, and the hit step
					// falls through to the final wait.
					if (targetId != 0)
					{
						target = (GameObject)PhotonClient.ActorNrList[targetId];
					}
					if ((bool)target)
					{
						targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if (monkey.characterControl.isMine)
						{
							// The debuff base is 3 plus the caster's Aegis of Earth level,
							// adjusted by the caster's and target's cha values.
							debuff = Damage.getDebuff(3 + monkey.getAegisOfEarthLv(), monkey.characterControl.cha, targetControl.cha);
							if (monkey.characterControl.isMine)
							{
								// Having skill 403 raises the status level by 2. For example,
								// skillLevel 3 becomes level 5.
								targetControl.RPC_AddStatus("groundLock", skillLevel + ((!monkey.characterControl.hasSkill(403)) ? 0 : 2), debuff, 0, monkey.characterControl.ActorNr);
							}
							// The hit strength is talAdjust(skillLevel * 8 + 12), so level 3
							// passes 36. The follow-up only starts when hit returns a non-zero
							// result.
							if (monkey.characterControl.hit(300 + skillLevel, target, monkey.characterControl.talAdjust(skillLevel * 8 + 12), 1, 0, 0.5f * Vector3.up) != 0)
							{
								// The strike is started on this client directly, and ActionEvent
								// sends the same call with the same position, forward vector and
								// target to the other clients.
								monkey.StartCoroutine_Auto(monkey.RPC_groundLock_hit(target.transform.position, monkey.myTransform.forward, targetId));
								if (PhotonClient.IsInitialized())
								{
									monkey.ActionEvent("RPC_groundLock_hit", target.transform.position, monkey.myTransform.forward, targetId);
								}
								// Each Ground Lock hit that lands adds one point to the caster's
								// sp.
								monkey.characterControl.sp = monkey.characterControl.sp + 1;
							}
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "groundLock")
					{
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "groundLock";
					monkey.PlayAnimation("cast3", 0.2f);
					monkey.GetComponent<Animation>().wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.groundLockVoice)
						{
							monkey.groundLockVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/groundLock", typeof(AudioClip));
						}
						if ((bool)monkey.groundLockVoice)
						{
							monkey.GetComponent<AudioSource>().PlayOneShot(monkey.groundLockVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find groundLock voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Ground Lock's impact and its delayed second strike. The impact effect appears at once at
	/// hitPos. Then, after 3 s, a stone effect and an area hit land at that spot or where the
	/// rooted target has moved to.
	/// </summary>
	[Serializable]
	internal sealed class GroundLockHitRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 hitPos;

		internal int hitId;

		internal Monkey monkey;

		public GroundLockHitRoutine(Vector3 hitPos, int hitID, Monkey self_)
		{
			this.hitPos = hitPos;
			hitId = hitID;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(hitPos, hitId, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal GameObject target;

			internal CharacterControl targetControl;

			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal GameObject hitTarget;

			internal IEnumerator targetEnumerator;

			internal Vector3 hitPos;

			internal int hitId;

			internal Monkey monkey;

			public Enumerator(Vector3 hitPos, int hitID, Monkey self_)
			{
				this.hitPos = hitPos;
				hitId = hitID;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				// State 1 means finished, so calling MoveNext again after the end returns false.
				case 1:
					return false;
				case 2:
					// If the caster's CharacterControl has been destroyed during the 3 s wait, the
					// strike is dropped.
					if (!monkey.characterControl)
					{
						return false;
					}
					if (hitId != 0)
					{
						target = (GameObject)PhotonClient.ActorNrList[hitId];
						if ((bool)target)
						{
							targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
							// While the target still carries the groundLock status, the strike
							// follows it to its current position. If the status has ended, the
							// strike uses the original spot.
							if (targetControl.hasStatus("groundLock"))
							{
								hitPos = target.transform.position;
							}
						}
					}
					if (!monkey.secondStoneEffect)
					{
						monkey.secondStoneEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/secondStone", typeof(GameObject));
					}
					if ((bool)monkey.secondStoneEffect)
					{
						UnityEngine.Object.Instantiate(monkey.secondStoneEffect, hitPos, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find secondStone Effect");
					}
					if (monkey.characterControl.isMine)
					{
						// 130816 sets the bits for layers 8 to 16. Subtracting the caster's own
						// layer bit takes that layer out of the mask when it is one of them.
						layerMask = 130816 - (1 << monkey.gameObject.layer);
						// The area is searched around hitPos with 0.5 and 1 as its size arguments.
						// Every object found is hit with skill id 403 and talAdjust(48).
						targets = Damage.FindAreaTarget(hitPos, 0.5f, 1f, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							hitTarget = (GameObject)targetEnumerator.Current;
							monkey.characterControl.hit(403, hitTarget, monkey.characterControl.talAdjust(48), 10, 0, 0.5f * Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, hitTarget);
						}
					}
					YieldDefault(1);
					return false;
				default:
					if (!monkey.groundLockHitEffect)
					{
						monkey.groundLockHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/groundLock_hit", typeof(GameObject));
					}
					if ((bool)monkey.groundLockHitEffect)
					{
						UnityEngine.Object.Instantiate(monkey.groundLockHitEffect, hitPos, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find groundLock_hit Effect");
					}
					// An owning caster without skill 403 ends here after the impact effect. Copies
					// that are not owned always wait and show the stone effect, but they never
					// deal its damage.
					if (!monkey.characterControl.hasSkill(403) && monkey.characterControl.isMine)
					{
						YieldDefault(1);
						return false;
					}
					return Yield(2, new WaitForSeconds(3f));
				}
			}
		}
	}

	/// <summary>
	/// Cast sequence for summoning Gadina. Its timing matches the other casts, and its middle step
	/// creates the summon in front of the caster.
	/// </summary>
	[Serializable]
	internal sealed class GadinaRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int skillLevel;

		internal Monkey monkey;

		public GadinaRoutine(int sLv, Monkey self_)
		{
			skillLevel = sLv;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(skillLevel, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal Vector3 spawnPos;

			internal int skillLevel;

			internal Monkey monkey;

			public Enumerator(int sLv, Monkey self_)
			{
				skillLevel = sLv;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "gadina")
					{
						return false;
					}
					UnityEngine.Object.Instantiate(monkey.castEffect_fire, monkey.myTransform.position + monkey.myTransform.TransformDirection(0f, 1f, 1f), monkey.myTransform.rotation);
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "gadina")
					{
						return false;
					}
					if (monkey.characterControl.isMine)
					{
						// The spawn point is tried two units ahead of the caster. If
						// Math.getSpawnPos returns Vector3.zero, the caster's own position is used
						// instead.
						spawnPos = Math.getSpawnPos(monkey.myTransform.position + 2f * monkey.transform.forward);
						if (spawnPos == Vector3.zero)
						{
							spawnPos = monkey.myTransform.position;
						}
						// Both the local creation and the broadcast depend on
						// PhotonClient.IsInitialized(), so the summon is not made at all when that
						// check fails.
						if (PhotonClient.IsInitialized())
						{
							monkey.RPC_gadina_create(spawnPos, monkey.transform.forward, 1, skillLevel);
							// The event name has the level appended. For example, level 3 sends
							// "RPC_gadina_create3", and 0 is passed as the target id.
							monkey.ActionEvent("RPC_gadina_create" + skillLevel, spawnPos, monkey.myTransform.forward, 0);
						}
					}
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "gadina")
					{
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "cast")
					{
						return false;
					}
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "gadina";
					monkey.PlayAnimation("cast3", 0.2f);
					monkey.GetComponent<Animation>().wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.gadinaVoice)
						{
							monkey.gadinaVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/gadina", typeof(AudioClip));
						}
						if ((bool)monkey.gadinaVoice)
						{
							monkey.GetComponent<AudioSource>().PlayOneShot(monkey.gadinaVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find gadina voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Orders the summoned Gadina to use Planet Breaker. The caster is posed for 0.3 s, the order
	/// is given, and the caster is released after another 0.3 s.
	/// </summary>
	[Serializable]
	internal sealed class PlanetBreakerRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal Monkey monkey;

		public PlanetBreakerRoutine(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			position = mPos;
			direction = tDir;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new Enumerator(position, direction, monkey);
		}

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			internal CharacterControl gadinaControl;

			internal Gadina gadina;

			internal Vector3 position;

			internal Vector3 direction;

			internal Monkey monkey;

			public Enumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				monkey = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (monkey.characterControl.actionState != "attack" || monkey.characterControl.myCommand != "planetBreaker")
					{
						return false;
					}
					// The order is given only on the owning client, and only while a summon object
					// exists.
					if (monkey.characterControl.isMine && (bool)monkey.summonObject)
					{
						gadinaControl = (CharacterControl)monkey.summonObject.GetComponent(typeof(CharacterControl));
						// Only a summon whose Type is exactly "Gadina4" can take the order. Any
						// other type gets an on-screen message instead.
						if (gadinaControl.Type != "Gadina4")
						{
							Camera.main.SendMessage("newGameMessage", "Planet Breaker can only be used with Gadina4");
						}
						else if (gadinaControl.hp > 0 && (gadinaControl.actionState == "standby" || gadinaControl.actionState == "run" || gadinaControl.actionState == "attack"))
						{
							gadina = (Gadina)monkey.summonObject.GetComponent(typeof(Gadina));
							gadina.StartCoroutine_Auto(gadina.RPC_planetBreaker(monkey.summonObject.transform.position, monkey.summonObject.transform.forward, 0));
							gadina.ActionEvent("RPC_planetBreaker", monkey.summonObject.transform.position, monkey.summonObject.transform.forward, 0);
						}
						else
						{
							Camera.main.SendMessage("newGameMessage", "Gadina is not ready");
						}
					}
					return Yield(3, new WaitForSeconds(0.3f));
				case 3:
					if (monkey.characterControl.actionState == "attack" && monkey.characterControl.myCommand == "planetBreaker")
					{
						monkey.characterControl.actionState = "standby";
						monkey.characterControl.actionTime = Time.time;
						monkey.characterControl.myCommand = "none";
						monkey.characterControl.nPosition = monkey.myTransform.position;
						YieldDefault(1);
					}
					return false;
				default:
					// This entry step takes over the action with no check of the current state,
					// unlike the other casts.
					monkey.characterControl.actionState = "attack";
					monkey.characterControl.actionTime = Time.time;
					monkey.characterControl.myCommand = "planetBreaker";
					// A timeout named "planetBreaker" is added with agiAdjust(60f) as its length,
					// as soon as the cast starts.
					monkey.characterControl.addTimeOut("planetBreaker", monkey.characterControl.agiAdjust(60f));
					// The caster is snapped to the given position and turned to face the flattened
					// direction, so all copies start the pose from the same place and heading.
					monkey.myTransform.position = position;
					monkey.myTransform.LookAt(position + Math.vFlat(direction));
					// Rewinding first makes the summonAttack animation start from its beginning,
					// even when a cast repeats while it is still playing.
					monkey.GetComponent<Animation>().Rewind();
					monkey.PlayAnimation("summonAttack", 0.2f);
					monkey.GetComponent<Animation>().wrapMode = WrapMode.Once;
					monkey.characterControl.vMovement = monkey.myTransform.forward;
					// Setting moveSpeed to 0 keeps the caster standing still during the cast, with
					// vMovement pointing the way it faces.
					monkey.characterControl.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == monkey.characterControl.mOriginalLayer - 7)
					{
						if (!monkey.planetBreakerVoice)
						{
							monkey.planetBreakerVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/planetBreaker", typeof(AudioClip));
						}
						if ((bool)monkey.planetBreakerVoice)
						{
							monkey.GetComponent<AudioSource>().PlayOneShot(monkey.planetBreakerVoice, (!monkey.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find planetBreaker voice");
						}
					}
					if (!monkey.planetBreakerRingEffect)
					{
						monkey.planetBreakerRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/planetBreaker_ring", typeof(GameObject));
					}
					if ((bool)monkey.planetBreakerRingEffect)
					{
						// The ring effect is made through createEffect at the caster's position on
						// every copy, and it is not tied to ownership.
						monkey.characterControl.createEffect(monkey.planetBreakerRingEffect, monkey.myTransform.position, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find planetBreaker_ring Effect");
					}
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class EarthPulseGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Earth Pulse's start position and direction, stored for each new enumerator to copy.
		/// </summary>
		internal Vector3 position;

		internal Vector3 direction;

		internal Monkey monkey;

		public EarthPulseGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			position = mPos;
			direction = tDir;
			monkey = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Each call returns a new EarthPulseEnumerator built from the stored position,
			// direction and Monkey.
			return new EarthPulseEnumerator(position, direction, monkey);
		}

		[Serializable]
		internal sealed partial class EarthPulseEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
			, IEnumerator
		{
			/// <summary>
			/// Per-run state for Earth Pulse, kept in fields so it survives from one MoveNext call
			/// to the next.
			/// </summary>
			internal CharacterControl summonControl;

			internal Vector3 firePos;

			internal CameraEffect cameraEffect;

			internal Vector3 position;

			internal Vector3 direction;

			internal Monkey monkey;

			/// <summary>
			/// The start arguments are copied into the enumerator, so each run keeps the values it
			/// was created with.
			/// </summary>
			public EarthPulseEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				monkey = self_;
			}
		}
	}
}
