/*
 * Returns the Thai line for a dialogue code in one scene through the static getMessage. Most codes
 * map straight to a fixed string. Code 201 instead picks its text from CharacterData.current.Type,
 * so the same question is worded differently for each player character type. The five-digit codes
 * all start with 503 and sit beside the three-digit ones in one switch.
 */
using UnityEngine;

[System.Serializable]
public class M503_TwoTurtleSages_thai : MonoBehaviour {
	public M503_TwoTurtleSages_thai(){
	}
	public static string getMessage(int code){
		// The lookups beside this one start with null, but this one starts with string.Empty. An
		// unmatched code here therefore gives the caller an empty string rather than null.
		string message = string.Empty;
		switch(code){
		//Warp Point Message.
		case 101: message = "(จุดวาร์ปไปยังวิหารใต้น้ำที่ท่านเร็กกุบอกอยู่แถวนี้รึเปล่านะ?)"; break;
		case 102: message = "(อืม...ลองถามผู้เฒ่าเต่าที่อยู่ตรงนั้นดีกว่า)"; break;
		//Entrance
		case 201:
			// Only this case reads CharacterData. The match is an exact, case-sensitive string
			// comparison. A Type that is not in the list, such as "wolf" in lower case, leaves
			// message as string.Empty.
			switch(CharacterData.current.Type){
			case "Wolf": message = "ท่านผู้เฒ่าทั้งสอง นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่าครับ?"; break;
			case "Bison": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า?"; break;
			case "Panda": message = "ผู้เฒ่าเต่าๆ นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่าฮะ?"; break;
			case "Whale": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า?"; break;
			case "Cat": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า?"; break;
			case "Chameleon": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า?"; break;
			case "Rabbit": message = "ท่านผู้เฒ่าจ๊ะ นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่าง่า?"; break;
			case "Mole": message = "ผู้เฒ่าๆ นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า?"; break;
			case "Monkey": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า เจี๊ยก?"; break;
			case "Penguin": message = "ท่านผู้เฒ่า นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่า? กวินๆ?"; break;
			case "Sheep": message = "ท่านผู้เฒ่าทั้งสอง นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่าคะ?"; break;
			case "Bat": message = "ผู้เฒ่า! นี่ใช่จุดวาร์ปไปยังวิหารใต้น้ำหรือเปล่ายะ?"; break;
			} break;
		case 202: message = "เจ้าเรียกใครว่าผู้เฒ่า! อายุข้ายังไม่ถึง 200 เลย! หงักๆ"; break;
		case 203: message = "เดี๋ยวก่อน ทำไมหน้าพวกนี้คุ้นๆเหมือนเคยเห็นที่ไหนนะ?"; break;
		case 204: message = "ฮ่อ! พวกนี้ ใช่ที่เจ้าหนูโบลดาสขอร้องให้ฝึกให้ใช่มั้ย?"; break;
		case 205: message = "โฮ่! ที่บอกว่าให้ฝึกหนักๆ ด้วยรึเปล่า?"; break;
		case 206: message = "!!!??"; break;
		case 207: message = "ยังไม่คุกเข่าคำนับข้าเป็นอาจารย์อีก? อยากเจอท่าเต่าปฐพีใช่มั้ย!?"; break;
		case 208: message = "งั้นเดี๋ยวแถมเต่าเหินนภาเป็นของแถมด้วยละกัน"; break;
		case 50311: message = "เต่ากระแทกปฐพี!!"; break;
		case 50312: message = "โอย สู้กับคนหนุ่มๆ นี่เหนื่อยจริงๆ"; break;
		case 50321: message = "เข้ามา!"; break;
		case 50322: message = "ร่างกายคือบ่อเกิดแห่งพลัง"; break;
		case 50323: message = "ทุ่มเท ฝึกฝน อดทน อย่าย่อท้อ"; break;
		case 50324: message = "หมัดธรรมดาก็เป็นท่าร้ายกาจที่สุดได้"; break;
		case 50325: message = "จิตอยู่เหนือพลััง พลังอยู่เหนือโชคชะตา"; break;
		case 50350: message = "ไฮ้ย่าซ์!"; break;
		case 50351: message = "เต่าเหินนภา!"; break;
		case 50352: message = "งั่ก! หลังข้า!"; break;
		case 50353: message = "โอยๆ หลังข้าไม่ไหวแล้ว"; break;
		case 50361: message = "งั่กๆ ...เตรียมรับมือ!"; break;
		case 50362: message = "โบลดาสขอมาหรอกนะ ข้าถึงมาฝีกให้"; break;
		case 50363: message = "สิ่งตัดสินแพ้ชนะในการต่อสู้นั้นคือจังหวะ"; break;
		case 50364: message = "รู้จักวางแผน รบพันครั้งชนะพันครั้ง"; break;
		case 50365: message = "คิดถึงตอนโบลดาสยังเด็ก น่ารักจริงๆ"; break;
		}
		return message;
	}
}
