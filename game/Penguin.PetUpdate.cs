using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Penguin : MonoBehaviour
{
	/// <summary>
	/// Runs once per fixed step: petTimer grows by Time.fixedDeltaTime each call, so every
	/// threshold below is in seconds of fixed-step time. Pet effects only run in game types above
	/// 4, while the state is Normal and the hero is alive.
	/// </summary>
	public virtual void PetUpdate()
	{
		// The valor1 check runs before the game-type gate, so a p_ssb pet gets the status in every
		// mode, re-added whenever it is missing.
		if (Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
		{
			mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
		}
		if (Game.mGameType > 4)
		{
			if (Game.mGameState != eGameState.Normal)
			{
				return;
			}
			if (mChar.hp > 0 && mChar.pet != "none")
			{
				// A pet change only records the new pet and resets the timer; no effect can fire
				// on the step the pet changes, so the first trigger comes a full interval later.
				if (currentPet != mChar.pet)
				{
					currentPet = mChar.pet;
					// petLevel is the integer Stringf reads from the pet name; it scales intervals,
					// chances, radii and damage below. With petLevel = 3, p_lcs fires every 32 - 6 =
					// 26 s with a 4 + 6 = 10% chance.
					petLevel = Stringf.getInteger(currentPet);
					petTimer = 0f;
				}
				else
				{
					petTimer += Time.fixedDeltaTime;
					int _layer = 0;
					// count caps how many targets one trigger may hit; each case compares it
					// against its own limit.
					int count = 0;
					UnityScript.Lang.Array _list = null;
					Vector3 e = new Vector3();
					GameObject _o = null;
					CharacterControl _tc = null;
					// Exact names are matched first; anything else is matched on its first five
					// characters, so one prefix covers every level of a pet line.
					switch (currentPet)
					{
						case "p_all1":
						{
							if (petTimer >= 60f)
							{
								petTimer = 0f;
								Game.mGameMana++;
								Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
							}
							break;
						}
						// p_all2 is matched here only so it never reaches the prefix switch.
						case "p_all2":
						{
							break;
						}
						default:
						{
							string _globalFirstString;
							_globalFirstString = Stringf.getString(currentPet, 0, 5);
							switch (_globalFirstString)
							{
								case "p_lcr":
								{
									if (petTimer >= 240f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lmp":
								{
									if (petTimer >= 210f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lpp":
								{
									if (petTimer >= 300f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lct":
								{
									if (petTimer >= 360f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lcc":
								{
									if (petTimer >= 300f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lpk":
								{
									if (petTimer >= 360f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
									}
									break;
								}
								case "p_lcs":
								case "p_lms":
								case "p_lps":
								{
									// The interval shortens as petLevel grows; for petLevel of 16 or
									// more the threshold is zero or below, so the roll happens
									// every step.
									if (petTimer >= 32 - (2 * petLevel))
									{
										petTimer = 0f;
										if (UnityEngine.Random.Range(0, 100) < (4 + (2 * petLevel)))
										{
											mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
										}
									}
									break;
								}
								case "p_lmc":
								{
									// The mPet check keeps the timer running while the pet object
									// is missing, so the effect fires on the first step the pet
									// exists again.
									if (petTimer >= 6f && (bool)mChar.mPet)
									{
										petTimer = 0f;
										// Layer mask 130816 covers layers 9 through 16. Unlike the
										// cases further down it does not remove this hero's own
										// layer, so the gameObject check in the loop is what skips
										// self.
										_layer = 130816;
										// The radius grows with level: with petLevel = 2 it is 0.5 +
										// 1 = 1.5, centred on the pet, not the hero.
										_list = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
										IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
										while (iterator.MoveNext())
										{
											object _loopVar = iterator.Current;
											if (!(_loopVar is GameObject))
											{
												_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
											}
											GameObject _globalObject = (GameObject)_loopVar;
											// count < 1 limits this to the first CharacterControl
											// found, but the loop still walks the rest of the
											// list.
											if ((bool)_globalObject && _globalObject != this.gameObject && count < 1)
											{
												_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
												// UnityRuntimeServices.Update writes the coerced
												// value back into the iterator; it is repeated after
												// each step that reads the loop object.
												UnityRuntimeServices.Update(iterator, _globalObject);
												if ((bool)_tc)
												{
													count++;
													// The effect runs locally through StartCoroutine and
													// is sent to others with ActionEvent only when
													// Photon is initialized, so offline play still shows
													// it.
													_tc.RPC_AddDamage(311, 31 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
													StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 311));
													UnityRuntimeServices.Update(iterator, _globalObject);
													if (PhotonClient.IsInitialized())
													{
														ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 311);
														UnityRuntimeServices.Update(iterator, _globalObject);
													}
												}
											}
										}
									}
									break;
								}
								case "p_lmn":
								{
									if (petTimer >= 3f && (bool)mChar.mPet)
									{
										petTimer = 0f;
										_layer = 130816;
										_list = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * petLevel, 3f * mChar.rangeMod, 130816);
										IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
										while (iterator.MoveNext())
										{
											object _loopVar = iterator.Current;
											if (!(_loopVar is GameObject))
											{
												_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
											}
											GameObject _globalObject = (GameObject)_loopVar;
											if ((bool)_globalObject && _globalObject != this.gameObject && count < 1)
											{
												_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
												UnityRuntimeServices.Update(iterator, _globalObject);
												if ((bool)_tc)
												{
													count++;
													_tc.RPC_AddDamage(312, 11 + 4 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
													StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 312));
													UnityRuntimeServices.Update(iterator, _globalObject);
													if (PhotonClient.IsInitialized())
													{
														ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 312);
														UnityRuntimeServices.Update(iterator, _globalObject);
													}
												}
											}
										}
									}
									break;
								}
								case "p_lmo":
								{
									if (petTimer >= 9f && (bool)mChar.mPet)
									{
										petTimer = 0f;
										_layer = 130816;
										// This radius is an integer: 3 + petLevel, so petLevel = 2 gives
										// 5.
										_list = Damage.FindAreaTarget(mChar.mPet.transform.position, 3 + petLevel, 3f * mChar.rangeMod, 130816);
										IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
										while (iterator.MoveNext())
										{
											object _loopVar = iterator.Current;
											if (!(_loopVar is GameObject))
											{
												_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
											}
											GameObject _globalObject = (GameObject)_loopVar;
											if ((bool)_globalObject && _globalObject != this.gameObject && count < 1)
											{
												_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
												UnityRuntimeServices.Update(iterator, _globalObject);
												if ((bool)_tc)
												{
													count++;
													// This case uses RPC_AddEffectDamage, where 311 and
													// 312 use RPC_AddDamage.
													_tc.RPC_AddEffectDamage(313, 6 + 3 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
													StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 313));
													UnityRuntimeServices.Update(iterator, _globalObject);
													if (PhotonClient.IsInitialized())
													{
														ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 313);
														UnityRuntimeServices.Update(iterator, _globalObject);
													}
												}
											}
										}
									}
									break;
								}
								case "p_srp":
								{
									if (petTimer >= 240f)
									{
										petTimer = 0f;
										Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
									}
									break;
								}
								default:
								{
									switch (_globalFirstString)
									{
										case "p_skr":
										case "p_skg":
										case "p_sky":
										case "p_skb":
										case "p_skk":
										{
											if (petTimer >= 45 - (2 * petLevel))
											{
												petTimer = 0f;
												// The timer resets even when the pet or kite is
												// missing, so that trigger is lost instead of
												// retried.
												if (mChar.mPet)
												{
													Transform _kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
													if (_kite)
													{
														// Mask 130816 minus this hero's layer bit removes
														// its own team layer; this assumes that layer lies
														// inside the 9-16 range, otherwise the subtraction
														// clears a different bit.
														_layer = 130816 - (1 << this.gameObject.layer);
														// The search centres under the kite at the hero's
														// height, so the kite's altitude does not shrink the
														// area.
														_list = Damage.FindAreaTarget(new Vector3(_kite.position.x, cachedTransform.position.y, _kite.position.z), 15f, 3f * mChar.rangeMod, _layer);
														IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
														while (iterator.MoveNext())
														{
															object _loopVar = iterator.Current;
															if (!(_loopVar is GameObject))
															{
																_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
															}
															GameObject _globalObject = (GameObject)_loopVar;
															if ((bool)_globalObject)
															{
																_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
																UnityRuntimeServices.Update(iterator, _globalObject);
																if ((bool)_tc)
																{
																	_tc.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
																}
															}
														}
														// The kite effect plays once at the kite, whether or
														// not anyone was found.
														StartCoroutine_Auto(RPC_petEffect(_kite.position, cachedTransform.forward, 451));
														if (PhotonClient.IsInitialized())
														{
															ActionEvent("RPC_petEffect", _kite.position, cachedTransform.forward, 451);
														}
													}
												}
											}
											break;
										}
										case "p_skm":
										{
											if (petTimer >= 15f)
											{
												petTimer = 0f;
												if (UnityEngine.Random.Range(0, 100) < 30)
												{
													mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
												}
											}
											break;
										}
										case "p_sfb":
										{
											if (petTimer >= 60f)
											{
												petTimer = 0f;
												mChar.RPC_AddStatus("bless", 1, 11 + petLevel, 0, mChar.ActorNr);
												Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
											}
											break;
										}
										case "p_sim":
										{
											if (petTimer >= 45f && (bool)mChar.mPet)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												// Like p_lmc, this case waits until mChar.mPet
												// exists before it fires.
												_list = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject)
													{
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															// The status length is petLevel + 1: petLevel = 2 gives 3.
															_tc.RPC_AddStatus("ice", 2, petLevel + 1, 0, mChar.ActorNr);
														}
													}
												}
												StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, cachedTransform.forward, 411));
												if (PhotonClient.IsInitialized())
												{
													ActionEvent("RPC_petEffect", mChar.mPet.transform.position, cachedTransform.forward, 411);
												}
											}
											break;
										}
										case "p_sam":
										{
											if (petTimer >= 120f)
											{
												petTimer = 0f;
												// The last RPC_AddStatus argument is the shield
												// amount and the chat repeats the same formula:
												// petLevel = 2 gives 15 * 2 + 15 = 45 hp for 13.
												mChar.RPC_AddStatus("bubbleShield", 2, 11 + petLevel, 15 * petLevel + 15, mChar.ActorNr);
												Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)", eChatType.system, eChatMode.system);
											}
											break;
										}
										case "p_spg":
										{
											// Fires only below a health share of 0.11 + 0.01 *
											// petLevel; petLevel = 4 gives 15% of mhp. Above that the
											// timer still counts, so a drop in health can trigger
											// at once after 60 s.
											if (mChar.hp >= (0.01f * petLevel + 0.11f) * mChar.mhp)
											{
												break;
											}
											if (petTimer >= 60f)
											{
												petTimer = 0f;
												mChar.RPC_AddStatus("iceShield", 2, 11 + petLevel, 30 + 10 * petLevel, mChar.ActorNr);
												Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)", eChatType.system, eChatMode.system);
											}
											break;
										}
										case "p_msb":
										{
											// Interval 21 - petLevel: petLevel = 5 gives 16 s. The same
											// rule is used by p_mcb, p_mab, p_mmb and p_mgb.
											if (petTimer >= 21 - petLevel)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_list = Damage.FindAreaTarget(cachedTransform.position, 12f, 3f * mChar.rangeMod, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													// Up to three targets each take 12 + 2 * petLevel.
													if ((bool)_globalObject && count < 3)
													{
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															_tc.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
															count++;
															StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 641));
															UnityRuntimeServices.Update(iterator, _globalObject);
															if (PhotonClient.IsInitialized())
															{
																ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 641);
																UnityRuntimeServices.Update(iterator, _globalObject);
															}
														}
													}
												}
											}
											break;
										}
										case "p_mcb":
										{
											if (petTimer >= 21 - petLevel)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_list = Damage.FindAreaTarget(cachedTransform.position, 8f, 3f * mChar.rangeMod, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject && count < 2)
													{
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															_tc.RPC_AddDamage(642, 20 + 4 * petLevel, 2, 0, Vector3.zero, mChar.ActorNr);
															count++;
															StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 642));
															UnityRuntimeServices.Update(iterator, _globalObject);
															if (PhotonClient.IsInitialized())
															{
																ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 642);
																UnityRuntimeServices.Update(iterator, _globalObject);
															}
														}
													}
												}
											}
											break;
										}
										case "p_mab":
										{
											if (petTimer >= 21 - petLevel)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_list = Damage.FindAreaTarget(cachedTransform.position, 24f, 3f * mChar.rangeMod, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject && count < 1)
													{
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															// This uses damage ID 642 like p_mcb, while the
															// effect uses 643.
															_tc.RPC_AddDamage(642, 24 + 4 * petLevel, 5, 0, (0.3f * Vector3.up), mChar.ActorNr);
															count++;
															StartCoroutine_Auto(RPC_petEffect(_globalObject.transform.position, cachedTransform.forward, 643));
															UnityRuntimeServices.Update(iterator, _globalObject);
															if (PhotonClient.IsInitialized())
															{
																ActionEvent("RPC_petEffect", _globalObject.transform.position, cachedTransform.forward, 643);
																UnityRuntimeServices.Update(iterator, _globalObject);
															}
														}
													}
												}
											}
											break;
										}
										case "p_mrb":
										{
											if (petTimer >= 60f)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												// This search uses a fixed 4 instead of 3 *
												// rangeMod. Only the visual effect is played on the
												// first target; no damage or status is applied here.
												_list = Damage.FindAreaTarget(cachedTransform.position, 18f, 4f, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject && count < 1)
													{
														count++;
														e = _globalObject.transform.position;
														UnityRuntimeServices.Update(iterator, _globalObject);
														StartCoroutine_Auto(RPC_petEffect(e, cachedTransform.forward, 644));
														if (PhotonClient.IsInitialized())
														{
															ActionEvent("RPC_petEffect", e, cachedTransform.forward, 644);
														}
													}
												}
											}
											break;
										}
										case "p_mmb":
										{
											if (petTimer >= 21 - petLevel)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_list = Damage.FindAreaTarget(cachedTransform.position, 6f, 3f * mChar.rangeMod, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject)
													{
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															// Every target in radius 6 is hit, with no count
															// cap; the effect plays once at the pet.
															_tc.RPC_AddDamage(645, petLevel + 4, petLevel + 4, 0, (0.3f * Vector3.up), mChar.ActorNr);
														}
													}
												}
												if ((bool)mChar.mPet)
												{
													StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, cachedTransform.forward, 645));
													if (PhotonClient.IsInitialized())
													{
														ActionEvent("RPC_petEffect", mChar.mPet.transform.position, cachedTransform.forward, 645);
													}
												}
											}
											break;
										}
										case "p_mgb":
										{
											if (petTimer >= 21 - petLevel)
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_list = Damage.FindAreaTarget(cachedTransform.position, 18f, 4f, _layer);
												IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
												while (iterator.MoveNext())
												{
													object _loopVar = iterator.Current;
													if (!(_loopVar is GameObject))
													{
														_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
													}
													GameObject _globalObject = (GameObject)_loopVar;
													if ((bool)_globalObject && count < 4)
													{
														// count is raised before damage, so the bonus rises
														// per target: with petLevel = 1 the first takes 12 + 4
														// + 4 = 20 and the fourth takes 32. Only objects
														// with a CharacterControl take damage, but every
														// counted object gets the effect.
														count++;
														_tc = (CharacterControl)(_globalObject.GetComponent(typeof(CharacterControl)));
														UnityRuntimeServices.Update(iterator, _globalObject);
														if ((bool)_tc)
														{
															_tc.RPC_AddDamage(646, 12 + 4 * petLevel + 4 * count, 2, 0, Vector3.zero, mChar.ActorNr);
														}
														e = _globalObject.transform.position;
														UnityRuntimeServices.Update(iterator, _globalObject);
														StartCoroutine_Auto(RPC_petEffect(e, cachedTransform.forward, 646));
														if (PhotonClient.IsInitialized())
														{
															ActionEvent("RPC_petEffect", e, cachedTransform.forward, 646);
														}
													}
												}
											}
											break;
										}
										case "p_mnb":
										{
											// Interval 60 - petLevel. Only the closest living target
											// in radius 9 gets the falling-stone effect; this case
											// applies no damage itself.
											if (!(petTimer < 60 - petLevel))
											{
												petTimer = 0f;
												_layer = 130816 - (1 << this.gameObject.layer);
												_o = Damage.FindClosestNonDeadTarget(cachedTransform.position, 9f, _layer);
												if ((bool)_o)
												{
													_tc = (CharacterControl)(_o.GetComponent(typeof(CharacterControl)));
													if ((bool)_tc)
													{
														StartCoroutine_Auto(RPC_petEffect(_o.transform.position, cachedTransform.forward, 647));
														if (PhotonClient.IsInitialized())
														{
															ActionEvent("RPC_petEffect", _o.transform.position, cachedTransform.forward, 647);
														}
													}
												}
											}
											break;
										}
									}
									break;
								}
							}
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays the visual for a pet effect ID; it is started locally and sent by name through
	/// ActionEvent, so the IDs here must match those used in PetUpdate. Unknown IDs do nothing.
	/// </summary>
