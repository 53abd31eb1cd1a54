/*
 * Returns a Thai line for code 10 or 20 only; any other code, including 15, returns null.
 */
using UnityEngine;

public class M404_SandOasis_thai : MonoBehaviour {
	
	/// <Desert_3>
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		///  code 10
		case 10:
            msg = "เก็บกระบองเพชรได้หกแล้วรีบกลับมาล่ะ";
			break;
		
		///  code 20
		case 20:
            msg = "ช้าจริง ได้ครบแล้วรึ";
			break;
			
		}
		
		return msg;
	}
}
