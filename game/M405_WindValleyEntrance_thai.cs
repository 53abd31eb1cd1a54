/*
 * Maps cue codes to Thai lines through a static switch in three groups: 101–104, 111–114 and
 * 201–202. Codes in the gaps, such as 105 or 110, and all other codes return null.
 */
using UnityEngine;

public class M405_WindValleyEntrance_thai : MonoBehaviour {
	
	/// <WindValley>
	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		 case 101: 
            msg = "นี่คือทางเข้าหุบเขาสายลมของเทพลมซันซัน";
			break;
		 case 102: 
            msg = "ข้าพามาตามสัญญาแล้ว เจ้าเสี่ยงตายเข้าไปเองละกันนะ";
			break;
		 case 103: 
            msg = "ลมแถวนี้แรงมาก ถ้าวิ่งผ่านไปไม่ไหวก็หาอะไรมาถ่วงตัวเองดู";
			break;
		 case 104: 
            msg = "อ้อ ระวังแมลงสิงโตยักษ์สองตัวที่เฝ้าประตูอยู่ด้วยล่ะ";
			break;
		///// code 1xx << at the gatekeeper
		case 111: 
            msg = "ธงพวกนี้เป็นเคำอ้อนวอนต่อเทพลมซันซัน แต่ท่านไม่ค่อยฟังหรอก";
			break;
		case 112: 
            msg = "ถ้าเจ้าอยากจะพบเทพลม เจ้าก็จะต้องฝ่าลมตรงนี้ไปให้ได้";
			break;
		// Codes 113 and 114 embed the Latin word Cacton inside Thai text, so these strings mix two
		// scripts.
		case 113: 
            msg = "แล้วเจ้าจะเข้าใจว่าทำไม Cacton จึงหายาก";
			break;
		case 114: 
            msg = "ระวังพวก Cacton ที่ปลิวมาตามลมด้วยหล่ะ";
			break;
		////// code 2xx << at the monster
		case 201: 
            // The parentheses in 201 and 202 are part of the string itself, so the caller receives
            // them as part of the text.
            msg = "(นี่คงเป็นแมลงสิงโตที่เฝ้าประตูอยู่สินะ)";
			break;
		case 202: 
            msg = "(ถ้าผ่านตรงนี้ไปได้ก็จะเข้าถึงหุบเขาสายลมแล้ว)";
			break;
		
		}
		
		return msg;
	}
	
}
