/*
 * Returns a fixed Thai clerk line for a code: 101–105 are opening remarks and 111–115 are closing
 * remarks, and anything else returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GuildGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Codes 106–110 have no case, so they return null just as out-of-range numbers do.
		string str = null;
		switch(code) {
		case 101:
			str = "ฮืม? กรอกแบบฟอร์มมารึยัง?";
			break;
		case 102:
			str = "ฮืม? ประทับตรามารึเปล่า";
			break;
		case 103:
			str = "ฮืม? หัดคัดลายมือมามั่งรึเปล่า?";
			break;
		case 104:
			str = "ตรงนี้...เซ็นให้เรียบร้อยด้วยสิ?";
			break;
		case 105:
			str = "อืม...รอสักครู่นะ";
			break;
		case 111:
			str = "คราวหน้าอย่าลืมเอาขนมมาฝากด้วย";
			break;
		case 112:
			str = "คัดลายมือมากๆหน่อยล่ะ";
			break;
		case 113:
			str = "โอเค...แล้วทางเราจะดำเนินการให้";
			break;
		case 114:
			str = "วันหลังช่วยอย่าทำน้ำลายหกบนเอกสารจะได้มั๊ย";
			break;
		case 115:
			str = "โอเค...หวังว่าคงจะไม่มีปัญหาอะไร";
			break;
		}
		return str;
	}
}
