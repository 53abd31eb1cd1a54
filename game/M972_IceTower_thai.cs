/*
 * Returns a Thai message string for a numeric code. Five codes (202, 611, 1005, 1012 and 1023)
 * choose their text by the current character's type. Fixed codes map directly to one literal,
 * while the type-driven codes read CharacterData.current.Type at call time and compare it against
 * twelve names in a fixed order. The lookup is static and stores nothing between calls, so two
 * calls with the same code can differ only if CharacterData.current changed in between. Codes
 * without a case, and types without a branch, both give null.
 */
using UnityEngine;
using System;

[Serializable]
public class M972_IceTower_thai:MonoBehaviour {

	public static string getMessage(int code){
		// Starts at null, so getMessage(104) or getMessage(116) returns null. Any caller that uses
		// the text directly has to check for null first.
		string message = null;
		switch(code){
			// Codes fall into sparse bands: 101–115, 201–222, 301–311, 601–611, 701–702, 901–902
			// and 1001–1054. Gaps inside a band, such as 104–110 or 1013–1020, also return null.
			case 101 :
				message = "หอคอยของเวเนโร่กับพวกเพนกวินซ่อนอยู่หลังพายุหิมะนี่แหละ";
				break;
			case 102 :
				message = "ตอนนี้พิธีเวทขยายอาณาเขตน้ำแข็งคงเริ่มแล้ว";
				break;
			case 103 :
				message = "ท่านรีบเข้าไปจังหวะนี้เถอะ ข้าจะแอบตามเข้าไปทีหลัง";
				break;
			case 111 :
				message = "เทพน้ำแข็งเป็นภูตน้ำแข็งที่เพิ่งเกิดขึ้นใหม่ในดินแดนหิมะเมื่อเร็วๆ นี้";
				break;
			case 112 :
				message = "เพื่อนๆ ข้าแค่ชอบใจที่จะได้มีที่วิ่งเล่นเพิ่มมากขึ้นเท่านั้นแหละกวิ้น";
				break;
			case 113 :
				message = "พวกเพื่อนข้าคงกำลังวุ่นกับพิธีอยู่ ท่านรีบไปเถอะ";
				break;
			case 114 :
				message = "พวกมูโป้หิมะน่ะสายตาไม่ค่อยดี ระวังโดนเหยียบล่ะ";
				break;
			case 115 :
				message = "...ขนมูโป้หิมะที่หนานุ่ม กันได้ทั้งลมแรงและอากาศหนาว";
				break;
			case 201 :
				message = "(ถึงแล้วสินะ นี่เองเหรอ โฟรเซ็นทาวเวอร์!)";
				break;
			case 202 :
				// The five type-driven cases use the distinct locals chara, chara1, chara2, chara3
				// and chara4. C# gives every switch section one shared scope, so reusing a name
				// would not compile.
				var chara1 = CharacterData.current.Type;
				// Tests run top to bottom with ordinal, case-sensitive ==. The first equal name
				// wins, and since the twelve names differ, at most one branch sets message. Trace:
				// Type "Bat" fails the first eleven tests and takes the last branch, while "bat"
				// matches nothing and leaves null.
				if(chara1 == "Wolf"){
					message = "รีบไปก่อนที่พิธีขยายอาณาเขตน้ำแข็งจะร่ายสำเร็จเถอะ";
				}else if(chara1 == "Bison"){
					message = "โฮก! (ฟู่ อยากได้ ซุปอุ่นๆสักถ้วยจัง)";
				}else if(chara1 == "Panda"){
					message = "หึๆ (หากควบคุมจิตได้ แม้แต่หิมะก็ยังอุ่น!)";
				}else if(chara1 == "Whale"){
					message = "นึกว่าจะแข็งตายซะแล้ว.... แค่กๆ หิมะเข้าปาก!!!";
				}else if(chara1 == "Cat"){
					message = "พวกกวิ้นหลงผิด จะฟันหลังให้หมดเลย!";
				}else if(chara1 == "Chameleon"){
					message = "ได้กลิ่นอันตรายโชยมาเลย ข้างในมีอะไรอยู่กันนะ!";
				}else if(chara1 == "Rabbit"){
					message = "หนาวจะตายแล้วอ้ะ ขอเข้าไปข้างในหน่อยยย";
				}else if(chara1 == "Mole"){
					message = "ถ้าเราขุดให้หอคอยมันล้ม จะง่ายกว่ามั้ย?";
				}else if(chara1 == "Monkey"){
					message = "จะ จะ จะ จะแข็งตายแล้ว เจี๊ยยยก!";
				}else if(chara1 == "Penguin"){
					message = "รอก่อนเถอะ ท่านพวกเลือดแท้ หัวโบราณ กวิ้น";
				}else if(chara1 == "Sheep"){
					message = "..ถ้าเราคุยดีๆ เทพน้ำแข็งจะฟังมั้ยนะ?";
				}else if(chara1 == "Bat"){
					message = "จะได้ยึดปราสาทมาสะสมเพิ่มอีกหลังแล้วสินะ โฮะๆๆ";
				}
				break;
			// From here on, several labels have no space before the colon. C# reads them the same
			// as "case 211 :".
			case 211:
				message = "อะไรกัน! พวกเจ้าเป็นใคร  ฝ่าพายุหิมะเข้ามาได้ยังไงกัน!";
				break;
			case 212:
				message = "เด็กๆอย่าพวกมันเข้าไปข้างในได้เชียวนะ กวิ้น!";
				break;
			case 221:
				message = "แย่แล้ว เจ้าพวกนี้ เก่งเกินไป ใครไปแจ้งท่านเวเนโร เร็วเข้า!";
				break;
			case 222:
				// The literal ends with a trailing space, which is returned untrimmed.
				message = "ที่เหลือ เข้าไปตั้งรับด้านใน กวิ้น ถอย! ";
				break;
			case 301:
				message = "ฮึ! ข้าไม่รู้หรอกนะว่า พวกเจ้าต้องการอะไร..";
				break;
			case 302:
				message = "แต่ข้างบนนี้ท่านเวเนโรกำลังทำพิธีศักดิ์สิทธิ์ อยู่";
				break;
			case 303:
				message = "เราจะไม่ยอมให้พวกเจ้ารบกวนเด็ดขาด กวิ้น!";
				break;
			case 311:
				message = "(..ท่าทางเราจะใช้ลิฟท์นี่ขึ้นไปข้างบนได้นะ)";
				break;
			case 601 :
				message = "ฮึ่ม เจ้าพวก int น้อย! เมื่อไหร่จะยอมแพ้ซะที ฮึ!?";
				break;
			case 602 :
				message = "ลองเจอกับภูตน้ำแข็ง ที่ท่านเวเนโร่สร้างไว้หน่อย!";
				break;
			case 603 :
				message = "ท่านภูตผู้พิทักษ์! ส่งเจ้าพวกนี้ไปลงนรกที!";
				break;
			case 611:
				// The type is read again here rather than reused from case 202. If the current
				// character changes between a 202 call and a 611 call, the two lines come from
				// different characters' branches.
				var chara2 = CharacterData.current.Type;
				if(chara2 == "Wolf"){
					message = "เอาล่ะ ใกล้จะถึงยอดหอคอยแล้ว";
				}else if(chara2 == "Bison"){
					message = "โฮก! (เก่งแค่ไหนก็ขวิดสู้ข้าไม่ได้หรอก)";
				}else if(chara2 == "Panda"){
					message = "แฮ่กๆ ชกแล้วมือจะแข็ง..";
				}else if(chara2 == "Whale"){
					message = "ยังต้องขึ้นต่ออีกหรอ? เหนื่อยจะเป็นลม! วาฬ!";
				}else if(chara2 == "Cat"){
					message = "ยังมีต่ออีกเรอะ เมี้ยว!";
				}else if(chara2 == "Chameleon"){
					message = "รีบไปต่อกันเถอะพวกเรา..";
				}else if(chara2 == "Rabbit"){
					message = "ยังมีต่ออีกเหรอ!? หนูกลัวความสูงน๊า~";
				}else if(chara2 == "Mole"){
					message = "หวิดไป ตะกี้ขุดหนีซะเกือบตกหอคอยแน่ะ";
				}else if(chara2 == "Monkey"){
					message = "..(ทำไมสัตว์ summon มันหรูจัง!)";
				}else if(chara2 == "Penguin"){
					message = "ยังต้องไปต่ออีกเหรอเนี่ย กวิ้น!";
				}else if(chara2 == "Sheep"){
					message = "ยอดหอคอยอยู่อีกไม่ไกลแล้ว อดทนไว้นะทุกคน";
				}else if(chara2 == "Bat"){
					message = "ยะ-ยังต้องขึ้นไปอีกเหรอยะ? รู้งี้บินเอาดีกว่า..";
				}
				// If no name matched, this break leaves message null for code 611.
				break;
			case 701 :
				message = "พวกเจ้ายังไม่กลับไปอีกเหรอเนี่ย กวิ้น!?";
				break;
			case 702 :
				message = "เพื่อโลกน้ำแข็ง! ปาป้าเพนกวิน-จัดการมันเเลย!";
				break;
			case 901 :
				message = "ห๊ะ พวกผู้บุกรุกขึ้นมาถึงที่นี่แล้วเหรอเนี่ย!?";
				break;
			case 902 :
				message = "อีกนิดเดียว พิธีเวทจะสำเร็จแล้ว ขวางพวกมันไว้!";
				break;
			// Codes 1001–1012 are mostly fixed strings. Only 1005 and 1012 depend on the character
			// type.
			case 1001: 
				message = "โอม อูลาลา ชาบู ชาบู";
				break;
			case 1002: 
				message = "ฮี่ๆ เร่งร่ายเวทเข้าสาวกของข้า อีกนิดเดียวเท่านั้น";
				break;
			case 1003: 
				message = "หยุดนะ!";
				break;
			case 1004: 
				message = "โฮ่ ข้านึกว่าใคร พวกผู้กล้าของเทพแสงยังงั้นรึ";
				break;
			case 1005: 
				// Like case 202, an unlisted or differently cased type skips every branch, and
				// code 1005 returns null.
				var chara = CharacterData.current.Type;
				if(chara == "Wolf"){
					message = "เวเนโร่! แผนของเจ้าไม่มีทางสำเร็จหรอก";
				}else if(chara == "Bison"){
					message = "โฮก! (หวดลูกน้องเจ้านี่มันส์ชะมัดเลย!)";
				}else if(chara == "Panda"){
					message = "เจ้าเองสินะต้นตอของเรื่องราวครั้งนี้";
				}else if(chara == "Whale"){
					message = "โธ่... นึกว่าทำอาหารกันอยู่";
				}else if(chara == "Cat"){
					message = "จะยอมหยุดดีๆ หรืออยากให้เราสั่งสอนเจ้าล่ะ";
				}else if(chara == "Chameleon"){
					message = "นี่มันพิธีอะไรกัน...";
				}else if(chara == "Rabbit"){
					message = "ใจคอจะให้เปิดร้านกลางโลกน้ำแข็งหนาวๆ เร้อ";
				}else if(chara == "Mole"){
					message = "ถ้าโลกเป็นน้ำแข็ง แล้วตุ่นจะขุดดินได้ไงล่ะ!?";
				}else if(chara == "Monkey"){
					message = "แง่กๆ หยุดพิธี หนาวๆแบบนี้สักที เถ้อออ";
				}else if(chara == "Penguin"){
					message = "…ชอบนะโลกน้ำแข็ง แต่ชอบชายหาดมากกว่า กวิ้น!";
				}else if(chara == "Sheep"){
					message = "ท่านเวเนโร่ ได้โปรดหยุดพิธีนี้ด้วยเถอะค่ะ";
				}else if(chara == "Bat"){
					message = "โฮ่ะๆ โลกนี้เป็นของชั้น ทำไรขออนุญาติกันก่อนสิ";
				}

				// Reached with null when the type matched none of the twelve names.
				break;
			case 1006: 
				message = "ฮี่ๆๆ ข้าเสียใจด้วย แต่พิธีของข้ามาถึงขั้นตอนสุดท้ายแล้ว";
				break;
			case 1007: 
				message = "กะ...เกิดอะไรขึ้นกวิ้น!!";
				break;
			case 1008: 
				message = "เหล่าสาวกของข้าเอ๋ย ต่อไปนี้พลังของพวกเจ้าจะเป็นของข้า";
				break;
			case 1009: 
				message = "จงดีใจซะ ด้วยพลังนี้...ข้าจะมีพลังทัดเทียมกับพวกเทพทั้งหกแล้ว";
				break;
			case 1010: 
				message = "กวิ้น!.. ที่ผ่านมาท่านหลอกพวกข้ามาตลอดงั้นรึ!?";
				break;
			case 1011: 
				message = "เจ็บใจๆๆ กวิ้นๆๆๆ!";
				break;
			case 1012: 
				// The same twelve names are checked in the same order as the other type-driven
				// cases. Adding a new character type means adding a branch to each of the five
				// cases, or that type gets null for the missing ones.
				var chara4 = CharacterData.current.Type;
				if(chara4 == "Wolf"){
					message = "ยะ หยุดนะ! รีบช่วยพวกเพกวินเร็ว!!";
				}else if(chara4 == "Bison"){
					message = "โฮก! (ได้เวลาหวดเทพแล้ว)";
				}else if(chara4 == "Panda"){
					message = "หลอกใช้คนอื่นเป็นเครื่องมือ...ช่างไร้ยางอายนัก";
				}else if(chara4 == "Whale"){
					message = "ใจเย็น จะช่วยเดี๋ยวนี้แหละ วาฬ!";
				}else if(chara4 == "Cat"){
					message = "อื้อหือ...หมอนี่เลวใช้ได้เลยแฮะ เมี้ยว";
				}else if(chara4 == "Chameleon"){
					message = "คนอย่างเจ้าไม่คู่ควรกับพลังเช่นนั้นหรอก!";
				}else if(chara4 == "Rabbit"){
					message = "ใจร้าย!!! ปล่อยพวกกวิ้นเค้าเดี๋ยวนี้นะ!";
				}else if(chara4 == "Mole"){
					message = "เจ้าชั่ว! ทำได้แม้กระทั่งลูกน้องตัวเองรึ! ย้าก!";
				}else if(chara4 == "Monkey"){
					message = "หยุดนะ! (..อิๆ สมน้ำหน้า)";
				}else if(chara4 == "Penguin"){
					message = "ชิ...ว่าแล้วเชียว พวกเลือดแท้นี่หลอกง่ายจริงๆ กวิ้น!";
				}else if(chara4 == "Sheep"){
					message = "..อย่าทำน้องแกะโกรธนะคะ!";
				}else if(chara4 == "Bat"){
					message = "เจ้าคิดจะทำอะไรกับทาสรับใช้ของชั้น!?";
				}
				break;
			case 1021: 
				message = "โฮ่ กล้าดีนักนะ... ที่มาขัดขวางพิธีของข้า";
				break;
			case 1022: 
				message = "นี่จะสั่งสอนให้เจ้ารู้ว่าอย่าริอ่านมาต่อต้านเทพอย่าข้า!";
				break;
			case 1023: 
				// For 1023, too, the result depends only on the type string at call time. For
				// example, "Penguin" reaches the tenth test and sets that branch's text.
				var chara3 = CharacterData.current.Type;
				if(chara3 == "Wolf"){
					message = "อ๊าก!!";
				}else if(chara3 == "Bison"){
					message = "โฮ้ก!";
				}else if(chara3 == "Panda"){
					message = "อั่ก ..ทำไมไม่ resist";
				}else if(chara3 == "Whale"){
					message = "ขะ-ขะ-แข็งแล้ว!";
				}else if(chara3 == "Cat"){
					message = "backflip ไม่ทัน -*-";
				}else if(chara3 == "Chameleon"){
					message = "อึ่ก";
				}else if(chara3 == "Rabbit"){
					message = "แข็งแล้วง่า";
				}else if(chara3 == "Mole"){
					message = "ง่ะ!";
				}else if(chara3 == "Monkey"){
					message = "นะ- นะ - หนาว!";
				}else if(chara3 == "Penguin"){
					message = "อ้า~ เย็นสบายจัง";
				}else if(chara3 == "Sheep"){
					message = "โอ้ย!";
				}else if(chara3 == "Bat"){
					message = "นะ หนอยแน่ อย่าให้หลุดไปนะยะ!";
				}
				// An unmatched type reaches this break with message still null.
				break;
			case 1024: 
				message = "ฮ่าๆๆ ทีนี้ก็ได้เวลาตายของเจ้าแล้ว!";
				break;
			// The remaining cases through 1054 are fixed strings with no type lookup. Their result
			// depends on the code alone.
			case 1025:
				message = "!!!";
				break;
			case 1026:
				message = "ทะ-เทพไฟ เรอะ!?";
				break;
			case 1027:
				message = "เพนเน่!";
				break;
			case 1028:
				message = "ขอโทษนะที่มาช้าไปหน่อย แต่ข้าพาผู้ช่วยที่เก่งที่สุดมาแล้ว";
				break;
			case 1029:
				message = "หึ เจ้าภูตน้ำแข็งเวเนโร่ผู้หลงผิดเอ๋ย..";
				break;
			case 1030:
				message = "เจ้าคิดรึว่าเจ้าจะมีพลังพอจนสามารถสถาปนาตัวเองเป็นเทพได้?";
				break;
			case 1031:
				message = "ฮ่าๆ ท่านมุราดินเอ๋ย ลองดูดินแดนที่ท่านปกครองอยู่บ้างรึเปล่า";
				break;
			case 1032:
				message = "ดินแดนแถบนี้ล้วนปกคลุมไปด้วยน้ำแข็งและหิมะทั้งนั้น";
				break;
			case 1033:
				message = "นี่ย่อมแสดงให้เห็นแล้วว่าพลังของข้ามากกว่าของท่านแล้ว!";
				break;
			case 1034:
				message = "ฮ่าๆๆๆ ท่านมาก็ดีแล้ว";
				break;
			case 1035:
				message = "เรามาตัดสินกันว่าใครจะเป็นเทพผู้ครองดินแดนแถบนี้!!";
				break;
			// Codes 1036–1040 have no case, so they return null between 1035 and 1041.
			case 1041:
				message = "อั่ก ปะ-เป็น ไปไม่ได้";
				break;
			case 1042:
				message = "ข-ข้าน่าจะมีพลังทัดเทียมกับพวกเทพแล้วแท้ๆ";
				break;
			case 1043:
				message = "ท่านเวเนโร่ ท่านยังไม่เข้าใจอีกรึ?";
				break;
			case 1044:
				message = "พลังน้ำแข็งของท่านเป็นเพียงพลังที่เกิดขึ้นจากการที่ท่านมุราดิน..";
				break;
			case 1045:
				message = "กดพลังแห่งไฟของดินแดนแถบนี้ไว้ไม่ให้เผาทำลายทุกสิ่งเท่านั้น";
				break;
			case 1046:
				message = "การดูดพลังของพวกข้าก็เช่นกัน มันล้วนแต่เป็นพลังที่ยืมเค้ามาทั้งนั้น!";
				break;
			case 1047:
				message = "ฮ่าๆ เจ้าจะบอกว่าข้า เป็นแค่ของปลอมยังงั้นสิ!?";
				break;
			case 1048:
				message = "ได้! คอยดูเถอะ!";
				break;
			case 1049:
				message = "สักวันข้าจะพิสูจน์ให้เจ้าดูว่าของปลอมอย่างข้าก็มีศักดิ์ศรีเช่นกัน!";
				break;
			// No case exists for 1050, so getMessage(1050) returns null even though 1049 and 1051
			// both have text.
			case 1051:
				message = "เพนเน่ พวกข้าสำนึกผิดแล้ว ขอโทษจริงๆ ที่ไม่เชื่อเจ้า!";
				break;
			case 1052:
				message = "ว่าแต่เจ้ารู้ได้ยังไงว่าเวเนโร่หลอกใช้พวกเราน่ะ?";
				break;
			case 1053:
				message = "เปล่านะ..ข้าก็แค่คิดว่าถ้าน้ำเป็นน้ำแข็งหมด..";
				break;
			case 1054:
				message = "แล้วเราจะหาปลาจากไหนอ่ะ!!!!";
				break;
			
			
			
		}
		// The result is a literal, or null when neither the code nor, for the five type-driven
		// codes, the character type matched.
		return message;
	}

}
