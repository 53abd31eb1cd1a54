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
						if (vsc.mChar.actionState != "attack")
						{
							return false;
						}
						// The spinning cannon effect is parented to the cannon mount bone so it
						// follows the animation. It is also kept in vrp so its audio can be
						// started now and stopped at the end.
						vrp = vsc.mChar.createEffect(vsc.Mole_chopper, Vector3.zero, Quaternion.identity);
						vrp.transform.parent = vsc.transform.Find("Mole_tri/root/UpperBody1/UpperBody2/mount_Cannon");
						vrp.transform.localPosition = Vector3.zero;
						vrp.transform.localRotation = Quaternion.identity;
						return Yield(3, new WaitForSeconds(0.2f));
					case 3:
						if (vsc.mChar.actionState != "attack" || vsc.mChar.myCommand != "chopper")
						{
							return false;
						}
						UnityEngine.Object.Instantiate(vsc.chopper_startDust, vsc.transform.position, Quaternion.identity);
						return Yield(4, new WaitForSeconds(0.2f));
					case 4:
						if (vsc.mChar.actionState != "attack" || vsc.mChar.myCommand != "chopper")
						{
							return false;
						}
						// The hero creeps at speed 3 during spin-up. Speed rises to 5 plus vsb
						// once the damage ticks begin.
						vsc.mChar.moveSpeed = 3;
						vrp.audio.Play();
						return Yield(5, new WaitForSeconds(0.6f));
					case 5:
						if (vsc.mChar.actionState != "attack" || vsc.mChar.myCommand != "chopper")
						{
							return false;
						}
						vsc.mChar.moveSpeed = 5 + vsb;
						if (vsc.mChar.hasSkill(443))
						{
							if (!vsc.gameObject_53)
								vsc.gameObject_53 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/choppperCannon_ring", typeof(GameObject));
							if (vsc.gameObject_53)
								vsc.mChar.createEffect(vsc.gameObject_53, vsc.transform.position, vsc.transform.rotation);
							else
								Debug.LogError("Cannot find choppperCannon_ring effect");
						}
						// The target mask is built from the caster's own layer, so the same mask
						// serves every team.
						vrq = 130816 - (1 << vsc.gameObject.layer);
						vrr = null;
						vrs = default(Vector3);
						// Per-tick damage is fixed once, when the ticks begin. For example, with
						// atk 100 it is 30 plus talAdjust(5 * vsb), truncated to int.
						vrt = (int)(0.3f * vsc.mChar.atk + vsc.mChar.talAdjust(5 * vsb));
						// vru counts damage ticks. It starts at 0 here and goes up by one on each
						// 0.4 s resume, so the dash deals 10 ticks (0 to 9), about 4 s in all.
						vru = 0;
						break;
					case 6:
						if (vsc.mChar.actionState != "attack" || vsc.mChar.myCommand != "chopper")
						{
							return false;
						}
						vru++;
						break;
					default:
						// Entry: the attack state and command are claimed first, so every later
						// step can test them. The timeout is scaled by agility.
						vsc.mChar.actionState = "attack";
						vsc.mChar.actionTime = Time.time;
						vsc.mChar.myCommand = "chopper";
						vsc.mChar.addTimeOut("chopper", vsc.mChar.agiAdjust(45f));
						// Snap to the given position and face the flattened direction, so every
						// client starts the dash from the same pose.
						vsc.transform.position = vrz;
						vsc.transform.LookAt(vrz + Math.vFlat(vsa));
						vsc.PlayAnimation("chopper", 0.2f);
						vsc.animation.wrapMode = WrapMode.ClampForever;
						vsc.mChar.vMovement = vsc.transform.forward;
						vsc.mChar.moveSpeed = 0;
						if (PlayerPrefs.GetInt("pvoice", 1) != 0)
						{
							// Voices play for the owner, and in game types above 4 also for
							// teammates. Other players hear them at 0.75 volume.
							if (vsc.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == vsc.mChar.mOriginalLayer - 7))
							{
								if (UnityEngine.Random.Range(0, 2) == 0)
								{
									if (!vsc.audioClip_43)
										vsc.audioClip_43 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/chopper1", typeof(AudioClip));
									if (vsc.audioClip_43)
										vsc.audio.PlayOneShot(vsc.audioClip_43, !vsc.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find chopper1 voice");
								}
								else
								{
									if (!vsc.audioClip_44)
										vsc.audioClip_44 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/chopper2", typeof(AudioClip));
									if (vsc.audioClip_44)
										vsc.audio.PlayOneShot(vsc.audioClip_44, !vsc.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find chopper2 voice");
								}
							}
						}
						return Yield(2, new WaitForSeconds(0.3f));
				}
				// After 10 ticks, stop the loop sound. Reset to standby only if this dash still
				// owns the state, so a newer action is not cleared.
				if (vru >= 10)
				{
					if (vrp != null)
						vrp.audio.Stop();
					if (vsc.mChar.actionState == "attack" && vsc.mChar.myCommand == "chopper")
					{
						vsc.mChar.moveSpeed = 0;
						vsc.mChar.actionState = "standby";
						vsc.mChar.actionTime = Time.time;
						vsc.mChar.myCommand = "none";
						// On remote copies, the interpolation targets are pinned to the final pose
						// so the character does not slide back to an older network position.
						if (!vsc.mChar.isMine)
						{
							vsc.mChar.nPosition = vsc.transform.position;
							vsc.mChar.oPosition = vsc.transform.position;
							vsc.mChar.nDirection = vsc.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
				UnityEngine.Object.Instantiate(vsc.chopper_forwardDust, vsc.transform.position, vsc.transform.rotation);
				// Only the owning client looks for targets and deals damage. Others just see the
				// dust and receive the hit events.
				if (vsc.mChar.isMine)
				{
					vrr = Damage.FindRecTarget(vsc.transform.position, vsc.transform.forward, 1f * vsc.mChar.rangeMod, 1f * vsc.mChar.rangeMod, 3f * vsc.mChar.rangeMod, 2f * vsc.mChar.rangeMod, vrq);
					vrw = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(vrr);
					while (vrw.MoveNext())
					{
						object current = vrw.Current;
						if (!(current is GameObject))
							current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
						vrv = (GameObject)current;
						// hit returns nonzero when the hit lands. Only then does the hero play the
						// local hit effect, broadcast it when Photon is up, and gain 1 sp.
						if (vsc.mChar.hit(340 + vsb, vrv, vrt, 1, 0, Math.vFlat(vrv.transform.position - vsc.transform.position).normalized) != 0)
						{
							vrs = vrv.collider.ClosestPointOnBounds(vsc.transform.position + Vector3.up);
							UnityScript.Lang.UnityRuntimeServices.Update(vrw, vrv);
							vsc.RPC_chopper_hit(vrs, vsc.transform.forward, 0, 0);
							if (PhotonClient.IsInitialized())
								vsc.ActionEvent("RPC_chopper_hit", vrs, vsc.transform.forward, 0);
							vsc.mChar.sp++;
						}
					}
					// Skill 443 adds a 5-radius area hit around the hero on every tick, at a fixed
					// talAdjust(20) damage.
					if (vsc.mChar.hasSkill(443))
					{
						vrr = Damage.FindAreaTarget(vsc.transform.position, 5, 1f, vrq);
						vry = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(vrr);
						while (vry.MoveNext())
						{
							object current2 = vry.Current;
							if (!(current2 is GameObject))
								current2 = Boo.Lang.Runtime.RuntimeServices.Coerce(current2, typeof(GameObject));
							vrx = (GameObject)current2;
							vsc.mChar.hit(443, vrx, vsc.mChar.talAdjust(20), 0, 0, Vector3.zero);
							UnityScript.Lang.UnityRuntimeServices.Update(vry, vrx);
						}
					}
					// The position is sent every tick so remote clients follow the moving dash.
					vsc.mChar.PositionEvent();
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
			internal GameObject vrp;
			internal int vrq;
			internal UnityScript.Lang.Array vrr;
			internal Vector3 vrs;
			internal int vrt;
			internal int vru;
			internal GameObject vrv;
			internal System.Collections.IEnumerator vrw;
			internal GameObject vrx;
			internal System.Collections.IEnumerator vry;
			internal Vector3 vrz;
			internal Vector3 vsa;
			internal int vsb;
			internal Mole vsc;

			public ChopperEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Mole self_)
			{
				vrz = mPos;
				vsa = tDir;
				vsb = sLv;
				vsc = self_;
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
						if (!owner.audioClip_45)
							owner.audioClip_45 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/missile_base", typeof(AudioClip));
						if (owner.audioClip_45)
							owner.audio.PlayOneShot(owner.audioClip_45);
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
						if (!owner.audioClip_46)
							owner.audioClip_46 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/missile_fire", typeof(AudioClip));
						if (owner.audioClip_46)
							owner.audio.PlayOneShot(owner.audioClip_46);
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
									if (!owner.audioClip_47)
										owner.audioClip_47 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/missile1", typeof(AudioClip));
									if (owner.audioClip_47)
										owner.audio.PlayOneShot(owner.audioClip_47, !owner.mChar.isMine ? 0.75f : 1f);
									else
										Debug.LogError("Cannot find missile1 voice");
								}
								else
								{
									if (!owner.audioClip_48)
										owner.audioClip_48 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/missile2", typeof(AudioClip));
									if (owner.audioClip_48)
										owner.audio.PlayOneShot(owner.audioClip_48, !owner.mChar.isMine ? 0.75f : 1f);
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
						if (!owner.gameObject_0)
							owner.gameObject_0 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_hole", typeof(GameObject));
						if (owner.gameObject_0)
							UnityEngine.Object.Instantiate(owner.gameObject_0, owner.transform.position + 0.05f * Vector3.up, owner.transform.rotation);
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
					if (!owner.gameObject_1)
						owner.gameObject_1 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_dust", typeof(GameObject));
					if (owner.gameObject_1)
						UnityEngine.Object.Instantiate(owner.gameObject_1, owner.transform.position, owner.transform.rotation);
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
		internal Vector3 vtg;
		internal Vector3 vth;
		internal int vti;
		internal Mole vtj;

		public bdm(Vector3 tPos, Vector3 tDir, int tID, Mole self_)
		{
			vtg = tPos;
			vth = tDir;
			vti = tID;
			vtj = self_;
		}

		public override System.Collections.Generic.IEnumerator<Type> GetEnumerator()
		{
			return new bdn(vtg, vth, vti, vtj);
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
			internal Vector3 vts;
			internal Vector3 vtt;
			internal int vtu;
			internal Mole vtv;

			public bdn(Vector3 tPos, Vector3 tDir, int tID, Mole self_)
			{
				vts = tPos;
				vtt = tDir;
				vtu = tID;
				vtv = self_;
			}
		}
	}
#endif
}
