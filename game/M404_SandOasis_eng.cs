/*
 * Returns one of two English lines, for codes 10 and 20, and null for any other code.
 */
using UnityEngine;
[System.Serializable]
public class M404_SandOasis_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{	
		case 10:
			message = "Collect six cactuses and return to me.";
			break;
		case 20:
			message = "Slowpoke, have you got them all?";
			break;			
		}
		return message;
	}
	
	

}
