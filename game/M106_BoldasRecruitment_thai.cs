/*
 * Returns Thai dialogue for integer codes through a static switch that starts from string.Empty,
 * so any unmatched code returns an empty string, not null.
 */
using UnityEngine;

[System.Serializable]
public class M106_BoldasRecruitment_thai : MonoBehaviour {
	
	public static string getMessage(int code){
		string textcode = string.Empty;
		switch (code){
		case 1:
			textcode = "ฮ่าๆ ข้าคือแม่ทัพโบลดาส";
			break;
		case 2:
			textcode = "ใครอยากเป็นผู้กล้าเรียงคิวเข้ามา...";
			break;
		case 3:
			textcode = "ลองผ่านด่านไม้นวดแป้งของข้าก่อน!";
			break;
		// Codes from 11 to 34 are sparse: only 11, 14, 17, 20, 24, 26, 28, 32 and 34 have text, so
		// a value such as 12 or 33 returns the empty string.
		case 11:
			textcode = "เข้ามา! เจ้าผู้กล้าทั้งหลาย!";
			break;
		case 14:
			textcode = "ระวัง ไม้นวดแป้งลอยมาแล้ว!";
			break;
		case 17:
			textcode = "เป็นอะไรไป กลัวไม้นวดแป้งรึ!?";
			break;
		case 20:
			textcode = "ย่าส์!";
			break;
		case 24:
			textcode = "เจ้ามีฝีมือแค่นี้รึ?";
			break;
		case 26:
			textcode = "ไม่อยากนุ่มเป็นซาลาเปาก็หลบดีๆ ล่ะ";
			break;
		case 28:
			textcode = "ฮ่าๆ เข้ามาๆ!";
			break;
		case 32:
			textcode = "อยากเป็นผู้กล้าก็ผ่านไม้นวดแป้งนี่ก่อน!";
			break;
		case 34:
			textcode = "มีฝีมืิอเท่าไหร่ แสดงออกมาเลย!";
			break;
		case 101:
			textcode = "ฮ่าๆ ไม่เลวเลย!";
			break;
		case 102:
			textcode = "โอย เหนื่อยๆ ขอข้าพักก่อน!";
			break;
		case 103:
			textcode = "โอเคๆ ฮ่าๆ เจ้าผ่านแล้ว!";
			break;

		}
		return textcode;
	}
}
