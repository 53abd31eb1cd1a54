/*
 * Returns the English description text for one level of one of Wolf's skills, selected by a key
 * starting with wlf_. A single static switch assigns one constant string per matching case and
 * leaves an empty string for anything else. The method keeps no state, so each call stands alone.
 * Most skills have several numbered keys whose texts differ only in their figures, while keys
 * ending in 5 and a few others appear once.
 */
using UnityEngine;

[System.Serializable]
public class WolfSkill_eng:MonoBehaviour{
	/// <summary>
	/// Keys match exactly and are case-sensitive, and a null key matches no case, so it also
	/// returns the empty string.
	/// </summary>
	public static string getDes(string skillname){
		// Every case assigns a non-empty literal, so an empty result always means the key was not
		// found.
		string s = string.Empty;
		// Duplicate case labels do not compile, which keeps each key tied to a single text.
		switch(skillname){
		// The combo unlocked is the level plus one: levels 1 to 3 give the second to fourth
		// combos.
		case("wlf_nAttack1"):s="Enables Wolf to use his normal attack's second combo.";break;
		case("wlf_nAttack2"):s="Enables Wolf to use his normal attack's third combo.";break;
		case("wlf_nAttack3"):s="Enables Wolf to use his normal attack's forth combo.";break;
		// The stated maximum charge time is 2 seconds per level, 2 up to 6.
		case("wlf_cAttack1"):s="Enables Wolf to charge up to 2 seconds and release an air slashing wave, dealing damage in long range.";break;
		case("wlf_cAttack2"):s="Enables Wolf to charge up to 4 seconds and release an air slashing wave, dealing damage in long range."; break;
		case("wlf_cAttack3"):s="Enables Wolf to charge up to 6 seconds and release an air slashing wave, dealing damage in long range.";break;
		// The stated extension is 30% at level 1 and 50% at level 2.
		case("wlf_perseverance1"):s="Passively extends the duration of all possitive status on Wolf by 30%.";break;
		case("wlf_perseverance2"):s="Passively extends the duration of all possitive status on Wolf by 50%.";break;

		// The stated no-cooldown chance is 6 percent per level, reaching 24% at level 4.
		case("wlf_doubleArt1"):s="Gives Wolf a 6% chance to use his skill without any cooldown.";break;
		case("wlf_doubleArt2"):s="Gives Wolf a 12% chance to use his skill without any cooldown.";break;
		case("wlf_doubleArt3"):s="Gives Wolf a 18% chance to use his skill without any cooldown.";break;
		case("wlf_doubleArt4"):s="Gives Wolf a 24% chance to use his skill without any cooldown.";break;
		// All four statPlus levels share the same text, so the level can only be read from the
		// key.
		case("wlf_statPlus1"):s="Increases all basic stats by 2 points.";break;
		case("wlf_statPlus2"):s="Increases all basic stats by 2 points.";break;
		case("wlf_statPlus3"):s="Increases all basic stats by 2 points.";break;
		case("wlf_statPlus4"):s="Increases all basic stats by 2 points.";break;

		// The damage bonus is 2 plus 2 percent per level and the speed bonus is 2 plus 1 percent
		// per level. Level 3 states 8% and 5%.
		case("wlf_braveSpirit1"):s="Cast 'valor1' on all allies in range, temporary increasing their damage by 4% and thier speed by 3%.";break;
		case("wlf_braveSpirit2"):s="Cast 'valor2' on all allies in range, temporary increasing their damage by 6% and thier speed by 4%.";break;
		case("wlf_braveSpirit3"):s="Cast 'valor3' on all allies in range, temporary increasing their damage by 8% and thier speed by 5%.";break;
		case("wlf_braveSpirit4"):s="Cast 'valor4' on all allies in range, temporary increasing their damage by 10% and thier speed by 6%.";break;
		// Extra damage is 15 plus 10 per level, 25 to 55, and the stated heal equals that damage.
		case("wlf_crusader1"):s="Perform a holy sword attack that deals extra 25 damage and restores Wolf's hp by the same amount.";break;
		case("wlf_crusader2"):s="Perform a holy sword attack that deals extra 35 damage and restores Wolf's hp by the same amount.";break;
		case("wlf_crusader3"):s="Perform a holy sword attack that deals extra 45 damage and restores Wolf's hp by the same amount.";break;
		case("wlf_crusader4"):s="Perform a holy sword attack that deals extra 55 damage and restores Wolf's hp by the same amount.";break;
		// Level n states a 10n percent cut with a cap of 15n. At level 1, against 200 attack
		// power, 10% would be 20 but the cap limits it to 15.
		case("wlf_powerBreak1"):s="Focus an attack on target's weapon, temporary reducing its attack power by 10% (max 15).";break;
		case("wlf_powerBreak2"):s="Focus an attack on target's weapon, temporary reducing its attack power by 20% (max 30).";break;
		// Uses the same percentages and caps as powerBreak, applied to defense.
		case("wlf_armorBreak1"):s="Focus an attack on target's armor, temporary reducing its defense by 10% (max 15).";break;
		case("wlf_armorBreak2"):s="Focus an attack on target's armor, temporary reducing its defense by 20% (max 30).";break;
		// The sword stat bonus is 10 percent per level, 10% to 40%.
		case("wlf_weaponPlus1"):s="Passively increases all basic stats of any equiped sword by 10%.";break;
		case("wlf_weaponPlus2"):s="Passively increases all basic stats of any equiped sword by 20%.";break;
		case("wlf_weaponPlus3"):s="Passively increases all basic stats of any equiped sword by 30%.";break;
		case("wlf_weaponPlus4"):s="Passively increases all basic stats of any equiped sword by 40%.";break;

		
		// Uses the same 10 percent per level as weaponPlus, for equipped armor.
		case("wlf_armorPlus1"):s="Passively increases all basic stats of any equiped armor by 10%.";break;
		case("wlf_armorPlus2"):s="Passively increases all basic stats of any equiped armor by 20%.";break;
		case("wlf_armorPlus3"):s="Passively increases all basic stats of any equiped armor by 30%.";break;
		case("wlf_armorPlus4"):s="Passively increases all basic stats of any equiped armor by 40%.";break;
		// The block chance is 15 plus 15 percent per level, 30% to 60%.
		case("wlf_noKo1"):s="Gives Wolf a 30% chance to block any ko damage dealt to him.";break;
		case("wlf_noKo2"):s="Gives Wolf a 45% chance to block any ko damage dealt to him.";break;
		case("wlf_noKo3"):s="Gives Wolf a 60% chance to block any ko damage dealt to him.";break;
		case("wlf_secondWind1"):s="Call upon Wolf's inner strength and restores half of his max hp. (Can only be used when hp is lower than 25%.)";break;
		// Level n states 45n damage and 5n ko. Level 3 gives 135 and 15.
		case("wlf_crossBreak1"):s="Smite the ground with a big cross, dealing extra 45 damage and 5 ko to enemies in range.";break;
		case("wlf_crossBreak2"):s="Smite the ground with a big cross, dealing extra 90 damage and 10 ko to enemies in range.";break;
		case("wlf_crossBreak3"):s="Smite the ground with a big cross, dealing extra 135 damage and 15 ko to enemies in range.";break;
		case("wlf_grandCross1"):s="Release another powerful wave from the last CrossBreak's location, dealing up to 240 extra damage."; break;
		// The revive chance is 25 percent per level, and the revived hp share stays at 50%.
		case("wlf_massResurrection1"): s="Release a holy wave that has a 25% chance of reviving dead allies in the area with 50% of its max hp."; break;
		case("wlf_massResurrection2"): s="Release a holy wave that has a 50% chance of reviving dead allies in the area with 50% of its max hp."; break;
		// Both the per-hit damage and the hit count grow: level n states 6(n+1) damage times n+1
		// hits. Level 3 is 24x4, or 96.
		case("wlf_bladeFang1"):s="Perform a forward sword slashings move, dealing extra 12x2 damage.";break;
		case("wlf_bladeFang2"):s="Perform a forward sword slashings move, dealing extra 18x3 damage.";break;
		case("wlf_bladeFang3"):s="Perform a forward sword slashings move, dealing extra 24x4 damage.";break;
		// The damage bonus is 5 plus 5 percent per level and the sp chance is 5 percent per level.
		// Level 4 states 25% and 20%.
		case("wlf_feralInstinct1"):s="Passively increases the damage of the normal attack by 10% and gives it a 5% chance to gain 1 additional sp."; break;
		case("wlf_feralInstinct2"):s="Passively increases the damage of the normal attack by 15% and gives it a 10% chance to gain 1 additional sp."; break;
		case("wlf_feralInstinct3"):s="Passively increases the damage of the normal attack by 20% and gives it a 15% chance to gain 1 additional sp."; break;
		case("wlf_feralInstinct4"):s="Passively increases the damage of the normal attack by 25% and gives it a 20% chance to gain 1 additional sp."; break;
		// Hate is 30 plus 30 per level and the duration is 3 plus 3 seconds per level: 60 and 6,
		// then 90 and 9.
		case("wlf_provoke1"): s="Perform a move that generates 60 hate and temporary stops of target's recovery for 6 seconds."; break;
		case("wlf_provoke2"): s="Perform a move that generates 90 hate and temporary stops of target's recovery for 9 seconds."; break;
		// The lock level released is twice the skill level, lv.2 and then lv.4.
		case("wlf_artCancel1"):s="Perform a quick attack that interrupts target's action. Also releases Wolf from all lv.2 lock status."; break;
		case("wlf_artCancel2"): s="Perform a quick attack that interrupts target's action. Also releases Wolf from all lv.4 lock status."; break;
		// The returned share is 100 percent per level: 100%, then 200%.
		case("wlf_counter1"): s="Perform a counter move that returns 100% damage taken to the enemies in front."; break;
		case("wlf_counter2"): s="Perform a counter move that returns 200% damage taken to the enemies in front."; break;
		// Both impulse levels return identical text naming Counter1 and 7%.
		case("wlf_impulse1"):s="Enables Wolf to automaticly use Counter1 when he received damages more than 7% of his max HP."; break;
		case("wlf_impulse2"):s="Enables Wolf to automaticly use Counter1 when he received damages more than 7% of his max HP."; break;
		// The extra damage is 15 per level, 15 to 60.
		case("wlf_feralStrike1"):s="Quickly plunge forward and pierce through targets in a straight line, dealing extra 15 damage.";break;
		case("wlf_feralStrike2"):s="Quickly plunge forward and pierce through targets in a straight line, dealing extra 30 damage.";break;
		case("wlf_feralStrike3"):s="Quickly plunge forward and pierce through targets in a straight line, dealing extra 45 damage.";break;
		case("wlf_feralStrike4"):s="Quickly plunge forward and pierce through targets in a straight line, dealing extra 60 damage.";break;
		// Per-hit damage is 3 per level and hits are 5 plus 2 per level. The totals are 3x7, or
		// 21, then 6x9, or 54, then 9x11, or 99.
		case("wlf_bladeSong1"):s="Perform a fast continuous sword slashing move, dealing 3x7 extra damage to the targets in front.";break;
		case("wlf_bladeSong2"):s="Perform a fast continuous sword slashing move, dealing 6x9 extra damage to the targets in front.";break;
		case("wlf_bladeSong3"):s="Perform a fast continuous sword slashing move, dealing 9x11 extra damage to the targets in front.";break;
		// This key has no level digit, so it must be passed exactly as wlf_lastBlade.
		case("wlf_lastBlade"):s="Enables Wolf to end BladeSong with a special slashing that deals extra 45 damage plus the number of hits from bladeSong.";break;
		// The shadow duration is 2 seconds per level, 2 to 8.
		case("wlf_darkEdge1"):s="Turns Wolf's sword into shadow for 2 seconds, changing its normal attack's damage to effect damage."; break;
		case("wlf_darkEdge2"): s="Turns Wolf's sword into shadow for 4 seconds, changing its normal attack's damage to effect damage."; break;
		case("wlf_darkEdge3"): s="Turns Wolf's sword into shadow for 6 seconds, changing its normal attack's damage to effect damage."; break;
		case("wlf_darkEdge4"): s="Turns Wolf's sword into shadow for 8 seconds, changing its normal attack's damage to effect damage."; break;
		// The boost is 40 percent per level, while the duration goes from 12 seconds to 17.
		case("wlf_lunarEclipse1"): s="Temporary change Wolf in to a shadow form, increasing his movement speed and attack range by 40% for 12 seconds."; break;
		case("wlf_lunarEclipse2"): s="Temporary change Wolf in to a shadow form, increasing his movement speed and attack range by 80% for 17 seconds."; break;
		case("wlf_finalEclipse1"): s="Allows Wolf in shadow form to perform Feral Strike move by charging with no cooldown."; break;
		// From here the keys end in 5, and each appears once.
		case("wlf_continuousBlade5"):s="Enables Wolf to change directions with each of his normal attack's combo and connect them in a continuous loop."; break;
		case("wlf_skySlasher5"):s="Enables Wolf to release a more powerful air-slashing wave after charging for 12 seconds."; break;
		case("wlf_fortitude5"):s="Passively decreases the duration of the all negative status on Wolf by 25%."; break;
		case("wlf_sublimeArt5"): s="Restores 5 mp and 5 sp everytime Wolf's Double Art is triggered. Also enable C Skill to trigger Double Art."; break;
		case("wlf_superStatPlus5"):s="Increases all basic stats by 10 points.";break;
		
		case("wlf_gloriousSpirit5"):s="Increases the level of 'valor' by 2 level.";break;
		case("wlf_lawBringer5"):s="Increases Crusader's damage by the number equal to Wolf's currrent level.";break;
		case("wlf_thirdRend5"):s="Attack on target's weakpoint, dealing extra damage on target with powerBreak and armorBreak. Also increases the level of these two status by 1."; break;
		
		
		case("wlf_holySword5"):s="Temporary enchant equipped weapon with holy power, increasing its attack power by 100% for 12 seconds.";break;
		case("wlf_holyArmor5"):s="Temporary enchant equipped armor with holy power, increasing its defense power by 100% for 12 seconds.";break;
		// The returned text starts with a space exactly as written in the literal.
		case("wlf_bloodFang5"): s=" Doubles the damage range of BladeFang, and add extra 6 damage to it."; break;
		case("wlf_wildHeart5"): s="Increase effect of Feral Instinct by 5%. And Increase duration and hate for Provoke by '60 hate' and 3 sec."; break;
		// This key contains a space before the 5, and exact matching means callers must include
		// it.
		case("wlf_artBreaker 5"): s="Skill that deal damage and cancle enemy skill form distant. Increase level of ArtCancel by 1."; break;
		case("wlf_mirrorBlade5"): s="Perform a counter move that returns all taken damage to one target enemy ."; break;
		case("wlf_feralAssault5"): s="Zoom forward through all enemies, dealing damage targets in a long straight line. Remove all lv.5 lock status."; break;
		// These revised texts are the same as Whale's: 50% sp, 20% mp and 12% cooldown.
		case("wlf_revisedSkill5"):s="Reduces all skills' sp consumption by 50%."; break;
		case("wlf_revisedMagic5"):s="Reduces all skills' mp consumption by 20%."; break;
		case("wlf_revisedArt5"):s="Reduces all skills' cooldown by 12%."; break;
		case("wlf_dualBand5"): s="Perform a multiple sword slashing moves that deal damage to all enemies in the area."; break;
		case("wlf_twinResonance5"): s="Create an expanding waves that deal damage in a very wide area for a short period."; break;
		



		}
		// The value is either a literal from the switch or the initial empty string, so callers
		// never get null.
		return s;


	}

}
