/*
 * Looks up a Thai dialogue line by code with one static switch, returning null for unlisted codes.
 * The first round runs from 6501 to 6531 and the second from 6551 to 6581, where 6555 asks for 3
 * tanks. Each round has a complaint, a hint (the block at 6511 or the line at 6561), a delivery
 * reply and a closing line at 6531 or 6581.
 */
using UnityEngine;

[System.Serializable]
public class Q65_JamonsFire_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Stays null for codes such as 6507, 6540 or 6600 that no case lists.
		string message = null;
		
		switch(code){
		case (6501): message = "ไฟจงลุก ไฟพรึ่บพรั่บๆ ไฟๆๆๆๆ ";break;		
		case (6502): message = "โอ้เมื่อมีไฟๆๆลุกขึ้นเจิดจ้า";break;		
		case (6503): message = "ไม่มีไฟแบบนี้แล้วจาม่อนตัวนี้จะทำอาหารยังไงกานนนน";break;		
		case (6504): message = "ทำไมเตาต้องมาเชื้อเพลิงหุงต้มหมดตอนนี้";break;		
		case (6505): message = "อโคล่าก็ทิ้งร้านไปเอาไอ้นั่นไม่ได้อีก";break;		
		case (6506): message = "ใครก็ได้ช่วยหาอะไรก็ได้มาเป็นเชื้อเพลิงหุงต้มให้ที";break;		
		
		case (6511): message = "ต้องขออภัยเป็นอย่างสูงด้วยค่ะ วันนี้ไม่สามารถบริการให้ได้";break;		
		case (6512): message = "เนื่องจากแก๊ซสำหรับทำอาหารของร้านหมดค่ะ";break;		
		case (6513): message = "ถังแก๊ซนั้นน่าจะหาได้จากหุ่นยนต์ที่พ่นไฟได้มั้ง";break;		
		case (6514): message = "คงจะเอามาใช้ทำครัวชั่วคราวแทนได้สักระยะ";break;		
		
		// 6571 and 6572 repeat these first two lines word for word.
		case (6521): message = "สวรรค์หางประทาน เชื่อเพลิงสำหรับทำอาหารมาแล้ว โอววว";break;		
		case (6522): message = "เท่านี้ก็สามารถทำอาหารได้แล้ว ขอบใจเจ้ามาก";break;		
		case (6523): message = "โว้ววว ไฟแรงแบบนี้สะใจทำอาหารแท้  ไฟย่า!!!";break;		
		
		// 6581 uses the same text, so both rounds end on one wording.
		case (6531): message = "ขอบคุณสำหรับความช่วยเหลือนะคะ รางวัลไปรับกับคุณมีมี่นะ";break;		
		
		
		
		
		case (6551): message = "ถังแก๊ซอันเก่าใช้ได้เยี่ยมยอดถูกใจจาม่อนตัวนี้มากๆ";break;		
		case (6552): message = "แต่วันก่อนเร่งไฟแรงเกินไปหน่อย มันเลยระเบิดตูมเละเลย";break;		
		case (6553): message = "สภาพก็อย่างที่เห็น ข้าไม่สามารถทำอาหารได้ถ้าขาดไฟเชื้อเพลิง";break;		
		case (6554): message = "คิดดูว่ามันเลวร้ายขนาดไหนที่ยอดเชฟอย่างข้า แต่ทำอาหารไม่ได้";break;		
		case (6555): message = "เลยอยากให้เจ้าหาถังแก๊ซแบบเดิมให้ข้าสัก3ถังจะได้ไหม";break;		
		case (6556): message = "ระหว่างนั้นข้าคงต้องให้ลงเรียกนกไฟมาเข้าครัวสักระยะนึง";break;		
		
		case (6561): message = "ต้องรบกวนอีกครั้งนะคะ คิดว่าหุ่นยนต์ไฟน่าจะมีเหมือนเดิมนะ";break;		
		
		case (6571): message = "สวรรค์หางประทาน เชื่อเพลิงสำหรับทำอาหารมาแล้ว โอววว";break;		
		case (6572): message = "เท่านี้ก็สามารถทำอาหารได้แล้ว ขอบใจเจ้ามาก";break;		
		case (6573): message = "3ถังแบบนี้ อาหารชนิดไหนจาม่อนก็ระเบิดได้หมดแน่นอน";break;		
		
		case (6581): message = "ขอบคุณสำหรับความช่วยเหลือนะคะ รางวัลไปรับกับคุณมีมี่นะ";break;		

		}// end of switch

		// Either the single assigned line or null; no case falls through into another.
		return message;
	}//System Message



}//System Class
