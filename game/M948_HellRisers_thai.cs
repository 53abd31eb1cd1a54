/*
 * Looks up a fixed Thai message string for a numeric code through one static method. The method
 * keeps no instance or shared state, so it can be called without a component instance and in any
 * order.
 */
using UnityEngine;
using System;

[Serializable]
public class M948_HellRisers_thai:MonoBehaviour {

	public static string getMessage(int code){
		// Because message starts as an empty string, any code without a case, such as 106 or 0,
		// returns "" and never null.
		string message = string.Empty;
		switch(code){

		case 101 :
				message = "ฮ่าๆๆ เนี่ยเหรอพวกผู้กล้าสัตว์หางที่เจ้าพูดถึง?";
				break;
			case 102 :
				message = "ดูมันเนื้อนุ่มน่ากินดีชะมัดเลย";
				break;
			case 103 :
				message = "ระวังนะเจ้าพวกนี้มีพิษสงพอตัวเลย ฮี่ๆๆ";
				break;
			case 104 :
				message = "ข้าว่า..พวกเจ้ามันไม่เอาไหนเองซะมากกว่า ฮ่าๆ";
				break;
			case 105 :
				message = "จิ้มๆๆๆๆ!";
				break;
			case 201 :
				message = "โอ้ย พวกมันร้ายไม่ใช่เล่นเลยแหะ";
				break;
			case 202 :
				message = "ไม่น่าเชื่อเลยว่า ขุนพล 3M จะแพ้";
				break;
			case 203 :
				message = "สงสัยพวกเราต้องไปขยันเก็บเลเวลซะแล้ว ฮี่ๆๆ";
				break;
			
			
			
		}
		return message;
	}

}
