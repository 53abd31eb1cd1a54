/*
 * Maps special consumable codes to English descriptions using the same static switch pattern as
 * the recipe table: an exact, case-sensitive key match, one literal per key and string.Empty for
 * anything unlisted, including null. Most keys use an s_ prefix and mirror recipe groups. The
 * renew, slot and forge texts are phrased as direct use instructions, while the stat texts are
 * worded as recipes. The four r_srd keys here carry the r_ prefix and return text identical to the
 * same keys in RecipeData_eng.getDes.
 */
using UnityEngine;

/// <summary>
/// The attribute and the MonoBehaviour base are not used by the static lookup.
/// </summary>
[System.Serializable]
public class SpecialData_eng : MonoBehaviour {

    /// <summary>
    /// nCode is compared with each label by value. A digit past 4 or an unlisted stem gives the
    /// empty string.
    /// </summary>
    public static  string  getDes (string nCode) 
    {
        string returnStr =  string.Empty ;
        
        // The default is assigned before the switch, so the return needs no default branch; an
        // unmatched key leaves the empty string in place.
        switch (nCode)
        {
            //reset serial
            case "s_rnw1":	returnStr =  "Use this to renew ownership of an equipment level 30 or under.";		break;
            // Tier digits map to level caps in steps of 30, as the recipe codes do: s_rnw1 covers
            // level 30 or under and s_rnw3 level 90 or under.
            case "s_rnw2":	returnStr =  "Use this to renew ownership of an equipment level 60 or under.";		break;
            case "s_rnw3":	returnStr =  "Use this to renew ownership of an equipment level 90 or under.";		break;
            case "s_rnw4":	returnStr =  "Use this to renew ownership of an equipment level 120 or under.";		break;
            
            //init serial
            case "s_rsl1":	returnStr =  "Use this to reset slots of an equipment level 30 or under.";			break;
            case "s_rsl2":	returnStr =  "Use this to reset slots of an equipment level 60 or under.";			break;
            // An item at level 31 needs tier 2 or higher here, since tier 1 stops at 30.
            case "s_rsl3":	returnStr =  "Use this to reset slots of an equipment level 90 or under."; 		break;
            case "s_rsl4":	returnStr =  "Use this to reset slots of an equipment level 120 or under."; 		break;
            
            //add slot
            case "s_asl1":	returnStr =  "Use this to add a random amount of slots between 1~3 slots to an equipment level 30 or under.";		break;
            case "s_asl2":	returnStr =  "Use this to add a random amount of slots between 1~3 slots to an equipment level 60 or under.";		break;
            // The slot count stays 1~3 at every tier; only the level cap changes.
            case "s_asl3":	returnStr =  "Use this to add a random amount of slots between 1~3 slots to an equipment level 90 or under."; 	break;
            case "s_asl4":	returnStr =  "Use this to add a random amount of slots between 1~3 slots to an equipment level 120 or under."; 	break;
            
            //set appraise
            case "s_rpc1":	returnStr =  "Use this to forge fake weapon or fake accessories level 30 or under.";			break;
            case "s_rpc2":	returnStr =  "Use this to forge fake weapon or fake accessories level 60 or under.";			break;
            // The forge texts name weapons and accessories only, with the same caps as the groups
            // above.
            case "s_rpc3":	returnStr =  "Use this to forge fake weapon or fake accessories level 90 or under."; 		break;
            case "s_rpc4":	returnStr =  "Use this to forge fake weapon or fake accessories level 120 or under."; 		break;


            // These keys start with r_, so they match the same input strings as the r_srd cases in
            // RecipeData_eng.getDes. There is no s_srd key in this switch, so an s_srd1 lookup
            // returns empty.
            case "r_srd1":		returnStr =		"A recipe that adds +1~3 random attribute to a weapon or an armor or an accessory."; 	break;
            case "r_srd2":		returnStr =		"A recipe that adds +2~5 random attribute to a weapon or an armor or an accessory."; 	break;
            case "r_srd3":		returnStr =		"A recipe that adds +3~7 random attribute to a weapon or an armor or an accessory."; 	break;
            case "r_srd4":		returnStr =		"A recipe that adds +4~9 random attribute to a weapon or an armor or an accessory."; 	break;

            //plus attack	
            case "s_atk1":		returnStr =		"A recipe that adds +1~3 atk to a weapon or an armor or an accessory."; 	break;
            // Stat ranges follow the tier n rule of +n~(2n+1): s_atk2 reads +2~5 and s_atk4 reads
            // +4~9.
            case "s_atk2":		returnStr =		"A recipe that adds +2~5 atk to a weapon or an armor or an accessory."; 	break;
            case "s_atk3":		returnStr =		"A recipe that adds +3~7 atk to a weapon or an armor or an accessory."; 	break;
            case "s_atk4":		returnStr =		"A recipe that adds +4~9 atk to a weapon or an armor or an accessory."; 	break;

            //plus defence
            case "s_def1":		returnStr =		"A recipe that adds +1~3 def to a weapon or an armor or an accessory."; 	break;
            case "s_def2":		returnStr =		"A recipe that adds +2~5 def to a weapon or an armor or an accessory."; 	break;
            // The s_ stat keys return text identical, word for word, to their r_ counterparts. An
            // edit to one table's wording is not picked up by the other.
            case "s_def3":		returnStr =		"A recipe that adds +3~7 def to a weapon or an armor or an accessory."; 	break;
            case "s_def4":		returnStr =		"A recipe that adds +4~9 def to a weapon or an armor or an accessory."; 	break;

            //plus agility
            case "s_agi1":		returnStr =		"A recipe that adds +1~3 agi to a weapon or an armor or an accessory."; 	break;
            case "s_agi2":		returnStr =		"A recipe that adds +2~5 agi to a weapon or an armor or an accessory."; 	break;
            case "s_agi3":		returnStr =		"A recipe that adds +3~7 agi to a weapon or an armor or an accessory."; 	break;
            case "s_agi4":		returnStr =		"A recipe that adds +4~9 agi to a weapon or an armor or an accessory."; 	break;

            //plus vitailty
            case "s_vit1":		returnStr =		"A recipe that adds +1~3 vit to a weapon or an armor or an accessory."; 	break;
            case "s_vit2":		returnStr =		"A recipe that adds +2~5 vit to a weapon or an armor or an accessory."; 	break;
            // As in the recipe file, the numbers are fixed inside the literal; nothing here rolls
            // or applies the range.
            case "s_vit3":		returnStr =		"A recipe that adds +3~7 vit to a weapon or an armor or an accessory."; 	break;
            case "s_vit4":		returnStr =		"A recipe that adds +4~9 vit to a weapon or an armor or an accessory."; 	break;

            //plus magic
            case "s_mag1":		returnStr =		"A recipe that adds +1~3 mag to a weapon or an armor or an accessory."; 	break;
            case "s_mag2":		returnStr =		"A recipe that adds +2~5 mag to a weapon or an armor or an accessory."; 	break;
            case "s_mag3":		returnStr =		"A recipe that adds +3~7 mag to a weapon or an armor or an accessory."; 	break;
            case "s_mag4":		returnStr =		"A recipe that adds +4~9 mag to a weapon or an armor or an accessory."; 	break;

            //plus charisma
            case "s_cha1":		returnStr =		"A recipe that adds +1~3 cha to a weapon or an armor or an accessory."; 	break;
            case "s_cha2":		returnStr =		"A recipe that adds +2~5 cha to a weapon or an armor or an accessory."; 	break;
            // Every key in this switch is six characters long: an s_ or r_ prefix, a three-letter
            // stem and one digit.
            case "s_cha3":		returnStr =		"A recipe that adds +3~7 cha to a weapon or an armor or an accessory."; 	break;
            case "s_cha4":		returnStr =		"A recipe that adds +4~9 cha to a weapon or an armor or an accessory."; 	break;

            //plus talent
            case "s_tal1":		returnStr =		"A recipe that adds +1~3 tal to a weapon or an armor or an accessory."; 	break;
            case "s_tal2":		returnStr =		"A recipe that adds +2~5 tal to a weapon or an armor or an accessory."; 	break;
            case "s_tal3":		returnStr =		"A recipe that adds +3~7 tal to a weapon or an armor or an accessory."; 	break;
            case "s_tal4":		returnStr =		"A recipe that adds +4~9 tal to a weapon or an armor or an accessory."; 	break;

            //plus luck
            case "s_lck1":		returnStr =		"A recipe that adds +1~3 lck to a weapon or an armor or an accessory."; 	break;
            case "s_lck2":		returnStr =		"A recipe that adds +2~5 lck to a weapon or an armor or an accessory."; 	break;
            // Luck tier 3 quotes +3~7, the span from 3 to 2 × 3 + 1 under the shared rule.
            case "s_lck3":		returnStr =		"A recipe that adds +3~7 lck to a weapon or an armor or an accessory."; 	break;
            case "s_lck4":		returnStr =		"A recipe that adds +4~9 lck to a weapon or an armor or an accessory."; 	break;
        }
        
        // Returns the matched literal or the empty default, with no lookup in the recipe or pet
        // tables as a fallback.
        return returnStr;
    }
}
