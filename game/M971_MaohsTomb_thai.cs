/*
 * Returns a Thai message string for a numeric code, and for some codes picks the text by the
 * current character's type. Most codes map straight to one fixed string. Codes 2001 and 4007 read
 * CharacterData.current.Type and choose among twelve named types. The method is static and stores
 * nothing, but the result for those two codes follows whichever character CharacterData.current
 * holds at the moment of the call. A code with no case, or a type with no branch, yields null.
 */
using UnityEngine;
using System;

[Serializable]
public class M971_MaohsTomb_thai:MonoBehaviour {

	public static string getMessage(int code){
		// Unlike the empty-string lookups, this one starts at null. Any unmatched code, such as
		// 113 or 2007, therefore returns null, and callers must handle that before using the text.
		string message = null;
		switch(code){
			// Codes are sparse. Only the exact values listed match, so values such as 123 through
			// 200 or 1007 through 2000 all return null.
			case 111 :
				message = "เส้นทางข้างหน้าคือสุสานของมาโอห์ ระวังตัวด้วยนะ";
				break;
			case 112 :
				message = "ระวังแบนดิทบัคดักปล้นระหว่างเข้าสุสานล่ะ";
				break;
			case 121 :
				message = "คุณลิซ่าบอกว่า การจะเข้าไปในสุสานได้ จำเป็นต้องหาประตูลับ";
				break;
			case 122 :
				message = "ทางเข้าสุสานจะเปลี่ยนไปเรื่อยๆ พวกข้ามาบ่อยยังจับจุดไม่ได้เลย";
				break;
			case 201 :
				message = "เส้นทางต่อจากนี้อันตรายมาก ระวังตัวด้วยล่ะ....";
				break;
			case 202 :
				message = "วิญญาณในสุสสานนี้ถูก พันธนาการด้วยคำสาปบางอย่าง";
				break;
			case 203 :
				message = "แม้ข้างหน้าจะอันตราย แต่ข้าเชื่อว่าพวกเจ้าต้องทำสำเร็จแน่ๆ!";
				break;
			case 204 :
				message = "ไม่ว่าจะเกิดอะไรขึ้นจงตั้งสติ ความประมาทเพียงชั่วครู่อาจพาไปพบกับหายนะ";
				break;
			case 205 :
				message = "ข้าอยากไปกับเจ้าด้วยนะ แต่ข้ายังอยากสำรวจอะไรแถวนี้หน่อย";
				break;
			case 211 :
				message = "สุนัขคือสัญลักษณ์ของความซื่อสัตย์";
				break;
			case 212 :
				message = "แต่ระวังนะดันเจี้ยนนี้แมวคุม!";
				break;
			case 221 :
				message = "แมวคือสัญลักษณ์ของความเจ้าเล่ห์และการลวงหลอก";
				break;
			case 222 :
				message = "จะเลือกประตูเข้าก็ดูดีๆ นะ ไม่งั้นอาจจะวนไปตลอดกาล";
				break;
			case 1001 :
				message = "ฮูมมมมมมมมม";
				break;
			case 1002 :
				message = "ฮึ่ยย่ะ! นี่แน่ะ อย่ามาขวางทางฉันนะ";
				break;
			case 1003 :
				// This stored string ends with a space, and it is returned untrimmed.
				message = "มาเลยเราไม่กลัวเจ้าหรอก เจ้ามัมมี่ไร้สมอง! ";
				break;
			case 1004 :
				message = "นะ-นี่ มันตัวอะไร?";
				break;
			case 1005 :
				message = "เรื่องนั้นช่างมันเถอะ พวกเธอมาช่วยฉันก่อนจะดีกว่าไหม!?";
				break;
			case 1006 :
				message = "ระวังพวกอนูบี้ไว้ด้วยล่ะ!";
				break;
			case 2001 :
				// The type is read once per call and compared with string ==, which is ordinal and
				// case-sensitive, so "wolf" matches no branch. If the type equals none of the
				// twelve names, no branch runs, message stays null, and null is returned for code
				// 2001.
				var chara1 = CharacterData.current.Type;
				if(chara1 == "Wolf"){
					message = "คุณลิซ่า เป็นอะไรรึเปล่าครับ";
				}else if(chara1 == "Bison"){
					message = "..ลิซ่า ..ไหวมั้ย?";
				}else if(chara1 == "Panda"){
					message = "คุณลิซ่า กล้าชกกับอุฐดองเท่มากเลยฮะ!";
				}else if(chara1 == "Whale"){
					message = "ลิซ่าเป็นไงบ้าง ให้อมรักษามั้ย? วาฬ!";
				}else if(chara1 == "Cat"){
					message = "คุณลิซ่า เป็นอะไรรึเปล่าคะ?";
				}else if(chara1 == "Chameleon"){
					message = "คะ- คุณลิซ่า อย่าเพิ่งตายนะ!";
				}else if(chara1 == "Rabbit"){
					message = "พี่ลิซ่า เป็นอะไรมากเป่าอ๊ะ? ขายยาให้มั้ย?";
				}else if(chara1 == "Mole"){
					message = "ตุ่น! เป็นไงบ้างอ๊ะ?";
				}else if(chara1 == "Monkey"){
					message = "โดนอุฐตบเจ็บมั้ยลิซ่า? เจี๊ยก!";
				}else if(chara1 == "Penguin"){
					message = "ลิซ่าโดนอุฐดองตบเจ็บมั้ย? กวิ้น!";
				}else if(chara1 == "Sheep"){
					message = "คุณลิซ่า เป็นอะไรรึเปล่าคะ";
				}else if(chara1 == "Bat"){
					message = "ไง ยัยลิซ่า ไปต่อไหวมั้ยจ๊ะ โฮะๆๆ";
				}
				break;
			case 2002 :
				message = "แค่ข้อเท้าแพลงนิดหน่อย แต่คงไปต่อไม่ได้แล้วหล่ะ...";
				break;
			case 2003 :
				message = "โธ่ พลาดไปซะได้... ไม่สมกับเป็นฉันเลย";
				break;
			case 2004 :
				message = "ฝากสำรวจสุสานที่เหลือต่อด้วยแล้วกันนะ แต่ระวังด้วย..";
				break;
			case 2005 :
				message = "ฉันได้ข่าวลือมาว่ามาโอห์ยังมีชีวิตอยู่สักแห่งในสุสานนี้แหละ";
				break;
			case 2006 :
				message = "หลายร้อยปีมานี่ ไม่มีใครเข้าไปลึกกว่านี้แล้วรอดกลับมาเลย";
				break;
			case 3001 :
				message = "ที่นี่คือส่วนลึกสุดซินะ....";
				break;
			case 3002 :
				message = "...งั้นโลงนั่นก็น่าจะเป็นโลงของมาโอห์";
				break;
			case 4001 :
				message = "ฮี่ๆๆๆๆ มีหนูหลงเข้ามาถึงนี่อีกแล้ว!";
				break;
			case 4002 :
				message = "คะ- ใครน่ะ!?";
				break;
			case 4003 :
				message = "พวกแกคิดจะมาขโมยสมบัติ คฑาปลามหาเวท ของข้าสินะ..";
				break;
			case 4004 :
				message = "คะ-คฑาปลามหาเวท???";
				break;
			case 4005 :
				message = "ฮ่าๆ เสียใจด้วย นั่นเป็นแค่ข่าวลวงให้เจ้ามาเข้าติดกับเท่านั้น";
				break;
			case 4006 :
				message = "ของจริงน่ะ โดนข้าแทะเหลือแต่ก้างแล้ว 555";
				break;
			case 4007 :
				// This local is named chara, distinct from chara1 in case 2001, because all switch
				// sections in C# share one declaration space, and a repeated name would not
				// compile. Trace: with Type "Mole" this case returns the Mole branch's text, while
				// an unlisted type leaves null.
				var chara = CharacterData.current.Type;
				if(chara == "Wolf"){
					message = "หนอย..ข้าจะแก้แค้นให้เพื่อนๆ ร่วมสายตระกูล!";
				}else if(chara == "Bison"){
					message = "(คะ-ใคร จะไปอยากได้)";
				}else if(chara == "Panda"){
					message = "โห โดนหลอกซะแล้วเรา";
				}else if(chara == "Whale"){
					message = "ก้างก็ยังเอาไปทำน้ำซุบได้นะ วาฬ!";
				}else if(chara == "Cat"){
					message = "ว้า!";
				}else if(chara == "Chameleon"){
					message = "-__-'' ";
				}else if(chara == "Rabbit"){
					message = "ว้าย ขาดทุน! ไม่มีสมบัติอย่างอื่นเลยเหรอ?";
				}else if(chara == "Mole"){
					message = "กินแล้วนอนพันปี มิน่าอ้วนท้วนเชียว!";
				}else if(chara == "Monkey"){
					message = "กะ-กลิ่น ปลาร้าโชยหึ่งเลย เจี๊ยก!";
				}else if(chara == "Penguin"){
					message = "อย่ากินฉันนะ กวิ้น!";
				}else if(chara == "Sheep"){
					// The Sheep branch returns a string that begins with a space. It is passed
					// through unchanged.
					message = " ....";
				}else if(chara == "Bat"){
					message = "เชอะ ฉันมาดูดเลือดแกตะหากล่ะ!";
				}
				// Reached with message still null when the type matched no branch above.
				break;
			case 4008 :
				message = "ทีนี้เวลาข้าจับเจ้าสังเวยทำมัมมี่ เพื่อชีวิตนิรันด์ของข้าแล้ว!";
				break;
			
		}
		// Returns null when the code had no case, or when codes 2001 or 4007 met an unlisted
		// character type. Otherwise it returns the chosen literal.
		return message;
	}

}
