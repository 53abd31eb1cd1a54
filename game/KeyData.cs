/*
 * Maps a key-item code string to a freshly built ItemClass holding a display name, a price and a
 * localized description. getData first picks the name and price from a fixed switch on the code.
 * It then reads the saved "language" preference through PlayerPrefs to decide whether KeyData_th
 * or KeyData_eng supplies the description for the same code. Nothing is cached or shared between
 * calls, so each call builds and returns its own object.
 */
using System;
using UnityEngine;

///<summary>
///<para type="description">Data class for storing info about Key Items</para>
///</summary>
[Serializable]
public class KeyData : MonoBehaviour
{
    /**
		<summary>
		 Fetches item data for the specified key item name.
		</summary>
		<param name="nCommand">The name of the key item to look up.</param>
		<returns>The data for the specified key item OR an ItemClass with price of -1000.</returns>
	*/
	public static ItemClass getData(string nCommand)
	{
        string itemDes;
		ItemClass nItem = new ItemClass();
		// -1000 is the fallback price. It stays in place for an unknown code, for a null code
		// (which matches no case), and for every known code whose case sets only the name, which
		// covers all the groups after the dungeon items.
		nItem.price = -1000;

		// Matching is exact and case-sensitive on the whole string, so "K_gld1" or "k_gld1 " hits
		// no case and leaves the name unset.
		switch (nCommand)
		{
			//currency and gems
			case "k_gld1":  nItem.name = "Carron Gold";  nItem.price = 10000; break;
			// Currency prices rise with tier: 10000 for the first, 30000 for the second and 70000
			// for the third.
			case "k_gld2":  nItem.name = "Carron Platinum";  nItem.price = 30000; break;
			case "k_gld3":  nItem.name = "Carron Daimond";  nItem.price = 70000; break;

			//dungeon items
			case "k_dun1":  nItem.name = "Cursed Fragment";  nItem.price = -50;  break;
			// Dungeon prices are negative. They drop by 20 per step from -50 to -90, then by 100
			// per Demon Coin tier, from -130 down to -530.
			case "k_dun2":  nItem.name = "Ice Shabu-Shabu";  nItem.price = -70;   break;
			case "k_dun3":  nItem.name = "Delux Set"; nItem.price = -90; break;
			case "k_dun6":  nItem.name = "Demon Coin 1";  nItem.price = -130; break;
			case "k_dun7":  nItem.name = "Demon Coin 2"; nItem.price = -230; break;
			case "k_dun8":  nItem.name = "Demon Coin 3";  nItem.price = -330; break;
			case "k_dun9":  nItem.name = "Demon Coin 4";  nItem.price = -430; break;
			case "k_dun10":  nItem.name = "Demon Coin 5"; nItem.price = -530; break;

			//medals
			case "k_mdl1":  nItem.name = "Copper Medal";  break;
			case "k_mdl2":  nItem.name = "Bronze Medal";  break;
			case "k_mdl3":  nItem.name = "Silver Medal";  break;
			case "k_mdl4":  nItem.name = "Gold Medal";  break;
			case "k_mdl5":  nItem.name = "Hero Medal";  break;

			//badges
			case "k_bdg1":  nItem.name = "Carron Badge";  break;
			case "k_bdg2":  nItem.name = "Mupo Badge";  break;
			case "k_bdg3":  nItem.name = "Peppon Badge";  break;
			case "k_bdg4":  nItem.name = "Cacton Badge"; break;
			case "k_bdg5":  nItem.name = "Cocon Badge"; break;
			case "k_bdg6":  nItem.name = "Pumpkon Badge"; break;
			case "k_bdg7":  nItem.name = "Cactun Badge"; break;
			case "k_bdg8":  nItem.name = "Pumkon King Badge"; break;
			case "k_bdg9":  nItem.name = "Mad Carron Badge"; break;
			case "k_bdg10":  nItem.name = "Mad Peppon Badge"; break;
			case "k_bdg11":  nItem.name = "Mad Cocon Badge"; break;

			//trophy
			case "k_trp1":  nItem.name = "Fire Trophy";  break;
			case "k_trp2":  nItem.name = "Colosseum Trophy";  break;
			case "k_trp3":  nItem.name = "Crystal Trophy";  break;
			case "k_trp4":  nItem.name = "Steel Trophy";  break;
			case "k_trp5":  nItem.name = "Flag Trophy";  break;
			case "k_trp6":  nItem.name = "Shadow Trophy"; break;
			case "k_trp7":  nItem.name = "Victory Trophy"; break;
            case "k_trp8": nItem.name = "GuildWar Trophy";break;

			//brevet
			case "k_bvt1":  nItem.name = "Fire Brevet";  break;
			case "k_bvt2":  nItem.name = "Colosseum Brevet";  break;
			case "k_bvt3":  nItem.name = "Crystal Brevet";  break;
			case "k_bvt4":  nItem.name = "Steel Brevet";  break;
			case "k_bvt5":  nItem.name = "Flag Brevet";  break;
			case "k_bvt6":  nItem.name = "Shadow Brevet"; break;
			case "k_bvt7":  nItem.name = "Victory Brevet"; break;
            case "k_bvt8": nItem.name = "GuildWar Brevet"; break;

			//dance ticket
			case "k_dtk1":  nItem.name = "Dance Ticket 1";  break;
			case "k_dtk2":  nItem.name = "Dance Ticket 2";  break;
			case "k_dtk3":  nItem.name = "Dance Ticket 3";  break;
			case "k_dtk4":  nItem.name = "Dance Ticket 4";  break;
			case "k_dtk5":  nItem.name = "Dance Ticket 5";  break;

			// graded paper
			case "k_gdp1": nItem.name = "Graded Paper"; break;

			//talisman
			case "k_tlm1":  nItem.name = "Forest Talisman"; break;
			case "k_tlm2":  nItem.name = "Ocean Talisman"; break;

			//letter
			case "k_let1":  nItem.name = "Official Letter1"; break;
			case "k_let2":  nItem.name = "Official Letter2"; break;
			case "k_let3":  nItem.name = "Official Letter2"; break;
			case "k_let4":  nItem.name = "Official Letter2"; break;

			//lunch box
			case "k_lbx1":  nItem.name = "LinLin's LunchBox";  break;

			//card
			case "k_crd1":  nItem.name = "Trading Card1"; break;
			case "k_crd2":  nItem.name = "Library Member Card"; break;

			//crown
			case "k_cwn1":  nItem.name = "Shogun Crown"; break;
			case "k_cwn2":  nItem.name = "Aquatic Crown"; break;
			case "k_cwn3":  nItem.name = "Pumpkin Crown"; break;
			case "k_cwn4":  nItem.name = "Germanotta Crown"; break;

			//book
			case "k_bok1":  nItem.name = "Turtle Manuscript"; break;

			//tool
			case "k_tol1":  nItem.name = "Hand Glass"; break;
			case "k_tol2":  nItem.name = "Gaza Goggle"; break;

			//weapon development
			case "k_wep1":  nItem.name = "High Grade Lance"; break;
			case "k_wep2":  nItem.name = "Master Grade Lance"; break;
			case "k_wep3":  nItem.name = "Perfect Grade Lance"; break;
			case "k_shd1":  nItem.name = "High Grade Shield"; break;
			case "k_shd2":  nItem.name = "Master Grade Shield"; break;
			case "k_shd3":  nItem.name = "Perfect Grade Shield"; break;

			// stamp
			case "k_stm1":  nItem.name = "Prototype Kaiser Stamp";  break;
		}
		

		//Set the description for newly created item
		int language = PlayerPrefs.GetInt("language", 0); 
		
		// The "language" key defaults to 0 when it was never saved, so a fresh install takes the
		// KeyData_th branch. Any value other than 0 or 1 skips both branches and leaves the
		// description as ItemClass starts it.
		if (language == 0){ 
			// The description lookup receives the raw code even when the switch matched nothing,
			// so what an unknown code gets depends entirely on KeyData_th.getDes.
			nItem.des = itemDes = KeyData_th.getDes(nCommand); 
			nItem.des = itemDes;
		} else if (language == 1) {
			// KeyData_eng.getDes is handed the same code, so both language tables have to use
			// exactly the key strings listed in the switch above for names and descriptions to
			// line up.
			nItem.des = nItem.des = KeyData_eng.getDes(nCommand); 
		}


		// The result is never null. An unmatched code still yields an ItemClass with price -1000
		// and whatever description the chosen language branch returned.
		return nItem;
	}
}
