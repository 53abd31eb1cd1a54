/*
 * Maps dialogue codes to fixed Thai lines in three runs, 101–104, 201–203 and 301–305, and returns
 * null for every other code, including codes in the gaps such as 105 or 204.
 */
using UnityEngine;
public class M803_SteelInvader_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		switch(code){
		// Case blocks hold only an assignment and a break, so no case falls through to the next.
		case 101 :
		{
			message = "คะ ใคร ก็ได้รีบไปช่วยเหล่าแครอนที่น่ารักของช้านที!";
		}
			break;
		case 102 :
		{
			message = "ระ-ไร่แครอนช้าน วอดวายหมดแล้ว!";
		}
			break;
		case 103 :
		{
			message = "เจ้ากับทหารเสือมัวทำอะไรอยู่ รีบเข้าไปจัดการมันสิ!";
		}
			break;
		case 104 :
		{
			message = "แครอนช้าน~ กลายเป็นนำ้แครอทไปหมดแล้ว!";
		}
			break;
		case 201 :
		{														
			message = "ใครช่วยไปตามท่านอิทารุสหรือท่านโบลดาสที";
		}
			break;
		case 202 :
		{
			message = "ไอ้พวกนี้นี่มันเครื่องจักรสังหารโหดชัดๆ เลย!";
		}
			break;
		case 203 :
		{
			message = "จะ-เจ้า เข้าไปเลย เดี๋ยวข้าจะคอยระวังหลังให้";
		}
			break;
		case 301 :
		{
			message = "กิลด์ ส่งพวกเจ้ามาช่วยแล้วสินะ ระวังตัวด้วยล่ะ";
		}
			break;
		case 302 :
		{
			message = "พวกทหารเสือดำทำอะไรเครื่องจักรพวกนี้ไม่ได้เลย";
		}
			break;
		case 303 :
		{
			message = "เหล็กจากเครื่องจักรพวกนี้เป็นอะไรที่ข้าไม่เคยเห็นมาก่อนเลย";
		}
			break;
		case 304 :
		{
			message = "ได้ยินว่าเครื่องจักรพวกนี้หลุดมาจากป่าทางเหนือ";
		}
			break;
		case 305 :
		{
			message = "หวังว่าทางเหนือคงไม่มีพวกมันอยู่อีกเยอะนะ";
		}
			break;
			
		}
		// Message is assigned at most once per call, by the single matching case, before it is
		// returned.
		return message;
	}
}
