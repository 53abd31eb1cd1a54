/*
 * Returns the Thai line for codes 101 to 106 and null for any other code; each case assigns one
 * fixed string and breaks.
 */
using UnityEngine;
public class M804_LibraryElevator_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		switch(code){
		case 101 :
		{
			message = "กู้ด กู้ด! มากันครบแล้วซินะ";
		}
			break;
		case 102 :
		{
			message = "พวกเจ้าอยากจะเข้าไปวิหารลับของใต้วังแสงใช่มั้ย";
		}
			break;
		case 103 :
		{
			message = "ทางเข้าอยู่ใต้หอสมุดแห่งนี้แหละ ข้าจะเปิดให้เป็นกรณีพิเศษ";
		}
			break;
		case 104 :
		{
			message = "ยังไงนี่เป็นห้องสมุดห้ามส่งเสียงดังหรือใช้สกิลนะคะ";
		}
			break;
		case 105 :
		{
			message = "โอม เรกุเรกุเร็กก้า หนทางจงเปิดออก!";
		}
			break;
		case 106 :
		{
			message = "ระวังตัวด้วยล่ะ ข้าไมได้เปิดใช้ลิฟห้องสมุดมาหลายปีแล้ว";
		}
			break;
		}
		// No code after 106 is listed, so 107 and above give null.
		return message;
	}
}
