/*
 * Maps a numeric dialogue code to one fixed line of Thai text through a single static lookup, so
 * no instance of the component is needed to call it. Codes 5301 to 5323 cover a first request and
 * its completion. Codes 5331 to 5353 cover a second request that doubles the materials: CopperOre
 * 6, Stone 4 and Black Pebble 2 instead of 3, 2 and 1. Codes not listed return null.
 */
using UnityEngine;

[System.Serializable]
public class Q53_RegguAlchemy_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Starts as null and stays null when no case matches; for example 5308, 5312 or 0 reach
		// the return untouched.
		string message = null;
		
		switch(code){
		case (5301): message = "สวัสดี ผู้กล้่า วันนี้ข้ามีเรื่องอยากให้เจ้าช่วยหน่อย";break;		//Reggu_index
		case (5302): message = "ตอนนี้ข้ากำลังทำการทดลองเล่นแร่แปรธาตุอยู่";break;		//Reggu_index
		case (5303): message = "แต่วัตถุดิบดันหมดตอนเวลาสำคัญซะได้่";break;		//Reggu_index
		case (5304): message = "เพราะงั้นช่วยข้าหา CopperOre 3ก้อน ";break;		//Reggu_index
		case (5305): message = "Stone 2ก้อน และ Black Pebble 1ก้อน";break;		//Reggu_index
		case (5306): message = "หลังเสร็จสิ้นการทดลองข้าจะมอบของตอบแทนให้";break;		//Reggu_index
		case (5307): message = "เร็วๆเข้าหน่อยนะ เดี๋ยวหม้อมันจะระเบิดเสียก่อน";break;		//Reggu_index
		
		// 5311 packs the whole material list of 5304 and 5305 into one line.
		case (5311): message = "CopperOre3  Stone2 BlackPebble1 รีบหน่อยหล่ะ";break;		//All case				
				
		case (5321): message = "เยี่ยมกู้ด!! ขอบใจเจ้ามาก";break;		//Reggu_index
		case (5322): message = "มันยังต้องใช้เวลาอีกหน่อย ของดีมันต้องรอ";break;		//Reggu_index
		case (5323): message = "เดี๋ยวข้าทำเสร็จแล้วจะส่งไปให้มีมี่ เจ้าไปรับที่เธอแล้วกัน";break;		//Reggu_index
		
		
		
		case (5331): message = "สวัสดีผู้กล้่า ต้องรบกวนเจ้าอีกแล้ว";break;		//Reggu_index
		case (5332): message = "จากการทดลองครั้งก่อน ทำให้ข้าอยากทำให้ชำนาญมากกว่านี้";break;		//Reggu_index
		case (5333): message = "แต่ข้าไม่มีเวลาออกไปหาวัตถุดิบเสียด้วย";break;		//Reggu_index
		case (5334): message = "แค่สอนเหล่าผู้กล้ารุ่นใหม่ก็หมดไปหนึ่งวันแล้ว";break;		//Reggu_index
		case (5335): message = "เพราะงั้นช่วยข้าหา CopperOre 6ก้อน ";break;		//Reggu_index
		case (5336): message = "Stone 4ก้อน และ Black Pebble 2ก้อน";break;		//Reggu_index
		case (5337): message = "ครั้งนี้ข้าก็จะแบ่งให้เจ้าอีกเหมือนกัน";break;		//Reggu_index
		case (5338): message = "เร็วๆเข้านะ ข้าไม่อยากให้ความกระตือรือล้นนี้หายไป";break;		//Reggu_index
		
		case (5341): message = "จำไม่ได้งั้นเหรอ? CopperOre6  Stone4 BlackPebble2 ไง!";break;		//All case				
				
		// Repeats the text of 5321 word for word under a separate code.
		case (5351): message = "เยี่ยมกู้ด!! ขอบใจเจ้ามาก";break;		//Reggu_index
		case (5352): message = "ครั้งนี้ข้าก็จะฝากของไว้ที่ มีมี่เหมือนเดิม";break;		//Reggu_index
		case (5353): message = "อย่าลืมไปเอาหล่ะ";break;		//Reggu_index
		}// end of switch

		// Each case ends in break, so exactly one string or null comes back.
		return message;
	}//System Message



}//System Class
