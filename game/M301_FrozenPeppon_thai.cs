/*
 * Static lookup for cue codes 3011–3013; with no default case, any other code returns null.
 */
using UnityEngine;

public class M301_FrozenPeppon_thai : MonoBehaviour {
	
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
			case 3011:
                msg = "ระวังนะ ไม่รู้ว่ามีเป็บปอนถูกแช่แข็งอยู่กี่ตัว";
				break;
			case 3012:
                msg = "ทำลายตุ๊กตาหิมะให้หมดเลย";
				break;
			case 3013:
                msg = "ครบแล้วเหรอ ขอบใจมาก";
				break;
				
		}
		
		return msg;
	}
}
