/*
 * Maps dialogue codes to Thai lines for one scene through the static getMessage, with no state of
 * its own. The codes follow the in-code labels: 101 to 104 are a monologue and 201 to 236 are a
 * talk with shadows, each block numbered consecutively. Any code outside these blocks, such as 105
 * or 237, returns null.
 */
using UnityEngine;

[System.Serializable]
public class M607_MessageFromShadow_thai : MonoBehaviour {
	public M607_MessageFromShadow_thai () {
	}
	
	public static string getMessage(int code){
		// The switch has no default branch, so null stays the answer for unmapped codes. Callers
		// must handle that null before rendering.
		string message = null;
		switch(code){
			//Leo's Monologue
		case 101: message = "...โอยๆ ข้าเป็นอะไรไป";break;
		case 102: message = "อ๊ะ จริงสิ แย่แล้ว เม่ื่อกี้ข้ากำลังจะไปแจ้งข่าวสำคัญกับเทพแสง"; break;
		case 103: message = "พวกเงากำลังจะบุกเข้ามาที่นี่ พวกเจ้าช่วยรีบไปเตือนท่านที";break;
		case 104: message = "เหมือนเมื่อกี้ข้าฝันว่าโดนไบสันขวิดเลย";break;
			//Talk with shadows.
		case 201: message = "หยุดนะ! เจ้าพวกเงา! คิดจะทำอะไรกันแน่"; break;
		case 202: message = "พวกเจ้าคิดจะประกาศสงครามกับเมืองแสงรึ?"; break;
		case 203: message = "ไม่เป็นไร อิทาลุส ให้ข้าจัดการเอง"; break;
		case 204: message = "เจ้าพวกเงา จงบอกเหตุผลที่เจ้าทำเรื่องเช่นนี้มาเถิด"; break;
		case 205: message = "....พวก..ข้า..รับ..คำสั่งจากนายท่านเทพเงาเซร่า"; break;
		case 206: message = "นี่..คือ..การประกาศสงครามระหว่างอาณาจักรแสงและเงา"; break;
		case 207: message = "นับ..แต่..นี้ต่อไป พวกเงาและสัตว์ทุกตัวในอาณัติของท่านเซร่า";break;
		case 208: message = "จะ..ขัด..ขวางแผนการของเมืองแสงทุกวิถีทาง";break;
		case 209: message = "วะ-ว่ายังไงนะ!?"; break;
		case 210: message = "พวกเจ้าไม่รู้รึว่าเรากำลังจะเผชิญกับหตุการณ์รุนแรงแค่ไหน!?"; break;
		case 211: message = "..โอ..ท่าน..เทพแห่งแสงสว่าง"; break;
		case 212: message = "ด้วยอำนาจของท่าน ท่านคงรู้อยู่แล้วว่าอาณาจักรเงาจะขัดขวางท่าน"; break;
		case 213: message = "....."; break;
		case 214: message = "..แต่..กระนั้น..ท่านยังก็ไม่สามารถหยุดยั้งพวกเราได้";break;
		case 215: message = "..เจ้า..พวก..ผู้กล้าเอ๋ย ..จง..ฟัง..คำท่านเทพเงาไว้เถิด..";break;
		case 216: message = "..อัล..คา..เซียอาจมองเห็นกระแสชีพจรแห่งเวลาได้";break;
		case 217: message = "..แต่..นาง..ก็ไม่สามารถกำหนดอนาคตได้เช่นกัน";break;
		case 218: message = "..เทพ..แสง..อันเป็นที่รักของพวกเจ้า ไม่สามารถแม้แต่จะบอกเจ้าได้ว่า";break;
		case 219: message = "จะเกิดสิ่งใดขึ้นบ้างในเวลาอันใกล้นี้";break;
		case 220: message = "..เพราะ..คำ..บอกเล่านั่นเองจะไปเปลี่ยนกระแสแห่งเวลาอันไม่เที่ยง";break;
		case 221: message = "..อัล..คา..เซียเพียงแต่ตัดสินใจเลือกให้พวกเจ้าเดินไปบนหนทาง";break;
		case 222: message = "ที่ปลอดภัยที่สุดสำหรับพวกเจ้าเองเท่านั้น";break;
		case 223: message = "บังอาจเกินไปแล้วเจ้าพวกเงา!"; break;
		// This string holds Thai and Latin text together. getMessage returns it unchanged, like
		// every other entry.
		case 224: message = "ย๊าก!! Thousand Shot!";break;
		case 225: message = "หึๆ ภารกิจของข้าเสร็จสิ้นแล้ว";break;
		case 226: message = "จงจำไว้เถิด เงานั้นอยู่ทุกหนทุกแห่งที่มีแสงสว่าง";break;
		case 227: message = "......"; break;
		case 228: message = "ท่านเทพแสงไม่เป็นอะไรใช่มั้ย"; break;
		case 229: message = "...เหล่าผู้กล้าเอ๋ย";break;
		case 230: message = "สิ่งที่เทพเงาพูดนั้นถูกต้องแล้ว แม้ข้าเองก็ไม่สามารถควบคุมโชคชะตาได้";break;
		case 231: message = "อนาคตนั้นเกิดจากชะตาชีวิตของทุกสรรพสิ่งรวมกัน";break;
		case 232: message = "ทุกสิ่งไม่ว่าเล็กหรือใหญ่ย่อมส่งผลกระทบต่อชะตาของกันและกันเสมอ";break;
		case 233: message = "ข้าไม่สามารถบอกอะไรเจ้าได้มาก แต่จงรู้ไว้ว่าชะตาของเจ้า";break;
		case 234: message = "จะเป็นสิ่งกำหนดทิศทางของใบโลกนี้อย่างแน่นอน";break;
		case 235: message = "ข้าได้แต่หวังว่าเมื่อเวลานั้นมาถึง เจ้าจะพร้อมแบกรับหน้าที่นี้";break;
		case 236: message = "ตอนนี้ขอให้พวกเจ้าจงเตรียมตัวให้พร้อมเพื่อการณ์นั้นเถิด"; break;
		}
		return message;
	}
}
