/*
 * Maps codes 101–103 to fixed Thai lines and returns null for any other code; the lookup depends
 * on no state, so it can be called at any time.
 */
using UnityEngine;
public class M704_ZappaBaseEntrance_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		switch(code){
		case 101 :
		{
			message = "ห้องแลป ด.ร.แซบป้า อยู่สุดหุบเข้านี่ล่ะ";
		}
			break;
		case 102 :
		{
			message = "ไม่มีใครรู้เรื่องเครื่องจักรดีกว่า ด.ร.แซบป้าแล้ว";
		}
			break;
		case 103 :
		{
			message = "ระวังนะ ด.ร.แกเป็นตุ่นอัจฉริยะที่ไม่ค่อยต้อนรับใครเท่าไหร่";
		}
			break;


		}
		return message;
	}
}
