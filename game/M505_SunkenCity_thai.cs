/*
 * Maps codes 5051 to 5054 to fixed Thai lines through the static getMessage. It is a pure lookup
 * that returns null for any code outside that range, and the class holds no state.
 */
using UnityEngine;

[System.Serializable]
public class M505_SunkenCity_thai : MonoBehaviour {
	public M505_SunkenCity_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
			case 5051: message = "ขอต้อนรับสู่ดินแดนใต้บาดาล วังเทพน้ำอยู่ไม่ไกลจากนี่แล้ว"; break;
			case 5052: message = "หินแถวนี้รูปร่างแปลกประหลาดมาก จะต้องมีใครสร้างขึ้นมาแน่ๆ"; break;
			case 5053: message = "แถวนี้เหมือนเคยมีอารยธรรมที่รุ่งเรืองมากๆ มาก่อน"; break;
			case 5054: message = "ใครที่สร้างหินพวกนี้ขึ้นมา ตอนนี้หายไปไหนหมดนะ?"; break;
		}
		return message;
	}
}
