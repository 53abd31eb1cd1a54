/*
 * Maps codes 101, 102, 201, 202, 301 and 401 to English lines, grouped by hundreds, and returns
 * null for any other code.
 */
using UnityEngine;
[System.Serializable]
public class M601_FlightBackToTheCity_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{
		case 101:
			message = "We need to hurry back to help the Light City from the Shades now.";
			break;
		case 102:
			message = "Hold on tight. I'm going at full speed!";
			break;
		case 201:
			// Codes 201 and 202 are the two halves of one sentence, continued through the
			// ellipses.
			message = "Alright, you're almost there, but I can only send you here...";
			break;
		case 202:
			message = "...and leave the rest to you. Thank you for using our flight service.";
			break;
		case 301:
			message = "N-Nooo! Seems like we won't make it back in time";
			break;
		case 401:
			message = "Arg! I'm falling. Farewell, everyone.";
			break;
		}
		return message;
	}
	
	
	
}
