/*
 * Maps a string key such as "t_all1" or "t_pnd60" to a new ItemClass holding a display name,
 * price, lv, weight, per-stat values in att and, for some keys, a special text. The eight static
 * ints name the slots of att, so every case writes stats through them rather than through raw
 * indexes. After the switch fills in the fixed values, getData reads the stored "language"
 * preference to pick one of two description sources for des. It then sets cType to "equipTrinket"
 * on every result, matched or not. Nothing is cached, so each call builds and returns a fresh
 * object.
 */
using UnityEngine;
using System;

/// <summary>
/// Every member is static, so callers use TrinketData.getData and TrinketData.atk and the like
/// directly, without needing an instance of this component in a scene.
/// </summary>
[Serializable]
public class TrinketData :  MonoBehaviour {
	/// <summary>
	/// Slot indexes into ItemClass.att, one per stat, running from 0 (atk) to 7 (lck). getData
	/// relies on the eight values being distinct and inside att's bounds, and changing one moves
	/// every stat written through it. They are static fields rather than constants, so each lookup
	/// uses the values current at the time of the call.
	/// </summary>
	[NonSerialized] static public int atk = 0;
	[NonSerialized] static public int def = 1;
	[NonSerialized] static public int agi = 2;
	[NonSerialized] static public int vit = 3;
	[NonSerialized] static public int mag = 4;
	[NonSerialized] static public int cha = 5;
	[NonSerialized] static public int tal = 6;
	/// <summary>
	/// lck is the highest slot, at 7. att must therefore hold at least eight entries, or any case
	/// that writes lck throws IndexOutOfRangeException.
	/// </summary>
	[NonSerialized] static public int lck = 7;