// Written for another character framework (arrow, isGhost, pv, enemyList, armorCalc ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
	{
		Vector3 Dir;
		// Every effect is raised 0.3 above the given point.
		mPos.y += 0.3f;
		if (tID == 411)
		{
			GameObject[] tObj3 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/sim", mPos, tObj3, 4f);
			yield break;
		}
		if (tID == 451)
		{
			GameObject[] tObj = new GameObject[1];
			Damage.CreateEffectObject("Effect/MonsterSkillEffect/magicball01", mPos, tObj, 0.3f);
			yield break;
		}
		if (tID == 311)
		{
			Dir = tDir;
			Dir.y = 0f;
			// The arrow starts 25 units back along tDir from the target so it flies in along the
			// hero's facing.
			arrow.create(transform, (0.25f * Dir), Vector3.zero, mPos - (25f * tDir.normalized), 0f, 0.667f, 0.5f, false, tDir);
			yield break;
		}
		else if (tID == 312)
		{
			Dir = tDir;
			Dir.y = 0f;
			arrow.create(transform, (0.25f * Dir), Vector3.zero, mPos - (25f * tDir.normalized), 0f, 0.667f, 0.5f, false, tDir);
			yield break;
		}
		else if (tID == 313)
		{
			GameObject[] tObj2 = new GameObject[1];
			Damage.CreateEffectObject("MpotionHitM", mPos, tObj2, 0.5f);
			// This tints and speeds up the shared MpotionHitM effect; 641 uses the same prefab
			// untouched.
			tObj2[0].particleSystem.startColor = new Color(1f, 0.75f, 0.5f, 0.75f);
			tObj2[0].particleSystem.startSpeed = 20f;
			yield break;
		}
		else if (tID == 641)
		{
			GameObject[] tObj4 = new GameObject[1];
			Damage.CreateEffectObject("MpotionHitM", mPos, tObj4, 0.5f);
			yield break;
		}
		else if (tID == 642)
		{
			GameObject[] tObj5 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/mcb", mPos, tObj5, 3f);
			yield break;
		}
		else if (tID == 643)
		{
			GameObject[] tObj6 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/mab", mPos, tObj6, 3f);
			yield break;
		}
		else if (tID == 644)
		{
			GameObject[] tObj7 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/mrb", mPos, tObj7, 3f);
			yield break;
		}
		else if (tID == 645)
		{
			GameObject[] tObj8 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/mmb", mPos, tObj8, 3f);
			yield break;
		}
		else if (tID == 646)
		{
			GameObject[] tObj9 = new GameObject[1];
			Damage.CreateEffectObject("Effect/HeroesEffect/exploud", mPos, tObj9, 3f);
			yield break;
		}
		else if (tID != 647)
		{
			yield break;
		}
		int i;
		// ID 647 drops 12 stones over about 0.6 s, each spawned 10 up within ±1.5 of the target
		// and pushed down.
		for (i = 0; i < 12; i++)
		{
			Vector3 Pos = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), 10f, UnityEngine.Random.Range(-1.5f, 1.5f)) + mPos;
			GameObject[] tObj10 = new GameObject[1];
			Damage.CreateEffectObject("Effect/ShamanEffect/catching_stone", Pos, tObj10, 4f);
			tObj10[0].rigidbody.AddForce(-300f * Vector3.up);
			yield return new WaitForSeconds(0.05f);
		}
	}
