/*
 * Looks up a line of Thai dialogue by numeric code and returns it, or null for any code it does
 * not list. The codes fall in two runs, 101–103 and 401–412. Only 407 reads outside state: it
 * picks its line from the current character's type, so CharacterData.current must be set before
 * that code is requested.
 */
using UnityEngine;
public class M702_EasternWorldDivide_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		// Stays null unless a case assigns it, so an unlisted code such as 104 or 400 comes back
		// as null.
		string message = null;
		switch(code){
		case 101 :
			message = "ถ้าเจ้าไปทางทิศเหนือเรื่อยๆ เจ้าจะเจอรอยแผลแห่งโลกเองล่ะ";
			break;
		case 102:
			message = "ว่ากันว่ารอยแผลแห่งโลกเกิดขึ้นมาจากอุบัติภัยในอดีตหลายพันปีก่อน";
			break;
		case 103:
			message = "รอยแผลแห่งโลกน่ะยาวไปจากทะเลทรายไปถึงป่าของท่านเบบาร๊อคเลย";
			break;

		case 401:
			message = "ท่านอิทารุส!?";
			break;
		case 402:
			message = "หืม พวกเจ้าผู้กล้าก็ตามรอยมาถึงนี่เหมือนกันเรอะ?";
			break;
		case 403:
			message = "ดูนั่นสิ";
			break;
		case 404:
			message = "เป็นอย่างที่ข้าสังหรณ์จริงๆ";
			break;
		case 405:
			message = "เครื่องจักรพวกนั้นน่ะข้ามมาจากอีกฝั่งของรอยแผลแห่งโลก";
			break;
		case 406:
			message = "อีกฝั่ง?";
			break;
		case 407:
		{string _playerType = CharacterData.current.Type;
			// A string switch compares exact, case-sensitive text. A type not among the twelve
			// names below, or one cased differently such as "wolf", leaves message null for code
			// 407.
			switch (_playerType)
			{			
				case "Wolf" : 
					message ="อีกฝั่งมีอะไรอยู่หรือครับ ท่านอิทารุส"; 
					break; 
				case "Bison" : 
					message ="ฮืม อีกฝั่งมีอะไรอยู่?";
					break; 
				case "Panda" : 
					message ="อีกฝั่งมีอะไรอยู่ด้วยหรือครับ ท่านอิทารุส"; 
					break; 
				case "Whale" : 
					message ="มีอะไรอยู่อีกฝั่งด้วยเหรอ?";
					break; 
				case "Cat" : 
					message ="(มีอีกฝั่งด้วยเรอะ!? เมี้ยว)";
					break; 
				case "Chameleon" : 
					message ="พะ-เพิ่งรู้ว่ามันมีอีกฝั่งด้วย!"; 
					break; 
				case "Rabbit" : 
					message ="มันอะไรอยู่อีกฝั่งเหรอคะ ท่านอิทารุส"; 
					break; 
				case "Mole" : 
					message ="พะ-เพิ่งรู้ว่ามันมีอีกฝั่งด้วย!";
					break; 
				case "Monkey" : 
					message ="มะ-มันมีอีกฝั่งด้วยเรอะ!? เจี๊ยก!"; 
					break; 
				case "Penguin" : 
					message ="มะ-มีอีกฝั่งด้วยเรอะ!? กวิ้น!"; 
					break;  
				case "Sheep" : 
					message ="อะไรอยู่อีกฝั่งเหรอคะ? ท่านอิทารุส"; 
					break; 
				case "Bat" : 
					message ="(อุ๊ยตายแล้ว!! มันมีอีกฝั่งด้วยเรอะยะเนี่ย?)"; 
					break; 								
			}
			}
			// Ends case 407 itself; the inner breaks only leave the nested switch.
			break;
		case 408:
			message = "..อีกฝั่งเป็นดินแดนต้องห้ามที่มีกฏมิให้ผู้ใดข้ามไปมานานแล้ว";
			break;
		case 409:
			message = "เอาเถอะ ตอนนี้ยังไม่ถึงเวลาที่จะบอกเหตุผลพวกเจ้า";
			break;
		case 410:
			message = "สิ่งสำคัญตอนนี้คือเครื่องจักรพวกนั้นมากกว่า";
			break;
		case 411:
			message = "ถ้าเจ้าพวกที่ไร้หัวใจเช่นพวกมันต้องการข้ามมาฝั่งนี้ละก็";
			break;
		case 412:
			message = "พายุใหญ่ที่ท่านอเคเซียทำนายไว้ ก็คงใกล้จะพัดมาแล้ว..";
			break;

		}
		return message;
	}
}
