/*
 * Returns fixed Thai lines for codes 101 to 104 and 201 to 204 through the static getMessage, a
 * pure lookup with no state. Codes between or beyond the two groups, such as 105 or 200, return
 * null.
 */
using UnityEngine;

[System.Serializable]
public class M701_StrangeNewFoe_thai : MonoBehaviour {
	public M701_StrangeNewFoe_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
		case 101: message = "พวกหนูจิงโจ้ว่าเจอเจ้าเครื่องจักรนั่นแถวๆ นี้แหละ"; break;
		case 102: message = "แถวนี้เป็นช่องแคบ เดี๋ยวเครื่องจักรนั่นต้องผ่านมาแน่ๆ"; break;
		case 103: message = "ระวังแมลงแถวนี้ด้วยล่ะ พวกมันดุร้ายไม่เบาเลย"; break;
		case 104: message = "แปลก เหมือนฉันเคยเห็นเครื่องจักรพวกนี้ที่ไหนนะ"; break;
		case 201: message = "แถวนี้แหละที่พวกเราเห็นไอ้เครื่องกลประหลาดนั่น"; break;
		case 202: message = "พอเข้าไปใกล้ มันก็ปล่อยแสงสีฟ้าออกมาทันทีเลย"; break;
		case 203: message = "พวกเราหลายตัวหนีไม่ทัน หางไหม้หมดเลย!"; break;
		case 204: message = "ระวังตัวด้วยนะ"; break;
		}

		return message;
	}
}
