/*
 * Maps skill key strings to English description text for two characters, with one static lookup
 * per class: MoleSkill_eng.getDes answers keys prefixed "mol_" and MonkeySkill_eng.getDes answers
 * keys prefixed "mnk_". Each lookup is a single switch on the exact key that assigns one fixed
 * sentence and returns it. No state is kept between calls and calls need no order. A key that
 * matches no case, including a key from the other class's table, returns the initial empty string.
 * Most keys form families that differ only by a trailing tier number, and each tier's figures are
 * written into its text rather than computed.
 */
using UnityEngine;

/// <summary>
/// The class is serializable and derives from MonoBehaviour, but its only member is static, so
/// callers reach the lookup as MoleSkill_eng.getDes(key) without an instance or scene object.
/// </summary>
[System.Serializable]
public class MoleSkill_eng : MonoBehaviour 
{
	/// <summary>
	/// Matching is exact and case-sensitive: "mol_mine3" yields the 30 dmg landmine text, while
	/// "mol_Mine3" or "mine3" match nothing and return an empty string. A null key also matches no
	/// case, because a C# string switch without a case null label skips every constant label.
	/// </summary>
	static public string getDes(string skillname) {
		// Every unmatched key, null included, returns empty text rather than null, so a caller can
		// detect an unknown key with string.IsNullOrEmpty.
		string message = string.Empty;
		
		// Duplicate case labels would not compile, so within this class each key maps to exactly
		// one sentence, though different keys may share a sentence.
		switch(skillname) 
		{
		// Tier n unlocks combo step n+1, so mol_nAttack3 describes the fourth combo.
		case "mol_nAttack1":
			message = "Gives Mole the ability to use his normal attack's second combo.";
			break;
		case "mol_nAttack2":
			message = "Gives Mole the ability to use his normal attack's third combo.";
			break;
		case "mol_nAttack3":
			message = "Gives Mole the ability to use his normal attack's forth combo.";
			break;
		case "mol_nAttack4":
			message = "Gives Mole the ability to use his normal attack's fifth combo.";
			break;
		
		// Tier n names lock level n+1 and a cap of 4n seconds; for example mol_cAttack2 gives lv3
		// and 8 sec.
		case "mol_cAttack1":
			message = "Enables Mole to charge and move underground, removing all lv2 lock status (max 4 sec).";
			break;
		case "mol_cAttack2":
			message = "Enables Mole to charge and move underground, removing all lv3 lock status (max 8 sec).";
			break;
		case "mol_cAttack3":
			message = "Enables Mole to charge and move underground, removing all lv4 lock status (max 12 sec).";
			break;
		
		// Tier n names lv(10n) items, so mol_gadgeteer4 gives lv40.
		case "mol_gadgeteer1":
			message = "Enables Mole's Workshop to create lv10 toys and gadgets.";
			break;
		case "mol_gadgeteer2":
			message = "Enables Mole's Workshop to create lv20 toys and gadgets.";
			break;
		case "mol_gadgeteer3":
			message = "Enables Mole's Workshop to create lv30 toys and gadgets.";
			break;
		case "mol_gadgeteer4":
			message = "Enables Mole's Workshop to create lv40 toys and gadgets.";
			break;
		
		// Only two tiers exist: tier 1 covers the first four rows and half sp, and tier 2 covers
		// all skills and all sp.
		case "mol_reload1":
			message = "Removes cooldown from the first four rows of Mole's skills and restore half of Mole's sp.";
			break;
		case "mol_reload2":
			message = "Removes cooldown of all Mole's skills and restore all of Mole's sp.";
			break;
		
		
		// All four tiers return identical text, so a caller that needs the tier must read it from
		// the key, not from the returned sentence.
		case "mol_statPlus1":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mol_statPlus2":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mol_statPlus3":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mol_statPlus4":
			message = "Increases all basic stats by 2 points.";
			break;
		
		
		// Damage in the text is 10 times the tier number, from 10 for mol_mine1 to 40 for
		// mol_mine4.
		case "mol_mine1":
			message = "Set up a landmine that explodes when enemy gets in range (10 dmg).";
			break;
		case "mol_mine2":
			message = "Set up a landmine that explodes when enemy gets in range (20 dmg).";
			break;
		case "mol_mine3":
			message = "Set up a landmine that explodes when enemy gets in range (30 dmg).";
			break;
		case "mol_mine4":
			message = "Set up a landmine that explodes when enemy gets in range (40 dmg).";
			break;
		

		// Mortar and bunker cases are interleaved here. Case order has no effect on string
		// matching, so regrouping these labels would not change any result.
		case "mol_mortarShot1":
			message = "Fire three shots that fall toward target from the air, dealing double damage to structure.";
			break;
		case "mol_bunker1":
			message = "Hide inside a bunker. Prevent all ko and decrease damages by 50%.";
			break;
		
		case "mol_mortarShot2":
			message = "Fire five shots that fall toward target from the air, dealing double damage to structure.";
			break;
		case "mol_bunker2":
			message = "Hide inside a bunker. Prevent all ko and decrease damages by 75%.";
			break;
		

		
		// Tier 1 states the base 30 dmg at 8m. Each later tier adds 8m and raises all TNT damage
		// by 10, so mol_tnt3 gives 24m and 50.
		case "mol_tnt1":
			message = "Detonate a TNT, creating an explosion with 8m distance in front from Mole's poisition (30 dmg).";
			break;
		case "mol_tnt2":
			message = "Detonate a TNT with 16m distance and a seperate cooldown. Increase all TNT damage to 40.";
			break;
		case "mol_tnt3":
			message = "Detonate a TNT with 24m distance and a seperate cooldown. Increase all TNT damage to 50.";
			break;
		case "mol_tnt4":
			message = "Detonate a TNT with 32m distance and a seperate cooldown. Increase all TNT damage to 60.";
			break;


		// The ko value is 10 times the tier, and the stun grenade family below follows the same
		// step.
		case "mol_stunMine1":
			message = "Setup a trap that explodes when an enemy got near, dealing 10 ko to everone in range.";
			break;
		case "mol_stunMine2":
			message = "Setup a trap that explodes when an enemy got near, dealing 20 ko to everone in range.";
			break;


		case "mol_stunGrenade1":
			message = "Throw a bomb that deals 10 ko to all friendly and hostile targets in the area.";
			break;
		case "mol_stunGrenade2":
			message = "Throw a bomb that deals 20 ko to all friendly and hostile targets in the area.";
			break;
		


		// The first damage factor is 5 times the tier and the second stays at 20, so
		// mol_flameTurret3 gives 15x20.
		case "mol_flameTurret1":
			message = "Setup a turnable turret that deals 5x20 damage to all organic targets in front.";
			break;
		case "mol_flameTurret2":
			message = "Setup a turnable turret that deals 10x20 damage to all organic targets in front.";
			break;
		case "mol_flameTurret3":
			message = "Setup a turnable turret that deals 15x20 damage to all organic targets in front.";
			break;
		


		// Both two-tier air-support families go from one support to three. Per-hit damage rises
		// (15 to 25 here, 35 to 55 for bombardment) while the hit count stays fixed.
		case "mol_fireBarrage1":
			message = "Call in one air support to shoot gatling gun at target location (15 dmg x 4).";
			break;
		case "mol_fireBarrage2":
			message = "Call in three air supports to shoot gatling gun at target location (25 dmg x 4).";
			break;
		
		
		case "mol_bombardment1":
			message = "Call in one air support to bombard target area (35 dmg x 5).";
			break;
		case "mol_bombardment2":
			message = "Call in three air supports to bombard target area (55 dmg x 5).";
			break;
		
		
		
		// The radius increase in meters equals the tier number.
		case "mol_extraPowder1":
			message = "Expands the damage radius of all normal attack and skills by 1m.";
			break;
		case "mol_extraPowder2":
			message = "Expands the damage radius of all normal attack and skills by 2m.";
			break;
		case "mol_extraPowder3":
			message = "Expands the damage radius of all normal attack and skills by 3m.";
			break;

		// This family has a single tier, so only the key with suffix 1 matches.
		case "mol_smartShell1":
			message = "Adds 30 effect damage to all landmines and grenades. Also reduces their damage dealt to friendly targets by half.";
			break;


		// mol_detonate1 names the time bomb by its display name, 'Time Nuke', not by its key.
		case "mol_timeNuke1":
			message = "Setup a time bomb that explodes after 60 seconds, dealing 150 dmg x 4 damage to everyone in range.";
			break;
		case "mol_timeNuke2":
			message = "Setup a time bomb that explodes after 60 seconds, dealing 250 dmg x 4 damage to everyone in range.";
			break;
		case "mol_detonate1":
			message = "Immediately detonate 'Time Nuke' for a reduced damage.";
			break;


		// For tier n the text gives range 8+4n m, 50n hp and 10n/2 dps. For example, tier 3 gives
		// 20m, 150 hp and 30/2.
		case "mol_autoGyroGun1":
			message = "Create a turret that automatically shoots at target within 12m range. (50 hp, 10/2 dps)";
			break;
		case "mol_autoGyroGun2":
			message = "Create a turret that automatically shoots at target within 16m range. (100 hp, 20/2 dps)";
			break;
		case "mol_autoGyroGun3":
			message = "Create a turret that automatically shoots at target within 20m range. (150 hp, 30/2 dps)";
			break;
		case "mol_autoGyroGun4":
			message = "Create a turret that automatically shoots at target within 24m range. (200 hp, 40/2 dps)";
			break;
		


		// Tier 1 states 3.5 ts and 25%, and tier 2 states 5 ts and 50%.
		case "mol_speedDrill1":
			message = "Increases digging's movement speed to 3.5 ts and reduce the digging time at the beginning by 25%.";
			break;
		case "mol_speedDrill2":
			message = "Increases digging's movement speed to 5 ts and reduce the digging time at the beginning by 50%.";
			break;


		// Both tiers keep the 3s digging condition and two hits; only the per-hit damage changes,
		// from 20 to 30.
		case "mol_skyDrill1":
			message = "Enables Mole to finish 3s or longer digging with an upward drill attack. (20 dmg x 2)";
			break;
		case "mol_skyDrill2":
			message = "Enables Mole to finish 3s or longer digging with an upward drill attack. (30 dmg x 2)";
			break;



		// The robot's hp is 100 times the tier.
		case "mol_barrelBot1":
			message = "Create a 100 hp slave robot that fights with random weapons.";
			break;
		case "mol_barrelBot2":
			message = "Create a 200 hp slave robot that fights with random weapons.";
			break;
		case "mol_barrelBot3":
			message = "Create a 300 hp slave robot that fights with random weapons.";
			break;
		case "mol_barrelBot4":
			message = "Create a 400 hp slave robot that fights with random weapons.";
			break;
		


		// From tier 1 to tier 2, punch damage doubles while its ko stays at 5. For the hammer
		// below, both damage and ko double.
		case "mol_megaPunch1":
			message = "Gives Mole and BarrelBot a mechanical punch that deals 10 damage and 5 ko to enemies in front.";
			break;
		case "mol_megaPunch2":
			message = "Gives Mole and BarrelBot a mechanical punch that deals 20 damage and 5 ko to enemies in front.";
			break;


		case "mol_megaHammer1":
			message = "Gives Mole and BarrelBot a mechanical hammer that deals 12 damage and 10 ko to enemies in front.";
			break;
		case "mol_megaHammer2":
			message = "Gives Mole and BarrelBot a mechanical hammer that deals 24 damage and 20 ko to enemies in front.";
			break;

		// For tier n the copter speed is 5+n ts and the first damage factor is 5n, so mol_chopper2
		// gives 7 ts and 10x10.
		case "mol_chopper1":
			message = "Gives Mole and BarrelBot a copter that flies forward with 6 ts speed, dealing 5x10 damage to enemies in front.";
			break;
		case "mol_chopper2":
			message = "Gives Mole and BarrelBot a copter that flies forward with 7 ts speed, dealing 10x10 damage to enemies in front.";
			break;
		case "mol_chopper3":
			message = "Gives Mole and BarrelBot a copter that flies forward with 8 ts speed, dealing 15x10 damage to enemies in front.";
			break;

		// The missile count equals the tier, and per-missile damage stays at 30 in every tier.
		case "mol_missile1":
			message = "Gives Mole and BurrelBot the abilites to launch one homing missile with 30 damage.";
			break;
		case "mol_missile2":
			message = "Gives Mole and BurrelBot the abilites to launch two homing missiles with 30 damage.";
			break;
		case "mol_missile3":
			message = "Gives Mole and BurrelBot the abilites to launch three homing missiles with 30 damage.";
			break;
		case "mol_missile4":
			message = "Gives Mole and BurrelBot the abilites to launch four homing missiles with 30 damage.";
			break;



		// In both this family and the one below it, the percentage is 50 times the tier.
		case "mol_heavyBuilt1":
			message = "Increases HP of all Mole's creations by 50%";
			break;
		case "mol_heavyBuilt2":
			message = "Increases HP of all Mole's creations by 100%";
			break;
		
		case "mol_synchroMole1":
			message = "Temporary adds 50% of Mole's talent to his creations' attack and defense power.";
			break;
		case "mol_synchroMole2":
			message = "Temporary adds 100% of Mole's talent to his creations' attack and defense power.";
			break;

		

		// The two keys after this one describe additions to King Kaiser by its display name.
		case "mol_kingKaiser1":
			message = "Call out and ride a giant robot with 1500 hp.";
			break;	

		case "mol_kaiserCannon1":
			message = "Enables King Kaiser to shoot cannons at target from a distance. Also adds 50 atk and 50 def to King Kaiser.";
			break;
		case "mol_kaiserBeam1":
			message = "Enables King Kaiser to charge a giant beam with 75 sp. Also adds another 50 atk and 50 def to King Kaiser.";
			break;
		





		// Keys ending in 5 each have a single entry. The 5 is part of the key string, so a caller
		// must pass mol_superDig5 exactly, not mol_superDig.
		case "mol_cannonExpert5":
			message = "Increases normal attack's damage by 20% and reduces its explosion's distance penalty by 50%.";
			break;
		case "mol_superDig5":
			message = "Doubles the digging's start speed and enables Mole to recover 1%mhp/2sec while he is underground.";
			break;
		case "mol_geniusInvention5":
			message = "Enables Mole to create and use lv.5 gadgets. Also reduces their cooldown by half.";
			break;
		case "mol_advanceRepair5":
			message = "Restore 150hp/sec to any target friendly machines or stuctures. Also enables 'Reload' to be used with C skills.";
			break;
		case "mol_superStatPlus5":
			message = "Increases all basic stats by 10 points.";
			break;




		case "mol_mineLover5":
			message = "Increases damage of all landmines by 50%, and reduces their cooldowns by 50%.";
			break;


		case "mol_napalm5":
			message = "Fire out napalm shots that deal 45 penetrating damage to organic enemies.";
			break;


		case "mol_superTNT5":
			message = "Adds 40 damages and 2m radius to all TNT skills.";
			break;


		case "mol_grenadeCluster5":
			message = "Throw out a cluster of grenades that deal damage around Mole. Also increases StunMines and StunGrenades' damage by 50%.";
			break;


		case "mol_hiddenTurret5":
			message = "Enables AutoGyroGun to hide underground for protection. Also add Mole's level to alll thier basic stats.";
			break;



		case "mol_skyShaker5":
			message = "Enables Sky Drill to create an earthquake that deals additional 8 ko plus total digging time to enemies.";
			break;



		case "mol_doubleBot5":
			message = "Enables Mole to use two BarrelBots at the same time. Also increases all their basic stats by Mole's level.";
			break;


		case "mol_megaDrill5":
			message = "Gives Mole and BarrelBot a drilling attack. Also increases MegaPunch and MegaHammer damage by 50%.";
			break;

		case "mol_barrelCannon5":
			message = "Add bombing attack to Mole's chopper and gives BarrelBots a cannon attack. Activate this to transform BarrelBots into cannon turrets.";
			break;

		// These three texts are identical to the mnk_ versions in the next class, but each class
		// answers only its own prefix.
		case "mol_revisedSkill5":
			message = "Reduces all skills' sp consumption by 50%.";
			break;
		case "mol_revisedMagic5":
			message = "Reduces all skills' mp consumption by 20%.";
			break;
		case "mol_revisedArt5":
			message = "Reduces all skills' cooldown by 12%.";
			break;


		// Both of the last two keys are 5-suffixed single entries like the group above.
		case "mol_warFactory5":
			message = "Sequentially activate Mole's five secret weapons in order.";
			break;
		
		case "mol_warCapital5":
			message = "Build a missile base that periodically fires 8 missiles at random targets around Mole from a long range.";
			break;
		}
		
		// Returns the sentence set by the matched case, or the untouched empty string when nothing
		// matched.
		return message;
	}

}

