/*
 * Builds a new ItemClass record for a weapon code string. getData creates the record and picks one
 * switch case by exact string match, which fills name, price, lv, weight, the att slots and
 * sometimes special. It then reads the integer "language" key from PlayerPrefs to get the
 * description from WeaponData_th or WeaponData_eng, and tags the record with cType "equipWeapon"
 * before returning it. No static or instance field is read or written, so calls share no state
 * apart from that stored preference. The description lookup and the tag always run after the
 * switch, whichever case matched.
 */
using System;
using UnityEngine;

/// <summary>
/// Static weapon catalogue. It derives from MonoBehaviour, but getData is static, so callers can
/// look up weapons without a scene instance.
/// </summary>
[Serializable]
public class WeaponData : MonoBehaviour
{
    /// <summary>
    /// Maps a weapon code to a newly built ItemClass. Codes must match a case label exactly,
    /// including case. An unknown code matches no case, so the result keeps ItemClass defaults for
    /// name, price, lv, att, weight and special. It still gets a description lookup and the weapon
    /// tag. A null code also matches no case.
    /// </summary>
    public static ItemClass getData(string nCommand)
    {
        // A new object is built on every call, so a caller can change the result without affecting
        // later lookups.
        ItemClass mData = new ItemClass();

        // These are fixed slot indices into mData.att. The array must hold at least eight slots (0
        // to 7), or the assignments below throw. Renumbering any of them moves the stat of every
        // entry, because all cases index through these names.
        int att_atk = 0;
        // att_def is slot 1. These are plain locals, not constants shared with other classes, so
        // code elsewhere that reads mData.att must use the same numbers 0 to 7 in the same order
        // to find the stat each case wrote.
        int att_def = 1;
        // att_lv names slot 2 of the att array and has nothing to do with the lv field that each
        // case also sets. Falchion has lv 12 but att_lv 1, and Titan Hammer has lv 78 with att_lv
        // -8. Writing one where the other was meant would change the wrong value with no error.
        int att_lv = 2;
        // att_hp is slot 3 and att_mp is slot 4. The paper cases write 5 into each of these and
        // write no other att slot, so their att total is 10.
        int att_hp = 3;
        int att_mp = 4;
        // att_str is slot 5. The Heart, level 25, level 45 and level 65 cases all write att_str
        // together with att_dex, and the Heart cases write no att_atk at all.
        int att_str = 5;
        int att_int = 6;
        // att_dex is slot 7, the highest index any case writes. Every level 5 case writes only
        // this slot, with 12, and the Demonic cases write -13 here, as they do in every other
        // slot.
        int att_dex = 7;

        // Each case sets only the fields it lists, and every unlisted att slot keeps its default.
        // Case labels must be unique strings, or the switch will not compile. Cases are matched by
        // value, so their order in the file has no effect.
        switch(nCommand)
        {
            // Codes are a family prefix plus a number. The plain, V and R entries in a family
            // share their att values and differ in price and lv. For example, Falchion is price
            // 300 at lv 12, Falchion V is 360 at lv 14, and Falchion R is 500 at lv 16.
            case "w_wlf1":
                // The starter case of every family has the same shape: price 5, lv 0, att_atk 5,
                // weight 1 and no special. att_atk is the only att slot written, so the other
                // seven slots keep whatever value ItemClass gives them.
                mData.name = "Wooden Sword";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // The level 2 cases all cost 90, and their att slots add up to 8. This family puts all
            // 8 into att_atk, while others split it; for example, w_mnk2 uses att_atk 6 plus
            // att_mp 2 and w_shp2 uses 5 plus 3.
            case "w_wlf2":
                mData.name = "Metal Sword";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            // The level 5 cases write att_dex 12 and no other att slot, so att_atk stays at its
            // default even for a weapon record. Code that reads att_atk for these codes sees only
            // what ItemClass starts with.
            case "w_wlf5":
                mData.name = "Fanclub Fan";
                // Price is not limited to non-negative values here. Several entries store a
                // negative price, and the sign is passed through unchanged, so code that reads
                // price must handle both signs.
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // The att slots set here add up to 12 + 1 + 1 + 1 = 15, and att_hp, att_str, att_int
            // and att_dex are left at their defaults. w_wlf11 and w_wlf12 repeat these four
            // assignments exactly, so a stat change here has to be copied into both to keep the
            // three alike.
            case "w_wlf10":
                mData.name = "Falchion";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 12;
                mData.att[att_def] = 1;
                mData.att[att_lv] = 1;
                mData.att[att_mp] = 1;
                mData.weight = 2;
                break;

            // Compared with w_wlf10, the price is 60 higher and lv is 2 higher. Name, price and lv
            // are the only differences between the two cases; the att block and weight 2 are the
            // same.
            case "w_wlf11":
                mData.name = "Falchion V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_def] = 1;
                mData.att[att_lv] = 1;
                mData.att[att_mp] = 1;
                mData.weight = 2;
                break;

            // Compared with w_wlf11, the price is 140 higher and lv rises again by 2, to 16, so
            // the chain w_wlf10 to w_wlf12 runs 300, 360, 500 in price and 12, 14, 16 in lv.
            case "w_wlf12":
                mData.name = "Falchion R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 12;
                mData.att[att_def] = 1;
                mData.att[att_lv] = 1;
                mData.att[att_mp] = 1;
                mData.weight = 2;
                break;

            // The Heart cases write no att_atk and split 14 points between att_str and att_dex,
            // here 7 + 7. Each family's Heart case uses price -500, lv 14, weight 3 and the
            // special text "+14% player charm1".
            case "w_wlf14":
                mData.name = "Heart Sword";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 7;
                mData.att[att_dex] = 7;
                mData.weight = 3;
                // special is free text that is copied as is. Entries without a special keep the
                // ItemClass default.
                mData.special = "+14% player charm1";
                break;

            // The level 15 cases cost 750 at lv 15 and each has a special. Here att_atk 15 plus
            // att_hp 8 gives 23 points. The secondary slot and the special text differ from family
            // to family, while the price and lv stay the same.
            case "w_wlf15":
                mData.name = "Light Stick";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_hp] = 8;
                mData.weight = 2;
                mData.special = "+6% blind1";
                break;

            // The BD cases write 3 into six slots (att_atk, att_def, att_lv, att_hp, att_mp,
            // att_int) for 18 points, and leave att_str and att_dex at their defaults. Each
            // family's BD case has this same block with price -2014, lv 14, weight 3 and "+3%
            // heal".
            case "w_wlf19":
                mData.name = "BD Sword";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // The level 21 and 22 cases both cost 950 at lv 24, and their att slots add to 28:
            // here 20 + 5 + 3, and for w_wlf22 24 + 2 + 2. The two cases give the same total with
            // different slot spreads.
            case "w_wlf21":
                mData.name = "Soldier Sword";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 3;
                mData.weight = 3;
                break;

            // att_atk 24 with att_lv 2 and att_int 2 makes 28. att_def, att_hp, att_mp, att_str
            // and att_dex are not written. w_wlf24 repeats these three values at price 1200 and lv
            // 26.
            case "w_wlf22":
                mData.name = "Vagabond Sword";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            // This repeats w_wlf21's att_atk 20, att_def 5 and att_hp 3 at price 1200, which is
            // 250 more, and lv 26 instead of 24. Weight 3 is the same too.
            case "w_wlf23":
                mData.name = "Soldier Sword V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 3;
                mData.weight = 3;
                break;

            case "w_wlf24":
                mData.name = "Vagabond Sword V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            // The level 25 cases set att_atk, att_str and att_dex to 12 each, for 36 points, at
            // price -900, lv 25 and weight 3. Every family repeats these numbers under a different
            // name.
            case "w_wlf25":
                mData.name = "Butler Duster";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // The 31 and 32 pair share price 2400 and lv 36, and each totals 42 points: 30 + 6 + 4
            // + 2 here, and 36 + 4 + 2 for w_wlf32. Weight 4 applies to both.
            case "w_wlf31":
                mData.name = "Paladin Sword";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 30;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.weight = 4;
                break;

            // 36 + 4 + 2 = 42, with att_def, att_hp, att_mp, att_str and att_dex left at their
            // defaults. w_wlf34 repeats these values at price 2600 and lv 38.
            case "w_wlf32":
                mData.name = "BladeMaster Sword";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 36;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 2;
                mData.weight = 4;
                break;

            // This repeats Paladin Sword's four att values (30, 6, 4, 2) at price 2600, which is
            // 200 more than w_wlf31, and lv 38. Changing the Paladin values means editing both
            // cases.
            case "w_wlf33":
                mData.name = "Paladin Sword V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 30;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.weight = 4;
                break;

            case "w_wlf34":
                mData.name = "BladeMaster Sword V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 36;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 2;
                mData.weight = 4;
                break;

            // The level 35 cases write 13 into att_atk, att_int and att_dex, 39 in all, at price
            // -1100 and lv 35. Weight 5 is higher than the 4 used by this family's cases at levels
            // 31 to 34.
            case "w_wlf35":
                mData.name = "ChainSaw";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // All 46 points go to att_atk here, at price 3300 and lv 40. Other families spread the
            // same 46 over several slots at this level; Gotan's Hoe, for example, uses 14 + 16 +
            // 16.
            case "w_wlf36":
                mData.name = "Boldas Sword";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 46;
                mData.weight = 4;
                break;

            // 42 + 6 = 48 att points plus a special. The level 39 case of each family reaches 48
            // points; all cost 4500 except w_shp39, which costs 3000.
            case "w_wlf39":
                mData.name = "Scissor Sword";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 42;
                mData.att[att_int] = 6;
                mData.special = "+12% bleed1";
                mData.weight = 4;
                break;

            // Four secondary slots at 4 plus att_atk 38 give 54, with att_hp, att_str and att_dex
            // left at their defaults. w_wlf41, w_wlf42 and Golden Sword (w_wlf49) repeat these
            // five values exactly, so an edit here has to be copied into all three.
            case "w_wlf40":
                mData.name = "Hero Sword";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // The same att block as Hero Sword at price 5500, which is 500 more, and lv 50. Weight
            // 5 matches w_wlf40 as well.
            case "w_wlf41":
                mData.name = "Hero Sword V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // The price rises another 1500 over w_wlf41, to 7000, at lv 52, so the 40 to 42 chain
            // runs 5000, 5500, 7000.
            case "w_wlf42":
                mData.name = "Hero Sword R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // The sword pair w_wlf43 and w_wlf44 are identical except for the "(B)" and "(R)" in
            // the name. Both have 52 + 4 = 56 att points, price 12000, weight 5 and "+5%
            // critical".
            case "w_wlf43":
                mData.name = "G.Marshal Sword (B)";
                mData.price = 12000;
                // lv is not limited to non-negative values either. The G.Marshal and G.Champion
                // entries store a negative lv, so code that compares lv must handle the sign.
                mData.lv = -58;
                mData.att[att_atk] = 52;
                mData.att[att_def] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            // A field-for-field copy of w_wlf43 apart from the name, so a change to either
            // G.Marshal sword has to be made twice.
            case "w_wlf44":
                mData.name = "G.Marshal Sword (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 52;
                mData.att[att_def] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            // The level 45 cases write 18 into att_atk, att_str and att_dex, 54 points, at price
            // -1200. This is the level 25 layout with 12 raised to 18, and weight 5 instead of 3.
            case "w_wlf45":
                mData.name = "Rose Bouquet";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // The Mummy cases cost 860 at lv 50, with special "+12% plague1" and weight 5. Here
            // six slots add to 34 + 2 + 1 + 8 + 4 + 5 = 54, and att_str and att_dex stay at their
            // defaults.
            case "w_wlf46":
                mData.name = "Mummy Sword";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 1;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 5;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // w_wlf47 and w_wlf48 differ only in name, price (-6600 and -7200) and lv (54 and 56).
            // Their att spread of 39 + 6 + 13 = 58, their special "+6% resist" and weight 5 are
            // the same.
            case "w_wlf47":
                mData.name = "Scorpion Sword";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 39;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 13;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            // The same block as w_wlf47 with a price further below zero, -7200, and lv 56. With
            // att_atk, att_def and att_hp written, the other five slots keep their defaults.
            case "w_wlf48":
                mData.name = "Scorpion Sword V";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 39;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 13;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            // The Golden cases reuse the att spread of their family's level 40 case and add "+6%
            // heavy2". Here 38, 4, 4, 4, 4 matches Hero Sword at the same price of 5000, but with
            // lv 50 instead of 48.
            case "w_wlf49":
                mData.name = "Golden Sword";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 44 + 4 + 4 + 4 + 2 + 8 = 66 points over six slots, leaving att_str and att_dex at
            // their defaults. The V and R cases below keep this spread while price goes 9000,
            // 9900, 11000 and lv goes 60, 62, 64.
            case "w_wlf50":
                mData.name = "Fenrir Sword";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // The same six att values as Fenrir Sword, with price 900 higher and lv 2 higher.
            case "w_wlf51":
                mData.name = "Fenrir Sword V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // The price rises 1100 over w_wlf51, to 11000, at lv 64, and the att block is
            // unchanged.
            case "w_wlf52":
                mData.name = "Fenrir Sword R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // The Frozen cases cost 860 at lv 60, with weight 6 and special "+12% mpDrain2".
            // att_mp is the large secondary slot; here the total is 38 + 17 + 11 = 66.
            case "w_wlf56":
                mData.name = "Frozen Sword";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 38;
                mData.att[att_mp] = 17;
                mData.att[att_int] = 11;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // The G.Champion cases pair price 54000 with lv -68 and "+7% critical". This one
            // totals 58 + 8 + 6 = 72 att points, and the G.Champion cases of every family reach
            // 72.
            case "w_wlf58":
                mData.name = "G.Champion Sword";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 58;
                mData.att[att_def] = 8;
                mData.att[att_int] = 6;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // The level 59 cases have weight 7, price 5900 and lv 60, and their special ends in ",
            // 75% dmg". Because of that comma, splitting special on commas gives two parts. Here
            // 34 + 4 + 4 = 42 points.
            case "w_wlf59":
                mData.name = "Katana";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 34;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 7;
                mData.special = "extend range, 75% dmg";
                break;

            // The level 65 cases put 21 into att_atk, att_str and att_dex, 63 in all, at price
            // -1500. Together with levels 25 and 45 they form a sequence of 12, 18 and 21 per
            // slot.
            case "w_wlf65":
                mData.name = "Thai Sword";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // The Poseidon cases cost 860 at lv 70, with "+12% hpDrain2" and weight 7. This one
            // totals 48 + 10 + 10 + 10 = 78 and leaves att_hp, att_mp, att_str and att_int at
            // their defaults.
            case "w_wlf66":
                mData.name = "Poseidon Sword";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 10;
                mData.att[att_lv] = 10;
                mData.att[att_dex] = 10;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 72 + 4 + 4 = 80 att points at price 22000 and lv 78. Every level 68 case shown
            // reaches 80, some of them by including negative slots in the sum.
            case "w_wlf68":
                mData.name = "Fire Brand";
                mData.price = 22000;
                mData.lv = 78;
                mData.att[att_atk] = 72;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // The God cases cost 40000 at lv 80, with weight 6 and no special. Here att_atk 50
            // plus seven slots of 10 writes all eight att indices, for 120 points.
            case "w_wlf80":
                mData.name = "God Sword";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 10;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;


            // The starter axe matches the starter sword field for field except for the name.
            case "w_bsn1":
                mData.name = "Wooden Axe";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_bsn2":
                mData.name = "Metal Axe";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            case "w_bsn5":
                mData.name = "Stone Hammer";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 14 + 1 = 15 points, the same total as Falchion but in two slots instead of four.
            // Across w_bsn10, w_bsn11 and w_bsn12, lv goes 12, 14, 16 and price goes 300, 360,
            // 500.
            case "w_bsn10":
                mData.name = "Double Axe";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 14;
                mData.att[att_hp] = 1;
                mData.weight = 2;
                break;

            case "w_bsn11":
                mData.name = "Double Axe V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 14;
                mData.att[att_hp] = 1;
                mData.weight = 2;
                break;

            case "w_bsn12":
                mData.name = "Double Axe R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 14;
                mData.att[att_hp] = 1;
                mData.weight = 2;
                break;

            // 2 + 12 = 14 between att_str and att_dex. The uneven split changes nothing else in
            // the Heart layout of price -500, lv 14 and weight 3.
            case "w_bsn14":
                mData.name = "Heart Axe";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 2;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Here the secondary slot is att_mp 8 instead of att_hp 8 and the special is "+6%
            // confuse1". Apart from those two and the name, this case matches Light Stick field
            // for field.
            case "w_bsn15":
                mData.name = "Toy Hammer";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_mp] = 8;
                mData.weight = 2;
                mData.special = "+6% confuse1";
                break;

