/*
 * Runs the cat hero's equipment effects: periodic weapon, trinket, boot and pet effects, plus
 * mount, coin and icon actions and a critical-hit roll. The action methods compute their arguments
 * once, start the matching RPC coroutine locally and, when PhotonClient is initialized, send the
 * same arguments through ActionEvent so other clients replay it. The update methods share per-slot
 * timers (weaponTimer, trinketTimer, bootTimer, petTimer) that grow by Time.fixedDeltaTime per
 * call, so each call counts as one fixed step. PetUpdate also keeps currentPet and petNumber,
 * which must be refreshed before any pet timing is trusted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;
public partial class Cat : MonoBehaviour
{
	/// <summary>
	/// Uses the named mount only for the owning client and only when MountData returns a nonzero
	/// ID, so an unknown name does nothing.
	/// </summary>
	public virtual void useMount(string nMount)
	{
		int iD = MountData.getID(nMount);
		if(mChar.isMine && iD != 0)
		{
			// The expanded position is computed once so the local coroutine and the networked
			// event carry the same value.
			Vector3 expandPos = Math.getExpandPos(transform.position, 1f, 1f);
			StartCoroutine_Auto(RPC_useMount(expandPos, transform.forward, iD));
			if(PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_useMount", expandPos, transform.forward, iD);
			}
		}
	}

	/// <summary>
	/// Same pattern as useMount: a zero code from CoinData means no coin and nothing is sent; the
	/// current position is used as is.
	/// </summary>
	public virtual void useCoin(string nCoin)
	{
		int code = CoinData.getCode(nCoin);
		if(mChar.isMine && code != 0)
		{
			StartCoroutine_Auto(RPC_useCoin(transform.position, transform.forward, code));
			if(PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_useCoin", transform.position, transform.forward, code);
			}
		}
	}

	/// <summary>
	/// Only active when Game.mGameType is above 4, the game is in the Normal state, the character
	/// is alive and a weapon is equipped.
	/// </summary>
	public virtual void WeaponUpdate()
	{
		if(Game.mGameType > 4 && Game.mGameState == eGameState.Normal && mChar.hp > 0 && !(mChar.weapon == "none"))
		{
			string weapon = mChar.weapon;
			// The integer Stringf.getInteger reads from the weapon name selects both the weapon
			// range and the effect ID added below.
			int @int = Stringf.getInteger(weapon);
			weaponTimer += Time.fixedDeltaTime;
			// Weapons numbered 81 to 84 fire every time the timer passes 4 seconds; the timer
			// keeps growing for other weapons without ever resetting.
			if(@int >= 81 && @int < 85 && weaponTimer > 4f)
			{
				weaponTimer = 0f;
				// The effect ID is offset by the weapon number, e.g. weapon 82 gives 1582; the
				// character's own ActorNr is passed as the source.
				mChar.RPC_AddEffectDamage(1500 + @int, 39, 0, 0, Vector3.zero, mChar.ActorNr);
			}
		}
	}

	/// <summary>
	/// Same gates as WeaponUpdate; the timer accumulates for every equipped trinket but is reset
	/// only by the two matched ones.
	/// </summary>
	public virtual void TrinketUpdate()
	{
		if(Game.mGameType > 4 && Game.mGameState == eGameState.Normal && mChar.hp > 0 && !(mChar.trinket == "none"))
		{
			trinketTimer += Time.fixedDeltaTime;
			string trinket = mChar.trinket;
			switch(trinket)
			{
				case "t_all68":
				// Fires strictly after 13 seconds, since the test is not "at most 13"; the two
				// trinkets differ only in which heal argument is set (270 in the second slot, 70
				// in the third).
				if(!(trinketTimer <= 13f))
				{
					mChar.RPC_AddHeal(1, 270, 0, 0, 0, 0, mChar.ActorNr);
					trinketTimer = 0f;
				}
				return;
				case "t_all69":
				if(!(trinketTimer <= 13f))
				{
					mChar.RPC_AddHeal(1, 0, 70, 0, 0, 0, mChar.ActorNr);
					trinketTimer = 0f;
				}
				return;
				default:
				return;
			}
		}
	}

	/// <summary>
	/// One boot gets a heal in the fourth argument slot every time the timer passes 13 seconds;
	/// other boots never reset bootTimer.
	/// </summary>
	public virtual void BootUpdate()
	{
		if(Game.mGameType > 4 && Game.mGameState == eGameState.Normal && mChar.hp > 0 && !(mChar.boot == "none"))
		{
			bootTimer += Time.fixedDeltaTime;
			string boot = mChar.boot;
			if(boot == "b_all66")
			{
				if(!(bootTimer <= 13f))
				{
					mChar.RPC_AddHeal(1, 0, 0, 13, 0, 0, mChar.ActorNr);
					bootTimer = 0f;
				}
			}
		}
	}

	/// <summary>
	/// Runs the equipped pet's periodic effect: after the pet is identified, one branch by name or
	/// prefix checks its own interval against petTimer and resets the timer when it fires.
	/// </summary>
	public virtual void PetUpdate()
	{
		// This status check sits outside the game-type gate, so a p_ssb pet gets valor1 re-applied
		// in any mode whenever the status is missing.
		if(Stringf.getString(mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus("valor1") == null)
		{
			mChar.RPC_AddStatus("valor1", 1, 840, 0, mChar.ActorNr);
		}
		if(Game.mGameType > 4 && Game.mGameState == eGameState.Normal && mChar.hp > 0 && !(mChar.pet == "none"))
		{
			// On a pet change the name and its number are cached and the timer restarted, and this
			// call returns without an effect, so a new pet always waits a full interval.
			if(currentPet != mChar.pet)
			{
				currentPet = mChar.pet;
				petNumber = Stringf.getInteger(currentPet);
				petTimer = 0f;
				return;
			}
			petTimer += Time.fixedDeltaTime;
			// Counts targets hit in the current branch; the loops keep enumerating but the "num2 <
			// n" test ignores everything past the cap.
			int num2 = 0;
			Array array = null;
			Vector3 vector;
			GameObject obj = null;
			CharacterControl characterControl = null;
			string arg_73_0 = currentPet;
			// p_all1 grants one game mana and posts a chat line every 60 seconds; p_all2 has no
			// branch body, so its timer only grows.
			if(arg_73_0 == "p_all1")
			{
				if(!(petTimer < 60f))
				{
					petTimer = 0f;
					Game.mGameMana++;
					Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
					return;
				}
			}
			else if(!(arg_73_0 == "p_all2"))
			{
				// The following pets compare the prefix that Stringf.getString returns for (0, 5),
				// so variants with different trailing numbers share a branch while petNumber
				// scales their strength.
				if(Stringf.getString(currentPet, 0, 5) == "p_lcr")
				{
					if(!(petTimer < 240f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Carron is happy", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lmp")
				{
					if(!(petTimer < 210f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lpp")
				{
					if(!(petTimer < 300f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Peppon starts to complain", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lct")
				{
					if(!(petTimer < 360f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Cacton is rolling around", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lcc")
				{
					if(!(petTimer < 300f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Cocon is smiling", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lpk")
				{
					if(!(petTimer < 360f))
					{
						petTimer = 0f;
						Chat.SubmitChat("none", "Little Pumpkon is hungry", eChatType.system, eChatMode.system);
						return;
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lcs"
					|| Stringf.getString(currentPet, 0, 5) == "p_lms" || Stringf.getString(currentPet, 0, 5) == "p_lps")
				{
					// Interval and chance both scale with petNumber: for petNumber 3 the check
					// runs every 26 seconds with a 10% chance, since Random.Range(0, 100) yields 0
					// to 99.
					if(!(petTimer < (float)(32 - 2 * petNumber)))
					{
						petTimer = 0f;
						if(Random.Range(0, 100) < 4 + 2 * petNumber)
						{
							mChar.RPC_AddStatus("float", 4, 3, 0, mChar.ActorNr);
						}
					}
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lmc")
				{
					// Needs a spawned pet object; if mChar.mPet is missing the timer is not reset
					// and the effect fires as soon as the pet appears.
					if(!(petTimer < 6f) && mChar.mPet)
					{
						petTimer = 0f;
						int layerMask = 130816;
						// The search is centered on the pet with a radius of 0.5 + 0.5 *
						// petNumber, e.g. 1.5 for petNumber 2, and a height scaled by rangeMod.
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)petNumber, 3f * mChar.rangeMod, layerMask);
						IEnumerator enumerator = array.GetEnumerator();
						while(enumerator.MoveNext())
						{
							GameObject gameObject = (GameObject)enumerator.Current;
							// Skips the cat itself, and num2 limits the hit to the first result
							// that has a CharacterControl.
							if(gameObject != null && gameObject != this.gameObject && num2 < 1)
							{
								characterControl = gameObject.GetComponent<CharacterControl>();
								if(characterControl != null)
								{
									num2++;
									// Damage grows by 4 per pet level, e.g. 39 for petNumber 2,
									// and the effect is played at the target's position.
									characterControl.RPC_AddDamage(311, 31 + 4 * petNumber, 0, 0, Vector3.zero, mChar.ActorNr);
									StartCoroutine_Auto(RPC_petEffect(gameObject.transform.position, transform_0.forward, 311));
									if(PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject.transform.position, transform_0.forward, 311);
									}
								}
							}
						}
				   }
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lmn")
				{
					// Same single-target pattern as the previous branch but on a 3 second interval
					// with lower base damage (11 + 4 * petNumber).
					if(!(petTimer < 3f) && mChar.mPet)
					{
						petTimer = 0f;
						int layerMask2 = 130816;
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, 0.5f + 0.5f * (float)petNumber, 3f * mChar.rangeMod, layerMask2);
						IEnumerator enumerator2 = array.GetEnumerator();
						while(enumerator2.MoveNext())
						{
							GameObject gameObject2 = (GameObject)enumerator2.Current;
							if(gameObject2 != null && gameObject2 != gameObject && num2 < 1)
							{
								characterControl = gameObject2.GetComponent<CharacterControl>();
								if(characterControl != null)
								{
									num2++;
									characterControl.RPC_AddDamage(312, 11 + 4 * petNumber, 0, 0, Vector3.zero, mChar.ActorNr);
									StartCoroutine_Auto(RPC_petEffect(gameObject2.transform.position, transform_0.forward, 312));
									if(PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject2.transform.position, transform_0.forward, 312);
									}
								}
							}
						}
				   }
				}
				else if(Stringf.getString(currentPet, 0, 5) == "p_lmo")
				{
					if(!(petTimer < 9f) && mChar.mPet)
					{
						petTimer = 0f;
						int layerMask3 = 130816;
						// Wider search radius of 3 + petNumber, every 9 seconds, dealing effect
						// damage of 6 + 3 * petNumber to one target.
						array = Damage.FindAreaTarget(mChar.mPet.transform.position, (float)(3 + petNumber), 3f * mChar.rangeMod, layerMask3);
						IEnumerator enumerator3 = array.GetEnumerator();
						while(enumerator3.MoveNext())
						{
							GameObject gameObject3 = (GameObject)enumerator3.Current;
							if(gameObject3 != null && gameObject3 != gameObject && num2 < 1)
							{
								characterControl = gameObject3.GetComponent<CharacterControl>();
								if(characterControl != null)
								{
									num2++;
									characterControl.RPC_AddEffectDamage(313, 6 + 3 * petNumber, 0, 0, Vector3.zero, mChar.ActorNr);
									StartCoroutine_Auto(RPC_petEffect(gameObject3.transform.position, transform_0.forward, 313));
									if(PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", gameObject3.transform.position, transform_0.forward, 313);
									}
								}
							}
						}
				   }
				}
				else
				{
					if(Stringf.getString(currentPet, 0, 5) == "p_srp")
					{
						if(!(petTimer < 240f))
						{
							petTimer = 0f;
							Chat.SubmitChat("none", "Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
							return;
						}
						// Returns whether or not the interval elapsed, so no later pet check runs
						// for this pet.
						return;
					}
					// All five p_sk prefixes skip this block and share the kite branch at its end;
					// every other prefix is tested inside it.
					if(!(Stringf.getString(currentPet, 0, 5) == "p_skr") && !(Stringf.getString(currentPet, 0, 5) == "p_skg")
				        && !(Stringf.getString(currentPet, 0, 5) == "p_sky") && !(Stringf.getString(currentPet, 0, 5) == "p_skb")
				        && !(Stringf.getString(currentPet, 0, 5) == "p_skk"))
					{
						if(Stringf.getString(currentPet, 0, 5) == "p_skm")
						{
							if(!(petTimer < 15f))
							{
								petTimer = 0f;
								// Every 15 seconds there is a 30% chance of applying wash; the
								// timer resets even when the roll fails.
								if(Random.Range(0, 100) < 30)
								{
									mChar.RPC_AddStatus("wash", 4, 3, 0, mChar.ActorNr);
									return;
								}
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_sfb")
						{
							if(!(petTimer < 60f))
							{
								petTimer = 0f;
								// The status value grows with the pet level, e.g. 13 for petNumber
								// 2.
								mChar.RPC_AddStatus("bless", 1, 11 + petNumber, 0, mChar.ActorNr);
								Chat.SubmitChat("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
								return;
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_sim")
						{
							if(!(petTimer < 45f) && mChar.mPet)
							{
								petTimer = 0f;
								// The base mask minus this object's own layer bit, so the search
								// does not return the cat's own layer.
								int layerMask4 = 130816 - (1 << this.gameObject.layer);
								// Applies ice to every character found within 5 units of the pet,
								// with no target cap; the effect plays once at the pet, not per
								// target.
								array = Damage.FindAreaTarget(mChar.mPet.transform.position, 5f, 3f * mChar.rangeMod, layerMask4);
								IEnumerator enumerator4 = array.GetEnumerator();
								while(enumerator4.MoveNext())
								{
									GameObject gameObject4 = (GameObject)enumerator4.Current;
									if(gameObject4 != null)
									{
										characterControl = gameObject4.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddStatus("ice", 2, petNumber + 1, 0, mChar.ActorNr);
										}
									}
								}
								StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, transform_0.forward, 411));
								if(PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform_0.forward, 411);
									return;
								}
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_sam")
						{
							if(!(petTimer < 120f))
							{
								petTimer = 0f;
								// Shield amount is 15 * (petNumber + 1), e.g. 45 for petNumber 2,
								// and the same value is shown in the chat line.
								mChar.RPC_AddStatus("bubbleShield", 2, 11 + petNumber, 15 * petNumber + 15, mChar.ActorNr);
								Chat.SubmitChat("none", "Small Ammonite shields you with bubble (" + (15 * petNumber + 15) + "hp)",
									eChatType.system, eChatMode.system);
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_spg")
						{
							// Fires only when hp is below (0.11 + 0.01 * petNumber) of max hp,
							// e.g. 15% for petNumber 4, and at least 60 seconds have passed; the
							// timer keeps growing while hp is high, so it fires at once when hp
							// first drops low enough.
							if(!(mChar.hp >= (0.01f * petNumber + 0.11f) * mChar.mhp) && !(petTimer < 60f))
							{
								petTimer = 0f;
								mChar.RPC_AddStatus("iceShield", 2, 11 + petNumber, 30 + 10 * petNumber, mChar.ActorNr);
								Chat.SubmitChat("none", "IcePenguin shields you with ice (" + (30 + 10 * petNumber) + "hp)",
									eChatType.system, eChatMode.system);
								return;
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_msb")
						{
							// Interval shortens with level, e.g. 19 seconds for petNumber 2;
							// searches 12 units around the cat and hits up to three targets.
							if(!(petTimer < (float)(21 - petNumber)))
							{
								petTimer = 0f;
								int layerMask5 = 130816 - (1 << this.gameObject.layer);
								array = Damage.FindAreaTarget(transform_0.position, 12f, 3f * mChar.rangeMod, layerMask5);
								IEnumerator enumerator5 = array.GetEnumerator();
								while(enumerator5.MoveNext())
								{
									GameObject gameObject5 = (GameObject)enumerator5.Current;
									if(gameObject5 != null && num2 < 3)
									{
										characterControl = gameObject5.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddEffectDamage(641, 12 + 2 * petNumber, 0, 0, Vector3.zero, mChar.ActorNr);
											num2++;
											StartCoroutine_Auto(RPC_petEffect(gameObject5.transform.position, transform_0.forward, 641));
											if(PhotonClient.IsInitialized())
											{
												ActionEvent("RPC_petEffect", gameObject5.transform.position, transform_0.forward, 641);
											}
										}
									}
								}
						   }
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mcb")
						{
							// Same interval rule; 8 unit radius, up to two targets, with 2 as the
							// third damage argument.
							if(!(petTimer < (float)(21 - petNumber)))
							{
								petTimer = 0f;
								int layerMask6 = 130816 - (1 << this.gameObject.layer);
								array = Damage.FindAreaTarget(transform_0.position, 8f, 3f * mChar.rangeMod, layerMask6);
								IEnumerator enumerator6 = array.GetEnumerator();
								while(enumerator6.MoveNext())
								{
									GameObject gameObject6 = (GameObject)enumerator6.Current;
									if(gameObject6 != null && num2 < 2)
									{
										characterControl = gameObject6.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddDamage(642, 20 + 4 * petNumber, 2, 0, Vector3.zero, mChar.ActorNr);
											num2++;
											StartCoroutine_Auto(RPC_petEffect(gameObject6.transform.position, transform_0.forward, 642));
											if(PhotonClient.IsInitialized())
											{
												ActionEvent("RPC_petEffect", gameObject6.transform.position, transform_0.forward, 642);
											}
										}
									}
								}
						   }
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mab")
						{
							// Largest radius, 24 units, one target, with an upward vector as the
							// fifth damage argument; the effect sent is 643 while the damage ID is
							// 642.
							if(!(petTimer < (float)(21 - petNumber)))
							{
								petTimer = 0f;
								int layerMask7 = 130816 - (1 << this.gameObject.layer);
								array = Damage.FindAreaTarget(transform_0.position, 24f, 3f * mChar.rangeMod, layerMask7);
								IEnumerator enumerator7 = array.GetEnumerator();
								while(enumerator7.MoveNext())
								{
									GameObject gameObject7 = (GameObject)enumerator7.Current;
									if(gameObject7 != null && num2 < 1)
									{
										characterControl = gameObject7.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddDamage(642, 24 + 4 * petNumber, 5, 0, 0.3f * Vector3.up, mChar.ActorNr);
											num2++;
											StartCoroutine_Auto(RPC_petEffect(gameObject7.transform.position, transform_0.forward, 643));
											if(PhotonClient.IsInitialized())
											{
												ActionEvent("RPC_petEffect", gameObject7.transform.position, transform_0.forward, 643);
											}
										}
									}
								}
						   }
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mrb")
						{
							if(!(petTimer < 60f))
							{
								petTimer = 0f;
								int layerMask8 = 130816 - (1 << this.gameObject.layer);
								// Uses a fixed height of 4 instead of the range-scaled one and
								// only plays effect 644 at the first object found; it deals no
								// damage here.
								array = Damage.FindAreaTarget(transform_0.position, 18f, 4f, layerMask8);
								IEnumerator enumerator8 = array.GetEnumerator();
								while(enumerator8.MoveNext())
								{
									GameObject gameObject8 = (GameObject)enumerator8.Current;
									if(gameObject8 != null && num2 < 1)
									{
										num2++;
										vector = gameObject8.transform.position;
										StartCoroutine_Auto(RPC_petEffect(vector, transform_0.forward, 644));
										if(PhotonClient.IsInitialized())
										{
											ActionEvent("RPC_petEffect", vector, transform_0.forward, 644);
										}
									}
								}
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mmb")
						{
							if(!(petTimer < (float)(21 - petNumber)))
							{
								petTimer = 0f;
								int layerMask9 = 130816 - (1 << this.gameObject.layer);
								// Hits every character within 6 units with no cap; both numeric
								// damage arguments equal petNumber + 4.
								array = Damage.FindAreaTarget(transform_0.position, 6f, 3f * mChar.rangeMod, layerMask9);
								IEnumerator enumerator9 = array.GetEnumerator();
								while(enumerator9.MoveNext())
								{
									GameObject gameObject9 = (GameObject)enumerator9.Current;
									if(gameObject9 != null)
									{
										characterControl = gameObject9.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddDamage(645, petNumber + 4, petNumber + 4, 0, 0.3f * Vector3.up, mChar.ActorNr);
										}
									}
								}
								// The effect is played at the pet only if the pet object exists;
								// the damage above is applied either way.
								if(mChar.mPet)
								{
									StartCoroutine_Auto(RPC_petEffect(mChar.mPet.transform.position, transform_0.forward, 645));
									if(PhotonClient.IsInitialized())
									{
										ActionEvent("RPC_petEffect", mChar.mPet.transform.position, transform_0.forward, 645);
										return;
									}
								}
							}
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mgb")
						{
							if(!(petTimer < (float)(21 - petNumber)))
							{
								petTimer = 0f;
								int layerMask10 = 130816 - (1 << this.gameObject.layer);
								array = Damage.FindAreaTarget(transform_0.position, 18f, 4f, layerMask10);
								IEnumerator enumerator10 = array.GetEnumerator();
								while(enumerator10.MoveNext())
								{
									GameObject gameObject10 = (GameObject)enumerator10.Current;
									if(gameObject10 != null && num2 < 4)
									{
										// num2 is raised before damage, so each later target takes
										// 4 more: for petNumber 1 the four targets take 20, 24, 28
										// and 32. Objects without a CharacterControl still use up
										// a slot and still get the effect.
										num2++;
										characterControl = gameObject10.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddDamage(646, 12 + 4 * petNumber + 4 * num2, 2, 0, Vector3.zero, mChar.ActorNr);
										}
										vector = gameObject10.transform.position;
										StartCoroutine_Auto(RPC_petEffect(vector, transform_0.forward, 646));
										if(PhotonClient.IsInitialized())
										{
											ActionEvent("RPC_petEffect", vector, transform_0.forward, 646);
										}
									}
								}
						   }
						}
						else if(Stringf.getString(currentPet, 0, 5) == "p_mnb")
						{
							// Interval is 60 - petNumber seconds; only the closest non-dead target
							// within 9 units is considered and only the effect 647 is played on
							// it.
							if(!(petTimer < (float)(60 - petNumber)))
							{
								petTimer = 0f;
								int layerMask11 = 130816 - (1 << this.gameObject.layer);
								obj = Damage.FindClosestNonDeadTarget(transform_0.position, 9f, layerMask11);
								if(obj != null)
								{
									characterControl = obj.GetComponent<CharacterControl>();
									if(characterControl != null)
									{
										StartCoroutine_Auto(RPC_petEffect(obj.transform.position, transform_0.forward, 647));
										if(PhotonClient.IsInitialized())
										{
											ActionEvent("RPC_petEffect", obj.transform.position, transform_0.forward, 647);
										}
									}
								}
							}
						}
					}
					else if(!(petTimer < (float)(45 - 2 * petNumber)))
					{
						petTimer = 0f;
						if(mChar.mPet)
						{
							// The timer is reset even if the pet or the kite child is missing, in
							// which case nothing happens until the next interval.
							Transform transform = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
							if(transform != null)
							{
								int layerMask12 = 130816 - (1 << this.gameObject.layer);
								// Centers the search at the kite's horizontal position but the
								// cat's height, then gives awareness to every character within 15
								// units.
								array = Damage.FindAreaTarget(new Vector3(transform.position.x, transform_0.position.y, transform.position.z),
									15f, 3f * mChar.rangeMod, layerMask12);
								IEnumerator enumerator11 = array.GetEnumerator();
								while(enumerator11.MoveNext())
								{
									GameObject gameObject11 = (GameObject)enumerator11.Current;
									if(gameObject11 != null)
									{
										characterControl = gameObject11.GetComponent<CharacterControl>();
										if(characterControl != null)
										{
											characterControl.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
										}
									}
								}
								StartCoroutine_Auto(RPC_petEffect(transform.position, transform_0.forward, 451));
								if(PhotonClient.IsInitialized())
								{
									ActionEvent("RPC_petEffect", transform.position, transform_0.forward, 451);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Only the owning client triggers the icon; it uses transform_0 for position and facing rather
	/// than transform.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if(mChar.isMine)
		{
			StartCoroutine_Auto(RPC_activateIcon1(transform_0.position, transform_0.forward, nID));
			if(PhotonClient.IsInitialized())
			{
				ActionEvent("RPC_activateIcon1", transform_0.position, transform_0.forward, nID);
			}
		}
	}

	/// <summary>
	/// Puts the character into standby at the current time and position, clearing any queued
	/// command.
	/// </summary>
	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.nPosition = transform_0.position;
		if(mChar.isMine)
		{
			// Only the owner's camera receives the icon ID.
			Camera.main.SendMessage("ActivateIcon", tID);
		}
		// The voice plays if the pvoice preference is nonzero (default 1) and the character is the
		// player's own or, in game types above 4, on the player's team as given by mOriginalLayer
		// - 7.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		{
			if(!activateVoice2)
			{
				// Loaded lazily on first use and kept in activateVoice2 for later calls.
				activateVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/activate2", typeof(AudioClip));
			}
			if(activateVoice2)
			{
				// Other players' voices play at 0.75 volume, the player's own at full volume; the
				// error is logged only when loading failed.
				audio.PlayOneShot(activateVoice2, (!mChar.isMine) ? 0.75f : 1f);
				return;
			}
			Debug.LogError("Cannot find activate2 voice");
		}
	}

	/// <summary>
	/// Adds a crit chance bonus from each of three slots: weapon gives 5 or 7, armor 4 or 6,
	/// accessory 3 or 5, so the raw total ranges from 0 to 18 before lckAdjust.
	/// </summary>
	public virtual int getCritPlus(int nDmg)
	{
		int num = 0;
		string weapon = mChar.weapon;
		if(!(weapon == "w_cat43") && !(weapon == "w_cat44"))
		{
			if(weapon == "w_cat58")
			{
				num += 7;
			}
		}
		else
		{
			num += 5;
		}
		string armor = mChar.armor;
		if(!(armor == "a_all43") && !(armor == "a_all44"))
		{
			if(armor == "a_all58")
			{
				num += 6;
			}
		}
		else
		{
			num += 4;
		}
		string accessory = mChar.accessory;
		if(!(accessory == "c_all43") && !(accessory == "c_all44"))
		{
			if(accessory == "c_all58")
			{
				num += 5;
			}
		}
		else
		{
			num += 3;
		}
		// Random.Range(0, 100) is an int from 0 to 99, so the crit chance is the adjusted value in
		// percent; a crit returns the floor of 1.8 times the damage, e.g. 25 becomes 45.
		return (Random.Range(0, 100) >= mChar.lckAdjust(num)) ? nDmg : Mathf.FloorToInt(1.8f * (float)nDmg);
	}

    public virtual void Main()
    {
    }

}
