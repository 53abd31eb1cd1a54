/*
 * Static lookup from boss-fight cue codes 2061–2068 to Thai lines; unknown codes return null.
 */
using UnityEngine;

public class M206_GrandTheftMupo_thai : MonoBehaviour {	
	
	/// <Boss Fight>
	public static string getMessage(int code)
	{
		string msg =null;
		switch(code)
		{
		// 2061 is the text of 2063 and 2064 joined by a space, and 2062 joins 2065 and 2066 the
		// same way, so the joined and split forms change together.
		case 2061:
            msg = "โอ๊ย ไอ้หนอนตะกละ! ปล่อยมูโป้เดี๋ยวนี้นะ";
			break;
		case 2062:
            msg = "ใครก็ได้ช่วยที ช่วยมูโป้ก่อนไม่ต้องห่วงฉัน!";
			break;
        case 2063:
            msg = "โอ๊ย ไอ้หนอนตะกละ!";
            break;
        case 2064:
            msg = "ปล่อยมูโป้เดี๋ยวนี้นะ";
            break;
        case 2065:
            msg = "ใครก็ได้ช่วยที";
            break;
        case 2066:
            msg = "ช่วยมูโป้ก่อนไม่ต้องห่วงฉัน!";
            break;
		
		case 2067:
            msg = "อดทนไว้นะมูโป้มีคนมาช่วยแล้ว!";
			break;
		case 2068:
            msg = "จะเกาะไม่ไหวแล้ววว!";
			break;
			default:
				
				break;
		}
		return msg;
	}
}
