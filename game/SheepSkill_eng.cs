/*
 * Turns a Sheep skill key into its English description through one static lookup, getDes. A single
 * switch compares the key with string literals. Each matching case stores its text in result and
 * breaks, and the method returns result. Every key starts with shp_ and ends in a digit; for
 * skills with several levels, that digit is the level whose figures the text quotes. Keys with no
 * case, null included, come back as string.Empty.
 */
using UnityEngine;

//SheepSkill deschription List English

public class SheepSkill_eng : MonoBehaviour {
	/// <summary>
	/// Static and stateless, so it can be called on the class without any component instance.
	/// Matching is exact and case-sensitive, as with any C# string switch, so only keys spelled
	/// exactly like the labels below return text.
	/// </summary>
	public static string getDes(string skillname){
		// string.Empty is the result for any key the switch does not match; each case overwrites
		// it with a non-null literal.
		string result = string.Empty;
		// There is one case label per skill level. Duplicate labels cannot compile, and with no
		// default branch an unknown key leaves result untouched.
		switch (skillname){
			//0th
			case "shp_nAttack1" :
				// Normal attack has two levels, unlocking the second and then the third combo.
				// Charged attack quotes 100 × n damage, so shp_cAttack4 reads 400.
				result = "Gives Sheep the ability to use second combo of her normal attack.";
				break;
			case "shp_nAttack2" :
				result = "Gives Sheep the ability to use third combo of her normal attack.";
				break;
			case "shp_cAttack1" :
				result = "Gives Sheep the ability to charge a magical ball, dealing up to 100 damage.";
				break;
			case "shp_cAttack2" :
				result = "Gives Sheep the ability to charge a magical ball, dealing up to 200 damage.";
				break;
			case "shp_cAttack3" :
				result = "Gives Sheep the ability to charge a magical ball, dealing up to 300 damage.";
				break;
			case "shp_cAttack4" :
				result = "Gives Sheep the ability to charge a magical ball, dealing up to 400 damage.";
				break;
			// Hate reduction steps by 15% per level: 15, 30, 45 and 60%.
			case "shp_harmonicDiffuse1" :
				result = "Passively decreases all hate generated from Sheep by 15%.";
				break;
			case "shp_harmonicDiffuse2" :
				result = "Passively decreases all hate generated from Sheep by 30%.";
				
				break;
			case "shp_harmonicDiffuse3" :
				result = "Passively decreases all hate generated from Sheep by 45%.";
				break;
			case "shp_harmonicDiffuse4" :
				result = "Passively decreases all hate generated from Sheep by 60%.";
				break;
			// Free cast chance is 6% per level across two levels, so level 2 reads 12%.
			case "shp_freeCast1" :
				result = "Gives Sheep a 6% chance to cast any spell without spending any mp.";
				break;
			case "shp_freeCast2" :
				result = "Gives Sheep a 12% chance to cast any spell without spending any mp.";
				break;

			// All four statPlus levels return the same 2-point text.
			case "shp_statPlus1" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "shp_statPlus2" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "shp_statPlus3" :
				result = "Increases all basic stats by 2 points.";
				break;
			case "shp_statPlus4" :
				result = "Increases all basic stats by 2 points.";
				break;
				//1st
			case "shp_heal1" :
				// Heal quotes 25 hp plus 15 for each level above 1, so level 4 gives 25 + 45 = 70.
				result = "Cast a healing spell that restores 25 hp to a target.";
				break;
			case "shp_heal2" :
				result = "Cast a healing spell that restores 40 hp to a target.";
				break;
			case "shp_heal3" :
				result = "Cast a healing spell that restores 55 hp to a target.";
				break;
			case "shp_heal4" :
				result = "Cast a healing spell that restores 70 hp to a target.";
				break;
			// Bless quotes 8 points plus 4 for each level above 1, for 30 seconds at every level.
			// The status name in the text carries the key's digit, so shp_bless3 names 'bless3'
			// and 16 points.
			case "shp_bless1" :
				result = "Cast 'bless1' on a target, temporary increasing all its basic stats by 8 points for 30 seconds.";
				break;
			case "shp_bless2" :
				result = "Cast 'bless2' on a target, temporary increasing all its basic stats by 12 points for 30 seconds.";
				break;
			case "shp_bless3" :
				result = "Cast 'bless3' on a target, temporary increasing all its basic stats by 16 points for 30 seconds.";
				break;
			case "shp_bless4" :
				result = "Cast 'bless4' on a target, temporary increasing all its basic stats by 20 points for 30 seconds.";
				break;
			// Quick heal quotes 10 hp per level. allHeal below quotes 25 and 40, the same amounts
			// as heal levels 1 and 2.
			case "shp_quickHeal1" :
				result = "Instantly emit a healing wave that restores 10 hp to all allies within range.";
				break;
			case "shp_quickHeal2" :
				result = "Instantly emit a healing wave that restores 20 hp to all allies within range.";
				break;
			case "shp_allHeal1" :
				result = "Cast a healing spell that restores 25 hp to all players in the same team.";
				break;
			case "shp_allHeal2" :
				result = "Cast a healing spell that restores 40 hp to all players in the same team";
				break;
			// Pacify quotes 20% and then 35%; sleep below quotes 6 and then 9 seconds.
			case "shp_pacify1" :
				result = "Cast a spell that decreases enemy's hate toward target by 20%.";
				break;
			case "shp_pacify2" :
				result = "Cast a spell that decreases enemy's hate toward target by 35%.";
				break;
			case "shp_sleep1" :
				result = "Cast 'sleep1' on a target, rendering it inactive for 6 seconds.";
				break;
			case "shp_sleep2" :
				result = "Cast 'sleep2' on a target, rendering it inactive for 9 seconds.";
				break;
			// Clear level n removes lv.(2 × n) status, so level 2 reads lv.4. Cleanse and
			// allCleanse exist at level 1 only.
			case "shp_clear1" :
				result = "Cast a spell that removes all lv.2 physical and magical status from a taget.";
				break;
			case "shp_clear2" :
				result = "Cast a spell that removes all lv.4 physical and magical status from a taget.";
				break;
			case "shp_cleanse1" :
				result = "Cast a spell that removes all lv.4 negative status from a taget.";
				break;
			case "shp_allCleanse1" :
				result = "Cast a spell that removes all lv.4 negative status from all players in the same team.";
				break;
			// Over heal and revive each have two levels, quoting 50 and then 80.
			case "shp_overHeal1" :
				result = "Cast spell that deals 50 penetrating damage to a target with full hp.";
				break;
			case "shp_overHeal2" :
				result = "Cast spell that deals 80 penetrating damage to a target with full hp.";
				break;
			case "shp_revive1" :
				result = "Cast spell that revives and restores 50 hp to a dead player.";
				break;
			case "shp_revive2" :
				result = "Cast spell that revives and restores 80 hp to a dead player.";
				break;
			// Benediction adds 15% healing and 20% charge speed per level, so level 3 reads 45%
			// and 60%.
			case "shp_benediction1" :
				result = "Increases the results of all healing spells by 15%. Also speeds up Sheep's charge attack by 20%";
				break;		
			case "shp_benediction2" :
				result = "Increases the results of all healing spells by 30%. Also speeds up Sheep's charge attack by 40%";
				break;
			case "shp_benediction3" :
				result = "Increases the results of all healing spells by 45%. Also speeds up Sheep's charge attack by 60%";
				break;
			case "shp_revert1" :
				result = "Cast spell that completely restores all hp and mp to a target.";
				break;
			//2nd
			case "shp_holyLight1" :
				// Holy light has two levels, quoting 24 and then 36 damage per second.
				result = "Channel a light spells that deals 24 damage every second in wide range around Sheep.";
				break;
			case "shp_holyLight2" :
				result = "Channel a light spells that deals 36 damage every second in wide range around Sheep.";
				break;
			// Light bind quotes 6 × n damage each second for a fixed 3 seconds, so level 4 reads
			// 24 per second, or 72 across the bind.
			case "shp_lightBind1" :
				result = "Cast a spell that temporary binds a target and deals 6 damage every second for 3 seconds.";
				break;
			case "shp_lightBind2" :
				result = "Cast a spell that temporary binds a target and deals 12 damage every second for 3 seconds.";
				break;
			case "shp_lightBind3" :
				result = "Cast a spell that temporary binds a target and deals 18 damage every second for 3 seconds.";
				break;
			case "shp_lightBind4" :
				result = "Cast a spell that temporary binds a target and deals 24 damage every second for 3 seconds.";
				break;
			// Illuminate level n quotes 4 × n hp, n mp and n sp over 15 seconds, so level 4 reads
			// 16, 4 and 4.
			case "shp_illuminate1" :
				result = "Cast 'illuminate1' on a target, gradually restoring 4 hp, 1 mp and 1 sp for 15 seconds.";
				break;
			case "shp_illuminate2" :
				result = "Cast 'illuminate2' on a target, gradually restoring 8 hp, 2 mp and 2 sp for 15 seconds.";
				break;
			case "shp_illuminate3" :
				result = "Cast 'illuminate3' on a target, gradually restoring 12 hp, 3 mp and 3 sp for 15 seconds.";
				break;
			case "shp_illuminate4" :
				result = "Cast 'illuminate3' on a target, gradually restoring 16 hp, 4 mp and 4 sp for 15 seconds.";
				break;
			// Feather level n quotes 5 × n tg less weight and 0.25 × n ts more speed. Each
			// allFeather key quotes the feather status of its own level, applied within 12 m.
			case "shp_feather1" :
				result = "Cast 'feather1' on a target, decreasing its weight by 5 tg and increasing its speed by 0.25 ts.";
				break;
			case "shp_feather2" :
				result = "Cast 'feather2' on a target, decreasing its weight by 10 tg and increasing its speed by 0.5 ts.";
				break;
			case "shp_allFeather1" :
				result = "Cast 'feather1' on all friendly players within 12m range around Sheep.";
				break;
			case "shp_allFeather2" :
				result = "Cast 'feather2' on all friendly players within 12m range around Sheep.";
				break;
			// Sword quotes a single hit of 30 and then 50. Spear quotes three hits of 25 and then
			// 40, so spear level 2 reads 40x3.
			case "shp_divinitySword1" :
				result = "Cast a spell that summons out a magical sword, dealing 30 damage to a target.";
				break;
			case "shp_divinitySword2" :
				result = "Cast a spell that summons out a magical sword, dealing 50 damage to a target.";
				break;
			case "shp_divinitySpear1" :
				result = "Cast a spell that summons out a magical spear, dealing 25x3 damage to a target.";
				break;
			case "shp_divinitySpear2" :
				result = "Cast a spell that summons out a magical spear, dealing 40x3 damage to a target.";
				break;
			// Each seal key exists under one digit only: sealOfAttack1, sealOfDefense2,
			// sealOfEarth1 and sealOfHeaven2. A lookup of shp_sealOfDefense1, for example, finds
			// no case and returns empty.
			case "shp_sealOfAttack1" :
				result = "Place an attack seal on the ground. When three are placed, increases attack power of all nearby aliies by 10%.";
				break;
			case "shp_sealOfDefense2" :
				result = "Place a defense seal on the ground. When three are placed, increases defense power of all nearby aliies by 10%.";
				break;
			case "shp_sealOfEarth1" :
				result = "When one attack and two defense seals are placed, increases all nearby aliies' attack powe by 5% and their defense by 15%.";
				break;
			case "shp_sealOfHeaven2" :
				result = "When two attack and one defense seals are placed, increases all nearby aliies' attack powe by 15% and their defense by 5%.";
				break;
			// Repel and reverse each quote 50 and then 100 damage, for a fixed 6 seconds.
			case "shp_repel1" :
				result = "Cast a barrier spell that prevents up to 50 damage to target for 6 seconds.";
				break;
			case "shp_repel2" :
				result = "Cast a barrier spell that prevents up to 100 damage to target for 6 seconds.";
				break;
			case "shp_reverse1" :
				result = "Cast a barrier spell that converts up to 50 damage into a hp healing effect for 6 seconds.";
				break;
			case "shp_reverse2" :
				result = "Cast a barrier spell that converts up to 100 damage into a hp healing effect for 6 seconds.";
				break;
			// Karma returns 6% of received damage per level, so level 4 reads 24%.
			case "shp_karma1" :
				result = "Passively returns 6% of Sheep's recieving damage to the attacker.";
				break;
			case "shp_karma2" :
				result = "Passively returns 12% of Sheep's recieving damage to the attacker.";
				break;
			case "shp_karma3" :
				result = "Passively returns 18% of Sheep's recieving damage to the attacker.";
				break;
			case "shp_karma4" :
				result = "Passively returns 24% of Sheep's recieving damage to the attacker.";
				break;
			//3rd
			case "shp_soulOfArms1" :
				// The third tier holds only soulOfArms. Its level 2 quotes 60~100 per hit against
				// 30~60 at level 1, with seven hits at both levels.
				result = "Cast a divine spell that deals 30~60x7 damage to a target.";
				break;
			case "shp_soulOfArms2" :
				result = "Cast a divine spell that deals 60~100x7 damage to a target.";
				break;

			//5th
			case "shp_homingLight5" :
				// Fifth-tier keys end in 5, with one case apiece. Many of these texts describe
				// changes to lower-tier skills such as FreeCast, QuickHeal, Clear, Cleanse,
				// lightBind and illuminate.
				result = "Restores 5% of Sheep's level to her mp everytime her normal attack hits a target.";
				break;
			case "shp_whiteBurst5" :
				result = "Increases the limit of Sheep's charge attack to 500. Also makes it deal 40% area damage to those around it.";
				break;
			case "shp_purifyingTear5" :
				result = "Instantly removes all Sheep's hate from targets within 40m.";
				break;
			case "shp_returnCast5" :
				result = "Makes FreeCast return 25% of the spell cost to Sheep when it comes into effect. Also enable it to be used with C skills.";
				break;
			case "shp_superStatPlus5" :
				result = "Increases all basic stats by 10 points.";
				break;
			case "shp_radiantHeal5" :
				result = "Enables heal skill to restore 40% of its healling effect to allies within 8m range around its primary target.";
				break;
			case "shp_gospel5" :
				result = "Increases level of all bless skills by 1 and decreases their cooldown by 70%.";
				break;
			case "shp_koHeal5" :
				result = "Increases range of QuickHeal by 2m. Also makes QuickHeal and AllHeal able to remove some ko damage from targets.";
				break;
			case "shp_lullaby5" :
				result = "Channel a sleeping spell that put all friendly and hostile targets within 12m to sleep.";
				break;
			case "shp_purify5" :
				result = "Increases Clear and Cleanse's level by 1 and prolongs their effects to 6 seconds.";
				break;
			case "shp_intenseBind5" :
				result = "Increases lightBind's level by 1 and adds 1 extra seconds to its duration.";
				break;
			case "shp_floatingWing5" :
				result = "Changes 'feather' to 'wing' status, preventing all lv.5 negative movement status.";
				break;
			case "shp_blindingLight5" :
				result = "Increases the effect of all illuminate spells by 2 level.";
				break;
			case "shp_divinityAxe5" :
				result = "Cast a spell that summons out a magical axe, dealing 45x5 damage in its area.";
				break;
			case "shp_edenSanctuary5" :
				result = "Temporary call out a sanctuary that reduce all damage in the area by 50%. Required 3 seals in placed.";
				break;
			// The three revised keys return the same texts as the rab_ versions in
			// RabbitSkill_eng.
			case "shp_revisedSkill5" :
				result = "Reduces all skills' sp consumption by 50%.";
				break;
			case "shp_revisedMagic5" :
				result = "Reduces all skills' mp consumption by 20%.";
				break;
			case "shp_revisedArt5" :
				result = "Reduces all skills' cooldown by 12%.";
				break;			
			case "shp_bookBash5" :
				result = "Perform a book bashing attack that has no cooldown.";
				break;
			case "shp_worldEncarta5" :
				result = "Summon out a ring of books that lasts 12 seconds, adding defense and dealing damage based on Sheep's attack.";
				break;
				
		}
		// Returns the matched description, or string.Empty when no case matched.
		return result;
	}



}
