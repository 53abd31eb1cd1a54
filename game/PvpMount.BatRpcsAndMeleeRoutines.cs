/*
 * Handles a mount's networked combat actions: bat projectile and hit effects, knockout and death,
 * and timed melee routines. Each routine is a generator/enumerator pair. The outer class captures
 * a position, a direction and the mount, and each GetEnumerator builds a fresh state machine whose
 * MoveNext steps through numbered states, yielding a WaitForSeconds between steps. The RPCs and
 * routines share mount.mChar (actionState, myCommand, actionTime, movement), and most later steps
 * stop once actionState is no longer "attack", so RPC_ko or RPC_dead cut a routine short. Hit
 * detection runs only where mChar.isMine; hits are shown locally and forwarded through
 * ActionEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class PvpMount: MonoBehaviour
{
	/// <summary>
	/// Spawns a fan of three bat projectiles and plays the attack sound. The prefab and clip are
	/// loaded from Resources on first use and cached in fields, so later calls skip the load. The
	/// sound plays even when the prefab can't be found.
	/// </summary>
	public virtual void RPC_nAttack_bat_fire(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		if (!batNAttackFirePrefab)
			batNAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_nAttack_fire", typeof(GameObject));
		if (batNAttackFirePrefab)
		{
			// Turns the fire direction into a rotation, then zeroes the roll (z Euler angle) so
			// the projectiles stay upright whatever rotation FromToRotation picked.
			Quaternion fireRot = Quaternion.FromToRotation(Vector3.forward, fireDir);
			Vector3 tEulerAngles = fireRot.eulerAngles;
			tEulerAngles.z = 0f;
			fireRot.eulerAngles = tEulerAngles;

			// i = -1, 0, 1 gives three projectiles. Each is offset one unit along the mount's
			// right vector and yawed i*15 degrees in fireRot's local frame, so the fan spans -15,
			// 0 and +15 degrees.
			for (int i=-1; i<=1; i++)
			{
				GameObject instantBat =(GameObject) Instantiate(batNAttackFirePrefab, firePos + i*transform.right, fireRot*Quaternion.Euler(0,i*15,0));
				ProjectileControl projectileComponent = (ProjectileControl) instantBat.GetComponent(typeof(ProjectileControl));
				// Each projectile is tagged with the owner's ActorNr, and its life is scaled by
				// rangeMod; for example, rangeMod 1.2 makes it live 20% longer.
				projectileComponent.Init(mChar.ActorNr);
				projectileComponent.life *= mChar.rangeMod;
			}
		}
		else
			Debug.LogError("Cannot find bat_nAttack_fire effect");

		if (!batNAttackSound)
			batNAttackSound = (AudioClip) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/bat_nAttack", typeof(AudioClip));
		if (batNAttackSound)
			audio.PlayOneShot(batNAttackSound);
		else
			Debug.LogError("Cannot find bat_nAttack_fireFx sound");
	}

	/// <summary>
	/// Shows the bat hit effect at hitPos. It uses the mount's own rotation, not hitDir.
	/// </summary>
	public virtual void RPC_nAttack_bat_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!batNAttackHitPrefab)
			batNAttackHitPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_nAttack_hit");
		if (batNAttackHitPrefab)
			Instantiate(batNAttackHitPrefab, hitPos, this.transform.rotation);
		else
			Debug.LogError("Cannot find nAttack_hit effect");
	}

	/// <summary>
	/// Returns a fresh enumerator from BatRangeAttackRoutine (PvpMount.PenguinBatRoutines) each time, so every call runs its own routine. Only mPos
	/// and this are passed on; tDir and tID are dropped.
	/// </summary>
	public virtual IEnumerator RPC_rAttack_bat(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RAttackBatGenerator(mPos, this).GetEnumerator();
	}

	/// <summary>
	/// Puts the mount into the knockout state at a given pose. nArray[0] must be the position and
	/// nArray[1] the facing direction, both Vector3. The guard ignores the call when the mount is
	/// already ko or dead, so a repeated message doesn't restart actionTime.
	/// </summary>
	public virtual void RPC_ko(UnityScript.Lang.Array nArray)
	{
		if (mChar.actionState != "ko" && mChar.actionState != "dead")
		{
			Vector3 pos = (Vector3) nArray[0];
			Vector3 dir = (Vector3) nArray[1];
			transform.position = pos;
			transform.LookAt(pos + dir);
			// Setting actionState away from "attack" makes any running melee routine stop at its
			// next step.
			mChar.actionState = "ko";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0f;
			mChar.removeStatus("mount");
		}
	}

	/// <summary>
	/// Same as RPC_ko but only guards against "dead", so a knocked-out mount can still be moved to
	/// dead, while dead is final here.
	/// </summary>
	public virtual void RPC_dead(UnityScript.Lang.Array nArray)
	{
		if (mChar.actionState != "dead")
		{
			Vector3 pos = (Vector3) nArray[0];
			Vector3 dir = (Vector3) nArray[1];
			transform.position = pos;
			transform.LookAt(pos + dir);
			mChar.actionState = "dead";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = Vector3.zero;
			mChar.moveSpeed = 0f;
			mChar.removeStatus("mount");
		}
	}

	/// <summary>
	/// Captures the arguments of the wolf-style melee attack. Each GetEnumerator returns a new dwy,
	/// so every enumeration replays the whole attack from state 0.
	/// </summary>
	[Serializable]
	internal sealed class dwx : GenericGenerator<WaitForSeconds>
	{
		// Remember these values when generating enumerator
		//
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal PvpMount mount;

		public dwx(Vector3 mPos, Vector3 tDir, PvpMount self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			mount = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new dwy(mPos, tDir, mount);
		}

		/// <summary>
		/// Melee state machine. Timeline: state 0 starts the attack, waits 0.2s, state 2 spawns the
		/// effect, waits 0.2s, state 3 strikes twice 0.2s apart, then waits 0.3s, and state 4
		/// returns to standby, about 0.9s in all. State 1 marks the routine as finished.
		/// </summary>
		[Serializable]
		internal sealed class dwy : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Counts the strikes done in state 3. State 2 resets it to 0, and state 3 re-enters
			/// itself until it reaches 2.
			/// </summary>
			internal int strikeCount;
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal Vector3 hitPoint;
			internal IEnumerator targetEnumerator;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal PvpMount mount;

			public dwy(Vector3 mPos, Vector3 tDir, PvpMount self_)

			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.mount = self_;
			}

			public override Boolean MoveNext()

			{
				switch (_state)
				{
					case 0:;
						// The timeout and the "nAttack" command are set together. State 4 only
						// returns to standby while myCommand is still "nAttack", so a newer
						// command isn't overwritten.
						mount.mChar.actionState = "attack";
						mount.mChar.actionTime = Time.time;
						mount.mChar.myCommand = "nAttack";
						mount.mChar.addTimeOut("nAttack", 1.5f);
						mount.transform.position = mPos;
						mount.transform.LookAt(mPos + Math.vFlat(tDir));
						mount.animation.CrossFade("nAttack", 0.2f);
						mount.animation.wrapMode = WrapMode.Once;
						mount.mChar.vMovement = mount.transform.forward;
						// Speed 0 keeps the mount in place during the strike, while vMovement
						// still holds the facing.
						mount.mChar.moveSpeed = 0;

						// The voice plays only when the "pvoice" preference isn't 0 (the default
						// is 1) and the mount is the player's own or meets the team check. It
						// plays at full volume for the player's own mount and at 0.75 for others.
						if(PlayerPrefs.GetInt("pvoice", 1)!=0)
							if(mount.mChar.isMine || (Game.mGameType > 4 && Game.mTeam==mount.mChar.mOriginalLayer-7)) 
							{
								if(!mount.wolfNAttack2Voice)
									mount.wolfNAttack2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack2", typeof(AudioClip));
								if(mount.wolfNAttack2Voice)
									mount.audio.PlayOneShot(mount.wolfNAttack2Voice, mount.mChar.isMine?1f:0.75f);
								else
									Debug.LogError("Cannot find wolf_nAttack voice");
							}

						_current = new WaitForSeconds(0.2f);
						_state = 2;
						return true;

					case 2:;
						// Ends the routine at once if a ko, death or other action replaced the
						// attack during the wait.
						if (mount.mChar.actionState != "attack")
							return false;
						
						if(!mount.wolfNAttackPrefab)
							mount.wolfNAttackPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_nAttack", typeof(GameObject));
						if(mount.wolfNAttackPrefab)
							mount.mChar.createEffect(mount.wolfNAttackPrefab, mount.transform.position, mount.transform.rotation);
						else
							Debug.LogError("Cannot find nAttack_wolf effect");
						strikeCount=0;

						_current = new WaitForSeconds(0.2f);
						_state = 3;
						return true;

					case 3:;
						if (mount.mChar.actionState != "attack")
							return false;
						
						if(mount.mChar.isMine)
						{
							// Clears only the mount's own layer bit, so the search can find
							// anything except objects on the mount's layer.
							layerMask = ~(1 << mount.gameObject.layer);
							targets = Damage.FindRecTarget(mount.transform.position, mount.transform.forward, 1f, 1f, 3f, 3f, layerMask);
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object item = targetEnumerator.Current;
								if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
								target = (GameObject)item;
								// Damage is 0.75*atk truncated to int; for example, atk 30 gives
								// 22. The effect and replication below run only when hit returns
								// nonzero.
								if(mount.mChar.hit(1, target, (int)(0.75f*mount.mChar.atk), 1, 0, 0.3f*mount.transform.forward)!=0)
								{
									// The hit effect is placed at the point on the target's bounds
									// nearest to a spot 2 units above the mount.
									hitPoint = target.collider.ClosestPointOnBounds(mount.transform.position+2*Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
									mount.RPC_nAttack_wolf_hit(hitPoint, mount.transform.forward, 0);
									// Shows the hit locally first, then sends the same arguments
									// through ActionEvent under the RPC's name.
									mount.ActionEvent("RPC_nAttack_wolf_hit", hitPoint, mount.transform.forward, 0);
								}
							}
						}
						strikeCount++;

						if(strikeCount<2)
						{
							_current = new WaitForSeconds(0.2f);
							_state = 3;
							return true;
						}
						else
						{
							_current = new WaitForSeconds(0.3f);
							_state = 4;
							return true;
						}

					case 4:;
						// Returns to standby only if this attack is still the current action. For
						// remote copies, it snaps the network position and direction to where the
						// attack ended, so later movement starts from there.
						if (mount.mChar.actionState == "attack" && mount.mChar.myCommand == "nAttack")
						{
							mount.mChar.actionState = "standby";
							mount.mChar.actionTime = Time.time;
							mount.mChar.myCommand = "none";

							if(!mount.mChar.isMine)
							{
								mount.mChar.nPosition = mount.transform.position;
								mount.mChar.oPosition = mount.transform.position;
								mount.mChar.nDirection = mount.transform.forward;
							}
						}
						// Leaves _state at 1, so any later MoveNext reaches the end of the switch
						// and returns false.
						_state = 1;
						return false;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Captures the arguments of the charging attack. Each GetEnumerator returns a new dxa.
	/// </summary>
	[Serializable]
	internal sealed class dwz : GenericGenerator<WaitForSeconds>
	{
		// Remember these values when generating enumerator
		//
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal PvpMount mount;

		public dwz(Vector3 mPos, Vector3 tDir, PvpMount self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			mount = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()

		{
			return new dxa(mPos, tDir, mount);
		}

		/// <summary>
		/// Charge state machine. It moves at speed 8 for 0.4s, bursts at 16 for 0.2s with
		/// collisions ignored, then drops back to 8, deals damage and waits 0.2s before the finish
		/// check, about 0.8s in all.
		/// </summary>
		[Serializable]
		internal sealed class dxa : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// A mask with two fixed layer bits cleared, used only to pick the objects the mount
			/// passes through. It is not the damage mask.
			/// </summary>
			internal int passMask;
			internal UnityScript.Lang.Array passTargets;
			internal GameObject passTarget;
			internal IEnumerator passEnumerator;
			internal GameObject restoreTarget;
			internal IEnumerator restoreEnumerator;
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal Vector3 hitPoint;
			internal IEnumerator targetEnumerator;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal PvpMount mount;

			public dxa(Vector3 mPos, Vector3 tDir, PvpMount self_)

			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.mount = self_;
			}

			public override Boolean MoveNext()

			{
				switch (_state)
				{
					case 0:;
						mount.mChar.actionState = "attack";
						mount.mChar.actionTime = Time.time;
						mount.mChar.myCommand = "rAttack";
						// Uses the "nAttack" timeout key even though the command here is
						// "rAttack", so it shares a timeout slot with the melee routines.
						mount.mChar.addTimeOut("nAttack", 2f);
						mount.transform.position = mPos;
						mount.transform.LookAt(mPos + Math.vFlat(tDir));
						mount.animation.CrossFade("rAttack", 0.2f);
						mount.animation.wrapMode = WrapMode.Once;
						mount.mChar.vMovement = mount.transform.forward;
						mount.mChar.moveSpeed = 8;
						_current = new WaitForSeconds(0.4f);
						_state = 2;
						return true;

					case 2:;
						if (mount.mChar.actionState != "attack")
							return false;

						mount.mChar.moveSpeed = 16f;

						if(PlayerPrefs.GetInt("pvoice", 1)!=0)
							if(mount.mChar.isMine || (Game.mGameType > 4 && Game.mTeam==mount.mChar.mOriginalLayer-7)) 
							{
								if(!mount.wolfNAttack4Voice)
									mount.wolfNAttack4Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack4", typeof(AudioClip));
								if(mount.wolfNAttack4Voice)
									mount.audio.PlayOneShot(mount.wolfNAttack4Voice, mount.mChar.isMine?1f:0.75f);
								else
									Debug.LogError("Cannot find wolf_rAttack voice");
							}

						passMask = ~((1<<15) + (1<<18));

						// The search box is 10 units long ahead of the mount, which covers the
						// distance the burst can travel.
						passTargets = Damage.FindRecTarget(mount.transform.position, mount.transform.forward, 2f, 2f,10f, 2f, passMask);
						passEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(passTargets);
						while (passEnumerator.MoveNext())
						{
							object item = passEnumerator.Current;
							if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
							passTarget = (GameObject)item;
							if(passTarget && mount.gameObject!=passTarget)
							{
								// For the 0.2s burst, collisions between the mount and every
								// object found ahead are disabled so the mount can charge through
								// them. State 3 walks the same passTargets array to enable them
								// again, before it ends the routine if actionState changed.
								Physics.IgnoreCollision(mount.gameObject.collider, passTarget.collider, true);
								UnityScript.Lang.UnityRuntimeServices.Update(passEnumerator, (object) passTarget);
							}
						}

						if(!mount.wolfRAttackPrefab)
							mount.wolfRAttackPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_rAttack", typeof(GameObject));
						if(mount.wolfRAttackPrefab)
							mount.mChar.createEffect(mount.wolfRAttackPrefab, mount.transform.position, mount.transform.rotation);
						else
							Debug.LogError("Cannot find rAttack_wolf effect");

						_current = new WaitForSeconds(0.2f);
						_state = 3;
						return true;

					case 3:;
						// passTargets is the array found in state 2. Walking it again with the
						// same checks restores exactly the pairs that were ignored.
						restoreEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(passTargets);
						while (restoreEnumerator.MoveNext())
						{
							object item = restoreEnumerator.Current;
							if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
							restoreTarget = (GameObject)item;
							if(restoreTarget && mount.gameObject!=restoreTarget)
							{
								Physics.IgnoreCollision(mount.gameObject.collider, restoreTarget.collider, false);
								UnityScript.Lang.UnityRuntimeServices.Update(restoreEnumerator, (object) restoreTarget);
							}
						}

						if (mount.mChar.actionState != "attack")
							return false;
						mount.mChar.moveSpeed = 8;

						if(mount.mChar.isMine)
						{
							// Removes the mount's own layer bit from a fixed layer constant by
							// subtraction. This clears that bit only when the mount's layer is one
							// of the bits set in the constant.
							layerMask = 130816 - (1 << mount.gameObject.layer);
							// The damage box starts 4 units behind the mount, so it covers the
							// ground already charged through, not only what lies ahead.
							targets = Damage.FindRecTarget(mount.transform.position-4*mount.transform.forward, mount.transform.forward, 2f, 2f, 6f, 3f, layerMask);
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object item = targetEnumerator.Current;
								if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
								target = (GameObject)item;
								// Damage is 1.5*atk truncated to int; for example, atk 30 gives
								// 45, passed with hit type 21 and no push vector.
								if(mount.mChar.hit(21, target, (int)(1.5f*mount.mChar.atk), 1, 0, Vector3.zero)!=0)
								{
									hitPoint = target.collider.ClosestPointOnBounds(mount.transform.position+2*Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
									mount.RPC_nAttack_wolf_hit(hitPoint, mount.transform.forward, 0);
									mount.ActionEvent("RPC_nAttack_wolf_hit", hitPoint, mount.transform.forward, 0);
								}
							}
						}
						_current = new WaitForSeconds(0.2f);
						_state = 4;
						return true;

					case 4:;
						// Same finish rule as dwy, but it matches the "rAttack" command.
						if (mount.mChar.actionState == "attack" && mount.mChar.myCommand == "rAttack")
						{
							mount.mChar.actionState = "standby";
							mount.mChar.actionTime = Time.time;
							mount.mChar.myCommand = "none";

							if(!mount.mChar.isMine)
							{
								mount.mChar.nPosition = mount.transform.position;
								mount.mChar.oPosition = mount.transform.position;
								mount.mChar.nDirection = mount.transform.forward;
							}
						}
						_state = 1;
						return false;
				}
				return false;
			}
		}
	}

	/// <summary>
	/// Captures the arguments of the bison-style heavy melee attack. Each GetEnumerator returns a
	/// new dxc.
	/// </summary>
	[Serializable]
	internal sealed class dxb : GenericGenerator<WaitForSeconds>
	{
		// Remember these values when generating enumerator
		//
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal PvpMount mount;

		public dxb(Vector3 mPos, Vector3 tDir, PvpMount self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			mount = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new dxc(mPos, tDir, mount);
		}

		/// <summary>
		/// Heavy melee state machine. Timeline: start, wait 0.3s, voice, wait 0.2s, effect, wait
		/// 0.1s, a single strike, wait 0.2s, then finish, about 0.8s in all.
		/// </summary>
		[Serializable]
		internal sealed class dxc : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal Vector3 hitPoint;
			internal IEnumerator targetEnumerator;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal PvpMount mount;

			public dxc(Vector3 mPos, Vector3 tDir, PvpMount self_)

			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.mount = self_;
			}

			public override Boolean MoveNext()

			{
				switch (_state)
				{
					case 0:;
						mount.mChar.actionState = "attack";
						mount.mChar.actionTime = Time.time;
						mount.mChar.myCommand = "nAttack";
						mount.mChar.addTimeOut("nAttack", 1.5f);
						mount.transform.position = mPos;
						mount.transform.LookAt(mPos + Math.vFlat(tDir));
						mount.animation.CrossFade("nAttack", 0.2f);
						mount.animation.wrapMode = WrapMode.Once;
						mount.mChar.vMovement = mount.transform.forward;
						mount.mChar.moveSpeed = 0;
						_current = new WaitForSeconds(0.3f);
						_state = 2;
						return true;

					case 2:;
						if (mount.mChar.actionState != "attack")
							return false;

						if(PlayerPrefs.GetInt("pvoice", 1)!=0)
							if(mount.mChar.isMine || (Game.mGameType > 4 && Game.mTeam==mount.mChar.mOriginalLayer-7)) 
							{
								// Caches the bison voice in audioClip_3, loaded on first use like
								// the other clips.
								if(!mount.audioClip_3)
									mount.audioClip_3 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack1", typeof(AudioClip));
								if(mount.audioClip_3)
									mount.audio.PlayOneShot(mount.audioClip_3, mount.mChar.isMine?1f:0.75f);
								else
									Debug.LogError("Cannot find bison_nAttack voice");
							}

						_current = new WaitForSeconds(0.2f);
						_state = 3;
						return true;

					case 3:;
						if (mount.mChar.actionState != "attack")
							return false;

						if(!mount.bisonNAttackPrefab)
							mount.bisonNAttackPrefab = (GameObject) Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bison_nAttack", typeof(GameObject));
						if(mount.bisonNAttackPrefab)
							mount.mChar.createEffect(mount.bisonNAttackPrefab, mount.transform.position, mount.transform.rotation);
						else
							Debug.LogError("Cannot find nAttack_bison effect");

						_current = new WaitForSeconds(0.1f);
						_state = 4;
						return true;

					case 4:;
						if (mount.mChar.actionState != "attack")
							return false;
						
						if(mount.mChar.isMine)
						{
							layerMask = ~(1 << mount.gameObject.layer);
							// One strike over a 3-by-3-by-3-by-3 box with full atk damage and hit
							// type 2. Unlike dwy, it doesn't repeat.
							targets = Damage.FindRecTarget(mount.transform.position, mount.transform.forward, 3f, 3f, 3f, 3f, layerMask);
							targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
							while (targetEnumerator.MoveNext())
							{
								object item = targetEnumerator.Current;
								if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(GameObject));
								target = (GameObject)item;
								if(mount.mChar.hit(2, target, mount.mChar.atk, 1, 0, Vector3.zero)!=0)
								{
									hitPoint = target.collider.ClosestPointOnBounds(mount.transform.position+2*Vector3.up);
									UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, (object) target);
									// Shows the bison hit locally and forwards it through
									// ActionEvent with the same arguments.
									mount.RPC_nAttack_bison_hit(hitPoint, mount.transform.forward, 0);
									mount.ActionEvent("RPC_nAttack_bison_hit", hitPoint, mount.transform.forward, 0);
								}
							}
						}
						_current = new WaitForSeconds(0.2f);
						_state = 5;
						return true;


					case 5:;
						// Any action other than "attack" ends the routine without touching state.
						// The next check also requires myCommand to still be "nAttack" before
						// returning to standby.
						if (mount.mChar.actionState != "attack") {
							return false;
						}

						if (mount.mChar.actionState == "attack" && mount.mChar.myCommand == "nAttack")
						{
							mount.mChar.actionState = "standby";
							mount.mChar.actionTime = Time.time;
							mount.mChar.myCommand = "none";

							if(!mount.mChar.isMine)
							{
								mount.mChar.nPosition = mount.transform.position;
								mount.mChar.oPosition = mount.transform.position;
								mount.mChar.nDirection = mount.transform.forward;
							}
						}
						_state = 1;
						return false;
				}
				return false;
			}
		}
	}

	[Serializable]
	internal sealed partial class dxd : GenericGenerator<WaitForSeconds>
	{
		// Remember these values when generating enumerator
		//
		internal Vector3 position;
		/// <summary>
		/// The constructor takes the same argument shapes as the other generators but stores them
		/// as position, direction and owner.
		/// </summary>
		internal Vector3 direction;
		internal PvpMount owner;

		public dxd(Vector3 mPos, Vector3 tDir, PvpMount self_)
		{
			position = mPos;
			direction = tDir;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Each enumeration gets its own dxe built from the captured values.
			return new dxe(position, direction, owner);
		}

		[Serializable]
		internal sealed partial class dxe : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// These enumerator fields hold the search mask, found targets and hit point between
			/// steps, as in the other routines.
			/// </summary>
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal Vector3 hitPoint;
			internal IEnumerator targetEnumerator;
			internal Vector3 position;
			internal Vector3 direction;
			internal PvpMount owner;

			public dxe(Vector3 mPos, Vector3 tDir, PvpMount self_)

			{
				this.position = mPos;
				this.direction = tDir;
				this.owner = self_;
			}
		}
	}

}
