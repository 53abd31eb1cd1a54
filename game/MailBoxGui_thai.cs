/*
 * Maps a code to Thai mailbox text, with no state kept. Codes 101–1205 come in blocks of five,
 * x01–x05 for each hundred, each block one speaker's set of remarks at the mailbox. 2001–2003 are
 * three Latin-script names. 3001, 3002 and 3101 are short lines whose longer forms sit at the same
 * code plus 1000. Any code without a case returns null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MailBoxGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Gaps such as 106–200, 2004 or 3003 fall through and return null, so callers must check
		// before display.
		string str = null;
		switch(code) {
		// A block number times 100, plus 1 to 5, selects a line; for example, block 7 gives
		// 701–705. The blocks run from 1 to 12, with no block 0.
		case 101:
			str = "มีจดหมายมาไหมนะ";
			break;
		case 102:
			str = "จ...จดหมาย...มาแล้ว!!!";
			break;
		case 103:
			str = "ไม่ใช่ของน้องแกะอีกแล้ว";
			break;
		case 104:
			str = "อืม.......";
			break;
		case 105:
			str = "บ...ใบแจ้งหนี้จากกระต่าย!!!";
			break;
		case 201:
			str = "...ว่างเปล่า";
			break;
		case 202:
			str = "มาอีกล่ะ กระดาษพวกนี้นี่";
			break;
		case 203:
			str = "หืมมม? จากน้องแกะ ไร้สาระ";
			break;
		case 204:
			str = "อะ ตอบมาแล้ว";
			break;
		case 205:
			str = "หิว!!! กระดาษจะรสชาติไงนะ";
			break;
		case 301:
			str = "อึ๊ดดดดดดด อีกนิดๆ(กระโดดเกาะตู้จดหมาย)";
			break;
		case 302:
			str = "เยอะแยะไร้สาระ เอาไปใส่กระสอบชกดีกว่า";
			break;
		case 303:
			str = "จดหมายมาแล้ว!!!";
			break;
		case 304:
			str = "ยังไม่มาสินะ";
			break;
		case 305:
			str = "หลับตาก็รู้ ว่ามีอะไรข้างใน เป็นอะไรไม่ได้นอกจาก...จดหมาย";
			break;
		case 401:
			str = "เมื่อไรจดหมายแจกคูปองกินฟรีจะมาสักที";
			break;
		case 402:
			str = "โอ๊ย! เปลี่ยนจดหมายพวกนี้เป็นอาหารหรือขนมได้ไหม";
			break;
		case 403:
			str = "ท...ทำไมเห็นอาหารในตู้จดหมายได้...";
			break;
		case 404:
			str = "ลดราคาอาหารเชฟจามอนครั้งยิ่งใหญ่ในประวัติการ!!!";
			break;
		case 405:
			str = "ขอให้จดหมายส่งไปถึงทีเถอะ ซู้ดดดด";
			break;
		case 501:
			str = "จดหมายมารึยังนะ";
			break;
		case 502:
			str =  "หึๆๆ อย่าคิดที่จะหนีทหนี้ี่เล่นแพ้ฉันได้นะเจ้าเพนกวิ้น";
			break;
		case 503:
			str = "อะไรน่ะ!!! จดหมายใช้หนี้จากเพนกวิ้นเนี่ยนะ เป็นไปไม่ได้!!!`";
			break;
		case 504:
			str = "ส่งไปหาเพื่อนๆบ้างดีกว่า";
			break;
		case 505:
			str = "อุ๊ย  แสตมป์ลายน่ารักจัง~~";
			break;
		case 601:
			str = "อ๊ะ! มีจดหมายมาถึงด้วย";
			break;
		case 602:
			str = "จ...จดหมายจากแมว!!!";
			break;
		case 603:
			str = "เปลี่ยนจดหมายให้กลายเป็นศรธนูได้ไหมเนี่ย... ทำไมมันเยอะอย่างนี้อะ";
			break;
		case 604:
			str = "จ่าหน้าถึงเพนกวิ้น แต่ทำไมมันที่อยู่เราอะ";
			break;
		case 605:
			str = "ส่งจดหมายสักฉบับดีกว่า เพื่อนๆเป็นยังไงกันบ้างนะ";
			break;
		case 701:
			str = "หึๆๆ จงใช้หนี้มาซะคุณหมาป่า";
			break;
		case 702:
			str = "จดหมายจากคุณหมาป่า!!! ปลดหนี้ได้แล้ว!?";
			break;
		case 703:
			str = "ทำไมแสตมป์ต้องขึ้นราคาด้วย อย่างนี้ต้องเพิ่มดอกเบี้ยค่าแสตมป์";
			break;
		case 704:
			str = "ตู้จดหมายว่างเปล่าสินะ";
			break;
		case 705:
			str = "เอาจดหมายพวกนี้ไปเป็นตัวผสมกับยาสูตรใหม่ของเราได้ไหมนะ";
			break;
		case 801:
			str = "ถ้าติดจรวดให้จดหมาย มันจะบินไปหาผู้ที่จ่าหน้าไหมนะ?";
			break;
		case 802:
			str = "สงสัยต้องประดิษฐ์ตู้จดหมายติดขา จะได้ไม่ต้องเดินออกมาดู";
			break;
		case 803:
			str = "เปลี่ยนกระดาษพวกนี้ให้เป็นเหล็กได้ไหมเนี่ย";
			break;
		case 804:
			str = "จดหมายลุงRazan แล้วทำไมมีหมวกกันน็อคมาด้วยอะ?";
			break;
		case 805:
			str = "จ...จดหมายจากลุงGaza!! ให้ทดสอบเครื่องบินใหม่...";
			break;
		case 901:
			str = "มิเกะจะส่งจดหมายด้วยหรอ?";
			break;
		case 902:
			str = "มิเกะ!เดี๋ยวก็ขังนายไว้ในตู้จดหมายซะเลยนี่";
			break;
		case 903:
			str = "ว้าววว กล้วยมาส่งแล้ว~~~";
			break;
		case 904:
			str = "มิเกะ! อย่ากินจดหมายเข้าไป! คายออกมาเดียวนี้นะ";
			break;
		case 905:
			str = "ทำไม...ทำไมมีแต่จดหมายของมิเกะตัวเดียว ของเค้าหายไปไหนหมด";
			break;
		// Blocks 10 to 12 continue the same scheme past 1000, so here 1001–1005 are mailbox
		// remarks, while the auction table uses the same numbers for error messages.
		case 1001:
			str = "ทำไม...ทำไมตู้จดหมายมันต้องอยู่สูงแบบนี้";
			break;
		case 1002:
			str = "จ...จดหมายทวงหนี้!!! จ...จากแมว";
			break;
		case 1003:
			str = "จดหมายตอบรับงานมาแล้ว!!! พ...พนักงานดับเพลิงเนี่ยนะ!!!";
			break;
		case 1004:
			str = "หึหึหึ ไม่มีจดหมายมาสินะ ค่อยยังชั่ว";
			break;
		case 1005:
			str = "จดหมายฉบับนี้...หวังว่า...";
			break;
		case 1101:
			str = "อุ๊ย! จดหมาย";
			break;
		case 1102:
			str = "ขอให้จดหมายฉบับนี้ส่งถึงเค้าทีเถอะ";
			break;
		case 1103:
			str = "ยังไม่ตอบรับมาเลย เฮ้อ~~";
			break;
		case 1104:
			str = "อุ๊ย แสตมป์ลายของเค้า เก็บเอาไว้ดีกว่า";
			break;
		case 1105:
			str = "จะเป็นจดหมายอะไรนะวันนี้";
			break;
		case 1201:
			str = "กรี๊ดดด จดหมายแฟชั่นชุดใหม่จากคุณอัลปาก้า";
			break;
		case 1202:
			str = "หยดน้ำหอมสักหน่อยใน จดหมายจะได้ส่งถึงที่หมายเร็วๆ";
			break;
		case 1203:
			str = "อะไรกัน ตู้จดหมายว่างเปล่า! เป็นไปไม่ได้";
			break;
		case 1204:
			str = "โฮะๆๆ จดหมายเต็มไปหมดเลย";
			break;
		case 1205:
			str = "ตายจริง เยอะแบบนี้จะตอบกลับทันไหมเนี่ย";
			break;
		// These three codes return plain Latin-script names rather than Thai sentences.
		case 2001:
			str = "Hero Rangers";
			break;
		case 2002:
			str = "GM Team";
			break;
		case 2003:
			str = "LantaTra Studio";
			break;
		// Each short line here has a longer form 1000 above it: 3001 pairs with 4001, 3002 with
		// 4002 and 3101 with 4101.
		case 3001:
			str = "คุณได้รับ Jil จากการเติมเงิน";
			break;
		case 3002:
			str = "คุณได้รับ Item จากไอเท็มมอลล์";
			break;
		case 3101:
			str = "ลูกโป่งฟ้าที่ระลึก Pre-CB";
			break;
		// The longer forms repeat what their short pair says about top-up currency or mall items
		// and add a closing wish to enjoy the game.
		case 4001:
			str = "คุณได้รับ Jil จากการเติมเงินผ่านระบบ ขอให้สนุกกับการเล่นเกม 12 หางออนไลน์";
			break;
		case 4002:
			str = "คุณได้รับไอเท็มจากระบบไอเทมมอล ขอให้สนุกกับการเล่นเกม 12 หางออนไลน์";
			break;
		case 4101:
			str = "ทีมงานขอขอบคุณผู้ร่วมทดสอบ พร้อมทั้งมอบลูกโป่งที่ระลึกแด่ผู้กล้า ช่วง Pre-CB";
			break;
		}
		return str;
	}
}
