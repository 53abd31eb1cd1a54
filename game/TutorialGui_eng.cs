/*
 * Maps a numeric code to an English tutorial dialogue line through the static getMessage,
 * returning null when the code has no case. There are two parallel sets, one in the 100s and one
 * in the 200s. Each set is split into runs of five starting at x01, x11 and x21. Each set also has
 * one four-digit code, 1100 and 2100, and both return the same line.
 */
using UnityEngine;

[System.Serializable]
public class TutorialGui_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Stays null for any code between the runs, such as 106 to 110 or 126, so callers must be
		// ready for null.
		string message = null;
		switch (code)
		{
			case 101:
				message = "Hello, are you a new Hero?";
				break;
			case 102:
				message = "Hi, are you a new Hero?";
				break;
			case 103:
				message = "Hello, Do you need any help?";
				break;
			case 104:
				message = "Hi, need any help?";
				break;
			case 105:
				message = "Hi, do you have any question?";
				break;
			case 111:
				message = "What do you want to know about?";
				break;
			case 112:
				message = "Choose topic that you need to know.";
				break;
			case 113:
				message = "What do you want to know about?";
				break;
			case 114:
				message = "What are you wonder about?";
				break;
			case 115:
				message = "What are you wonder about?";
				break;
			case 121:
				message = "Have any question ,just ask.";
				break;
			case 122:
				message = "Have any question ,just ask.";
				break;
			case 123:
				message = "If you want to know anything,just ask.";
				break;
			case 124:
				message = "If you want to know anything,just ask.";
				break;
			case 125:
				message = "If you have question,you can always ask.";
				break;
			// Case order in a C# switch does not affect matching, so 1100 sitting among the 100s
			// codes changes nothing. It returns the same text as 2100.
			case 1100:
				message = "Evading attack is basic foundation.";
				break;
			case 201:
				// Many codes share text, such as 201 and 202, or all five of 211 to 215, so
				// different codes do not always give different lines.
				message = "Welcome to the City of Light.";
				break;
			case 202:
				message = "Welcome to the City of Light.";
				break;
			case 203:
				message = "Hello…it's good weather here again today.";
				break;
			case 204:
				message = "What do you want to know about?";
				break;
			case 205:
				message = "Anything curious?";
				break;
			case 211:
				message = "Want to know anything about the city?";
				break;
			case 212:
				message = "Want to know anything about the city?";
				break;
			case 213:
				message = "Want to know anything about the city?";
				break;
			case 214:
				message = "Want to know anything about the city?";
				break;
			case 215:
				message = "Want to know anything about the city?";
				break;
			case 221:
				message = "If you want to know anything,just ask.";
				break;
			case 222:
				message = "If you want to know anything,just ask.";
				break;
			case 223:
				message = "If you want to know anything,just ask.";
				break;
			case 224:
				message = "If you want to know anything,just ask.";
				break;
			case 225:
				message = "If you want to know anything,just ask.";
				break;
			case 2100:
				message = "Evading attack is basic foundation.";
				break;
		}
		return message;
	}	
}
