#pragma warning disable 109
using System;
using UnityEngine;
/// <summary>
/// The attribute and the MonoBehaviour base let the class be attached to a Unity GameObject.
/// getData is static, though, so lookups never need an instance, and no instance state is read or
/// written anywhere in the class.
/// </summary>
[Serializable]
public class MaterialData : MonoBehaviour
{
    /// <summary>
    /// Empty constructor that sets nothing, so an instance carries no data of its own. Unity
    /// normally creates MonoBehaviour instances through AddComponent rather than through new.
    /// </summary>
    public MaterialData()
    {
    }

    /// <summary>
    /// Returns a new ItemClass for one id. Matching is exact and ordinal, so "M_RNW1" or " m_rnw1"
    /// hits no case. An id with no case, including null, returns an object whose name, lv and price
    /// keep the values a fresh ItemClass starts with. A C# string switch without a null case just
    /// falls through on null. Example: getData("m_rsl2") gives name "Reslot2", lv 20 and price
    /// -250, then a des from the selected description source.
    /// </summary>
    public static ItemClass getData(string nCommand)
    {
        ItemClass nData;
        // A fresh object is built on every call, so a caller may change the returned fields
        // without affecting what later calls return for the same id.
        nData = new ItemClass() ;
        // Each case sets only the fields it names and then breaks. There is no default branch, so
        // an unmatched id leaves the object exactly as constructed when control reaches the
        // language step.
        switch (nCommand)
        {
            // Renew1 to Renew3 rise by 10 levels (5, 15, 25) and by 100 in price size (-100, -200,
            // -300). Prices in this block are stored negative. getData keeps the sign as written
            // and gives it no meaning, so any handling of a negative price is left to callers.
            case "m_rnw1":
                nData.name = "Renew1";
                nData.lv = 5;
                nData.price = - 100;
                break;
            case "m_rnw2":
                nData.name = "Renew2";
                nData.lv = 15;
                nData.price = - 200;
                break;
            case "m_rnw3":
                nData.name = "Renew3";
                nData.lv = 25;
                nData.price = - 300;
                break;
            // Reslot tiers sit 5 levels and 50 in price size above the matching Renew tier.
            // Reslot1 is lv 10 at -150 against Renew1 at lv 5 and -100, and the same holds for
            // tiers 2 and 3.
            case "m_rsl1":
                nData.name = "Reslot1";
                nData.lv = 10;
                nData.price = - 150;
                break;
            case "m_rsl2":
                nData.name = "Reslot2";
                nData.lv = 20;
                nData.price = - 250;
                break;
            case "m_rsl3":
                nData.name = "Reslot3";
                nData.lv = 30;
                nData.price = - 350;
                break;
            // Addslot prices grow in fixed steps: tier n costs n times -400, giving -400, -800 and
            // -1200. Levels 15, 25 and 35 step by 10 as in the other tiered groups.
            case "m_asl1":
                nData.name = "Addslot1";
                nData.lv = 15;
                nData.price = - 400;
                break;
            case "m_asl2":
                nData.name = "Addslot2";
                nData.lv = 25;
                nData.price = - 800;
                break;
            case "m_asl3":
                nData.name = "Addslot3";
                nData.lv = 35;
                nData.price = - 1200;
                break;
            // Replica prices do not follow a fixed step. -500 to -850 is a step of 350, and -850
            // to -1275 is a step of 425. A formula-based rewrite would not reproduce these exact
            // values.
            case "m_rpc1":
                nData.name = "Replica1";
                nData.lv = 20;
                nData.price = - 500;
                break;
            case "m_rpc2":
                nData.name = "Replica2";
                nData.lv = 30;
                nData.price = - 850;
                break;
            case "m_rpc3":
                nData.name = "Replica3";
                nData.lv = 40;
                nData.price = - 1275;
                break;
            // The saddle block mixes signs. m_asd1, m_asd2 and m_asd5 store a negative lv (-60,
            // -60, -70) with a positive price. m_asd3 has both values positive. m_asd4 pairs a
            // positive lv of 40 with a price of -13000. Code that reads lv or price from these ids
            // must accept either sign.
            case "m_asd1":
                nData.name = "Blue Armor Saddle";
                nData.lv = - 60;
                nData.price = 25000;
                break;
            case "m_asd2":
                nData.name = "Red Armor Saddle";
                nData.lv = - 60;
                nData.price = 25000;
                break;
            case "m_asd3":
                nData.name = "Caravan Saddle";
                nData.lv = 30;
                nData.price = 25000;
                break;
            case "m_asd4":
                nData.name = "Death Saddle";
                nData.lv = 40;
                nData.price = - 13000;
                break;
            case "m_asd5":
                nData.name = "G.Champion Saddle";
                nData.lv = - 70;
                nData.price = 60000;
                break;
            // Random Coin, Random Emblem and Random Crest (m_srd1 to m_srd3) are the only positive
            // prices among the coin, emblem and crest groups. Their prices are 2000, 4000 and
            // 6000, which is one, two and three times the first.
            case "m_srd1":
                nData.name = "Random Coin";
                nData.lv = 10;
                nData.price = 2000;
                break;
            // The eight stat coins, m_atk1 through m_lck1, all share lv 10 and price -250. Only
            // the name tells them apart, so callers must key on the id rather than on lv or price.
            case "m_atk1":
                nData.name = "Attack Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_def1":
                nData.name = "Defense Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_agi1":
                nData.name = "Agility Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_vit1":
                nData.name = "Vitality Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_mag1":
                nData.name = "Intelligence Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_cha1":
                nData.name = "Charisma Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_tal1":
                nData.name = "Talent Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            case "m_lck1":
                nData.name = "Luck Coin";
                nData.lv = 10;
                nData.price = - 250;
                break;
            // Emblems follow the coin pattern one tier up. All eight stat emblems and the random
            // emblem sit at lv 20, and the stat emblems cost -450 each.
            case "m_srd2":
                nData.name = "Random Emblem";
                nData.lv = 20;
                nData.price = 4000;
                break;
            case "m_atk2":
                nData.name = "Attack Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_def2":
                nData.name = "Defense Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_agi2":
                nData.name = "Agility Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_vit2":
                nData.name = "Vitality Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_mag2":
                nData.name = "Intelligence Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_cha2":
                nData.name = "Charisma Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_tal2":
                nData.name = "Talent Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_lck2":
                nData.name = "Luck Emblem";
                nData.lv = 20;
                nData.price = - 450;
                break;
            case "m_srd3":
                nData.name = "Random Crest";
                nData.lv = 20;
                nData.price = 6000;
                break;
            // Crests also use lv 20, the same as emblems, so level alone cannot tell an emblem id
            // from a crest id. The stat crests are priced at -800.
            case "m_atk3":
                nData.name = "Attack Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            case "m_def3":
                nData.name = "Defense Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            case "m_agi3":
                nData.name = "Agility Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            case "m_vit3":
                nData.name = "Vitality Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            case "m_mag3":
                nData.name = "Intelligence Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            case "m_cha3":
                nData.name = "Charisma Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            // Talent Crest is stored at -680, the only stat crest not at -800. Any check that
            // treats all crests as one price would miss it.
            case "m_tal3":
                nData.name = "Talent Crest";
                nData.lv = 20;
                nData.price = - 680;
                break;
            case "m_lck3":
                nData.name = "Luck Crest";
                nData.lv = 20;
                nData.price = - 800;
                break;
            // The five junk ids all cost 1. From this case onward no case sets lv except m_spm1 to
            // m_spm6, so lv for these materials stays at whatever a new ItemClass holds.
            case "m_jnk1":
                nData.name = "Small Junk";
                nData.price = 1;
                break;
            case "m_jnk2":
                nData.name = "Big Junk";
                nData.price = 1;
                break;
            case "m_jnk3":
                nData.name = "Huge Junk";
                nData.price = 1;
                break;
            case "m_jnk4":
                nData.name = "Chemical Waste";
                nData.price = 1;
                break;
            case "m_jnk5":
                nData.name = "Factory Scrap";
                nData.price = 1;
                break;
            // Water prices step by a factor of ten: 3, 30, 300. Soul Bottle (m_wat4) repeats 300,
            // so price does not rise with the id's digit here.
            case "m_wat1":
                nData.name = "Simple Water";
                nData.price = 3;
                break;
            case "m_wat2":
                nData.name = "Distilled Water";
                nData.price = 30;
                break;
            case "m_wat3":
                nData.name = "Enchanted Water";
                nData.price = 300;
                break;
            case "m_wat4":
                nData.name = "Soul Bottle";
                nData.price = 300;
                break;
            // These three names are stored in lower case, unlike most others. Display code shows
            // them exactly as written. Prices rise 10, 20, 30.
            case "m_pap1":
                nData.name = "paper";
                nData.price = 10;
                break;
            case "m_pap2":
                nData.name = "scroll";
                nData.price = 20;
                break;
            case "m_pap3":
                nData.name = "pamphlet";
                nData.price = 30;
                break;
            // Wood prices step evenly by 15: 15, 30, 45, 60.
            case "m_wod1":
                nData.name = "Light Wood";
                nData.price = 15;
                break;
            case "m_wod2":
                nData.name = "Heavy Wood";
                nData.price = 30;
                break;
            case "m_wod3":
                nData.name = "Ancient Wood";
                nData.price = 45;
                break;
            case "m_wod4":
                nData.name = "Enchanted Wood";
                nData.price = 60;
                break;
            // Pebbles double each tier: 3, 6, 12. The rocks that follow continue upward in steps
            // of 6: 18, 24, 30, 36.
            case "m_peb1":
                nData.name = "Pebble";
                nData.price = 3;
                break;
            case "m_peb2":
                nData.name = "Red Pebble";
                nData.price = 6;
                break;
            case "m_peb3":
                nData.name = "Black Pebble";
                nData.price = 12;
                break;
            case "m_rck1":
                nData.name = "Rock";
                nData.price = 18;
                break;
            case "m_rck2":
                nData.name = "Red Rock";
                nData.price = 24;
                break;
            case "m_rck3":
                nData.name = "Black Rock";
                nData.price = 30;
                break;
            case "m_rck4":
                nData.name = "Ancient Rock";
                nData.price = 36;
                break;
            // Stones 1 to 4 rise by 20 (40, 60, 80, 100). m_stn5 drops back to 40 and m_stn6 jumps
            // to 140, so the trailing digit of an id does not order price.
            case "m_stn1":
                nData.name = "Stone";
                nData.price = 40;
                break;
            case "m_stn2":
                nData.name = "Red Stone";
                nData.price = 60;
                break;
            case "m_stn3":
                nData.name = "Black Stone";
                nData.price = 80;
                break;
            case "m_stn4":
                nData.name = "Rune Stone";
                nData.price = 100;
                break;
            case "m_stn5":
                nData.name = "Heavy Stone";
                nData.price = 40;
                break;
            case "m_stn6":
                nData.name = "Magma Stone";
                nData.price = 140;
                break;
            // Zinc, copper and iron each multiply by 5 from powder to ore to bar. Zinc goes 4, 20,
            // 100; copper goes 6, 30, 150; iron goes 15, 75, 375.
            case "m_zin1":
                nData.name = "Zinc Powder";
                nData.price = 4;
                break;
            case "m_zin2":
                nData.name = "Zinc Ore";
                nData.price = 20;
                break;
            case "m_zin3":
                nData.name = "Zinc Bar";
                nData.price = 100;
                break;
            case "m_cop1":
                nData.name = "Copper Powder";
                nData.price = 6;
                break;
            case "m_cop2":
                nData.name = "Copper Ore";
                nData.price = 30;
                break;
            case "m_cop3":
                nData.name = "Copper Bar";
                nData.price = 150;
                break;
            case "m_irn1":
                nData.name = "Iron Powder";
                nData.price = 15;
                break;
            case "m_irn2":
                nData.name = "Iron Ore";
                nData.price = 75;
                break;
            case "m_irn3":
                nData.name = "Iron Bar";
                nData.price = 375;
                break;
            // Silver breaks the times-five pattern: 300, 1000, 3000. Gold, in the next cases,
            // returns to it: 500, 2500, 12500. Gold Bar, at 12500, is the highest positive price
            // among the plain materials.
            case "m_sil1":
                nData.name = "Silver Powder";
                nData.price = 300;
                break;
            case "m_sil2":
                nData.name = "Silver Ore";
                nData.price = 1000;
                break;
            case "m_sil3":
                nData.name = "Silver Bar";
                nData.price = 3000;
                break;
            case "m_gld1":
                nData.name = "Gold Powder";
                nData.price = 500;
                break;
            case "m_gld2":
                nData.name = "Gold Ore";
                nData.price = 2500;
                break;
            case "m_gld3":
                nData.name = "Gold Bar";
                nData.price = 12500;
                break;
            // m_spo1 to m_spo4 are positive, rising 250, 350, 500, 1000. m_spo5, Volcanic Heart,
            // is stored at -150, the only negative in this group.
            case "m_spo1":
                nData.name = "CZIS Ore";
                nData.price = 250;
                break;
            case "m_spo2":
                nData.name = "Magma Ore";
                nData.price = 350;
                break;
            case "m_spo3":
                nData.name = "Boron Ore";
                nData.price = 500;
                break;
            case "m_spo4":
                nData.name = "Chrome Ore";
                nData.price = 1000;
                break;
            case "m_spo5":
                nData.name = "Volcanic Heart";
                nData.price = - 150;
                break;
            // The four colored crystals, red, green, blue and yellow, all cost 50. Clear is 40,
            // dark is 60 and rainbow is 300.
            case "m_crs1":
                nData.name = "Clear Crystal";
                nData.price = 40;
                break;
            case "m_crs2":
                nData.name = "Red Crystal";
                nData.price = 50;
                break;
            case "m_crs3":
                nData.name = "Green Crystal";
                nData.price = 50;
                break;
            case "m_crs4":
                nData.name = "Blue Crystal";
                nData.price = 50;
                break;
            case "m_crs5":
                nData.name = "Yellow Crystal";
                nData.price = 50;
                break;
            case "m_crs6":
                nData.name = "Dark Crystal";
                nData.price = 60;
                break;
            case "m_crs7":
                nData.name = "Rainbow Crystal";
                nData.price = 300;
                break;
            // Needle prices rise 10, 50, 120 across iron, silver and gold.
            case "m_pin1":
                nData.name = "Iron Needle";
                nData.price = 10;
                break;
            case "m_pin2":
                nData.name = "Silver Needle";
                nData.price = 50;
                break;
            case "m_pin3":
                nData.name = "Golden Needle";
                nData.price = 120;
                break;
            // Ids in this group run from m_fab1 to m_fab15. The switch compares whole strings, so
            // "m_fab1" never matches "m_fab10" or "m_fab15" as a prefix.
            case "m_fab1":
                nData.name = "Linen Fablic";
                nData.price = 16;
                break;
            case "m_fab2":
                nData.name = "Cotton Fablic";
                nData.price = 45;
                break;
            case "m_fab3":
                nData.name = "Silk Fablic";
                nData.price = 105;
                break;
            case "m_fab4":
                nData.name = "Clear Cloth";
                nData.price = 65;
                break;
            case "m_fab5":
                nData.name = "Red Cloth";
                nData.price = 120;
                break;
            case "m_fab6":
                nData.name = "White Cloth";
                nData.price = 260;
                break;
            case "m_fab7":
                nData.name = "Queen Cloth";
                nData.price = 300;
                break;
            case "m_fab8":
                nData.name = "Wind Cloth";
                nData.price = 300;
                break;
            case "m_fab9":
                nData.name = "Rotten Bandage";
                nData.price = 25;
                break;
            case "m_fab10":
                nData.name = "Ancient Fablic";
                nData.price = 100;
                break;
            case "m_fab11":
                nData.name = "Shadow Cloth";
                nData.price = 250;
                break;
            case "m_fab12":
                nData.name = "Penguin Robe";
                nData.price = 50;
                break;
            case "m_fab13":
                nData.name = "White Soft Fur";
                nData.price = 30;
                break;
            case "m_fab14":
                nData.name = "Canvas";
                nData.price = 50;
                break;
            case "m_fab15":
                // \' in a C# string literal is a plain apostrophe, so the stored name reads
                // RedClaw's Bandana. The same holds for the other \' names below.
                nData.name = "RedClaw\'s Bandana";
                nData.price = 50;
                break;
            // Leather prices rise 9, 39, 195 for light, heavy and the third grade. Leather Strap,
            // at 14, falls between the first two.
            case "m_lth1":
                nData.name = "Light Leather";
                nData.price = 9;
                break;
            case "m_lth2":
                nData.name = "Heavy Leather";
                nData.price = 39;
                break;
            case "m_lth3":
                nData.name = "Suade Leather";
                nData.price = 195;
                break;
            case "m_lth4":
                nData.name = "Leather Strap";
                nData.price = 14;
                break;
            // Flint Kit and Kaiser Battery are single-entry groups, priced at 100 and 900.
            case "m_flt1":
                nData.name = "Flint Kit";
                nData.price = 100;
                break;
            case "m_kbt1":
                nData.name = "Kaiser Battery";
                nData.price = 900;
                break;
            // The m_bug ids form the largest group. Prices range from 2 (Green Goo and Purple Goo)
            // up to 1550 (Reefbug Core, m_bug50).
            case "m_bug1":
                nData.name = "Green Husk";
                nData.price = 4;
                break;
            case "m_bug2":
                nData.name = "Blue Husk";
                nData.price = 18;
                break;
            case "m_bug3":
                nData.name = "Red Husk";
                nData.price = 24;
                break;
            case "m_bug4":
                nData.name = "Clear Wing";
                nData.price = 7;
                break;
            case "m_bug5":
                nData.name = "Iron Sting";
                nData.price = 32;
                break;
            case "m_bug6":
                nData.name = "Nest Bark";
                nData.price = 15;
                break;
            case "m_bug7":
                nData.name = "Bug\'s Needle";
                nData.price = 9;
                break;
            case "m_bug8":
                nData.name = "Carapace";
                nData.price = 13;
                break;
            case "m_bug9":
                nData.name = "Ninja Star";
                nData.price = 42;
                break;
            case "m_bug10":
                nData.name = "Toxic Jelly";
                nData.price = 52;
                break;
            case "m_bug11":
                nData.name = "Poison Jelly";
                nData.price = 52;
                break;
            case "m_bug12":
                nData.name = "Neon Ball";
                nData.price = 72;
                break;
            case "m_bug13":
                nData.name = "Neon Heart";
                nData.price = 125;
                break;
            // The three sprouts rise 45, 82, 196, with no constant step or ratio between them.
            case "m_bug14":
                nData.name = "Green Sprout";
                nData.price = 45;
                break;
            case "m_bug15":
                nData.name = "Purple Sprout";
                nData.price = 82;
                break;
            case "m_bug16":
                nData.name = "Red Sprout";
                nData.price = 196;
                break;
            case "m_bug17":
                nData.name = "SandBug Egg";
                nData.price = 30;
                break;
            case "m_bug18":
                nData.name = "Bug Fang";
                nData.price = 42;
                break;
            case "m_bug19":
                nData.name = "Glowing Fin";
                nData.price = 82;
                break;
            case "m_bug20":
                nData.name = "WaterBug Shell";
                nData.price = 180;
                break;
            case "m_bug21":
                nData.name = "Giant Bone";
                nData.price = 190;
                break;
            case "m_bug22":
                nData.name = "Bug Crest";
                nData.price = 8;
                break;
            case "m_bug23":
                nData.name = "Green Goo";
                nData.price = 2;
                break;
            case "m_bug24":
                nData.name = "Purple Goo";
                nData.price = 2;
                break;
            case "m_bug25":
                nData.name = "Fabric Piece";
                nData.price = 7;
                break;
            case "m_bug26":
                nData.name = "Tin Bullet";
                nData.price = 8;
                break;
            case "m_bug27":
                nData.name = "Silver Coin";
                nData.price = 5;
                break;
            case "m_bug28":
                nData.name = "Pine Leaf";
                nData.price = 12;
                break;
            case "m_bug29":
                nData.name = "Wood Armor";
                nData.price = 27;
                break;
            case "m_bug30":
                nData.name = "Flower Seed";
                nData.price = 70;
                break;
            // m_bug31 returns the name "Ancient Shell" at 600, and m_shl4 returns the same name at
            // 800. A name therefore cannot identify one item on its own; callers should key on the
            // id.
            case "m_bug31":
                nData.name = "Ancient Shell";
                nData.price = 600;
                break;
            case "m_bug32":
                nData.name = "Ancient Tusk";
                nData.price = 1020;
                break;
            case "m_bug33":
                nData.name = "Pink Petal";
                nData.price = 60;
                break;
            case "m_bug34":
                nData.name = "Golden Cocoon";
                nData.price = 120;
                break;
            case "m_bug35":
                nData.name = "Crystal Blade";
                nData.price = 320;
                break;
            case "m_bug36":
                nData.name = "Great Fur";
                nData.price = 420;
                break;
            case "m_bug37":
                nData.name = "Red Shield";
                nData.price = 120;
                break;
            // The case after m_bug37 is m_bug39. An id "m_bug38" matches no case and returns a
            // default-filled object.
            case "m_bug39":
                nData.name = "Trident Blade";
                nData.price = 120;
                break;
            case "m_bug40":
                nData.name = "Great Sting";
                nData.price = 61;
                break;
            // The five Skybug parts rise 250, 350, 450, 650, 850, in steps of 100, 100, 200, 200.
            case "m_bug41":
                nData.name = "Skybug Spike";
                nData.price = 250;
                break;
            case "m_bug42":
                nData.name = "Skybug shell";
                nData.price = 350;
                break;
            case "m_bug43":
                nData.name = "Skybug Tail";
                nData.price = 450;
                break;
            case "m_bug44":
                nData.name = "Skybug Wing";
                nData.price = 650;
                break;
            case "m_bug45":
                nData.name = "Skybug skull";
                nData.price = 850;
                break;
            // Coral Seed, Coral Seal and Baby Coralbug cost 250, 450 and 1250. The Reefbug parts
            // that follow cost 850 and 1550.
            case "m_bug46":
                nData.name = "Coral Seed";
                nData.price = 250;
                break;
            case "m_bug47":
                nData.name = "Coral Seal";
                nData.price = 450;
                break;
            case "m_bug48":
                nData.name = "Baby Coralbug";
                nData.price = 1250;
                break;
            case "m_bug49":
                nData.name = "Reefbug Spine";
                nData.price = 850;
                break;
            case "m_bug50":
                nData.name = "Reefbug Core";
                nData.price = 1550;
                break;
            case "m_bug51":
                nData.name = "Leobug Shell";
                nData.price = 90;
                break;
            case "m_bug52":
                nData.name = "Leobug Claw";
                nData.price = 120;
                break;
            case "m_bug53":
                nData.name = "Colourful Wing";
                nData.price = 150;
                break;
            case "m_bug54":
                nData.name = "Saw Fang";
                nData.price = 180;
                break;
            case "m_bug55":
                nData.name = "Leobug Vine";
                nData.price = 70;
                break;
            case "m_bug56":
                nData.name = "Blue Petal";
                nData.price = 60;
                break;
            case "m_bug57":
                nData.name = "Broken Blade";
                nData.price = 100;
                break;
            case "m_bug58":
                nData.name = "Bandit Gem";
                nData.price = 250;
                break;
            // The three Queen parts rise 150, 200, 350.
            case "m_bug59":
                nData.name = "Queen Fur";
                nData.price = 150;
                break;
            case "m_bug60":
                nData.name = "Queen Armor Plate";
                nData.price = 200;
                break;
            case "m_bug61":
                nData.name = "Queen Spear Head";
                nData.price = 350;
                break;
            case "m_bug62":
                nData.name = "Sand Armor Piece";
                nData.price = 150;
                break;
            case "m_bug63":
                nData.name = "Royal Honey";
                nData.price = 350;
                break;
            case "m_bug64":
                nData.name = "PaperBug Feeler";
                nData.price = 50;
                break;
            // The five Mokbug parts, m_bug65 to m_bug69, all cost 50 and differ only by name.
            case "m_bug65":
                nData.name = "Mokbug Claw";
                nData.price = 50;
                break;
            case "m_bug66":
                nData.name = "Mokbug Abdominal";
                nData.price = 50;
                break;
            case "m_bug67":
                nData.name = "Mokbug Carapace";
                nData.price = 50;
                break;
            case "m_bug68":
                nData.name = "Mokbug Tail";
                nData.price = 50;
                break;
            case "m_bug69":
                nData.name = "Mokbug Spike";
                nData.price = 50;
                break;
            case "m_bug70":
                nData.name = "Genesis Seed";
                nData.price = 100;
                break;
            case "m_bug71":
                nData.name = "Beam Crest";
                nData.price = 200;
                break;
            case "m_bug72":
                nData.name = "Violet Petal";
                nData.price = 60;
                break;
            case "m_bug73":
                nData.name = "Acidia Jelly";
                nData.price = 80;
                break;
            case "m_bug74":
                nData.name = "Foul Jelly";
                nData.price = 230;
                break;
            // Equipment fragments are priced from 100 to 500. The three Zerbirus parts step by 80:
            // 180, 260, 340.
            case "m_eqp1":
                nData.name = "Big Boxing Glove";
                nData.price = 100;
                break;
            case "m_eqp2":
                nData.name = "Big Paper Fan";
                nData.price = 100;
                break;
            case "m_eqp3":
                nData.name = "Big Pipe";
                nData.price = 100;
                break;
            case "m_eqp4":
                nData.name = "Zerbirus Collar";
                nData.price = 180;
                break;
            case "m_eqp5":
                nData.name = "Zerbirus Plate";
                nData.price = 260;
                break;
            case "m_eqp6":
                nData.name = "Zerbirus Ball";
                nData.price = 340;
                break;
            case "m_eqp7":
                nData.name = "Chef Medalion";
                nData.price = 100;
                break;
            case "m_eqp8":
                nData.name = "Crab\'s Chopper";
                nData.price = 150;
                break;
            case "m_eqp9":
                nData.name = "Ranger\'s Pin";
                nData.price = 500;
                break;
            case "m_mcn1":
                nData.name = "Memory Card";
                nData.price = 200;
                break;
            case "m_mcn2":
                nData.name = "Grease";
                nData.price = 100;
                break;
            case "m_mcn3":
                nData.name = "Light Armor";
                nData.price = 100;
                break;
            case "m_mcn4":
                nData.name = "Rusty Armor";
                nData.price = 120;
                break;
            // m_mcn5 returns "Black Armor" at 150. m_amt19 returns the same name at 100, so the
            // name is shared by two ids with different prices.
            case "m_mcn5":
                nData.name = "Black Armor";
                nData.price = 150;
                break;
            case "m_mcn6":
                nData.name = "Motor";
                nData.price = 180;
                break;
            case "m_mcn7":
                nData.name = "Kaiser Motor";
                nData.price = 200;
                break;
            case "m_mcn8":
                nData.name = "B.Dash Motor";
                nData.price = 300;
                break;
            case "m_mcn9":
                nData.name = "Fire Tank";
                nData.price = 350;
                break;
            // Rusty Fire Tank, at 10, is far below Fire Tank, at 350.
            case "m_mcn10":
                nData.name = "Rusty Fire Tank";
                nData.price = 10;
                break;
            case "m_mcn11":
                nData.name = "Jet Part";
                nData.price = 150;
                break;
            case "m_mcn12":
                nData.name = "Photon Rails";
                nData.price = 250;
                break;
            case "m_mcn13":
                nData.name = "Missile Box";
                nData.price = 200;
                break;
            // Glue prices rise 3, 18, 36, 50. Super Glue is exactly twice Better Glue.
            case "m_gle1":
                nData.name = "Simple Glue";
                nData.price = 3;
                break;
            case "m_gle2":
                nData.name = "Better Glue";
                nData.price = 18;
                break;
            case "m_gle3":
                nData.name = "Super Glue";
                nData.price = 36;
                break;
            case "m_gle4":
                nData.name = "Natural Glue";
                nData.price = 50;
                break;
            case "m_bro1":
                nData.name = "Broken Ankh";
                nData.price = 25;
                break;
            case "m_bro2":
                nData.name = "Darkness Hair";
                nData.price = 120;
                break;
            case "m_bro3":
                nData.name = "Darkness Liquid";
                nData.price = 120;
                break;
            case "m_bro4":
                nData.name = "Darkness Fiction Book";
                nData.price = 120;
                break;
            // The names for m_bro5 and m_bro6 end in a space and a carriage return. Those
            // characters are part of the returned name, so any exact comparison or text layout
            // includes them.
            case "m_bro5":
                nData.name = "Darkness Cosmetic \r";
                nData.price = 120;
                break;
            case "m_bro6":
                nData.name = "Darkness Armlet \r";
                nData.price = 120;
                break;
            case "m_bro7":
                nData.name = "Melted Antler";
                nData.price = 100;
                break;
            case "m_bro8":
                nData.name = "Icecicle Antler";
                nData.price = 250;
                break;
            case "m_bro9":
                nData.name = "Frigid Harp";
                nData.price = 200;
                break;
            case "m_bro10":
                nData.name = "Broken Falchion";
                nData.price = 25;
                break;
            // Bone1 to Bone5 all cost 10. Fish Fossile (m_bon6) is 150.
            case "m_bon1":
                nData.name = "Bone1";
                nData.price = 10;
                break;
            case "m_bon2":
                nData.name = "Bone2";
                nData.price = 10;
                break;
            case "m_bon3":
                nData.name = "Bone3";
                nData.price = 10;
                break;
            case "m_bon4":
                nData.name = "Bone4";
                nData.price = 10;
                break;
            case "m_bon5":
                nData.name = "Bone5";
                nData.price = 10;
                break;
            case "m_bon6":
                nData.name = "Fish Fossile";
                nData.price = 150;
                break;
            // Gas prices are 32, 42, 62 and 50. Ice Gas, the fourth, is cheaper than Purple Gas.
            case "m_gas1":
                nData.name = "Magic Gas";
                nData.price = 32;
                break;
            case "m_gas2":
                nData.name = "Smoke Gas";
                nData.price = 42;
                break;
            case "m_gas3":
                nData.name = "Purple Gas";
                nData.price = 62;
                break;
            case "m_gas4":
                nData.name = "Ice Gas";
                nData.price = 50;
                break;
            // Shells rise 8, 15, 42, then jump to 800 for m_shl4, whose name duplicates m_bug31.
            case "m_shl1":
                nData.name = "Shell";
                nData.price = 8;
                break;
            case "m_shl2":
                nData.name = "Pink Conch";
                nData.price = 15;
                break;
            case "m_shl3":
                nData.name = "Blue Conch";
                nData.price = 42;
                break;
            case "m_shl4":
                nData.name = "Ancient Shell";
                nData.price = 800;
                break;
            // Flower prices sit between 40 and 150, except Darkness Flower at 350.
            case "m_flw1":
                nData.name = "Red Flower";
                nData.price = 40;
                break;
            case "m_flw2":
                nData.name = "Blue Flower";
                nData.price = 60;
                break;
            case "m_flw3":
                nData.name = "Clover";
                nData.price = 50;
                break;
            case "m_flw4":
                nData.name = "Lion Flower";
                nData.price = 60;
                break;
            case "m_flw5":
                nData.name = "Darkness Flower";
                nData.price = 350;
                break;
            case "m_flw6":
                nData.name = "Fertilizer";
                nData.price = 100;
                break;
            case "m_flw7":
                nData.name = "Reggu ultra fertilizer";
                nData.price = 150;
                break;
            case "m_flw8":
                nData.name = "Green Flower";
                nData.price = 80;
                break;
            case "m_cor1":
                nData.name = "Blue Coral";
                nData.price = 100;
                break;
            case "m_cor2":
                nData.name = "Orange Coral";
                nData.price = 100;
                break;
            case "m_cor3":
                nData.name = "Purple Coral";
                nData.price = 100;
                break;
            // Pearls rise 300, 500, 1000.
            case "m_prl1":
                nData.name = "Small Pearl";
                nData.price = 300;
                break;
            case "m_prl2":
                nData.name = "Large Pearl";
                nData.price = 500;
                break;
            case "m_prl3":
                nData.name = "Black Pearl";
                nData.price = 1000;
                break;
            case "m_orb1":
                nData.name = "Sand Orb";
                nData.price = 250;
                break;
            case "m_orb2":
                nData.name = "Magical Orb";
                nData.price = 350;
                break;
            // Bug's Spirit 1 to 3 share a price of 20. The Pure Darkness set that follows doubles
            // each step: 60, 120, 240.
            case "m_orb3":
                nData.name = "Bug\'s Spirit 1";
                nData.price = 20;
                break;
            case "m_orb4":
                nData.name = "Bug\'s Spirit 2";
                nData.price = 20;
                break;
            case "m_orb5":
                nData.name = "Bug\'s Spirit 3";
                nData.price = 20;
                break;
            case "m_orb6":
                nData.name = "Pure Darkness Fragment";
                nData.price = 60;
                break;
            case "m_orb7":
                nData.name = "Pure Darkness Piece";
                nData.price = 120;
                break;
            case "m_orb8":
                nData.name = "Pure Darkness Orb";
                nData.price = 240;
                break;
            case "m_orb9":
                nData.name = "Icecicle Magical Crystal";
                nData.price = 50;
                break;
            // Forest Mana, at 1240, is the highest price among the orb ids.
            case "m_orb10":
                nData.name = "Forest Mana";
                nData.price = 1240;
                break;
            case "m_pwd1":
                nData.name = "Gun Powder";
                nData.price = 100;
                break;
            case "m_pwd2":
                nData.name = "Golden Powder";
                nData.price = 120;
                break;
            case "m_pwd3":
                nData.name = "Soul Powder";
                nData.price = 70;
                break;
            case "m_pwd4":
                nData.name = "Shadow Powder";
                nData.price = 50;
                break;
            // All twelve Darkness weapons, m_swp1 to m_swp12, cost 100 each.
            case "m_swp1":
                nData.name = "Darkness Sword";
                nData.price = 100;
                break;
            case "m_swp2":
                nData.name = "Darkness Axe";
                nData.price = 100;
                break;
            case "m_swp3":
                nData.name = "Darkness Knuckle";
                nData.price = 100;
                break;
            case "m_swp4":
                nData.name = "Darkness Spear";
                nData.price = 100;
                break;
            case "m_swp5":
                nData.name = "Darkness Knife";
                nData.price = 100;
                break;
            case "m_swp6":
                nData.name = "Darkness Bow";
                nData.price = 100;
                break;
            case "m_swp7":
                nData.name = "Darkness Rifle";
                nData.price = 100;
                break;
            case "m_swp8":
                nData.name = "Darkness Cannon";
                nData.price = 100;
                break;
            case "m_swp9":
                nData.name = "Darkness Mike";
                nData.price = 100;
                break;
            case "m_swp10":
                nData.name = "Darkness Book";
                nData.price = 100;
                break;
            case "m_swp11":
                nData.name = "Darkness Scepter";
                nData.price = 100;
                break;
            case "m_swp12":
                nData.name = "Darkness Wand";
                nData.price = 100;
                break;
            // Weapon material prices vary without a tier pattern, from 40 (Knots) to 480 (Dark
            // Gem).
            case "m_wmt1":
                nData.name = "Sharp Edge";
                nData.price = 380;
                break;
            case "m_wmt2":
                nData.name = "Long Metal";
                nData.price = 300;
                break;
            case "m_wmt3":
                nData.name = "Knots";
                nData.price = 40;
                break;
            case "m_wmt4":
                nData.name = "Hammer Head";
                nData.price = 400;
                break;
            case "m_wmt5":
                nData.name = "Metal Blade";
                nData.price = 90;
                break;
            case "m_wmt6":
                nData.name = "Fire Orb";
                nData.price = 290;
                break;
            case "m_wmt7":
                nData.name = "Ice Metal";
                nData.price = 170;
                break;
            case "m_wmt8":
                nData.name = "Popo Fur";
                nData.price = 80;
                break;
            case "m_wmt9":
                nData.name = "Metal Gunbarrel";
                nData.price = 450;
                break;
            case "m_wmt10":
                nData.name = "Plank Wood";
                nData.price = 180;
                break;
            case "m_wmt11":
                nData.name = "Metal Scale";
                nData.price = 350;
                break;
            case "m_wmt12":
                nData.name = "Stone Block";
                nData.price = 230;
                break;
            case "m_wmt13":
                nData.name = "Dark Gem";
                nData.price = 480;
                break;
            case "m_wmt14":
                nData.name = "Metal Flower";
                nData.price = 380;
                break;
            case "m_wmt15":
                nData.name = "Great Blade";
                nData.price = 400;
                break;
            case "m_wmt16":
                nData.name = "Big Strange Toy";
                nData.price = 250;
                break;
            case "m_wmt17":
                nData.name = "Royal Beast Talon";
                nData.price = 350;
                break;
            case "m_wmt18":
                nData.name = "Black Blade";
                nData.price = 100;
                break;
            // The three colored armor pieces step by 100: 500, 600, 700.
            case "m_amt1":
                nData.name = "White Armor Piece";
                nData.price = 500;
                break;
            case "m_amt2":
                nData.name = "Orange Armor Piece";
                nData.price = 600;
                break;
            case "m_amt3":
                nData.name = "Blue Armor Piece";
                nData.price = 700;
                break;
            case "m_amt4":
                nData.name = "Earth plate";
                nData.price = 500;
                break;
            case "m_amt5":
                nData.name = "Sea Plate";
                nData.price = 450;
                break;
            case "m_amt6":
                nData.name = "Coral Shell";
                nData.price = 250;
                break;
            case "m_amt7":
                nData.name = "Clear Plate";
                nData.price = 300;
                break;
            // This name contains two spaces between "Reef" and "Shell", kept exactly as written in
            // the returned string.
            case "m_amt8":
                nData.name = "Reef  Shell";
                nData.price = 350;
                break;
            case "m_amt9":
                nData.name = "Golden Piece";
                nData.price = 250;
                break;
            case "m_amt10":
                nData.name = "Big Shield Piece";
                nData.price = 300;
                break;
            // m_amt11 to m_amt18 are all stored negative, from -50 (Darkness Mirror Fragment) to
            // -450 (Royal Beast Emblem). m_amt19 and m_amt20 return to positive at 100.
            case "m_amt11":
                nData.name = "Nature Armor";
                nData.price = - 250;
                break;
            case "m_amt12":
                nData.name = "Nature Headgear";
                nData.price = - 300;
                break;
            case "m_amt13":
                nData.name = "Darkness Mirror Fragment";
                nData.price = - 50;
                break;
            case "m_amt14":
                nData.name = "Darkness Mirror";
                nData.price = - 350;
                break;
            case "m_amt15":
                nData.name = "Royal Beast Scale";
                nData.price = - 400;
                break;
            case "m_amt16":
                nData.name = "Darkness Thing";
                nData.price = - 320;
                break;
            case "m_amt17":
                nData.name = "Royal Beast Emblem";
                nData.price = - 450;
                break;
            case "m_amt18":
                nData.name = "Zerbirus Pillow";
                nData.price = - 420;
                break;
            case "m_amt19":
                nData.name = "Black Armor";
                nData.price = 100;
                break;
            case "m_amt20":
                nData.name = "Black Helmet";
                nData.price = 100;
                break;
            // The first three ice ids are stored at -100. Burning Snow (m_ice4) is positive at 50.
            case "m_ice1":
                nData.name = "Ice Shard";
                nData.price = - 100;
                break;
            case "m_ice2":
                nData.name = "Ice Block";
                nData.price = - 100;
                break;
            case "m_ice3":
                nData.name = "Ice Plate";
                nData.price = - 100;
                break;
            case "m_ice4":
                nData.name = "Burning Snow";
                nData.price = 50;
                break;
            // m_spm1 to m_spm6 each set lv 70 and price 5000. They are the only cases after the
            // crest group that set a level.
            case "m_spm1":
                nData.name = "Acacite";
                nData.lv = 70;
                nData.price = 5000;
                break;
            case "m_spm2":
                nData.name = "Murad";
                nData.lv = 70;
                nData.price = 5000;
                break;
            case "m_spm3":
                nData.name = "Suntide";
                nData.lv = 70;
                nData.price = 5000;
                break;
            case "m_spm4":
                nData.name = "Anema";
                nData.lv = 70;
                nData.price = 5000;
                break;
            case "m_spm5":
                nData.name = "Berock";
                nData.lv = 70;
                nData.price = 5000;
                break;
            case "m_spm6":
                nData.name = "Zeranite";
                nData.lv = 70;
                nData.price = 5000;
                break;
            // Meteorite sets no lv, unlike the six m_spm ids before it, and costs 250.
            case "m_spm7":
                nData.name = "Meteorite";
                nData.price = 250;
                break;
        }
        // The language step runs after the switch for every id, matched or not. An unknown id is
        // still passed to the description lookups.
        int nLanguage;
        // PlayerPrefs.GetInt returns the default 0 when no "language" key has been saved, so a
        // fresh install takes the MaterialData_th branch.
        nLanguage = PlayerPrefs.GetInt("language",0);
        // Only the values 0 and 1 are handled. 0 reads MaterialData_th.getDes and 1 reads
        // MaterialData_eng.getDes. Any other stored value, for example 2 or -1, leaves des as the
        // new ItemClass set it.
        if (nLanguage == 0)
            nData.des = nData.des = MaterialData_th.getDes(nCommand) ;
        else
            if (nLanguage == 1)
                nData.des = nData.des = MaterialData_eng.getDes(nCommand) ;

        // No failure is signalled for an unmatched id. A caller that needs to detect one must
        // compare the returned fields with those of a freshly constructed ItemClass.
        return nData;
    }

    /// <summary>
    /// Public virtual method with an empty body. Calling it here does nothing, and any behaviour
    /// comes only from an override in a subclass.
    /// </summary>
    public virtual void Main()
    {
    }
}
