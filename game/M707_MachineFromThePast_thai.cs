/*
 * Returns the Thai dialogue line for a code from 101 to 127, a single unbroken run, and null for
 * any other code. Every code but 103 maps to one fixed string. Code 103 instead reads
 * CharacterData.current.Type and chooses one of twelve lines by that name, so the current
 * character must be set before that code is requested.
 */
using UnityEngine;
public class M707_MachineFromThePast_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		// Null is the default result: it comes back for codes below 101 or above 127, and for 103
		// when the type matches no case.
		string message = null;
		switch(code){
		case 101 :
		{
			message = "สะ-สุดยอดครีเอชั่นของข้า~!!!";
		}
			break;
		case 102 :
		{
			message = "ข้าคำนวนผิดตรงไหน!? หรือว่า e ไม่เท่ากับ mc ยกกำลังสาม?";
		}
			break;
		case 103 :
		{
			// Declared inside the case's braces so the name stays local to this section; without
			// them it would share the scope of the whole switch.
			string _playerType = CharacterData.current.Type;
			// Exact, case-sensitive match on the type string: "Cat" gets its line, but "cat", an
			// unlisted type or a null Type matches nothing and leaves message null.
			switch (_playerType)
			{			
				case "Wolf" : 
					message ="ด.ร. พวกเรามีอะไรให้ท่านช่วยดูหน่อย"; 
					break; 
				case "Bison" : 
					message ="ก็เหล็กของ ด.ร. ยังแกร่งไม่เท่ากล้ามข้า!"; 
					break; 
				case "Panda" : 
					message ="..หุ่นยักษ์ต่อยแพ้แพนด้านี่น่าอายเนอะ"; 
					break; 
				case "Whale" : 
					message ="ด.ร. แซบป้า ฝากดูไอ้เครื่องจักรประหลาดนี่ให้หน่อย"; 
					break; 
				case "Cat" : 
					message ="ด.ร. เราเอาเครื่องจักรประหลาดมาให้ดูนะ เมี้ยว"; 
					break; 
				case "Chameleon" : 
					message ="ท่านด๊อกเตอร์แซปป้า ดูเครื่องจักรนี่ที"; 
					break; 
				case "Rabbit" : 
					message ="ด.ร. จ๊ะ ช่วยดูไอ้นี่ให้หน่อยจิ";
					break; 
				case "Mole" : 
	 				message ="ต้องยกกำลังสองนะด๊อกเตอร์ (อ่านเจอในวังแสง)"; 
					break; 
				case "Monkey" : 
					message ="เวทมนตร์เจ๋งกว่าวิทยาศาสตร์นะ เจี๊ยก!"; 
					break; 
				case "Penguin" : 
					message ="ด.ร. วัดหัวใจนักสุ้ของกวินผิดไป! กวิ้น!"; 
					break;  
				case "Sheep" : 
					message ="ด.ร. คะ เรามีเครื่องจักรประหลาดมาปอให้ท่านช่วยดูหน่อย"; 
					break; 
				case "Bat" : 
					message ="เครื่องจักรไร้รสนิยมอย่างนั้นจะมาชนะชั้นได้ไงยะ"; 
					break; 								
			}
		}
			// This break ends the outer case 103; each inner break has only left the nested
			// switch.
			break;
		case 104 :
		{
			message = "อ๊ะ! เจ้าเอาอะไรมาด้วยน่ะ?";
		}
			break;
		case 105 :
		{
			message = "ไหนๆ ขอข้าเปิดฝาดูข้างในหน่อยสิ";
		}
			break;
		case 106 :
		{
			message = "นี่มัน!?";
		}
			break;
		case 107 :
		{
			message = "โอ้ มายก้อด! นี่มันกิ๊บเก๋ยูเรก้ามาก!";
		}
			break;
		case 108 :
		{
			message = "เครื่องยนต์แม่เหล็กขั้วเดี่ยวต้านแรงดึงดูด! ของจริงหรือนี่ ";
		}
			break;
		case 109 :
		{
			message = "สุโก้ย สุโก้ย!";
		}
			break;
		case 110 :
		{
			message = "เจ๋งมาก! ระบบแยกประมวลผลความคิดแบบเครือข่าย!";
		}
			break;
		case 111 :
		{
			message = "ฮ่าๆ เจ้าเอาอะไรมาให้ข้าดูนี่? อ้อยเข้าปากตุ่นชัดๆ";
		}
			break;
		case 112 :
		{
			message = "ห๊ะ!";
		}
			break;
		case 113 :
		{
			message = "บร้าาา ไปแล้ว! นี่มันเตาพลังงานอีเธอร์นี่!!";
		}
			break;
		case 114 :
		{
			message = "ไอ้ของไม่เป็นวิทยาศาสตร์ยังงี้มาอยู่ในนี้ได้ยังไง!?";
		}
			break;
		case 115 :
		{
			message = "พะ-พวกเจ้าไปเอาไอ้นี่มาจากไหน!?";
		}
			break;
		case 116 :
		{
			message = "เครื่องจักรพวกนี้ข้ามมาจากอีกฝั่งของรอยแผลแห่งโลกน่ะ";
		}
			break;
		case 117 :
		{
			message = "ด.ร. พอรู้อะไรเกี่ยวกับพวกมันมั้ย!?";
		}
			break;
		case 118 :
		{
			message = "รู้มั้ยเหรอ ฮ่าๆ ยิ่งกว่ารู้ซะอีก!";
		}
			break;
		case 119 :
		{
			message = "ไอ้นี่น่ะมันเหมือนวัตถุโบราณที่ขุดได้จากอารยธรรมโลกเก่าเปี๊ยบเลย";
		}
			break;
		case 120 :
		{
			message = "วิทยาการเครื่องจักรกลตอนนี้ ก็ได้จากการศึกษาของพวกนี้แหละ";
		}
			break;
		case 121 :
		{
			message = "แต่สิ่งที่เราเข้าใจน่ะยังไม่ถึงครื่งของไอ้เครื่องจักรนี่เลย";
		}
			break;
		case 122 :
		{
			message = "ที่สำคัญคือเราไม่เคยพบตัวอย่างที่มีสภาพสมบูรณ์อย่างนี้มาก่อน";
		}
			break;
		case 123 :
		{
			message = "ไอ้นี่น่ะมันไม่ใช่ของเก่า แต่เพิ่งถูกผลิตขึ้นมาใหม่ชัดๆ";
		}
			break;
		case 124 :
		{
			message = "ถ้าเจ้าบอกว่ามันข้ามมาจากอีกฝั่งละก็..";
		}
			break;
		case 125 :
		{
			message = "ดินแดนนี้ก็กำลังตกอยู่ในอันตรายครั้งใหญ่แล้ว";
		}
			break;
		case 126 :
		{
			message = "ถ้าเจ้าสนใจ อยากรู้เรื่องในอดีตเพิ่มเติมละก็..";
		}
			break;
		case 127 :
		{
			message = "ลองขออนุญาติเร็กกุ เข้าไปที่คลังลับใต้หอสมุดเมืองแสงดูสิ!";
		}
			break;
		}
		// Single exit point: whatever the matched case assigned, or null, is handed back as is.
		return message;
	}
}
