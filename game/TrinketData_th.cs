/*
 * Looks up the display description for a trinket code using one switch that compares the code
 * exactly, including letter case. It returns an empty string when no case matches. It keeps no
 * state and calls nothing else, so the static method can be used at any point without a scene
 * object or an instance, for example TrinketData_th.getDes("t_all1"). Each result is the literal
 * text written in its case, with no trimming or formatting applied.
 */
using UnityEngine;
using System;

/// <summary>
/// The type has no instance fields and its only member is static. Attaching it to a GameObject or
/// serializing it therefore adds nothing that the lookup relies on.
/// </summary>
[System.Serializable]
public class TrinketData_th : MonoBehaviour
{                    
    /// <summary>
    /// A C# switch on a null string matches none of the case labels. With no default branch, a null
    /// nCode reaches the return with the empty initial value. Unknown codes end the same way, as do
    /// codes in a different case such as "T_ALL1" and codes with surrounding spaces such as "
    /// t_all1".
    /// </summary>
    public static string getDes(string nCode){
		// Starting from string.Empty means the method never returns null. A caller can check for
		// an empty result to tell that the code has no description.
		string strResult = string.Empty;
		                        // Matching is by value, not by position, so the order of the cases
		                        // has no effect. C# rejects duplicate case labels, so each code
		                        // can appear only once. Two codes with the same text need two
		                        // separate cases.
		                        switch (nCode)
		{
		// The t_all numbers have gaps. Codes 40, 45, 47 to 50, 54, 60, 64, 65, 70, 76 to 79 and 90
		// have no case, so getDes("t_all40") returns an empty string, just like an unknown code.
		case "t_all1":
			strResult = "แว่นสายตา";
			break;
		case "t_all2":
			strResult = "แว่นกันแดด";
			break;
		case "t_all3":
			strResult = "แว่นดารารูปดาว";
			break;
		case "t_all4":
			strResult = "แว่นตาเด็กเนิร์ด";
			break;		
		case "t_all5":
			strResult = "แว่นตาดำสุดเท่";
			break;
		case "t_all6":
			strResult = "ที่คาดหัวหนวดแมลง";
			break;		
		case "t_all7":
			strResult = "เป่าปี๊ดๆในงานเลี้ยงก็สนุกนะ ระวังเมื่อยปากล่ะ";
			break;
		case "t_all8":
			strResult = "จมูกตัวตลกสีแดง";
			break;	
		case "t_all9":
			strResult = "ที่คาดตา";
			break;
		case "t_all10":
			strResult = "สร้อยคอรูปพระจันทร์";
			break;		
		case "t_all11":
			strResult = "สร้อยคอทำจากฟันน้ำนมของคุณเสือ";
			break;
		case "t_all12":
			strResult = "สร้อยคอโลหะสีน้ำเงิน";
			break;	
		case "t_all13":
			strResult = "สร้อยคอสัญลักษณ์ตาอินทรี ";
			break;
		case "t_all14":
			strResult = "สร้อยคอรูปหัวใจ";
			break;		
		case "t_all15":	
			strResult = "สร้อยคออัญมณี";
			break;
		case "t_all16":
			strResult = "สร้อยคอรูปหัวกะโหลก";
			break;
		case "t_all17":
			strResult = "สร้อยคอรูปปีก";
			break;
		case "t_all18":
			strResult = "สร้อยคอรูปโคลเวอร์ 4 กลีบ";
			break;
		case "t_all19":
			strResult = "สร้อยคอรูปพระอาทิตย์";
			break;	
		case "t_all20":
			strResult = "แหวนทองคำขาว";
			break;
		case "t_all21":
			strResult = "แหวนกระดูกมังกร";
			break;
		case "t_all22":
			strResult = "แหวนสัญลักษณ์ของทหาร";
			break;
		case "t_all23":
			strResult = "แหวนรูปเหยี่ยว";
			break;
		case "t_all24":
			strResult = "แหวนแห่งความกล้า";
			break;
		case "t_all25":
			strResult = "แหวนรูปพระอาทิตย์";
			break;
		case "t_all26":
			strResult = "แหวนมาร";
			break;
		case "t_all27":
			strResult = "แหวนเทพธิดา";
			break;
		case "t_all28":
			strResult = "แหวนแห่งธรรมชาติ";
			break;
		case "t_all29":
			strResult = "แหวนทอง";
			break;
		case "t_all30":
			strResult = "เครื่องรางรูปนกฮูก";
			break;
		case "t_all31":
			strResult = "เครื่องรางรูปกางเขน";
			break;
		case "t_all32":
			strResult = "เครื่องรางที่ได้ต้นแบบมาจากสมอเรือ";
			break;
		case "t_all33":
			strResult = "เอาปลอกกระสุนมากห้อยคอ เท่ไม่หยอก";
			break;
		case "t_all34":
			strResult = "เครื่องรางรูปครีบได้รับพลังแห่งท้องทะเล";
			break;
		case "t_all35":
			strResult = "เครื่องรางสีทอง";
			break;
		case "t_all36":
			strResult = "เครื่องรางรูปปีกปีศาจ";
			break;
		case "t_all37":
			strResult = "เครื่องรางที่มีรูปร่างประหลาด น่าจะมีอายุหลายร้อยปี";
			break;		
		case "t_all38":
			strResult = "เครื่องรางูปใบไม้ ว่ากันว่าจะนำโชคมาให้";
			break;
		case "t_all39":
			strResult = "เครื่องรางลูกบาศก์";
			break;
		case "t_all41":
			strResult = "กำไลข้อมือสีแดงเข้ม มีลายสลักรูปนกไฟแห่งทิศใต้ ตามตำนานของเผ่าไร้หาง";
			break;
		case "t_all42":
			strResult = "กำไลข้อมือสีเขียวเข้ม มีลายสลักรูปเต่ายักษ์แห่งทิศเหนือ ตามตำนานของเผ่าไร้หาง";
			break;
		case "t_all43":
			strResult = "กำไลข้อมือสีเงิน มีลายสลักรูปเสือขาวแห่งทิศตะวันตก ตามตำนานของเผ่าไร้หาง";
			break;
		case "t_all44":
			strResult = "กำไลข้อมือสีฟ้าคราม มีลายสลักรูปมังกรแห่งทิศตะวันออก ตามตำนานของเผ่าไร้หาง";
			break;					
	
		case "t_all46":
			// The chance and damage figures inside this text are display words only. Nothing in
			// this method parses or computes them, so editing the numbers here changes only what
			// is shown.
			strResult = "ถุงกับข้าวที่แข็งแกร่ง ที่สุดในปฐพี ให้โอกาส 20% บล๊อก 20 dmg";
			break;
		
		case "t_all51":
			strResult = "อัญมณีเวทมนตร์ที่ได้ชื่อว่าใจแห่งทะเลทราย";
			break;
		case "t_all52":
			strResult = "อัญมณีเวทมนตร์ที่ได้ชื่อว่าใจแห่งน้ำแข็ง";
			break;
		case "t_all53":
			strResult = "อัญมณีเวทมนตร์ที่ได้ชื่อว่าใจแห่งท้องสมุทร";
			break;
		// The strings for t_all55 to t_all59 end in the same phrase, but each case returns its own
		// complete string. A change to the shared wording has to be made in all five.
		case "t_all55":
			strResult = "Trinket ดาบทองคำ ที่ระลึกครบรอบห้าปี 12 หาง";
			break;
		case "t_all56":
			strResult = "Trinket ไม้เท้าทองคำ ที่ระลึกครบรอบห้าปี 12 หาง";
			break;
		case "t_all57":
			strResult = "Trinket ปีกทองคำ ที่ระลึกครบรอบห้าปี 12 หาง";
			break;
		case "t_all58":
			// This string and the one for t_all59 begin with a space, which is returned as part of
			// the result. Any caller that compares or joins the text gets that space as well.
			strResult = " Trinket เป้แครอน ที่ระลึกครบรอบห้าปี 12 หาง";
			break;
		case "t_all59":
			strResult = " Trinket เป้มูโป้ ที่ระลึกครบรอบห้าปี 12 หาง";
			break;
		case "t_all61":
			strResult = "เข็มขัดแชมเปี้ยนแห่งสววรค์ มอบพลังที่เปี่ยมล้นให้กับผู้สวมใส่";
			break;
		case "t_all62":
			strResult = "เข็มขัดแชมเปี้ยนแห่งโลก มอบพลังที่เปี่ยมล้นให้กับผู้สวมใส่";
			break;
		case "t_all63":
			strResult = "เข็มขัดแชมเปี้ยนแห่งโลกันตร์ มอบพลังที่เปี่ยมล้นให้กับผู้สวมใส่";
			break;
		case "t_all66":
			strResult = "เขาปิศาจที่เป็นเหมือน เหรียญสองด้าน";
			break;
		case "t_all67":
			// Like t_all46, the percentage and damage in this description are fixed text and are
			// not tied to any value this method reads.
			strResult = "เพชรต้องสาป ให้โอกาศ 6% ทำ 130 dmg เมื่อโดนโจมตี";
			break;
		case "t_all68":
			strResult = "ถุงมือปิศาจจอมโกง ที่ช่วยคืนพลังชีวิตให้ผู้ใส่";
			break;
		case "t_all69":
			strResult = "ต่างหูปิศาจจอมโกง ที่ช่วยคืนพลังเวทย์ให้ผู้ใส่";
			break;
		
		case "t_all71":
			strResult = "ธงแชมเปี้ยน ของรางวัลจาก Fire&Ice Tournament";
			break;
		case "t_all72":
			strResult = "ธงแชมเปี้ยน ของรางวัลจาก Battle Tournament";
			break;
		case "t_all73":
			strResult = "ธงแชมเปี้ยน ของรางวัลจาก God of Arena Tournament";
			break;
		case "t_all74":
			strResult = "ธงแชมเปี้ยน ของรางวัลจาก Choas Tournament";
			break;
		case "t_all75":
			strResult = "ธงแชมเปี้ยน ของรางวัลจาก Guild Tournament";
			break;
		                     
		// t_all80 to t_all89 form one group even though t_all80 is written last. Because matching
		// ignores position, t_all80 can be moved without changing any result.
		case "t_all81":		
			strResult = "ปลอกแขนแห่งพลัง มอบพลังที่แข็งแกร่ง แก่เหล่าหางที่สวมใส่";
			break;
		
		case "t_all82":		
			strResult = "ปลอกแขนแห่งจักรพรรดิ ให้พลังแห่งการปกป้อง แก่เหล่าหางที่สวมใส่";
			break;
		
		case "t_all83":		
			strResult = "ปลอกแขนแห่งรถม้าศึก ให้พลังแห่งความว่องไว แก่เหล่าหางที่สวมใส่";
			break;
		case "t_all84":		
			strResult = "ปลอกแขนแห่งคู่รัก มอบพลังแห่งชีวิต แก่เหล่าหางที่สวมใส่";
			break;
		
		case "t_all85":		
			strResult = "ปลอกแขนแห่งสังฆราช มอบพลังความความรู้ แก่เหล่าหางที่สวมใส่";
			break;
		case "t_all86":		
			strResult = "ปลอกแขนแห่งจักรพรรดินี มอบพลังแห่งเสน่ห์ ให้แก่เหล่าหางที่สวมใส่";
			break;
		case "t_all87":		
			strResult = "ปลอกแขนแห่งจอมเวทย์ มอบพลังเวทยมนต์ตรา ให้แก่เหล่าหางที่สวมใส่";
			break;
		case "t_all88":		
			strResult = "ปลอกแขนแห่งโชคชะตา มอบพลังแห่งโชค ให้แก่เหล่าหางที่สวมใส่";
			break;
		case "t_all89":		
			strResult = "ปลอกแขนแห่งดวงดาว มอบพลัง ให้แก่เหล่าหางที่สวมใส่";
			break;
		// This case sits after t_all89 only in the layout. getDes("t_all80") finds it exactly as
		// it would anywhere else in the switch.
		case "t_all80":		
			strResult = "ปลอกแขนแห่งโลก มอบพลัง ให้แก่เหล่าหางที่สวมใส่";
			break;

		case "t_all91":		
			// t_all91 to t_all96 follow one pattern: the same 12% figure, with a different element
			// word in each. Each one is still a separate literal.
			strResult = "ตราเวทย์แห่งแสง ให้โอกาส 12% ปล่อยวงเวทย์แสง เมื่อได้รับความเสียหาย";
			break;
		case "t_all92":		
			strResult = "ตราเวทย์แห่งอัคนี ให้โอกาส 12% ปล่อยวงเวทย์ไฟ เมื่อได้รับความเสียหาย";
			break;
		case "t_all93":		
			strResult = "ตราเวทย์แห่งวารี ให้โอกาส 12% ปล่อยวงเวทย์น้ำ เมื่อได้รับความเสียหาย";
			break;
		case "t_all94":		
			strResult = "ตราเวทย์แห่งสายลม ให้โอกาส 12% ปล่อยวงเวทย์ลม เมื่อได้รับความเสียหาย";
			break;
		
		case "t_all95":		
			strResult = "ตราเวทย์แห่งปฐพี ให้โอกาส 12% ปล่อยวงเวทย์ดิน เมื่อได้รับความเสียหาย";
			break;
		case "t_all96":		
			strResult = "ตราเวทย์แห่งความมืด ให้โอกาส 12% ปล่อยวงเวทย์เงา เมื่อได้รับความเสียหาย";
			break;
                        
		                      
		// The t_mal and t_fem prefixes use the same number set: 1, 2, 11, 14, 15, 31, 37, 46, 56
		// and 66. Each code is its own case, so adding a number under one prefix does not create
		// it under the other.
		case "t_mal1":
			strResult = "โบว์ทักซีโดสำหรับผู้ชาย";
			break;
		case "t_mal2":
			strResult = "เนกไทสำหรับผู้ชาย";
			break;
		
		case "t_mal11":
			strResult = "หนังสือการ์ตูน 12หาง ดุเดือดสุดมันส์จนวางไม่ลง";
			break;
		
		case "t_mal14":
			strResult = "แหวนซีกขวาแห่งความรัก สำหรับผู้ชาย";
			break;
		case "t_mal15":
			strResult = "ถุงของขวัญซานต้าใบใหญ่ สำหรับผุ้ชาย";
			break;
		
		case "t_mal31":
			strResult = "ยันต์จีนสีเหลืองสำหรับผุ้ชาย";
			break;
		
		case "t_mal37":
			strResult = "โคมจีนติดหลังของผุ้ชาย สำหรับฉลองเทศกาลตรุษจีน";
			break;
		
		case "t_mal46":
			strResult = "อังค์ต้องคำสาบสำหรับผู้ชาย ช่วยป้องกันสถานะ plague";
			break;

		case "t_mal56":
			strResult = "น้ำแข็งประดับหลังทรงปีก สำหรับหางบุรุษ ใส่แล้วไม่เย็นแผ่นหลัง";
			break;
		
		case "t_mal66":
			strResult = "ประดับหลังรูปแห่งมหาสมุทร สำหรับผู้ชาย";
			break;
		// The t_fem cases begin here. Codes such as t_fem3 or t_fem12, which are not in the number
		// set above, return an empty string.
		case "t_fem1":
			strResult = "โบว์สีแดงสำหรับผู้หญิง";
			break;
		case "t_fem2":
			strResult = "กระดิ่งสำหรับผู้หญิง";
			break;
		
		case "t_fem11":
			strResult = "นิตยาสาร 12หาง ดราม่าน้ำตาไหลจนต้องพกตลอด";
			break;
		
		case "t_fem14":
			strResult = "แหวนซีกซ้ายแห่งความรัก สำหรับผู้หญิง";
			break;
		case "t_fem15":
			strResult = "เขากวางส่องแสง สำหรับเทศกาลปีใหม่";
			break;
		
		case "t_fem31":
			strResult = "ยันต์จีนสีแดงสำหรับผู้หญิง";
			break;
		
		case "t_fem37":
			strResult = "โคมจีนติดหลังของผุ้หญิง สำหรับฉลองเทศกาลตรุษจีน";
			break;
		
		case "t_fem46":
			strResult = "ปีกฟาโรห์สำหรับผู้หญิง ช่วยป้องกันสถานะ plague";
			break;

		case "t_fem56":
			strResult = "หน้ากากของปีศาจน้ำแข็ง สำหรับหางสตรีเท่านั้น บำบัดตาบวมเป็นถุงได้";
			break;
		
		case "t_fem66":
			strResult = "ประดับหลังแห่งท้องทะเล สำหรับผู้หญิง";
			break;	
		// Codes with the t_pnd, t_cat and t_mnk prefixes appear in more than one place in the
		// switch. For example, t_pnd5 is here while t_pnd60 is further down. Since order does not
		// matter, searching for the full code is the reliable way to find a case.
		case "t_pnd5":
			strResult = "น้ำเต้าสำหรับแพนด้า";
			break;
		
		case "t_pnd26":
			strResult = "กระดองเต่าของกุยโบ";
			break;
		
		case "t_pnd27":
			strResult = "กระดองเต่าของกุยลี";
			break;
		
		case "t_pnd45":
			strResult = "กีต้าร์สำหรับเล่นเพลงของแพนด้า";
			break;
		
		case "t_cat5":
			strResult = "กระดิ่งสำหรับแมว";
			break;
		
		case "t_mnk45":
			strResult = "กีต้าร์โปร่งสำหรับเล่นเพลงของลิง";
			break;

		// Most prefixes have a 60 and a 62 entry that return identical text, for example
		// getDes("t_wlf60") and getDes("t_wlf62"). The strings are separate literals, so editing
		// one does not update its pair.
		case "t_wlf60":
			strResult = "ปีกในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
			break;			
		
		case "t_wlf62":
			strResult = "ปีกในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
			break;		
		
		// The t_bsn pair is an exception to the identical-text rule: its 60 and 62 strings differ.
		// Check each pair before assuming the two entries match.
		case "t_bsn60":
			strResult = "เครื่องประดับในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
			break;
		
		case "t_bsn62":
			strResult = "เครื่องประดับค้อนในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
			break;
		
		case "t_pnd60":
			strResult = "หัตถ์ในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
			break;		
		
		case "t_pnd62":
			strResult = "หัตถ์ในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
			break;
		
		case "t_whl60":
			strResult = "ปีกในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
			break;
		
		case "t_whl62":
			strResult = "ปีกในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
			break;
		
		case "t_cat60":
			strResult = "จันทร์เสี้ยวในตำนานของแมว มีพลังแห่งเซคเม็ธถิตอยู่ภายใน";
			break;
		
		case "t_cat62":
			strResult = "จันทร์เสี้ยวในตำนานของแมว มีพลังแห่งเซคเม็ธถิตอยู่ภายใน";
			break;
		
		// The t_chm pair is shorter than the other 60 and 62 entries, but the two strings are
		// still identical to each other.
		case "t_chm60":
			strResult = "ศรีษะไฮดร้าในตำนานของกิ้งก่า";
			break;
		
		case "t_chm62":
			strResult = "ศรีษะไฮดร้าในตำนานของกิ้งก่า";
			break;
		
		case "t_mol60":
			strResult = "ตะเกียงในตำนานของตุ่น มีพลังของกษัตริย์แห่งไมดาสสถิตอยู่ภายใน";
			break;
		
		case "t_mol62":
			strResult = "ตะเกียงในตำนานของตุ่น มีพลังของกษัตริย์แห่งไมดาสสถิตอยู่ภายใน";
			break;
		
		case "t_rab60":
			strResult = "ครีบในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
			break;
		
		case "t_rab62":
			strResult = "ครีบในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
			break;
		
		
		case "t_mnk60":
			strResult = "ปีกในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
			break;
		
		case "t_mnk62":
			strResult = "ปีกในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
			break;
		
		case "t_pgn60":
			strResult = "ปีกในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
			break;
		
		case "t_pgn62":
			strResult = "ปีกในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
			break;
		
		case "t_shp60":
			strResult = "ปีกในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
			break;
		
		case "t_shp62":
			strResult = "ปีกในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
			break;

		// The t_bat pair is the last group in the switch. A new prefix can go anywhere in the
		// switch without affecting existing lookups, as long as its codes are unique.
		case "t_bat60":
			strResult = "ภูดในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
			break;
		
		case "t_bat62":
			strResult = "ภูดในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
			break;
		}
		// This is the only exit. It returns the text assigned by the matching case, or the empty
		// starting value when nothing matched.
		return strResult;
	}     
}       
