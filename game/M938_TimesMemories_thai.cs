/*
 * Maps codes 101–105 and 201–205 to fixed Thai lines through the static getMessage, and none of
 * them depends on the current character. Unlisted codes, such as 106 or 200, return string.Empty,
 * the value message starts with before the switch runs.
 */
using UnityEngine;

[System.Serializable]

public class M938_TimesMemories_thai : MonoBehaviour{  
public static string getMessage(int code)
{
	string message = string.Empty;
	switch (code)
	{
	case 101:
		message = "สวัสดีผู้กล้า นาฬิกาแสงอันนี้น่ะมีความลับสำคัญอยู่...";
		break;	
	case 102:
		message = "ด้วยพลังของท่านอัลคาเซีย มันสามารถอ่านความจำจากแสง";
		break;	
	case 103:
		message = "และสะท้อนเรื่องราวในอดีตและอนาคตกลับมาได้ในระดับหนึ่ง";
		break;	
	case 104:
		message = "ท่านอัลคาเซียบอกว่ามันจะสามารถช่วยฝึกฝนเจ้าได้แน่ๆ";
		break;	
	case 105:
		message = "ถ้าเจ้าพร้อมเมื่อไหร่ ก็มาคุยกะข้านะ เร็กกุ";
		break;	
	case 201:
		message = "โลกที่เจ้าจะเจอต่อไปนี้อยู่บนระนาบแห่งกาลเวลาอันไร้สิ้นสุด";
		break;	
	case 202:
		message = "มีแต่ผู้ที่กล้าที่เก่งกาจที่สุดเท่านั้นที่จะพิชิตมันได้";
		break;
	case 203:
		message = "เอาล่ะ หวังว่าพวกเจ้าทุกคนคงพร้อมกันละนะ";
		break;
	case 204:
		message = "โอม เร็กก้า เร็กก้า เร็กกุ!";
		break;	
	case 205:
		message = "ขอให้โชคดีนะผู้กล้าทุกคน";
		break;	
	}
	return 	message;
}
}
