/*
 * Maps dialogue codes to fixed Thai lines in two runs, 101–105 and 201–204; codes outside those
 * runs, including 106 to 200, return null.
 */
using UnityEngine;
public class M706_MeetDrZappa_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		// Each case block only assigns message and breaks, so the result is decided by the code
		// alone, with no fall-through between cases.
		switch(code){
		case 101 :
		{
			message = "ฮ่าๆ ข้าคือ ด.ร.แซปป้า";
		}
			break;
		case 102 :
		{
			message = "เจ้าเก่งมากที่ฝ่าเครื่องจักรของข้ามาได้จนถึงนี่";
		}
			break;
		case 103 :
		{
			message = "สิ่งมีเลือดเนื้อทั้งหลายล้วนมีชีวิตอยู่บนความไม่เที่ยง";
		}
			break;
		case 104 :
		{
			message = "แต่ตอนนี้ร่างกายข้าครึ่งนึงเป็นเครื่องกลเหล็กไหลแล้ว";
		}
			break;
		case 105 :
		{
			message = "เจ้าคิดว่าเจ้าจะชนะข้าได้งั้นรึ!?";
		}
			break;
		
		case 201 :
		{
			message = "หึๆๆ ยังไม่หมดแค่นี้หรอก!";
		}
			break;
		case 202 :
		{
			message = "เตรียมพบกับสุดยอดครีเอชั่นของข้า!";
		}
			break;
		case 203 :
		{
			message = "ออกมา เดวิลไคเซอร์!!!!";
		}
			break;
		case 204 :
		{
			message = "ข้าจะจับพวกเจ้าทุกตัวมาตัดหางทำแกลลอนบ็อทซะเลย!ฮ่าๆๆ!";
		}
			break;
		}
		return message;
	}
}
