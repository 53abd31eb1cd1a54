/*
 * Returns Thai lines for cue codes 101, 111, 121 and 201. Every other code returns null, including
 * codes between them such as 102.
 */
using UnityEngine;

public class M303_SnowPass_thai : MonoBehaviour {
	
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		///  code 100
		case 101:
            msg = "......";
			break;
		case 111:
            msg = "เปิดเสาครบแล้วกลับมาหาข้านะ";
			break;
		case 121:
            msg = "เสร็จแล้วรึ ขอบใจมาก";
			break;
		///  code 200
		case 201:
            msg = "......";
			break;
			
		}
		
		return msg;
	}
}
