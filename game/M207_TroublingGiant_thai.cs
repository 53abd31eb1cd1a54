/*
 * Maps cue codes for one mission to Thai lines through a static switch, in the groups 101–108,
 * 201–230 and 301–302. Most codes return fixed text. Codes 202 and 207 read
 * CharacterData.current.Type and pick their wording by the player's character type, so their
 * result depends on game state at the moment of the call. There is no default case, so an
 * unmatched code leaves msg null.
 */
using UnityEngine;

public class M207_TroublingGiant_thai : MonoBehaviour {

	public static string getMessage(int code)
	{
        string msg = null;
        switch (code)
        {
        case 101:
            msg = "แย่ล่ะสิ...";
			break;
        case 102:
            msg = "จู่ๆ เทพดินบาร์เบร็อคก็เดินลงมาจากป่าทางเหนือ";
			break;
        case 103:
            msg = "ปกติไม่เคยเห็นท่านเดินลงมาถึงที่นี่";
			break;
        case 104:
            msg = "ข้าสงสัยว่าจะต้องเกิดอะไรผิดปกติขึ้นทางเหนือรึเปล่า?";
			break;
        case 105:
            msg = "...โฮม...";
			break;
        case 106:
            msg = "ปัญหาคือถ้าเทพดินเดินต่อไปจนถึงเมืองแสงทางทิศใต้ละก็";
			break;
        case 107:
            msg = "จะมีไร่แครอนและพืชผักอื่นๆ มากมายที่ถูกเหยียบเสียหายแน่ๆ";
			break;
        case 108:
            msg = "เจ้าช่วยไปคุยกับเทพดินแทนพวกข้าหน่อยได้มั้ย";
			break;
		case 201:
            msg = "หยุดก่อนท่านเทพดินบาร์เบร็อค";
		break;
		// The type is compared with case-sensitive == in the order written, and the first match
		// wins. Sheep and Bat share one branch. Any other type, for instance "Bison", falls to the
		// final else, whose text differs from the Wolf branch only by the missing trailing "!".
		case 202:
		{
            // The type is read again on each call, and only cases 202 and 207 touch CharacterData
            // at all.
            string Char = CharacterData.current.Type;
            if (Char == "Wolf")
            {
                msg = "ได้โปรดหยุดฟังพวกข้าก่อน!";
            }
            else if (Char == "Rabbit")
            {
                msg = "ได้โปรดหยุดฟังพวกหนูก่อน!";
            }
            else if (Char == "Mole")
            {
                msg = "ได้โปรดหยุดฟังพวกเราก่อน ตุ่น!";
            }
            else if (Char == "Monkey")
            {
                msg = "ได้โปรดหยุดฟังพวกเราก่อน เจี๊ยก!";
            }
            else if (Char == "Penguin")
            {
                msg = "ได้โปรดหยุดฟังพวกเราก่อน กวิ้น!";
            }
            else if (Char == "Sheep" || Char == "Bat")
            {
                msg = "ได้โปรดหยุดฟังพวกฉันก่อน!";
            }
            else
            {
                msg = "ได้โปรดหยุดฟังพวกข้าก่อน";
            }
        }	break;
		case 203:
            msg = ".....โฮม~มมมม...";
			break;
        
		// This line and several later ones (205, 208, 211–214, 217–219, 229, 230) are written with
		// hyphens between syllables, so an edit to one of them keeps that form to match the rest.
		case 204:
            msg = "...ห-ลี-ก-ไ-ป ...เ-จ้-า-พ-ว-ก-ตั-ว-จ้-อ-ย..";
		break;
		case 205:
            msg = "ข้-า-มี-เ-รื่-อ-ง-ต้-อ-ง-คุ-ย-กั-บ-อั-ล-ค-า-เ-ซี-ย..";
		break;
		case 206:
            msg = "งั้นท่านยิ่งควรหยุดฟังพวกเราก่อน ท่านเทพดินผู้ยิ่งใหญ่";
		break;
		// Code 207 has three outcomes: Rabbit alone, one line shared by Mole, Monkey, Penguin,
		// Sheep and Bat, and a last line for every other type, Wolf included.
		case 207:
		{
            string Char = CharacterData.current.Type;
            if (Char == "Rabbit")
            {
                msg = "ท่านเทพแสงอเคเชียให้พวกหนูเป็นตัวแทนมาส่งสาส์นให้ท่าน";
            }
            else if (Char == "Mole" || Char == "Monkey" || Char == "Penguin" || Char == "Sheep" || Char == "Bat")
            {
                msg = "ท่านเทพแสงอเคเชียให้พวกเราเป็นตัวแทนมาส่งสาส์นให้ท่าน";
            }
            else
            {
                msg = "ท่านเทพแสงอเคเชียให้พวกข้าเป็นตัวแทนมาส่งสาส์นให้ท่าน";
            }
        }		break;
		case 208:
            msg = "...โฮม... อั-ล-ค-า-เ-ซี-ย-?...";
			break;
		case 209:
            msg = "ท่านเทพแสงได้ทำนายว่าเหตุการณ์ร้ายครั้งสำคัญกำลังใกล้เข้ามาแล้ว";
			break;
		
		case 210:
            msg = "ท่านอยากให้ท่านเทพดินและเทพธรรมชาติทั้งหกร่วมมือกัน..";
			break;
		case 211:
            msg = "ใ-ก-ล้-เ-ข้-า-ม-า-!? ..โฮมมมมมมม!!!!";
			break;
		case 212:
            msg = "สิ่-ง-ชั่-ว-ร้-า-ย-จ-ำ-น-ว-น-ม-ห-า-ศ-า-ล-ไ-ด้-ท-ย-อ-ย";
			break;
		case 213:
            msg = "ตื่-น-ขึ้-น-จ-า-ก-ก-า-ร-ห-ลั-บ-ไ-ห-ล-ทุ-ก-ห-น-ทุ-ก-แ-ห่-ง";
			break;
		case 214:
            msg = "บ-น-อี-ก-ฝั่-ง-ข-อ-ง-แ-ผ-ล-แ-ห่-ง-โ-ล-ก-แ-ล้-ว";
			break;
		case 215:
            msg = "!!?";
			break;
		// Holds the same text as 203 and 228; each needs its own case because callers look lines
		// up by code.
		case 216:
            msg = ".....โฮม~มมมม...";
			break;
        
		case 217:
            msg = "ข้-า-รู้-สึ-ก-ไ-ด้ ...ป่-า-ข-อ-ง-ข้-า-ก-ำ-ลั-ง-ห-ว-า-ด-ก-ลั-ว";
		break;
		case 218:
            msg = "ใ-น-ไ-ม่-ช้-า-พ-ว-ก-มั-น-จ-ะ-รุ-ก-ร-า-น-ข้-า-ม-ม-า-ทำ-ล-า-ย";
			break;
		case 219:
            msg = "ทุ-ก-สิ่-ง-ใ-น-ป่-า-ข-อ-ง-ข้-า... โฮมมมมมมม!";
			break;
        case 220:
            msg = "... (นี่จะต้องเป็นเหตุการณ์ร้ายที่ท่านอเคเชียพูดถึงแน่ๆ)";
			break;
		case 221:
            msg = "ข้าจะให้พวกทหารเสือนำข่าวนี้ไปบอกท่านเทพแสงโดยเร็วที่สุด";
			break;

        case 222:
            msg = "เชื่อว่าท่านอเคเชียจะต้องคาดการณ์และเตรียมแผนรับมือไว้แล้วแน่ๆ";
			break;
		case 223:
            msg = "ตอนนี้ขอท่านเทพดินบาร์เบร็อคจงถอยกลับไปก่อนเถิด";
			break;
		case 224:
            msg = "หากท่านเดินหน้าต่อไปจะมีชาวบ้านมากมายได้รับความเดือดร้อน";
			break;
		case 225:
            msg = "นอกจากนี้ ถ้าเกิดเหตุร้ายอะไรขึ้นจริงๆ...";
			break;
		case 226:
            msg = "ป่าของท่านยังต้องการพลังของท่านเทพดินช่วยปกป้อง";
			break;
		case 227:
            msg = "ส่วนพวกเราจะรีบส่งความช่วยเหลือไปโดยเร็วที่สุดอย่างแน่นอน";
			break;
		case 228:
            msg = ".....โฮม~มมมม...";
			break;
		case 229:
            msg = "... ข้-า-จ-ะ-ก-ลั-บ-ไ-ป-พิ-ทั-ก-ษ์-ป่-า-ข-อ-ง-ข้-า";
			break;
		case 230:
            msg = "หวั-ง-ว่-า-อัล-ค-า-เ-ซี-ย-มี-ท-า-ง-อ-อ-ก-ส-ำ-ห-รั-บ-เ-รื่-อ-ง-นี้";
			break;
		case 301:
            msg = "เทพดินเป็นเจ้าแห่งป่าเขาทางเหนือ ให้ความเคารพด้วยล่ะ";
		break;
		case 302:
            msg = "ข้าไม่ไปหรอก ข้ากลัวโดนเหยียบ";
		break;
		
		
	}
		// Codes in the gaps, such as 109, 231 or 303, reach this point with msg still null.
		return msg;
	}
}
