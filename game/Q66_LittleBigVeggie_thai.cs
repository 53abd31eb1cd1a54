/*
 * Maps a dialogue code to one Thai line via a static switch, returning null if the code is not
 * listed. Codes 6601 to 6623 ask for one of each of three giant vegetables and thank the player.
 * Codes 6631 to 6665 ask for 2 of each and thank again. 6611 and 6641 are one-line reminders of
 * each list.
 */
using UnityEngine;

[System.Serializable]
public class Q66_LittleBigVeggie_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Null comes back for unlisted codes, e.g. 6612, 6653 or 6700.
		string message = null;
		
		switch(code){
		case (6601): message = "มาแล้วหรือ ข้ากำลังต้องการความช่วยเหลืออย่างมากเลย";break;		
		case (6602): message = "พวกเจ้าคงเห็นพวกผักยักษ์ออกมาเพ่นพ่านแล้วสินะ";break;		
		case (6603): message = "เพราะข้าผสมยาพลาดเลยทำให้เกิดเหตุการณ์แบบนั้น";break;		
		case (6604): message = "เลยต้องอยู่ผสมยาใหม่ให้ผักพวกนั้นกลับเป็นเหมือนเดิม";break;		
		case (6605): message = "จึงอยากรบกวนพวกเจ้าช่วยหาตัวอย่างจากผักยักษ์ทีนะ";break;		
		case (6606): message = "แครอท พริกหยวก มะพร้าวแบบยักษ์ทั้งหมดอย่างละอัน";break;		
		case (6607): message = "ระวังพวกผักยักษ์อัดเป็นกระสอบทรายล่ะ";break;		
		
		// 6611 shortens the list in 6606 into one line.
		case (6611): message = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละอันนะ อย่าลืม";break;		
		
		
		case (6621): message = "เยี่ยมกู้ด คงเหนื่อยสินะกว่าจะหาของพวกนี้มาได้";break;		
		case (6622): message = "แถมสภาพยังดูดีเหมือนใหม่มากเลย ขอบใจพวกเจ้ามาก";break;		
		case (6623): message = "อย่าลืมไปรับรางวัลกับมีมี่ล่ะ";break;		
		
		case (6631): message = "ต้องขอโทษด้วยที่ต้องกวนพวกเจ้าอีกครั้งนะ";break;		
		case (6632): message = "ตัวอย่างที่ได้จากเจ้าตอนนี้ไม่สามารถใช้ต่อได้แล้ว";break;		
		case (6633): message = "เลยอยากให้พวกเจ้าไปเก็บตัวอย่างมาอีก";break;		
		case (6634): message = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละ 2 อันนะ";break;		
		case (6635): message = "ความจริงแล้วอันเดียวก็เพียงพอแล้วล่ะ";break;		
		case (6636): message = "แต่อีกอันข้ากะว่าจะใช้จัดงานนิทรรศการของยักษ์ซะเลย";break;		
		case (6637): message = "ตอนแรกว่าจะเอามากินกันแต่กลัวจะกลายเป็นหางยักษ์กันหมด";break;		
		case (6638): message = "ไม่งั้นข้าทำยาตาเหลือกรักษาทุกตัวแน่ๆ พึมพำๆ";break;		
		
		case (6641): message = "แครอท พริกหยวก มะพร้าวยักษ์อย่างละ 2 อันนะ อย่าลืม";break;		
		
		// 6651 and 6652 repeat 6621 and 6622 unchanged.
		case (6651): message = "เยี่ยมกู้ด คงเหนื่อยสินะกว่าจะหาของพวกนี้มาได้";break;		
		case (6652): message = "แถมสภาพยังดูดีเหมือนใหม่มากเลย ขอบใจพวกเจ้ามาก";break;		
		// 6665 carries the same text as 6623.
		case (6665): message = "อย่าลืมไปรับรางวัลกับมีมี่ล่ะ";break;		

		}// end of switch

		// Returns whichever single string the switch assigned, or null.
		return message;
	}//System Message



}//System Class
