/*
 * Maps integer codes to Thai dialogue lines for one quest through a static switch, and any code
 * without a case returns null.
 */
using UnityEngine;

[System.Serializable]
public class M101_CarronHunt_thai : MonoBehaviour {
	
	public static string getMessage(int code){
		string returnString = null;
		switch (code) {
			case 101:
				returnString = "แย่แล้ว ชั้นเก็บเกี่ยวแครอนช้าไปหน่อย";
				break;
			case 102:
				returnString = "ตอนนี้พวกมันโตมีแขนขา วิ่งวุ่นไปหมดเลย";
				break;
			case 103:
				returnString = "วานเจ้าช่วยจับแครอน 12 ตัวให้ทีสิ";
				break;
			// Codes 1011 to 1015 are a separate four-digit series rather than a continuation of
			// 101 to 103, so 104 through 1010 return null.
			case 1011:
				returnString = "ช่วยจับแครอนแค่ 12 ตัวนะ";
				break;
			case 1012:
				returnString = "บ้าจริง ยังไม่ครบ 12 ตัวนิ";
				break;
			case 1013:
				returnString = "ครบแล้วเหรอ ขอบใจมาก";
				break;
			case 1014:
				returnString = "เย้ย!? นี่มันเกินแล้วนี่ นับไว้ด้วยรึเปล่า?";
				break;
			case 1015:
				returnString = "เย้ย!? ทำไมเจ้าฆ่าไปเยอะอย่างนี้ล่ะ!";
				break;
		}
		return returnString;
	}
}
