/*
 * Maps codes 6031 to 6043 to English lines, one fixed string per code, and returns null for codes
 * outside that range.
 */
using UnityEngine;
[System.Serializable]
public class M603_ShadeInTheCity_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{
		// The thirteen codes run without gaps from 6031 to 6043. None of them depends on the
		// player's character, unlike the type-based cases in other classes.
		case 6031:
			message = "Take care of the city folk for me. My friend's got possessed by something.";
			break;
		case 6032:
			message = "All of the sudden, the Shades invaded the city!";
			break;
		case 6033:
			message = "Oh, you've found me! You are good. I even tried to hide from you.";
			break;
		case 6034:
			message = "I…I am super scared of ghosts, otherwise I would get a piece of them.";
			break;
		case 6035:
			message = "You're here to rescue me finally..after letting me wait for so long.";
			break;
		case 6036:
			message = "Thanks…Don't forget to stop by my shop when it opens.";
			break;
		case 6037:
			message = "The food isn't ready yet… Go help someone else first.";
			break;
		case 6038:
			message = "Where are you taking me!? Do you have a warrant!?";
			break;
		case 6039:
			message = "Thanks a lot. I'll give you higher ranks if I don't forget.";
			break;
		case 6040:
			message = "Would my salary be raised, if I switched sides to the Shades?";
			break;
		case 6041:
			message = "Thank you. I'll give you lots of free samples later.";
			break;
		case 6042:
			message = "Thanks for your help.";
			break;
		case 6043:
			message = "Hurry up and help that raccoon! I can't hold on any longer!";
			break;
		}
		// Unmatched codes fall through the switch without an assignment, so null is returned.
		return message;
	}
	


}
