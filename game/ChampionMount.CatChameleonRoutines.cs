/*
 * Runs the timed normal and ranged attacks of a mount in its cat and chameleon forms as generator
 * enumerators that a coroutine runner steps through. Each MoveNext switches on _state: the default
 * case runs on the first call and puts mChar into "attack" with a command name and a timeout. Each
 * Yield(n, wait) stores the next state and the delay before resuming. In the three written-out
 * sequences, steps share the owning ChampionMount's cached clips, prefabs, animation and
 * transform, and stop as soon as actionState leaves "attack". Damage and hit broadcasts happen
 * only when mChar.isMine. RAttackChameleonGenerator instead forwards to the mount's
 * Chameleon_mount routine.
 */
using System;

using UnityEngine;

using System.Collections;

using System.Collections.Generic;

public partial class ChampionMount : MonoBehaviour
{
	internal sealed partial class NAttackCatGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			// Each enumeration gets a fresh enumerator, so one generator can be run more than once
			// without sharing step state.
			return new NormalAttackEnumerator(akrx, akry, akrz);
		}

		[Serializable]
		internal sealed class NormalAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal int layerMask;

			internal UnityScript.Lang.Array targets;

			internal UnityEngine.GameObject target;

			internal System.Collections.IEnumerator targetEnumerator;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal ChampionMount self;

			public NormalAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, ChampionMount self_)
			{
				position = mPos;
				direction = tDir;
				self = self_;
			}

			/// <summary>
			/// Total run if uninterrupted is 0.3 + 0.1 + 0.1 + 0.3 = 0.8 s, under the 1.5 s timeout
			/// registered in the first step.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Re-checked after every wait, so an interrupting action that changes
					// actionState cancels the remaining voice, effect and damage steps.
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					// A voice plays only when the "pvoice" preference is not 0 (default 1), and
					// either the character is locally owned, or mGameType is above 4 and
					// Game.mTeam matches mOriginalLayer - 7.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						// The clip is loaded once on demand and cached on the mount, so later
						// attacks reuse it.
						if (!self.catNAttack1Voice)
						{
							self.catNAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack1", typeof(AudioClip));
						}
						if (self.catNAttack1Voice)
						{
							// Owned characters play at full volume; other players' characters play
							// at 0.75.
							self.audio.PlayOneShot(self.catNAttack1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find  cat_nAttack voice");
						}
					}
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					// The effect prefab is cached the same way as the voice clip; if loading fails
					// the step only logs and the attack continues.
					if (!self.catNAttackPrefab)
					{
						self.catNAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_nAttack", typeof(GameObject));
					}
					if (self.catNAttackPrefab)
					{
						self.mChar.createEffect(self.catNAttackPrefab, self.transform.position, self.transform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find cat_nAttack effect");
					}
					return Yield(4, new WaitForSeconds(0.1f));
				case 4:
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					// Only the owning client resolves damage, so a hit is not applied once per
					// connected copy.
					if (self.mChar.isMine)
					{
						// The mask is the constant with the mount's own layer bit removed, so the
						// area search skips the attacker's layer.
						layerMask = 130816 - (1 << self.gameObject.layer);
						targets = Damage.FindAreaTarget(self.transform.position, 7f, 3f, layerMask);
						targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
						while (targetEnumerator.MoveNext())
						{
							object obj = targetEnumerator.Current;
							if (!(obj is GameObject))
							{
								obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
							}
							target = (GameObject)obj;
							// Damage is 75% of atk truncated to int, e.g. atk 100 gives 75, atk 13
							// gives 9. The last argument is a push of length 0.5 pointing from the
							// mount to each target.
							self.mChar.hit(1, target, (int)(0.75f * self.mChar.atk), 1, 0, 0.5f * (target.transform.position - self.transform.position).normalized);
							UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
						}
					}
					return Yield(5, new WaitForSeconds(0.3f));
				case 5:
					if (self.mChar.actionState == "attack")
					{
						// Returns to standby only if this attack's command is still current, so a
						// newer command set during the waits is left alone.
						if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack")
						{
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							// Remote copies get their nPosition, oPosition and nDirection set from
							// where the attack left the transform.
							if (!self.mChar.isMine)
							{
								self.mChar.nPosition = self.transform.position;
								self.mChar.oPosition = self.transform.position;
								self.mChar.nDirection = self.transform.forward;
							}
						}
						// Sets the finished state; state 1 returns false on any later call.
						YieldDefault(1);
					}
					return false;
				// First call: enter the attack, snap to the sent position and face the flattened
				// direction, then stop moving for the windup.
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "nAttack";
					self.mChar.addTimeOut("nAttack", 1.5f);
					self.transform.position = position;
					self.transform.LookAt(position + Math.vFlat(direction));
					self.animation.CrossFade("nAttack", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					return Yield(2, new WaitForSeconds(0.3f));
				}
			}
		}
	}

	/// <summary>
	/// Ranged cat attack: aims at a network target or a fallback point, fires an effect and, on the
	/// owner, a 40-unit raycast hit.
	/// </summary>
	[Serializable]
	internal sealed class RAttackCatGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int targetId;

		internal ChampionMount self;

		public RAttackCatGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			// Hands the stored arguments to a new enumerator so each run starts at the default
			// state.
			return new RangedAttackEnumerator(position, direction, targetId, self);
		}

		[Serializable]
		internal sealed class RangedAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts as position + direction and is replaced by the target's collider center once,
			/// at state 3.
			/// </summary>
			internal UnityEngine.Vector3 targetPoint;

			internal UnityEngine.GameObject target;

			internal UnityEngine.Vector3 firePoint;

			internal UnityEngine.Vector3 fireDirection;

			internal UnityEngine.Quaternion fireRotation;

			internal int layerMask;

			internal RaycastHit hitInfo;

			internal GameObject hitObject;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal int targetId;

			internal ChampionMount self;

			public RangedAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				self = self_;
			}

			/// <summary>
			/// Timing if uninterrupted: 0.4 s windup, voice, 0.1 s, aim, 0.1 s, fire, 0.2 s, then
			/// finish.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)))
					{
						if (!self.catNAttack4Voice)
						{
							self.catNAttack4Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/nAttack4", typeof(AudioClip));
						}
						if (self.catNAttack4Voice)
						{
							self.audio.PlayOneShot(self.catNAttack4Voice, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							Debug.LogError("Cannot find  cat_rAttack voice");
						}
					}
					return Yield(3, new WaitForSeconds(0.1f));
				case 3:
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					// A destroyed or missing target leaves targetPoint at its fallback from the
					// first step.
					if (target)
					{
						targetPoint = target.collider.bounds.center;
					}
					return Yield(4, new WaitForSeconds(0.1f));
				case 4:
					if (self.mChar.actionState != "attack")
					{
						return false;
					}
					// The muzzle sits 2.2 up and 1.2 forward in the mount's local space.
					firePoint = self.transform.position + self.transform.TransformDirection(0f, 2.2f, 1.2f);
					fireDirection = (targetPoint - firePoint).normalized;
					// If the aim point is behind the mount (dot below 0), the shot goes forward
					// and slightly down instead. With forward (0,0,1) this gives (0,-1,6)/√37 ≈
					// (0,-0.16,0.99).
					if (!(Vector3.Dot(self.transform.forward, fireDirection) >= 0f))
					{
						fireDirection = (6f * self.transform.forward - Vector3.up).normalized;
					}
					fireRotation = Quaternion.FromToRotation(Vector3.forward, fireDirection);
					if (!self.catRAttackPrefab)
					{
						self.catRAttackPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/cat_rAttack", typeof(GameObject));
					}
					if (self.catRAttackPrefab)
					{
						UnityEngine.Object.Instantiate(self.catRAttackPrefab, firePoint, fireRotation);
					}
					else
					{
						Debug.LogError("Cannot find cat_rAttack effect");
					}
					if (self.mChar.isMine)
					{
						// Clears the mount's own layer bit plus the bits valued 2 and 4 from an
						// all-ones mask, so the ray ignores those layers.
						layerMask = ~((1 << self.gameObject.layer) + 2 + 4);
						hitInfo = default(RaycastHit);
						if (Physics.Raycast(firePoint, fireDirection, out hitInfo, 40f, layerMask))
						{
							// The impact is applied locally first and then sent to other clients
							// only when the Photon client is initialized.
							self.RPC_rAttack_cat_hit(hitInfo.point, self.transform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self.ActionEvent("RPC_rAttack_cat_hit", hitInfo.point, self.transform.forward, 0);
							}
							hitObject = hitInfo.collider.gameObject;
							if (hitObject)
							{
								// Deals 150% of atk truncated to int, e.g. atk 100 gives 150,
								// pushed along the mount's forward.
								self.mChar.hit(25, hitObject, (int)(1.5f * self.mChar.atk), 3, 0, self.transform.forward);
							}
						}
					}
					return Yield(5, new WaitForSeconds(0.2f));
				case 5:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "rAttack")
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.transform.position;
							self.mChar.oPosition = self.transform.position;
							self.mChar.nDirection = self.transform.forward;
						}
					}
					// Unlike the cat normal attack, the finished state is set even when the
					// character has already left "attack".
					YieldDefault(1);
					return false;
				default:
					targetPoint = position + direction;
					target = null;
					// A targetId of 0 means no target; the shot then uses the fallback point.
					if (targetId != 0)
					{
						object obj = PhotonClient.ActorNrList[targetId];
						if (!(obj is GameObject))
						{
							obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
						}
						target = (GameObject)obj;
					}
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "rAttack";
					self.mChar.addTimeOut("nAttack", 1.5f);
					self.transform.position = position;
					self.animation.CrossFade("rAttack", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					// Unlike the normal attack, the mount keeps moving forward at speed 9 during
					// the windup.
					self.mChar.moveSpeed = 9f;
					return Yield(2, new WaitForSeconds(0.4f));
				}
			}
		}
	}

	/// <summary>
	/// Chameleon normal attack: twists two spine bones toward the target, hides the second weapon
	/// while firing, then restores the pose.
	/// </summary>
	[Serializable]
	internal sealed class NAttackChameleonGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 position;

		internal UnityEngine.Vector3 direction;

		internal int targetId;

		internal ChampionMount self;

		public NAttackChameleonGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			self = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new ChameleonAttackEnumerator(position, direction, targetId, self);
		}

		[Serializable]
		internal sealed class ChameleonAttackEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject target;

			/// <summary>
			/// Either bone may be missing from the model; every use checks it before writing.
			/// </summary>
			internal Transform spine1;

			internal Transform spine2;

			internal float startTime;

			/// <summary>
			/// Angle in whole degrees between the flattened aim direction and forward, clamped to
			/// 0–120. It is negated for the fire calculation when the aim lies on the right.
			/// </summary>
			internal int aimAngle;

			/// <summary>
			/// Filled only once aiming ends, so ShowWeaponRenderers and Recover rely on Aim having
			/// reached that point first.
			/// </summary>
			internal UnityEngine.Component[] weaponRenderers;

			internal Renderer hiddenRenderer;

			internal UnityEngine.Vector3 firePoint;

			internal UnityEngine.Vector3 fireDirection;

			internal Renderer shownRenderer;

			internal int hideIndex;

			internal UnityEngine.Component[] hideList;

			internal int hideCount;

			internal int showIndex;

			internal UnityEngine.Component[] showList;

			internal int showCount;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal int targetId;

			internal ChampionMount self;

			public ChameleonAttackEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				self = self_;
			}

			/// <summary>
			/// States 2 and 4 repeat every frame via YieldDefault until their time window closes;
			/// state 3 resets startTime so Recover times its own 0.1 s.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					return Aim();
				case 3:
					// Renderers are already hidden at this point, so an interrupt must re-enable
					// them before ending.
					if (self.mChar.actionState != "attack")
					{
						ShowWeaponRenderers();
						return false;
					}
					self.animation.CrossFade("root", 0.1f);
					self.animation.wrapMode = WrapMode.Loop;
					startTime = Time.time;
					return Recover();
				case 4:
					if (self.mChar.actionState != "attack")
					{
						ShowWeaponRenderers();
						return false;
					}
					return Recover();
				default:
					// Unlike the ranged cat attack, the lookup here is made without checking
					// targetId against 0.
					object obj = PhotonClient.ActorNrList[targetId];
					if (!(obj is GameObject))
					{
						obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					target = (GameObject)obj;
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "nAttack";
					self.mChar.addTimeOut("nAttack", 0.6f);
					self.transform.position = position;
					// Rewind restarts the clip from frame 0 even if nAttack is still playing from
					// a previous shot.
					self.animation.Rewind();
					self.animation.Play("nAttack");
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.transform.forward;
					self.mChar.moveSpeed = 0f;
					spine1 = Math.findChildObject(self.gameObject.transform, "Spine1");
					spine2 = Math.findChildObject(self.gameObject.transform, "Spine2");
					startTime = Time.time;
					return Aim();
				}
			}

			private bool Aim()
			{
				// Aiming lasts 0.2 s from startTime. After that it hides the weapon, fires on the
				// owner and waits 0.2 s before recovery.
				if (!(Time.time < startTime + 0.2f))
				{
					weaponRenderers = self.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
					hideIndex = 0;
					hideList = weaponRenderers;
					hideCount = hideList.Length;
					for (; hideIndex < hideCount; hideIndex++)
					{
						hiddenRenderer = (Renderer)hideList[hideIndex];
						hiddenRenderer.enabled = false;
					}
					if (self.mChar.isMine && Game.mGameType > 4)
					{
						// Aim vectors shorter than 4 are stretched to length 4 along the same
						// direction, e.g. length 2 becomes 4.
						if (!(direction.magnitude >= 4f))
						{
							direction = 4f * direction.normalized;
						}
						if (!(Vector3.Angle(Math.vFlat(direction), self.transform.right) >= 90f))
						{
							aimAngle = -1 * aimAngle;
						}
						// Both the fire point and the fire direction use the same local offset (0,
						// 2.5, 2) and aimAngle with Math.rotateH. The direction subtracts that
						// offset from the aim vector.
						firePoint = self.transform.position + Math.rotateH(self.transform.TransformDirection(0f, 2.5f, 2f), aimAngle);
						fireDirection = direction - self.transform.TransformDirection(Math.rotateH(new Vector3(0f, 2.5f, 2f), aimAngle));
						// As with the cat ranged hit, the effect runs locally first, then is
						// broadcast if Photon is initialized.
						self.RPC_nAttack_chameleon_fire(firePoint, fireDirection, 0);
						if (PhotonClient.IsInitialized())
						{
							self.ActionEvent("RPC_nAttack_chameleon_fire", firePoint, fireDirection, 0);
						}
					}
					return Yield(3, new WaitForSeconds(0.2f));
				}
				// An interrupt during aiming needs no renderer restore, because the weapon is
				// hidden only after the 0.2 s window.
				if (self.mChar.actionState != "attack")
				{
					return false;
				}
				if (target)
				{
					direction = target.collider.bounds.center - self.transform.position;
				}
				// The target is re-read each frame, so the bones follow a moving target during the
				// 0.2 s aim.
				aimAngle = (int)Mathf.Clamp(Vector3.Angle(Math.vFlat(direction), self.transform.forward), 0f, 120f);
				// Taken when the flattened direction is within 90° of the mount's left (-right).
				// Otherwise the mirrored pose below is used.
				if (!(Vector3.Angle(Math.vFlat(direction), -self.transform.right) >= 90f))
				{
					if (spine1)
					{
						// The blend factor is 5 × elapsed time, reaching 1 at 0.2 s. With aimAngle
						// 60 the end pose is spine1 y = 330 and spine2 x = 30.
						spine1.localEulerAngles = Vector3.Slerp(new Vector3(2.5f, 357f, 272f), new Vector3(0f, 360f - 0.5f * (float)aimAngle, 270f), 5f * (Time.time - startTime));
					}
					if (spine2)
					{
						spine2.localEulerAngles = Vector3.Slerp(new Vector3(2.15f, 2.8f, 9.71f), new Vector3(0.5f * (float)aimAngle, 0f, 0f), 5f * (Time.time - startTime));
					}
				}
				else
				{
					if (spine1)
					{
						spine1.localEulerAngles = Vector3.Slerp(new Vector3(2.5f, -3f, 272f), new Vector3(0f, 0.5f * (float)aimAngle, 270f), 5f * (Time.time - startTime));
					}
					if (spine2)
					{
						spine2.localEulerAngles = Vector3.Slerp(new Vector3(362.15f, 2.8f, 9.71f), new Vector3(360f - 0.5f * (float)aimAngle, 0f, 0f), 5f * (Time.time - startTime));
					}
				}
				return YieldDefault(2);
			}

			private bool Recover()
			{
				// For 0.1 s the bones blend back to the rest pose, with the factor growing from 0
				// to 0.5.
				if (Time.time < startTime + 0.1f)
				{
					if (spine1)
					{
						// localEulerAngles reports 0–360, so the target's y is chosen near the
						// current value. For example, y = 340 blends toward 357 rather than −3.
						if (!(spine1.localEulerAngles.y >= 180f))
						{
							spine1.localEulerAngles = Vector3.Slerp(spine1.localEulerAngles, new Vector3(2.5f, -3f, 272f), 5f * (Time.time - startTime));
						}
						else
						{
							spine1.localEulerAngles = Vector3.Slerp(spine1.localEulerAngles, new Vector3(2.5f, 357f, 272f), 5f * (Time.time - startTime));
						}
					}
					if (spine2)
					{
						if (!(spine2.localEulerAngles.x >= 180f))
						{
							spine2.localEulerAngles = Vector3.Slerp(spine2.localEulerAngles, new Vector3(2.15f, 2.8f, 9.7f), 5f * (Time.time - startTime));
						}
						else
						{
							spine2.localEulerAngles = Vector3.Slerp(spine2.localEulerAngles, new Vector3(362.15f, 2.8f, 9.71f), 5f * (Time.time - startTime));
						}
					}
					return YieldDefault(4);
				}
				// The weapon stays hidden while the character has an "invisible" status.
				if (self.mChar.getStatus("invisible") == null)
				{
					showIndex = 0;
					showList = weaponRenderers;
					showCount = showList.Length;
					for (; showIndex < showCount; showIndex++)
					{
						shownRenderer = (Renderer)showList[showIndex];
						shownRenderer.enabled = true;
					}
				}
				if (self.mChar.actionState == "attack" && self.mChar.myCommand == "nAttack")
				{
					self.mChar.actionState = "standby";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "none";
					if (!self.mChar.isMine)
					{
						self.mChar.nPosition = self.transform.position;
						self.mChar.oPosition = self.transform.position;
						self.mChar.nDirection = self.transform.forward;
					}
				}
				YieldDefault(1);
				return false;
			}

			/// <summary>
			/// Re-enables the hidden weapon renderers on interrupt, with the same invisibility
			/// check as Recover.
			/// </summary>
			private void ShowWeaponRenderers()
			{
				if (self.mChar.getStatus("invisible") == null)
				{
					for (int i = 0; i < weaponRenderers.Length; i++)
					{
						((Renderer)weaponRenderers[i]).enabled = true;
					}
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class RAttackChameleonGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The constructor stores mPos, tDir, tID and self_ in these four fields, in that order.
		/// </summary>
		internal UnityEngine.Vector3 aktv;

		internal UnityEngine.Vector3 aktw;

		internal int aktx;

		internal ChampionMount akty;

		public RAttackChameleonGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
		{
			aktv = mPos;
			aktw = tDir;
			aktx = tID;
			akty = self_;
		}

		public override IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new RAttackChameleonEnumerator(aktv, aktw, aktx, akty);
		}

		[Serializable]
		internal sealed partial class RAttackChameleonEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GameObject aktz;

			internal Transform akua;

			internal Transform akub;

			internal float akuc;

			internal int akud;

			internal UnityEngine.Component[] akue;

			internal Renderer akuf;

			internal UnityEngine.Vector3 akug;

			internal UnityEngine.Vector3 akuh;

			internal int akui;

			internal RaycastHit[] akuj;

			internal int akuk;

			internal GameObject akul;

			internal Renderer akum;

			internal int akun;

			internal UnityEngine.Component[] akuo;

			internal int akup;

			internal int akuq;

			internal UnityEngine.Component[] akur;

			internal int akus;

			internal UnityEngine.Vector3 akut;

			internal UnityEngine.Vector3 akuu;

			internal int akuv;

			internal ChampionMount akuw;

			public RAttackChameleonEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, ChampionMount self_)
			{
				akut = mPos;
				akuu = tDir;
				akuv = tID;
				akuw = self_;
			}

			/// <summary>
			/// Created on the first MoveNext and reused for every later step.
			/// </summary>
			private System.Collections.IEnumerator body;

			public override bool MoveNext()
			{
				if (body == null) body = akuw.Chameleon_mount(akut, akuu, akuv);
				// Each step advances the inner routine and passes its current value on only if it
				// is a WaitForSeconds, otherwise null. Enumeration ends when the inner routine
				// ends.
				return body.MoveNext() && Yield(2, body.Current as UnityEngine.WaitForSeconds);
			}
		}
	}
}
