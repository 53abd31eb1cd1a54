/*
 * Maps codes 101, 111, 121 and 201 to English lines. Codes 101 and 201 share the same text, and
 * any other code returns null.
 */
using UnityEngine;
[System.Serializable]
public class M303_SnowPass_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{		
		case 101:
			message = "......";
			break;
		case 111:
			message = "Come back to me when you've finished opening all pillars.";
			break;
		case 121:
			message = "Finished already? Thank you.";
			break;
		case 201:
			message = "......";
			break;
		}
		return message;
	}
	
	
}
