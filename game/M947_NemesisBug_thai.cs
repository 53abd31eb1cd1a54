/*
 * Returns a fixed Thai line for codes 101–104 and 201–202 through the static getMessage,
 * independent of the current character. Any other code, such as 105 or 200, returns string.Empty.
 */
using UnityEngine;

[System.Serializable]

public class M947_NemesisBug_thai : MonoBehaviour{  
public static string getMessage(int code)
{
	string message = string.Empty;
	switch (code)
	{
	case 101:
		message = "ทุกคนระวัง! กระจายกันออกไปล้อมมันไว้";
		break;	
	case 102:
		message = "แมลงลึกลับตัวนี้อันตรายมาก กองทหารโดนมันจัดการไปเยอะแล้ว";
		break;	
	case 103:
		message = "ไม่รู้มันเป็นแมลงโลกนี้รึเปล่า มันแข็งแรงยังกับเทพเจ้า";
		break;	
	case 104:
		message = "พวกท่านผู้กล้าช่วยรีบปราบมันทีเถอะ!";
		break;	
	case 201:
		message = "อ๊ะ มันบินหนีไปแล้ว!";
		break;	
	case 202:
		message = "…อย่างน้อยดินแดนแถบนี้คงปลอดภัยระยะหนึ่งละนะ";
		break;	
	}
	return 	message;
}
}
