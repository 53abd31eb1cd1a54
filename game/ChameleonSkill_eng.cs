/*
 * Maps a Chameleon skill key ("chm_" plus a name and usually a digit) to its English description,
 * through one static, stateless lookup. Most trailing digits are levels with figures that step up
 * evenly. The Slayer keys are an exception, because their digit picks a target type instead. Keys
 * ending in 5 form a single tier that mostly modifies lower skills. A key that is not listed,
 * including null, comes back as an empty string.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ChameleonSkill_eng : MonoBehaviour {

	/// <summary>
	/// Looks up a single key by exact, case-sensitive match and returns only that entry. It never
	/// combines a lv5 modifier with the base skill's text: "chm_quickFire4" reads 10 arrows even
	/// where addedFire5 applies.
	/// </summary>
	public static string getDes ( string skillname ) {
		// The empty default lets callers show the result directly when a key is unknown or null.
		string sentence = string.Empty;
		switch(skillname){
			//nAttack
		case "chm_nAttack1" : sentence = "Reduces normal attack's cooldown by 0.3 sec but also decrease its damage by 5%."; break;
		// This is a trade-off that grows with level: cooldown drops by 0.3 x level sec and damage
		// by 5% x level. Level 4 keeps level 3's 15% damage cut while its cooldown cut reaches 1.2
		// sec.
		case "chm_nAttack2" : sentence = "Reduces normal attack's cooldown by 0.6 sec but also decrease its damage by 10%."; break;
		case "chm_nAttack3" : sentence = "Reduces normal attack's cooldown by 0.9 sec but also decrease its damage by 15%."; break;
		case "chm_nAttack4" : sentence = "Reduces normal attack's cooldown by 1.2 sec but also decrease its damage by 15%."; break;
			//chargeAttack
		case "chm_cAttack1":sentence="Enable Chameleon to charge and hide itself then deal damage upon release (max 3 sec).";break;
		// Level 1 charges while hidden, with a maximum of 3 sec. Levels 2 and 3 add continuous
		// shooting and raise the maximum to 3 x level sec.
		case "chm_cAttack2":sentence="Enable Hiding Charge skill to shoot arrow continuosly, deal damage to enemy in front. (max 6 sec)";break;
		case "chm_cAttack3":sentence="Enable Hiding Charge skill to shoot arrow continuosly, deal damage to enemy in front. (max 9 sec)";break;
			//immunity
		case "chm_immunity1" : sentence = "Temporary gives Chameleon 'immune1' status, protecting it from other lv2 status (12 sec)."; break;
		// immunity blocks lv2 statuses at level 1 and lv4 statuses at level 2, for 12 sec at both
		// levels. skinShift5 raises immunity by one more level.
		case "chm_immunity2" : sentence = "Temporary gives Chameleon 'immune2' status, protecting it from other lv4 status (12 sec)."; break;
			//farReach
		case "chm_farReach1":sentence = "Extends the range of the normal attack and other shooting skills by 4m.";break;
		// Range grows by 4 m x level, so level 4 adds 16 m.
		case "chm_farReach2":sentence = "Extends the range of the normal attack and other shooting skills by 8m.";break;
		case "chm_farReach3":sentence = "Extends the range of the normal attack and other shooting skills by 12m.";break;
		case "chm_farReach4":sentence = "Extends the range of the normal attack and other shooting skills by 16m.";break;
			//statPlus
		case "chm_statPlus1":sentence = "Increases all basic stats by 2 points.";break;
		// All four statPlus levels share the same sentence with a fixed +2.
		case "chm_statPlus2":sentence = "Increases all basic stats by 2 points.";break;
		case "chm_statPlus3":sentence = "Increases all basic stats by 2 points.";break;
		case "chm_statPlus4":sentence = "Increases all basic stats by 2 points.";break;
			//quickFire
		case "chm_quickFire1" : sentence = "Rapidly shoot 4 arrows at target."; break;
		// The arrow count is 2 + 2 x level: 4, 6, 8 and 10. addedFire5 adds 2 per level, which
		// gives level 4 a total of 10 + 8 = 18.
		case "chm_quickFire2" : sentence = "Rapidly shoot 6 arrows at target."; break;
		case "chm_quickFire3" : sentence = "Rapidly shoot 8 arrows at target."; break;
		case "chm_quickFire4" : sentence = "Rapidly shoot 10 arrows at target."; break;
			//perfectBlend
		case "chm_perfectBlend1" : sentence = "Temporary gives Chameleon 'blend1' status, making it invisible until it attack (2 sec)."; break;
		case "chm_perfectBlend2" : sentence = "Temporary gives Chameleon 'blend1' status, making it invisible until it attack (3 sec)."; break;
			//trueInvissibility
		case "chm_trueInvisibility1":sentence="Cast 'invisible1' status, temporary granting the the  invisible. (8 sec)";break;
		// The status name follows the level: 'invisible1' lasts 8 sec and 'Invisible2' lasts 12
		// sec.
		case "chm_trueInvisibility2":sentence="Cast 'Invisible2' at the target, Target become invisible. (12 sec)";break;
		case "chm_needlePrison1" : sentence = "Build a cage of arrows around target, temporary preventing it from moving (2 sec)."; break;
		case "chm_needlePrison2" : sentence = "Build a cage of arrows around target, temporary preventing it from moving (2 sec)."; break;
		case "chm_massShot1" : sentence = "Perform an evasive move and return fire to all enemies in range (+16 dmg)."; break;
		// massShot's bonus rises from +16 to +24. massHouseLock5 raises massShot's damage by a
		// further 50%.
		case "chm_massShot2" : sentence = "Perform an evasive move and return fire to all enemies in range (+24 dmg)."; break;
		case "chm_poisonArrow1" : sentence = "Temporary gives normal attack a 12% chance to inflict 'poison1' status (9/4 dps, 8 sec)."; break;
		// The proc chance is 8 + 4 x level percent: 12, 16, 20 and 24. Every level inflicts the
		// same 'poison1' at 9/4 dps for 8 sec.
		case "chm_poisonArrow2" : sentence = "Temporary gives normal attack a 16% chance to inflict 'poison1' status (9/4 dps, 8 sec)."; break;
		case "chm_poisonArrow3" : sentence = "Temporary gives normal attack a 20% chance to inflict 'poison1' status (9/4 dps, 8 sec)."; break;
		case "chm_poisonArrow4" : sentence = "Temporary gives normal attack a 24% chance to inflict 'poison1' status (9/4 dps, 8 sec)."; break;
			//increased poison
		case "chm_increasedPoison1" : sentence = "Extends poisonArrow's 'poison' status by 2 seconds and enables it to stack up to level 2 (19/4 dps)."; break;
		// Each increasedPoison level adds 2 sec and lets poison stack to level + 1. Level 3 gives
		// 8 + 6 = 14 sec with stacks up to 4, and deadlyVenom5 lifts the stack cap to 6.
		case "chm_increasedPoison2" : sentence = "Extends poisonArrow's 'poison' status by 4 seconds and enables it to stack up to level 3 (19/4 dps)."; break;
		case "chm_increasedPoison3" : sentence = "Extends poisonArrow's 'poison' status by 6 seconds and enables it to stack up to level 4 (19/4 dps)."; break;
			//piercingVenom
		case "chm_piercingVenom1": sentence = "Enables Chameleon's normal and charge attack to deal an extra damage to poisoned target."; break;
		case "chm_poisonVolley1": sentence = "Shoot a volley of arrows forward, damaging and inflicting them with 'poison1' status."; break;
		case "chm_poisonVolley2": sentence = "Shoot a volley of arrows forward, damaging and inflicting them with 'poison2' status."; break;
		// venomShock applies pending poison damage at once, at 100% for level 1 and 150% for level
		// 2.
		case "chm_venomShock1": sentence = "Cause the target to suffer all damages from poison status immediately. (100% dmg)"; break;
		case "chm_venomShock2": sentence = "Cause the target to suffer all damages from poison status immediately. (150% dmg)"; break;
		case "chm_massInvisibility1":sentence="Cast a spell that gives 'invisible1' status to all players in your team (8 sec).";break;
		case "chm_massInvisibility2":sentence="ast a spell that gives 'invisible2' status to all players in your team (12 sec).";break;
		case "chm_clearArrow1":sentence="Remove normal attack's hate and render it invisible when Chameleon has 'invisible' status.";break;
		case "chm_finalEntrapment1" : sentence = "Cast a giant cage ar target's location, temporary trapping all enemies in that area (5 sec)."; break;
		// The cage lasts 5 sec at level 1 and 7 sec at level 2. tormentRain1 only hits enemies
		// inside this cage.
		case "chm_finalEntrapment2" : sentence = "Cast a giant cage ar target's location, temporary trapping all enemies in that area (7 sec)."; break;
		case "chm_tormentRain1" : sentence = "Shoot a barrage of arrows damaging all enemies inside Final Entrapment's cage. (60 dmg)"; break;
			//fatalStrike
		case "chm_fatalStrike1" : sentence = "Temporary adds extra 6 damage to normal attack's next five arrows."; break;
		// Each of the next five arrows gains 6 x level damage, so level 2 adds 12 x 5 = 60 in
		// total. extraArrows5 adds one level and extends the effect to 10 arrows.
		case "chm_fatalStrike2" : sentence = "Temporary adds extra 12 damage to normal attack's next five arrows."; break;
		case "chm_fatalStrike3" : sentence = "Temporary adds extra 18 damage to normal attack's next five arrows."; break;
		case "chm_fatalStrike4" : sentence = "Temporary adds extra 24 damage to normal attack's next five arrows."; break;
			//criticalPlus
		case "chm_criticalPlus1": sentence = "Passively gives normal attack a 8% chance to cause a critical hit, dealing 180% damage."; break;
		// Crit chance is 4 + 4 x level percent, giving 8% at level 1 and 20% at level 4. Crit
		// damage stays at 180% until bullsEye5 raises it to 240%.
		case "chm_criticalPlus2": sentence = "Passively gives normal attack a 12% chance to cause a critical hit, dealing 180% damage."; break;
		case "chm_criticalPlus3": sentence = "Passively gives normal attack a 16% chance to cause a critical hit, dealing 180% damage."; break;
		case "chm_criticalPlus4": sentence = "Passively gives normal attack a 20% chance to cause a critical hit, dealing 180% damage."; break;
			//stride
		case "chm_leftStride1": sentence = "Shoot 3 arrows at target while circling around it from the left side."; break;
		// Both strides fire 3 arrows at level 1 and 5 at level 2. Only rightStride adds 2 ko.
		case "chm_leftStride2": sentence = "Shoot 5 arrows at target while circling around it from the left side."; break;
		case "chm_rightStride1": sentence = "Shoot 3 arrows that deal 2 ko to target while circling around it from the right side."; break;
		case "chm_rightStride2": sentence = "Shoot 5 arrows that deal 2 ko to target while circling around it from the right side."; break;
		// The trade is one for one and doubles with the level: level 2 trades 30 hp for 30 SP and
		// 30 MP.
		case "chm_bloodBurn1": sentence = "Instantly trades Chameleon's 15 hp for 15 SP and 15 MP."; break;
		case "chm_bloodBurn2": sentence = "Instantly trades Chameleon's 30 hp for 30 SP and 30 MP."; break;
			//campFire
		case "chm_campFire1": sentence = "Use 'Flint Kit' to set up a camp fire, restoring hp to nearby allies that are sitting or sleeping (3%/4sec)."; break;
		// Healing goes from 3% to 5% every 4 sec, and only allies that are sitting or sleeping
		// receive it.
		case "chm_campFire2": sentence = "Use 'Flint Kit' to set up a camp fire, restoring hp to nearby allies that are sitting or sleeping (5%/4sec)."; break;
			//various slayer
		case "chm_bugSlayer1" : sentence = "Charge and shoot a special arrow that deals extra 20 damage to plant and bug targets."; break;
		case "chm_tailSlayer2" : sentence = "Charge and shoot a special arrow that deals extra 20 damage to tail targets."; break;
		case "chm_elementalSlayer3" : sentence = "Charge and shoot a special arrow that deals extra 20 damage to elemental targets."; break;
		case "chm_machineSlayer4" : sentence = "Charge and shoot a special arrow that deals extra 20 damage to mechanical targets."; break;
			//ImprovedSlayer
		case "chm_improvedSlayer1":sentence="Increases Slayer/AllSlayer's charging time by 0.5/1.0 sec and increases their damage by 50%.";break;
		case "chm_improvedSlayer2":sentence="Increases Slayer/AllSlayer's charging time by 1.0/2.0 sec and increases their damage by 100%.";break;
		case "chm_improvedSlayer3":sentence="Increases Slayer/AllSlayer's charging time by 1.5/3.0 sec and increases their damage by 150%.";break;
		case "chm_improvedSlayer4":sentence="Increases Slayer/AllSlayer's charging time by 2.0/4.0 sec and increases their damage by 200%.";break;
		case "chm_allBugSlayer1": sentence = "Charge and fire a special arrow that deals 20 damage to all plant and bug targets on screen."; break;
		case "chm_allTailSlayer2": sentence = "Charge and fire a special arrow that deals 20 damage to all tail targets on screen."; break;
		case "chm_allElementalSlayer3": sentence = "Charge and fire a special arrow that deals 20 damage to all elemental targets on screen."; break;
		case "chm_allMachineSlayer4": sentence = "Charge and fire a special arrow that deals 20 damage to all mechanical targets on screen."; break;
		// allSlain deals its damage only to targets Chameleon has already hit: 100 at level 1 and
		// 150 at level 2.
		case "chm_allSlain1" : sentence = "Immediately deal 100 damage to all targets that have been hit by Chameleon."; break;
		case "chm_allSlain2" : sentence = "Immediately deal 150 damage to all targets that have been hit by Chameleon."; break;
			//lv5
		case "chm_bowMastery5" : sentence = "Increases arrow speed by 50% and adds 10% of Chameleon's level to its damage."; break;
		case "chm_silentWalk5" : sentence = "Enable Chameleon to move while charging and add 10% of Chameleon's level to its damage."; break;
		case "chm_skinShift5" : sentence = "Removes all status on Chameleon in exchange for 10% of its hp. Increases immunity status by 1 level."; break;
		case "chm_doubleEffect5" : sentence = "Double equipments' chance to inflit chance status and double their duration."; break;
		case "chm_superStatPlus5" : sentence = "Increases all basic stats by 10 points."; break;
		case "chm_addedFire5" : sentence = "Add 2 arrows to quickFire per its level."; break;
		case "chm_eraseSenses5" : sentence = "Extends 'blend' and 'invisible' status' duration by 50% and erase chameleon icon from enemy's radar."; break;
		case "chm_massHouseLock5" : sentence = "Increases damage of massShort by 50% and makes it lock enemies within 6m range of its first target."; break;
		case "chm_rustyDecay5" : sentence = "Enables normal attack to inflict mechanical target with 'decay' status instead of 'poison' status."; break;
		case "chm_deadlyVenom5" : sentence = "Enables 'poison' and 'decay' status to be stacked to level 6 and double PiercingVenom's damage."; break;
		case "chm_extraArrows5" : sentence = "Increases fatalStrike's level by 1 and extends its effect to 10 arrows."; break;
		case "chm_bullsEye5" : sentence = "Increases Chameleon's critical damage to 240%."; break;
		case "chm_doubleStrider5" : sentence = "Gives left/rightStride the ability to create chameleon's double."; break;
		case "chm_tent5" : sentence = "Use Canvas to set up a tent, removing all negative status from Chameleon and refill its hp mp and sp."; break;
		case "chm_markOfSlayer5" : sentence = "Inflict target with a marking status that gives Slayer and AllSlayer the ability to always deal their extra damage."; break;
		// The three revised keys carry the same texts as Cat's: sp -50%, mp -20% and cooldown
		// -12%.
		case "chm_revisedSkill5" : sentence = "Reduces all skills' sp consumption by 50%."; break;
		case "chm_revisedMagic5" : sentence = "Reduces all skills' mp consumption by 20%."; break;
		case "chm_revisedArt5" : sentence = "Reduces all skills' cooldown by 12%."; break;
		case "chm_zeroShot5" : sentence = "Warp the dimention in front and cause it to explode, dealing 100 damage to enemies in close range."; break;
		case "chm_thunderDragon5" : sentence = "Summon a thunder that return effect damage back to Chameleon's attacker."; break;
		}
		return sentence;
	}
}
