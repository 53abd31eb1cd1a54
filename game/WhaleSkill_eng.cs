/*
 * Returns the English description text for one level of one of Whale's skills. The text is looked
 * up by a key made of the whl_ prefix, a skill name and usually a level digit. The class's only
 * member is a static method, so callers need no instance even though the class derives from
 * MonoBehaviour. One switch assigns a constant string per case. A key that matches no case, null
 * included, leaves the empty starting value, and that value is returned. No state is read or
 * written, so calls can happen in any order.
 */
using UnityEngine;

[System.Serializable]
public class WhaleSkill_eng:MonoBehaviour{
	/// <summary>
	/// The result depends only on the exact, case-sensitive key. A different capitalisation such as
	/// whl_Sweep1, or a key with trailing spaces, falls through to the empty string.
	/// </summary>
	public static string getDes(string skillname){
		// An empty result marks a miss, because every case assigns a non-empty literal.
		string s = string.Empty;
		// Case labels must be distinct compile-time constants, so a duplicated key will not
		// compile, and each key maps to exactly one text.
		switch(skillname){
		// The level digit is one less than the combo it unlocks: nAttack1 gives the second combo
		// and nAttack2 the third.
		case("whl_nAttack1"):s="Enables Whale to use his normal attack's second combo.";break;
		case("whl_nAttack2"):s="Enables Whale to use his normal attack's third combo.";break;
		// The stated block cap is 10 plus 10 times the level: level 1 states 20 and level 3 states
		// 40.
		case("whl_cAttack1"):s="Enables Whale to charge and raise his shield, reducing up to 20 damage.";break;
		case("whl_cAttack2"):s="Enables Whale to charge and raise his shield, reducing up to 30 damage.";break;
		case("whl_cAttack3"):s="Enables Whale to charge and raise his shield, reducing up to 40 damage.";break;
		case("whl_shieldBash1"):s="Enables Whale to bash his shield after charging for more then 3 seconds, dealing damage based on his defense.";break;

		// The stated bonus is 50 percent per level, so level 2 doubles the food and drink effect
		// at 100 percent.
		case("whl_culinaryTongue1"):s="Increases the resulting effect and duration from food and drink by 50%.";break;
		case("whl_culinaryTongue2"):s="Increases the resulting effect and duration from food and drink by 100%.";break;
		// Level n states 15n vitality and 2n weight. Level 3 gives 45 and 6, and level 4 gives 60
		// and 8.
		case("whl_superSize1"):s="Makes Whale bigger in size. Also adds 15 vitality and increases his weight by 2.";break;
		case("whl_superSize2"):s="Makes Whale bigger in size. Also adds 30 vitality and increases his weight by 4.";break;
		case("whl_superSize3"):s="Makes Whale bigger in size. Also adds 45 vitality and increases his weight by 6.";break;
		case("whl_superSize4"):s="Makes Whale bigger in size. Also adds 60 vitality and increases his weight by 8.";break;
		// All four statPlus levels return identical text stating 2 points, so only the key's digit
		// tells the levels apart.
		case("whl_statPlus1"):s="Increases all basic stats by 2 points.";break;
		case("whl_statPlus2"):s="Increases all basic stats by 2 points.";break;
		case("whl_statPlus3"):s="Increases all basic stats by 2 points.";break;
		case("whl_statPlus4"):s="Increases all basic stats by 2 points.";break;

		// The x2 form is a per-hit figure times a hit count. Level 1 states 10 twice, 20 in total,
		// and level 2 states 15 twice, 30 in total.
		case("whl_sweep1"):s="Perform a spinning attack that deals extra 10x2 damage to enemies in range.";break;
		case("whl_sweep2"):s="Perform a spinning attack that deals extra 15x2 damage to enemies in range";break;
		// The stated extra damage is 10 per level: 10 at level 1 and 20 at level 2.
		case("whl_javelin1"):s="Throw Whale's spear forward, dealing extra 10 damage in a straight line.";break;
		case("whl_javelin2"):s="Throw Whale's spear forward, dealing extra 20 damage in a straight line.";break;
		// Charisma rises by 10 per level and hate by 50 plus 50 percent per level. Level 1 gives
		// 10 and 100%, and level 4 gives 40 and 250%. The quoted status name carries the same
		// digit as the key.
		case("whl_honor1"):s="Gives 'honor1' to all allies within range, temporary adding 10 points to charisma. Also generates 100% hate to enemies based on his charisma.";break;
		case("whl_honor2"):s="Gives 'honor2' to all allies within range, temporary adding 20 points to charisma. Also generates 150% hate to enemies based on his charisma.";break;
		case("whl_honor3"):s="Gives 'honor3' to all allies within range, temporary adding 30 points to charisma. Also generates 200% hate to enemies based on his charisma.";break;
		case("whl_honor4"):s="Gives 'honor4' to all allies within range, temporary adding 40 points to charisma. Also generates 250% hate to enemies based on his charisma.";break;

		
		// Level n states 10n extra damage and 10n ko, on top of the defense power.
		case("whl_shieldRush1"):s="Perform an attack with shield, dealing extra 10 damage plus Whale's defense power and 10 ko.";break;
		case("whl_shieldRush2"):s="Perform an attack with shield, dealing extra 20 damage plus Whale's defense power and 20 ko.";break;
		// Compared with shieldRush, the stated ko is halved: 5 at level 1 and 10 at level 2.
		case("whl_flyingShield1"):s="Throw Whale's shield in a circle, dealing extra 10 damage plus his defense power and 5 ko.";break;
		case("whl_flyingShield2"):s="Throw Whale's shield in a circle, dealing extra 20 damage plus his defense power and 10 ko.";break;
		// The stated pull speed is 9 m/s per level, so level 2 doubles it to 18.
		case("whl_swallow1"):s="Perform a sucking move that pulls a target toward Whale (9m/s).";break;
		case("whl_swallow2"):s="Perform a sucking move that pulls a target toward Whale (18m/s).";break;
		case("whl_gobbleUp1"):s="Enable swallow to capture a smaller target in Whale's mouth and remove all of its status. Activate this to release it with some damage.";break;
		
		// The totals are per-hit damage times hits: level 1 is 10x6, or 60, and level 2 is 15x10,
		// or 150.
		case("whl_peninsulaImpale1"):s="Repeatedly stike the spear forward, dealing extra 10x6 damage to targets in front.";break;
		case("whl_peninsulaImpale2"):s="Repeatedly stike the spear forward, dealing extra 15x10 damage to targets in front.";break;
		// Level 1 states 10x5, or 50, and level 2 states 15x7, or 105. The redirect clause is the
		// same at both levels.
		case("whl_peninsulaRound1"):s="Repeatedly spin the spear, dealing 10x5 damage and and redirecting any taken damage to the closest enemy.";break;
		case("whl_peninsulaRound2"):s="Repeatedly spin the spear, dealing 15x7 damage and and redirecting any taken damage to the closest enemy.";break;
		// The stated penetration chance is 10 percent times the level, from 10% up to 40%.
		case("whl_wallPuncture1"):s="Gives normal attack, PeninsulaImpale, and Javelin a 10% chance to penetrate enemy's defense.";break;
		case("whl_wallPuncture2"):s="Gives normal attack, PeninsulaImpale, and Javelin a 20% chance to penetrate enemy's defense.";break;
		case("whl_wallPuncture3"):s="Gives normal attack, PeninsulaImpale, and Javelin a 30% chance to penetrate enemy's defense.";break;
		case("whl_wallPuncture4"):s="Gives normal attack, PeninsulaImpale, and Javelin a 40% chance to penetrate enemy's defense.";break;
		
		// Block chance is 6 plus 6 percent per level, and sp per block is 2 per level. Level 2
		// states 18% and 4 sp.
		case("whl_autoShield1"):s="Gives Whale a 12% chance to passively block any attack with his shield. Also gives 2 sp everytime he defends an attack with his shield.";break;
		case("whl_autoShield2"):s="Gives Whale a 18% chance to passively block any attack with his shield. Also gives 4 sp everytime he defends an attack with his shield.";break;
		case("whl_autoShield3"):s="Gives Whale a 24% chance to passively block any attack with his shield. Also gives 6 sp everytime he defends an attack with his shield.";break;
		// At 15 per dead ally, the stated cap of 60 is reached with four dead allies.
		case("whl_lastHope1"):s="Passively increases Whale's attack and defense power by 15 per one dead allies in range (60 max).";break;
		
		// The combined figures rise from 4 knights at 10 damage each to 6 knights at 20 damage
		// each.
		case("whl_12thKingdomKnight1"):s="Call out 4 knights to help Whale fight in battle for 60 seconds. Each knight deals 10 damage per attack.";break;
		case("whl_12thKingdomKnight2"):s="Call out 6 knights to help Whale fight in battle for 60 seconds. Each knight deals 20 damage per attack.";break;
		case("whl_knightOfTheDeep1"):s="Enables summoned knights to perform a special attack when Whale is charging. Also reduces cooldown of Jevalin and FlyingShield by 18 sec.";break;
		
		// Bubble hp is 20 plus 10 per level, 30 up to 60. Only the hp figure changes between the
		// four levels, because the explosion damage is stated as equal to it.
		case("whl_bubbleShield1"):s="Cast a bubble spell with 30 hp that reduces damage by 50% and explodes after 12 seconds, dealing damage equal to its hp.";break;
		case("whl_bubbleShield2"):s="Cast a bubble spell with 40 hp that reduces damage by 50% and explodes after 12 seconds, dealing damage equal to its hp.";break;
		case("whl_bubbleShield3"):s="Cast a bubble spell with 50 hp that reduces damage by 50% and explodes after 12 seconds, dealing damage equal to its hp.";break;
		case("whl_bubbleShield4"):s="Cast a bubble spell with 60 hp that reduces damage by 50% and explodes after 12 seconds, dealing damage equal to its hp.";break;
		// Level n states 15n added weight and a speed cut of n. The duration stays at 15 seconds.
		case("whl_heavyWeight1"):s="Cast 'heavy1' on a target, temporary increasing its weight by 15 and reducing its running speed by 1 for 15 seconds."; break;
		case("whl_heavyWeight2"):s="Cast 'heavy2' on a target, temporary increasing its weight by 30 and reducing its running speed by 2 for 15 seconds."; break;
		// The stated slow is 5 percent per level within a fixed 6 m range.
		case("whl_overPresence1"):s="Enables Whale to passively reduce running speed of enemies within 6 m range by 5%."; break;
		case("whl_overPresence2"):s="Enables Whale to passively reduce running speed of enemies within 6 m range by 10%."; break;
		// The base damage is 10 plus 10 per level, 20 to 50, plus the target's weight.
		case("whl_hydroBlast1"):s="Cast a water spell that launches target into the air, dealing 20 damage plus its weight.";break;
		case("whl_hydroBlast2"):s="Cast a water spell that launches target into the air, dealing 30 damage plus its weight.";break;
		case("whl_hydroBlast3"):s="Cast a water spell that launches target into the air, dealing 40 damage plus its weight.";break;
		case("whl_hydroBlast4"):s="Cast a water spell that launches target into the air, dealing 50 damage plus its weight.";break;
		// The flat heal is 6 plus 6 per level and the max-hp share is 0.4 percent per level. Level
		// 3 states 24 plus 1.2% over a fixed 18 seconds.
		case("whl_rejuvenate1"):s="Cast 'rejuvenate1' on a target, gradually restoring 12 plus 0.4% of its max hp over 18 seconds.";break;
		case("whl_rejuvenate2"):s="Cast 'rejuvenate2' on a target, gradually restoring 18 plus 0.8% of its max hp over 18 seconds.";break;
		case("whl_rejuvenate3"):s="Cast 'rejuvenate3' on a target, gradually restoring 24 plus 1.2% of its max hp over 18 seconds.";break;
		case("whl_rejuvenate4"):s="Cast 'rejuvenate4' on a target, gradually restoring 30 plus 1.6% of its max hp over 18 seconds.";break;
		// The weight multiplier is 50 plus 50 percent per level: 100% at level 1 and 150% at level
		// 2.
		case("whl_whaleWave1"):s="Perform a ground smashing move that deals damage based on 100% of Whale's weight.";break;
		case("whl_whaleWave2"):s="Perform a ground smashing move that deals damage based on 150% of Whale's weight.";break;
		// The totals are 25x4, or 100, at level 1 and 40x4, or 160, at level 2.
		case("whl_malStorm1"):s="Perform a storm calling move that deal 25x4 damage to enemies in the area.";break;
		case("whl_malStorm2"):s="Perform a storm calling move that deal 40x4 damage to enemies in the area.";break;
		// Level n states n defense per hit with a cap of 15n, so the cap is reached after 15 hits
		// at every level. At level 4 that is 4 per hit up to 60.
		case("whl_hardenSkin1"):s="Temporary increases Whale's defense by 1 everytime he gets hit (15 max).";break;
		case("whl_hardenSkin2"):s="Temporary increases Whale's defense by 2 everytime he gets hit (30 max).";break;
		case("whl_hardenSkin3"):s="Temporary increases Whale's defense by 3 everytime he gets hit (45 max).";break;
		case("whl_hardenSkin4"):s="Temporary increases Whale's defense by 4 everytime he gets hit (60 max).";break;
		// This skill has a single level, so only the key ending in 1 exists.
		case("whl_callToArm1"):s="Teleport Whale to target allied player with the lowest hp. Also deals 30 damage and 10 ko to all nearby enemies.";break;
		// Only the duration differs between levels: 5 seconds, then 8.
		case("whl_salvation1"):s="Cast a barrier spell that temporary makes all allied player (except Whale) invincible for 5 seconds.";break;
		case("whl_salvation2"):s="Cast a barrier spell that temporary makes all allied player (except Whale) invincible for 8 seconds.";break;
		// The totals are 200x2, or 400, at level 1 and 300x2, or 600, at level 2.
		case("whl_megalodon1"):s="Cast a spell that calls out an ancient monster, dealing 200x2 damage to enemies in the area.";break;
		case("whl_megalodon2"):s="Cast a spell that calls out an ancient monster, dealing 300x2 damage to enemies in the area.";break;
		
		// From here each key ends in 5 and has exactly one entry, so callers must include that
		// suffix to get any text.
		case("whl_reducedCast1"):s="Passively reduces all Whale's casting time by 50%.";break;
		case("whl_entendedWave5"):s="Increases Whale's normal attack range by 3m.";break;
		case("whl_shieldReflect5"):s="Enables Whale's charging move to reflect 40 damage back to attacker.";break;
		case("whl_gourmetHeart5"):s="Gives additional 100 hp 40 mp 10 sp to Whale everytime he eats food. Also reduces cooldown of food by 50%.";break;
		case("whl_megaSize5"):s="Makes Whale even bigger in size. Adds 40 vitality and increases his weight by 10.";break;
		case("whl_superStatPlus5"):s="Increases all basic stats by 10 points.";break;
		case("whl_tideCutter5"):s="Extends sweep's range of by 2m. Also increases damage of Sweep and Jevelin by 20.";break;
		case("whl_honorStand5"):s="Reduces ko taken by 10% per level of Whale's 'honor' status. Also make honor spell generate additional 300 hates.";break;
		case("whl_homingShield5"):s="Throw out a flying shield that follows and hits target multiple times. Whale cannot use shield while the shield is still flying.";break;
		case("whl_wonderBelly5"):s="Deals 5% of Whale's max hp as damage to a swallowed enemy every 5 seconds, or heals a swallowed ally with the same amount.";break;
		case("whl_peninsulaAsunder5"): s="Doubles the range of peninsula skills. Also enables PeninsulaImpale to automatically turns toward a locked target.";break;
		// The text refers to BubbleShield by its display name, not by its whl_bubbleShield key.
		case("whl_bubbleBurst5"): s="Increases BubbleShield's level by 1. Activate this to instantly destroy Whale's BubbleShield, dealing double of its normal damage.";break;
		case("whl_overWeight5"): s="Increases the resulting effect of HeavyWeight and OverPresence by 1 level.";break;
		case("whl_spiralBlast5"): s="Increases the damage of HydroBlast by 50% and gives it an ability to remove all positive physical status from the target.";break;
		case("whl_revitalize5"): s="Cast 'rejuvenate3' on all allied players within 12m range around Whale. Also increases level of rejuvenate spells by 1.";break;
		case("whl_divingPress5"): s="Increases damage, ko, and range of WhaleWave and MalStorm by 50%.";break;
		// These three revised texts match Wolf's revised entries word for word.
		case("whl_revisedSkill5"):s="Reduces all skills' sp consumption by 50%."; break;
		case("whl_revisedMagic5"):s="Reduces all skills' mp consumption by 20%."; break;
		case("whl_revisedArt5"):s="Reduces all skills' cooldown by 12%."; break;
		case("whl_bowlingWhale5"):s="Perform a rolling attack that deals serious damage in its controllable path."; break;
		case("whl_grandTide5"):s="Channel a giant waves that sweeps forward, dealing 200 damage to enemies in wide range."; break;
		





		}
		// The result is either one of the literals above or the initial empty string, so it is
		// never null.
		return s;


	}

}
