/*
 * Resolves three-digit dialogue codes to Thai lines through a static switch, returning null when
 * nothing matches. Most cases carry a trailing comment tagging the line with a name ending in
 * _index. The tag can change from one line to the next within a block, so one block can hold
 * several speakers. The codes run as a first round (501 to 548) and a second (551 to 593), in
 * which the text speaks of three cards instead of one.
 */
using UnityEngine;

[System.Serializable]
public class Q5_FahTradingCard_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Null is what comes back for gaps such as 515, 543 or 549, since only the listed codes
		// assign a value.
		string message = null;
		
		switch(code){
		
		case (501): message = "ข้าเห็นเจ้าเหมียวเข้าไปในถ้ำนีดเดิ้ลบั๊ก...";break;		//Fah_index
		case (502): message = "จะปลอดภัยมั้ยนะ";break;		//Elliot_index
		
		// 511 and 513 are close to 501 and 502, with the line at 512 inserted between them.
		case (511): message = "ข้าเห็นเจ้าเหมียวเข้าไปในถ้ำ...";break;		//Fah_index
		case (512): message = "ข้างในมีพวก Elemental กับพวกนีดเดิ้ลบั๊ก";break;		//Godard_index
		case (513): message = "จะปลอดภัยมั้ยนะ";break;		//Elliot_index
		case (514): message = "โชคดีที่เจ้าเหมียวไม่ถูกแมลงทำร้ายเอา...";break;		//Fah_index
		
		case (521): message = "แง~";break;		//Fah_index
		case (522): message = "ปกตินิโค่เล่นการ์ดกับหนูบ่อยๆ";break;		//Fah_index
		case (523): message = "แต่พอแพ้ก็ชอบแกล้งเอาการ์ดหนูไปซ่อนประจำ";break;		//Fah_index
		case (524): message = "พี่ช่วยเอาการ์ดคืนมาให้หนูได้มั้ย";break;		//Fah_index
		
		case (531): message = "แง~ นิโค่อยู่ในถ้ำ";break;		//Fah_index
		case (532): message = "นิโค่บอกว่า ถ้าไม่หาเขาให้เจอใน 3 นาทีจะไม่คืนให้";break;		//Fah_index
		case (533): message = "แต่หนูไม่กล้าเข้าไป";break;		//Fah_index
		case (534): message = "คุณสไตน์บอกว่า ข้างในอันตรายมาก";break;		//Fah_index
		case (535): message = "น่ากลัวจัง... แล้วนิโค่จะเป็นอะไรรึเปล่านะ";break;		//Fah_index
		
		case (541): message = "ถ้าหาผมเจอใน 3 นาทีไม่ได้ ไม่คืนการ์ดให้หรอก";break;		//Nico_index
		case (542): message = "คืนให้ก็ได้";break;		//Nico_index
		// 545 to 548 sit in the same decade as 541 and 542 but are tagged Fah_index rather than
		// Nico_index.
		case (545): message = "ได้การ์ดคืนมาแล้วเหรอ";break;		//Fah_index
		case (546): message = "ขอบคุณพี่จริงๆ การ์ดใบนี้สำคัญกับหนูมาก";break;		//Fah_index
		case (547): message = "ถ้าขาดไปใบนึงก็จะรวมร่างกับอีก 2 ใบไม่ได้";break;		//Fah_index
		case (548): message = "ถ้ามีครบ 3 ใบ หนูไม่แพ้นิโค่แน่ๆ";break;		//Fah_index
		
		case (551): message = "ข้าเห็นเจ้าเหมียวเข้าไปในถ้ำนีดเดิ้ลบั๊ก...";break;		//Fah_index
		// 552 has the same text as 556 but no tag comment.
		case (552): message = "ท่าทางจะวุ่นวายอีกแล้วสิ";break;		
		case (555): message = "ข้าเห็นเจ้าเหมียวเข้าไปในถ้ำนีดเดิ้ลบั๊ก...";break;		//Fah_index
		case (556): message = "ท่าทางจะวุ่นวายอีกแล้วสิ";break;		//Godard_index
		case (557): message = "โชคดีที่เจ้าเหมียวไม่ถูกแมลงทำร้ายเอา...";break;		//Fah_index

		// 561 to 575 mirror 521 to 535; only 562 and 563 change the wording.
		case (561): message = "แง~";break;		//Fah_index
		case (562): message = "ปกตินิโค่เล่นการ์ดแพ้หนูอีกแล้ว";break;		//Fah_index
		case (563): message = "คราวนี้เลยเอาการ์ดของหนูไปซ่อนทั้ง 3 ใบเลย";break;		//Fah_index
		case (564): message = "พี่ช่วยเอาการ์ดคืนมาให้หนูได้มั้ย";break;		//Fah_index
		
		case (571): message = "แง~ นิโค่อยู่ในถ้ำ";break;		//Fah_index
		case (572): message = "นิโค่บอกว่า ถ้าไม่หาเขาให้เจอใน 3 นาทีจะไม่คืนให้";break;		//Fah_index
		case (573): message = "แต่หนูไม่กล้าเข้าไป";break;		//Fah_index
		case (574): message = "คุณสไตน์บอกว่า ข้างในอันตรายมาก";break;		//Fah_index
		case (575): message = "น่ากลัวจัง... แล้วนิโค่จะเป็นอะไรรึเปล่านะ";break;		//Fah_index
		
		case (581): message = "ถ้าหาผมเจอใน 3 นาทีไม่ได้ ไม่คืนการ์ดให้หรอก";break;		//Nico_index
		case (582): message = "คืนให้ก็ได้ ใบนึง";break;		//Nico_index
		
		case (591): message = "ได้การ์ดคืนมาแล้วเหรอ";break;		//Fah_index
		case (592): message = "ขอบคุณพี่จริงๆ การ์ด 3 ใบนี้สำคัญกับหนูมาก";break;		//Fah_index
		case (593): message = "เพราะมันเก่ง...แล้วก็แพงด้วย";break;		//Fah_index


		}// end of switch

		return message;
	}//System Message



}//System Class
