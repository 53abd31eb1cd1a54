/*
 * Maps codes 5051 to 5054 to English lines with a switch, and any other code returns null. Codes
 * 5052 to 5054 read as one run of remarks.
 */
using UnityEngine;
[System.Serializable]
public class M505_SunkenCity_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 5051:
			message = "Welcome to the Underwater land. The Water god's palace is not far from here.";
			break;
		case 5052:
			message = "The shape of the stones around here are so strange… Someone must have created them.";
			break;
		case 5053:
			message = "Looks like there was a civilization around here before.";
			break;
		case 5054:
			message = "But.. Who built these stones? And where are they now?";
			break;			
		}
		return message;
	}
	

}
