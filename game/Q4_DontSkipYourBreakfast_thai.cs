/*
 * Maps dialogue codes 401 to 491 to Thai text through a static switch and returns null for unknown
 * codes. The codes form two parallel sequences, 401 to 441 and 451 to 491. Several codes in the
 * later sequence repeat earlier lines word for word. No instance state is used.
 */
using UnityEngine;
using System;

[Serializable]
public class Q4_DontSkipYourBreakfast_thai : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Gaps such as 407 to 410 or 442 to 450 have no case, so those codes return this null.
		string message = null;
		switch(code)
		{
		case 401: message = "ช่วงนี้หนูรู้สึกไม่ดีเลย"; break;
		case 402: message = "คงเพราะหนูไม่ได้กินอาหารเช้าอย่างที่พี่มีมี่ว่าจริงๆ"; break;
		case 403: message = "แต่ที่จริงแล้วคงเพราะว่าหนูกินไม่ค่อยลงด้วย"; break;
		case 404: message = "หนูชอบกินอะไรงั้นเหรอ?"; break;
		case 405: message = "ใช่แล้ว ถ้าเป็นช็อกโกบานาน่าละก็ !"; break;
		case 406: message = "พี่ช่วยหาช็อกโกบานาน่ามาให้หนูได้มั้ย"; break;

		case 411: message = "อย่ามาเกะกะในครัวสิ !"; break;
		case 412: message = "โฮ่ หนูแกะอยากกินช็อกโกบานาน่างั้นรึ !"; break;
		case 413: message = "ข้าคือ จามอน อย่างที่เห็นข้าเป็นพ่อครัว !"; break;
		case 414: message = "เรื่องแค่นี้ไม่มีปัญหาอยู่แล้ว !"; break;
		case 415: message = "ช็อกโกแลตน่ะมีอยู่ โฮ่ โฮ่"; break;
		case 416: message = "แต่บังเอิญว่ากล้วยกับน้ำตาลในร้านข้าหมดน่ะสิ"; break;
		case 417: message = "ถ้าเจ้าหามาได้ข้าจะทำให้ก็แล้วกัน"; break;
		// The numbers inside 418, 454 and 467 are literal text. This method does no counting, and
		// nothing here checks those amounts.
		case 418: message = "กล้วย 2 ใบ น้ำตาล 2 ขวดนะ !"; break;

		case 421: message = "โฮ่ โฮ่ วัตถุดิบพร้อมแล้วรึ! รอแปบนึงนะ"; break;
		case 422: message = "เสร็จแล้ว!"; break;
		case 423: message = "เอา ช็อกโกบานาน่า ไปให้หนูแกะสิ"; break;

		case 431: message = "ขอบคุณพี่มากเลย"; break;
		case 432: message = "ถ้าเป็นช็อกโกบานาน่าละก็ หนูกินได้ทั้งวันเลยนะ"; break;
		case 433: message = "พี่ช่วยบอกพี่มีมี่ด้วยนะ ว่าหนูกินอาหารเช้าแล้ว~"; break;

		// 441 and 491 are single-line runs that close each sequence.
		case 441: message = "ช็อกโกบานาน่าอร่อยใช่มั้ยล่ะ! โฮ่ โฮ่"; break;

		case 451: message = "ช่วงนี้หนูรู้สึกไม่ดีเลย"; break;
		case 452: message = "สงสัยหนูจะยังทานน้อยไปอย่างที่พี่มีมี่ว่าจริงๆ"; break;
		case 453: message = "หนูไม่อยากให้พี่มีมี่เป็นห่วง"; break;
		case 454: message = "พี่ช่วยหาช็อกโกบานาน่า 2 ชิ้นมาให้หนูได้มั้ย"; break;

		// 461 repeats 411, and 471 to 473 repeat 421 to 423. 401 and 451 also share their text.
		case 461: message = "อย่ามาเกะกะในครัวสิ !"; break;
		case 462: message = "โฮ่ หนูแกะอยากกินช็อกโกบานาน่าอีกงั้นรึ !"; break;
		case 463: message = "เรื่องแค่นี้ไม่มีปัญหาอยู่แล้ว !"; break;
		case 464: message = "ช็อกโกแลตน่ะมีอยู่ โฮ่ โฮ่"; break;
		case 465: message = "แต่บังเอิญว่ากล้วยกับน้ำตาลในร้านข้าหมดอีกแล้ว"; break;
		case 466: message = "ถ้าเจ้าหามาได้ข้าจะทำให้ก็แล้วกัน"; break;
		case 467: message = "กล้วย 4 ใบ น้ำตาล 4 ขวดนะ !"; break;

		case 471: message = "โฮ่ โฮ่ วัตถุดิบพร้อมแล้วรึ! รอแปบนึงนะ"; break;
		case 472: message = "เสร็จแล้ว!"; break;
		case 473: message = "เอา ช็อกโกบานาน่า ไปให้หนูแกะสิ"; break;

		case 481: message = "ขอบคุณพี่มากเลย"; break;
		case 482: message = "พี่ช่วยบอกพี่มีมี่ด้วยนะ ว่าไม่ต้องเป็นห่วงหนูแล้ว~"; break;

		case 491: message = "ไม่มีอะไรเข้ากันกว่ากล้วยกับช็อกโกแลตอีกแล้ว!"; break;
		}

		// Returns the matched line or null.
		return message;
	}
}
