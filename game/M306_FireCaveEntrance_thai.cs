/*
 * Returns the Thai line for cue 3061 only; every other code returns null.
 */
using UnityEngine;

public class M306_FireCaveEntrance_thai : MonoBehaviour {
	
	/// <Fireland> 
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		case 3061: 
            msg = "อ๊ะ ระวังนะเราโดนล้อมซะแล้ว";
			break;
			
			default:
				
				break;
		}
		
		return msg;
	}
}
