/*
 * Returns fixed English lines for codes 6021 to 6023 and null for any other code, using a switch
 * with no other state.
 */
using UnityEngine;
[System.Serializable]
public class M602_HighWayBlockade_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{		
			
		case 6021:
			message = "Grrrrr!! Soldiers, stop right now!!";
			break;
		case 6022:
			message = "…These musketeers must be mind controlled by someone.";
			break;
		case 6023:
			message = "You should hurry to the city. I'll handle this by myself.";
			break;
		}
		return message;
	}
	

}
