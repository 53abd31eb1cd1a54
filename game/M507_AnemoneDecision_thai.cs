/*
 * Supplies the Thai lines of one scene's conversation through the static getMessage, keyed by
 * integer code. Codes 101 to 131 run as a consecutive block with no gaps, while 201 stands apart
 * as a single extra line. No state is kept, so calls can come in any order and can repeat freely.
 */
using UnityEngine;

[System.Serializable]
public class M507_AnemoneDecision_thai : MonoBehaviour {
	public M507_AnemoneDecision_thai(){
	}
	public static string getMessage(int code){
		// Stays null for codes with no case, for example 132 or 200, which fall between or beyond
		// the two groups.
		string message = null;
		switch(code){
		case 101: message = "ขอเชิญทุกคนขึ้นมาคุยกันข้างบนเถอะ"; break;
		case 102: message = "ยินดีต้อนรับผู้กล้าทุกคนสู่วังไข่มุกใต้น้ำ"; break;
		case 103: message = "เราคือแอนเนโมเน่ ผู้ดูแลดินแดนใต้ทะเลแถบนี้ทั้งหมด"; break;
		case 104: message = "ต้องขอโทษทุกคนด้วยสำหรับการต้อนรับของลูกน้องเรา"; break;
		case 105: message = "พะ-พวกเราตะหากที่ต้องขอโทษท่านเทพน้ำที่เข้ามาโดยพลกาล..."; break;
		case 106: message = "พวกเราเป็นตัวแทนท่านอเคเชีย นำข่าวสำคัญมาให้ท่าน"; break;
		case 107: message = "...เรารู้อยู่แล้วล่ะ"; break;
		case 108: message = "กระแสคลื่นปั่นป่วนจากทางเหนือได้กระซิบบอกทุกสิ่งแก่เรา"; break;
		case 109: message = "สิ่งชั่วร้ายจากอดีตได้ทยอยตื่นขึ้นมาบนดินแดนเหนือรอยแผลแห่งโลก"; break;
		case 110: message = "ไม่นานสิ่งชั่วร้ายเหล่านั้นคงบุกลงมาทางดินแดนทางใต้แน่ๆ"; break;
		case 111: message = "...และพวกเจ้ามาถึงที่นี่เพื่อขอความร่วมมือจากเรา"; break;
		case 112: message = "..เป็นอย่างที่ท่านเทพน้ำพูดจริงๆ"; break;
		case 113: message = "ขอได้โปรดให้ความร่วมมือกับท่านเทพแสงด้วย"; break;
		case 114: message = "......"; break;
		case 115: message = ".......เรา...เราฝากคำขอโทษไปให้อเคเชียด้วยนะ"; break;
		case 116: message = "แต่เรายังให้คำมั่นสัญญากับพวกเจ้าไม่ได้";break;
		case 117: message = "!??"; break;
		case 118: message = "หากมีสงครามเกิดขึ้นจริงๆ จะมีสัตว์มากมายต้องบาดเจ็บล้มตาย";break;
		case 119: message = "ข้าทนไม่ได้หากจะต้องเห็นใครต้องสูญเสียสิ่งสำคัญไป ";break;
		case 120: message = "สงครามไม่เคยให้อะไรใครเลย เราน่าจะหาวิธีทำความเข้าใจกันมากกว่า";break;
		case 121: message = "อเคเชียแน่ใจแล้วเหรอว่าเราไม่มีทางเลี่ยงอื่น?"; break;
		case 122: message = "...พะ-พวกข้าไม่รู้.."; break;
		case 123: message = "....."; break;
		case 124: message = "..เฮ้อ ข้ารู้จักอเคเชียดี เธอก็คงเสียใจที่ต้องตัดสินใจเช่นนี้";break;
		case 125: message = "ถึงเราจะไม่เห็นด้วยกับการสู้รบ..แต่เราเชื่อในตัวอเคเชียว่า";break;
		case 126: message = "สิ่งที่เธอเลือกคงเป็นทางที่ดีที่สุดสำหรับทุกคนแล้ว"; break;
		case 127: message = "เอาเถอะ ถึงเราจะไม่รับปากว่าเราจะไปร่วมรบด้วย";break;
		case 128: message = "แต่หากมีสิ่งอื่นใดที่เราและชาวใต้บาดาลจะช่วยได้";break;
		case 129: message = "เราก็พร้อมที่จะสนับสนุนพวกเจ้าอย่างเต็มที่"; break;
		case 130: message = "เหล่าผู้กล้าเอ๋ย ขอเจ้าจงวางใจ"; break;
		case 131: message = "พลังแห่งสายน้ำพร้อมจะช่วยปกปักษ์รักษาเจ้าเสมอ"; break;
		// This is the only code in the 2xx range, and nothing between 132 and 200 is mapped.
		case 201: message = "บู้~บู้~"; break;
		}

		// The result is returned exactly as assigned, with no trimming. Any space at the end of a
		// string, as in code 119, reaches the caller.
		return message;
	}
}