            case "w_bsn19":
                mData.name = "BD Hammer";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 26 + 2 = 28 in two slots. Defender Hammer (w_bsn22) spreads its 28 as 20 + 4 + 4 at
            // the same price of 950 and lv 24.
            case "w_bsn21":
                mData.name = "Berserker Axe";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 26;
                mData.att[att_lv] = 2;
                mData.weight = 3;
                break;

            case "w_bsn22":
                mData.name = "Defender Hammer";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 4;
                mData.weight = 3;
                break;

            // A copy of Berserker Axe's att_atk 26 and att_lv 2 at price 1200 and lv 26.
            case "w_bsn23":
                mData.name = "Berserker Axe V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 26;
                mData.att[att_lv] = 2;
                mData.weight = 3;
                break;

            case "w_bsn24":
                mData.name = "Defender Hammer V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 4;
                mData.weight = 3;
                break;

            case "w_bsn25":
                mData.name = "Champion Barbell";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 38 + 4 = 42 in att_atk and att_lv. Warlord Hammer, at the same price and lv, makes
            // 42 from 32 + 4 + 6.
            case "w_bsn31":
                mData.name = "Gladiator Axe";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 38;
                mData.att[att_lv] = 4;
                mData.weight = 4;
                break;

            case "w_bsn32":
                mData.name = "Warlord Hammer";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 6;
                mData.weight = 4;
                break;

            case "w_bsn33":
                mData.name = "Gladiator Axe V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 38;
                mData.att[att_lv] = 4;
                mData.weight = 4;
                break;

            case "w_bsn34":
                mData.name = "Warlord Hammer V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 6;
                mData.weight = 4;
                break;

            case "w_bsn35":
                mData.name = "Dullahan Hammer";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // att_atk is only 14 here, while att_lv and att_int take 16 each, for 46 in total. A
            // sort by att_atk alone would put this lv 40 case level with Double Axe (w_bsn10),
            // which also has 14.
            case "w_bsn36":
                mData.name = "Gotan's Hoe";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 14;
                mData.att[att_lv] = 16;
                mData.att[att_int] = 16;
                mData.weight = 4;
                break;

            // 38 + 10 = 48 with the special "+12% frost1". att_hp is the only secondary slot
            // written.
            case "w_bsn39":
                mData.name = "Blueman Axe";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 38;
                mData.att[att_hp] = 10;
                mData.special = "+12% frost1";
                mData.weight = 4;
                break;

            // 44 + 2 + 3 + 3 + 2 = 54. The same five values appear again in w_bsn41, w_bsn42 and
            // w_bsn49, so all four have to change together.
            case "w_bsn40":
                mData.name = "Havoc Hammer";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 5;
                break;

            case "w_bsn41":
                mData.name = "Havoc Hammer V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 5;
                break;

            case "w_bsn42":
                mData.name = "Havoc Hammer R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 5;
                break;

            // All 56 points go to att_atk. The axe pair w_bsn43 and w_bsn44 are the only G.Marshal
            // cases that write a single att slot.
            case "w_bsn43":
                mData.name = "G.Marshal Axe (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 56;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_bsn44":
                mData.name = "G.Marshal Axe (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 56;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            // The level 45 layout: 18 each in att_atk, att_str and att_dex, at price -1200 and
            // weight 5.
            case "w_bsn45":
                mData.name = "White Bass";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 36 + 1 + 10 + 3 + 4 = 54, the same total as Mummy Sword but from five slots instead
            // of six.
            case "w_bsn46":
                mData.name = "Mummy Hammer";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 1;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 4;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 41 + 4 + 13 = 58. The name suffix does not follow the code number: w_bsn47 is named
            // "V" and w_bsn48 "R", while w_wlf47 has no suffix. Code that needs the tier should
            // read the code, not the name.
            case "w_bsn47":
                mData.name = "Beetle Axe V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 41;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 13;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_bsn48":
                mData.name = "Beetle Axe R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 41;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 13;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            // The att values copy Havoc Hammer (44, 2, 3, 3, 2) and the special "+6% heavy2" is
            // added, at price 5000 and lv 50.
            case "w_bsn49":
                mData.name = "Golden Hammer";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 2;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 48 + 2 + 3 + 5 + 8 = 66. att_mp is assigned before att_lv here, which has no effect
            // on the result because each slot is written once.
            case "w_bsn50":
                mData.name = "Minotaur Hammer";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 48;
                mData.att[att_mp] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_bsn51":
                mData.name = "Minotaur Hammer V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 48;
                mData.att[att_mp] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_bsn52":
                mData.name = "Minotaur Hammer R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 48;
                mData.att[att_mp] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 45 + 17 + 4 = 66 with the Frozen special and weight 6. att_int is smaller here than
            // in Frozen Sword.
            case "w_bsn56":
                mData.name = "Frozen Axe";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 45;
                mData.att[att_mp] = 17;
                mData.att[att_int] = 4;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // A single-slot case again: att_atk 72 carries the whole 72-point total that the other
            // G.Champion cases split across slots.
            case "w_bsn58":
                mData.name = "G.Champion Axe";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 72;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 38 + 4 = 42. The special text "6m vacuum, 75% dmg" is copied exactly as written and
            // contains a comma.
            case "w_bsn59":
                mData.name = "Vacuum Hammer";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 4;
                mData.weight = 7;
                mData.special = "6m vacuum, 75% dmg";
                break;

