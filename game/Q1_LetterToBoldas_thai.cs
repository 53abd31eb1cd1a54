/*
 * Looks up the Thai dialog text for this quest by integer code through a static switch and returns
 * null for any code it does not list. Codes 100 to 131 sit under the first comment group and 150
 * to 181 under the second. Neither group is contiguous: 111 to 120, 130, 155 to 170 and 175 to 180
 * are all absent.
 */
using System;

[Serializable]
public class Q1_LetterToBoldas_thai : UnityEngine.MonoBehaviour
{

	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			//Meeting Panda
			case 100:
			msg = "ฮืม? ผู้กล้าฝึกหัดคนใหม่รึ ไม่เคยเห็นหน้า";
			break;
			case 101:
			msg = "สวัสดี คุณเป็นผู้กล้าฝึกหัดใช่มั้ย";
			break;
			case 102:
			msg = "ฉันคือ แพนด้าแดง มีหน้าที่มอบภารกิจให้แก่ผู้กล้า";
			break;
			case 103:
			msg = "หลังจากนี้เราคงได้ร่วมงานกันอีกมากมาย";
			break;
			case 104:
			msg = "แต่ก่อนที่จะปฏิบัติภารกิจนั้น";
			break;
			case 105:
			msg = "คุณควรจะไปแนะนำตัวกับคุณโบลดาสซะก่อน";
			break;
			case 106:
			msg = "คุณโบลดาส เป็นแม่ทัพของเมืองแสง";
			break;
			case 107:
			msg = "เขาอยู่ในศูนย์บัญชาการที่ ถนนใจกลางเมืองแสง";
			break;
			case 108:
			msg = "สังเกตง่ายๆ ที่ที่มีคุณทหารเสือดำเยอะๆน่ะ";
			break;
			case 109:
			msg = "เข้าไปจะเจอคนที่ถือดาบใหญ่ๆ ไว้หนวด คนนั้นแหละ";
			break;
			case 110:
			msg = "นี่เป็นจดหมายแนะนำตัว เขียนชื่อลงไปได้เลย";
			break;

			case 121:
			msg = "ฮืม? เจ้าเอาอะไรมาให้ข้ารึ";
			break;
			case 122:
			msg = "โอ้ จดหมายแนะนำตัวนี่เอง เจ้าเป็นผู้กล้าฝึกหัดสินะ";
			break;
			case 123:
			msg = "ข้าคือ โบลดาส เป็นแม่ทัพของเมืองแสงแห่งนี้";
			break;
			case 124:
			msg = "ดูแล้วเจ้าน่าจะเป็นกำลังให้กับท่านอัลคาเซียได้";
			break;
			case 125:
			msg = "อีกไม่นานจะมีการคัดเลือกผู้กล้า";
			break;
			case 126:
			msg = "หน้าที่ของเจ้าในตอนนี้ก็คือ ฝึกฝน";
			break;
			case 127:
			msg = "เพื่อที่จะสามารถปกป้องเมืองแสงนี้ต่อไปในอนาคต";
			break;
			case 128:
			msg = "จากนี้ไปคงต้องเจออะไรอีกมาก พยายามเข้าล่ะ";
			break;
			case 129:
			msg = "กลับไปรายงานกับมีมี่ด้วย ว่าเจ้าจัดการเรียบร้อยแล้ว";
			break;

			case 131:
			msg = "เจอคุณโบลดาสแล้วใช่มั้ย?";
			break;

			//Recover Letter
			case 150:
			msg = "ฮืม? โอ้ เจ้านี่เองมีธุระอะไรรึเปล่า?";
			break;
			case 151:
			msg = "เอ๋ อีกแล้วเหรอเนี่ย!?";
			break;
			case 152:
			msg = "คุณผู้กล้า ผมมีเรื่องต้องรบกวนหน่อย";
			break;
			case 153:
			msg = "คือว่า คุณโบลดาสเขาลืมประทับตราบนเอกสารน่ะสิ";
			break;
			case 154:
			msg = "ช่วยเอาไปให้เขาด้วยนะ";
			break;
			// 174 returns exactly the same literal as 129, so two codes in different groups share
			// one line.
			case 171:
			msg = "โอ้ เจ้าอีกแล้วรึมีธุระอะไรล่ะ";
			break;
			case 172:
			msg = "แย่จริง ข้าลืมประทับตราอีกแล้วเหรอเนี่ย";
			break;
			case 173:
			msg = "ขอโทษด้วยนะ ที่ทำให้ต้องวุ่นวาย";
			break;
			case 174:
			msg = "กลับไปรายงานกับมีมี่ด้วย ว่าเจ้าจัดการเรียบร้อยแล้ว";
			break;

			// 181 is the only code after 174; 175 to 180 match no case and return null.
			case 181:
			msg = "คุณโบลดาสประทับตราให้หรือยัง?";
			break;




		}
		// A null result comes only from an unlisted code, since no case assigns null or an empty
		// string.
		return msg;
	}

}
