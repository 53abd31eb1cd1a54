/*
 * Maps dialog codes 2200 to 2244 of this quest to Thai strings through a static switch and returns
 * null when a code is not listed. Codes 2200 to 2211 run without a gap. The later groups start at
 * 2221, 2231 and 2241, which leaves 2212 to 2220 and the other in-between ranges unmatched.
 */
using System;
[Serializable]
public class Q22_DesignerDisfavour_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			case 2200:
			msg = "วันนี้อีฟส์ดูหงุดหงิดเป็นพิเศษ คงมีอะไรไม่ถูกใจแน่";
			break;
			case 2201:
			msg = "ต๊าย! เจ้าใส่รองเท้าแบบนั้นมาเหยียบร้านข้าได้ยังไง!";
			break;
			case 2202:
			msg = "อุ๊บ! หลุดปากไป... ยินดีต้อนรับ ท่านผู้กล้า";
			break;
			case 2203:
			msg = "ข้าคือ อีฟส์ ผู้เชี่ยวชาญเรื่องความงาม";
			break;
			case 2204:
			msg = "ถ้าเป็นเรื่องเสื้อผ้าหน้าผมขอให้ถามข้า";
			break;

			//dialog2
			case 2205:
			msg = "ข้าเห็นการแต่งตัวของท่านแล้วข้าทนไม่ไหว";
			break;
			case 2206:
			msg = "เครื่องประดับนั้น ทั้งโทรม ทั้งเก่า";
			break;
			case 2207:
			msg = "และที่สำคัญคือ เชยและไร้รสนิยมสุดๆ!";
			break;
			case 2208:
			msg = "คราวนี้เป็นกรณีพิเศษข้าจะออกแบบเครื่องประดับให้ท่าน";
			break;
			case 2209:
			msg = "นี่เป็นรายการวัสดุที่ต้องใช้";
			break;
			case 2210:
			msg = "เปลือกไม้ เศษผ้า ใบต้นสน อย่างละ 2 ชิ้น";
			break;
			case 2211:
			msg = "คุณสไตน์น่าจะมี เขาเก็บของไว้เยอะ";
			break;

			//fb_dialog1
			case 2221:
			msg = "หืม? คุณอีฟส์ให้มาขอของจากข้า?";
			break;
			case 2222:
			msg = "อืมม.. โอเค ของที่ต้องใช้ก็มี...";
			break;
			case 2223:
			msg = "ข้าขอหาก่อนสักครู่นะ";
			break;

			//fb_dialog2
			case 2231:
			msg = "เอ่อ.. ข้าจำไม่ได้แล้วว่าเอาไปเก็บไว้ตรงไหนน่ะสิ";
			break;
			case 2232:
			msg = "ถ้ารอข้าหาคงใช้เวลาหลายวัน";
			break;
			case 2233:
			msg = "ท่านคงต้องหาเองแล้วล่ะ";
			break;

			//fb_dialog3
			case 2241:
			msg = "ข้าก็ลืมไปว่าคุณสไตน์ ไม่ค่อยจัดของซักเท่าไหร่";
			break;
			case 2242:
			msg = "แต่ท่านก็ยังหามาได้ รอข้าซักประเดี๋ยวนะ";
			break;
			case 2243:
			msg = "ข้าจะทำเครื่องประดับให้เอง แล้วจะเอาไปฝากไว้ที่คุณมีมี่";
			break;
			case 2244:
			msg = "อย่าลืม อยากรู้เรื่องความงาม ถามอัลปาก้า !";
			break;
		}
		// Returns null for codes such as 2224 or 2234 that fall between the groups.
		return msg;
	}

}
