/*
 * Advances timers for the equipped trinket, boot and pet and, when a timer passes its threshold,
 * applies heals, statuses, area damage, mana or chat messages to this character or to characters
 * around it. Timed gear effects only run in game types ordered after CTF, while the game state is
 * Normal and the character has hp left. Pet effects with visuals start RPC_petEffect locally and,
 * when the Photon client is initialized, forward the same call through ActionEvent. The coroutine
 * entry points hand back enumerators from nested generator classes, and UseItemGenerator wraps
 * CreateEffect so that an item effect starts lazily at a stored position and facing.
 */
using static TTOEffects;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Sheep : ICharacter
{
	/// <summary>
	/// Adds the fixed timestep to trinketTimer on each call and, once it passes 13, sends one
	/// RPC_AddHeal to this character and restarts the timer. The two trinket codes differ only in
	/// which heal argument carries the amount. The timer is not zeroed when the trinket changes.
	/// </summary>
	public virtual void TrinketUpdate()
	{
		// In game types whose enum value is not above CTF, nothing happens. Outside Normal state
		// or at zero hp the timer pauses rather than resetting, so time already built up carries
		// over.
		if (Game.mGameType > (int)eGameType.CTF) {
			if (Game.mGameState != eGameState.Normal) return;

			if (mChar.hp > 0 && mChar.trinket!="none") {
				trinketTimer += Time.fixedDeltaTime;
				switch (mChar.trinket) {
				case "t_all68":
					// The comparison is strict, so the timer must pass 13, not just reach it.
					if (trinketTimer > 13.0f)
					{
						mChar.RPC_AddHeal(1,270,0,0,0,0,mChar.ActorNr);
						trinketTimer = 0;
					}
					break;
				case "t_all69":
					if (trinketTimer > 13.0f)
					{
						mChar.RPC_AddHeal(1,0,70,0,0,0,mChar.ActorNr);
						trinketTimer = 0;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Follows the same pattern as TrinketUpdate, with its own bootTimer. The single boot code puts
	/// its amount in the fourth heal argument.
	/// </summary>
	public virtual void BootUpdate()
	{
		if (Game.mGameType > (int)eGameType.CTF) {
			if (Game.mGameState != eGameState.Normal) return;

			if (mChar.hp > 0 && mChar.boot!="none") {
				bootTimer += Time.fixedDeltaTime;
				switch (mChar.boot) {
				case "b_all66":
					if (bootTimer > 13.0f)
					{
						mChar.RPC_AddHeal(1,0,0,13,0,0,mChar.ActorNr);
						bootTimer = 0;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Runs in two parts: a status grant checked on every call, then the timed pet effects. A pet
	/// change only records the new code, reads int_0 from it and zeroes petTimer, so timing starts
	/// on the next call. int_0 scales most intervals, chances, radii and amounts below.
	/// </summary>
	public virtual void PetUpdate()
	{
		// Re-adds valor1 whenever a pet with the p_ssb substring is equipped and the status is
		// absent, so the status comes back after it ends. This check sits before the game-type
		// gate and applies in every mode.
		if (Stringf.getString (mChar.pet, 0, 5) == "p_ssb" && mChar.getStatus ("valor1") == null) {
			mChar.RPC_AddStatus("valor1",1,840,0,mChar.ActorNr);
		}

		if (Game.mGameType > (int)eGameType.CTF) {
			if (Game.mGameState != eGameState.Normal) return;

			if (mChar.hp > 0 && mChar.pet!="none") {
				if (currentPet != mChar.pet) {
					currentPet =  mChar.pet;
					// int_0 keeps this value until the pet code changes again.
					int_0 = Stringf.getInteger(currentPet);
					petTimer = 0;
				} else {
					petTimer += Time.fixedDeltaTime;
					// j counts targets handled in this call and caps the single- or few-target
					// pets. It starts again at zero on every call.
					int i = 0; int j = 0;
					UnityScript.Lang.Array cArr = null;
					GameObject lObj = null;
					CharacterControl cc = null;
					Vector3 defPos = new Vector3();
					switch (currentPet) {
					case "p_all1":
						if (petTimer >= 60.0f)
						{
							petTimer = 0;
							// Every 60 seconds of pet time, this adds one to the shared
							// Game.mGameMana counter.
							Game.mGameMana++;
							Chat.SubmitChat("none","Go Go AlphaTester!", eChatType.system, eChatMode.system);
						}
						break;
					case "p_all2":
						break;
					default:
						// Pet codes not matched exactly are dispatched on the substring
						// Stringf.getString returns for 0 and 5. Codes sharing that substring
						// share behaviour and differ only through int_0.
						switch (Stringf.getString(currentPet, 0, 5)) {
						case "p_lcr":
							if (petTimer >= 240.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Carron is happy", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lmp":
							if (petTimer >= 210.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Mupo is getting sleepy", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lpp":
							if (petTimer >= 300.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Peppon starts to complain", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lct":
							if (petTimer >= 360.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Cacton is rolling around", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lcc":
							if (petTimer >= 300.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Cocon is smiling", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lpk":
							if (petTimer >= 360.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Little Pumpkon is hungry", eChatType.system, eChatMode.system);
							}
							break;
						case "p_lcs":
						case "p_lms":
						case "p_lps":
							// Worked example: with int_0 = 3 a roll happens every 26 seconds, and
							// it grants float when Random.Range(0,100) is below 10, a 10% chance.
							if (petTimer >= (32 - 2 * int_0)) {
								petTimer=0;
								if (UnityEngine.Random.Range(0,100) < (4+ 2* int_0))
									mChar.RPC_AddStatus("float",4,3,0,mChar.ActorNr);
							}
							break;
						case "p_lmc":
							if (petTimer >= (6)) {
								// petTimer only resets when the pet object exists. Without mPet
								// the timer keeps growing, so the strike fires on the first call
								// after the pet object appears.
								if (mChar.mPet) {
									petTimer=0;
									i = 130816;
									// The search is centred on the pet, not the sheep. The radius
									// is 0.5 + 0.5 × int_0, so int_0 = 2 gives 1.5.
									cArr = Damage.FindAreaTarget(mChar.mPet.transform.position,
										0.5f+(0.5f * int_0),
										3 * mChar.rangeMod,
										i);
									foreach (GameObject tObj in cArr)
									{
										// Skips this sheep's own object and stops after the first
										// character found. Objects without CharacterControl do not
										// use up the single slot.
										if (tObj && tObj != gameObject && j < (1))
										{
											cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
											if (cc) {
												j = j + 1;
												// Damage is 31 + 4 × int_0, so int_0 = 2 deals 39.
												cc.RPC_AddDamage(311,31 + (4 * int_0),0,0, Vector3.zero,mChar.ActorNr);
												// The effect plays locally whether or not the Photon
												// client is up. ActionEvent only mirrors it when the
												// client is initialized.
												StartCoroutine(RPC_petEffect(tObj.transform.position, transform_0.forward,311));
												if (PhotonClient.IsInitialized()) {
													ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,311);
												}
											}
										}
									}
								}
							}
							break;
						case "p_lmn":
							if (petTimer >= 3) {
								if (mChar.mPet) {
									petTimer=0;
									i = 130816;
									cArr = Damage.FindAreaTarget(mChar.mPet.transform.position,
										0.5f+(0.5f * int_0),
										3 * mChar.rangeMod,
										i);
									foreach (GameObject tObj in cArr)
									{
										if (tObj && tObj != gameObject && j < (1))
										{
											cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
											if (cc) {
												j = j + 1;
												// This is the same single-target strike as above,
												// run every 3 seconds for 11 + 4 × int_0 damage.
												cc.RPC_AddDamage(312,11 + (4 * int_0),0,0, Vector3.zero,mChar.ActorNr);
												StartCoroutine(RPC_petEffect(tObj.transform.position, transform_0.forward,312));
												if (PhotonClient.IsInitialized()) {
													ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,312);
												}
											}
										}
									}
								}
							}
							break;
						case "p_lmo":
							if (petTimer >= 9) {
								if (mChar.mPet) {
									petTimer=0;
									i = 130816;
									// The radius grows by a whole unit per int_0 (3 + int_0). The
									// hit goes through RPC_AddEffectDamage for 6 + 3 × int_0.
									cArr = Damage.FindAreaTarget(mChar.mPet.transform.position,
										3 + int_0,
										3 * mChar.rangeMod,
										i);
									foreach (GameObject tObj in cArr)
									{
										if (tObj && tObj != gameObject && j < (1))
										{
											cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
											if (cc) {
												j = j + 1;
												cc.RPC_AddEffectDamage(313,6 + (3 * int_0),0,0, Vector3.zero,mChar.ActorNr);
												StartCoroutine(RPC_petEffect(tObj.transform.position, transform_0.forward,313));
												if (PhotonClient.IsInitialized()) {
													ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,313);
												}
											}
										}
									}
								}
							}
							break;
						case "p_srp":
							if (petTimer >= 240.0f)
							{
								petTimer = 0;
								Chat.SubmitChat("none","Small RedPanda wishes you luck", eChatType.system, eChatMode.system);
							}
							break;
						// sk_
						case "p_skr":
						case "p_skg":
						case "p_sky":
						case "p_skb":
						case "p_skk":
							// The interval is 45 − 2 × int_0, so int_0 = 5 gives 35 seconds. The
							// timer resets before the pet and kite checks, so a missing pet or
							// kite loses that pulse and waits a full interval.
							if (petTimer >= (45 - (2 * int_0))) {
								petTimer = 0;
								if (mChar.mPet) {
									// The pulse needs this child path under the pet object. If it
									// is not found, nothing is applied.
									Transform kite = mChar.mPet.transform.Find("SmallNinjaKite_tri/kite");
									if (kite) {
										// Subtracts the bit for this object's own layer from the
										// mask before the search.
										i = 130816 - (1 << gameObject.layer);
										cArr = Damage.FindAreaTarget(
											new Vector3(kite.position.x, transform_0.position.y, kite.position.z),
											15,
											3 * mChar.rangeMod,
											i);
										foreach (GameObject tObj in cArr)
										{
											// Every character found gets awareness, with no target
											// cap.
											if (tObj && (cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl))))
											{
												cc.RPC_AddStatus("awareness",2,1,0,mChar.ActorNr);
											}
										}
										StartCoroutine(RPC_petEffect(kite.position,transform_0.forward,451));
										if (PhotonClient.IsInitialized()) {
											ActionEvent("RPC_petEffect",kite.position,transform_0.forward,451);
										}
									}
								}
							}
							break;
						case "p_skm":
							if (petTimer >= 15) {
								petTimer = 0;
								// Every 15 seconds there is a 30% chance of wash, because
								// Random.Range(0,100) with int arguments returns 0 to 99.
								if (UnityEngine.Random.Range (0, 100) < 30)
									mChar.RPC_AddStatus ("wash", 4, 3, 0, mChar.ActorNr);
							}
							break;
						case "p_sfb": // Small FlowerBug
							if (petTimer >= 60) {
								petTimer = 0;
								// The third status argument rises with int_0: int_0 = 2 passes 13.
								mChar.RPC_AddStatus ("bless", 1, 11 + int_0, 0, mChar.ActorNr);
								Chat.SubmitChat ("none", "Small FlowerBug wish you happy Mother's Day", eChatType.system, eChatMode.system);
							}
							break;
						case "p_sim":
							if (petTimer >= (45) && mChar.mPet) {
								petTimer=0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(mChar.mPet.transform.position,
									5,
									3 * mChar.rangeMod,
									i);
								foreach (GameObject tObj in cArr)
								{
									if (tObj && (cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl))))
									{
										cc.RPC_AddStatus("ice",2,int_0+1,0,mChar.ActorNr);
									}
								}
								StartCoroutine(RPC_petEffect(mChar.mPet.transform.position,transform_0.forward,411));
								if (PhotonClient.IsInitialized()) {
									ActionEvent("RPC_petEffect",mChar.mPet.transform.position,transform_0.forward,411);
								}
							}
							break;
						case "p_sam": // Small Ammonite
							if (petTimer >= 120) {
								petTimer = 0;
								// The fourth argument, 15 × int_0 + 15, is the same number the
								// chat line reports. With int_0 = 2 both show 45.
								mChar.RPC_AddStatus ("bubbleShield", 2, 11 + int_0, 15*int_0+15, mChar.ActorNr);
								Chat.SubmitChat ("none", "Small Ammonite shields you with bubble (" + (15*int_0+15) + "hp)", eChatType.system, eChatMode.system);
							}
							break;
						case "p_spg":
							// The pet acts only when hp is below a fraction of mhp and 60 seconds
							// have passed. The timer keeps running while hp is high, so a shield
							// can come the moment hp drops. With int_0 = 4 and mhp = 1000 the
							// threshold is 150, and the shield value is 70.
							if ((mChar.hp < mChar.mhp*(0.01f*int_0+0.11f)) && (petTimer >= (60))) {
								petTimer = 0;
								mChar.RPC_AddStatus ("iceShield", 2, 11 + int_0, 30+10*int_0, mChar.ActorNr);
								Chat.SubmitChat ("none", "IcePenguin shields you with ice (" + (30+10*int_0) + "hp)", eChatType.system, eChatMode.system);
							}
							break;
						case "p_msb":
							// The interval is 21 − int_0, so int_0 = 5 gives 16 seconds. Unlike
							// the pets above, the search is centred on the sheep.
							if (petTimer >= (21 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(transform_0.position,
									12,
									3 * mChar.rangeMod,
									i);
								foreach (GameObject tObj in cArr)
								{
									// Hits up to three characters. j only counts objects that have
									// CharacterControl.
									if (tObj && j < (3))
									{
										cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
										if (cc) {
											cc.RPC_AddEffectDamage(641,12 + (2 * int_0),0,0, Vector3.zero,mChar.ActorNr);
											j = j + 1;
											StartCoroutine(RPC_petEffect(tObj.transform.position,transform_0.forward,641));
											if (PhotonClient.IsInitialized()) {
												ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,641);
											}
										}
									}
								}
							}
							break;
						case "p_mcb":
							if (petTimer >= (21 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(transform_0.position,
									8,
									3 * mChar.rangeMod,
									i);
								foreach (GameObject tObj in cArr)
								{
									if (tObj && j < (2))
									{
										cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
										if (cc) {
											// Hits at most two characters within radius 8, for 20
											// + 4 × int_0 with a third argument of 2.
											cc.RPC_AddDamage(642,20 + (4 * int_0),2,0, Vector3.zero,mChar.ActorNr);
											j = j + 1;
											StartCoroutine(RPC_petEffect(tObj.transform.position,transform_0.forward,642));
											if (PhotonClient.IsInitialized()) {
												ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,642);
											}
										}
									}
								}
							}
							break;
						case "p_mab":
							if (petTimer >= (21 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(transform_0.position,
									24,
									3 * mChar.rangeMod,
									i);
								foreach (GameObject tObj in cArr)
								{
									if (tObj && (j < (1)))
									{
										cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
										if (cc) {
											// Hits one character within radius 24 and passes an
											// upward vector of 0.3. The damage call and the effect
											// call carry different IDs.
											cc.RPC_AddDamage(642,24 + (4 * int_0),5,0, 0.3f*Vector3.up,mChar.ActorNr);
											j = j + 1;
											StartCoroutine(RPC_petEffect(tObj.transform.position,transform_0.forward,643));
											if (PhotonClient.IsInitialized()) {
												ActionEvent("RPC_petEffect",tObj.transform.position,transform_0.forward,643);
											}
										}
									}
								}
							}
							break;
						case "p_mrb":
							if (petTimer >= (60)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								// Uses a fixed 4 where the other searches use 3 × rangeMod. Only
								// the effect plays at the first object found, and no damage is
								// sent in this case.
								cArr = Damage.FindAreaTarget(transform_0.position,
									18,
									4,
									i);
								foreach (GameObject tObj in cArr)
								{
									if (tObj && j < (1))
									{
										j = j + 1;
										defPos = tObj.transform.position;
										StartCoroutine(RPC_petEffect(defPos,transform_0.forward,644));
										if (PhotonClient.IsInitialized()) {
											ActionEvent("RPC_petEffect",defPos,transform_0.forward,644);
										}
									}
								}
							}
							break;
						case "p_mmb":
							if (petTimer >= (21 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(transform_0.position,
									6,
									3 * mChar.rangeMod,
									i);
								foreach (GameObject tObj in cArr)
								{
									// Hits every character within radius 6, with no cap. The
									// second and third damage arguments are both int_0 + 4.
									if (tObj && (cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl))))
									{
										cc.RPC_AddDamage(645,(int_0+4),(int_0+4),0,0.3f*Vector3.up,mChar.ActorNr);
									}
								}
								// The effect plays once at the pet, and only if the pet object
								// exists, but the damage above applies either way.
								if (mChar.mPet) {
									StartCoroutine(RPC_petEffect(mChar.mPet.transform.position,transform_0.forward,645));
									if (PhotonClient.IsInitialized()) {
										ActionEvent("RPC_petEffect",mChar.mPet.transform.position,transform_0.forward,645);
									}
								}
							}
							break;
						case "p_mgb":
							if (petTimer >= (21 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								cArr = Damage.FindAreaTarget(transform_0.position,
									18,
									4,
									i);
								foreach (GameObject tObj in cArr)
								{
									if (tObj && j < (4))
									{
										// j goes up before the damage is computed, so each later
										// target takes 4 more. With int_0 = 0 the four targets
										// take 16, 20, 24 and 28.
										j = j + 1;
										cc = (CharacterControl)tObj.GetComponent(typeof(CharacterControl));
										if (cc) {
											cc.RPC_AddDamage(646,12 + (4 * int_0) + (4 * j),2,0, Vector3.zero,mChar.ActorNr);
										}
										// The effect plays at each counted object even when it has
										// no CharacterControl.
										defPos = tObj.transform.position;
										StartCoroutine(RPC_petEffect(defPos,transform_0.forward,646));
										if (PhotonClient.IsInitialized()) {
											ActionEvent("RPC_petEffect",defPos,transform_0.forward,646);
										}
									}
								}
							}
							break;
						case "p_mnb":
							if (petTimer >= (60 - int_0)) {
								petTimer = 0;
								i = 130816 - (1 << gameObject.layer);
								// Picks the single closest non-dead target within 9 over an
								// interval of 60 − int_0. Only an effect is played on it.
								lObj = Damage.FindClosestNonDeadTarget(transform_0.position,
									9,
									i);
								if (lObj) {
									cc = (CharacterControl)lObj.GetComponent(typeof(CharacterControl));
									if (cc) {
										StartCoroutine(RPC_petEffect(lObj.transform.position,transform_0.forward,647));
										if (PhotonClient.IsInitialized()) {
											ActionEvent("RPC_petEffect",lObj.transform.position,transform_0.forward,647);
										}
									}
								}
							}
							break;
						}
						break;
					}
				}
			}
		}
	}

	public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Returns the enumerator of a DoRPCPetEffect built from the position, effect ID and this
		// sheep, so callers can run it with StartCoroutine.
		return new Sheep.DoRPCPetEffect (mPos, tID, this).GetEnumerator();
	}

	public virtual void activateIcon(int nID)
	{
		// Only the owning client starts the icon activation. It runs RPC_activateIcon1 locally and
		// mirrors it by name when the Photon client is initialized.
		if (mChar.isMine) {
			StartCoroutine(RPC_activateIcon1(transform_0.position, transform_0.forward, nID));
			if (PhotonClient.IsInitialized()) {
				ActionEvent("RPC_activateIcon1", transform_0.position, transform_0.forward, nID);
			}
		}
	}

	public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new RPCActivateIcon1(mPos, tDir, tID, this).GetEnumerator();
	}

	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Puts the character into standby with no command, stamps the current time and anchors
		// nPosition at the current transform position.
		mChar.actionState = "standby";
		mChar.actionTime = UnityEngine.Time.time;
		mChar.myCommand	 = "none";
		mChar.nPosition = transform_0.position;
		
		// UI Setup
		if (mChar.isMine) UnityEngine.Camera.main.SendMessage("ActivateIcon", tID);
		// The voice is on unless the pvoice preference is set to 0; it defaults to 1 when unset.
		if (UnityEngine.PlayerPrefs.GetInt("pvoice",1) != 0) {
			// The voice plays for the owner, or, in game types after CTF, for clients whose
			// Game.mTeam equals this character's original layer minus 7.
			if ((mChar.isMine || 
				((Game.mGameType > (int)eGameType.CTF) && (Game.mTeam == (mChar.mOriginalLayer - 7))))) {
				// The clip is loaded from Resources on first use and cached in activate2Voice for
				// later calls.
				if (!activate2Voice) activate2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/activate2", typeof(AudioClip));
				// The owner hears the clip at full volume, and teammates hear it at 0.75.
				if (activate2Voice) audio.PlayOneShot(activate2Voice, mChar.isMine?1.0f:0.75f);
				else Debug.LogError("Cannot find activate2 voice");
			}
		}
	}
	
	public virtual IEnumerator RPC_ko (UnityScript.Lang.Array nArray)
	{
		// Each call builds a fresh DoRPCKo from the array, so every start runs its sequence from
		// the beginning. RPC_dead and RPC_revive follow the same pattern.
		return new Sheep.DoRPCKo (nArray, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_dead (UnityScript.Lang.Array nArray)
	{
		return new Sheep.DoRPCDead (nArray, this).GetEnumerator();
	}

	public virtual IEnumerator RPC_revive (UnityScript.Lang.Array nArray)
	{
		return new Sheep.DoRPCRevive (nArray, this).GetEnumerator();
	}

	// getCritPlus()
	// return amount of damage if target is crited
	// nDmg: normalDamage
	public virtual int getCritPlus (int nDmg)
	{
		// Adds a bonus for each of weapon, armor and accessory. Each slot matches at most one
		// case, so the total ranges from 0 to 18.
		int nAdjust = 0;
		
		switch (mChar.weapon) {
		case "w_shp43":
		case "w_shp44":
			nAdjust += 5;
			break;
		case "w_shp58":
			nAdjust += 7;
			break;
		}
		
		switch (mChar.armor) {
		case "a_all43":
		case "a_all44":
			nAdjust += 4;
			break;
		case "a_all58":
			nAdjust += 6;
			break;
		}
		
		switch (mChar.accessory) {
		case "c_all43":
		case "c_all44":
			nAdjust += 3;
			break;
		case "c_all58":
			nAdjust += 5;
			break;
		}

		// The bonus passes through lckAdjust to get a percentage chance. For example, w_shp58 with
		// a_all43 and c_all58 gives 7 + 4 + 5 = 16 before adjustment. A crit returns floor(1.8 ×
		// nDmg), so 25 becomes 45; otherwise nDmg comes back unchanged.
		return (UnityEngine.Random.Range(0,100) < mChar.lckAdjust (nAdjust) ? Mathf.FloorToInt (1.8f * nDmg) : nDmg);
	}

	public virtual IEnumerator onNormalAttackHit(GameObject hitObject) {
		return new Sheep.DoOnNormalAttackHit (hitObject, this).GetEnumerator ();
	}

	public virtual void Main ()
	{
	}

	[Serializable]
	internal sealed partial class UseItemGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal Sheep self_;

		/// <summary>
		/// Only stores the arguments. No effect is created until an enumerator is stepped.
		/// </summary>
		public UseItemGenerator (Vector3 mPos, Vector3 tDir, int tID, Sheep self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.self_ = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator ()
		{
			// Each call returns a new enumerator, so enumerating the generator again restarts the
			// effect from its first step.
			return new UseItemGenerator.PositionEffectEnumerator (mPos, tDir, tID, self_);
		}

		[Serializable]
		internal sealed partial class PositionEffectEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
			internal Vector3 position;
			internal Vector3 direction;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int tID;
			internal Sheep self_;

			public PositionEffectEnumerator (Vector3 mPos, Vector3 tDir, int tID, Sheep self_)
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.tID = tID;
				this.self_ = self_;
			}

			/// <summary>
			/// The used item's effect body is CreateEffect, run at the sent position and facing;
			/// each step of it is passed on as this routine's step.
			/// </summary>
			private IEnumerator effect;

			public override bool MoveNext ()
			{
				// CreateEffect is deferred to the first MoveNext, and the stored position and
				// facing are copied then. Constructing the generator therefore has no side effect.
				if (effect == null) {
					position = mPos;
					direction = tDir;
					effect = self_.CreateEffect (tID, position, direction);
				}
				// The routine ends exactly when the wrapped effect runs out of steps.
				if (!effect.MoveNext ()) return false;
				// A step that is not a WaitForSeconds is passed on as null, which a Unity
				// coroutine treats as waiting one frame.
				return Yield (2, effect.Current as WaitForSeconds);
			}
		}
	}
}
