/*
 * Maps an integer message code to one fixed English line of dialogue and returns null for any code
 * it does not list.
 */
using UnityEngine;

[System.Serializable]
public class T51_MainStreet_eng : MonoBehaviour {
	/// <summary>
	/// The method is static and keeps no state, so callers can use it through the class name in any
	/// order. Several codes share identical text: codes 101 to 105 all return "Hello." and codes
	/// 701 to 705 return the hide-and-seek line.
	/// </summary>
	public static string getMessage(int code)
	{
		// msg starts as null, so a code with no case, such as 100, 206 or 1006, comes back as
		// null. Callers must handle that before using the string.
		string msg = null;
		switch(code)
		{
		case 101: msg = "Hello."; break;
		case 102: msg = "Hello."; break;
		case 103: msg = "Hello."; break;
		case 104: msg = "Hello."; break;
		case 105: msg = "Hello."; break;
		case 106: msg = "Report back when you complete the task."; break;
		case 107: msg = "Report back when you complete the task."; break;
		case 108: msg = "Report back when you complete the task."; break;
		case 109: msg = "Report back when you complete the task."; break;
		case 201: msg = "What do you want to know?"; break;
		case 202: msg = "Hello, the weather here is good again today."; break;
		case 203: msg = "Do you need any help?"; break;
		case 204: msg = "Welcome to the city of light."; break;
		case 205: msg = "If you have any questions, ask the Kangaroo."; break;
		case 701: msg = "Do you want to play hide and seek?"; break;
		case 702: msg = "Do you want to play hide and seek?"; break;
		case 703: msg = "Do you want to play hide and seek?"; break;
		case 704: msg = "Do you want to play hide and seek?"; break;
		case 705: msg = "Do you want to play hide and seek?"; break;
		case 801: msg = "…They said that Alcacia can see the future."; break;
		case 802: msg = "…When I grow up, I want to be a priest and heal people."; break;
		case 803: msg = "…La…La…La."; break;
		case 804: msg = "…La…La…La."; break;
		case 805: msg = "…La…La…La."; break;
		case 901: msg = "Welcome to the city of light."; break;
		case 902: msg = "Welcome to the city of light."; break;
		case 903: msg = "Welcome to the city of light."; break;
		case 904: msg = "I promise that I'll protect Alcacia with my life."; break;
		case 905: msg = "I promise that I'll protect Alcacia with my life."; break;
		case 906: msg = "This is the pillar that leads to Alcacia Temple."; break;
		case 907: msg = "This is the pillar that leads to Alcacia Temple."; break;
		case 908: msg = "This is the pillar that leads to Alcacia Temple."; break;
		// The literal for 909 keeps its leading ellipsis and trailing space exactly as written,
		// because no trimming happens before the return.
		case 909: msg = "... zzzzz "; break;
		case 910: msg = "Alcacia looks after us from the temple above."; break;
		case 1001: msg = "There are so many strange coins around here."; break;
		case 1002: msg = "Do you have any strange coin or item to trade with mine?"; break;
		case 1003: msg = "I think I'm going to open a collector shop in this city."; break;
		case 1004: msg = "Ah! That is a limited edition Carron coin, isn't it!?"; break;
		// Code 1005 is the highest listed code, so any higher value falls through to the null
		// default.
		case 1005: msg = "Hello, I'm Pedo. I'm a famous coins collector. Quack*"; break;
		}
		return msg;
	}
}
