/*
 * Runs a Chameleon's passive pet effects and a few of its combat helpers. PetUpdate is meant to be
 * called over and over: it checks game type, game state, hp and pet, then keeps one timer,
 * petTimer, for the current pet id. When that pet's interval has passed, it resets the timer and
 * applies a status, damage, a chat line or a visual effect. Area effects look up targets through
 * Damage and play each effect locally through RPC_petEffect, then repeat it with ActionEvent when
 * PhotonClient is initialised; activateIcon uses the same local-then-broadcast order. getCritPlus
 * rolls critical damage from equipment bonuses, and the nested generator holds the state for one
 * run of an attack routine.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Chameleon : MonoBehaviour
{
	public virtual void PetUpdate()
	{
		// This check runs before the game-type, game-state and hp checks, so it works in every
		// mode, even at 0 hp. It re-adds valor1 on any call where the status is missing.
		if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
		{
			mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
		}
		// From here on, pet timers run only when Game.mGameType is above 4, the state is Normal,
		// hp is above 0 and the pet is not "none". Otherwise the call returns and petTimer stays
		// where it was.
		if (Game.mGameType <= 4)
		{
			return;
		}
		if (Game.mGameState != eGameState.Normal)
		{
			return;
		}
		if (!(mChar.hp > 0 && !(mChar.pet == "none")))
		{
			return;
		}
		// On a pet change the timer restarts at zero and petLevel is re-read from the new id. That
		// call spends no time on the timer, so the first interval starts on the next call.
		if (currentPet != mChar.pet)
		{
			currentPet = mChar.pet;
			petLevel = Stringf.getInteger(currentPet);
			petTimer = 0f;
		}
		else
		{
			// The timer grows by the fixed physics step on each call, so its thresholds match real
			// seconds only if PetUpdate runs once per fixed step.
			petTimer += Time.fixedDeltaTime;
			// These locals are shared by all branches. num starts at 0 on every call, so the
			// per-call hit caps below (num >= 1, 2, 3 or 4) reset each time.
			int layerMask = 0;
			int num = 0;
			UnityScript.Lang.Array array = null;
			UnityEngine.Vector3 vector = default(UnityEngine.Vector3);
			UnityEngine.GameObject closest = null;
			CharacterControl characterControl = null;
			string text = currentPet;
			// p_all1 and p_all2 are matched against the whole id. Every other pet is matched on
			// the prefix that Stringf.getString(currentPet, 0, 5) returns, so longer ids that
			// share a prefix take the same branch.
			if (text == "p_all1")
			{
				// Every 60 s this adds one to the shared Game.mGameMana and posts a system chat
				// line.
				if (!(petTimer < 60f))
				{
					petTimer = 0f;
					Game.mGameMana++;
					Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
				}
			}
			else if (!(text == "p_all2"))
			{
				// Ids equal to p_all2 skip this block and get no effect, although their timer
				// keeps counting.
				string text2 = Stringf.getString(currentPet, 0, 5);
				if (text2 == "p_lcr")
				{
					// Each chat-only pet just posts its line and resets the timer at its own
					// interval: 240 s here, 210, 300, 360, 300 and 360 for the next ones.
					if (!(petTimer < 240f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lmp")
				{
					if (!(petTimer < 210f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lpp")
				{
					if (!(petTimer < 300f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lct")
				{
					if (!(petTimer < 360f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lcc")
				{
					if (!(petTimer < 300f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lpk")
				{
					if (!(petTimer < 360f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 == "p_lcs" || text2 == "p_lms" || text2 == "p_lps")
				{
					// The interval is 32 - 2*petLevel seconds and the chance is 4 + 2*petLevel percent.
					// For example, petLevel = 3 gives one roll every 26 s at 10%. With petLevel of 16 or
					// more the interval is zero or negative, so it rolls on every call.
					if (!(petTimer < (float)(32 - 2 * petLevel)))
					{
						petTimer = 0f;
						if (UnityEngine.Random.Range(0, 100) < 4 + 2 * petLevel)
						{
							mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
						}
					}
				}
				else if (text2 == "p_lmc")
				{
					// If mPet is missing the timer keeps growing past 6 s, so the attack fires on
					// the first call after the pet object exists.
					if (!(petTimer < 6f) && mChar.mPet)
					{
						petTimer = 0f;
						layerMask = 130816;
						// The area size grows by 0.5 per level, for example 1.5 at petLevel = 2.
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
						System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
						while (enumerator.MoveNext())
						{
							object current = enumerator.Current;
							if (!(current is UnityEngine.GameObject))
							{
								current = RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
							}
							UnityEngine.GameObject gameObject2 = (UnityEngine.GameObject)current;
							// The loop uses continue rather than break, so it walks the whole
							// result but acts on at most one object that carries a
							// CharacterControl, and it always skips this character's own
							// GameObject.
							if (!gameObject2 || gameObject2 == base.gameObject || num >= 1)
							{
								continue;
							}
							characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(enumerator, gameObject2);
							if (characterControl)
							{
								num++;
								// Damage is 31 + 4*petLevel, for example 39 at petLevel = 2. The effect
								// always plays locally, and it is sent to others only when Photon
								// is initialised.
								characterControl.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
								StartCoroutine_Auto(RPC_petEffect(gameObject2.transform.position, myTransform.forward, 311));
								UnityRuntimeServices.Update(enumerator, gameObject2);
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", gameObject2.transform.position, myTransform.forward, 311);
									UnityRuntimeServices.Update(enumerator, gameObject2);
								}
							}
						}
					}
				}
				else if (text2 == "p_lmn")
				{
					// This branch needs mPet just as the p_lmc branch does.
					if (!(petTimer < 3f) && mChar.mPet)
					{
						petTimer = 0f;
						layerMask = 130816;
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
						System.Collections.IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(array);
						while (enumerator2.MoveNext())
						{
							object current2 = enumerator2.Current;
							if (!(current2 is UnityEngine.GameObject))
							{
								current2 = RuntimeServices.Coerce(current2, typeof(UnityEngine.GameObject));
							}
							UnityEngine.GameObject gameObject3 = (UnityEngine.GameObject)current2;
							if (!gameObject3 || gameObject3 == base.gameObject || num >= 1)
							{
								continue;
							}
							characterControl = (CharacterControl)gameObject3.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(enumerator2, gameObject3);
							if (characterControl)
							{
								num++;
								// Same as the branch above with a 3 s interval and 11 + 4*petLevel
								// damage.
								characterControl.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
								StartCoroutine_Auto(RPC_petEffect(gameObject3.transform.position, myTransform.forward, 312));
								UnityRuntimeServices.Update(enumerator2, gameObject3);
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", gameObject3.transform.position, myTransform.forward, 312);
									UnityRuntimeServices.Update(enumerator2, gameObject3);
								}
							}
						}
					}
				}
				else if (text2 == "p_lmo")
				{
					// Same pattern with a 9 s interval. It uses RPC_AddEffectDamage instead of
					// RPC_AddDamage, for 6 + 3*petLevel, which is 12 at petLevel = 2.
					if (!(petTimer < 9f) && mChar.mPet)
					{
						petTimer = 0f;
						layerMask = 130816;
						// The radius is 3 + petLevel as an int, converted to float.
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + petLevel, 3f * mChar.rangeMod, 130816);
						System.Collections.IEnumerator enumerator3 = UnityRuntimeServices.GetEnumerator(array);
						while (enumerator3.MoveNext())
						{
							object current3 = enumerator3.Current;
							if (!(current3 is UnityEngine.GameObject))
							{
								current3 = RuntimeServices.Coerce(current3, typeof(UnityEngine.GameObject));
							}
							UnityEngine.GameObject gameObject4 = (UnityEngine.GameObject)current3;
							if (!gameObject4 || gameObject4 == base.gameObject || num >= 1)
							{
								continue;
							}
							characterControl = (CharacterControl)gameObject4.GetComponent(typeof(CharacterControl));
							UnityRuntimeServices.Update(enumerator3, gameObject4);
							if (characterControl)
							{
								num++;
								characterControl.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
								StartCoroutine_Auto(RPC_petEffect(gameObject4.transform.position, myTransform.forward, 313));
								UnityRuntimeServices.Update(enumerator3, gameObject4);
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", gameObject4.transform.position, myTransform.forward, 313);
									UnityRuntimeServices.Update(enumerator3, gameObject4);
								}
							}
						}
					}
				}
				else if (text2 == "p_srp")
				{
					if (!(petTimer < 240f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
					}
				}
				else if (text2 != "p_skr" && text2 != "p_skg" && text2 != "p_sky" && text2 != "p_skb" && text2 != "p_skk")
				{
					if (text2 == "p_skm")
					{
						// Every 15 s there is a 30% roll (Random.Range(0, 100) gives 0 to 99) to
						// add the wash status to the owner.
						if (!(petTimer < 15f))
						{
							petTimer = 0f;
							if (UnityEngine.Random.Range(0, 100) < 30)
							{
								mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
							}
						}
					}
					else if (text2 == "p_sfb")
					{
						// Every 60 s this adds bless for 11 + petLevel, for example 14 at petLevel
						// = 3, and posts a chat line.
						if (!(petTimer < 60f))
						{
							petTimer = 0f;
							mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
							Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
						}
					}
					else if (text2 == "p_sim")
					{
						// Every 45 s, and only while mPet exists, this searches a fixed area of 5
						// around the pet. The mask here subtracts this object's own layer bit,
						// unlike the fixed mask in the p_lmc-style branches.
						if (!(petTimer < 45f) && mChar.mPet)
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator4 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator4.MoveNext())
							{
								object current4 = enumerator4.Current;
								if (!(current4 is UnityEngine.GameObject))
								{
									current4 = RuntimeServices.Coerce(current4, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject5 = (UnityEngine.GameObject)current4;
								if (!gameObject5)
								{
									continue;
								}
								characterControl = (CharacterControl)gameObject5.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator4, gameObject5);
								if (characterControl)
								{
									// Every CharacterControl found is frozen, with no target
									// limit, for petLevel + 1.
									characterControl.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
								}
							}
							// The effect plays once at the pet position, not at each target, and
							// it plays even when nothing was found.
							StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 411));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 411);
							}
						}
					}
					else if (text2 == "p_sam")
					{
						// Every 120 s the shield is given without any hp condition, unlike p_spg.
						if (!(petTimer < 120f))
						{
							petTimer = 0f;
							// The shield holds 15*petLevel + 15 hp for 11 + petLevel, for example 45 hp
							// for 13 at petLevel = 2. The chat text repeats the same formula and must
							// stay in step with it.
							mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
							Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
						}
					}
					else if (text2 == "p_spg")
					{
						// This fires below (0.11 + 0.01*petLevel) of max hp, for example 15% at petLevel
						// = 4. The timer keeps running while hp is higher, so once 60 s have
						// passed the shield comes the moment hp drops below the threshold.
						if (mChar.hp < (0.01f * (float)petLevel + 0.11f) * mChar.mhp && !(petTimer < 60f))
						{
							petTimer = 0f;
							mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
							Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
						}
					}
					else if (text2 == "p_msb")
					{
						// The interval is 21 - petLevel seconds. Up to 3 objects carrying a
						// CharacterControl are damaged, for 12 + 2*petLevel each.
						if (!(petTimer < (float)(21 - petLevel)))
						{
							// The search is centred on this character (myTransform) with a fixed
							// size of 12, not on the pet. num is raised only after a
							// CharacterControl is found, so objects without one do not use up the
							// three slots.
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 12f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator5 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator5.MoveNext())
							{
								object current5 = enumerator5.Current;
								if (!(current5 is UnityEngine.GameObject))
								{
									current5 = RuntimeServices.Coerce(current5, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject6 = (UnityEngine.GameObject)current5;
								if (!gameObject6 || num >= 3)
								{
									continue;
								}
								characterControl = (CharacterControl)gameObject6.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator5, gameObject6);
								if (characterControl)
								{
									characterControl.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
									num++;
									StartCoroutine_Auto(RPC_petEffect(gameObject6.transform.position, myTransform.forward, 641));
									UnityRuntimeServices.Update(enumerator5, gameObject6);
									if (PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject6.transform.position, myTransform.forward, 641);
										UnityRuntimeServices.Update(enumerator5, gameObject6);
									}
								}
							}
						}
					}
					else if (text2 == "p_mcb")
					{
						// Same as p_msb with an area of 8 and at most 2 targets. It uses
						// RPC_AddDamage for 20 + 4*petLevel with third argument 2, for example 28
						// at petLevel = 2.
						if (!(petTimer < (float)(21 - petLevel)))
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 8f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator6 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator6.MoveNext())
							{
								object current6 = enumerator6.Current;
								if (!(current6 is UnityEngine.GameObject))
								{
									current6 = RuntimeServices.Coerce(current6, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject7 = (UnityEngine.GameObject)current6;
								if (!gameObject7 || num >= 2)
								{
									continue;
								}
								characterControl = (CharacterControl)gameObject7.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator6, gameObject7);
								if (characterControl)
								{
									characterControl.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
									num++;
									StartCoroutine_Auto(RPC_petEffect(gameObject7.transform.position, myTransform.forward, 642));
									UnityRuntimeServices.Update(enumerator6, gameObject7);
									if (PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject7.transform.position, myTransform.forward, 642);
										UnityRuntimeServices.Update(enumerator6, gameObject7);
									}
								}
							}
						}
					}
					else if (text2 == "p_mab")
					{
						// This branch allows one target in an area of 24. It deals 24 + 4*petLevel
						// with third argument 5 and passes 0.3 * Vector3.up instead of zero.
						if (!(petTimer < (float)(21 - petLevel)))
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 24f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator7 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator7.MoveNext())
							{
								object current7 = enumerator7.Current;
								if (!(current7 is UnityEngine.GameObject))
								{
									current7 = RuntimeServices.Coerce(current7, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject8 = (UnityEngine.GameObject)current7;
								if (!gameObject8 || num >= 1)
								{
									continue;
								}
								characterControl = (CharacterControl)gameObject8.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator7, gameObject8);
								if (characterControl)
								{
									characterControl.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, 0.3f * UnityEngine.Vector3.up, mChar.ActorNr);
									num++;
									StartCoroutine_Auto(RPC_petEffect(gameObject8.transform.position, myTransform.forward, 643));
									UnityRuntimeServices.Update(enumerator7, gameObject8);
									if (PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject8.transform.position, myTransform.forward, 643);
										UnityRuntimeServices.Update(enumerator7, gameObject8);
									}
								}
							}
						}
					}
					else if (text2 == "p_mrb")
					{
						// Every fixed 60 s, with a fourth argument of 4 that does not scale with
						// rangeMod, this branch picks the first object found. It only plays effect
						// 644 there, with no CharacterControl check and no damage or status.
						if (!(petTimer < 60f))
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 18f, 4f, layerMask);
							System.Collections.IEnumerator enumerator8 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator8.MoveNext())
							{
								object current8 = enumerator8.Current;
								if (!(current8 is UnityEngine.GameObject))
								{
									current8 = RuntimeServices.Coerce(current8, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject9 = (UnityEngine.GameObject)current8;
								if (!gameObject9 || num >= 1)
								{
									continue;
								}
								num++;
								vector = gameObject9.transform.position;
								UnityRuntimeServices.Update(enumerator8, gameObject9);
								StartCoroutine_Auto(RPC_petEffect(vector, myTransform.forward, 644));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", vector, myTransform.forward, 644);
								}
							}
						}
					}
					else if (text2 == "p_mmb")
					{
						// Every CharacterControl in an area of 6 around this character takes
						// damage, with no cap on targets. Both numeric arguments are petLevel + 4,
						// for example 6 and 6 at petLevel = 2.
						if (!(petTimer < (float)(21 - petLevel)))
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 6f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator9 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator9.MoveNext())
							{
								object current9 = enumerator9.Current;
								if (!(current9 is UnityEngine.GameObject))
								{
									current9 = RuntimeServices.Coerce(current9, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject10 = (UnityEngine.GameObject)current9;
								if (gameObject10)
								{
									characterControl = (CharacterControl)gameObject10.GetComponent(typeof(CharacterControl));
									UnityRuntimeServices.Update(enumerator9, gameObject10);
									if (characterControl)
									{
										characterControl.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * UnityEngine.Vector3.up, mChar.ActorNr);
									}
								}
							}
							// The damage above does not need mPet, but the effect is played only
							// when the pet object exists.
							if (mChar.mPet)
							{
								StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, myTransform.forward, 645));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", mChar.mPet.transform.position, myTransform.forward, 645);
								}
							}
						}
					}
					else if (text2 == "p_mgb")
					{
						// Here num goes up before the CharacterControl check. An object without
						// one still uses one of the four slots and gets effect 646, and it shifts
						// the damage of later hits.
						if (!(petTimer < (float)(21 - petLevel)))
						{
							petTimer = 0f;
							layerMask = 130816 - (1 << base.gameObject.layer);
							array = Damage.FindAreaTarget(myTransform.position, 18f, 4f, layerMask);
							System.Collections.IEnumerator enumerator10 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator10.MoveNext())
							{
								object current10 = enumerator10.Current;
								if (!(current10 is UnityEngine.GameObject))
								{
									current10 = RuntimeServices.Coerce(current10, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject11 = (UnityEngine.GameObject)current10;
								if (!gameObject11 || num >= 4)
								{
									continue;
								}
								num++;
								characterControl = (CharacterControl)gameObject11.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator10, gameObject11);
								if (characterControl)
								{
									// Damage grows with hit order. At petLevel = 1 the four hits deal
									// 20, 24, 28 and 32.
									characterControl.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * num, 2, 0, UnityEngine.Vector3.zero, mChar.ActorNr);
								}
								vector = gameObject11.transform.position;
								UnityRuntimeServices.Update(enumerator10, gameObject11);
								StartCoroutine_Auto(RPC_petEffect(vector, myTransform.forward, 646));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", vector, myTransform.forward, 646);
								}
							}
						}
					}
					else if (text2 == "p_mnb" && !(petTimer < (float)(60 - petLevel)))
					{
						petTimer = 0f;
						layerMask = 130816 - (1 << base.gameObject.layer);
						closest = Damage.FindClosestNonDeadTarget(myTransform.position, 9f, layerMask);
						if (closest)
						{
							characterControl = (CharacterControl)closest.GetComponent(typeof(CharacterControl));
							if (characterControl)
							{
								StartCoroutine_Auto(RPC_petEffect(closest.transform.position, myTransform.forward, 647));
								if (PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", closest.transform.position, myTransform.forward, 647);
								}
							}
						}
					}
				}
				else if (!(petTimer < (float)(45 - 2 * petLevel)))
				{
					petTimer = 0f;
					if (mChar.mPet)
					{
						// The child path must exist under the pet's transform; if Find returns
						// nothing, no status or effect is applied.
						UnityEngine.Transform kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
						if (kite)
						{
							layerMask = 130816 - (1 << base.gameObject.layer);
							// The search centre takes x and z from the kite and y from this
							// character, so the kite's height does not move the area. Every
							// CharacterControl inside gets awareness, with no cap.
							array = Damage.FindAreaTarget(new UnityEngine.Vector3(kite.position.x, myTransform.position.y, kite.position.z), 15f, 3f * mChar.rangeMod, layerMask);
							System.Collections.IEnumerator enumerator11 = UnityRuntimeServices.GetEnumerator(array);
							while (enumerator11.MoveNext())
							{
								object current11 = enumerator11.Current;
								if (!(current11 is UnityEngine.GameObject))
								{
									current11 = RuntimeServices.Coerce(current11, typeof(UnityEngine.GameObject));
								}
								UnityEngine.GameObject gameObject12 = (UnityEngine.GameObject)current11;
								if (!gameObject12)
								{
									continue;
								}
								characterControl = (CharacterControl)gameObject12.GetComponent(typeof(CharacterControl));
								UnityRuntimeServices.Update(enumerator11, gameObject12);
								if (characterControl)
								{
									characterControl.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
								}
							}
							StartCoroutine_Auto(RPC_petEffect(kite.position, myTransform.forward, 451));
							if (PhotonClient.IsInitialized())
							{
								ActionEvent("RPC_petEffect", kite.position, myTransform.forward, 451);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds a fresh routine enumerator for each call. The caller must start it with
	/// StartCoroutine_Auto, as PetUpdate does, for it to run.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_petEffect(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
	{
		return new RPC_petEffectRoutine(mPos, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Only the owning client (mChar.isMine) starts this. It runs the routine locally first and
	/// then sends it through ActionEvent when PhotonClient is initialised, so other clients receive
	/// it by RPC.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if (mChar.isMine)
		{
			StartCoroutine_Auto(RPC_activateIcon1(base.transform.position, base.transform.forward, nID));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_activateIcon1", base.transform.position, base.transform.forward, nID);
			}
		}
	}

	public virtual System.Collections.IEnumerator RPC_activateIcon1(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
	{
		return new RPC_activateIcon1Routine(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// Puts the character back to standby: it records Time.time as actionTime, clears the command
	/// and stores the current position as nPosition, before any voice check can return.
	/// </summary>
	public virtual void RPC_activateIcon2(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = base.transform.position;
		if (mChar.isMine)
		{
			((UnityEngine.Component)UnityEngine.Camera.main).SendMessage("ActivateIcon", tID);
		}
		// The voice plays unless the pvoice pref is 0. An unset pref reads as 1, so the voice is
		// on by default.
		if (PlayerPrefs.GetInt("pvoice", 1) == 0)
		{
			return;
		}
		// Beyond the owner, the voice is heard only when Game.mGameType is above 4 and the local
		// Game.mTeam equals mOriginalLayer - 7 for this character.
		if (!(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			return;
		}
		// The clip is loaded from Resources on first use and kept in activate2Voice. Later calls
		// reuse it, and a failed load is retried on the next call.
		if (!activate2Voice)
		{
			activate2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/activate2", typeof(AudioClip));
		}
		if (activate2Voice)
		{
			// The owner hears the clip at full volume; everyone else hears it at 0.75.
			audio.PlayOneShot(activate2Voice, (!mChar.isMine) ? 0.75f : 1f);
		}
		else
		{
			UnityEngine.Debug.LogError("Cannot find activate2 voice");
		}
	}

	/// <summary>
	/// Like RPC_petEffect, the ko, dead and revive methods each wrap their array in a new routine
	/// and return its enumerator. The caller must run it as a coroutine.
	/// </summary>
	public virtual System.Collections.IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
	{
		return new RPC_koRoutine(nArray, this).GetEnumerator();
	}

	public virtual System.Collections.IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
	{
		return new RPC_deadRoutine(nArray, this).GetEnumerator();
	}

	public virtual System.Collections.IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
	{
		return new RPC_reviveRoutine(nArray, this).GetEnumerator();
	}

	/// <summary>
	/// The bonus is added up from weapon, armor and accessory, each matched exactly, so unlisted
	/// items add 0. For example, w_chm58 + a_all43 + c_all58 gives 7 + 4 + 5 = 16 before lckAdjust.
	/// </summary>
	public virtual int getCritPlus(int nDmg)
	{
		int num = 0;
		string weapon = mChar.weapon;
		switch (weapon)
		{
		case "w_chm43":
		case "w_chm44":
			num += 5;
			break;
		case "w_chm58":
			num += 7;
			break;
		}
		string armor = mChar.armor;
		switch (armor)
		{
		case "a_all43":
		case "a_all44":
			num += 4;
			break;
		case "a_all58":
			num += 6;
			break;
		}
		string accessory = mChar.accessory;
		switch (accessory)
		{
		case "c_all43":
		case "c_all44":
			num += 3;
			break;
		case "c_all58":
			num += 5;
			break;
		}
		// A crit happens when Random.Range(0, 100), which gives 0 to 99, is below the adjusted
		// value. Crit damage is floor(1.8 * nDmg), for example 25 becomes 45. Otherwise nDmg comes
		// back unchanged.
		return (UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(num)) ? nDmg : Mathf.FloorToInt(1.8f * (float)nDmg);
	}

	public virtual System.Collections.IEnumerator onNormalAttackHit(UnityEngine.GameObject hitObject)
	{
		return new onNormalAttackHitRoutine(hitObject, this).GetEnumerator();
	}

	public virtual void Main()
	{
	}

	[System.Serializable]
	internal sealed partial class NAttack1Generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal UnityEngine.Vector3 mPos;

		internal UnityEngine.Vector3 tDir;

		internal Chameleon self_;

		/// <summary>
		/// The generator keeps only its inputs. Each GetEnumerator call creates a new
		/// NAttack1Enumerator, so each enumeration starts with its own state.
		/// </summary>
		public NAttack1Generator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new NAttack1Enumerator(mPos, tDir, self_);
		}

		[System.Serializable]
		internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Component[] weaponRenderers;

			internal UnityEngine.Renderer twc;

			internal UnityEngine.Vector3 firePosition;

			internal UnityEngine.Vector3 fireDirection;

			internal UnityEngine.Renderer twf;

			internal int hideIndex;

			internal UnityEngine.Component[] hideRenderers;

			internal int hideCount;

			internal int showIndex;

			internal UnityEngine.Component[] showRenderers;

			internal int showCount;

			internal UnityEngine.Vector3 position;

			internal UnityEngine.Vector3 direction;

			internal Chameleon owner;

			/// <summary>
			/// The constructor sets only position, direction and owner. The renderer arrays,
			/// indexes, counts and fire vectors start at their defaults and hold working state for
			/// one run.
			/// </summary>
			public NAttack1Enumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
			{
				this.position = mPos;
				this.direction = tDir;
				this.owner = self_;
			}
		}
	}
}
