/*
 * Looks up the Thai line for codes 5061 to 5064 through the static getMessage. Any other code,
 * including 5065, returns null.
 */
using UnityEngine;

[System.Serializable]
public class M506_PearlPalace_thai : MonoBehaviour {
	public M506_PearlPalace_thai(){
	}
	public static string getMessage(int code){
		string message = null;
		switch(code){
			case 5061: message = "!!!"; break;
			case 5062: message = "อ๊ะ ตัวอะไรเนี่ย!?"; break;
			case 5063: message = "ดูท่าทางมันจะเป็นคนเฝ้าที่นี่นะ"; break;
			case 5064: message = "...พอแล้วล่ะ ปล่อยให้พวกเค้าเข้ามาพบเราเถอะ";break;
		}
		return message;
	}
}
