/*
 * Returns a fixed Thai line from the coin collector for a code: 101–105 are greetings and 201–205
 * are farewells.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CollectorGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Any code not listed, such as 0, 106 or 200, leaves this null, and the method returns
		// null.
		string str = null;
		switch(code) {
		case 101:
			str = "ขอต้อนรับเข้าสู่ร้านนักสะสมของเปโด้";
			break;
		case 102:
			str = "ก้าบๆ มีของอะไรแปลกๆ มาแลกเหรียญมั้ย?";
			break;
		case 103:
			str = "นะ-นี่มันเหรียญอิทารุสยิ้มรุ่นลิมิตเต็ด!";
			break;
		case 104:
			str = "ก้าบๆ มีของแปลกๆมาแลกองุ่นมั้ย เปโด้!";
			break;
		case 105:
			str = "มีของเก่าๆ มาแลกไช่เป็ดมั้ย ก้าบๆ";
			break;
		case 201:
			str = "สักวันเค้าจะต้องได้หมอนวาฬนั่นมาให้ได้";
			break;
		case 202:
			str = "แล้วอย่าลืมมาแลกเหรียญกับเค้าอีกนะ ก้าบๆ";
			break;
		case 203:
			str = "ก้าบบบ ไม่สนใจแลกเหรียญจริงๆ  เหรอ?";
			break;
		case 204:
			str = "ชู่ๆ~ อยากได้หมอนข้างแกะมั้ย?";
			break;
		case 205:
			str = "เพราะเหรียญเยอะ เปโด้เลยเก่งที่สุดนะ ก้าบ!";
			break;
		}
		return str;
	}
}
