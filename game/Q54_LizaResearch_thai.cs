/*
 * Looks up a Thai dialogue line by integer code with one static switch; the enclosing
 * MonoBehaviour holds no state the method uses. The codes fall in blocks: 5401 to 5409 open the
 * request for two desert nests, and 5421 to 5427 close it. Then 5451 to 5456 ask for three Banana
 * Sunday, 5461 to 5466 raise the nest request to four pieces, and 5471 to 5475 close that. Any
 * code between or outside these blocks returns null.
 */
using UnityEngine;

[System.Serializable]
public class Q54_LizaResearch_thai : MonoBehaviour 
{

	public static string getMessage(int code)
	{
		// Null is the result for every unmatched code, such as 5410 or 5450, since the switch has
		// no default case.
		string message = null;
		
		switch(code){
		case (5401): message = "สวัสดีเหล่าหางผู้กล้า";break;		
		case (5402): message = "เดินทางมาไกลถึงทะเลทรายแบบนี้คงจะเหนื่อยสินะ";break;		
		case (5403): message = "ขอแนะนำตัวก่อนละกัน เราชื่อลิซ่า";break;		
		case (5404): message = "เป็นกิ้งก่านักสำรวจ โดยเฉพาะเรื่องอารยธรรมโบราณ";break;		
		case (5405): message = "ขอเข้าเรื่องเลยละกันนะเพื่อไม่ให้เสียเวลา";break;		
		case (5406): message = "เราเห็นรังของสติงบัคแถวนี้แปลกไปจากที่เคยเห็น";break;		
		case (5407): message = "เลยอยากเก็บตัวอย่างเพื่อมาทำการวิจัยน่ะ";break;		
		case (5408): message = "แต่ลำพังเราตัวเดียวคงไม่ไหว แมลงเหล่านั้นดุร้ายเหลือเกิน";break;		
		case (5409): message = "อยากรบกวนให้ช่วยรังสติงบัคทะเลทรายสักสองอันหน่อยได้ไหม";break;		
		
		// The closing block starts at 5421, leaving 5410 to 5420 unassigned.
		case (5421): message = "ขอบคุณสำหรับการช่วยเหลือนะ";break;		
		case (5422): message = "ชิ้นส่วนที่เจ้าเอามามีความสมบูรณ์มากๆเลย";break;		
		case (5423): message = "อย่างนี้งานวิจัยต้องดำเนินไปได้เอย่างรวดเร็วแน่ๆ";break;		
		case (5424): message = "(มองขิ้นส่วนรังโดยตาเป็นประกายและหางส่ายไปมา)";break;		
		case (5425): message = "ส่วนเรื่องของตอบแทน เราฝากไว้ที่มีมี่แล้ว";break;		
		case (5426): message = "อาจจะไม่มีค่าอะไรมาก แต่เราก็หามันมาด้วยใจจริง";break;		
		case (5427): message = "หวังว่าจะเป็นประโยชน์ให้กับพวกเธอนะ";break;									
		
		case (5451): message = "ขอบคุณจริงๆ พวกเธอมาได้จังหวะพอดี";break;
		case (5452): message = "ลูกทีมของเราเป็นลมเพราะสถาพอากาศที่เลวร้ายแล้วก็ร้อนจัด";break;		
		case (5453): message = "เราอยากรบกวนท่านผู้กล้าซื้อของหวานได้ไหม";break;		
		// Only line in the file with an English item name and count inside the Thai text.
		case (5454): message = "เราอยากได้ Banana Sunday 3 ที่";break;		
		case (5455): message = "ไว้หลังจากลูกทีมเราฟื้นค่อยคุยเรื่องงานละกัน";break;		
		case (5456): message = "ต้องรบกวนพวกเธออีกแล้ว ขอโทษทีนะ";break;				
		
		case (5461): message = "ขอบคุณสำหรับการช่วยเหลือของเธออีกครั้งนะ";break;
		case (5462): message = "คราวนี้เรากลับมาคุยเรื่องงานกันดีกว่า";break;		
		case (5463): message = "เพราะชิ้นส่วนที่ได้จากครั้งที่แล้ว ทำให้งานวิจัยเดินไปได้มากเลย";break;		
		case (5464): message = "แต่งานวิจัยนั้นยังไม่ทันเสร็จ ขิ้นส่วนนั้นก็แตกสลายไปแล้ว";break;		
		case (5465): message = "อยากรบกวนพวกเธอหามาให้เราอีกครั้ง";break;		
		// Asks for 4 pieces, twice the two requested in 5409.
		case (5466): message = "โดยคราวนี้เรารังสติงบัคทะเลทรายเป็น 4 ชิ้นนะ";break;		
		
		case (5471): message = "ขอบคุณสำหรับการช่วยเหลืออีกครั้ง";break;		
		case (5472): message = "คราวนี้เราจะเก็บชิ้นสำรองไว้อย่างดี";break;		
		case (5473): message = "จะได้ไม่รบกวนพวกเธอให้ต้องเหนื่อยอีก";break;		
		case (5474): message = "อย่าลืมไปรับของรางวัลที่มีมี่นะ";break;		
		case (5475): message = "แล้ววันหลังเราจะเลี้ยงอะไรตอบแทนค่าเหนื่อยหลังงานวิจัยเสร็จนะ";break;
		
		}// end of switch

		return message;
	}//System Message



}//System Class
