/*
 * Maps cue codes for one mission to Thai lines through a static switch, in three groups: 10–19,
 * 50–53 and 101–112. Codes 107 and 112 branch on CharacterData.current.Type across twelve
 * character types to pick a line for each character. Because msg starts as string.Empty, an
 * unknown code or an unlisted character type returns "" rather than null.
 */
using UnityEngine;

public class M305_ItalusAcceptance_thai : MonoBehaviour {
	
	public static string getMessage(int code)
	{
		// Most other tables in this set start from null, so a caller that checks only for null
		// would show an empty line for a code such as 20 or 54 here.
		string msg = string.Empty;
		switch(code)
		{
		// Codes 10–19 and 50–53 each return a fixed line and never depend on character type.
		case 10: 
            msg = "ถามกระสุนข้าก่อน ว่าเจ้าเหมาะมั้ย!";
			break;
		case 11: 
            msg = "จะหลบไปถึงไหนกัน เจ้าพวกลูกเจี๊ยบ!";
			break;
		case 12: 
            msg = "ตุ๊กตาหิมะช่วยเจ้าไม่ได้นานหรอก";
			break;
		case 13: 
            msg = "หันหน้ามา ข้าไม่อยากยิงใครข้างหลัง!";
			break;
		case 14:
            msg = "เนี่ยเหรอคือความหวังของท่านอเคเชีย";
			break;
		case 15:
            msg = "โบลดาสใจดีเกินไป เจ้าไม่คู่ควรหรอก";
			break;
		case 16:
            msg = "จะให้ข้าฝากชะตาทุกคนไว้กับพวกเจ้ารึ!?";
			break;
		case 17:
            msg = "เจ้าแน่ใจรึว่าเจ้าจะทำได้?";
			break;
		case 18:
            msg = "การเป็นผู้กล้า ไม่ง่ายอย่างที่เจ้าคิดหรอก!";
			break;
		case 19:
            msg = "ไม่ต้องกลัว ข้าจะแบกรับภาระแทนเจ้าเอง";
			break;
		case 50:
            msg = "อั่กส์!";
			break;
        case 51:
            msg = "...";
			break;
		case 52:
            msg = "หึ ใช้ได้เหมือนกันนิ";
			break;
		case 53:
            msg = "อึ่ก อย่าเพิ่งได้ใจไป";
			break;
		case 101:
            msg = "พวกเจ้าหยุดอยู่แค่นั้นล่ะ!";
			break;

        case 102:
            msg = "!!?";
			break;
		case 103:
            msg = "ท่านอิทารุส หัวหน้าหน่วยสืบราชการลับแห่งกองทัพแสงนี่!";
			break;
		case 104:
            msg = "พวกเจ้ากลับไปได้แล้ว หนทางข้างหน้ามันอันตรายเกินไป";
			break;
		case 105:
            msg = "ข้าจะเป็นคนทำภารกิจต่อจากนี้เอง";
			break;
		case 106:
            msg = "เอ๋ !!?";
			break;
		// The twelve types are tested in order with case-sensitive ==, and there is no final else.
		// A type spelled differently, such as "wolf" in lower case, matches nothing, and this code
		// returns "".
		case 107:
		{
            string Char = CharacterData.current.Type;
            if (Char == "Wolf")
            {
                // Several branches repeat text: Bison, Panda and Whale get the same line, as do
                // Cat, Chameleon and Mole, and Monkey and Penguin. Wolf's line lacks the closing
                // "!?", Sheep's adds an extra "?", and Bat's adds one word.
                msg = "แต่พวกข้าได้รับการคัดเลือกจากแม่ทัพโบลดาส";
            }
            else if (Char == "Bison")
            {
                msg = "แต่พวกข้าได้รับการคัดเลือกจากแม่ทัพโบลดาส!?";
            }
            else if (Char == "Panda")
            {
                msg = "แต่พวกข้าได้รับการคัดเลือกจากแม่ทัพโบลดาส!?";
            }
            else if (Char == "Whale")
            {
                msg = "แต่พวกข้าได้รับการคัดเลือกจากแม่ทัพโบลดาส!?";
            }
            else if (Char == "Cat")
            {
                msg = "แต่พวกข้าได้รับมอบหมายจากท่านอเคเชีย!?";
            }
            else if (Char == "Chameleon")
            {
                msg = "แต่พวกข้าได้รับมอบหมายจากท่านอเคเชีย!?";
            }
            else if (Char == "Rabbit")
            {
                msg = "แต่หนูได้รับมอบหมายจากท่านอเคเชีย!?";
            }
            else if (Char == "Mole")
            {
                msg = "แต่พวกข้าได้รับมอบหมายจากท่านอเคเชีย!?";
            }
            else if (Char == "Monkey")
            {
                msg = "แต่ท่านอเคเชียทำนายว่าพวกเราคือผู้กล้าที่ถูกเลือก!?";
            }
            else if (Char == "Penguin")
            {
                msg = "แต่ท่านอเคเชียทำนายว่าพวกเราคือผู้กล้าที่ถูกเลือก!?";
            }
            else if (Char == "Sheep")
			{
                msg = "แต่ท่านอเคเชียทำนายว่าพวกเราคือผู้กล้าที่ถูกเลือก!??";
			}
            else if (Char == "Bat")
            {
                msg = "แต่ท่านอเคเชียทำนายว่าพวกเราคือผู้กล้าที่ถูกเลือกแล้ว!?";
			}
		}		break;
		
		case 108:
            msg = "ฮึ! ไอ้โบลดาสมันใจดีทดสอบง่ายไปน่ะสิ!";
			break;
		case 109:
            msg = "ผู้กล้าฝึกหัดอย่างเจ้าคิดว่าจะแบกรับโชคชะตาของดินแดนนี้ได้รึ!";
			break;
		case 110:
            msg = "ได้! ข้าจะให้โอกาสพวกเจ้าพิสูจน์ตัวเอง";
			break;
		case 111:
            msg = "ลองรอดจากกระสุนในมือข้าให้ได้เกินสามนาทีก่อนเถอะ!!";
			break;
		// Player
		case 112:
		{
            // Uses the same twelve types as 107, but each type gets its own distinct line. As in
            // 107 there is no fallback, so any other type returns "".
            string Char = CharacterData.current.Type;
            if (Char == "Wolf")
            {
                msg = "!!!";
            }
            else if (Char == "Bison")
            {
                msg = "เข้าาามาาาเลยยย วร้ากกก!!";
            }
            else if (Char == "Panda")
            {
                msg = "ขอล่วงเกินแล้ว ท่านอิทารุส!!";
            }
            else if (Char == "Whale")
            {
                msg = "สบายๆ เดี่ยวยกโล่กัน";
            }
            else if (Char == "Cat")
            {
                msg = "ขะ- เข้ามาเลย เมี้ยว!";
            }
            else if (Char == "Chameleon")
            {
                msg = "ก็ถ้าท่านอิทารุสต้องการเช่นนั้น";
            }
            else if (Char == "Rabbit")
            {
                msg = "แง้ อะไรกันเนี่ย!";
            }
            else if (Char == "Mole")
            {
                msg = "จ๊าก! รอผมขุดรูหนีก่อนนน!";
            }
            else if (Char == "Monkey")
            {
                msg = "งานเข้าซะแล้ว เจี๊ยยยกกกก!!";
            }
            else if (Char == "Penguin")
            {
                msg = "อย่า ยิง กวิ้นนนนน!!!";
            }
            else if (Char == "Sheep")
            {
                msg = "อย่าาาา นะคะ";
            }
            else if (Char == "Bat")
            {
                msg = "อะไรกันนักหนายะเนี่ย!!";
			}
			
			}		
		break;
			
		}
		
		return msg;
	}
}
