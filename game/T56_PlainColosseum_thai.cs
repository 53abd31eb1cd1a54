/*
 * Returns a Thai string for codes 101 to 105 and 201 to 205, where each group of five shares one
 * literal. Any other code, such as 106 or 200, returns null.
 */
using System;

[Serializable]
public class T56_PlainColosseum_thai : UnityEngine.MonoBehaviour
{

	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			//Colosseum
			case 101:
			msg = "ยินดีต้อนรับสู่โคโลเซียม";
			break;
			case 102:
			msg = "ยินดีต้อนรับสู่โคโลเซียม";
			break;
			case 103:
			msg = "ยินดีต้อนรับสู่โคโลเซียม";
			break;
			case 104:
			msg = "ยินดีต้อนรับสู่โคโลเซียม";
			break;
			case 105:
			msg = "ยินดีต้อนรับสู่โคโลเซียม";
			break;
			case 201:
			msg = "Rank เจ้ายังไม่สูงพอ";
			break;
			case 202:
			msg = "Rank เจ้ายังไม่สูงพอ";
			break;
			case 203:
			msg = "Rank เจ้ายังไม่สูงพอ";
			break;
			case 204:
			msg = "Rank เจ้ายังไม่สูงพอ";
			break;
			case 205:
			msg = "Rank เจ้ายังไม่สูงพอ";
			break;
		}
		// No case assigns null or an empty string.
		return msg;
	}

}