            case "w_bsn65":
                mData.name = "American Axe";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 52 + 12 + 8 + 6 = 78 for this Poseidon case, with att_def as the largest secondary
            // slot.
            case "w_bsn66":
                mData.name = "Poseidon Axe";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 52;
                mData.att[att_def] = 12;
                mData.att[att_lv] = 8;
                mData.att[att_dex] = 6;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // Adding every slot gives 80 + (-8) + 4 + 4 = 80, the same total as the other level 68
            // cases. att_atk 80 is the largest att_atk of any level 68 case.
            case "w_bsn68":
                mData.name = "Titan Hammer";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 80;
                // att values can be negative, which lowers a stat. Here the att_lv slot is reduced
                // by 8.
                mData.att[att_lv] = -8;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // 60 + 10 + 10 + 8 × 5 = 120, with all eight slots written.
            case "w_bsn80":
                mData.name = "God Axe";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 60;
                mData.att[att_def] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_lv] = 8;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.att[att_dex] = 8;
                mData.weight = 6;
                break;


            // The starter knuckle has the same fields as the other starter cases.
            case "w_pnd1":
                mData.name = "Novice Fist";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_pnd2":
                mData.name = "Metal Knuckle";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            case "w_pnd5":
                mData.name = "Holy Thread";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 12 + 3 = 15, with att_int as the only secondary slot. w_pnd11 and w_pnd12 repeat it
            // at 360/14 and 500/16.
            case "w_pnd10":
                mData.name = "Imp Gauntlet";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 12;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            case "w_pnd11":
                mData.name = "Imp Gauntlet V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            case "w_pnd12":
                mData.name = "Imp Gauntlet R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 12;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            // 5 + 9 = 14 across att_str and att_dex, with the shared Heart price, lv, weight and
            // special.
            case "w_pnd14":
                mData.name = "Heart Fist";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 5;
                mData.att[att_dex] = 9;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Boxing Grove reaches 23 points, like Light Stick, through att_hp 8, and uses the
            // special "+6% ko5".
            case "w_pnd15":
                mData.name = "Boxing Grove";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_hp] = 8;
                mData.weight = 2;
                mData.special = "+6% ko5";
                break;

            case "w_pnd19":
                mData.name = "BD Fist";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 24 + 4 = 28 for this case, and 20 + 3 + 5 = 28 for w_pnd22 at the same price and lv.
            case "w_pnd21":
                mData.name = "Brawler Gauntlet";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 4;
                mData.weight = 3;
                break;

            // 20 + 3 + 5 = 28 in att_atk, att_mp and att_int. w_pnd24 carries the same three
            // values at 1200/26.
            case "w_pnd22":
                mData.name = "Wuxian Gauntlet";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 5;
                mData.weight = 3;
                break;

            case "w_pnd23":
                mData.name = "Brawler Gauntlet V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 4;
                mData.weight = 3;
                break;

            case "w_pnd24":
                mData.name = "Wuxian Gauntlet V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 5;
                mData.weight = 3;
                break;

            case "w_pnd25":
                mData.name = "Fighter Knuckle";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 34 + 2 + 6 = 42. Sage Gauntlet (w_pnd32) reaches 42 from 28 + 4 + 4 + 6.
            case "w_pnd31":
                mData.name = "Striker Gauntlet";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 6;
                mData.weight = 4;
                break;

            case "w_pnd32":
                mData.name = "Sage Gauntlet";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 28;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_pnd33":
                mData.name = "Striker Gauntlet V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 6;
                mData.weight = 4;
                break;

            case "w_pnd34":
                mData.name = "Sage Gauntlet V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 28;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_pnd35":
                mData.name = "Scarecrow Tonfa";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 30 + 6 + 6 + 4 = 46. att_hp is written before att_def, which does no harm because
            // each index is assigned only once.
            case "w_pnd36":
                mData.name = "Stein Knuckle";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 30;
                mData.att[att_hp] = 6;
                mData.att[att_def] = 6;
                mData.att[att_int] = 4;
                mData.weight = 4;
                break;

            // 36 + 12 = 48 with the special "+12% defup1". att_def is the only secondary slot.
            case "w_pnd39":
                mData.name = "Machine Knuckle";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 12;
                mData.special = "+12% defup1";
                mData.weight = 4;
                break;

            // 42 + 4 + 2 + 2 + 4 = 54, reused by w_pnd41, w_pnd42 and Golden Gauntlet (w_pnd49).
            case "w_pnd40":
                mData.name = "NinJitsu Gauntlet";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 42;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_pnd41":
                mData.name = "NinJitsu Gauntlet V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 42;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_pnd42":
                mData.name = "NinJitsu Gauntlet R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 42;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // 52 + 4 = 56, and w_pnd44 is the same case under the "(R)" name.
            case "w_pnd43":
                mData.name = "G.Marshal Gauntlet (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 52;
                mData.att[att_int] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_pnd44":
                mData.name = "G.Marshal Gauntlet (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 52;
                mData.att[att_int] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_pnd45":
                mData.name = "DevilMetal Finger";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // Seven slots are written, 32 + 2 + 3 + 7 + 4 + 4 + 2 = 54; only att_str stays at its
            // default.
            case "w_pnd46":
                mData.name = "Mummy Claw";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 7;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 2;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 38 + 6 + 5 + 9 = 58 for both Worm Knuckle cases, which differ in price, lv and name.
            case "w_pnd47":
                mData.name = "Worm Knuckle V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 9;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_pnd48":
                mData.name = "Worm Knuckle R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 9;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_pnd49":
                mData.name = "Golden Gauntlet";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 42;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 45 + 2 + 4 + 4 + 3 + 8 = 66. att_dex is written third, out of slot order, which does
            // not change the result.
            case "w_pnd50":
                mData.name = "Xion Mao Gauntlet";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 45;
                mData.att[att_def] = 2;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_pnd51":
                mData.name = "Xion Mao Gauntlet V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 45;
                mData.att[att_def] = 2;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_pnd52":
                mData.name = "Xion Mao Gauntlet R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 45;
                mData.att[att_def] = 2;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 3;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 40 + 20 + 6 = 66. att_mp 20 is the large Frozen secondary slot.
            case "w_pnd56":
                mData.name = "Frozen Knuckle";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 40;
                mData.att[att_mp] = 20;
                mData.att[att_int] = 6;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 64 + 8 = 72, with att_int as the secondary slot.
            case "w_pnd58":
                mData.name = "G.Champion Gauntlet";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 64;
                mData.att[att_int] = 8;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 34 + 4 + 4 = 42, with the special "area dmg, 75% dmg" and weight 7.
            case "w_pnd59":
                mData.name = "Force Gauntlet";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 4;
                mData.weight = 7;
                mData.special = "area dmg, 75% dmg";
                break;

            case "w_pnd65":
                mData.name = "German Knuckle";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 47 + 9 + 11 + 11 = 78 for this Poseidon case.
            case "w_pnd66":
                mData.name = "Poseidon Fist";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 9;
                mData.att[att_lv] = 11;
                mData.att[att_dex] = 11;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 74 + 3 + 3 = 80, with no negative slot.
            case "w_pnd68":
                mData.name = "War Knuckle";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 74;
                mData.att[att_lv] = 3;
                mData.att[att_int] = 3;
                mData.weight = 5;
                break;

            // 54 + 9 + 10 + 10 + 9 + 9 + 10 + 9 = 120 across all eight slots.
            case "w_pnd80":
                mData.name = "God Knuckle";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 54;
                mData.att[att_def] = 9;
                mData.att[att_hp] = 10;
                mData.att[att_lv] = 10;
                mData.att[att_mp] = 9;
                mData.att[att_str] = 9;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 9;
                mData.weight = 6;
                break;


            case "w_whl1":
                mData.name = "Wooden Lance";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // 7 + 1 = 8, which splits the level 2 total between att_atk and att_def.
            case "w_whl2":
                mData.name = "Metal Lance";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 7;
                mData.att[att_def] = 1;
                mData.weight = 1;
                break;

            case "w_whl5":
                mData.name = "Shovel and Bucket";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 10 + 3 + 2 = 15, across att_atk, att_def and att_hp. The V and R cases repeat it.
            case "w_whl10":
                mData.name = "Standard Lance";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 10;
                mData.att[att_def] = 3;
                mData.att[att_hp] = 2;
                mData.weight = 2;
                break;

            case "w_whl11":
                mData.name = "Standard Lance V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_def] = 3;
                mData.att[att_hp] = 2;
                mData.weight = 2;
                break;

            case "w_whl12":
                mData.name = "Standard Lance R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 10;
                mData.att[att_def] = 3;
                mData.att[att_hp] = 2;
                mData.weight = 2;
                break;

            // 9 + 5 = 14 between att_str and att_dex, inside the shared Heart layout.
            case "w_whl14":
                mData.name = "Heart Spear";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 9;
                mData.att[att_dex] = 5;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Mudnug Toy totals 15 + 8 = 23, with att_int as the secondary slot and the special
            // "+6% defDown1".
            case "w_whl15":
                mData.name = "Mudnug Toy";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_int] = 8;
                mData.weight = 2;
                mData.special = "+6% defDown1";
                break;

            case "w_whl19":
                mData.name = "BD Lance";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 22 + 4 + 2 = 28. Partisan Lance (w_whl22) reaches 28 with 18 + 2 + 4 + 4.
            case "w_whl21":
                mData.name = "Lancer Lance";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 22;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 2;
                mData.weight = 3;
                break;

            case "w_whl22":
                mData.name = "Partisan Lance";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 18;
                mData.att[att_def] = 2;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_whl23":
                mData.name = "Lancer Lance V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 22;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 2;
                mData.weight = 3;
                break;

            case "w_whl24":
                mData.name = "Partisan Lance V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 18;
                mData.att[att_def] = 2;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_whl25":
                mData.name = "Chef Weapon Set";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 30 + 8 + 4 = 42. Templar Lance (w_whl32) uses 26 + 4 + 2 + 10.
            case "w_whl31":
                mData.name = "Aqua Lance";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 30;
                mData.att[att_def] = 8;
                mData.att[att_hp] = 4;
                mData.weight = 4;
                break;

            case "w_whl32":
                mData.name = "Templar Lance";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 2;
                mData.att[att_int] = 10;
                mData.weight = 4;
                break;

            case "w_whl33":
                mData.name = "Aqua Lance V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 30;
                mData.att[att_def] = 8;
                mData.att[att_hp] = 4;
                mData.weight = 4;
                break;

            case "w_whl34":
                mData.name = "Templar Lance V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 2;
                mData.att[att_int] = 10;
                mData.weight = 4;
                break;

            case "w_whl35":
                mData.name = "Zombie Cleaver";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 28 + 6 + 6 + 6 = 46. att_lv, att_str, att_int and att_dex are not written.
            case "w_whl36":
                mData.name = "Razan Hammer";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 28;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.weight = 4;
                break;

            // 32 + 10 + 6 = 48, with the special "+12% bubbleShield4".
            case "w_whl39":
                mData.name = "Water Trident";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 10;
                mData.att[att_int] = 6;
                mData.special = "+12% bubbleShield4";
                mData.weight = 4;
                break;

            // 36 + 5 + 5 + 4 + 4 = 54, repeated in w_whl41, w_whl42 and w_whl49.
            case "w_whl40":
                mData.name = "Justice Lance";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_whl41":
                mData.name = "Justice Lance V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_whl42":
                mData.name = "Justice Lance R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // 46 + 8 + 2 = 56, shared with w_whl44.
            case "w_whl43":
                mData.name = "G.Marshal Lance (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 46;
                mData.att[att_def] = 8;
                mData.att[att_hp] = 2;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_whl44":
                mData.name = "G.Marshal Lance (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 46;
                mData.att[att_def] = 8;
                mData.att[att_hp] = 2;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_whl45":
                mData.name = "Mic & Disc";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 27 + 5 + 12 + 5 + 5 = 54. att_hp 12 is the largest secondary slot.
            case "w_whl46":
                mData.name = "Mummy Lance";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 27;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 12;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 5;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 34 + 6 + 13 + 5 = 58, the same for both Ladybug Lance cases.
            case "w_whl47":
                mData.name = "Ladybug Lance V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 13;
                mData.att[att_mp] = 5;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_whl48":
                mData.name = "Ladybug Lance R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 13;
                mData.att[att_mp] = 5;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_whl49":
                mData.name = "Golden Lance";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 40 + 7 + 6 + 5 + 8 = 66.
            case "w_whl50":
                mData.name = "Leviathan Lance";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 7;
                mData.att[att_mp] = 6;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_whl51":
                mData.name = "Leviathan Lance V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 7;
                mData.att[att_mp] = 6;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_whl52":
                mData.name = "Leviathan Lance R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 7;
                mData.att[att_mp] = 6;
                mData.att[att_hp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 31 + 20 + 6 + 9 = 66.
            case "w_whl56":
                mData.name = "Frozen Lance";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 31;
                mData.att[att_mp] = 20;
                mData.att[att_str] = 6;
                mData.att[att_int] = 9;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 52 + 12 + 8 = 72.
            case "w_whl58":
                mData.name = "G.Champion Lance";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 52;
                mData.att[att_def] = 12;
                mData.att[att_hp] = 8;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 28 + 6 + 8 = 42, with the special "12m target dmg, 75% dmg".
            case "w_whl59":
                mData.name = "Star Spear";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 28;
                mData.att[att_lv] = 6;
                mData.att[att_dex] = 8;
                mData.weight = 7;
                mData.special = "12m target dmg, 75% dmg";
                break;

            case "w_whl65":
                mData.name = "Korean Chopstick";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 40 + 25 + 8 + 5 = 78. att_def 25 is the largest att_def of any Poseidon case.
            case "w_whl66":
                mData.name = "Poseidon Lance";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 25;
                mData.att[att_lv] = 8;
                mData.att[att_dex] = 5;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 64 + 8 + 8 = 80, with no negative slot.
            case "w_whl68":
                mData.name = "7Seas Lance";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 64;
                mData.att[att_hp] = 8;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 45 + 15 + 10 × 6 = 120, with all eight slots written.
            case "w_whl80":
                mData.name = "God Lance";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 45;
                mData.att[att_def] = 15;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;


            case "w_cat1":
                mData.name = "Wooden Knife";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // 7 + 1 = 8, using att_lv as the second slot.
            case "w_cat2":
                mData.name = "Metal Knife";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 7;
                mData.att[att_lv] = 1;
                mData.weight = 1;
                break;

            case "w_cat5":
                mData.name = "Fish Bone";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 12 + 3 = 15 in att_atk and att_lv. w_cat11 and w_cat12 repeat it.
            case "w_cat10":
                mData.name = "Standard Knife";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 3;
                mData.weight = 2;
                break;

            case "w_cat11":
                mData.name = "Standard Knife V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 3;
                mData.weight = 2;
                break;

            case "w_cat12":
                mData.name = "Standard Knife R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 3;
                mData.weight = 2;
                break;

            // 10 + 4 = 14 across att_str and att_dex, inside the Heart layout.
            case "w_cat14":
                mData.name = "Heart Dagger";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 10;
                mData.att[att_dex] = 4;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Bug Zapper has att_atk 12 plus att_str 8, 20 points in total. It is the only level
            // 15 case here with att_atk below 15.
            case "w_cat15":
                mData.name = "Bug Zapper";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 8;
                mData.weight = 2;
                mData.special = "+6% paralysis1";
                break;

            case "w_cat19":
                mData.name = "BD Dagger";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 20 + 3 + 5 = 28 at weight 2. The cat cases at levels 21 to 24 use weight 2, where
            // the other families' cases at these levels use 3.
            case "w_cat21":
                mData.name = "Adventure Dagger";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 3;
                mData.att[att_dex] = 5;
                mData.weight = 2;
                break;

            // 23 + 4 + 1 = 28. w_cat24 repeats it at 1200/26.
            case "w_cat22":
                mData.name = "Rogue Knife";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 23;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 1;
                mData.weight = 2;
                break;

            case "w_cat23":
                mData.name = "Adventure Dagger V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 3;
                mData.att[att_dex] = 5;
                mData.weight = 2;
                break;

            case "w_cat24":
                mData.name = "Rogue Knife V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 23;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 1;
                mData.weight = 2;
                break;

            case "w_cat25":
                mData.name = "Lady Fan";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 28 + 4 + 10 = 42 at weight 3. Assassin Knife (w_cat32) makes 34 + 4 + 4 = 42.
            case "w_cat31":
                mData.name = "Gambler Dagger";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 28;
                mData.att[att_mp] = 4;
                mData.att[att_dex] = 10;
                mData.weight = 3;
                break;

            case "w_cat32":
                mData.name = "Assassin Knife";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 34;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_cat33":
                mData.name = "Gambler Dagger V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 28;
                mData.att[att_mp] = 4;
                mData.att[att_dex] = 10;
                mData.weight = 3;
                break;

            case "w_cat34":
                mData.name = "Assassin Knife V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 34;
                mData.att[att_lv] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_cat35":
                mData.name = "Freddie Claws";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 28 + 8 + 10 = 46.
            case "w_cat36":
                mData.name = "Abette's Knife";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 28;
                mData.att[att_lv] = 8;
                mData.att[att_dex] = 10;
                mData.weight = 4;
                break;

            // 12 + 36 = 48, with att_dex as the main slot and the special "+12% lckup2".
            case "w_cat39":
                mData.name = "LuckyStar Cutter";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 12;
                mData.att[att_dex] = 36;
                mData.special = "+12% lckup2";
                mData.weight = 4;
                break;

            // 40 + 4 + 2 + 4 + 4 = 54 at weight 4. Golden Knife (w_cat49) repeats the att values
            // but uses weight 5.
            case "w_cat40":
                mData.name = "Pirate Knife";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.weight = 4;
                break;

            case "w_cat41":
                mData.name = "Pirate Knife V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.weight = 4;
                break;

            case "w_cat42":
                mData.name = "Pirate Knife R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.weight = 4;
                break;

            // 50 + 6 = 56, and w_cat44 is the same apart from the name.
            case "w_cat43":
                mData.name = "G.Marshal Knife (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_lv] = 6;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_cat44":
                mData.name = "G.Marshal Knife (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_lv] = 6;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_cat45":
                mData.name = "Portable Radio";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 29 + 2 + 4 + 6 + 5 + 5 + 3 = 54, with only att_str left at its default.
            case "w_cat46":
                mData.name = "Mummy Knife";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 29;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 5;
                mData.att[att_dex] = 3;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 35 + 6 + 9 + 4 + 4 = 58.
            case "w_cat47":
                mData.name = "Dragonfly Knife V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 35;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_str] = 4;
                mData.att[att_dex] = 4;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_cat48":
                mData.name = "Dragonfly Knife R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 35;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_str] = 4;
                mData.att[att_dex] = 4;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_cat49":
                mData.name = "Golden Knife";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 42 + 6 + 6 + 4 + 8 = 66.
            case "w_cat50":
                mData.name = "Muezza Dagger";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 42;
                mData.att[att_dex] = 6;
                mData.att[att_lv] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_cat51":
                mData.name = "Muezza Dagger V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 42;
                mData.att[att_dex] = 6;
                mData.att[att_lv] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_cat52":
                mData.name = "Muezza Dagger R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 42;
                mData.att[att_dex] = 6;
                mData.att[att_lv] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 36 + 18 + 6 + 6 = 66.
            case "w_cat56":
                mData.name = "Frozen Dagger";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 36;
                mData.att[att_mp] = 18;
                mData.att[att_int] = 6;
                mData.att[att_dex] = 6;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 64 + 8 = 72, with att_lv as the secondary slot.
            case "w_cat58":
                mData.name = "G.Champion Knife";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 64;
                mData.att[att_lv] = 8;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 28 + 6 + 2 + 6 = 42, with the special "+1sp plus, 75% dmg".
            case "w_cat59":
                mData.name = "Shuriken";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 28;
                mData.att[att_lv] = 6;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 6;
                mData.weight = 7;
                mData.special = "+1sp plus, 75% dmg";
                break;

            case "w_cat65":
                mData.name = "Arab Lantern";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 47 + 6 + 13 + 12 = 78.
            case "w_cat66":
                mData.name = "Poseidon Dagger";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 13;
                mData.att[att_dex] = 12;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 74 - 6 + 6 - 6 + 6 - 6 + 6 + 6 = 80, the same total as the other level 68 cases.
            case "w_cat68":
                mData.name = "Apocalypse Knife";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 74;
                // This entry mixes positive and negative att values: three slots are -6 and the
                // rest are positive.
                mData.att[att_def] = -6;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = -6;
                mData.att[att_mp] = 6;
                mData.att[att_str] = -6;
                mData.att[att_int] = 6;
                mData.att[att_dex] = 6;
                mData.weight = 5;
                break;

            // 54 + 8 + 10 + 10 + 10 + 8 + 10 + 10 = 120.
            case "w_cat80":
                mData.name = "God Dagger";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 54;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;


            case "w_chm1":
                mData.name = "Wooden Bow";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_chm2":
                mData.name = "Metal Bow";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 2;
                break;

            case "w_chm5":
                mData.name = "Cupid's Bow";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 11 + 2 + 2 = 15, in att_atk, att_lv and att_dex.
            case "w_chm10":
                mData.name = "Standard Bow";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 11;
                mData.att[att_lv] = 2;
                mData.att[att_dex] = 2;
                mData.weight = 2;
                break;

            case "w_chm11":
                mData.name = "Standard Bow V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 11;
                mData.att[att_lv] = 2;
                mData.att[att_dex] = 2;
                mData.weight = 2;
                break;

            case "w_chm12":
                mData.name = "Standard Bow R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 11;
                mData.att[att_lv] = 2;
                mData.att[att_dex] = 2;
                mData.weight = 2;
                break;

            // 9 + 5 = 14 across att_str and att_dex.
            case "w_chm14":
                mData.name = "Heart Bow";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 9;
                mData.att[att_dex] = 5;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // 15 + 8 = 23 with att_mp as the secondary slot and the special "+6% sticky1".
            case "w_chm15":
                mData.name = "Plunger Bow";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_mp] = 8;
                mData.weight = 2;
                mData.special = "+6% sticky1";
                break;

            case "w_chm19":
                mData.name = "BD Bow";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 20 + 2 + 3 + 3 = 28. Buster Bow (w_chm22) makes 22 + 2 + 4 = 28.
            case "w_chm21":
                mData.name = "Tactician Bow";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_lv] = 2;
                mData.att[att_str] = 3;
                mData.att[att_dex] = 3;
                mData.weight = 3;
                break;

            case "w_chm22":
                mData.name = "Buster Bow";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 22;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_chm23":
                mData.name = "Tactician Bow V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_lv] = 2;
                mData.att[att_str] = 3;
                mData.att[att_dex] = 3;
                mData.weight = 3;
                break;

            case "w_chm24":
                mData.name = "Buster Bow V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 22;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_chm25":
                mData.name = "Snooker Cue";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 30 + 2 + 5 + 5 = 42. Slayer Bow makes 34 + 3 + 5 = 42.
            case "w_chm31":
                mData.name = "Trickster Bow";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 2;
                mData.att[att_str] = 5;
                mData.att[att_dex] = 5;
                mData.weight = 4;
                break;

            case "w_chm32":
                mData.name = "Slayer Bow";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 34;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 5;
                mData.weight = 4;
                break;

            case "w_chm33":
                mData.name = "Trickster Bow V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 2;
                mData.att[att_str] = 5;
                mData.att[att_dex] = 5;
                mData.weight = 4;
                break;

            case "w_chm34":
                mData.name = "Slayer Bow V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 34;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 5;
                mData.weight = 4;
                break;

            case "w_chm35":
                mData.name = "Skeleton Bow";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 36 + 10 = 46 in two slots.
            case "w_chm36":
                mData.name = "Panther Bow";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 10;
                mData.weight = 4;
                break;

            // 40 + 8 = 48 with the special "+12% Burn2".
            case "w_chm39":
                mData.name = "Salamander Bow";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 40;
                mData.att[att_str] = 8;
                mData.weight = 4;
                mData.special = "+12% Burn2";
                break;

            // 42 + 3 × 4 = 54. w_chm41, w_chm42 and w_chm49 repeat these values.
            case "w_chm40":
                mData.name = "Commander Bow";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 42;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 3;
                mData.att[att_int] = 3;
                mData.att[att_dex] = 3;
                mData.weight = 5;
                break;

            case "w_chm41":
                mData.name = "Commander Bow V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 42;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 3;
                mData.att[att_int] = 3;
                mData.att[att_dex] = 3;
                mData.weight = 5;
                break;

            case "w_chm42":
                mData.name = "Commander Bow R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 42;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 3;
                mData.att[att_int] = 3;
                mData.att[att_dex] = 3;
                mData.weight = 5;
                break;

            // 50 + 4 + 2 = 56.
            case "w_chm43":
                mData.name = "G.Marshal Bow (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 2;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_chm44":
                mData.name = "G.Marshal Bow (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 2;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_chm45":
                mData.name = "Electric Guitar";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // All eight slots are written, 27 + 1 + 4 + 6 + 6 + 2 + 7 + 1 = 54. Mummy Sniper
            // (w_rab46) also writes all eight.
            case "w_chm46":
                mData.name = "Mummy Bow";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 27;
                mData.att[att_def] = 1;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 2;
                mData.att[att_int] = 7;
                mData.att[att_dex] = 1;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 36 + 5 + 9 + 4 + 4 = 58.
            case "w_chm47":
                mData.name = "Mantis Bow V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 9;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_chm48":
                mData.name = "Mantis Bow R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 9;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_chm49":
                mData.name = "Golden Bow";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 42;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 3;
                mData.att[att_int] = 3;
                mData.att[att_dex] = 3;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 41 + 4 + 5 + 3 + 4 + 9 = 66.
            case "w_chm50":
                mData.name = "Draken Bow";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 41;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 5;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 4;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            case "w_chm51":
                mData.name = "Draken Bow V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 41;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 5;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 4;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            case "w_chm52":
                mData.name = "Draken Bow R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 41;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 5;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 4;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            // 36 + 20 + 5 + 5 = 66.
            case "w_chm56":
                mData.name = "Frozen Bow";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 36;
                mData.att[att_mp] = 20;
                mData.att[att_str] = 5;
                mData.att[att_int] = 5;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 60 + 8 + 4 = 72.
            case "w_chm58":
                mData.name = "G.Champion Bow";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 60;
                mData.att[att_int] = 8;
                mData.att[att_dex] = 4;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 30 + 7 + 5 = 42, with the special "added force, 75% dmg".
            case "w_chm59":
                mData.name = "Power Bow";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 30;
                mData.att[att_def] = 7;
                mData.att[att_lv] = 5;
                mData.weight = 7;
                mData.special = "added force, 75% dmg";
                break;

            case "w_chm65":
                mData.name = "Chinese Bow";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 46 + 9 + 11 + 10 = 76.
            case "w_chm66":
                mData.name = "Poseidon Bow";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 46;
                mData.att[att_def] = 9;
                mData.att[att_lv] = 11;
                mData.att[att_dex] = 10;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 72 - 8 + 8 + 8 = 80, with att_def -8 as the negative slot.
            case "w_chm68":
                mData.name = "Cyclone Bow";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 72;
                mData.att[att_def] = -8;
                mData.att[att_lv] = 8;
                mData.att[att_str] = 8;
                mData.weight = 5;
                break;

            // 54 + 8 + 10 + 8 + 10 + 10 + 10 + 10 = 120.
            case "w_chm80":
                mData.name = "God Bow";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 54;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;


            case "w_rab1":
                mData.name = "Wooden Rifle";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_rab2":
                mData.name = "Metal Rifle";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            case "w_rab5":
                mData.name = "Umbrella";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 12 + 2 + 2 = 16 across att_atk, att_lv and att_mp.
            case "w_rab10":
                mData.name = "Standard Rifle";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 2;
                mData.att[att_mp] = 2;
                mData.weight = 2;
                break;

            case "w_rab11":
                mData.name = "Standard Rifle V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 2;
                mData.att[att_mp] = 2;
                mData.weight = 2;
                break;

            case "w_rab12":
                mData.name = "Standard Rifle R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 12;
                mData.att[att_lv] = 2;
                mData.att[att_mp] = 2;
                mData.weight = 2;
                break;

            // 7 + 7 = 14 between att_str and att_dex.
            case "w_rab14":
                mData.name = "Heart Rifle";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 7;
                mData.att[att_dex] = 7;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Water Gun totals 15 + 8 = 23 through att_int and has the special "+6% clear".
            case "w_rab15":
                mData.name = "Water Gun";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_int] = 8;
                mData.weight = 2;
                mData.special = "+6% clear";
                break;

            case "w_rab19":
                mData.name = "BD Rifle";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 20 + 4 + 4 = 28. Trader ShotGun makes 24 + 2 + 2 = 28.
            case "w_rab21":
                mData.name = "Nurse Rifle";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 4;
                mData.weight = 3;
                break;

            case "w_rab22":
                mData.name = "Trader ShotGun";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            case "w_rab23":
                mData.name = "Nurse Rifle V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 4;
                mData.weight = 3;
                break;

            case "w_rab24":
                mData.name = "Trader ShotGun V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            case "w_rab25":
                mData.name = "Medic Rifle";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 26 + 8 + 8 = 42. Merchant ShotGun makes 30 + 6 + 6.
            case "w_rab31":
                mData.name = "Alchemist Rifle";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.weight = 4;
                break;

            case "w_rab32":
                mData.name = "Merchant ShotGun";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 6;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_rab33":
                mData.name = "Alchemist Rifle V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.weight = 4;
                break;

            case "w_rab34":
                mData.name = "Merchant ShotGun V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 6;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_rab35":
                mData.name = "Witch Broom";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 30 + 8 + 8 = 46.
            case "w_rab36":
                mData.name = "Italus Revolver";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 8;
                mData.att[att_int] = 8;
                mData.weight = 4;
                break;

            // 24 + 8 + 8 + 8 = 48, with the special "+12% poison2".
            case "w_rab39":
                mData.name = "Flower ShotGun";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 24;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.special = "+12% poison2";
                mData.weight = 4;
                break;

            // 40 + 3 + 4 + 3 + 4 = 54.
            case "w_rab40":
                mData.name = "Magistrate Rifle";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 3;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 3;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_rab41":
                mData.name = "Magistrate Rifle V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 3;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 3;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_rab42":
                mData.name = "Magistrate Rifle R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 3;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 3;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // 48 + 4 + 4 = 56.
            case "w_rab43":
                mData.name = "G.Marshal CrossBow (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 48;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_rab44":
                mData.name = "G.Marshal CrossBow (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 48;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_rab45":
                mData.name = "Keytar";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 28 + 1 + 2 + 6 + 5 + 3 + 6 + 3 = 54 over all eight slots.
            case "w_rab46":
                mData.name = "Mummy Sniper";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 28;
                mData.att[att_def] = 1;
                mData.att[att_lv] = 2;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 5;
                mData.att[att_str] = 3;
                mData.att[att_int] = 6;
                mData.att[att_dex] = 3;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 35 + 5 + 11 + 4 + 3 = 58.
            case "w_rab47":
                mData.name = "Ant ShotGun V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 35;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 11;
                mData.att[att_str] = 4;
                mData.att[att_dex] = 3;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_rab48":
                mData.name = "Ant ShotGun R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 35;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 11;
                mData.att[att_str] = 4;
                mData.att[att_dex] = 3;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_rab49":
                mData.name = "Golden Rifle";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 3;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 3;
                mData.att[att_int] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 42 + 3 + 4 + 4 + 5 + 8 = 66.
            case "w_rab50":
                mData.name = "Kalulu Shotgun";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 42;
                mData.att[att_hp] = 3;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_rab51":
                mData.name = "Kalulu Shotgun V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 42;
                mData.att[att_hp] = 3;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_rab52":
                mData.name = "Kalulu Shotgun R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 42;
                mData.att[att_hp] = 3;
                mData.att[att_dex] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 36 + 22 + 4 + 4 = 66.
            case "w_rab56":
                mData.name = "Frozen Sniper";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 36;
                mData.att[att_mp] = 22;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 60 + 6 + 6 = 72.
            case "w_rab58":
                mData.name = "G.Champion Crossbow";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 60;
                mData.att[att_str] = 6;
                mData.att[att_int] = 6;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 27 + 5 + 5 + 5 = 42, with the special "rapid normal attack, 75% dmg".
            case "w_rab59":
                mData.name = "Gatling Gun";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 27;
                mData.att[att_def] = 5;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 7;
                mData.special = "rapid normal attack, 75% dmg";
                break;


            case "w_rab65":
                mData.name = "Spanish Rifle";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 47 + 10 + 10 + 11 = 78.
            case "w_rab66":
                mData.name = "Poseidon Rifle";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 10;
                mData.att[att_lv] = 10;
                mData.att[att_dex] = 11;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 72 + 8 + 8 - 8 = 80, with att_dex as the negative slot.
            case "w_rab68":
                mData.name = "MagnaOpus";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 72;
                mData.att[att_lv] = 8;
                mData.att[att_mp] = 8;
                mData.att[att_dex] = -8;
                mData.weight = 5;
                break;

            // 56 + 8 + 10 + 8 + 10 + 10 + 10 + 10 = 122.
            case "w_rab80":
                mData.name = "God Rifle";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 56;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;


            case "w_mol1":
                mData.name = "Wooden Cannon";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_mol2":
                mData.name = "Metal Cannon";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            case "w_mol5":
                mData.name = "Barrel Cannon";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 12 + 1 + 2 = 15.
            case "w_mol10":
                mData.name = "Standard Cannon";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 12;
                mData.att[att_hp] = 1;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            case "w_mol11":
                mData.name = "Standard Cannon V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_hp] = 1;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            case "w_mol12":
                mData.name = "Standard Cannon R";
                mData.price = 500;
                mData.lv = 14;
                mData.att[att_atk] = 12;
                mData.att[att_hp] = 1;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            // 5 + 9 = 14 between att_str and att_dex.
            case "w_mol14":
                mData.name = "Heart Cannon";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 5;
                mData.att[att_dex] = 9;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // School Cannon totals 15 + 8 = 23 through att_mp and has the special "+6% talUp1".
            case "w_mol15":
                mData.name = "School Cannon";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_mp] = 8;
                mData.weight = 2;
                mData.special = "+6% talUp1";
                break;

            case "w_mol19":
                mData.name = "BD Cannon";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 22 + 6 = 28. Steam Cannon makes 20 + 4 + 4.
            case "w_mol21":
                mData.name = "Infantry Cannon";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 22;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_mol22":
                mData.name = "Steam Cannon";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 20;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 4;
                mData.weight = 3;
                break;

            case "w_mol23":
                mData.name = "Infantry Cannon V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 22;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_mol24":
                mData.name = "Steam Cannon V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 20;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 4;
                mData.weight = 3;
                break;

            case "w_mol25":
                mData.name = "Trumpet Cannon";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 32 + 2 + 8 = 42. Machinist Cannon makes 28 + 2 + 6 + 6.
            case "w_mol31":
                mData.name = "Bomber Cannon";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 32;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 8;
                mData.weight = 4;
                break;

            case "w_mol32":
                mData.name = "Machinist Cannon";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 28;
                mData.att[att_def] = 2;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.weight = 4;
                break;

            case "w_mol33":
                mData.name = "Bomber Cannon V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 32;
                mData.att[att_lv] = 2;
                mData.att[att_int] = 8;
                mData.weight = 4;
                break;

            case "w_mol34":
                mData.name = "Machinist Cannon V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 28;
                mData.att[att_def] = 2;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.weight = 4;
                break;

            case "w_mol35":
                mData.name = "Franken Tesla Coil";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 35 + 6 + 5 = 46.
            case "w_mol36":
                mData.name = "Zappa Cannon";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 35;
                mData.att[att_def] = 6;
                mData.att[att_int] = 5;
                mData.weight = 4;
                break;

            // 16 in each of three slots gives 48, with the special "+12% PhantomBane2".
            case "w_mol39":
                mData.name = "Pumpkin Cannon";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 16;
                mData.att[att_def] = 16;
                mData.att[att_int] = 16;
                mData.weight = 4;
                mData.special = "+12% PhantomBane2";
                break;

            // 40 + 2 + 2 + 4 + 2 + 4 = 54 over six slots.
            case "w_mol40":
                mData.name = "Capital Cannon";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 2;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_mol41":
                mData.name = "Capital Cannon";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 2;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            case "w_mol42":
                mData.name = "Capital Cannon";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 2;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.weight = 5;
                break;

            // 50 + 2 + 4 = 56.
            case "w_mol43":
                mData.name = "G.Marshal Cannon (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 2;
                mData.att[att_hp] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_mol44":
                mData.name = "G.Marshal Cannon (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 2;
                mData.att[att_hp] = 4;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_mol45":
                mData.name = "Drums Set";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 29 + 3 + 1 + 8 + 6 + 7 = 54.
            case "w_mol46":
                mData.name = "Mummy Cannon";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 29;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 1;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 7;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 36 + 6 + 11 + 5 = 58.
            case "w_mol47":
                mData.name = "Bee Cannon V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 11;
                mData.att[att_int] = 5;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_mol48":
                mData.name = "Bee Cannon R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 11;
                mData.att[att_int] = 5;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_mol49":
                mData.name = "Golden Cannon";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 2;
                mData.att[att_lv] = 2;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 2;
                mData.att[att_int] = 4;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 40 + 4 + 4 + 4 + 5 + 9 = 66.
            case "w_mol50":
                mData.name = "Moltalic Cannon";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            case "w_mol51":
                mData.name = "Moltalic Cannon V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            case "w_mol52":
                mData.name = "Moltalic Cannon R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 4;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 9;
                mData.weight = 5;
                break;

            // 37 + 22 + 7 = 66.
            case "w_mol56":
                mData.name = "Frozen Cannon";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 37;
                mData.att[att_mp] = 22;
                mData.att[att_int] = 7;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 62 + 4 + 6 = 72.
            case "w_mol58":
                mData.name = "G.Champion Cannon";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 62;
                mData.att[att_def] = 4;
                mData.att[att_hp] = 6;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 28 + 4 + 3 + 7 = 42, with the special "double fire, 75% dmg".
            case "w_mol59":
                mData.name = "Double Cannon";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 28;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 3;
                mData.att[att_dex] = 7;
                mData.weight = 7;
                mData.special = "double fire, 75% dmg";
                break;

            case "w_mol65":
                mData.name = "African Cannon";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 49 + 11 + 10 + 8 = 78.
            case "w_mol66":
                mData.name = "Poseidon Cannon";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 49;
                mData.att[att_def] = 11;
                mData.att[att_lv] = 10;
                mData.att[att_dex] = 8;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 70 + 6 - 8 + 12 = 80, with att_str as the negative slot.
            case "w_mol68":
                mData.name = "Eureka Cannon";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 70;
                mData.att[att_mp] = 6;
                mData.att[att_str] = -8;
                mData.att[att_int] = 12;
                mData.weight = 5;
                break;

            // 54 + 10 + 10 + 10 + 10 + 8 + 10 + 8 = 120.
            case "w_mol80":
                mData.name = "God Cannon";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 54;
                mData.att[att_def] = 10;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 8;
                mData.weight = 6;
                break;


            case "w_mnk1":
                mData.name = "Novice Mike";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // 6 + 2 = 8, with att_mp as the second slot.
            case "w_mnk2":
                mData.name = "Common Mike";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 6;
                mData.att[att_mp] = 2;
                mData.weight = 1;
                break;

            case "w_mnk5":
                mData.name = "Moon Mike";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 10 + 2 + 3 = 15.
            case "w_mnk10":
                mData.name = "Standard Mike";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 10;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 3;
                mData.weight = 2;
                break;

            case "w_mnk11":
                mData.name = "Standard Mike V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 3;
                mData.weight = 2;
                break;

            case "w_mnk12":
                mData.name = "Standard Mike R";
                mData.price = 500;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_hp] = 2;
                mData.att[att_mp] = 3;
                mData.weight = 2;
                break;

            // 8 + 6 = 14 between att_str and att_dex.
            case "w_mnk14":
                mData.name = "Heart Mike";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 8;
                mData.att[att_dex] = 6;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Needle Mike totals 15 + 8 = 23 through att_def, has weight 1 and the special "+6%
            // needlePrison1".
            case "w_mnk15":
                mData.name = "Needle Mike";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_def] = 8;
                mData.weight = 1;
                mData.special = "+6% needlePrison1";
                break;

            case "w_mnk19":
                mData.name = "BD Mike";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 18 + 4 + 6 = 28. Earth Mike makes 16 + 6 + 6.
            case "w_mnk21":
                mData.name = "Fire Mike";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_mnk22":
                mData.name = "Earth Mike";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 16;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.weight = 3;
                break;

            case "w_mnk23":
                mData.name = "Fire Mike V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_mnk24":
                mData.name = "Earth Mike V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 16;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 6;
                mData.weight = 3;
                break;

            case "w_mnk25":
                mData.name = "Magician Mike";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 24 + 6 + 12 = 42. Geo Mike makes 20 + 8 + 10 + 4.
            case "w_mnk31":
                mData.name = "Pyro Mike";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 24;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 12;
                mData.weight = 4;
                break;

            case "w_mnk32":
                mData.name = "Geo Mike";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 20;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 4;
                mData.weight = 4;
                break;

            case "w_mnk33":
                mData.name = "Pyro Mike V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 24;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 12;
                mData.weight = 4;
                break;

            case "w_mnk34":
                mData.name = "Geo Mike V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 20;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 4;
                mData.weight = 4;
                break;

            case "w_mnk35":
                mData.name = "Hollow Head";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 26 + 8 + 8 + 4 = 46.
            case "w_mnk36":
                mData.name = "Mosoly Mike";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 26;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 8;
                mData.att[att_dex] = 4;
                mData.weight = 4;
                break;

            // 26 + 6 + 8 + 8 = 48, with the special "+12% heavy".
            case "w_mnk39":
                mData.name = "Gold Mike";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 26;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 8;
                mData.att[att_int] = 8;
                mData.special = "+12% heavy";
                mData.weight = 4;
                break;

            // 22 + 4 + 12 + 4 + 12 = 54, so att_atk is less than half the total.
            case "w_mnk40":
                mData.name = "Theurgist Mike";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 22;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 4;
                mData.att[att_int] = 12;
                mData.weight = 5;
                break;

            case "w_mnk41":
                mData.name = "Theurgist Mike V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 22;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 4;
                mData.att[att_int] = 12;
                mData.weight = 5;
                break;

            case "w_mnk42":
                mData.name = "Theurgist Mike R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 22;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 4;
                mData.att[att_int] = 12;
                mData.weight = 5;
                break;

            // 32 + 8 + 8 + 8 = 56.
            case "w_mnk43":
                mData.name = "G.Marshal Mike (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 32;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 8;
                mData.att[att_int] = 8;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_mnk44":
                mData.name = "G.Marshal Mike (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 32;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 8;
                mData.att[att_int] = 8;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_mnk45":
                mData.name = "Star Mike";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 24 + 1 + 6 + 10 + 1 + 12 = 54.
            case "w_mnk46":
                mData.name = "Mummy Mike";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 24;
                mData.att[att_def] = 1;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 1;
                mData.att[att_int] = 12;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 26 + 5 + 13 + 7 + 7 = 58.
            case "w_mnk47":
                mData.name = "Spider Mike V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 26;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 13;
                mData.att[att_mp] = 7;
                mData.att[att_int] = 7;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_mnk48":
                mData.name = "Spider Mike R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 26;
                mData.att[att_def] = 5;
                mData.att[att_hp] = 13;
                mData.att[att_mp] = 7;
                mData.att[att_int] = 7;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_mnk49":
                mData.name = "Golden Mike";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 22;
                mData.att[att_hp] = 4;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 4;
                mData.att[att_int] = 12;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 30 + 4 + 6 + 12 + 14 = 66.
            case "w_mnk50":
                mData.name = "Goku Mike";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 30;
                mData.att[att_hp] = 4;
                mData.att[att_dex] = 6;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_mnk51":
                mData.name = "Goku Mike V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 30;
                mData.att[att_hp] = 4;
                mData.att[att_dex] = 6;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_mnk52":
                mData.name = "Goku Mike R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 30;
                mData.att[att_hp] = 4;
                mData.att[att_dex] = 6;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            // 19 + 25 + 6 + 16 = 66, with att_mp larger than att_atk.
            case "w_mnk56":
                mData.name = "Frozen Mike";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 19;
                mData.att[att_mp] = 25;
                mData.att[att_str] = 6;
                mData.att[att_int] = 16;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 36 + 12 + 12 + 12 = 72.
            case "w_mnk58":
                mData.name = "G.Champion Mike";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 36;
                mData.att[att_hp] = 12;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 12;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 22 + 7 + 6 + 7 = 42, with the special "+2ko plus, 75% dmg".
            case "w_mnk59":
                mData.name = "Armored Mike";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 22;
                mData.att[att_def] = 7;
                mData.att[att_hp] = 6;
                mData.att[att_dex] = 7;
                mData.weight = 7;
                mData.special = "+2ko plus, 75% dmg";
                break;

            case "w_mnk65":
                mData.name = "English Mike";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 40 + 8 + 9 + 9 + 7 = 73.
            case "w_mnk66":
                mData.name = "Poseidon Mike";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 9;
                mData.att[att_int] = 9;
                mData.att[att_dex] = 7;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 36 - 4 + 6 + 18 + 6 + 18 = 80. The name string is stored exactly as written,
            // question marks included.
            case "w_mnk68":
                mData.name = "??? Mike";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 36;
                mData.att[att_def] = -4;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 18;
                mData.att[att_str] = 6;
                mData.att[att_int] = 18;
                mData.weight = 5;
                break;

            // 48 + 8 + 8 + 12 × 4 + 8 = 120.
            case "w_mnk80":
                mData.name = "God Mike";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 12;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 12;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 8;
                mData.weight = 6;
                break;


            case "w_shp1":
                mData.name = "Novice Book";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // 5 + 3 = 8.
            case "w_shp2":
                mData.name = "Common Book";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 5;
                mData.att[att_mp] = 3;
                mData.weight = 1;
                break;

            case "w_shp5":
                mData.name = "Sheep Doll";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 10 + 3 + 2 = 15.
            case "w_shp10":
                mData.name = "Standard Book";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            case "w_shp11":
                mData.name = "Standard Book V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            case "w_shp12":
                mData.name = "Standard Book R";
                mData.price = 500;
                mData.lv = 16;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 2;
                mData.weight = 2;
                break;

            // 11 + 3 = 14 between att_str and att_dex.
            case "w_shp14":
                mData.name = "Heart Box";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 11;
                mData.att[att_dex] = 3;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Sheep Diary totals 15 + 8 = 23 through att_hp, has weight 3 and the special "+6%
            // sleep1".
            case "w_shp15":
                mData.name = "Sheep Diary";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_hp] = 8;
                mData.weight = 3;
                mData.special = "+6% sleep1";
                break;

            case "w_shp19":
                mData.name = "BD Mike";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 16 + 6 + 6 = 28. Light Scroll makes 14 + 4 + 6 + 4.
            case "w_shp21":
                mData.name = "Cleric Book";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_shp22":
                mData.name = "Light Scroll";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 14;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 6;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_shp23":
                mData.name = "Cleric Book V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 6;
                mData.weight = 3;
                break;

            case "w_shp24":
                mData.name = "Light Scroll V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 14;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 6;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_shp25":
                mData.name = "Waitress Tray";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 22 + 10 + 10 = 42. Enchanter Scroll makes 20 + 6 + 10 + 6.
            case "w_shp31":
                mData.name = "Hierophant Book";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 22;
                mData.att[att_mp] = 10;
                mData.att[att_int] = 10;
                mData.weight = 4;
                break;

            case "w_shp32":
                mData.name = "Enchanter Scroll";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_shp33":
                mData.name = "Hierophant Book V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 22;
                mData.att[att_mp] = 10;
                mData.att[att_int] = 10;
                mData.weight = 4;
                break;

            case "w_shp34":
                mData.name = "Enchanter Scroll V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_shp35":
                mData.name = "MaeNak Baby";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 22 + 12 + 12 = 46 at price 3000.
            case "w_shp36":
                mData.name = "Kuru Scroll";
                mData.price = 3000;
                mData.lv = 40;
                mData.att[att_atk] = 22;
                mData.att[att_lv] = 12;
                mData.att[att_hp] = 12;
                mData.weight = 4;
                break;

            // 28 + 10 + 10 = 48 at price 3000, with the special "+12% artCancel".
            case "w_shp39":
                mData.name = "Wolf doll";
                mData.price = 3000;
                mData.lv = 44;
                mData.att[att_atk] = 28;
                mData.att[att_mp] = 10;
                mData.att[att_int] = 10;
                mData.special = "+12% artCancel";
                mData.weight = 4;
                break;

            // 30 + 8 + 8 + 8 = 54.
            case "w_shp40":
                mData.name = "Holy Codex";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 30;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_shp41":
                mData.name = "Holy Codex V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 30;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            case "w_shp42":
                mData.name = "Holy Codex R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 30;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.weight = 5;
                break;

            // 36 + 4 + 8 + 8 = 56.
            case "w_shp43":
                mData.name = "G.Marshal Book (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 36;
                mData.att[att_hp] = 4;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_shp44":
                mData.name = "G.Marshal Book (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 36;
                mData.att[att_hp] = 4;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_shp45":
                mData.name = "Wireless Microphone";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 24 + 1 + 5 + 10 + 3 + 10 + 1 = 54.
            case "w_shp46":
                mData.name = "Mummy Book";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 24;
                mData.att[att_def] = 1;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 3;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 1;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 28 + 11 + 7 + 6 + 6 = 58.
            case "w_shp47":
                mData.name = "Moth Lantern V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 28;
                mData.att[att_hp] = 11;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 6;
                mData.att[att_int] = 6;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_shp48":
                mData.name = "Moth Lantern R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 28;
                mData.att[att_hp] = 11;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 6;
                mData.att[att_int] = 6;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_shp49":
                mData.name = "Golden Codex";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 30;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 32 + 8 + 12 + 14 = 66, with att_hp not written. w_shp51 and w_shp52 make 66 as 32 +
            // 3 + 8 + 9 + 14 instead, so their att blocks are not a copy of this one.
            case "w_shp50":
                mData.name = "Oveja Book";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 32;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_shp51":
                mData.name = "Oveja Book V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 32;
                mData.att[att_hp] = 3;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_shp52":
                mData.name = "Oveja Book R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 32;
                mData.att[att_hp] = 3;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            // 20 + 23 + 11 + 12 = 66.
            case "w_shp56":
                mData.name = "Frozen Cone";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 23;
                mData.att[att_str] = 11;
                mData.att[att_int] = 12;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 42 + 6 + 12 + 12 = 72.
            case "w_shp58":
                mData.name = "G.Champion Book";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 42;
                mData.att[att_hp] = 6;
                mData.att[att_str] = 12;
                mData.att[att_int] = 12;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 30 + 4 + 4 + 4 = 42, with the special "heal shot, 75% dmg".
            case "w_shp59":
                mData.name = "Holy Orb";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 30;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.att[att_dex] = 4;
                mData.weight = 7;
                mData.special = "heal shot, 75% dmg";
                break;

            case "w_shp65":
                mData.name = "Russian Doll";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 35 + 8 + 9 + 6 + 11 + 9 = 78.
            case "w_shp66":
                mData.name = "Poseidon Book";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 35;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 9;
                mData.att[att_str] = 6;
                mData.att[att_int] = 11;
                mData.att[att_dex] = 9;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 36 + 10 + 10 + 24 = 80, with no negative slot.
            case "w_shp68":
                mData.name = "MagnaCarta";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 36;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 24;
                mData.weight = 5;
                break;

            // 40 + 6 + 6 + 12 + 6 + 6 + 12 = 88. att_dex is not written, so it keeps the ItemClass
            // default.
            case "w_shp80":
                mData.name = "God Codex";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 6;
                mData.att[att_lv] = 12;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 6;
                mData.att[att_int] = 12;
                mData.weight = 6;
                break;


            case "w_pgn1":
                mData.name = "Novice Staff";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            // 6 + 2 = 8.
            case "w_pgn2":
                mData.name = "Common Staff";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 6;
                mData.att[att_mp] = 2;
                mData.weight = 1;
                break;

            case "w_pgn5":
                mData.name = "Paper Cup";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 8 + 5 + 3 = 16.
            case "w_pgn10":
                mData.name = "Standard Staff";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 8;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            case "w_pgn11":
                mData.name = "Standard Staff V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 8;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            case "w_pgn12":
                mData.name = "Standard Staff R";
                mData.price = 500;
                mData.lv = 14;
                mData.att[att_atk] = 8;
                mData.att[att_mp] = 5;
                mData.att[att_int] = 3;
                mData.weight = 2;
                break;

            // 10 + 4 = 14 between att_str and att_dex.
            case "w_pgn14":
                mData.name = "Heart Scepter";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 10;
                mData.att[att_dex] = 4;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Shaker Staff totals 15 + 8 = 23 through att_hp, has weight 1 and the special "+6%
            // manaBurn1".
            case "w_pgn15":
                mData.name = "Shaker Staff";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_hp] = 8;
                mData.weight = 1;
                mData.special = "+6% manaBurn1";
                break;

            case "w_pgn19":
                mData.name = "BD Staff";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 12 + 8 + 8 = 28. Ice Staff makes 16 + 4 + 4 + 4.
            case "w_pgn21":
                mData.name = "Star Scepter";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 12;
                mData.att[att_mp] = 8;
                mData.att[att_int] = 8;
                mData.weight = 3;
                break;

            case "w_pgn22":
                mData.name = "Ice Staff";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_pgn23":
                mData.name = "Star Scepter V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 12;
                mData.att[att_mp] = 8;
                mData.att[att_int] = 8;
                mData.weight = 3;
                break;

            case "w_pgn24":
                mData.name = "Ice Staff V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 4;
                mData.att[att_str] = 4;
                mData.att[att_int] = 4;
                mData.weight = 3;
                break;

            case "w_pgn25":
                mData.name = "Fire Extinguisher";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 18 + 12 + 12 = 42. Frost Staff makes 24 + 6 + 6 + 6.
            case "w_pgn31":
                mData.name = "Astral Scepter";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 12;
                mData.weight = 4;
                break;

            case "w_pgn32":
                mData.name = "Frost Staff";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 24;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 6;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_pgn33":
                mData.name = "Astral Scepter V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 12;
                mData.weight = 4;
                break;

            case "w_pgn34":
                mData.name = "Frost Staff V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 24;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 6;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_pgn35":
                mData.name = "Yurei Lamp";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 10 + 12 + 24 = 46, with att_int as the largest slot.
            case "w_pgn36":
                mData.name = "Reggu Staff";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 12;
                mData.att[att_int] = 24;
                mData.weight = 4;
                break;

            // 24 + 12 + 12 = 48, with the special "+12% talup1".
            case "w_pgn39":
                mData.name = "Griffin Staff";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 24;
                mData.att[att_def] = 12;
                mData.att[att_hp] = 12;
                mData.special = "+12% talup1";
                mData.weight = 4;
                break;

            // 26 + 10 + 8 + 10 = 54.
            case "w_pgn40":
                mData.name = "Archmage Staff";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.weight = 5;
                break;

            case "w_pgn41":
                mData.name = "Archmage Staff V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.weight = 5;
                break;

            case "w_pgn42":
                mData.name = "Archmage Staff R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.weight = 5;
                break;

            // 40 + 6 + 10 = 56.
            case "w_pgn43":
                mData.name = "G.Marshal Sceptor (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 40;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 10;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_pgn44":
                mData.name = "G.Marshal Sceptor (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 40;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 10;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_pgn45":
                mData.name = "Golden Disc";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 21 + 5 + 12 + 2 + 14 = 54.
            case "w_pgn46":
                mData.name = "Mummy Staff";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 21;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 2;
                mData.att[att_int] = 14;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 24 + 6 + 9 + 9 + 10 = 58.
            case "w_pgn47":
                mData.name = "Mosquito Staff V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 10;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_pgn48":
                mData.name = "Mosquito Staff R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 24;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 10;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_pgn49":
                mData.name = "Golden Staff";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 26;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 8;
                mData.att[att_int] = 10;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 28 + 4 + 5 + 13 + 16 = 66.
            case "w_pgn50":
                mData.name = "Skadi Scepter";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 28;
                mData.att[att_dex] = 4;
                mData.att[att_str] = 5;
                mData.att[att_mp] = 13;
                mData.att[att_int] = 16;
                mData.weight = 5;
                break;

            case "w_pgn51":
                mData.name = "Skadi Scepter V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 28;
                mData.att[att_dex] = 4;
                mData.att[att_str] = 5;
                mData.att[att_mp] = 13;
                mData.att[att_int] = 16;
                mData.weight = 5;
                break;

            case "w_pgn52":
                mData.name = "Skadi Scepter R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 28;
                mData.att[att_dex] = 4;
                mData.att[att_str] = 5;
                mData.att[att_mp] = 13;
                mData.att[att_int] = 16;
                mData.weight = 5;
                break;

            // 15 + 27 + 6 + 18 = 66.
            case "w_pgn56":
                mData.name = "Frozen Staff";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 15;
                mData.att[att_mp] = 27;
                mData.att[att_str] = 6;
                mData.att[att_int] = 18;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 40 + 14 + 18 = 72.
            case "w_pgn58":
                mData.name = "G.Champion Staff";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 40;
                mData.att[att_mp] = 14;
                mData.att[att_int] = 18;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 18 + 7 + 7 + 10 = 42, with the special "delay shot, 75% dmg".
            case "w_pgn59":
                mData.name = "Delay Scepter";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 7;
                mData.att[att_int] = 10;
                mData.weight = 7;
                mData.special = "delay shot, 75% dmg";
                break;

            case "w_pgn65":
                mData.name = "French scope";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 32 + 6 + 10 + 6 + 14 + 10 = 78.
            case "w_pgn66":
                mData.name = "Poseidon Scepter";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 10;
                mData.att[att_str] = 6;
                mData.att[att_int] = 14;
                mData.att[att_dex] = 10;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 20 in each of four slots gives 80.
            case "w_pgn68":
                mData.name = "Light Scepter";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 20;
                mData.att[att_str] = 20;
                mData.att[att_int] = 20;
                mData.weight = 5;
                break;

            // 40 + 8 + 10 + 10 + 12 + 12 + 20 + 8 = 120.
            case "w_pgn80":
                mData.name = "God Scepter";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 12;
                mData.att[att_int] = 20;
                mData.att[att_dex] = 8;
                mData.weight = 6;
                break;


            case "w_bat1":
                mData.name = "Novice Wand";
                mData.price = 5;
                mData.lv = 0;
                mData.att[att_atk] = 5;
                mData.weight = 1;
                break;

            case "w_bat2":
                mData.name = "Common Wand";
                mData.price = 90;
                mData.lv = 2;
                mData.att[att_atk] = 8;
                mData.weight = 1;
                break;

            case "w_bat5":
                mData.name = "Bath Brush";
                mData.price = -500;
                mData.lv = 5;
                mData.att[att_dex] = 12;
                mData.weight = 1;
                break;

            // 10 + 2 + 3 = 15.
            case "w_bat10":
                mData.name = "Standard Wand";
                mData.price = 300;
                mData.lv = 12;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 2;
                mData.att[att_str] = 3;
                mData.weight = 2;
                break;

            case "w_bat11":
                mData.name = "Standard Wand V";
                mData.price = 360;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 2;
                mData.att[att_str] = 3;
                mData.weight = 2;
                break;

            case "w_bat12":
                mData.name = "Standard Wand R";
                mData.price = 500;
                mData.lv = 14;
                mData.att[att_atk] = 10;
                mData.att[att_mp] = 2;
                mData.att[att_str] = 3;
                mData.weight = 2;
                break;

            // 12 + 2 = 14 between att_str and att_dex.
            case "w_bat14":
                mData.name = "Heart Wand";
                mData.price = -500;
                mData.lv = 14;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 2;
                mData.weight = 3;
                mData.special = "+14% player charm1";
                break;

            // Batty Wand totals 15 + 8 = 23 through att_lv and has weight 1.
            case "w_bat15":
                mData.name = "Batty Wand";
                mData.price = 750;
                mData.lv = 15;
                mData.att[att_atk] = 15;
                mData.att[att_lv] = 8;
                mData.weight = 1;
                mData.special = "6% charm1";
                break;

            case "w_bat19":
                mData.name = "BD Wand";
                mData.price = -2014;
                mData.lv = 14;
                mData.att[att_atk] = 3;
                mData.att[att_def] = 3;
                mData.att[att_lv] = 3;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 3;
                mData.att[att_int] = 3;
                mData.weight = 3;
                mData.special = "+3% heal";
                break;

            // 16 + 5 + 5 + 2 = 28. Illusion Wand makes 21 + 3 + 4.
            case "w_bat21":
                mData.name = "Warlock Wand";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 5;
                mData.att[att_str] = 5;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            case "w_bat22":
                mData.name = "Illusion Wand";
                mData.price = 950;
                mData.lv = 24;
                mData.att[att_atk] = 21;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 4;
                mData.weight = 3;
                break;

            case "w_bat23":
                mData.name = "Warlock Wand V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 16;
                mData.att[att_mp] = 5;
                mData.att[att_str] = 5;
                mData.att[att_int] = 2;
                mData.weight = 3;
                break;

            case "w_bat24":
                mData.name = "Illusion Wand V";
                mData.price = 1200;
                mData.lv = 26;
                mData.att[att_atk] = 21;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 4;
                mData.weight = 3;
                break;

            case "w_bat25":
                mData.name = "Teacher Stick";
                mData.price = -900;
                mData.lv = 25;
                mData.att[att_atk] = 12;
                mData.att[att_str] = 12;
                mData.att[att_dex] = 12;
                mData.weight = 3;
                break;

            // 20 + 8 + 8 + 6 = 42. Dream Wand makes 29 + 6 + 7.
            case "w_bat31":
                mData.name = "Shadow Wand";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_bat32":
                mData.name = "Dream Wand";
                mData.price = 2400;
                mData.lv = 36;
                mData.att[att_atk] = 29;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 7;
                mData.weight = 4;
                break;

            case "w_bat33":
                mData.name = "Shadow Wand V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 8;
                mData.att[att_str] = 8;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_bat34":
                mData.name = "Dream Wand V";
                mData.price = 2600;
                mData.lv = 38;
                mData.att[att_atk] = 29;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 7;
                mData.weight = 4;
                break;

            case "w_bat35":
                mData.name = "Vampire Candlelabrum";
                mData.price = -1100;
                mData.lv = 35;
                mData.att[att_atk] = 13;
                mData.att[att_int] = 13;
                mData.att[att_dex] = 13;
                mData.weight = 5;
                break;

            // 6 + 12 + 12 + 8 + 8 = 46, with att_atk 6 below the level 2 value of 8.
            case "w_bat36":
                mData.name = "Liza Whip";
                mData.price = 3300;
                mData.lv = 40;
                mData.att[att_atk] = 6;
                mData.att[att_lv] = 12;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 8;
                mData.att[att_int] = 8;
                mData.weight = 4;
                break;

            // 18 + 10 + 10 + 10 = 48, with the special "+12% illuminate".
            case "w_bat39":
                mData.name = "Pink Lantern";
                mData.price = 4500;
                mData.lv = 44;
                mData.att[att_atk] = 18;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 10;
                mData.att[att_int] = 10;
                mData.special = "+12% illuminate";
                mData.weight = 4;
                break;

            // 32 + 6 + 10 + 6 = 54 at weight 4. Golden Wand copies the att values at weight 5.
            case "w_bat40":
                mData.name = "Queen Wand";
                mData.price = 5000;
                mData.lv = 48;
                mData.att[att_atk] = 32;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_bat41":
                mData.name = "Queen Wand V";
                mData.price = 5500;
                mData.lv = 50;
                mData.att[att_atk] = 32;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            case "w_bat42":
                mData.name = "Queen Wand R";
                mData.price = 7000;
                mData.lv = 52;
                mData.att[att_atk] = 32;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.weight = 4;
                break;

            // 40 + 4 + 12 = 56. w_bat44 reaches 56 as 40 + 10 + 6, so the two G.Marshal wands use
            // different slots.
            case "w_bat43":
                mData.name = "G.Marshal Wand (B)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 40;
                mData.att[att_lv] = 4;
                mData.att[att_hp] = 12;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_bat44":
                mData.name = "G.Marshal Wand (R)";
                mData.price = 12000;
                mData.lv = -58;
                mData.att[att_atk] = 40;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.special = "+5% critical";
                mData.weight = 5;
                break;

            case "w_bat45":
                mData.name = "Boom & Microphone";
                mData.price = -1200;
                mData.lv = 45;
                mData.att[att_atk] = 18;
                mData.att[att_str] = 18;
                mData.att[att_dex] = 18;
                mData.weight = 5;
                break;

            // 23 + 1 + 5 + 10 + 7 + 8 = 54.
            case "w_bat46":
                mData.name = "Mummy Wand";
                mData.price = 860;
                mData.lv = 50;
                mData.att[att_atk] = 23;
                mData.att[att_def] = 1;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 7;
                mData.att[att_int] = 8;
                mData.special = "+12% plague1";
                mData.weight = 5;
                break;

            // 30 + 6 + 9 + 6 + 7 = 58.
            case "w_bat47":
                mData.name = "Butterfly Wand V";
                mData.price = -6600;
                mData.lv = 54;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 7;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_bat48":
                mData.name = "Butterfly Wand R";
                mData.price = -7200;
                mData.lv = 56;
                mData.att[att_atk] = 30;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 9;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 7;
                mData.special = "+6% resist";
                mData.weight = 5;
                break;

            case "w_bat49":
                mData.name = "Golden Wand";
                mData.price = 5000;
                mData.lv = 50;
                mData.att[att_atk] = 32;
                mData.att[att_mp] = 6;
                mData.att[att_str] = 10;
                mData.att[att_int] = 6;
                mData.special = "+6% heavy2";
                mData.weight = 5;
                break;

            // 35 + 8 + 9 + 14 = 66.
            case "w_bat50":
                mData.name = "Succubus Wand";
                mData.price = 9000;
                mData.lv = 60;
                mData.att[att_atk] = 35;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_bat51":
                mData.name = "Succubus Wand V";
                mData.price = 9900;
                mData.lv = 62;
                mData.att[att_atk] = 35;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            case "w_bat52":
                mData.name = "Succubus Wand R";
                mData.price = 11000;
                mData.lv = 64;
                mData.att[att_atk] = 35;
                mData.att[att_str] = 8;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 14;
                mData.weight = 5;
                break;

            // 20 + 22 + 15 + 9 = 66.
            case "w_bat56":
                mData.name = "Frozen Wand";
                mData.price = 860;
                mData.lv = 60;
                mData.att[att_atk] = 20;
                mData.att[att_mp] = 22;
                mData.att[att_str] = 15;
                mData.att[att_int] = 9;
                mData.special = "+12% mpDrain2";
                mData.weight = 6;
                break;

            // 40 + 6 + 7 + 12 + 7 = 72.
            case "w_bat58":
                mData.name = "G.Champion Wand";
                mData.price = 54000;
                mData.lv = -68;
                mData.att[att_atk] = 40;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 12;
                mData.att[att_int] = 7;
                mData.special = "+7% critical";
                mData.weight = 5;
                break;

            // 26 + 6 + 10 = 42, with the special "homing shot, 75% dmg".
            case "w_bat59":
                mData.name = "Homing Wand";
                mData.price = 5900;
                mData.lv = 60;
                mData.att[att_atk] = 26;
                mData.att[att_lv] = 6;
                mData.att[att_str] = 10;
                mData.weight = 7;
                mData.special = "homing shot, 75% dmg";
                break;

            case "w_bat65":
                mData.name = "Japanese Umbrella";
                mData.price = -1500;
                mData.lv = 65;
                mData.att[att_atk] = 21;
                mData.att[att_str] = 21;
                mData.att[att_dex] = 21;
                mData.weight = 5;
                break;

            // 34 + 7 + 10 + 12 + 12 + 3 = 78.
            case "w_bat66":
                mData.name = "Poseidon Wand";
                mData.price = 860;
                mData.lv = 70;
                mData.att[att_atk] = 34;
                mData.att[att_def] = 7;
                mData.att[att_lv] = 10;
                mData.att[att_str] = 12;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 3;
                mData.special = "+12% hpDrain2";
                mData.weight = 7;
                break;

            // 56 - 12 + 12 + 24 + 12 - 12 = 80, with two negative slots.
            case "w_bat68":
                mData.name = "Doomsday Wand";
                mData.price = 24000;
                mData.lv = 78;
                mData.att[att_atk] = 56;
                mData.att[att_def] = -12;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 24;
                mData.att[att_int] = 12;
                mData.att[att_dex] = -12;
                mData.weight = 5;
                break;

            // 40 + 8 + 8 + 12 + 12 + 20 + 12 + 8 = 120.
            case "w_bat80":
                mData.name = "God Wand";
                mData.price = 40000;
                mData.lv = 80;
                mData.att[att_atk] = 40;
                mData.att[att_def] = 8;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 12;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 20;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 8;
                mData.weight = 6;
                break;

            // These entries come after the wand block in the file but follow the same layout.
            // Where they sit in the switch does not change which code they match.
            case "w_wlf60":
                // Every case at levels 60 to 62 costs 20000, so unlike the 40 to 42 and 50 to 52
                // chains the price does not rise with the suffix; only lv moves, 72, 74, 76. Here
                // 48 + 12 + 6 + 7 + 4 + 7 = 84.
                mData.name = "Pegasus Swords";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 12;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 7;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 7;
                mData.weight = 6;
                break;

            case "w_wlf61":
                mData.name = "Pegasus Swords V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 12;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 7;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 7;
                mData.weight = 6;
                break;

            case "w_wlf62":
                mData.name = "Pegasus Swords R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 12;
                mData.att[att_lv] = 6;
                mData.att[att_hp] = 7;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 7;
                mData.weight = 6;
                break;

            // 58 + 14 + 8 + 4 = 84. w_bsn61 and w_bsn62 repeat it at lv 74 and 76.
            case "w_bsn60":
                mData.name = "Titan Hammer";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 58;
                mData.att[att_def] = 14;
                mData.att[att_hp] = 8;
                mData.att[att_int] = 4;
                mData.weight = 6;
                break;

            case "w_bsn61":
                mData.name = "Titan Hammer V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 58;
                mData.att[att_def] = 14;
                mData.att[att_hp] = 8;
                mData.att[att_int] = 4;
                mData.weight = 6;
                break;

            case "w_bsn62":
                mData.name = "Titan Hammer R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 58;
                mData.att[att_def] = 14;
                mData.att[att_hp] = 8;
                mData.att[att_int] = 4;
                mData.weight = 6;
                break;

            // 50 + 6 + 8 + 6 + 4 + 8 + 5 = 87 over seven slots, with only att_str left at its
            // default.
            case "w_pnd60":
                mData.name = "Ogre Claw";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 8;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            case "w_pnd61":
                mData.name = "Ogre Claw V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 5;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            case "w_pnd62":
                mData.name = "Ogre Claw R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 50;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 8;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            // 42 + 18 + 10 + 6 + 8 = 84.
            case "w_whl60":
                mData.name = "Dragon Lance";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 42;
                mData.att[att_def] = 18;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 8;
                mData.weight = 6;
                break;

            case "w_whl61":
                mData.name = "Dragon Lance V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 42;
                mData.att[att_def] = 18;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 8;
                mData.weight = 6;
                break;

            case "w_whl62":
                mData.name = "Dragon Lance R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 42;
                mData.att[att_def] = 18;
                mData.att[att_hp] = 10;
                mData.att[att_mp] = 6;
                mData.att[att_int] = 8;
                mData.weight = 6;
                break;

            // 44 + 6 + 10 + 4 + 10 + 10 = 84.
            case "w_cat60":
                mData.name = "Sekhmet Shotel";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 10;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;

            case "w_cat61":
                mData.name = "Sekhmet Shotel V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 10;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;

            case "w_cat62":
                mData.name = "Sekhmet Shotel R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 10;
                mData.att[att_mp] = 4;
                mData.att[att_int] = 10;
                mData.att[att_dex] = 10;
                mData.weight = 6;
                break;

            // 44 + 6 + 9 + 3 + 5 + 12 + 5 = 84.
            case "w_chm60":
                mData.name = "Hydra Bow";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 9;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 5;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            case "w_chm61":
                mData.name = "Hydra Bow V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 9;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 5;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            case "w_chm62":
                mData.name = "Hydra Bow R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 44;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 9;
                mData.att[att_mp] = 3;
                mData.att[att_str] = 5;
                mData.att[att_int] = 12;
                mData.att[att_dex] = 5;
                mData.weight = 6;
                break;

            // 47 + 6 + 8 + 6 + 7 + 5 + 5 = 84.
            case "w_rab60":
                mData.name = "Mermaid Rifle";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 5;
                mData.att[att_int] = 5;
                mData.weight = 6;
                break;

            case "w_rab61":
                mData.name = "Mermaid Rifle V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 5;
                mData.att[att_int] = 5;
                mData.weight = 6;
                break;

            case "w_rab62":
                mData.name = "Mermaid Rifle R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 47;
                mData.att[att_def] = 6;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 7;
                mData.att[att_str] = 5;
                mData.att[att_int] = 5;
                mData.weight = 6;
                break;

            // 48 + 11 + 5 + 9 + 11 = 84.
            case "w_mol60":
                mData.name = "KingMaidas Cannon";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 11;
                mData.weight = 6;
                break;

            case "w_mol61":
                mData.name = "KingMaidas Cannon V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 11;
                mData.weight = 6;
                break;

            case "w_mol62":
                mData.name = "KingMaidas Cannon R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 48;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 5;
                mData.att[att_mp] = 9;
                mData.att[att_int] = 11;
                mData.weight = 6;
                break;

            // 35 + 11 + 6 + 15 + 17 = 84.
            case "w_mnk60":
                mData.name = "Mephisto Mike";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 35;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 15;
                mData.att[att_int] = 17;
                mData.weight = 6;
                break;

            case "w_mnk61":
                mData.name = "Mephisto Mike V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 35;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 15;
                mData.att[att_int] = 17;
                mData.weight = 6;
                break;

            case "w_mnk62":
                mData.name = "Mephisto Mike R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 35;
                mData.att[att_def] = 11;
                mData.att[att_hp] = 6;
                mData.att[att_mp] = 15;
                mData.att[att_int] = 17;
                mData.weight = 6;
                break;

            // 36 + 6 + 3 + 15 + 10 + 14 = 84.
            case "w_shp60":
                mData.name = "Seraphim Harp";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 15;
                mData.att[att_str] = 10;
                mData.att[att_int] = 14;
                mData.weight = 6;
                break;

            case "w_shp61":
                mData.name = "Seraphim Harp V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 15;
                mData.att[att_str] = 10;
                mData.att[att_int] = 14;
                mData.weight = 6;
                break;

            case "w_shp62":
                mData.name = "Seraphim Harp R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 36;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 15;
                mData.att[att_str] = 10;
                mData.att[att_int] = 14;
                mData.weight = 6;
                break;

            // 32 + 6 + 18 + 8 + 20 = 84.
            case "w_pgn60":
                mData.name = "BluePhoenix Staff";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 6;
                mData.att[att_mp] = 18;
                mData.att[att_str] = 8;
                mData.att[att_int] = 20;
                mData.weight = 6;
                break;

            case "w_pgn61":
                mData.name = "BluePhoenix Staff V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 6;
                mData.att[att_mp] = 18;
                mData.att[att_str] = 8;
                mData.att[att_int] = 20;
                mData.weight = 6;
                break;

            case "w_pgn62":
                mData.name = "BluePhoenix Staff R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 32;
                mData.att[att_def] = 6;
                mData.att[att_mp] = 18;
                mData.att[att_str] = 8;
                mData.att[att_int] = 20;
                mData.weight = 6;
                break;

            // 38 + 6 + 3 + 10 + 15 + 12 = 84.
            case "w_bat60":
                mData.name = "Lilith Scyth";
                mData.price = 20000;
                mData.lv = 72;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 15;
                mData.att[att_int] = 12;
                mData.weight = 6;
                break;

            case "w_bat61":
                mData.name = "Lilith Scyth V";
                mData.price = 20000;
                mData.lv = 74;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 15;
                mData.att[att_int] = 12;
                mData.weight = 6;
                break;

            case "w_bat62":
                mData.name = "Lilith Scyth R";
                mData.price = 20000;
                mData.lv = 76;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 6;
                mData.att[att_hp] = 3;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 15;
                mData.att[att_int] = 12;
                mData.weight = 6;
                break;

            // Every family has a matching level 3 entry with the same price, stats, weight and
            // special. Only the name differs between them.
            case "w_wlf3":
                // The paper cases write no att_atk, only att_mp 5 and att_hp 5, for an att total
                // of 10. Their price of 30 falls between the starter price of 5 and the level 2
                // price of 90.
                mData.name = "Paper Sword";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_bsn3":
                mData.name = "Paper Axe";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_pnd3":
                mData.name = "Paper Knuckle";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_whl3":
                mData.name = "Paper Lance";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_cat3":
                mData.name = "Paper Shuriken";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_chm3":
                mData.name = "Paper Bow";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_rab3":
                mData.name = "Paper Gun";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_mol3":
                mData.name = "Paper Frog";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_mnk3":
                mData.name = "Paper Crane";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_pgn3":
                mData.name = "Paper Fortuneteller";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_shp3":
                mData.name = "Paper Boat";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;

            case "w_bat3":
                mData.name = "Paper Flower";
                mData.price = 30;
                mData.lv = 3;
                mData.att[att_mp] = 5;
                mData.att[att_hp] = 5;
                mData.weight = 1;
                mData.special = "+12% happy3";
                break;


            // These entries all share price -25000, lv 80, weight 8 and the same special. Their
            // att spread differs from one family to the next.
            case "w_wlf69":
                // 15 + 51 + 10 + 10 + 10 = 96. In every Time case att_def is the largest slot.
                mData.name = "Time Swords";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 15;
                mData.att[att_def] = 51;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 10;
                mData.att[att_str] = 10;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 20 + 54 + 5 + 10 + 7 = 96.
            case "w_bsn69":
                mData.name = "Time Hammer";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 20;
                mData.att[att_def] = 54;
                mData.att[att_lv] = 5;
                mData.att[att_hp] = 10;
                mData.att[att_str] = 7;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 18 + 47 + 12 + 8 + 11 = 96.
            case "w_pnd69":
                mData.name = "Time Knuckle";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 18;
                mData.att[att_def] = 47;
                mData.att[att_lv] = 12;
                mData.att[att_hp] = 8;
                mData.att[att_str] = 11;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 10 + 60 + 15 + 11 = 96, with att_lv left at its default.
            case "w_whl69":
                mData.name = "Time Lance";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 10;
                mData.att[att_def] = 60;
                mData.att[att_hp] = 15;
                mData.att[att_str] = 11;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 13 + 45 + 20 + 8 + 10 = 96.
            case "w_cat69":
                mData.name = "Time Claws";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 13;
                mData.att[att_def] = 45;
                mData.att[att_lv] = 20;
                mData.att[att_hp] = 8;
                mData.att[att_str] = 10;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 13 + 45 + 18 + 8 + 12 = 96.
            case "w_chm69":
                mData.name = "Time Bow";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 13;
                mData.att[att_def] = 45;
                mData.att[att_lv] = 18;
                mData.att[att_hp] = 8;
                mData.att[att_str] = 12;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 15 + 45 + 12 + 12 + 15 = 99.
            case "w_rab69":
                mData.name = "Time Shotgun";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 15;
                mData.att[att_def] = 45;
                mData.att[att_lv] = 12;
                mData.att[att_hp] = 12;
                mData.att[att_str] = 15;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 16 + 48 + 8 + 14 + 10 = 96.
            case "w_mol69":
                mData.name = "Time Cannon";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_atk] = 16;
                mData.att[att_def] = 48;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 14;
                mData.att[att_str] = 10;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // From here to the end of the Time block no att_atk is written, and att_mp and att_int
            // are written instead. Here 40 + 8 + 12 + 10 + 14 + 12 = 96.
            case "w_mnk69":
                mData.name = "Time Mike";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_def] = 40;
                mData.att[att_lv] = 8;
                mData.att[att_hp] = 12;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 14;
                mData.att[att_int] = 12;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 35 + 10 + 8 + 12 + 17 + 14 = 96.
            case "w_pgn69":
                mData.name = "Time Staff";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_def] = 35;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 12;
                mData.att[att_str] = 17;
                mData.att[att_int] = 14;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 35 + 12 + 9 + 10 + 20 + 10 = 96.
            case "w_shp69":
                mData.name = "Time Codex";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_def] = 35;
                mData.att[att_lv] = 12;
                mData.att[att_hp] = 9;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 20;
                mData.att[att_int] = 10;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;

            // 36 + 10 + 8 + 10 + 24 + 8 = 96.
            case "w_bat69":
                mData.name = "Time Wand";
                mData.price = -25000;
                mData.lv = 80;
                mData.att[att_def] = 36;
                mData.att[att_lv] = 10;
                mData.att[att_hp] = 8;
                mData.att[att_mp] = 10;
                mData.att[att_str] = 24;
                mData.att[att_int] = 8;
                mData.special = "+1% revert";
                mData.weight = 8;
                break;


            // Every att slot is negative in these entries (att_atk is -66 and the others are -13),
            // and they have weight 13. The same values repeat across all families.
            case "w_wlf79":
                // The att total is -66 + 7 × -13 = -157. All twelve Demonic cases share price
                // -6666, lv 66 and the special "13% dealing 666 dmg".
                mData.name = "Demonic Swords";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_bsn79":
                mData.name = "Demonic Hammer";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_pnd79":
                mData.name = "Demonic Knuckle";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_whl79":
                mData.name = "Demonic Lance";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_cat79":
                mData.name = "Demonic Claws";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_chm79":
                mData.name = "Demonic Bow";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            // Like the other Demonic cases, this differs from w_wlf79 only in code and name.
            case "w_rab79":
                mData.name = "Demonic Shotgun";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_mol79":
                mData.name = "Demonic Cannon";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_mnk79":
                mData.name = "Demonic Mike";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_pgn79":
                mData.name = "Demonic Staff";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            case "w_shp79":
                mData.name = "Demonic Codex";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            // The last Demonic case. Changing the shared numbers means editing all twelve cases in
            // this block.
            case "w_bat79":
                mData.name = "Demonic Wand";
                mData.price = -6666;
                mData.lv = 66;
                mData.att[att_atk] = -66;
                mData.att[att_def] = -13;
                mData.att[att_lv] = -13;
                mData.att[att_hp] = -13;
                mData.att[att_mp] = -13;
                mData.att[att_str] = -13;
                mData.att[att_int] = -13;
                mData.att[att_dex] = -13;
                mData.special = "13% dealing 666 dmg";
                mData.weight = 13;
                break;

            // Some families have several entries in this block (for example bsn81 to bsn83, shp81
            // to shp84 and bat81 to bat84), and each entry has its own att spread.
            case "w_wlf81":
                // The Flaming cases share price -80000, lv 90 and weight 6 and have no special.
                // Only wlf, bsn, cat, chm, mol, pgn, shp and bat codes appear in this block. Here
                // 96 + 42 + 41 = 179.
                mData.name = "Flaming Brand";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 96;
                mData.att[att_def] = 42;
                mData.att[att_int] = 41;
                mData.weight = 6;
                break;

            // All 148 points are in att_atk.
            case "w_bsn81":
                mData.name = "Flaming Axe";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 148;
                mData.weight = 6;
                break;

            // 122 + 36 = 158.
            case "w_bsn82":
                mData.name = "Flaming Lance";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 122;
                mData.att[att_int] = 36;
                mData.weight = 6;
                break;

            // 108 + 27 + 27 = 162.
            case "w_bsn83":
                mData.name = "Flaming Scythe";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 108;
                mData.att[att_hp] = 27;
                mData.att[att_int] = 27;
                mData.weight = 6;
                break;

            // 128 + 22 + 22 = 172.
            case "w_cat81":
                mData.name = "Flaming Dagger";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 128;
                mData.att[att_lv] = 22;
                mData.att[att_int] = 22;
                mData.weight = 6;
                break;

            // 116 + 28 + 36 = 180.
            case "w_chm81":
                mData.name = "Flaming Bow";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 116;
                mData.att[att_lv] = 28;
                mData.att[att_str] = 36;
                mData.weight = 6;
                break;

            // 108 + 67 = 175.
            case "w_chm82":
                mData.name = "Flaming Arch";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 108;
                mData.att[att_int] = 67;
                mData.weight = 6;
                break;

            // 94 + 38 + 48 = 180.
            case "w_mol81":
                mData.name = "Flaming Cannon";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 94;
                mData.att[att_hp] = 38;
                mData.att[att_int] = 48;
                mData.weight = 6;
                break;

            // 78 + 76 = 154.
            case "w_pgn81":
                mData.name = "Flaming Staff";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 78;
                mData.att[att_int] = 76;
                mData.weight = 6;
                break;

            // 68 + 46 + 56 = 170.
            case "w_shp81":
                mData.name = "Flaming Scroll";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 68;
                mData.att[att_mp] = 46;
                mData.att[att_int] = 56;
                mData.weight = 6;
                break;

            // 84 + 98 = 182, with att_mp larger than att_atk.
            case "w_shp82":
                mData.name = "Flaming Book";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 84;
                mData.att[att_mp] = 98;
                mData.weight = 6;
                break;

            // No att_atk at all: 55 + 25 + 35 + 35 = 150.
            case "w_shp83":
                mData.name = "Flaming Shield";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_def] = 55;
                mData.att[att_hp] = 25;
                mData.att[att_mp] = 35;
                mData.att[att_str] = 35;
                mData.weight = 6;
                break;

            // 38 + 23 + 21 + 42 + 41 = 165.
            case "w_shp84":
                mData.name = "Flaming Guard";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 38;
                mData.att[att_def] = 23;
                mData.att[att_hp] = 21;
                mData.att[att_str] = 42;
                mData.att[att_int] = 41;
                mData.weight = 6;
                break;

            // 96 + 42 + 41 = 179, the same numbers as Flaming Brand but with att_str in place of
            // att_def.
            case "w_bat81":
                mData.name = "Flaming Wand";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 96;
                mData.att[att_str] = 42;
                mData.att[att_int] = 41;
                mData.weight = 6;
                break;

            // 66 + 42 + 41 + 31 = 180.
            case "w_bat82":
                mData.name = "Flaming Baton";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 66;
                mData.att[att_def] = 42;
                mData.att[att_hp] = 41;
                mData.att[att_dex] = 31;
                mData.weight = 6;
                break;

            // 79 + 71 = 150.
            case "w_bat83":
                mData.name = "Flaming Rod";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 79;
                mData.att[att_int] = 71;
                mData.weight = 6;
                break;

            // 61 + 32 + 41 + 41 = 175. This is the last case, and the switch has no default
            // branch, so control falls straight through to the description lookup.
            case "w_bat84":
                mData.name = "Flaming Lace";
                mData.price = -80000;
                mData.lv = 90;
                mData.att[att_atk] = 61;
                mData.att[att_mp] = 32;
                mData.att[att_str] = 41;
                mData.att[att_int] = 41;
                mData.weight = 6;
                break;
        }


        // PlayerPrefs.GetInt returns 0 when the "language" key has never been set, so a fresh
        // install takes the first branch. Any value other than 0 or 1 leaves des at its ItemClass
        // default.
        int myLanguage = PlayerPrefs.GetInt("language");

        // Branch 0 uses WeaponData_th and branch 1 uses WeaponData_eng. Each gets nCommand
        // unchanged, so an unknown code is passed on as is. The preference is read on every call,
        // so a language change applies to the next lookup.
        if (myLanguage == 0)
            mData.des = mData.des = WeaponData_th.getDes(nCommand);
        else if (myLanguage == 1)
            mData.des = mData.des = WeaponData_eng.getDes(nCommand);

        // The tag is set after the switch, so every result is tagged as a weapon, including
        // results for unknown codes.
        mData.cType = "equipWeapon";
        // The caller gets the new object; this method keeps no reference to it.
        return mData;
    }
}
