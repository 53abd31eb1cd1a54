/*
 * Maps dialogue codes to fixed Thai lines in two runs, 101–107 and 201–207, and returns null for
 * anything else. The lookup is static and reads nothing but its argument. It can therefore be
 * called without an instance of the component and gives the same line for the same code every
 * time.
 */
using UnityEngine;
public class M806_EnlagearsFlagment_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		// Stays null when no case matches, for example 108 or 200, and that null is what the
		// method returns.
		string message = null;
		switch(code){
		case 101 :
		{
			message = "...ในที่สุดพวกเจ้าก็มาถึงนี่จนได้นะ";
		}
			break;
		case 102 :
		{
			message = "เหล่าผู้กล้าของเทพแสงเอ๋ย ข้ารอพวกเจ้าอยู่นานแล้ว";
		}
			break;
		case 103 :
		{
			message = "อ๊ะ แกคือปิศาจเงา ลูกน้องของท่านเทพเงาเซร่านี่!";
		}
			break;
		case 104 :
		{
			message = "แกมาทำอะไรที่นี่? บอกมาเดี๋ยวนี้นะ!";
		}
			break;
		case 105 :
		{
			message = "ฮึๆ เจ้าไม่รู้เลยใช่มั้ยว่าสิ่งที่ถูกขังอยู่ใจกลางวิหารแห่งนี้คืออะไร?";
		}
			break;
		case 106 :
		{
			message = "ฮ่าๆๆ แต่ข้าจะบอกพวกเจ้าไปก็ไม่มีประโยชน์";
		}
			break;
		case 107 :
		{
			message = "เพราะการเดินทางของเจ้าจะสิ้นสุดลงตรงนี้แล้ว!";
		}
			break;
		case 201 :
		{
			message = "ฮ่าๆ เหล่าผู้กล้าของเทพแสงเอ๋ย เจ้าเก่งกว่าที่ข้าคิดไว้มาก";
		}
			break;
		case 202 :
		{
			message = "เพื่อเป็นรางวัล ข้าจะบอกให้ว่า ที่เจ้าเห็นอยู่นี่คืออะไร";
		}
			break;
		case 203 :
		{
			message = "นี่คือชิ้นส่วนของเทพโบราณในตำนานที่ชื่อว่า 'เอ็นราเจีย'";
		}
			break;
		case 204 :
		{
			message = "เทพที่ยิ่งใหญ่และมีพลังมากที่สุดบนโลกใบนี้!";
		}
			break;
		case 205 :
		{
			message = "ขอมีเพียงสิ่งนี้ กองทัพเงาก็ไม่ต้องกลัวใครอีกแล้ว!";
		}
			break;
		case 206 :
		{
			message = "เจอกันคราวหน้าจะไม่ง่ายอย่างนี้แล้ว พวกเจ้าเตรียมตัวไว้ให้ดีล่ะ";
		}
			break;
		case 207 :
		{
			message = "ฮะ-ฮ่าๆๆๆๆๆๆๆ";
		}
			break;
		}
		return message;
	}
}
