/*
 * Returns the single English line for code 5041, and null for any other code.
 */
using UnityEngine;
[System.Serializable]
public class M504_WaterTemple_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{		
		string message = null;
		
		switch(code)
		{	
		case 5041:
			message = "Sculpture of FirstWhale Mowa.";
			break;
			
		}
		return message;
	}
	
	
}