/// <summary>
/// The class is serializable and derives from MonoBehaviour, but its only member is static and is
/// called as MonkeySkill_eng.getDes(key).
/// </summary>
[System.Serializable]
public class MonkeySkill_eng : MonoBehaviour 
{
	/// <summary>
	/// It works the same way as MoleSkill_eng.getDes: an exact, case-sensitive match on "mnk_"
	/// keys, with an empty string returned for null, unknown or "mol_" keys.
	/// </summary>
	static public string getDes(string skillname) {
		string message = string.Empty;

		switch(skillname) 
		{
		// Only tier 1 exists for this key, so "mnk_nAttack2" returns empty.
		case "mnk_nAttack1":
			message = "Enable second strike of Monkey's normal attack.";
			break;


		// The damage percentage doubles from tier 1 to tier 2, and the rest of the sentence is
		// unchanged.
		case "mnk_damageCast1":
			message = "Makes Mike circle around Money when he is charging or casting spell, dealing 50% normal attack damage.";
			break;

		case "mnk_damageCast2":
			message = "Makes Mike circle around Money when he is charging or casting spell, dealing 100% normal attack damage";
			break;


		// For tier n the transfer ratio is (2n-1):(2n), so mnk_cAttack3 gives 5:6.
		case "mnk_cAttack1":
			message = "Enables Monkey's charging attack, transfering 1:2 hp to target. (Double, if the target is his summon.)";
			break;
			
		case "mnk_cAttack2":
			message = "Enables Monkey's charging attack, transfering 3:4 hp to target. (Double, if the target is his summon.)";
			break;
			
		case "mnk_cAttack3":
			message = "Enables Monkey's charging attack, transfering 5:6 hp to target. (Double, if the target is his summon.)";
			break;
			
		case "mnk_cAttack4":
			message = "Enables Monkey's charging attack, transfering 7:8 hp to target. (Double, if the target is his summon.)";
			break;
			
			
		// These four command keys carry no tier digit and must be passed without one.
		case "mnk_summonAttack":
			message = "Order Monkey's summon to attack the target.";
			break;

		case "mnk_summonDefense":
			message = "Order Monkey's summon to stop and return to him.";
			break;

		case "mnk_unsummon":
			message = "Recall Monkey's summon from the field, returning half of its mp summoning cost.";
			break;
		
		case "mnk_summonRelease":
			message = "Release Monkey's bond with his summon, making it a neutral enemy.";
			break;

		// The number of instant casts equals the tier.
		case "mnk_instantCast1":
			message = "Enables Monkey to immediately cast the next spell without any casting time.";
			break;

		case "mnk_instantCast2":
			message = "Enables Monkey to immediately cast the next two spells without any casting time.";
			break;



		// All four tiers return identical text, as in the Mole table.
		case "mnk_statPlus1":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mnk_statPlus2":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mnk_statPlus3":
			message = "Increases all basic stats by 2 points.";
			break;
		case "mnk_statPlus4":
			message = "Increases all basic stats by 2 points.";
			break;
		
		

		// Damage is 20+20n for tier n, giving 40 for tier 1 and 100 for tier 4.
		case "mnk_fireBall1":
			message = "Cast a small fireball at the target, dealing 40 damage.";
			break;
		case "mnk_fireBall2":
			message = "Cast a medium fireball at the target, dealing 60 damage.";
			break;
		case "mnk_fireBall3":
			message = "Cast a large fireball at the target, dealing 80 damage.";
			break;
		case "mnk_fireBall4":
			message = "Cast a giant fireball at the target, dealing 100 damage.";
			break;
			


		// For tier n the text gives 90n hp and a rebirth of 6+6n percent, so tier 3 gives 270 hp
		// and 24%.
		case "mnk_phoenix1":
			message = "Summon a baby phoenix that helps attack with small fireballs. (90 hp, 12% rebirth.)";
			break;
		case "mnk_phoenix2":
			message = "Summon a child phoenix that helps attack with medium fireballs. (180 hp, 18% rebirth.)";
			break;
		case "mnk_phoenix3":
			message = "Summon a mature phoenix that helps attack with medium fireballs. (270 hp, 24% rebirth.)";
			break;

		case "mnk_phoenix4":
			message = "Summon a full-grown phoenix that helps attack with giant fireballs. (360 hp, 30% rebirth.)";
			break;

		// For tier n the text gives attack speed +(10+10n)%, a casting reduction of n seconds and
		// a cooldown reduction of 2n seconds.
		case "mnk_rapidFire1":
			message = "Makes phoenix attack 20% faster (increases with Monkey's int.) Reduces fireballs' casting and cooldown by 1 and 2 seconds.";
			break;
		case "mnk_rapidFire2":
			message = "Makes phoenix attack 30% faster (increases with Monkey's int.) Reduces fireballs' casting and cooldown by 2 and 4 seconds.";
			break;
		case "mnk_rapidFire3":
			message = "Makes phoenix attack 40% faster (increases with Monkey's int.) Reduces fireballs' casting and cooldown by 3 and 6 seconds.";
			break;

		case "mnk_skyCrimson1":
			message = "Order a full-grown phoenix to fly toward the sky and shoot fireballs down to all nearby targets.";
			break;
			
		// The damage bonus is 10+10n percent, and the burn status level equals the tier.
		case "mnk_intenseFire1":
			message = "Add 20% to phoenix damage (increases with Monkey's tal.) Also enables Monkey's and phoenix' fireball to inflict burn1 status.";
			break;
		case "mnk_intenseFire2":
			message = "Add 30% to phoenix damage (increases with Monkey's tal.) Also enables Monkey's and phoenix' fireball to inflict burn2 status.";
			break;
		case "mnk_intenseFire3":
			message = "Add 40% to phoenix damage (increases with Monkey's tal.) Also enables Monkey's and phoenix' fireball to inflict burn3 status.";
			break;

		case "mnk_blazingArrow1":
			message = "Order  a full-grown phoenix to transform into a flame arrow, dealing serious damage to enmies in front.";
			break;



		// The hit count is 2n, but the per-hit damage (12, 24, 32, 40) does not follow one step
		// and cannot be derived from the tier.
		case "mnk_flashFire1":
			message = "Instantly unleash flame circles that burn all enemies in the area. (12 dmg x 2.)";
			break;
		case "mnk_flashFire2":
			message = "Instantly unleash flame circles that burn all enemies in the area. (24 dmg x 4.)";
			break;
		case "mnk_flashFire3":
			message = "Instantly unleash flame circles that burn all enemies in the area. (32 dmg x 6.)";
			break;
		case "mnk_flashFire4":
			message = "Instantly unleash flame circles that burn all enemies in the area. (40 dmg x 8.)";
			break;
			


		// The talent bonus is 10 times the tier, and the explosion clause is the same in all four
		// tiers.
		case "mnk_ja1":
			message = "Summon a small fire spirit that adds 10 talents to Monkey. Can be ordered to explode, dealing damage and ko equal to its hp.";
			break;
		case "mnk_ja2":
			message = "Summon a medium fire spirit that adds 20 talents to Monkey. Can be ordered to explode, dealing damage and ko equal to its hp.";
			break;
		case "mnk_ja3":
			message = "Summon a large fire spirit that adds 30 talents to Monkey. Can be ordered to explode, dealing damage and ko equal to its hp.";
			break;
		case "mnk_ja4":
			message = "Summon a giant fire spirit that adds 40 talents to Monkey. Can be ordered to explode, dealing damage and ko equal to its hp.";
			break;
			

		// The 20% chance is fixed, and the sp and mp restored are each 4 times the tier. The earth
		// rune family below uses the same step.
		case "mnk_fireRune1":
			message = "Gives Monkey 20% chance to restore 4 sp and 4 mp everytime he or his fire summon deals damage to any target.";
			break;
		case "mnk_fireRune2":
			message = "Gives Monkey 20% chance to restore 8 sp and 8 mp everytime he or his fire summon deals damage to any target.";
			break;
		case "mnk_fireRune3":
			message = "Gives Monkey 20% chance to restore 12 sp and 12 mp everytime he or his fire summon deals damage to any target.";
			break;
			
		case "mnk_runicFlame1":
			message = "Unleash a fire trail behind Monkey, burning any targets in its path. (24 dmg, -5sp/sec)";
			break;


		// Both tiers keep the 10% damage increase; only the explosion threshold changes, from 800
		// to 1200.
		case "mnk_worldIgnition1":
			message = "Inflicts the target with ignition1 status, making it recieve 10% more damage and explode after 800 damage.";
			break;
		case "mnk_worldIgnition2":
			message = "Inflicts the target with ignition2 status, making it recieve 10% more damage and explode after 1200 damage.";
			break;



		// The lock lasts 3 seconds in every tier, and damage is 16+8n, so tier 4 gives 48.
		case "mnk_groundLock1":
			message = "Call stone pillars up from the ground, temporary locking the target for 3 seconds and dealing 24 damage.";
			break;
		case "mnk_groundLock2":
			message = "Call stone pillars up from the ground, temporary locking the target for 3 seconds and dealing 32 damage.";
			break;
		case "mnk_groundLock3":
			message = "Call stone pillars up from the ground, temporary locking the target for 3 seconds and dealing 40 damage.";
			break;
		case "mnk_groundLock4":
			message = "Call stone pillars up from the ground, temporary locking the target for 3 seconds and dealing 48 damage.";
			break;
			


		// The four tiers differ only in the size word.
		case "mnk_gadina1":
			message = "Summon a lesser stone golem that help fight in close-combat battles.";
			break;
		case "mnk_gadina2":
			message = "Summon a medium stone golem that help fight in close-combat battles.";
			break;
		case "mnk_gadina3":
			message = "Summon a large stone golem that help fight in close-combat battles.";
			break;
		case "mnk_gadina4":
			message = "Summon a great stone golem that help fight in close-combat battles.";
			break;
			


		// For tier n the sword reaches lv n+1, gains +20n atk and deals n+1 ko.
		case "mnk_titanSword1":
			message = "Upgrades Gadina's sword to lv.2. Gives +20 atk and makes it deal 2 ko.";
			break;
		case "mnk_titanSword2":
			message = "Upgrades Gadina's sword to lv.3. Gives +40 atk and makes it deal 3 ko.";
			break;
		case "mnk_titanSword3":
			message = "Upgrades Gadina's sword to lv.4. Gives +60 atk and makes it deal 4 ko.";
			break;
			


		case "mnk_planetBreaker1":
			message = "Command Forth form Gadina to use ultimate sowrd attack. Deal damage to adjacent area.";
			break;



		// For tier n the shield reaches lv n+1, gains +20n def and sets the ground lock to 3+n
		// seconds.
		case "mnk_aegisOfEarth1":
			message = "Upgrades Gadina's shield to lv.2. Gives +20 def and increases Monkey's ground lock duration to 4 seconds.";
			break;
		case "mnk_aegisOfEarth2":
			message = "Upgrades Gadina's shield to lv.3. Gives +40 def and increases Monkey's ground lock duration to 5 seconds.";
			break;
		case "mnk_aegisOfEarth3":
			message = "Upgrades Gadina's shield to lv.4. Gives +60 def and increases Monkey's ground lock duration to 6 seconds.";
			break;


		case "mnk_titanicEarthPulse1":
			message = "Transform Gadina4 into a gravity cannon, dealing serious damage to enemies in front.";
			break;
			


		// The ko value is 10+10n, but damage (45, 75, 95, 115) does not follow a single step.
		case "mnk_stoneHammer1":
			message = "Call out a falling stone that deals 45 damage and 20 ko to enemies below.";
			break;
		case "mnk_stoneHammer2":
			message = "Call out a falling stone that deals 75 damage and 30 ko to enemies below.";
			break;
		case "mnk_stoneHammer3":
			message = "Call out a falling stone that deals 95 damage and 40 ko to enemies below.";
			break;
		case "mnk_stoneHammer4":
			message = "Call out a falling stone that deals 115 damage and 50 ko to enemies below.";
			break;


		// The def bonus is 10 times the tier.
		case "mnk_buitenHouHou1":
			message = "Summon a stone totem that adds 10 def and takes all damage for all allies in range.";
			break;
		case "mnk_buitenHouHou2":
			message = "Summon a stone totem that adds 20 def and takes all damage for all allies in range.";
			break;
		case "mnk_buitenHouHou3":
			message = "Summon a stone totem that adds 30 def and takes all damage for all allies in range.";
			break;
		case "mnk_buitenHouHou4":
			message = "Summon a stone totem that adds 40 def and takes all damage for all allies in range.";
			break;
			


		case "mnk_earthRune1":
			message = "Gives Monkey a 20% chance to restore 4 SP and 4 MP everytime he or his earth summon gets hit.";
			break;
		case "mnk_earthRune2":
			message = "Gives Monkey a 20% chance to restore 8 SP and 8 MP everytime he or his earth summon gets hit.";
			break;
		case "mnk_earthRune3":
			message = "Gives Monkey a 20% chance to restore 12 SP and 12 MP everytime he or his earth summon gets hit.";
			break;

		case "mnk_runicSand1":
			message = "Unleash a earth trail behind Monkey, locking any targets in its path. (2 sec lock, -5sp/sec.)";
			break;
			

		// Both tiers share the sacrifice text; only the dps and ko figures change.
		case "mnk_lavu1":
			message = "Sacrifice an earth summon to call out a stone dragon that creates earthquake upon charging. (30 dps, 3ko.)";
			break;
		case "mnk_lavu2":
			message = "Sacrifice an earth summon to call out a stone dragon that creates earthquake upon charging. (50 dps, 5ko.)";
			break;



		// These 5-suffixed keys are single entries that must be passed with the 5 included.
		case "mnk_mikeBlink5":
			message = "Enables Mike to attack enemy from a distance. Also increases its damage by 20%.";
			break;
		case "mnk_mikeCircle5":
			message = "Increases HpTransfer to 8:10 hp and call out Mikes to circle around its target, dealing damage to nearby enemies.";
			break;
		case "mnk_summonSoul5":
			message = "Temporary gives friendly target various buff status depending on Monkey's current summon type.";
			break;
		case "mnk_autoInstant5":
			message = "Gives Monkey a 12% chance to instantly cast any spell. Also enables 'Instant Cast' to be used with any C skills.";
			break;
		case "mnk_superStatPlus5":
			message = "Increases all basic stats by 10 points.";
			break;

		case "mnk_fireKeep5":
			message = "Enables Monkey to hold up to two fireballs and release them with his normal attack. Also adds 20 damage to fireballs.";
			break;
		case "mnk_instantBlaze5":
			message = "Enables phoenix's new blazing attack. Activate this to use it instantly.";
			break;
		case "mnk_fireSoul5":
			message = "Passively adds 40% of Monkey's level to the summoned Phoenix basic stats.";
			break;

		case "mnk_fireAvatar5":
			message = "Merge Monkey with Phoenix4 and transform them into a special form (+100 tal, +100 agi). Also increses Fireball's burn status by 2 lv.";
			break;
		case "mnk_blazingFire5":
			message = "Enables FireAvartar to perform its charging attack. Also increases damage of all FlashFire spells.";
			break;

		case "mnk_secondStone5":
			message = "Add 2 seconds to 'groundlock' duration and adds a second impact that deals 10 ko to it.";
			break;
		case "mnk_earthGuard5":
			message = "Enables Gadina4 to guard and restore its hp. Activate this to use it instantly.";
			break;
		case "mnk_earthSoul5":
			message = "Passively adds 40% of Monkey's level to the summoned Gadina basic stats.";
			break;
		case "mnk_earthForm5":
			message = "Merge Monkey with Gadina4 to transform them into a special form (+100Atk 100Def). Also adds 1 ko to Monkey's normal attack.";
			break;
		case "mnk_stoneSentinel5":
			message = "Enables EarthForm to charge, reducing damage by half and gradually restoring its hp. Also adds 30 damage and 10 ko to StoneHammer";
			break;
		
		// This text is identical to the mol_ revised keys, but this switch matches only mnk_ keys.
		case "mnk_revisedSkill5":
			message = "Reduces all skills' sp consumption by 50%.";
			break;
		case "mnk_revisedMagic5":
			message = "Reduces all skills' mp consumption by 20%.";
			break;
		case "mnk_revisedArt5":
			message = "Reduces all skills' cooldown by 12%.";
			break;

		

		// The two last keys are 5-suffixed single entries. mnk_summonGaos5 is the only text here
		// that names an item requirement.
		case "mnk_volcanicEruption5":
			message = "Call out a destructive volcano that deals heavy damage to all aliies and enemies in the area.";
			break;
			
		case "mnk_summonGaos5":
			message = "Summon a volcanic dragon to help with the battle. Requires 1 Volcanic Heart.";
			break;
		}
		
		// Returns the matched sentence, or the untouched empty string when no case matched.
		return message;
	}
}
