/*
 * Turns a skill slot number or a skill name into the requirements and costs for one rank of this
 * class's skills. getSkillTree maps an integer slot to a name. getSkill matches that name against
 * a long else-if chain and fills a new SkillClass through setReq, setMP, setSP and setMPSP, then
 * sets mode, target, cType and, for the 400-range skills, rSkill. Neither method reads or writes
 * instance state, so calls can be made in any order. An unknown slot or name flows through as
 * "none" and comes back as an unconfigured SkillClass.
 */
using System;
using UnityEngine;

/// <summary>
/// Static lookup tables for this class's skills. getSkill builds the requirements and costs for one
/// skill name, and getSkillTree maps a slot number to that name. Names returned by getSkillTree go
/// straight into getSkill, so both tables must spell every name identically.
/// </summary>
[Serializable]
public class MoleSkill : MonoBehaviour
{
    /// <summary>
    /// Both lookups are static and read no fields, so this constructor sets up nothing they depend
    /// on.
    /// </summary>
    public MoleSkill()
    {
    }

    /// <summary>
    /// Builds a new SkillClass for one skill rank. A name that matches no branch, including "none"
    /// from getSkillTree, gets back the fresh object with no setReq call and no cost, mode, target
    /// or cType set.
    /// </summary>
    public static SkillClass getSkill(string skillname)
    {
        // A new SkillClass is created on every call, so two lookups of the same name return
        // distinct objects.
        SkillClass skill = new SkillClass();
        // Matching uses exact, case-sensitive string equality. A null skillname fails every ==
        // test, so it also falls through and returns the unconfigured object.
        string name = skillname;
        // All ranks of a skill share one branch, and the calls fall through in ascending tier
        // order. Rank N receives its own tier's call and every higher tier's. For example,
        // mol_nAttack2 gets setReq(2,1), then (3,2), then (4,3), while mol_nAttack4 gets only
        // (4,3). When adding a rank, keep this order and give every lower rank the new tier's call
        // as well.
        if (name == "mol_nAttack1" || name == "mol_nAttack2" || name == "mol_nAttack3" || name == "mol_nAttack4")
        {
            // Only the first rank gets the lowest tier's pair, (1,0).
            if (name == "mol_nAttack1")
            {
                skill.setReq(1, 0);
            }
            // This test names ranks 1 and 2 explicitly, so rank 3 skips the (2,1) call and starts
            // at (3,2).
            if (name == "mol_nAttack1" || name == "mol_nAttack2")
            {
                skill.setReq(2, 1);
            }
            // The != test works only because the outer condition already limits the name to four
            // ranks. A fifth name added to that condition would pass this test too and also get
            // (3,2).
            if (name != "mol_nAttack4")
            {
                skill.setReq(3, 2);
            }
            // This call has no condition, so every rank receives (4,3), and it is always the last
            // requirement call made.
            skill.setReq(4, 3);
            skill.mode = eSkillMode.passive;
            skill.target = eSkillTarget.enemy;
            // All four ranks share the cType "nAttack", so code that reads only cType cannot tell
            // the ranks apart.
            skill.cType = "nAttack";
        }
        else if (name == "mol_cAttack1" || name == "mol_cAttack2" || name == "mol_cAttack3")
        {
            // Three ranks, three tiers: (4,1), (10,2), (16,3). For example, mol_cAttack2 skips
            // (4,1) and gets (10,2) then (16,3).
            if (name == "mol_cAttack1")
            {
                skill.setReq(4, 1);
            }
            // As in the branch above, this != test relies on the outer condition naming only three
            // ranks.
            if (name != "mol_cAttack3")
            {
                skill.setReq(10, 2);
            }
            skill.setReq(16, 3);
            skill.mode = eSkillMode.passive;
            skill.target = eSkillTarget.enemy;
            skill.cType = "cAttack";
        }
        else if (name == "mol_gadgeteer1" || name == "mol_gadgeteer2" || name == "mol_gadgeteer3" || name == "mol_gadgeteer4")
        {
            // Here the first argument steps by 6 and the second by 2 per tier. Tracing
            // mol_gadgeteer3: the first two tests fail, then (18,6) and (24,8) are applied.
            if (name == "mol_gadgeteer1")
            {
                skill.setReq(6, 2);
            }
            if (name == "mol_gadgeteer1" || name == "mol_gadgeteer2")
            {
                skill.setReq(12, 4);
            }
            if (name != "mol_gadgeteer4")
            {
                skill.setReq(18, 6);
            }
            skill.setReq(24, 8);
            // Passive branches like this one set no target or cType, so those stay at their
            // SkillClass defaults.
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_reload1" || name == "mol_reload2")
        {
            // Costs cascade the same way as requirements. mol_reload1 gets setMP(15) and then
            // setMP(30), while mol_reload2 gets only setMP(30).
            if (name == "mol_reload1")
            {
                // Only rank 1 gets the (32,6) pair and the 15 mana call, both before the shared
                // tier's calls.
                skill.setReq(32, 6);
                skill.setMP(15);
            }
            skill.setReq(40, 10);
            skill.setMP(30);
            // instant mode with a self target, unlike the enemy-targeted active skills around it.
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.self;
            skill.cType = "reload";
        }
        else if (name == "mol_statPlus1" || name == "mol_statPlus2" || name == "mol_statPlus3" || name == "mol_statPlus4")
        {
            // The pairs step by 10 in the first argument and 2 in the second. mol_statPlus2 gets
            // (20,6), (30,8) and (40,10).
            if (name == "mol_statPlus1")
            {
                skill.setReq(10, 4);
            }
            if (name == "mol_statPlus1" || name == "mol_statPlus2")
            {
                skill.setReq(20, 6);
            }
            if (name != "mol_statPlus4")
            {
                skill.setReq(30, 8);
            }
            skill.setReq(40, 10);
            // No cost call and no target or cType, so this branch sets only requirements and mode.
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_mine1" || name == "mol_mine2" || name == "mol_mine3" || name == "mol_mine4")
        {
            if (name == "mol_mine1")
            {
                // Within each tier, setReq comes before setMP, so calls alternate requirement,
                // cost, requirement, cost. mol_mine3 gets (15,2), MP 7, then (21,3), MP 9.
                skill.setReq(3, 0);
                skill.setMP(3);
            }
            if (name == "mol_mine1" || name == "mol_mine2")
            {
                skill.setReq(9, 1);
                skill.setMP(5);
            }
            if (name != "mol_mine4")
            {
                skill.setReq(15, 2);
                skill.setMP(7);
            }
            skill.setReq(21, 3);
            skill.setMP(9);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "mine";
        }
        else if (name == "mol_mortarShot1" || name == "mol_mortarShot2")
        {
            if (name == "mol_mortarShot1")
            {
                // mortarShot uses positive stamina arguments, 12 then 15.
                skill.setReq(5, 1);
                skill.setSP(12);
            }
            skill.setReq(11, 3);
            skill.setSP(15);
            // This is one of the few branches that sets mode to target instead of instant or
            // passive.
            skill.mode = eSkillMode.target;
            skill.target = eSkillTarget.enemy;
            skill.cType = "mortarShot";
        }
        else if (name == "mol_bunker1" || name == "mol_bunker2")
        {
            if (name == "mol_bunker1")
            {
                skill.setReq(17, 5);
                // The sign of the stamina argument differs between skills: it is negative here but
                // positive for mortarShot and megaPunch. Copy it exactly as written when adding a
                // rank.
                skill.setSP(-5);
            }
            skill.setReq(23, 7);
            skill.setSP(-10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.self;
            skill.cType = "bunker";
        }
        else if (name == "mol_tnt1")
        {
            // Unlike the cascading skills, each TNT rank has its own branch and its own cType
            // ("tnt1" to "tnt4"). Each rank therefore gets exactly one requirement call, and
            // anything matching on cType sees four distinct types.
            skill.setReq(7, 2);
            // All four TNT ranks pass the same stamina argument, -10. Only the requirement pair
            // and cType differ between them.
            skill.setSP(-10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "tnt1";
        }
        else if (name == "mol_tnt2")
        {
            skill.setReq(13, 4);
            skill.setSP(-10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "tnt2";
        }
        else if (name == "mol_tnt3")
        {
            skill.setReq(19, 6);
            skill.setSP(-10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "tnt3";
        }
        else if (name == "mol_tnt4")
        {
            skill.setReq(25, 8);
            skill.setSP(-10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "tnt4";
        }
        else if (name == "mol_stunMine1" || name == "mol_stunMine2")
        {
            if (name == "mol_stunMine1")
            {
                // Two ranks: rank 1 gets (9,3) with MP 5 before (15,5) with MP 10, and rank 2 gets
                // only the second pair.
                skill.setReq(9, 3);
                skill.setMP(5);
            }
            skill.setReq(15, 5);
            skill.setMP(10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "stunMine";
        }
        else if (name == "mol_stunGrenade1" || name == "mol_stunGrenade2")
        {
            if (name == "mol_stunGrenade1")
            {
                // The stunGrenade ranks follow stunMine in the same slot row, and their
                // requirement pairs continue from it: (21,7) and (27,9).
                skill.setReq(21, 7);
                // setMPSP sets mana and stamina in one call, and ranks still cascade.
                // mol_stunGrenade1 gets (5,-10) and then (10,-15).
                skill.setMPSP(5, -10);
            }
            skill.setReq(27, 9);
            skill.setMPSP(10, -15);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "stunGrenade";
        }
        else if (name == "mol_flameTurret1" || name == "mol_flameTurret2" || name == "mol_flameTurret3")
        {
            if (name == "mol_flameTurret1")
            {
                // Stamina arguments grow more negative with each tier: -24, -28, -32.
                // mol_flameTurret2 gets (20,8) with -28, then (24,12) with -32.
                skill.setReq(16, 4);
                skill.setSP(-24);
            }
            if (name != "mol_flameTurret3")
            {
                skill.setReq(20, 8);
                skill.setSP(-28);
            }
            skill.setReq(24, 12);
            skill.setSP(-32);
            skill.mode = eSkillMode.instant;
            // flameTurret targets self, like reload, bunker, synchroMole and kingKaiser.
            skill.target = eSkillTarget.self;
            skill.cType = "flameTurret";
        }
        else if (name == "mol_fireBarrage1" || name == "mol_fireBarrage2")
        {
            if (name == "mol_fireBarrage1")
            {
                skill.setReq(20, 12);
                // Both setMPSP arguments are positive in this branch, unlike the negative stamina
                // used by stunGrenade or timeNuke.
                skill.setMPSP(10, 20);
            }
            skill.setReq(28, 18);
            skill.setMPSP(15, 30);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "fireBarrage";
        }
        else if (name == "mol_bombardment1" || name == "mol_bombardment2")
        {
            if (name == "mol_bombardment1")
            {
                // bombardment1 uses the same pair, (24,15), as extraPowder1, missile2 and
                // heavyBuilt1.
                skill.setReq(24, 15);
                skill.setMPSP(20, 35);
            }
            skill.setReq(32, 21);
            skill.setMPSP(30, 55);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "bombardment";
        }
        else if (name == "mol_extraPowder1" || name == "mol_extraPowder2" || name == "mol_extraPowder3")
        {
            if (name == "mol_extraPowder1")
            {
                // The first argument steps by 4 and then by 2: (24,15), (28,18), (30,21).
                skill.setReq(24, 15);
            }
            if (name != "mol_extraPowder3")
            {
                skill.setReq(28, 18);
            }
            skill.setReq(30, 21);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_smartShell1")
        {
            // smartShell has a single rank, so there is no cascade and exactly one requirement
            // call.
            skill.setReq(33, 24);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_timeNuke1" || name == "mol_timeNuke2")
        {
            if (name == "mol_timeNuke1")
            {
                skill.setReq(35, 23);
                // Each timeNuke rank passes mana and stamina of equal size and opposite sign:
                // (45,-45) and then (60,-60).
                skill.setMPSP(45, -45);
            }
            skill.setReq(40, 25);
            skill.setMPSP(60, -60);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "timeNuke";
        }
        else if (name == "mol_detonate1")
        {
            // detonate also has a single rank. Its requirement pair (45,27) is the highest outside
            // the 400-range skills.
            skill.setReq(45, 27);
            skill.setMPSP(24, -24);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "detonate";
        }
        else if (name == "mol_autoGyroGun1" || name == "mol_autoGyroGun2" || name == "mol_autoGyroGun3" || name == "mol_autoGyroGun4")
        {
            if (name == "mol_autoGyroGun1")
            {
                // Stamina stays at -10 on every tier while mana rises by 5: 10, 15, 20, 25.
                // mol_autoGyroGun3 gets (20,-10) then (25,-10).
                skill.setReq(3, 0);
                skill.setMPSP(10, -10);
            }
            if (name == "mol_autoGyroGun1" || name == "mol_autoGyroGun2")
            {
                skill.setReq(9, 1);
                skill.setMPSP(15, -10);
            }
            if (name != "mol_autoGyroGun4")
            {
                skill.setReq(15, 2);
                skill.setMPSP(20, -10);
            }
            skill.setReq(21, 3);
            skill.setMPSP(25, -10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "autoGyroGun";
        }
        else if (name == "mol_speedDrill1" || name == "mol_speedDrill2")
        {
            if (name == "mol_speedDrill1")
            {
                // speedDrill and skyDrill are both passive with requirements only, one row apart
                // in the same slot row.
                skill.setReq(5, 1);
            }
            skill.setReq(11, 3);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_skyDrill1" || name == "mol_skyDrill2")
        {
            if (name == "mol_skyDrill1")
            {
                skill.setReq(17, 5);
            }
            skill.setReq(23, 7);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_barrelBot1" || name == "mol_barrelBot2" || name == "mol_barrelBot3" || name == "mol_barrelBot4")
        {
            if (name == "mol_barrelBot1")
            {
                // Mana rises by 10 per tier (25 to 55) and stamina is fixed at -10, with the same
                // requirement pairs as the four TNT ranks.
                skill.setReq(7, 2);
                skill.setMPSP(25, -10);
            }
            if (name == "mol_barrelBot1" || name == "mol_barrelBot2")
            {
                skill.setReq(13, 4);
                skill.setMPSP(35, -10);
            }
            if (name != "mol_barrelBot4")
            {
                skill.setReq(19, 6);
                skill.setMPSP(45, -10);
            }
            skill.setReq(25, 8);
            skill.setMPSP(55, -10);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "barrelBot";
        }
        else if (name == "mol_megaPunch1" || name == "mol_megaPunch2")
        {
            if (name == "mol_megaPunch1")
            {
                // megaPunch passes positive stamina, 15 then 18.
                skill.setReq(9, 3);
                skill.setSP(15);
            }
            skill.setReq(15, 5);
            skill.setSP(18);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "megaPunch";
        }
        else if (name == "mol_megaHammer1" || name == "mol_megaHammer2")
        {
            if (name == "mol_megaHammer1")
            {
                // megaHammer continues megaPunch's requirement pairs, (21,7) and (27,9), in the
                // same slot row.
                skill.setReq(21, 7);
                skill.setSP(18);
            }
            skill.setReq(27, 9);
            skill.setSP(24);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "megaHammer";
        }
        else if (name == "mol_chopper1" || name == "mol_chopper2" || name == "mol_chopper3")
        {
            if (name == "mol_chopper1")
            {
                // chopper uses the same requirement pairs as flameTurret but positive stamina: 20,
                // 24, 28.
                skill.setReq(16, 4);
                skill.setSP(20);
            }
            if (name != "mol_chopper3")
            {
                skill.setReq(20, 8);
                skill.setSP(24);
            }
            skill.setReq(24, 12);
            skill.setSP(28);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "chopper";
        }
        else if (name == "mol_missile1" || name == "mol_missile2" || name == "mol_missile3" || name == "mol_missile4")
        {
            if (name == "mol_missile1")
            {
                // Mana rises by 4 per tier: 12, 16, 20, 24. mol_missile2 gets (24,15) with 16,
                // (28,18) with 20, and (32,21) with 24.
                skill.setReq(20, 12);
                skill.setMP(12);
            }
            if (name == "mol_missile1" || name == "mol_missile2")
            {
                skill.setReq(24, 15);
                skill.setMP(16);
            }
            if (name != "mol_missile4")
            {
                skill.setReq(28, 18);
                skill.setMP(20);
            }
            skill.setReq(32, 21);
            skill.setMP(24);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "missile";
        }
        else if (name == "mol_heavyBuilt1" || name == "mol_heavyBuilt2")
        {
            if (name == "mol_heavyBuilt1")
            {
                // heavyBuilt is passive with requirements only. Rank 2 gets just (28,18).
                skill.setReq(24, 15);
            }
            skill.setReq(28, 18);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_synchroMole1" || name == "mol_synchroMole2")
        {
            if (name == "mol_synchroMole1")
            {
                // Stamina is -25 on both ranks, and only mana changes: 15 then 25.
                skill.setReq(30, 21);
                skill.setMPSP(15, -25);
            }
            skill.setReq(33, 24);
            skill.setMPSP(25, -25);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.self;
            skill.cType = "synchroMole";
        }
        else if (name == "mol_kingKaiser1")
        {
            skill.setReq(35, 23);
            // kingKaiser has a single rank, with one setMPSP call of (80,-80).
            skill.setMPSP(80, -80);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.self;
            skill.cType = "kingKaiser";
        }
        else if (name == "mol_kaiserCannon1")
        {
            // kaiserCannon and kaiserBeam are single-rank passives with no cost call.
            skill.setReq(40, 25);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_kaiserBeam1")
        {
            skill.setReq(45, 27);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_cannonExpert5")
        {
            // The rSkill values match slot numbers from getSkillTree. Here 104 = 0x68 =
            // mol_nAttack4, the last rank of that row. Other examples: 214 = 0xd6 = mol_bunker2,
            // and 343 = 0x157 = mol_chopper3.
            skill.setReq(55, 0);
            skill.mode = eSkillMode.passive;
            skill.rSkill = 104;
        }
        else if (name == "mol_superDig5")
        {
            // 113 = 0x71, the slot of mol_cAttack3.
            skill.setReq(60, 1);
            skill.mode = eSkillMode.passive;
            // In the first three columns of the 400s, rSkill is the highest slot in one row of
            // tree 1, 2 or 3, chosen by the column. The tens digit of this skill's own slot picks
            // the row. Here superDig5 is slot 411 (0x19b), so it points to row 11 of tree 1, whose
            // last slot is 113.
            skill.rSkill = 113;
        }
        else if (name == "mol_geniusInvention5")
        {
            skill.setReq(70, 3);
            skill.mode = eSkillMode.passive;
            // 124 = 0x7c, the slot of mol_gadgeteer4.
            skill.rSkill = 124;
        }
        else if (name == "mol_advanceRepair5")
        {
            skill.setReq(75, 4);
            skill.setSP(-10);
            skill.mode = eSkillMode.target;
            // The only branch in this table that targets an ally. Its mode is target, and 132 =
            // 0x84 is mol_reload2.
            skill.target = eSkillTarget.ally;
            skill.cType = "advanceRepair";
            skill.rSkill = 132;
        }
        else if (name == "mol_superStatPlus5")
        {
            skill.setReq(85, 6);
            skill.mode = eSkillMode.passive;
            // Passive, yet it sets target to self. 144 = 0x90 is mol_statPlus4.
            skill.target = eSkillTarget.self;
            skill.rSkill = 144;
        }
        else if (name == "mol_mineLover5")
        {
            skill.setReq(55, 0);
            skill.mode = eSkillMode.passive;
            // 204 = 0xcc, the slot of mol_mine4. This is slot 402, so it points to row 20 of tree
            // 2.
            skill.rSkill = 204;
        }
        else if (name == "mol_napalm5")
        {
            skill.setReq(60, 1);
            skill.setSP(-40);
            skill.mode = eSkillMode.target;
            skill.target = eSkillTarget.enemy;
            skill.cType = "napalm";
            // Slot 412, so row 21 of tree 2. That row holds mortarShot and bunker, and its highest
            // slot is bunker2.
            skill.rSkill = 214;
        }
        else if (name == "mol_superTNT5")
        {
            skill.setReq(70, 3);
            skill.mode = eSkillMode.passive;
            // 224 = 0xe0, the slot of mol_tnt4.
            skill.rSkill = 224;
        }
        else if (name == "mol_grenadeCluster5")
        {
            skill.setReq(75, 4);
            skill.setMPSP(10, -40);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.self;
            skill.cType = "grenadeCluster";
            // 234 = 0xea, the slot of mol_stunGrenade2, the last of row 23.
            skill.rSkill = 234;
        }
        else if (name == "mol_flameCarnival5")
        {
            skill.setReq(85, 6);
            skill.setMP(35);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "flameCarnival";
            // 243 = 0xf3, mol_flameTurret3, the last of row 24.
            skill.rSkill = 243;
        }
        else if (name == "mol_hiddenTurret5")
        {
            skill.setReq(55, 0);
            skill.mode = eSkillMode.passive;
            // 304 = 0x130, the slot of mol_autoGyroGun4. This starts the tree-3 column.
            skill.rSkill = 304;
        }
        else if (name == "mol_skyShaker5")
        {
            skill.setReq(60, 1);
            skill.mode = eSkillMode.passive;
            // 314 = 0x13a is mol_skyDrill2, not speedDrill, because skyDrill holds the higher
            // slots of row 31.
            skill.rSkill = 314;
        }
        else if (name == "mol_doubleBot5")
        {
            skill.setReq(70, 3);
            skill.mode = eSkillMode.passive;
            // 324 = 0x144, the slot of mol_barrelBot4.
            skill.rSkill = 324;
        }
        else if (name == "mol_megaDrill5")
        {
            skill.setReq(75, 4);
            skill.setSP(36);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "megaDrill";
            // 334 = 0x14e is mol_megaHammer2, the last of row 33.
            skill.rSkill = 334;
        }
        else if (name == "mol_barrelCannon5")
        {
            skill.setReq(85, 6);
            skill.setSP(50);
            skill.mode = eSkillMode.target;
            skill.target = eSkillTarget.enemy;
            skill.cType = "barrelCannon";
            skill.rSkill = 343;
        }
        else if (name == "mol_revisedSkill5")
        {
            // The revised skills set no rSkill, so it stays at its default.
            skill.setReq(55, 0);
            // The fourth column uses the same requirement pairs as the other columns, but these
            // three passives set no rSkill, target or cType.
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_revisedMagic5")
        {
            skill.setReq(60, 1);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_revisedArt5")
        {
            skill.setReq(70, 3);
            skill.mode = eSkillMode.passive;
        }
        else if (name == "mol_warFactory5")
        {
            // (75,4) is the row-3 pair shared with advanceRepair5, grenadeCluster5 and megaDrill5.
            skill.setReq(75, 4);
            skill.setMPSP(15, -30);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "warFactory";
            // 243343 is not a slot in getSkillTree. Its digits are slots 243 (mol_flameTurret3)
            // and 343 (mol_chopper3) written one after the other.
            skill.rSkill = 243343;
        }
        else if (name == "mol_warCapital5")
        {
            skill.setReq(85, 6);
            // (85,6) is the row-4 pair. This is the largest setMPSP call in the table, (100,-50).
            skill.setMPSP(100, -50);
            skill.mode = eSkillMode.instant;
            skill.target = eSkillTarget.enemy;
            skill.cType = "warCapital";
            // 434 = 0x1b2, which is the slot of mol_warFactory5 itself.
            skill.rSkill = 434;
        }
        // Every matched branch has finished with the object. An unmatched name reaches here with
        // nothing applied.
        return skill;
    }

    /// <summary>
    /// Maps a slot number to a skill name; any unmapped number returns "none". Read in decimal, the
    /// hundreds digit steps per tree, the tens digit per row and the units digit per rank. For
    /// example, 0x65 = 101 is mol_nAttack1, 0x66 = 102 is its second rank, and 0x6f = 111 starts
    /// the next row.
    /// </summary>
    public static string getSkillTree(int commandNum)
    {
        // This value is returned whenever no branch below matches.
        string skillName = "none";
        // Matching is exact integer equality. Each number appears in one branch only, so the order
        // of the else-if chain does not change the result. Gaps such as 0x69 = 105 up to 0x6e =
        // 110, zero and negative values all return "none".
        int command = commandNum;
        if (command == 0x65)
        {
            skillName = "mol_nAttack1";
        }
        else if (command == 0x66)
        {
            skillName = "mol_nAttack2";
        }
        else if (command == 0x67)
        {
            skillName = "mol_nAttack3";
        }
        else if (command == 0x68)
        {
            skillName = "mol_nAttack4";
        }
        else if (command == 0x6f)
        {
            // 0x6f = 111, the first rank of row 11.
            skillName = "mol_cAttack1";
        }
        else if (command == 0x70)
        {
            skillName = "mol_cAttack2";
        }
        else if (command == 0x71)
        {
            skillName = "mol_cAttack3";
        }
        else if (command == 0x79)
        {
            // 0x79 = 121, the first rank of row 12.
            skillName = "mol_gadgeteer1";
        }
        else if (command == 0x7a)
        {
            skillName = "mol_gadgeteer2";
        }
        else if (command == 0x7b)
        {
            skillName = "mol_gadgeteer3";
        }
        else if (command == 0x7c)
        {
            skillName = "mol_gadgeteer4";
        }
        else if (command == 0x83)
        {
            // 0x83 = 131. reload has only two ranks, so 133 and 134 stay unmapped.
            skillName = "mol_reload1";
        }
        else if (command == 0x84)
        {
            skillName = "mol_reload2";
        }
        else if (command == 0x8d)
        {
            // 0x8d = 141, row 14, the last row of tree 1.
            skillName = "mol_statPlus1";
        }
        else if (command == 0x8e)
        {
            skillName = "mol_statPlus2";
        }
        else if (command == 0x8f)
        {
            skillName = "mol_statPlus3";
        }
        else if (command == 0x90)
        {
            skillName = "mol_statPlus4";
        }
        else if (command == 0xc9)
        {
            // 0xc9 = 201, the first slot of tree 2.
            skillName = "mol_mine1";
        }
        else if (command == 0xca)
        {
            skillName = "mol_mine2";
        }
        else if (command == 0xcb)
        {
            skillName = "mol_mine3";
        }
        else if (command == 0xcc)
        {
            skillName = "mol_mine4";
        }
        else if (command == 0xd3)
        {
            skillName = "mol_mortarShot1";
        }
        else if (command == 0xd4)
        {
            skillName = "mol_mortarShot2";
        }
        else if (command == 0xd5)
        {
            // 0xd5 = 213. bunker shares row 21 with mortarShot and takes its units digits 3 and 4.
            skillName = "mol_bunker1";
        }
        else if (command == 0xd6)
        {
            skillName = "mol_bunker2";
        }
        else if (command == 0xdd)
        {
            // 0xdd = 221, row 22.
            skillName = "mol_tnt1";
        }
        else if (command == 0xde)
        {
            skillName = "mol_tnt2";
        }
        else if (command == 0xdf)
        {
            skillName = "mol_tnt3";
        }
        else if (command == 0xe0)
        {
            skillName = "mol_tnt4";
        }
        else if (command == 0xe7)
        {
            // 0xe7 = 231. stunMine uses 231 and 232, and stunGrenade continues at 233 and 234.
            skillName = "mol_stunMine1";
        }
        else if (command == 0xe8)
        {
            skillName = "mol_stunMine2";
        }
        else if (command == 0xe9)
        {
            skillName = "mol_stunGrenade1";
        }
        else if (command == 0xea)
        {
            skillName = "mol_stunGrenade2";
        }
        else if (command == 0xf1)
        {
            // 0xf1 = 241. Row 24 has three ranks, so 244 is unmapped.
            skillName = "mol_flameTurret1";
        }
        else if (command == 0xf2)
        {
            skillName = "mol_flameTurret2";
        }
        else if (command == 0xf3)
        {
            skillName = "mol_flameTurret3";
        }
        else if (command == 0xfb)
        {
            // fireBarrage and bombardment share row 25 and interleave. Slots 251 and 253 are
            // fireBarrage1 and fireBarrage2; slots 252 and 254 are bombardment1 and bombardment2.
            skillName = "mol_fireBarrage1";
        }
        else if (command == 0xfc)
        {
            skillName = "mol_bombardment1";
        }
        else if (command == 0xfd)
        {
            skillName = "mol_fireBarrage2";
        }
        else if (command == 0xfe)
        {
            skillName = "mol_bombardment2";
        }
        else if (command == 0x105)
        {
            // 0x105 = 261. extraPowder fills 261 to 263, and smartShell1 takes 264.
            skillName = "mol_extraPowder1";
        }
        else if (command == 0x106)
        {
            skillName = "mol_extraPowder2";
        }
        else if (command == 0x107)
        {
            skillName = "mol_extraPowder3";
        }
        else if (command == 0x108)
        {
            skillName = "mol_smartShell1";
        }
        else if (command == 0x10f)
        {
            // 0x10f = 271. timeNuke uses 271 and 272, and detonate1 is 273.
            skillName = "mol_timeNuke1";
        }
        else if (command == 0x110)
        {
            skillName = "mol_timeNuke2";
        }
        else if (command == 0x111)
        {
            skillName = "mol_detonate1";
        }
        else if (command == 0x12d)
        {
            // 0x12d = 301, the first slot of tree 3.
            skillName = "mol_autoGyroGun1";
        }
        else if (command == 0x12e)
        {
            skillName = "mol_autoGyroGun2";
        }
        else if (command == 0x12f)
        {
            skillName = "mol_autoGyroGun3";
        }
        else if (command == 0x130)
        {
            skillName = "mol_autoGyroGun4";
        }
        else if (command == 0x137)
        {
            // 0x137 = 311. speedDrill holds 311 and 312, and skyDrill holds 313 and 314.
            skillName = "mol_speedDrill1";
        }
        else if (command == 0x138)
        {
            skillName = "mol_speedDrill2";
        }
        else if (command == 0x139)
        {
            skillName = "mol_skyDrill1";
        }
        else if (command == 0x13a)
        {
            skillName = "mol_skyDrill2";
        }
        else if (command == 0x141)
        {
            // 0x141 = 321, row 32.
            skillName = "mol_barrelBot1";
        }
        else if (command == 0x142)
        {
            skillName = "mol_barrelBot2";
        }
        else if (command == 0x143)
        {
            skillName = "mol_barrelBot3";
        }
        else if (command == 0x144)
        {
            skillName = "mol_barrelBot4";
        }
        else if (command == 0x14b)
        {
            // 0x14b = 331. megaPunch holds 331 and 332, and megaHammer holds 333 and 334.
            skillName = "mol_megaPunch1";
        }
        else if (command == 0x14c)
        {
            skillName = "mol_megaPunch2";
        }
        else if (command == 0x14d)
        {
            skillName = "mol_megaHammer1";
        }
        else if (command == 0x14e)
        {
            skillName = "mol_megaHammer2";
        }
        else if (command == 0x155)
        {
            // 0x155 = 341. chopper has three ranks, so 344 is unmapped.
            skillName = "mol_chopper1";
        }
        else if (command == 0x156)
        {
            skillName = "mol_chopper2";
        }
        else if (command == 0x157)
        {
            skillName = "mol_chopper3";
        }
        else if (command == 0x15f)
        {
            // 0x15f = 351, row 35.
            skillName = "mol_missile1";
        }
        else if (command == 0x160)
        {
            skillName = "mol_missile2";
        }
        else if (command == 0x161)
        {
            skillName = "mol_missile3";
        }
        else if (command == 0x162)
        {
            skillName = "mol_missile4";
        }
        else if (command == 0x169)
        {
            // 0x169 = 361. heavyBuilt holds 361 and 362, and synchroMole holds 363 and 364.
            skillName = "mol_heavyBuilt1";
        }
        else if (command == 0x16a)
        {
            skillName = "mol_heavyBuilt2";
        }
        else if (command == 0x16b)
        {
            skillName = "mol_synchroMole1";
        }
        else if (command == 0x16c)
        {
            skillName = "mol_synchroMole2";
        }
        else if (command == 0x173)
        {
            // 0x173 = 371. Row 37 holds three single-rank skills at 371, 372 and 373.
            skillName = "mol_kingKaiser1";
        }
        else if (command == 0x174)
        {
            skillName = "mol_kaiserCannon1";
        }
        else if (command == 0x175)
        {
            skillName = "mol_kaiserBeam1";
        }
        else if (command == 0x191)
        {
            // In the 400s the tens digit is the row and the units digit the column. For example,
            // 0x191 = 401, 0x192 = 402 (mol_mineLover5) and 0x194 = 404 (mol_revisedSkill5). The
            // branches are listed column by column, not in numeric order. Within each column the
            // requirement pairs repeat: (55,0), (60,1), (70,3), (75,4), (85,6).
            skillName = "mol_cannonExpert5";
        }
        else if (command == 0x19b)
        {
            skillName = "mol_superDig5";
        }
        else if (command == 0x1a5)
        {
            skillName = "mol_geniusInvention5";
        }
        else if (command == 0x1af)
        {
            skillName = "mol_advanceRepair5";
        }
        else if (command == 0x1b9)
        {
            skillName = "mol_superStatPlus5";
        }
        else if (command == 0x192)
        {
            // 0x192 = 402 starts the second column, whose rSkill values point into tree 2.
            skillName = "mol_mineLover5";
        }
        else if (command == 0x19c)
        {
            skillName = "mol_napalm5";
        }
        else if (command == 0x1a6)
        {
            skillName = "mol_superTNT5";
        }
        else if (command == 0x1b0)
        {
            skillName = "mol_grenadeCluster5";
        }
        else if (command == 0x1ba)
        {
            skillName = "mol_flameCarnival5";
        }
        else if (command == 0x193)
        {
            // 0x193 = 403 starts the third column, whose rSkill values point into tree 3.
            skillName = "mol_hiddenTurret5";
        }
        else if (command == 0x19d)
        {
            skillName = "mol_skyShaker5";
        }
        else if (command == 0x1a7)
        {
            skillName = "mol_doubleBot5";
        }
        else if (command == 0x1b1)
        {
            skillName = "mol_megaDrill5";
        }
        else if (command == 0x1bb)
        {
            skillName = "mol_barrelCannon5";
        }
        else if (command == 0x194)
        {
            // 0x194 = 404 starts the fourth column.
            skillName = "mol_revisedSkill5";
        }
        else if (command == 0x19e)
        {
            skillName = "mol_revisedMagic5";
        }
        else if (command == 0x1a8)
        {
            skillName = "mol_revisedArt5";
        }
        else if (command == 0x1b2)
        {
            skillName = "mol_warFactory5";
        }
        else if (command == 0x1bc)
        {
            // 0x1bc = 444, row 4 of the fourth column and the last slot mapped here.
            skillName = "mol_warCapital5";
        }
        // Unmatched numbers return "none", for which getSkill returns an empty SkillClass.
        return skillName;
    }

    public virtual void Main()
    {
    }
}
