/*
 * Returns English lines for codes 4021 to 4026 through a switch, and any other code leaves message
 * null. Each code maps to one fixed string, with no branching on game state.
 */
using UnityEngine;
[System.Serializable]
public class M402_DesertPath_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 4021:
			message = "Watch out for Ja while walking in this desert land.";
			break;
		case 4022:
			message = "Be careful not to get too close to the Ja. It will self-destruct to protect it's territories.";
			break;
		case 4023:
			message = "WHAT ARE THESE INSECTS!!!!";
			break;
		case 4024:
			message = "D..Don't come any closer! Help!";
			break;
		case 4025:
			message = "Arhh!! Come in and taste my fury!";
			break;
		case 4026:
			message = "Argh! These maggots are trying to rob me~!";
			break;
		}
		return message;
	}
	

}
