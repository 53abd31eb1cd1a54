/*
 * Returns one of six Thai lines for codes 101, 102, 201, 202, 301 and 401 through the static
 * getMessage. The hundreds digit groups them, and every other code, such as 103 or 302, yields
 * null.
 */
using UnityEngine;

[System.Serializable]
public class M601_FlightBackToTheCity_thai : MonoBehaviour {
	public M601_FlightBackToTheCity_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
		case 101: message = "เราต้องรีบกลับไปช่วยเมืองแสงจากพวกเงาด่วนเลย";break;
		case 102: message = "จับให้ดีๆ นะ กาซ่าคนนี้จะซิ่งนรกแล้ว!";break;
		case 201: message = "เอาล่ะใกล้จะถึงแล้ว ข้ามาส่งเจ้าได้แค่นี้ล่ะ..";break;
		case 202: message = "ที่เหลือฝากเจ้าด้วย ขอบคุณที่ใช้บริการสายการบินกาซ่า";break;
		case 301: message = "มะ-ไม่จริง! ดูท่าเราจะกลับไปไม่ทันซะแล้ว";break;
		case 401: message = "อ๊าก! ร่วงแล้ว ลาก่อนทุกคน";break;
		}
		return message;
	}
}
