/*
 * Returns the Thai line for a shop dialogue code through the static getMessage. The class holds no
 * fields, so the MonoBehaviour instance plays no part in a lookup, and the same code always yields
 * the same string.
 */
using UnityEngine;
using System;


[Serializable]
public class ShopGui_thai : MonoBehaviour {
	public ShopGui_thai() {
	}
	
	 /// <summary>
	 /// Codes are grouped by hundreds, from the 100s through the 800s. Within each hundred, codes
	 /// starting at x01 and codes starting at x11 form two separate runs. Any code not listed
	 /// returns null.
	 /// </summary>
	 public static  string getMessage( int  code )  {
 		// msg stays null unless a case assigns it, and that null is the result for every unlisted
 		// code.
 		string msg = null;
 		switch(code) {

			// 103 is skipped in this group, so getMessage(103) returns null even though 102 and
			// 104 exist.
			case 101: msg = "ฮูกๆ ไอเท็มดีๆ มาทางนี้~"; break;
			case 102: msg = "เชิญเลือกชมของทางนี้ก่อน~ ฮูกๆๆ"; break;
			case 104: msg = "สนใจชิ้นไหนอยู่หรือขอรับ!"; break;
			case 105: msg = "สวัสดีขอรับ! ท่านลูกค้า!"; break;
			
			case 111: msg = "ฮูกๆๆ ขอให้โชคดีนะขอรับ"; break;	
			case 112: msg = "ไม่มีใครซื้อ เยอะๆ เลยอ่ะ ฮูก~"; break;
			case 113: msg = "แล้วมาใหม่เน้อ ฮูก~"; break;
			case 114: msg = "วันหลังมาอีกนะ~ ฮูกๆๆ"; break;
			
			
			
			case 201: msg = "สินค้าคุณภาพเยี่ยมจากแดนไกล เลือกชมได้เลยจ้า"; break;
			case 202: msg = "ไม่ถูก ไม่ดี ไม่ขาย~ ให้ไปเลยจ้า วันนี้วันเดียว!"; break;
			case 203: msg = "ไล้~ ไล้~ ซื้อเยอะๆ นะจ้า~"; break;
			
			case 211: msg = "โชคดีน่อ~ ขอให้รวยๆ น้า"; break;
			case 212: msg = "ขอบคุณมากจ้า~"; break;
			case 213: msg = "แล้วมาใหม่นะจ๊ะ~"; break;
			
			
			case 301: msg = "เฮ้! มาเยี่ยมชมร้านข้าก่อนซี่"; break;
			case 302: msg = "ต้องการอาวุธเจ๋งๆ มั้ย?"; break;
			
			case 311: msg = "สุดยอดเลยใช่มั้ยคอลเล็คชั่นของข้า"; break;
			case 312: msg = "แล้วมาอีกนะ!"; break;
			
			
			case 401: msg = "อยากได้เกราะแกร่งๆ มาทางนี้"; break;
			case 402: msg = "เกราะข้าแกร่งที่สุด"; break;
			case 403: msg = "สนใจชุดเกราะแบบไหนอยู่ล่ะ?"; break;
			
			case 411: msg = "อาวุธร้านข้างๆ ทำอะไรเกราะข้าไม่ได้หรอก!"; break;
			case 412: msg = "......แล้วมาอีกล่ะ"; break;
			case 413: msg = "......อู้ดๆ"; break;
			
			// The 500 group has only two entries in each run, so 503 or 513 fall through to null.
			case 501: msg = "ยินดีต้อนรับสู่ อีฟส์ เทเลอร์"; break;
			case 502: msg = "อยากรู้เรื่องความงาม ถามอัลปาก้า!"; break;
			
			case 511: msg = "แต่งตัวเองให้สวย เพื่อโลกจะได้มีแต่สิ่งสวยงาม"; break;
			case 512: msg = "เซนส์ด้านแฟชั่นของเจ้าก็ไม่เลวนี่นะ...ฮึๆ"; break;
						
			case 601: msg = "สวัสดีค่ะ อาหารอร่อยๆ ค่า"; break;
			case 602: msg = "เชิญชิมฟรีได้เลยค่า~"; break;
			case 603: msg = "ชิมฟรีแล้ว ซื้อเยอะๆ นะค้า"; break;
			case 604: msg = "อย่าลืมซื้อไปฝากที่บ้านด้วยนะคะ"; break;
						
			case 611: msg = "ขอบคุณที่มาอุดหนุนค่ะ"; break;
			case 612: msg = "รับซาละเปาเพิ่มมั้ยคะ?"; break;
			case 613: msg = "ทานเยอะระวังอ้วนนะค้า~"; break;
			case 614: msg = "อย่าลืมออกกำลังกายด้วยนะคะ"; break;
			
			
			// For example, getMessage(712) skips the 701 to 703 run and returns the second entry
			// of the 711 run.
			case 701: msg = "ยินดีต้อนรับสู่หอสมุดค่ะ"; break;
			case 702: msg = "กำลังหาหนังสือเล่มใหม่อยู่รึเปล่าคะ?"; break;
			case 703: msg = "กรุณาอย่าคุยเสียงดังในนี้นะคะ"; break;
			
			case 711: msg = "หนังสือคืออาหารสมอง อย่าเอาไปเคี้ยวเล่นนะคะ"; break;
			case 712: msg = "มีความรู้แล้ว อย่าลืมนำไปใช้ด้วยนะคะ"; break;
			case 713: msg = "เชิญแวะมาที่นี่ได้ทุกเมื่อเลยนะคะ"; break;
			
			// The 800 group has one entry in each run, 801 and 811, so 802 or 812 return null.
			case 801: msg = "ต้องการเบิกของจากกองทัพ?"; break;
			case 811: msg = "เก็บ RP มาเยอะๆ ล่ะ"; break;
		}
		return msg;
	}	
	

}
