/*
 * Maps a numeric code to a fixed Thai dialogue string for the pet shop. The static getMessage
 * holds no state and needs no instance, so callers can use PetShopGui_thai.getMessage(code)
 * directly.
 */
using UnityEngine;
using System;


[Serializable]
public class PetShopGui_thai : MonoBehaviour {
	public PetShopGui_thai() {
	}
	
	 /// <summary>
	 /// Codes fall in two runs, 100 to 105 and 201 to 205. Any other code, such as 106 or 200,
	 /// matches no case and returns null, so callers must check the result before showing it.
	 /// </summary>
	 public static  string getMessage( int  code )  {
 	string msg = null;
    switch (code) {               
				

			case 100: msg = "(ลากสัตว์เลี้ยงที่ต้องการฝึก เข้าช่องซ้ายบน)"; break;	
			case 101: msg = "อ้าว? ยินดีต้อนรับ อูกๆ"; break;
			case 102: msg = "สวัสดี อยากให้สัตว์เลี้ยงของเจ้าเติบโตไหม? อูกๆ"; break;
			case 103: msg = "อาหารที่เหมาะสมจะทำให้สัตว์เลี้ยงเติบใหญ่"; break;
			case 104: msg = "อยากให้สัตว์เลี้ยงเจ้าเติบใหญ่กว่านี้ไหมล่ะ?"; break;						
			case 105: msg = "สัตว์เลี้ยงของเจ้า ข้าจะดูแลเอง อูกๆ"; break;																		
								
			case 201: msg = "นอกจากอาหารแล้ว ความรักก็เป็นสิ่งจำเป็นนะ"; break;
			case 202: msg = "สวนแสงนั่นมีพลังเวทมนต์อยู่มาก ทำให้สัตว์เลี้ยงเติบโตเร็ว"; break;
			case 203: msg = "ด้วยสูตรลับของข้า สัตว์เลี้ยงของเจ้าจะเติบโตแข็งแรง"; break;
			case 204: msg = "เจ้าเห็นมิเกะของข้าบ้างรึเปล่า? อูกๆ"; break;	
			case 205: msg = "บทพูดที่ซ้อมมานาน ในที่สุดก็ได้ใช้ซะที อูกๆ"; break;								
		}
		return msg;
	}
	
}
