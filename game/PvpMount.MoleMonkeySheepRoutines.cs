/*
 * Coroutine state machines for the mole, monkey and sheep mount attacks. Each is a Boo generator
 * whose nested enumerator moves through numbered states and waits with WaitForSeconds between
 * steps. An attack routine puts mChar into the "attack" action with a command name and a timeout,
 * snaps the mount to the given position, waits, and checks that the action is still "attack"
 * before each later step, so an interrupted attack stops quietly. Firing, damage and ActionEvent
 * broadcasts run only where mChar.isMine is true, while animation, effects and sounds run on every
 * client. Each routine that enters "attack" restores "standby" at the end, but only if its own
 * command is still current.
 */
using UnityEngine;

public partial class PvpMount : MonoBehaviour {
	internal sealed partial class dxz : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		/// <summary>
		/// Arguments captured at construction. GetEnumerator passes them into a fresh enumerator,
		/// so every enumeration starts the attack again from state 0.
		/// </summary>
		internal UnityEngine.Vector3 mPos; internal UnityEngine.Vector3 tDir; internal int tID; internal PvpMount owner;
		public dxz(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, PvpMount self_) { this.mPos = mPos; this.tDir = tDir; this.tID = tID; owner = self_; }
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() { return new dya(mPos, tDir, tID, owner); }
		internal sealed partial class dya : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			/// <summary>
			/// Working values for the firing step. They are fields rather than locals because they
			/// must survive across MoveNext calls.
			/// </summary>
			internal UnityEngine.GameObject target; internal UnityEngine.Vector3 aimPoint; internal UnityEngine.Vector3 muzzleOffset; internal UnityEngine.Transform firePoint;
			internal UnityEngine.Vector3 firePos; internal UnityEngine.Vector3 fireDir; internal UnityEngine.Vector3 position; internal UnityEngine.Vector3 direction; internal int targetId; internal PvpMount owner;
			public dya(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, PvpMount self_) { position = mPos; direction = tDir; targetId = tID; owner = self_; }
			/// <summary>
			/// Timeline: state 0 starts the attack and waits 0.4 s. State 2 fires once on the
			/// owning client and waits 0.2 s. State 3 returns to standby, so the attack lasts about
			/// 0.6 s. State 1 is the finished state and always returns false.
			/// </summary>
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					// Marks the character as attacking with command "nAttack" and a 1 s timeout.
					// Later states compare against these values to detect that another action has
					// taken over.
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "nAttack";
					owner.mChar.addTimeOut("nAttack", 1);
					// Snaps the mount to the caller's position and stops it (moveSpeed 0) facing
					// its current forward direction, then plays nAttack once.
					owner.transform.position = position;
					owner.animation.CrossFade("nAttack", 0.2F);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 0;
					// Yield hands the wait to Unity and records state 2, so the next MoveNext
					// resumes at case 2. State 1 is kept for the finished routine.
					return Yield(2, new UnityEngine.WaitForSeconds(0.4F));
				case 1:
					return false;
				case 2:
					// If anything changed the action state during the 0.4 s wait, the attack is
					// abandoned without firing and without restoring standby.
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					// Aim point falls back to position + direction when the target entry is missing or
					// destroyed; with a live target it becomes the centre of its collider bounds.
					if (owner.mChar.isMine && Game.mGameType > 4) {
						// Looks up the target by its number in PhotonClient.ActorNrList and
						// coerces the entry to a GameObject so the existence check below can test
						// it.
						object actor = PhotonClient.ActorNrList[targetId];
						if (!(actor is UnityEngine.GameObject)) actor = Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(UnityEngine.GameObject));
						target = (UnityEngine.GameObject)actor;
						aimPoint = position + direction;
						if (target) {
							aimPoint = target.collider.bounds.center;
						}
						// Default muzzle offset in the mount's local space, overridden by the
						// weapon's "firePoint" child when one exists; fireDir is then the vector from
						// that muzzle to the aim point.
						muzzleOffset = owner.transform.TransformDirection(new UnityEngine.Vector3(0.2F, 2.7F, 0.32F));
						firePoint = Math.findChildObject(owner.mChar.mWep1.transform, "firePoint");
						if (firePoint) {
							muzzleOffset = firePoint.position - owner.transform.position;
						}
						firePos = owner.transform.position + muzzleOffset;
						fireDir = aimPoint - owner.transform.position - muzzleOffset;
						// Fires locally first, then broadcasts the same arguments through
						// ActionEvent only when PhotonClient is initialized, so offline play still
						// fires.
						owner.RPC_nAttack_mole_fire(firePos, fireDir, 0);
						if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_nAttack_mole_fire", firePos, fireDir, 0);
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.2F));
				case 3:
					// Standby is restored only while the attack is still this mount's own nAttack.
					// A different command that set "attack" in the meantime is left alone.
					if (!(owner.mChar.actionState != "attack")) {
						if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack") {
							owner.mChar.actionState = "standby";
							owner.mChar.actionTime = UnityEngine.Time.time;
							owner.mChar.myCommand = "none";
							// For mounts owned elsewhere, the networked position fields and
							// nDirection are reset to the transform's current position and
							// forward.
							if (!owner.mChar.isMine) {
								owner.mChar.nPosition = owner.transform.position;
								owner.mChar.oPosition = owner.transform.position;
								owner.mChar.nDirection = owner.transform.forward;
							}
						}
						// Moves to the finished state, so any later MoveNext returns false from
						// case 1.
						YieldDefault(1);
					}
					return false;
				}
			}
		}
	}
	/// <summary>
	/// Mole special attack: a short forward move at speed 8 with a 0.5 s timeout and no animation
	/// call. After 0.1 s the owning client starts RPC_rAttack_mole_fire, and 0.1 s later the mount
	/// returns to standby, about 0.2 s in total.
	/// </summary>
	[System.Serializable]
	internal sealed class MoleRAttack : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 mPos;
		internal PvpMount owner;
		public MoleRAttack(UnityEngine.Vector3 mPos, PvpMount self_) {
			this.mPos = mPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.MoleRAttack.Enumerator(mPos, owner);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal UnityEngine.Vector3 mPos;
			internal PvpMount owner;
			public Enumerator(UnityEngine.Vector3 mPos, PvpMount self_) {
				this.mPos = mPos;
				owner = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "rAttack";
					owner.mChar.addTimeOut("nAttack", 0.5F);
					owner.transform.position = mPos;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 8;
					return Yield(2, new UnityEngine.WaitForSeconds(0.1F));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					if (owner.mChar.isMine && Game.mGameType > 4) {
						// The fire routine runs as its own coroutine. It uses the position and
						// forward direction read after the 0.1 s move, not the mPos passed in.
						owner.StartCoroutine_Auto(owner.RPC_rAttack_mole_fire(owner.transform.position, owner.transform.forward, 0));
						if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_rAttack_mole_fire", owner.transform.position, owner.transform.forward, 0);
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.1F));
				case 3:
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack") {
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine) {
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}
	/// <summary>
	/// Mole fire impact: spawns the fire effect at hitPos at once. One second later it spawns the
	/// hit effect and, on the owning client only, damages every target found around the impact. It
	/// never touches actionState, so it runs independently of the mount's current action.
	/// </summary>
	[System.Serializable]
	internal sealed class MoleFireHit : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 hitPos;
		internal PvpMount owner;
		public MoleFireHit(UnityEngine.Vector3 hitPos, PvpMount self_) {
			this.hitPos = hitPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.MoleFireHit.Enumerator(hitPos, owner);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal UnityEngine.GameObject target;
			internal System.Collections.IEnumerator targetIterator;
			internal UnityEngine.Vector3 hitPos;
			internal PvpMount owner;
			public Enumerator(UnityEngine.Vector3 hitPos, PvpMount self_) {
				this.hitPos = hitPos;
				owner = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					// Prefabs are loaded lazily from Resources and cached on the mount. A failed
					// load logs an error and leaves the field null, so the next call tries to load
					// it again.
					if (!owner.moleRAttackFirePrefab) {
						owner.moleRAttackFirePrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_rAttack_fire");
					}
					if (owner.moleRAttackFirePrefab) {
						// Euler(270, 90, 0) orients the fire effect. The hit effect below uses no
						// rotation.
						UnityEngine.Object.Instantiate(owner.moleRAttackFirePrefab, hitPos, UnityEngine.Quaternion.Euler(270, 90, 0));
					}
					else {
						UnityEngine.Debug.LogError("Cannot find mole_rAttack_fire effect");
					}
					return Yield(2, new UnityEngine.WaitForSeconds(1F));
				case 1:
					return false;
				case 2:
					if (!owner.moleRAttackHitPrefab) {
						owner.moleRAttackHitPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/mole_rAttack_hit");
					}
					if (owner.moleRAttackHitPrefab) {
						UnityEngine.Object.Instantiate(owner.moleRAttackHitPrefab, hitPos, UnityEngine.Quaternion.identity);
					}
					else {
						UnityEngine.Debug.LogError("Cannot find mole_rAttack_hit effect");
					}
					if (owner.mChar.isMine) {
						// The mask is recomputed at hit time from the fixed constant and the bit
						// of the mount's current layer, rather than stored.
						layerMask = 130816 - (1 << owner.gameObject.layer);
						// The search is centred half a unit below the impact point.
						targets = Damage.FindAreaTarget(hitPos - 0.5F * UnityEngine.Vector3.up, 4, 3, layerMask);
						targetIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetIterator.MoveNext()) {
							object item = targetIterator.Current;
							if (!(item is UnityEngine.GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
							target = (UnityEngine.GameObject)item;
							// Damage is 1.5 × atk truncated to int; for example, atk 45 gives
							// (int)67.5 = 67. The push direction is the flattened, normalized
							// vector from the impact point to each target.
							owner.mChar.hit(1, target, (int)(1.5F * owner.mChar.atk), 1, 0, Math.vFlat(target.transform.position - hitPos).normalized);
							UnityScript.Lang.UnityRuntimeServices.Update(targetIterator, target);
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}
	/// <summary>
	/// Monkey basic attack: the mount stands still with a 1.5 s timeout. After 0.2 s it plays the
	/// swing sound and team voice, then waits another 0.2 s. It makes two strikes 0.2 s apart, at
	/// about 0.6 s and 0.8 s, and restores standby 0.2 s after the second, about 1 s in all.
	/// </summary>
	[System.Serializable]
	internal sealed class MonkeyNAttack : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 mPos;
		internal PvpMount owner;
		public MonkeyNAttack(UnityEngine.Vector3 mPos, PvpMount self_) {
			this.mPos = mPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.MonkeyNAttack.Enumerator(mPos, owner);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal int strikeIndex;
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal UnityEngine.GameObject target;
			internal UnityEngine.Vector3 hitPoint;
			internal System.Collections.IEnumerator targetIterator;
			internal UnityEngine.Vector3 mPos;
			internal PvpMount owner;
			public Enumerator(UnityEngine.Vector3 mPos, PvpMount self_) {
				this.mPos = mPos;
				owner = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "nAttack";
					owner.mChar.addTimeOut("nAttack", 1.5F);
					owner.transform.position = mPos;
					owner.animation.CrossFade("nAttack", 0.2F);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 0;
					return Yield(2, new UnityEngine.WaitForSeconds(0.2F));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					// The clip is cached on the mount after the first successful load. A failed
					// load logs an error and is retried on the next attack.
					if (!owner.monkeyNAttackSound) {
						owner.monkeyNAttackSound = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/monkey_nAttack", typeof(UnityEngine.AudioClip));
					}
					if (owner.monkeyNAttackSound) {
						owner.audio.PlayOneShot(owner.monkeyNAttackSound, 1);
					}
					else {
						UnityEngine.Debug.LogError("Missing monkey_nAttackFx sounds");
					}
					// Voices play unless the "pvoice" preference is 0 (it defaults to 1). They
					// also need a game type above 4 and Game.mTeam equal to the mount's original
					// layer minus 7. The owner hears them at volume 1, other clients at 0.75.
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
						if (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) {
							if (!owner.monkeyNAttack1Voice) {
								owner.monkeyNAttack1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/nAttack1", typeof(UnityEngine.AudioClip));
							}
							if (owner.monkeyNAttack1Voice) {
								owner.audio.PlayOneShot(owner.monkeyNAttack1Voice, !owner.mChar.isMine ? 0.75F : 1);
							}
							else {
								UnityEngine.Debug.LogError("Cannot find monkey_nAttack voice");
							}
						}
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.2F));
				case 3:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					// strikeIndex counts strikes across re-entries of state 4. Starting from 0,
					// the path 4, 4, 5 gives exactly two strikes.
					strikeIndex = 0;
					if (strikeIndex >= 2) {
						return Yield(5, new UnityEngine.WaitForSeconds(0.2F));
					}
					return Yield(4, new UnityEngine.WaitForSeconds(0.2F));
				case 4:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					if (owner.mChar.isMine) {
						layerMask = 130816 - (1 << owner.gameObject.layer);
						// Each strike searches with FindRecTarget from the mount's position along
						// its forward direction. It hits each target for 0.7 × atk truncated (atk
						// 100 gives 70) with a push of 0.3 along forward.
						targets = Damage.FindRecTarget(owner.transform.position, owner.transform.forward, 1, 1, 3, 3, layerMask);
						targetIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetIterator.MoveNext()) {
							object item = targetIterator.Current;
							if (!(item is UnityEngine.GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
							target = (UnityEngine.GameObject)item;
							// A non-zero result from hit triggers the hit effect, both locally and
							// through ActionEvent. It is placed at the point on the target's
							// bounds closest to a point 2 units above the mount.
							if (owner.mChar.hit(1, target, (int)(0.7F * owner.mChar.atk), 1, 0, 0.3F * owner.transform.forward) != 0) {
								hitPoint = target.collider.ClosestPointOnBounds(owner.transform.position + 2 * UnityEngine.Vector3.up);
								UnityScript.Lang.UnityRuntimeServices.Update(targetIterator, target);
								owner.RPC_nAttack_monkey_hit(hitPoint, owner.transform.forward, 0);
								owner.ActionEvent("RPC_nAttack_monkey_hit", hitPoint, owner.transform.forward, 0);
							}
						}
					}
					// After this increment, 1 loops back to state 4 for the second strike and 2
					// moves on to state 5.
					strikeIndex++;
					if (strikeIndex >= 2) {
						return Yield(5, new UnityEngine.WaitForSeconds(0.2F));
					}
					return Yield(4, new UnityEngine.WaitForSeconds(0.2F));
				case 5:
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack") {
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine) {
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}
	/// <summary>
	/// Monkey special attack: the mount moves forward at speed 8 under a 5 s timeout. After 0.3 s
	/// it spawns its effect and cast voice, then deals five damage ticks around itself 0.2 s apart,
	/// at about 0.5, 0.7, 0.9, 1.1 and 1.3 s. Standby is restored right after the fifth tick.
	/// </summary>
	[System.Serializable]
	internal sealed class MonkeyRAttack : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 mPos;
		internal PvpMount owner;
		public MonkeyRAttack(UnityEngine.Vector3 mPos, PvpMount self_) {
			this.mPos = mPos;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.MonkeyRAttack.Enumerator(mPos, owner);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal int tickIndex;
			internal int layerMask;
			internal UnityScript.Lang.Array targets;
			internal UnityEngine.GameObject target;
			internal System.Collections.IEnumerator targetIterator;
			internal UnityEngine.Vector3 mPos;
			internal PvpMount owner;
			public Enumerator(UnityEngine.Vector3 mPos, PvpMount self_) {
				this.mPos = mPos;
				owner = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "rAttack";
					owner.mChar.addTimeOut("nAttack", 5);
					owner.transform.position = mPos;
					owner.animation.CrossFade("rAttack", 0.2F);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 8;
					return Yield(2, new UnityEngine.WaitForSeconds(0.3F));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					if (!owner.monkeyRAttackPrefab) {
						owner.monkeyRAttackPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/monkey_rAttack", typeof(UnityEngine.GameObject));
					}
					if (owner.monkeyRAttackPrefab) {
						// createEffect receives the mount's current position and rotation, which
						// reflect any movement during the 0.3 s wait.
						owner.mChar.createEffect(owner.monkeyRAttackPrefab, owner.transform.position, owner.transform.rotation);
					}
					else {
						UnityEngine.Debug.LogError("Cannot find monkey_rAttack effect");
					}
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
						if (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) {
							if (!owner.monkeyCastVoice) {
								owner.monkeyCastVoice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Monkey/Voices/cast", typeof(UnityEngine.AudioClip));
							}
							if (owner.monkeyCastVoice) {
								owner.audio.PlayOneShot(owner.monkeyCastVoice, !owner.mChar.isMine ? 0.75F : 1);
							}
							else {
								UnityEngine.Debug.LogError("Cannot find monkey_rAttack voice");
							}
						}
					}
					// NextTick both schedules the next tick and ends the routine, so the
					// tick-count check is shared by the first tick and every later one.
					tickIndex = 0;
					return NextTick();
				case 3:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					if (owner.mChar.isMine) {
						layerMask = 130816 - (1 << owner.gameObject.layer);
						targets = Damage.FindAreaTarget(owner.transform.position, 6, 3, layerMask);
						targetIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetIterator.MoveNext()) {
							object item = targetIterator.Current;
							if (!(item is UnityEngine.GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.GameObject));
							target = (UnityEngine.GameObject)item;
							// Each tick hits every target found in the area around the mount's
							// current position for talAdjust(30), with a zero push vector.
							owner.mChar.hit(1, target, owner.mChar.talAdjust(30), 1, 0, UnityEngine.Vector3.zero);
							UnityScript.Lang.UnityRuntimeServices.Update(targetIterator, target);
						}
					}
					tickIndex++;
					return NextTick();
				}
			}
			/// <summary>
			/// While tickIndex is below 5 it waits 0.2 s and re-enters state 3. At 5 it restores
			/// standby if the command is still "rAttack" and moves to state 1. Case 3 increments
			/// tickIndex before each call, so state 3 runs for indices 0 through 4, five times.
			/// </summary>
			private bool NextTick() {
				if (tickIndex < 5) {
					return Yield(3, new UnityEngine.WaitForSeconds(0.2F));
				}
				if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "rAttack") {
					owner.mChar.actionState = "standby";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "none";
					if (!owner.mChar.isMine) {
						owner.mChar.nPosition = owner.transform.position;
						owner.mChar.oPosition = owner.transform.position;
						owner.mChar.nDirection = owner.transform.forward;
					}
				}
				YieldDefault(1);
				return false;
			}
		}
	}
	/// <summary>
	/// Sheep basic attack: the mount stands still with a 3 s timeout. After 0.3 s it plays the
	/// voice and cast effect. After another 0.9 s the owning client fires from 3 units above mPos,
	/// and 0.6 s later the mount returns to standby, about 1.8 s in all.
	/// </summary>
	[System.Serializable]
	internal sealed class SheepNAttack : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 mPos;
		internal UnityEngine.Vector3 tDir;
		internal int tID;
		internal PvpMount owner;
		public SheepNAttack(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, PvpMount self_) {
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.SheepNAttack.Enumerator(mPos, tDir, tID, owner);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal UnityEngine.Vector3 targetPos;
			internal UnityEngine.Vector3 firePos;
			internal UnityEngine.Vector3 fireDir;
			internal UnityEngine.Vector3 mPos;
			internal UnityEngine.Vector3 tDir;
			internal int tID;
			internal PvpMount owner;
			public Enumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, PvpMount self_) {
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				owner = self_;
			}
			public override bool MoveNext() {
				switch (_state) {
				case 0:
				default:
					// targetPos is fixed from the starting position and direction before the
					// routine's first wait.
					targetPos = mPos + tDir;
					owner.mChar.actionState = "attack";
					owner.mChar.actionTime = UnityEngine.Time.time;
					owner.mChar.myCommand = "nAttack";
					owner.mChar.addTimeOut("nAttack", 3);
					owner.transform.position = mPos;
					owner.animation.CrossFade("nAttack", 0.2F);
					owner.animation.wrapMode = UnityEngine.WrapMode.Once;
					owner.mChar.vMovement = owner.transform.forward;
					owner.mChar.moveSpeed = 0;
					return Yield(2, new UnityEngine.WaitForSeconds(0.3F));
				case 1:
					return false;
				case 2:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0) {
						// Unlike the monkey voices, the owner's own mount qualifies here
						// regardless of team. Other clients' mounts need a game type above 4 and a
						// team match.
						if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7) {
							if (!owner.sheepNAttack1Voice) {
								owner.sheepNAttack1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/nAttack1", typeof(UnityEngine.AudioClip));
							}
							if (owner.sheepNAttack1Voice) {
								owner.audio.PlayOneShot(owner.sheepNAttack1Voice, !owner.mChar.isMine ? 0.75F : 1);
							}
							else {
								UnityEngine.Debug.LogError("Cannot find sheep_nAttack voice");
							}
						}
					}
					if (!owner.sheepNAttackPrefab) {
						owner.sheepNAttackPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/sheep_nAttack", typeof(UnityEngine.GameObject));
					}
					if (owner.sheepNAttackPrefab) {
						owner.mChar.createEffect(owner.sheepNAttackPrefab, owner.transform.position, owner.transform.rotation);
					}
					else {
						UnityEngine.Debug.LogError("Cannot find sheep_nAttack effect");
					}
					return Yield(3, new UnityEngine.WaitForSeconds(0.9F));
				case 3:
					if (owner.mChar.actionState != "attack") {
						return false;
					}
					// The shot passes the mount's forward direction and the target id tID to
					// RPC_nAttack_sheep_fire. It runs locally and also over ActionEvent when
					// PhotonClient is initialized.
					if (owner.mChar.isMine && Game.mGameType >= 5) {
						firePos = mPos + 3 * UnityEngine.Vector3.up;
						fireDir = (targetPos - firePos).normalized;
						owner.RPC_nAttack_sheep_fire(firePos, owner.transform.forward, tID);
						if (PhotonClient.IsInitialized()) owner.ActionEvent("RPC_nAttack_sheep_fire", firePos, owner.transform.forward, tID);
					}
					return Yield(4, new UnityEngine.WaitForSeconds(0.6F));
				case 4:
					// Standby is restored only while the command is still this routine's
					// "nAttack"; otherwise the newer action keeps its state.
					if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack") {
						owner.mChar.actionState = "standby";
						owner.mChar.actionTime = UnityEngine.Time.time;
						owner.mChar.myCommand = "none";
						if (!owner.mChar.isMine) {
							owner.mChar.nPosition = owner.transform.position;
							owner.mChar.oPosition = owner.transform.position;
							owner.mChar.nDirection = owner.transform.forward;
						}
					}
					YieldDefault(1);
					return false;
				}
			}
		}
	}
	[System.Serializable]
	internal sealed partial class dyl : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal UnityEngine.Vector3 position;
		internal UnityEngine.Vector3 direction;
		internal PvpMount owner;
		/// <summary>
		/// Stores mPos as position and tDir as direction. GetEnumerator passes both, with the
		/// owner, to a new dym on each call.
		/// </summary>
		public dyl(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_) {
			position = mPos;
			direction = tDir;
			owner = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new PvpMount.dyl.dym(position, direction, owner);
		}
		[System.Serializable]
		internal sealed partial class dym : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			/// <summary>
			/// Enumerator state kept as fields so it persists across MoveNext calls: a layer mask,
			/// the allies array, the current ally and its CharacterControl, and the iterator over
			/// allies.
			/// </summary>
			internal int layerMask;
			internal UnityScript.Lang.Array allies;
			internal UnityEngine.GameObject ally;
			internal CharacterControl allyChar;
			internal System.Collections.IEnumerator allyEnumerator;
			internal UnityEngine.Vector3 position;
			internal UnityEngine.Vector3 direction;
			internal PvpMount owner;
			public dym(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, PvpMount self_) {
				position = mPos;
				direction = tDir;
				owner = self_;
			}
		}
	}
}
