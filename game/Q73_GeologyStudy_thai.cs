/*
 * Maps an integer code to one line of Thai dialogue text through a single static lookup. Nothing
 * is cached and no instance state is kept, so callers need no object of this class and may call it
 * in any order.
 */
using UnityEngine;

public class Q73_GeologyStudy_thai : MonoBehaviour {
	/// <summary>
	/// Static, so it runs without the MonoBehaviour being attached to anything. Each call walks the
	/// switch once and returns the matching literal, or null when the code has no case; for example
	/// getMessage(7309) gives null.
	/// </summary>
	public static string getMessage(int code)	{
		// Starts as null so that any code with no matching case leaves the switch untouched and is
		// returned as null.
		string Messagetext = null	;
		switch(code)
		{
		case 7301:		Messagetext =  "สวัสดีเหล่าหางผู้กล้า";		break;
		case 7302:		Messagetext =  "วันนี้เรามีเรื่องอยากให้เจ้าช่วยอีกแล้ว" ;		break;
			
		case 7303:		Messagetext =  "ตอนนี้เรากำลังให้ความสนใจหินชนิดหนึ่งอยู่";		break;
		case 7304:		Messagetext =  " มันเป็นหินที่สลักลวดลายโบราณเอาไว่";		break;
		case 7305:		Messagetext =  "เราอยากได้มันมาลองศึกษาดูซะหน่อย";		break;
			
		// RuneStone appears in Latin script inside the Thai text here and in 7308, 7356 and 7361,
		// and is returned unchanged.
		case 7306:		Messagetext =  "เจ้าช่วยหา RuneStone มาให้เราสักก้อนได้ไหม";		break;
		case 7307:		Messagetext =  "เราอยากใช้มันเพื่องานวิจัยน่ะ";		break;
		case 7308:		Messagetext =  "RuneStone สามารถหาได้จากลาวูที่อยู่ตามธรรมชาตินะ";		break;

		case 7321:		Messagetext =  "ขอบคุณสำหรับการช่วยเหลือนะ";		break;
			
		case 7322:		Messagetext =  "อืม…เป็นอย่างที่เราคิดจริงๆด้วย";		break;
			
		case 7323:		Messagetext =  "ลวดลายพวกนี้นอกจากมีพลังเวทสถิตอยู่";		break;
			
		case 7324:		Messagetext =  "มันยังมีอายุไม่ต่ำกว่าร้อยปีด้วยล่ะ";		break;
			
		case 7325:		Messagetext =  "นี่อาจจะทำให้งานวิจัยของเรารุดหน้าขึ้น";		break;
			
		case 7326:		Messagetext =  "ขอบใจพวกเจ้ามาก";		break;
			
		case 7327:		Messagetext =  "เราฝากของตอบแทนไว้ที่มีมี่แล้วอย่าลืมไปเอานะ";		break;
		
		case 7351:		Messagetext =  "อ๊ะ พวกเจ้ามาแล้วหรอ";		break;
		case 7352:		Messagetext =  "ขอบใจสำหรับหินคราวก่อน";		break;
		case 7353:		Messagetext =  "เรานำมันไปศึกษาแล้วได้ข้อมูลเพิ่มมาพอสมควร";		break;
		case 7373:		Messagetext =  "บางทีสมมุติฐานที่เราคิดไว้อาจจะถูกก็ได้....";		break;
		case 7355:		Messagetext =  "อ๊ะ! ขอโทษทีที่เราเรียกเจ้ามาในวันนี้ก็เรื่องเดิมนั่นแหละ";		break;
		case 7356:		Messagetext =  "ช่วยเราหา RuneStone มาเพิ่มหน่อยได้ไหม";		break;
		case 7361:		Messagetext =  "ขอ RuneStone 2 ก้อนนะ ฝากด้วยล่ะ";		break;
		
		case 7371:		Messagetext =  "ขอบคุณสำหรับการช่วยเหลืออีกครั้ง";		break;
			
		case 7372:		Messagetext =  "หินพวกนี้น่าจะทำให้การค้นคว้าของเรารุดไปอีกก้าว";		break;
			
		case 7374:		Messagetext =  "ก่อนพวกเราก็ได้....";		break;
			
		case 7375:		Messagetext =  "ขอบใจมาก ไปรับของรางวัลจากมีมี่เหมือนเดิมนะ";		break;
		}
		// Returns the literal the matching case assigned, or the initial null when no case
		// matched.
		return Messagetext;
	}
} 
