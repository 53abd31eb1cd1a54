/*
 * Builds and returns a new ItemClass for a head accessory named by a string key. A long if/else-if
 * chain compares the key against fixed literals and fills in name, price, level, weight, an
 * optional special text and up to eight stat slots. After the chain, a language number read from
 * PlayerPrefs picks which helper class supplies the description, and the item type is set last.
 * Every stat write goes through the eight static int fields, so those fields and the att array the
 * chain writes into must agree. Nothing is cached: each call allocates a fresh object, and the
 * first literal that matches decides the result.
 */
using System;
using UnityEngine;

[Serializable]
public class AccessoryData : MonoBehaviour
{
    [NonSerialized]
    public static int atk;

    [NonSerialized]
    public static int def = 1;

    [NonSerialized]
    public static int agi = 2;

    [NonSerialized]
    public static int vit = 3;

    [NonSerialized]
    public static int mag = 4;

    [NonSerialized]
    public static int cha = 5;

    [NonSerialized]
    public static int tal = 6;

    [NonSerialized]
    public static int lck = 7;

    /// <summary>
    /// Returns a populated ItemClass for a known key. For an unknown key it returns one carrying
    /// only the constructor's values plus des and cType, so it never returns null itself and raises
    /// no error just because the key is unmatched. A null key matches none of the non-null literals
    /// through string ==, so it takes the same fall-through path as any unknown key.
    /// </summary>
    public static ItemClass getData(string nCommand)
    {
        // A new instance per call, so a caller may change the result without affecting later
        // lookups. Any field a branch leaves unset keeps whatever the ItemClass constructor gives
        // it.
        var itemClass = new ItemClass();
        // The chain compares this local copy of the reference; nCommand itself is reused after the
        // chain as the description lookup key, and both refer to the same string.
        var text = nCommand;
        // string == is an ordinal, case-sensitive comparison, so "C_ALL1" or a key with extra
        // whitespace matches nothing. The chain is tested from top to bottom, so a key near the
        // end such as c_bat62 is compared against every earlier literal first. If a duplicate
        // literal were ever added further down, its branch would never be reached.
        if (text == "c_all1")
        {
            // Only vit is set, to 3, so the stat total is 3 and the other seven slots keep their
            // constructor value.
            itemClass.name = "Red Panda Hat";
            itemClass.price = 30;
            itemClass.lv = 1;
            // vit resolves to 3 through the static field at call time, so this line writes att[3].
            itemClass.att[vit] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_all3")
        {
            // atk and tal (indices 0 and 6) each get 3, a total of 6. Here lv happens to equal the
            // key's number, which does not hold for every key.
            itemClass.name = "Paper Hat";
            itemClass.price = 30;
            itemClass.lv = 3;
            itemClass.att[atk] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_all6")
        {
            // This branch never assigns lv, so the level keeps the constructor default. All eight
            // slots are written: 1+2+2+2+1+2+1+1 = 12.
            itemClass.name = "5th Anniversary Circlet ";
            // The price is stored negative exactly as written. The method applies no sign check or
            // clamp, so whatever the sign means is decided by the code that reads price.
            itemClass.price = -500;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 2;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 1;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 1;
            itemClass.att[lck] = 1;
            // Weight 6 here is higher than most branches set, which typically use 1 to 5.
            itemClass.weight = 6;
        }
        else if (text == "c_all7")
        {
            // All eight slots get 1, a total of 8. c_all8 below repeats every value and differs
            // only in name.
            itemClass.name = "Party Hat (B)";
            itemClass.price = -77;
            itemClass.lv = 7;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[cha] = 1;
            itemClass.att[tal] = 1;
            itemClass.att[lck] = 1;
            itemClass.weight = 1;
        }
        else if (text == "c_all8")
        {
            // Same numbers as c_all7: price -77, lv 7, weight 1, and every stat 1.
            itemClass.name = "Party Hat (R)";
            itemClass.price = -77;
            itemClass.lv = 7;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[cha] = 1;
            itemClass.att[tal] = 1;
            itemClass.att[lck] = 1;
            itemClass.weight = 1;
        }
        else if (text == "c_all9")
        {
            // Every slot is 2, a total of 16, exactly double the c_all7/c_all8 spread, at lv 12
            // and price -199.
            itemClass.name = "HBD Cake Hat";
            itemClass.price = -199;
            itemClass.lv = 12;
            itemClass.att[atk] = 2;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 2;
            itemClass.att[agi] = 2;
            itemClass.att[mag] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.att[lck] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_all10")
        {
            // Stores a negative stat: def becomes -18 while vit becomes 24, so the stat sum is 24
            // - 18 = 6. Callers that add att values must handle signed results.
            itemClass.name = "Candy Hat";
            itemClass.price = -1400;
            itemClass.lv = 25;
            // att[1] receives -18. Nothing in this method rejects or clamps negative stat values.
            itemClass.att[def] = -18;
            itemClass.att[vit] = 24;
            itemClass.weight = 2;
        }
        else if (text == "c_all11")
        {
            // A single stat, def 9, at lv 11. c_all12 below keeps def 9 and weight 1 and raises
            // price by 20 in magnitude and lv by 1.
            itemClass.name = "Afro Wig ";
            itemClass.price = -420;
            itemClass.lv = 11;
            itemClass.att[def] = 9;
            itemClass.weight = 1;
        }
        else if (text == "c_all12")
        {
            // Differs from c_all11 only in name, price (-440 against -420) and lv (12 against 11).
            itemClass.name = "Color Afro Wig";
            itemClass.price = -440;
            itemClass.lv = 12;
            itemClass.att[def] = 9;
            itemClass.weight = 1;
        }
        else if (text == "c_all15")
        {
            // Seven slots are set; agi is the one left at its constructor value. The sum is
            // 1+2+1+1+2+2+2 = 11, at weight 2.
            itemClass.name = "Santa Hat";
            itemClass.price = -500;
            itemClass.lv = 7;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.att[lck] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_all16")
        {
            // A positive price with a special text. The special string is free text stored as is,
            // and nothing here parses the percentage out of it. atk 2, agi 3, cha 2 and tal 3 sum
            // to 10.
            itemClass.name = "Bandit Band";
            itemClass.price = 290;
            itemClass.lv = 14;
            itemClass.att[atk] = 2;
            itemClass.att[agi] = 3;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
            itemClass.special = "12% disarm resist";
        }
        else if (text == "c_all18")
        {
            // Four slots at 3 (def, agi, mag, tal), a total of 12. c_all19 next uses the other
            // four indices (atk, vit, cha, lck) with the same value, so together the two cover all
            // eight slots exactly once.
            itemClass.name = "Angel Halo";
            itemClass.price = -500;
            itemClass.lv = 18;
            itemClass.att[def] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_all19")
        {
            // Same price, weight and stat total (12) as c_all18, but on indices 0, 3, 5 and 7,
            // with lv 19 instead of 18.
            itemClass.name = "Demon Horn";
            itemClass.price = -500;
            itemClass.lv = 19;
            itemClass.att[atk] = 3;
            itemClass.att[vit] = 3;
            itemClass.att[cha] = 3;
            itemClass.att[lck] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_all21")
        {
            // vit 6 plus an ice-resist text; c_all22 is identical apart from the name suffix.
            itemClass.name = "Earmuff (B)";
            itemClass.price = -550;
            itemClass.lv = 21;
            itemClass.att[vit] = 6;
            itemClass.weight = 1;
            itemClass.special = "+12% ice resist";
        }
        else if (text == "c_all22")
        {
            // Shares price, lv 21 (not 22, despite the key number), vit and special with c_all21.
            itemClass.name = "Earmuff (P)";
            itemClass.price = -550;
            itemClass.lv = 21;
            itemClass.att[vit] = 6;
            itemClass.weight = 1;
            itemClass.special = "+12% ice resist";
        }
        else if (text == "c_all23")
        {
            // One large stat, mag 12, at lv 22. c_all24 repeats it exactly except for the name.
            itemClass.name = "Headphone1 (B)";
            itemClass.price = -600;
            itemClass.lv = 22;
            itemClass.att[mag] = 12;
            itemClass.weight = 1;
        }
        else if (text == "c_all24")
        {
            // Same values as c_all23; both keys produce an item with only index 4 set.
            itemClass.name = "Headphone (R)";
            itemClass.price = -600;
            itemClass.lv = 22;
            itemClass.att[mag] = 12;
            itemClass.weight = 1;
        }
        else if (text == "c_all25")
        {
            // Follows the c_all23/24 layout but puts the 12 in tal (index 6), with a price of -640
            // against -600.
            itemClass.name = "Gamer Headphone";
            itemClass.price = -640;
            itemClass.lv = 22;
            itemClass.att[tal] = 12;
            itemClass.weight = 1;
        }
        else if (text == "c_all26")
        {
            // Uses the same four slots as c_all16 (atk, agi, cha, tal) with values 3/5/3/4,
            // summing to 15 against 10. Price is 690 against 290, and weight stays 2.
            itemClass.name = "Pirate Band";
            itemClass.price = 690;
            itemClass.lv = 22;
            itemClass.att[atk] = 3;
            itemClass.att[agi] = 5;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 4;
            itemClass.weight = 2;
            itemClass.special = "12% bleed resist";
        }
        else if (text == "c_all27")
        {
            // Four slots at 4 (agi, vit, mag, lck), a total of 16. c_all28 below uses the same
            // four slots at 6, a total of 24, with weight 3 and a 12% text against 6% here.
            itemClass.name = "Krathong Hat";
            itemClass.price = -700;
            itemClass.lv = 27;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 2;
            itemClass.special = "6% corruption resist";
        }
        else if (text == "c_all28")
        {
            // Price moves to -2700 from c_all27's -700, while each of the four stats rises from 4
            // to 6.
            itemClass.name = "Krathong Topper";
            itemClass.price = -2700;
            itemClass.lv = 28;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 6;
            itemClass.att[lck] = 6;
            itemClass.weight = 3;
            itemClass.special = "12% corruption resist";
        }
        else if (text == "c_all29")
        {
            // mag, cha and lck at 3, a total of 9, with weight 3 and a special text.
            itemClass.name = "Snowman Head";
            itemClass.price = -2900;
            itemClass.lv = 29;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 3;
            itemClass.att[lck] = 3;
            itemClass.weight = 3;
            itemClass.special = "12% snowman resist";
        }
        else if (text == "c_all37")
        {
            // mag and tal at 10 each, a total of 20. c_all38 sets the same two slots at 20 each,
            // with price -8000 against -2000.
            itemClass.name = "Quiz Hat";
            itemClass.price = -2000;
            itemClass.lv = 37;
            itemClass.att[mag] = 10;
            itemClass.att[tal] = 10;
            itemClass.weight = 2;
        }
        else if (text == "c_all38")
        {
            // Doubles c_all37's stats to a total of 40, at lv 38, with weight unchanged at 2.
            itemClass.name = "FanKing Hat";
            itemClass.price = -8000;
            itemClass.lv = 38;
            itemClass.att[mag] = 20;
            itemClass.att[tal] = 20;
            itemClass.weight = 2;
        }
        else if (text == "c_all39")
        {
            // lv is 1 although the key ends in 39, which shows lv is never derived from the key.
            // Five slots sum to 5+5+4+5+5 = 24.
            itemClass.name = "Artist Beret";
            itemClass.price = -2000;
            itemClass.lv = 1;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 5;
            itemClass.att[lck] = 5;
            itemClass.weight = 1;
        }
        else if (text == "c_all43")
        {
            // lv is negative (-53) and is stored unchanged. The method checks no range on lv,
            // price or weight, so whatever reads lv must handle the sign. Five slots at 6 sum to
            // 30.
            itemClass.name = "Marshal Helmet (B)";
            itemClass.price = 10000;
            itemClass.lv = -53;
            itemClass.att[atk] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 6;
            // special is set before weight here but after it in other branches; the order does not
            // matter because they are separate fields.
            itemClass.special = "+3% critical";
            itemClass.weight = 4;
        }
        else if (text == "c_all44")
        {
            // Identical to c_all43 in every value except the name's colour letter.
            itemClass.name = "Marshal Helmet (R)";
            itemClass.price = 10000;
            itemClass.lv = -53;
            itemClass.att[atk] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 6;
            itemClass.special = "+3% critical";
            itemClass.weight = 4;
        }
        else if (text == "c_all46")
        {
            // Every slot is 3, a total of 24, at lv 41. The special text ending in a digit is kept
            // whole as part of the string.
            itemClass.name = "Mummy Bandana";
            itemClass.price = 800;
            itemClass.lv = 41;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 3;
            itemClass.att[vit] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 3;
            itemClass.att[lck] = 3;
            itemClass.weight = 1;
            itemClass.special = "+8% plague1";
        }
        else if (text == "c_all55")
        {
            // Like c_all6, this branch assigns no lv, so the level stays at the constructor value.
            // Every slot is 5, a total of 40.
            itemClass.name = "Give me V Crown";
            itemClass.price = -3050;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[agi] = 5;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 5;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 5;
            // 10 is the largest weight assigned in the chain.
            itemClass.weight = 10;
        }
        else if (text == "c_all56")
        {
            // Same all-3 spread (total 24) and price 800 as c_all46, but lv 51, weight 3 and a
            // different special text.
            itemClass.name = "Frozen Crown";
            itemClass.price = 800;
            itemClass.lv = 51;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 3;
            itemClass.att[vit] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 3;
            itemClass.att[lck] = 3;
            itemClass.weight = 3;
            itemClass.special = "+8% mpDrain2";
        }
        else if (text == "c_all58")
        {
            // Like c_all43 with each of its five stats raised from 6 to 9, a total of 45. The
            // price of 36000 is the largest in the chain, and lv -63 is again negative.
            itemClass.name = "Champion Helmet";
            itemClass.price = 36000;
            itemClass.lv = -63;
            itemClass.att[atk] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 9;
            itemClass.att[cha] = 9;
            itemClass.att[tal] = 9;
            itemClass.special = "+5% critical";
            itemClass.weight = 5;
        }
        else if (text == "c_all66")
        {
            // Repeats c_all56's layout, every slot 3, with price 860, lv 61 and weight 1.
            itemClass.name = "Poseidon Helmet";
            itemClass.price = 860;
            itemClass.lv = 61;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 3;
            itemClass.att[vit] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 3;
            itemClass.att[lck] = 3;
            itemClass.weight = 1;
            itemClass.special = "+8% hpDrain2";
        }
        else if (text == "c_mal37")
        {
            // atk and vit at 4 with a sleep-resist text. c_fem37 below carries the same price, lv,
            // weight and special, with def in place of atk.
            itemClass.name = "Chinese Dragon Head";
            itemClass.price = -400;
            itemClass.lv = 37;
            itemClass.att[atk] = 4;
            itemClass.att[vit] = 4;
            itemClass.weight = 2;
            itemClass.special = "+12% resist sleep";
        }
        else if (text == "c_fem11")
        {
            // mag 2 and cha 6, a total of 8. lv is 10 although the key ends in 11.
            itemClass.name = "Flower Band";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[mag] = 2;
            itemClass.att[cha] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_fem37")
        {
            // Counterpart of c_mal37: def instead of atk, with everything else equal.
            itemClass.name = "Chinese Lion Head";
            itemClass.price = -400;
            itemClass.lv = 37;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 4;
            itemClass.weight = 2;
            itemClass.special = "+12% resist sleep";
        }
        else if (text == "c_wlf5")
        {
            // Every group's key ending in 5 sets only lck (index 7) to 6, at price -400, lv 5 and
            // weight 1. This one follows that shape.
            itemClass.name = "Fanclub Band";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_wlf10")
        {
            // c_wlf10, 11 and 12 share def 2, vit 3 and tal 3 (sum 8) and weight 1. Only price
            // (200, 250, 350) and lv (8, 10, 12) step upward across the three.
            itemClass.name = "Bandana";
            itemClass.price = 200;
            itemClass.lv = 8;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_wlf11")
        {
            // Middle step: price +50 and lv +2 over c_wlf10, with the stats unchanged.
            itemClass.name = "Bandana V";
            itemClass.price = 250;
            itemClass.lv = 10;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_wlf12")
        {
            // Top step of the three: price 350, lv 12, same three stats.
            itemClass.name = "Bandana R";
            itemClass.price = 350;
            itemClass.lv = 12;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_wlf15")
        {
            // atk 3, mag 3, cha 2, a total of 8, at price -900, lv 14 and weight 2. Every group's
            // 15 key repeats these numbers, and only the name differs.
            itemClass.name = "Wolf's Sun Glasses";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf19")
        {
            // Six slots at 1 (all but cha and lck), a total of 6, with a status-resist text. Every
            // group's 19 key uses these same values at price -1000, lv 19 and weight 1.
            itemClass.name = "Carron Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_wlf21")
        {
            // def, vit and mag at 4, a total of 12, at price 600 and lv 20. c_wlf23 repeats these
            // stats at price 700 and lv 22.
            itemClass.name = "Soldier Helmet";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf22")
        {
            // atk 4, def 2, agi 3 and tal 3 also total 12, spread over four slots. c_wlf24 is its
            // price-700, lv-22 copy.
            itemClass.name = "Vagabond Bandana";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf23")
        {
            // Same stats as c_wlf21; only name, price (+100) and lv (+2) change.
            itemClass.name = "Soldier Helmet V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf24")
        {
            // Same stat spread as c_wlf22, at the 700/22 step.
            itemClass.name = "Vagabond Bandana V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf25")
        {
            // cha and lck at 8, a total of 16, at price -600 and lv 25. Every group's 25 key uses
            // these numbers, though weight is 1, 2 or 3 depending on the group.
            itemClass.name = "Butler Cap";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 2;
        }
        else if (text == "c_wlf31")
        {
            // def 8, vit 6 and mag 6, a total of 20, at price 1400, lv 32 and weight 3. c_wlf33
            // keeps the stats and raises price to 1600 and lv to 34.
            itemClass.name = "Paladin Helmet";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 8;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_wlf32")
        {
            // atk 6, def 4, agi 5 and tal 5, also a total of 20. c_wlf34 is the 1600/34 copy.
            itemClass.name = "Blade Bandana";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 5;
            itemClass.weight = 3;
        }
        else if (text == "c_wlf33")
        {
            // Copy of c_wlf31's stats at the higher price and level.
            itemClass.name = "Paladin Helmet V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 8;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_wlf34")
        {
            // Copy of c_wlf32's stats at the higher price and level.
            itemClass.name = "Blade Bandana V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 5;
            itemClass.weight = 3;
        }
        else if (text == "c_wlf35")
        {
            // mag and cha at 13 (total 26), at price -700, lv 35 and weight 5. Every group's 35
            // key is built the same way.
            itemClass.name = "Jason Mask";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf36")
        {
            // lv 40 while the key ends in 36. atk, agi and tal are each 8, a total of 24, at price
            // 240. Every group's 36 key totals 24 at price 240, lv 40 and weight 3, with the 24
            // spread differently.
            itemClass.name = "Liger Mask";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 8;
            itemClass.att[agi] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_wlf40")
        {
            // def 6 and five other slots at 4, a total of 26, at price 3000, lv 44 and weight 4.
            // c_wlf41 and c_wlf42 keep every stat and step price to 3200 then 4000 and lv to 46
            // then 48.
            itemClass.name = "Hero Helmet";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_wlf41")
        {
            // Same six stats as c_wlf40, at +200 price and +2 lv.
            itemClass.name = "Hero Bandana V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_wlf42")
        {
            // Same six stats again, at +800 price and +2 lv over c_wlf41.
            itemClass.name = "Hero Bandana R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_wlf45")
        {
            // cha and lck at 16 (total 32), at price -900, lv 45 and weight 4, the numbers every
            // group's 45 key uses.
            itemClass.name = "Wolf's Band Hat";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_wlf47")
        {
            // atk 5, def 9, agi 3, vit 9 and cha 4, a total of 30, at price -3600 and lv 50. Every
            // group's 47 key totals 30 with a "+4% resist" text, though the spread varies.
            itemClass.name = "Scorpion Helmet V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 3;
            itemClass.att[vit] = 9;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_wlf48")
        {
            // Same stats and special as c_wlf47, at price -4400 and lv 52.
            itemClass.name = "Scorpion Helmet R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 3;
            itemClass.att[vit] = 9;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_wlf50")
        {
            // atk 7, def 8, agi 6, vit 6, mag 3 and tal 10, a total of 40, at weight 5. Keys 51
            // and 52 repeat the stats at price 5500/7000 and lv 58/60, against 4500 and 56 here.
            // Every group's 50 key sums to 40.
            itemClass.name = "Fenrir Helmet";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf51")
        {
            // Same 40-point spread as c_wlf50: price +1000, lv +2.
            itemClass.name = "Fenrir Helmet V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf52")
        {
            // Same spread again: price +1500 and lv +2 over the V step.
            itemClass.name = "Fenrir Helmet R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf65")
        {
            // cha and lck at 18 (total 36), at price -1200, lv 65 and weight 5. Every group's 65
            // key matches this.
            itemClass.name = "Thai Helmet";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf80")
        {
            // All eight slots are set: 8+12+6+8+6+6+8+6 = 60, at price 15000, lv 80 and weight 5.
            // Several groups' 80 keys reuse the same display name with different stats, so the
            // name alone does not identify a stat set; the key does.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 12;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn5")
        {
            // Follows the 5-key shape: lck 6 only.
            itemClass.name = "Skull Helmet";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_bsn15")
        {
            // The shared 15-key values: atk 3, mag 3, cha 2.
            itemClass.name = "Bison's Summer Hat";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bsn19")
        {
            // The shared 19-key values: six slots at 1 plus the status-resist text.
            itemClass.name = "Mupo Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_bsn21")
        {
            // atk 4, def 4 and agi 2, a total of 10, two fewer than c_bsn22 below. c_bsn23 repeats
            // it at the 700/22 step.
            itemClass.name = "Berserker Helmet";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bsn22")
        {
            // def 4, vit 4, mag 2 and tal 2, a total of 12. c_bsn24 is its copy.
            itemClass.name = "Defender Helmet";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bsn23")
        {
            // Copy of c_bsn21's three stats at price 700 and lv 22.
            itemClass.name = "Berserker Helmet V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bsn24")
        {
            // Copy of c_bsn22's four stats at price 700 and lv 22.
            itemClass.name = "Defender Helmet V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bsn25")
        {
            // The shared 25-key cha/lck 8 values; this group's copy has weight 1.
            itemClass.name = "Sportman Bandana";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 1;
        }
        else if (text == "c_bsn31")
        {
            // atk 6, def 6, agi 4 and cha 4, a total of 20. c_bsn33 repeats it at 1600/34.
            itemClass.name = "Gladiator Helmet";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bsn32")
        {
            // def 8, vit 6, mag 3 and tal 3, also a total of 20. c_bsn34 repeats it.
            itemClass.name = "Warlord Helmet";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 8;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 3;
        }
        else if (text == "c_bsn33")
        {
            // Copy of c_bsn31 at price 1600 and lv 34.
            itemClass.name = "Gladiator Helmet V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bsn34")
        {
            // Copy of c_bsn32 at price 1600 and lv 34.
            itemClass.name = "Warlord Helmet V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 8;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 3;
        }
        else if (text == "c_bsn35")
        {
            // The shared 35-key values: mag and cha 13.
            itemClass.name = "Dullahan Helmet";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn36")
        {
            // Same atk/agi/tal 8 spread, price and lv as c_wlf36, a total of 24.
            itemClass.name = "Straw Hat";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 8;
            itemClass.att[agi] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_bsn40")
        {
            // atk 4, def 6, agi 4, vit 6, mag 2, cha 2 and tal 2 sum to 26 over seven slots; only
            // lck stays unset.
            itemClass.name = "Harvoc Helmet";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 4;
        }
        else if (text == "c_bsn41")
        {
            // Same seven stats as c_bsn40, at price 3200 and lv 46.
            itemClass.name = "Harvoc Helmet V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 4;
        }
        else if (text == "c_bsn42")
        {
            // Same seven stats, at price 4000 and lv 48.
            itemClass.name = "Harvoc Helmet R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 4;
        }
        else if (text == "c_bsn45")
        {
            // The shared 45-key values: cha and lck 16.
            itemClass.name = "Bass Bandana";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_bsn47")
        {
            // atk 8, def 9, vit 9 and cha 4, a total of 30 on four slots, at price -3600 and lv
            // 50.
            itemClass.name = "Beetle Helmet V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_bsn48")
        {
            // Same stats and special as c_bsn47, with price -3600 and lv 52.
            itemClass.name = "Beetle Helmet R";
            itemClass.price = -3600;
            itemClass.lv = 52;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_bsn50")
        {
            // atk 10, def 8, agi 4, vit 6, mag 2 and tal 10, a total of 40. c_bsn51 and c_bsn52
            // copy it at 5500/58 and 7000/60.
            itemClass.name = "Minotaur Helmet";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn51")
        {
            // The 50-key stats at price 5500 and lv 58.
            itemClass.name = "Minotaur Helmet V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn52")
        {
            // The 50-key stats at price 7000 and lv 60.
            itemClass.name = "Minotaur Helmet R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn65")
        {
            // The shared 65-key values: cha and lck 18.
            itemClass.name = "American Headband";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_bsn80")
        {
            // Same display name as c_wlf80 but a different spread: 10+10+6+10+6+6+6+6 = 60, the
            // same total. The key, not the name, decides which stats come back.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 10;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 10;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 6;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd5")
        {
            // The 5-key shape again. This group has no 10, 11 or 12 keys, so c_pnd10 falls through
            // to the unmatched-key result.
            itemClass.name = "Wig";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_pnd15")
        {
            // The shared 15-key values.
            itemClass.name = "Swimming Goggle";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd19")
        {
            // The shared 19-key values.
            itemClass.name = "Funga Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_pnd21")
        {
            // atk 2, def 2, agi 4 and vit 4, a total of 12. c_pnd23 repeats it at 700/22.
            itemClass.name = "Brawler Collar";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 2;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd22")
        {
            // def 2, mag 3, tal 4 and lck 3, a total of 12. c_pnd24 repeats it.
            itemClass.name = "Wuxian Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd23")
        {
            // Copy of c_pnd21's four stats.
            itemClass.name = "Brawler Collar V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 2;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd24")
        {
            // Copy of c_pnd22's four stats.
            itemClass.name = "Wuxian Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd25")
        {
            // The shared 25-key values, at weight 2.
            itemClass.name = "Fighter Band";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 2;
        }
        else if (text == "c_pnd31")
        {
            // atk 4, def 4, agi 6 and vit 6, a total of 20. c_pnd33 repeats it at 1600/34.
            itemClass.name = "Striker Collar";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_pnd32")
        {
            // def 4, tal 6, mag 6 and lck 4, a total of 20. tal is written before mag; since the
            // slots differ, the order changes nothing.
            itemClass.name = "Sage Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 4;
            itemClass.att[tal] = 6;
            itemClass.att[mag] = 6;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_pnd33")
        {
            // Copy of c_pnd31 at the higher step.
            itemClass.name = "Striker Collar V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_pnd34")
        {
            // Copy of c_pnd32 at the higher step.
            itemClass.name = "Sage Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 4;
            itemClass.att[tal] = 6;
            itemClass.att[mag] = 6;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_pnd35")
        {
            // The shared 35-key values.
            itemClass.name = "Scarecrow Hat";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd36")
        {
            // Only two slots, atk 10 and cha 14, still totalling the 24 every 36 key reaches.
            itemClass.name = "Stein's mohawk";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 10;
            itemClass.att[cha] = 14;
            itemClass.weight = 3;
        }
        else if (text == "c_pnd40")
        {
            // Seven slots, atk/def/agi/vit/lck at 4, tal 6 and mag 2: 4*5 + 6 + 2 = 28, more than
            // the 26 most 40 keys use. cha stays unset.
            itemClass.name = "Shinjitsu Cap";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[tal] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_pnd41")
        {
            // Same 28-point spread as c_pnd40, at 3200/46.
            itemClass.name = "Shinjitsu Cap V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[tal] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_pnd42")
        {
            // Same 28-point spread, at 4000/48.
            itemClass.name = "Shinjitsu Cap R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[tal] = 6;
            itemClass.att[mag] = 2;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_pnd45")
        {
            // The shared 45-key values.
            itemClass.name = "DevilMetal Wig";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_pnd47")
        {
            // def 9, agi 5, vit 8, cha 4 and tal 4, a total of 30; atk and mag stay unset.
            itemClass.name = "Worm Cap V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 5;
            itemClass.att[vit] = 8;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_pnd48")
        {
            // Same stats and special as c_pnd47, at price -4400 and lv 52.
            itemClass.name = "Worm Cap R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 5;
            itemClass.att[vit] = 8;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_pnd50")
        {
            // atk 7, def 6, agi 6, vit 4, mag 2, tal 10 and lck 5, a total of 40, with cha left
            // unset.
            itemClass.name = "Xion Mao Cap";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd51")
        {
            // The 40-point spread of c_pnd50 at 5500/58.
            itemClass.name = "Xion Mao Cap V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd52")
        {
            // The 40-point spread of c_pnd50 at 7000/60.
            itemClass.name = "Xion Mao Cap R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 2;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd65")
        {
            // The shared 65-key values.
            itemClass.name = "German Cap";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_pnd80")
        {
            // All eight slots: 10+6+10+10+6+6+6+6 = 60, at price 15000 and lv 80.
            itemClass.name = "Panda's Champion Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 10;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 6;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_whl5")
        {
            // The 5-key shape. This group also has no 10 to 12 keys.
            itemClass.name = "Swim Goggle";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_whl15")
        {
            // The shared 15-key values.
            itemClass.name = "Watermelon Ivy";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_whl19")
        {
            // The shared 19-key values.
            itemClass.name = "Cocon Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_whl21")
        {
            // atk 2, def 4 and vit 6, a total of 12. c_whl23 repeats it.
            itemClass.name = "Lancer Helmet";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 2;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_whl22")
        {
            // def 2, cha 2, mag 4 and tal 4, a total of 12. c_whl24 repeats it.
            itemClass.name = "Partisan Hood";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_whl23")
        {
            // Copy of c_whl21 at 700/22.
            itemClass.name = "Lancer Helmet V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 2;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_whl24")
        {
            // Copy of c_whl22 at 700/22.
            itemClass.name = "Partisan Hood V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[cha] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_whl25")
        {
            // The shared 25-key values, at weight 2.
            itemClass.name = "Chef Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 2;
        }
        else if (text == "c_whl31")
        {
            // atk 6, def 6 and vit 8, a total of 20 on three slots.
            itemClass.name = "Aqua Helmet";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_whl32")
        {
            // def 4, mag 6, cha 4 and tal 6, a total of 20 on four slots.
            itemClass.name = "Templar Hood";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_whl33")
        {
            // Copy of c_whl31 at 1600/34.
            itemClass.name = "Aqua Helmet V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_whl34")
        {
            // Copy of c_whl32 at 1600/34.
            itemClass.name = "Templar Hood V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_whl35")
        {
            // The shared 35-key values.
            itemClass.name = "Zombie Anchor";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_whl36")
        {
            // atk 10 and def 14, a total of 24. c_cat36 uses the identical pair.
            itemClass.name = "Razan's Bandana";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 14;
            itemClass.weight = 3;
        }
        else if (text == "c_whl40")
        {
            // atk 4, def 6, vit 4, mag 6, cha 2 and tal 4, a total of 26.
            itemClass.name = "Justice Helmet";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_whl41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Justice Helmet V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_whl42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Justice Helmet R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_whl45")
        {
            // The shared 45-key values.
            itemClass.name = "Rapper Hat";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_whl47")
        {
            // atk 3, def 9, vit 9, mag 5 and cha 4, a total of 30.
            itemClass.name = "Ladybug Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_whl48")
        {
            // Same stats and special as c_whl47, at -4400 and lv 52.
            itemClass.name = "Ladybug Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_whl50")
        {
            // atk 4, def 9, mag 5, vit 7, cha 3 and tal 12, a total of 40. The V and R keys keep
            // these stats at 5500/58 and 7000/60.
            itemClass.name = "Leviathan Helmet";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.weight = 5;
        }
        else if (text == "c_whl51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Liviathan Helmet V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.weight = 5;
        }
        else if (text == "c_whl52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Liviathan Helmet R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.weight = 5;
        }
        else if (text == "c_whl65")
        {
            // The shared 65-key values.
            itemClass.name = "Korean Hat";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_whl80")
        {
            // 8+10+6+10+6+6+8+6 = 60 across all eight slots, under the same display name as
            // c_wlf80 and c_bsn80.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 10;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 10;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_cat5")
        {
            // The 5-key shape.
            itemClass.name = "Cat Head";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_cat10")
        {
            // agi 4 and lck 4, a total of 8. c_cat11 and c_cat12 keep the pair and step price
            // 200/250/350 and lv 10/12/14.
            itemClass.name = "Simple Hat";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[agi] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_cat11")
        {
            // Same pair as c_cat10, price +50 and lv +2.
            itemClass.name = "Simple Hat V";
            itemClass.price = 250;
            itemClass.lv = 12;
            itemClass.att[agi] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_cat12")
        {
            // Same pair, at price 350 and lv 14.
            itemClass.name = "Simple Hat R";
            itemClass.price = 350;
            itemClass.lv = 14;
            itemClass.att[agi] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_cat15")
        {
            // The shared 15-key values.
            itemClass.name = "Cat's Summer Wig";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_cat19")
        {
            // The shared 19-key values.
            itemClass.name = "Cactun Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_cat21")
        {
            // mag 4, cha 2 and lck 6, a total of 12.
            itemClass.name = "Adventurer Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[lck] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_cat22")
        {
            // atk, agi and tal at 4, a total of 12.
            itemClass.name = "Rogue Hood";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_cat23")
        {
            // Copy of c_cat21 at 700/22.
            itemClass.name = "Adventurer Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[lck] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_cat24")
        {
            // Copy of c_cat22 at 700/22.
            itemClass.name = "Rogue Hood V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_cat25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Chinese Hairstyle";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_cat31")
        {
            // mag 6, cha 4 and lck 10, a total of 20.
            itemClass.name = "Gambler Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[lck] = 10;
            itemClass.weight = 3;
        }
        else if (text == "c_cat32")
        {
            // atk 8, agi 6 and tal 6, a total of 20.
            itemClass.name = "Assassin Hood";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_cat33")
        {
            // Copy of c_cat31 at 1600/34.
            itemClass.name = "Gambler Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[lck] = 10;
            itemClass.weight = 3;
        }
        else if (text == "c_cat34")
        {
            // Copy of c_cat32 at 1600/34.
            itemClass.name = "Assassin Hood V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_cat35")
        {
            // The shared 35-key values.
            itemClass.name = "Freddie Hat";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_cat36")
        {
            // atk 10 and def 14 (total 24), the same pair as c_whl36.
            itemClass.name = "Abette's Bandana";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 14;
            itemClass.weight = 3;
        }
        else if (text == "c_cat40")
        {
            // atk 4, agi 6, mag 4, cha 2, tal 4 and lck 6, a total of 26; def and vit stay unset.
            itemClass.name = "Pirate Bandana";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 6;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_cat41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Pirate Bandana V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 6;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_cat42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Pirate Bandana R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 6;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_cat45")
        {
            // The shared 45-key values.
            itemClass.name = "Hip Hop Cap";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_cat47")
        {
            // atk 3, def 7, agi 8, vit 7 and cha 5, a total of 30.
            itemClass.name = "Dragonfly Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 7;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 5;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_cat48")
        {
            // Same stats and special as c_cat47, at -4400 and lv 52.
            itemClass.name = "Dragonfly Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[atk] = 3;
            itemClass.att[def] = 7;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 5;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_cat50")
        {
            // atk 6, def 5, mag 3, agi 8, tal 10 and lck 8, a total of 40.
            itemClass.name = "Muezza Cap";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 8;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 8;
            itemClass.weight = 5;
        }
        else if (text == "c_cat51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Muezza Cap V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 8;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 8;
            itemClass.weight = 5;
        }
        else if (text == "c_cat52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Muezza Cap R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 8;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 8;
            itemClass.weight = 5;
        }
        else if (text == "c_cat65")
        {
            // The shared 65-key values.
            itemClass.name = "Arab Bandana";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_cat80")
        {
            // 8+6+8+8+6+8+8+8 = 60, again under the shared display name.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 5;
        }
        else if (text == "c_chm5")
        {
            // The 5-key shape.
            itemClass.name = "Olive Crown";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_chm10")
        {
            // agi 4 and cha 4, a total of 8, with the 200/250/350 and lv 10/12/14 steps across
            // keys 10 to 12.
            itemClass.name = "Archer Goggle";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_chm11")
        {
            // Same pair, price +50 and lv +2.
            itemClass.name = "Archer Goggle V";
            itemClass.price = 250;
            itemClass.lv = 12;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_chm12")
        {
            // Same pair, at 350/14.
            itemClass.name = "Archer Goggle R";
            itemClass.price = 350;
            itemClass.lv = 14;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 1;
        }
        else if (text == "c_chm15")
        {
            // The shared 15-key values.
            itemClass.name = "Bandana Goggle";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_chm19")
        {
            // The shared 19-key values.
            itemClass.name = "Funkon Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_chm21")
        {
            // atk, agi and cha at 4, a total of 12.
            itemClass.name = "Tactician Goggle";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_chm22")
        {
            // mag, tal and lck at 4, a total of 12, on the three slots c_chm21 leaves out apart
            // from def and vit.
            itemClass.name = "Buster Goggle";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_chm23")
        {
            // Copy of c_chm21 at 700/22.
            itemClass.name = "Tactician Goggle V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 4;
            itemClass.att[cha] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_chm24")
        {
            // Copy of c_chm22 at 700/22.
            itemClass.name = "Buster Goggle V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_chm25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Snooker Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_chm31")
        {
            // atk 6, agi 8 and cha 6, a total of 20.
            itemClass.name = "Trickster Goggle";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 6;
            itemClass.att[agi] = 8;
            itemClass.att[cha] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_chm32")
        {
            // mag 6, tal 7 and lck 7, a total of 20.
            itemClass.name = "Slayer Goggle";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 7;
            itemClass.att[lck] = 7;
            itemClass.weight = 3;
        }
        else if (text == "c_chm33")
        {
            // Copy of c_chm31 at 1600/34.
            itemClass.name = "Trickster Goggle V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 6;
            itemClass.att[agi] = 8;
            itemClass.att[cha] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_chm34")
        {
            // Copy of c_chm32 at 1600/34.
            itemClass.name = "Slayer Goggle V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 7;
            itemClass.att[lck] = 7;
            itemClass.weight = 3;
        }
        else if (text == "c_chm35")
        {
            // The shared 35-key values.
            itemClass.name = "Skeleton Flame";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_chm36")
        {
            // atk 4 and def 20, a total of 24. The 20 is the largest single stat any 36 key sets.
            itemClass.name = "Panther's Helmet";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 20;
            itemClass.weight = 3;
        }
        else if (text == "c_chm40")
        {
            // atk 4, agi 5, mag 4, cha 4, tal 5 and lck 4, a total of 26.
            itemClass.name = "Commander Helmet";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_chm41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Commander Helmet V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_chm42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Commander Helmet R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[atk] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_chm45")
        {
            // The shared 45-key values.
            itemClass.name = "Guitarist Goggle";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_chm47")
        {
            // atk 4, def 7, agi 6, vit 7 and cha 6, a total of 30.
            itemClass.name = "Mantis Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 7;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_chm48")
        {
            // Same stats and special as c_chm47, at -4400 and lv 52.
            itemClass.name = "Mantis Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 7;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 7;
            itemClass.att[cha] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_chm50")
        {
            // atk 5, def 5, mag 3, agi 7, cha 3, tal 12 and lck 5, a total of 40; only vit stays
            // unset.
            itemClass.name = "Draken Helmet";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_chm51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Draken Helmet V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_chm52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Draken Helmet R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 3;
            itemClass.att[agi] = 7;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 12;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_chm65")
        {
            // The shared 65-key values.
            itemClass.name = "Chinese Helmet";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_chm80")
        {
            // 8+6+8+6+8+8+8+8 = 60 across all eight slots.
            itemClass.name = "Chameleon's Champion Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 5;
        }
        else if (text == "c_rab5")
        {
            // The 5-key shape.
            itemClass.name = "Frog Hat";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_rab10")
        {
            // def 1, vit 2, mag 3 and tal 2, a total of 8, at price 200 and lv 10.
            itemClass.name = "Shooter Hat";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[def] = 1;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_rab11")
        {
            // Same stats as c_rab10, with price 250 and lv 10, the same level as c_rab10.
            itemClass.name = "Shooter Hat V";
            itemClass.price = 250;
            itemClass.lv = 10;
            itemClass.att[def] = 1;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_rab12")
        {
            // Same stats, with price 300 and lv 12.
            itemClass.name = "Shooter Hat R";
            itemClass.price = 300;
            itemClass.lv = 12;
            itemClass.att[def] = 1;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 3;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_rab15")
        {
            // The shared 15-key values.
            itemClass.name = "Sailor Beret";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_rab19")
        {
            // The shared 19-key values.
            itemClass.name = "Fungo Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_rab21")
        {
            // vit 2, cha 5 and mag 5, a total of 12.
            itemClass.name = "Nurse Cap";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[vit] = 2;
            itemClass.att[cha] = 5;
            itemClass.att[mag] = 5;
            itemClass.weight = 2;
        }
        else if (text == "c_rab22")
        {
            // def 2, agi 4, tal 4 and lck 2, a total of 12.
            itemClass.name = "Trader Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_rab23")
        {
            // Copy of c_rab21 at 700/22.
            itemClass.name = "Nurse Cap V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[vit] = 2;
            itemClass.att[cha] = 5;
            itemClass.att[mag] = 5;
            itemClass.weight = 2;
        }
        else if (text == "c_rab24")
        {
            // Copy of c_rab22 at 700/22.
            itemClass.name = "Trader Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_rab25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Medic Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_rab31")
        {
            // vit 4, mag 8 and cha 8, a total of 20.
            itemClass.name = "Alchemist Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_rab32")
        {
            // def 2, agi 6, tal 8 and lck 4, a total of 20.
            itemClass.name = "Merchant Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_rab33")
        {
            // Copy of c_rab31 at 1600/34.
            itemClass.name = "Alchemist Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_rab34")
        {
            // Copy of c_rab32 at 1600/34.
            itemClass.name = "Merchant Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_rab35")
        {
            // The shared 35-key values.
            itemClass.name = "Witch Hat";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_rab36")
        {
            // def 8, agi 6 and atk 10, a total of 24, with atk written last.
            itemClass.name = "Italus Hat";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 6;
            itemClass.att[atk] = 10;
            itemClass.weight = 3;
        }
        else if (text == "c_rab40")
        {
            // def 4, agi 5, mag 6, cha 5 and tal 6, a total of 26.
            itemClass.name = "Magistrate Hat";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_rab41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Magistrate Hat V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_rab42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Magistrate Hat R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 4;
            itemClass.att[agi] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 6;
            itemClass.weight = 4;
        }
        else if (text == "c_rab45")
        {
            // The shared 45-key values.
            itemClass.name = "Keytarist Hat";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_rab47")
        {
            // def 8, agi 4, vit 8, mag 6 and cha 4, a total of 30.
            itemClass.name = "Ant Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_rab48")
        {
            // Same stats and special as c_rab47, at -4400 and lv 52.
            itemClass.name = "Ant Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_rab50")
        {
            // atk 5, def 5, mag 6, agi 6, cha 3, tal 10 and lck 5, a total of 40.
            itemClass.name = "Kalulu Hat";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_rab51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Kalulu Hat V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_rab52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Kalulu Hat R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 5;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[cha] = 3;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_rab65")
        {
            // The shared 65-key values.
            itemClass.name = "Spanish Hat";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_rab80")
        {
            // 8+6+8+8+8+8+8+6 = 60 across all eight slots.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_mol5")
        {
            // The 5-key shape.
            itemClass.name = "Barrel Helmet";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_mol10")
        {
            // atk 2, vit 3 and tal 3, a total of 8, at price 200 and lv 10.
            itemClass.name = "Engineer Goggle";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[atk] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_mol11")
        {
            // Same stats, with price 250 and lv 10.
            itemClass.name = "Engineer Goggle V";
            itemClass.price = 250;
            itemClass.lv = 10;
            itemClass.att[atk] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_mol12")
        {
            // Same stats, with price 350 and lv 12.
            itemClass.name = "Engineer Goggle R";
            itemClass.price = 350;
            itemClass.lv = 12;
            itemClass.att[atk] = 2;
            itemClass.att[vit] = 3;
            itemClass.att[tal] = 3;
            itemClass.weight = 1;
        }
        else if (text == "c_mol15")
        {
            // The shared 15-key values.
            itemClass.name = "Sailor Hat";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_mol19")
        {
            // The shared 19-key values.
            itemClass.name = "Mellon Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_mol21")
        {
            // atk 3, agi 3 and tal 6, a total of 12.
            itemClass.name = "Infantry Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[atk] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_mol22")
        {
            // tal 2, vit 5 and mag 5, a total of 12.
            itemClass.name = "Steam Helmet";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[tal] = 2;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 5;
            itemClass.weight = 2;
        }
        else if (text == "c_mol23")
        {
            // Copy of c_mol21 at 700/22.
            itemClass.name = "Infantry Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[atk] = 3;
            itemClass.att[agi] = 3;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_mol24")
        {
            // Copy of c_mol22 at 700/22.
            itemClass.name = "Steam Helmet V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[tal] = 2;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 5;
            itemClass.weight = 2;
        }
        else if (text == "c_mol25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Trumpeter Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_mol31")
        {
            // atk 5, agi 5, tal 8 and lck 2, a total of 20.
            itemClass.name = "Bomber Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[atk] = 5;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 2;
            itemClass.weight = 3;
        }
        else if (text == "c_mol32")
        {
            // def 2, vit 6, mag 8 and tal 4, a total of 20.
            itemClass.name = "Machinist Helmet";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mol33")
        {
            // Copy of c_mol31 at 1600/34.
            itemClass.name = "Bomber Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[atk] = 5;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 2;
            itemClass.weight = 3;
        }
        else if (text == "c_mol34")
        {
            // Copy of c_mol32 at 1600/34.
            itemClass.name = "Machinist Helmet V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mol35")
        {
            // The shared 35-key values.
            itemClass.name = "Franken Wig";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_mol36")
        {
            // atk 4, def 10 and tal 10, a total of 24.
            itemClass.name = "Zappa Helmet";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 4;
            itemClass.att[def] = 10;
            itemClass.att[tal] = 10;
            itemClass.weight = 3;
        }
        else if (text == "c_mol40")
        {
            // Only three slots, def 12, vit 12 and cha 4, for a total of 28.
            itemClass.name = "Capital Hat";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 12;
            itemClass.att[cha] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_mol41")
        {
            // The same three stats at 3200/46.
            itemClass.name = "Capital Hat V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 12;
            itemClass.att[cha] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_mol42")
        {
            // The same three stats at 4000/48.
            itemClass.name = "Capital Hat R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 12;
            itemClass.att[cha] = 4;
            itemClass.weight = 4;
        }
        else if (text == "c_mol45")
        {
            // The shared 45-key values.
            itemClass.name = "Drummer Wig";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_mol47")
        {
            // def 8, agi 4, vit 8, cha 4 and tal 6, a total of 30, at price -4400.
            itemClass.name = "Bee Hat V";
            itemClass.price = -4400;
            itemClass.lv = 50;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 8;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_mol48")
        {
            // Same stats and special as c_mol47, also at -4400, with lv 52.
            itemClass.name = "Bee Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 4;
            itemClass.att[vit] = 8;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_mol50")
        {
            // atk 5, def 7, mag 6, agi 5, tal 12 and vit 5, a total of 40.
            itemClass.name = "Moltalic Helmet";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 12;
            itemClass.att[vit] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_mol51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Moltalic Helmet V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 12;
            itemClass.att[vit] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_mol52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Moltalic Helmet R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 6;
            itemClass.att[agi] = 5;
            itemClass.att[tal] = 12;
            itemClass.att[vit] = 5;
            itemClass.weight = 5;
        }
        else if (text == "c_mol65")
        {
            // The shared 65-key values.
            itemClass.name = "African Headband";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_mol80")
        {
            // 8+8+8+8+8+6+8+6 = 60 across all eight slots.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 8;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk5")
        {
            // The 5-key shape.
            itemClass.name = "Pajama Hat";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_mnk10")
        {
            // vit 2, mag 4 and tal 2, a total of 8, with the 200/250/350 and lv 10/12/14 steps.
            itemClass.name = "Summoner Bandana";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_mnk11")
        {
            // Same stats, price +50 and lv +2.
            itemClass.name = "Summoner Bandana V";
            itemClass.price = 250;
            itemClass.lv = 12;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_mnk12")
        {
            // Same stats, at 350/14.
            itemClass.name = "Summoner Bandana R";
            itemClass.price = 350;
            itemClass.lv = 14;
            itemClass.att[vit] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 2;
            itemClass.weight = 1;
        }
        else if (text == "c_mnk15")
        {
            // The shared 15-key values.
            itemClass.name = "Monkey's Summer Cap";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk19")
        {
            // The shared 19-key values.
            itemClass.name = "Cacton Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_mnk21")
        {
            // mag 6 and tal 6, a total of 12 on two slots.
            itemClass.name = "Fire Bandana";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk22")
        {
            // vit 4, mag 6 and tal 2, a total of 12.
            itemClass.name = "Earth Bandana";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk23")
        {
            // Copy of c_mnk21 at 700/22.
            itemClass.name = "Fire Bandana V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk24")
        {
            // Copy of c_mnk22 at 700/22.
            itemClass.name = "Earth Bandana V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk25")
        {
            // The shared 25-key values, at weight 2.
            itemClass.name = "Magician Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 2;
        }
        else if (text == "c_mnk31")
        {
            // def 2, mag 6, tal 8 and lck 4, a total of 20.
            itemClass.name = "Pyro Hood";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mnk32")
        {
            // def 6, vit 4, mag 6 and tal 4, a total of 20.
            itemClass.name = "Geo Bandana";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mnk33")
        {
            // Copy of c_mnk31 at 1600/34.
            itemClass.name = "Pyro Hood V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mnk34")
        {
            // Copy of c_mnk32 at 1600/34.
            itemClass.name = "Geo Bandana V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_mnk35")
        {
            // The shared 35-key values.
            itemClass.name = "Hollow Jack-o-Lantern";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk36")
        {
            // mag 10, cha 4 and tal 10, a total of 24.
            itemClass.name = "Mosoly Wig";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[mag] = 10;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 10;
            itemClass.weight = 3;
        }
        else if (text == "c_mnk40")
        {
            // def 4, vit 3, mag 8, tal 8 and lck 3, a total of 26.
            itemClass.name = "Theurgist Hat";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 3;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 3;
            itemClass.weight = 4;
        }
        else if (text == "c_mnk41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Theurgist Hat V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 3;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 3;
            itemClass.weight = 4;
        }
        else if (text == "c_mnk42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Theurgist Hat R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 4;
            itemClass.att[vit] = 3;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 3;
            itemClass.weight = 4;
        }
        else if (text == "c_mnk45")
        {
            // The shared 45-key values.
            itemClass.name = "Country Bandana";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_mnk47")
        {
            // def 6, vit 9, mag 6, cha 4 and tal 5, a total of 30.
            itemClass.name = "Spider Bandana V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 5;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_mnk48")
        {
            // Same stats and special as c_mnk47, at -4400 and lv 52.
            itemClass.name = "Spider Bandana R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 6;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 5;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_mnk50")
        {
            // vit 5, agi 3, def 4, mag 10, tal 14 and lck 4, a total of 40, written in an order
            // unlike the other 50 keys, which has no effect on the result.
            itemClass.name = "Goku Hat";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[vit] = 5;
            itemClass.att[agi] = 3;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 10;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 4;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Goku Hat V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[vit] = 5;
            itemClass.att[agi] = 3;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 10;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 4;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Goku Hat R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[vit] = 5;
            itemClass.att[agi] = 3;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 10;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 4;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk65")
        {
            // The shared 65-key values.
            itemClass.name = "English Cap";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_mnk80")
        {
            // 6+6+6+8+12+4+12+6 = 60, with mag and tal the largest at 12.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 12;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_shp5")
        {
            // The 5-key shape. This group also has no 10 to 12 keys.
            itemClass.name = "Sheep Hat";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_shp15")
        {
            // The shared 15-key values.
            itemClass.name = "Sheep's Summer Cap";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_shp19")
        {
            // The shared 19-key values.
            itemClass.name = "Peppon Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_shp21")
        {
            // def 2, mag 4, vit 4 and tal 2, a total of 12.
            itemClass.name = "Cleric Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_shp22")
        {
            // def 1, mag 4, tal 4 and lck 3, a total of 12.
            itemClass.name = "Light Band";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 1;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_shp23")
        {
            // Copy of c_shp21 at 700/22.
            itemClass.name = "Cleric Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[vit] = 4;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_shp24")
        {
            // Copy of c_shp22 at 700/22.
            itemClass.name = "Light Band V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 1;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 4;
            itemClass.att[lck] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_shp25")
        {
            // The shared 25-key values, at weight 2.
            itemClass.name = "Waitress Band";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 2;
        }
        else if (text == "c_shp31")
        {
            // def 2, vit 4, mag 8 and tal 6, a total of 20.
            itemClass.name = "Hierophant Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_shp32")
        {
            // def 2, mag 8, cha 6 and tal 4, a total of 20.
            itemClass.name = "Enchanter Band";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_shp33")
        {
            // Copy of c_shp31 at 1600/34.
            itemClass.name = "Hierophant Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_shp34")
        {
            // Copy of c_shp32 at 1600/34.
            itemClass.name = "Enchanter Band V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_shp35")
        {
            // The shared 35-key values.
            itemClass.name = "MaeNak Flower Pin";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_shp36")
        {
            // mag, cha and tal at 8, a total of 24.
            itemClass.name = "Kuru's Hat";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_shp40")
        {
            // def 2 with mag, cha and tal at 8, a total of 26. c_bat40 uses the same four values.
            itemClass.name = "Holy Hat";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_shp41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Holy Hat V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_shp42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Holy Hat R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_shp45")
        {
            // The shared 45-key values.
            itemClass.name = "Singer's Hat";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_shp47")
        {
            // def 7, vit 8, mag 6, cha 5 and tal 4, a total of 30.
            itemClass.name = "Moth Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 7;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_shp48")
        {
            // Same stats and special as c_shp47, at -4400 and lv 52.
            itemClass.name = "Moth Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 7;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 5;
            itemClass.att[tal] = 4;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_shp50")
        {
            // def 3, mag 12, cha 8, tal 14 and lck 3, a total of 40 on five slots.
            itemClass.name = "Oveja Hat";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_shp51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Oveja Hat V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_shp52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Oveja Hat R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_shp65")
        {
            // The shared 65-key values.
            itemClass.name = "Russian Hat";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_shp80")
        {
            // 6+6+6+6+10+10+10+6 = 60. Its weight of 3 is lower than the 5 the other groups' 80
            // keys set.
            itemClass.name = "God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 10;
            itemClass.att[cha] = 10;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn5")
        {
            // The 5-key shape.
            itemClass.name = "Beggar Hat";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_pgn10")
        {
            // mag 3, cha 2 and tal 3, a total of 8. Its weight of 2 is higher than the 1 other 10
            // keys use.
            itemClass.name = "Wizard Hat";
            itemClass.price = 200;
            itemClass.lv = 10;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn11")
        {
            // Same stats, at price 300 and lv 12.
            itemClass.name = "Wizard Hat V";
            itemClass.price = 300;
            itemClass.lv = 12;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn12")
        {
            // Same stats, at price 400 and lv 14.
            itemClass.name = "Wizard Hat R";
            itemClass.price = 400;
            itemClass.lv = 14;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 3;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn15")
        {
            // The shared 15-key values.
            itemClass.name = "Flower Headband";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn19")
        {
            // The shared 19-key values.
            itemClass.name = "Snow Mupo Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_pgn21")
        {
            // def 2, cha 4 and tal 6, a total of 12.
            itemClass.name = "StarSage Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn22")
        {
            // def 2, mag 6 and cha 4, a total of 12.
            itemClass.name = "IceMage Hat";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn23")
        {
            // Copy of c_pgn21 at 700/22.
            itemClass.name = "StarSage Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn24")
        {
            // Copy of c_pgn22 at 700/22.
            itemClass.name = "IceMage Hat V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 4;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Fire Fighter Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn31")
        {
            // def 4, mag 8 and tal 8, a total of 20.
            itemClass.name = "AstralSage Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn32")
        {
            // def 2, mag 12 and cha 6, a total of 20, at weight 2.
            itemClass.name = "FrostMage Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_pgn33")
        {
            // Copy of c_pgn31 at 1600/34.
            itemClass.name = "AstralSage Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn34")
        {
            // Same stats as c_pgn32, at 1600/34 and weight 3.
            itemClass.name = "FrostMage Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 6;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn35")
        {
            // The shared 35-key values.
            itemClass.name = "Yurei Headband";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_pgn36")
        {
            // atk, mag and tal at 8, a total of 24.
            itemClass.name = "Reggu's Hat";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[atk] = 8;
            itemClass.att[mag] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_pgn40")
        {
            // def 4, mag 8, cha 6 and tal 8, a total of 26.
            itemClass.name = "Archmage Hat";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_pgn41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Archmage Hat V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_pgn42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Archmage Hat R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 4;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_pgn45")
        {
            // The shared 45-key values.
            itemClass.name = "Super Star Wig";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_pgn47")
        {
            // def 5, agi 3, vit 7, mag 5, cha 4 and tal 6, a total of 30 on six slots.
            itemClass.name = "Mosquito Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 5;
            itemClass.att[agi] = 3;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 5;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_pgn48")
        {
            // Same stats and special as c_pgn47, at -4400 and lv 52.
            itemClass.name = "Mosquito Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 5;
            itemClass.att[agi] = 3;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 5;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 6;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_pgn50")
        {
            // def 2, agi 2, mag 13, cha 4, tal 16 and lck 3, a total of 40.
            itemClass.name = "Skadi Hat";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 2;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 16;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_pgn51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Skadi Hat V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 2;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 16;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_pgn52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Skadi Hat R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[def] = 2;
            itemClass.att[agi] = 2;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 4;
            itemClass.att[tal] = 16;
            itemClass.att[lck] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_pgn65")
        {
            // The shared 65-key values.
            itemClass.name = "French Corsair Hat";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_pgn80")
        {
            // 6+6+6+6+12+8+12+6 = 62 across all eight slots.
            itemClass.name = "Penguin's God Helmet";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 6;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 6;
            itemClass.att[mag] = 12;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 12;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_bat5")
        {
            // The 5-key shape. This group also has no 10 to 12 keys.
            itemClass.name = "Shower Cap";
            itemClass.price = -400;
            itemClass.lv = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 1;
        }
        else if (text == "c_bat15")
        {
            // The shared 15-key values.
            itemClass.name = "Pink Sunday Hat";
            itemClass.price = -900;
            itemClass.lv = 14;
            itemClass.att[atk] = 3;
            itemClass.att[mag] = 3;
            itemClass.att[cha] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bat19")
        {
            // The shared 19-key values.
            itemClass.name = "Pumpkon Hat";
            itemClass.price = -1000;
            itemClass.lv = 19;
            itemClass.att[atk] = 1;
            itemClass.att[def] = 1;
            itemClass.att[agi] = 1;
            itemClass.att[vit] = 1;
            itemClass.att[mag] = 1;
            itemClass.att[tal] = 1;
            itemClass.weight = 1;
            itemClass.special = "+3% status resist";
        }
        else if (text == "c_bat21")
        {
            // def 2, mag 4, cha 2 and tal 2, a total of 10.
            itemClass.name = "Warlock Hood";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bat22")
        {
            // def 2, vit 4, mag 4 and cha 6, a total of 16.
            itemClass.name = "Illusion Mask";
            itemClass.price = 600;
            itemClass.lv = 20;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_bat23")
        {
            // Copy of c_bat21 at 700/22.
            itemClass.name = "Warlock Hood V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 2;
            itemClass.att[tal] = 2;
            itemClass.weight = 2;
        }
        else if (text == "c_bat24")
        {
            // Copy of c_bat22 at 700/22.
            itemClass.name = "Illusion Mask V";
            itemClass.price = 700;
            itemClass.lv = 22;
            itemClass.att[def] = 2;
            itemClass.att[vit] = 4;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 6;
            itemClass.weight = 2;
        }
        else if (text == "c_bat25")
        {
            // The shared 25-key values, at weight 3.
            itemClass.name = "Teacher Hat";
            itemClass.price = -600;
            itemClass.lv = 25;
            itemClass.att[cha] = 8;
            itemClass.att[lck] = 8;
            itemClass.weight = 3;
        }
        else if (text == "c_bat31")
        {
            // def 2, mag 8, cha 6 and tal 4, a total of 20.
            itemClass.name = "ShadowCaller Hat";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bat32")
        {
            // def 2, mag 6, cha 8 and vit 4, a total of 20.
            itemClass.name = "DreamCaster Band";
            itemClass.price = 1400;
            itemClass.lv = 32;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 8;
            itemClass.att[vit] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bat33")
        {
            // Copy of c_bat31 at 1600/34.
            itemClass.name = "ShadowCaller Hat V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bat34")
        {
            // Copy of c_bat32 at 1600/34.
            itemClass.name = "DreamCaster Band V";
            itemClass.price = 1600;
            itemClass.lv = 34;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 8;
            itemClass.att[vit] = 4;
            itemClass.weight = 3;
        }
        else if (text == "c_bat35")
        {
            // The shared 35-key values.
            itemClass.name = "Vampire Crown";
            itemClass.price = -700;
            itemClass.lv = 35;
            itemClass.att[mag] = 13;
            itemClass.att[cha] = 13;
            itemClass.weight = 5;
        }
        else if (text == "c_bat36")
        {
            // def 10 and cha 14, a total of 24.
            itemClass.name = "Liza Hood";
            itemClass.price = 240;
            itemClass.lv = 40;
            itemClass.att[def] = 10;
            itemClass.att[cha] = 14;
            itemClass.weight = 3;
        }
        else if (text == "c_bat40")
        {
            // Same four values as c_shp40 (def 2, mag/cha/tal 8), a total of 26.
            itemClass.name = "Queen Crown";
            itemClass.price = 3000;
            itemClass.lv = 44;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_bat41")
        {
            // The 26-point spread at 3200/46.
            itemClass.name = "Queen Crown V";
            itemClass.price = 3200;
            itemClass.lv = 46;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_bat42")
        {
            // The 26-point spread at 4000/48.
            itemClass.name = "Queen Crown R";
            itemClass.price = 4000;
            itemClass.lv = 48;
            itemClass.att[def] = 2;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 8;
            itemClass.weight = 4;
        }
        else if (text == "c_bat45")
        {
            // The shared 45-key values.
            itemClass.name = "Rock Diva Glasses";
            itemClass.price = -900;
            itemClass.lv = 45;
            itemClass.att[cha] = 16;
            itemClass.att[lck] = 16;
            itemClass.weight = 4;
        }
        else if (text == "c_bat47")
        {
            // def 5, agi 5, vit 7, mag 6 and cha 7, a total of 30.
            itemClass.name = "Butterfly Hat V";
            itemClass.price = -3600;
            itemClass.lv = 50;
            itemClass.att[def] = 5;
            itemClass.att[agi] = 5;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 7;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_bat48")
        {
            // Same stats and special as c_bat47, at -4400 and lv 52.
            itemClass.name = "Butterfly Hat R";
            itemClass.price = -4400;
            itemClass.lv = 52;
            itemClass.att[def] = 5;
            itemClass.att[agi] = 5;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 6;
            itemClass.att[cha] = 7;
            itemClass.special = "+4% resist";
            itemClass.weight = 4;
        }
        else if (text == "c_bat50")
        {
            // def 3, mag 9, cha 11, tal 14 and agi 3, a total of 40.
            itemClass.name = "Succubus Hat";
            itemClass.price = 4500;
            itemClass.lv = 56;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 9;
            itemClass.att[cha] = 11;
            itemClass.att[tal] = 14;
            itemClass.att[agi] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_bat51")
        {
            // The 40-point spread at 5500/58.
            itemClass.name = "Succubus Hat V";
            itemClass.price = 5500;
            itemClass.lv = 58;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 9;
            itemClass.att[cha] = 11;
            itemClass.att[tal] = 14;
            itemClass.att[agi] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_bat52")
        {
            // The 40-point spread at 7000/60.
            itemClass.name = "Succubus Hat R";
            itemClass.price = 7000;
            itemClass.lv = 60;
            itemClass.att[def] = 3;
            itemClass.att[mag] = 9;
            itemClass.att[cha] = 11;
            itemClass.att[tal] = 14;
            itemClass.att[agi] = 3;
            itemClass.weight = 5;
        }
        else if (text == "c_bat65")
        {
            // The shared 65-key values.
            itemClass.name = "Japanese Hairpin";
            itemClass.price = -1200;
            itemClass.lv = 65;
            itemClass.att[cha] = 18;
            itemClass.att[lck] = 18;
            itemClass.weight = 5;
        }
        else if (text == "c_bat80")
        {
            // 8+6+6+8+8+10+8+6 = 60 across all eight slots.
            itemClass.name = "Bat's God Hat";
            itemClass.price = 15000;
            itemClass.lv = 80;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 6;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 8;
            itemClass.att[cha] = 10;
            itemClass.att[tal] = 8;
            itemClass.att[lck] = 6;
            itemClass.weight = 5;
        }
        else if (text == "c_wlf60")
        {
            // The 60 to 62 keys sit after every group's other keys. Because each literal is
            // distinct, their position affects only how many comparisons run, not the result. Here
            // atk 11, def 13, agi 9, vit 9, mag 5 and tal 8 total 55, the sum every 60-tier key
            // reaches.
            itemClass.name = "Pegasus Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 11;
            itemClass.att[def] = 13;
            itemClass.att[agi] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_wlf61")
        {
            // Same stats and price 12000 as c_wlf60. In this tier only lv changes between steps,
            // from 68 to 70.
            itemClass.name = "Pegasus Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 11;
            itemClass.att[def] = 13;
            itemClass.att[agi] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_wlf62")
        {
            // Same stats and price again, at lv 72.
            itemClass.name = "Pegasus Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 11;
            itemClass.att[def] = 13;
            itemClass.att[agi] = 9;
            itemClass.att[vit] = 9;
            itemClass.att[mag] = 5;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_bsn60")
        {
            // atk 17, def 16, agi 6, vit 11 and tal 5, a total of 55.
            itemClass.name = "Titan Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 17;
            itemClass.att[def] = 16;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 11;
            itemClass.att[tal] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_bsn61")
        {
            // Same 55-point spread, at lv 70 and unchanged price.
            itemClass.name = "Titan Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 17;
            itemClass.att[def] = 16;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 11;
            itemClass.att[tal] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_bsn62")
        {
            // Same 55-point spread, at lv 72.
            itemClass.name = "Titan Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 17;
            itemClass.att[def] = 16;
            itemClass.att[agi] = 6;
            itemClass.att[vit] = 11;
            itemClass.att[tal] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_pnd60")
        {
            // atk 12, def 11, agi 10, vit 7, mag 4, tal 5 and lck 6, a total of 55.
            itemClass.name = "Ogre Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 12;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 6;
        }
        else if (text == "c_pnd61")
        {
            // Same spread at lv 70.
            itemClass.name = "Ogre Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 12;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 6;
        }
        else if (text == "c_pnd62")
        {
            // Same spread at lv 72.
            itemClass.name = "Ogre Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 12;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 4;
            itemClass.att[tal] = 5;
            itemClass.att[lck] = 6;
            itemClass.weight = 6;
        }
        else if (text == "c_whl60")
        {
            // atk 8, def 18, vit 13, mag 7 and tal 9, a total of 55.
            itemClass.name = "Dragon Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 18;
            itemClass.att[vit] = 13;
            itemClass.att[mag] = 7;
            itemClass.att[tal] = 9;
            itemClass.weight = 6;
        }
        else if (text == "c_whl61")
        {
            // Same spread at lv 70.
            itemClass.name = "Dragon Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 18;
            itemClass.att[vit] = 13;
            itemClass.att[mag] = 7;
            itemClass.att[tal] = 9;
            itemClass.weight = 6;
        }
        else if (text == "c_whl62")
        {
            // Same spread at lv 72.
            itemClass.name = "Dragon Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 8;
            itemClass.att[def] = 18;
            itemClass.att[vit] = 13;
            itemClass.att[mag] = 7;
            itemClass.att[tal] = 9;
            itemClass.weight = 6;
        }
        else if (text == "c_cat60")
        {
            // atk 9, def 11, agi 13, tal 9 and lck 13, a total of 55.
            itemClass.name = "Sekhmet Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 13;
            itemClass.att[tal] = 9;
            itemClass.att[lck] = 13;
            itemClass.weight = 6;
        }
        else if (text == "c_cat61")
        {
            // Same spread at lv 70.
            itemClass.name = "Sekhmet Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 13;
            itemClass.att[tal] = 9;
            itemClass.att[lck] = 13;
            itemClass.weight = 6;
        }
        else if (text == "c_cat62")
        {
            // Same spread at lv 72.
            itemClass.name = "Sekhmet Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 11;
            itemClass.att[agi] = 13;
            itemClass.att[tal] = 9;
            itemClass.att[lck] = 13;
            itemClass.weight = 6;
        }
        else if (text == "c_chm60")
        {
            // atk 9, def 10, agi 11, mag 4, cha 6, tal 10 and lck 5, a total of 55.
            itemClass.name = "Hydra Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 10;
            itemClass.att[agi] = 11;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_chm61")
        {
            // Same spread at lv 70.
            itemClass.name = "Hydra Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 10;
            itemClass.att[agi] = 11;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_chm62")
        {
            // Same spread at lv 72.
            itemClass.name = "Hydra Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 9;
            itemClass.att[def] = 10;
            itemClass.att[agi] = 11;
            itemClass.att[mag] = 4;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 10;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_rab60")
        {
            // atk 10, def 9, agi 10, vit 5, mag 7, cha 6 and tal 8, a total of 55.
            itemClass.name = "Mermaid Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 7;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_rab61")
        {
            // Same spread at lv 70.
            itemClass.name = "Mermaid Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 7;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_rab62")
        {
            // Same spread at lv 72.
            itemClass.name = "Mermaid Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 10;
            itemClass.att[def] = 9;
            itemClass.att[agi] = 10;
            itemClass.att[vit] = 5;
            itemClass.att[mag] = 7;
            itemClass.att[cha] = 6;
            itemClass.att[tal] = 8;
            itemClass.weight = 6;
        }
        else if (text == "c_mol60")
        {
            // atk 7, def 12, agi 8, vit 7, mag 9 and tal 12, a total of 55.
            itemClass.name = "KingMaidas Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 12;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 9;
            itemClass.att[tal] = 12;
            itemClass.weight = 6;
        }
        else if (text == "c_mol61")
        {
            // Same spread at lv 70.
            itemClass.name = "KingMaidas Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 12;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 9;
            itemClass.att[tal] = 12;
            itemClass.weight = 6;
        }
        else if (text == "c_mol62")
        {
            // Same spread at lv 72.
            itemClass.name = "KingMaidas Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 7;
            itemClass.att[def] = 12;
            itemClass.att[agi] = 8;
            itemClass.att[vit] = 7;
            itemClass.att[mag] = 9;
            itemClass.att[tal] = 12;
            itemClass.weight = 6;
        }
        else if (text == "c_mnk60")
        {
            // atk 5, def 12, vit 8, mag 14 and tal 16, a total of 55.
            itemClass.name = "Mephisto Helmet ";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[tal] = 16;
            itemClass.weight = 6;
        }
        else if (text == "c_mnk61")
        {
            // Same spread at lv 70.
            itemClass.name = "Mephisto Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[tal] = 16;
            itemClass.weight = 6;
        }
        else if (text == "c_mnk62")
        {
            // Same spread at lv 72.
            itemClass.name = "Mephisto Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 12;
            itemClass.att[vit] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[tal] = 16;
            itemClass.weight = 6;
        }
        else if (text == "c_shp60")
        {
            // def 8, mag 14, cha 14, tal 14 and lck 5, a total of 55.
            itemClass.name = "Seraphim Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[def] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 14;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_shp61")
        {
            // Same spread at lv 70.
            itemClass.name = "Seraphim Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[def] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 14;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_shp62")
        {
            // Same spread at lv 72.
            itemClass.name = "Seraphim Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[def] = 8;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 14;
            itemClass.att[tal] = 14;
            itemClass.att[lck] = 5;
            itemClass.weight = 6;
        }
        else if (text == "c_pgn60")
        {
            // def 7, mag 17, cha 8, tal 19 and lck 4, a total of 55.
            itemClass.name = "BluePhoenix Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 17;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 19;
            itemClass.att[lck] = 4;
            itemClass.weight = 6;
        }
        else if (text == "c_pgn61")
        {
            // Same spread at lv 70.
            itemClass.name = "BluePhoenix Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 17;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 19;
            itemClass.att[lck] = 4;
            itemClass.weight = 6;
        }
        else if (text == "c_pgn62")
        {
            // Same spread at lv 72.
            itemClass.name = "BluePhoenix Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[def] = 7;
            itemClass.att[mag] = 17;
            itemClass.att[cha] = 8;
            itemClass.att[tal] = 19;
            itemClass.att[lck] = 4;
            itemClass.weight = 6;
        }
        else if (text == "c_bat60")
        {
            // atk 5, def 9, mag 14, cha 17 and tal 10, a total of 55.
            itemClass.name = "Lilith Helmet";
            itemClass.price = 12000;
            itemClass.lv = 68;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 17;
            itemClass.att[tal] = 10;
            itemClass.weight = 6;
        }
        else if (text == "c_bat61")
        {
            // Same spread at lv 70.
            itemClass.name = "Lilith Helmet V";
            itemClass.price = 12000;
            itemClass.lv = 70;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 17;
            itemClass.att[tal] = 10;
            itemClass.weight = 6;
        }
        else if (text == "c_bat62")
        {
            // The last literal in the chain: same spread at lv 72. A key that fails here falls
            // through with no stats set.
            itemClass.name = "Lilith Helmet R";
            itemClass.price = 12000;
            itemClass.lv = 72;
            itemClass.att[atk] = 5;
            itemClass.att[def] = 9;
            itemClass.att[mag] = 14;
            itemClass.att[cha] = 17;
            itemClass.att[tal] = 10;
            itemClass.weight = 6;
        }

        // Reads the stored language number. The second argument means GetInt returns 0 when no
        // "language" entry exists, so a device with nothing saved takes the first branch.
        var num = PlayerPrefs.GetInt("language", 0);
        // 0 selects AccessoryData_th and 1 selects AccessoryData_eng. Any other stored value
        // matches neither branch, leaving des at its constructor value.
        if (num == 0)
        {
            // Passes the original key rather than anything from the matched branch, so an
            // unmatched key is still handed to the description helper.
            itemClass.des = itemClass.des = AccessoryData_th.getDes(nCommand);
        }
        else if (num == 1)
        {
            // Adding a key to the chain above does not supply its description; the helper chosen
            // here is the only source of des.
            itemClass.des = itemClass.des = AccessoryData_eng.getDes(nCommand);
        }

        // Set after every branch and the language step, so even an unmatched key comes back tagged
        // as an accessory. Callers cannot use cType to tell a failed lookup from a real item.
        itemClass.cType = "equipAccessory";
        // Hands back the object built in this call; the method keeps no reference to it.
        return itemClass;
    }
}
