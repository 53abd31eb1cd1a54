/// <summary>
/// Maps a numeric dialogue code to one fixed Thai line through a static lookup, so callers need no
/// component instance. The codes form a 100s run (101–106) and a 200s set (201, 202, 211, 212).
/// </summary>
[System.Serializable]
public class M911_LavuAttack_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Starts as null, so any code with no case, such as 107 or 0, returns null.
		string message=null;
		switch(code)
		{
		case 101:
			message = "เอาล่ะ อีกนิดเดียวเราจะถึงเมืองแสงแล้วล่ะ";
			break;
		case 102:
			message = "ฉันสังหรณ์ไม่ดีเลย ฝากช่วยคุ้มกันด้วยนะ";
			break;
		case 103:
			message = "อ๊ะ นั่นลาวูนี่!!";
			break;
		case 104:
			message = "ละ-ลาวูมาอีกตัวแล้ว!";
			break;
		case 105:
			message = "ชิ้นส่วนนี่ต้องดึงดูดพวกมันมาแน่ๆ";
			break;
		case 106:
			message = "ระวังนะ เกือบถึงเขตปลอดภัยแล้ว";
			break;
		case 201:
			message = "ระ-เราโดนล้อมแล้ว! ดูท่าเราคงจะต้องฝ่าพวกลาวูออกไปให้ได้";
			break;
		case 202:
			message = "แปลกจัง ดูพวกมันจะชิงชังไอ้ชิ้นส่วนนี่มากๆ เลย";
			break;
		case 211:
			message = "อ้า เหมือนพวกลาวูหนีไปหมดแล้วล่ะ";
			break;
		case 212:
			message = "เรารีบขนเจ้านี่ไปเก็บไว้ที่วิหารแสงอย่างเดิมดีกว่า";
			break;
		}
		return message;
	}
}
