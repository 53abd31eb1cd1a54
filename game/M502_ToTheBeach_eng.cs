/*
 * Maps codes 5021, 5022 and 5023 to fixed English lines in a switch, and returns null for any
 * other code.
 */
using UnityEngine;
[System.Serializable]
public class M502_ToTheBeach_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;
		
		switch (code)
		{		
		case 5021:
			message = "Collect ten Sea shells and bring them to me.";
			break;
		case 5022:
			message = "That's it! One moment..I'll make a charm for you.";
			break;
		case 5023:
			message = "Done! Now you can dive under water.";
			break;
		}
		return message;
	}
	
	
	
}
