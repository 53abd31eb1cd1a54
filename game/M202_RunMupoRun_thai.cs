/*
 * Returns one of four Thai lines for cue codes 101 through 104 through a static switch, with no
 * instance needed.
 */
using UnityEngine;

public class M202_RunMupoRun_thai : MonoBehaviour {
	public static string getMessage(int code)
	{
		// Because msg starts as string.Empty, an unknown code such as 105 returns "" rather than
		// null.
		string msg =string.Empty;
		switch(code)
		{
			case 101:
                msg = "พวกเจ้ากำลังจะไปทางเหนือเพื่อพบท่านมูลาดินใช่มั้ย?";
				break;
            case 102:
                msg = "เพื่อตอบแทนที่ช่วยดูแลฟาร์ม ข้าจะให้ยืมมูโป้นะ ฮูก";
				break;
            case 103:
                msg = "พวกมันจะช่วยเจ้าข้ามทุ่งภาคกลางได้อย่างรวดเร็วเชียวล่ะ";
				break;
            case 104:
                msg = "ขี่ดีๆ ระวังๆ แล้วขอให้เจ้าโชคดีนะ ฮูกๆ";
				break;
            default: break;
		}
		return msg;
	}
}
