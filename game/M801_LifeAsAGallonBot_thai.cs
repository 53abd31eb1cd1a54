/*
 * Maps dialogue codes to fixed Thai lines grouped in five runs, 101–104, 201–209, 301–304, 401–402
 * and 501–502, and returns null for any code between or beyond them. None of the lines depend on
 * the character, so the lookup reads no outside state.
 */
using UnityEngine;
public class M801_LifeAsAGallonBot_thai : MonoBehaviour {
	
	public static string getMessage (int code){
		string message = null;
		switch(code){
		case 101 :
		{
			message = "ฮ่าๆๆ ตอนนี้ข้าได้ไอเดียสำหรับหุ่นตัวใหม่แล้ว";
		}
			break;
		case 102 :
		{
			message = "มันช่างบรรเจิด กิ๊บเก๋ ยูเรก้าเจ็ด อะไรเช่นนี้";
		}
			break;
		case 103 :
		{
			message = "เฮ้ เจ้าพวกหุ่นกระป๋องที่เฝ้าห้องต้มน้ำน่ะ!";
		}
			break;
		case 104 :
		{
			message = "ข้าจะเร่งเครื่องแล้ว ดูแลท่อดีๆ นะอย่าให้รั่วล่ะ!";
		}
			break;
		// Only the 201–209 run carries a speaker name inside the string itself, as the text before
		// the colon, so anything displaying these lines receives that prefix as part of the
		// message.
		case 201 :
		{
			message = "Zappa: เฮ้ เจ้าพวกหุ่นกระป๋องชักช้าไรอยู่ รีบทำงานเข้าเซ่";
		}
			break;
		case 202 :
		{
			message = "Zappa: ใครทำงานชักช้าอดกินน้ำมันไม่รู้ด้วย";
		}
			break;
		case 203 :
		{
			message = "Zappa: ฮ่าๆๆๆ c ยกกำลังเก้าสิบเก้าคูณศูนย์!";
		}
			break;
		case 204 :
		{
			message = "Zappa: ว้าก สุดยอดจริงๆ Devil Kaiser Mk-II";
		}
			break;
		case 205 :
		{
			message = "Zappa: เจ้าพวกผู้กล้าคอยดูเถอะ เจอกันคราวหน้าอึ้งแน่!";
		}
			break;
		case 206 :
		{
			message = "Zappa: เจ้าหุ่นกระป๋องไปหยิบน้ำมะพร้าวมาหน่อยสิ!";
		}
			break;
		case 207 :
		{
			message = "Zappa: ข้าวเย็นวันนนี้ข้าขอข้าวผัดทองคำนะ";
		}
			break;
		case 208 :
		{
			message = "Zappa: อ๊าก Devil Kaiser Mk-II ระเบิดไปซะแล้ว!";
		}
			break;
		case 209 :
		{
			message = "Zappa: ระเบิดช่างมัน! เร่งเครื่อง 45000%!!";
		}
			break;
		case 301 :
		{
			message = "เฮ้ ห้องข้างล่าง อย่าอู้เซ่!";
		}
			break;
		case 302 :
		{
			message = "ไอ้เจ้าหุ่นกระป๋อง คืนนี้ไม่ต้องกินน้ำมันนะ!";
		}
			break;
		case 303 :
		{
			message = "เจ้ย! พลังงานตกแล้ว ห้องข้างล่างเกิดอะไรขึ้น!!!";
		}
			break;
		case 304 :
		{
			message = "ว้าก หุ่น Devil Kaiser Mk-III ของข้า!";
		}
			break;
		case 401 :
		{
			message = "ฐะ-ฐานทัพของข้า!!!!!!!";
		}
			break;
		case 402 :
		{
			message = "ไอ้หุ่นกระป๋อง! ข้าจะจับพวกแกแยกส่วนทำ Mk-IV!";
		}
			break;
		case 501 :
		{
			message = "วะ-ฮะ-ฮ้า สำเร็จแล้ว! Shin Devil Kaiser!";
		}
			break;
		case 502 :
		{
			message = "คราวนี้แหละ ตุ่นจะครองโลกให้ดู!!!";
		}
			break;
		}
		// An unlisted code such as 105 or 210 matches no case and returns the initial null.
		return message;
	}
}
