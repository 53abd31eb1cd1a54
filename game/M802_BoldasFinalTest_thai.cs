/*
 * Returns fixed Thai dialogue for codes 101–105 and 201–219 and null for any other code. Each code
 * maps to exactly one string, and no case reads character data, so the same code always yields the
 * same text.
 */
using UnityEngine;
public class M802_BoldasFinalTest_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		// Left null for codes outside both runs, for example 106 or 220.
		string message = null;
		switch(code){
		case 101 :
		{
			message = "ฮ่าๆ ไม่เจอกันพักเดียว พวกเจ้าผู้กล้าดูดีขึ้นเยอะทีเดียว";
		}
			break;
		case 102 :
		{
			message = "พวกเจ้าคงได้เรียนรู้อะไรดีๆ จากการเดินทางสินะ";
		}
			break;
		case 103 :
		{
			message = "มา! เข้ามา! ลองบอกเล่าสิ่งที่เจ้าได้รู้มาด้วยพละกำลังของเจ้า";
		}
			break;
		case 104 :
		{
			message = "คราวที่แล้วข้าใจดีออมมือให้ แต่คราวนี้ข้าจะเอาจริงละนะ";
		}
			break;
		case 105 :
		{
			message = "พวกเจ้าเติบโตขึ้นแค่ไหน เข้ามาแสดงให้ข้าดูสิ!";
		}
			break;
		// Codes 201 to 219 run without gaps, so any value in that range returns a string.
		case 201 :
		{
			message = "แสดงให้ข้าดูสิ ว่าเจ้าได้เรียนรู้อะไรมาบ้าง";
		}
			break;
		case 202 :
		{
			message = "มา~เข้ามา! คราวนี้ไม่ใช่ไม้นวดแป้งแล้วนะ!";
		}
			break;
		case 203 :
		{
			message = "ฮ่าๆ พวกปรมาจารย์เต่าเข้มงวดรึเปล่า?";
		}
			break;
		case 204 :
		{
			message = "ขณะนี้สงครามครั้งใหญ่ได้ใกล้เข้ามาแล้ว";
		}
			break;
		case 205 :
		{
			message = "ยังๆ พวกเจ้ายังต้องเก่งกว่านี้อีก!";
		}
			break;
		case 206 :
		{
			message = "อาณาจักรเราต้องพึ่งพวกเจ้าแล้ว";
		}
			break;
		case 207 :
		{
			message = "เจ้าเกือบถูกท่านบาร์เบร็อคเหยียบรึ?";
		}
			break;
		case 208 :
		{
			message = "ท่านมูราดิน คงรอสงครามนี้ไม่ไหวแล้วสิท่า";
		}
			break;
		case 209 :
		{
			message = "ท่านซันซัน ยังขึ้เล่นเช่นเดิมเลยรึ!?";
		}
			break;
		case 210 :
		{
			message = "ท่านแอนเนโมเน่ยังใจดีอยู่เสมอสินะ?";
		}
			break;
		case 211:
		{
			message = "ใช้ฝีมือของเจ้าบอกเล่าเรื่องราวให้ข้าฟังสิ!";
		}
			break;
		case 212:
		{
			message = "ด้วยเกียรติของนักรบจง สู้ให้สุดฝีมือ";
		}
			break;
		case 213:
		{
			message = "เก่งขึ้นมากนี่ไอ้หนู ข้าจะเอาจริงแล้วสินะ";
		}
			break;
		case 214:
		{
			message = "ระวังล่ะ เผ่าเสือมักจะซ่อนเล็บไว้เสมอ";
		}
			break;
		case 215:
		{
			message = "โฮกก อย่าประมาทข้าให้มากนัก เจ้าหนู";
		}
			break;
		case 216:
		{
			message = "หนวดนี่ไม่ได้มีไว้แค่ประดับหน้าหรอกนะ";
		}
			break;
		case 217:
		{
			message = "ฮึ ฮึ อย่าเพิ่งรีบล้มไปล่ะ";
		}
			break;
		case 218:
		{
			message = "ให้ข้าดูสิว่าเจ้าเหมาะสมกับคำว่าผู้กล้ารึยัง?";
		}
			break;
			
		// 219 is the last code handled; the blank line before it does not affect the switch, which
		// matches it like the others.
		case 219:
		{		
			message = "การเดินทางของเจ้าเพิ่งเริ่มต้นเท่านั้น!";
		}
			break;

		}
		return message;
	}
}
