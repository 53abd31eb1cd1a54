/*
 * Decides whether a status effect may be applied to this character, reshapes it, applies it
 * locally and broadcasts it, and mirrors status additions and removals received from the network.
 * RPC_AddStatus runs each request through a long cascade: equipment resistance, then child, robot
 * and immune-list refusals, then a silent chain of nested guards that drops mutually exclusive or
 * type-restricted statuses. It goes on to merge paired statuses, run level-based blockers and
 * skill or equipment chance rolls, and finally stack against mStatusList. Refusals either return
 * silently or report through RPC_AddDamage with code -84 or -83, both aimed at ActorNr. An
 * accepted status starts the addStatus coroutine and is sent as event 94, which onAddStatusEvent
 * decodes and starts without any checks; RPC_RemoveStatus and onRemoveStatusEvent do the same for
 * removal with event 95.
 */
using UnityEngine;
using System.Collections;

public partial class CharacterControl {
	
	// A status with no value, its source this character itself (as the character's own statuses are added).
	public virtual void RPC_AddStatus (string sType, int sLv, int sTime) {
		// Passing ActorNr as sID means a repeated self-applied status matches on sID during
		// stacking, so it refreshes time and value instead of gaining a level.
		RPC_AddStatus(sType, sLv, sTime, 0, ActorNr);
	}