	/// <summary>
	/// Matching is an exact, case-sensitive comparison of nCommand against each case label. There
	/// is no default branch, so an unknown key, an empty string or null skips every field
	/// assignment but still reaches the description lookup and the cType line below. A non-null
	/// return is therefore not proof that the key exists.
	/// </summary>
	public static ItemClass getData(string nCommand) {
		// A new instance per call keeps results independent of one another. Any field the matching
		// case does not set, such as lv, special or an untouched att slot, keeps whatever value
		// ItemClass starts with.
		ItemClass tmpItemData = new ItemClass();
		switch(nCommand) {
			// Hex literals here are plain integers: 0x1 is 1. This case adds 1 to mag and 1 to
			// tal, and sets weight to 1, the value most cases in this switch use.
			case "t_all1":
				tmpItemData.name = "Clear Glasses";
				tmpItemData.price = 400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all2":
				tmpItemData.name = "Sun Glasses";
				tmpItemData.price = 500;
				tmpItemData.lv = 10;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all3":
				tmpItemData.name = "Star Glasses";
				// The price is stored exactly as written, whether positive or negative, and this
				// method does not act on its sign. 0x23 is 35, so lv becomes 35 here while cha and
				// lck each get 3.
				tmpItemData.price = -1200;
				tmpItemData.lv = 0x23;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all4":
				tmpItemData.name = "Nerd Glasses";
				tmpItemData.price = -400;
				// 0x14 is 20. Stat values can be negative: this case sets mag to 9 and cha to -3,
				// a net change of +6 across att.
				tmpItemData.lv = 0x14;
				tmpItemData.att[mag] = 0x9;
				tmpItemData.att[cha] = -3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all5":
				tmpItemData.name = "Black Glasses";
				tmpItemData.price = -600;
				// 0x19 is 25 for lv. This case is the reverse of the one above, with mag at -2 and
				// cha at 9, for a net change of +7.
				tmpItemData.lv = 0x19;
				tmpItemData.att[mag] = -2;
				tmpItemData.att[cha] = 0x9;
				tmpItemData.weight = 0x1;
				break;
			case "t_all6":
				tmpItemData.name = "Bug Antenna";
				tmpItemData.price = 120;
				tmpItemData.lv = 0x6;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			// 0x7 and, in the next case, 0x8 give lv 7 and 8. These low-lv cases write only 1 into
			// each slot they touch: two slots here, three in the next case.
			case "t_all7":
				tmpItemData.name = "Party Whistle";
				tmpItemData.price = -144;
				tmpItemData.lv = 0x7;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all8":
				tmpItemData.name = "Red Nose";
				tmpItemData.price = -200;
				tmpItemData.lv = 0x8;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all9":
				tmpItemData.name = "Lollipop T.";
				tmpItemData.price = -700;
				// 0xf is 15 and 0xc is 12, so this case writes lv 15, def -9 and vit 12, a net
				// change of +3.
				tmpItemData.lv = 0xf;
				tmpItemData.att[def] = -9;
				tmpItemData.att[vit] = 0xc;
				tmpItemData.weight = 0x1;
				break;
			// t_all11 through t_all18 each set a single slot to 3, at lv 10 and price 200. They go
			// one case per slot in index order, from atk (0) in t_all11 to lck (7) in t_all18.
			case "t_all11":
				tmpItemData.name = "Tigerfang Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all12":
				tmpItemData.name = "Blue Metal Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[def] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all13":
				tmpItemData.name = "Eagle Eye Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[agi] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all14":
				tmpItemData.name = "Heart Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[vit] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all15":
				tmpItemData.name = "Gem Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all16":
				tmpItemData.name = "Skull Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all17":
				tmpItemData.name = "Wing Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all18":
				tmpItemData.name = "Lucky Charm";
				tmpItemData.price = 200;
				tmpItemData.lv = 10;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			// t_all19 puts 1 into the first four slots (atk, def, agi, vit). t_all10 below covers
			// the last four (mag, cha, tal, lck), so the pair together puts 1 into all eight.
			case "t_all19":
				tmpItemData.name = "Sun Charm";
				tmpItemData.price = 400;
				tmpItemData.lv = 10;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			// Label order in a switch does not affect matching, so t_all10 can follow t_all19. The
			// lookup goes by the exact string, not by position, and the same holds for t_all20 and
			// t_all30 further down.
			case "t_all10":
				tmpItemData.name = "Moon Charm";
				tmpItemData.price = 400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			// t_all21 through t_all28 follow the same one-slot pattern as the charms, but with 5
			// at lv 20 and price 700. They again run from atk to lck in index order.
			case "t_all21":
				tmpItemData.name = "DragonBone Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[atk] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all22":
				tmpItemData.name = "Militia Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[def] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all23":
				tmpItemData.name = "Falcon Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[agi] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all24":
				tmpItemData.name = "Brave Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[vit] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all25":
				tmpItemData.name = "Sun Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[mag] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all26":
				tmpItemData.name = "Demon Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[cha] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all27":
				tmpItemData.name = "Angel Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[tal] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all28":
				tmpItemData.name = "Nature Ring";
				tmpItemData.price = 700;
				tmpItemData.lv = 20;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			// t_all29 and t_all20 split the eight slots into the same two halves as t_all19 and
			// t_all10, at 2 each. That gives a total of 8 per item, at price 1400.
			case "t_all29":
				tmpItemData.name = "Golden Ring";
				tmpItemData.price = 1400;
				tmpItemData.lv = 20;
				tmpItemData.att[atk] = 0x2;
				tmpItemData.att[def] = 0x2;
				tmpItemData.att[agi] = 0x2;
				tmpItemData.att[vit] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_all20":
				tmpItemData.name = "Platinum Ring";
				tmpItemData.price = 1400;
				tmpItemData.lv = 20;
				tmpItemData.att[mag] = 0x2;
				tmpItemData.att[cha] = 0x2;
				tmpItemData.att[tal] = 0x2;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			// Every lv 30 case here, t_all31 through t_all39 plus t_all30, totals 8 across att at
			// price 2000. Most pair a 5 with a 3 on two slots, while t_all39 uses 4+4 and t_all30
			// uses 4+2+2.
			case "t_all31":
				tmpItemData.name = "Cross Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[atk] = 0x5;
				tmpItemData.att[agi] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all32":
				tmpItemData.name = "Anchor Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[def] = 0x5;
				tmpItemData.att[vit] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all33":
				tmpItemData.name = "Bullet Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.att[agi] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all34":
				tmpItemData.name = "Fin Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[vit] = 0x5;
				tmpItemData.att[def] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all35":
				tmpItemData.name = "Gold Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[mag] = 0x5;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all36":
				tmpItemData.name = "Evil Wing Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[cha] = 0x5;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_all37":
				tmpItemData.name = "Ancient Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.att[tal] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all38":
				tmpItemData.name = "Leaf Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all39":
				tmpItemData.name = "Cubic Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				// def is written before atk here. Each line targets a different slot, so the order
				// of assignments inside a case never changes the result.
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all30":
				tmpItemData.name = "Owl Amulet";
				tmpItemData.price = 2000;
				tmpItemData.lv = 30;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[tal] = 0x2;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			// The lv 45 cases set two slots to 6 each at price 5000. They are the first in the
			// switch to use weight 2 instead of 1.
			case "t_all41":
				tmpItemData.name = "Vermilion Bird Bangle";
				tmpItemData.price = 5000;
				tmpItemData.lv = 45;
				tmpItemData.att[atk] = 0x6;
				tmpItemData.att[mag] = 0x6;
				tmpItemData.weight = 0x2;
				break;
			case "t_all42":
				tmpItemData.name = "Black Tortoise Bangle";
				tmpItemData.price = 5000;
				tmpItemData.lv = 45;
				tmpItemData.att[def] = 0x6;
				tmpItemData.att[vit] = 0x6;
				tmpItemData.weight = 0x2;
				break;
			case "t_all43":
				tmpItemData.name = "White Tiger Bangle";
				tmpItemData.price = 5000;
				tmpItemData.lv = 45;
				tmpItemData.att[agi] = 0x6;
				tmpItemData.att[tal] = 0x6;
				tmpItemData.weight = 0x2;
				break;
			case "t_all44":
				tmpItemData.name = "Azure Dragon Bangle";
				tmpItemData.price = 5000;
				tmpItemData.lv = 45;
				tmpItemData.att[cha] = 0x6;
				tmpItemData.att[lck] = 0x6;
				tmpItemData.weight = 0x2;
				break;
			// No att slot is written here, so every stat stays at ItemClass's starting value. Only
			// name, price, lv and weight are set.
			case "t_all46":
				tmpItemData.name = "Chut's Bag";
				tmpItemData.price = -3500;
				tmpItemData.lv = 40;
				tmpItemData.weight = 0x1;
				break;
			// t_all51, t_all52 and t_all53 differ only in name. All three have the same price, lv
			// 80 and weight 1, and none writes att.
			case "t_all51":
				tmpItemData.name = "Sand Topaz";
				tmpItemData.price = -60000;
				tmpItemData.lv = 80;
				tmpItemData.weight = 0x1;
				break;
			case "t_all52":
				tmpItemData.name = "Ice Sapphire";
				tmpItemData.price = -60000;
				tmpItemData.lv = 80;
				tmpItemData.weight = 0x1;
				break;
			case "t_all53":
				tmpItemData.name = "Sea Aquamarine";
				tmpItemData.price = -60000;
				tmpItemData.lv = 80;
				tmpItemData.weight = 0x1;
				break;
			// lv is not assigned in t_all55 through t_all59 or in t_all66, so those results keep
			// ItemClass's default lv. This case and t_all56 each put 5 into four slots with weight
			// 6, covering complementary halves of att.
			case "t_all55":
				tmpItemData.name = "Fifth Anniversary Sword";
				tmpItemData.price = -2050;
				tmpItemData.att[atk] = 0x5;
				tmpItemData.att[def] = 0x5;
				tmpItemData.att[agi] = 0x5;
				tmpItemData.att[vit] = 0x5;
				tmpItemData.weight = 0x6;
				break;
			case "t_all56":
				tmpItemData.name = "Fifth Anniversary Staff";
				tmpItemData.price = -2050;
				tmpItemData.att[mag] = 0x5;
				tmpItemData.att[cha] = 0x5;
				tmpItemData.att[tal] = 0x5;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x6;
				break;
			// t_all57 writes 5 into all eight slots, which matches t_all55 and t_all56 combined,
			// but its weight is 2 rather than 6.
			case "t_all57":
				tmpItemData.name = "Fifth Anniversary Wing";
				tmpItemData.price = -2050;
				tmpItemData.att[atk] = 0x5;
				tmpItemData.att[def] = 0x5;
				tmpItemData.att[agi] = 0x5;
				tmpItemData.att[vit] = 0x5;
				tmpItemData.att[mag] = 0x5;
				tmpItemData.att[cha] = 0x5;
				tmpItemData.att[tal] = 0x5;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x2;
				break;
			// t_all58 and t_all59 are identical apart from name: price -500, lck 5, weight 1 and
			// no lv.
			case "t_all58":
				tmpItemData.name = "Carron Knapsack";
				tmpItemData.price = -500;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			case "t_all59":
				tmpItemData.name = "Mupo Knapsack";
				tmpItemData.price = -500;
				tmpItemData.att[lck] = 0x5;
				tmpItemData.weight = 0x1;
				break;
			// lv is stored as given, including the negative -63 used by the three belt cases; this
			// method does not clamp it. Each belt puts 6 into three slots, for a total of 18, at
			// weight 3.
			case "t_all61":
				tmpItemData.name = "Asgard Belt";
				tmpItemData.price = 8000;
				tmpItemData.lv = -63;
				tmpItemData.att[atk] = 0x6;
				tmpItemData.att[agi] = 0x6;
				tmpItemData.att[tal] = 0x6;
				tmpItemData.weight = 0x3;
				break;
			case "t_all62":
				tmpItemData.name = "Midgard Belt";
				tmpItemData.price = 8000;
				tmpItemData.lv = -63;
				tmpItemData.att[def] = 0x6;
				tmpItemData.att[agi] = 0x6;
				tmpItemData.att[vit] = 0x6;
				tmpItemData.weight = 0x3;
				break;
			case "t_all63":
				tmpItemData.name = "Niflheim Belt";
				tmpItemData.price = 8000;
				tmpItemData.lv = -63;
				tmpItemData.att[mag] = 0x6;
				tmpItemData.att[cha] = 0x6;
				tmpItemData.att[tal] = 0x6;
				tmpItemData.weight = 0x3;
				break;
			// The signs alternate by slot index. The even slots (atk 0, agi 2, mag 4, tal 6) get
			// -6 and the odd slots get +6, so the eight values sum to 0.
			case "t_all66":
				tmpItemData.name = "Double Demonic Horn";
				tmpItemData.price = -666;
				tmpItemData.att[atk] = -6;
				tmpItemData.att[def] = 0x6;
				tmpItemData.att[agi] = -6;
				tmpItemData.att[vit] = 0x6;
				tmpItemData.att[mag] = -6;
				tmpItemData.att[cha] = 0x6;
				tmpItemData.att[tal] = -6;
				tmpItemData.att[lck] = 0x6;
				tmpItemData.weight = 0x6;
				break;
			// All eight slots get -6, a total of -48. special is a free-text string stored as is;
			// this method neither parses it nor applies anything it names.
			case "t_all67":
				tmpItemData.name = "Underworld Ruby";
				tmpItemData.price = -6666;
				tmpItemData.lv = 60;
				tmpItemData.att[atk] = -6;
				tmpItemData.att[def] = -6;
				tmpItemData.att[agi] = -6;
				tmpItemData.att[vit] = -6;
				tmpItemData.att[mag] = -6;
				tmpItemData.att[cha] = -6;
				tmpItemData.att[tal] = -6;
				tmpItemData.att[lck] = -6;
				tmpItemData.weight = 0x6;
				tmpItemData.special = "6% return 130 dmg";
				break;
			// t_all68 and t_all69 set only name, price, lv, weight and special. They leave every
			// att slot untouched.
			case "t_all68":
				tmpItemData.name = "Yellow Devil Hand";
				tmpItemData.price = -6666;
				tmpItemData.lv = 66;
				tmpItemData.weight = 0x6;
				tmpItemData.special = "return 270hp";
				break;
			case "t_all69":
				tmpItemData.name = "Blue Devil Earring";
				tmpItemData.price = -6666;
				tmpItemData.lv = 66;
				tmpItemData.weight = 0x6;
				tmpItemData.special = "return 70mp";
				break;
			// t_all71 through t_all75 write identical values: 4 into every slot (32 in total), lv
			// 50, price -9000 and weight 1. Only their names differ.
			case "t_all71":
				tmpItemData.name = "Fire&Ice Flag";
				tmpItemData.price = -9000;
				tmpItemData.lv = 50;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all72":
				tmpItemData.name = "Battle Flag";
				tmpItemData.price = -9000;
				tmpItemData.lv = 50;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all73":
				tmpItemData.name = "God of Arena Flag";
				tmpItemData.price = -9000;
				tmpItemData.lv = 50;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all74":
				tmpItemData.name = "Choas Flag";
				tmpItemData.price = -9000;
				tmpItemData.lv = 50;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all75":
				tmpItemData.name = "Guild Flag";
				tmpItemData.price = -9000;
				tmpItemData.lv = 50;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			// Each case from t_all81 to t_all88 puts 12 into one slot and 1 into the other seven,
			// a total of 19. The slot that gets 12 steps from atk in t_all81 to lck in t_all88.
			case "t_all81":
				tmpItemData.name = "Strength Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 12;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all82":
				tmpItemData.name = "Emperor Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 12;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all83":
				tmpItemData.name = "Chariot Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 12;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all84":
				tmpItemData.name = "Lovers Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 12;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all85":
				tmpItemData.name = "Hierophant Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 12;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all86":
				tmpItemData.name = "Empress Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 12;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all87":
				tmpItemData.name = "Magician Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 12;
				tmpItemData.att[lck] = 0x1;
				tmpItemData.weight = 0x1;
				break;
			case "t_all88":
				tmpItemData.name = "Wheel of Fortune Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x1;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[agi] = 0x1;
				tmpItemData.att[vit] = 0x1;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x1;
				tmpItemData.att[tal] = 0x1;
				tmpItemData.att[lck] = 12;
				tmpItemData.weight = 0x1;
				break;
			// t_all89 and t_all80 mirror each other: wherever one has 4 the other has 2. Each
			// therefore sums to 24, and together they give 6 in every slot.
			case "t_all89":
				tmpItemData.name = "Star Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[agi] = 0x4;
				tmpItemData.att[vit] = 0x2;
				tmpItemData.att[mag] = 0x2;
				tmpItemData.att[cha] = 0x2;
				tmpItemData.att[tal] = 0x2;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_all80":
				tmpItemData.name = "World Armlet";
				tmpItemData.price = -12000;
				tmpItemData.lv = 40;
				tmpItemData.att[atk] = 0x2;
				tmpItemData.att[def] = 0x2;
				tmpItemData.att[agi] = 0x2;
				tmpItemData.att[vit] = 0x4;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			// Each seal case sets three different slots to 12, a total of 36, at lv 80 and price
			// -80000. The escaped \' in the name is an apostrophe inside an ordinary string
			// literal.
			case "t_all91":
				tmpItemData.name = "Light\'s Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 12;
				tmpItemData.att[mag] = 12;
				tmpItemData.att[tal] = 12;
				tmpItemData.weight = 0x1;
				break;
			case "t_all92":
				tmpItemData.name = "Fire\'s Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 12;
				tmpItemData.att[vit] = 12;
				tmpItemData.att[tal] = 12;
				tmpItemData.weight = 0x1;
				break;
			case "t_all93":
				tmpItemData.name = "Water\'s Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[mag] = 12;
				tmpItemData.att[cha] = 12;
				tmpItemData.att[lck] = 12;
				tmpItemData.weight = 0x1;
				break;
			case "t_all94":
				tmpItemData.name = "Wind\'s Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[agi] = 12;
				tmpItemData.att[mag] = 12;
				tmpItemData.att[lck] = 12;
				tmpItemData.weight = 0x1;
				break;
			case "t_all95":
				tmpItemData.name = "Earth Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 12;
				tmpItemData.att[def] = 12;
				tmpItemData.att[vit] = 12;
				tmpItemData.weight = 0x1;
				break;
			case "t_all96":
				tmpItemData.name = "Shadow Seal";
				tmpItemData.price = -80000;
				tmpItemData.lv = 80;
				tmpItemData.att[mag] = 12;
				tmpItemData.att[cha] = 12;
				tmpItemData.att[tal] = 12;
				tmpItemData.weight = 0x1;
				break;
			// t_mal and t_fem keys are separate labels even where they carry the same stats. For
			// example, t_mal1 and t_fem1 both set mag 1 and cha 2 at lv 10.
			case "t_mal1":
				tmpItemData.name = "Tuxedo";
				tmpItemData.price = 1400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_mal2":
				tmpItemData.name = "Necktie";
				tmpItemData.price = 1400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[tal] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			// t_mal11 and t_fem11 share price 1000 and lv 11, and each spreads a total of 5 over
			// three slots. t_mal11 uses atk, def and lck, while t_fem11 uses def, cha and lck.
			case "t_mal11":
				tmpItemData.name = "12Tails Comic";
				tmpItemData.price = 1000;
				tmpItemData.lv = 11;
				tmpItemData.att[atk] = 0x2;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_mal14":
				tmpItemData.name = "Right Heart Ring (M)";
				tmpItemData.price = -500;
				tmpItemData.lv = 14;
				tmpItemData.att[cha] = 6;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "+12% brokenHeart resist";
				break;
			case "t_mal15":
				tmpItemData.name = "Santa Bag";
				tmpItemData.price = -350;
				tmpItemData.lv = 15;
				tmpItemData.att[def] = 0x3;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_mal31":
				tmpItemData.name = "Chinese Talisman (Y)";
				tmpItemData.price = 300;
				tmpItemData.lv = 36;
				tmpItemData.att[def] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_mal37":
				tmpItemData.name = "Chinese Lantern (M)";
				tmpItemData.price = -350;
				tmpItemData.lv = 37;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[lck] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			// t_mal46 and t_fem46 share lv 44, price -2400 and the same special text, each putting
			// 3 into four slots. They use opposite halves of att: t_mal46 writes atk, def, vit and
			// agi, and t_fem46 writes mag, cha, tal and lck.
			case "t_mal46":
				tmpItemData.name = "Curse Ankh";
				tmpItemData.price = -2400;
				tmpItemData.lv = 44;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.att[def] = 0x3;
				tmpItemData.att[vit] = 0x3;
				tmpItemData.att[agi] = 0x3;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "plague immunity";
				break;
			case "t_mal56":
				tmpItemData.name = "Frozen Wing";
				tmpItemData.price = -3000;
				tmpItemData.lv = 45;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.weight = 0x3;
				tmpItemData.special = "MPsap immunity";
				break;
			// t_mal66 and t_fem66 also split att into opposite halves, each at 3 per slot, but the
			// slots are reversed relative to the 46 pair: here the t_mal key gets mag, cha, tal
			// and lck.
			case "t_mal66":
				tmpItemData.name = "Calmar Wing";
				tmpItemData.price = -3600;
				tmpItemData.lv = 46;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "hpDrain immunity";
				break;
			case "t_fem1":
				tmpItemData.name = "Red Ribbon";
				tmpItemData.price = 1400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[cha] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem2":
				tmpItemData.name = "Yellow Bell";
				tmpItemData.price = -1400;
				tmpItemData.lv = 10;
				tmpItemData.att[mag] = 0x1;
				tmpItemData.att[tal] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem11":
				tmpItemData.name = "12Tails Magazine";
				tmpItemData.price = 1000;
				tmpItemData.lv = 11;
				tmpItemData.att[def] = 0x1;
				tmpItemData.att[cha] = 0x2;
				tmpItemData.att[lck] = 0x2;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem14":
				tmpItemData.name = "Left Heart Ring (F)";
				tmpItemData.price = -500;
				tmpItemData.lv = 14;
				tmpItemData.att[cha] = 6;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "12% brokenHeart resist";
				break;
			case "t_fem15":
				tmpItemData.name = "Deer Horn";
				tmpItemData.price = -350;
				tmpItemData.lv = 15;
				tmpItemData.att[def] = 0x3;
				tmpItemData.att[agi] = 0x3;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem31":
				tmpItemData.name = "Chinese Talisman (R)";
				tmpItemData.price = 300;
				tmpItemData.lv = 36;
				tmpItemData.att[atk] = 0x4;
				tmpItemData.att[tal] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem37":
				tmpItemData.name = "Chinese Lantern (F)";
				tmpItemData.price = -350;
				tmpItemData.lv = 37;
				tmpItemData.att[mag] = 0x4;
				tmpItemData.att[cha] = 0x4;
				tmpItemData.weight = 0x1;
				break;
			case "t_fem46":
				tmpItemData.name = "Pharaoh\'s Wing";
				tmpItemData.price = -2400;
				tmpItemData.lv = 44;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.att[lck] = 0x3;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "plague immunity";
				break;
			// t_fem56 writes the same values as t_mal56: 3 each to atk, mag, cha and tal, weight 3
			// and the same special text.
			case "t_fem56":
				tmpItemData.name = "Frozen Mask";
				tmpItemData.price = -3000;
				tmpItemData.lv = 45;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.att[mag] = 0x3;
				tmpItemData.att[cha] = 0x3;
				tmpItemData.att[tal] = 0x3;
				tmpItemData.weight = 0x3;
				tmpItemData.special = "MPsap immunity";
				break;
			case "t_fem66":
				tmpItemData.name = "Nageoire Wing";
				tmpItemData.price = -3000;
				tmpItemData.lv = 46;
				tmpItemData.att[atk] = 0x3;
				tmpItemData.att[def] = 0x3;
				tmpItemData.att[vit] = 0x3;
				tmpItemData.att[agi] = 0x3;
				tmpItemData.weight = 0x1;
				tmpItemData.special = "hpDrain immunity";
				break;
			// t_pnd5 and t_cat5 below set identical values under different names: price -500, lv
			// 5, lck 6 and weight 1.
			case "t_pnd5":
				tmpItemData.name = "Panda Gourd";
				tmpItemData.price = -500;
				tmpItemData.lv = 5;
				tmpItemData.att[lck] = 6;
				tmpItemData.weight = 0x1;
				break;
			case "t_pnd26":
				tmpItemData.name = "Guibo Shell";
				tmpItemData.price = 3000;
				tmpItemData.lv = 26;
				tmpItemData.att[atk] = 6;
				tmpItemData.att[def] = 6;
				tmpItemData.weight = 0x3;
				break;
			case "t_pnd27":
				tmpItemData.name = "Guili Shell";
				tmpItemData.price = 3200;
				tmpItemData.lv = 27;
				tmpItemData.att[def] = 6;
				tmpItemData.att[tal] = 6;
				tmpItemData.weight = 0x3;
				break;
			// t_pnd45 and t_mnk45 share price -800, lv 45 and weight 4, each putting 6 into two
			// slots. t_pnd45 uses def and lck, and t_mnk45 uses agi and atk.
			case "t_pnd45":
				tmpItemData.name = "Devil Metal Guitar";
				tmpItemData.price = -800;
				tmpItemData.lv = 45;
				tmpItemData.att[def] = 6;
				tmpItemData.att[lck] = 6;
				tmpItemData.weight = 0x4;
				break;
			case "t_cat5":
				tmpItemData.name = "Cat Bell";
				tmpItemData.price = -500;
				tmpItemData.lv = 5;
				tmpItemData.att[lck] = 6;
				tmpItemData.weight = 0x1;
				break;
			case "t_mnk45":
				tmpItemData.name = "Country Guitar";
				tmpItemData.price = -800;
				tmpItemData.lv = 45;
				tmpItemData.att[agi] = 6;
				tmpItemData.att[atk] = 6;
				tmpItemData.weight = 0x4;
				break;
			// Every 60/62 key pair from here to the end follows one pattern. The 60 key has lv 76,
			// price 6000 and att values summing to 24. The 62 key raises lv to 80 and price to
			// 9000, and adds 3 to exactly two of those slots, giving 30. Here, for example, atk
			// and tal each go from 6 to 9. All of these cases use weight 4.
			case "t_wlf60":
				tmpItemData.name = "Pegasus Wing";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 6;
				tmpItemData.att[def] = 4;
				tmpItemData.att[agi] = 4;
				tmpItemData.att[vit] = 4;
				tmpItemData.att[tal] = 6;
				tmpItemData.weight = 0x4;
				break;
			case "t_wlf62":
				tmpItemData.name = "Pegasus Wing R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 9;
				tmpItemData.att[def] = 4;
				tmpItemData.att[agi] = 4;
				tmpItemData.att[vit] = 4;
				tmpItemData.att[tal] = 9;
				tmpItemData.weight = 0x4;
				break;
			// Titan Barrels: 8+5+6+5 = 24. The 62 key raises atk from 8 to 11 and vit from 6 to 9,
			// for a total of 30.
			case "t_bsn60":
				tmpItemData.name = "Titan Barrels";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 8;
				tmpItemData.att[def] = 5;
				tmpItemData.att[vit] = 6;
				tmpItemData.att[tal] = 5;
				tmpItemData.weight = 0x4;
				break;
			case "t_bsn62":
				tmpItemData.name = "Titan Barrels R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 11;
				tmpItemData.att[def] = 5;
				tmpItemData.att[vit] = 9;
				tmpItemData.att[tal] = 5;
				tmpItemData.weight = 0x4;
				break;
			// The t_pnd prefix is shared with the lower-lv t_pnd cases above, but each key is
			// still matched as a whole string. The 62 key raises atk from 6 to 9 and agi from 7 to
			// 10.
			case "t_pnd60":
				tmpItemData.name = "Ogre Hands";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 6;
				tmpItemData.att[def] = 3;
				tmpItemData.att[vit] = 4;
				tmpItemData.att[agi] = 7;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
			case "t_pnd62":
				tmpItemData.name = "Ogre Hands R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 9;
				tmpItemData.att[def] = 3;
				tmpItemData.att[vit] = 4;
				tmpItemData.att[agi] = 10;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
			// Both slots raised by the 62 key are ones already at 8: def and vit each become 11,
			// while mag and tal stay at 4.
			case "t_whl60":
				tmpItemData.name = "Dragon Wing";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[def] = 8;
				tmpItemData.att[vit] = 8;
				tmpItemData.att[mag] = 4;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
			case "t_whl62":
				tmpItemData.name = "Dragon Wing R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 11;
				tmpItemData.att[vit] = 11;
				tmpItemData.att[mag] = 4;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises agi from 8 to 11 and lck from 6 to 9, and leaves atk and tal as
			// they are.
			case "t_cat60":
				tmpItemData.name = "Sekhmet Crescent";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 4;
				tmpItemData.att[agi] = 8;
				tmpItemData.att[tal] = 6;
				tmpItemData.att[lck] = 6;
				tmpItemData.weight = 0x4;
				break;
			case "t_cat62":
				tmpItemData.name = "Sekhmet Crescent R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 4;
				tmpItemData.att[agi] = 11;
				tmpItemData.att[tal] = 6;
				tmpItemData.att[lck] = 9;
				tmpItemData.weight = 0x4;
				break;
			// Five slots total 24 here (5+7+4+4+4). The 62 key raises agi from 7 to 10 and cha
			// from 4 to 7.
			case "t_chm60":
				tmpItemData.name = "Hydra Heads";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 5;
				tmpItemData.att[agi] = 7;
				tmpItemData.att[cha] = 4;
				tmpItemData.att[tal] = 4;
				tmpItemData.att[lck] = 4;
				tmpItemData.weight = 0x4;
				break;
			case "t_chm62":
				tmpItemData.name = "Hydra Heads R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 5;
				tmpItemData.att[agi] = 10;
				tmpItemData.att[cha] = 7;
				tmpItemData.att[tal] = 4;
				tmpItemData.att[lck] = 4;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises agi from 4 to 7 and tal from 6 to 9; def, vit and mag are
			// unchanged.
			case "t_mol60":
				tmpItemData.name = "KingMaidas Lantern";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[def] = 3;
				tmpItemData.att[agi] = 4;
				tmpItemData.att[vit] = 5;
				tmpItemData.att[mag] = 6;
				tmpItemData.att[tal] = 6;
				tmpItemData.weight = 0x4;
				break;
			case "t_mol62":
				tmpItemData.name = "KingMaidas Lantern R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 3;
				tmpItemData.att[agi] = 7;
				tmpItemData.att[vit] = 5;
				tmpItemData.att[mag] = 6;
				tmpItemData.att[tal] = 9;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises atk from 5 to 8 and mag from 6 to 9, leaving agi, vit and cha
			// alone.
			case "t_rab60":
				tmpItemData.name = "Mermaid Fins";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 5;
				tmpItemData.att[agi] = 6;
				tmpItemData.att[vit] = 3;
				tmpItemData.att[mag] = 6;
				tmpItemData.att[cha] = 4;
				tmpItemData.weight = 0x4;
				break;
			case "t_rab62":
				tmpItemData.name = "Mermaid Fins R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 8;
				tmpItemData.att[agi] = 6;
				tmpItemData.att[vit] = 3;
				tmpItemData.att[mag] = 9;
				tmpItemData.att[cha] = 4;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises vit from 6 to 9 and tal from 7 to 10.
			case "t_mnk60":
				tmpItemData.name = "Mephisto Wings";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[def] = 4;
				tmpItemData.att[vit] = 6;
				tmpItemData.att[mag] = 7;
				tmpItemData.att[tal] = 7;
				tmpItemData.weight = 0x4;
				break;
			case "t_mnk62":
				tmpItemData.name = "Mephisto Wings R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 4;
				tmpItemData.att[vit] = 9;
				tmpItemData.att[mag] = 7;
				tmpItemData.att[tal] = 10;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises mag and tal, both from 8 to 11, while def stays at 3 and cha at 5.
			case "t_pgn60":
				tmpItemData.name = "BluePhoenix Wings";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[def] = 3;
				tmpItemData.att[mag] = 8;
				tmpItemData.att[cha] = 5;
				tmpItemData.att[tal] = 8;
				tmpItemData.weight = 0x4;
				break;
			case "t_pgn62":
				tmpItemData.name = "BluePhoenix Wings R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 3;
				tmpItemData.att[mag] = 11;
				tmpItemData.att[cha] = 5;
				tmpItemData.att[tal] = 11;
				tmpItemData.weight = 0x4;
				break;
			// The 62 key raises cha and tal from 7 to 10; mag stays at 7, so it is the one of the
			// three 7s left unraised.
			case "t_shp60":
				tmpItemData.name = "Seraphim Wings";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[def] = 3;
				tmpItemData.att[mag] = 7;
				tmpItemData.att[cha] = 7;
				tmpItemData.att[tal] = 7;
				tmpItemData.weight = 0x4;
				break;
			case "t_shp62":
				tmpItemData.name = "Seraphim Wings R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[def] = 3;
				tmpItemData.att[mag] = 7;
				tmpItemData.att[cha] = 10;
				tmpItemData.att[tal] = 10;
				tmpItemData.weight = 0x4;
				break;
			// This is the last pair in the switch: 3+3+6+8+4 = 24. The 62 key raises mag from 6 to
			// 9 and cha from 8 to 11, for a total of 30.
			case "t_bat60":
				tmpItemData.name = "Lilith Bats";
				tmpItemData.price = 6000;
				tmpItemData.lv = 76;
				tmpItemData.att[atk] = 3;
				tmpItemData.att[vit] = 3;
				tmpItemData.att[mag] = 6;
				tmpItemData.att[cha] = 8;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
			case "t_bat62":
				tmpItemData.name = "Lilith Bats R";
				tmpItemData.price = 9000;
				tmpItemData.lv = 80;
				tmpItemData.att[atk] = 3;
				tmpItemData.att[vit] = 3;
				tmpItemData.att[mag] = 9;
				tmpItemData.att[cha] = 11;
				tmpItemData.att[tal] = 4;
				tmpItemData.weight = 0x4;
				break;
		}

		// PlayerPrefs.GetInt returns the fallback 0 when no "language" value has been saved, so a
		// fresh install takes the TrinketData_th branch. For any stored value other than 0 or 1,
		// neither branch runs and des keeps ItemClass's starting value. getDes receives the raw
		// nCommand, including keys the switch did not match.
		if (PlayerPrefs.GetInt("language",0) == 0) tmpItemData.des =  TrinketData_th.getDes(nCommand);
		else if (PlayerPrefs.GetInt("language", 0) == 1) tmpItemData.des =  TrinketData_eng.getDes(nCommand);

		// This is set after the switch on every path, so even an unmatched key returns an object
		// tagged "equipTrinket". Checking cType cannot tell known keys from unknown ones.
		tmpItemData.cType = "equipTrinket";
		// The caller receives the newly built instance and owns it; later calls never reuse or
		// modify it.
		return tmpItemData;
	}// end getData

}
