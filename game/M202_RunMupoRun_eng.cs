/*
 * Maps a dialogue code to an English line through a switch. Codes 101 to 104 each return a fixed
 * string, and any other code returns string.Empty.
 */
using UnityEngine;
[System.Serializable]
public class M202_RunMupoRun_eng : MonoBehaviour
{
	public static string getMessage (int code)
	{		
		// Because message starts as string.Empty rather than null, an unmatched code gives an
		// empty string.
		string message = string.Empty;
		
		switch (code)
		{
		case 101:
			message = "So you're heading north to meet lord Muladin, right?";
			break;
		case 102:
			message = "I'll lend you my mupo as thanks for helping with the farm.";
			break;
		case 103:
			message = "They can help you across the great plain in no time.";
			break;
		case 104:
			message = "Ride well, and good luck on your journey. Hoot hoot.";
			break;		
		}
		return message;
	}
}
