/*
 * Returns fixed English lines for codes 5061 to 5064 and null for any other code, with no
 * dependence on the player's character.
 */
using UnityEngine;
[System.Serializable]
public class M506_PearlPalace_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{
		case 5061:
			message = "!!!";
			break;
		case 5062:
			message = "Oh.. What is this creature!?";
			break;
		case 5063:
			message = "Looks like he guards here.";
			break;
		case 5064:
			message = "…That's enough. Let them come in to meet me.";
			break;			
		}
		return message;
	}
	
	
}
