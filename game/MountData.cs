/*
 * Builds item records for mounts from string codes, and converts those codes to and from numeric
 * IDs. getData fills the name, the "mount" type, the level and the price from a fixed table. It
 * then takes the description from the Thai or English description table, picked by the stored
 * "language" preference. getID maps a full code such as "o_dun2" to 92, while getCode maps 92 back
 * to "dun2" without the "o_" prefix, so turning an ID back into a full code needs that prefix
 * added again.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class MountData:MonoBehaviour{
	
	
		
	    /// <summary>
	    /// Returns a new ItemClass on every call. Levels and prices are stored exactly as listed,
	    /// including negative levels such as -60 for "o_all3".
	    /// </summary>
	    public static ItemClass getData(string nCommand){
		ItemClass data = new ItemClass();
		// A code with no case here leaves the name, type, level and price at whatever the
		// ItemClass constructor set, but it still gets a description lookup below.
		switch(nCommand){
			case "o_all1" :
				data.name = "MupoMount1"; data.cType = "mount";
					data.lv = 30; data.price = -2400;
				break;
			case "o_all2" :
				data.name = "MupoMount2"; data.cType = "mount";
					data.lv = 50; data.price = -3500;
				break;
			case "o_all3" :
				data.name = "PvpMount1"; data.cType = "mount";
					data.lv = -60; data.price = -5000;
				break;
			case "o_all4" :
				data.name = "PvpMount2"; data.cType = "mount";
					data.lv = -60; data.price = -5000;
				break;
			case "o_all5" :
				data.name = "G.Champion Mount"; data.cType = "mount";
					data.lv = -70; data.price = -6000;
				break;
			case "o_all6" :
				data.name = "CaravanMount"; data.cType = "mount";
					data.lv = 30; data.price = -2400;
				break;
			case "o_all7" :
				data.name = "DeathMount"; data.cType = "mount";
					data.lv = 40; data.price = -13000;
				break;
			case "o_all9" :
				data.name = "Robot Caller"; data.cType = "mount";
					data.lv = 80; data.price = -15000;
				break;
			case "o_bug1" :
				data.name = "LionBug Mount"; data.cType = "mount";
					data.lv = 20; data.price = -2000;
				break;
			case "o_bug2" :
				data.name = "WormBug Mount"; data.cType = "mount";
					data.lv = 20; data.price = -2000;
				break;
			case "o_dun1" :
				data.name = "CrabBug Mount"; data.cType = "mount";
					data.lv = 60; data.price = -5000;
				break;
			case "o_dun2" :
				data.name = "DeadBull Mount"; data.cType = "mount";
					data.lv = 60; data.price = -5000;
				break;
			case "o_dun3" :
				data.name = "IcePenguin Mount"; data.cType = "mount";
						data.lv = 60; data.price = -5000;
				break;
			case "o_mol1":
				data.name = "Mole's SpyBot"; data.cType = "mount";
					data.lv = 20; data.price = -500;
				break;
			case "o_mol2":
				data.name = "Mole's Tank"; data.cType = "mount";
					data.lv = 35; data.price = -3000;
				break;
			case "o_mol3":
				data.name = "Giga Cannon"; data.cType = "mount";
					data.lv = 60; data.price = -18000;
				break;
		}
				// The preference defaults to 0 when unset, which selects the Thai table; 1 selects
				// English, and any other value leaves des untouched.
				int language = PlayerPrefs.GetInt("language",0);
		if(language == 0){ data.des = MountData_th.getDes(nCommand);
		}else if(language == 1){ data.des = data.des = MountData_eng.getDes(nCommand); }
		return data;
	}
	
	/// <summary>
	/// Unknown or null codes match no case and return 0. The IDs are grouped by family: the all
	/// codes get 1 to 9, the bug codes 51 and 52, the dun codes 91 to 93 and the mol codes 801 to
	/// 803.
	/// </summary>
	public static int getID(string nCode){
		int result = 0;
		switch(nCode){
			case "o_all1" : result = 1; break;
			case "o_all2" : result = 2; break;
			case "o_all3" : result = 3; break;
			case "o_all4" : result = 4; break;
			case "o_all5" : result = 5; break;
			case "o_all6" : result = 6; break;
			case "o_all7" : result = 7; break;
			case "o_all8" : result = 8; break;
			case "o_all9" : result = 9; break;
			case "o_bug1" : result = 51; break;
			case "o_bug2" : result = 52; break;
			case "o_dun1" : result = 91; break;
			case "o_dun2" : result = 92; break;
			case "o_dun3" : result = 93; break;
			case "o_mol1" : result = 801; break;
			case "o_mol2" : result = 802; break;
			case "o_mol3" : result = 803; break;
		}
		return result;
	}
	
	/// <summary>
	/// Maps IDs back the way getID maps codes, but returns the code without the "o_" prefix; an ID
	/// with no case, including 0, yields "none".
	/// </summary>
	public static string getCode(int nID){
		string result = "none";
		switch(nID){
			case 1 : result = "all1"; break;
			case 2 : result = "all2"; break;
			case 3 : result = "all3"; break;
			case 4 : result = "all4"; break;
			case 5 : result = "all5"; break;
			case 6 : result = "all6"; break;
			case 7 : result = "all7"; break;
			case 8 : result = "all8"; break;
			case 9 : result = "all9"; break;
			case 51 : result = "bug1"; break;
			case 52 : result = "bug2"; break;
			case 91 : result = "dun1"; break;
			case 92 : result = "dun2"; break;
			case 93 : result = "dun3"; break;
			case 801 : result = "mol1"; break;
			case 802 : result = "mol2"; break;
			case 803 : result = "mol3"; break;
		}
		return result;
	}
}
