/*
 * Returns the dialogue line for a fire-quest code, or null if no case matches; every line in this
 * table is Thai text. Codes 6501–6581 run in increasing order through four regions that alternate
 * between two names, each name used twice. The regions are editor grouping only. Nothing is stored
 * between calls.
 */
using System;

using UnityEngine;

[Serializable]
public class Q65_JamonsFire_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Null is returned for gaps such as 6507–6510 or 6532–6550.
		string msg = null;
		
		switch(code){
			#region master
				// C# string literals are UTF-16, so the Thai characters are returned exactly as
				// written in the source.
				case 6501 : msg = "ไฟจงลุก ไฟพรึ่บพรั่บๆ ไฟๆๆๆๆ ";
		break;
				  case 6502 : msg = "โอ้เมื่อมีไฟๆๆลุกขึ้นเจิดจ้า";
		break;
				  case 6503 : msg = "ไม่มีไฟแบบนี้แล้วจาม่อนตัวนี้จะทำอาหารยังไงกานนนน";
		break;
				  case 6504 : msg = "ทำไมเตาต้องมาเชื้อเพลิงหุงต้มหมดตอนนี้";
		break;
				  case 6505 : msg = "อโคล่าก็ทิ้งร้านไปเอาไอ้นั่นไม่ได้อีก";
		break;
				  case 6506 : msg = "ใครก็ได้ช่วยหาอะไรก็ได้มาเป็นเชื้อเพลิงหุงต้มให้ที";
		break;

			#endregion
				//ANOTHER STORY RUNNING
				#region slave
				case 6511 : msg = "ต้องขออภัยเป็นอย่างสูงด้วยค่ะ วันนี้ไม่สามารถบริการให้ได้";
		break;
				  case 6512 : msg = "เนื่องจากแก๊ซสำหรับทำอาหารของร้านหมดค่ะ";
		break;
				  case 6513 : msg = "ถังแก๊ซนั้นน่าจะหาได้จากหุ่นยนต์ที่พ่นไฟได้มั้ง";
		break;
				  case 6514 : msg = "คงจะเอามาใช้ทำครัวชั่วคราวแทนได้สักระยะ";
		break;
				
				// 6571 and 6572 return the same text as 6521 and 6522, and 6581 the same as 6531,
				// each under its own code.
				case 6521 : msg = "สวรรค์หางประทาน เชื่อเพลิงสำหรับทำอาหารมาแล้ว โอววว";
		break;
				  case 6522 : msg = "เท่านี้ก็สามารถทำอาหารได้แล้ว ขอบใจเจ้ามาก";
		break;
				  case 6523 : msg = "โว้ววว ไฟแรงแบบนี้สะใจทำอาหารแท้  ไฟย่า!!!";
		break;
				
				case 6531 : msg = "ขอบคุณสำหรับความช่วยเหลือนะคะ รางวัลไปรับกับคุณมีมี่นะ";
				break;
				#endregion

				//BACK TO THE MASTER QUEST
				#region master
				case 6551 : msg = "ถังแก๊ซอันเก่าใช้ได้เยี่ยมยอดถูกใจจาม่อนตัวนี้มากๆ";
				break;
				  case 6552 : msg = "แต่วันก่อนเร่งไฟแรงเกินไปหน่อย มันเลยระเบิดตูมเละเลย";
				break;
				  case 6553 : msg = "สภาพก็อย่างที่เห็น ข้าไม่สามารถทำอาหารได้ถ้าขาดไฟเชื้อเพลิง";
				break;
				  case 6554 : msg = "คิดดูว่ามันเลวร้ายขนาดไหนที่ยอดเชฟอย่างข้า แต่ทำอาหารไม่ได้";
				break;
				  case 6555 : msg = "เลยอยากให้เจ้าหาถังแก๊ซแบบเดิมให้ข้าสัก3ถังจะได้ไหม";
				break;
				  case 6556 : msg = "ระหว่างนั้นข้าคงต้องให้ลงเรียกนกไฟมาเข้าครัวสักระยะนึง";
				break;
				#endregion
				
				//START THE SLAVE QUEST
				#region slave
				case 6561 : msg = "ต้องรบกวนอีกครั้งนะคะ คิดว่าหุ่นยนต์ไฟน่าจะมีเหมือนเดิมนะ";
				break;
				
				case 6571 : msg = "สวรรค์หางประทาน เชื่อเพลิงสำหรับทำอาหารมาแล้ว โอววว";
				break;
				  case 6572 : msg = "เท่านี้ก็สามารถทำอาหารได้แล้ว ขอบใจเจ้ามาก";
				break;
				  case 6573 : msg = "3ถังแบบนี้ อาหารชนิดไหนจาม่อนก็ระเบิดได้หมดแน่นอน";
				break;
				
				case 6581 : msg = "ขอบคุณสำหรับความช่วยเหลือนะคะ รางวัลไปรับกับคุณมีมี่นะ";
				break;
				#endregion

				}
		// Returns the chosen literal, or null.
		return msg;
	}
}
