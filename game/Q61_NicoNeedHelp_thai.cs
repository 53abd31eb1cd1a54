/*
 * Returns a Thai dialogue line for a code between 6101 and 6181 from one static switch, or null
 * for anything else. The codes form two rounds of a request: 6101 to 6131 ask for one headband,
 * and 6151 to 6181 ask for two more (6156).
 */
using UnityEngine;

[System.Serializable]
public class Q61_NicoNeedHelp_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Any code missing from the switch, such as 6107 or 6140, leaves this null.
		string message = null;
		
		switch(code){
		// 6101 stands alone before the request lines that start at 6102.
		case (6101): message = "อ๊ะ พี่มาแล้วๆ";break;		
		
		case (6102): message = "ผมมีเรื่องอยากขอร้องพี่น่ะคับ";break;		
		case (6103): message = "พี่จำที่คาดหัวเขาแมลงที่ผมเคยทำได้ใช่ปะ";break;		
		case (6104): message = "ตอนนี้ผมอยากได้ แต่พี่คงใส่ไปแล้ว";break;		
		case (6105): message = "ผมได้ยินมาว่ามีตัวประหลาดบางตัวที่มีด้วยอะ";break;		
		case (6106): message = "ผมว่าพี่เสือดำหน้าเมืองเขาต้องรู้อะไรบ้างแน่เลย";break;		
		
		case (6111): message = "หือ? เจ้าหนูจอมยุ่งให้มาถามกับข้าหรอ?";break;		
		case (6112): message = "อืมมม ตัวที่มีที่คาดเขาแมลงเก็บไว้น่ะหรอ";break;		
		case (6113): message = "ข้าเองก็ไม่ค่อยแน่ชัดสักเท่าไรหรอกนะ";break;		
		case (6114): message = "แต่เหมือนพวกแมลงกระดาษจะให้นะ แต่ยากมากเลยล่ะ";break;		
		
		case (6121): message = "เย้ พี่หามาได้ด้วย เก่งจัง";break;		
		case (6122): message = "ผมก็แอบไปลิฟท์ห้องสมุดนะ โดนพี่เรนเดียร์ว่ายกใหญ่เลย";break;		
		case (6123): message = "แต่ผมเก็บอะไรบางอย่างได้ด้วยล่ะ เป็นรางวัลอยู่ที่พี่มีมี่นะฮะ";break;		
		
		case (6131): message = "ข้าได้ยินว่าเจ้าหนูจอมยุ่งแอบลงไปลิฟท์ห้องสมุด จริงหรือนี่!";break;		
		
		
		
		
		
		case (6151): message = "เฮ--- ขอบคุณพี่มากเลยที่มาช่วยผม";break;		
		case (6152): message = "ผมมีที่คาดหัวใส่เล่นกับเพื่อนๆแล้ว";break;		
		case (6153): message = "แต่เพื่อนผมอีก 2 ตัวยังไม่มีใส่เลย";break;		
		case (6154): message = "แล้วพี่เรนเดียร์ยังห้ามไม่ให้มาเล่นที่ห้องสมุดด้วย";break;		
		case (6155): message = "ผมเลยอยากรบกวนพี่";break;		
		case (6156): message = "หาที่คาดหัวเขาแมลงให้เพื่อนผม 2 อันนะคับ";break;		
		
		// 6131, 6161 and 6181 each hold a single line, one per decade.
		case (6161): message = "แมลงกระดาษพวกนั้นสักขนาดมีอย่างแน่นอน";break;		
		
		case (6171): message = "เฮ้ พี่กลับมาแล้ว";break;		
		case (6172): message = "ขอบคุณพี่มากเลย ฟาต้องดีใจแน่ๆ";break;		
		case (6173): message = "พี่อย่าบอกฟานะว่าผมหามาให้ แล้วอย่าลืมไปรับรางวัลนะฮะ";break;		
		
		case (6181): message = "ข้าก็อยากใส่เขาแมลงบ้างเหมือนกันแหะ...";break;		
		
		
		}// end of switch

		// Returns the matched string or the null set above.
		return message;
	}//System Message



}//System Class
