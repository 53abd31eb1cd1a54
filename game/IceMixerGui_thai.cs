/*
 * Returns one fixed Thai line per code. The codes step by hundreds from 101 to 1201, giving twelve
 * lines.
 */
using System;
using UnityEngine;

[System.Serializable]
public class IceMixerGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Only exact codes match, so 102 or 1200 return null. An index n from 1 to 12 maps to code
		// n*100+1; for example, 7 gives 701.
		string str = null;
		switch(code) {
		case 101:
			str = " อืม..ท่าทางน่าสนุกนะ ";
			break;
		case 201:
			str = "เจ้าเครื่องนี่คงไม่พังคามือหรอกนะ";
			break;
		case 301:
			str = "เรื่องหมุนๆนี่ ของถนัดเลย! ";
			break;
		case 401:
			str = "ของกินอร่อยๆ จงออกมา!";
			break;
		case 501:
			str = "แงะข้างซะดีมั้ยเนี่ย";
			break;
		case 601:
			str = "พักคลายเครียดกันสักหน่อยแล้วกัน";
			break;
		case 701:
			str = "ต้องหมุนยังไงถึงจะได้ของดีๆน้า..";
			break;
		case 801:
			str = " เตรียมเจอพลังตุ่นได้แล้ว!! ";
			break;
		case 901:
			str = "ได้เวลาออกแรงกันแล้ว มิเกะ";
			break;
		case 1001:
			str = "ปั่นๆ หมุนๆ กวิ้นๆ ";
			break;
		case 1101:
			str = "ฮึบ อะไรจะออกมาน้า  ลุ้นๆ";
			break;
		case 1201:
			str = "เรื่องใช้แรงนี่ไม่ชอบเล้ยยย -*-  ";
			break;
		}
		return str;
	}
}
