/*
 * Returns the Thai line for a dialogue code from one static switch, with null for any code not
 * listed. The codes form two rounds of the same errand, 5701 to 5733 and 5751 to 5782, each with a
 * request, the cook's ingredient list, the cooking lines and a thank-you; 5741 and 5791 stand
 * apart. The second round's list in 5767 doubles the first in 5718: 4 and 8 in place of 2 and 4.
 */
using UnityEngine;

[System.Serializable]
public class Q57_NewTasteSalad_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Remains null unless a case assigns it, so 5700, 5740 or 5790 all come back null.
		string message = null;
		
		switch(code){
		case (5701): message = "ฮึ่ม ทำไมออกแบบได้ไม่สวยเลย";break;		
		case (5702): message = "อ๊ะ ไม่ได้จังหวะพอดีเลย พวกเธอคงจะว่างอยู่สินะ";break;		
		case (5703): message = "ตอนนี้เซนส์ด้านแฟชั่นของชั้นมันไม่แล่นเลย";break;		
		case (5704): message = "รู้สึกอยากกินอะไรสักอย่างที่มันจัดจ้านที่ทำให้ลายสอ?";break;		
		case (5705): message = "แล้วต้องเป็นผักที่ดีต่อสุขภาพไร้ไขมันด้วยนะ!";break;		
		case (5706): message = "ไปหาเชฟจามอนให้เขาทำอะไรที่จัดจ้านและไม่อ้วนจานนึงที";break;		
		
		// Same text as 5761, and 5714 matches 5763, so a change to one wording has to be made
		// under both codes.
		case (5711): message = "อย่ามาเกะกะในครัวสิ !";break;		
		case (5712): message = "ว่าไงนะ คุณอีฟอยากกินอะไรแปลกๆอีกแล้วหรอ!";break;		
		case (5713): message = "ข้าคือ จามอน อย่างที่เห็นข้าเป็นพ่อครัว";break;		
		case (5714): message = "เรื่องแค่นี้ไม่มีปัญหาอยู่แล้ว !";break;		
		case (5715): message = "ขอเอาชื่อของจามอนตัวนี้เป็นเดิมพัน";break;		
		case (5716): message = "แต่ที่คุณอีฟขอนี่ยากเอาการเหมือนกัน";break;		
		case (5717): message = "ยังไงเจ้าก็หาวัตถุดิบเหล่านี้มาให้ข้าละกัน";break;		
		case (5718): message = "สลัด กระเทียม แครอทอย่างละ2 พริก4เม็ดนะ!";break;		
		
		// 5721 to 5723 match 5771 to 5773 line for line.
		case (5721): message = "โฮ่ โฮ่ วัตถุดิบพร้อมแล้วรึ! รอแปบนึงนะ";break;		
		case (5722): message = "เสร็จแล้ว!";break;		
		case (5723): message = "เอาส้มตำไปให้คุณอีฟสิ";break;		
		
		case (5731): message = "กลิ่นอะไรน่ะ ช่างยั่วน้ำลายดีจริงๆ";break;		
		case (5732): message = "สีสันก็งดงามทั้งเขียวอ่อน และแดงแรงฤทธิ์ที่น่าลิ้มลอง";break;		
		case (5733): message = "อย่าดูกุลสตรีกินอาหารสิ มันเสียมารยาทรู้ไหม รางวัลอยู่ที่มีมี่นะ";break;		
	
	
		
		// Its text is almost the same as 5791. Only the trailing space differs.
		case (5741): message = "สลัดรสเผ็ดเนี่ยล่ะนวัตกรรมใหม่แห่งยุค! ";break;		
		
		
		
		
		
		case (5751): message = "โอย หงุดหงิดจริงๆ";break;		
		case (5752): message = "อ๊ะ พวกเธอมาถูกจังหวะอีกแล้ว กำลังยุ่งอยู่เลย";break;		
		case (5753): message = "ชั้นต้องออกแบบชุดแฟชั่นสวยๆแต่ไม่มีเวลาให้พักนี่สิ";break;		
		case (5754): message = "ช่วยไปหาจามอนให้เขาทำสลัดรสจัดจ้านทีสิ เบิ้ล2เลยนะ";break;		
		
		case (5761): message = "อย่ามาเกะกะในครัวสิ !";break;		
		case (5762): message = "คุณอีฟอยากกินส้มตำอีกหรือ";break;		
		case (5763): message = "เรื่องแค่นี้ไม่มีปัญหาอยู่แล้ว !";break;		
		case (5764): message = "แต่บังเอิญว่าวัตถุดิบหมดอีกแล้วน่ะสิ";break;		
		case (5765): message = "แล้วข้าก็ทิ้งร้านตอนนี้ไปไม่ได้ด้วยนี่สิ";break;		
		case (5766): message = "ถ้าเจ้าหามาได้ข้าจะทำให้ก็แล้วกัน";break;		
		case (5767): message = "สลัด กระเทียม แครอทอย่างละ4 พริก8เม็ดนะ!";break;		
		
		case (5771): message = "โฮ่ โฮ่ วัตถุดิบพร้อมแล้วรึ! รอแปบนึงนะ";break;	
		case (5772): message = "เสร็จแล้ว!";break;		
		case (5773): message = "เอาส้มตำไปให้คุณอีฟสิ";break;		
		
		case (5781): message = "โอววว มาแล้ว นี่เขาเรียกว่าส้มตำสินะ ซู้ดดด";break;		
		case (5782): message = "ขอบใจเจ้ามาก รางวัลอยู่ที่มีมี่นะ เผ็ดอร่อยสุดยอด";break;		
		
		
		
		// Last case; every branch assigns once and breaks, so no branch runs into the next.
		case (5791): message = "สลัดรสเผ็ดเนี่ยล่ะนวัตกรรมใหม่แห่งยุค!";break;		

		}// end of switch

		// Returns the looked-up string, or null when the code matched no case.
		return message;
	}//System Message



}//System Class
