/*
 * Returns the English line for codes 3011 to 3013 through a switch, and null for any other code,
 * because message starts as null.
 */
using UnityEngine;
[System.Serializable]
public class M301_FrozenPeppon_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 3011:
			message = "Careful.. We don't know how many Peppons have been frozen here.";
			break;
		case 3012:
			message = "Destroy all snowmen.";
			break;
		case 3013:
			message = "Is it all done?? Thanks a lot.";
			break;

		}
		return message;
	}
	
	
}
