/*
 * Runs the Monkey hero's armor attacks, guard stance and volcanic eruption cast as timed coroutine
 * state machines. Each generator stores the owner and any cast arguments. GetEnumerator hands out
 * a fresh enumerator whose MoveNext switches on _state, does one step and calls Yield with the
 * next state and a WaitForSeconds delay. Steps share the owner's characterControl fields
 * actionState, myCommand and actionTime: an action claims them at the start, later steps stop once
 * actionState leaves attack (some also check myCommand), and the last step sets standby only if
 * its own command still holds. Only the locally owned copy (isMine) searches for targets and
 * spends mana, and assets load on first use and are cached on the owner.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using System.Reflection;

using UnityEngine;

using UnityScript.Lang;

using Boo.Lang;

using Boo.Lang.Runtime;

public partial class Monkey : MonoBehaviour
{
	internal sealed partial class GadinaArmorNAttack2Generator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class GadinaArmorNAttack2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Each call runs one step for the current _state. Yield records the next state and how
			/// long Unity waits before calling again; returning false ends the coroutine. State 1
			/// is the terminal state that YieldDefault(1) sets.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// The entry step claims the character for this attack; later steps compare against
				// these values to notice that another action has taken over.
				default:
					owner.characterControl.actionState = "attack";
					owner.characterControl.myCommand = "gAttack2";
					// The wait is measured from the stored actionTime, not from now; e.g. an
					// actionTime 0.3 s in the past gives a 0.6 s wait.
					return Yield(2, new WaitForSeconds(owner.characterControl.actionTime - Time.time + 0.9f));
				case 1:
					return false;
				case 2:
					// If anything moved actionState away from attack during the wait, the
					// coroutine ends without sound, animation or hits.
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					// The voice needs the pvoice preference on (default 1), a game type above 4
					// and Game.mTeam equal to the original layer minus 7; copies not owned locally
					// play it at 0.75 volume.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (!owner.sAttack1Voice)
						{
							owner.sAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack1", typeof(AudioClip));
						}
						if (owner.sAttack1Voice)
						{
							owner.audio.PlayOneShot(owner.sAttack1Voice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find sAttack1 voice");
						}
					}
					// The attack sound always plays for the local owner, and for every copy when
					// the game type is above 4.
					if (owner.characterControl.isMine || Game.mGameType > 4)
					{
						if (!owner.audioClip_2)
						{
							owner.audioClip_2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack2", typeof(AudioClip));
						}
						if (owner.audioClip_2)
						{
							owner.audio.PlayOneShot(owner.audioClip_2);
						}
						else
						{
							Debug.Log("Cannot find nAttack2_fx");
						}
					}
					// Rewind restarts the clip even if summonAttack is already playing, and Once
					// stops it at the end instead of looping.
					owner.animation.Rewind();
					owner.PlayAnimation("summonAttack", 0.2f);
					owner.animation.wrapMode = WrapMode.Once;
					// Movement is pinned to the current facing with zero speed, so the hero stands
					// still through the strike.
					owner.characterControl.vMovement = owner.myTransform.forward;
					owner.characterControl.moveSpeed = 0f;
					owner.characterControl.addTimeOut("nAttack", 1f);
					// The armor object is optional; its animation runs only when it exists.
					if (owner.mGadinaArmor)
					{
						owner.mGadinaArmor.animation.Play("nAttack2");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Once;
					}
					if (!owner.gAttack2RingEffect)
					{
						owner.gAttack2RingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gAttack2_ring", typeof(GameObject));
					}
					if (owner.gAttack2RingEffect)
					{
						owner.characterControl.createEffect(owner.gAttack2RingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find gAttack2_ring Effect");
					}
					// The first pulse step comes 0.2 s after the ring effect appears.
					return Yield(3, new WaitForSeconds(0.2f));
				case 3:
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					// pulse counts hit pulses. With the 0.2 s waits, pulses land at roughly 0.4 s
					// and 0.6 s after the ring effect, then state 5 follows 0.2 s later.
					pulse = 0;
					return Yield((pulse < 2) ? 4 : 5, new WaitForSeconds(0.2f));
				case 4:
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					// Only the owning client searches for targets and calls hit; other copies
					// still advance pulse, so they follow the same timing.
					if (owner.characterControl.isMine)
					{
						// Subtracts the bit for the owner's own layer from the fixed mask, which
						// leaves that layer out of the search when the bit is present.
						hitMask = 130816 - (1 << owner.gameObject.layer);
						targets = Damage.FindAreaTarget(owner.myTransform.position, 4f, 3f, hitMask);
						// Targets come back as an untyped UnityScript Array, so each element is
						// coerced to GameObject before use.
						targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object i = targetEnumerator.Current;
							if (!(i is GameObject))
							{
								i = RuntimeServices.Coerce(i, typeof(GameObject));
							}
							target = (GameObject)i;
							// The impact effect is shown only when hit returns nonzero. The push
							// is half a unit along the direction from the hero to the target; e.g.
							// a target straight ahead on z gives (0, 0, 0.5).
							if (owner.characterControl.hit(4332, target, owner.characterControl.atk, 3, owner.characterControl.atk, 0.5f * (target.transform.position - owner.myTransform.position).normalized) != 0)
							{
								hitPoint = target.collider.ClosestPointOnBounds(owner.myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(targetEnumerator, target);
								// The hit effect runs locally at once, and the same call name and
								// arguments are handed to ActionEvent.
								owner.RPC_gadinaArmor_hit(hitPoint, owner.myTransform.forward, 0);
								owner.ActionEvent("RPC_gadinaArmor_hit", hitPoint, owner.myTransform.forward, 0);
							}
						}
					}
					// After the second pulse the count reaches 2 and the next step is the
					// finishing state 5.
					pulse++;
					return Yield((pulse < 2) ? 4 : 5, new WaitForSeconds(0.2f));
				case 5:
					// Finishes only if this attack still owns the character, with actionState and
					// myCommand both unchanged; otherwise a newer action's state is left alone.
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "gAttack2"))
					{
						// FireRune runs before the reset, while myCommand still reads gAttack2.
						owner.FireRune();
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
						// Marks the enumerator finished, so any later MoveNext lands in state 1
						// and returns false.
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Runs the armor's third normal attack: one heavier strike in front of the hero, timed from
	/// actionTime like the second attack.
	/// </summary>
	[Serializable]
	internal sealed class GadinaArmorNAttack3Generator : GenericGenerator<WaitForSeconds>
	{
		internal Monkey owner;
		public GadinaArmorNAttack3Generator(Monkey self_)
		{
			owner = self_;
		}
		/// <summary>
		/// Each enumeration gets a new enumerator that starts at the default state, so the
		/// generator can run again.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GadinaArmorNAttack3Enumerator(owner);
		}
		[Serializable]
		internal sealed class GadinaArmorNAttack3Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// These are enumerator fields rather than locals, so they keep their values between
			/// steps.
			/// </summary>
			internal int hitMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal Vector3 hitPoint;
			internal System.Collections.IEnumerator targetEnumerator;
			internal Monkey owner;
			public GadinaArmorNAttack3Enumerator(Monkey self_)
			{
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					owner.characterControl.actionState = "attack";
					owner.characterControl.myCommand = "gAttack3";
					// The wait runs until 1.7 s after the stored actionTime; e.g. if actionTime
					// equals Time.time, the wait is the full 1.7 s.
					return Yield(2, new WaitForSeconds(owner.characterControl.actionTime - Time.time + 1.7f));
				case 1:
					return false;
				case 2:
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (!owner.sAttack2Voice)
						{
							owner.sAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/sAttack2", typeof(AudioClip));
						}
						if (owner.sAttack2Voice)
						{
							owner.audio.PlayOneShot(owner.sAttack2Voice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find sAttack2 voice");
						}
					}
					if (owner.characterControl.isMine || Game.mGameType > 4)
					{
						if (!owner.audioClip_2)
						{
							owner.audioClip_2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Sounds/nAttack2", typeof(AudioClip));
						}
						if (owner.audioClip_2)
						{
							owner.audio.PlayOneShot(owner.audioClip_2);
						}
						else
						{
							Debug.Log("Cannot find nAttack2_fx");
						}
					}
					owner.animation.Rewind();
					owner.PlayAnimation("summonAttack", 0.2f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.characterControl.vMovement = owner.myTransform.forward;
					owner.characterControl.moveSpeed = 0f;
					owner.characterControl.addTimeOut("nAttack", 1f);
					if (owner.mGadinaArmor)
					{
						owner.mGadinaArmor.animation.Play("nAttack3");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Once;
					}
					if (!owner.gAttack3RingEffect)
					{
						owner.gAttack3RingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gAttack3_ring", typeof(GameObject));
					}
					if (owner.gAttack3RingEffect)
					{
						owner.characterControl.createEffect(owner.gAttack3RingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find gAttack3_ring Effect");
					}
					// The impact comes 0.4 s after the ring effect.
					return Yield(3, new WaitForSeconds(0.4f));
				case 3:
					if (owner.characterControl.actionState != "attack")
					{
						return false;
					}
					if (owner.characterControl.isMine)
					{
						// Camera shake is sent only on the owning client.
						Camera.main.SendMessage("AddCamereShake", 0.5f);
					}
					if (owner.characterControl.isMine)
					{
						hitMask = 130816 - (1 << owner.gameObject.layer);
						// The search center sits 3 units ahead of the hero, and both damage
						// arguments are twice atk; e.g. atk 40 sends 80 for each.
						targets = Damage.FindAreaTarget(owner.myTransform.position + 3f * owner.myTransform.forward, 3f, 3f, hitMask);
						targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object i = targetEnumerator.Current;
							if (!(i is GameObject))
							{
								i = RuntimeServices.Coerce(i, typeof(GameObject));
							}
							target = (GameObject)i;
							if (owner.characterControl.hit(4333, target, 2 * owner.characterControl.atk, 20, 2 * owner.characterControl.atk, 0.5f * (target.transform.position - owner.myTransform.position).normalized) != 0)
							{
								hitPoint = target.collider.ClosestPointOnBounds(owner.myTransform.position + Vector3.up);
								UnityRuntimeServices.Update(targetEnumerator, target);
								owner.RPC_gadinaArmor_hit(hitPoint, owner.myTransform.forward, 0);
								owner.ActionEvent("RPC_gadinaArmor_hit", hitPoint, owner.myTransform.forward, 0);
							}
						}
					}
					// The finishing step comes 0.4 s after impact, about 0.8 s after the ring.
					return Yield(4, new WaitForSeconds(0.4f));
				case 4:
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "gAttack3"))
					{
						owner.FireRune();
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Holds the guard stance: the hero snaps to a given spot and facing, then a tick repeats every
	/// 3 s while the guard command holds.
	/// </summary>
	[Serializable]
	internal sealed class GadinaArmorSentinalGuardGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal Monkey owner;
		public GadinaArmorSentinalGuardGenerator(Vector3 mPos, Vector3 tDir, Monkey self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GadinaArmorSentinalGuardEnumerator(position, direction, owner);
		}
		[Serializable]
		internal sealed class GadinaArmorSentinalGuardEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 position;
			internal Vector3 direction;
			internal Monkey owner;
			public GadinaArmorSentinalGuardEnumerator(Vector3 mPos, Vector3 tDir, Monkey self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				// Unlike the normal attacks, this starts at once, resets actionTime to now and
				// moves the hero to the passed position, facing along direction after Math.vFlat.
				default:
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "sentinalGuard";
					owner.characterControl.addTimeOut("sentinalGuard", 6f);
					owner.myTransform.position = position;
					owner.myTransform.LookAt(position + Math.vFlat(direction));
					owner.animation.Rewind();
					owner.PlayAnimation("sentinalGuard1", 0.1f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.characterControl.vMovement = owner.myTransform.forward;
					owner.characterControl.moveSpeed = 0f;
					if (owner.mGadinaArmor)
					{
						owner.mGadinaArmor.animation.Play("cAttack1");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Once;
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (!owner.summonDefenseVoice)
						{
							owner.summonDefenseVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/summonDefense", typeof(AudioClip));
						}
						if (owner.summonDefenseVoice)
						{
							owner.audio.PlayOneShot(owner.summonDefenseVoice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find summonDefense voice");
						}
					}
					// After 0.5 s the wind-up gives way to the looping stance.
					return Yield(2, new WaitForSeconds(0.5f));
				case 1:
					return false;
				case 2:
					// Both fields are checked because sentinalGuard0 keeps actionState as attack
					// but changes myCommand.
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "sentinalGuard")
					{
						return false;
					}
					owner.PlayAnimation("sentinalGuard2", 0f);
					owner.animation.wrapMode = WrapMode.Loop;
					if (owner.mGadinaArmor)
					{
						owner.mGadinaArmor.animation.Play("cAttack2");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Loop;
					}
					if (!owner.sentinalGuardRingEffect)
					{
						owner.sentinalGuardRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/sentinalGuard_ring", typeof(GameObject));
					}
					if (owner.sentinalGuardRingEffect)
					{
						owner.characterControl.createEffect(owner.sentinalGuardRingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Missing sentinalGuard_ring gameObject");
					}
					// The first tick runs as soon as the stance begins, not after the first 3 s.
					return GuardTick();
				case 3:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "sentinalGuard")
					{
						return false;
					}
					// Later ticks come back here every 3 s.
					return GuardTick();
				}
			}
			/// <summary>
			/// Each tick takes 10 mana from the local owner (8 with skill 414) and heals 20% of mhp
			/// rounded up; e.g. mhp 457 gives 91.4 and heals 92. The check needs mp of at least 10
			/// even when the cost is 8. With less mana it starts the RPC_gadinaArmor_sentinalGuard0
			/// coroutine instead and, when PhotonClient is initialized, sends the same event.
			/// Either way the next tick comes 3 s later.
			/// </summary>
			private bool GuardTick()
			{
				if (owner.characterControl.actionState == "attack" && owner.characterControl.myCommand == "sentinalGuard")
				{
					if (owner.characterControl.isMine)
					{
						if (owner.characterControl.mp >= 10)
						{
							owner.characterControl.mp = owner.characterControl.mp - ((!owner.characterControl.hasSkill(414)) ? 10 : 8);
							owner.characterControl.RPC_AddHeal(1, Mathf.CeilToInt(0.2f * owner.characterControl.mhp), 0, 0, 0, 0, owner.characterControl.ActorNr);
						}
						else
						{
							owner.StartCoroutine_Auto(owner.RPC_gadinaArmor_sentinalGuard0(owner.myTransform.position, owner.myTransform.forward, 0));
							if (PhotonClient.IsInitialized())
							{
								owner.ActionEvent("RPC_gadinaArmor_sentinalGuard0", owner.myTransform.position, owner.myTransform.forward, 0);
							}
						}
					}
					return Yield(3, new WaitForSeconds(3f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Ends the guard stance with a short 0.3 s recovery, placing the hero at the given position
	/// and stopping movement.
	/// </summary>
	[Serializable]
	internal sealed class GadinaArmorSentinalGuard0Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Monkey owner;
		public GadinaArmorSentinalGuard0Generator(Vector3 mPos, Monkey self_)
		{
			position = mPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GadinaArmorSentinalGuard0Enumerator(position, owner);
		}
		[Serializable]
		internal sealed class GadinaArmorSentinalGuard0Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Vector3 position;
			internal Monkey owner;
			public GadinaArmorSentinalGuard0Enumerator(Vector3 mPos, Monkey self_)
			{
				position = mPos;
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					// This separate command lets a running guard loop see that its stance was
					// replaced, so it stops at its next state check.
					owner.characterControl.myCommand = "sentinalGuard0";
					owner.characterControl.vMovement = Vector3.zero;
					owner.characterControl.addTimeOut("sentinalGuard", 6f);
					owner.myTransform.position = position;
					owner.PlayAnimation("sentinalGuard0", 0f);
					if (owner.mGadinaArmor)
					{
						owner.mGadinaArmor.animation.Play("cAttack0");
						owner.mGadinaArmor.animation.wrapMode = WrapMode.Once;
					}
					return Yield(2, new WaitForSeconds(0.3f));
				case 1:
					return false;
				case 2:
					// Returns to standby only if this recovery still owns the character; the
					// coroutine ends in either case.
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "sentinalGuard0"))
					{
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Casts the eruption at a target position. After a 0.3 s wind-up it spawns the effect there,
	/// deals 22 damage pulses 0.5 s apart, then returns to standby 0.7 s after the last pulse.
	/// </summary>
	[Serializable]
	internal sealed class VolcanicEruptionCastGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Monkey owner;
		public VolcanicEruptionCastGenerator(Vector3 mPos, Monkey self_)
		{
			position = mPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new VolcanicEruptionCastEnumerator(position, owner);
		}
		[Serializable]
		internal sealed class VolcanicEruptionCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// These are enumerator fields, so the spawned effect and pulse count last across the
			/// whole eruption.
			/// </summary>
			internal GameObject eruptionEffect;
			internal CameraEffect cameraEffect;
			internal int pulse;
			internal int hitMask;
			internal UnityScript.Lang.Array targets;
			internal int damage;
			internal GameObject target;
			internal System.Collections.IEnumerator targetEnumerator;
			internal float cameraDistanceSqr;
			internal Vector3 position;
			internal Monkey owner;
			public VolcanicEruptionCastEnumerator(Vector3 mPos, Monkey self_)
			{
				position = mPos;
				owner = self_;
			}
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					// The cast must continue an ongoing cast (actionState attack, command cast);
					// otherwise nothing happens and the coroutine ends.
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "cast")
					{
						return false;
					}
					owner.characterControl.actionState = "attack";
					owner.characterControl.actionTime = Time.time;
					owner.characterControl.myCommand = "volcanicEruption";
					owner.PlayAnimation("cast3", 0.2f);
					owner.animation.wrapMode = WrapMode.Once;
					owner.characterControl.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == owner.characterControl.mOriginalLayer - 7)
					{
						if (!owner.volcanicEruptionVoice)
						{
							owner.volcanicEruptionVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/volcanicEruption", typeof(AudioClip));
						}
						if (owner.volcanicEruptionVoice)
						{
							owner.audio.PlayOneShot(owner.volcanicEruptionVoice, (!owner.characterControl.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find volcanicEruption voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				case 1:
					return false;
				case 2:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "volcanicEruption")
					{
						return false;
					}
					if (!owner.volcanicEruptionRingEffect)
					{
						owner.volcanicEruptionRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/volcanicEruption_ring", typeof(GameObject));
					}
					if (owner.volcanicEruptionRingEffect)
					{
						owner.characterControl.createEffect(owner.volcanicEruptionRingEffect, owner.myTransform.position, owner.myTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find volcanicEruption_ring Effect");
					}
					// Kept in a field so an interrupted eruption can destroy the effect in state
					// 3.
					eruptionEffect = null;
					if (!owner.volcanicEruptionEffect)
					{
						owner.volcanicEruptionEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/volcanicEruption", typeof(GameObject));
					}
					if (owner.volcanicEruptionEffect)
					{
						eruptionEffect = owner.characterControl.createEffect(owner.volcanicEruptionEffect, position, Quaternion.identity);
					}
					else
					{
						Debug.LogError("Cannot find volcanicEruption Effect");
					}
					// The red color ramp applies only on the machine whose Game.mPlayer is this
					// hero.
					if (owner.gameObject == Game.mPlayer)
					{
						cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
						cameraEffect.AddColorRamp("redRamp", "speedMask", 1f, new Vector4(0f, 1f, 10f, 1f));
					}
					// 900 is 30 squared, so the starting shake reaches cameras within 30 units of
					// the eruption.
					if (!((Camera.main.transform.position - position).sqrMagnitude >= 900f))
					{
						Camera.main.SendMessage("AddCamereShake", 1);
					}
					// The pulse count starts at zero; NextPulse keeps returning to state 3 until
					// 22 pulses have run.
					pulse = 0;
					return NextPulse();
				case 3:
					if (owner.characterControl.actionState != "attack" || owner.characterControl.myCommand != "volcanicEruption")
					{
						// If the eruption is interrupted, the lingering effect is destroyed before
						// the coroutine ends.
						if (eruptionEffect)
						{
							UnityEngine.Object.Destroy(eruptionEffect);
						}
						return false;
					}
					if (owner.characterControl.isMine)
					{
						// The full mask is used here with no layer removed, so the owner is left
						// out by the check below instead.
						hitMask = 130816;
						targets = Damage.FindAreaTarget(position, 12f, 6f, hitMask);
						// Damage is computed once per pulse from talAdjust(99) and used for every
						// target in that pulse.
						damage = owner.characterControl.talAdjust(99);
						targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object i = targetEnumerator.Current;
							if (!(i is GameObject))
							{
								i = RuntimeServices.Coerce(i, typeof(GameObject));
							}
							target = (GameObject)i;
							if (target != owner.gameObject)
							{
								owner.characterControl.hit(344, target, damage, 1, 0, 0.2f * Vector3.up);
								UnityRuntimeServices.Update(targetEnumerator, target);
							}
						}
					}
					cameraDistanceSqr = (Camera.main.transform.position - position).sqrMagnitude;
					if (!(cameraDistanceSqr >= 900f))
					{
						// Shake strength falls with squared distance and is clamped: 850 gives
						// 0.5, 880 gives 0.2 raised to 0.3, and 100 gives 8 lowered to 1.
						Camera.main.SendMessage("AddCamereShake", Mathf.Clamp(0.01f * (900f - cameraDistanceSqr), 0.3f, 1f));
					}
					pulse++;
					return NextPulse();
				case 4:
					if (!(owner.characterControl.actionState != "attack") && !(owner.characterControl.myCommand != "volcanicEruption"))
					{
						owner.characterControl.actionState = "standby";
						owner.characterControl.actionTime = Time.time;
						owner.characterControl.myCommand = "none";
						owner.characterControl.nPosition = owner.myTransform.position;
						YieldDefault(1);
					}
					return false;
				}
			}
			/// <summary>
			/// Counts 0 to 21 schedule another hit 0.5 s later, and 22 schedules the finishing
			/// state 0.7 s later. State 3 therefore runs exactly 22 times, the last about 11 s
			/// after the effect spawns.
			/// </summary>
			private bool NextPulse()
			{
				if (pulse < 22)
				{
					return Yield(3, new WaitForSeconds(0.5f));
				}
				return Yield(4, new WaitForSeconds(0.7f));
			}
		}
	}

	[Serializable]
	internal sealed partial class SummonGaosCastGenerator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The hero this cast acts on; it is passed to each new enumerator.
		/// </summary>
		internal Monkey self;
		public SummonGaosCastGenerator(Monkey self_)
		{
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SummonGaosCastEnumerator(self);
		}
		[Serializable]
		internal sealed partial class SummonGaosCastEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// As an enumerator field, the spawn position keeps its value between steps.
			/// </summary>
			internal Vector3 spawnPos;
			internal Monkey self;
			public SummonGaosCastEnumerator(Monkey self_)
			{
				self = self_;
			}
		}
	}
}
