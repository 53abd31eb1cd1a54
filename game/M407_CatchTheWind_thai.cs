/*
 * Maps an integer dialogue code to a fixed Thai line for one scene, with no other logic or state.
 * A caller passes a code to the static getMessage and gets back the matching string. Codes are
 * grouped by their hundreds digit, following the in-code labels: 101 to 107 come before the
 * interview, 108 to 115 form loop 1, the 2xx codes form loop 2 and the 3xx codes form loop 3.
 */
using UnityEngine;

[System.Serializable]
public class M407_CatchTheWind_thai : MonoBehaviour {
	public M407_CatchTheWind_thai(){
	}
	/// <summary>
	/// The method is static and reads no fields, so it needs no instance. Each call is a pure
	/// lookup whose result depends only on code.
	/// </summary>
	public static string getMessage(int code){
		// This null start is the result for any code without a case, such as 116, 209 or 0, so a
		// caller should test for null before showing the text.
		string message = null;
		// Each case assigns a string and then breaks, so exactly one string is chosen. There is no
		// fall-through between neighbouring codes.
		switch(code){
			//before interview
			case 101: message = "...เอ ดูเหมือนจะไม่มีใครอยู่แหะ"; break;
			case 102: message = "....."; break;
			case 103: message = "เดินทางมาตั้งไกล เทพลมซันซันไปอยู่ที่ไหนนะ.."; break;
			case 104: message = "ได้ยินว่าท่านไม่ชอบอยู่กับที่ซะด้วยสิ"; break;
			case 105: message = "ฮิๆ"; break;
			case 106: message = "!!?"; break;
			case 107: message = "นั่น เทพลมซันซันนี่!"; break;
			//********** loop 1 ****************
			case 108: message = "ยินดีต้องรับสู่บ้านข้านะ เจ้าถามหาข้าอยู่เหรอ..? ^_^"; break;
			case 109: message = "ข้ารู้แล้ว! ฮิๆ พวกเจ้าอยากจะมาเล่นกับข้าใช่มั้ยล่า?"; break;
			case 110: message = "ดีล่ะ งั้นมาเล่นซ่อนหากัน!"; break;
			case 111: message = "ข้าจะเป็นคนไปซ่อน ส่วนเจ้าเป็นคนไปหานะ"; break;
			case 112: message = "ดะ..เดี๋ยวก่อนท่านซันซันพวกข้ามีเรื่อง..."; break;
			case 113: message = "วี้~ เก่งจริงจับข้าให้ได้ซี่~"; break;
			case 114: message = "...ไปซะแล้ว"; break;
			case 115: message = "งั้นเราคงต้องตามไปหาท่านให้เจอแล้วล่ะ"; break;
			//********** loop 2 ****************
			case 201: message = "...คร่อก ฟรี้...งึมๆ"; break;
			case 202: message = "...เอ๊ะ หาข้าเจอแล้วเหรอ"; break;
			case 203: message = "ช้าจริง ฮิๆ ข้ารอเพลินจนงีบหลับไปรอบนึงแล้วนะ"; break;
			case 204: message = "...ท่านเทพลมพวกข้านำเรื่อ..."; break;
			case 205: message = "งั้นคราวนี้เอาใหม่ หาข้าให้เจอก่อนข้าหลับล่ะ"; break;
			case 206: message = "ดะ-เดี๋ยวก่อนท่านซันซัน! ฟังที่พวกข้าพูดก่อน!.."; break;
			case 207: message = "วี้ๆๆๆ..."; break;
			case 208: message = "..เวรกรรม -*-"; break;
			//********** loop 3 ****************
			case 301: message = "(เดี๋ยวๆ แฮ่กๆ คราวนี้ต้องไม่ให้ท่านหนีไปอีกล่ะ)"; break;
			case 302: message = "...ท่านเทพลม! (ตะโกนพร้อมกัน)"; break;
			case 303: message = "อุ๊!!"; break;
			case 304: message = "พวกเรานำสาส์นสำคัญจากท่านเทพแสงอเคเชียมาให้!"; break;
			case 305: message = "ตอนนี้เหตุการณ์ร้ายครั้งสำคัญที่จะเปลี่ยนชะตาโลกไม่สามารถ"; break;
			case 306: message = "หลีกเลี่ยงได้แล้ว ไม่นานสิ่งชั่วร้ายจากทางเหนือจะบุกเข้ามา"; break;
			case 307: message = "ท่านอเคเชียจึงส่งพวกข้ามาเป็นตัวแทนเพื่อบอกข่าวและ"; break;
			case 308: message = "ขอความร่วมมือจากท่านและเทพทั้งหก!"; break;
			case 309: message = "ว้า!? ไหงพวกเจ้าพูดอะไรเร็วอย่างนี้ล่ะ?"; break;
			case 310: message = "ข้าฟังไม่ทัน ไม่เห็นไม่รู้เรื่องเลย @_@"; break;
			case 311: message = "งั้นเดี๋ยว พวกเราพูดใหม่ดีๆ ท่านเทพลมอย่าเพิ่งหนีไปก่อนล่ะ"; break;
			case 312: message = "ไม่เอาล่ะ พวกเจ้านี่ไม่เห็นน่าสนุกเลย"; break;
			case 313: message = "ข้าโกรธแล้ว นี่แน่ะ!"; break;
			case 314: message = "โอ้ย!!"; break;
			case 315: message = "ข้าจะไปเที่ยวเล่นที่ดินแดนอื่นแล้ว เจ้าอย่าตามมาล่ะ"; break;
			case 316: message = "วี้!!"; break;
			case 317: message = "ทะ..ท่านซันซัน!...";break;
		}
		return message;
	}
}
