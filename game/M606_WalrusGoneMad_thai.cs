/*
 * Returns Thai dialogue for codes 6061 to 6067 through the static getMessage. Codes 6061 and 6067
 * choose their text with a second switch on CharacterData.current.Type, so the player's character
 * type changes the wording. Codes 6062 to 6066 are fixed lines. Any unlisted code, or a Type with
 * no case, returns null.
 */
using UnityEngine;

[System.Serializable]
public class M606_WalrusGoneMad_thai : MonoBehaviour {

	public M606_WalrusGoneMad_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
		//Player to Walrus
		case 6061:
			// Matches the Type string exactly and case-sensitively. Twelve types are listed, and
			// any other value leaves the inner switch with message still null.
			switch(CharacterData.current.Type){
			case "Wolf": message = "ท่านเร็กกุ ปลอดภัยมั้ยครับ?"; break;
			case "Bison": message = "ท่านเร็กกุ ปลอดภัยมั้ย?"; break;
			case "Panda": message = "ท่านๆ ปลอดภัยมั้ยท่าน?"; break;
			case "Whale": message = "ท่านเร็กกุ ปลอดภัยมั้ยท่าน?"; break;
			case "Cat": message = "มีพวกเงาขึ้นมาแถวนี้บ้างรึเปล่า ท่านเร็กกุ?"; break;
			case "Chameleon": message = "มีพวกเงาขึ้นมาแถวนี้บ้างรึเปล่า ท่านเร็กกุ?"; break;
			case "Rabbit": message = "ท่านเร็กกุจ๊ะ มีพวกเงาขึ้นมาแถวนี้บ้างรึเปล่าจ๊ะ"; break;
			case "Mole": message = "มีพวกเงาขึ้นมาแถวนี้บ้างรึเปล่า ท่านเร็กกุ?"; break;
			case "Monkey": message = "ท่านเร็กกุ ปลอดภัยมั้ย เจี๊ยก?"; break;
			case "Penguin": message = "ท่านเร็กกุ ปลอดภัยมั้ย กวินๆ?"; break;
			case "Sheep": message = "ท่านเร็กกุ ปลอดภัยมั้ยคะ?"; break;
			case "Bat": message = "เฮ้ท่านสิงโตทะเล ปลอดภัยมั้ยยะ?"; break;
			}break;
		case 6062: message = "...เยี่ยม...แบ๊ด";break;
		case 6063: message = " ทะ..ท่านเร็กกุ สีผิวท่าน!?"; break;
		case 6064: message = "...ได้..เวลา..ติว..เข้ม..วิชา..แมว..น้ำ..แล้ว!"; break;
		case 6065: message = "!!!"; break;
		case 6066: message = "ยะ-แย่แล้ว ท่านเร็กกุโดนสะกดจิตไปอีกคนแล้ว!"; break;
		case 6067:
			switch(CharacterData.current.Type){
			case "Wolf": message = "(ท...ท่านเร็กกุ...ท่านเป็นสิงโตทะเลไม่ใช่เหรอ?)"; break;
			case "Bison": message = "(ม...แมวน้ำ!?...)"; break;
			case "Panda": message = "(วิชาแมวน้ำ เลี้ยงลูกบอลบนจมูก!?...)"; break;
			case "Whale": message = "(วิชา แมวน้ำ!?...)"; break;
			case "Cat": message = "(ม...แมวน้ำ!?...)"; break;
			case "Chameleon": message = "(ท่านเป็นสิงโตทะเลนะท่านเร็กกุ!)"; break;
			case "Rabbit": message = "(...เป็นสิงโตทะเลไม่ใช่เหรอ? (-_-)'')"; break;
			case "Mole": message = "(...เป็นสิงโตทะเลไม่ใช่เหรอ? (-_-)'')"; break;
			case "Monkey": message = "(วิชาแมวน้ำ?...เลี้ยงลูกบอลบนจมูก...)"; break;
			case "Penguin": message = "(วิชาแมวน้ำ?...เลี้ยงลูกบอลบนจมูก...)"; break;
			case "Sheep": message = "ท่านเร็กกุ ปลอดภัยมั้ยคะ?"; break;
			case "Bat": message = "(แกน่ะ เป็นสิงโตทะเลไม่ใช่เรอะ!!!...)"; break;
			}break;
		}
		return message;
	}
}
