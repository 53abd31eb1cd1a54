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
					// aagc indexes the actor list; the entry may be a boxed or duck-typed value,
					// so it is coerced to GameObject through the Boo runtime before the cast.
					object obj = PhotonClient.ActorNrList[aagc];
					if (!(obj is GameObject))
					{
						obj = RuntimeServices.Coerce(obj, typeof(GameObject));
					}
					aafi = (GameObject)obj;
					aage.mChar.actionState = "attack";
					aage.mChar.actionTime = Time.time;
					aage.mChar.myCommand = "medicalShot";
					aage.mTransform.position = aaga;
					// vFlat keeps the hero facing along the ground plane, so a target above or
					// below does not tilt the body.
					aage.mTransform.LookAt(aaga + Math.vFlat(aagb));
					aage.animation.Rewind();
					aage.animation.wrapMode = WrapMode.Once;
					aage.mChar.vMovement = aage.mTransform.forward;
					aage.mChar.moveSpeed = 0f;
					// Under rapidTrance the shot uses the quick "gilShot" animation, and no self
					// timeout or voice is added here; the voice for the chosen buff still plays
					// from FireShot.
					if (aage.mChar.getStatus("rapidTrance") != null)
					{
						aage.PlayAnimation("gilShot", 0.2f);
					}
					else
					{
						// aagd selects the buff: 1 immune, 2 boost, 3 heat, 4 life. Any other
						// value adds no timeout but still plays the animation and fires.
						aafj = aagd;
						if (aafj == 1)
						{
							aage.mChar.addTimeOut("immuneShot", aage.mChar.agiAdjust(30f));
						}
						else if (aafj == 2)
						{
							aage.mChar.addTimeOut("boostShot", aage.mChar.agiAdjust(30f));
						}
						else if (aafj == 3)
						{
							aage.mChar.addTimeOut("heatShot", aage.mChar.agiAdjust(30f));
						}
						else if (aafj == 4)
						{
							aage.mChar.addTimeOut("lifeShot", aage.mChar.agiAdjust(30f));
						}
						aage.PlayAnimation("medicalShot", 0.2f);
						// Voices play only when the "pvoice" preference is on (default 1) and the
						// hero is local or on the local team in game types above 4.
						// Random.Range(0, 2) returns 0 or 1, so each of the two clips plays about
						// half the time. Remote heroes play at 0.75 volume.
						if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (aage.mChar.isMine || Game.mGameType > 4 && Game.mTeam == aage.mChar.mOriginalLayer - 7) && UnityEngine.Random.Range(0, 2) == 0)
						{
							// Each clip is loaded on first use and cached on the hero, so later
							// casts skip Resources.Load. A missing asset is logged and the skill
							// carries on.
							if (aage.audioClip_26 == null)
							{
								aage.audioClip_26 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/medicalShot1", typeof(AudioClip));
							}
							if (aage.audioClip_26 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_26, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find medicalShot1 voice");
							}
						}
						else if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (aage.mChar.isMine || Game.mGameType > 4 && Game.mTeam == aage.mChar.mOriginalLayer - 7))
						{
							if (aage.audioClip_27 == null)
							{
								aage.audioClip_27 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/medicalShot2", typeof(AudioClip));
							}
							if (aage.audioClip_27 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_27, (!aage.mChar.isMine) ? 0.75f : 1f);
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
					if (aage.mChar.actionState != "attack" || aage.mChar.myCommand != "medicalShot")
					{
						return false;
					}
					if (aage.gameObject_38 == null)
					{
						aage.gameObject_38 = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/medicalShot_ring");
					}
					if (aage.gameObject_38 != null)
					{
						aage.mChar.createEffect(aage.gameObject_38, aage.mTransform.position, aage.mTransform.rotation);
					}
					else
					{
						UnityEngine.Debug.LogError("Cannot find medicalShot ring effect");
					}
					if (aage.mChar.getStatus("rapidTrance") != null)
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
					if (aage.mChar.actionState != "attack" || aage.mChar.myCommand != "medicalShot")
					{
						return false;
					}
					aage.mChar.moveSpeed = 0f;
					return Yield(6, new WaitForSeconds(0.1f));
				case 6:
					if (aage.mChar.actionState == "attack" && aage.mChar.myCommand == "medicalShot")
					{
						aage.mChar.moveSpeed = 0f;
						aage.mChar.actionState = "standby";
						aage.mChar.actionTime = Time.time;
						aage.mChar.myCommand = "none";
						// Remote copies snap their network-interpolation targets to the current
						// pose so they do not slide back toward stale positions.
						if (!aage.mChar.isMine)
						{
							aage.mChar.nPosition = aage.mTransform.position;
							aage.mChar.oPosition = aage.mTransform.position;
							aage.mChar.nDirection = aage.mTransform.forward;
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
			/// If the target object is gone, the last direction in aagb is kept.
			/// </summary>
			private bool AimAtTarget()
			{
				// actionTime was set at cast time, so the whole aim window ends 1.4 s after the
				// cast, not 1.4 s after aiming began.
				if (aage.mChar.actionState == "attack" && Time.time < aage.mChar.actionTime + 1.4f)
				{
					if (aafi != null)
					{
						aagb = (aafi.transform.position - aage.mTransform.position).normalized;
						aage.mTransform.LookAt(aage.mTransform.position + Math.vFlat(aagb));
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
				if (aage.mChar.actionState != "attack" || aage.mChar.myCommand != "medicalShot")
				{
					return false;
				}
				// moveSpeed -1 here, while 0 is set before and after the shot.
				aage.mChar.moveSpeed = -1f;
				// The shot starts 1 unit above the cast position. Its direction is aimed 1 unit
				// lower to match, so with no target it runs parallel to aagb.
				aafk = aaga + Vector3.up;
				aafl = aagb - Vector3.up;
				if (aafi != null)
				{
					// With a live target the ray is aimed from the raised muzzle at the centre of
					// the target's collider bounds.
					aafl = aafi.collider.bounds.center - aaga - Vector3.up;
				}
				aafm = Quaternion.FromToRotation(Vector3.forward, aafl);
				if (aage.gameObject_39 == null)
				{
					aage.gameObject_39 = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/medicalShot_fire");
				}
				if (aage.gameObject_39 != null)
				{
					aage.mChar.createEffect(aage.gameObject_39, aafk, aafm);
				}
				else
				{
					UnityEngine.Debug.LogError("Cannot find medicalShot fire effect");
				}
				// The buff voice is gated only by team in game types above 4, not by isMine.
				if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == aage.mChar.mOriginalLayer - 7)
				{
					aafn = aagd;
					if (aafn == 1)
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (aage.audioClip_28 == null)
							{
								aage.audioClip_28 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/immuneShot1", typeof(AudioClip));
							}
							if (aage.audioClip_28 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_28, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find immuneShot1 voice");
							}
						}
						else
						{
							if (aage.audioClip_29 == null)
							{
								aage.audioClip_29 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/immuneShot2", typeof(AudioClip));
							}
							if (aage.audioClip_29 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_29, (!aage.mChar.isMine) ? 0.75f : 1f);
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
							if (aage.audioClip_30 == null)
							{
								aage.audioClip_30 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/boostShot1", typeof(AudioClip));
							}
							if (aage.audioClip_30 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_30, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find boostShot1 voice");
							}
						}
						else
						{
							if (aage.audioClip_31 == null)
							{
								aage.audioClip_31 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/boostShot2", typeof(AudioClip));
							}
							if (aage.audioClip_31 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_31, (!aage.mChar.isMine) ? 0.75f : 1f);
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
							if (aage.audioClip_32 == null)
							{
								aage.audioClip_32 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/heatShot1", typeof(AudioClip));
							}
							if (aage.audioClip_32 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_32, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find heatShot1 voice");
							}
						}
						else
						{
							if (aage.audioClip_33 == null)
							{
								aage.audioClip_33 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/heatShot2", typeof(AudioClip));
							}
							if (aage.audioClip_33 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_33, (!aage.mChar.isMine) ? 0.75f : 1f);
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
							if (aage.audioClip_34 == null)
							{
								aage.audioClip_34 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/lifeShot1", typeof(AudioClip));
							}
							if (aage.audioClip_34 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_34, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find lifeShot1 voice");
							}
						}
						else
						{
							if (aage.audioClip_35 == null)
							{
								aage.audioClip_35 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/lifeShot2", typeof(AudioClip));
							}
							if (aage.audioClip_35 != null)
							{
								aage.audio.PlayOneShot(aage.audioClip_35, (!aage.mChar.isMine) ? 0.75f : 1f);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find lifeShot2 voice");
							}
						}
					}
				}
				if (aage.mChar.isMine)
				{
					aafo = -7;
					aafp = default(RaycastHit);
					// Range grows with normal attack level: level 0 gives 16 units and level 2
					// gives 26. The mask -7 has every bit set except bit 1 and bit 2, so layers 1
					// and 2 are ignored.
					aafq = 16 + 5 * aage.getNormalAttackLv();
					if (Physics.Raycast(aafk, aafl, out aafp, aafq, aafo))
					{
						aafr = aafp.collider.gameObject;
						aafs = (CharacterControl)aafr.GetComponent(typeof(CharacterControl));
						// A hit on a character on the caster's own layer counts as an ally and is
						// buffed. Anything else takes the normal attack hit.
						if (aafs != null && aafr.layer == aage.gameObject.layer)
						{
							if (aafs != null)
							{
								// aaft caps the buff level at 1 plus the medical enhancement
								// level.
								aaft = 1 + aage.getMedicalEnhancementLv();
								aafu = aagd;
								if (aafu == 1)
								{
									// The hit effect runs locally first, then is broadcast with
									// ActionEvent only when Photon is initialised, so offline play
									// still shows it.
									aage.RPC_immuneShot_hit(aafp.point, aage.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										aage.ActionEvent("RPC_immuneShot_hit", aafp.point, aage.mTransform.forward, 0);
									}
									aafv = aafs.getStatusLv("immunity");
									// Each repeat shot raises the target's current level by one up
									// to the cap. For example, with a cap of 3, a target at level
									// 3 stays at 3 and a target at 1 goes to 2.
									aafv = ((aafv >= aaft) ? aaft : (aafv + 1));
									aafs.RPC_AddStatus("remedy", 1, 1, 0, aage.mChar.ActorNr);
									// Duration scales with the cap through chaAdjust. With cap 2,
									// immunity gets a base of 15 + 10 = 25.
									aafs.RPC_AddStatus("immunity", aafv, aage.mChar.chaAdjust(15 + aaft * 5), 0, aage.mChar.ActorNr);
								}
								else if (aafu == 2)
								{
									aage.RPC_boostShot_hit(aafp.point, aage.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										aage.ActionEvent("RPC_boostShot_hit", aafp.point, aage.mTransform.forward, 0);
									}
									aafw = aafs.getStatusLv("boost");
									aafw = ((aafw >= aaft) ? aaft : (aafw + 1));
									aafs.RPC_AddStatus("boost", aafw, aage.mChar.chaAdjust(30 + aaft * 5), 0, aage.mChar.ActorNr);
									// Boost also applies an immediate effect of 100 per level, so
									// level 2 gives 200.
									aafs.RPC_AddHeal(251, 100 * aafw, 0, 0, 0, 0, aage.mChar.ActorNr);
								}
								else if (aafu == 3)
								{
									aage.RPC_heatShot_hit(aafp.point, aage.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										aage.ActionEvent("RPC_heatShot_hit", aafp.point, aage.mTransform.forward, 0);
									}
									aafx = aafs.getStatusLv("heat");
									aafx = ((aafx >= aaft) ? aaft : (aafx + 1));
									aafs.RPC_AddStatus("heat", aafx, aage.mChar.chaAdjust(30 + aaft * 5), 0, aage.mChar.ActorNr);
									// Heat passes 10 per level in the fourth argument of
									// RPC_AddHeal.
									aafs.RPC_AddHeal(251, 0, 0, 10 * aafx, 0, 0, aage.mChar.ActorNr);
								}
								else if (aafu == 4)
								{
									aage.RPC_lifeShot_hit(aafp.point, aage.mTransform.forward, 0);
									if (PhotonClient.IsInitialized())
									{
										aage.ActionEvent("RPC_lifeShot_hit", aafp.point, aage.mTransform.forward, 0);
									}
									aafy = aafs.getStatusLv("autoLife");
									aafy = ((aafy >= aaft) ? aaft : (aafy + 1));
									aafs.RPC_AddStatus("autoLife", aafy, aage.mChar.chaAdjust(60 + aaft * 5), 0, aage.mChar.ActorNr);
								}
								// The motion blur is shown only on the local player's own camera.
								if (aage.gameObject == Game.mPlayer)
								{
									aafz = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
									aafz.AddMotionBlur(4f, 3f, 3f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.2f, 0f, 0.3f));
								}
							}
							// SP is gained on any ally hit, even when aagd matches none of the
							// four buffs.
							aage.mChar.sp = aage.mChar.sp + 1;
						}
						else
						{
							aage.RPC_nAttack_hit(aafp.point, aage.mTransform.forward, 0);
							if (PhotonClient.IsInitialized())
							{
								aage.ActionEvent("RPC_nAttack_hit", aafp.point, aage.mTransform.forward, 0);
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
			internal GameObject aafi;
			internal int aafj;
			internal Vector3 aafk;
			internal Vector3 aafl;
			internal Quaternion aafm;
			internal int aafn;
			internal int aafo;
			internal RaycastHit aafp;
			internal int aafq;
			internal GameObject aafr;
			internal CharacterControl aafs;
			internal int aaft;
			internal int aafu;
			internal int aafv;
			internal int aafw;
			internal int aafx;
			internal int aafy;
			internal CameraEffect aafz;
			internal Vector3 aaga;
			internal Vector3 aagb;
			internal int aagc;
			internal int aagd;
			internal Rabbit aage;

			public MedicalShotEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Rabbit self_)
			{
				aaga = mPos;
				aagb = tDir;
				aagc = tID;
				aagd = sLv;
				aage = self_;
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
						if (self.audioClip_36 == null)
						{
							self.audioClip_36 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/rapidTrance1", typeof(AudioClip));
						}
						if (self.audioClip_36 != null)
						{
							self.audio.PlayOneShot(self.audioClip_36, (!self.mChar.isMine) ? 0.75f : 1f);
						}
						else
						{
							UnityEngine.Debug.LogError("Cannot find rapidTrance1 voice");
						}
					}
					else if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
					{
						if (self.audioClip_37 == null)
						{
							self.audioClip_37 = (AudioClip)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Voices/rapidTrance2", typeof(AudioClip));
						}
						if (self.audioClip_37 != null)
						{
							self.audio.PlayOneShot(self.audioClip_37, (!self.mChar.isMine) ? 0.75f : 1f);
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
					if (self.gameObject_45 == null)
					{
						self.gameObject_45 = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/rapidTrance_potion");
					}
					if (self.gameObject_45 != null)
					{
						potion = (GameObject)UnityEngine.Object.Instantiate(self.gameObject_45, Vector3.zero, Quaternion.identity);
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
					if (self.gameObject_44 == null)
					{
						self.gameObject_44 = (GameObject)Resources.Load(
"GameAssets/Characters/Heroes/Rabbit/Effects/rapidTrance_ring");
					}
					if (self.gameObject_44 != null)
					{
						self.mChar.createEffect(self.gameObject_44, self.mTransform.position, Quaternion.identity);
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
