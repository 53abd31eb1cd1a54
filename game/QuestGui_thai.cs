/*
 * Looks up a Thai quest dialogue line by numeric code through the static getMessage, which holds
 * no state.
 */
using UnityEngine;
using System;


[Serializable]
public class QuestGui_thai : MonoBehaviour {
	public QuestGui_thai() {
	}
	
	 /// <summary>
	 /// Only 101, 102, 106, 111, 112 and 116 are defined. Gaps such as 103 or 110 return null.
	 /// </summary>
	 public static  string getMessage( int  code )  {
 		string msg = null;
 		switch(code) {

			case 101: msg = "สวัสดีจ้า สนใจรับงานมั้ย"; break;
			case 102: msg = "อรุณสวัสดิ์จ้า"; break;

			case 106: msg = "ทำสำเร็จแล้ว มารายงานด้วยนะ"; break;
			case 111: msg = "ขอบคุณนะช่วยได้มากเลย"; break;
			case 112: msg = "รอแป๊บนะ จะเตรียมของรางวัลให้เดี๋ยวนี้ล่ะ"; break;
			case 116: msg = "ไว้วันหลังมาลองใหม่นะ"; break;
							
			
		}
		return msg;
	}	
	

}
