/*
 * Maps a material code to its English description through one static lookup, getDes, which
 * compares the full code against a single large switch and returns the matching sentence, or an
 * empty string when no case matches. Codes start with m_, followed by a short group tag and a
 * number, and the groups cover upgrade materials, forging coins, raw resources, creature drops and
 * rare metals. Nothing is stored between calls and the class has no fields, so calls need no order
 * or setup, and no instance is needed even though the class derives from MonoBehaviour. Key and
 * mount codes come back empty here.
 */
using UnityEngine;

[System.Serializable] public class MaterialData_eng : MonoBehaviour {
// This is a Language file of Item Data for *ENGLISH*.
// Try to add new Item Data info here if what-so-ever.

	static public string getDes(string nCode){

		// Starting from string.Empty means an unknown, empty or null code returns "" and never
		// null, so a caller's check for an empty result is enough to spot a code with no text
		// here.
		string wReturnTxt = string.Empty;

		// Matching is on the whole string with ordinal, case-sensitive equality: "m_wat1" returns
		// the water text, while "M_WAT1", "m_wat" or "m_wat01" return empty. Because the compiler
		// rejects duplicate case labels, a new code must use a label not already present anywhere
		// in this switch, not only within its own group.
		switch (nCode){

		// material (renew ownership)
		case "m_rnw1" : wReturnTxt = "A material used in renewing ownership of an equipment level 30 or under."; break;
		// The three renew codes differ only in the level limit written in their text: m_rnw1 gives
		// the level-30 sentence, m_rnw2 the level-60 one and m_rnw3 the level-90 one. The limits
		// exist only as words; nothing in this method checks an equipment level.
		case "m_rnw2" : wReturnTxt = "A material used in renewing ownership of an equipment level 60 or under."; break;
		case "m_rnw3" : wReturnTxt = "A material used in renewing ownership of an equipment level 90 or under."; break;
		
		// material (reset slot)
		case "m_rsl1" : wReturnTxt = "A material used in reseting slots of an equipment level 30 or under."; break;
		// The reset-slot codes follow the same 1, 2, 3 to 30, 60, 90 pattern as the renew codes,
		// so rewording one tier means editing each of the three literals by hand.
		case "m_rsl2" : wReturnTxt = "A material used in reseting slots of an equipment level 60 or under."; break;
		case "m_rsl3" : wReturnTxt = "A material used in reseting slots of an equipment level 90 or under."; break;
		
		// material (add random amount of slots)
		case "m_asl1" : wReturnTxt = "A material used in adding random amount of slots between 1~3 slots to an equipment level 30 or under."; break;
		// The 1~3 slot range is only part of the returned sentence; this lookup rolls no random
		// number and adds no slots.
		case "m_asl2" : wReturnTxt = "A material used in adding random amount of slots between 1~3 slots to an equipment level 60 or under."; break;
		case "m_asl3" : wReturnTxt = "A material used in adding random amount of slots between 1~3 slots to an equipment level 90 or under."; break;
		
		// material (encrypt fake item to real level)
		case "m_rpc1" : wReturnTxt = "A material used in forging fake weapon or fake accessories level 30 or under."; break;
		// The forging codes m_rpc1 to m_rpc3 keep the same level-30, 60, 90 ladder as the groups
		// above; a call such as getDes("m_rpc3") returns only text and changes no item.
		case "m_rpc2" : wReturnTxt = "A material used in forging fake weapon or fake accessories level 60 or under."; break;
		case "m_rpc3" : wReturnTxt = "A material used in forging fake weapon or fake accessories level 90 or under."; break;
		
		// material (to create a mount)
		case "m_asd1" : wReturnTxt = "mupo's saddle made from blue armor."; break;
		// The saddle texts carry no level limit; the numbers 1 to 5 only keep the five labels
		// apart.
		case "m_asd2" : wReturnTxt = "mupo's saddle made from red armor."; break;
		case "m_asd3" : wReturnTxt = "Caravan mupo's saddle."; break;
		case "m_asd4" : wReturnTxt = "Death Mount's saddle."; break;
		case "m_asd5" : wReturnTxt = "G.Champion mupo's saddle."; break;

		// material (to create an accessory)
		case "m_srd1" : wReturnTxt = "A coin with a question mark sign. Used in forging."; break;
		// Coin, emblem and crest codes share one pattern: the middle tag picks the sign and the
		// trailing digit picks the object. For example m_atk1 gives the sword-sign coin, m_atk2
		// the sword-sign emblem and m_atk3 the sword-sign crest, and the same holds for srd, def,
		// agi, vit, mag, cha, tal and lck.
		case "m_atk1" : wReturnTxt = "A coin with a sword sign. Used in forging."; break;
		case "m_def1" : wReturnTxt = "A coin with a shield sign. Used in forging."; break;
		case "m_agi1" : wReturnTxt = "A coin with a shoe sign. Used in forging."; break;
		case "m_vit1" : wReturnTxt = "A coin with a heart sign. Used in forging."; break;
		case "m_mag1" : wReturnTxt = "A coin with a book sign. Used in forging."; break;
		case "m_cha1" : wReturnTxt = "A coin with a star sign. Used in forging."; break;
		case "m_tal1" : wReturnTxt = "A coin with a tail sign. Used in forging."; break;
		case "m_lck1" : wReturnTxt = "A coin with a dice sign. Used in forging."; break;
		// The digit-2 block lists the nine tags in the same order as the coin block, so each
		// emblem line can be checked against the coin line with the same tag.
		case "m_srd2" : wReturnTxt = "An emblem with a question mark sign. Used in forging."; break;
		case "m_atk2" : wReturnTxt = "An emblem with a sword sign. Used in forging."; break;
		case "m_def2" : wReturnTxt = "An emblem with a shield sign. Used in forging."; break;
		case "m_agi2" : wReturnTxt = "An emblem with a shoe sign. Used in forging."; break;
		case "m_vit2" : wReturnTxt = "An emblem with a heart sign. Used in forging."; break;
		case "m_mag2" : wReturnTxt = "An emblem with a book sign. Used in forging."; break;
		case "m_cha2" : wReturnTxt = "An emblem with a star sign. Used in forging."; break;
		case "m_tal2" : wReturnTxt = "An emblem with a tail sign. Used in forging."; break;
		case "m_lck2" : wReturnTxt = "An emblem with a dice sign. Used in forging."; break;
		// With the crests, each of the nine tags has exactly three codes, 1 to 3, giving 27
		// forging codes in all.
		case "m_srd3" : wReturnTxt = "A crest with a question mark sign. Used in forging."; break;
		case "m_atk3" : wReturnTxt = "A crest with a sword sign. Used in forging."; break;
		case "m_def3" : wReturnTxt = "A crest with a shield sign. Used in forging."; break;
		case "m_agi3" : wReturnTxt = "A crest with a shoe sign. Used in forging."; break;
		case "m_vit3" : wReturnTxt = "A crest with a heart sign. Used in forging."; break;
		case "m_mag3" : wReturnTxt = "A crest with a book sign. Used in forging."; break;
		case "m_cha3" : wReturnTxt = "A crest with a star sign. Used in forging."; break;
		case "m_tal3" : wReturnTxt = "A crest with a tail sign. Used in forging."; break;
		case "m_lck3" : wReturnTxt = "A crest with a dice sign. Used in forging."; break;
		
		// m_jnk : Junk
		// m_wat : Water
		// m_pap : Paper
		// m_wod : Wood
		// m_peb : Pebble | Stone | Rock
		// m_stn : Stone
		// m_zin : Zinc
		// m_cop : Copper
		// m_irn : Iron
		// m_sil : Silver
		// m_gld : Gold
		// m_spo : Special Ore
		// m_crs : Crystal
		// m_gem : Gem
		// m_pin : Pin
		// m_fab : Fabric
		// m_lth : Leather
		// m_flt : Flint
		// m_kbt : Kaiser Battery
		// m_bug : Husk | Bug
		// m_orb : Orb
		// m_pwd : Powder
		// m_swp : Sword | Spear
		// m_wmt : Weapon Material
		// m_amt : Armor Material
		// m_ice : Ice
		
		// material (jnk : trash)
		case "m_jnk1" : wReturnTxt = "Worthless garbage pieces."; break;
		// In the junk group the texts run from pieces to garbage to a pile for m_jnk1 to m_jnk3,
		// then m_jnk4 and m_jnk5 name other kinds of waste; no level limit appears in these texts.
		case "m_jnk2" : wReturnTxt = "Worthless garbage."; break;
		case "m_jnk3" : wReturnTxt = "Worthless pile of garbage."; break;
		case "m_jnk4" : wReturnTxt = "Dangerous chemical waste."; break;
		case "m_jnk5" : wReturnTxt = "Pile of iron scraps from a factory."; break;

		// material (wat : water)
		case "m_wat1" : wReturnTxt = "Normal water."; break;
		// Water codes are matched exactly, so "m_wat10" does not reach m_wat1's case; it has no
		// case of its own and returns empty.
		case "m_wat2" : wReturnTxt = "Distilled water."; break;
		case "m_wat3" : wReturnTxt = "magical water."; break;
		case "m_wat4" : wReturnTxt = "A bottle containing mysterious liquid."; break;

		// material (pap : paper)
		case "m_pap1" : wReturnTxt = "Paper sheet."; break;
		// Paper codes stop at m_pap3; m_pap4 or higher matches no case and returns the empty
		// starting value.
		case "m_pap2" : wReturnTxt = "A scroll."; break;
		case "m_pap3" : wReturnTxt = "A very long pamhlet."; break;

		// material (wod : wood)
		case "m_wod1" : wReturnTxt = "Softwoods."; break;
		// The wood texts are independent literals; identical wording between codes would be
		// allowed, identical labels would not.
		case "m_wod2" : wReturnTxt = "Hardwoods."; break;
		case "m_wod3" : wReturnTxt = "Ancient sacred woods."; break;
		case "m_wod4" : wReturnTxt = "magical spiritual woods."; break;

		// material (peb : pebble, rck : rock, stn : stone)
		case "m_peb1" : wReturnTxt = "A pebble."; break;
		// Pebble, rock and stone use three separate tags, m_peb, m_rck and m_stn, each numbered
		// from 1, so m_peb1, m_rck1 and m_stn1 are three different cases with three different
		// texts.
		case "m_peb2" : wReturnTxt = "A red pebble."; break;
		case "m_peb3" : wReturnTxt = "A black pebble."; break;

		// The rock tag has four codes and the stone tag below has six, so a lookup for m_rck5
		// returns empty while m_stn5 returns text.
		case "m_rck1" : wReturnTxt = "A rock."; break;
		case "m_rck2" : wReturnTxt = "A red rock."; break;
		case "m_rck3" : wReturnTxt = "A black rock."; break;
		case "m_rck4" : wReturnTxt = "An ancient rock. Very rare."; break;

		case "m_stn1" : wReturnTxt = "A stone."; break;
		case "m_stn2" : wReturnTxt = "A red stone."; break;
		case "m_stn3" : wReturnTxt = "A black stone."; break;
		case "m_stn4" : wReturnTxt = "A stone with magical characters carved on it."; break;
		case "m_stn5" : wReturnTxt = "A very heavy stone."; break;
		case "m_stn6" : wReturnTxt = "A very hot magma stone."; break;
	
		// material (zin,cop,irn,sil,gld : zinc,copper,iron,silver,gold)	
		case "m_zin1" : wReturnTxt = "Zinc powder."; break;
		// The five metals zin, cop, irn, sil and gld share one numbering: 1 returns a powder text,
		// 2 an ore text and 3 a bar text. For example getDes("m_cop2") returns the copper ore
		// sentence.
		case "m_zin2" : wReturnTxt = "A zinc ore."; break;
		case "m_zin3" : wReturnTxt = "A zinc bar."; break;

		case "m_cop1" : wReturnTxt = "Copper powder."; break;
		case "m_cop2" : wReturnTxt = "A copper ore."; break;
		case "m_cop3" : wReturnTxt = "A copper bar."; break;

		case "m_irn1" : wReturnTxt = "Iron powder."; break;
		case "m_irn2" : wReturnTxt = "An iron ore."; break;
		case "m_irn3" : wReturnTxt = "An iron bar."; break;

		case "m_sil1" : wReturnTxt = "Silver powder."; break;
		case "m_sil2" : wReturnTxt = "A silver ore."; break;
		case "m_sil3" : wReturnTxt = "A silver bar."; break;

		// m_gld1 here is a material code unrelated to the key code k_gld1; the m_ and k_ prefixes
		// keep them apart, and the key lookup returns empty for m_gld1.
		case "m_gld1" : wReturnTxt = "Gold powder, very detailed in extraction."; break;
		case "m_gld2" : wReturnTxt = "A gold ore."; break;
		case "m_gld3" : wReturnTxt = "A pure gold bar."; break;

		// material (spo : special ore)
		case "m_spo1" : wReturnTxt = "A special metal, received from mixing 4 types of metal together."; break;
		// Each special ore code returns one fixed sentence; getDes combines no codes and looks up
		// nothing else, even where a text speaks of mixing metals.
		case "m_spo2" : wReturnTxt = "Ore that got from magma in the volcano."; break;
		case "m_spo3" : wReturnTxt = "Special boron ore. From mission time's memeory."; break;
		case "m_spo4" : wReturnTxt = "Special chrome ore. From mission time's memeory."; break;

		// material (crs : crystal)
		case "m_crs1" : wReturnTxt = "A clear crystal."; break;
		// There are seven crystal codes, so m_crs8 and above match no case and return empty.
		case "m_crs2" : wReturnTxt = "A red crystal."; break;
		case "m_crs3" : wReturnTxt = "A green crystal."; break;
		case "m_crs4" : wReturnTxt = "A blue crystal."; break;
		case "m_crs5" : wReturnTxt = "A yellow crystal."; break;
		case "m_crs6" : wReturnTxt = "A black crystal."; break;
		case "m_crs7" : wReturnTxt = "A rare rainbow crystal."; break;

		// material (gem : gemstone)
		case "m_gem1" : wReturnTxt = "A gem famously named The Heart of the Desert."; break;
		// Only two gem codes exist; m_gem3 and above get the empty result.
		case "m_gem2" : wReturnTxt = "A small gem."; break;

		// material (pin : pin)
		case "m_pin1" : wReturnTxt = "An iron needle."; break;
		case "m_pin2" : wReturnTxt = "A silver needle."; break;
		case "m_pin3" : wReturnTxt = "A gold needle."; break;

		// material (fab : fabric)
		case "m_fab1" : wReturnTxt = "Rough linen cloth."; break;
		// Fabric runs to fifteen codes. Two-digit labels such as m_fab10 to m_fab15 are distinct
		// from m_fab1 because the switch compares whole strings, so getDes("m_fab1") returns the
		// linen text and never a later one.
		case "m_fab2" : wReturnTxt = "Soft cotton cloth."; break;
		case "m_fab3" : wReturnTxt = "Silk cloth with detailed texture."; break;
		case "m_fab4" : wReturnTxt = "Clear cloth."; break;
		case "m_fab5" : wReturnTxt = "Cloth for tailoring specially light clothes."; break;
		case "m_fab6" : wReturnTxt = "Cloth knitted from crystal fibre."; break;
		case "m_fab7" : wReturnTxt = "Cloth decorated with high quality fur."; break;
		case "m_fab8" : wReturnTxt = "Cloth that is so light that you won't feel its weight."; break;
		case "m_fab9" : wReturnTxt = "Old bandage."; break;
		case "m_fab10" : wReturnTxt = "Silk cloth with ancient pattern."; break;
		case "m_fab11" : wReturnTxt = "Cloth scraps from the shadow of Zera, the Shadow God."; break;
		case "m_fab12" : wReturnTxt = "Pure blood Penguin's robe."; break;
		case "m_fab13" : wReturnTxt = "mupo's very white and soft fur."; break;
		case "m_fab14" : wReturnTxt = "Very rough and large cloth, used in preparing tents in the guild."; break;
		case "m_fab15" : wReturnTxt = "RedClaw pirate's Bandana."; break;
		
		// material (lth : leather)
		case "m_lth1" : wReturnTxt = "Thin leather."; break;
		case "m_lth2" : wReturnTxt = "Thick leather."; break;
		case "m_lth3" : wReturnTxt = "A good quality suede leather."; break;
		case "m_lth4" : wReturnTxt = "A strap made of leather."; break;
		
		// material (flt : flint)
		case "m_flt1" : wReturnTxt = "A set of flint and wood scraps for lighting a fire."; break;
		
		// material (kbt : battery)
		case "m_kbt1" : wReturnTxt = "A highly energized battery for the kaiser machine."; break;
		
		// material (bug : husk)
		case "m_bug1" : wReturnTxt = "A normal insect husk."; break;
		// The bug group is the largest here and its texts cover husks, seeds, jelly, shells, coins
		// and more, so the m_bug tag alone does not tell what kind of object a code describes;
		// only the text does.
		case "m_bug2" : wReturnTxt = "A thick insect husk."; break;
		case "m_bug3" : wReturnTxt = "A rare insect husk, very durable."; break;
		case "m_bug4" : wReturnTxt = "A clear insect husk."; break;
		case "m_bug5" : wReturnTxt = "A poisonous needle."; break;
		case "m_bug6" : wReturnTxt = "A tree bark."; break;
		case "m_bug7" : wReturnTxt = "A sharp spike."; break;
		case "m_bug8" : wReturnTxt = "An insect carapace."; break;
		case "m_bug9" : wReturnTxt = "A ninja's shuriken."; break;
		// m_bug10 and m_bug1 are separate labels; a lookup for "m_bug1" returns the insect husk
		// text, never the jelly text of m_bug10.
		case "m_bug10" : wReturnTxt = "Jelly contaminated with poisonous substance."; break;
		case "m_bug11" : wReturnTxt = "Poisonous jelly."; break;
		case "m_bug12" : wReturnTxt = "A glowing ball."; break;
		case "m_bug13" : wReturnTxt = "A heart-shaped glowing crystal."; break;
		case "m_bug14" : wReturnTxt = "A green seed."; break;
		case "m_bug15" : wReturnTxt = "A purple seed."; break;
		case "m_bug16" : wReturnTxt = "A red seed."; break;
		case "m_bug17" : wReturnTxt = "A glass egg."; break;
		case "m_bug18" : wReturnTxt = "An insect fang."; break;
		case "m_bug19" : wReturnTxt = "A glowing fin."; break;
		case "m_bug20" : wReturnTxt = "A shell imbued with electricity power."; break;
		case "m_bug21" : wReturnTxt = "A gigantic bone."; break;
		case "m_bug22" : wReturnTxt = "An insect horn."; break;
		case "m_bug23" : wReturnTxt = "Unripe green jelly."; break;
		case "m_bug24" : wReturnTxt = "Unripe purple jelly."; break;
		case "m_bug25" : wReturnTxt = "Old cloth scraps."; break;
		case "m_bug26" : wReturnTxt = "A lead bullet."; break;
		case "m_bug27" : wReturnTxt = "A silver ancient coin."; break;
		case "m_bug28" : wReturnTxt = "A pine leaf. Sharp."; break;
		case "m_bug29" : wReturnTxt = "A tree bark that is compressed so it gets strong."; break;
		case "m_bug30" : wReturnTxt = "A strange flower seed."; break;
		case "m_bug31" : wReturnTxt = "An emerald shell."; break;
		case "m_bug32" : wReturnTxt = "A huge fang."; break;
		case "m_bug33" : wReturnTxt = "A pink flower petal."; break;
		case "m_bug34" : wReturnTxt = "A golden beetle."; break;
		case "m_bug35" : wReturnTxt = "A crystal razor blade. Very sharp."; break;
		case "m_bug36" : wReturnTxt = "Perfect fur cloth."; break;
		case "m_bug37" : wReturnTxt = "A red armor part."; break;
		case "m_bug39" : wReturnTxt = "A trident part."; break;
		case "m_bug40" : wReturnTxt = "A dangerous sting of a StingBug."; break;
		case "m_bug41" : wReturnTxt = "A sharp spike of a SkyBug."; break;
		case "m_bug42" : wReturnTxt = "A shell with the color of the sky."; break;
		case "m_bug43" : wReturnTxt = "A tail of a SkyBug with a strange pattern."; break;
		case "m_bug44" : wReturnTxt = "A SkyBug's wing that reflects light."; break;
		case "m_bug45" : wReturnTxt = "A skull of a SkyBug."; break;
		case "m_bug46" : wReturnTxt = "A coral seed."; break;
		case "m_bug47" : wReturnTxt = "An armor with a seal on it."; break;
		case "m_bug48" : wReturnTxt = "A CoralBug baby."; break;
		case "m_bug49" : wReturnTxt = "A ReefBug's back spine."; break;
		case "m_bug50" : wReturnTxt = "A green crystal full of magical power."; break;
		case "m_bug51" : wReturnTxt = "A LeoBug's strong shell."; break;
		case "m_bug52" : wReturnTxt = "A LeoBug's iron claw."; break;
		case "m_bug53" : wReturnTxt = "A rainbow wing that reflects light."; break;
		case "m_bug54" : wReturnTxt = "Fangs that aligned like a saw."; break;
		case "m_bug55" : wReturnTxt = "A vine grew on a LeoBug's back."; break;
		case "m_bug56" : wReturnTxt = "A ble flower petal."; break;
		// m_bug57 returns the same sentence as m_wmt1 further down; matching wording across groups
		// is allowed because only the case labels must be unique.
		case "m_bug57" : wReturnTxt = "A sharp weapon's part."; break;
		case "m_bug58" : wReturnTxt = "BanditBug's treasure."; break;
		case "m_bug59" : wReturnTxt = "Soft neat fur."; break;
		case "m_bug60" : wReturnTxt = "A part of StingQueen's armor."; break;
		case "m_bug61" : wReturnTxt = "A spear's tip decorated with jewelry."; break;
		case "m_bug62" : wReturnTxt = "A StingBug's nest part made out of sand."; break;
		case "m_bug63" : wReturnTxt = "Rich honey. The supreme food for a queen."; break;
		case "m_bug64" : wReturnTxt = "A feeler of a PaperBug."; break;
		case "m_bug65" : wReturnTxt = "A gigantic claw of a Mokbug. Very gigantic."; break;
		case "m_bug66" : wReturnTxt = "A Mokbug's stomach scale. Colorful just like wood."; break;
		case "m_bug67" : wReturnTxt = "A Mokbug's back carapace."; break;
		case "m_bug68" : wReturnTxt = "A Mokbug's long tail. Loos like beads connected."; break;
		case "m_bug69" : wReturnTxt = "The Mokbug's tail tip."; break;
		case "m_bug70" : wReturnTxt = "A seed full of power, ready to burst at any moment."; break;
		case "m_bug71" : wReturnTxt = "A clear red crystal. Able to refract light into Nemesis's destructive ray."; break;
		case "m_bug72" : wReturnTxt = "A violet flower petal."; break;
		case "m_bug73" : wReturnTxt = "A toxic jelly. Highly acidic."; break;
		case "m_bug74" : wReturnTxt = "A poison acid jelly. Very dagerous."; break;

		// material (eqp : equipment)
		case "m_eqp1" : wReturnTxt = "A big boxing glove. Don't know how it is this big."; break;
		// The equipment-tag codes m_eqp1 to m_eqp8 each return one sentence, and as in every group
		// that text is all the method gives back.
		case "m_eqp2" : wReturnTxt = "Big paper fans. Good for comedy shows."; break;
		case "m_eqp3" : wReturnTxt = "A super size pipe. Smells like refreshing coconut."; break;
		case "m_eqp4" : wReturnTxt = "Zerbirus's favourite leash. Not really easy to snatch from Zerbirus itself."; break;
		case "m_eqp5" : wReturnTxt = "Zerbirus's favourite front plate. Not really easy to snatch from Zerbirus itself."; break;
		case "m_eqp6" : wReturnTxt = "A toy ball with characters 'Zerbi' on it."; break;
		case "m_eqp7" : wReturnTxt = "Gold medal for only skilled chef."; break;
		case "m_eqp8" : wReturnTxt = "Captain Crab's kitchen knife.There is nothing that this knife can't cut."; break;

		// material (mcn : machine)	
		case "m_mcn1" : wReturnTxt = "A robot part."; break;
		// Machine codes follow the same whole-string rule, so m_mcn1 and m_mcn10 to m_mcn13 are
		// five separate cases despite their shared leading characters.
		case "m_mcn2" : wReturnTxt = "Lubricating oil."; break;
		case "m_mcn3" : wReturnTxt = "A light iron armor."; break;
		case "m_mcn4" : wReturnTxt = "A rusty iron armor."; break;
		case "m_mcn5" : wReturnTxt = "A polished black iron armor."; break;
		case "m_mcn6" : wReturnTxt = "A generator."; break;
		case "m_mcn7" : wReturnTxt = "A Kaiser's prototype motor."; break;
		case "m_mcn8" : wReturnTxt = "A Devil Kaiser's motor."; break;
		case "m_mcn9" : wReturnTxt = "A blue fuel tank. Used in cooking."; break;
		case "m_mcn10" : wReturnTxt = "An old fuel tank. No more fuel left."; break;
		case "m_mcn11" : wReturnTxt = "A high power jet engine part."; break;
		case "m_mcn12" : wReturnTxt = "A gun's part that is for shooting electrical waves."; break;
		case "m_mcn13" : wReturnTxt = "A box containing many dangerous missiles."; break;

		// material (gle : glue)
		case "m_gle1" : wReturnTxt = "Resin glue."; break;
		// One glue text below contains single quotes, which need no escaping inside a C#
		// double-quoted string.
		case "m_gle2" : wReturnTxt = "Resin glue, better version."; break;
		case "m_gle3" : wReturnTxt = "Glue under the brand name '11 Panthers'."; break;
		case "m_gle4" : wReturnTxt = "Sticky glue from the nature. A little bit smelly."; break;

		// material (bro : broken)
		case "m_bro1" : wReturnTxt = "A broken part of an ankh."; break;
		// Broken-item codes run m_bro1 to m_bro10; as elsewhere, a number past the last case
		// returns empty.
		case "m_bro2" : wReturnTxt = "Dark Bison's rough fur."; break;
		case "m_bro3" : wReturnTxt = "Dark Rabbit's black liquid in a potion bottle."; break;
		case "m_bro4" : wReturnTxt = "Dark Sheep's literature of darkness."; break;
		case "m_bro5" : wReturnTxt = "Dark Bat's gloomy color cosmetics."; break;
		case "m_bro6" : wReturnTxt = "Dark Panda's spiky armlet. Similar to those female fighters who use kicking skills."; break;
		case "m_bro7" : wReturnTxt = "A huge frozen deer antler. Some part of it is already melted."; break;
		case "m_bro8" : wReturnTxt = "A huge deer antler made from pure ice."; break;
		case "m_bro9" : wReturnTxt = "A personal instrument of a snow spirit."; break;
		case "m_bro10" : wReturnTxt = "Pirate's falchion. Now it broken."; break;

		// material (bon : bone)
		case "m_bon1" : wReturnTxt = "An animal bone, cannot identify the species."; break;
		// m_bon1 through m_bon5 all return the same sentence, so the text cannot tell these five
		// codes apart; m_bon6 is the only bone code with its own wording.
		case "m_bon2" : wReturnTxt = "An animal bone, cannot identify the species."; break;
		case "m_bon3" : wReturnTxt = "An animal bone, cannot identify the species."; break;
		case "m_bon4" : wReturnTxt = "An animal bone, cannot identify the species."; break;
		case "m_bon5" : wReturnTxt = "An animal bone, cannot identify the species."; break;
		case "m_bon6" : wReturnTxt = "An ancient fish bone that Cat hid it."; break;

		// material (gas : gas)
		case "m_gas1" : wReturnTxt = "Blue lively smoke."; break;
		case "m_gas2" : wReturnTxt = "Black smoke."; break;
		case "m_gas3" : wReturnTxt = "Purple smoke."; break;
		case "m_gas4" : wReturnTxt = "Ice vapor that gather before evaporating into the air."; break;

		// material (shl : shell)
		case "m_shl1" : wReturnTxt = "A clam's shell."; break;
		case "m_shl2" : wReturnTxt = "An apple snail's pink shell."; break;
		case "m_shl3" : wReturnTxt = "An apple snail's blue shell."; break;

		// material (flw : flower)
		case "m_flw1" : wReturnTxt = "A red flower."; break;
		// Flower codes also hold texts that describe fertilizer, so the tag groups codes by label
		// and not by what the text says they are.
		case "m_flw2" : wReturnTxt = "A blue flower."; break;
		case "m_flw3" : wReturnTxt = "A four-leaf clover."; break;
		case "m_flw4" : wReturnTxt = "A lion flower with 6 petals."; break;
		case "m_flw5" : wReturnTxt = "A flower of darkness. A paper for writing receiver's name is also attached."; break;
		case "m_flw6" : wReturnTxt = "Fertilizer for taking care of your general plant."; break;
		case "m_flw7" : wReturnTxt = "Super fertilizer by Reggu. Accelerate plant's growth even faster than wagging a tail, I tell you."; break;
		case "m_flw8" : wReturnTxt = "A green flower."; break;

		// material (cor : coral)
		case "m_cor1" : wReturnTxt = "Coral."; break;
		case "m_cor2" : wReturnTxt = "Orange coral."; break;
		case "m_cor3" : wReturnTxt = "Purple coral."; break;

		// material (prl : pearl)
		case "m_prl1" : wReturnTxt = "A small pearl."; break;
		case "m_prl2" : wReturnTxt = "A big pearl."; break;
		case "m_prl3" : wReturnTxt = "A big black pearl."; break;

		// material (orb : orb)
		case "m_orb1" : wReturnTxt = "An orb with the power of sand circulating around it."; break;
		case "m_orb2" : wReturnTxt = "An orb that increases magical power to the user."; break;
		case "m_orb3" : wReturnTxt = "An orb of insect souls."; break;
		// m_orb3, m_orb4 and m_orb5 return identical text, while m_orb6 to m_orb8 step through
		// fragment, piece and orb wording.
		case "m_orb4" : wReturnTxt = "An orb of insect souls."; break;
		case "m_orb5" : wReturnTxt = "An orb of insect souls."; break;
		case "m_orb6" : wReturnTxt = "A fragment of pure dark energy."; break;
		case "m_orb7" : wReturnTxt = "A piece of pure dark energy."; break;
		case "m_orb8" : wReturnTxt = "An orb of pure dark energy."; break;
		case "m_orb9" : wReturnTxt = "A shard of energy from an ice block."; break;
		case "m_orb10" : wReturnTxt = "Forest's energy."; break;

		// material (pwd : powder)
		case "m_pwd1" : wReturnTxt = "Gunpowder."; break;
		// m_pwd1 is unrelated to the metal powder texts above; those live under their metal tags,
		// not under m_pwd.
		case "m_pwd2" : wReturnTxt = "mysterious shiny golden powder."; break;
		case "m_pwd3" : wReturnTxt = "mysterious shiny silver powder."; break;
		case "m_pwd4" : wReturnTxt = "mysterious black powder, received from the dimension of darkness."; break;

		// material (swp : sword or spear)
		case "m_swp1" : wReturnTxt = "Black swords shrouded in the shadow of darkness."; break;
		// Each of the twelve m_swp codes returns the darkness sentence for one weapon form, from
		// swords at m_swp1 to a wand at m_swp12.
		case "m_swp2" : wReturnTxt = "A black axe shrouded in the shadow of darkness."; break;
		case "m_swp3" : wReturnTxt = "Black gauntlets shrouded in the shadow of darkness."; break;
		case "m_swp4" : wReturnTxt = "A black spear and shield set shrouded in the shadow of darkness."; break;
		case "m_swp5" : wReturnTxt = "A black dagger shrouded in the shadow of darkness."; break;
		case "m_swp6" : wReturnTxt = "A black bow shrouded in the shadow of darkness."; break;
		case "m_swp7" : wReturnTxt = "A black gun shrouded in the shadow of darkness."; break;
		case "m_swp8" : wReturnTxt = "A black cannon shrouded in the shadow of darkness."; break;
		case "m_swp9" : wReturnTxt = "A little black mike shrouded in the shadow of darkness."; break;
		case "m_swp10" : wReturnTxt = "A black book shrouded in the shadow of darkness."; break;
		case "m_swp11" : wReturnTxt = "A black staff shrouded in the shadow of darkness."; break;
		case "m_swp12" : wReturnTxt = "A black wand shrouded in the shadow of darkness."; break;

		// material (wmt : weapon material)
		case "m_wmt1" : wReturnTxt = "A sharp weapon's part."; break;
		// Weapon-material codes are matched one by one up to m_wmt18, so m_wmt19 returns empty.
		case "m_wmt2" : wReturnTxt = "A long metal pole."; break;
		case "m_wmt3" : wReturnTxt = "Some knots."; break;
		case "m_wmt4" : wReturnTxt = "An iron hammer's part."; break;
		case "m_wmt5" : wReturnTxt = "A sharp short weapon's part."; break;
		case "m_wmt6" : wReturnTxt = "An orb imbued with fire power."; break;
		case "m_wmt7" : wReturnTxt = "An ancient rock digged from an ice field."; break;
		case "m_wmt8" : wReturnTxt = "Dandelion's soft fur."; break;
		case "m_wmt9" : wReturnTxt = "A gun barrel's part."; break;
		case "m_wmt10" : wReturnTxt = "Retouched wood."; break;
		case "m_wmt11" : wReturnTxt = "A metal sheet for defense."; break;
		case "m_wmt12" : wReturnTxt = "A retouched rock."; break;
		case "m_wmt13" : wReturnTxt = "A gem of darkness."; break;
		case "m_wmt14" : wReturnTxt = "A flower decoration made of iron."; break;
		case "m_wmt15" : wReturnTxt = "A durable big razor blade."; break;
		case "m_wmt16" : wReturnTxt = "A toy set larger than normal. Who would play this?"; break;
		case "m_wmt17" : wReturnTxt = "A talon of a legendary beast."; break;
		case "m_wmt18" : wReturnTxt = "A blade of darkness. Used in forging."; break;

		// material (amt : armor material)
		case "m_amt1" : wReturnTxt = "A white piece of an armor."; break;
		// Armor-material codes run m_amt1 to m_amt20, and the texts of m_amt19 and m_amt20 form an
		// armor and helmet pair.
		case "m_amt2" : wReturnTxt = "An orange piece of an armor."; break;
		case "m_amt3" : wReturnTxt = "A blue piece of an armor."; break;
		case "m_amt4" : wReturnTxt = "A plate of the Earth."; break;
		case "m_amt5" : wReturnTxt = "A plate of the sea."; break;
		case "m_amt6" : wReturnTxt = "A shell of a CoralBug."; break;
		case "m_amt7" : wReturnTxt = "A transparent plate."; break;
		case "m_amt8" : wReturnTxt = "A shell of a ReefBug."; break;
		case "m_amt9" : wReturnTxt = "A golden accessories."; break;
		case "m_amt10" : wReturnTxt = "A large piece of a shield."; break;
		case "m_amt11" : wReturnTxt = "The armor structure for creating an insect armor."; break;
		case "m_amt12" : wReturnTxt = "The helemt structure for creating an insect helmet."; break;
		case "m_amt13" : wReturnTxt = "Pieces of dark mirror. Be careful or it will cut your hand."; break;
		case "m_amt14" : wReturnTxt = "Dark mirror. Sometimes reflects..."; break;
		case "m_amt15" : wReturnTxt = "A scale of a legendary creature."; break;
		case "m_amt16" : wReturnTxt = "A lump of something made by crushing substances of darkness together."; break;
		case "m_amt17" : wReturnTxt = "An emblem with the sign of a legendary creature's eye."; break;
		case "m_amt18" : wReturnTxt = "Zerbirus's favourite pillow, its precious pillow."; break;
		case "m_amt19" : wReturnTxt = "A black armor of darkness. For forging an armor set."; break;
		case "m_amt20" : wReturnTxt = "A black helmet of darkness. For forging an armor set."; break;

		// material (ice : ice)
		case "m_ice1" : wReturnTxt = "An ice shard that gives off rainbow color when light meets."; break;
		case "m_ice2" : wReturnTxt = "A special ice block. For making snow cone."; break;
		case "m_ice3" : wReturnTxt = "An ice sheet that never melts."; break;
		case "m_ice4" : wReturnTxt = "Burning snow that never melts."; break;

		//super materials
		case "m_spm1" : wReturnTxt = "A supreme metal with enormous power of light flowing out of it."; break;
		// The super metals m_spm1 to m_spm6 differ only in the element word, so rewording one line
		// means rewording all six to keep them parallel; m_spm7 has a sentence of its own.
		case "m_spm2" : wReturnTxt = "A supreme metal with enormous power of fire flowing out of it."; break;
		case "m_spm3" : wReturnTxt = "A supreme metal with enormous power of wind flowing out of it."; break;
		case "m_spm4" : wReturnTxt = "A supreme metal with enormous power of water flowing out of it."; break;
		case "m_spm5" : wReturnTxt = "A supreme metal with enormous power of earth flowing out of it."; break;
		case "m_spm6" : wReturnTxt = "A supreme metal with enormous power of shadow flowing out of it."; break;
		case "m_spm7" : wReturnTxt = "A mysterious metal that is never seen before, embedded in Nemesis's body."; break;
		}

		// At most one case assignment has run by now, so the result is that case's literal or the
		// starting empty string, never null.
		return wReturnTxt;
	}
}
