/*
 * Returns Thai lines for cue codes 4031–4033 through a static switch; with no default case, any
 * other code returns null.
 */
using UnityEngine;

public class M403_CactonGarden_thai : MonoBehaviour {
	
	/// <Desert_2>
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		case 4031:
            msg = "ทำฟาร์มแคกทอนแถวนี้แมลงเยอะมาก ช่วยทีสิ";
			break;
		case 4032:
            msg = "น้ำหอมของฉันต้องมาจากดอกบนหัวแคกทอนเท่านั้น!";
			break;

        case 4033:
            msg = "ระวังๆ แคกทอนของฉันด้วยล่ะ";
			break;
			
	}
		return msg;
	}
}
