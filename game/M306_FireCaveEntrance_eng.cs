/*
 * Returns the English line for code 3061, and null for any other code.
 */
using UnityEngine;
[System.Serializable]
public class M306_FireCaveEntrance_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{	
		case 3061:
			message = "Hey, watch out!! We've been surrounded.";
			break;
			
		}
		return message;
	}
	
	

}
