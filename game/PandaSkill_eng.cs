/*
 * Translates a Panda skill key into its English description through one static lookup. A caller
 * passes a key such as "pnd_roll2" to getDes, and a switch compares it against fixed string
 * literals and returns the matching sentence. Any key with no case, including one with the Penguin
 * "pgn_" prefix, yields an empty string. There are no fields or shared state, so calls can come in
 * any order and need no instance of the component. The numbers inside the sentences are display
 * text only and are not used in any calculation here.
 */
using UnityEngine;

/// <summary>
/// getDes is static and reads no instance data, so it is called on the type itself, as in
/// PandaSkill_eng.getDes("pnd_qiStrike3"), without attaching this component to any GameObject.
/// </summary>
[System.Serializable]
public class PandaSkill_eng : MonoBehaviour {

	/// <summary>
	/// Keys are the "pnd_" prefix, a skill name and a rank digit. Matching is exact and
	/// case-sensitive, so "pnd_Roll1", or "pnd_roll1" with a trailing space, finds no case. A null
	/// skillname matches no case in a C# string switch, so the method returns the empty string and
	/// does not throw.
	/// </summary>
	public static string getDes(string skillname){
		// The switch has no default branch, so every unmatched key keeps this value. Callers get
		// "" rather than null and can show or concatenate the result without a null check.
		string sendStr = string.Empty;
		switch(skillname){

			// Rank n unlocks combo hit n+1; for example, pnd_nAttack3 describes the fourth hit.
			case "pnd_nAttack1": sendStr = "Gives Panda the ability to use its normal attack's second combo."; break;
			case "pnd_nAttack2": sendStr = "Gives Panda the ability to use its normal attack's third combo."; break;
			case "pnd_nAttack3": sendStr = "Gives Panda the ability to use its normal attack's forth combo."; break;
			case "pnd_nAttack4": sendStr = "Gives Panda the ability to use its normal attack's fifth combo."; break;

			// Charge ranks scale linearly: rank n states 2n to 4n sp per second, so rank 1 reads
			// 2~4 and rank 3 reads 6~12.
			case "pnd_cAttack1": sendStr = "Gives Panda the ability to charge up its sp. (2~4 sp/sec.)"; break;
			case "pnd_cAttack2": sendStr = "Gives Panda the ability to charge up its sp. (4~8 sp/sec.)"; break;
			case "pnd_cAttack3": sendStr = "Gives Panda the ability to charge up its sp. (6~12 sp/sec.)"; break;

			// The two roll ranks differ only in the status level they clear: below Lv3 for rank 1
			// and below Lv5 for rank 2.
			case "pnd_roll1": sendStr = "Roll and evade attack. Remove all movement's negative status that is lower than Lv3."; break;
			case "pnd_roll2": sendStr = "Roll and evade attack. Remove all movement's negative status that is lower than Lv5."; break;

			// Resistance chance is 4 + 4n percent for rank n, so rank 1 is 8% and rank 4 is 20%.
			case "pnd_resistance1": sendStr = "Gives Panda a 8% chance to nullify any negative status."; break;
			case "pnd_resistance2": sendStr = "Gives Panda a 12% chance to nullify any negative status."; break;
			case "pnd_resistance3": sendStr = "Gives Panda a 16% chance to nullify any negative status."; break;
			case "pnd_resistance4": sendStr = "Gives Panda a 20% chance to nullify any negative status."; break;

			// All four statPlus ranks return the same +2 sentence, so the text does not show the
			// rank.
			case "pnd_statPlus1": sendStr = "Increases all basic stats by 2 points."; break;
			case "pnd_statPlus2": sendStr = "Increases all basic stats by 2 points."; break;
			case "pnd_statPlus3": sendStr = "Increases all basic stats by 2 points."; break;
			case "pnd_statPlus4": sendStr = "Increases all basic stats by 2 points."; break;

			// Damage figures are per-hit value times hit count. threeSteps rank 1 reads 3x3, 9 in
			// total, and rank 2 doubles the per-hit value to 6x3, 18 in total. rushingFalcon
			// doubles the same way, from 5x3 to 10x3.
			case "pnd_threeSteps1": sendStr = "Perform a three-steps kick attack. (3x3 dmg.)"; break;
			case "pnd_threeSteps2": sendStr = "Perform a three-steps kick attack. (6x3 dmg.)"; break;

			case "pnd_rushingFalcon1": sendStr = "Perform a leaping-kick attack. (5x3 dmg.)"; break;
			case "pnd_rushingFalcon2": sendStr = "Perform a leaping-kick attack. (10x3 dmg.)"; break;

			// QiStrike rank n states n.0 x atk, so rank 2 reads 2.0 x atk.
			case "pnd_qiStrike1": sendStr = "Charge up and unleash a destructive forward punch. (1.0 x atk.)"; break;
			case "pnd_qiStrike2": sendStr = "Charge up and unleash a destructive forward punch. (2.0 x atk.)"; break;
			case "pnd_qiStrike3": sendStr = "Charge up and unleash a destructive forward punch. (3.0 x atk.)"; break;

			// delayQi has a single rank; its 3-second hold is the one that pnd_qiBurst5 says it
			// extends.
			case "pnd_delayQi1": sendStr = "Enables Panda to hold his QiStrike and release it later when you press attack (max 3 sec)."; break;

			case "pnd_pummel1": sendStr = "Instantly perform a series of quick forward jabs. (5x5 dmg.)"; break;
			case "pnd_pummel2": sendStr = "Instantly perform a series of quick forward jabs. (10x5 dmg.)"; break;

			// Rank 2 doubles both figures of rank 1: 15 damage and 10 ko become 30 and 20.
			case "pnd_towerRush1": sendStr = "Instantly perform a quick back attack that deal 15 damage and 10 ko."; break;
			case "pnd_towerRush2": sendStr = "Instantly perform a quick back attack that deal 30 damage and 20 ko."; break;

			case "pnd_tigerToss1": sendStr = "Instantly grab and toss target with small or medium size, dealing 15 damage and 3 ko."; break;
			// tigerPounce and the two climbing entries have one rank each and describe add-ons to
			// TigerToss rather than standalone attacks.
			case "pnd_tigerPounce1": sendStr = "Adds a second hit to TigerToss, dealing target's weight and 10 ko to all nearby enemies."; break;

			case "pnd_climbingCliff1": sendStr = "Enables Panda to use TigerToss on any large target and change it to a climbing attack."; break;
			case "pnd_crumblingMountain1": sendStr = "Gives Climbing Cliff its final attack when Panda uses it with more than 40 sp."; break;

			// comboPlus rank n states +n atk per hit with a cap of 10n, so rank 3 reaches its +30
			// cap after ten hits.
			case "pnd_comboPlus1": sendStr = "Temporary increases Panda's attack by 1 everytime he hits with a normal attack or a StikeMaster skill (max +10 atk)."; break;
			case "pnd_comboPlus2": sendStr = "Temporary increases Panda's attack by 2 everytime he hits with a normal attack or a StikeMaster skill (max +20 atk)."; break;
			case "pnd_comboPlus3": sendStr = "Temporary increases Panda's attack by 3 everytime he hits with a normal attack or a StikeMaster skill (max +30 atk)."; break;
			case "pnd_comboPlus4": sendStr = "Temporary increases Panda's attack by 4 everytime he hits with a normal attack or a StikeMaster skill (max +40 atk)."; break;

			case "pnd_risingVortex1": sendStr = "Perform a spinning uppercut punch that pull nearby enemies toward Panda (10 dmg)."; break;
			case "pnd_risingVortex2": sendStr = "Perform a spinning uppercut punch that pull nearby enemies toward Panda (20 dmg)."; break;

			// The risingDragons text gives two damage parts; rank 1 is 5x8 hits (40) plus a
			// separate 60.
			case "pnd_risingDragons1": sendStr = "Perform a series of upward dragon attacks (5x8 dmg, 60 dmg)."; break;
			case "pnd_risingDragons2": sendStr = "Perform a series of upward dragon attacks (10x8 dmg, 90 dmg)."; break;

			// focusedSpirit and focusedArt scale the same way from different bases: spirit adds
			// 30% of current sp per rank and art 50% per rank, so rank 2 reads 60% and 100%.
			case "pnd_focusedSpirit1": sendStr = "Passively add 30% of Panda's current sp to its normal attack's damage."; break;
			case "pnd_focusedSpirit2": sendStr = "Passively add 60% of Panda's current sp to its normal attack's damage."; break;

			case "pnd_focusedArt1": sendStr = "Passively add 50% of Panda's current sp to all of its StikeMaster skills damage."; break;
			case "pnd_focusedArt2": sendStr = "Passively add 100% of Panda's current sp to all of its StikeMaster skills damage."; break;

			case "pnd_ashura1": sendStr = "Temporary transforms Panda into a lv.1 ogre form with a special charge attack."; break;
			case "pnd_ashura2": sendStr = "Temporary transforms Panda into a lv.2 ogre form with a special charge attack."; break;

			case "pnd_drunkenFist1": sendStr = "Perform a druken spin that deals damage to enemies in front (3x3 dmg)."; break;
			case "pnd_drunkenFist2": sendStr = "Perform a druken spin that deals damage to enemies in front (6x3 dmg)."; break;

			case "pnd_drunkenPlus1": sendStr = "Adds 'drunken1' status to Drunken Fist, giving Panda and its target a 10% evasion chance and a 10% decrease in damage."; break;
			case "pnd_drunkenPlus2": sendStr = "Adds 'drunken2' status to Drunken Fist, giving Panda and its target a 20% evasion chance and a 20% decrease in damage."; break;

			case "pnd_waterMonkey1": sendStr = "Perform a punch that has a 50% evasion chance and deals 5 damage and 5 ko to enemies in front."; break;
			case "pnd_waterMonkey2": sendStr = "Perform a punch that has a 50% evasion chance and deals 10 damage and 10 ko to enemies in front."; break;

			case "pnd_waterCrane1": sendStr = "Perform a jumping kick that has a 50% evasion chance, dealing 10 damage to all enemies around Panda."; break;
			case "pnd_waterCrane2": sendStr = "Perform a jumping kick that has a 50% evasion chance, dealing 20 damage to all enemies around Panda."; break;

			case "pnd_stasisBlow1": sendStr = "Perform a secret attack that temporary paralyzed any running or standing still target. (10 dmg, 3 sec.)"; break;
			case "pnd_stasisBlow2": sendStr = "Perform a secret attack that temporary paralyzed any running or standing still target. (10 dmg, 3 sec.)"; break;

			// deathBlow rank 1 states 10% and rank 2 states 15%; pnd_windWalker5 describes
			// doubling this chance.
			case "pnd_deathBlow1": sendStr = "Perform a deadly attack that has a 10% chance to instantly kill the target. Success rate also depends on target's current hp."; break;
			case "pnd_deathBlow2": sendStr = "Perform a deadly attack that has a 15% chance to instantly kill the target. Success rate also depends on target's current hp."; break;

			// shadowFist rank n states 3n effect damage on the second hit: 3 at rank 1 and 12 at
			// rank 4.
			case "pnd_shadowFist1": sendStr = "Gives Panda's normal attack and all SageFist skills, a second hit with 3 effect damage."; break;
			case "pnd_shadowFist2": sendStr = "Gives Panda's normal attack and all SageFist skills, a second hit with 6 effect damage."; break;
			case "pnd_shadowFist3": sendStr = "Gives Panda's normal attack and all SageFist skills, a second hit with 9 effect damage."; break;
			case "pnd_shadowFist4": sendStr = "Gives Panda's normal attack and all SageFist skills, a second hit with 12 effect damage."; break;

			// The spTransfer and sacredSageTechnique figures (15 to 30 sp, 100 to 150 hp) are the
			// effects that pnd_heavenBreath5 describes raising by Panda's level.
			case "pnd_spTransfer1": sendStr = "Transfer 15 sp from Panda to any friendly target."; break;
			case "pnd_spTransfer2": sendStr = "Transfer 30 sp from Panda to any friendly target."; break;

			case "pnd_sacredSageTechnique1": sendStr = "Enables Panda to refocus his over-charged sp into 100 hp."; break;
			case "pnd_sacredSageTechnique2": sendStr = "Enables Panda to refocus his over-charged sp into 150 hp."; break;

			// The wind&cloud and rain&storm keys contain an ampersand that callers must pass
			// literally; "pnd_windcloud1" matches nothing.
			case "pnd_wind&cloud1": sendStr = "Perform a series of soft attacks that have 30% evasion chance and deal 3x9 damage to enemies nearby."; break;
			case "pnd_wind&cloud2": sendStr = "Perform a series of soft attacks that have 30% evasion chance and deal 6x9 damage to enemies nearby."; break;

			case "pnd_rain&storm1": sendStr = "Perform powerful spinning kicks that have 30% evasion chance and deal 15x3 damage to enemies in range."; break;
			case "pnd_rain&storm2": sendStr = "Perform powerful spinning kicks that have 30% evasion chance and deal 30x3 damage to enemies in range."; break;

			// lotusPalm is single-target (30, then 50 damage), while heavenPalm hits an area for
			// 25x3 = 75 at rank 1 and 40x3 = 120 at rank 2.
			case "pnd_lotusPalm1": sendStr = "Perform an aura attack that deals 30 damage to a target from a distance."; break;
			case "pnd_lotusPalm2": sendStr = "Perform an aura attack that deals 50 damage to a target from a distance."; break;

			case "pnd_heavenPalm1": sendStr = "Perform an aura attack from a distance, dealing 25x3 damage to all targets in the area."; break;
			case "pnd_heavenPalm2": sendStr = "Perform an aura attack from a distance, dealing 40x3 damage to all targets in the area."; break;

			// The two mysticSage ranks differ only in interval, which halves from every 12 to
			// every 6 seconds.
			case "pnd_mysticSage1": sendStr = "Passively creates a double that takes half of 100 or more damage for Panda every 12 seconds."; break;
			case "pnd_mysticSage2": sendStr = "Passively creates a double that takes half of 100 or more damage for Panda every 6 seconds."; break;

			// Keys ending in 5 have no lower ranks in this switch. Each names a single top-tier
			// skill, and several describe upgrades to ranked skills above, such as nineSteps5 for
			// ThreeStep and RushingFalcon.
			case "pnd_auraBlast5": sendStr = "Changes the final combo of Panda's normal attack to an area attack."; break;
			case "pnd_auraField5": sendStr = "Enable Panda's sp charge to effect all allies around him, restoring 20% sp to them."; break;
			case "pnd_rollAround5": sendStr = "Perform a special controllable roll that evades most attacks. Also helps remove all lv.5 lock status."; break;
			case "pnd_safeGuard5": sendStr = "Gives Panda the ability to passively nullify one negative status every 3 minute."; break;
			case "pnd_superStatPlus5": sendStr = "Increases all basic stats by 10 points."; break;
			case "pnd_nineSteps5": sendStr = "Passively increases damage of ThreeStep and RushingFalcon by the number of its own hit."; break;
			case "pnd_qiBurst5": sendStr = "Enables QiStrike to unleash a giant fist that deals its damage in 6m line. Also extend delayQi by 3 sec."; break;
			case "pnd_ogreImpact5": sendStr = "GIncreases Pummel and Tower Rush's damage and range with a red ogre effect."; break;
			case "pnd_wallCrush5": sendStr = "Greatly increases ClimbingMountain's damage based on its target's height."; break;
			case "pnd_comboLink5": sendStr = "Temporary adds team's current comboes to Panda's attack power. (max +512 atk, 6 Sec.)"; break;
			case "pnd_drunkenSpin5": sendStr = "Adds 6 damage to drunkenFist and enables it to inflict 'drunk' status that reverses other player's movement."; break;
			case "pnd_timeAndTide5": sendStr = "Increases waterMonkey and waterCrane's damage and chance to evade other attacks by 50%."; break;
			case "pnd_windWalker5": sendStr = "Gives StasisBlow and DeathBlow the ability to warp Panda to target's location. Also double DeathBlow's chance of inflicting death."; break;
			case "pnd_spiritFist5": sendStr = "Increase effect of ShadowFist by 16% of Panda's lv. And increase the range of 'Sage' skills for 1m."; break;
			case "pnd_heavenBreath5": sendStr = "Increase SacredSage and SpTransfer's effects by Panda's current level."; break;
			case "pnd_revisedSkill5": sendStr = "Reduces all skills' sp consumption by 50%."; break;
			case "pnd_revisedMagic5": sendStr = "Reduces all skills' mp consumption by 20%."; break;
			case "pnd_revisedArt5": sendStr = "Reduces all skills' cooldown by 12%."; break;
			case "pnd_fuujinKen5": sendStr = "Perform a powerful tornado kicks that continuously pull and deal damages to enemies around Panda."; break;
			case "pnd_raijinKen5": sendStr = "Charge up and perform one powerful thunder kick from a long distance, damaging targets in wide area."; break;
		}
		// The result is either the matched description or the initial empty string; no other value
		// can come out.
		return sendStr;
	}
}
