/*
 * Maps dialogue codes 2061 to 2068 to fixed English lines with a switch, and returns null for any
 * other code.
 */
using UnityEngine;
[System.Serializable]
public class M206_GrandTheftMupo_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 2061:
			message = "Ouch! You gluttonous worm!! Let my Mupo go!!";
			break;
		case 2062:
			message = "Somebody help!! Help my Mupo first! Don't worry about me.";
			break;
		// Codes 2063 and 2064 together hold the same text as 2061 split in two, and 2065 plus 2066
		// split 2062 the same way, so either the whole line or its halves can be fetched.
		case 2063:
			message = "Ouch! You gluttonous worm!!";
			break;
		case 2064:
			message = "Let my Mupo go!!";
			break;
		case 2065:
			message = "Somebody help!";
			break;
		case 2066:
			message = "Help my Mupo first! Don't worry about me.";
			break;
		case 2067:
			message = "Hang on, Mupo! Someone's already here to help you!";
			break;
		case 2068:
			message = "I can't hold on much longerrr!";
			break;		
		}
		return message;
	}
	

}
