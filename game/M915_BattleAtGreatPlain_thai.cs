/// <summary>
/// Returns a fixed Thai line for each code in two consecutive runs, 101–105 and 201–210.
/// </summary>
[System.Serializable]
public class M915_BattleAtGreatPlain_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Null for any code outside the runs. For example, a caller stepping upward from 101 gets
		// five lines and then null at 106, and one stepping from 201 gets ten lines before null at
		// 211.
		string message=null;
		switch(code)
		{
		case 101:
			message = "..กองทัพของพวกหุ่นยนต์กำลังรวมตัวบุกเข้ามาแล้ว";
			break;
		case 102:
			message = "นี่คือจุดเริ่มแห่งสงครามที่ท่านอัลคาเซียได้ทำนายไว้";
			break;
		case 103:
			message = "หุ่นยนต์พวกนี้ไม่มีหัวใจ และจะทำลายทุกสิ่งที่พวกเราได้สร้างไว้";
			break;
		case 104:
			message = "ทหารและผู้กล้าทุกคน เราจะต้องป้องกันทุ่งแห่งนี้ไว้ให้ได้";
			break;
		case 105:
			message = "เพื่อชีวิตทุกชีวิต แสดงพลังเราให้พวกหุ่นยนต์เห็นเถิด!";
			break;
		case 201:
			message = "แฮ่ก แฮ่ก มะ..ไม่ไหวแล้วครับ ท่านโบลดาส ศัตรูมีมากเกินไป!";
			break;
		case 202:
			message = "อดทนเอาไว้แม้จะต้องแลกด้วยชีวิตพวกเราต้องปกป้องที่นี้ให้ได้!!";
			break;
		case 203:
			message = "ถึงจะตาย กองทัพเสือก็จะไม่ทิ้งทิ้งลายเด็ดขาด!!";
			break;
		case 204:
			// The line for 204 is punctuation only, but it is still non-null and non-empty, unlike
			// an unknown code.
			message = "!!!!";
			break;
		case 205:
			message = "เกิดอะไรขึ้นข้างหน้าน่ะ?";
			break;
		case 206:
			message = "ท่านเทพไฟ มูราดิน!";
			break;
		case 207:
			message = "..อย่าเพิ่งสิ้นหวังไปโบลดาส ข้ามาตามคำสัญญาแล้ว!";
			break;
		case 208:
			message = "หุ่นตัวไหนอยากเป็นเศษเหล็กภายใต้แปลวไฟข้า ก็ดาหน้าเข้ามา!";
			break;
		case 209:
			message = "เหล่าฮีโร่แห่งแสงเอ๋ย ที่นี่ปล่อยเป็นหน้าที่ข้ากับโบลดาสเอง";
			break;
		case 210:
			message = "ตอนนี้ทัพหุ่นส่วนหนึ่งบุกไปถึงหน้าเมืองแล้ว พวกเจ้ารีบไปช่วยเถอะ";
			break;
		}
		return message;
	}
}
