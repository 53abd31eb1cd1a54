/*
 * Supplies Thai dialogue text for codes 200 to 293 through a static lookup that returns null for
 * any code without a case. The codes fall into two parallel sequences, 200 to 243 and 250 to 293.
 * Their runs start on matching units digits (201, 211, 221 and 251, 261, 271), and several strings
 * are shared between them. The class is a MonoBehaviour, but getMessage is static and uses no
 * instance state.
 */
using UnityEngine;
using System;

[Serializable]
public class Q2_HungryXinfu_thai : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Codes outside every run leave this null, which is what the method returns. Examples are
		// 210, 226 and 294.
		string message = null;
		switch(code)
		{
		// 200 stands alone and 201 starts the next run. In the second sequence, 250 runs straight
		// into 251 to 254.
		case 200: message = "ตาลุงนั่นคงไปกินอาหารของจามอนแล้วสินะ..."; break;

		case 201: message = "หิวจัง ฮูก"; break;
		case 202: message = "เจ้าคือคนที่รับงานของข้าจากมีมี่สินะ ฮูก"; break;
		case 203: message = "ข้าชื่อ ซินฟู เจ้าของร้านไอเท็ม"; break;
		case 204: message = "ขายไอเท็มสารพัดอย่าง ไม่ใช่ร้านธรรมดาๆหรอกนะ"; break;
		case 205: message = "แต่เรื่องนั้นช่างมันเถอะ...ตอนนี้ข้าหิวมาก"; break;
		case 206: message = "เรื่องมีอยู่ว่าข้าลืมปิ่นโตไว้ที่ภรรยา"; break;
		case 207: message = "ภรรยาข้าเป็นนกแสก ขายยาอยู่ที่ค่ายทหารฝึกหัด"; break;
		case 208: message = "ช่วยไปเอาปิ่นโตที่ข้าลืมไว้แทนข้าที"; break;
		// 209 and 254 differ only by the trailing space in 209, so comparing the two strings with
		// == gives false.
		case 209: message = "เอ่อ ข้าต้องเฝ้าร้านน่ะ ช่วยทีนะ ฮูก "; break;

		// 211 and 261 return identical strings. So do 225 and 276, 234 and 284, 242 and 292, and
		// 243 and 293.
		case 211: message = "เร่เข้ามาๆ สนใจยาถูกๆ ดีๆ บ้างมั้ยจ๊ะ"; break;
		case 212: message = "อะไรนะ ตาลุงนั่นฝากเจ้าให้มาเอาปิ่นโต" ; break;
		case 213: message = "หลินไม่ให้หรอก"; break;
		case 214: message = "หลินรู้นะว่าเค้าแอบไปกินอาหารคุณกุ๊กจามอนประจำ"; break;
		case 215: message = "เห็นบอกว่าเด็กเสิร์ฟน่ารักนักนี่"; break;

		case 221: message = "หิวมากเลย ฮูก ..ไม่ได้ปินโตมาเหรอ?"; break;
		case 222: message = "นางยังโกรธที่ข้าแอบไปกินร้านคุณจามอนสินะ"; break;
		case 223: message = "เจ้าช่วยบอกนางแทนข้าทีนะว่า ข้าไปกินร้านนั้น.."; break;
		case 224: message = "เพื่อจะได้ซาบซึ้งว่านางทำอร่อยกว่าแค่ไหน เท่านั้นแหละ"; break;
		case 225: message = "ช่วยทีนะ ฮูก"; break;

		case 231: message = "เจ้าอีกแล้วเหรอ!?"; break;
		case 232: message = "เขาบอกว่าอาหารของหลินอร่อยกว่าของคุณจามอน?"; break;
		case 233: message = "แสดงว่าลิ้นตาลุงนั่นใช้ได้เหมือนกันนะเนี่ย"; break;
		case 234: message = "เอ้านี่ ปิ่นโตของเขาจ้ะ"; break;

		case 241: message = "ท้องจะทะลุแล้ว ฮูก ได้มาแล้วเหรอฮูก?"; break;
		case 242: message = "ฮูก ขอบใจเจ้ามากจริงๆ ข้าหิวจะแย่อยู่แล้ว"; break;
		case 243: message = "ข้ามีของตอบแทนนิดหน่อย เจ้าไปเอาที่มีมี่แล้วกันนะ"; break;

		case 250: message = "ว่ายังไง ตานกฮูกนั่นชอบปิ่นโตวันนี้มั้ย?"; break;
		case 251: message = "หิวจัง ฮูก เอาปิ่นโตมากินดีกว่า"; break;
		case 252: message = "อ๊ะ ลืมไปข้าลืมไว้ที่บ้าน เลยจะจ้างเจ้าไปเอาให้หน่อย"; break;
		case 253: message = "ยังไงก็ ช่วยไปเอาปิ่นโตที่ข้าลืมไว้กับหลินหลินที"; break;
		case 254: message = "เอ่อ ข้าต้องเฝ้าร้านน่ะ ช่วยทีนะ ฮูก"; break;

		case 261: message = "เร่เข้ามาๆ สนใจยาถูกๆ ดีๆ บ้างมั้ยจ๊ะ"; break;
		case 262: message = "อะไรนะ ตาลุงนั่นฝากเจ้าให้มาเอาปิ่นโต!?"; break;
		case 263: message = "แย่จริงๆ เมื่อไหร่จะหายนิสัยขี้ลืมซะทีนะ"; break;
		case 264: message = "ฝากบอกตาลุงนั่นด้วยว่า ให้เขามาเอาเอง"; break;
		case 265: message = "ถึงหลินจะหายโกรธแล้ว..."; break;
		case 266: message = "แต่หลินก็ไม่ชอบที่เขาใช้คนอื่นอยู่ดี"; break;
		case 267: message = "เป็นแบบนี้หลินไม่ให้หรอก"; break;

		case 271: message = "หิวมากเลย ฮูก ได้ปิ่นโตมารึยัง?"; break;
		case 272: message = "ฮ้า นางบอกให้ข้าเดินไปเอาเอง!"; break;
		case 273: message = "เจ้าช่วยบอกนางแทนข้าทีนะว่า..."; break;
		case 274: message = "ตอนนี้ ร้านข้ากำลังขายดี ข้าทิ้งร้านไปไม่ได้หรอก"; break;
		case 275: message = "ไม่งั้น ข้าจะเอาเงินที่ไหนไปซื้อของขวัญไปให้นางล่ะ"; break;
		case 276: message = "ช่วยทีนะ ฮูก"; break;

		case 281: message = "เจ้าอีกแล้วเหรอ!? หลินบอกแล้วไงว่าให้เขามาเอาเอง"; break;
		case 282: message = "อะไรนะ เขาบอกว่าต้องขายของเก็บเงินซื้อของขวัญให้หลิน"; break;
		case 283: message = "แต่แย่จริงๆ เมื่อไหร่จะหายนิสัยขี้ลืมซะทีนะ"; break;
		case 284: message = "เอ้านี่ ปิ่นโตของเขาจ้ะ"; break;

		// The final run, 291 to 293, differs from 241 to 243 only in its first line.
		case 291: message = "ท้องจะทะลุแล้ว ฮูก ได้ปิ่นโตมาแล้วหรอ!?"; break;
		case 292: message = "ฮูก ขอบใจเจ้ามากจริงๆ ข้าหิวจะแย่อยู่แล้ว"; break;
		case 293: message = "ข้ามีของตอบแทนนิดหน่อย เจ้าไปเอาที่มีมี่แล้วกันนะ"; break;
		}

		// Returns the matched string, or null when no case assigned one.
		return message;
	}
}
