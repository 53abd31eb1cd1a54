/*
 * Maps numeric dialogue cue codes for one mission to fixed Thai lines through a single static
 * lookup. The class derives from MonoBehaviour, yet getMessage needs no instance and is called as
 * M201_MupoFarmWatch_thai.getMessage(code). The codes fall into groups by hundreds: 101–103, 201,
 * 301–306 and 401–403.
 */
using UnityEngine;

public class M201_MupoFarmWatch_thai : MonoBehaviour {
	
	public static string getMessage(int code)
	{
		// Because msg starts as null, any code outside the listed cases, such as 104 or 0, returns
		// null.
		string msg = null;
		switch(code)
		{
			case 101:
                msg = "ขอบใจนะที่มาช่วยดึกๆ อย่างนี้ ฮูกๆ";
				break;
            case 102:
                msg = "ช่วงนี้ มีมูโป้หายไปจากฟาร์มเกือบทุกคืนเลย";
				break;
			case 103:
                msg = "ช่วยจับขโมยให้ทีสิ ไม่งั้นข้าหมดตัวแน่เลย ฮูก~";
				break;
			case 201:
                msg = "ง่วงจังเลย ฮูก";
				break;
			case 301:
                msg = "เฮ้ นั่นมันนินจาบั๊กนี่นา!";
				break;
			case 302:
                msg = "ต้องเป็นพวกมันแน่ๆ ที่มาขโมยมูโป้ไป";
				break;
			case 303:
                msg = "ระวังนะ พวกมันมากันอีกแล้ว!";
				break;
			case 304:
                msg = "ฮูกๆ ทำไมบั๊กมันเยอะอย่างนี้เนี่ย..";
				break;
			case 305:
                msg = "ระวังอย่าให้มูโป้ทำอะไรพวกมูโป้นะ";
				break;
			case 306:
                msg = "จัดการมันเลย!";
				break;
			
			case 401:
                msg = "Zzzz...";
				break;
			case 402:
                msg = "โอ๊ะ เจ้าจัดการพวกนินจาบั๊กหมดแล้วเหรอ?";
				break;
			case 403:
                msg = "ขอบใจมากๆ เลย ฮูกๆ";
				break;
			default:
				
				break;
		}
		
		return msg;
	}
}
