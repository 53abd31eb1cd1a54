/*
 * Returns the English description for a Penguin skill key from one static string switch. getDes
 * compares the given key, which carries the "pgn_" prefix, against literal cases and returns the
 * matching sentence. Anything unmatched, including Panda "pnd_" keys, gives an empty string. The
 * class keeps no state, so calls are independent and need no component instance. The figures in
 * the sentences are display text and are not computed here.
 */
using UnityEngine;

/// <summary>
/// getDes is static, so callers use PenguinSkill_eng.getDes(key) directly, with no instance of the
/// component.
/// </summary>
[System.Serializable]
public class PenguinSkill_eng : MonoBehaviour {

	/// <summary>
	/// Lookup is exact and case-sensitive: "pgn_intellect1" misses because the case is spelled
	/// "pgn_Intellect1" with a capital I. A null key matches no case and yields the empty string.
	/// </summary>
	public static string getDes(string skillname){
		// The switch has no default branch, so this initial value is the result for every unknown
		// key.
		string sendStr = string.Empty;
		switch(skillname){

			// Penguin has two nAttack ranks, which unlock the second and third combo hits.
			case "pgn_nAttack1": sendStr = "Gives Penguin the ability to use its normal attack's second combo."; break;
			case "pgn_nAttack2": sendStr = "Gives Penguin the ability to use its normal attack's third combo."; break;

			// Charge rank n states 3n% of attack channelled into 3n~6n mp per second: rank 2 reads
			// 6% and 6~12, and rank 4 reads 12% and 12~24.
			case "pgn_cAttack1": sendStr = "Gives Penguin the ability to charge and channel 3% of its attack into 3~6 mp every second."; break;
			case "pgn_cAttack2": sendStr = "Gives Penguin the ability to charge and channel 6% of its attack into 6~12 mp every second."; break;
			case "pgn_cAttack3": sendStr = "Gives Penguin the ability to charge and channel 9% of its attack into 9~18 mp every second."; break;
			case "pgn_cAttack4": sendStr = "Gives Penguin the ability to charge and channel 12% of its attack into 12~24 mp every second."; break;

			// All four Intellect ranks return the same +10 sentence; statPlus and astralTalent
			// below repeat their text across ranks in the same way.
			case "pgn_Intellect1": sendStr = "Increases Penguin's intelligent by another 10 points."; break;
			case "pgn_Intellect2": sendStr = "Increases Penguin's intelligent by another 10 points."; break;
			case "pgn_Intellect3": sendStr = "Increases Penguin's intelligent by another 10 points."; break;
			case "pgn_Intellect4": sendStr = "Increases Penguin's intelligent by another 10 points."; break;

			// The multi-cast keys are doubleCast1 and tripleCast2. There is no case for
			// "pgn_tripleCast1" or "pgn_doubleCast2", so those keys return the empty string.
			case "pgn_doubleCast1": sendStr = "Temporary gives Penguin the ability to cast the next spell twice."; break;
			case "pgn_tripleCast2": sendStr = "Temporary gives Penguin the ability to cast the next spell three times."; break;

			case "pgn_statPlus1": sendStr = "Increases all basic stats by 2 points."; break;
			case "pgn_statPlus2": sendStr = "Increases all basic stats by 2 points."; break;
			case "pgn_statPlus3": sendStr = "Increases all basic stats by 2 points."; break;
			case "pgn_statPlus4": sendStr = "Increases all basic stats by 2 points."; break;

			// ManaMissile rank n states n+1 arrows at 12+3n damage each, so rank 1 is 2x15 = 30
			// and rank 4 is 5x24 = 120.
			case "pgn_manaMissile1": sendStr = "Cast two magic arrows that automatically fly toward target, dealing 15 damage each."; break;
			case "pgn_manaMissile2": sendStr = "Cast three magic arrows that automatically fly toward target, dealing 18 damage each."; break;
			case "pgn_manaMissile3": sendStr = "Cast four magic arrows that automatically fly toward target, dealing 21 damage each."; break;
			case "pgn_manaMissile4": sendStr = "Cast five magic arrows that automatically fly toward target, dealing 24 damage each."; break;

			// ManaArc damage is 10n for rank n, from 10 up to 40.
			case "pgn_manaArc1": sendStr = "Instantly release a magical wave that deal 10 damage to enemies around Penguin."; break;
			case "pgn_manaArc2": sendStr = "Instantly release a magical wave that deal 20 damage to enemies around Penguin."; break;
			case "pgn_manaArc3": sendStr = "Instantly release a magical wave that deal 30 damage to enemies around Penguin."; break;
			case "pgn_manaArc4": sendStr = "Instantly release a magical wave that deal 40 damage to enemies around Penguin."; break;

			// Dispell rank n clears magical status up to lv.2n, so rank 2 reaches lv.4;
			// pgn_parallelShift5 describes raising this level by one more.
			case "pgn_dispell1": sendStr = "Instantly unlease a magical wave that removes all lv.2 magical status from all frends and enemies in the area."; break;
			case "pgn_dispell2": sendStr = "Instantly unlease a magical wave that removes all lv.4 magical status from all frends and enemies in the area."; break;

			case "pgn_blink1": sendStr = "Instantly teleport Penguin 5m forward."; break;
			case "pgn_blink2": sendStr = "Instantly teleport Penguin 8m forward."; break;

			// mpTransfer rank n states 30n mp plus a bonus of 10% of Penguin's max mp. With 200
			// max mp, rank 2 reads as 60 + 20 = 80.
			case "pgn_mpTransfer1": sendStr = "Transfer 30mp from Penguin to target with 10% Penguin's max mp bonus."; break;
			case "pgn_mpTransfer2": sendStr = "Transfer 60mp from Penguin to target with 10% Penguin's max mp bonus."; break;
			// manaBurn burns 25, then 45 mp; pgn_manaSurge5 describes adding 10% of Penguin's mp
			// to its damage.
			case "pgn_manaBurn1": sendStr = "Burn 25 mp from target and deal damage equal to the difference between its mp and max mp."; break;
			case "pgn_manaBurn2": sendStr = "Burn 45 mp from target and deal damage equal to the difference between its mp and max mp."; break;

			// fallingStars raises both range (12m to 16m) and damage (30 to 40). fallingComets
			// keeps five hits and raises per-hit damage, from 30x5 = 150 to 45x5 = 225.
			case "pgn_fallingStars1": sendStr = "Call upon stars to fall toward all enemies in 12m range around Penguin, dealing 30 damage each."; break;
			case "pgn_fallingStars2": sendStr = "Call upon stars to fall toward all enemies in 16m range around Penguin, dealing 40 damage each."; break;

			case "pgn_fallingComets1": sendStr = "Call meteors to randomly fall toward the target, dealing 30x5 damage."; break;
			case "pgn_fallingComets2": sendStr = "Call meteors to randomly fall toward the target, dealing 45x5 damage."; break;

			// The manaVortex figures are per 2-second tick: rank 1 deals 24 and drains 4 mp, and
			// rank 3 deals 48 and drains 8.
			case "pgn_manaVortex1": sendStr = "Create a vortex that deals 24 damage and drains 4 mp every 2 seconds from nearby enemies."; break;
			case "pgn_manaVortex2": sendStr = "Create a vortex that deals 32 damage and drains 6 mp every 2 seconds from nearby enemies."; break;
			case "pgn_manaVortex3": sendStr = "Create a vortex that deals 48 damage and drains 8 mp every 2 seconds from nearby enemies."; break;

			// novaFlare1 has one rank and describes behaviour added to ManaVortex rather than a
			// separate attack.
			case "pgn_novaFlare1": sendStr = "Return ManaVortex mp to Penguin after it has disappeared. Activate this to destroy ManaVortex and deal damage equal to its hp and mp. "; break;

			case "pgn_astralTalent1": sendStr = "Increases Penguin's talent by another 10 points."; break;
			case "pgn_astralTalent2": sendStr = "Increases Penguin's talent by another 10 points."; break;
			case "pgn_astralTalent3": sendStr = "Increases Penguin's talent by another 10 points."; break;
			case "pgn_astralTalent4": sendStr = "Increases Penguin's talent by another 10 points."; break;

			case "pgn_meteora1": sendStr = "Call out a giant meteor from the sky, dealing 350 damage in a wide area."; break;
			case "pgn_meteora2": sendStr = "Call out a giant meteor from the sky, dealing 500 damage in a wide area."; break;

			// frozenBlast damage is 18 + 12n for rank n: 30, 42, 54, 66.
			case "pgn_frozenBlast1": sendStr = "Cast an ice spell that deals 30 damage in small area and temporary slows down its targets."; break;
			case "pgn_frozenBlast2": sendStr = "Cast an ice spell that deals 42 damage in small area and temporary slows down its targets."; break;
			case "pgn_frozenBlast3": sendStr = "Cast an ice spell that deals 54 damage in small area and temporary slows down its targets."; break;
			case "pgn_frozenBlast4": sendStr = "Cast an ice spell that deals 66 damage in small area and temporary slows down its targets."; break;

			// arcticWind hits three times for 5 + 10n each, so rank 1 totals 45 and rank 3 totals
			// 105. arcticFrost1 below adds a frost chance to it.
			case "pgn_arcticWind1": sendStr = "Cast a frozen wind forward, dealing 15x3 damage and slowing down all targets in its path."; break;
			case "pgn_arcticWind2": sendStr = "Cast a frozen wind forward, dealing 25x3 damage and slowing down all targets in its path."; break;
			case "pgn_arcticWind3": sendStr = "Cast a frozen wind forward, dealing 35x3 damage and slowing down all targets in its path."; break;

			case "pgn_arcticFrost1": sendStr = "Gives 'Arctic Wind' a 20% chance to inflict 'frost' and temporary lock down its targets.";break;

			// iceShield hp is 15 + 15n, from 30 at rank 1 to 75 at rank 4; pgn_frostSpike5
			// describes adding Penguin's level to it.
			case "pgn_iceShield1": sendStr = "Cast an ice shield with 30 hp at friendly target, temporary blocking all damage and ko."; break;
			case "pgn_iceShield2": sendStr = "Cast an ice shield with 45 hp at friendly target, temporary blocking all damage and ko."; break;
			case "pgn_iceShield3": sendStr = "Cast an ice shield with 60 hp at friendly target, temporary blocking all damage and ko."; break;
			case "pgn_iceShield4": sendStr = "Cast an ice shield with 75 hp at friendly target, temporary blocking all damage and ko."; break;

			// iceBlock rank 2 raises both the block count (three to five) and the range (8m to
			// 12m).
			case "pgn_iceBlock1": sendStr = "Create three blocks of ice that temporary slow down nearby enemies within 8m range."; break;
			case "pgn_iceBlock2": sendStr = "Create five blocks of ice that temporary slow down nearby enemies within 12m range."; break;

			case "pgn_snowMan1": sendStr = "Transform one target enemy into a snowman, rendering it motionless for 6 seconds."; break;
			case "pgn_snowMan2": sendStr = "Transform one target enemy into a snowman, rendering it motionless for 10 seconds."; break;

			// Tornado deals 30n dps for rank n; the typhoon1 case after it adds target following.
			case "pgn_tornado1": sendStr = "Cast a small controllable tornado that deals 30 dps to enemies that it hits."; break;
			case "pgn_tornado2": sendStr = "Cast a small controllable tornado that deals 60 dps to enemies that it hits"; break;
			case "pgn_tornado3": sendStr = "Cast a small controllable tornado that deals 90 dps to enemies that it hits"; break;

			case "pgn_typhoon1": sendStr = "Gives tornadoes the ability to follow the target automatically (if the target was locked during cast)."; break;

			// frostBite rank n names status 'ice' n at 100% and a 4n% chance of 'frost1', so rank
			// 3 reads ice3 and 12%.
			case "pgn_frostBite1": sendStr = "Gives Penguin's normal attack 100% chance to inflict 'ice1' and 4% chance to inflict 'frost1'."; break;
			case "pgn_frostBite2": sendStr = "Gives Penguin's normal attack 100% chance to inflict 'ice2' and 8% chance to inflict 'frost1'."; break;
			case "pgn_frostBite3": sendStr = "Gives Penguin's normal attack 100% chance to inflict 'ice3' and 12% chance to inflict 'frost1'."; break;
			case "pgn_frostBite4": sendStr = "Gives Penguin's normal attack 100% chance to inflict 'ice4' and 16% chance to inflict 'frost1'."; break;

			// The two absoluteZero ranks change only damage, from 95 to 135; status and duration
			// stay the same.
			case "pgn_absoluteZero1": sendStr = "Cast a freezing spell at one enemy, dealing 95 damage and inflicting 'ice 2' for 12 seconds."; break;
			case "pgn_absoluteZero2": sendStr = "Cast a freezing spell at one enemy, dealing 135 damage and inflicting 'ice 2' for 12 seconds."; break;

			case "pgn_blizzard1": sendStr = "Cast up a storm that continuously deals 40 damage in wide area around the target."; break;
			case "pgn_blizzard2": sendStr = "Cast up a storm that continuously deals 60 damage in wide area around the target."; break;

			// arcticEmperor break damage rises by half from rank 1 to rank 2, from 120 to 180.
			case "pgn_arcticEmperor1": sendStr = "Cast up a giant ice castle that locks down all nearby targets and deals 120 damage when it breaks."; break;
			case "pgn_arcticEmperor2": sendStr = "Cast up a giant ice castle that locks down all nearby targets and deals 180 damage when it breaks"; break;

			// Keys ending in 5 are single-rank top-tier entries, and many describe upgrades to a
			// ranked skill above. For example, moreMissile5's +2 missiles and +6 damage would take
			// rank 4 ManaMissile's 5x24 to 7x30.
			case "pgn_spreadShot5": sendStr = "Gives Penguin's normal attack a 40% chance to fire three missiles instead of one."; break;
			case "pgn_manaField5": sendStr = "Increases mp return from charging equal to Penguin's level. Also enables it to affect allies around him."; break;
			case "pgn_focusIntellect5": sendStr = "Greatly increases damage from Penguin's next spell with Penguin's intelligent."; break;
			case "pgn_doubleSpell5": sendStr = "Gives Penguin a 12% chance to perform a double cast on any spells."; break;
			case "pgn_superStatPlus5": sendStr = "Increases all basic stats by 10 points."; break;
			case "pgn_moreMissile5": sendStr = "Increases the number of ManaMissile by 2 and adds 6 damage to all of them."; break;
			case "pgn_penguinOfArc5": sendStr = "Increases the damage of ManaArc by Penguin's current level."; break;
			case "pgn_parallelShift5": sendStr = "Instantly warp Penguin and nearby allies forward, removing all lv.5 lock status. Also increases level of dispell by 1."; break;
			case "pgn_manaSurge5": sendStr = "Adds 10% of Penguin's mp to ManaBurn's damage."; break;
			case "pgn_giantStar5": sendStr = "Increases FallingStar and FallingComet's range by 50% and their damage output by 25%."; break;
			case "pgn_frozenBreak5": sendStr = "Increases the radius of frozenBlast by 2m. and makes it deal special damage to any target with ice status."; break;
			case "pgn_deadlyFrost5": sendStr = "Increases the range of ArcticWind by 100%, and makes it deal special damge to any target with frost status."; break;
			case "pgn_frostSpike5": sendStr = "Adds Penguin's current level to IceShield's hp, also gives it a chance to passively unlease a freezing wind when hit."; break;
			case "pgn_snowBall5": sendStr = "Transform a snowman into a snowball that deals special damage to the target inside when it breaks."; break;
			case "pgn_iceTwister5": sendStr = "Increases Tornadoและ's movement speed and gives it a 9% chance to inflict frost status."; break;
			// These three revised keys state the same 50% sp, 20% mp and 12% cooldown reductions
			// as the Panda entries, in different wording.
			case "pgn_revisedSkill5": sendStr = "reduce SP consume from using skill for 50%."; break;
			case "pgn_revisedMagic5": sendStr = "reduce MP consume from using skill for 20%."; break;
			case "pgn_revisedArt5": sendStr = "reduce skill CD for 12%."; break;
			// cosmicRift5 affects Penguin alone, while cosmicFriday5 covers all allies in the
			// area.
			case "pgn_cosmicRift5": sendStr = "Warp Penguin to another dimension, preventing all damage dealt from him or to him."; break;
			case "pgn_cosmicFriday5": sendStr = "Channel all allies in the area into another dimension, preventing all damage dealt from them or to them."; break;


		}
		// The result is either a matched sentence or the empty string set at the start.
		return sendStr;
	}
}
