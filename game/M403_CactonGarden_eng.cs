/*
 * Maps codes 4031, 4032 and 4033 to fixed English lines, reads no game state, and returns null for
 * every other code.
 */
using UnityEngine;
[System.Serializable]
public class M403_CactonGarden_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{
		case 4031:
			message = "My Cactons farm has got a bug problem. Can you help?";
			break;
		case 4032:
			message = "My perfume must be made from flowers on Cacton's head only!";
			break;
		case 4033:
			message = "Careful with my Cactons, ok?";
			break;
		}
		return message;
	}
	
	

}
