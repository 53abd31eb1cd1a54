/*
 * Maps a Cat skill key to the English sentence shown for it, through one static lookup that needs
 * no component instance and keeps no state. Each key is "cat_", a skill name and usually a level
 * digit. Higher digits mostly repeat the same sentence with larger figures. Keys ending in 5 form
 * a single tier, and many of them describe changes to other Cat skills. A key that is not listed,
 * including null, comes back as an empty string.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CatSkill_eng : MonoBehaviour {

	/// <summary>
	/// Returns one key's sentence per call and never merges texts. A lv5 modifier is therefore not
	/// folded into the base skill's sentence: "cat_luckyCard4" still returns the 0 ~ 2.5 x lck
	/// range whether or not "cat_joker5" is involved.
	/// </summary>
	public static string getDes ( string skillname ) {
		// Starting from string.Empty rather than null lets callers display or concatenate the
		// result without a null check when no case matches.
		string sentence = string.Empty;
		// C# matches string cases by exact, case-sensitive equality, so a key must be spelled
		// exactly as listed. A null skillname matches no case and falls through to the empty
		// result.
		switch(skillname){
		//nAttack
		case "cat_nAttack1" : sentence = "Gives Cat the ability to use its normal attack's second combo."; break;
		// Each nAttack level unlocks one more combo hit, so the combo length is level + 1: level 1
		// gives the second hit and level 3 the fourth.
		case "cat_nAttack2" : sentence = "Gives Cat the ability to use its normal attack's third combo."; break;
		case "cat_nAttack3" : sentence = "Gives Cat the ability to use its normal attack's forth combo."; break;
		//chargeAttack
		case "cat_cAttack1" : sentence = "Gives Cat the ability to charge and increase the damage of its next attacks. (+10 dmg, max 2 hits)"; break;
		// The charge bonus grows by 10 damage and one hit per level. Level n gives +10n damage
		// over n + 1 hits, so level 3 gives +30 over 4 hits.
		case "cat_cAttack2" : sentence = "Gives Cat the ability to charge and increase the damage of its next attacks. (+20 dmg, max 3 hits)"; break;
		case "cat_cAttack3" : sentence = "Gives Cat the ability to charge and increase the damage of its next attacks. (+30 dmg, max 4 hits)"; break;
		//awareness
		case "cat_awareness1" : sentence = "Unleash a wave that detect all invisible traps and targets within 12m range."; break;
		// Detection range rises by 6 m between the two levels, from 12 m to 18 m.
		case "cat_awareness2" : sentence = "Unleash a wave that detect all invisible traps and targets within 18m range."; break;
		//treasureHunt
		case "cat_teasureHunt1" : sentence = "Gives 'awareness' the ability to show the treasure's location on miniMap.";break;
		//felineAgility
		case "cat_felineAgility1" : sentence = "Decreases Cat's weight by 3tg and increase its agility by 5.";break;
		// All four felineAgility levels return the same sentence, so the text states the same
		// figures at every level.
		case "cat_felineAgility2" : sentence = "Decreases Cat's weight by 3tg and increase its agility by 5.";break;
		case "cat_felineAgility3" : sentence = "Decreases Cat's weight by 3tg and increase its agility by 5.";break;
		case "cat_felineAgility4" : sentence = "Decreases Cat's weight by 3tg and increase its agility by 5.";break;
		//statPlus
		case "cat_statPlus1" : sentence = "Increases all basic stat by 2 points.";break;
		// As with felineAgility, the four statPlus levels share one sentence with a fixed +2.
		case "cat_statPlus2" : sentence = "Increases all basic stat by 2 points.";break;
		case "cat_statPlus3" : sentence = "Increases all basic stat by 2 points.";break;
		case "cat_statPlus4" : sentence = "Increases all basic stat by 2 points.";break;
		//luckyCard
		case "cat_luckyCard1" : sentence = "Throw a card at target enemy, dealing random damage based on lck (0 ~ 1.0 x lck)."; break;
		// The damage cap is (0.5 + 0.5 x level) x lck. Level 2 gives 1.5, so with lck 20 the
		// stated range is 0 to 30.
		case "cat_luckyCard2" : sentence = "Throw a card at target enemy, dealing random damage based on lck (0 ~ 1.5 x lck)."; break;
		case "cat_luckyCard3" : sentence = "Throw a card at target enemy, dealing random damage based on lck (0 ~ 2.0 x lck)."; break;
		case "cat_luckyCard4" : sentence = "Throw a card at target enemy, dealing random damage based on lck (0 ~ 2.5 x lck)."; break;
		//fateDraw
		case "cat_fateDraw1" : sentence = "Perform a move that gives Cat and nearby allies 'fortune1' status, increasing luck by 10. (15 sec)"; break;
		// The status name and the luck bonus both follow the level: level n grants 'fortune' + n
		// and +10n luck. The duration stays at 15 sec for every level.
		case "cat_fateDraw2" : sentence = "Perform a move that gives Cat and nearby allies 'fortune2' status, increasing luck by 20. (15 sec)"; break;
		case "cat_fateDraw3" : sentence = "Perform a move that gives Cat and nearby allies 'fortune3' status, increasing luck by 30. (15 sec)"; break;
		case "cat_fateDraw4" : sentence = "Perform a move that gives Cat and nearby allies 'fortune4' status, increasing luck by 40. (15 sec)"; break;
		//powerShuffle
		case "cat_powerShuffle1" : sentence = "Instantly increases and decreases Cat's 2 stat at random by 20% (30 sec)."; break;
		// The shuffle percentage is 20 x level, giving 20% at level 1 and 40% at level 2.
		case "cat_powerShuffle2" : sentence = "Instantly increases and decreases Cat's 2 stat at random by 40% (30 sec)."; break;
		//gamble
		case "cat_lifeGamble1" : sentence = "Instantly doubles Cat's hp or reduces it by half (50% success)."; break;
		// These two keys describe different effects: hp for lifeGamble, and mp with sp for
		// skillGamble. Their digits are therefore not two levels of one skill. evenOdds5 refers to
		// both of them by name.
		case "cat_skillGamble2" : sentence = "Instantly doubles Cat's mp and sp or reduces them by half (50% success)."; break;
		//luckyDice
		case "cat_luckyDice1" : sentence = "Perform a move that deals random damage to nearby enemies (0 ~ 1.0 x lck)."; break;
		case "cat_luckyDice2" : sentence = "Perform a move that deals random damage to nearby enemies (0 ~ 2.0 x lck)."; break;
		//doubleDown
		case "cat_doubleDown1" : sentence = "Repetitively deals damage to random enemies and allies within 18m area (10 dmg, 5 ko, 5hit)."; break;
		// Level 2 raises every doubleDown figure: damage goes from 10 to 15, ko from 5 to 8 and
		// hits from 5 to 8.
		case "cat_doubleDown2" : sentence = "Repetitively deals damage to random enemies and allies within 18m area (15 dmg, 8 ko, 8hit)."; break;
		//powerLastDigit
		case "cat_powerOne1" : sentence = "Passively increases Cat's damage by 10% when last digit of its hp is equal to 1.";break;
		// Each key names the hp digit it watches, and the bonus is that digit x 10%. For example,
		// hp 127 ends in 7, which matches powerSeven4's 70%. The key's trailing number is the
		// tier, not the watched digit.
		case "cat_powerTwo2" : sentence = "Passively increases Cat's damage by 20% when last digit of its hp is equal to 2.";break;
		case "cat_powerThree3" : sentence = "Passively increases Cat's damage by 30% when last digit of its hp is equal to 3.";break;
		case "cat_powerSeven4": sentence = "Passively increases Cat's damage by 70% when last digit of its hp is equal to 7.";break;
			//counterFeit
		case "cat_twoPair1":sentence = "Copy and gives Cat and the target all of their lv2 buff and debuff status.";break;
		// twoPair's level picks which status level is copied: lv2 at level 1 and lv4 at level 2.
		case "cat_twoPair2":sentence = "Copy and gives Cat and the target all of their lv4 buff and debuff status.";break;
		//copycat
		case "cat_copycat1" : sentence = "Instantly deals damage equal to 75% of the last damage that its has received.";break;
		// Copied damage is 75%, then 100%, of the last damage taken. After a 40 damage hit, level
		// 1 would deal 30.
		case "cat_copycat2" : sentence = "Instantly deals damage equal to 100% of the last damage that its has received.";break;
		//damageRoulette
		case "cat_damageRoulette1" : sentence = "Temporary gives Cat a 20% change to redirect its taken damage to other target (12 sec).";break;
		case "cat_damageRoulette2" : sentence = "Temporary gives Cat a 30% change to redirect its taken damage to other target (12 sec).";break;
		//nineLives
		case "cat_nineLives1" : sentence = "Passively gives Cat a 6% change to revive when it dies.";break;
		case "cat_nineLives2" : sentence = "Passively gives Cat a 12% change to revive when it dies.";break;
		// Each grandCasino hit ranges from 111 to 777. The figure after x rises from 3 at level 1
		// to 5 at level 2.
		case "cat_grandCasinoArcade1" : sentence = "Summon a grand casino that randomly deals 111~777x3 damage to all nearby enemies.";break;
		case "cat_grandCasinoArcade2" : sentence = "Summon a grand casino that randomly deals 111~777x5 damage to all nearby enemies.";break;
			//flyingDagger
		case "cat_flyingDagger1": sentence = "Throw a flying knife at target enemy, dealing extra 6 damage."; break;
		// Extra dagger damage is 6 x level: 6, 12, 18 and 24. threeKnives5 adds 6 more to each of
		// three daggers.
		case "cat_flyingDagger2": sentence = "Throw a flying knife at target enemy, dealing extra 12 damage."; break;
		case "cat_flyingDagger3": sentence = "Throw a flying knife at target enemy, dealing extra 18 damage."; break;
		case "cat_flyingDagger4": sentence = "Throw a flying knife at target enemy, dealing extra 24 damage."; break;
			//slashingRush
		case "cat_forwardLunge1":sentence = "Thrust the knife forward and deals 4x5 damage to the enemies in front.";break;
		// Damage here is written as per hit x hits. forwardLunge level 1 totals 4 x 5 = 20, and
		// level 2 totals 8 x 5 = 40.
		case "cat_forwardLunge2":sentence = "Thrust the knife forward and deals 8x5 damage to the enemies in front.";break;
		case "cat_reverseThrust1":sentence = "Thrust the knife backward, dealing 15x2 damage and 10 ko.";break;
		// reverseThrust totals 15 x 2 = 30 at level 1 and 25 x 2 = 50 at level 2, and its ko
		// doubles from 10 to 20.
		case "cat_reverseThrust2":sentence = "Thrust the knife backward, dealing 25x2 damage and 20 ko.";break;
		// backflip's level sets which lock level it removes: lv2 at level 1, then lv4 at level 2.
		// finishingBlow5 extends this to lv5.
		case "cat_backflip1":sentence = "Perform a backflip, evading all physical damage. Removes all lv2 lock status.";break;
		case "cat_backflip2":sentence = "Perform a backflip, evading all physical damage. Removes all lv4 lock status.";break;
		case "cat_heartRipper1":sentence = "Instanly jump over a knocked down enemy and deal 20x2 damage.";break;
		case "cat_heartRipper2":sentence = "Instanly jump over a knocked down enemy and deal 30x2 damage.";break;
			//sneakAttack
		case "cat_hiddenBlade1":sentence = "Add 10 damage to normal attack when the enemy is striked from behind.";break;
		// hiddenBlade adds 10 x level damage to strikes from behind. jaggedKnife5 adds 10 more and
		// widens the activation angle by 30 degrees.
		case "cat_hiddenBlade2":sentence = "Add 20 damage to normal attack when the enemy is striked from behind.";break;
		case "cat_hiddenBlade3":sentence = "Add 30 damage to normal attack when the enemy is striked from behind.";break;
		case "cat_hiddenBlade4":sentence = "Add 40 damage to normal attack when the enemy is striked from behind.";break;
		case "cat_disarm1":sentence = "Throw a dagger at target enemy, temporary disabling its normal attack and reducing 10 mp and 10 sp.";break;
		case "cat_disarm2":sentence = "Throw a dagger at target enemy, temporary disabling its normal attack and reducing 20 mp and 20 sp.";break;
		// The bleed status name carries the level, and the damage rate doubles from 5 to 10 dps.
		case "cat_bleed1":sentence = "Throw a dagger that inflicts a 'bleed1' status that reduces target's hp, mp and sp when it moves (5dps).";break;
		case "cat_bleed2":sentence = "Throw a dagger that inflicts a 'bleed2' status that reduces target's hp, mp and sp when it moves (10dps).";break;
			//moonStorm
		case "cat_moonBlade1":sentence = "Quickly perform a moon slash, damaging all enemies within range (25x2 dmg).";break;
		case "cat_moonBlade2":sentence = "Quickly perform a moon slash, damaging all enemies within range (45x2 dmg).";break;
		// moonStorm totals 10 x 8 = 80 at level 1 and 15 x 8 = 120 at level 2. moonBlade totals 50
		// and 90.
		case "cat_moonStorm1":sentence = "Unleash powerful slashing waves forward, dealing continuous damage (10x8 dmg).";break;
		case "cat_moonStorm2":sentence = "Unleash powerful slashing waves forward, dealing continuous damage (15x8 dmg).";break;
		//evasion
		case "cat_evasion1":sentence = "Passively gives Cat a 4% chance to evade attacks, and increases it to 8% when Cat is running.";break;
		// Evasion is 4 x level percent, and running doubles it. Level 3 gives 12%, or 24% while
		// running.
		case "cat_evasion2":sentence = "Passively gives Cat a 8% chance to evade attacks, and increases it to 16% when Cat is running.";break;
		case "cat_evasion3":sentence = "Passively gives Cat a 12% chance to evade attacks, and increases it to 24% when Cat is running.";break;
		case "cat_vendetta1":sentence = "Passively return 10 sp to Cat every time it successfully evades an attack.";break;
		case "cat_deltaStrike1":sentence = "Cut out a triangle dimention, trapping and dealing damage to targets inside (135 dmg).";break;
		case "cat_deltaStrike2":sentence = "Cut out a triangle dimention, trapping and dealing damage to targets inside (180 dmg).";break;
		//lv5
		case "cat_noChance5" : sentence = "Gives Cat's normal attack the ability to always deals maximum luck damage.";break;
		// From here every key ends in 5 and has no lower level. Most of these texts alter other
		// skills; doubleFocus5, for example, raises concentration's level by 2.
		case "cat_doubleFocus5" : sentence = "Increases concentration's level by 2 and double its charging speed.";break;
		case "cat_insight5" : sentence = "Gives 'insight' status to Cat when it uses awareness, protecting it from all trap damage.";break;
		case "cat_swiftPace5" : sentence = "Perform a flip that warps Cat behind any target.";break;
		case "cat_superStatPlus5" : sentence = "Increases all basic stats by 10 points.";break;
		// joker5 sets luckyCard's multiplier range to 1.0~3.0, so both its floor and its cap are
		// above level 4's 0 ~ 2.5.
		case "cat_joker5" : sentence = "Increases LuckyCard's damge to 1.0~3.0 and gives it a 5% chance to inflict 'doom1' status.";break;
		case "cat_ladyLuck5" : sentence = "Increses the effect of FateDraw for by 1 level and doubles its duration.";break;
		case "cat_evenOdds5" : sentence = "Prevents loss from lifeGamble and skillGamble once every 90 sec. Increases level of powerShuffle by 1.";break;
		case "cat_rollTheDice5" : sentence = "Increases the damage of LuckyDices to 1.0~3.0. Doubles the size of DoubleDown and its ko damage.";break;
		case "cat_superSeven5" : sentence = "Passively enables PowerSeven to activate when there's a number 7 in Cat's hp.";break;
		case "cat_threeKnives5" : sentence = "Makes Cat throw 3 FlyingDaggers at once and adds 6 damage to them.";break;
		case "cat_backstab5" : sentence = "Double the damage of forwardLunge and reverseThrust when they are striked from behind.";break;
		case "cat_finishingBlow5" : sentence = "Perform a finishing blow on knocked down enemy. Enables Backflip to remove lv5 lock.";break;
		case "cat_jaggedKnife5" : sentence = "Increases HiddenBlade's damage by 10 and gives it a 30 degree wider activation angle.";break;
		case "cat_openWound5" : sentence = "Adds 3 sec to 'disarm' and 'bleed' status and deals special damage when Cat uses normal attack on them.";break;
		// The three revised keys cut different costs by different amounts: sp by 50%, mp by 20%
		// and cooldown by 12%.
		case "cat_revisedSkill5" : sentence = "Reduces all skills' sp consumption by 50%.";break;
		case "cat_revisedMagic5" : sentence = "Reduces all skills' mp consumption by 20%.";break;
		case "cat_revisedArt5" : sentence = "Reduces all skills' cooldown by 12%.";break;
		case "cat_pillagePlunge5" : sentence = "Perform a move that temporary removes player's armor or permanently reduces non-player's defense by 10.";break;
		case "cat_supportFire5" : sentence = "Summon a barrage of cannons that repetitively deal damage to the area in front.";break;
		}
		return sentence;
	}
}
