/*
 * Maps a key-item code string to its English description through one static lookup, getDes, which
 * compares the whole code against a fixed switch and returns the matching sentence, or an empty
 * string when no case matches. The class has no fields and keeps nothing between calls, so calls
 * need no setup or order, and no instance is needed even though it derives from MonoBehaviour.
 * Only codes starting with k_ have cases here, so material and mount codes come back empty from
 * this lookup.
 */
using UnityEngine;

[System.Serializable] public class KeyData_eng : MonoBehaviour {
// This is a Language file of Item Data for *ENGLISH*.
// Try to add new Item Data info here if what-so-ever.

	static public string getDes(string nCode){

		// Starting from string.Empty means any code without a case, including an empty or null
		// code, returns "" and never null, so a caller can test for an empty result to spot an
		// unknown code.
		string wReturnTxt = string.Empty;

		// The string switch compares whole values with ordinal, case-sensitive equality: "k_gld1"
		// matches, but "K_GLD1", " k_gld1" or "k_gld" fall through to the empty result. A null
		// code matches no case and also returns empty. The compiler rejects a repeated case label,
		// so each code maps to exactly one text.
		switch (nCode){

		// key (currency)
		case "k_gld1" : wReturnTxt = "Golden carron! For exchanging."; break;
		// Matching is never by prefix, so a new tier needs its own full case line like these
		// rather than relying on a shared leading part.
		case "k_gld2" : wReturnTxt = "Platinum carron! For exchanging."; break;
		case "k_gld3" : wReturnTxt = "Daimond carron! For exchanging."; break;

		// key (variables)
		case "k_dun1" : wReturnTxt = "A cursed part. A key to enter Maoh's Tomb."; break;
		case "k_dun2" : wReturnTxt = "Ice shabu shabu. A key to enter Frozen's Tower."; break;
		case "k_dun3" : wReturnTxt = "Jamon's secret recipe. A key to open Pirate Cove."; break;
		case "k_dun6" : wReturnTxt = "A mysterious coin that can be used as a key to the underground world."; break;

		// key (event items)
		case "k_mdl1" : wReturnTxt = "Bravery medal received from Boldas."; break;
		// Different codes may return the same text: k_mdl1 and k_mdl4 yield identical sentences,
		// so the returned text alone cannot be used to recover which code was asked for.
		case "k_mdl2" : wReturnTxt = "Bravery medal received from Italus."; break;
		case "k_mdl3" : wReturnTxt = "Bravery medal received from Reggu."; break;
		case "k_mdl4" : wReturnTxt = "Bravery medal received from Boldas."; break;
		case "k_mdl5" : wReturnTxt = "Bravery medal received from Boldas, Italus, and Reggu."; break;
		case "k_bdg1" : wReturnTxt = "A reward badge received from the mission One On One Bout."; break;
		case "k_bdg2" : wReturnTxt = "A reward badge received from the mission Double Duel."; break;
		case "k_bdg3" : wReturnTxt = "A reward badge received from the mission Triple Trouble."; break;
		case "k_bdg4" : wReturnTxt = "A reward badge received from the mission Desert Survival."; break;
		case "k_bdg5" : wReturnTxt = "A reward badge received from the mission SmashBall."; break;
		case "k_bdg6" : wReturnTxt = "A reward badge received from the mission Five On Five."; break;
		case "k_bdg7" : wReturnTxt = "A reward badge received from the mission SmackRun."; break;
		case "k_bdg8" : wReturnTxt = "A reward badge received from the mission Monster Arena."; break;
		case "k_bdg9" : wReturnTxt = "A reward badge received from the mission Surprised Assault."; break;
		// k_bdg10 and k_bdg11 are separate labels; a lookup for "k_bdg1" reaches only the first
		// badge case, because the whole string must match.
		case "k_bdg10" : wReturnTxt = "A reward badge received from the mission Decathlon."; break;
		case "k_bdg11" : wReturnTxt = "A reward badge received from the mission Jungle Hunt."; break;
		case "k_trp1" : wReturnTxt = "A reward trophy received from the Fire Arena stage."; break;
		case "k_trp2" : wReturnTxt = "A reward trophy received from the Battle Colosseum stage."; break;
		case "k_trp3" : wReturnTxt = "A reward trophy received from the Training Ground stage."; break;
		case "k_trp4" : wReturnTxt = "A reward trophy received from the Steel Chaos stage."; break;
		case "k_trp5" : wReturnTxt = "A reward trophy received from the Desolate War stage."; break;
		case "k_trp6" : wReturnTxt = "A reward trophy received from the Fallen Shadow stage."; break;
		case "k_trp7" : wReturnTxt = "A reward trophy received from the Victory Bridge stage."; break;
		case "k_trp8" : wReturnTxt = "A reward trophy received from the Guild War stage."; break;
		// Trophy and brevet codes with the same number name the same stage, for example k_trp3 and
		// k_bvt3, but each text is its own literal and must be edited separately.
		case "k_bvt1" : wReturnTxt = "A brevet received from the Fire Arena stage."; break;
		case "k_bvt2" : wReturnTxt = "A brevet received from the Battle Colosseum stage."; break;
		case "k_bvt3" : wReturnTxt = "A brevet received from the Training Ground stage."; break;
		case "k_bvt4" : wReturnTxt = "A brevet received from the Steel Chaos stage."; break;
		case "k_bvt5" : wReturnTxt = "A brevet received from the Desolate War stage."; break;
		case "k_bvt6" : wReturnTxt = "A brevet received from the Fallen Shadow stage."; break;
		case "k_bvt7" : wReturnTxt = "A brevet received from the Victory Bridge stage."; break;
		case "k_bvt8" : wReturnTxt = "A brevet received from the Guild War stage."; break;
		case "k_dtk1" : wReturnTxt = "A ticket for the annual dance performance, the crowded-standing-behind-pillars area."; break;
		case "k_dtk2" : wReturnTxt = "A ticket for the annual dance performance, a cheap price, but no seat available, only standing."; break;
		case "k_dtk3" : wReturnTxt = "A ticket for the annual dance performance, crowded seats zone B."; break;
		case "k_dtk4" : wReturnTxt = "A ticket for the annual dance performance, first-class zone A, in front of the stage."; break;
		case "k_dtk5" : wReturnTxt = "A ticket for the annual dance performance, VIP balconies."; break;

		// key (for quest)
		case "k_gdp1" : wReturnTxt = "Tails's paper test. Don't ask about scores."; break;
		case "k_tlm1" : wReturnTxt = "A charm given to Temazon warriors, who perform the perfect dance."; break;
		case "k_tlm2" : wReturnTxt = "A charm given to warriors, who protect pearl palace."; break;
		case "k_let1" : wReturnTxt = "An introduction letter to be given to General Boldas."; break;
		case "k_let2" : wReturnTxt = "A document for General Boldas."; break;
		// k_let2 through k_let4 return identical text; only their codes differ.
		case "k_let3" : wReturnTxt = "A document for General Boldas."; break;
		case "k_let4" : wReturnTxt = "A document for General Boldas."; break;
		case "k_lbx1" : wReturnTxt = "A lunch box made by Linlin."; break;

		// key (rare)
		case "k_crd1" : wReturnTxt = "A carron card collection, received from the little cat."; break;
		case "k_crd2" : wReturnTxt = "A library membership card."; break;
		case "k_cwn1" : wReturnTxt = "ShogunBug's golden horn crown."; break;
		case "k_cwn2" : wReturnTxt = "Emperor Vizie's water crown."; break;
		case "k_cwn3" : wReturnTxt = "PumpkonKing's spiky crown."; break;
		case "k_cwn4" : wReturnTxt = "Germanotta's reverse crown."; break;

		// key (book)
		case "k_bok1" : wReturnTxt = "The Turtle Master's secret technique book."; break;

		// key (tool)
		case "k_tol1" : wReturnTxt = "A small magnifier."; break;
		case "k_tol2" : wReturnTxt = "Gaza's goggles."; break;
		
		// key (stuffs)
		case "k_wep1" : wReturnTxt = "A good quality spear from Abette's store."; break;
		case "k_wep2" : wReturnTxt = "A high quality spear from Abette's store."; break;
		case "k_wep3" : wReturnTxt = "A custom made spear from Abette's store."; break;
		case "k_shd1" : wReturnTxt = "A good quality shield from Stein's store."; break;
		case "k_shd2" : wReturnTxt = "A high quality shield from Stein's store."; break;
		case "k_shd3" : wReturnTxt = "A custom made shield from Stein's store."; break;

		// key (extra)
		case "k_stm1" : wReturnTxt = "The prototype version of Kaiser Stamp."; break;
		}

		// The break after each assignment ends the switch, so at most one case runs and the value
		// returned is that case's text or the starting empty string.
		return wReturnTxt;
	}
}