	public virtual void RPC_AddStatus (string sType, int sLv, int sTime, int sValue, int sID) {
		// Runs before the recieveStatus test, so equipment resistance to a debuff reports -84 even
		// for a character that otherwise ignores statuses.
		if (StatusData.isDebuffStatus(sType)) if (TTOEffects.ShouldResist(weapon, armor, accessory, trinket, pet, sType)) {
			RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
			return;
		}
		if (recieveStatus) {
			// Children refuse every listed type; the switch returns only on a listed case, so any
			// other type falls through to the next check.
			if (isChild) switch (sType) {
				case "artCancel":	case "paralysis":	case "swallow":
				case "drunk":	case "frost":	case "needlePrison":
				case "invisible":	case "sticky":	case "petrify":
				case "snowMan":	case "snowBall":	case "sleep":
				case "charm":	case "mindControl":	case"nemesisLarva":
				case "coma":
					RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
					return;
			}
			// Robots refuse the listed types, while the else branch covers every non-robot, which
			// refuses "rust" instead.
			if (Race == eRace.Robots) switch (sType) {
				case "paralysis":	case "immunity":	case "poison":
				case "boost":	case "heat":	case "autoLife":
				case "sleep":	case "charm":	case "mindControl":	case "nightmare":
				case "plague":
					RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
					return;
			}
			else if (sType == "rust") {
				RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
				return;
			}
			// A null mImmuneList means no per-character immunities; a match anywhere in the list
			// refuses with -84.
			if (mImmuneList != null) {
				foreach (string immuneType in mImmuneList)
				{
					if (immuneType == sType)
					{
						RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
						return;
					}
				}
			}
			// No Stacking Status
			if (!(sType == "darkEdge" && hasStatus("holyWolf")))
			if (!(sType == "lunarEclipse" && hasStatus("holyWolf")))
			if (!(sType == "holySword" && hasStatus("holyWolf")))
			if (!(sType == "holyArmor" && hasStatus("holyWolf")))

			if (!(sType == "enrage" && hasStatus("titanForm")))
			if (!(sType == "enlarge" && hasStatus("titanForm")))

			if (!(sType == "ironShield" && hasStatus("perfectShield")))
			if (!(sType == "ironShield" && hasStatus("perfectArmor")))
			if (!(sType == "diamondShield" && hasStatus("perfectShield")))
			if (!(sType == "diamondShield" && hasStatus("perfectArmor")))
			if (!(sType == "perfectShield" && hasStatus("perfectArmor")))

			if (!(sType == "blend" && hasStatus("cosmicRift")))
			if (!(sType == "blend" && hasStatus("cosmicFriday")))

			if (!(sType == "paralysis" && hasStatus("sleep")))
			if (!(sType == "paralysis" && hasStatus("snowMan")))
			if (!(sType == "paralysis" && hasStatus("snowBall")))
			if (!(sType == "paralysis" && hasStatus("petrify")))
			if (!(sType == "paralysis" && hasStatus("nightmare")))

			if (!(sType == "poison" && hasStatus("venomShock")))

			if (!(sType == "invisible" && hasStatus("fireAvatar")))
			if (!(sType == "invisible" && hasStatus("earthForm")))
			if (!(sType == "invisible" && hasStatus("cosmicRift")))
			if (!(sType == "invisible" && hasStatus("cosmicFriday")))

			if (!(sType == "rust" && hasStatus("rustyDecay")))

			if (!(sType == "petrify" && hasStatus("earthForm")))

			if (!(sType == "burn" && hasStatus("fireAvatar")))

			if (!(sType == "sleep" && hasStatus("awake")))
			if (!(sType == "sleep" && hasStatus("tent")))
			if (!(sType == "sleep" && hasStatus("snowMan")))
			if (!(sType == "sleep" && hasStatus("snowBall")))
			if (!(sType == "sleep" && hasStatus("petrify")))
			if (!(sType == "sleep" && hasStatus("nightmare")))

			if (!(sType == "feather" && hasStatus("wing")))
			if (!(sType == "float" && hasStatus("wing")))

			if (!(sType == "ice" && hasStatus("snowMan")))
			if (!(sType == "ice" && hasStatus("snowBall")))
			if (!(sType == "frost" && hasStatus("snowMan")))
			if (!(sType == "frost" && hasStatus("snowBall")))

			if (!(sType == "snowMan" && hasStatus("petrify")))
			if (!(sType == "snowMan" && hasStatus("fireAvatar")))

			if (!(sType == "snowBall" && hasStatus("petrify")))
			if (!(sType == "snowBall" && hasStatus("fireAvatar")))

			if (!(sType == "cosmicRift" && hasStatus("cosmicFriday")))
			if (!(sType == "cosmicFriday" && hasStatus("cosmicRift")))

			if (!(sType == "charm" && hasStatus("mindControl")))
			if (!(sType == "charm" && hasStatus("nightmare")))
			if (!(sType == "charm" && hasStatus("snowMan")))
			if (!(sType == "charm" && hasStatus("snowBall")))

			if (!(sType == "mindControl" && hasStatus("petrify")))
			if (!(sType == "mindControl" && hasStatus("snowMan")))
			if (!(sType == "mindControl" && hasStatus("snowBall")))
			if (!(sType == "mindControl" && hasStatus("mindControl")))
			if (!(sType == "mindControl" && hasStatus("nightmare")))

			if (!(sType == "nightmare" && hasStatus("snowMan")))
			if (!(sType == "nightmare" && hasStatus("snowBall")))
			if (!(sType == "nightmare" && hasStatus("petrify")))
			if (!(sType == "nightmare" && hasStatus("nightmare")))

			if (!(sType == "blackServant" && !isHeroType()))
			if (!(sType == "coma" && hasStatus("coma")))

			if (!(sType == "inferno" && hasStatus("inferno")))
			if (!(sType == "ignite" && hasStatus("inferno")))
			if (!(sType == "doom" && hasStatus("inferno")))

			{
				// Ex Stacking
				if(sType == "holySword" && hasStatus("holyArmor")){
					// Reached only when none of the nested guards above matched; each guard wraps
					// everything after it, so one match skips the rest of the method with no
					// report. A holySword meeting a held holyArmor becomes holyWolf and packs both
					// values as new*1000+held: sValue 5 with holyArmor value 3 gives 5003.
					sType = "holyWolf";
					sValue = (int)(sValue * 1000 + getStatusValue("holyArmor"));
				}
				// Mirror of the case above with the held holySword value in the thousands, so
				// holySword 5 and holyArmor 3 give 5003 whichever arrives first.
				if(sType == "holyArmor" && hasStatus("holySword")){
					sType = "holyWolf";
					sValue = (int)(getStatusValue("holySword") * 1000 + sValue);
				}

				// Iron and diamond shields merge, with skill 443 choosing perfectArmor over
				// perfectShield; the new name still has to pass the Bison-only guards below.
				if(sType == "ironShield" && hasStatus("diamondShield")) if (hasSkill(443)) sType = "perfectArmor"; else sType = "perfectShield";
				if(sType == "diamondShield" && hasStatus("ironShield")) if (hasSkill(443)) sType = "perfectArmor"; else sType = "perfectShield";

				// feather and float merge into wing in either order.
				if(sType == "feather" && hasStatus("float")) sType = "wing";
				if(sType == "float" && hasStatus("feather")) sType = "wing";

				// Prevent Wolf Only
				if(!(sType == "darkEdge" && Type != "Wolf"))
				if(!(sType == "lunarEclipse" && Type != "Wolf"))
				if(!(sType == "holySword" && Type != "Wolf"))
				if(!(sType == "holyArmor" && Type != "Wolf"))
				if(!(sType == "holyWolf" && Type != "Wolf"))
				// Prevent Bison Only
				if(!(sType == "holdCharge" && Type != "Bison"))
				if(!(sType == "overPower" && Type != "Bison"))
				if(!(sType == "ironShield" && Type != "Bison"))
				if(!(sType == "diamondShield" && Type != "Bison"))
				if(!(sType == "perfectShield" && Type != "Bison"))
				if(!(sType == "titanForm" && Type != "Bison"))
				if(!(sType == "perfectArmor" && Type != "Bison"))
				// Prevent Panda only
				if(!(sType == "delayQi" && Type != "Panda"))
				if(!(sType == "ashura" && Type != "Panda"))
				// whale only
				if(!(sType == "shield" && Type != "Whale"))
				if(!(sType == "noShield" && Type != "Whale"))
				if(!(sType == "gobbleUp" && (Type != "Whale" && Type != "MadCocon")))
				if(!(sType == "kingdomKnight" && Type != "Whale"))
				if(!(sType == "lastHope" && (Type != "Whale" && Type != "CrystalBug_r" && Type != "CrystalBug_g" && Type != "CrystalBug_b" && Type != "CrystalBug_y")))
				// Chameleon only
				if(!(sType == "blend" && (Type != "Chameleon" && Type != "Matti")))
				if(!(sType == "fatalStrike" && Type != "Chameleon"))
				if(!(sType == "tent" && Type != "Chameleon"))
				// Rabbit Only
				if(!(sType == "rapidTrance" && Type != "Rabbit"))
				// Mole Only
				if(!(sType == "synchroMole" && (Type != "Mole") && Race != eRace.Robots))
				// Monkey Only
				if(!(sType == "instantCast" && Type != "Monkey"))
				if(!(sType == "runicFlame" && Type != "Monkey"))
				if(!(sType == "runicSand" && Type != "Monkey"))
				if(!(sType == "fireKeep" && Type != "Monkey"))
				if(!(sType == "fireAvatar" && Type != "Monkey"))
				if(!(sType == "earthForm" && Type != "Monkey"))
				// Penguin Only
				if(!(sType == "multiCast" && Type != "Penguin"))
				if(!(sType == "focusIntellect" && Type != "Penguin"))
				// Bat Only
				if(!(sType == "massCast" && Type != "Bat"))
				if(!(sType == "guardianOfTheNight" && Type != "Bat"))
				if(!(sType == "darkStalker" && !isHeroType()))
				// Immunity and Remedy status
				{
					// Reached only when the Type, Race and hero restrictions let the possibly
					// renamed sType through. An immunity level of at least sLv blocks every type
					// except immunity, remedy and death; system statuses are dropped silently,
					// others report -84. Example: immunity level 3 blocks a level-3 poison but not
					// a level-4 one.
					if (sType != "immunity" && sType != "remedy" && sType != "death" && getStatusLv("immunity") >= sLv)
					{
						if(StatusData.isSystemStatus(sType)){
							return;
						}
						RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
						return;
					}
					// Fuda Bug Acid
					if(!(sType == "acid" && Type == "FudaBug_b"))
					if(!(sType == "acid" && Type == "FudaBug_r"))
					// Poison Flower
					if(!(sType == "poison" && Type == "FlowerBug_p"))
					if(!(sType == "poison" && Type == "FlowerBug_b"))
					// Fuda Bug Poison
					if(!(sType == "poison" && Type == "FudaBug_b"))
					if(!(sType == "poison" && Type == "FudaBug_r"))
					// Worm Bug Poison
					if(!(sType == "poison" && Type == "WormBug"))
					if(!(sType == "poison" && Type == "WormBug_p"))
					// Arm Robot nemesisLarva
					{
						// After the bug-type acid and poison guards above, any held nemesisLarva
						// refuses every further status.
						if(getStatus("nemesisLarva")!=null){
							RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
							return;
						}
						// Undead
						if(!(sType == "poison" && (Type == "Anubi" || Type == "Deadbeagle" || Type == "Deadshund" || Type == "Deadbull" || Type == "Deadcamel")))
						if(!(sType == "plague" && (Type == "Anubi" || Type == "Deadbeagle" || Type == "Deadshund" || Type == "Deadbull" || Type == "Deadcamel")))
						if(!(sType == "livingDead" && Type != "Anubi" && Type != "Deadbeagle" && Type != "Deadshund" && Type != "Deadbull" && Type != "Deadcamel"))
						{
							// Reached after the undead guards, which drop poison and plague for
							// the listed undead types and allow livingDead only for them.
							// dissolute itself skips the dispell, clear and cleanse checks but not
							// the pillage and dissolute ones after them.
							if (sType != "dissolute")
							{
								// Each blocker works by level: its own level must be at least sLv,
								// and it reports -83 rather than -84. dispell covers magical
								// statuses, clear covers physical debuffs, cleanse covers debuffs
								// of either kind.
								if (getStatusLv("dispell") >= sLv && StatusData.isMagicalStatus(sType))
								{
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
								if (getStatusLv("clear") >= sLv && StatusData.isPhysicalStatus(sType) && StatusData.isDebuffStatus(sType))
								{
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
								if (getStatusLv("cleanse") >= sLv && (StatusData.isPhysicalStatus(sType) || StatusData.isMagicalStatus(sType)) && StatusData.isDebuffStatus(sType))
								{
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							}
							if (getStatusLv("pillage") >= sLv && StatusData.isShieldStatus(sType))
							{
								RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
								return;
							}
							// dissolute gets two levels of slack, so dissolute level 1 blocks
							// non-state buffs up to level 3.
							if (hasStatus("dissolute") && getStatusLv("dissolute")+2 >= sLv && !StatusData.isStateStatus(sType) && StatusData.isBuffStatus(sType))
							{
								RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
								return;
							}
							// float wing
							if (hasStatus("float") && getStatusLv("float")*2 >= sLv)
							{
								// float blocks the listed types once twice its level reaches sLv,
								// so float level 2 covers up to level 4; unlisted types fall
								// through.
								switch (sType)
								{
								  case "heavy":	case "groundLock":	case "needlePrison":	case "sticky":
								  case "frost":	case "lightBind":	case "maim":
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							}
							if (hasStatus("wing") && getStatusLv("wing")*2 >= sLv)
							{
								// wing uses the same doubled level and adds ice. A listed type is
								// never applied here; the luck roll only decides whether -83 is
								// reported before returning.
								switch (sType)
								{
								  case "heavy":	case "groundLock":	case "needlePrison":	case "sticky":	case "ice":
								  case "frost":	case "lightBind":	case "maim":
									if (UnityEngine.Random.Range(0,100) < lckAdjust(30)) {
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
									return;
								}
							}
							// enrage barserkerRush
							if (hasStatus("berserkerRush") && getStatusLv("berserkerRush") >= sLv)
							{
								// berserkerRush compares its plain level and also covers snowMan
								// and sleep.
								switch (sType)
								{
								  case "heavy":	case "groundLock":	case "needlePrison":	case "sticky":	case "ice":
								  case "frost":	case "snowMan":	case "lightBind":	case "sleep":
								  case "maim":
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							}
							// Typical Character Status Protection
							//Wolf
							if(Type == "Wolf"){
								// Skill 121 lengthens buffs by 1.1+0.2*extLv, and skill 122 raises
								// extLv to 2: sTime 10 becomes 15.
								if(hasSkill(121)){
									int extLv = 1;
									if(hasSkill(122)) extLv = 2;
									if(StatusData.isBuffStatus(sType)) sTime = Mathf.FloorToInt((1.1f+0.2f*extLv) * (int)(sTime));
								}
								if(hasSkill(421)) {
									// Skill 421 shortens debuffs, rounding up: sTime 10 becomes
									// ceil(7.5) = 8.
									if(StatusData.isDebuffStatus(sType)) sTime = Mathf.CeilToInt(0.75f * (int)(sTime));
								}
							}
							//Panda
							if(Type == "Panda"){
								// A Panda in the attack state with the rollAround command refuses
								// every status.
								if (actionState == "attack" && myCommand == "rollAround"){
									RPC_AddDamage(-84, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
								// With skill 431 and isTimeOut("safeGuard") returning 0, one
								// debuff is absorbed with no report and starts a safeGuard timeout
								// of agiAdjust(180); the Panda component, if found, plays the hit
								// event.
								if( hasSkill(431) && isTimeOut("safeGuard") == 0 && StatusData.isDebuffStatus(sType)){
									addTimeOut("safeGuard",agiAdjust(180f));
									Panda myPanda = (Panda)GetComponent(typeof(Panda));
									if(myPanda){
										myPanda.ActionEvent("RPC_safeGuard_hit", myPanda.transform.position, myPanda.transform.forward, 0);
									}
									return;
								}
								// Skills 131 to 134 set extLv to the highest one owned, so the
								// base chance extLv*4+4 runs from 8 to 20 before lckAdjust; state
								// debuffs are never resisted here.
								if( hasSkill(131)){
									int extLv = 1;
									if( hasSkill(132) ) extLv = 2;
									if( hasSkill(133) ) extLv = 3;
									if( hasSkill(134) ) extLv = 4;
									if(Random.Range(0,100) < lckAdjust(extLv*4+4) && (StatusData.isDebuffStatus(sType) && !StatusData.isStateStatus(sType))){
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
								}
							}
							// Accessory Protection
							int iAccessory = 0;
							// Chances add up per slot: items 47 or 48 give 6 as weapon or armor
							// and 4 as accessory, and accessory 19 gives 3. Weapon 47 plus armor
							// 48 gives 12 before lckAdjust, rolled only for non-state, non-system
							// debuffs.
							if(Stringf.getInteger(weapon) == 47 || Stringf.getInteger(weapon) == 48) iAccessory += 6;
							if(Stringf.getInteger(armor) == 47 || Stringf.getInteger(armor) == 48) iAccessory += 6;
							if(Stringf.getInteger(accessory) == 47 || Stringf.getInteger(accessory) == 48) iAccessory += 4;
							if(Stringf.getInteger(accessory) == 19) iAccessory += 3;
							if(iAccessory > 0 && (StatusData.isDebuffStatus(sType) && !StatusData.isStateStatus(sType) && !StatusData.isSystemStatus(sType)) && Random.Range(0,100) < lckAdjust(iAccessory)){
								RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
								return;
							}
							// protect ice
							if (sType == "ice")
								if (accessory == "c_all21" || accessory == "c_all22")
									if (Random.Range(0,100) < lckAdjust(12)) {
										// Each item-specific roll below is independent, so losing
										// one roll still leaves later checks a chance to block the
										// same status.
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							// protect snowMan
							if (sType == "snowMan")
								if (accessory == "c_all29")
									if (Random.Range(0,100) < lckAdjust(12)) {
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							// protect sleepo
							if (sType == "sleep")
								if (accessory == "c_mal37" || accessory == "c_fem37")
									if (Random.Range(0,100) < lckAdjust(12)) {
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							//Accessory Resist Status
							if (sType == "corruption" && accessory == "c_all27")
								if (Random.Range(0,100) < lckAdjust(6)) {
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							if (sType == "corruption" && accessory == "c_all28")
								if (Random.Range(0,100) < lckAdjust(12)) {
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							if (sType == "disarm" && accessory == "c_all16")
								if (Random.Range(0,100) < lckAdjust(12)) {
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							//  bleed blood bat pendant
							if (sType == "bleed" && accessory == "c_all26")
								if (Random.Range(0,100) < lckAdjust(12)) {
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}
							// Trinket Resist Status
							if (sType == "poison" || sType == "plague")
								if (trinket == "t_mal46" || trinket == "t_fem46")
									if (Random.Range(0,100) < lckAdjust(24)) {
										// Trinket rolls use a base chance of 24, twice the 12 of
										// most accessory rolls above.
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							if (sType == "mpSap" || sType == "mpDrain" || sType == "manaBurn")
								if (trinket == "t_mal56" || trinket == "t_fem56")
									if (Random.Range(0,100) < lckAdjust(24)) {
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							if (sType == "hpSap" || sType == "hpDrain")
								if (trinket == "t_mal66" || trinket == "t_fem66")
									if (Random.Range(0,100) < lckAdjust(24)) {
										RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
										return;
									}
							// Block All Post Malnutrition Effect
							if (hp > 0 || sType == "revive" || sType == "blackServant"){
								// Past this point a status applies only to a living character,
								// unless it is revive or blackServant. A non-positive duration,
								// including one changed by the Wolf scaling, is dropped silently.
								if (sTime <= 0) {
									Debug.Log("Cannot add status, char too strong");
									return;
								}
								// Each held entry of the same type is compared in turn. A higher
								// held level aborts silently. At the same level and sID the status
								// refreshes, keeping the longer remaining time: oStatus.sTime is
								// an expiry, so expiry 100 at time 95 leaves 5, which beats a new
								// 3. At the same level from another sID, sLv rises by one except
								// for the drain types, and later entries are compared against the
								// raised level.
								foreach (statusClass oStatus in mStatusList) {
									if (oStatus.sType == sType){ // same stack status
										if (oStatus.sLv == sLv){ // same level                                        
											if (oStatus.sID == sID){ // same seed id
												sTime = Mathf.Max(Mathf.FloorToInt(oStatus.sTime - Time.time), sTime);

												switch (sType)
												{
												  // comboPlus grows by sLv per refresh up to 10*sLv:
												  // held 4 at level 2 becomes 6, with a cap of 20.
												  // hardenSkin caps at 15*sLv, damagePlus adds the new
												  // value up to sLv+1, and other types keep the larger
												  // value.
												  case "comboPlus":
													sValue = (int)Mathf.Min(oStatus.sValue + sLv, 10*sLv);
													break;
												  case "hardenSkin":  
													sValue = (int)Mathf.Min(oStatus.sValue + sLv, 15*sLv);
													break;
												  case "damagePlus":
													sValue = (int)Mathf.Min(oStatus.sValue + sValue, sLv + 1);
													break;
												  default:
													sValue = (int)Mathf.Max(oStatus.sValue, sValue);
													break;
												}
											}
											else
											{
												switch (sType)
												{
												  case "hpDrain":
												  case "mpDrain":
												  case "spDrain": break;
												  default: sLv++; break;
												}
											}
										}
										else if (oStatus.sLv > sLv) // higher level
										{
											return;
										}
									}
								}
								// Pet protection is checked last, after stacking may already have
								// raised sLv.
								if(getPetProtection(sType)){
									RPC_AddDamage(-83, 0, 0, 0, Vector3.zero, ActorNr);
									return;
								}

								// The local copy starts first. Event 94 then carries status code,
								// level, time, value and sID under keys 21 to 25, with ActorNr
								// under key 9, the layout onAddStatusEvent reads back.
								StartCoroutine(addStatus(sType, sLv, sTime, sValue, sID));
								Hashtable oHashData = new Hashtable();
								oHashData.Add(21, StatusData.getStatusCode(sType));
								oHashData.Add(22, PhotonClient.cInt16(sLv));
								oHashData.Add(23, PhotonClient.cInt16(sTime));
								oHashData.Add(24, PhotonClient.cInt16(sValue));
								oHashData.Add(25, sID);
								oHashData.Add((byte)9, ActorNr);
								
								PhotonClient.SendEvent(ActorNr, (byte)94, oHashData, true, true);
							}



						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Handles event 94's table by starting addStatus directly, with none of RPC_AddStatus's
	/// checks; a code that maps to "none" is ignored. Convert.ToInt32 accepts any boxed integer
	/// type for each value.
	/// </summary>
	public virtual void onAddStatusEvent(Hashtable data) {
		string sType = StatusData.getStatusName(System.Convert.ToInt32(data[21]));
		int sLv = System.Convert.ToInt32(data[22]);
		int sTime = System.Convert.ToInt32(data[23]);
		int sValue = System.Convert.ToInt32(data[24]);
		int sID = System.Convert.ToInt32(data[25]);
		if (sType != "none") StartCoroutine(addStatus(sType, sLv, sTime, sValue, sID));
	}
	
	/// <summary>
	/// Removes the status locally, passes a one-key table through onRemoveStatusEvent for the same
	/// type, then sends event 95 with the status code and ActorNr.
	/// </summary>
	public virtual void RPC_RemoveStatus(string sType) {
		removeStatus(sType);
		onRemoveStatusEvent(new Hashtable {{21, StatusData.getStatusCode(sType)},});
		Hashtable oHashData = new Hashtable();
		oHashData.Add(21, StatusData.getStatusCode(sType));
		oHashData.Add((byte)9, ActorNr);
		PhotonClient.SendEvent(ActorNr, (byte)95, oHashData, true, true);
	}
	
	/// <summary>
	/// Reads key 21 with a direct (int) cast, so the table must hold a boxed int there; a "none"
	/// code is skipped.
	/// </summary>
	public virtual void onRemoveStatusEvent(Hashtable data) {
		string sType = StatusData.getStatusName((int)data[21]);
		if (sType != "none") removeStatus(sType);
	}

}
