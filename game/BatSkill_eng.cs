/*
 * Returns a fixed English description for one of Bat's skill keys. The static getDes compares the
 * exact key against its case labels and assigns one string literal per case. A key that matches no
 * case, including null, leaves the result at string.Empty. Nothing is stored between calls and no
 * instance is needed, so calls can come in any order even though the class derives from
 * MonoBehaviour.
 */
using UnityEngine;
using System;

/// <summary>
/// The attribute and the MonoBehaviour base let the class be attached to a GameObject, but getDes
/// reads no instance data, so callers use it only through the type name.
/// </summary>
[Serializable]
public class BatSkill_eng : MonoBehaviour
{
    /// <summary>
    /// Matching is an exact, case-sensitive comparison of the whole key. For example, "bat_curse1"
    /// matches but "Bat_curse1" or "bat_curse" returns empty. Every case only assigns Eng and
    /// breaks, so the caller receives exactly one literal or the empty string.
    /// </summary>
    public static string getDes(string skillname)
    {
        // The switch has no default branch, so this starting value is what any unmatched key
        // returns.
        string Eng = string.Empty;

        // A null skillname matches no case label here rather than throwing, so it also ends with
        // the empty result.
        switch (skillname)
        {
            //Bat's skill
            case "bat_nAttack1":
                // In this switch the trailing digit of a key selects one level of a skill. Each
                // level is a separate case with its own literal, so adding a level means adding a
                // new case.
                Eng="Gives Bat the ability to use her normal attack's second strike.";
                break;

            case "bat_nAttack2":
                Eng="Gives Bat the ability to use her normal attack's third strike.";
                break;

            case "bat_nAttack3":
                // Level 3 of nAttack changes the third strike that nAttack2 unlocked rather than
                // adding a fourth strike.
                Eng="Changes Bat's third combo into a three-way projectile attack.";
                break;

            case "bat_cAttack1":
                // Across the three cAttack levels the percentage rises by 3 and the damage range
                // scales with the level n as n~9n. Level 1 gives 6% and 1~9, level 2 gives 9% and
                // 2~18, and level 3 gives 12% and 3~27. The drainMana cases below repeat these
                // exact numbers level for level.
                Eng="Gives Bat the ability to charge and drain HP from the target. (6% atk, 1~9 dmg)";
                break;

            case "bat_cAttack2":
                Eng="Gives Bat the ability to charge and drain HP from the target. (9% atk, 2~18 dmg)";
                break;

            case "bat_cAttack3":
                Eng="Gives Bat the ability to charge and drain HP from the target. (12% atk, 3~27 dmg)";
                break;

            case "bat_drainMana1":
                Eng="Gives 'drain life' the ability to also drain MP from the target. (6% atk, 1~9 dmg)";
                break;

            case "bat_drainMana2":
                Eng="Gives 'drain life' the ability to also drain MP from the target. (9% atk, 2~18 dmg)";
                break;

            case "bat_drainMana3":
                Eng="Gives 'drain life' the ability to also drain MP from the target. (12% atk, 3~27 dmg)";
                break;

            case "bat_massCast1":
                // Both massCast levels keep the 18 m radius, and only the duration grows, from 6
                // to 9 sec.
                Eng="Temporary enable Bat's spells to effect all targets within 18 m range. (6 sec)";
                break;

            case "bat_massCast2":
                Eng="Temporary enable Bat's spells to effect all targets within 18 m range. (9 sec)";
                break;

            case "bat_statPlus1":
                // The four statPlus levels return identical text, so a caller cannot tell these
                // levels apart from the description alone.
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bat_statPlus2":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bat_statPlus3":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bat_statPlus4":
                Eng="Increases all basic stats by 2 points.";
                break;

            case "bat_phantomBane1":
                // The damage numerator rises by 6 per level (9, 15, 21, 27, each over 2) while the
                // 12 sec duration stays fixed. The status name in the text follows the level,
                // bane1 to bane4.
                Eng="Inflict target with 'bane1' dealing constant effect damage over a period of time. (9/2 dps, 12 sec)";
                break;

            case "bat_phantomBane2":
                Eng="Inflict target with 'bane2' dealing constant effect damage over a period of time. (15/2 dps, 12 sec)";
                break;

            case "bat_phantomBane3":
                Eng="Inflict target with 'bane3' dealing constant effect damage over a period of time. (21/2 dps, 12 sec)";
                break;

            case "bat_phantomBane4":
                Eng="Inflict target with 'bane4' dealing constant effect damage over a period of time. (27/2 dps, 12 sec)";
                break;

            case "bat_shadowGaze1":
                // Damage rises by 12 per level, from 24 at level 1 to 60 at level 4. The
                // demonGaze5 text further down adds another 12.
                Eng="Instantly deal some damage to the target. (24 dmg)";
                break;

            case "bat_shadowGaze2":
                Eng="Instantly deal some damage to the target. (36 dmg)";
                break;

            case "bat_shadowGaze3":
                Eng="Instantly deal some damage to the target. (48 dmg)";
                break;

            case "bat_shadowGaze4":
                Eng="Instantly deal some damage to the target. (60 dmg)";
                break;

            case "bat_dissolute1":
                // The cutoff rises from level 3 to level 5 between the two dissolute entries.
                Eng="Remove all possitive status that has level lower than 3.";
                break;

            case "bat_dissolute2":
                Eng="Remove all possitive status that has level lower than 5.";
                break;

            case "bat_corruption1":
                // Per-attack damage goes from 30 to 45 while the 15 sec duration is unchanged.
                Eng="Inflict target with 'corruption1' status, dealing 30 effect damage every time it attacks. (15 sec)";
                break;

            case "bat_corruption2":
                Eng="Inflict target with 'corruption2' status, dealing 45 effect damage every time it attacks. (15 sec)";
                break;

            case "bat_curse1":
                // The stat reduction rises by 3 per level: 6, 9, 12 and 15 over levels 1 to 4, all
                // lasting 15sec.
                Eng="Inflict target with 'curse1' status that decrease all stats for 6 points. (15sec)";
                break;

            case "bat_curse2":
                Eng="Inflict target with 'curse1' status that decrease all stats for 9 points. (15sec)";
                break;

            case "bat_curse3":
                Eng="Inflict target with 'curse1' status that decrease all stats for 12 points. (15sec)";
                break;

            case "bat_curse4":
                Eng="Inflict target with 'curse1' status that decrease all stats for 15 points.(15sec)";
                break;

            case "bat_echoes1":
                // Bounce count and damage rise together, from one bounce and 40 dmg to two bounces
                // and 60 dmg.
                Eng="Shoot three magic balls that bounce between targets once. (40 dmg)";
                break;

            case "bat_echoes2":
                Eng="Shoot three magic balls that bounce between targets twice. (60 dmg)";
                break;

            case "bat_nightmare1":
                // Only the damage numerator changes between the two nightmare levels (44 to 66,
                // over 2). The duration stays 9 sec.
                Eng="Temporary ensnare target and deals damage over time. (44/2 dps, 9 sec)";
                break;

            case "bat_nightmare2":
                Eng="Temporary ensnare target and deals damage over time. (66/2 dps, 9 sec)";
                break;

            case "bat_amplifyDamage1":
                // The damage-taken increase is 5% times the level, so level 3 gives 15%. Every
                // level lasts 3 sec.
                Eng="Enable Bat's normal and charge attack to inflict status that increase all damages taken by 5%.(3 sec)";
                break;

            case "bat_amplifyDamage2":
                Eng="Enable Bat's normal and charge attack to inflict status that increase all damages taken by 10%.(3 sec)";
                break;

            case "bat_amplifyDamage3":
                Eng="Enable Bat's normal and charge attack to inflict status that increase all damages taken by 15%.(3 sec)";
                break;

            case "bat_amplifyDamage4":
                Eng="Enable Bat's normal and charge attack to inflict status that increase all damages taken by 20%.(3 sec)";
                break;

            case "bat_doom1":
                // The 60 second delay is the same at both levels, and only the damage changes,
                // from 330 to 450.
                Eng="Curse target with 'doom1' status that deals 330 effect damage after 60 seconds.";
                break;

            case "bat_doom2":
                Eng="Curse target with 'doom2' status that deals 450 effect damage after 60 seconds.";
                break;

            case "bat_shadowMastery1":
                Eng="Give Bat the ability to increase her curses by 1 level when she stacks it on the same target.";
                break;

            case "bat_shadowMastery2":
                Eng="Give Bat the ability to increase her curses by 2 level when she stacks it on the same target.";
                break;

            case "bat_guardianOfTheNight1":
                // The guardian's duration grows from 60 to 90 sec between levels.
                Eng="Summon a demon guardian that help Bat attack all nearby enemies. (60 sec)";
                break;

            case "bat_guardianOfTheNight2":
                Eng="Summon a demon guardian that help Bat attack all nearby enemies. (90 sec)";
                break;

            case "bat_mirageOrb1":
                // Orb damage rises by 6 per level: 5, 11, 17, 23. The distantOrb5 text adds 12 on
                // top, so level 4 would read as 35 if both apply.
                Eng="Cast an invisible orb that deals effect damage to any target inside. (5 dmg, 30 sec)";
                break;

            case "bat_mirageOrb2":
                Eng="Cast an invisible orb that deals effect damage to any target inside. (11 dmg, 30 sec)";
                break;

            case "bat_mirageOrb3":
                Eng="Cast an invisible orb that deals effect damage to any target inside. (17 dmg, 30 sec)";
                break;

            case "bat_mirageOrb4":
                Eng="Cast an invisible orb that deals effect damage to any target inside. (23 dmg, 30 sec)";
                break;

            case "bat_shadowIllusion1":
                // The levels change different numbers. Level 2 adds a second copy, and levels 3
                // and 4 raise damage dealt from 50% to 75% and then 100%. Damage received stays at
                // 160% throughout.
                Eng="Create one illusion copy that deal 50% dmg and receive 160% dmg. (30 sec)";
                break;

            case "bat_shadowIllusion2":
                Eng="Create two illusion copies that deal 50% dmg and receive 160% dmg. (30 sec)";
                break;

            case "bat_shadowIllusion3":
                Eng="Create two illusion copies that deal 75% dmg and receive 160% dmg. (30 sec)";
                break;

            case "bat_shadowIllusion4":
                Eng="Create two illusion copies that deal 100% dmg and receive 160% dmg. (30 sec)";
                break;

            case "bat_blind1":
                // The miss chance is 20% per level over a fixed 15 sec.
                Eng="Inflict target with 'blind1' status, giving it 20% chance to miss on a normal attack. (15 sec)";
                break;

            case "bat_blind2":
                Eng="Inflict target with 'blind2' status, giving it 40% chance to miss on a normal attack. (15 sec)";
                break;

            case "bat_confusion1":
                // The cancel chance is 12% per level, so level 2 gives 24%.
                Eng="Inflict target with 'confuse1' status, giving it 12% chance to cancel its own skill once activated.";
                break;

            case "bat_confusion2":
                Eng="Inflict target with 'confuse2' status, giving it 24% chance to cancel its own skill once activated.";
                break;

            case "bat_hateTransfer1":
                // The transferred hate is 40 per level.
                Eng="Transfer 40 hate point from Bat to any target.";
                break;

            case "bat_hateTransfer2":
                Eng="Transfer 80 hate point from Bat to any target.";
                break;

            case "bat_switch1":
                // switch1 targets an illusion while swap1 targets the selected target. Each has
                // only one level.
                Eng="Instantly switch locations between Bat and one illusion.";
                break;

            case "bat_swap1":
                Eng="Instantly switch locations between Bat and the target.";
                break;

            case "bat_dreamDazzle1":
                // dreamDazzle and phantasmBlast share the same damage per level (30 x 3, then 50 x
                // 3). Dazzle lowers SP by a flat amount, while blast lowers MP by a percentage.
                Eng="Cast a dream spell that deals damage and reduces target's SP. (30 dmg x 3, -18 sp)";
                break;

            case "bat_dreamDazzle2":
                Eng="Cast a dream spell that deals damage and reduces target's SP. (50 dmg x 3, -24 sp)";
                break;

            case "bat_phantasmBlast1":
                Eng="Cast a dream spell that deals damage and reduces target's MP. (30 dmg x 3, -18% mp)";
                break;

            case "bat_phantasmBlast2":
                Eng="Cast a dream spell that deals damage and reduces target's MP. (50 dmg x 3, -24% mp)";
                break;

            case "bat_charm1":
                // Only the chance changes between levels, from 30% to 50%. The 12 sec duration is
                // fixed.
                Eng="Temporary charm target and switch it to Bat's team. (30% chance, 12 sec)";
                break;

            case "bat_charm2":
                Eng="Temporary charm target and switch it to Bat's team. (50% chance, 12 sec)";
                break;

            case "bat_mindControl1":
                // Level 1 requires a 15 level gap below Bat. Level 2 accepts any target at or
                // below Bat's level and also extends the time from 7 to 13 sec.
                Eng="Temporary gain control over target that has 15 level lower than Bat's level. (7 sec)";
                break;

            case "bat_mindControl2":
                Eng="Temporary gain control over target that has level lower or equal to Bat's level. (13 sec)";
                break;

            case "bat_dreamBurst1":
                // Per level, the illusion damage reduction rises by 20%, the damage by 4 and the
                // ko by 1. For example, level 2 reads 40%, 24 dmg and 3 ko.
                Eng="Decrease damage taken by illusion by 20% and enable drainLife to explode every 7 seconds. (20 dmg, 2 ko)";
                break;

            case "bat_dreamBurst2":
                Eng="Decrease damage taken by illusion by 40% and enable drainLife to explode every 6 seconds. (24 dmg, 3 ko)";
                break;

            case "bat_dreamBurst3":
                Eng="Decrease damage taken by illusion by 60% and enable drainLife to explode every 8 seconds. (28 dmg, 4 ko)";
                break;

            case "bat_mimic1":
                // The mimic levels use the same level rule as mindControl, and the duration grows
                // from 60 to 90 sec.
                Eng="Transform and copy all active skills and stats from target that has 15 level lower than Bat's level. (60 sec)";
                break;

            case "bat_mimic2":
                Eng="Transform and copy all active skills and stats from target that has level lower or equal to Bat's level. (90 sec)";
                break;

            case "bat_allMimic1":
                Eng="Enable Bat to copy all passive skills with mimic and give illusions the ability to use mimic as well.";
                break;

            case "bat_illusionEffect5":
                // Each key ending in 5 from here on has a single entry, with no 1 to 4 siblings
                // sharing its stem.
                Eng="Gives illusion's normal attack the effect from Bat's weapon and the ability to give SP back to Bat.";
                break;

            case "bat_darkIntention5":
                Eng="Increases range of 'dran life' by 50% and increase its damage by 3%.";
                break;

            case "bat_mercilessDrain5":
                Eng="Gives 'drain life' the ability to drain 3 SP from the target. Inflict 66 damage when it cannot be drained.";
                break;

            case "bat_autoMass5":
                Eng="Gives 13% chance for any spell to be mass cast. Enable C skills to be mass cast.";
                break;

            case "bat_superStatPlus5":
                Eng="Increases all basic stats by 10 points.";
                break;

            case "bat_demonBane5":
                Eng="Increase the effect of phantomBane by 1 level and increase its duration by 6 sec.";
                break;

            case "bat_demonGaze5":
                Eng="Add 12 damage to shadow gaze and reduce its cooldown by one third.";
                break;

            case "bat_shame5":
                Eng="Inflict target with 'shame5' status, reducing 40 char and incresing effect of later curses by one level.";
                break;

            case "bat_darkStalker5":
                Eng="Summon a shade to deal damage to target player until he/she dies. Cannot be cured.";
                break;

            case "bat_soulEater5":
                // With 33 per debuff level, the 1333 cap is first exceeded at 41 total levels. 40
                // levels give 1320, and 41 levels give 1353, which the text caps at 1333.
                Eng="Deal damage equal to the total level of debuff on the target. (33 dmg per lv, max 1333)";
                break;

            case "bat_distantOrb5":
                Eng="Add 12 damage to mirageOrb and enable bat to create it at target location.";
                break;

            case "bat_shadowSacrifice5":
                Eng="Sacrifice all illusions to give 20% of their remaining hp back to Bat.";
                break;

            case "bat_chiroptophobia5":
                Eng="Continuously deal damage to any target within 13m that has blind or confuse status.";
                break;

            case "bat_paranoia5":
                Eng="Deal damage equal to the number of friends around target. Enable switch to remove lv5 lock status.";
                break;

            case "bat_shatteringDream5":
                Eng="Cast a spell that deals damage and reduces target's MP ans SP. Increase 'dream dazzle' and 'phantasm blast' by 1 level.";
                break;

            case "bat_revisedSkill5":
                // The three revised entries carry the same texts as their counterparts in the
                // Bison description file.
                Eng="Reduces all skills' sp consumption by 50%.";
                break;

            case "bat_revisedMagic5":
                Eng="Reduces all skills' mp consumption by 20%.";
                break;

            case "bat_revisedArt5":
                Eng="Reduces all skills' cooldown by 12%.";
                break;

            case "bat_nefariousWhip5":
                Eng="Summon shadow vines that deal damage equal to Bat's charisma.";
                break;

            case "bat_blackServant5":
                // This is the last case. Any key that reaches the end of the switch unmatched
                // keeps the empty starting value.
                Eng="Temporary revive target dead enemy player and swith it to bat's team. (90 sec)";
                break;
        }
        // Control reaches here after every break, so this is the only exit from the method.
        return Eng;
    }
}
