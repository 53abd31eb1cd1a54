/*
 * Returns Thai text for the hero lobby. Codes 100–102 are create and delete prompts, and 201–208
 * describe eight character stats, each saying what that stat raises or lowers.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LobbyGuI_thai : MonoBehaviour {

	public static string getMessage ( int nMessage ) 
	{
		// Any other code, such as 103 or 200, returns null.
		string str = null;
		switch ( nMessage ) {
		case 100:
			str = "กำลังสร้างฮีโร่...";
			break;
		case 101:
			str = "ต้องการลบฮีโร่ตัวนี้?";
			break;
		case 102:
			str = " กำลังลบฮีโร่";
			break;
		case 201:
			str = " พลังการโจมตีพื้นฐาน ใช้ ในการคำนวนพลังการ โจมตีปกติ";
			break;
		case 202:
			str = " พลังป้องกัน ลดค่าความ เสียหายทั้งหมดและเพิ่ม Max Ko";
			break;
		case 203:
			str = " พลังความเร็ว ในการวิ่ง และลดเวลา cooldown ของสกิล";
			break;
		case 204:
			str = " พลังชีวิต เพิ่มค่าเต็ม MHP";
			break;
		case 205:
			str = " พลังเวทมนตร์ เพิ่มค่าเต็ม และพลังการฟื้น MP และ ความเร็วในการร่าย เวทมนตร์";
			break;
		case 206:
			str = " พลังเสน่ห์ เพิ่มหรือลด ความยาวของการติด ค่าสถานะต่างๆ";
			break;
		case 207:
			// The only stat text that gives a figure: a 2% rise in skill and magic power.
			str = " พลังพรสวรรค์ เพิ่มพลัง ของท่าสกิลและเวทมนตร์ ต่างๆขึ้น 2% และเพิ่ม MSP";
			break;
		case 208:
			str = " พลังความโชคดี สุ่มเพิ่ม พลังต่างๆ ทั้งหมดและ เพิ่มโอกาสโจมตีคริติคัล";
			break;
		}
		return str;
	}
}
