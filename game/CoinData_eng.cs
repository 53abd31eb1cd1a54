/*
 * Looks up the English description for a coin item code, where each coin summons a creature or a
 * companion. The static getDes method takes the code, runs it through one switch of exact string
 * constants, assigns the matching text and returns it from a single exit at the end. It reads and
 * writes no component state, so callers can use it without an instance. Any code the switch does
 * not list, including null, an empty string or a differently cased spelling, matches no case and
 * returns string.Empty.
 */
using UnityEngine;

public class CoinData_eng : MonoBehaviour {
	
	/// <summary>
	/// Matching is exact and case-sensitive, so "n_npc1" only ever matches itself and never the
	/// start of "n_npc10". For example, getDes("n_npc10") returns the kangaroo text, while
	/// getDes("N_NPC10") returns string.Empty.
	/// </summary>
	public static string getDes(string nCode) {
	    // Starting from string.Empty makes it the result for unmatched codes, so this method
	    // returns an empty string and never null.
	    string nDes = string.Empty;
		switch(nCode)
		 {
			// Codes "n_veg1" to "n_veg6" are the vegetable-creature coins. The "n_npc" codes that
			// follow are companion coins that aid in battle.
			case "n_veg1":
			nDes = "Coin for summoning a cute carron.";
			break;
			case "n_veg2":
			nDes = "Coin for summoning a mupo, the galloper";
			break;
			case "n_veg3":
			nDes = "Coin for summoning a peppon, the spinner.";
			break;
			case "n_veg4":
			nDes = "Coin for summoning a plump cacton.";
			break;
			case "n_veg5":
			nDes = "Coin for summoning a cocon, the squeezer.";
			break;
			case "n_veg6":
			nDes = "Coin for summoning a carron pumpkon, the roller.";
			break;
			case "n_npc1":
			nDes = "Coin for summoning Feliz, the red panda to aid in the battle.";
			break;
			case "n_npc2":
			nDes = "Coin for summoning Mimi, the bear to aid in the battle.";
			break;
			case "n_npc3":
			nDes = "Coin for summoning Xinfu, the owl to aid in the battle.";
			break;
			case "n_npc4":
			nDes = "Coin for summoning Linlin, the barn owl to aid in the battle.";
			break;
			// The npc numbering jumps from 4 to 7, so "n_npc5" and "n_npc6" reach no case and
			// return string.Empty.
			case "n_npc7":
			nDes = "Coin for summoning Nico, the little cat to aid in the battle.";
			break;
		    case "n_npc8":
			nDes = "Coin for summoning Fah, the little sheep to aid in the battle.";
			break;
			case "n_npc9":
			nDes = "Coin for summoning Gotan, the goat to aid in the battle.";
			break;
			case "n_npc10":
			nDes = "Coin for summoning Kuru, the kangaroo to aid in the battle.";
			break;
			case "n_npc11":
			nDes = "Coin for summoning Abette, the mouse to aid in the battle.";
			break;
			case "n_npc12":
			nDes = "Coin for summoning Stein, the hog to aid in the battle.";
			break;
			case "n_npc13":
			nDes = "Coin for summoning Yves, the alpaca to aid in the battle.";
			break;
			case "n_npc14":
			nDes = "Coin for summoning Gaza, the pilot to aid in the battle.";
			break;
			case "n_npc15":
			nDes = "Coin for summoning Razan, the blacksmith to aid in the battle.";
			break;
			case "n_npc16":
			nDes = "Coin for summoning Jamon, the chef to aid in the battle.";
			break;
			case "n_npc17":
			nDes = "Coin for summoning Akola, the bear waitress to aid in the battle.";
			break;
			case "n_npc18":
			nDes = "Coin for summoning Carvi, the reindeer librarian to aid in the battle.";
			break;
			case "n_npc19":
			nDes = "Coin for summoning Mosoly, the barboon to aid in the battle.";
			break;
			case "n_npc20":
			nDes = "Coin for summoning Dwukphu to aid in the battle.";
			break;
			case "n_npc21":
			nDes = "Coin for summoning Tirgus, the lemur to aid in the battle.";
			break;
			case "n_npc22":
			nDes = "Coin for summoning Raccoon to aid in the battle.";
			break;
			case "n_npc23":
			nDes = "Coin for summoning Skunk to aid in the battle.";
			break;
			case "n_npc24":
			nDes = "Coin for summoning a panther soldier to aid in the battle.";
			break;
			case "n_npc25":
			nDes = "Coin for summoning a leopard soldier to aid in the battle.";
			break;
			case "n_npc26":
			nDes = "Coin for summoning General Boldas to aid in the battle.";
			break;
			case "n_npc27":
			nDes = "Coin for summoning Chief Italus to aid in the battle.";
			break;
			case "n_npc28":
			nDes = "Coin for summoning Supreme Commander Reggu to aid in the battle.";
			break;
			case "n_npc29":
			nDes = "Coin for summoning Guibo, the Turtle Master to aid in the battle.";
			break;
			case "n_npc30":
			nDes = "Coin for summoning Guili, the Turtle Master to aid in the battle.";
			break;
			case "n_npc31":
			nDes = "Coin for summoning Liza, the archaeologist to aid in the battle..";
			break;
			
		 }
		 // Every case assigns once and then breaks to this line, so each call performs at most one
		 // assignment before it returns.
		 return nDes;
		
		
	}
	
}
