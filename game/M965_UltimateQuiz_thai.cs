/*
 * Turns a numeric code into a fixed Thai message through a static switch that keeps no state.
 */
using UnityEngine;
using System;
[Serializable]
public class M965_UltimateQuiz_thai:MonoBehaviour {

	public static string getMessage(int code){
		// Only 101–103 and 201–202 have text. Any other code, such as 104, returns this empty
		// string.
		string message = string.Empty;
		switch(code){

			case 101 :
				message = "ยินดีต้อนรับทุกคนเข้าสู้ Ultimate Fan Quiz!";
				break;
			case 102 :
				message = "พวกเจ้าจะต้องตอบคำถามให้ได้มากที่สุดภายในเวลา 5 นาที";
				break;
			case 103 :
				message = "ถ้าพวกเจ้าพร้อมแล้ว เราก็มาเริ่มกันเถอะ!";
				break;
			case 201 :
				message = "เยี่ยมกู้ดดด!";
				break;
			case 202 :
				message = "เอาล่ะ ฉันจะรวมคะแนนให้เดี๋ยวนี้ล่ะ";
				break;
			
			
			
		}
		return message;
	}

}
