/*
 * Looks up one of three Thai lines for code 5021, 5022 or 5023 through the static getMessage. Any
 * other code returns null.
 */
using UnityEngine;

[System.Serializable]
public class M502_ToTheBeach_thai : MonoBehaviour {
	public M502_ToTheBeach_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
			case 5021: message = "ได้หอยมาสิบอันแล้วเอามาให้ข้านะ"; break;
			case 5022: message = "ครบแล้วนิ รอแป๊บนะจะทำเครื่องรางให้"; break;
			case 5023: message = "เรียบร้อย ทีนี้เจ้าก็ไปใต้น้ำได้แล้วล่ะ"; break;
		}
		return message;
	}
}
