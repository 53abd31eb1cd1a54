/*
 * Returns the fixed Thai line for codes 101 to 105, with each case assigning one string and
 * breaking.
 */
using UnityEngine;
public class M705_InsideZappaBase_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		// Returned unchanged after the switch, so codes outside 101–105 yield null.
		string message = null;
		switch(code){
		case 101 :
		{
			message = "ฮ่าๆ ยินดีต้อนรับสู่ห้องแลปของ ด.ร.แซบป้า";
		}
			break;
		case 102 :
		{
			message = "ข้าไม่รู้ว่าพวกเจ้ามีธุระอะไรกับข้า..";
		}
			break;
		case 103 :
		{
			message = "แต่ข้าไม่มีธุระอะไรกับสิ่งมีเลือดเนื้ออย่างพวกเจ้า";
		}
			break;
		case 104 :
		{
			message = "สิ่งที่ข้าเชื่อใจได้มีแต่เหล็กและวิชากลศาสตร์เท่านั้น";
		}
			break;
		case 105 :
		{
			message = "ถ้าเจ้าคิดว่าเจ้าสามารถฝ่ามาถึงข้าได้ก็ลองดู!";
		}
			break;
		}
		return message;
	}
}
