/*
 * Maps a mount code to its English description through one static lookup, getDes, which matches
 * the whole code in a switch and returns its sentence, or an empty string when nothing matches. No
 * state is kept, so calls need no setup or order.
 */
using UnityEngine;

[System.Serializable] public class MountData_eng : MonoBehaviour {
// This is a Language file of Item Data for *ENGLISH*.
// Try to add new Item Data info here if what-so-ever.

	static public string getDes(string nCode){

		// The empty starting value is what unknown, empty and null codes return; a material code
		// such as m_asd1 also returns empty here.
		string wReturnTxt = string.Empty;

		switch (nCode){

		// mount (general)
		case "o_all1": wReturnTxt = "Blue mupo for riding, required 1 mana. (speed 7)"; break;
		// Mana, speed and stat numbers sit only inside these strings; nothing here parses them, so
		// editing a figure changes only the returned text.
		case "o_all2": wReturnTxt = "Red mupo for riding, required 1 mana. (speed 9)"; break;
		case "o_all3": wReturnTxt = "Blue armor mupo for riding and attacking. +20 all stats, required 2 mana. (speed 8)"; break;
		case "o_all4": wReturnTxt = "Red armor mupo for riding and attacking. +20 all stats, required 2 mana. (speed 8)"; break;
		case "o_all5": wReturnTxt = "Golden armored mupo for riding and attacking.+50 all stats, required 3 mana. (speed 9)"; break;
		case "o_all6": wReturnTxt = "Green caravan mupo for riding and creating free potions. required 1 mana (speed 6)"; break;
		case "o_all7": wReturnTxt = "Death mount that can run in the air. required 2 mana (speed 10)"; break;
		case "o_all9": wReturnTxt = "A giant robot summoning device. Can only be used once. Required 90 mana. (5 minutes)"; break;

		// mount (bug)
		case "o_bug1": wReturnTxt = "Tamed LionBug for riding and attacking. required 4 mana. (+22 atk, +22 vit, speed 6)"; break;
		case "o_bug2": wReturnTxt = "Tamed WormBug for riding. Can only be used once. required 5 mana. (+125 vit, speed 3)"; break;

		// mount (dungeons)
		case "o_dun1": wReturnTxt = "Special dungeon mount for Wolf, Bison, Panda and Whale. (+30 atk, +30 def)"; break;
		// The three dungeon mounts split twelve animal names into groups of four, one group per
		// code.
		case "o_dun2": wReturnTxt = "Special dungeon mount for Cat, Chameleon, Mole and Rabbit. (+30 agi, +30 vit)"; break;
		case "o_dun3": wReturnTxt = "Special dungeon mount for Monkey, Penguin, Sheep and Bat. (+30 cha, +30 tal)"; break;

		// mount (mole)
		case "o_mol1": wReturnTxt = "Mole's spybot. Uses in flying and exploration of things. (2 mana)"; break;
		case "o_mol2": wReturnTxt = "Mole's tank. Uses 20 mana (+50 def, +50vit, speed 3)"; break;
		case "o_mol3": wReturnTxt = "Mole's giga cannon. Uses 50 mana (require geniusInvention)"; break;

		}

		return wReturnTxt;
	}
}
