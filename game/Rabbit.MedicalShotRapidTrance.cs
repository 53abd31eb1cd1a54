using Boo.Lang.Runtime;
using Boo.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Rabbit : MonoBehaviour
{
	public virtual IEnumerator RPC_medicalShot(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new MedicalShotGenerator(mPos, tDir, tID, sLv, this).GetEnumerator(); }

	internal sealed partial class MedicalShotGenerator : GenericGenerator<YieldInstruction>
	{
		internal sealed partial class MedicalShotEnumerator : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
		{
			/// <summary>
			/// Shared state machine for the medical shot: state 2 after the 0.3 s wind-up, 3 for
			/// the rapid-trance path, 4 while aiming, 5 after firing, 6 to end the action, and 1
			/// once finished. Every resumed state first checks that actionState is still "attack"
			/// and myCommand still "medicalShot", so any other action started meanwhile cancels the
			/// rest.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					// targetId indexes the actor list; the entry may be a boxed or duck-typed value,
					// so it is coerced to GameObject through the Boo runtime before the cast.
					object obj = PhotonClient.ActorNrList[targetId];
					if (!(obj is GameObject))
					{
						obj = RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					targetObject = (GameObject)obj;
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "medicalShot";
					self.mTransform.position = position;
					// vFlat keeps the hero facing along the ground plane, so a target above or
					// below does not tilt the body.
					self.mTransform.LookAt(position + Math.vFlat(direction));
					self.animation.Rewind();
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.mTransform.forward;
					self.mChar.moveSpeed = 0f;
					// Under rapidTrance the shot uses the quick "gilShot" animation, and no self
					// timeout or voice is added here; the voice for the chosen buff still plays
					// from FireShot.
					if (self.mChar.getStatus("rapidTrance") != null)
					{
						self.PlayAnimation("gilShot", 0.2f);
					}
					else
					{
						// skillLevel selects the buff: 1 immune, 2 boost, 3 heat, 4 life. Any other
						// value adds no timeout but still plays the animation and fires.
						aafj = skillLevel;
						if (aafj == 1)
						{
							self.mChar.addTimeOut("immuneShot", self.mChar.agiAdjust(30f));
						}
						else if (aafj == 2)
						{
							self.mChar.addTimeOut("boostShot", self.mChar.agiAdjust(30f));
						}
						else if (aafj == 3)
						{
							self.mChar.addTimeOut("heatShot", self.mChar.agiAdjust(30f));
						}
						else if (aafj == 4)
						{
							self.mChar.addTimeOut("lifeShot", self.mChar.agiAdjust(30f));
						}
						self.PlayAnimation("medicalShot", 0.2f);
						// Voices play only when the "pvoice" preference is on (default 1) and the
						// hero is local or on the local team in game types above 4.
						// Random.Range(0, 2) returns 0 or 1, so each of the two clips plays about
						// half the time. Remote heroes play at 0.75 volume.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) && UnityEngine.Random.Range(0, 2) == 0)
						{
							// Each clip is loaded on first use and cached on the hero, so later
							// casts skip Resources.Load. A missing asset is logged and the skill
							// carries on.
							if (self.medicalShot1Voice == null)
							{
								self.medicalShot1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/medicalShot1", typeof(AudioClip));
							}
							if (self.medicalShot1Voice != null)
							{
								self.audio.PlayOneShot(self.medicalShot1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find medicalShot1 voice");
							}
						}
						else if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
						{
							if (self.medicalShot2Voice == null)
							{
								self.medicalShot2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/medicalShot2", typeof(AudioClip));
							}
							if (self.medicalShot2Voice != null)
							{
								self.audio.PlayOneShot(self.medicalShot2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find medicalShot2 voice");
							}
						}
					}
					// Wind-up delay: the ring effect and the aim stage begin 0.3 s after the cast.
					return Yield(2, new WaitForSeconds(0.3f));
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "medicalShot")
					{
						return false;
					}
					if (self.medicalShotRingPrefab == null)
					{
						self.medicalShotRingPrefab = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/medicalShot_ring");
					}
					if (self.medicalShotRingPrefab != null)
					{
						self.mChar.createEffect(self.medicalShotRingPrefab, self.mTransform.position, self.mTransform.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find medicalShot ring effect");
					}
					if (self.mChar.getStatus("rapidTrance") != null)
					{
						// With rapidTrance the shot skips aiming and fires after a fixed 0.7 s.
						// Otherwise AimAtTarget tracks the target first.
						return Yield(3, new WaitForSeconds(0.7f));
					}
					return AimAtTarget();
				case 3:
					return FireShot();
				case 4:
					return AimAtTarget();
				case 5:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "medicalShot")
					{
						return false;
					}
					self.mChar.moveSpeed = 0f;
					return Yield(6, new WaitForSeconds(0.1f));
				case 6:
					if (self.mChar.actionState == "attack" && self.mChar.myCommand == "medicalShot")
					{
						self.mChar.moveSpeed = 0f;
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						// Remote copies snap their network-interpolation targets to the current
						// pose so they do not slide back toward stale positions.
						if (!self.mChar.isMine)
						{
							self.mChar.nPosition = self.mTransform.position;
							self.mChar.oPosition = self.mTransform.position;
							self.mChar.nDirection = self.mTransform.forward;
						}
					}
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}

			/// <summary>
			/// Re-aims at the target every physics step until 1.4 s after actionTime, then fires.
			/// If the target object is gone, the last direction in direction is kept.
			/// </summary>
			private bool AimAtTarget()
			{
				// actionTime was set at cast time, so the whole aim window ends 1.4 s after the
				// cast, not 1.4 s after aiming began.
				if (self.mChar.actionState == "attack" && Time.time < self.mChar.actionTime + 1.4f)
				{
					if (targetObject != null)
					{
						direction = (targetObject.transform.position - self.mTransform.position).normalized;
						self.mTransform.LookAt(self.mTransform.position + Math.vFlat(direction));
					}
					return Yield(4, new WaitForFixedUpdate());
				}
				return FireShot();
			}

			/// <summary>
			/// Spawns the muzzle effect and plays the buff voice on every client. Only the owner
			/// raycasts and applies hits, so each effect is applied once across the network.
			/// </summary>
			private bool FireShot()
			{
				if (self.mChar.actionState != "attack" || self.mChar.myCommand != "medicalShot")
				{
					return false;
				}
				// moveSpeed -1 here, while 0 is set before and after the shot.
				self.mChar.moveSpeed = -1f;
				// The shot starts 1 unit above the cast position. Its direction is aimed 1 unit
				// lower to match, so with no target it runs parallel to direction.
				shotPos = position + Vector3.up;
				shotDir = direction - Vector3.up;
				if (targetObject != null)
				{
					// With a live target the ray is aimed from the raised muzzle at the centre of
					// the target's collider bounds.
					shotDir = targetObject.collider.bounds.center - position - Vector3.up;
				}
				shotRot = Quaternion.FromToRotation(Vector3.forward, shotDir);
				if (self.medicalShotFirePrefab == null)
				{
					self.medicalShotFirePrefab = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/medicalShot_fire");
				}
				if (self.medicalShotFirePrefab != null)
				{
					self.mChar.createEffect(self.medicalShotFirePrefab, shotPos, shotRot);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find medicalShot fire effect");
				}
				// The buff voice is gated only by team in game types above 4, not by isMine.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7)
				{
					aafn = skillLevel;
					if (aafn == 1)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (self.immuneShot1Voice == null)
							{
								self.immuneShot1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/immuneShot1", typeof(AudioClip));
							}
							if (self.immuneShot1Voice != null)
							{
								self.audio.PlayOneShot(self.immuneShot1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find immuneShot1 voice");
							}
						}
						else
						{
							if (self.immuneShot2Voice == null)
							{
								self.immuneShot2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/immuneShot2", typeof(AudioClip));
							}
							if (self.immuneShot2Voice != null)
							{
								self.audio.PlayOneShot(self.immuneShot2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find immuneShot2 voice");
							}
						}
					}
					else if (aafn == 2)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (self.boostShot1Voice == null)
							{
								self.boostShot1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/boostShot1", typeof(AudioClip));
							}
							if (self.boostShot1Voice != null)
							{
								self.audio.PlayOneShot(self.boostShot1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find boostShot1 voice");
							}
						}
						else
						{
							if (self.boostShot2Voice == null)
							{
								self.boostShot2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/boostShot2", typeof(AudioClip));
							}
							if (self.boostShot2Voice != null)
							{
								self.audio.PlayOneShot(self.boostShot2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find boostShot2 voice");
							}
						}
					}
					else if (aafn == 3)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (self.heatShot1Voice == null)
							{
								self.heatShot1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/heatShot1", typeof(AudioClip));
							}
							if (self.heatShot1Voice != null)
							{
								self.audio.PlayOneShot(self.heatShot1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find heatShot1 voice");
							}
						}
						else
						{
							if (self.heatShot2Voice == null)
							{
								self.heatShot2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/heatShot2", typeof(AudioClip));
							}
							if (self.heatShot2Voice != null)
							{
								self.audio.PlayOneShot(self.heatShot2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find heatShot2 voice");
							}
						}
					}
					else if (aafn == 4)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (self.lifeShot1Voice == null)
							{
								self.lifeShot1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/lifeShot1", typeof(AudioClip));
							}
							if (self.lifeShot1Voice != null)
							{
								self.audio.PlayOneShot(self.lifeShot1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find lifeShot1 voice");
							}
						}
						else
						{
							if (self.lifeShot2Voice == null)
							{
								self.lifeShot2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/lifeShot2", typeof(AudioClip));
							}
							if (self.lifeShot2Voice != null)
							{
								self.audio.PlayOneShot(self.lifeShot2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find lifeShot2 voice");
							}
						}
					}
				}
				if (self.mChar.isMine)
				{
					layerMask = -7;
					hitInfo = default(RaycastHit);
					// Range grows with normal attack level: level 0 gives 16 units and level 2
					// gives 26. The mask -7 has every bit set except bit 1 and bit 2, so layers 1
					// and 2 are ignored.
					range = 16 + 5 * self.getNormalAttackLv();
					if (Physics.Raycast(shotPos, shotDir, out hitInfo, range, layerMask))
					{
						hitObj = hitInfo.collider.gameObject;
						hitChar = (CharacterControl)hitObj.GetComponent(typeof(CharacterControl));
						// A hit on a character on the caster's own layer counts as an ally and is
						// buffed. Anything else takes the normal attack hit.
						if (hitChar != null && hitObj.layer == self.gameObject.layer)
						{
							if (hitChar != null)
							{
								// buffCap caps the buff level at 1 plus the medical enhancement
								// level.
								buffCap = 1 + self.getMedicalEnhancementLv();
								aafu = skillLevel;
								if (aafu == 1)
								{
									// The hit effect runs locally first, then is broadcast with
									// ActionEvent only when Photon is initialised, so offline play
									// still shows it.
									self.RPC_immuneShot_hit(hitInfo.point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_immuneShot_hit", hitInfo.point, self.mTransform.forward, 0);
									}
									immunityLevel = hitChar.getStatusLv("immunity");
									// Each repeat shot raises the target's current level by one up
									// to the cap. For example, with a cap of 3, a target at level
									// 3 stays at 3 and a target at 1 goes to 2.
									immunityLevel = ((immunityLevel >= buffCap) ? buffCap : (immunityLevel + 1));
									hitChar.RPC_AddStatus("remedy", 1, 1, 0, self.mChar.ActorNr);
									// Duration scales with the cap through chaAdjust. With cap 2,
									// immunity gets a base of 15 + 10 = 25.
									hitChar.RPC_AddStatus("immunity", immunityLevel, self.mChar.chaAdjust(15 + buffCap * 5), 0, self.mChar.ActorNr);
								}
								else if (aafu == 2)
								{
									self.RPC_boostShot_hit(hitInfo.point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_boostShot_hit", hitInfo.point, self.mTransform.forward, 0);
									}
									boostLevel = hitChar.getStatusLv("boost");
									boostLevel = ((boostLevel >= buffCap) ? buffCap : (boostLevel + 1));
									hitChar.RPC_AddStatus("boost", boostLevel, self.mChar.chaAdjust(30 + buffCap * 5), 0, self.mChar.ActorNr);
									// Boost also applies an immediate effect of 100 per level, so
									// level 2 gives 200.
									hitChar.RPC_AddHeal(251, 100 * boostLevel, 0, 0, 0, 0, self.mChar.ActorNr);
								}
								else if (aafu == 3)
								{
									self.RPC_heatShot_hit(hitInfo.point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_heatShot_hit", hitInfo.point, self.mTransform.forward, 0);
									}
									heatLevel = hitChar.getStatusLv("heat");
									heatLevel = ((heatLevel >= buffCap) ? buffCap : (heatLevel + 1));
									hitChar.RPC_AddStatus("heat", heatLevel, self.mChar.chaAdjust(30 + buffCap * 5), 0, self.mChar.ActorNr);
									// Heat passes 10 per level in the fourth argument of
									// RPC_AddHeal.
									hitChar.RPC_AddHeal(251, 0, 0, 10 * heatLevel, 0, 0, self.mChar.ActorNr);
								}
								else if (aafu == 4)
								{
									self.RPC_lifeShot_hit(hitInfo.point, self.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										self.ActionEvent("RPC_lifeShot_hit", hitInfo.point, self.mTransform.forward, 0);
									}
									autoLifeLevel = hitChar.getStatusLv("autoLife");
									autoLifeLevel = ((autoLifeLevel >= buffCap) ? buffCap : (autoLifeLevel + 1));
									hitChar.RPC_AddStatus("autoLife", autoLifeLevel, self.mChar.chaAdjust(60 + buffCap * 5), 0, self.mChar.ActorNr);
								}
								// The motion blur is shown only on the local player's own camera.
								if (self.gameObject == Game.mPlayer)
								{
									cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
									cameraEffect.AddMotionBlur(4f, 3f, 3f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0f, 0.3f));
								}
							}
							// SP is gained on any ally hit, even when skillLevel matches none of the
							// four buffs.
							self.mChar.sp = self.mChar.sp + 1;
						}
						else
						{
							self.RPC_nAttack_hit(hitInfo.point, self.mTransform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								self.ActionEvent("RPC_nAttack_hit", hitInfo.point, self.mTransform.forward, 0);
							}
						}
					}
				}
				// A 0.2 s recovery follows; state 5 then holds movement at 0 for another 0.1 s
				// before state 6 returns to standby.
				return Yield(5, new WaitForSeconds(0.2f));
			}
		}
	}

	// The other half of MedicalShotGenerator, which no piece holds: the shot's place, direction, target and buff (1 immune, 2 boost, 3 heat,
	// 4 life) as doSkill starts it, and the steps' fields.
	internal sealed partial class MedicalShotGenerator
	{
		internal Vector3 position;
		internal Vector3 direction;
		internal int targetId;
		internal int skillLevel;
		internal Rabbit self;

		public MedicalShotGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<YieldInstruction> GetEnumerator()
		{
			return new MedicalShotEnumerator(position, direction, targetId, skillLevel, self);
		}

		internal sealed partial class MedicalShotEnumerator
		{
			internal GameObject targetObject;
			internal int aafj;
			internal Vector3 shotPos;
			internal Vector3 shotDir;
			internal Quaternion shotRot;
			internal int aafn;
			internal int layerMask;
			internal RaycastHit hitInfo;
			internal int range;
			internal GameObject hitObj;
			internal CharacterControl hitChar;
			internal int buffCap;
			internal int aafu;
			internal int immunityLevel;
			internal int boostLevel;
			internal int heatLevel;
			internal int autoLifeLevel;
			internal CameraEffect cameraEffect;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLevel;
			internal Rabbit self;

			public MedicalShotEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}
		}
	}

	public virtual IEnumerator RPC_rapidTrance(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return new RapidTranceGenerator(mPos, tDir, this).GetEnumerator(); }

	[Serializable]
	internal sealed class RapidTranceGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal Rabbit self;

		public RapidTranceGenerator(Vector3 mPos, Vector3 tDir, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new RapidTranceEnumerator(position, direction, self);
		}

		[Serializable]
		internal sealed class RapidTranceEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject potion;

			internal Transform hand;

			internal Vector3 position;

			internal Vector3 direction;

			internal Rabbit self;

			public RapidTranceEnumerator(Vector3 mPos, Vector3 tDir, Rabbit self_)
			{
				position = mPos;
				direction = tDir;
				self = self_;
			}

			/// <summary>
			/// The trance sequence is: cast and voice, a potion in the left hand after 0.3 s, a
			/// ring after another 0.6 s, the status after 0.2 s, and standby after 0.2 s. Each step
			/// stops if another command replaced "rapidTrance".
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					self.mChar.actionState = "attack";
					self.mChar.actionTime = Time.time;
					self.mChar.myCommand = "rapidTrance";
					// Timeout of agiAdjust(120) is set at cast time, before the status itself is
					// added in state 4.
					self.mChar.addTimeOut("rapidTrance", self.mChar.agiAdjust(120f));
					self.mTransform.position = position;
					self.mTransform.LookAt(position + Math.vFlat(direction));
					self.PlayAnimation("rapidTrance", 0.2f);
					self.animation.wrapMode = WrapMode.Once;
					self.mChar.vMovement = self.mTransform.forward;
					self.mChar.moveSpeed = 0f;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7) && UnityEngine.Random.Range(0, 2) == 0)
					{
						if (self.rapidTrance1Voice == null)
						{
							self.rapidTrance1Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/rapidTrance1", typeof(AudioClip));
						}
						if (self.rapidTrance1Voice != null)
						{
							self.audio.PlayOneShot(self.rapidTrance1Voice, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find rapidTrance1 voice");
						}
					}
					else if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
					{
						if (self.rapidTrance2Voice == null)
						{
							self.rapidTrance2Voice = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/rapidTrance2", typeof(AudioClip));
						}
						if (self.rapidTrance2Voice != null)
						{
							self.audio.PlayOneShot(self.rapidTrance2Voice, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find rapidTrance2 voice");
						}
					}
					return Yield(2, new WaitForSeconds(0.3f));
				case 2:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "rapidTrance")
					{
						return false;
					}
					if (self.rapidTrancePotionPrefab == null)
					{
						self.rapidTrancePotionPrefab = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/rapidTrance_potion");
					}
					if (self.rapidTrancePotionPrefab != null)
					{
						potion = (GameObject)UnityEngine.Object.Instantiate(self.rapidTrancePotionPrefab, Vector3.zero, Quaternion.identity);
						hand = Math.findChildObject(self.gameObject.transform, "mountHand_L");
						// The potion is parented to the "mountHand_L" bone and zeroed locally, so
						// it follows the hand animation.
						potion.transform.parent = hand;
						potion.transform.localPosition = Vector3.zero;
						potion.transform.localRotation = Quaternion.identity;
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find rapidTrance_potion Effect");
					}
					return Yield(3, new WaitForSeconds(0.6f));
				case 3:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "rapidTrance")
					{
						return false;
					}
					if (self.rapidTranceRingPrefab == null)
					{
						self.rapidTranceRingPrefab = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/rapidTrance_ring");
					}
					if (self.rapidTranceRingPrefab != null)
					{
						self.mChar.createEffect(self.rapidTranceRingPrefab, self.mTransform.position, Quaternion.identity);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find rapidTrance_ring effect");
					}
					return Yield(4, new WaitForSeconds(0.2f));
				case 4:
					if (self.mChar.actionState != "attack" || self.mChar.myCommand != "rapidTrance")
					{
						return false;
					}
					if (self.mChar.isMine)
					{
						// Only the owner adds the status, through the RPC, so other clients are
						// not applying it a second time.
						self.mChar.RPC_AddStatus("rapidTrance", 1, self.mChar.chaAdjust(12), 0, self.mChar.ActorNr);
					}
					return Yield(5, new WaitForSeconds(0.2f));
				case 5:
					// Standby is restored only if the trance was not interrupted. An interrupted
					// action is left to whatever replaced it.
					if (!(self.mChar.actionState != "attack") && !(self.mChar.myCommand != "rapidTrance"))
					{
						self.mChar.actionState = "standby";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "none";
						self.mChar.nPosition = self.mTransform.position;
						YieldDefault(1);
					}
					return false;
				case 1:
					return false;
				}
			}
		}
	}

#if false // half of a compiled coroutine class (its fields and MoveNext are in no file) that nothing starts
	[Serializable]
	internal sealed partial class bvn : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 direction;

		internal int targetId;

		internal int skillLevel;

		internal Rabbit self;

		public bvn(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
		{
			position = mPos;
			direction = tDir;
			targetId = tID;
			skillLevel = sLv;
			self = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new bvo(position, direction, targetId, skillLevel, self);
		}

		[Serializable]
		internal sealed partial class bvo : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal GameObject aags;

			internal CameraEffect aagt;

			internal Vector3 aagu;

			internal Vector3 aagv;

			internal Quaternion aagw;

			internal int aagx;

			internal RaycastHit[] aagy;

			internal RaycastHit aagz;

			internal GameObject aaha;

			internal CharacterControl aahb;

			internal int aahc;

			internal int aahd;

			internal RaycastHit[] aahe;

			internal int aahf;

			internal Vector3 aahg;

			internal Vector3 aahh;

			internal int aahi;

			internal int aahj;

			internal Rabbit aahk;

			public bvo(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
			{
				aahg = mPos;
				aahh = tDir;
				aahi = tID;
				aahj = sLv;
				aahk = self_;
			}
		}
	}
#endif
}
