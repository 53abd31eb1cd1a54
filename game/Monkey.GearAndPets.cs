/*
 * Runs the timed passive effects of a Monkey's equipped weapon, trinket, boot and pet, and holds
 * the coroutines for pet and icon visuals, knockout, death and revive feedback, plus the crit and
 * hit helpers. The four *Update methods share the same guards: game type above 4, Normal state, hp
 * above 0, and a slot that is not "none". Each then adds Time.fixedDeltaTime to its own timer
 * field, fires an RPC on characterControl once a threshold is passed, and resets that timer. Pet
 * visuals run RPC_petEffect locally and, when PhotonClient is initialized, are also sent through
 * ActionEvent. activateIcon chains RPC_activateIcon1, which waits for RPC_petEffect, into
 * RPC_activateIcon2.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System.Collections.Generic;

public partial class Monkey : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Only weapons whose numeric id is 81 to 84 do anything here: every time weaponTimer passes 4
	/// seconds, they apply effect damage to their own character. Each call counts as one fixed step
	/// of time.
	/// </summary>
	public virtual void WeaponUpdate()
	{
		// These four guards also appear in TrinketUpdate, BootUpdate and PetUpdate. Any early
		// return leaves the timer untouched, so time spent dead or outside Normal state does not
		// count toward the next trigger.
		if(Game.mGameType <= 4)
			return;

		if(Game.mGameState != eGameState.Normal)
			return;

		if(characterControl.hp <= 0)
			return;

		if(characterControl.weapon=="none")
			return;

		string wID = characterControl.weapon;
		int tID = Stringf.getInteger(wID);

		// The timer also grows for weapons outside the 81 to 84 range. It is never reset for them,
		// which is harmless because nothing reads it in that case.
		weaponTimer += Time.fixedDeltaTime;

		if(tID >= 81 && tID <85){
			if(weaponTimer > 4.0f){
				weaponTimer = 0f;
				// The effect id is offset by the weapon number. For example, weapon 82 sends 1582.
				// The last argument makes the owner the source.
				characterControl.RPC_AddEffectDamage(1500 + tID, 39, 0, 0, Vector3.zero, characterControl.ActorNr);
			}
		}
	}

	/// <summary>
	/// Two trinkets heal their own character every 13 seconds. They differ only in which
	/// RPC_AddHeal argument slot carries the amount: 270 in the second slot, or 70 in the third.
	/// </summary>
	public virtual void TrinketUpdate()
	{
		if(Game.mGameType <= 4)
			return;

		if(Game.mGameState != eGameState.Normal)
			return;

		if(characterControl.hp <= 0)
			return;

		if(characterControl.trinket=="none")
			return;
			
		// trinketTimer keeps one running total for whatever trinket is equipped. Swapping between
		// the two healing trinkets therefore does not restart the 13 second wait.
		trinketTimer += Time.fixedDeltaTime;
		
		string tID = characterControl.trinket;
		// The test is a strict greater-than, so the heal fires on the first tick after 13 seconds,
		// not at exactly 13.
		if(tID=="t_all68" && (trinketTimer > 13f))
		{
			characterControl.RPC_AddHeal( 1, 270, 0, 0, 0, 0, characterControl.ActorNr);
			trinketTimer = 0f;
		}
		else if(tID=="t_all69" && (trinketTimer > 13f))
		{
			characterControl.RPC_AddHeal(1, 0, 70, 0, 0, 0, characterControl.ActorNr);
			trinketTimer = 0f;
		}
	}

	/// <summary>
	/// Only boot "b_all66" has an effect: every 13 seconds it sends RPC_AddHeal with 13 in the
	/// fourth argument slot. Any other boot lets bootTimer grow without firing.
	/// </summary>
	public virtual void BootUpdate()
	{
		if(Game.mGameType <= 4)
			return;

		if(Game.mGameState != eGameState.Normal)
			return;

		if(characterControl.hp <= 0)
			return;

		if(characterControl.boot=="none")
			return;

		bootTimer += Time.fixedDeltaTime;
		
		string tID = characterControl.boot;
		if(tID=="b_all66" && (bootTimer > 13f))
		{
			characterControl.RPC_AddHeal(1, 0, 0, 13, 0, 0, characterControl.ActorNr);
			bootTimer = 0f;
		}
	}

	/// <summary>
	/// Dispatches on the full pet id for two fixed pets, then on the first five characters of the
	/// id for pet families. Each branch compares petTimer with its own interval, which often
	/// depends on petLevel. Most branches reset petTimer only when they fire. count, targetArray
	/// and the other locals are fresh on every call, so per-trigger target caps start from zero
	/// each time.
	/// </summary>
	public virtual void PetUpdate()
	{
		if(Game.mGameType <= 4)
			return;
		
		if(Game.mGameState != eGameState.Normal)
			return;
		
		if(characterControl.hp <= 0)
			return;
		
		if(characterControl.pet=="none")
			return;

		// When the pet changes, the pet string, the level parsed from its id (petLevel) and the timer
		// are reset, and no ability fires on that tick. Timing starts again on the next tick.
		if(currentPet != characterControl.pet)
		{
			currentPet = characterControl.pet;
			petLevel = Stringf.getInteger(currentPet);
			petTimer = 0f;
		}
		else
		{
			// Accumulation happens only on ticks where the pet did not change, which matches the
			// reset in the branch above.
			petTimer += Time.fixedDeltaTime;

			int mask = 0;
			int count = 0;
			Array targetArray = null;
			Vector3 targetPos = new Vector3();
			GameObject targetObj = null;
			CharacterControl targetChr = null;
			switch(currentPet)
			{
				case "p_all1":
					if(petTimer >= 60f)
					{
						petTimer = 0f;
						// Every 60 seconds this pet adds one to the shared Game.mGameMana and
						// posts a system chat line.
						Game.mGameMana++;
						Chat.SubmitChat("none", "Go Go AlphaTester!", eChatType.system, eChatMode.system);
					}
					break;

				// This pet id is recognised but has no timed effect. Its timer keeps growing and
				// is never reset.
				case "p_all2":
					break;

				default:
					// The p_l* chat-only pets below differ only in interval: 240, 210, 300, 360,
					// 300 and 360 seconds in that order.
					if(Stringf.getString(currentPet,0,5)=="p_lcr")
					{
						if(petTimer>=240)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Carron is happy",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lmp")
					{
						if(petTimer>=210)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Mupo is getting sleepy",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lpp")
					{
						if(petTimer>=300)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Peppon starts to complain",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lct")
					{
						if(petTimer>=360)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Cacton is rolling around",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lcc")
					{
						if(petTimer>=300)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Cocon is smiling",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lpk")
					{
						if(petTimer>=360)
						{
							petTimer=0;
							Chat.SubmitChat("none","Little Pumpkon is hungry",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lcs" || Stringf.getString(currentPet,0,5)=="p_lms" || Stringf.getString(currentPet,0,5)=="p_lps")
					{
						// Higher pet levels shorten the interval and raise the chance. At petLevel =
						// 3 it is a 26s interval with a 10% chance to apply "float".
						if(petTimer>=32-2*petLevel)
						{
							petTimer=0;
							// Random.Range with int arguments returns 0 to 99, so the chance in
							// percent is 4+2*petLevel. The status is applied to the owner's own
							// character.
							if(Random.Range(0, 100)<4+2*petLevel)
								characterControl.RPC_AddStatus("float",4,3,0,characterControl.ActorNr);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lmc")
					{
						// This branch fires only while the pet object exists. If mPet is missing,
						// the timer keeps counting and the ability fires on the first tick after
						// the pet returns.
						if(petTimer>=6f && characterControl.mPet)
						{
							petTimer=0;
							mask	= 130816;
							// The search is centred on the pet, not the owner. Its second argument
							// grows with petLevel, for example 0.5+0.5*3 = 2.0 at level 3.
							targetArray	= Damage.FindAreaTarget(characterControl.mPet.transform.position,0.5f+0.5f*petLevel,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								// count<1 limits the hit to the first found object that is not the
								// owner and has a CharacterControl. Objects without one are
								// skipped without using up the single hit.
								if(targetGO && targetGO != this.gameObject && count<1) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										count++;
										// Damage id 311 deals 31+4*petLevel, for example 43 at
										// level 3.
										targetChr.RPC_AddDamage(311, 31+4*petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
										// The visual plays locally first. The ActionEvent call
										// repeats it on other clients only when PhotonClient is
										// initialized.
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,311));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,311 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lmn")
					{
						// Same single-target pattern as the p_lmc branch, with a 3 second
						// interval, id 312 and damage 11+4*petLevel.
						if(petTimer>=3f && characterControl.mPet)
						{
							petTimer=0;
							mask	= 130816;
							targetArray	= Damage.FindAreaTarget(characterControl.mPet.transform.position,0.5f+0.5f*petLevel,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO && targetGO != this.gameObject && count<1) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										count++;
										targetChr.RPC_AddDamage(312, 11+4*petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,312));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,312 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_lmo")
					{
						// Same single-target pattern with a 9 second interval and a wider search
						// argument of 3+petLevel. It uses RPC_AddEffectDamage with id 313 and
						// amount 6+3*petLevel, for example 15 at level 3.
						if(petTimer>=9f && characterControl.mPet)
						{
							petTimer=0;
							mask	= 130816;
							targetArray	= Damage.FindAreaTarget(characterControl.mPet.transform.position,3+petLevel,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO && targetGO != this.gameObject && count<1) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										count++;
										targetChr.RPC_AddEffectDamage(313, 6+3*petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,313));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,313 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_srp")
					{
						if(petTimer>=240)
						{
							petTimer=0;
							Chat.SubmitChat("none","Small RedPanda wishes you luck",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_skr")
					{
						// The interval is 45-2*petLevel seconds, for example 35 at level 5. The
						// five kite pets p_skr, p_skg, p_sky, p_skb and p_skk share this exact
						// body.
						if(petTimer>=45-2*petLevel)
						{
							petTimer=0;
							// The timer is reset before the pet and its kite child are checked, so
							// a missing pet or kite skips the whole cycle.
							if(characterControl.mPet) {
								Transform kitePiece = characterControl.mPet.transform.Find("SmallNinjaKite_tri/kite");
								if(kitePiece) {
									// Unlike the p_lmc family, the owner is excluded by
									// subtracting its layer bit from the search mask rather than
									// by comparing objects in the loop.
									mask	= 130816-(1<<this.gameObject.layer);
									// The search point takes the kite's x and z but the owner's y,
									// so the kite's height does not shift the search.
									targetArray = Damage.FindAreaTarget(new Vector3(kitePiece.position.x,myTransform.position.y,kitePiece.position.z),15f,3.00f*characterControl.rangeMod,mask);
									// Every CharacterControl found gets "awareness"; there is no
									// target cap in this branch.
									foreach (GameObject targetGO in targetArray) {
										if(targetGO) {
											targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
											if(targetChr)
												targetChr.RPC_AddStatus("awareness",2,1,0,characterControl.ActorNr);
										}
									}
									// Effect 451 plays at the kite once per trigger, even when no
									// target was found.
									StartCoroutine(RPC_petEffect(kitePiece.position,myTransform.forward,451));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", kitePiece.position,myTransform.forward,451 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_skg")
					{
						if(petTimer>=45-2*petLevel)
						{
							petTimer=0;
							if(characterControl.mPet) {
								Transform kitePiece = characterControl.mPet.transform.Find("SmallNinjaKite_tri/kite");
								if(kitePiece) {
									mask	= 130816-(1<<this.gameObject.layer);
									targetArray = Damage.FindAreaTarget(new Vector3(kitePiece.position.x,myTransform.position.y,kitePiece.position.z),15f,3.00f*characterControl.rangeMod,mask);
									foreach (GameObject targetGO in targetArray) {
										if(targetGO) {
											targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
											if(targetChr)
												targetChr.RPC_AddStatus("awareness",2,1,0,characterControl.ActorNr);
										}
									}
									StartCoroutine(RPC_petEffect(kitePiece.position,myTransform.forward,451));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", kitePiece.position,myTransform.forward,451 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_sky")
					{
						if(petTimer>=45-2*petLevel)
						{
							petTimer=0;
							if(characterControl.mPet) {
								Transform kitePiece = characterControl.mPet.transform.Find("SmallNinjaKite_tri/kite");
								if(kitePiece) {
									mask	= 130816-(1<<this.gameObject.layer);
									targetArray = Damage.FindAreaTarget(new Vector3(kitePiece.position.x,myTransform.position.y,kitePiece.position.z),15f,3.00f*characterControl.rangeMod,mask);
									foreach (GameObject targetGO in targetArray) {
										if(targetGO) {
											targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
											if(targetChr)
												targetChr.RPC_AddStatus("awareness",2,1,0,characterControl.ActorNr);
										}
									}
									StartCoroutine(RPC_petEffect(kitePiece.position,myTransform.forward,451));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", kitePiece.position,myTransform.forward,451 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_skb")
					{
						if(petTimer>=45-2*petLevel)
						{
							petTimer=0;
							if(characterControl.mPet) {
								Transform kitePiece = characterControl.mPet.transform.Find("SmallNinjaKite_tri/kite");
								if(kitePiece) {
									mask	= 130816-(1<<this.gameObject.layer);
									targetArray = Damage.FindAreaTarget(new Vector3(kitePiece.position.x,myTransform.position.y,kitePiece.position.z),15f,3.00f*characterControl.rangeMod,mask);
									foreach (GameObject targetGO in targetArray) {
										if(targetGO) {
											targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
											if(targetChr)
												targetChr.RPC_AddStatus("awareness",2,1,0,characterControl.ActorNr);
										}
									}
									StartCoroutine(RPC_petEffect(kitePiece.position,myTransform.forward,451));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", kitePiece.position,myTransform.forward,451 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_skk")
					{
						if(petTimer>=45-2*petLevel)
						{
							petTimer=0;
							if(characterControl.mPet) {
								Transform kitePiece = characterControl.mPet.transform.Find("SmallNinjaKite_tri/kite");
								if(kitePiece) {
									mask	= 130816-(1<<this.gameObject.layer);
									targetArray = Damage.FindAreaTarget(new Vector3(kitePiece.position.x,myTransform.position.y,kitePiece.position.z),15f,3.00f*characterControl.rangeMod,mask);
									foreach (GameObject targetGO in targetArray) {
										if(targetGO) {
											targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
											if(targetChr)
												targetChr.RPC_AddStatus("awareness",2,1,0,characterControl.ActorNr);
										}
									}
									StartCoroutine(RPC_petEffect(kitePiece.position,myTransform.forward,451));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", kitePiece.position,myTransform.forward,451 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_skm")
					{
						if(petTimer>=15)
						{
							petTimer=0;
							// Every 15 seconds there is a 30 percent chance (Random.Range 0 to 99
							// below 30) to put "wash" on the owner.
							if(Random.Range(0, 100)<30)
								characterControl.RPC_AddStatus("wash",4,3,0,characterControl.ActorNr);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_sfb")
					{
						if(petTimer>=60f)
						{
							petTimer=0;
							// Every 60 seconds this pet applies "bless" to the owner, with
							// 11+petLevel in the third argument, and posts a chat line.
							characterControl.RPC_AddStatus("bless", 1, 11 + petLevel,0, characterControl.ActorNr);
							Chat.SubmitChat("none","Small FlowerBug wish you happy Mother's Day",eChatType.system,eChatMode.system);
						}

					}
					else if(Stringf.getString(currentPet,0,5)=="p_sim")
					{
						// Every 45 seconds, while the pet exists, "ice" goes to every
						// CharacterControl in the 5 unit search around the pet, with petLevel+1 in
						// the third argument. Effect 411 then plays at the pet whether or not
						// anything was hit.
						if(petTimer>=45f && characterControl.mPet)
						{
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(characterControl.mPet.transform.position,5f,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr)
										targetChr.RPC_AddStatus("ice", 2, petLevel + 1, 0, characterControl.ActorNr);
								}
							}
							StartCoroutine(RPC_petEffect(characterControl.mPet.transform.position,myTransform.forward,411));
							if(PhotonClient.IsInitialized())
								ActionEvent("RPC_petEffect", characterControl.mPet.transform.position,myTransform.forward,411 );
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_sam")
					{
						if(petTimer>=120f)
						{
							petTimer=0;
							// The third argument is 11+petLevel and the fourth is 15*petLevel+15,
							// for example 13 and 45 at level 2.
							characterControl.RPC_AddStatus("bubbleShield",2,11 + petLevel, 15 * petLevel + 15, characterControl.ActorNr);
							// The shield amount matches the value passed to RPC_AddStatus. At
							// petLevel = 2 that is 45hp.
							Chat.SubmitChat("none","Small Ammonite shields you with bubble (" + (15 * petLevel + 15) + "hp)",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_spg")
					{
						// The threshold is a fraction of max hp. At petLevel 4, rate is 0.15, so
						// the shield needs hp below 15 percent of mhp.
						float rate = 0.01f * petLevel + 0.11f;
						// Both conditions must hold. Because petTimer keeps growing while hp stays
						// high, the shield fires on the first tick hp drops below the threshold
						// once 60 seconds have passed since the last shield.
						if(characterControl.hp < rate * characterControl.mhp && petTimer>=60f)
						{
							petTimer=0;
							// Shield size is 30+10*petLevel, for example 70 at level 4. The chat
							// text repeats the same formula.
							characterControl.RPC_AddStatus("iceShield", 2, 11 + petLevel,30 + 10 * petLevel, characterControl.ActorNr);
							Chat.SubmitChat("none","IcePenguin shields you with ice (" + (30 + 10 * petLevel) + "hp)",eChatType.system,eChatMode.system);
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_msb")
					{
						// The interval is 21-petLevel seconds, for example 18 at level 3. The
						// search is centred on the owner, not the pet.
						if(petTimer>=21 - petLevel)
						{
							petTimer=0;
	
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,12f,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								// Up to three CharacterControl targets take effect damage 641 of
								// 12+2*petLevel. Objects without a CharacterControl do not use up
								// the cap.
								if(targetGO && count<3) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										targetChr.RPC_AddEffectDamage(641, 12 + 2 * petLevel, 0, 0, Vector3.zero, characterControl.ActorNr);
										count++;
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,641));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,641 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mcb")
					{
						// Same owner-centred pattern as p_msb: an 8 unit search, up to two
						// targets, and damage 642 of 20+4*petLevel with 2 in the third argument.
						if(petTimer>=21 - petLevel)
						{					
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,8f,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO && count<2) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										targetChr.RPC_AddDamage(642, 20+4*petLevel, 2, 0, Vector3.zero, characterControl.ActorNr);								
										count++;
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,642));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,642 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mab")
					{
						// A single target in a 24 unit search takes damage id 642 of
						// 24+4*petLevel, with 5 in the third argument and an upward vector of 0.3.
						// The visual played is 643.
						if(petTimer>=21 - petLevel)
						{					
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,24f,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO && count<1) {
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr) {
										targetChr.RPC_AddDamage(642, 24+4*petLevel, 5, 0, 0.3f*Vector3.up, characterControl.ActorNr);																	
										count++;
										StartCoroutine(RPC_petEffect(targetGO.transform.position,myTransform.forward,643));
										if(PhotonClient.IsInitialized())
											ActionEvent("RPC_petEffect", targetGO.transform.position,myTransform.forward,643 );
									}
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mrb")
					{
						// Every 60 seconds this plays effect 644 at the first non-null object
						// found. This branch sends no damage or status itself.
						if(petTimer>=60f)
						{					
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,18f,4f,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO && count<1) {
									// Here count is raised before any component check, so the
									// first found object always takes the single slot.
									count++;
									targetPos = targetGO.transform.position;
									StartCoroutine(RPC_petEffect(targetPos,myTransform.forward,644));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", targetPos,myTransform.forward,644 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mmb")
					{
						// Every CharacterControl in a 6 unit search takes damage 645 with
						// petLevel+4 in both amount slots, for example 7 and 7 at level 3. There
						// is no cap in this branch.
						if(petTimer>=21 - petLevel)
						{
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,6f,3.00f*characterControl.rangeMod,mask);
							foreach(GameObject targetGO in targetArray)
							{
								if(targetGO)
								{
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									if(targetChr)
										targetChr.RPC_AddDamage(645,petLevel+4,petLevel+4,0 ,0.3f*Vector3.up, characterControl.ActorNr);
								}
							}
							// The visual is tied to the pet and is skipped if the pet is missing,
							// but the damage above has already been sent by then.
							if(characterControl.mPet) {
								StartCoroutine(RPC_petEffect(characterControl.mPet.transform.position,myTransform.forward,645));
								if(PhotonClient.IsInitialized())
									ActionEvent("RPC_petEffect", characterControl.mPet.transform.position,myTransform.forward,645 );
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mgb")
					{
						if(petTimer>=21 - petLevel)
						{					
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetArray	= Damage.FindAreaTarget(myTransform.position,18f,4f,mask);
							foreach(GameObject targetGO in targetArray)
							{
								// Up to four found objects are processed. Objects without a
								// CharacterControl still use a slot and still show effect 646, but
								// take no damage.
								if(targetGO && count<4) {
									count++;
									targetChr = targetGO.GetComponent(typeof(CharacterControl)) as CharacterControl;
									// count is raised before damage is applied, so successive
									// targets take more. At petLevel = 1 the first four targets take
									// 20, 24, 28 and 32.
									if(targetChr)
										targetChr.RPC_AddDamage(646,12+4*petLevel+4*count,2,0,Vector3.zero, characterControl.ActorNr);
									targetPos = targetGO.transform.position;
									StartCoroutine(RPC_petEffect(targetPos,myTransform.forward,646));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", targetPos,myTransform.forward,646 );
								}
							}
						}
					}
					else if(Stringf.getString(currentPet,0,5)=="p_mnb")
					{
						// The interval is 60-petLevel seconds. Only the closest target returned
						// within 9 units is used, and only effect 647 is played for it.
						if(petTimer>=60-petLevel)
						{					
							petTimer=0;
							mask	= 130816-(1<<this.gameObject.layer);
							targetObj	= Damage.FindClosestNonDeadTarget(myTransform.position,9f,mask);
							if(targetObj) {
								targetChr = targetObj.GetComponent(typeof(CharacterControl)) as CharacterControl;
								if(targetChr) {
									StartCoroutine(RPC_petEffect(targetObj.transform.position,myTransform.forward,647));
									if(PhotonClient.IsInitialized())
										ActionEvent("RPC_petEffect", targetObj.transform.position,myTransform.forward,647 );
								}
							}
						}
					}
					break;
			}
		}
	}

	/// <summary>
	/// Yields one frame for the tag search, then scans the Effect-tagged objects. It stops at the
	/// first null entry, or after one more frame at the first effect within 20 units of mPos. Each
	/// same-named effect it passes adds a one-frame wait. After that it always instantiates
	/// Resources prefab "Effects/prefabs/eff_"+tID at mPos with no rotation. tDir is not used.
	/// </summary>
	public virtual IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
	{
		GameObject[] ObjectLists;
		// Yielding the array itself makes Unity wait one frame before the scan starts.
		yield return ObjectLists = GameObject.FindGameObjectsWithTag("Effect");
		float Distant=0.0f;
		int j = 0;
		while(j < ObjectLists.Length && ObjectLists[j])
		{
			if(ObjectLists[j].name == "eff_" + tID.ToString() ){
				yield return null;
			}
			Distant = Vector3.Distance(mPos, ObjectLists[j].transform.position);
			if(Distant < 20.0f ){
				yield return null;
				break;
			}
			j = j + 1;
		}
		GameObject iEffect = Instantiate(Resources.Load("Effects/prefabs/eff_" + tID), mPos, Quaternion.identity) as GameObject; ;
	}
	
	/// <summary>
	/// Only the owning client starts this. It plays the icon sequence locally and, when
	/// PhotonClient is initialized, also sends it through ActionEvent.
	/// </summary>
	public virtual void activateIcon(int nID)
	{
		if(!characterControl.isMine) return;

		StartCoroutine(RPC_activateIcon1(myTransform.position, myTransform.forward, nID));
		if(PhotonClient.IsInitialized()) ActionEvent ("RPC_activateIcon1", myTransform.position, myTransform.forward, nID);
	}

	public virtual IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The icon effect id is offset by 10000, so tID 5 loads "eff_10005". RPC_activateIcon2
		// runs only after that coroutine finishes.
		yield return StartCoroutine(RPC_petEffect(mPos, tDir, 10000+tID));

		RPC_activateIcon2(mPos, tDir, tID);
	}

	public virtual void RPC_activateIcon2(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Puts the character back into standby with no pending command and sets its move target to
		// its current position. Only the owner then sends "ActivateIcon" to the main camera.
		characterControl.actionState = "standby";
		characterControl.actionTime = Time.time;
		characterControl.myCommand = "none";
		characterControl.nPosition = myTransform.position;
		if(characterControl.isMine) Camera.main.SendMessage("ActivateIcon", tID);
	}

	/// <summary>
	/// Starts Knockout and a color blink together. For an isMongolian character, the KO clip plays
	/// only at hp 100 or below. Otherwise climaxCount 1 to 3 picks a clip, and any other value
	/// plays nothing.
	/// </summary>
	public virtual IEnumerator RPC_ko(Array nArray)
	{		
		StartCoroutine(Knockout(nArray));
		AudioSource audio = null;
		if(characterControl.isMongolian)
		{
			StartCoroutine(RPC_colorBlink(0.1f,0.1f,0.5f,0.5f));
			if(characterControl.hp <= 100) yield return audio=Audio.PlayClipRPC("c_mongolian_ko", 0.9f, 1.0f, Random.Range(0.9f, 1.1f));
		}
		else
		{
			StartCoroutine(RPC_colorBlink(1.0f,1.0f,0.0f,0.5f));

			switch(characterControl.climaxCount)
			{
				case 0:
					yield return null;
					break;
				case 1:
					// Yielding the assignment waits one frame after the clip starts, and only then
					// is its volume set to 0.5.
					yield return audio=Audio.PlayClipRPC("mo0", 1f,0.6f);
					yield return audio.volume=0.5f;
					break;
				case 2:
					yield return audio=Audio.PlayClipRPC("mo2", 1f,0.5f);
					yield return audio.volume=0.5f;
					break;
				case 3:
					yield return audio=Audio.PlayClipRPC("mo4", 1f,0.4f);
					yield return audio.volume=0.5f;
					break;
			}
		}
	}

	/// <summary>
	/// Starts Dead and a grey blink. Only an isMongolian character with invokeDestructor set also
	/// plays a death clip.
	/// </summary>
	public virtual IEnumerator RPC_dead(Array nArray)
	{
		StartCoroutine(Dead(nArray));
		AudioSource audio = null;
		if(characterControl.isMongolian)
		{
			StartCoroutine(RPC_colorBlink(0.5f,0.5f,0.5f,0.5f));
			if(characterControl.invokeDestructor) yield return audio=Audio.PlayClipRPC("c_mongolian_fu", 0.9f, 1.0f, Random.Range(0.95f, 1.05f));
		}
		else
		{
			StartCoroutine(RPC_colorBlink(0.3f,0.3f,0.3f,0.5f));
		}
	}

	public virtual IEnumerator RPC_revive(Array nArray)
	{
		// Revive runs through a ReviveGenerator enumerator built from the same array, together
		// with a full white blink. This coroutine itself ends after one yield.
		StartCoroutine(new ReviveGenerator(nArray, this).GetEnumerator());
		StartCoroutine(RPC_colorBlink(1.0f,1.0f,1.0f,1.0f));
		yield return 0;
	}

	/// <summary>
	/// Adds crit bonuses from three gear slots, one match per slot. For example, w_mnk58, a_all43
	/// and c_all58 give 7+4+5 = 16, which lckAdjust then turns into the percent chance.
	/// </summary>
	public virtual int getCritPlus(int nDmg)
	{
		int tPlus = 0;
		string wID = characterControl.weapon;
		if(wID=="w_mnk43" || wID=="w_mnk44")
			tPlus += 5;
		else if(wID=="w_mnk58")
			tPlus += 7;

		string aID = characterControl.armor;
		if(aID=="a_all43" || aID=="a_all44")
			tPlus += 4;
		else if(aID=="a_all58")
			tPlus += 6;

		string cID = characterControl.accessory;
		if(cID=="c_all43" || cID=="c_all44")
			tPlus += 3;
		else if(cID=="c_all58")
			tPlus += 5;

		// Random.Range(0,100) returns 0 to 99, so an adjusted value of 16 gives 16 chances in 100.
		// A crit scales by 1.8 and rounds down, for example 55 becomes 99.
		if(Random.Range(0,100) < characterControl.lckAdjust(tPlus))
		{
			return Mathf.FloorToInt(nDmg*1.8f);
		}
		return nDmg;
	}
	
	public virtual IEnumerator onNormalAttackHit(GameObject hitObject)
	{
		int mask;

		mask = 131072 + 65535-(1 << this.gameObject.layer);

		// Every attack step, including the default, takes the same path.
		switch(characterControl.cAttackStep)
		{
			case eNormalAttackType.Right:				
			case eNormalAttackType.Left:
			default:
				// With networking active, debuffTarget is replaced unless it already holds an
				// object with the same tag as the one just hit. The hit position is always
				// recorded as effectPoint.
				if(PhotonClient.IsInitialized())
				{
					if(!characterControl.debuffTarget || !characterControl.debuffTarget.CompareTag(hitObject.tag)) characterControl.debuffTarget = hitObject;
				}
				characterControl.effectPoint = hitObject.transform.position;
				break;
		}
		// The coroutine finishes in the same frame. It yields nothing so that callers can still
		// start it as a coroutine.
		yield break;
	}
}
