/*
 * Maps a recipe item code to its English description through a single static string switch,
 * returning string.Empty for any code it does not list, including null and empty input. Codes come
 * in two shapes. Equipment-service and stat recipes end in a tier digit from 1 to 4, while craft
 * recipes end in a digit from 1 to 9 after a three-letter class stem such as wlf or bat. Nothing
 * is computed: tier limits and stat ranges exist only inside the returned text, so changing a
 * number here changes what the text says but not any effect handled by this method.
 */
using UnityEngine;

/// <summary>
/// As in the pet table, the Serializable attribute and MonoBehaviour base are unused by the static
/// lookup, which touches no instance state.
/// </summary>
[System.Serializable]
public class RecipeData_eng : MonoBehaviour {

    /// <summary>
    /// nCode must match a case label exactly, character for character, and the r_ prefix is part of
    /// the key. SpecialData_eng.getDes holds parallel s_ codes with use-instruction wording for the
    /// renew, slot and forge operations.
    /// </summary>
    public static string getDes(string nCode)
    {
        // This is the non-null default for unmatched codes. A caller can detect an unknown code by
        // checking for a zero Length or using string.IsNullOrEmpty, with no exception to catch.
        string returnStr =  string.Empty ;


        // A switch on string compares ordinally and is case-sensitive. A null nCode matches none
        // of the labels and leaves returnStr empty rather than throwing.
        switch (nCode)
        {
            //reset serial
            case "r_rnw1" : returnStr = "A recipe for renewing ownership of an equipment level 30 or under."; break;
            // The tier digit sets the equipment level cap in steps of 30: tier n allows level 30 ×
            // n or under, so r_rnw2 covers up to 60 and r_rnw4 up to 120.
            case "r_rnw2" : returnStr = "A recipe for renewing ownership of an equipment level 60 or under."; break;
            case "r_rnw3" : returnStr = "A recipe for renewing ownership of an equipment level 90 or under."; break;
            case "r_rnw4" : returnStr = "A recipe for renewing ownership of an equipment level 120 or under."; break;

            //init serial
            case "r_rsl1" : returnStr = "A recipe for resetting slots of an equipment level 30 or under."; break;
            // Slot-reset recipes use the same four caps as the renew group. A level 75 item first
            // fits tier 3 (cap 90), since tier 2 stops at 60.
            case "r_rsl2" : returnStr = "A recipe for resetting slots of an equipment level 60 or under."; break;
            case "r_rsl3" : returnStr = "A recipe for resetting slots of an equipment level 90 or under."; break;
            case "r_rsl4" : returnStr = "A recipe for resetting slots of an equipment level 120 or under."; break;

            //add slot
            case "r_asl1" : returnStr = "A recipe for adding a random amount of slots between 1~3 slots to an equipment level 30 or under."; break;
            // Unlike the stat groups below, the random slot range stays 1~3 at every tier; only
            // the level cap rises with the digit.
            case "r_asl2" : returnStr = "A recipe for adding a random amount of slots between 1~3 slots to an equipment level 60 or under."; break;
            case "r_asl3" : returnStr = "A recipe for adding a random amount of slots between 1~3 slots to an equipment level 90 or under."; break;
            case "r_asl4" : returnStr = "A recipe for adding a random amount of slots between 1~3 slots to an equipment level 120 or under."; break;

            //set appraise
            case "r_rpc1" : returnStr = "A recipe for forging a fake weapon or fake accessories level 30 or under."; break;
            // This group's text covers weapons and accessories, not armor, while sharing the same
            // 30/60/90/120 caps as the three groups above.
            case "r_rpc2" : returnStr = "A recipe for forging a fake weapon or fake accessories level 60 or under."; break;
            case "r_rpc3" : returnStr = "A recipe for forging a fake weapon or fake accessories level 90 or under."; break;
            case "r_rpc4" : returnStr = "A recipe for forging a fake weapon or fake accessories level 120 or under."; break;
            

            //plus random
            case "r_srd1" : returnStr = "A recipe that adds +1~3 random attribute to a weapon or an armor or an accessory."; break;
            // The stat ranges follow one rule across the srd group and the per-stat groups: tier n
            // reads +n~(2n+1). That gives +1~3 for tier 1, +2~5 for tier 2, +3~7 for tier 3 and
            // +4~9 for tier 4.
            case "r_srd2" : returnStr = "A recipe that adds +2~5 random attribute to a weapon or an armor or an accessory."; break;
            case "r_srd3" : returnStr = "A recipe that adds +3~7 random attribute to a weapon or an armor or an accessory."; break;
            case "r_srd4" : returnStr = "A recipe that adds +4~9 random attribute to a weapon or an armor or an accessory."; break;
            
            //plus attack
            case "r_atk1" : returnStr = "A recipe that adds +1~3 atk to a weapon or an armor or an accessory."; break;
            // Per-stat recipes share the random group's ranges and change only the stat
            // abbreviation. For example, r_atk3 and r_srd3 both quote +3~7 but name different
            // attributes.
            case "r_atk2" : returnStr = "A recipe that adds +2~5 atk to a weapon or an armor or an accessory."; break;
            case "r_atk3" : returnStr = "A recipe that adds +3~7 atk to a weapon or an armor or an accessory."; break;
            case "r_atk4" : returnStr = "A recipe that adds +4~9 atk to a weapon or an armor or an accessory."; break;
            
            //plus defence
            case "r_def1" : returnStr = "A recipe that adds +1~3 def to a weapon or an armor or an accessory."; break;
            // Each stat group has exactly four keys. A digit outside 1 to 4, such as r_def5, is
            // not listed and returns the empty string.
            case "r_def2" : returnStr = "A recipe that adds +2~5 def to a weapon or an armor or an accessory."; break;
            case "r_def3" : returnStr = "A recipe that adds +3~7 def to a weapon or an armor or an accessory."; break;
            case "r_def4" : returnStr = "A recipe that adds +4~9 def to a weapon or an armor or an accessory."; break;

            //plus agility
            case "r_agi1" : returnStr = "A recipe that adds +1~3 agi to a weapon or an armor or an accessory."; break;
            // The range text is the only place these numbers appear in this method. Nothing is
            // parsed out of the code or the string, so the digit and the quoted range must be kept
            // consistent by hand.
            case "r_agi2" : returnStr = "A recipe that adds +2~5 agi to a weapon or an armor or an accessory."; break;
            case "r_agi3" : returnStr = "A recipe that adds +3~7 agi to a weapon or an armor or an accessory."; break;
            case "r_agi4" : returnStr = "A recipe that adds +4~9 agi to a weapon or an armor or an accessory."; break;

            //plus vitailty
            case "r_vit1" : returnStr = "A recipe that adds +1~3 vit to a weapon or an armor or an accessory."; break;
            // The vit tiers repeat the pattern: r_vit2 gives the lower bound 2 and the upper bound
            // 2 × 2 + 1 = 5.
            case "r_vit2" : returnStr = "A recipe that adds +2~5 vit to a weapon or an armor or an accessory."; break;
            case "r_vit3" : returnStr = "A recipe that adds +3~7 vit to a weapon or an armor or an accessory."; break;
            case "r_vit4" : returnStr = "A recipe that adds +4~9 vit to a weapon or an armor or an accessory."; break;

            //plus magic
            case "r_mag1" : returnStr = "A recipe that adds +1~3 mag to a weapon or an armor or an accessory."; break;
            // The stat abbreviations used here match those in the pet and special-item texts. A
            // wording change made here is not picked up by those tables, because each holds its
            // own literals.
            case "r_mag2" : returnStr = "A recipe that adds +2~5 mag to a weapon or an armor or an accessory."; break;
            case "r_mag3" : returnStr = "A recipe that adds +3~7 mag to a weapon or an armor or an accessory."; break;
            case "r_mag4" : returnStr = "A recipe that adds +4~9 mag to a weapon or an armor or an accessory."; break;

            //plus charisma
            case "r_cha1" : returnStr = "A recipe that adds +1~3 cha to a weapon or an armor or an accessory."; break;
            // Keys are lower case throughout. A caller passing r_CHA2 reaches no case, because the
            // comparison does not fold case.
            case "r_cha2" : returnStr = "A recipe that adds +2~5 cha to a weapon or an armor or an accessory."; break;
            case "r_cha3" : returnStr = "A recipe that adds +3~7 cha to a weapon or an armor or an accessory."; break;
            case "r_cha4" : returnStr = "A recipe that adds +4~9 cha to a weapon or an armor or an accessory."; break;

            //plus talent
            case "r_tal1" : returnStr = "A recipe that adds +1~3 tal to a weapon or an armor or an accessory."; break;
            // Case order within the switch carries no meaning, since dispatch is by key. Groups
            // can be reordered without changing any result.
            case "r_tal2" : returnStr = "A recipe that adds +2~5 tal to a weapon or an armor or an accessory."; break;
            case "r_tal3" : returnStr = "A recipe that adds +3~7 tal to a weapon or an armor or an accessory."; break;
            case "r_tal4" : returnStr = "A recipe that adds +4~9 tal to a weapon or an armor or an accessory."; break;

            //plus luck
            case "r_lck1" : returnStr = "A recipe that adds +1~3 lck to a weapon or an armor or an accessory."; break;
            // This is the last of the stat groups. Every entry after it is a craft recipe keyed by
            // a class stem and a digit from 1 to 9.
            case "r_lck2" : returnStr = "A recipe that adds +2~5 lck to a weapon or an armor or an accessory."; break;
            case "r_lck3" : returnStr = "A recipe that adds +3~7 lck to a weapon or an armor or an accessory."; break;
            case "r_lck4" : returnStr = "A recipe that adds +4~9 lck to a weapon or an armor or an accessory."; break;

            //wolf
            case "r_wlf1" : returnStr = "A craft recipe for crafting Wolf's Falchion and Warrior armor."; break;
            // Craft recipe digits run from 1 to 9 for each class. Here r_wlf1 names a specific
            // weapon and armor, while r_wlf2 to r_wlf9 use the generic weapon-and-armor phrasing.
            // A code such as r_wlf10 is not listed and returns empty.
            case "r_wlf2" : returnStr = "A craft recipe for crafting Wolf's Soldier weapon and armor."; break;
            case "r_wlf3" : returnStr = "A craft recipe for crafting Wolf's Vagabond weapon and armor."; break;
            case "r_wlf4" : returnStr = "A craft recipe for crafting Wolf's Paladin weapon and armor."; break;
            case "r_wlf5" : returnStr = "A craft recipe for crafting Wolf's BladeMaster weapon and armor."; break;
            case "r_wlf6" : returnStr = "A craft recipe for crafting Wolf's Hero weapon and armor."; break;
            case "r_wlf7" : returnStr = "A craft recipe for crafting Wolf's Scorpion weapon and armor."; break;
            case "r_wlf8" : returnStr = "A craft recipe for crafting Wolf's Fenrir weapon and armor."; break;
            case "r_wlf9" : returnStr = "A craft recipe for crafting Wolf's Pegasus weapon and armor."; break;

            //bison
            case "r_bsn1" : returnStr = "A craft recipe for crafting Bison's Double Axe and Standard armor."; break;
            // Some tiers name the weapon and armor separately, as r_bsn2 and r_bsn3 do, while
            // others use the generic phrasing. The wording varies per entry and follows no rule
            // the code derives.
            case "r_bsn2" : returnStr = "A craft recipe for crafting Bison's Berserker Axe and Destroyer armor."; break;
            case "r_bsn3" : returnStr = "A craft recipe for crafting Bison's Defender Hammer and Defender armor."; break;
            case "r_bsn4" : returnStr = "A craft recipe for crafting Bison's Gladiator weapon and armor."; break;
            case "r_bsn5" : returnStr = "A craft recipe for crafting Bison's Warlord weapon and armor."; break;
            case "r_bsn6" : returnStr = "A craft recipe for crafting Bison's Havoc weapon and armor."; break;
            case "r_bsn7" : returnStr = "A craft recipe for crafting Bison's Beetle weapon and armor."; break;
            case "r_bsn8" : returnStr = "A craft recipe for crafting Bison's Minotaur weapon and armor."; break;
            case "r_bsn9" : returnStr = "A craft recipe for crafting Bison's Titan weapon and armor."; break;

            //panda
            case "r_pnd1" : returnStr = "A craft recipe for crafting Panda's Imp Gauntlet and Standard armor."; break;
            // The digit is a position in the class's sequence, not a level. Unlike the tier 1 to 4
            // groups, these texts state no level cap.
            case "r_pnd2" : returnStr = "A craft recipe for crafting Panda's Brawler weapon and armor."; break;
            case "r_pnd3" : returnStr = "A craft recipe for crafting Panda's Wuxian weapon and armor."; break;
            case "r_pnd4" : returnStr = "A craft recipe for crafting Panda's Striker weapon and armor."; break;
            case "r_pnd5" : returnStr = "A craft recipe for crafting Panda's Sage weapon and armor."; break;
            case "r_pnd6" : returnStr = "A craft recipe for crafting Panda's NinJitsu weapon and ShinJitsu armor."; break;
            case "r_pnd7" : returnStr = "A craft recipe for crafting Panda's Worm weapon and armor."; break;
            case "r_pnd8" : returnStr = "A craft recipe for crafting Panda's Xian Mao weapon and armor."; break;
            case "r_pnd9" : returnStr = "A craft recipe for crafting Panda's Orge weapon and armor."; break;

            //whale
            case "r_whl1" : returnStr = "A craft recipe for crafting Whale's Standard weapon and armor."; break;
            // Every key in this switch is six characters long: r_, a three-letter stem and one
            // digit. A longer or shorter string cannot match any case.
            case "r_whl2" : returnStr = "A craft recipe for crafting Whale's Lancer weapon and armor."; break;
            case "r_whl3" : returnStr = "A craft recipe for crafting Whale's Partisan weapon and armor."; break;
            case "r_whl4" : returnStr = "A craft recipe for crafting Whale's Aqua Lance and AquaKnight armor."; break;
            case "r_whl5" : returnStr = "A craft recipe for crafting Whale's Templar weapon and armor."; break;
            case "r_whl6" : returnStr = "A craft recipe for crafting Whale's Justice weapon and armor."; break;
            case "r_whl7" : returnStr = "A craft recipe for crafting Whale's LadyBug weapon and armor."; break;
            case "r_whl8" : returnStr = "A craft recipe for crafting Whale's Leviathan weapon and armor."; break;
            case "r_whl9" : returnStr = "A craft recipe for crafting Whale's Dragon weapon and armor."; break;

            //cat
            case "r_cat1" : returnStr = "A craft recipe for crafting Cat's Standard weapon and armor."; break;
            case "r_cat2" : returnStr = "A craft recipe for crafting Cat's Adventurer weapon and armor."; break;
            case "r_cat3" : returnStr = "A craft recipe for crafting Cat's Rogue Gear weapon and armor."; break;
            case "r_cat4" : returnStr = "A craft recipe for crafting Cat's Gambler weapon and armor."; break;
            case "r_cat5" : returnStr = "A craft recipe for crafting Cat's Assassin weapon and armor."; break;
            case "r_cat6" : returnStr = "A craft recipe for crafting Cat's Pirate weapon and armor."; break;
            case "r_cat7" : returnStr = "A craft recipe for crafting Cat's Dragonfly weapon and armor."; break;
            case "r_cat8" : returnStr = "A craft recipe for crafting Cat's Muezza weapon and armor."; break;
            case "r_cat9" : returnStr = "A craft recipe for crafting Cat's Sekhmet weapon and armor."; break;

            //chameleon
            case "r_chm1" : returnStr = "A craft recipe for crafting Chameleon's Standard weapon and armor."; break;
            // Adding a class means adding nine keys under a new three-letter stem. Reusing a stem
            // already in this switch would produce duplicate case labels, which the compiler
            // rejects.
            case "r_chm2" : returnStr = "A craft recipe for crafting Chameleon's Tactician weapon and armor."; break;
            case "r_chm3" : returnStr = "A craft recipe for crafting Chameleon's Buster weapon and armor."; break;
            case "r_chm4" : returnStr = "A craft recipe for crafting Chameleon's Trickster weapon and armor."; break;
            case "r_chm5" : returnStr = "A craft recipe for crafting Chameleon's Slayer weapon and armor."; break;
            case "r_chm6" : returnStr = "A craft recipe for crafting Chameleon's Commander weapon and armor."; break;
            case "r_chm7" : returnStr = "A craft recipe for crafting Chameleon's Mantis weapon and armor."; break;
            case "r_chm8" : returnStr = "A craft recipe for crafting Chameleon's Draken weapon and armor."; break;
            case "r_chm9" : returnStr = "A craft recipe for crafting Chameleon's Hydra weapon and armor."; break;

            //rabbit
            case "r_rab1" : returnStr = "A craft recipe for crafting Rabbit's Standard weapon and Shooter armor."; break;
            // Within one entry the weapon and armor names can differ, as in r_rab1 (Standard
            // weapon, Shooter armor). The sentence is returned as written, and nothing splits it
            // into parts.
            case "r_rab2" : returnStr = "A craft recipe for crafting Rabbit's Nurse weapon and armor."; break;
            case "r_rab3" : returnStr = "A craft recipe for crafting Rabbit's Trader weapon and armor."; break;
            case "r_rab4" : returnStr = "A craft recipe for crafting Rabbit's Alchemist weapon and armor."; break;
            case "r_rab5" : returnStr = "A craft recipe for crafting Rabbit's Merchant weapon and armor."; break;
            case "r_rab6" : returnStr = "A craft recipe for crafting Rabbit's Magistrate weapon and armor."; break;
            case "r_rab7" : returnStr = "A craft recipe for crafting Rabbit's Ant weapon and armor."; break;
            case "r_rab8" : returnStr = "A craft recipe for crafting Rabbit's Hare Hare weapon and armor."; break;
            case "r_rab9" : returnStr = "A craft recipe for crafting Rabbit's Mermaid weapon and armor."; break;

            //mole
            case "r_mol1" : returnStr = "A craft recipe for crafting Mole's Standard weapon and armor."; break;
            // Mole tiers use the same digit layout. r_mol5 is looked up exactly as r_wlf5 is, with
            // no per-class branching before the switch.
            case "r_mol2" : returnStr = "A craft recipe for crafting Mole's Infantry weapon and armor."; break;
            case "r_mol3" : returnStr = "A craft recipe for crafting Mole's Steam weapon and armor."; break;
            case "r_mol4" : returnStr = "A craft recipe for crafting Mole's Bomber weapon and armor."; break;
            case "r_mol5" : returnStr = "A craft recipe for crafting Mole's Machinist weapon and armor."; break;
            case "r_mol6" : returnStr = "A craft recipe for crafting Mole's Capital weapon and armor."; break;
            case "r_mol7" : returnStr = "A craft recipe for crafting Mole's Bee weapon and armor."; break;
            case "r_mol8" : returnStr = "A craft recipe for crafting Mole's Moltalic weapon and armor."; break;	
            case "r_mol9" : returnStr = "A craft recipe for crafting Mole's King Maidas weapon and armor."; break;

            //monkey
            case "r_mnk1" : returnStr = "A craft recipe for crafting Monkey's Standard weapon and armor."; break;
            // Some entries spell out both the weapon and armor names, here Fire Mike and FireSeer.
            // Their text is longer, and this method applies no length limit.
            case "r_mnk2" : returnStr = "A craft recipe for crafting Monkey's Fire Mike and FireSeer armor."; break;
            case "r_mnk3" : returnStr = "A craft recipe for crafting Monkey's Earth Mike and EarthShaman armor."; break;
            case "r_mnk4" : returnStr = "A craft recipe for crafting Monkey's Pyro Mike and Pyromancer armor."; break;
            case "r_mnk5" : returnStr = "A craft recipe for crafting Monkey's Geo Mike and Geomancer Gear armor.??????"; break;
            case "r_mnk6" : returnStr = "A craft recipe for crafting Monkey's Theurgist weapon and armor."; break;
            case "r_mnk7" : returnStr = "A craft recipe for crafting Monkey's Spider weapon and armor."; break;
            case "r_mnk8" : returnStr = "A craft recipe for crafting Monkey's Goku weapon and armor."; break;
            case "r_mnk9" : returnStr = "A craft recipe for crafting Monkey's Mephisto weapon and armor."; break;

            //penguin
            case "r_pgn1" : returnStr = "A craft recipe for crafting Penguin's Standard weapon and Wizard armor."; break;
            // Penguin tiers 2 to 5 pair a named weapon with a matching armor name. The method
            // returns the sentence whole, so changing the wording means replacing the literal, not
            // a template.
            case "r_pgn2" : returnStr = "A craft recipe for crafting Penguin's Star Scepter and StarSage armor."; break;
            case "r_pgn3" : returnStr = "A craft recipe for crafting Penguin's Ice Staff and IceMage armor."; break;
            case "r_pgn4" : returnStr = "A craft recipe for crafting Penguin's Astral Scepter and AstralSage armor."; break;
            case "r_pgn5" : returnStr = "A craft recipe for crafting Penguin's Frost Staff and FrostMage armor."; break;
            case "r_pgn6" : returnStr = "A craft recipe for crafting Penguin's Archmage weapon and armor."; break;
            case "r_pgn7" : returnStr = "A craft recipe for crafting Penguin's Mosquito weapon and armor."; break;
            case "r_pgn8" : returnStr = "A craft recipe for crafting Penguin's Pen Pen weapon and armor."; break;
            case "r_pgn9" : returnStr = "A craft recipe for crafting Penguin's Blue Phoenix weapon and armor."; break;

            //sheep
            case "r_shp1" : returnStr = "A craft recipe for crafting Sheep's Standard Book and Priest armor."; break;
            // Sheep entries name a book or scroll with a matching armor at tiers 1 and 3; the
            // other tiers use the generic phrasing.
            case "r_shp2" : returnStr = "A craft recipe for crafting Sheep's Cleric weapon and armor."; break;
            case "r_shp3" : returnStr = "A craft recipe for crafting Sheep's Light Scroll and LightSeer armor."; break;
            case "r_shp4" : returnStr = "A craft recipe for crafting Sheep's Hierophant weapon and armor."; break;
            case "r_shp5" : returnStr = "A craft recipe for crafting Sheep's Enchanter weapon and armor."; break;
            case "r_shp6" : returnStr = "A craft recipe for crafting Sheep's Holy weapon and armor."; break;
            case "r_shp7" : returnStr = "A craft recipe for crafting Sheep's Moth weapon and armor."; break;
            case "r_shp8" : returnStr = "A craft recipe for crafting Sheep's Oveja weapon and armor."; break;
            case "r_shp9" : returnStr = "A craft recipe for crafting Sheep's Seraphim weapon and armor."; break;

            //bat
            case "r_bat1" : returnStr = "A craft recipe for crafting Bat's Standard Wand and NightMage armor."; break;
            // r_bat3 ends in "Illusionist Dress" rather than armor, because the wording is free
            // text per key.
            case "r_bat2" : returnStr = "A craft recipe for crafting Bat's Warlock weapon and armor."; break;
            case "r_bat3" : returnStr = "A craft recipe for crafting Bat's Illusion Wand and Illusionist Dress."; break;
            case "r_bat4" : returnStr = "A craft recipe for crafting Bat's Shadow Wand and ShadowCaller armor."; break;
            case "r_bat5" : returnStr = "A craft recipe for crafting Bat's Dream Wand and DreamCaster armor."; break;
            case "r_bat6" : returnStr = "A craft recipe for crafting Bat's Queen weapon and armor."; break;
            case "r_bat7" : returnStr = "A craft recipe for crafting Bat's Butterfly weapon and armor."; break;
            case "r_bat8" : returnStr = "A craft recipe for crafting Bat's Succubus weapon and armor."; break;
            case "r_bat9" : returnStr = "A craft recipe for crafting Bat's Lilith weapon and armor."; break;
        }
        
        // Returns the matched sentence or the empty default. There is no fallback to another
        // table, so a code missing here stays empty.
        return returnStr;
    }
}
