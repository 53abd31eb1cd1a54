/*
 * Maps a code to a fixed Thai message for the crafting screens, with the hundreds digit choosing
 * the group. 1xx are smith lines, 2xx are cook lines, 3xx are alchemy lab open and close notices,
 * and 4xx are the toy workshop ones. Each group has two sets of five, x01–x05 and x11–x15. In 3xx
 * and 4xx, adding ten turns an opening notice into the matching closing one, so 302 opens and 312
 * closes the same lab level.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CompoundGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int s) {
		// Unlike the other message tables, this starts as an empty string, so an unknown code such
		// as 106 or 316 returns "" and never null.
		string str = string.Empty;
		switch(s) {
		case 101:
			str="เฮ้! ไอ้หนู ต้องการตีอาวุธมั้ย!?";
			break;
		case 102:
			str="ว่างงานจริงๆ มีตุ่นให้ทุบเล่นแถวนี้มั้ย!?";
			break;
		case 103:
			str="ถ้าเป็นงานตีอาวุธ เจ้าวางใจได้เลย!!";
			break;
		case 104:
			str="ใส่ของดี มีชัยไปกว่าครึ่ง!";
			break;
		case 105:
			str="อาวุธ ชุดเกราะ ราซันคนนี้ตีให้ได้ทุกแบบ ฮ่าๆ!!";
			break;
		case 111:
			str="หาของมาเยอะๆ ล่ะ ข้าคันมือจะแย่แล้ว";
			break;
		case 112:
			str="หาตุ่นมาฝากข้าบ้างก็ดีนะ ฮ่าๆ ";
			break;
		case 113:
			str="แล้วมาใหม่ล่ะ!!!";
			break;
		case 114:
			str="รับประกันเรื่องความแกร่ง!! ฮ่า! ฮ่า!";
			break;
		case 115:
			str="โชคดีนะ! ไอ้หนู!";
			break;
		case 201:
			str="อาหารจะอร่อย อยู่ที่วัตถุดิบ!";
			break;
		case 202:
			str="สั่งเลย! อร่อยทุกอย่าง!";
			break;
		case 203:
			str="จานหลักร้อนๆหอมฉุยมาแล้ว!";
			break;
		case 204:
			str="อาหารรสเลิศ ต้องทำด้วยใจ!";
			break;
		case 205:
			str="จะรับอะไรดี?วันนี้ของสดๆใหม่ๆทั้งนั้น!";
			break;
		case 211:
			str="ถ้าจะอ้วน ก็อ้วนเพราะของอร่อย!";
			break;
		case 212:
			str="อย่าดูถูกของกินเชียว!!";
			break;
		case 213:
			str="อาหารอร่อยเป็นตัวบ่งบอกความเจริญ!";
			break;
		case 214:
			str="อยากกินอร่อย อย่ากลัวอ้วน!";
			break;
		case 215:
			str="จงอร่อย จงอร่อย ฮ่า ฮ่า ฮ่า";
			break;
		case 301:
			str="กำลังเปิด Alchemiest Lab Lv.1";
			break;
		case 302:
			str="กำลังเปิด Alchemiest Lab Lv.2";
			break;
		case 303:
			str="กำลังเปิด Alchemiest Lab Lv.3";
			break;
		case 304:
			str="กำลังเปิด Alchemiest Lab Lv.4";
			break;
		// The fifth slot breaks the level pattern: 305 and 315 name a different lab rather than
		// Lv.5, while in the 4xx group 405 and 415 are Lv.5.
		case 305:
			str="กำลังเปิด Advance Medical Lab";
			break;
		case 311:
			str="กำลังปิด Alchemiest Lab Lv.1";
			break;
		case 312:
			str="กำลังปิด Alchemiest Lab Lv.2";
			break;
		case 313:
			str="กำลังปิด Alchemiest Lab Lv.3";
			break;
		case 314:
			str="กำลังปิด Alchemiest Lab Lv.4";
			break;
		case 315:
			str="กำลังปิด Advance Medical Lab";
			break;
		case 401:
			str="กำลังเปิด Toy Workshop Lv.1";
			break;
		case 402:
			str="กำลังเปิด Toy Workshop Lv.2";
			break;
		case 403:
			str="กำลังเปิด Toy Workshop Lv.3";
			break;
		case 404:
			str="กำลังเปิด Toy Workshop Lv.4";
			break;
		case 405:
			str="กำลังเปิด Toy Workshop Lv.5";
			break;
		case 411:
			str="กำลังปิด Toy Workshop Lv.1";
			break;
		case 412:
			str="กำลังปิด Toy Workshop Lv.2";
			break;
		case 413:
			str="กำลังปิด Toy Workshop Lv.3";
			break;
		case 414:
			str="กำลังปิด Toy Workshop Lv.4";
			break;
		case 415:
			str="กำลังปิด Toy Workshop Lv.5";
			break;
		}
		return str;
	}
}
