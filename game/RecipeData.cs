/*
 * Maps string recipe keys, such as "r_wlf3" or "r_atk2", to catalogue entries, and converts keys
 * to numeric codes and back. getData builds a fresh ItemClass through one exact-match chain that
 * sets name, level and price. It then attaches a description from the Thai or English table,
 * picked by the saved language setting, which is read again on every call. getCode adds a
 * per-family base to the number that Stringf.getInteger takes from the key, and getName splits
 * such a code back into a family prefix and a tier, so both methods must keep the same family
 * bases. The class keeps no state of its own, so the methods can be called in any order.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;

/// <summary>
/// A MonoBehaviour with no fields. Every method except the empty Main is static, so no lookup needs
/// an instance or a scene object.
/// </summary>
[Serializable]
public class RecipeData : MonoBehaviour
{
  /// <summary>
  /// Builds the catalogue entry for a recipe key such as "r_wlf3". A key that matches no branch
  /// still gets cType "recipe" and a description lookup, but name, lv and price stay at whatever a
  /// new ItemClass holds. Matching is exact and case-sensitive.
  /// </summary>
  public static ItemClass getData(string nCommand)
  {
    // Each call creates a new entry and nothing here caches or reuses it. Two calls with the same
    // key therefore return two separate objects, and a caller may edit the one it gets without
    // affecting later lookups.
    ItemClass itemClass = new ItemClass();
    // Set before the lookup so that every returned entry, known key or not, is tagged as a recipe.
    itemClass.cType = "recipe";
    // str only aliases nCommand for the comparisons, and the description lookups below still pass
    // nCommand. A null key matches no branch, because string equality with null is false rather
    // than an error, so it goes straight on to the description lookup.
    string str = nCommand;
    // Each branch fills name, lv and price together. A new key therefore needs all three here, a
    // matching prefix in getCode and getName, and a description in both language tables.
    if (str == "r_rnw1")
    {
      // Each name is written out in full as family word, "Recipe" and tier digit. The family word
      // is not derived from the key, so renaming a family means editing every branch of that
      // family.
      itemClass.name = "Renew Recipe 1";
      // Renew levels climb in even steps of 20 (20, 40, 60, 80). In the Reslot, Addslot, Replica,
      // Random and stat families the third tier asks for 54 instead of 60.
      itemClass.lv = 20;
      // Price signs differ between recipe families: these upgrade recipes use negative values and
      // most animal recipes use positive ones. Callers read the sign, so keep it as written when
      // adding entries.
      itemClass.price = -50;
    }
    else if (str == "r_rnw2")
    {
      itemClass.name = "Renew Recipe 2";
      itemClass.lv = 40;
      // Renew prices double at each tier: -50, -100, -200, -400. Tier 4 is therefore eight times
      // tier 1 in magnitude.
      itemClass.price = -100;
    }
    else if (str == "r_rnw3")
    {
      itemClass.name = "Renew Recipe 3";
      itemClass.lv = 60;
      itemClass.price = -200;
    }
    else if (str == "r_rnw4")
    {
      itemClass.name = "Renew Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -400;
    }
    else if (str == "r_rsl1")
    {
      itemClass.name = "Reslot Recipe 1";
      itemClass.lv = 20;
      // Reslot also doubles at each tier, starting from -100. Each Reslot tier is exactly twice
      // the Renew tier with the same number, for example -800 against -400 at tier 4.
      itemClass.price = -100;
    }
    else if (str == "r_rsl2")
    {
      itemClass.name = "Reslot Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -200;
    }
    else if (str == "r_rsl3")
    {
      itemClass.name = "Reslot Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -400;
    }
    else if (str == "r_rsl4")
    {
      itemClass.name = "Reslot Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -800;
    }
    else if (str == "r_asl1")
    {
      // Addslot is the third upgrade family. getCode gives r_asl base 1330, between Reslot's 1320
      // and Replica's 1340.
      itemClass.name = "Addslot Recipe 1";
      itemClass.lv = 20;
      // Addslot starts at -300 and doubles through -600, -1200 and -2400. Every stat family from
      // Attack to Luck uses the same ladder.
      itemClass.price = -300;
    }
    else if (str == "r_asl2")
    {
      itemClass.name = "Addslot Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_asl3")
    {
      itemClass.name = "Addslot Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_asl4")
    {
      itemClass.name = "Addslot Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_rpc1")
    {
      // Replica uses the last base of the 1310 to 1340 group. The next family, Random, jumps to
      // base 1400 in getCode and to tens block 140 in getName.
      itemClass.name = "Replica Recipe 1";
      itemClass.lv = 20;
      // Replica starts at -400 and doubles up to -3200 at tier 4. That is the largest magnitude
      // among the tier 4 upgrade entries, ahead of -2400 for Addslot and the stat families.
      itemClass.price = -400;
    }
    else if (str == "r_rpc2")
    {
      itemClass.name = "Replica Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -800;
    }
    else if (str == "r_rpc3")
    {
      itemClass.name = "Replica Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1600;
    }
    else if (str == "r_rpc4")
    {
      itemClass.name = "Replica Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -3200;
    }
    else if (str == "r_srd1")
    {
      // This is the only upgrade recipe with level 0; every other tier 1 entry requires level 20.
      itemClass.name = "Random Recipe 1";
      itemClass.lv = 0;
      // Random prices run -100, -200, -400 and then -1200. The last step triples instead of
      // doubling, so tier 4 does not follow the 2x rule of the first three tiers.
      itemClass.price = -100;
    }
    else if (str == "r_srd2")
    {
      itemClass.name = "Random Recipe 2";
      itemClass.lv = 40;
      // From tier 2 on, Random levels follow the common upgrade ladder of 40, 54 and 80. Only tier
      // 1 breaks it.
      itemClass.price = -200;
    }
    else if (str == "r_srd3")
    {
      itemClass.name = "Random Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -400;
    }
    else if (str == "r_srd4")
    {
      itemClass.name = "Random Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -1200;
    }
    else if (str == "r_atk1")
    {
      // The eight stat families, Attack through Luck, repeat one table: levels 20, 40, 54, 80 and
      // prices -300, -600, -1200, -2400. They differ only in key, name and getCode base.
      itemClass.name = "Attack Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_atk2")
    {
      itemClass.name = "Attack Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_atk3")
    {
      itemClass.name = "Attack Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_atk4")
    {
      itemClass.name = "Attack Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_def1")
    {
      // When a stat family is copied, the key prefix and the name word must both change. Here
      // r_def pairs with "Defend", and getCode gives it base 1420, one step after Attack's 1410.
      itemClass.name = "Defend Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_def2")
    {
      itemClass.name = "Defend Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_def3")
    {
      itemClass.name = "Defend Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_def4")
    {
      itemClass.name = "Defend Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_agi1")
    {
      // Stat bases sit ten apart, so a tier number must stay below 10 to keep the code inside its
      // own family. For example, 1410 + 12 gives 1422, which lands in Defend's ten-wide block
      // starting at 1420, not in Attack's.
      itemClass.name = "Agility Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_agi2")
    {
      itemClass.name = "Agility Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_agi3")
    {
      itemClass.name = "Agility Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_agi4")
    {
      itemClass.name = "Agility Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_vit1")
    {
      // getCode gives Vitality base 1440, with Agility at 1430 just below it.
      itemClass.name = "Vitality Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_vit2")
    {
      itemClass.name = "Vitality Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_vit3")
    {
      itemClass.name = "Vitality Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_vit4")
    {
      itemClass.name = "Vitality Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_mag1")
    {
      itemClass.name = "Magic Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_mag2")
    {
      itemClass.name = "Magic Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_mag3")
    {
      itemClass.name = "Magic Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_mag4")
    {
      itemClass.name = "Magic Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_cha1")
    {
      // r_cha is Charisma and r_chm is Chameleon. The two prefixes share their first four
      // characters, so a four-character prefix test could not tell them apart; getCode tests the
      // full five-character prefix and gives them bases 1460 and 600.
      itemClass.name = "Charisma Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_cha2")
    {
      itemClass.name = "Charisma Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_cha3")
    {
      itemClass.name = "Charisma Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_cha4")
    {
      itemClass.name = "Charisma Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_tal1")
    {
      // getCode gives Talent base 1470, between Charisma's 1460 and Luck's 1480.
      itemClass.name = "Talent Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_tal2")
    {
      itemClass.name = "Talent Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_tal3")
    {
      itemClass.name = "Talent Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_tal4")
    {
      itemClass.name = "Talent Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_lck1")
    {
      // Luck is the last stat family in the chain, with base 1480. Between Luck and Time's 1500,
      // the only unused ten-step base is 1490, and getName has no tens check for block 149.
      itemClass.name = "Luck Recipe 1";
      itemClass.lv = 20;
      itemClass.price = -300;
    }
    else if (str == "r_lck2")
    {
      itemClass.name = "Luck Recipe 2";
      itemClass.lv = 40;
      itemClass.price = -600;
    }
    else if (str == "r_lck3")
    {
      itemClass.name = "Luck Recipe 3";
      itemClass.lv = 54;
      itemClass.price = -1200;
    }
    else if (str == "r_lck4")
    {
      itemClass.name = "Luck Recipe 4";
      itemClass.lv = 80;
      itemClass.price = -2400;
    }
    else if (str == "r_all1")
    {
      // r_all1 is the only entry in its family. getCode maps it to 1501 and getName maps 1501 back
      // to "r_all1".
      itemClass.name = "Time Recipe";
      itemClass.lv = 80;
      // -45000 is the largest magnitude of any price in the chain. It is 18.75 times the -2400 of
      // a stat tier 4 entry at the same level 80.
      itemClass.price = -45000;
    }
    else if (str == "r_wlf1")
    {
      // Every animal family follows the same nine-tier table. Tiers 2 and 3 share level 24 and
      // price 1200, tiers 4 and 5 share level 36 and price 3600, and tier 7 is the only negative
      // price.
      itemClass.name = "Wolf Recipe 1";
      // Animal levels run 12, 24, 24, 36, 36, 48, 54, 54, 60. Only tiers 1, 6 and 9 have a level
      // that no other tier in the family shares.
      itemClass.lv = 12;
      // Animal prices rise through 400, 1200, 3600, 7200, 16000 and 36000 where they change. The
      // steps are factors of 3, 3 and 2, then about 2.22 and 2.25.
      itemClass.price = 400;
    }
    else if (str == "r_wlf2")
    {
      itemClass.name = "Wolf Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_wlf3")
    {
      itemClass.name = "Wolf Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_wlf4")
    {
      itemClass.name = "Wolf Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_wlf5")
    {
      itemClass.name = "Wolf Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_wlf6")
    {
      itemClass.name = "Wolf Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_wlf7")
    {
      itemClass.name = "Wolf Recipe 7";
      // Tiers 7 and 8 share level 54, the same level the third tier of most upgrade families uses.
      itemClass.lv = 54;
      // The sign here differs from the tiers next to it. Every animal family repeats this same
      // value at tier 7.
      itemClass.price = -9000;
    }
    else if (str == "r_wlf8")
    {
      itemClass.name = "Wolf Recipe 8";
      itemClass.lv = 54;
      // 16000 follows -9000 in the table. Sorting these entries by price would therefore put tier
      // 7 below every positive tier instead of between tiers 6 and 8.
      itemClass.price = 16000;
    }
    else if (str == "r_wlf9")
    {
      itemClass.name = "Wolf Recipe 9";
      itemClass.lv = 60;
      // 36000 is the top animal price, and tier 9 is the last single-digit tier. getName takes the
      // tier from nCode % 100, so for 109 the remainder 9 gives back "r_wlf9".
      itemClass.price = 36000;
    }
    else if (str == "r_bsn1")
    {
      // Bison repeats the Wolf table value for value. Only the key, the name and the getCode base
      // of 200 differ, and the same holds for every animal family after it.
      itemClass.name = "Bison Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_bsn2")
    {
      itemClass.name = "Bison Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_bsn3")
    {
      itemClass.name = "Bison Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_bsn4")
    {
      itemClass.name = "Bison Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_bsn5")
    {
      itemClass.name = "Bison Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_bsn6")
    {
      itemClass.name = "Bison Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_bsn7")
    {
      itemClass.name = "Bison Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_bsn8")
    {
      itemClass.name = "Bison Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_bsn9")
    {
      itemClass.name = "Bison Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_pnd1")
    {
      itemClass.name = "Panda Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_pnd2")
    {
      itemClass.name = "Panda Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_pnd3")
    {
      itemClass.name = "Panda Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_pnd4")
    {
      itemClass.name = "Panda Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_pnd5")
    {
      itemClass.name = "Panda Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_pnd6")
    {
      itemClass.name = "Panda Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_pnd7")
    {
      itemClass.name = "Panda Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_pnd8")
    {
      itemClass.name = "Panda Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_pnd9")
    {
      itemClass.name = "Panda Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_whl1")
    {
      // The twelve animal families hold 108 branches between them, 12 families times 9 tiers.
      // Whale takes base 400 in getCode.
      itemClass.name = "Whale Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_whl2")
    {
      itemClass.name = "Whale Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_whl3")
    {
      itemClass.name = "Whale Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_whl4")
    {
      itemClass.name = "Whale Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_whl5")
    {
      itemClass.name = "Whale Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_whl6")
    {
      itemClass.name = "Whale Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_whl7")
    {
      itemClass.name = "Whale Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_whl8")
    {
      itemClass.name = "Whale Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_whl9")
    {
      itemClass.name = "Whale Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_cat1")
    {
      // r_cat is Cat, not Charisma. getCode maps r_cat to base 500, while r_cha goes to 1460 among
      // the upgrade families.
      itemClass.name = "Cat Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_cat2")
    {
      itemClass.name = "Cat Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_cat3")
    {
      itemClass.name = "Cat Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_cat4")
    {
      itemClass.name = "Cat Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_cat5")
    {
      itemClass.name = "Cat Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_cat6")
    {
      itemClass.name = "Cat Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_cat7")
    {
      itemClass.name = "Cat Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_cat8")
    {
      itemClass.name = "Cat Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_cat9")
    {
      itemClass.name = "Cat Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_chm1")
    {
      itemClass.name = "Chameleon Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_chm2")
    {
      itemClass.name = "Chameleon Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_chm3")
    {
      itemClass.name = "Chameleon Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_chm4")
    {
      itemClass.name = "Chameleon Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_chm5")
    {
      itemClass.name = "Chameleon Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_chm6")
    {
      itemClass.name = "Chameleon Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_chm7")
    {
      itemClass.name = "Chameleon Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_chm8")
    {
      itemClass.name = "Chameleon Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_chm9")
    {
      itemClass.name = "Chameleon Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_rab1")
    {
      // getCode gives Rabbit base 700, one hundred above Chameleon's 600.
      itemClass.name = "Rabbit Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_rab2")
    {
      itemClass.name = "Rabbit Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_rab3")
    {
      itemClass.name = "Rabbit Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_rab4")
    {
      itemClass.name = "Rabbit Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_rab5")
    {
      itemClass.name = "Rabbit Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_rab6")
    {
      itemClass.name = "Rabbit Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_rab7")
    {
      itemClass.name = "Rabbit Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_rab8")
    {
      itemClass.name = "Rabbit Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_rab9")
    {
      itemClass.name = "Rabbit Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_mol1")
    {
      // r_mol is Mole, with base 800. It is followed by r_mnk, Monkey, with base 900.
      itemClass.name = "Mole Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_mol2")
    {
      itemClass.name = "Mole Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_mol3")
    {
      itemClass.name = "Mole Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_mol4")
    {
      itemClass.name = "Mole Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_mol5")
    {
      itemClass.name = "Mole Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_mol6")
    {
      itemClass.name = "Mole Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_mol7")
    {
      itemClass.name = "Mole Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_mol8")
    {
      itemClass.name = "Mole Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_mol9")
    {
      itemClass.name = "Mole Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_mnk1")
    {
      itemClass.name = "Monkey Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_mnk2")
    {
      itemClass.name = "Monkey Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_mnk3")
    {
      itemClass.name = "Monkey Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_mnk4")
    {
      itemClass.name = "Monkey Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_mnk5")
    {
      itemClass.name = "Monkey Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_mnk6")
    {
      itemClass.name = "Monkey Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_mnk7")
    {
      itemClass.name = "Monkey Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_mnk8")
    {
      itemClass.name = "Monkey Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_mnk9")
    {
      itemClass.name = "Monkey Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_pgn1")
    {
      // Penguin's base of 1000 is the first four-digit animal base. getName still handles it
      // through the hundreds checks, as block 10.
      itemClass.name = "Penguin Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_pgn2")
    {
      itemClass.name = "Penguin Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_pgn3")
    {
      itemClass.name = "Penguin Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_pgn4")
    {
      itemClass.name = "Penguin Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_pgn5")
    {
      itemClass.name = "Penguin Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_pgn6")
    {
      itemClass.name = "Penguin Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_pgn7")
    {
      itemClass.name = "Penguin Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_pgn8")
    {
      itemClass.name = "Penguin Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_pgn9")
    {
      itemClass.name = "Penguin Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_shp1")
    {
      itemClass.name = "Sheep Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_shp2")
    {
      itemClass.name = "Sheep Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_shp3")
    {
      itemClass.name = "Sheep Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_shp4")
    {
      itemClass.name = "Sheep Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_shp5")
    {
      itemClass.name = "Sheep Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_shp6")
    {
      itemClass.name = "Sheep Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_shp7")
    {
      itemClass.name = "Sheep Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_shp8")
    {
      itemClass.name = "Sheep Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_shp9")
    {
      itemClass.name = "Sheep Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    else if (str == "r_bat1")
    {
      // Bat is the last animal family in both getData and getCode, with base 1200. The upgrade
      // bases start at 1310, so getName handles block 13 with tens checks instead of a hundreds
      // check.
      itemClass.name = "Bat Recipe 1";
      itemClass.lv = 12;
      itemClass.price = 400;
    }
    else if (str == "r_bat2")
    {
      itemClass.name = "Bat Recipe 2";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_bat3")
    {
      itemClass.name = "Bat Recipe 3";
      itemClass.lv = 24;
      itemClass.price = 1200;
    }
    else if (str == "r_bat4")
    {
      itemClass.name = "Bat Recipe 4";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_bat5")
    {
      itemClass.name = "Bat Recipe 5";
      itemClass.lv = 36;
      itemClass.price = 3600;
    }
    else if (str == "r_bat6")
    {
      itemClass.name = "Bat Recipe 6";
      itemClass.lv = 48;
      itemClass.price = 7200;
    }
    else if (str == "r_bat7")
    {
      itemClass.name = "Bat Recipe 7";
      itemClass.lv = 54;
      itemClass.price = -9000;
    }
    else if (str == "r_bat8")
    {
      itemClass.name = "Bat Recipe 8";
      itemClass.lv = 54;
      itemClass.price = 16000;
    }
    else if (str == "r_bat9")
    {
      itemClass.name = "Bat Recipe 9";
      itemClass.lv = 60;
      itemClass.price = 36000;
    }
    // The setting defaults to 0 when it has never been saved, so 0 selects Thai and 1 selects
    // English. Any other stored value skips both cases and leaves des untouched.
    switch (PlayerPrefs.GetInt("language", 0))
    {
      // Case 0 is Thai. The description comes from RecipeData_th.getDes, which is asked with the
      // full key, such as "r_wlf3", not with the name or the numeric code.
      case 0:
        // The assignment is written twice but has the effect of one. des holds whatever the Thai
        // table returns for the same key passed in.
        itemClass.des = itemClass.des = RecipeData_th.getDes(nCommand);
        // C# cases do not fall through, so this break stops the English lookup from running after
        // the Thai one. Without it the switch would not compile.
        break;
      // Case 1 is the only other value handled. A stored value such as 2 reaches neither table,
      // and des keeps whatever the new ItemClass held.
      case 1:
        // This line has the same shape as the Thai line, and both tables are asked with the raw
        // key. A new key must therefore be added to both tables for the same key to be served in
        // both languages.
        itemClass.des = itemClass.des = RecipeData_eng.getDes(nCommand);
        break;
    }
    // The entry is returned however the lookup went, because the chain reports no miss. A caller
    // that must tell a known key from an unknown one needs another test, such as getCode returning
    // 0 for an unlisted prefix.
    return itemClass;
  }

  /// <summary>
  /// Turns a recipe key into a numeric code. The code is the family base plus Stringf.getInteger of
  /// the whole key. Animal families take bases 100 to 1200 in steps of 100. Upgrade families take
  /// 1310 to 1340, 1400 to 1480 and 1500 in steps of 10. A key with no listed prefix returns 0.
  /// </summary>
  public static int getCode(string nCommand)
  {
    // The prefix tests run from the innermost ternary outward, starting with "r_wlf". No listed
    // prefix is a prefix of another, so their order does not change the result. The bases must
    // stay in step with the divisor checks in getName. For a round trip, the added number must
    // stay below 100 for animal families and below 10 for the others. Example: r_wlf3 gives 100 +
    // 3 = 103, and 103 % 100 gives back 3.
    return !nCommand.StartsWith("r_wlf") ? (!nCommand.StartsWith("r_bsn") ? (!nCommand.StartsWith("r_pnd") ? (!nCommand.StartsWith("r_whl") ? (!nCommand.StartsWith("r_cat") ? (!nCommand.StartsWith("r_chm") ? (!nCommand.StartsWith("r_rab") ? (!nCommand.StartsWith("r_mol") ? (!nCommand.StartsWith("r_mnk") ? (!nCommand.StartsWith("r_pgn") ? (!nCommand.StartsWith("r_shp") ? (!nCommand.StartsWith("r_bat") ? (!nCommand.StartsWith("r_rnw") ? (!nCommand.StartsWith("r_rsl") ? (!nCommand.StartsWith("r_asl") ? (!nCommand.StartsWith("r_rpc") ? (!nCommand.StartsWith("r_srd") ? (!nCommand.StartsWith("r_atk") ? (!nCommand.StartsWith("r_def") ? (!nCommand.StartsWith("r_agi") ? (!nCommand.StartsWith("r_vit") ? (!nCommand.StartsWith("r_mag") ? (!nCommand.StartsWith("r_cha") ? (!nCommand.StartsWith("r_tal") ? (!nCommand.StartsWith("r_lck") ? (!nCommand.StartsWith("r_all") ? 0 : 1500 + Stringf.getInteger(nCommand)) : 1480 + Stringf.getInteger(nCommand)) : 1470 + Stringf.getInteger(nCommand)) : 1460 + Stringf.getInteger(nCommand)) : 1450 + Stringf.getInteger(nCommand)) : 1440 + Stringf.getInteger(nCommand)) : 1430 + Stringf.getInteger(nCommand)) : 1420 + Stringf.getInteger(nCommand)) : 1410 + Stringf.getInteger(nCommand)) : 1400 + Stringf.getInteger(nCommand)) : 1340 + Stringf.getInteger(nCommand)) : 1330 + Stringf.getInteger(nCommand)) : 1320 + Stringf.getInteger(nCommand)) : 1310 + Stringf.getInteger(nCommand)) : 1200 + Stringf.getInteger(nCommand)) : 1100 + Stringf.getInteger(nCommand)) : 1000 + Stringf.getInteger(nCommand)) : 900 + Stringf.getInteger(nCommand)) : 800 + Stringf.getInteger(nCommand)) : 700 + Stringf.getInteger(nCommand)) : 600 + Stringf.getInteger(nCommand)) : 500 + Stringf.getInteger(nCommand)) : 400 + Stringf.getInteger(nCommand)) : 300 + Stringf.getInteger(nCommand)) : 200 + Stringf.getInteger(nCommand)) : 100 + Stringf.getInteger(nCommand);
  }

  /// <summary>
  /// Reverses getCode by taking a family from the code's block and a tier from its remainder. A
  /// code that falls in no listed block returns "none", and that includes the 0 that getCode
  /// returns for unknown keys.
  /// </summary>
  public static string getName(int nCode)
  {
    // The hundreds checks cover only 1 to 12 and map them to the twelve animal families, using
    // nCode % 100 as the tier. The tens checks cover 131 to 134, 140 to 148 and 150, using nCode %
    // 10 as the tier. Example: 1423 has tens block 142 and remainder 3, giving "r_asl3". The
    // prefix and the tier are joined by the Boo runtime addition operator.
    return Math.div((float) nCode, 100f) != 1 ? (Math.div((float) nCode, 100f) != 2 ? (Math.div((float) nCode, 100f) != 3 ? (Math.div((float) nCode, 100f) != 4 ? (Math.div((float) nCode, 100f) != 5 ? (Math.div((float) nCode, 100f) != 6 ? (Math.div((float) nCode, 100f) != 7 ? (Math.div((float) nCode, 100f) != 8 ? (Math.div((float) nCode, 100f) != 9 ? (Math.div((float) nCode, 100f) != 10 ? (Math.div((float) nCode, 100f) != 11 ? (Math.div((float) nCode, 100f) != 12 ? (Math.div((float) nCode, 10f) != 131 ? (Math.div((float) nCode, 10f) != 132 ? (Math.div((float) nCode, 10f) != 133 ? (Math.div((float) nCode, 10f) != 134 ? (Math.div((float) nCode, 10f) != 140 ? (Math.div((float) nCode, 10f) != 141 ? (Math.div((float) nCode, 10f) != 142 ? (Math.div((float) nCode, 10f) != 143 ? (Math.div((float) nCode, 10f) != 144 ? (Math.div((float) nCode, 10f) != 145 ? (Math.div((float) nCode, 10f) != 146 ? (Math.div((float) nCode, 10f) != 147 ? (Math.div((float) nCode, 10f) != 148 ? (Math.div((float) nCode, 10f) != 150 ? "none" : RuntimeServices.op_Addition("r_all", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_lck", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_tal", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_cha", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_mag", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_vit", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_agi", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_def", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_atk", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_srd", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_rpc", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_asl", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_rsl", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_rnw", (object) (nCode % 10))) : RuntimeServices.op_Addition("r_bat", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_shp", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_pgn", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_mnk", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_mol", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_rab", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_chm", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_cat", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_whl", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_pnd", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_bsn", (object) (nCode % 100))) : RuntimeServices.op_Addition("r_wlf", (object) (nCode % 100));
  }

  /// <summary>
  /// Empty entry point of the script class; all lookups go through the static methods.
  /// </summary>
  public virtual void Main()
  {
  }
}
