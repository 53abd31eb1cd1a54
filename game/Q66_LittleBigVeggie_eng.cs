/*
 * Looks up one line of Thai dialogue by numeric code through a single static switch, so callers
 * need no instance of this component to get text. A code with no matching case leaves the result
 * null, and the caller must handle that before showing it.
 */
using UnityEngine;
using System;

[Serializable]
public class Q66_LittleBigVeggie_eng : MonoBehaviour {

	/// <summary>
	/// This is a pure lookup. The string depends only on code, and no state is read or kept between
	/// calls.
	/// </summary>
	public static string getMessage(int code) 
	{
		// Null is the result for any code without a case. For example, 6608 falls between cases
		// 6607 and 6611 and returns null.
		string text = null;
		switch(code)
		{
		case 6601:
			text = "มาแล้วหรือ ข้ากำลังต้องการความช่วยเหลืออย่างมากเลย";
			break;
		case 6602:
			text = "พวกเจ้าคงเห็นพวกผักยักษ์ออกมาเพ่นพ่านแล้วสินะ";
			break;
		case 6603:
			text = "เพราะข้าผสมยาพลาดเลยทำให้เกิดเหตุการณ์แบบนั้น";
			break;
		case 6604:
			text = "เลยต้องอยู่ผสมยาใหม่ให้ผักพวกนั้นกลับเป็นเหมือนเดิม";
			break;
		case 6605:
			text = "จึงอยากรบกวนพวกเจ้าช่วยหาตัวอย่างจากผักยักษ์ทีนะ";
			break;
		case 6606:
			text = "แครอท พริกหยวก มะพร้าวแบบยักษ์ทั้งหมดอย่างละอัน";
			break;
		case 6607:
			text = "ระวังพวกผักยักษ์อัดเป็นกระสอบทรายล่ะ";
			break;
		case 6611:
			text = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละอันนะ อย่าลืม";
			break;
		case 6621:
			text = "เยี่ยมกู้ด คงเหนื่อยสินะกว่าจะหาของพวกนี้มาได้";
			break;
		case 6622:
			text = "แถมสภาพยังดูดีเหมือนใหม่มากเลย ขอบใจพวกเจ้ามาก";
			break;
		case 6623:
			text = "อย่าลืมไปรับรางวัลกับมีมี่ล่ะ";
			break;
		case 6631:
			text = "ต้องขอโทษด้วยที่ต้องกสนพวกเจ้าอีกครั้งนะ";
			break;
		case 6632:
			text = "ตัวอย่างที่ได้จากเจ้าตอนนี้ไม่สามารถใช้ต่อได้แล้ว";
			break;
		case 6633:
			text = "เลยอยากให้พวกเจ้าไปเก็บตัวอย่างมาอีก";
			break;
		case 6634:
			text = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละ 2 อันนะ";
			break;
		case 6635:
			text = "ความจริงแล้วอันเดียวก็เพียงพอแล้วล่ะ";
			break;
		case 6636:
			text = "แต่อีกอันข้ากะว่าจะใช้จัดงานนิทรรศการของยักษ์ซะเลย";
			break;
		case 6637:
			text = "ตอนแรกว่าจะเอามากินกันแต่กลัวจะกลายเป็นหางยักษ์กันหมด";
			break;
		case 6638:
			text = "ไม่งั้นข้าทำยาตาเหลือกรักษาทุกตัวแน่ๆ พึมพำๆ";
			break;
		case 6641:
			text = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละ 2 อันนะ อย่าลืม";
			break;
		// The text here equals that of 6621 but is stored under its own code, so editing one case
		// leaves the other unchanged.
		case 6651:
			text = "เยี่ยมกู้ด คงเหนื่อยสินะกว่าจะหาของพวกนี้มาได้";
			break;
		case 6652:
			text = "แถมสภาพยังดูดีเหมือนใหม่มากเลย ขอบใจพวกเจ้ามาก";
			break;
		// 6665 repeats the text of 6623 word for word. Codes 6653 through 6664 have no case, so
		// they return null.
		case 6665:
			text = "อย่าลืมไปรับรางวัลกับมีมี่ล่ะ";
			break;
		}
		return text;
	}
}
