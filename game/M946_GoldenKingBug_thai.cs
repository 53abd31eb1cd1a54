/*
 * Returns one fixed Thai line for codes 101 to 105 through the static getMessage, with no
 * character lookup. Any other code, including zero or a negative value, returns string.Empty.
 */
using UnityEngine;

[System.Serializable]

public class M946_GoldenKingBug_thai : MonoBehaviour{  
public static string getMessage(int code)
{
	string message = string.Empty;
	switch (code)
	{
	case 101:
		message = "เทพเงาขังราชันย์สีทองไว้ข้างใต้นี้";
		break;	
	case 102:
		message = "ข้ายังไม่รู้จุดประสงค์ที่แท้จริงของท่านเซร่า";
		break;	
	case 103:
		message = "แต่แมลงตัวนี้แข็งแกร่งและอันตรายมากถ้าหลุดออกมาได้";
		break;	
	case 104:
		message = "เพื่อความไม่ประมาท.. ข้าอยากให้พวกเจ้าลงไปจัดการมันที";
		break;	
	case 105:
		message = "ระวังนะ ข้าจะร่ายเวทส่งพวกเจ้าลงไปข้างล่างแล้ว";
		break;
	}
	return 	message;
}
}
