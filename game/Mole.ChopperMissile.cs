using System;
using Boo.Lang;
using UnityEngine;

public partial class Mole : MonoBehaviour
{
	public virtual System.Collections.IEnumerator RPC_chopper(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new ChopperGenerator(mPos, tDir, sLv, this).GetEnumerator(); }

	internal sealed partial class ChopperGenerator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class ChopperEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// State machine for the spinning dash: wind-up, cannon effect, dust, then repeated
			/// damage ticks. Every resumed step first checks that the hero is still in the
			/// "chopper" attack, so any other action cancels the rest.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						// This step checks only actionState. Later steps also require myCommand to
						// still be "chopper".
						if (owner.mChar.actionState != "attack")
						{
							return false;
						}
						// The spinning cannon effect is parented to the cannon mount bone so it
						// follows the animation. It is also kept in cannonEffect so its audio can be
						// started now and stopped at the end.
						cannonEffect = owner.mChar.createEffect(owner.Mole_chopper, Vector3.zero, Quaternion.identity);
						cannonEffect.transform.parent = owner.transform.Find("Mole_tri/root/UpperBody1/UpperBody2/mount_Cannon");
						cannonEffect.transform.localPosition = Vector3.zero;
						cannonEffect.transform.localRotation = Quaternion.identity;
						return Yield(3, new WaitForSeconds(0.2f));
					case 3:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "chopper")
						{
							return false;
						}
						UnityEngine.Object.Instantiate(owner.chopper_startDust, owner.transform.position, Quaternion.identity);
						return Yield(4, new WaitForSeconds(0.2f));
					case 4:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "chopper")
						{
							return false;
						}
						// The hero creeps at speed 3 during spin-up. Speed rises to 5 plus skillLevel
						// once the damage ticks begin.
						owner.mChar.moveSpeed = 3;
						cannonEffect.audio.Play();
						return Yield(5, new WaitForSeconds(0.6f));
					case 5:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "chopper")
						{
							return false;
						}
						owner.mChar.moveSpeed = 5 + skillLevel;
						if (owner.mChar.hasSkill(443))
						{
							if (!owner.chopperCannonRingEffect)
								owner.chopperCannonRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/choppperCannon_ring", typeof(GameObject));
							if (owner.chopperCannonRingEffect)
								owner.mChar.createEffect(owner.chopperCannonRingEffect, owner.transform.position, owner.transform.rotation);
							else
								Debug.LogError("Cannot find choppperCannon_ring effect");
						}
						// The target mask is built from the caster's own layer, so the same mask
						// serves every team.
						targetMask = 130816 - (1 << owner.gameObject.layer);
						targets = null;
						hitPoint = default(Vector3);
						// Per-tick damage is fixed once, when the ticks begin. For example, with
						// atk 100 it is 30 plus talAdjust(5 * skillLevel), truncated to int.
						damage = (int)(0.3f * owner.mChar.atk + owner.mChar.talAdjust(5 * skillLevel));
						// tickCount counts damage ticks. It starts at 0 here and goes up by one on each
						// 0.4 s resume, so the dash deals 10 ticks (0 to 9), about 4 s in all.
						tickCount = 0;
						break;
					case 6:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "chopper")
						{
							return false;
						}
						tickCount++;
						break;
					default:
						// Entry: the attack state and command are claimed first, so every later
						// step can test them. The timeout is scaled by agility.
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "chopper";
						owner.mChar.addTimeOut("chopper", owner.mChar.agiAdjust(45f));
						// Snap to the given position and face the flattened direction, so every
						// client starts the dash from the same pose.
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.PlayAnimation("chopper", 0.2f);
						owner.animation.wrapMode = WrapMode.ClampForever;
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 0;
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							// Voices play for the owner, and in game types above 4 also for
							// teammates. Other players hear them at 0.75 volume.
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!owner.chopper1Voice)
										owner.chopper1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/chopper1", typeof(AudioClip));
									if (owner.chopper1Voice)
										owner.audio.PlayOneShot(owner.chopper1Voice, !owner.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find chopper1 voice");
								}
								else
								{
									if (!owner.chopper2Voice)
										owner.chopper2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/chopper2", typeof(AudioClip));
									if (owner.chopper2Voice)
										owner.audio.PlayOneShot(owner.chopper2Voice, !owner.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find chopper2 voice");
								}
							}
						}
						return Yield(2, new WaitForSeconds(0.3f));
				}
				// After 10 ticks, stop the loop sound. Reset to standby only if this dash still
				// owns the state, so a newer action is not cleared.
				if (tickCount >= 10)
				{
					if (cannonEffect != null)
						cannonEffect.audio.Stop();
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "chopper")
					{
						owner.mChar.moveSpeed = 0;
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "none";
						// On remote copies, the interpolation targets are pinned to the final pose
						// so the character does not slide back to an older network position.
						if (!owner.mChar.isMine)
						{
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				UnityEngine.Object.Instantiate(owner.chopper_forwardDust, owner.transform.position, owner.transform.rotation);
				// Only the owning client looks for targets and deals damage. Others just see the
				// dust and receive the hit events.
				if (owner.mChar.isMine)
				{
					targets = Damage.FindRecTarget(owner.transform.position, owner.transform.forward, 1f * owner.mChar.rangeMod, 1f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, 2f * owner.mChar.rangeMod, targetMask);
					targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
					while (targetEnumerator.MoveNext())
					{
						object current = targetEnumerator.Current;
						if (!(current is GameObject))
							current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
						target = (GameObject)current;
						// hit returns nonzero when the hit lands. Only then does the hero play the
						// local hit effect, broadcast it when Photon is up, and gain 1 sp.
						if (owner.mChar.hit(340 + skillLevel, target, damage, 1, 0, Math.vFlat(target.transform.position - owner.transform.position).normalized) != 0)
						{
							hitPoint = target.collider.ClosestPointOnBounds(owner.transform.position + Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
							owner.RPC_chopper_hit(hitPoint, owner.transform.forward, 0, 0);
							if (PhotonClient.IsInitialized())
								owner.ActionEvent("RPC_chopper_hit", hitPoint, owner.transform.forward, 0);
							owner.mChar.sp++;
						}
					}
					// Skill 443 adds a 5-radius area hit around the hero on every tick, at a fixed
					// talAdjust(20) damage.
					if (owner.mChar.hasSkill(443))
					{
						targets = Damage.FindAreaTarget(owner.transform.position, 5, 1f, targetMask);
						areaTargetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (areaTargetEnumerator.MoveNext())
						{
							object current2 = areaTargetEnumerator.Current;
							if (!(current2 is GameObject))
								current2 = Boo.Lang.Runtime.RuntimeServices.Coerce(current2, typeof(GameObject));
							areaTarget = (GameObject)current2;
							owner.mChar.hit(443, areaTarget, owner.mChar.talAdjust(20), 0, 0, Vector3.zero);
							UnityScript.Lang.UnityRuntimeServices.Update(areaTargetEnumerator, areaTarget);
						}
					}
					// The position is sent every tick so remote clients follow the moving dash.
					owner.mChar.PositionEvent();
				}
				return Yield(6, new WaitForSeconds(0.4f));
			}
		}
	}
	// The other half of ChopperGenerator, which no piece holds: the dash's place, direction and level, and the steps' fields.
	internal sealed partial class ChopperGenerator
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int skillLevel;
		internal Mole owner;

		public ChopperGenerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
		{
			position = mPos;
			direction = tDir;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new ChopperEnumerator(position, direction, skillLevel, owner);
		}

		internal sealed partial class ChopperEnumerator
		{
			internal GameObject cannonEffect;
			internal int targetMask;
			internal UnityScript.Lang.Array targets;
			internal Vector3 hitPoint;
			internal int damage;
			internal int tickCount;
			internal GameObject target;
			internal System.Collections.IEnumerator targetEnumerator;
			internal GameObject areaTarget;
			internal System.Collections.IEnumerator areaTargetEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal int skillLevel;
			internal Mole owner;

			public ChopperEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
			{
				position = mPos;
				direction = tDir;
				skillLevel = sLv;
				owner = self_;
			}
		}
	}

	public virtual System.Collections.IEnumerator RPC_missile(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new MissileGenerator(mPos, tDir, sLv, this).GetEnumerator(); }

	/// <summary>
	/// Missile volley. skillLevel sets both the number of launchers and the number of missiles.
	/// </summary>
	[Serializable]
	internal sealed class MissileGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int skillLevel;
		internal Mole owner;

		public MissileGenerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
		{
			position = mPos;
			direction = tDir;
			skillLevel = sLv;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new MissileEnumerator(position, direction, skillLevel, owner);
		}

		[Serializable]
		internal sealed class MissileEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// startAngle and angleStep fan the launchers and missiles out horizontally from the
			/// hero's facing.
			/// </summary>
			internal int startAngle;
			internal int angleStep;
			internal int missileCount;
			internal int effectIndex;
			internal int targetMask;
			internal UnityScript.Lang.Array targets;
			internal int missileIndex;
			internal int targetActor;
			internal GameObject target;
			internal CharacterControl targetChar;
			internal Vector3 firePosition;
			internal Vector3 fireDirection;
			internal Vector3 position;
			internal Vector3 direction;
			internal int skillLevel;
			internal Mole owner;

			public MissileEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
			{
				position = mPos;
				direction = tDir;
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
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "missile")
						{
							return false;
						}
						startAngle = 0;
						angleStep = 0;
						if (!owner.missileBaseSound)
							owner.missileBaseSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/missile_base", typeof(AudioClip));
						if (owner.missileBaseSound)
							owner.audio.PlayOneShot(owner.missileBaseSound);
						else
							Debug.LogError("Cannot find missileBaseFx sound");
						// Fan layouts per count: 2 gives -60 and 60. 3 gives -60, 60 and 180. 4
						// gives -45, 45, 135 and 225. 5 gives 0, 36, 72, 108 and 144. Any other
						// count keeps 0 and 0, so all missiles face forward.
						missileCount = skillLevel;
						if (missileCount == 1)
						{
							startAngle = 0;
							angleStep = 0;
						}
						else if (missileCount == 2)
						{
							startAngle = -60;
							angleStep = 120;
						}
						else if (missileCount == 3)
						{
							startAngle = -60;
							angleStep = 120;
						}
						else if (missileCount == 4)
						{
							startAngle = -45;
							angleStep = 90;
						}
						else if (missileCount == 5)
						{
							startAngle = 0;
							angleStep = 36;
						}
						for (effectIndex = 0; effectIndex < skillLevel; effectIndex++)
							owner.mChar.createEffect(owner.missileBase, owner.transform.position, owner.transform.rotation * Quaternion.Euler(270f, 90 + startAngle + angleStep * effectIndex, 0f));
						return Yield(3, new WaitForSeconds(0.5f));
					case 3:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "missile")
						{
							return false;
						}
						if (!owner.missileFireSound)
							owner.missileFireSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/missile_fire", typeof(AudioClip));
						if (owner.missileFireSound)
							owner.audio.PlayOneShot(owner.missileFireSound);
						else
							Debug.LogError("Cannot find missileFireFx sound");
						if (owner.mChar.isMine)
						{
							targetMask = 130816 - (1 << owner.gameObject.layer);
							// Dead characters are removed before picking, so missiles aim only at
							// living foes within radius 32.
							targets = Damage.RemoveDeadChar(Damage.FindAreaTarget(owner.transform.position, 32, 10, targetMask));
							missileIndex = 0;
							while (missileIndex < skillLevel)
							{
								// Target actor 0 means no target, which is used when nothing is in
								// range or the pick has no CharacterControl.
								targetActor = 0;
								if (targets.length > 0)
								{
									// Each missile picks independently at random, so several
									// missiles may chase the same foe.
									object picked = targets[UnityEngine.Random.Range(0, targets.length)];
									if (!(picked is GameObject))
										picked = Boo.Lang.Runtime.RuntimeServices.Coerce(picked, typeof(GameObject));
									target = (GameObject)picked;
									// targetChar is not reset between missiles. If a pick is null,
									// the previous missile's character is used again.
									if (target != null)
										targetChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
									if (targetChar != null)
										targetActor = targetChar.ActorNr;
								}
								firePosition = owner.transform.position;
								// The direction is tilted up by 0.3 before rotating and
								// normalizing, so missiles launch upward along their fan angle.
								fireDirection = Math.rotateH(owner.transform.forward + 0.3f * Vector3.up, startAngle + angleStep * missileIndex).normalized;
								owner.RPC_missile_fire(firePosition, fireDirection, targetActor);
								if (PhotonClient.IsInitialized())
									owner.ActionEvent("RPC_missile_fire", firePosition, fireDirection, targetActor);
								missileIndex++;
							}
						}
						return Yield(4, new WaitForSeconds(0.2f));
					case 4:
						// Return to standby only if the volley still owns the state.
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "missile")
						{
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = Time.time;
							owner.mChar.myCommand = "none";
							if (!owner.mChar.isMine)
							{
								owner.mChar.nPosition = owner.transform.position;
								owner.mChar.oPosition = owner.transform.position;
								owner.mChar.nDirection = owner.transform.forward;
							}
						}
						YieldDefault(1);
						return false;
					default:
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "missile";
						owner.mChar.addTimeOut("missile", owner.mChar.agiAdjust(60f));
						owner.transform.position = position;
						owner.transform.LookAt(position + Math.vFlat(direction));
						owner.PlayAnimation("missile", 0);
						owner.animation.wrapMode = WrapMode.ClampForever;
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 0f;
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!owner.missile1Voice)
										owner.missile1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/missile1", typeof(AudioClip));
									if (owner.missile1Voice)
										owner.audio.PlayOneShot(owner.missile1Voice, !owner.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find missile1 voice");
								}
								else
								{
									if (!owner.missile2Voice)
										owner.missile2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/missile2", typeof(AudioClip));
									if (owner.missile2Voice)
										owner.audio.PlayOneShot(owner.missile2Voice, !owner.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find missile2 voice");
								}
							}
						}
						return Yield(2, new WaitForSeconds(0.1f));
				}
			}
		}
	}

	/// <summary>
	/// Burrowing ultimate. The hero digs for about 1.9 s, then dust and camera shake build up, then
	/// the attack is created after a further 2.5 s.
	/// </summary>
	[Serializable]
	internal sealed class bdk : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal Mole owner;

		public bdk(Vector3 mPos, Vector3 tDir, Mole self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bdl(position, direction, owner);
		}

		[Serializable]
		internal sealed class bdl : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal PlayerCameraControl cameraControl;
			internal float baseDistance;
			internal float nextDustTime;
			internal Vector3 position;
			internal Vector3 direction;
			internal Mole owner;

			public bdl(Vector3 mPos, Vector3 tDir, Mole self_)
			{
				position = mPos;
				direction = tDir;
				owner = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						break;
					case 3:
						// From here on, each step aborts if the ultimate was cancelled.
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "kingKaiser")
						{
							return false;
						}
						if (owner.kaiser_dust != null)
							UnityEngine.Object.Instantiate(owner.kaiser_dust, owner.transform.position, owner.transform.rotation);
						// Only the local player's camera shakes. cameraControl is set only when
						// isMine at entry.
						if (owner.gameObject == Game.mPlayer)
							cameraControl.ShakeMagnitude += 2;
						return Yield(4, new WaitForSeconds(0.5f));
					case 4:
						if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "kingKaiser")
						{
							return false;
						}
						if (owner.gameObject == Game.mPlayer)
							cameraControl.ShakeMagnitude += 3;
						if (owner.kaiser_box != null)
							UnityEngine.Object.Instantiate(owner.kaiser_box, owner.transform.position, owner.transform.rotation * Quaternion.Euler(270f, 90f, 0f));
						else
							Debug.LogError("Cannot find Kaiser_box Effect");
						return Yield(5, new WaitForSeconds(2f));
					case 5:
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "kingKaiser")
						{
							if (owner.kaiser_dust != null)
								UnityEngine.Object.Instantiate(owner.kaiser_dust, owner.transform.position, owner.transform.rotation);
							if (owner.gameObject == Game.mPlayer)
							{
								// Zoom back to the distance saved at entry, undoing the earlier
								// zoom out by 10.
								cameraControl.StartCoroutine_Auto(cameraControl.AutoZoom(baseDistance, 1f));
								cameraControl.ShakeMagnitude += 3;
							}
							if (owner.mChar.isMine)
							{
								// The local copy is created at the hero's own position. Remote
								// clients get a position expanded by getExpandPos.
								owner.StartCoroutine_Auto(owner.RPC_kingKaiser_create(owner.transform.position, owner.transform.forward, 0));
								if (PhotonClient.IsInitialized())
									owner.ActionEvent("RPC_kingKaiser_create", Math.getExpandPos(owner.transform.position, 4f, 1.2f), owner.transform.forward, 0);
							}
							YieldDefault(1);
						}
						return false;
					default:
						owner.mChar.actionState = "attack";
						owner.mChar.actionTime = Time.time;
						owner.mChar.myCommand = "kingKaiser";
						// The timeout of 999 (agility-adjusted) keeps the state from timing out
						// during the long dig.
						owner.mChar.addTimeOut("kingKaiser", owner.mChar.agiAdjust(999f));
						owner.transform.position = position;
						owner.transform.LookAt(position + direction);
						owner.PlayAnimation("dig1", 0.2f);
						owner.animation.wrapMode = WrapMode.ClampForever;
						owner.mChar.vMovement = owner.transform.forward;
						owner.mChar.moveSpeed = 0;
						// noForce is applied for the burrow. The arguments are passed as they
						// stand.
						owner.mChar.RPC_AddStatus("noForce", 1, 5, 0, owner.mChar.ActorNr);
						if (owner.mChar.isMine)
						{
							cameraControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
							baseDistance = cameraControl.distance;
							cameraControl.StartCoroutine_Auto(cameraControl.AutoZoom(baseDistance + 10f, 0.5f));
						}
						if (!owner.digHoleEffect)
							owner.digHoleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_hole", typeof(GameObject));
						if (owner.digHoleEffect)
							UnityEngine.Object.Instantiate(owner.digHoleEffect, owner.transform.position + 0.05f * Vector3.up, owner.transform.rotation);
						else
							Debug.LogError("Cannot find dig_hole");
						// Dig dust is throttled to one spawn every 0.1 s while digging.
						nextDustTime = Time.time + 0.1f;
						break;
				}
				// Phase 2 resumes every frame until 1.9 s after actionTime, then moves on to the
				// shake phase.
				if (!(owner.mChar.actionTime + 1.9f > Time.time))
				{
					return Yield(3, new WaitForSeconds(0.5f));
				}
				if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "kingKaiser")
				{
					return false;
				}
				if (!(nextDustTime >= Time.time))
				{
					nextDustTime = Time.time + 0.1f;
					if (!owner.digDustEffect)
						owner.digDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_dust", typeof(GameObject));
					if (owner.digDustEffect)
						UnityEngine.Object.Instantiate(owner.digDustEffect, owner.transform.position, owner.transform.rotation);
					else
						Debug.LogError("Cannot find dig_dust");
				}
				// YieldDefault waits one frame and re-enters at state 2, which rejoins this loop.
				return YieldDefault(2);
			}
		}
	}

#if MOLE_REPEAT // orphan coroutine fragment (other part in no piece, no caller); RPC_kingKaiser_create is built from Mole.SkillRpcs.cs
	[Serializable]
	internal sealed partial class bdm : GenericGenerator<Type>
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal Mole self;

		public bdm(Vector3 tPos, Vector3 tDir, int tID, Mole self_)
		{
			position = tPos;
			direction = tDir;
			targetId = tID;
			self = self_;
		}

		public override System.Collections.Generic.IEnumerator<Type> GetEnumerator()
		{
			return new bdn(position, direction, targetId, self);
		}

		[Serializable]
		internal sealed partial class bdn : GenericGeneratorEnumerator<Type>, System.Collections.IEnumerator
		{
			internal int vtk;
			internal int vtl;
			internal GameObject vtm;
			internal CharacterControl vtn;
			internal int vto;
			internal GameObject vtp;
			internal KingKaiser vtq;
			internal CameraEffect vtr;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal Mole self;

			public bdn(Vector3 tPos, Vector3 tDir, int tID, Mole self_)
			{
				position = tPos;
				direction = tDir;
				targetId = tID;
				self = self_;
			}
		}
	}
#endif
}