#endif

	/// <summary>
	/// Only the owning client starts the activation; others receive it through the RPC.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if (mChar.isMine)
		{
			StartCoroutine_Auto(RPC_activateIcon1(cachedTransform.position, cachedTransform.forward, nID));
			if (PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_activateIcon1", cachedTransform.position, cachedTransform.forward, nID);
			}
		}
	}

	public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The zero wait pushes the work to the next frame, matching the other RPC coroutines here.
		yield return new WaitForSeconds(0f);
		RPC_activateIcon2(mPos, tDir, tID);
	}

	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = cachedTransform.position;
		if (mChar.isMine)
		{
			Camera.main.SendMessage("ActivateIcon", tID);
		}
		// The voice plays for the owner, or in game types above 4 for players whose team equals
		// the original layer minus 7. The pvoice setting defaults to on.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			if (!activateVoice2)
			{
				// The clip is loaded on first use and cached; a failed load is retried on every
				// activation and logged each time.
				activateVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/activate2", typeof(AudioClip));
			}
			if ((bool)activateVoice2)
			{
				// Other players hear the line at 0.75 volume.
				this.audio.PlayOneShot(activateVoice2, mChar.isMine ? 1f : 0.75f);
			}
			else
			{
				Debug.LogError("Cannot find activate2 voice");
			}
		}
	}

