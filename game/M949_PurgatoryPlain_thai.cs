/*
 * Maps a numeric code to a fixed Thai message through a static, stateless switch. Only 101–105 and
 * 201–203 have text.
 */
using UnityEngine;
using System;

[Serializable]
public class M949_PurgatoryPlain_thai:MonoBehaviour {

	public static string getMessage(int code){
		// Every code outside the listed cases, for example 204, falls through the switch and
		// leaves this empty string as the result, so callers never receive null.
		string message = string.Empty;
		switch(code){

			case 101 :
				message = "ฮ่าๆๆ เจอกันอีกแล้วนะ เจ้าพวกตัวจ้อย";
				break;
		case 102 :
				message = "เจ้าพวกนี้เรอะที่กล้าขวางกองทัพแห่งปิศาจ?";
				break;
			case 103 :
				message = "ฮี่ๆๆ คราวที่แล้วพวกข้าแค่เล่นมากไปเท่านั้นแหละ";
				break;
			case 104 :
				message = "จิ้มๆๆๆๆ!";
				break;
			case 105 :
				message = "หึ ไม่มีใครสามารถหยุด การมาของพวกข้าได้หรอก";
				break;
			case 201 :
				message = "อั่กก พวกนี้นี่มันเก่งเกินไปจริงๆ";
				break;
			case 202 :
				message = "จำไว้เถอะว่า สายลมกำลังจะเปลี่ยน";
				break;
			case 203 :
				message = "กองทัพนรกกำลังจะขึ้นไปบุกโลก เร็วๆ นี้แน่";
				break;
			
			
			
		}
		return message;
	}

}
