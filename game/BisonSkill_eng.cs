/*
 * Returns a fixed English description for one of Bison's skill keys. The static getDes compares
 * the exact key with its case labels and assigns one literal per case. Unmatched keys, including
 * null, return string.Empty. Nothing is stored between calls, and no instance of this
 * MonoBehaviour is needed to call it.
 */
using UnityEngine;
using System;

/// <summary>
/// The attribute and base class allow attaching to a GameObject, but the static method uses no
/// instance state.
/// </summary>
[Serializable]
public class BisonSkill_eng : MonoBehaviour
{
    /// <summary>
    /// Lookup is an exact, case-sensitive match on the whole key with the "bsn_" prefix as written.
    /// For example, "bsn_slam1" matches but "bison_slam1" falls through to the empty result.
    /// </summary>
    public static string getDes(string skillname)
    {
        // With no default branch, this value is the result for every key the switch does not list.
        string Eng = string.Empty;

        // A null key selects no case and does not throw, so the caller gets the empty string.
        switch (skillname)
        {
            //Bison's skill
            case "bsn_nAttack1":
                // The trailing digit of each key selects one level, and each level needs its own
                // case and literal.
                Eng="Gives Bison the ability to use its normal attack's second combo.";
                break;

            case "bsn_nAttack2":
                Eng="Gives Bison the ability to use its normal attack's third combo.";
                break;

            case "bsn_nAttack3":
                // The spin chance goes from 25% to 40% between nAttack3 and nAttack4. The
                // improvedSwing texts below add 5% per level to this chance.
                Eng="Gives Bison 25% chance to do a special spinning attack on its third combo.";
                break;

            case "bsn_nAttack4":
                Eng="Gives Bison 40% chance to do a special spinning attack on its third combo.";
                break;

            case "bsn_cAttack1":
                // The maximum charge time doubles from 4 to 8 sec. The solidHold5 text counts
                // charge time beyond those 8 sec.
                Eng="Gives Bison the ability to do a spinning charged attack (max 4 sec).";
                break;

            case "bsn_cAttack2":
                Eng="Gives Bison the ability to do a spinning charged attack (max 8 sec).";
                break;

            case "bsn_holdCharge1":
                Eng="Gives Bison the ability to hold its charged attack and release it later.";
                break;

            case "bsn_bloodRage1":
                // Both the chance and the SP gain double from level 1 to level 2. The bloodBath5
                // text doubles the SP again, so level 2 would read as 8 sp.
                Eng="Gives Bison 20% chance to gain 2 sp when it gets hit.";
                break;

            case "bsn_bloodRage2":
                Eng="Gives Bison 40% chance to gain 4 sp when it gets hit.";
                break;

            case "bsn_bruteStrength1":
                // The bonus is 5% per level, reaching 20% at level 4.
                Eng="Increases the damage of Bison's normal and charged attack by 5%.";
                break;

            case "bsn_bruteStrength2":
                Eng="Increases the damage of Bison's normal and charged attack by 10%.";
                break;

            case "bsn_bruteStrength3":
                Eng="Increases the damage of Bison's normal and charged attack by 15%.";
                break;

            case "bsn_bruteStrength4":
                Eng="Increases the damage of Bison's normal and charged attack by 20%.";
                break;

            case "bsn_statPlus1":
                // All four statPlus levels share one text, so the description does not reveal
                // which level is shown.
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bsn_statPlus2":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bsn_statPlus3":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bsn_statPlus4":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bsn_enrage1":
                // The attack bonus is 4 per level plus 4: 8, 12, 16 and 20 percent. Every level
                // lasts 15 sec.
                Eng="Temporary increases Bison's attack power by 8% (15 sec)";
                break;

            case "bsn_enrage2":
                Eng="Temporary increases Bison's attack power by 12% (15 sec)";
                break;

            case "bsn_enrage3":
                Eng="Temporary increases Bison's attack power by 16% (15 sec)";
                break;

            case "bsn_enrage4":
                Eng="Temporary increases Bison's attack power by 20% (15 sec)";
                break;

            case "bsn_slam1":
                // The removable lock level rises from 3 to 5. The aspectOfTheHorde5 text extends
                // it to lv.6.
                Eng="Do a slam attack that deals damage in short range and remove all lv3 lock status.";
                break;

            case "bsn_slam2":
                Eng="Do a slam attack that deals damage in short range and remove all lv5 lock status.";
                break;

            case "bsn_trample1":
                // Both trample levels return identical text.
                Eng="Trample forward and deal damage in a long straight line.";
                break;

            case "bsn_trample2":
                Eng="Trample forward and deal damage in a long straight line.";
                break;

            case "bsn_knockDown1":
                // The ko is 10 times the level, from 10 to 40. The aftershock5 text adds another
                // 10.
                Eng="Perform a smashing move that knocks down targets in front. (10 ko)";
                break;

            case "bsn_knockDown2":
                Eng="Perform a smashing move that knocks down targets in front. (20 ko)";
                break;

            case "bsn_knockDown3":
                Eng="Perform a smashing move that knocks down targets in front. (30 ko)";
                break;

            case "bsn_knockDown4":
                Eng="Perform a smashing move that knocks down targets in front. (40 ko)";
                break;

            case "bsn_controlledSwing1":
                Eng="Enable Bison's charged attack to be controlled and increase duration of 'Hold Charge' by 1 sec.";
                break;

            case "bsn_improvedSwing1":
                Eng="Increase speed of Bison's charged attack and its chance to perform its spinning combo 3 by 5%.";
                break;

            case "bsn_improvedSwing2":
                Eng="Increase speed of Bison's charged attack and its chance to perform its spinning combo 3 by 10%.";
                break;

            case "bsn_improvedSwing3":
                Eng="Increase speed of Bison's charged attack and its chance to perform its spinning combo 3 by 15%.";
                break;

            case "bsn_farStun1":
                // Level 1 uses half the target's distance and level 2 the full distance. For
                // example, a target 20 away gives 10 at level 1 and 20 at level 2.
                Eng="Perform a stomping move that deals damage and ko equal to half the target's distance.";
                break;

            case "bsn_farStun2":
                Eng="Perform a stomping move that deals damage and ko equal to the target's distance.";
                break;

            case "bsn_instantRush1":
                // The text sets a 16m minimum distance for this rush.
                Eng="Perform a rushing move toward the target. (must be more than 16m away.)";
                break;

            case "bsn_berserkerRush1":
                // The chance is 4% times the level and the life steal is 4% times the level plus
                // 4%, while the speed bonus stays at +10%. Level 3 therefore reads 12% and 16%.
                // The rageControl5 text raises the level by 1.
                Eng="Gives Bison 4% chance to get 'berserkerRush1' status when it gets hit. (+10% spd, 8% life steal)";
                break;

            case "bsn_berserkerRush2":
                Eng="Gives Bison 8% chance to get 'berserkerRush2' status when it gets hit. (+10% spd, 12% life steal)";
                break;

            case "bsn_berserkerRush3":
                Eng="Gives Bison 12% chance to get 'berserkerRush3' status when it gets hit. (+10% spd, 16% life steal)";
                break;

            case "bsn_berserkerRush4":
                Eng="Gives Bison 16% chance to get 'berserkerRush4' status when it gets hit. (+10% spd, 20% life steal)";
                break;

            case "bsn_restingGlory1":
                // This is a single-level entry that applies when Bison dies.
                Eng="Returns 35% of Bison's max hp to all teammates when Bison is dead.";
                break;

            case "bsn_furyTrance1":
                // Each level lowers the HP threshold by 20 and raises the attack bonus by 20:
                // 60%/+20, 40%/+40, 20%/+60.
                Eng="Gives 'fury1' status to Bison when its HP is lower than 60% (+20 atk)";
                break;

            case "bsn_furyTrance2":
                Eng="Gives 'fury2' status to Bison when its HP is lower than 40% (+40 atk)";
                break;

            case "bsn_furyTrance3":
                Eng="Gives 'fury3' status to Bison when its HP is lower than 20% (+60 atk)";
                break;

            case "bsn_overPower1":
                // The attack multiplier is the level plus one, so level 1 doubles and level 2
                // triples.
                Eng="Temporary gives Bison 'overPower1' status and double its atk power.";
                break;

            case "bsn_overPower2":
                Eng="Temporary gives Bison 'overPower2' status and triple its atk power.";
                break;

            case "bsn_overSwing1":
                Eng="Enables Bison with 'overPower' status to do a special charged attack. (-20SP)";
                break;

            case "bsn_powerCleave1":
                // The hate added is 30 per level. The powerHammer texts replace that hate with ko
                // at 10 per level.
                Eng="Do a special attack, dealing extra damage and 30 hate.";
                break;

            case "bsn_powerCleave2":
                Eng="Do a special attack, dealing extra damage and 60 hate.";
                break;

            case "bsn_powerHammer1":
                Eng="Changes PowerCleave's hate damage to 10 ko when Bison uses a hammer.";
                break;

            case "bsn_powerHammer2":
                Eng="Changes PowerCleave's hate damage to 20 ko when Bison uses a hammer.";
                break;

            case "bsn_warcry1":
                // Per level, the hate rises by 20 and the fear reduction by 10%.
                Eng="Gives all enemies in range 20 hate and 'fear1' status, decreasing their attack and talent by 10%.";
                break;

            case "bsn_warcry2":
                Eng="Gives all enemies in range 40 hate and 'fear2' status, decreasing their attack and talent by 20%.";
                break;

            case "bsn_overlord1":
                // The defense bonus is 10 per level, and the 12m radius stays the same.
                Eng="Passively increases 10 def to Bison and any allies within 12m range.";
                break;

            case "bsn_overlord2":
                Eng="Passively increases 20 def to Bison and any allies within 12m range.";
                break;

            case "bsn_overPride1":
                // The 20% chance is fixed for all four overPride levels. The multiplier is the
                // level plus one, from double to quintuple.
                Eng="Gives Bison 20% chance to double its normal attack's hate and ko.";
                break;

            case "bsn_overPride2":
                Eng="Gives Bison 20% chance to triple its normal attack's hate and ko.";
                break;

            case "bsn_overPride3":
                Eng="Gives Bison 20% chance to quadruple its normal attack's hate and ko.";
                break;

            case "bsn_overPride4":
                Eng="Gives Bison 20% chance to quintuple its normal attack's hate and ko.";
                break;

            case "bsn_ironSkin1":
                // The reduction is 8% per level for enemies within 6m. The diamondSkin texts use
                // the same percentages for enemies beyond 12m. With the steelSkin5 and
                // mythrilSkin5 texts, both cutoffs move to 9m, so an enemy at 10m would then count
                // for diamondSkin.
                Eng="Decreases Bison's damage taken from enemies within 6m range by 8%.";
                break;

            case "bsn_ironSkin2":
                Eng="Decreases Bison's damage taken from enemies within 6m range by 16%.";
                break;

            case "bsn_ironSkin3":
                Eng="Decreases Bison's damage taken from enemies within 6m range by 24%.";
                break;

            case "bsn_ironShield1":
                // The shield lasts 6 sec, and the steelSkin5 text adds 2, for 8 sec.
                Eng="Temporary gives Bison 'ironShield1' status, blocking all damage taken from enemies within 6m. (6 sec)";
                break;

            case "bsn_diamondSkin1":
                Eng="Decreases Bison's damage taken from enemy farer than 12m range by 8%.";
                break;

            case "bsn_diamondSkin2":
                Eng="Decreases Bison's damage taken from enemy farer than 12m range by 16%.";
                break;

            case "bsn_diamondSkin3":
                Eng="Decreases Bison's damage taken from enemy farer than 12m range by 24%.";
                break;

            case "bsn_diamondShield1":
                // This uses the same 6 sec duration as ironShield, extended by 2 sec in the
                // mythrilSkin5 text.
                Eng="Temporary gives Bison 'diamondShield1' status, blocking all damage taken from enemies farer than 12m. (6 sec)";
                break;

            case "bsn_earthRupture1":
                // Level 1 sends one wave forward, and level 2 sends three.
                Eng="Release a powerful wave forward, dealing damage to all enemies along its path.";
                break;

            case "bsn_earthRupture2":
                Eng="Release three-ways waves, dealing damage to all enemies along their paths.";
                break;

            case "bsn_earthSmasher1":
                // Both earthSmasher levels return identical text.
                Eng="Perform a heavy earth smashing move, dealing damage to all enemies in large area.";
                break;

            case "bsn_earthSmasher2":
                Eng="Perform a heavy earth smashing move, dealing damage to all enemies in large area.";
                break;

            case "bsn_colossalWeapon1":
                // The splash is 20% per level. For example, a 100 damage hit would splash 20 at
                // level 1 and 40 at level 2 within 8m.
                Eng="Enable Bison's normal attack to splash 20% of its damage to all enemies within 8m range.";
                break;

            case "bsn_colossalWeapon2":
                Eng="Enable Bison's normal attack to splash 40% of its damage to all enemies within 8m range.";
                break;

            case "bsn_colossalArmor1":
                // The dmg and ko returned each equal the level, per hit taken.
                Eng="Returns 1 dmg and 1 ko back to Bison's attacker, whenever Bison is damaged.";
                break;

            case "bsn_colossalArmor2":
                Eng="Returns 2 dmg and 2 ko back to Bison's attacker, whenever Bison is damaged.";
                break;

            case "bsn_titanForm1":
                // From level 1 to level 2, defense and vit rise from 50 to 80 and the HP restored
                // from 250 to 400.
                Eng="Temporary transforms Bison into a giant form. Adds 50 def, 50 vit and restores 250 hp.";
                break;

            case "bsn_titanForm2":
                Eng="Temporary transforms Bison into a giant form. Adds 80 def, 80 vit and restores 400 hp.";
                break;

            case "bsn_addedSwing5":
                // Keys ending in 5 from here on each have one entry with no lower-level siblings.
                Eng="Enable Bison the ability to add another spinning attack after its third combo.";
                break;

            case "bsn_solidHold5":
                Eng="Blocks all ko to Bison during its charged action. Increases HoldCharge's duration equal to charged time beyond 8 sec. (+12s max)";
                break;

            case "bsn_bloodBath5":
                Eng="Double the sp returned from bloodRage.";
                break;

            case "bsn_rawStrength5":
                Eng="Gives Bison 12% chance to increases its normal and charged attack's damage by 100%.";
                break;

            case "bsn_superStatPlus5":
                Eng="Increases all basic stats by 10 points";
                break;

            case "bsn_rageControl5":
                Eng="Increases enrage and berserkerRush's level by 1 and double their durations.";
                break;

            case "bsn_aspectOfTheHorde5":
                Eng="Widen Bison's slam and tranple's damage area and gives them ability to remove lv.6 lock status.";
                break;

            case "bsn_aftershock5":
                Eng="Widen and add 10 ko to KnockDown and make it inflict a 'aftershock' status that deals ko every 3 sec.";
                break;

            case "bsn_spinHack5":
                Eng="Increases the range of Bison's charged attack by 40% and increases its damage by 10%.";
                break;

            case "bsn_massStun5":
                Eng="Gives FarStun an additional ko damage equal to 50% of Bison's level to enemies within 5m range.";
                break;

            case "bsn_powerReel5":
                Eng="Increases the damage of powerCleave by 50% and make it reels nearby enemies toward Bison.";
                break;

            case "bsn_onslaught5":
                // At 10% of total hate, the 1999 cap is reached at 19990 hate, and any higher hate
                // still gives 1999.
                Eng="Create an destructive roar that deals damage equal to 10% of Bison's total hate. (Max 1999 Dmg)";
                break;

            case "bsn_prideCrusher5":
                Eng="Smash the ground in front, dealing extra damage equals to target's hate toward Bison.";
                break;

            case "bsn_steelSkin5":
                Eng="Increases range effect of IronSkin/Shield to 9m, and increases IronShield's duration by 2 sec.";
                break;

            case "bsn_mythrilSkin5":
                Eng="Reduces range effect of DiamondSkin/Shield to 9m, and increases DiamondShield's duration by 2 sec.";
                break;

            case "bsn_revisedSkill5":
                // The three revised texts match those in the Bat description file word for word.
                Eng="Reduces all skills' sp consumption by 50%.";
                break;

            case "bsn_revisedMagic5":
                Eng="Reduces all skills' mp consumption by 20%.";
                break;

            case "bsn_revisedArt5":
                Eng="Reduces all skills' cooldown by 12%.";
                break;
            // The last two cases sit without blank lines between them but behave like every other
            // case.
            case "bsn_magmaClutter5":
                Eng="Perform a double stike attack that deals heavy damage to target.";
                break;
            case "bsn_calamityHammer5":
                Eng="Perform a move that repeatively deals heavy damage to target over time.";
                break;
        }
        // Every case breaks to here, so this is the method's only exit.
        return Eng;
    }
}