// Written for another character framework (arrow, isGhost, pv, enemyList, armorCalc ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
	{
		yield return new WaitForSeconds(0f);
		mChar.isGhost = true;
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		if (mChar.isMine)
		{
			Camera.main.SendMessage("ActivateIcon", -1);
			// Only the owner moves to layer 9 while knocked out; RPC_revive restores the original
			// layer on every client.
			SetLayerRecursively(this.gameObject, 9);
		}
	}

	public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
	{
		yield return new WaitForSeconds(0f);
		mChar.actionState = "dead";
		mChar.actionTime = Time.time;
		mChar.deadTime = Time.time;
		mChar.myCommand = "none";
		_animation.CrossFade("dead", 0.1f);
		if (!mChar.pv.mySpecial)
		{
			// Death-triggered equipment runs only when the pv is not special.
			mChar.checkEquipmentList("death");
		}
		if (!mChar.hSpawn2)
		{
			mChar.RPC_SetSpawn();
		}
		if (mChar.isMine)
		{
			Camera.main.SendMessage("ActivateIcon", -1);
		}
	}

	public virtual IEnumerator RPC_revive(UnityScript.Lang.Array nArray)
	{
		yield return new WaitForSeconds(0f);
		SetLayerRecursively(this.gameObject, mChar.mOriginalLayer);
	}
