/*
 * Returns a fixed Thai line for codes 101 to 103 and null for every other code; nothing outside
 * the switch is read.
 */
using UnityEngine;
public class M703_SandDuneTerror_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		switch(code){
		case 101 :
		{
			message = "แมลงพวกนี้มีวัฒธรรมที่น่าสนใจมาก";
		}
			break;
		case 102 :
		{
			message = "รังของแมลงพวกนี้มีข้างในที่ซับซ้อนจนไม่น่าเชื่อเลย";
		}
			break;
		case 103 :
		{
			message = "แมลงพวกนี้มีการแบ่งชนชั้นและหน้าที่เป็นรูปแบบสังคมขนาดย่อม";
		}
			break;


		}
		return message;
	}
}
