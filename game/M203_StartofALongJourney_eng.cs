/*
 * Returns the one English line for code 2031, and null for any other code, since message starts as
 * null.
 */
using UnityEngine;
[System.Serializable]
public class M203_StartofALongJourney_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 2031:
			message = "Be careful, from here on it will be bugs territories.";
			break;
		}
		return message;
	}
	

}
