/*
 * Static lookup for cue codes 4021–4026. The default case leaves msg null, so any code outside
 * that range returns null.
 */
using UnityEngine;

public class M402_DesertPath_thai : MonoBehaviour {

	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		/// <Desert_1>
		case 4021:
            msg = "ดินแดนทะเลทรายแถวนี้เดินระวังจาหน่อยนะ";
			break;
		case 4022:
            msg = "ระวังอย่าไปใกล้จานะ มันจะระเบิดพลีชีพเพื่อปกป้องดินแดน";
			break;
        // Codes 4023–4026 are separate one-line cues with no branching; the caller chooses which
        // one to show.
        case 4023:
            msg = "อะไรกัน แมลงพวกนี้!";
			break;
        case 4024:
            msg = "ยะ-อย่าเข้ามานะ! ช่วยด้วยๆ!";
			break;
        case 4025:
            msg = "โอ้ยๆ เข้ามาแม่จะเตะให้กระเด็น";
			break;
		case 4026:
            msg = "อว๊าก ไอ้พวกแมลงไร้รสนิยมมันจะปล้นช้านน!";
			break;
		
			default:
				
				 break;
		}
		return msg;
	}
}
