/*
 * Resolves codes 601 to 681 to Thai dialogue through a single static switch; every other code
 * returns null. All cases but 681 are tagged Ghost_index. Codes 601 to 631 ask for one medal and
 * react when it is brought, and 651 to 681 repeat the pattern with 3 medals (656, 672).
 */
using UnityEngine;

[System.Serializable]
public class Q6_DaringChallenge_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Remains null for unmatched codes such as 607, 640 or 0.
		string message = null;
		
		switch(code){
		case (601): message = "ว่าไง คุณผู้กล้า~";break;		//Ghost_index
		case (602): message = "ข้าได้ยินว่าเจ้าผ่านการคัดเลือกของท่านแม่ทัพมาแล้ว";break;		//Ghost_index
		case (603): message = "แต่คราวนั้นไปกันหลายคนใช่มั้ยล่ะ";break;		//Ghost_index
		case (604): message = "แน่นอนข้าไม่คิดว่าเจ้าจะผ่านด้วยตัวคนเดียวได้หรอก";break;		//Ghost_index
		case (605): message = "ถ้าอยากพิสูจน์ตัวเองล่ะก็...";break;		//Ghost_index
		case (606): message = "ไปทดสอบอีกครั้งแล้วเอาเหรียญกล้าหาญมายืนยัน!";break;		//Ghost_index
		
		case (611): message = "เพื่อนข้าเคยเข้าการคัดเลือกของท่านโบลดาสคนเดียว";break;		//Ghost_index
		case (612): message = "แต่ก็ไม่ผ่าน จึงยังติดใจกับเรื่องนี้มาก";break;		//Ghost_index
		case (613): message = "เขาไม่คิดว่าเจ้าจะผ่านได้";break;		//Ghost_index
		case (614): message = "ข้าเองก็ไม่มั่นใจนัก แต่ก็อยากลองเดิมพันกับเจ้าดู";break;		//Ghost_index
		
		// 621 repeats 601, and 651 and 671 repeat it again, so four codes share this greeting.
		case (621): message = "ว่าไง คุณผู้กล้า~";break;		//Ghost_index
		case (622): message = "นะ นี่มัน เหรียญกล้าหาญ!? เจ้าได้มันมาได้ยังไง!?";break;		//Ghost_index
		case (623): message = "คงจะฟลุคสินะ! ฟลุคแน่ๆ!!";break;		//Ghost_index
		
		case (631): message = "ข้ามองไม่ผิดจริงๆว่าเจ้าต้องทำได้";break;		//Ghost_index
		
		
		case (651): message = "ว่าไง คุณผู้กล้า~";break;		//Ghost_index
		case (652): message = "ถึงเจ้าจะผ่านการคัดเลือกของท่านแม่ทัพคนเดียวแล้ว";break;		//Ghost_index
		case (653): message = "แต่คราวนั้นก็แค่ฟลุคใช่มั้ยล่ะ";break;		//Ghost_index
		case (654): message = "แน่นอนข้าไม่คิดว่าเจ้าจะผ่านด้วยตัวคนเดียวได้อีกแน่";break;		//Ghost_index
		case (655): message = "ถ้าอยากพิสูจน์ตัวเองล่ะก็...";break;		//Ghost_index
		case (656): message = "เอาเหรียญกล้าหาญ 3 เหรียญมายืนยัน!";break;		//Ghost_index
		
		case (661): message = "ข้าเดิมพันข้างเจ้านะ อย่าแพ้ล่ะ ข้าไม่อยากแพ้ด้วย";break;		//Ghost_index
		
		case (671): message = "ว่าไง คุณผู้กล้า~";break;		//Ghost_index
		case (672): message = "นะ นี่มัน เหรียญกล้าหาญ!? ถึง 3 เหรียญ!?";break;		//Ghost_index
		// 673 is identical to 623.
		case (673): message = "คงจะฟลุคสินะ! ฟลุคแน่ๆ!!";break;		//Ghost_index

		// 681 is the only case without a tag comment.
		case (681): message = "ข้ามองเจ้าไม่ผิดจริงๆ";break;
		
		}// end of switch

		// Hands back the chosen line or null.
		return message;
	}//System Message



}//System Class
