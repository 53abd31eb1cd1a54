/*
 * Returns one of a set of Thai signed notes, chosen by a number from 9 to 50. Each note holds the
 * message and then a signature, which in most notes follows a "\n". Every other number falls to
 * the default note, so the method never returns null, and the same number always gives the same
 * note.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GameGui_thai : MonoBehaviour {

	public static string getMessage ( int nMessage )
	{
		// This null is always overwritten, because the default branch assigns text to every value
		// that no case matches.
		string str = null;
			// Cases cover 9 to 50 with no gaps; for example, 8, 51 and -1 all take the default
			// branch.
			switch ( nMessage ) {
			// The notes come in runs that share a signature line: 9–20 all end with the same one.
			// A new case has to carry its own signature text, because nothing here appends one.
			case 9:
				// The "\n" before the signature puts the signature on its own line wherever line
				// breaks are honoured when the text is shown.
				str = "เสียงแครอนคือเสียงมุก!\n -admin";
				break;
			case 10:
				str = "เหนื่อยยยยยย มากกกกกก แต่ก็สนุกมากเช่นกัน ขอให้ทุกคนเล่นให้สนุกครับ\n -admin";
				break;
			case 11:
				str = "การใช้ชีวิตให้สนุกเป็นสิ่งสำคัญ แต่อย่าลืมการเรียน หน้าที่การงาน และการพักผ่อนนะครับ\n -admin";
				break;
			case 12:
				str = "เล่นแล้วสนุก อย่าลืมไปชวนเพื่อนๆ มาเล่นเยอะๆ นะครับ เติมเงินด้วยล่ะ!\n -admin";
				break;
			case 13:
				str = "เจอผู้เล่นชื่อ admin อย่าสงสัยว่าตัวจริงรึเปล่า ได้โปรดออมมือให้ด้วย!\n -admin";
				break;
			case 14:
				// This note ends with a trailing space after the signature, unlike its neighbours.
				str = "คำถามที่ admin เจอมากที่สุด 'เมื่อไหร่จะมีหางที่ 13 14 ล่ะ?'\n -admin ";
				break;
			case 15:
				str = "อย่าเล่นเร็วไปนักครับ ทีมงานทำไม่ทัน! >_<''\n -admin";
				break;
			case 16:
				str = "ทำไมแมลงมันเยอะยังงี้! รู้สึกเหมือนยุง ยิ่งตียิ่งเพิ่ม\n -admin";
				break;
			case 17:
				str = "เกิดมาเพิ่งรู้นี่แหละว่า ปลาวาฬ ไม่ใช่ ปลา -_-''\n -admin";
				break;
			case 18:
				str = "สังคมจะดีไม่ดี อยู่ที่ทุกคนช่วยๆ กันนะครับ\n -admin";
				break;
			case 19:
				str = "ขอบคุณ พี่ต้น พี่ก้อง พี่นัท และทีมงาน selritia ทุกคน สำหรับโอกาสและความ ช่วยเหลือทั้งหมดครับ\n -admin";
				break;
			case 20:
				str = "ขอบคุณทุกความช่วยเหลือ โดยเฉพาะเหล่า alpha testers ทุกคน ลดดราม่าน้อย ลงหน่อยจะดีนะ\n -admin";
				break;
			case 21:
				str = "หางของตุ่นใน 12 หาง เป็นหางตุ่นปากเป็ด!?\n -sorano";
				break;
			case 22:
				str = "เพราะทุกคนแตกต่างกัน จึงต้องเติมเต็มซึ่งกันและกัน ^^\n -sorano";
				break;
			case 23:
				str = "ตอนนี้อยู่ประจวบ คิด comment ไม่ออก ให้ดนตรีพูดแทนครับ\n -lumen";
				break;
			case 24:
				str = "เสียงท่าแต่ละอันนี่ใช้เสียง กว่าสิบเสียงผสมกัน\n -tako";
				break;
			case 25:
				str = "รู้ตัวอีกทีก็ เกมก็เปิดตัวแล้วแล้ว เวลาผ่านไปเร็วมากเลยครับ\n -raven";
				break;
			case 26:
				str = "ตีมอนให้เต็มที่นะครับอย่าได้ยั้งมือ!\n -raven";
				break;
			case 27:
				str = "จะมี hero ได้ใครบางคนก้ต้องเล่นบทผู้ร้าย\n -raven";
				break;
			case 28:
				str = "หาต้นไม้เล็กๆมาวางใกล้จอคอมช่วยพักสายตาได้นะครับ\n -raven";
				break;
			case 29:
				str = "ขอบคุณทุกคนที่ช่วยสนับสนุน ฝาก12หางด้วยนะครับ\n -raven";
				break;
			case 30:
				str = "ขอให้สนุกนะคะ ^^\n -pippin";
				break;
			case 31:
				str = "ทุกคน!ขอบคุณมาก!!!\n -pippin";
				break;
			case 32:
				str = "เล่น 12 หางทั้งทีอย่าเล่นคนเดียวนะ\n -pippin";
				break;
			case 33:
				str = "มาช่วยกันสร้างสังคมดีๆในเกมกันเถอะ เริ่มต้นจากคำทักทายก่อนเลย\n -pippin";
				break;
			case 34:
				str = "แบ่งไอเทมตอนจบมิชชั่นให้เพื่อนบ้างนะ!!\n -pippin";
				break;
			case 35:
				str = "พีวีพีมีไว้เพื่อการสังสรรค์!\n -pippin";
				break;
			case 36:
				str = "ไม่ควรเล่นเกมเกินวันละ 5 ชม.นะคะ\n -pippin";
				break;
			case 37:
				str = "เดินๆอยู่ในเกมระวังเจอเฟิร์สเทลนะครับ แปะๆๆ\n -bobo";
				break;
			case 38:
				str = "pvpกันเป็นทีม สนุกอย่าบอกใคร! แปะๆๆ\n -bobo";
				break;
			case 39:
				str = "แบ่งเวลาเล่นเกมด้วยนะครับ แปะๆๆ\n -bobo";
				break;
			case 40:
				str = "เกมดีเพื่อคุณและคุณ\n -zeno โปรเกรียนเมอร์ selritia";
				break;
			case 41:
				// Case 41 is the only note with no "\n" before its signature, so the signature
				// runs on after the message on the same line.
				str = "อย่าเติมเงินเข้ามามากนะครับ เดี๋ยวคนเติมน้อยจะสู้ไม่ได้ครับ – ปิ่น cash programmer";
				break;
			case 42:
				// Cases 42–44 and 50 use an en dash before the signature rather than the hyphen
				// used elsewhere; 50 also has no space after the "\n".
				str = "รู้อะไรไม่สู้รู้งี้ เกมมันส์แบบนี้รู้งี้เล่น มานานแล้ว\n – แบงค์ db programmer";
				break;
			case 43:
				str = ".......จงเล่นซะ แล้วเติมเงินด้วย!\n – นิว network programmer";
				break;
			case 44:
				str = "อ้าว!! ตรงนี้มันลงเป็นคลิป VDO ไม่ได้หรอ ผมถ่ายเป็นคลิปไว้ อยากให้สบตาผมตอนฟังผมพูดอะ\n – Hero Max";
				break;
			case 45:
				str = "ไทยทำ ไทยใช้ ไทยเจริญ เฮิ้วววววววว...\n -GM-A";
				break;
			case 46:
				str = "อย่าลืมนะ อัพสาย Agi ทำให้วิ่งเร็วกว่าเพื่อน\n - GM-Mint";
				break;
			case 47:
				str = "ร่วมด้วยช่วยกัน เวลมันส์ อัพกันยกแก๊ง\n -GM-Nova";
				break;
			case 48:
				str = "อย่าเล่นกันเพลิน หาอะไรหม่ำๆบ้างก็ดีน่ะฮะ *-*\n - GM-Echo";
				break;
			case 49:
				str = "พักบ้างอะไรบ้าง ก็ดีน่ะครับ จากความเป็นห่วงจากทีมงานฮะ\n- GM-Rain";
				break;
			case 50:
				str = "อยากให้เกมเมอร์ไทยสนุกกับเกมอย่างมีระเบียบ คุยกันเพราะๆเสนาะหู อย่าเกรียน ขอบอก\n–ก้อง ช่างเทคนิค";
				break;
			// Takes every number below 9 or above 50, including 0 and negatives, and gives a
			// general thank-you and apology note signed by the team.
			default:
				str = "ขอให้ทุกคนสนุกกับเกมสิบสองหาง ขอบคุณสำหรับทุกกำลังใจ ที่เข้ามาอย่างมากมาย ถ้าพบข้อผิดพลาดประการใด ต้องขออภัยไว้ด้วยครับ\n -ทีมงานบิ๊กบั๊ก";
				break;
			}
		return str;
	}
}
