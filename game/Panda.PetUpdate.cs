/*
 * Runs a panda character's pet on each call and decides whether a hit becomes a critical hit.
 * PetUpdate compares the pet name held in mChar.pet against a chain of names and prefixes, waits
 * until the shared petTimer reaches that pet's cooldown, and then applies a status, deals area or
 * chained damage, plays an effect or posts a chat line. Visual effects play locally through a
 * coroutine and go to other clients through ActionEvent only when PhotonClient is initialized.
 * activateIcon follows the same local-then-broadcast pattern, RPC_activateIcon2 returns the
 * character to standby, and getCritPlus sums crit chance from three equipment slots before
 * rolling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

public partial class Panda : MonoBehaviour
{
	/// <summary>
	/// Reads mChar and the per-character fields lastPet, petLevel and petTimer, and writes back
	/// only those three fields, statuses, damage, chat and Game.mGameMana.
	/// </summary>
	public virtual void PetUpdate()
	{
		// This check runs before every early return, so it applies in any game type or state and
		// even at zero hp. The getStatus null test keeps valor1 from being added again on each
		// call while it is still present.
		if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
		{
			mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
		}
		// Pet actions run only in game types above 4 and only while the game state is Normal. Each
		// early return leaves petTimer unchanged, so the timer pauses rather than resets.
		if (Game.mGameType <= 4)
		{
			return;
		}
		if (Game.mGameState != eGameState.Normal)
		{
			return;
		}
		if (mChar.hp <= 0 || mChar.pet == "none")
		{
			return;
		}
		// A pet change spends one tick on setup and takes no action. petLevel is the number parsed
		// from the pet string by Stringf.getInteger and scales the cooldowns and effects below.
		// The timer restarts at zero, so a new pet never fires on its first tick.
		if (!(lastPet == mChar.pet))
		{
			lastPet = mChar.pet;
			petLevel = Stringf.getInteger(lastPet);
			petTimer = 0f;
			return;
		}
		// The timer advances by the fixed step, not by frame time, so the intervals below assume
		// this runs on the fixed-update cadence. Every branch sets petTimer back to zero when it
		// fires, giving each pet one shared cooldown.
		petTimer += Time.fixedDeltaTime;
		// These locals are shared by all branches. hitCount starts at zero on every call, so each
		// hit cap below limits a single firing and not a whole fight.
		int layerMask = 0;
		int hitCount = 0;
		UnityScript.Lang.Array targets = null;
		Vector3 targetPos = default(Vector3);
		GameObject closestObj = null;
		CharacterControl target = null;
		string petName = lastPet;
		// p_all1 and p_all2 are matched on the full name and act the same way. Every 60 s they add
		// one to Game.mGameMana and post the same chat line.
		if (!(petName == "p_all1"))
		{
			if (!(petName == "p_all2"))
			{
				// All remaining pets are matched on the value Stringf.getString(lastPet, 0, 5)
				// returns, and every comparison string is five characters long. Names that share
				// those characters take the same branch and differ only through petLevel.
				string petPrefix = Stringf.getString(lastPet, 0, 5);
				// Each failed test nests the next one, so a prefix's action sits in the else
				// branch that matches its test much further down. p_lcr's action is near the end
				// of the method, and later prefixes sit further in.
				if (!(petPrefix == "p_lcr"))
				{
					if (!(petPrefix == "p_lmp"))
					{
						if (!(petPrefix == "p_lpp"))
						{
							if (!(petPrefix == "p_lct"))
							{
								if (!(petPrefix == "p_lcc"))
								{
									if (!(petPrefix == "p_lpk"))
									{
										if (!(petPrefix == "p_lcs") && !(petPrefix == "p_lms") && !(petPrefix == "p_lps"))
										{
											if (!(petPrefix == "p_lmc"))
											{
												if (!(petPrefix == "p_lmn"))
												{
													if (!(petPrefix == "p_lmo"))
													{
														if (!(petPrefix == "p_srp"))
														{
															// The five p_sk prefixes share the else branch after
															// p_mnb. That branch has a cooldown of 45 −
															// 2·petLevel seconds, so petLevel = 5 gives 35 s.
															if (!(petPrefix == "p_skr") && !(petPrefix == "p_skg") && !(petPrefix == "p_sky") && !(petPrefix == "p_skb") && !(petPrefix == "p_skk"))
															{
																if (petPrefix == "p_skm")
																{
																	// p_skm checks every 15 s. The timer resets whether
																	// or not the roll succeeds, so a failed roll still
																	// costs a full cooldown.
																	if (!(petTimer < 15f))
																	{
																		petTimer = 0f;
																		// Random.Range with int bounds excludes the upper
																		// bound and returns 0 to 99, so values below 30 give
																		// a 30% chance.
																		if (UnityEngine.Random.Range(0, 100) < 30)
																		{
																			mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
																		}
																	}
																}
																else if (petPrefix == "p_sfb")
																{
																	if (!(petTimer < 60f))
																	{
																		petTimer = 0f;
																		// The third argument grows with petLevel, giving 13
																		// at petLevel = 2. The chat text stays the same at
																		// every level.
																		mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
																		Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
																	}
																}
																else if (petPrefix == "p_sim")
																{
																	// The search is centered on the pet object, so the
																	// branch waits while mChar.mPet is missing. The
																	// timer is not reset then, so the pet fires as soon
																	// as the object exists.
																	if (!(petTimer < 45f) && (bool)mChar.mPet)
																	{
																		petTimer = 0f;
																		// The mask is the fixed value with the bit for this
																		// object's own layer subtracted. The same expression
																		// repeats in most damage branches.
																		layerMask = 130816 - (1 << gameObject.layer);
																		targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, layerMask);
																		// Every target loop here follows the same pattern.
																		// It coerces each element of the UnityScript Array
																		// to GameObject, skips destroyed or null entries,
																		// looks up CharacterControl, and writes the element
																		// back through UnityRuntimeServices.Update.
																		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator.MoveNext())
																		{
																			object current = enumerator.Current;
																			if (!(current is GameObject))
																			{
																				current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current;
																			if ((bool)targetObj)
																			{
																				// GetComponent yields null for objects without
																				// CharacterControl. The next check skips those
																				// objects, so they get no status.
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator, targetObj);
																				if ((bool)target)
																				{
																					// There is no hit cap here, so every character found
																					// within radius 5 gets ice, at strength petLevel +
																					// 1.
																					target.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
																				}
																			}
																		}
																		// The effect plays once at the pet's position after
																		// the loop, even when no target was found. The
																		// broadcast is sent only when the network client is
																		// initialized, so offline play shows only the local
																		// effect.
																		StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, transform_0.forward, 411));
																		if (PhotonClient.IsInitialized())
																		{
																			ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform_0.forward, 411);
																		}
																	}
																}
																else if (petPrefix == "p_sam")
																{
																	// p_sam has the longest combat cooldown: it fires
																	// every 120 s whatever the character's hp is.
																	if (!(petTimer < 120f))
																	{
																		petTimer = 0f;
																		// The shield size and the chat text must use the
																		// same formula. With petLevel = 2, both give 45 hp for
																		// 13 units.
																		mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
																		Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
																	}
																}
																else if (petPrefix == "p_spg")
																{
																	// The shield fires only when hp is below (0.11 +
																	// 0.01·petLevel) of max hp and 60 s have passed. With
																	// petLevel = 4, that means below 15% of mhp. While hp
																	// stays above the threshold, the timer keeps
																	// running, so the shield fires at once when hp
																	// drops.
																	if (!((float)mChar.hp >= (0.01f * (float)petLevel + 0.11f) * (float)mChar.mhp) && !(petTimer < 60f))
																	{
																		petTimer = 0f;
																		// The shield amount and the chat text both use 30 +
																		// 10·petLevel. With petLevel = 4, both show 70 hp.
																		mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
																		Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
																	}
																}
																else if (petPrefix == "p_msb")
																{
																	// The cooldown is 21 − petLevel seconds. With petLevel = 5
																	// it is 16 s. At petLevel = 21 or higher the cooldown
																	// is zero or negative, and the pet fires every tick.
																	if (!(petTimer < (float)(21 - petLevel)))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// The search radius is 12, centered on the character
																		// and not on the pet, so this branch does not need
																		// mChar.mPet.
																		targets = Damage.FindAreaTarget(transform_0.position, 12f, 3f * mChar.rangeMod, layerMask);
																		IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator2.MoveNext())
																		{
																			object current2 = enumerator2.Current;
																			if (!(current2 is GameObject))
																			{
																				current2 = Boo.Lang.Runtime.RuntimeServices.Coerce(current2, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current2;
																			// Once three targets have been hit, the loop keeps
																			// going through the rest of the array but does
																			// nothing with them. Only objects with
																			// CharacterControl count toward the cap, because
																			// hitCount rises inside the inner check.
																			if (!((UnityEngine.Object)targetObj == (UnityEngine.Object)null) && hitCount < 3)
																			{
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator2, targetObj);
																				if (!((UnityEngine.Object)target == (UnityEngine.Object)null))
																				{
																					// Each of up to three targets takes 12 + 2·petLevel.
																					// With petLevel = 5, that is 22 each.
																					target.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
																					hitCount++;
																					// The effect plays at each target hit, not once for
																					// the whole firing.
																					StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 641));
																					UnityRuntimeServices.Update(enumerator2, targetObj);
																					if (PhotonClient.IsInitialized())
																					{
																						ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 641);
																						UnityRuntimeServices.Update(enumerator2, targetObj);
																					}
																				}
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mcb")
																{
																	if (!(petTimer < (float)(21 - petLevel)))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// Same shape as p_msb, with radius 8 and a cap of
																		// two targets.
																		targets = Damage.FindAreaTarget(transform_0.position, 8f, 3f * mChar.rangeMod, layerMask);
																		IEnumerator enumerator3 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator3.MoveNext())
																		{
																			object current3 = enumerator3.Current;
																			if (!(current3 is GameObject))
																			{
																				current3 = Boo.Lang.Runtime.RuntimeServices.Coerce(current3, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current3;
																			if (!((UnityEngine.Object)targetObj == (UnityEngine.Object)null) && hitCount < 2)
																			{
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator3, targetObj);
																				if (!((UnityEngine.Object)target == (UnityEngine.Object)null))
																				{
																					// This branch uses RPC_AddDamage where p_msb uses
																					// RPC_AddEffectDamage. At most two targets take 20 +
																					// 4·petLevel each.
																					target.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, Vector3.zero, mChar.ActorNr);
																					hitCount++;
																					StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 642));
																					UnityRuntimeServices.Update(enumerator3, targetObj);
																					if (PhotonClient.IsInitialized())
																					{
																						ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 642);
																						UnityRuntimeServices.Update(enumerator3, targetObj);
																					}
																				}
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mab")
																{
																	if (!(petTimer < (float)(21 - petLevel)))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// Radius 24 with a cap of one target, so only the
																		// first valid character in the array is hit. Which
																		// one that is depends on the order FindAreaTarget
																		// returns.
																		targets = Damage.FindAreaTarget(transform_0.position, 24f, 3f * mChar.rangeMod, layerMask);
																		IEnumerator enumerator4 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator4.MoveNext())
																		{
																			object current4 = enumerator4.Current;
																			if (!(current4 is GameObject))
																			{
																				current4 = Boo.Lang.Runtime.RuntimeServices.Coerce(current4, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current4;
																			if (!((UnityEngine.Object)targetObj == (UnityEngine.Object)null) && hitCount < 1)
																			{
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator4, targetObj);
																				if (!((UnityEngine.Object)target == (UnityEngine.Object)null))
																				{
																					// One target takes 24 + 4·petLevel, which is 36 at
																					// petLevel = 3, along with a small upward vector.
																					target.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
																					hitCount++;
																					StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 643));
																					UnityRuntimeServices.Update(enumerator4, targetObj);
																					if (PhotonClient.IsInitialized())
																					{
																						ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 643);
																						UnityRuntimeServices.Update(enumerator4, targetObj);
																					}
																				}
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mrb")
																{
																	// p_mrb has a fixed 60 s cooldown that does not
																	// depend on petLevel.
																	if (!(petTimer < 60f))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// The third argument is a fixed 4 here, not scaled
																		// by mChar.rangeMod.
																		targets = Damage.FindAreaTarget(transform_0.position, 18f, 4f, layerMask);
																		IEnumerator enumerator5 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator5.MoveNext())
																		{
																			object current5 = enumerator5.Current;
																			if (!(current5 is GameObject))
																			{
																				current5 = Boo.Lang.Runtime.RuntimeServices.Coerce(current5, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current5;
																			// Any non-null object counts as the single target,
																			// whether or not it has CharacterControl. The branch
																			// only plays effect 644 at that object and deals no
																			// damage or status itself.
																			if (!((UnityEngine.Object)targetObj == (UnityEngine.Object)null) && hitCount < 1)
																			{
																				hitCount++;
																				targetPos = targetObj.transform.position;
																				UnityRuntimeServices.Update(enumerator5, targetObj);
																				StartCoroutine_Auto(RPC_petEffect(targetPos, transform_0.forward, 644));
																				if (PhotonClient.IsInitialized())
																				{
																					ActionEvent("RPC_petEffect", targetPos, transform_0.forward, 644);
																				}
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mmb")
																{
																	if (!(petTimer < (float)(21 - petLevel)))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// Radius 6 around the character, with the cooldown
																		// 21 − petLevel shared by the m-series pets.
																		targets = Damage.FindAreaTarget(transform_0.position, 6f, 3f * mChar.rangeMod, layerMask);
																		IEnumerator enumerator6 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator6.MoveNext())
																		{
																			object current6 = enumerator6.Current;
																			if (!(current6 is GameObject))
																			{
																				current6 = Boo.Lang.Runtime.RuntimeServices.Coerce(current6, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current6;
																			if ((bool)targetObj)
																			{
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator6, targetObj);
																				if ((bool)target)
																				{
																					// Every target in range takes petLevel + 4 with no hit
																					// cap. The single effect plays at the pet, not at
																					// each target.
																					target.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
																				}
																			}
																		}
																		// Damage was already dealt above, so a missing pet
																		// object suppresses only the effect. In that case
																		// the timer has still been reset.
																		if ((bool)mChar.mPet)
																		{
																			StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, transform_0.forward, 645));
																			if (PhotonClient.IsInitialized())
																			{
																				ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform_0.forward, 645);
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mgb")
																{
																	if (!(petTimer < (float)(21 - petLevel)))
																	{
																		petTimer = 0f;
																		layerMask = 130816 - (1 << gameObject.layer);
																		// Radius 18, with the same fixed 4 as p_mrb, so
																		// range modifiers do not stretch this chain.
																		targets = Damage.FindAreaTarget(transform_0.position, 18f, 4f, layerMask);
																		IEnumerator enumerator7 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator7.MoveNext())
																		{
																			object current7 = enumerator7.Current;
																			if (!(current7 is GameObject))
																			{
																				current7 = Boo.Lang.Runtime.RuntimeServices.Coerce(current7, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current7;
																			// hitCount is raised before the damage call, so the
																			// chain grows per target. With petLevel = 1, the four
																			// hits deal 20, 24, 28 and 32. A target without
																			// CharacterControl still uses up a slot and gets the
																			// effect.
																			if (!((UnityEngine.Object)targetObj == (UnityEngine.Object)null) && hitCount < 4)
																			{
																				hitCount++;
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator7, targetObj);
																				if ((bool)target)
																				{
																					// The damage grows with hitCount, so the order of
																					// the returned targets sets who takes the larger
																					// hits.
																					target.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * hitCount, 2, 0, Vector3.zero, mChar.ActorNr);
																				}
																				targetPos = targetObj.transform.position;
																				UnityRuntimeServices.Update(enumerator7, targetObj);
																				StartCoroutine_Auto(RPC_petEffect(targetPos, transform_0.forward, 646));
																				if (PhotonClient.IsInitialized())
																				{
																					ActionEvent("RPC_petEffect", targetPos, transform_0.forward, 646);
																				}
																			}
																		}
																	}
																}
																else if (petPrefix == "p_mnb" && !(petTimer < (float)(60 - petLevel)))
																{
																	petTimer = 0f;
																	layerMask = 130816 - (1 << gameObject.layer);
																	// This branch takes only the closest non-dead target
																	// within 9 units, using the same mask as the area
																	// searches. The cooldown is 60 − petLevel, so
																	// petLevel = 10 gives 50 s.
																	closestObj = Damage.FindClosestNonDeadTarget(transform_0.position, 9f, layerMask);
																	if ((bool)closestObj)
																	{
																		target = (CharacterControl)(object)closestObj.GetComponent(typeof(CharacterControl));
																		// Only the effect is played here. No damage or
																		// status is applied in this method.
																		if ((bool)target)
																		{
																			StartCoroutine_Auto(RPC_petEffect(closestObj.transform.position, transform_0.forward, 647));
																			if (PhotonClient.IsInitialized())
																			{
																				ActionEvent("RPC_petEffect", closestObj.transform.position, transform_0.forward, 647);
																			}
																		}
																	}
																}
															}
															else if (!(petTimer < (float)(45 - 2 * petLevel)))
															{
																// The timer resets before the pet and kite are
																// checked. If either is missing, the cooldown is
																// spent and nothing happens.
																petTimer = 0f;
																if ((bool)mChar.mPet)
																{
																	// Find looks up this child path under the pet
																	// object. If the pet's hierarchy does not contain
																	// it, the branch does nothing.
																	Transform kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
																	if ((bool)kite)
																	{
																		layerMask = 130816 - (1 << gameObject.layer);
																		// The search is centered on the kite's x and z but
																		// at the character's height, so a kite in the air
																		// still reaches ground targets.
																		targets = Damage.FindAreaTarget(new UnityEngine.Vector3(kite.position.x, transform_0.position.y, kite.position.z), 15f, 3f * mChar.rangeMod, layerMask);
																		IEnumerator enumerator8 = UnityRuntimeServices.GetEnumerator(targets);
																		while (enumerator8.MoveNext())
																		{
																			object current8 = enumerator8.Current;
																			if (!(current8 is GameObject))
																			{
																				current8 = Boo.Lang.Runtime.RuntimeServices.Coerce(current8, typeof(GameObject));
																			}
																			GameObject targetObj = (GameObject)current8;
																			if ((bool)targetObj)
																			{
																				target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																				UnityRuntimeServices.Update(enumerator8, targetObj);
																				if ((bool)target)
																				{
																					// Every character within radius 15 gets awareness,
																					// with no hit cap.
																					target.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
																				}
																			}
																		}
																		StartCoroutine_Auto(RPC_petEffect(kite.position, transform_0.forward, 451));
																		if (PhotonClient.IsInitialized())
																		{
																			ActionEvent("RPC_petEffect", kite.position, transform_0.forward, 451);
																		}
																	}
																}
															}
														}
														else if (!(petTimer < 240f))
														{
															// p_srp only posts a chat line every 240 s.
															petTimer = 0f;
															Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
														}
													}
													else if (!(petTimer < 9f) && (bool)mChar.mPet)
													{
														petTimer = 0f;
														// Unlike the later branches, this mask does not
														// remove the character's own layer. That is why the
														// loop below tests targetObj against gameObject
														// directly.
														layerMask = 130816;
														// The radius grows with petLevel: 3 + petLevel units, so
														// with petLevel = 2 it is 5.
														targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + petLevel, 3f * mChar.rangeMod, layerMask);
														IEnumerator enumerator9 = UnityRuntimeServices.GetEnumerator(targets);
														while (enumerator9.MoveNext())
														{
															object current9 = enumerator9.Current;
															if (!(current9 is GameObject))
															{
																current9 = Boo.Lang.Runtime.RuntimeServices.Coerce(current9, typeof(GameObject));
															}
															GameObject targetObj = (GameObject)current9;
															// Only one target is hit, and an object without
															// CharacterControl does not use up the slot, because
															// hitCount rises only after the component is found.
															if ((bool)targetObj && !((UnityEngine.Object)targetObj == (UnityEngine.Object)gameObject) && hitCount < 1)
															{
																target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
																UnityRuntimeServices.Update(enumerator9, targetObj);
																if ((bool)target)
																{
																	hitCount++;
																	// This pet uses RPC_AddEffectDamage for 6 +
																	// 3·petLevel, which is 12 at petLevel = 2.
																	target.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
																	StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 313));
																	UnityRuntimeServices.Update(enumerator9, targetObj);
																	if (PhotonClient.IsInitialized())
																	{
																		ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 313);
																		UnityRuntimeServices.Update(enumerator9, targetObj);
																	}
																}
															}
														}
													}
												}
												else if (!(petTimer < 3f) && (bool)mChar.mPet)
												{
													petTimer = 0f;
													layerMask = 130816;
													// The radius is 0.5 + 0.5·petLevel. With petLevel = 3 it
													// is 2 units, which is small because this pet fires
													// every 3 s.
													targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)petLevel, 3f * mChar.rangeMod, layerMask);
													IEnumerator enumerator10 = UnityRuntimeServices.GetEnumerator(targets);
													while (enumerator10.MoveNext())
													{
														object current10 = enumerator10.Current;
														if (!(current10 is GameObject))
														{
															current10 = Boo.Lang.Runtime.RuntimeServices.Coerce(current10, typeof(GameObject));
														}
														GameObject targetObj = (GameObject)current10;
														if ((bool)targetObj && !((UnityEngine.Object)targetObj == (UnityEngine.Object)gameObject) && hitCount < 1)
														{
															target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
															UnityRuntimeServices.Update(enumerator10, targetObj);
															if ((bool)target)
															{
																hitCount++;
																// The single target takes 11 + 4·petLevel, which is
																// 23 at petLevel = 3.
																target.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
																StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 312));
																UnityRuntimeServices.Update(enumerator10, targetObj);
																if (PhotonClient.IsInitialized())
																{
																	ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 312);
																	UnityRuntimeServices.Update(enumerator10, targetObj);
																}
															}
														}
													}
												}
											}
											else if (!(petTimer < 6f) && (bool)mChar.mPet)
											{
												petTimer = 0f;
												layerMask = 130816;
												// p_lmc uses the same radius formula as p_lmn but
												// fires half as often, every 6 s, with larger
												// damage.
												targets = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)petLevel, 3f * mChar.rangeMod, layerMask);
												IEnumerator enumerator11 = UnityRuntimeServices.GetEnumerator(targets);
												while (enumerator11.MoveNext())
												{
													object current11 = enumerator11.Current;
													if (!(current11 is GameObject))
													{
														current11 = Boo.Lang.Runtime.RuntimeServices.Coerce(current11, typeof(GameObject));
													}
													GameObject targetObj = (GameObject)current11;
													if ((bool)targetObj && !((UnityEngine.Object)targetObj == (UnityEngine.Object)gameObject) && hitCount < 1)
													{
														target = (CharacterControl)(object)targetObj.GetComponent(typeof(CharacterControl));
														UnityRuntimeServices.Update(enumerator11, targetObj);
														if ((bool)target)
														{
															hitCount++;
															// The single target takes 31 + 4·petLevel. With
															// petLevel = 1, that is 35, within a radius of 1
															// unit.
															target.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
															StartCoroutine_Auto(RPC_petEffect(targetObj.transform.position, transform_0.forward, 311));
															UnityRuntimeServices.Update(enumerator11, targetObj);
															if (PhotonClient.IsInitialized())
															{
																ActionEvent("RPC_petEffect", targetObj.transform.position, transform_0.forward, 311);
																UnityRuntimeServices.Update(enumerator11, targetObj);
															}
														}
													}
												}
											}
										}
										else if (!(petTimer < (float)(32 - 2 * petLevel)))
										{
											petTimer = 0f;
											if (UnityEngine.Random.Range(0, 100) < 4 + 2 * petLevel)
											{
												mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
											}
										}
									}
									else if (!(petTimer < 360f))
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
									}
								}
								else if (!(petTimer < 300f))
								{
									petTimer = 0f;
									Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
								}
							}
							else if (!(petTimer < 360f))
							{
								petTimer = 0f;
								Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
							}
						}
						else if (!(petTimer < 300f))
						{
							petTimer = 0f;
							Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
						}
					}
					else if (!(petTimer < 210f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
					}
				}
				else if (!(petTimer < 240f))
				{
					petTimer = 0f;
					Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
				}
			}
			else if (!(petTimer < 60f))
			{
				petTimer = 0f;
				// Game.mGameMana is a static game value, so this raises the shared mana counter
				// and not a per-character one.
				Game.mGameMana++;
				Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
			}
		}
		else if (!(petTimer < 60f))
		{
			petTimer = 0f;
			Game.mGameMana++;
			Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
		}
	}

	/// <summary>
	/// Only the owning client starts the icon action. It runs RPC_activateIcon1 locally, then sends
	/// the same position, direction and ID to peers when the network client is initialized.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if (mChar.isMine)
		{
			StartCoroutine_Auto(RPC_activateIcon1(transform_0.position, transform_0.forward, nID));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_activateIcon1", transform_0.position, transform_0.forward, nID);
			}
		}
	}

	/// <summary>
	/// Every client that runs this puts the character back into standby, clears its command and
	/// moves nPosition to where the transform is now.
	/// </summary>
	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		// actionTime is stamped with the current time when the character enters standby.
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = transform_0.position;
		if (mChar.isMine)
		{
			// Only the owner's main camera receives the ActivateIcon message with the icon ID, so
			// other clients change only the character state.
			Camera.main.SendMessage("ActivateIcon", tID);
		}
	}

	/// <summary>
	/// Each slot adds its own bonus, and unlisted items add nothing. The highest total is 7 + 6 + 5
	/// = 18. mChar.lckAdjust then turns the total into the threshold for the roll.
	/// </summary>
	public virtual int getCritPlus(int nDmg)
	{
		int critChance = 0;
		switch (mChar.weapon)
		{
		case "w_pnd43":
		case "w_pnd44":
			critChance += 5;
			break;
		case "w_pnd58":
			critChance += 7;
			break;
		}
		switch (mChar.armor)
		{
		case "a_all43":
		case "a_all44":
			critChance += 4;
			break;
		case "a_all58":
			critChance += 6;
			break;
		}
		switch (mChar.accessory)
		{
		case "c_all43":
		case "c_all44":
			critChance += 3;
			break;
		case "c_all58":
			critChance += 5;
			break;
		}
		// The roll is 0 to 99, so an adjusted value of 11 gives a crit on 11 of 100 results. A
		// value of 0 or less never crits.
		if (UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(critChance))
		{
			return nDmg;
		}
		// A crit multiplies the damage by 1.8 and rounds down. For example, nDmg = 7 gives 12.6,
		// which returns 12.
		return Mathf.FloorToInt(1.8f * (float)nDmg);
	}

	/// <summary>
	/// The body is empty, so calling Main has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
