/*
 * Looks up Thai dialogue for integer codes in one static switch. Unmatched codes, such as 0 or
 * 105, leave textcode null, and that null is returned.
 */
using UnityEngine;

[System.Serializable]
public class M105_NeedleCave_thai : MonoBehaviour {
	
	public static string getMessage(int code){
		string textcode = null;
		switch (code) {
		// NPC talk
		case 101:
			textcode = "…ถ้ำนี้ชื่อนี้ดเดิ้ลเคฟ อู๊ดๆ";
			break;
		case 102:
			textcode = "ฟาร์เห็นเจ้าเหมียวนิโค่หายเข้าไปในถ้ำนี้แหละ";
			break;
		case 103:
			textcode = "พวกหนูกำลังเล่นซ่อนแอบกันน่ะค่ะ";
			break;
		case 104:
			textcode = "แต่ถ้ำนี้อันตรายเกินไป ช่วยตามนิโค่กลับมาทีสิคะ";
			break;
		//server text
		case 201:
			textcode = "ระวังนะคะเพื่อนหนูเล่นซ่อนแอบเก่งมาก";
			break;
		case 202:
			textcode = "แต่ที่นี่ก็อันตรายเกินไปสำหรับมาเล่นนะ";
			break;
		// The server text comment comes before 201, but cases 301 onward are matched the same way.
		// Codes 203 to 300, 303 to 400, 403 to 410 and anything above 412 have no case.
		case 301:
			textcode = "ข้ามาเก็บแร่ในถ้ำนี้บ่อยๆ";
			break;
		case 302:
			textcode = "แต่ข้าหาเจ้าเหมียวนิโค่ ไม่เจอเลย อู๊ดๆ";
			break;
		case 401:
			textcode = "ว้า โดนจับได้ซะแล้ว มาเล่นกันใหม่นะ";
			break;
		case 402:
			textcode = "ทีหลังจะซ่อนให้หายากกว่านี้เยอะๆ เลย";
			break;
		case 411:
			textcode = "โอ๊ะ โดนเจอซะแล้วเหรอ เร็วจังเลย~<3";
			break;
		case 412:
			textcode = "หนูยกไพ่ให้ใบนึงเป็นรางวัล วันหลังมาเล่นกันใหม่นะ";
			break;
		}
		return textcode;
	}
}
