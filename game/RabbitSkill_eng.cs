/*
 * Turns a Rabbit skill key into the English line of text that describes it, through one static
 * lookup, getDes. A single switch tests the key against string literals. A matching case stores
 * its text in result and breaks, and the method then returns result. Every key begins with rab_
 * and ends in a digit; for skills with several levels, that digit is the level whose figures the
 * text quotes. A key with no case returns string.Empty.
 */
using UnityEngine;



//RabbitSkill desdcription List English

public class RabbitSkill_eng : MonoBehaviour {
	/// <summary>
	/// Static, so it can be called as RabbitSkill_eng.getDes(key) without an instance of the
	/// component. A C# switch on a string compares exact, case-sensitive values, so rab_NAttack1 or
	/// a key with extra whitespace matches nothing. A null key matches no case either, since there
	/// is no case null, and ends with the empty result instead of throwing.
	/// </summary>
	public static string getDes(string skillname){
		// Seeding with string.Empty means an unmatched key returns an empty string, never null,
		// since every case also assigns a non-null literal.
		string result = string.Empty;
		// Each skill level is its own case label. The compiler rejects duplicate labels, so a key
		// appears only once. There is no default branch, so control leaves the switch with result
		// untouched when nothing matches.
		switch (skillname){
			//0th	
			case "rab_nAttack1" :
				// Range grows 4 m per level, so level n quotes 4 × n m: rab_nAttack3 returns the
				// 12 m text, while rab_nAttack5 has no case and returns empty.
				result = "Increases the shooting range of normal attack and skills by 4 m.";
				break;
			case "rab_nAttack2" :
				result = "Increases the shooting range of normal attack and skills by 8 m.";
				break;
			case "rab_nAttack3" :
				result = "Increases the shooting range of normal attack and skills by 12 m.";
				break;
			case "rab_nAttack4" :
				result = "Increases the shooting range of normal attack and skills by 16 m.";
				break;
			// Per level, the charged-shot bounds rise by 30 points at the low end and 60 at the
			// high end: 140~180, 170~240, 200~300.
			case "rab_cAttack1" :
				result = "Enables Rabbit to charge and aim with her scope, dealing extra damage if the upper part is shot (140~180% dmg).";
				break;
			case "rab_cAttack2" :
				result = "Enables Rabbit to charge and aim with her scope, dealing extra damage if the upper part is shot (170~240% dmg).";
				break;
			case "rab_cAttack3" :
				result = "Enables Rabbit to charge and aim with her scope, dealing extra damage if the upper part is shot (200~300% dmg).";
				break;
			// Only levels 1 and 2 exist, and the evasion time doubles from 5 to 10 seconds.
			case "rab_bounce1" :
				result = "Perform a quick jump to the sky, temporary evading all attacks for 5 seconds.";
				break;
			case "rab_bounce2" :
				result = "Perform a quick jump to the sky, temporary evading all attacks for 10 seconds.";
				break;
			// A single-level skill: only the key ending in 1 has a case.
			case "rab_statScan1" :
				result = "Perform a quick stat scan on a target and report it to the party.";
				break;
			// Level n quotes n damage per metre beyond 16 m, so level 3 reads 3 dmg : 1m.
			// rab_snipeMastery5 below describes raising this ratio to 6 and moving the start to 0
			// m.
			case "rab_hyperShot1" :
				result = "Increases the damage of Rabbit's normal and charge attack by the distant that is farther than 16m (1 dmg : 1m).";
				break;
			case "rab_hyperShot2" :
				result = "Increases the damage of Rabbit's normal and charge attack by the distant that is farther than 16m (2 dmg : 1m).";
				break;
			case "rab_hyperShot3" :
				result = "Increases the damage of Rabbit's normal and charge attack by the distant that is farther than 16m (3 dmg : 1m).";
				break;
			case "rab_hyperShot4" :
				result = "Increases the damage of Rabbit's normal and charge attack by the distant that is farther than 16m (4 dmg : 1m).";
				break;
			// The four statPlus levels return identical text, each quoting 2 points, so the digit
			// picks a separate key but not different figures.
			case "rab_statPlus1" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "rab_statPlus2" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "rab_statPlus3" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "rab_statPlus4" :
				result = "Increases all basic stats by 2 points.";
				break;
			//1st
			case "rab_maimShot1" :
				// Maim shot adds 5 damage per level and lowers the quoted speed by 0.5 ts per
				// level from 3.5, so level 4 reads 20 damage and 2.0 ts.
				result = "Perform a quick shot at target's leg, dealing extra 5 damage and reducing its movement speed to 3.5 ts.";
				break;
			case "rab_maimShot2" :
				result = "Perform a quick shot at target's leg, dealing extra 10 damage and reducing its movement speed to 3.0 ts.";
				break;
			case "rab_maimShot3" :
				result = "Perform a quick shot at target's leg, dealing extra 15 damage and reducing its movement speed to 2.5 ts.";
				break;
			case "rab_maimShot4" :
				result = "Perform a quick shot at target's leg, dealing extra 20 damage and reducing its movement speed to 2.0 ts.";
				break;
			// Mix restores 20 hp per level across four keys. Shake below restores 4 sp per level
			// but stops at level 3, so rab_shake4 returns empty.
			case "rab_mix1" :
				result = "Mix up three red potions that restore 20 hp and throw them on the floor.";
				break;
			case "rab_mix2" :
				result = "Mix up three red potions that restore 40 hp and throw them on the floor.";
				break;
			case "rab_mix3" :
				result = "Mix up three red potions that restore 60 hp and throw them on the floor.";
				break;
			case "rab_mix4" :
				result = "Mix up three red potions that restore 80 hp and throw them on the floor.";
				break;
			case "rab_shake1" :
				result = "Mix up three yellow potions that restore 4 sp and throw them on the floor.";
				break;
			case "rab_shake2" :
				result = "Mix up three yellow potions that restore 8 sp and throw them on the floor.";
				break;
			case "rab_shake3" :
				result = "Mix up three yellow potions that restore 12 sp and throw them on the floor.";
				break;
			// miracleBlend exists only at level 1, with a 4 second duration. The alchemistLab
			// levels below add 2 seconds each, quoting 6, 8, 10 and 12 seconds for levels 1 to 4.
			case "rab_miracleBlend1" :
				result = "Randomly mix up three random potions that give 'invisible1', 'enlarge1', 'shrink1' or 'poison1' status for 4 seconds.";
				break;
			case "rab_alchemistLab1" :
				result = "Enables Rabbit to use Alchemist Lab lv.1 in towns. Also increases miracleBlend's duration to 6 seconds.";
				break;
			case "rab_alchemistLab2" :
				result = "Enables Rabbit to use Alchemist Lab lv.2 in towns. Also increases status from miracleBlend to lv.2 and their duration to 8 seconds.";
				break;
			case "rab_alchemistLab3" :
				result = "Enables Rabbit to use Alchemist Lab lv.3 in towns. Also increases status from miracleBlend to lv.3 and their duration to 10 seconds.";
				break;
			case "rab_alchemistLab4" :
				result = "Enables Rabbit to use Alchemist Lab lv.4 in towns. Also increases status from miracleBlend to lv.4 and their duration to 12 seconds.";
				break;
			case "rab_stickyGum1" :
				result = "Mix up a sticky gum and throw it on the floor, greatly reducing the speed of those stepping on it.";
				break;
			case "rab_stickyGum2" :
				result = "Mix up a sticky gum and throw it on the floor, greatly reducing the speed of those stepping on it.";
				break;
			// Acidic field damage and defense loss both step by 10 per level, giving 10 and then
			// 20.
			case "rab_acidicField1" :
				result = "Create an acidic field that deal 10 effect damage every 2 seconds and decrease their defense by 10.";
				break;
			case "rab_acidicField2" :
				result = "Create an acidic field that deal 20 effect damage every 2 seconds and decrease their defense by 20.";
				break;
			// Each of these four skills has a case under one digit only: immuneShot1, boostShot2,
			// heatShot3 and lifeShot4. A lookup must use that exact digit; rab_boostShot1 finds no
			// case and returns empty.
			case "rab_immuneShot1" :
				result = "Shoot friendly target with 'immunity1' status, temporary preventing all lv.1 negative status for 30 seconds.";
				break;
			case "rab_boostShot2" :
				result = "Shoot friendly target with 'boost1' status, temporary increase its vitality by 10 for 30 seconds.";
				break;
			case "rab_heatShot3" :
				result = "Shoot friendly target with 'heat1' status, temporary increase its talent by 10 for 30 seconds.";
				break;
			case "rab_lifeShot4" :
				result = "Shoot friendly target with 'autoLife1' status, restoring 100 hp when target die within 30 seconds.";
				break;
			// Level n raises the four shot skills to level n + 1 and quotes a duration of 30 + 10
			// × n seconds, so level 2 reads level 3 and 50 seconds.
			case "rab_medicalEnhancement1" :
				result = "Increases level of ImmuneShot, BoostShot, HeatShot and LifeShot to level 2 and extends their duration to 40 seconds.";
				break;
			case "rab_medicalEnhancement2" :
				result = "Increases level of ImmuneShot, BoostShot, HeatShot and LifeShot to level 3 and extends their duration to 50 seconds.";
				break;
			case "rab_medicalEnhancement3" :
				result = "Increases level of ImmuneShot, BoostShot, HeatShot and LifeShot to level 4 and extends their duration to 60 seconds.";
				break;
			case "rab_rapidTrance1" :
				result = "Temporary enables Rabbit to use all her medical skills without any cast time and cool down for 12 seconds.";
				break;
			// Level 2 doubles the damage, 50 to 100. It raises the stone time and the defense loss
			// by half, 6 to 9 seconds and 40 to 60.
			case "rab_gorgonShot1" :
				result = "Shoot out a ray that deals 50 damage and turns targets into stones, rendering them motionless for 6 seconds and decrease their defense by 40.";
				break;
			case "rab_gorgonShot2" :
				result = "Shoot out a ray that deals 100 damage and turns targets into stones, rendering them motionless for 9 seconds and decrease their defense by 60.";
				break;

			//2nd
			case "rab_gilShot1" :
				// Gil shot level n quotes n gil spent, 10 × n extra damage and n + 1 ko, so level
				// 3 reads 3 gil, 30 damage and 4 ko.
				result = "Perform a money shot that uses 1 gil and deals 10 extra damage and 2 ko to a target.";
				break;
			case "rab_gilShot2" :
				result = "Perform a money shot that uses 2 gil and deals 20 extra damage and 3 ko to a target.";
				break;
			case "rab_gilShot3" :
				result = "Perform a money shot that uses 3 gil and deals 30 extra damage and 4 ko to a target.";
				break;
			case "rab_gilShot4" :
				result = "Perform a money shot that uses 4 gil and deals 40 extra damage and 5 ko to a target.";
				break;
			// All four bunnyBargain levels return the same 5% text. rab_skillBargain5 further down
			// describes raising it to 25%.
			case "rab_bunnyBargain1" :
				result = "Passively gives Rabbit a 5% discount and a 5% bonus when buying and selling items from NPC.";
				break;
			case "rab_bunnyBargain2" :
				result = "Passively gives Rabbit a 5% discount and a 5% bonus when buying and selling items from NPC.";
				break;
			case "rab_bunnyBargain3" :
				result = "Passively gives Rabbit a 5% discount and a 5% bonus when buying and selling items from NPC.";
				break;
			case "rab_bunnyBargain4" :
				result = "Passively gives Rabbit a 5% discount and a 5% bonus when buying and selling items from NPC.";
				break;
			case "rab_herbFinder1" :
				result = "Gives Rabbit the ability to gather herbs in the field with 30% success rate.";
				break;
			case "rab_herbFinder2" :
				result = "Gives Rabbit the ability to gather herbs in the field with 50% success rate.";
				break;
			// Level 1 quotes half of Rabbit's weight as damage and a 50% weight reduction. Level 2
			// quotes the full weight and 100%.
			case "rab_backpack1" :
				result = "Perform a quick bag swing that deals damage equal to 50% of Rabbit's weight. Also passively reduce the effect of carried items' weight on speed by 50%.";
				break;
			case "rab_backpack2" :
				result = "Perform a quick bag swing that deals damage equal to Rabbit's weight. Also passively reduce the effect of carried items' weight on speed by 100%.";
				break;
			// Four shot and circle shot each quote 15 damage at level 1 and 30 at level 2. Circle
			// shot repeats its hit three times, so its level 2 reads 30x3.
			case "rab_fourShot1" :
				result = "Perform quick shots in four directions, dealing 15 damage to all enemies in range.";
				break;
			case "rab_fourShot2" :
				result = "Perform quick shots in four directions, dealing 30 damage to all enemies in range.";
				break;
			case "rab_circleShot1" :
				result = "Perform a quick spinning shot, dealing 15x3 damage to all enemies in range.";
				break;
			case "rab_circleShot2" :
				result = "Perform a quick spinning shot, dealing 30x3 damage to all enemies in range.";
				break;
			// Shop capacity is 4 items per level: 4 at level 1 and 8 at level 2.
			case "rab_mall1" :
				result = "Gives Rabbit the ability to open an item shop in towns, selling up to 4 items to other players.";
				break;
			case "rab_mall2" :
				result = "Gives Rabbit the ability to open an item shop in towns, selling up to 8 items to other players.";
				break;
			// The '&' is part of the key and must appear in the lookup string exactly as written.
			// Level 2 lowers the quoted price from 150% to 100% and raises the success rate from
			// 15% to 20%.
			case "rab_truceTrading&Co1" :
				result = "Perform a negotiation to buy an item from target with 150% price and 15% success rate. (Success rate also depends on target's hp.)";
				break;
			case "rab_truceTrading&Co2" :
				result = "Perform a negotiation to buy an item from target with 100% price and 20% success rate. (Success rate also depends on target's hp.)";
				break;
			// Level 2 doubles both ends of the damage range, from 6~30 to 12~60, with four hits
			// either way.
			case "rab_shootingArray1" :
				result = "Shoot out bouncing bullets that deal 6~30x4 damage to target from many directions.";
				break;
			case "rab_shootingArray2" :
				result = "Shoot out bouncing bullets that deal 12~60x4 damage to target from many directions.";
				break;
			case "rab_customizedShotgun1" :
				result = "Passively changes Rabbit's normal attack to a 2m cone attack when she's holding a shotgun.";
				break;
			case "rab_customizedShotgun2" :
				result = "Passively changes Rabbit's normal attack to a 4m cone attack when she's holding a shotgun.";
				break;
			// The party bonus is 5% per level, so rab_specialDeal4 quotes 20%.
			case "rab_specialDeal1" :
				result = "Passively increases money and exp received from missions to all party members by 5%";
				break;
			case "rab_specialDeal2" :
				result = "Passively increases money and exp received from missions to all party members by 10%";
				break;
			case "rab_specialDeal3" :
				result = "Passively increases money and exp received from missions to all party members by 15%";
				break;
			case "rab_specialDeal4" :
				result = "Passively increases money and exp received from missions to all party members by 20%";
				break;
			// Level 2 doubles the gil cost from 250 to 500 and quotes damage equal to all of
			// Rabbit's money instead of half.
			case "rab_millionaire1" :
				result = "Use 250 gils to call out a peppon crowd, dealing damage equal to half of Rabbit's money.";
				break;
			case "rab_millionaire2" :
				result = "Use 500 gils to call out a peppon crowd, dealing damage equal to the total of Rabbit's money.";
				break;

			//5th
			case "rab_bouncingBullet5" :
				// Fifth-tier keys end in 5, and each has a single case. Several of these texts
				// describe changes to lower-tier skills such as HyperShot, Maimshot, Mix,
				// BunnyBargain and Backpack.
				result = "Enables Rabbit's normal attack to bounce with the wall. Also increases its damage based on Rabbit's level and its range by 5m.";
				break;
			case "rab_deadShot5" :
				result = "Increases the damage of aimed shot by the amount of its aiming time (max 4 sec, 300%).";
				break;
			case "rab_fromTheAbove5" :
				result = " Enables Rabbit to attack while she bounced into the air. Also adds another hit when rabbit returns to the ground.";
				break;
			case "rab_snipeMastery5" :
				result = " Change damage of HyperShot to 6 damage per 1m and makes it starts from 0m instead of 16m.";
				break;
			case "rab_superStatPlus5" :
				result = "Increases all basic stats by 10 points.";
				break;
			case "rab_kneeShot5" :
				result = "Adds 20 damage to Maimshot and gives it a 20% chance to deal 40 ko to the target.";
				break;
			case "rab_extraPotion5" :
				result = "Increases the number of potions created from 'Mix' to 5. Also adds their healing effect with Rabbit's level.";
				break;
			case "rab_miracleDrop5" :
				result = "Increases the number of potions created from 'MiracleBlend' to 5. Also gives it a chance to create a golden potion that temporary adds 150% damage.";
				break;
			case "rab_medResearch5" :
				result = " Enables Rabbit to use Alchemist Lab lv.5 in towns. Also reduces the cooldowns from all Rabbit-type items by 50%.";
				break;
			case "rab_extravagance5" :
				result = "Use 1% of total money and temporary adds it to Rabbit's attack power for 6 seconds (max 512 gil).";
				break;
			// Diamond shot quotes 1000 gil for 1000 effect damage and also adds 20 to the GilShot
			// damage quoted above.
			case "rab_diamondShot5" :
				result = "Shoot a special bullet that uses 1000 gil to do 1000 effect damage to a non-player target. Also passively add 20 damage to GilShot."; 
				break;
			case "rab_skillBargain5" :
				result = "Increases BunnyBargain's discount and bonus to 25%. Also reduces money used in Rabbit's skills by 40%.";
				break;
			case "rab_bigBag5" :
				result = "Double the range and damage of Backpack skill. Also increases the success rate of HerbFinder to 100%.";
				break;
			case "rab_tenShot5" :
				result = "Shoot out ten shots in different directions, damaging to all enemies in range. Also increases damage of FourShot and CircleShot by 10.";
				break;
			case "rab_healingField5" :
				result = "Create a healing field that restores 70 hp every 2 seconds to allies. Also increases AcidicField by 1 level.";
				break;
			// The three revised keys return the same texts as their shp_ counterparts in
			// SheepSkill_eng and differ only by prefix.
			case "rab_revisedSkill5" :
				result = "Reduces all skills' sp consumption by 50%.";
				break;
			case "rab_revisedMagic5" :
				result = "Reduces all skills' mp consumption by 20%.";
				break;
			case "rab_revisedArt5" :
				result = "Reduces all skills' cooldown by 12%.";
				break;	
			case "rab_contract5" :
				result = "Hire a different type of NPC to help in the battle. (Type is based on Rabbit's current sp.) Also gives a 50% chance that Rabbit will not loose NPC coin when used.";
				break;
			case "rab_newOrder5" :
				result = "Increase all mercenary's basic stat by 50%. Also enables Rabbit to use any NPC coin that has level lower than half of Rabbit's level for free.";
				break;			
		}
		// Returns the assigned description, or string.Empty when the key matched no case.
		return result;
	}



}
