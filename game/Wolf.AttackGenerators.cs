using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using static TTOEffects;
using UnityEngine;
using UnityScript.Lang;
public partial class Wolf : MonoBehaviour
{
	internal sealed partial class NAttack4Generator : GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class NAttack4Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					break;
				default:
					adgv.mChar.actionState = "attack";
					adgv.mChar.myCommand = "nAttack4";
					// The wait is measured from actionTime, not from now. If actionTime is 1 s in
					// the past, the step starts 0.97 s later. If the sum is zero or negative,
					// WaitForSeconds ends on the next frame.
					if (Yield(2, new WaitForSeconds(adgv.mChar.actionTime - Time.time + 1.97f)))
					{
						return true;
					}
					break;
				case 2:
					// Each step after a wait checks actionState first. Any other action that takes
					// over during the pause ends the combo there, and standby is not restored.
					if (adgv.mChar.actionState != "attack")
					{
						break;
					}
					if (adgv.mChar.hasSkill(401))
					{
						// With skill 401 the wolf turns toward adgu before swinging. Without it
						// the facing is kept as it was.
						adgv.mTransform.LookAt(adgv.mTransform.position + adgu);
					}
					adgv.PlayAnimation("nAttack4", 0.2f);
					adgv.GetComponent<Animation>().wrapMode = WrapMode.Once;
					adgv.mChar.vMovement = adgv.mTransform.forward;
					adgv.mChar.moveSpeed = 0f;
					adgv.mChar.addTimeOut("nAttack", 1.5f);
					// The voice is played for the owner, or in game types above 4 for characters
					// matching the local team value. Remote voices play at 75% volume.
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (adgv.mChar.isMine || ((Game.mGameType > 4 && Game.mTeam == adgv.mChar.mOriginalLayer - 7) ? true : false)))
					{
						if (!adgv.nAttack4Voice)
						{
							adgv.nAttack4Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack4", typeof(AudioClip));
						}
						if ((bool)adgv.nAttack4Voice)
						{
							adgv.GetComponent<AudioSource>().PlayOneShot(adgv.nAttack4Voice, adgv.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find nAttack4 voice");
						}
					}
					if (Yield(3, new WaitForSeconds(0.16f)))
					{
						return true;
					}
					break;
				case 3:
					if (adgv.mChar.actionState != "attack")
					{
						break;
					}
					adgv.mChar.moveSpeed = 4f;
					// Swing sounds are played only for the local player's own object.
					if (adgv.gameObject == Game.mPlayer)
					{
						if (!adgv.nAttack1Sound)
						{
							adgv.nAttack1Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack1");
						}
						if ((bool)adgv.nAttack1Sound)
						{
							adgv.GetComponent<AudioSource>().PlayOneShot(adgv.nAttack1Sound, 0.5f);
						}
						else
						{
							Debug.LogError("Cannot find nAttack1_Fx Sound");
						}
					}
					if (Yield(4, new WaitForSeconds(0.14f)))
					{
						return true;
					}
					break;
				case 4:
					if (adgv.mChar.actionState != "attack")
					{
						break;
					}
					adgh = adgv.getFeralInstinctLv();
					adgi = adgv.getDarkEdgeLv();
					adgj = adgv.mChar.getStatusLv("darkEdge");
					// The effect prefab is loaded once and cached on the wolf. Later swings reuse
					// it, and a failed load is retried on the next swing.
					if (adgj > 0)
					{
						if (!adgv.darkEdge1Effect)
						{
							adgv.darkEdge1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge1", typeof(GameObject));
						}
						if ((bool)adgv.darkEdge1Effect)
						{
							UnityEngine.Object.Instantiate(adgv.darkEdge1Effect, adgv.mTransform.position + adgv.mTransform.TransformDirection(0f, 1f, 1f), adgv.mTransform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find darkEdge1 effect");
						}
					}
					// The mask clears the bit of this object's own layer so the wolf never lands
					// in its own hit box. The subtraction only removes that bit if the layer's bit
					// is already set in the constant.
					adgk = 130816 - (1 << adgv.gameObject.layer);
					adgl = null;
					adgm = null;
					// The base hit is 40% of atk plus 4% per feral instinct level, before crit. At
					// atk 200 and level 3 that is (int)(0.52 * 200) = 104.
					adgn = adgv.getCritPlus((int)((0.4f + 0.04f * (float)adgh) * (float)adgv.mChar.atk));
					adgo = default(Vector3);
					adgp = false;
					// Targets are searched and damage is sent only by the owning client. Other
					// clients play the animation, sound and effects only.
					if (adgv.mChar.isMine)
					{
						if (adgv.mChar.weapon == "w_wlf59")
						{
							adgl = Damage.FindRecTarget(adgv.mTransform.position - adgv.mTransform.forward, adgv.mTransform.forward, 2f, 2f, 8f, 4f, adgk);
							// With this weapon the box is fixed in size, ignores rangeMod, and
							// reaches 8 deep. The damage is cut to 75%, rounded down, so 104
							// becomes 78.
							adgn = Mathf.FloorToInt(0.75f * (float)adgn);
						}
						else
						{
							// The box is scaled by rangeMod, including the backward offset of its
							// origin. At rangeMod 1 it is 2, 2, 3, 4.
							adgl = Damage.FindRecTarget(adgv.mTransform.position - adgv.mChar.rangeMod * adgv.mTransform.forward, adgv.mTransform.forward, 2f * adgv.mChar.rangeMod, 2f * adgv.mChar.rangeMod, 3f * adgv.mChar.rangeMod, 4f * adgv.mChar.rangeMod, adgk);
						}
						adgr = UnityRuntimeServices.GetEnumerator(adgl);
						while (adgr.MoveNext())
						{
							adgq = (GameObject)RuntimeServices.Coerce(adgr.Current, typeof(GameObject));
							adgm = (CharacterControl)adgq.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(adgr, adgq);
							// A darkEdge status level of zero or less takes the normal hit path.
							// Only then do onNormalAttackHit, the feral instinct roll and the hit
							// flag run. A positive level skips them all and applies effect damage.
							if (adgj <= 0)
							{
								if (adgv.mChar.hit(4, adgq, adgn, 1, 0, 0.5f * adgv.mTransform.forward) != 0)
								{
									adgo = Math.vFlat(adgq.collider.bounds.center) + new Vector3(0f, adgv.mTransform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(adgr, adgq);
									adgv.RPC_nAttack_hit(adgo, adgv.mTransform.forward, 0);
									adgv.ActionEvent("RPC_nAttack_hit", adgo, adgv.mTransform.forward, 0);
									adgv.StartCoroutine_Auto(adgv.onNormalAttackHit(adgq));
									UnityRuntimeServices.Update(adgr, adgq);
									adgp = true;
								}
							}
							else if ((bool)adgm)
							{
								// The dark edge damage adds a random bonus from 0 up to one less
								// than ceil(20% of lck). With lck 10 the bonus is 0 or 1. With lck
								// 0 the range is 0 to 0, so the bonus is always 0.
								adgm.RPC_AddEffectDamage(364, adgn + UnityEngine.Random.Range(0, Mathf.CeilToInt(0.2f * (float)adgv.mChar.lck)), 0, 0, Vector3.zero, adgv.mChar.ActorNr);
								// In this first strike each dark edge target adds 2 sp, one before
								// and one after the hit event. The second strike adds only one.
								adgv.mChar.sp++;
								adgo = Math.vFlat(adgq.collider.bounds.center) + new Vector3(0f, adgv.mTransform.position.y + 1f, 0f);
								UnityRuntimeServices.Update(adgr, adgq);
								adgv.RPC_darkEdge_hit(adgo, adgv.mTransform.forward, 0);
								adgv.ActionEvent("RPC_darkEdge_hit", adgo, adgv.mTransform.forward, 0);
								adgv.mChar.sp++;
							}
						}
						// The feral instinct roll happens once per strike, not once per target. It
						// needs at least one normal hit to land. A proc gives the level in sp,
						// otherwise 1 sp.
						if (adgp)
						{
							// The chance is level * 4 percent, passed through lckAdjust, tested
							// against a roll from 0 to 99.
							if (adgh > 0 && UnityEngine.Random.Range(0, 100) < adgv.mChar.lckAdjust(adgh * 4))
							{
								UnityEngine.Camera.main.SendMessage("newGameMessage", "FeralInstinct");
								adgv.mChar.sp += adgh;
							}
							else
							{
								adgv.mChar.sp++;
							}
						}
					}
					if (Yield(5, new WaitForSeconds(0.3f)))
					{
						return true;
					}
					break;
				case 5:
					if (adgv.mChar.actionState != "attack")
					{
						break;
					}
					if (adgv.gameObject == Game.mPlayer)
					{
						if (!adgv.nAttack3Sound)
						{
							adgv.nAttack3Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack3", typeof(AudioClip));
						}
						if ((bool)adgv.nAttack3Sound)
						{
							adgv.GetComponent<AudioSource>().PlayOneShot(adgv.nAttack3Sound, 0.5f);
						}
						else
						{
							Debug.LogError("Cannot find nAttack3_Fx Sound");
						}
					}
					if (Yield(6, new WaitForSeconds(0.2f)))
					{
						return true;
					}
					break;
				case 6:
					if (adgv.mChar.actionState != "attack")
					{
						break;
					}
					adgv.mChar.moveSpeed = 0f;
					if (adgj > 0)
					{
						if (!adgv.darkEdge2Effect)
						{
							adgv.darkEdge2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge2", typeof(GameObject));
						}
						if ((bool)adgv.darkEdge2Effect)
						{
							UnityEngine.Object.Instantiate(adgv.darkEdge2Effect, adgv.mTransform.position + adgv.mTransform.TransformDirection(0f, 1f, 1f), adgv.mTransform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find darkEdge2 effect");
						}
					}
					if (adgv.mChar.isMine)
					{
						// The second strike is stronger: 60% of atk plus 6% per feral instinct
						// level. The mask adgk is reused from the previous step.
						adgn = adgv.getCritPlus((int)((0.6f + 0.06f * (float)adgh) * (float)adgv.mChar.atk));
						adgp = false;
						if (adgv.mChar.weapon == "w_wlf59")
						{
							adgl = Damage.FindRecTarget(adgv.mTransform.position - adgv.mTransform.forward, adgv.mTransform.forward, 2f, 2f, 8f, 2f, adgk);
							adgn = Mathf.FloorToInt(0.75f * (float)adgn);
						}
						else
						{
							adgl = Damage.FindRecTarget(adgv.mTransform.position - adgv.mChar.rangeMod * adgv.mTransform.forward, adgv.mTransform.forward, 2f * adgv.mChar.rangeMod, 2f * adgv.mChar.rangeMod, 3f * adgv.mChar.rangeMod, 2f * adgv.mChar.rangeMod, adgk);
						}
						adgt = UnityRuntimeServices.GetEnumerator(adgl);
						while (adgt.MoveNext())
						{
							adgs = (GameObject)RuntimeServices.Coerce(adgt.Current, typeof(GameObject));
							adgm = (CharacterControl)adgs.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(adgt, adgs);
							if (adgj <= 0)
							{
								if (adgv.mChar.hit(4, adgs, adgn, 1, 0, 0.5f * adgv.mTransform.forward) != 0)
								{
									adgo = Math.vFlat(adgs.collider.bounds.center) + new Vector3(0f, adgv.mTransform.position.y + 1f, 0f);
									UnityRuntimeServices.Update(adgt, adgs);
									adgv.RPC_nAttack_hit(adgo, adgv.mTransform.forward, 0);
									adgv.ActionEvent("RPC_nAttack_hit", adgo, adgv.mTransform.forward, 0);
									adgv.StartCoroutine_Auto(adgv.onNormalAttackHit(adgs));
									UnityRuntimeServices.Update(adgt, adgs);
									adgp = true;
								}
							}
							else if ((bool)adgm)
							{
								adgm.RPC_AddEffectDamage(364, adgn + UnityEngine.Random.Range(0, Mathf.CeilToInt(0.2f * (float)adgv.mChar.lck)), 0, 0, Vector3.zero, adgv.mChar.ActorNr);
								adgo = Math.vFlat(adgs.collider.bounds.center) + new Vector3(0f, adgv.mTransform.position.y + 1f, 0f);
								UnityRuntimeServices.Update(adgt, adgs);
								adgv.RPC_darkEdge_hit(adgo, adgv.mTransform.forward, 0);
								adgv.ActionEvent("RPC_darkEdge_hit", adgo, adgv.mTransform.forward, 0);
								adgv.mChar.sp++;
							}
						}
						if (adgp)
						{
							if (adgh > 0 && UnityEngine.Random.Range(0, 100) < adgv.mChar.lckAdjust(adgh * 4))
							{
								UnityEngine.Camera.main.SendMessage("newGameMessage", "FeralInstinct");
								adgv.mChar.sp += adgh;
							}
							else
							{
								adgv.mChar.sp++;
							}
						}
					}
					if (Yield(7, new WaitForSeconds(0.5f)))
					{
						return true;
					}
					break;
				case 7:
					// Standby is set only while this combo still owns the action. If a newer
					// command replaced nAttack4, its state is left alone.
					if (adgv.mChar.actionState == "attack" && adgv.mChar.myCommand == "nAttack4")
					{
						adgv.mChar.actionState = "standby";
						adgv.mChar.actionTime = Time.time;
						adgv.mChar.myCommand = "none";
						// A remote copy resets its network target position and direction to where
						// it stands now. This stops it from sliding back toward stale targets
						// after the attack.
						if (!adgv.mChar.isMine)
						{
							adgv.mChar.nPosition = adgv.mTransform.position;
							adgv.mChar.oPosition = adgv.mTransform.position;
							adgv.mChar.nDirection = adgv.mTransform.forward;
						}
					}
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

	// The other half of NAttack4Generator, which no piece holds: the swing's direction as RPC_nAttack4 starts it, and the steps' fields.
	internal sealed partial class NAttack4Generator
	{
		internal Vector3 dir;
		internal Wolf wolf;

		public NAttack4Generator(Vector3 tDir, Wolf self_)
		{
			dir = tDir;
			wolf = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NAttack4Enumerator(dir, wolf);
		}

		internal sealed partial class NAttack4Enumerator
		{
			internal Vector3 adgu;
			internal Wolf adgv;
			internal int adgh, adgi, adgj, adgk, adgn;
			internal UnityScript.Lang.Array adgl;
			internal CharacterControl adgm;
			internal Vector3 adgo;
			internal bool adgp;
			internal GameObject adgq, adgs;
			internal IEnumerator adgr, adgt;

			public NAttack4Enumerator(Vector3 tDir, Wolf self_)
			{
				adgu = tDir;
				adgv = self_;
			}
		}
	}

	[Serializable]
	internal sealed class NAttack5Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 dir;

		internal int id;

		internal Wolf wolf;

		public NAttack5Generator(Vector3 tDir, int tID, Wolf self_)
		{
			dir = tDir;
			id = tID;
			wolf = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new NAttack5Enumerator(dir, id, wolf);
		}

		[Serializable]
		internal sealed class NAttack5Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Vector3 dir;

			internal int id;

			internal Wolf wolf;

			public NAttack5Enumerator(Vector3 tDir, int tID, Wolf self_)
			{
				dir = tDir;
				id = tID;
				wolf = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					break;
				default:
					wolf.mChar.actionState = "attack";
					wolf.mChar.myCommand = "nAttack5";
					// As in the fourth combo step, the delay is counted from actionTime. This step
					// fires 3.1 s after the action started, or on the next frame if that time has
					// already passed.
					if (Yield(2, new WaitForSeconds(wolf.mChar.actionTime - Time.time + 3.1f)))
					{
						return true;
					}
					break;
				case 2:
					if (!(wolf.mChar.actionState != "attack"))
					{
						// This follow-up starts the first normal attack again from the current
						// position, with the given direction and id. It does so only if the state
						// is still attack.
						wolf.StartCoroutine_Auto(wolf.RPC_nAttack1(wolf.mTransform.position, dir, id));
						YieldDefault(1);
					}
					break;
				}
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class DoubleArtGenerator : GenericGenerator<object>
	{
		internal Wolf wolf;

		public DoubleArtGenerator(Wolf self_)
		{
			wolf = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new DoubleArtEnumerator(wolf);
		}

		[Serializable]
		internal sealed class DoubleArtEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal Wolf wolf;

			public DoubleArtEnumerator(Wolf self_)
			{
				wolf = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				default:
					if (!wolf.doubleArtEffect)
					{
						wolf.doubleArtEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/doubleArt", typeof(GameObject));
					}
					if ((bool)wolf.doubleArtEffect)
					{
						UnityEngine.Object.Instantiate(wolf.doubleArtEffect, wolf.mTransform.position, wolf.mTransform.rotation);
					}
					else
					{
						Debug.LogError("Cannot find doubleArt Effect");
					}
					// Only with skill 431 does the ring show and the heal fire, one frame later.
					// Without the skill the routine ends after the doubleArt effect.
					if (wolf.mChar.hasSkill(431))
					{
						if (!wolf.sublimeArtRingEffect)
						{
							wolf.sublimeArtRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/sublimeArt_ring", typeof(GameObject));
						}
						if ((bool)wolf.sublimeArtRingEffect)
						{
							UnityEngine.Object.Instantiate(wolf.sublimeArtRingEffect, wolf.mTransform.position, wolf.mTransform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find sublimeArt_ring Effect");
						}
						if (YieldDefault(2))
						{
							return true;
						}
					}
					break;
				case 2:
					// The heal is applied only by the owner, so it is not repeated on every
					// client.
					if (wolf.mChar.isMine)
					{
						wolf.mChar.RPC_AddHeal(431, 0, 5, 5, 0, 0, wolf.mChar.ActorNr);
					}
					break;
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	[Serializable]
	internal sealed class CAttack1Generator : GenericGenerator<WaitForSeconds>
	{
		internal Vector3 position;

		internal Vector3 dir;

		internal Wolf wolf;

		public CAttack1Generator(Vector3 mPos, Vector3 tDir, Wolf self_)
		{
			position = mPos;
			dir = tDir;
			wolf = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CAttack1Enumerator(position, dir, wolf);
		}

		[Serializable]
		internal sealed class CAttack1Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int chargeCount;

			internal int chargeLv;

			internal Vector3 position;

			internal Vector3 dir;

			internal Wolf wolf;

			public CAttack1Enumerator(Vector3 mPos, Vector3 tDir, Wolf self_)
			{
				position = mPos;
				dir = tDir;
				wolf = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					break;
				default:
					wolf.mChar.actionState = "attack";
					wolf.mChar.actionTime = Time.time;
					wolf.mChar.myCommand = "cAttack1";
					wolf.mChar.vMovement = Vector3.zero;
					// The timeout of 1 s is shorter than the 0.8 s wait plus the first loop tick.
					wolf.mChar.addTimeOut("cAttack", 1f);
					// The wolf snaps to the position given by the caller before it turns. This
					// keeps every client starting the charge from the same spot.
					wolf.mTransform.position = position;
					wolf.mTransform.LookAt(position + dir);
					wolf.PlayAnimation("cAttack1", 0.2f);
					wolf.GetComponent<Animation>().wrapMode = WrapMode.Once;
					if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (wolf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7)))
					{
						if (UnityEngine.Random.Range(0, 2) == 0)
						{
							if (!wolf.chargeVoice1)
							{
								wolf.chargeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/charge1", typeof(AudioClip));
							}
							if ((bool)wolf.chargeVoice1)
							{
								wolf.GetComponent<AudioSource>().PlayOneShot(wolf.chargeVoice1, wolf.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find charge1 voice");
							}
						}
						else
						{
							if (!wolf.chargeVoice2)
							{
								wolf.chargeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/charge2", typeof(AudioClip));
							}
							if ((bool)wolf.chargeVoice2)
							{
								wolf.GetComponent<AudioSource>().PlayOneShot(wolf.chargeVoice2, wolf.mChar.isMine ? 1f : 0.75f);
							}
							else
							{
								Debug.LogError("Cannot find charge2 voice");
							}
						}
					}
					if (Yield(2, new WaitForSeconds(0.8f)))
					{
						return true;
					}
					break;
				case 2:
				case 3:
					// State 2 runs the charge setup once. State 3 then loops once per second for
					// as long as the command stays cAttack1. The first pass of the loop happens
					// right after the setup in the same step.
					if (_state == 2)
					{
						if (wolf.mChar.actionState != "attack" || !(wolf.mChar.myCommand == "cAttack1"))
						{
							break;
						}
						wolf.PlayAnimation("cAttack2", 0.2f);
						wolf.GetComponent<Animation>().wrapMode = WrapMode.Loop;
						// Charge sounds and rings are shown only in game types above 4.
						if (Game.mGameType > 4)
						{
							if (!wolf.cAttack1Sound)
							{
								wolf.cAttack1Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/cAttack1", typeof(AudioClip));
							}
							if ((bool)wolf.cAttack1Sound)
							{
								wolf.GetComponent<AudioSource>().PlayOneShot(wolf.cAttack1Sound);
							}
							else
							{
								Debug.LogError("Cannot find cAttack1_Fx Sound");
							}
						}
						// chargeCount counts one-second ticks starting at 1. chargeLv is read once
						// when the loop starts, so changes during the charge are ignored.
						chargeCount = 0;
						chargeLv = wolf.getChargeAttackLv();
					}
					if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "cAttack1")
					{
						chargeCount++;
						if (Game.mGameType > 4)
						{
							// The first tick plays cAttack2. After that, cAttack3 plays each tick
							// until the top tier is reached at 12 ticks with level 4. From then on
							// it stays silent.
							if (chargeCount < 2)
							{
								if (!wolf.cAttack2Sound)
								{
									wolf.cAttack2Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/cAttack2", typeof(AudioClip));
								}
								if ((bool)wolf.cAttack2Sound)
								{
									wolf.GetComponent<AudioSource>().PlayOneShot(wolf.cAttack2Sound);
								}
								else
								{
									Debug.LogError("Cannot find cAttack2_Fx Sound");
								}
							}
							else if (chargeCount < 12 || chargeLv < 4)
							{
								if (!wolf.cAttack3Sound)
								{
									wolf.cAttack3Sound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/cAttack3", typeof(AudioClip));
								}
								if ((bool)wolf.cAttack3Sound)
								{
									wolf.GetComponent<AudioSource>().PlayOneShot(wolf.cAttack3Sound);
								}
								else
								{
									Debug.LogError("Cannot find cAttack3_Fx Sound");
								}
							}
							if (!wolf.cAttack1RingEffect)
							{
								wolf.cAttack1RingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/cAttack1_ring", typeof(GameObject));
							}
							if ((bool)wolf.cAttack1RingEffect)
							{
								UnityEngine.Object.Instantiate(wolf.cAttack1RingEffect, wolf.mTransform.position, Quaternion.identity);
							}
							else
							{
								Debug.LogError("Cannot find cAttack1_ring Effect");
							}
							// Only the highest tier that is reached is shown. It needs 12 ticks at
							// level 4, 6 at level 3, 4 at level 2, or 2 at any level. For example,
							// 7 ticks at level 2 shows ring2, not ring3.
							if (chargeCount >= 12 && chargeLv >= 4)
							{
								if (!wolf.skySlasherRingEffect)
								{
									wolf.skySlasherRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/skySlasher_ring", typeof(GameObject));
								}
								if ((bool)wolf.skySlasherRingEffect)
								{
									UnityEngine.Object.Instantiate(wolf.skySlasherRingEffect, wolf.mTransform.position, Quaternion.identity);
								}
								else
								{
									Debug.LogError("Cannot find skySlasher_ring Effect");
								}
							}
							else if (chargeCount >= 6 && chargeLv >= 3)
							{
								if (!wolf.cAttack1Ring3Effect)
								{
									wolf.cAttack1Ring3Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/cAttack1_ring3", typeof(GameObject));
								}
								if ((bool)wolf.cAttack1Ring3Effect)
								{
									UnityEngine.Object.Instantiate(wolf.cAttack1Ring3Effect, wolf.mTransform.position + new Vector3(0f, 0.15f, 0f), Quaternion.identity);
								}
								else
								{
									Debug.LogError("Cannot find cAttack1_ring3 Effect");
								}
							}
							else if (chargeCount >= 4 && chargeLv >= 2)
							{
								if (!wolf.cAttack1Ring2Effect)
								{
									wolf.cAttack1Ring2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/cAttack1_ring2", typeof(GameObject));
								}
								if ((bool)wolf.cAttack1Ring2Effect)
								{
									UnityEngine.Object.Instantiate(wolf.cAttack1Ring2Effect, wolf.mTransform.position + new Vector3(0f, 0.15f, 0f), Quaternion.identity);
								}
								else
								{
									Debug.LogError("Cannot find cAttack1_ring2 Effect");
								}
							}
							else if (chargeCount >= 2)
							{
								if (!wolf.cAttack1Ring1Effect)
								{
									wolf.cAttack1Ring1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/cAttack1_ring1", typeof(GameObject));
								}
								if ((bool)wolf.cAttack1Ring1Effect)
								{
									UnityEngine.Object.Instantiate(wolf.cAttack1Ring1Effect, wolf.mTransform.position + new Vector3(0f, 0.15f, 0f), Quaternion.identity);
								}
								else
								{
									Debug.LogError("Cannot find cAttack1_ring1 Effect");
								}
							}
						}
						if (Yield(3, new WaitForSeconds(1f)))
						{
							return true;
						}
						break;
					}
					// The loop exits once the command or state changes. The actual release is not
					// handled in this routine.
					YieldDefault(1);
					break;
				}
				return false;
			}
		}
	}

#if WOLF_REPEAT // generator half of RPC_cAttack2; its body is built from cAttack2 in Wolf.ChargeAttacks.cs
	[Serializable]
	internal sealed partial class CAttack2Routine : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed partial class CAttack2Enumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int adhp;

			internal int adhq;

			internal CameraEffect adhr;

			internal int adhs;

			internal int adht;

			internal UnityScript.Lang.Array adhu;

			internal GameObject adhv;

			internal Vector3 adhw;

			internal IEnumerator adhx;

			internal GameObject adhy;

			internal Vector3 adhz;

			internal IEnumerator adia;

			internal GameObject adib;

			internal Vector3 adic;

			internal IEnumerator adid;

			internal Vector3 adie;

			internal Vector3 adif;

			internal Wolf adig;

			public CAttack2Enumerator(Vector3 mPos, Vector3 tDir, Wolf self_)
			{
				adie = mPos;
				adif = tDir;
				adig = self_;
			}
		}

		/// <summary>
		/// These fields hold the position, direction and owner handed to each new enumerator.
		/// </summary>
		internal Vector3 adhm;

		internal Vector3 adhn;

		internal Wolf adho;

		public CAttack2Routine(Vector3 mPos, Vector3 tDir, Wolf self_)
		{
			adhm = mPos;
			adhn = tDir;
			adho = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new CAttack2Enumerator(adhm, adhn, adho);
		}
	}
#endif
}
