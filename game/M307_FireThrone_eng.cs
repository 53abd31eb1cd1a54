/*
 * Maps codes 1 to 25, with no gaps, to the English lines of one conversation. No case depends on
 * the player's character, and codes outside that range return null.
 */
using UnityEngine;
[System.Serializable]
public class M307_FireThrone_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{		
		// These codes start at 1 and are local to this class, so the same number can mean a
		// different line elsewhere. For example, code 10 also appears in M305 and M404 with other
		// text.
		case 1:
			message = "Who are you!? How dare you enter my fire throne?!";
			break;
		case 2:
			message = "I am the God of Fire, Muradin. Ruler of the fire element.";
			break;
		case 3:
			message = "You who dare to challenge me. Say your name!";
			break;
		case 4:
			message = "I salute you, the lord of fire who bounded the power of fire under this ice.";
			break;
		case 5:
			message = "We do not intend to disturb you, but we have an important matter.";
			break;
		case 6:
			message = "We carry an important messenge from Alcacia.";
			break;
		case 7:
			// Codes 7–8, 9–10, 15–16 and 18–20 each split one sentence across consecutive codes,
			// and the ellipses mark the joins. The sentence reads whole only when the codes are
			// shown in numeric order.
			message = "Right now, a major catastrophe that will change the fate of all lives...";
			break;
		case 8:
			message = "...is coming close.";
			break;
		case 9:
			message = "The God of Light has foreseen that the only way to stop this catastrophe...";
			break;
		case 10:
			message = "...is to unite the power of the six gods and the tails together.";
			break;
		case 11:
			message = "So we are here to ask for your help.";
			break;
		case 12:
			message = "So..The time has come!";
			break;
		case 13:
			message = "Alcacia had warned me about this a long time ago.";
			break;
		case 14:
			message = "That time she was still hoping that the fate could be altered.";
			break;
		case 15:
			message = "But if Alcacia let you bring this message to me here...";
			break;
		case 16:
			message = "...then this war would be unavoidable.";
			break;
		case 17:
			message = "Ha ha ha! I've been waiting for this moment!";
			break;
		case 18:
			message = "You can go tell Alcacia that…";
			break;
		case 19:
			// Code 19 ends and code 20 begins with an ellipsis, which continues the sentence
			// started at 18.
			message = "...my Fireblade is ready to incinerate all enemies who stand against....";
			break;
		case 20:
			message = "...Alcacia's army any time!";
			break;
		case 21:
			// Codes 21–25 close the exchange, and any value above 25 falls through to null.
			message = "You must be Heroes chosen by Alcacia.";
			break;
		case 22:
			message = "From what I see, you are still far from Alcacia's expectation.";
			break;
		case 23:
			message = "Go on and find the other gods. My power is always ready to help you.";
			break;
		case 24:
			message = "Let the brave fire in your hearts burn, and blaze through all obstacles.";
			break;
		case 25:
			message = "I am looking forward to meeting you again on the battlefield!";
			break;

		}
		return message;
	}
	

}
