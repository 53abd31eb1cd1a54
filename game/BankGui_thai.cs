/*
 * Returns a fixed Thai banker line for a code: 101–105 are greetings and 201–205 are farewells,
 * and any other code, including 106–200, returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BankGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Callers receive this null for any unknown code, so they must check the result before
		// showing it.
		string str = null;
		switch(code) {
		case 101:
			str = "สวัสดีท่านผุ้กล้า ยินดีต้อนรับ!";
			break;
		case 102:
			str = "หืมๆ ...ข้าได้กลิ่นเงินมาจากท่าน!";
			break;
		case 103:
			str = "โอ้~ ท่านจะมาแลกเงินของท่านกับทองของข้าซินะ";
			break;
		case 104:
			str = "ราคาทองนั้นผกผัน จะทำอะไรต้องรวดเร็ว!";
			break;
		case 105:
			str = "อา..สาวคนนั้นน่ารักจัง โอ๊ะยินดีต้อนรับ!";
			break;
		case 201:
			str = "แล้วมาใหม่นะ";
			break;
		case 202:
			str = "เปลี่ยนเงินให้เป็นทอง โปรดวางใจดุกส์ฟูว์ได้เลย!";
			break;
		case 203:
			str = "ขอบคุณที่ใช้บริการ";
			break;
		case 204:
			str = "ขอบคุณๆ แล้วมาอีกนะ";
			break;
		case 205:
			str = "ฝากให้เรา ช่วยดูแล~";
			break;
		}
		return str;
	}
}
