/*
 * Supplies English lines by code through one static switch with fixed text and no character
 * lookup. The codes form several groups: 101 alone; five-code runs starting at 201, 301 and 401;
 * 1001 to 1006; and two-digit runs 11 to 19, 21 to 29 and 31 to 39. Unknown codes return
 * string.Empty, not null.
 */
using UnityEngine;

[System.Serializable]
public class M916_CityUnderSiege_eng : MonoBehaviour {

    /// <summary>
    /// Case labels are constants matched by value, so their grouping and order in the source do not
    /// affect which one matches. A code such as 100, 206 or 1007 matches none, and the empty
    /// initial value is returned.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			case 101: result = "Those machines have arrived here already!?"; break;
			
			// 201 and 202 map to identical text but remain separate cases, so editing one leaves
			// the other unchanged.
			case 201: result = "Fight with all your might, everyone! Protect our stores!"; break;
			case 202: result = "Fight with all your might, everyone! Protect our stores!"; break;
			case 203: result = "Oh my goodness! There are so many of them. Why are the vanguards lingering?"; break;
			case 204: result = "Stupid Panthers! They've already flied to invade our city now! "; break;
			case 205: result = "You want to invade the Light City? Taste my billhook first!"; break;
			
			case 301: result = "These machines are massive... Will we be able to handle this?"; break;
			case 302: result = "Why do they have to invade my shop now? I'm still in debt!"; break;
			case 303: result = "Come on and see that chefs these day have already been through Gomet world before!"; break;
			case 304: result = "Come on in, you Tin men. I'm going to get some exercise now!"; break;
			case 305: result = "After this battle, I will turn them into frying pans!"; break;
			
			case 401: result = "So this must be the event that lady Alcasia has warned us?"; break;
			case 402: result = "Everybody fight! Show them the power of merchants!"; break;
			case 403: result = "These machines cheat, they flied over Boldas's army here!"; break;
			case 404: result = "They've come this close! Will we survive?"; break;
			case 405: result = "If I survive, I'll let you buy anything with half price!"; break;

	        // The 1001 to 1006 run is consecutive: stepping a code upward from 1001 gives six
	        // lines, and 1007 returns string.Empty.
	        case 1001: result = "Fear not, citizens of Light City!"; break;
	        case 1002: result = "Lady Alcacia is going to cast a protective spell over the city for us."; break;
	        case 1003: result = "…In the name of Alcacia, the Light God..."; break;
	        case 1004: result = " Steel machine's army who has brought disasters from the past to the present,"; break;
	        case 1005: result = "may you return to your realm of slumber."; break;
	        case 1006: result = "Great spell 'Luminous Dawn', protect the people of my city!"; break;

            // The two-digit runs stop at 19, 29 and 39. Codes ending in 0, such as 10, 20 or 30,
            // are not defined and give string.Empty.
            case 11: result = "Come! I'm better than those soldiers."; break;
            case 12: result = "Lots of new ones to taste my billhook!"; break;
            case 13: result = "Time for goods exhibition!"; break;
            case 14: result = "Seems like there will be enough steel to use for a year."; break;
            case 15: result = "I will fight until there's no weapon left! (But there's a lot.)"; break;
            case 16: result = "Billhooks! Billhooks! Cheap billhooks here for sale!"; break;
            case 17: result = "After this battle, may I buy these broken machines?"; break;
            case 18: result = "Please visit my shop if you want to buy my billhooks."; break;
            case 19: result = "There is nothing that my billhooks can't cut!"; break;

            case 21: result = "Should I open a Hotpot restaurant after this? There's a lot of steels."; break;
            case 22: result = "Yeah! We've got steel for making pots. Ha Ha!"; break;
            case 23: result = "Taste some trash left on my spade!"; break;
            case 24: result = "*gulp* **eew* Such a bad taste!"; break;
            case 25: result = "Ora Ora Ora...Super Spade killer!"; break;
            case 26: result = "Trying to hit my stomach? It's useless!"; break;
            case 27: result = "Super sonic spade! *rapidly hit*"; break;
            case 28: result = "Oop! My spade twisted. ~."; break;
            case 29: result = "Huh~If I can cook these robots, it'd be good."; break;

            case 31: result = "Ahh.. I can't fly, I'm too heavy.."; break;
            case 32: result = "Potions! Potions! 1000g each."; break;
            case 33: result = "Balm for relieving aches and pains"; break;
            case 34: result = "Get away from me! Steel monsters!"; break;
            case 35: result = "Where are you Lin Lin? I will never cheat on you again!"; break;
            case 36: result = "You'll get fined 100g if you don't return bottles after using the potion."; break;
            case 37: result = "Hey! Stand still please! I can't hit you!"; break;
            case 38: result = "Yikes! Those robots are aiming their guns at me."; break;
            case 39: result = "Oops~ Out of potion (just kidding)"; break;
        }
        return result;
    }
}
