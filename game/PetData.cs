/*
 * Builds item records for pet equipment from string codes, always with the type "equipPet". A
 * fixed set of full codes maps straight to a name, a price and optional stat or weight changes.
 * Every other code is split into a five-character family prefix and a trailing level, and the
 * family sets the name, level requirement, price, stat bonuses and a special text that usually
 * grows with the level. The description comes from the Thai or English pet description table,
 * chosen by the stored "language" preference and keyed by the family prefix for levelled codes or
 * by the full code otherwise.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class PetData:MonoBehaviour {

    /// <summary>
    /// Returns a new ItemClass for the given code. Levelled codes return early from inside the
    /// default branch; fixed codes, and levelled codes whose level is not positive, reach the
    /// shared tail at the end.
    /// </summary>
    public static ItemClass getData(string nCommand)
    {
		ItemClass data = new ItemClass();
		// These are the indexes 0 to 7 into data.att, so att must have at least eight slots for
		// the families that set every stat.
		int b = 0, c=1, d=2, g=3, i=4, l=5, m=6, n=7;
		switch (nCommand)
        {

			// Each fixed case sets only the name and price, plus some att entries or weight, then
			// breaks to the tail, which sets des from the full code.
			case "p_all1":
				data.name = "Bigbug Balloon";
				data.price = -1000;
				break;
            case "p_all2":
				data.name = "Blue Bug Balloon";
				data.price = -1000; data.att[n] = 6;
				break;
			case "p_all3":
				data.name = "Love Mom Balloon";
				data.price = -100;
				break;
			case "p_all4":
				data.name = "Love Dad Balloon";
				data.price = -100;
				break;
			case "p_all11":
				data.name = "Small Smash Ball"; 
				data.price = -2000;
				break;
			case "p_all12":
				data.name = "Small Soccer Ball"; 
				data.att[b] = 3; data.att[d] = -3; data.att[m] = 3;
				data.price = -700;
				break;
			case "p_all21":
				data.name = "Chula Kite"; 
				data.price = -100; data.weight = -2;
				break;
			case "p_all22":
				data.name = "Pukpao Kite"; 
				data.price = -100; data.weight = -2;
				break;
			case "p_all23":
				data.name = "Butterfly Kite";
				data.price = -500; data.weight = -3;
				break;
			case "p_all24":
				data.name = "Snake Kite"; 
				data.price = -500; data.weight = -3;
				break;
			// Every unmatched code lands here. For example, "p_lcr3" gives the head "p_lcr" and
			// the level Stringf.getLastDigit returns. A code shorter than five characters makes
			// Substring throw ArgumentOutOfRangeException, and a null code throws
			// NullReferenceException.
			default :
				string head = nCommand.Substring(0,5);
				int level = Stringf.getLastDigit(nCommand);
				// Only a positive level picks a family. Otherwise the data keeps its constructor
				// values, gets a head-based description and type, and then breaks to the tail,
				// where des is replaced by a lookup on the full code.
				if(level > 0){
					switch(head){
						case "p_lcr": data.name = "L. Carron " + level; 
							data.price = -300;
							// The resist text adds 3 to the level, so level 2 gives "+5%
							// anti-sleep"; the (P) variant below adds 6 instead.
							data.special = "+" + (3+level) + "% anti-sleep";
						break;
						case "p_lcp": data.name = "L. Carron (P)" + level; 
							data.price = -2000;
							data.special = "+" + (6+level) + "% anti-sleep";
						break;
						case "p_lmp": data.name = "L. Mupo " + level; 
							data.price = -300;
							data.special = "+" + (3+level) + "% anti-maim";
						break;
						case "p_lpp": data.name = "L. Peppon " + level; 
							data.price = -300;
							data.special = "+" + (3+level) + "% anti-ice";
						break;
						case "p_lct": data.name = "L. Cacton " + level; 
							data.price = -300;
							data.special = "+" + (3+level) + "% anti-poison";
						break;
						case "p_lcc": data.name = "L. Cocon " + level; 
							data.price = -300;
							data.special = "+" + (3+level) + "% anti-burn";
						break;
						case "p_lpk": data.name = "L. Pumpkon " + level; 
							data.price = -300;
							data.special = "+" + (3+level) + "% anti-curse";
						break;
						case "p_lml": data.name = "L. Mellon " + level; 
							data.price = -330;
							data.special = "+" + (3+level) + "% anti-cut";
						break;
						case "p_lbd": data.name = "L. BD Mellon" + level; 
							data.price = -1990;
							// Ceil of an int level returns the same whole number, so each of the
							// eight stats gets exactly the level; for example, level 3 sets every
							// att entry to 3.
							data.att[b] = (int)Mathf.Ceil(level);
							data.att[c] = (int)Mathf.Ceil(level);
							data.att[d] = (int)Mathf.Ceil(level);
							data.att[g] = (int)Mathf.Ceil(level);
							data.att[i] = (int)Mathf.Ceil(level);
							data.att[l] = (int)Mathf.Ceil(level);
							data.att[m] = (int)Mathf.Ceil(level);
							data.att[n] = (int)Mathf.Ceil(level);
						break;
						case "p_lcs": data.name = "L. Carron Saver" + level;
							data.lv = 21; data.price = -500;
							// The float text is 2 plus twice the level, so level 2 gives "+6%
							// Float".
							data.special = "+" + (2+level*2) + "% Float";
						break;
						case "p_lms": data.name = "L. Mupo Saver" + level;
							data.lv = 21; data.price = -500;
							data.special = "+" + (2+level*2) + "% Float";
						break;
						case "p_lps": data.name = "L. Peppon Saver" + level;
							data.lv = 21; data.price = -500;
							data.special = "+" + (2+level*2) + "% Float";
						break;
						case "p_lck": data.name = "Cake Carron " + level;
							data.price = -1050;
							data.att[b] = 1; data.att[c] = 1; data.att[d] = 1; data.att[g] = 1;
							data.att[i] = 1; data.att[l] = 1; data.att[m] = 1; data.att[n] = 1;
							data.special = "+1 all stats";
						break;
						case "p_lpd": data.name = "Disco Peppon " + level;
							data.price = -1050;
							data.att[n] = 5; data.special = "+5 lck";
						break;
						case "p_lmc": data.name = "L. Mad Carron " + level; 
							data.lv = 31; data.price = -2000;
							// The three Mad families use the level only as a skill level in the
							// special text; their stats stay untouched.
							data.special = "mad punch lv." + level;
						break;
						case "p_lmn": data.name = "L. Mad Peppon " + level; 
							data.lv = 31; data.price = -2000;
							data.special = "mad fan lv." + level;
						break;
						case "p_lmo": data.name = "L. Mad Cocon " + level; 
							data.lv = 31; data.price = -2000;
							data.special = "mad bubble lv." + level;
						break;
						case "p_ldc": data.name = "L. Dead Carron " + level;
							data.price = -1300;
							// The Dead families add 5 to the level, so level 1 gives "+6%
							// anti-lightbind".
							data.special = "+" + (5+level) + "% anti-lightbind";
						break;
						case "p_ldm": data.name = "L. Dead Mupo " + level;
							data.price = -1300;
							data.special = "+" + (5+level) + "% anti-paralysis";
						break;
						case "p_ldp": data.name = "L. Dead Peppon " + level;
							data.price = -1300;
							data.special = "+" + (5+level) + "% anti-petrify";
						break;
						case "p_ldt": data.name = "L. Dead Cacton " + level;
							data.price = -1300;
							data.special = "+" + (5+level) + "% anti-groundlock";
						break;
						case "p_ldn": data.name = "L. Dead Cocon " + level;
							data.price = -1300;
							data.special = "+" + (5+level) + "% anti-provoke";
						break;
						case "p_ldk": data.name = "L. Dead Pumpkon " + level;
							data.price = -1300;
							data.special = "+" + (5+level) + "% anti-nightmare";
						break;
						case "p_srp": data.name = "S. RedPanda " + level;
							data.special = "+3 all stats";
							data.lv = 12; data.price = -1990;
							data.att[b] = 3; data.att[c] = 3; data.att[d] = 3; data.att[g] = 3;
							data.att[i] = 3; data.att[l] = 3; data.att[m] = 3; data.att[n] = 3;
						break;
						case "p_sss": data.name = "S. Santa Skunk " + level;
							data.special = "+13 int";
							data.lv = 13; data.price = -2013; data.att[i] = 13;
						break;
						case "p_sdm": data.name = "S. ClownDemion " + level;
							data.price = -2015;
							data.att[b] = 4; data.att[c] = 4; data.att[d] = 4; data.att[g] = 4;
							data.att[i] = 4; data.att[l] = 4; data.att[m] = 4; data.att[n] = 4;
						break;
						case "p_sdv": data.name = "S. Doov " + level;
							data.price = -666;
							data.att[b] = 6; data.att[c] = -6; data.att[d] = 6; data.att[g] = -6;
							data.att[i] = 6; data.att[l] = -6; data.att[m] = 6; data.att[n] = -6;
						break;
						case "p_sbb": data.name = "S. BarrelBot " + level;
							data.special = "+4 tal";
							// Only the tal slot (index 6) scales here, so level 1 sets att[6] to
							// 5.
							data.lv = 15; data.price = -400; data.att[m] = 4+level;
						break;
						case "p_skm": data.name = "S. Kumo " + level;
							data.lv = 15; data.att[d] = 14; data.weight = -2; data.price = -700;
							data.special = "wash 14%";
						break;
						case "p_skz": data.name = "S. Karazo " + level;
							data.lv = 15; data.att[c] = 30;
							data.special = "block 30 dmg " + (14+level) + "50%";
							data.price = -700;
						break;
						case "p_skr": data.name = "S. Ninja Kite (r)" + level;
							data.lv = 25; data.price = -2500;
							// All five Ninja Kite colours share the level 25 requirement, the
							// price and the awareness range of 14 plus the level in metres, so
							// level 2 gives "awareness 16m"; they differ only in which single stat
							// gets 7.
							data.special = "awareness " + (14+level) + "m"; data.att[b] = 7;
						break;
						case "p_skg": data.name = "S. Ninja Kite (g)" + level;
							data.lv = 25; data.price = -2500;
							data.att[d] = 7; data.special = "awareness " + (14+level) + "m";
						break;
						case "p_sky": data.name = "S. Ninja Kite (y)" + level;
							data.lv = 25; data.price = -2500;
							data.att[c] = 7; data.special = "awareness " + (14+level) + "m";
						break;
						case "p_skb": data.name = "S. Ninja Kite (b)" + level;
							data.lv = 25; data.price = -2500;
							data.special = "awareness " + (14+level) + "m"; data.att[i] = 7;
						break;
						case "p_skk": data.name = "S. Ninja Kite (k)" + level;
							data.lv = 25; data.price = -2500;
							data.special = "awareness " + (14+level) + "m"; data.att[l] = 7;
						break;
						case "p_ssb": data.name = "S. SamuraiBug" + level;
							data.price = -5000;
							data.att[g] = 10; data.special = "valor1 " + (14+level) + "m";
						break;
						case "p_sfb": data.name = "S. FlowerBug" + level;
							data.price = -500; data.special = "bless1 (" + (11+level) + "sec)";
						break;
						case "p_sob": data.name = "S. LionBug" + level;
							// The eight bug families each raise one stat slot, from index 0 to
							// index 7, by 2 plus twice the level, so level 3 sets that slot to 8.
							data.price = -3000; data.att[b] = 2+2*level;
						break;
						case "p_sgb": data.name = "S. RockBug" + level;
							data.price = -3000; data.att[c] = 2+2*level;
						break;
						case "p_slb": data.name = "S. LeafBug" + level;
							data.price = -3000; data.att[d] = 2+2*level;
						break;
						case "p_stb": data.name = "S. FatBug" + level;
							data.price = -3000; data.att[g] = 2+2*level;
						break;
						case "p_spb": data.name = "S. PaperBug" + level;
							data.price = -3000; data.att[i] = 2+2*level;
						break;
						case "p_swb": data.name = "S. WormBug" + level;
							data.price = -3000; data.att[l] = 2+2*level;
						break;
						case "p_ssq": data.name = "S. StingQueen" + level;
							data.price = -3000; data.att[m] = 2+2*level;
						break;
						case "p_snb": data.name = "S. NeonBug" + level;
							data.price = -3000; data.att[n] = 2+2*level;
						break;
						case "p_sim": data.name = "S. Ice Mixer " + level;
							data.lv = 30; data.price = -3000;
							data.special = "ice2 field (" + (1+level) + "sec)";
						break;
						case "p_sam": data.name = "S. Ammonite " + level;
							data.lv = 35; data.price = -5000;
							// The shield grows by 15 hp per level, so level 2 gives "bubleShield2
							// (45hp)".
							data.special = "bubleShield2 (" + (15+15*level) + "hp)";
						break;
						case "p_sab": data.name = "S. Anubi " + level;
							data.lv = 31; data.price = -3000;
							data.special = (3+level) + "% autoRevive";
						break;
						case "p_spg": data.name = "S. IcePenguin " + level;
							data.lv = 41; data.price = -3000;
							// Level 1 gives "iceShield2 (40hp, 12%)": 30 plus 10 per level in hp,
							// and 11 plus the level in percent.
							data.special = "iceShield2 (" + (30+10*level) + "hp, " + (level+11) + "%)";
						break;
						case "p_spf": data.name = "S. PirateFish" + level;
							data.lv = 51; data.price = -3000;
							data.special = (3+level) + "% no ko";
						break;
						// The Mini families step the level requirement from 41 to 47 and the price
						// from 4000 to 10000 in the listed order, with the level used only in the
						// skill text.
						case "p_msb": data.name = "MiniSkyBug " + level;
							data.lv = 41; data.price = -4000;
							data.special = "lightning lv." + level;
						break;
						case "p_mcb": data.name = "MiniCrystalBug " + level;
							data.lv = 42; data.price = -5000;
							data.special = "crystal drop lv." + level;
						break;
						case "p_mab": data.name = "MiniAncient " + level;
							data.lv = 43; data.price = -6000;
							data.special = "thorn strike lv." + level;
						break;
						case "p_mrb": data.name = "MiniReef " + level;
							data.lv = 44; data.price = -7000;
							data.special = "falling comet lv." + level;
						break;
						case "p_mmb": data.name = "MiniMok " + level;
							data.lv = 45; data.price = -8000;
							data.special = "tails sweep lv." + level;
						break;
						case "p_mgb": data.name = "MiniGolden" + level;
							data.lv = 46; data.price = -9000;
							data.special = "multi strike lv." + level;
						break;
						case "p_mnb": data.name = "MiniNemesis " + level;
							data.lv = 47; data.price = -10000;
							data.special = "chaos ray lv." + level;
						break;
					}
					
					// Scales only a positive price, by the floor of 0.9 plus a tenth of the level;
					// for levels 2 to 9 that factor floors to 1, so the price stays as set. The
					// cast truncates the product to an int.
					if(data.price > 0){ data.price = (int)(data.price*Mathf.Floor(0.9f+(0.1f*level))); }
				}
					
				// Uses the head rather than the full code, so every level of one family shares a
				// single description.
				int language = PlayerPrefs.GetInt("language",0);
				if(language == 0){
					data.des = data.des = PetData_th.getDes(head);
				}else if(language == 1){ data.des = data.des = PetData_eng.getDes(head); }
				
				data.cType = "equipPet";
				// Levelled items return here with the head-based description. Breaking instead
				// would let the tail overwrite des using the full code.
				if(level > 0){
					return data;
				}
			break;
        }
		
		// The tail for fixed codes and non-positive levels reads the preference again and looks up
		// the description by the whole code, for example "p_all12".
		int l1 = PlayerPrefs.GetInt("language",0);
		if(l1 == 0){ data.des = data.des = PetData_th.getDes(nCommand);
		}else if(l1 == 1){ data.des = data.des = PetData_eng.getDes(nCommand);  }
		data.cType = "equipPet";
		return data;
	}
}
