/*
 * Maps a supplement skill key, which starts with sup_ and carries no level digit, to its English
 * description through the static getDes switch. Keys without a case, null included, yield
 * string.Empty.
 */
using UnityEngine;

//SupplementSkill desdcription List English
public class SupplementSkill_eng : MonoBehaviour {
	/// <summary>
	/// Each key has exactly one case and one text, so unlike the Rabbit and Sheep tables there are
	/// no per-level variants. Matching is exact and case-sensitive.
	/// </summary>
	public static string getDes(string skillname){
		// Starting empty means unknown keys return an empty string rather than null.
		string result = string.Empty;
		switch (skillname){
		case "sup_obsidianFang" :
			result = "Borrow Wolf's ppwer and attack all enemies in 24m range. Deal more damage with every consecutive hit (max 6 hit).";
			break;
		case"sup_stunningGround":
			result = "Borrow Bison's power and knock down all enemies within 6m range.";
			break;
		case"sup_psalmOfEnergy":
			result = "Borrow Panda's power and restore some sp to all nearby friendly target.";
			break;
		case"sup_seaAegis" :
			result = "Borrow Whale's power and create a shield that temporary block all harmful damage.";
			break;
		case"sup_assassinate" :
			result = "Borrow Cat's power and deal damage equal to the distance between target and player.";
			break;
		case"sup_zephyrLore" :
			result = "Borrow Chameleon's power and remove all abnormal status. Also boost speed for a limited duration.";
			break;
		case"sup_mineWalker" :
			result = "Borrow Mole's power and create explosions that deal damage to nearby targets for a short period.";
			break;
		case"sup_replenishment" :
			result = "Borrow Rabbit's power and restore some hp mp and sp.";
			break;
		case"sup_elementalBound" :
			result = "Borrow Monkey's power and lock all targets in their place within 12m range for a short duration.";
			break;
		case"sup_divineChannel" :
			result = "Borrow Sheep's power and heal some hp to all nearby friendly targets.";
			break;
		case"sup_astralShift" :
			result = "Borrow Penguin's power to restore some mp and raise one's talent for a limited duration.";
			break;
		case"sup_bloodCarnage" :
			result = "Borrow Bat's power to continously drain hp from target for a short duration.";
			break;
		}
		// Returns the matched text, or the empty starting value.
		return result;
	}



}
