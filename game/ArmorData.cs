/*
 * Builds the item record for one armor piece from a text key. getData makes a fresh ItemClass, and
 * a large string switch fills in its name, price, level, weight, optional special text and the
 * eight-slot att stat array. The code after the switch adds a description and the fixed type tag.
 * The description comes from ArmorData_th or ArmorData_eng, chosen by the integer stored under the
 * PlayerPrefs key "language". Nothing is kept between calls: each call reads PlayerPrefs again and
 * returns a new object, and a key that matches no case still comes back as an ItemClass.
 */
using UnityEngine;
/// <summary>
/// The attribute marks the class for Unity serialization, but the class body declares no instance
/// fields, and getData is static, so the attribute plays no part in building the returned record.
/// </summary>
[System.Serializable]
public class  ArmorData : MonoBehaviour{	
	/// <summary>
	/// Takes a key such as "a_wlf40" and returns the matching record. Keys are matched exactly, so
	/// case and spacing matter: "A_wlf40" or "a_wlf40 " hit no case. The switch has no default
	/// branch, so an unknown key, an empty string or null skips every stat assignment. In C#, a
	/// switch on a null string selects no case rather than throwing. In that situation the result
	/// keeps whatever the ItemClass constructor set, apart from the des and cType steps at the end.
	/// </summary>
	static public ItemClass getData(string nCommand){
		// A new object is made on every call, so two calls with the same key give two independent
		// records, and changing one never alters a later lookup. Fields that a case leaves out,
		// most often special and several att slots, keep the values ItemClass gives a new
		// instance.
		ItemClass pData = new ItemClass();
		// These locals name positions in pData.att, not stat values: SHP is slot 0 and the
		// following ones count up to AGI at 7. Cases write att[ATK] instead of att[1], so a reader
		// can see which stat is meant. Swapping two of these numbers would quietly move that stat
		// into another slot for every armor at once.
		int SHP = 0;
		int ATK = 1;
		int DEF = 2;
		// _MATK1 and _MDEF1 are slots 3 and 4. Like the other locals, they are plain array indices
		// and are never changed after being set here.
		int _MATK1 = 3;
		int _MDEF1 = 4;
		int VIT = 5;
		int WIS = 6;
		// AGI, at 7, is the highest index written anywhere below, so pData.att must have room for
		// at least eight entries. With a shorter array, the first write past its end would throw
		// IndexOutOfRangeException and the whole lookup would fail.
		int AGI = 7;
		// command only aliases nCommand for the switch; C# strings are immutable, so nothing is
		// copied. The description step after the switch uses nCommand directly, which is the same
		// string.
		string command = nCommand;
		
		// Keys follow the pattern "a_" plus a group code plus a number, e.g. "a_all", "a_wlf",
		// "a_bsn". The number is a tier label, not the stored level: "a_wlf40" stores lv 46. Case
		// labels must be distinct constants, so each key appears only once, and the order of cases
		// does not affect which one runs. Every case ends in break, since C# does not allow
		// falling through into the next case.
		switch(command){
			// The entry-level piece: lv 0, price 5, weight 1, and only the ATK slot set, to 3. The
			// other seven att slots are left exactly as ItemClass initialised them.
			case "a_all1":
				pData.name = "Novice Cloth";
				pData.price = 5;
				pData.lv = 0;
				pData.att[ATK] = 3;
				pData.weight = 1;
				break;
			// One of the entries that writes all eight att slots, from SHP through AGI; most
			// entries write three to six. Its price is stored as -1000. getData applies no sign
			// check to price, so the value reaches the caller exactly as written.
			case "a_all15":
				pData.name = "Santa costume";
				pData.price = -1000;
				pData.lv = 7;
				pData.att[SHP] = 1;
				pData.att[ATK] = 2;
				pData.att[DEF] = 1;
				pData.att[_MATK1] = 1;
				pData.att[_MDEF1] = 1;
				pData.att[VIT] = 2;
				pData.att[WIS] = 2;
				pData.att[AGI] = 2;
				pData.weight = 1;
				break;
			// a_all43 and a_all44 differ only in name. Every number and the special text are the
			// same, so code that compares armor by stats cannot tell them apart and has to use the
			// key or the name. Their lv is stored as -53, and getData passes that sign through
			// unchanged.
			case "a_all43":
				pData.name = "Marshal Armor (B)";
				pData.price = 16000;
				pData.lv = -53;
				pData.att[SHP] = 10;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 10;
				pData.att[WIS] = 10;
				// special is free text, not a number: "+4% critical" is kept as a string. Anything
				// that applies this bonus has to read it from the text, because no att slot
				// carries it. Most entries never set special at all.
				pData.special = "+4% critical";
				pData.weight = 6;
				break;
			case "a_all44":
				pData.name = "Marshal Armor (R)";
				pData.price = 16000;
				pData.lv = -53;
				pData.att[SHP] = 10;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 10;
				pData.att[WIS] = 10;
				pData.special = "+4% critical";
				pData.weight = 6;
				break;
			// Same shape as the two entries above, with larger figures. Price is 48000 against
			// 16000, lv is -63 against -53, SHP, _MATK1 and WIS are 14 instead of 10, ATK is 30
			// instead of 28, and special reads "+7% critical". Its weight is 5, one lower than the
			// 6 of a_all43 and a_all44.
			case "a_all58":
				pData.name = "Champion Armor";
				pData.price = 48000;
				pData.lv = -63;
				pData.att[SHP] = 14;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 14;
				pData.att[WIS] = 14;
				pData.special = "+7% critical";
				pData.weight = 5;
				break;
			//Wolf
			case "a_wlf5":
				pData.name = "Fanclub shirt";
				// In every group, the 5-tier entry stores price -600, lv 5, weight 1, ATK 2 and
				// AGI 12; only the name changes. Negative prices appear only on the fixed-stat
				// tiers 5, 15, 25, 35, 45, 47, 48 and 65, and on a_all15.
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			// Base, V and R keys share their stats and rise in price and lv. a_wlf10, a_wlf11 and
			// a_wlf12 cost 450, 500 and 700 and store lv 10, 12 and 14, while ATK 12, DEF 2,
			// _MATK1 2 and weight 3 stay fixed. Across all groups, the 10-tier att values add up
			// to 16; here that is 12+2+2.
			case "a_wlf10":
				pData.name = "Warrior Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 12;
				pData.att[DEF] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_wlf11":
				pData.name = "Warrior Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 12;
				pData.att[DEF] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_wlf12":
				pData.name = "Warrior Outfit R";
				pData.price = 700;
				pData.lv = 14;
				pData.att[ATK] = 12;
				pData.att[DEF] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			// Each group's 15-tier summer outfit carries the same numbers: price -1400, lv 14, SHP
			// 4, _MDEF1 4, VIT 8 and weight 3. Only the name varies from group to group.
			case "a_wlf15":
				pData.name = "Wolf's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			// Keys 21 to 24 hold two lines of armor. The odd keys (21, 23) form one line and the
			// even keys (22, 24) another, and the second key of each line is its V form with the
			// same stats. Keys 21 and 22 cost 1200 at lv 22; keys 23 and 24 cost 1400 at lv 24. In
			// every group, each of these records' att values add up to 30, e.g. 20+6+3+1 here.
			case "a_wlf21":
				pData.name = "Soldier Armor";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 1;
				pData.weight = 4;
				break;
			case "a_wlf22":
				pData.name = "Vagabond Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 6;
				pData.att[AGI] = 2;
				pData.weight = 4;
				break;
			case "a_wlf23":
				pData.name = "Soldier Armor V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 1;
				pData.weight = 4;
				break;
			case "a_wlf24":
				pData.name = "Vagabond Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 6;
				pData.att[AGI] = 2;
				pData.weight = 4;
				break;
			// The 25-tier costume stores price -1200, lv 25, ATK 10, VIT 15, AGI 15 and weight 4
			// in every group except the bat group, whose entry stores weight 1.
			case "a_wlf25":
				pData.name = "Butler Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			// Keys 31 to 34 repeat the two-line pattern of 21 to 24 one step higher. Keys 31 and
			// 32 cost 2800 at lv 34, keys 33 and 34 cost 3200 at lv 36, and weight rises to 5.
			// Their att values add up to 42 (28+8+4+2 here); a_cat34, at 40, is the one exception.
			case "a_wlf31":
				pData.name = "Paladin Armor";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 2;
				pData.weight = 5;
				break;
			case "a_wlf32":
				pData.name = "BladeMaster Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[DEF] = 7;
				pData.att[WIS] = 7;
				pData.att[AGI] = 4;
				pData.weight = 5;
				break;
			case "a_wlf33":
				pData.name = "Paladin Armor V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 2;
				pData.weight = 5;
				break;
			case "a_wlf34":
				pData.name = "BladeMaster Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[DEF] = 7;
				pData.att[WIS] = 7;
				pData.att[AGI] = 4;
				pData.weight = 5;
				break;
			// The 35-tier costume has the same numbers in every group: price -1500, lv 35, ATK,
			// _MATK1 and DEF all 13, and weight 5. Each line writes a fixed slot by index, so
			// putting _MATK1 before DEF has no effect on the result.
			case "a_wlf35":
				pData.name = "Jason Costume";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			// The wolf 40 to 42 chain costs 6000, 6400 and 8000 at lv 46, 48 and 50, with
			// identical stats. Most other groups start this chain at 5800, and the whale group
			// uses 7000 and 7500. In every group the 40-tier att values add up to 54, here
			// 38+4+4+2+4+2.
			case "a_wlf40":
				pData.name = "Hero Armor";
				pData.price = 6000;
				pData.lv = 46;
				pData.att[ATK] = 38;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 4;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			case "a_wlf41":
				pData.name = "Hero Armor V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 38;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 4;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			case "a_wlf42":
				pData.name = "Hero Armor R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 38;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 4;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			// The 45-tier costume stores price -1800, lv 45, ATK 10, VIT 21, AGI 21 and weight 6.
			// Set against the 25 tier (10/15/15) and the 65 tier (15/25/25), it shows how these
			// fixed costumes scale across the three levels.
			case "a_wlf45":
				pData.name = "Wolf's Band Shirt";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			// Among the group keys, 47 and 48 are the only ones that set special, and both use
			// "+6% resist". The V form costs -7400 at lv 52 and the R form costs -8600 at lv 54.
			// The pair share their stats, so only price, lv and the name suffix separate them.
			case "a_wlf47":
				pData.name = "Scorpion Armor V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 37;
				pData.att[DEF] = 2;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_wlf48":
				pData.name = "Scorpion Armor R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 37;
				pData.att[DEF] = 2;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			// The 50 to 52 chain costs 11000, 12000 and 13000 at lv 58, 60 and 62, with weight 6.
			// Which slots are filled varies by group, but in all twelve groups the 50-tier att
			// values add up to 66, as in 6+36+6+6+8+4 for this entry.
			case "a_wlf50":
				pData.name = "Fenrir Armor";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 4;
				pData.weight = 6;
				break;
			case "a_wlf51":
				pData.name = "Fenrir Armor V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 4;
				pData.weight = 6;
				break;
			case "a_wlf52":
				pData.name = "Fenrir Armor R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 4;
				pData.weight = 6;
				break;
			// The 65-tier costume stores price -2100, lv 65, ATK 15, VIT 25, AGI 25 and weight 5,
			// one lower than the 45-tier costume's weight even though its stats are higher.
			case "a_wlf65":
				pData.name = "Thai OutFit";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The 80-tier piece costs 30000 at lv 84. This wolf entry writes all eight slots, with
			// ATK 50 and 10 in each of the others, for a total of 120. Most groups' 80-tier
			// entries also total 120, with different ATK values; the panda entry (110) and the cat
			// entry (56) do not.
			case "a_wlf80":
				pData.name = "Wolf's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[SHP] = 10;
				pData.att[ATK] = 50;
				pData.att[_MATK1] = 10;
				pData.att[DEF] = 10;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 10;
				pData.att[WIS] = 10;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			//Bison
			case "a_bsn5":
				pData.name = "StoneAge Cloth";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_bsn10":
				pData.name = "Bison's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 12;
				pData.att[SHP] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_bsn11":
				pData.name = "Bison's Standard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 12;
				pData.att[SHP] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_bsn12":
				pData.name = "Bison's Standard Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 12;
				pData.att[SHP] = 2;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_bsn15":
				pData.name = "Bison's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			// Destroyer Gear at key 21 stores weight 4, while its V form at key 23 stores weight
			// 3. Apart from price, lv and weight the two are equal, so weight is not always shared
			// along a line.
			case "a_bsn21":
				pData.name = "Destroyer Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 22;
				pData.att[SHP] = 5;
				pData.att[AGI] = 3;
				pData.weight = 4;
				break;
			case "a_bsn22":
				pData.name = "Defender Armor";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 24;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 2;
				pData.weight = 4;
				break;
			case "a_bsn23":
				pData.name = "Destroyer Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 22;
				pData.att[SHP] = 5;
				pData.att[AGI] = 3;
				pData.weight = 3;
				break;
			case "a_bsn24":
				pData.name = "Defender Armor V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 24;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 2;
				pData.weight = 4;
				break;
			case "a_bsn25":
				pData.name = "Sportman Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_bsn31":
				pData.name = "Gladiator Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 30;
				pData.att[SHP] = 6;
				pData.att[DEF] = 6;
				pData.weight = 5;
				break;
			case "a_bsn32":
				pData.name = "Warlord Armor";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 32;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 2;
				pData.weight = 5;
				break;
			case "a_bsn33":
				pData.name = "Gladiator Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 30;
				pData.att[SHP] = 6;
				pData.att[DEF] = 6;
				pData.weight = 5;
				break;
			case "a_bsn34":
				pData.name = "Warlord Armor V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 32;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 2;
				pData.weight = 5;
				break;
			case "a_bsn35":
				pData.name = "Dullahan Armor";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_bsn40":
				pData.name = "Havoc Armor";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 36;
				pData.att[SHP] = 6;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.weight = 6;
				break;
			case "a_bsn41":
				pData.name = "Havoc Armor V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 36;
				pData.att[SHP] = 6;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.weight = 6;
				break;
			case "a_bsn42":
				pData.name = "Havoc Armor R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 36;
				pData.att[SHP] = 6;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 6;
				pData.weight = 6;
				break;
			case "a_bsn45":
				pData.name = "Bass Player Vest";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			// The bison 47/48 pair writes no DEF slot and sets ATK to 39, whereas the wolf pair
			// has ATK 37 and DEF 2. The att values add up to 58 in both: 39+15+4 here and
			// 37+2+15+4 there.
			case "a_bsn47":
				pData.name = "Beetle Armor V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 39;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_bsn48":
				pData.name = "Beetle Armor R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 39;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_bsn50":
				pData.name = "Minotaur Armor";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 10;
				pData.att[ATK] = 37;
				pData.att[_MATK1] = 7;
				pData.att[WIS] = 8;
				pData.att[DEF] = 4;
				pData.weight = 6;
				break;
			case "a_bsn51":
				pData.name = "Minotaur Armor V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 10;
				pData.att[ATK] = 37;
				pData.att[_MATK1] = 7;
				pData.att[WIS] = 8;
				pData.att[DEF] = 4;
				pData.weight = 6;
				break;
			case "a_bsn52":
				pData.name = "Minotaur Armor R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 10;
				pData.att[ATK] = 37;
				pData.att[_MATK1] = 7;
				pData.att[WIS] = 8;
				pData.att[DEF] = 4;
				pData.weight = 6;
				break;
			case "a_bsn65":
				pData.name = "American Outfit";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The bison 80-tier entry moves points from ATK into SHP: SHP 20 and ATK 44, against
			// the wolf entry's SHP 10 and ATK 50. Both still add up to 120 over the eight slots.
			case "a_bsn80":
				pData.name = "Bison's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[SHP] = 20;
				pData.att[ATK] = 44;
				pData.att[DEF] = 10;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 8;
				pData.att[VIT] = 8;
				pData.att[WIS] = 10;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			//Panda
			case "a_pnd5":
				pData.name = "Panda's Bib";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_pnd10":
				pData.name = "Panda's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[SHP] = 2;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_pnd11":
				pData.name = "Panda's Standard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[SHP] = 2;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_pnd12":
				pData.name = "Panda's Standard Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[SHP] = 2;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 2;
				pData.weight = 3;
				break;
			case "a_pnd15":
				pData.name = "Panda's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_pnd21":
				pData.name = "Brawler Outfit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[SHP] = 6;
				pData.att[ATK] = 18;
				pData.att[DEF] = 6;
				pData.weight = 4;
				break;
			case "a_pnd22":
				pData.name = "Wuxian Outfit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 6;
				pData.att[AGI] = 4;
				pData.weight = 4;
				break;
			case "a_pnd23":
				pData.name = "Brawler Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[SHP] = 6;
				pData.att[ATK] = 18;
				pData.att[DEF] = 6;
				pData.weight = 4;
				break;
			case "a_pnd24":
				pData.name = "Wuxian Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 6;
				pData.att[AGI] = 4;
				pData.weight = 4;
				break;
			case "a_pnd25":
				pData.name = "Fighter Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_pnd31":
				pData.name = "Striker Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[SHP] = 8;
				pData.att[ATK] = 28;
				pData.att[DEF] = 6;
				pData.weight = 5;
				break;
			case "a_pnd32":
				pData.name = "Sage Outfit";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 8;
				pData.att[AGI] = 6;
				pData.weight = 5;
				break;
			case "a_pnd33":
				pData.name = "Striker Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[SHP] = 8;
				pData.att[ATK] = 28;
				pData.att[DEF] = 6;
				pData.weight = 5;
				break;
			case "a_pnd34":
				pData.name = "Sage Outfit V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 8;
				pData.att[AGI] = 6;
				pData.weight = 5;
				break;
			case "a_pnd35":
				pData.name = "Scarecrow Dungarees";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			// The ShinJitsu chain writes five slots: ATK 30, plus 6 each in SHP, _MDEF1, WIS and
			// AGI. Price and lv follow the 5800/6400/8000 and 46/48/50 pattern used by most groups
			// at this tier.
			case "a_pnd40":
				pData.name = "ShinJitsu Armor";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[SHP] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_pnd41":
				pData.name = "ShinJitsu Armor V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[SHP] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_pnd42":
				pData.name = "ShinJitsu Armor R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[SHP] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_pnd45":
				pData.name = "DevilMetal Suit";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_pnd47":
				pData.name = "Worm Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 35;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 6;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_pnd48":
				pData.name = "Worm Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 35;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 6;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			// The Xion Mao entries write seven slots and leave VIT out. _MATK1 and _MDEF1 are 3
			// each, so the total still comes to 66, like the other 50-tier records.
			case "a_pnd50":
				pData.name = "Xion Mao Armor";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 3;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 8;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_pnd51":
				pData.name = "Xion Mao Armor V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 3;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 8;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_pnd52":
				pData.name = "Xion Mao Armor R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 6;
				pData.att[ATK] = 36;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 3;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 8;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_pnd65":
				pData.name = "German Costume";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The panda 80-tier entry writes seven slots and skips _MDEF1, unlike the other
			// groups' 80-tier entries, which write all eight. Its att values add up to 110.
			case "a_pnd80":
				pData.name = "Panda's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[SHP] = 12;
				pData.att[ATK] = 40;
				pData.att[DEF] = 12;
				pData.att[VIT] = 10;
				pData.att[_MATK1] = 12;
				pData.att[WIS] = 12;
				pData.att[AGI] = 12;
				pData.weight = 7;
				break;

			// Start of the whale-group keys. Its 10 to 12 chain writes only ATK 12 and _MATK1 4,
			// and lv goes 10, 12, 14 as in the wolf chain.
			case "a_whl5":
				pData.name = "Lifebuoy";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_whl10":
				pData.name = "Whale's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 4;
				pData.weight = 3;
				break;
			case "a_whl11":
				pData.name = "Whale's Standard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 4;
				pData.weight = 3;
				break;
			case "a_whl12":
				pData.name = "Whale's Standard Outfit R";
				pData.price = 700;
				pData.lv = 14;
				pData.att[ATK] = 12;
				pData.att[_MATK1] = 4;
				pData.weight = 3;
				break;
			case "a_whl15":
				pData.name = "Whale's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_whl21":
				pData.name = "Lancer Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 24;
				pData.att[_MATK1] = 5;
				pData.att[AGI] = 1;
				pData.weight = 4;
				break;
			case "a_whl22":
				pData.name = "Partisan Robe";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 20;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 2;
				pData.att[WIS] = 4;
				pData.weight = 4;
				break;
			case "a_whl23":
				pData.name = "Lancer Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 24;
				pData.att[_MATK1] = 5;
				pData.att[AGI] = 1;
				pData.weight = 4;
				break;
			case "a_whl24":
				pData.name = "Partisan Robe V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 20;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 2;
				pData.att[WIS] = 4;
				pData.weight = 4;
				break;
			case "a_whl25":
				pData.name = "Chef's Robe";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_whl31":
				pData.name = "AquaKnight Armor";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 35;
				pData.att[_MATK1] = 5;
				pData.att[AGI] = 2;
				pData.weight = 5;
				break;
			case "a_whl32":
				pData.name = "Templar Robe";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 2;
				pData.att[WIS] = 6;
				pData.weight = 5;
				break;
			case "a_whl33":
				pData.name = "AquaKnight Armor V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 35;
				pData.att[_MATK1] = 5;
				pData.att[AGI] = 2;
				pData.weight = 5;
				break;
			case "a_whl34":
				pData.name = "Templar Robe V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 2;
				pData.att[WIS] = 6;
				pData.weight = 5;
				break;
			case "a_whl35":
				pData.name = "Zombie Outfit";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			// The whale 40-tier chain is priced above the usual 5800/6400/8000, at 7000 and 7500.
			// Its lv values (46, 48, 50) and stats follow the same pattern as other groups.
			case "a_whl40":
				pData.name = "Justice Armor";
				pData.price = 7000;
				pData.lv = 46;
				pData.att[ATK] = 35;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 2;
				pData.att[WIS] = 5;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			case "a_whl41":
				pData.name = "Justice Armor V";
				pData.price = 7500;
				pData.lv = 48;
				pData.att[ATK] = 35;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 2;
				pData.att[WIS] = 5;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			// a_whl42 stores the same name and price as a_whl41, "Justice Armor V" at 7500; only
			// lv differs, 50 against 48. Anything that shows only name and price will show these
			// two keys the same.
			case "a_whl42":
				pData.name = "Justice Armor V";
				pData.price = 7500;
				pData.lv = 50;
				pData.att[ATK] = 35;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 2;
				pData.att[WIS] = 5;
				pData.att[AGI] = 2;
				pData.weight = 6;
				break;
			case "a_whl45":
				pData.name = "Rapper Suit";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_whl47":
				pData.name = "Ladybug Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 40;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 3;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_whl48":
				pData.name = "Ladybug Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 40;
				pData.att[_MATK1] = 15;
				pData.att[VIT] = 3;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_whl50":
				pData.name = "Leviathan Armor";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 4;
				pData.att[ATK] = 40;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 5;
				pData.weight = 6;
				break;
			case "a_whl51":
				pData.name = "Leviathan Armor V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 4;
				pData.att[ATK] = 40;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 5;
				pData.weight = 6;
				break;
			case "a_whl52":
				pData.name = "Leviathan Armor R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 4;
				pData.att[ATK] = 40;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 8;
				pData.att[_MDEF1] = 5;
				pData.weight = 6;
				break;
			case "a_whl65":
				pData.name = "Korean Robe";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// At ATK 60, the whale 80-tier entry has the highest ATK of any 80-tier entry. Its
			// other seven slots add up to 60, for 120 in all.
			case "a_whl80":
				pData.name = "Whale's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[SHP] = 10;
				pData.att[ATK] = 60;
				pData.att[DEF] = 8;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 8;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.att[AGI] = 8;
				pData.weight = 7;
				break;
			// Start of the cat-group keys. Its 10 to 12 chain spreads the 16 points as ATK 10, DEF
			// 3 and AGI 3, with lv 10, 12 and 14.
			case "a_cat5":
				pData.name = "Plushy Cat Outfit";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_cat10":
				pData.name = "Cat's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[DEF] = 3;
				pData.att[AGI] = 3;
				pData.weight = 3;
				break;
			case "a_cat11":
				pData.name = "Cat's Standard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[DEF] = 3;
				pData.att[AGI] = 3;
				pData.weight = 3;
				break;
			case "a_cat12":
				pData.name = "Cat's Standard Outfit R";
				pData.price = 700;
				pData.lv = 14;
				pData.att[ATK] = 10;
				pData.att[DEF] = 3;
				pData.att[AGI] = 3;
				pData.weight = 3;
				break;
			case "a_cat15":
				pData.name = "Cat's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_cat21":
				pData.name = "Adventurer Cloth";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 18;
				pData.att[_MDEF1] = 2;
				pData.att[VIT] = 4;
				pData.att[AGI] = 6;
				pData.weight = 4;
				break;
			case "a_cat22":
				pData.name = "Rogue Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[SHP] = 2;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 6;
				pData.weight = 4;
				break;
			case "a_cat23":
				pData.name = "Adventurer Cloth V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 18;
				pData.att[_MDEF1] = 2;
				pData.att[VIT] = 4;
				pData.att[AGI] = 6;
				pData.weight = 4;
				break;
			case "a_cat24":
				pData.name = "Rogue Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[SHP] = 2;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 6;
				pData.weight = 4;
				break;
			case "a_cat25":
				pData.name = "Chinese Dress";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_cat31":
				pData.name = "Gambler Cloth";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 6;
				pData.att[AGI] = 10;
				pData.weight = 5;
				break;
			case "a_cat32":
				pData.name = "Assassin Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[SHP] = 6;
				pData.att[ATK] = 20;
				pData.att[DEF] = 8;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_cat33":
				pData.name = "Gambler Cloth V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 6;
				pData.att[AGI] = 10;
				pData.weight = 5;
				break;
			// Assassin Gear V writes SHP 4, while the base Assassin Gear (a_cat32) writes SHP 6;
			// all other stats match. Its att values therefore add up to 40 against 42 for the
			// base, so base and V are not exact copies in this line.
			case "a_cat34":
				pData.name = "Assassin Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[SHP] = 4;
				pData.att[ATK] = 20;
				pData.att[DEF] = 8;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_cat35":
				pData.name = "Freddie Costume";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_cat40":
				pData.name = "Pirate Gear";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[SHP] = 4;
				pData.att[ATK] = 24;
				pData.att[DEF] = 6;
				pData.att[VIT] = 4;
				pData.att[WIS] = 8;
				pData.att[AGI] = 8;
				pData.weight = 6;
				break;
			case "a_cat41":
				pData.name = "Pirate Gear V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[SHP] = 4;
				pData.att[ATK] = 24;
				pData.att[DEF] = 6;
				pData.att[VIT] = 4;
				pData.att[WIS] = 8;
				pData.att[AGI] = 8;
				pData.weight = 6;
				break;
			case "a_cat42":
				pData.name = "Pirate Gear R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[SHP] = 4;
				pData.att[ATK] = 24;
				pData.att[DEF] = 6;
				pData.att[VIT] = 4;
				pData.att[WIS] = 8;
				pData.att[AGI] = 8;
				pData.weight = 6;
				break;
			case "a_cat45":
				pData.name = "Hip Hop Costume";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_cat47":
				pData.name = "Dragonfly Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 35;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 4;
				pData.att[AGI] = 2;
				pData.special = "+6% resist";
				pData.weight = 5;
				break;
			case "a_cat48":
				pData.name = "Dragonfly Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 35;
				pData.att[DEF] = 6;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 4;
				pData.att[AGI] = 2;
				pData.special = "+6% resist";
				pData.weight = 5;
				break;
			case "a_cat50":
				pData.name = "Muezza Gear";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 6;
				pData.att[ATK] = 33;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 10;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_cat51":
				pData.name = "Muezza Gear V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 6;
				pData.att[ATK] = 33;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 10;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_cat52":
				pData.name = "Muezza Gear R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 6;
				pData.att[ATK] = 33;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 2;
				pData.att[WIS] = 10;
				pData.att[AGI] = 6;
				pData.weight = 6;
				break;
			case "a_cat65":
				pData.name = "Arab Robe";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The cat 80-tier entry writes all eight slots but with small values: ATK 35, DEF 9,
			// and 2 in each of the rest. That adds up to 56, well below the 120 of most other
			// 80-tier entries.
			case "a_cat80":
				pData.name = "Cat's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[SHP] = 2;
				pData.att[ATK] = 35;
				pData.att[DEF] = 9;
				pData.att[VIT] = 2;
				pData.att[_MDEF1] = 2;
				pData.att[_MATK1] = 2;
				pData.att[WIS] = 2;
				pData.att[AGI] = 2;
				pData.weight = 7;
				break;
			// Start of the chameleon-group keys. The three 10 to 12 entries all store the same
			// name, "Chameleon's Standard Outfit", with no V or R suffix. They still differ in
			// price (450/500/700) and lv (10/12/14), so only the key tells them apart.
			case "a_chm5":
				pData.name = "Greek Outfit";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_chm10":
				pData.name = "Chameleon's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[DEF] = 2;
				pData.att[VIT] = 4;
				pData.weight = 3;
				break;
			case "a_chm11":
				pData.name = "Chameleon's Standard Outfit";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[DEF] = 2;
				pData.att[VIT] = 4;
				pData.weight = 3;
				break;
			case "a_chm12":
				pData.name = "Chameleon's Standard Outfit";
				pData.price = 700;
				pData.lv = 14;
				pData.att[ATK] = 10;
				pData.att[DEF] = 2;
				pData.att[VIT] = 4;
				pData.weight = 3;
				break;
			case "a_chm15":
				pData.name = "Chameleon's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_chm21":
				pData.name = "Tactician Outfit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 18;
				pData.att[DEF] = 6;
				pData.att[VIT] = 6;
				pData.weight = 4;
				break;
			case "a_chm22":
				pData.name = "Buster Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 20;
				pData.att[WIS] = 6;
				pData.att[AGI] = 4;
				pData.weight = 4;
				break;
			case "a_chm23":
				pData.name = "Tactician Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 18;
				pData.att[DEF] = 6;
				pData.att[VIT] = 6;
				pData.weight = 4;
				break;
			case "a_chm24":
				pData.name = "Buster Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 20;
				pData.att[WIS] = 6;
				pData.att[AGI] = 4;
				pData.weight = 4;
				break;
			case "a_chm25":
				pData.name = "Snooker Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_chm31":
				pData.name = "Trickster Outfit";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[DEF] = 8;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_chm32":
				pData.name = "Slayer Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 26;
				pData.att[WIS] = 10;
				pData.att[AGI] = 6;
				pData.weight = 5;
				break;
			case "a_chm33":
				pData.name = "Trickster Outfit V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[DEF] = 8;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_chm34":
				pData.name = "Slayer Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 26;
				pData.att[WIS] = 10;
				pData.att[AGI] = 6;
				pData.weight = 5;
				break;
			case "a_chm35":
				pData.name = "Skeleton Robe";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_chm40":
				pData.name = "Commander Gear";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[VIT] = 7;
				pData.att[WIS] = 7;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_chm41":
				pData.name = "Commander Gear V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[VIT] = 7;
				pData.att[WIS] = 7;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_chm42":
				pData.name = "Commander Gear R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[VIT] = 7;
				pData.att[WIS] = 7;
				pData.att[AGI] = 4;
				pData.weight = 6;
				break;
			case "a_chm45":
				pData.name = "Guitarist Shirt";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_chm47":
				pData.name = "Mantis Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 34;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 4;
				pData.att[WIS] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_chm48":
				pData.name = "Mantis Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 34;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 11;
				pData.att[VIT] = 4;
				pData.att[WIS] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_chm50":
				pData.name = "Draken Gear";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[SHP] = 5;
				pData.att[ATK] = 31;
				pData.att[DEF] = 7;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_chm51":
				pData.name = "Draken Gear V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[SHP] = 5;
				pData.att[ATK] = 31;
				pData.att[DEF] = 7;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_chm52":
				pData.name = "Draken Gear R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[SHP] = 5;
				pData.att[ATK] = 31;
				pData.att[DEF] = 7;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_chm65":
				pData.name = "Chinese Robe";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The name "God Armor" is also stored by a_mnk80, a_shp80 and a_bat80. Names are
			// therefore not unique in this table, and the command key is the only identifier that
			// separates these records.
			case "a_chm80":
				pData.name = "God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 42;
				pData.att[SHP] = 12;
				pData.att[DEF] = 12;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 12;
				pData.att[WIS] = 12;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			// Start of the rabbit-group keys. Its 10 to 12 chain uses ATK 10, _MDEF1 3 and WIS 3,
			// with lv 10, 12 and 14.
			case "a_rab5":
				pData.name = "Rabbit's RainCoat";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_rab10":
				pData.name = "Shooter Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_rab11":
				pData.name = "Shooter Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_rab12":
				pData.name = "Shooter Outfit R";
				pData.price = 700;
				pData.lv = 14;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_rab15":
				pData.name = "Rabbit's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_rab21":
				pData.name = "Nurse Uniform";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 7;
				pData.att[VIT] = 7;
				pData.weight = 4;
				break;
			case "a_rab22":
				pData.name = "Trader Outfir";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_rab23":
				pData.name = "Nurse Uniform V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 7;
				pData.att[VIT] = 7;
				pData.weight = 4;
				break;
			case "a_rab24":
				pData.name = "Trader Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[DEF] = 6;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_rab25":
				pData.name = "Medic Uniform";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_rab31":
				pData.name = "Alchemist Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_rab32":
				pData.name = "Merchant Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[DEF] = 8;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_rab33":
				pData.name = "Alchemist Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_rab34":
				pData.name = "Merchant Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[DEF] = 8;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_rab35":
				pData.name = "Witch Robe";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_rab40":
				pData.name = "Magistrate Suit";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_rab41":
				pData.name = "Magistrate Suit V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_rab42":
				pData.name = "Magistrate Suit R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_rab45":
				pData.name = "Keytarist Costume";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_rab47":
				pData.name = "Ant Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 36;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 4;
				pData.att[AGI] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_rab48":
				pData.name = "Ant Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 36;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 4;
				pData.att[AGI] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			// a_rab50 writes _MATK1 second, while a_rab51 and a_rab52 write it last. Each line
			// targets a fixed slot, so all three records end up with the same att contents.
			case "a_rab50":
				pData.name = "Kalulu Gear";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 31;
				pData.att[_MATK1] = 3;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_rab51":
				pData.name = "Kalulu Gear V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 31;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.att[_MATK1] = 3;
				pData.weight = 6;
				break;
			case "a_rab52":
				pData.name = "Kalulu Gear R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 31;
				pData.att[DEF] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 5;
				pData.att[WIS] = 10;
				pData.att[AGI] = 5;
				pData.att[_MATK1] = 3;
				pData.weight = 6;
				break;
			case "a_rab65":
				pData.name = "Spanish Dress";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The rabbit 80-tier entry writes all eight slots, with ATK 44, AGI 8, SHP and _MATK1
			// at 10, and DEF, _MDEF1, VIT and WIS at 12. That adds up to 120.
			case "a_rab80":
				pData.name = "Rabbit's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 44;
				pData.att[SHP] = 10;
				pData.att[DEF] = 12;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 12;
				pData.att[VIT] = 12;
				pData.att[WIS] = 12;
				pData.att[AGI] = 8;
				pData.weight = 7;
				break;
			// Start of the mole-group keys. Its 10 to 12 chain uses ATK 10, _MATK1 3 and WIS 3.
			// a_mol11 and a_mol12 both store lv 12.
			case "a_mol5":
				pData.name = "Barrel Suit";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_mol10":
				pData.name = "Mole's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_mol11":
				pData.name = "Mole's Standard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_mol12":
				pData.name = "Mole's Standard Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 3;
				pData.att[WIS] = 3;
				pData.weight = 3;
				break;
			case "a_mol15":
				pData.name = "Mole's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_mol21":
				pData.name = "Infantry Gear";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 14;
				pData.att[SHP] = 4;
				pData.att[DEF] = 4;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_mol22":
				pData.name = "Steam Suit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 2;
				pData.weight = 4;
				break;
			case "a_mol23":
				pData.name = "Infantry Gear V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 14;
				pData.att[SHP] = 4;
				pData.att[DEF] = 4;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_mol24":
				pData.name = "Steam Suit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 2;
				pData.weight = 4;
				break;
			case "a_mol25":
				pData.name = "Trumpetter Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_mol31":
				pData.name = "Bomber Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[SHP] = 5;
				pData.att[DEF] = 5;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_mol32":
				pData.name = "Machinist Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 5;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_mol33":
				pData.name = "Bomber Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[SHP] = 5;
				pData.att[DEF] = 5;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_mol34":
				pData.name = "Machinist Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 28;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 5;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_mol35":
				pData.name = "Franken Coat";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_mol40":
				pData.name = "Capital Outfit";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[SHP] = 4;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_mol41":
				pData.name = "Capital Outfit V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[SHP] = 4;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_mol42":
				pData.name = "Capital Outfit R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[SHP] = 4;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 6;
				break;
			case "a_mol45":
				pData.name = "Drummer Jacket";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_mol47":
				pData.name = "Bee Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 37;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 13;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_mol48":
				pData.name = "Bee Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 37;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 13;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			// The Moltalic entries assign slots in a different order from the neighbouring groups,
			// but the values are what count: 35+5+7+10+5+4 gives the 66 shared by all 50-tier
			// records.
			case "a_mol50":
				pData.name = "Moltalic Gear";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 35;
				pData.att[SHP] = 5;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 10;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 4;
				pData.weight = 6;
				break;
			case "a_mol51":
				pData.name = "Moltalic Gear V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 35;
				pData.att[SHP] = 5;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 10;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 4;
				pData.weight = 6;
				break;
			case "a_mol52":
				pData.name = "Moltalic Gear R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 35;
				pData.att[SHP] = 5;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 10;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 4;
				pData.weight = 6;
				break;
			case "a_mol65":
				pData.name = "African Costume";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The mole 80-tier entry has _MATK1 16, the highest _MATK1 among the 80-tier entries.
			// With ATK 48, SHP 12, DEF and _MDEF1 at 10, and VIT, WIS and AGI at 8, it adds up to
			// 120.
			case "a_mol80":
				pData.name = "Mole's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 48;
				pData.att[SHP] = 12;
				pData.att[DEF] = 10;
				pData.att[_MATK1] = 16;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.att[AGI] = 8;
				pData.weight = 7;
				break;
			// Start of the monkey-group keys. The three 10 to 12 entries share the name "Monkey's
			// Standard Outfit" with no suffix, and a_mnk11 and a_mnk12 both store lv 12. Only the
			// key and the price (500 against 700) separate those two.
			case "a_mnk5":
				pData.name = "Monkey's Pajama";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_mnk10":
				pData.name = "Monkey's Standard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 4;
				pData.weight = 3;
				break;
			case "a_mnk11":
				pData.name = "Monkey's Standard Outfit";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 4;
				pData.weight = 3;
				break;
			case "a_mnk12":
				pData.name = "Monkey's Standard Outfit";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 4;
				pData.weight = 3;
				break;
			case "a_mnk15":
				pData.name = "Monkey's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_mnk21":
				pData.name = "FireSeer Outfit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_mnk22":
				pData.name = "EarthShaman Outfit";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 18;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 2;
				pData.weight = 4;
				break;
			case "a_mnk23":
				pData.name = "FireSeer Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_mnk24":
				pData.name = "EarthShaman Outfit V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 18;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 2;
				pData.weight = 4;
				break;
			case "a_mnk25":
				pData.name = "Magician Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_mnk31":
				pData.name = "Pyromancer Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_mnk32":
				pData.name = "Geomancer Gear";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 26;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_mnk33":
				pData.name = "Pyromancer Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_mnk34":
				pData.name = "Geomancer Gear V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 26;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_mnk35":
				pData.name = "Hollow Coat";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_mnk40":
				pData.name = "Theurgist outfit";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_mnk41":
				pData.name = "Theurgist outfit V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_mnk42":
				pData.name = "Theurgist outfit R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_mnk45":
				pData.name = "Country Jacket";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_mnk47":
				pData.name = "Spider Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 15;
				pData.att[_MDEF1] = 5;
				pData.att[WIS] = 4;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_mnk48":
				pData.name = "Spider Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 15;
				pData.att[_MDEF1] = 5;
				pData.att[WIS] = 4;
				pData.att[VIT] = 4;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_mnk50":
				pData.name = "Goku Gear";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 31;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 11;
				pData.att[WIS] = 14;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_mnk51":
				pData.name = "Goku Gear V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 31;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 11;
				pData.att[WIS] = 14;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_mnk52":
				pData.name = "Goku Gear R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 31;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 11;
				pData.att[WIS] = 14;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_mnk65":
				pData.name = "English Costume";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The monkey 80-tier entry stores weight 6, while most 80-tier entries store 7. Its
			// att values (50+10+4+10+12+12+12+10) still add up to 120.
			case "a_mnk80":
				pData.name = "God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 50;
				pData.att[SHP] = 10;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 12;
				pData.att[VIT] = 12;
				pData.att[WIS] = 12;
				pData.att[AGI] = 10;
				pData.weight = 6;
				break;
			// Start of the sheep-group keys. Its 10 to 12 chain uses ATK 10, _MDEF1 4 and WIS 2,
			// and a_shp11 and a_shp12 both store lv 12.
			case "a_shp5":
				pData.name = "Sheep Fur";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_shp10":
				pData.name = "Priest Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 2;
				pData.weight = 3;
				break;
			case "a_shp11":
				pData.name = "Priest Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 2;
				pData.weight = 3;
				break;
			case "a_shp12":
				pData.name = "Priest Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 2;
				pData.weight = 3;
				break;
			case "a_shp15":
				pData.name = "Sheep's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_shp21":
				pData.name = "Cleric Robe";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 6;
				pData.weight = 4;
				break;
			case "a_shp22":
				pData.name = "LightSeer Tonic";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 6;
				pData.att[WIS] = 4;
				pData.weight = 4;
				break;
			case "a_shp23":
				pData.name = "Cleric Robe V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 6;
				pData.weight = 4;
				break;
			case "a_shp24":
				pData.name = "LightSeer Tonic V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 6;
				pData.att[WIS] = 4;
				pData.weight = 4;
				break;
			case "a_shp25":
				pData.name = "Waitress Dress";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_shp31":
				pData.name = "Hierophant Robe";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_shp32":
				pData.name = "Enchanter Dress";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 8;
				pData.att[VIT] = 8;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_shp33":
				pData.name = "Hierophant Robe V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 8;
				pData.weight = 5;
				break;
			case "a_shp34":
				pData.name = "Enchanter Dress V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 8;
				pData.att[VIT] = 8;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_shp35":
				pData.name = "MaeNak Costume";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_shp40":
				pData.name = "Holy Robe";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 6;
				break;
			case "a_shp41":
				pData.name = "Holy Robe V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 6;
				break;
			case "a_shp42":
				pData.name = "Holy Robe R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 6;
				break;
			case "a_shp45":
				pData.name = "Singer Dress";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_shp47":
				pData.name = "Moth Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 29;
				pData.att[_MATK1] = 13;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 6;
				pData.att[WIS] = 5;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_shp48":
				pData.name = "Moth Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 29;
				pData.att[_MATK1] = 13;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 6;
				pData.att[WIS] = 5;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_shp50":
				pData.name = "Oveja Robe";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 14;
				pData.att[VIT] = 10;
				pData.weight = 6;
				break;
			case "a_shp51":
				pData.name = "Oveja Robe V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 14;
				pData.att[VIT] = 10;
				pData.weight = 6;
				break;
			case "a_shp52":
				pData.name = "Oveja Robe R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 2;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 14;
				pData.att[VIT] = 10;
				pData.weight = 6;
				break;
			case "a_shp65":
				pData.name = "Russian Costume";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The sheep 80-tier entry is another "God Armor". It stores weight 7, and its values
			// (48+8+8+10+12+12+12+10) add up to 120.
			case "a_shp80":
				pData.name = "God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 48;
				pData.att[SHP] = 8;
				pData.att[DEF] = 8;
				pData.att[_MATK1] = 10;
				pData.att[_MDEF1] = 12;
				pData.att[VIT] = 12;
				pData.att[WIS] = 12;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			// Start of the penguin-group keys. Its 10-tier chain has the lowest ATK at that tier,
			// 8, with _MDEF1 4 and WIS 4 making up the usual 16. a_pgn11 and a_pgn12 both store lv
			// 12.
			case "a_pgn5":
				pData.name = "Penguin's Box";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_pgn10":
				pData.name = "Wizard Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 8;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 4;
				pData.weight = 3;
				break;
			case "a_pgn11":
				pData.name = "Wizard Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 8;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 4;
				pData.weight = 3;
				break;
			case "a_pgn12":
				pData.name = "Wizard Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 8;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 4;
				pData.weight = 3;
				break;
			case "a_pgn15":
				pData.name = "Penguin's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_pgn21":
				pData.name = "StarSage Robe";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_pgn22":
				pData.name = "IceMage Coat";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 4;
				pData.weight = 4;
				break;
			case "a_pgn23":
				pData.name = "StarSage Robe V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 14;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 8;
				pData.weight = 4;
				break;
			case "a_pgn24":
				pData.name = "IceMage Coat V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 4;
				pData.weight = 4;
				break;
			case "a_pgn25":
				pData.name = "Fire Fighter Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 4;
				break;
			case "a_pgn31":
				pData.name = "AstralSage Robe";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_pgn32":
				pData.name = "FrostMage Coat";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 12;
				pData.att[VIT] = 6;
				pData.weight = 5;
				break;
			case "a_pgn33":
				pData.name = "AstralSage Robe V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 22;
				pData.att[_MDEF1] = 10;
				pData.att[WIS] = 10;
				pData.weight = 5;
				break;
			case "a_pgn34":
				pData.name = "FrostMage Coat V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 12;
				pData.att[VIT] = 6;
				pData.weight = 5;
				break;
			case "a_pgn35":
				pData.name = "Yurei Yukata";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_pgn40":
				pData.name = "Archmage Robe";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 6;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_pgn41":
				pData.name = "Archmage Robe V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 6;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_pgn42":
				pData.name = "Archmage Robe R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 28;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 6;
				pData.att[WIS] = 10;
				pData.weight = 6;
				break;
			case "a_pgn45":
				pData.name = "Super Star Coat";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_pgn47":
				pData.name = "Mosquito Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 28;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 4;
				pData.att[WIS] = 5;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_pgn48":
				pData.name = "Mosquito Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 28;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 4;
				pData.att[WIS] = 5;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_pgn50":
				pData.name = "Skadi Robe";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 29;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.att[VIT] = 3;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_pgn51":
				pData.name = "Skadi Robe V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 29;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.att[VIT] = 3;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_pgn52":
				pData.name = "Skadi Robe R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 29;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.att[VIT] = 3;
				pData.att[AGI] = 5;
				pData.weight = 6;
				break;
			case "a_pgn65":
				pData.name = "French Costume";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The penguin 80-tier entry stores weight 6 and adds up to 120 (40 plus 10, 10 and
			// five slots of 12).
			case "a_pgn80":
				pData.name = "Penquin's God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 40;
				pData.att[SHP] = 10;
				pData.att[DEF] = 10;
				pData.att[VIT] = 12;
				pData.att[_MDEF1] = 12;
				pData.att[WIS] = 12;
				pData.att[_MATK1] = 12;
				pData.att[AGI] = 12;
				pData.weight = 6;
				break;
			// Start of the bat-group keys, the last group before the 60 to 62 block. Its 10 to 12
			// chain uses ATK 10, _MDEF1 3 and VIT 3, and a_bat11 and a_bat12 both store lv 12.
			case "a_bat5":
				pData.name = "Bat's Bathrobe";
				pData.price = -600;
				pData.lv = 5;
				pData.att[ATK] = 2;
				pData.att[AGI] = 12;
				pData.weight = 1;
				break;
			case "a_bat10":
				pData.name = "NightMage Outfit";
				pData.price = 450;
				pData.lv = 10;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 3;
				pData.weight = 3;
				break;
			case "a_bat11":
				pData.name = "NightMage Outfit V";
				pData.price = 500;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 3;
				pData.weight = 3;
				break;
			case "a_bat12":
				pData.name = "NightMage Outfit R";
				pData.price = 700;
				pData.lv = 12;
				pData.att[ATK] = 10;
				pData.att[_MDEF1] = 3;
				pData.att[VIT] = 3;
				pData.weight = 3;
				break;
			case "a_bat15":
				pData.name = "Bat's Summer Outfit";
				pData.price = -1400;
				pData.lv = 14;
				pData.att[SHP] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 8;
				pData.weight = 3;
				break;
			case "a_bat21":
				pData.name = "Warlock Robe";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 18;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 3;
				pData.att[WIS] = 3;
				pData.weight = 4;
				break;
			case "a_bat22":
				pData.name = "Illusionist Dress";
				pData.price = 1200;
				pData.lv = 22;
				pData.att[ATK] = 16;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 6;
				pData.weight = 3;
				break;
			case "a_bat23":
				pData.name = "Warlock Robe V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 18;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 3;
				pData.att[WIS] = 3;
				pData.weight = 4;
				break;
			case "a_bat24":
				pData.name = "Illusionist Dress V";
				pData.price = 1400;
				pData.lv = 24;
				pData.att[ATK] = 16;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 4;
				pData.att[VIT] = 6;
				pData.weight = 3;
				break;
			// This 25-tier costume matches the other groups' 25-tier costumes in price, lv and
			// stats, but stores weight 1 instead of 4.
			case "a_bat25":
				pData.name = "Teacher Outfit";
				pData.price = -1200;
				pData.lv = 25;
				pData.att[ATK] = 10;
				pData.att[VIT] = 15;
				pData.att[AGI] = 15;
				pData.weight = 1;
				break;
			case "a_bat31":
				pData.name = "ShadowCaller Robe";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 4;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_bat32":
				pData.name = "DreamCaster Dress Outfit";
				pData.price = 2800;
				pData.lv = 34;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_bat33":
				pData.name = "ShadowCaller Robe V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 24;
				pData.att[_MDEF1] = 10;
				pData.att[VIT] = 4;
				pData.att[WIS] = 4;
				pData.weight = 5;
				break;
			case "a_bat34":
				pData.name = "DreamCaster Dress V";
				pData.price = 3200;
				pData.lv = 36;
				pData.att[ATK] = 20;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 10;
				pData.weight = 5;
				break;
			case "a_bat35":
				pData.name = "Vampire Gown";
				pData.price = -1500;
				pData.lv = 35;
				pData.att[ATK] = 13;
				pData.att[_MATK1] = 13;
				pData.att[DEF] = 13;
				pData.weight = 5;
				break;
			case "a_bat40":
				pData.name = "Queen Gown";
				pData.price = 5800;
				pData.lv = 46;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 4;
				pData.att[VIT] = 8;
				pData.weight = 6;
				break;
			case "a_bat41":
				pData.name = "Queen Gown V";
				pData.price = 6400;
				pData.lv = 48;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 4;
				pData.att[VIT] = 8;
				pData.weight = 6;
				break;
			case "a_bat42":
				pData.name = "Queen Gown R";
				pData.price = 8000;
				pData.lv = 50;
				pData.att[ATK] = 30;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 8;
				pData.att[WIS] = 4;
				pData.att[VIT] = 8;
				pData.weight = 6;
				break;
			case "a_bat45":
				pData.name = "Rock Diva Costume";
				pData.price = -1800;
				pData.lv = 45;
				pData.att[ATK] = 10;
				pData.att[VIT] = 21;
				pData.att[AGI] = 21;
				pData.weight = 6;
				break;
			case "a_bat47":
				pData.name = "Butterfly Suit V";
				pData.price = -7400;
				pData.lv = 52;
				pData.att[ATK] = 32;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 6;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_bat48":
				pData.name = "Butterfly Suit R";
				pData.price = -8600;
				pData.lv = 54;
				pData.att[ATK] = 32;
				pData.att[DEF] = 4;
				pData.att[_MATK1] = 11;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 6;
				pData.special = "+6% resist";
				pData.weight = 6;
				break;
			case "a_bat50":
				pData.name = "Succubus Robe";
				pData.price = 11000;
				pData.lv = 58;
				pData.att[ATK] = 31;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 12;
				pData.att[VIT] = 14;
				pData.weight = 6;
				break;
			case "a_bat51":
				pData.name = "Succubus Robe V";
				pData.price = 12000;
				pData.lv = 60;
				pData.att[ATK] = 31;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 12;
				pData.att[VIT] = 14;
				pData.weight = 6;
				break;
			case "a_bat52":
				pData.name = "Succubus Robe R";
				pData.price = 13000;
				pData.lv = 62;
				pData.att[ATK] = 31;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 12;
				pData.att[VIT] = 14;
				pData.weight = 6;
				break;
			case "a_bat65":
				pData.name = "Japanese Dress";
				pData.price = -2100;
				pData.lv = 65;
				pData.att[ATK] = 15;
				pData.att[VIT] = 25;
				pData.att[AGI] = 25;
				pData.weight = 5;
				break;
			// The bat 80-tier entry carries exactly the same numbers as a_pgn80: ATK 40, SHP and
			// DEF 10, 12 in the other five slots, and weight 6. The two differ only in name.
			case "a_bat80":
				pData.name = "God Armor";
				pData.price = 30000;
				pData.lv = 84;
				pData.att[ATK] = 40;
				pData.att[SHP] = 10;
				pData.att[DEF] = 10;
				pData.att[VIT] = 12;
				pData.att[_MDEF1] = 12;
				pData.att[WIS] = 12;
				pData.att[_MATK1] = 12;
				pData.att[AGI] = 12;
				pData.weight = 6;
				break;
			// The 60 to 62 keys for all twelve groups sit here, after the last group's block.
			// Switch matching does not depend on where a case is placed. In this block, base, V
			// and R all cost 25000; only lv rises, from 70 to 72 to 74, and the weight is 7
			// throughout. Most of these records add up to 87, e.g. 8+51+7+7+7+7 here.
			case "a_wlf60":
				pData.name = "Pegasus Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 8;
				pData.att[ATK] = 51;
				pData.att[DEF] = 7;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 7;
				pData.weight = 7;
				break;
			case "a_wlf61":
				pData.name = "Pegasus Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 8;
				pData.att[ATK] = 51;
				pData.att[DEF] = 7;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 7;
				pData.weight = 7;
				break;
			case "a_wlf62":
				pData.name = "Pegasus Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 8;
				pData.att[ATK] = 51;
				pData.att[DEF] = 7;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 7;
				pData.att[WIS] = 7;
				pData.weight = 7;
				break;
			// Titan Armor puts 15 into SHP, the highest SHP in the 60 to 62 block, and still adds
			// up to 87 with ATK 54, DEF 5, _MATK1 9 and WIS 4.
			case "a_bsn60":
				pData.name = "Titan Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 15;
				pData.att[ATK] = 54;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 4;
				pData.weight = 7;
				break;
			case "a_bsn61":
				pData.name = "Titan Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 15;
				pData.att[ATK] = 54;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 4;
				pData.weight = 7;
				break;
			case "a_bsn62":
				pData.name = "Titan Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 15;
				pData.att[ATK] = 54;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 9;
				pData.att[WIS] = 4;
				pData.weight = 7;
				break;
			// The Ogre entries spread their 87 points over seven slots, leaving only VIT
			// unwritten.
			case "a_pnd60":
				pData.name = "Ogre Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 9;
				pData.att[ATK] = 51;
				pData.att[DEF] = 9;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 5;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			case "a_pnd61":
				pData.name = "Ogre Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 9;
				pData.att[ATK] = 51;
				pData.att[DEF] = 9;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 5;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			case "a_pnd62":
				pData.name = "Ogre Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 9;
				pData.att[ATK] = 51;
				pData.att[DEF] = 9;
				pData.att[_MATK1] = 5;
				pData.att[_MDEF1] = 4;
				pData.att[WIS] = 5;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			// Dragon Armor has ATK 59, the highest ATK in the 60 to 62 block. It pairs that with
			// _MATK1 12 and writes no DEF, VIT or AGI slot.
			case "a_whl60":
				pData.name = "Dragon Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 4;
				pData.att[ATK] = 59;
				pData.att[_MATK1] = 12;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 7;
				break;
			case "a_whl61":
				pData.name = "Dragon Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 4;
				pData.att[ATK] = 59;
				pData.att[_MATK1] = 12;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 7;
				break;
			case "a_whl62":
				pData.name = "Dragon Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 4;
				pData.att[ATK] = 59;
				pData.att[_MATK1] = 12;
				pData.att[_MDEF1] = 6;
				pData.att[WIS] = 6;
				pData.weight = 7;
				break;
			// Sekhmet Armor writes five slots: SHP 7, ATK 50, DEF 12, WIS 8 and AGI 10. That adds
			// up to 87, like most records in this block.
			case "a_cat60":
				pData.name = "Sekhmet Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 7;
				pData.att[ATK] = 50;
				pData.att[DEF] = 12;
				pData.att[WIS] = 8;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			case "a_cat61":
				pData.name = "Sekhmet Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 7;
				pData.att[ATK] = 50;
				pData.att[DEF] = 12;
				pData.att[WIS] = 8;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			case "a_cat62":
				pData.name = "Sekhmet Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 7;
				pData.att[ATK] = 50;
				pData.att[DEF] = 12;
				pData.att[WIS] = 8;
				pData.att[AGI] = 10;
				pData.weight = 7;
				break;
			case "a_chm60":
				pData.name = "Hydra Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 6;
				pData.att[ATK] = 47;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 7;
				pData.att[WIS] = 9;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			case "a_chm61":
				pData.name = "Hydra Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 6;
				pData.att[ATK] = 47;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 7;
				pData.att[WIS] = 9;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			case "a_chm62":
				pData.name = "Hydra Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 6;
				pData.att[ATK] = 47;
				pData.att[DEF] = 9;
				pData.att[_MDEF1] = 5;
				pData.att[VIT] = 7;
				pData.att[WIS] = 9;
				pData.att[AGI] = 4;
				pData.weight = 7;
				break;
			case "a_rab60":
				pData.name = "Mermaid Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 5;
				pData.att[ATK] = 46;
				pData.att[DEF] = 8;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 7;
				break;
			case "a_rab61":
				pData.name = "Mermaid Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 5;
				pData.att[ATK] = 46;
				pData.att[DEF] = 8;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 7;
				break;
			case "a_rab62":
				pData.name = "Mermaid Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 5;
				pData.att[ATK] = 46;
				pData.att[DEF] = 8;
				pData.att[_MATK1] = 6;
				pData.att[_MDEF1] = 6;
				pData.att[VIT] = 8;
				pData.att[WIS] = 8;
				pData.weight = 7;
				break;
			case "a_mol60":
				pData.name = "KingMaidas Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 8;
				pData.att[ATK] = 48;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 10;
				pData.weight = 7;
				break;
			case "a_mol61":
				pData.name = "KingMaidas Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 8;
				pData.att[ATK] = 48;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 10;
				pData.weight = 7;
				break;
			case "a_mol62":
				pData.name = "KingMaidas Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 8;
				pData.att[ATK] = 48;
				pData.att[DEF] = 5;
				pData.att[_MATK1] = 7;
				pData.att[_MDEF1] = 9;
				pData.att[WIS] = 10;
				pData.weight = 7;
				break;
			// Mephisto Armor is the one 60-block record whose values (4+48+8+13+16) add up to 89
			// rather than 87. WIS 16 is above any other WIS in the block except BluePhoenix's 19.
			case "a_mnk60":
				pData.name = "Mephisto Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 4;
				pData.att[ATK] = 48;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.weight = 7;
				break;
			case "a_mnk61":
				pData.name = "Mephisto Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 4;
				pData.att[ATK] = 48;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.weight = 7;
				break;
			case "a_mnk62":
				pData.name = "Mephisto Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 4;
				pData.att[ATK] = 48;
				pData.att[_MATK1] = 8;
				pData.att[_MDEF1] = 13;
				pData.att[WIS] = 16;
				pData.weight = 7;
				break;
			// Seraphim Armor writes no SHP slot, so att[0] keeps its initial value for all three
			// keys; its other values add up to 87.
			case "a_shp60":
				pData.name = "Seraphim Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[ATK] = 43;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 13;
				pData.att[VIT] = 13;
				pData.att[WIS] = 14;
				pData.weight = 7;
				break;
			case "a_shp61":
				pData.name = "Seraphim Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[ATK] = 43;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 13;
				pData.att[VIT] = 13;
				pData.att[WIS] = 14;
				pData.weight = 7;
				break;
			case "a_shp62":
				pData.name = "Seraphim Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[ATK] = 43;
				pData.att[_MATK1] = 4;
				pData.att[_MDEF1] = 13;
				pData.att[VIT] = 13;
				pData.att[WIS] = 14;
				pData.weight = 7;
				break;
			// BluePhoenix Armor has WIS 19 and _MDEF1 15, the highest values of those two stats
			// anywhere in the table, with ATK at 42.
			case "a_pgn60":
				pData.name = "BluePhoenix Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[ATK] = 42;
				pData.att[_MDEF1] = 15;
				pData.att[VIT] = 6;
				pData.att[WIS] = 19;
				pData.att[AGI] = 5;
				pData.weight = 7;
				break;
			case "a_pgn61":
				pData.name = "BluePhoenix Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[ATK] = 42;
				pData.att[_MDEF1] = 15;
				pData.att[VIT] = 6;
				pData.att[WIS] = 19;
				pData.att[AGI] = 5;
				pData.weight = 7;
				break;
			case "a_pgn62":
				pData.name = "BluePhoenix Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[ATK] = 42;
				pData.att[_MDEF1] = 15;
				pData.att[VIT] = 6;
				pData.att[WIS] = 19;
				pData.att[AGI] = 5;
				pData.weight = 7;
				break;
			// Lilith Armor, the last case, has VIT 16, the highest VIT in the 60 to 62 block. A
			// new armor key can be added as another case anywhere in the switch, as long as the
			// label is not already used.
			case "a_bat60":
				pData.name = "Lilith Armor";
				pData.price = 25000;
				pData.lv = 70;
				pData.att[SHP] = 4;
				pData.att[ATK] = 44;
				pData.att[_MDEF1] = 11;
				pData.att[VIT] = 16;
				pData.att[WIS] = 12;
				pData.weight = 7;
				break;
			case "a_bat61":
				pData.name = "Lilith Armor V";
				pData.price = 25000;
				pData.lv = 72;
				pData.att[SHP] = 4;
				pData.att[ATK] = 44;
				pData.att[_MDEF1] = 11;
				pData.att[VIT] = 16;
				pData.att[WIS] = 12;
				pData.weight = 7;
				break;
			case "a_bat62":
				pData.name = "Lilith Armor R";
				pData.price = 25000;
				pData.lv = 74;
				pData.att[SHP] = 4;
				pData.att[ATK] = 44;
				pData.att[_MDEF1] = 11;
				pData.att[VIT] = 16;
				pData.att[WIS] = 12;
				pData.weight = 7;
				break;
		}

		// The language code is read on every call, so a change saved to PlayerPrefs applies to the
		// next lookup, with no cache to reset. If the "language" key has never been stored, GetInt
		// returns the default 0, which selects ArmorData_th.
		int langCode = PlayerPrefs.GetInt("language", 0);
		// Only codes 0 and 1 are handled. Any other stored value matches no case and leaves des as
		// ItemClass initialised it; the stats set above are unaffected.
		switch(langCode){
			case 0:
				// The lookup key is nCommand, not pData.name, so descriptions are tied to the same
				// key as the stats. A key that matched no stat case is still passed to the
				// description helper.
				pData.des = pData.des = ArmorData_th.getDes(nCommand);
				break;
			case 1:
				// ArmorData_eng receives the same command string as ArmorData_th, so any armor key
				// is looked up in both helpers as well as in the switch above.
				pData.des = pData.des = ArmorData_eng.getDes(nCommand);
				break;
		}

		// cType is set after the language step, for every key, matched or not, so every record
		// from this method carries "equipArmor" as its type.
		pData.cType = "equipArmor";		
		// The record goes back to the caller, and nothing in this class keeps a reference to it or
		// caches it by key.
		return pData;
	}
	
	
}
