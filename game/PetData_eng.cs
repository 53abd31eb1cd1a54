/*
 * Maps a pet item code to the English description text for that pet, using one static string
 * switch with no state and no instance needed. The caller passes a code such as p_lcr and gets
 * back a fixed literal. Any code not listed, including an empty string or null, yields
 * string.Empty, so a caller cannot tell an unknown code from a pet with no text.
 */
using UnityEngine;

/// <summary>
/// The Serializable attribute and the MonoBehaviour base play no part in getDes, which is static,
/// reads no fields and can be called without any scene object.
/// </summary>
[System.Serializable]
public class PetData_eng : MonoBehaviour {
    /// <summary>
    /// Returns the description for nCode by exact, case-sensitive ordinal match. A null argument is
    /// legal in a C# string switch and falls through to the empty result rather than throwing.
    /// </summary>
    public static string getDes( string nCode )
    {
        // Starts as string.Empty so that any code matching no case still returns a non-null
        // string, and callers need no null check.
        string returnStr =  string.Empty ;
            
        //voucher
        switch (nCode)
        {
	        //voucher
	        case "p_all1":	returnStr =		"A souvenir balloon. Increases mana to AlphaTester and Bug Catcher!"; break;
	        // Each case assigns and then breaks. C# forbids falling from one non-empty case into
	        // the next, so a new entry added without break will not compile.
	        case "p_all2":	returnStr =		"A souvenir balloon. Increases luck to CloseBeta Player!";	break;
	        case "p_all3":	returnStr =		"A Mother's Day souvenir balloon.";	break;
	        case "p_all4":	returnStr =		"A Father's Day souvenir balloon.";	break;

	        // new PVT
	        case "p_all11":	returnStr =		"A small smash ball souvenir for the summer.";	break;
	        // The p_all numbers are not contiguous across groups (1 to 4, then 11 and 12, then 21
	        // to 24). The missing numbers are simply absent keys and return empty.
	        case "p_all12":	returnStr =		"A Football Euro 2012 souvenir ball. Play with friend for more fun.";	break;

	        // new VT
	        case "p_all21":	returnStr =		"Traditional Thai chula kite from Children Day festival.";	break;
	        case "p_all22":	returnStr =		"Traditional Thai pukpao kite from Children Day festival.";	break;
	        case "p_all23":	returnStr =		"Colorful butterfly kite from Children Day festival.";	break;
	        case "p_all24":	returnStr =		"Colorful snake kite from Children Day festival";	break;

	        // joint attack pvt
	        case "p_lcr":	returnStr =		"Little carron walking leisurely with small legs."; break;
	        case "p_lcp":	returnStr =		"Very rare little purple carron.";	break;
	        case "p_lpc":	returnStr =		"Very rare little purple carron.";	break;
	        // A key may appear only once in this switch, because C# rejects duplicate case labels
	        // at compile time. Adding a pet whose code already exists here fails to build rather
	        // than replacing the old text.
	        case "p_lmp":	returnStr =		"Little mupo, the galloper. Can carry a Whale if passed good training."; break;
	        case "p_lpp":	returnStr =		"Little peppon, the spinner. A future ballet star is rising."; break;
	        case "p_lct":	returnStr =		"Little cacton. Able to walk until settle down, grow roots and become cactun."; break;
	        case "p_lcc":	returnStr =		"Little cocon, the squeezer. The coconut in his mouth is edible."; break;
	        case "p_lpk":	returnStr =		"Little pumpkon, the roller. Rollin' rollin' rollin' rollin'.";	break;
	        case "p_lml":	returnStr =		"Little mellon help prevent cut status.";	break;
	        case "p_lbd":	returnStr =		"Little wrap-up mellon from 12tails third anniversary.";	break;
	        case "p_lcs":	returnStr =		"Lifesaver carron. All the fundings go to those affected by the flood crisis.";	break;
	        case "p_lms":	returnStr =		"Lifesaver mupo. All the fundings go to those affected by the flood crisis.";	break;
	        case "p_lps":	returnStr =		"Lifesaver peppon. All the fundings go to those affected by the flood crisis.";	break;
	        case "p_lmc":	returnStr =		"Veggie Weight boxer carron. Will hit hard to those who get close."; break;
	        case "p_lmn":	returnStr =		"Joker peppon with paper fans. Causes loud noise when beating. Will attack rapidly to those who get close."; break;
	        case "p_lmo":	returnStr =		"Pipe smoker cocon, blwoing bubbles of fragrant soap. Will attack those who get close."; break;

	        // single attack vt
	        case "p_sbb":	returnStr =		"Small red panda. Will help with document in every mission.";	break;
	        case "p_sfb":	returnStr =		"Small white flower bug, have a refresh smell.";	break;
	        case "p_sim":	returnStr =		"Alive ice penguin!!! Waddle waddle waddle waddle behind.";	break;
	        case "p_sam":	returnStr =		"Small Ammonite.Will creat bubble to help the owner"; break;
	        case "p_skr":	returnStr =		"Red ninja bug attached to a kite. Will help observe from air."; break;
	        case "p_skg":	returnStr =		"Green ninja bug attached to a kite. Will help observe from air."; break;
	        case "p_sky":	returnStr =		"Yellow ninja bug attached to a kite. Will help observe from air."; break;
	        case "p_skb":	returnStr =		"Blue ninja bug attached to a kite. Will help observe from air."; break;
	        case "p_skk":	returnStr =		"Black ninja bug attached to a kite. Will help observe from air."; break;

	        // new monster missions attack vt
	        case "p_sob":	returnStr =		"Pet LionBug that helps add atk to its owner."; break;
	        // The stat abbreviations in these texts (atk, def, agi, vit, mag, cha, tal, lck) are
	        // the same ones the recipe and special-item descriptions use. The text only describes
	        // the bonus; nothing in this method applies it.
	        case "p_sgb":	returnStr =		"Pet RockBug that helps add def to its owner."; break;
	        case "p_slb":	returnStr =		"Pet LeafBug that helps add agi to its owner."; break;
	        case "p_stb":	returnStr =		"Pet FatBug that helps add vit to its owner."; break;
	        case "p_spb":	returnStr =		"Pet PaperBug that helps add mag to its owner."; break;
	        case "p_swb":	returnStr =		"Pet WormBug that helps add cha to its owner."; break;
	        case "p_ssq":	returnStr =		"Pet StingQueen that helps add tal to its owner."; break;
	        case "p_snb":	returnStr =		"Pet NeonBug that helps add lck to its owner."; break;

	        // single attack vt
	        case "p_sab":	returnStr =		"Little anubi who came along with the power of the soul of the dead."; break;
	        case "p_spg":	returnStr =		"Little pure blood penguin, shruken. Will help the owner in crisis."; break;

	        //Lock bug
	        case "p_msb":	returnStr =		"Mini SkyBug, comes with lightning.";  break;
	        case "p_mcb":	returnStr =		"Mini Crystalbug. Shoot crystals to those  who get close with bad intention."; 	 break;
	        case "p_mab":	returnStr =		"Mini Ancientbug, the trouble maker. Pierce needles to the target from a distance."; 	 break;
	        case "p_mrb":	returnStr =		"Mini reefbug. Proper for those who likes to wish upon stars."; 	 break;
	        case "p_mmb":	returnStr =		"Mini mokbug. Small in size, but powerful."; 	 break;
	        case "p_mgb":	returnStr =		"Mini GoldenKingBug, the annoying bug. Likes to stab with a spear to annoy people."; 	 break;
	        case "p_mnb":	returnStr =		"Mini Nemesisbug. Fire the beam to other angrily."; 	 break;

        }
            
        // Returns either the matched literal or the initial empty string, with no trimming,
        // formatting or lookup in another table.
        return returnStr;
    }
}
