/*
 * Maps dialogue codes to English lines in three groups, 101–104, 111–114 and 201–202, and returns
 * null for any code not listed.
 */
using UnityEngine;
[System.Serializable]
public class M405_WindValleyEntrance_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{		
		case 101:
			message = "Here is the entrance to Sun Sun's Wind valley.";
			break;
		case 102:
			message = "I've shown the way like I promised, now you go on alone.";
			break;
		case 103:
			message = "Try to put on some weight, the wind is very strong here.";
			break;
		case 104:
			message = "Oh, and watch out for the two guardians at the end.";
			break;
		// The 111–114 lines are independent of one another, unlike the 101–104 run, which reads as
		// one speech in sequence.
		case 111:
			message = "These Flags are wishful prayers to Sunsun.";
			break;
		case 112:
			message = "Loading yourself up with heavy things might help.";
			break;
		case 113:
			message = "Sun Sun, the Wind God lives in the middle of this valley.";
			break;
		case 114:
			message = "Becareful of those flying Cacton..";
			break;
		case 201:
			// The parentheses are part of the returned string, so any caller shows them as
			// written.
			message = "(This must be the lion guardians)";
			break;
		case 202:
			message = "(If we can get through this, I'll be at the wind valley.)";
			break;			
		}
		return message;
	}
	
	
}