#endif

	public virtual int getCritPlus(int nDmg)
	{
		int _plus = 0;
		string _globalString;
		_globalString = mChar.weapon;
		if (_globalString == "w_pgn43" || _globalString == "w_pgn44")
		{
			_plus += 5;
		}
		else if (_globalString == "w_pgn58")
		{
			_plus += 7;
		}
		string _ceffect;
		_ceffect = mChar.armor;
		if (_ceffect == "a_all43" || _ceffect == "a_all44")
		{
			_plus += 4;
		}
		else if (_ceffect == "a_all58")
		{
			_plus += 6;
		}
		string __globalString;
		__globalString = mChar.accessory;
		if (__globalString == "c_all43" || __globalString == "c_all44")
		{
			_plus += 3;
		}
		else if (__globalString == "c_all58")
		{
			_plus += 5;
		}
		// The bonus goes through lckAdjust and is compared to a roll of 0-99; a crit deals 1.8x
		// rounded down: 25 becomes 45. Weapon, armor and accessory bonuses stack, up to 7 + 6 + 5
		// = 18 before adjustment.
		return UnityEngine.Random.Range(0, 100) >= mChar.lckAdjust(_plus) ? nDmg : Mathf.FloorToInt(1.8f * nDmg);
	}

// Written for another character framework (arrow, isGhost, pv, enemyList, armorCalc ...) that exists nowhere in this project; the build starts the bodies named in Penguin.cs instead.
#if UNPORTED_FRAMEWORK
	public virtual IEnumerator onNormalAttackHit(GameObject hitObject)
	{
		Vector3 position = cachedTransform.position;
		Vector3 forward = cachedTransform.TransformDirection(Vector3.forward);
		Vector3 globalLeft = Vector3.left;
		Vector3 right;
		right = cachedTransform.TransformDirection(globalLeft);
		Vector3 globalBack = Vector3.back;
		Vector3 backward;
		backward = cachedTransform.TransformDirection(globalBack);
		// Mask 130816 with this hero's layer and layer 22 removed.
		int nLayer = (130816 - (1 << this.gameObject.layer)) & ~(1 << 22);
		int mode = 0;
		float maxRadius = 25f;
		float minDist = 3f * mChar.rangeMod;
		// With a non-negative hType and both lists empty no target could take damage, so the search is skipped.
		if ((int)mChar.hType >= 0 && enemyList.Count == 0 && neutralList.Count == 0)
		{
			yield break;
		}
		UnityScript.Lang.Array _list = Damage.FindAreaTarget(position, maxRadius, minDist, nLayer);
		IEnumerator iterator = UnityRuntimeServices.GetEnumerator(_list);
		while (iterator.MoveNext())
		{
			object _loopVar = iterator.Current;
			if (!(_loopVar is GameObject))
			{
				_loopVar = RuntimeServices.Coerce(_loopVar, typeof(GameObject));
			}
			GameObject _o = (GameObject)_loopVar;
			UnityRuntimeServices.Update(iterator, (GameObject)_o);
			// Skips the object the normal attack hit and the PenguinCoroutine target, so they are
			// not hit twice.
			if ((bool)_o && _o != hitObject && !(_o == GetComponent<PenguinCoroutine>().targetObject))
			{
				CharacterControl _tc = (CharacterControl)_o.GetComponent(typeof(CharacterControl));
				if ((bool)_tc && !_tc.checkState("invincible"))
				{
					// With a non-negative hType only objects in enemyList or neutralList are
					// damaged; otherwise any other actor is.
					if ((int)mChar.hType >= 0)
					{
						if (enemyList.Contains(_o))
						{
							int _dmg = mChar.getComboAttackDamage(comboCount);
							_dmg = _tc.armorCalc(_dmg, 1);
							_dmg = _tc.resistCalc(_dmg, 4);
							_tc.RPC_AddDamage(2, _dmg, 4, mode, Vector3.zero, mChar.ActorNr);
							Vector3 Pos = _tc.mTransform.position;
							Pos.y += 0.5f * _tc.mHeight;
							GameObject[] obj = new GameObject[1];
							Damage.CreateEffectObject("Effect/ComboHitEffect", Pos, obj, 1.5f);
						}
						else if (neutralList.Contains(_o))
						{
							int _dmg = mChar.getComboAttackDamage(comboCount);
							_dmg = _tc.armorCalc(_dmg, 1);
							_dmg = _tc.resistCalc(_dmg, 4);
							_tc.RPC_AddDamage(2, _dmg, 4, mode, Vector3.zero, mChar.ActorNr);
							Vector3 Pos = _tc.mTransform.position;
							// Neutral targets get the effect at full height instead of half, plus
							// a falling stone.
							Pos.y += 1f * _tc.mHeight;
							GameObject[] obj = new GameObject[1];
							Damage.CreateEffectObject("Effect/ShamanEffect/catching_stone", Pos, obj, 2f);
							obj[0].rigidbody.AddForce(-300f * Vector3.up);
							Pos = _tc.mTransform.position;
							Pos.y += 1f * _tc.mHeight;
							obj = new GameObject[1];
							Damage.CreateEffectObject("Effect/ComboHitEffect", Pos, obj, 1.5f);
						}
					}
					else if (mChar.ActorNr != _tc.ActorNr)
					{
						int _dmg = mChar.getComboAttackDamage(comboCount);
						_dmg = _tc.armorCalc(_dmg, 1);
						_dmg = _tc.resistCalc(_dmg, 4);
						_tc.RPC_AddDamage(2, _dmg, 4, mode, Vector3.zero, mChar.ActorNr);
						Vector3 Pos = _tc.mTransform.position;
						Pos.y += (0.5f * _tc.mHeight);
						GameObject[] obj = new GameObject[1];
						Damage.CreateEffectObject("Effect/ComboHitEffect", Pos, obj, 1.5f);
					}
				}
			}
		}
	}
#endif
}
