/// <summary>
/// Returns the Thai line for a code in one large switch. Hundreds-based codes cover 101, 201–205,
/// 301–305 and 401–405. Six consecutive codes run from 1001 to 1006. Two-digit codes form three
/// runs of nine: 11–19, 21–29 and 31–39. Unknown codes return an empty string rather than null.
/// </summary>
[System.Serializable]
public class M916_CityUnderSiege_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Empty default: codes such as 206, 20 or 1007 return "", so checking for an empty result
		// marks the end of any run.
		string message=string.Empty;
		switch(code)
		{
		case 101:
			message="พวกหุ่นมันมาถึงนี่แล้วเหรอเนี่ย!?";
			break;
		case 201:
			message="ทุกคนสู้ตาย ปกป้องร้านของพวกเราไว้ให้ได้!";
			break;
		case 202:
			message="ทุกคนสู้ตาย ปกป้องร้านของพวกเราไว้ให้ได้!";
			break;
		case 203:
			message="โห มันบุกมาเยอะจริงๆ เลย พวกทัพหน้ามัวทำอะไรอยู่";
			break;
		case 204:
			message="พวกทหารเสืองี่เง่า มันบินข้ามหัวมาบุกเมืองแล้ว!";
			break;
		case 205:
			message="อยากบุกเมืองแสงเรอะ? มาชิมอีโต้ข้าก่อนหน่อย!";
			break;
		case 301:
			message="หุ่นพวกนี้มาเยอะเหลือเกิน พวกเราจะไหวมั้ยเนี่ย";
			break;
		case 302:
			message="มันจะบุกมาทำไมตอนนี้ ร้านข้ายังผ่อนไม่หมดเลย";
			break;
		case 303:
			message="มาเลย! ให้รู้ซะบ้างว่ากุ๊กสมัยนี้ต้องผ่านโลกกรูเม่มาแล้ว!";
			break;
		case 304:
			message="เข้ามาเลยพวกหุ่นกระป๋อง ข้าจะได้ออกกำลังไดเอ็ทแล้ว!";
			break;
		case 305:
			message="จบศึกนี้แล้ว จะเอาพวกมันมาทำกระทะแม่เหล็ก!";
			break;
		case 401:
			message="นี่คงเป็นเหตุการณ์ที่ท่านอัลคาเซียเตือนไว้สินะ ฮูก";
			break;
		case 402:
			message="ทุกคนสู้ๆ ให้มันรู้ฤทธิ์สมาคมพ่อค้าซะบ้าง ฮูกๆ";
			break;
		case 403:
			message="ไอ้พวกนี้มันขี้โกง บินข้ามกองทัพโบลดาสมาถึงนี่!";
			break;
		case 404:
			message="มันบุกมาถึงนี่เลยเหรอ พวกเราจะรอดมั้ยเนี่ย ฮูกๆ";
			break;
		case 405:
			message="ฮูกๆ ถ้ารอดชีวิตไปได้ จะลดครึ่งราคาทุกอย่างเลย";
			break;
		// Stepping upward from 1001 and stopping at the first empty result yields exactly six
		// lines.
		case 1001:
			message="ชาวเมืองทั้งหลายไม่ต้องกลัว";
			break;
		case 1002:
			message="ท่านอัลคาเซียกำลังจะร่ายเวทปกป้องเมืองแล้ว";
			break;
		case 1003:
			message="…ในนามแห่งอัลคาเซียเทพแห่งแสงสว่าง!";
			break;
		case 1004:
			message="เหล่ากองทัพเหล็กผู้นำหายนะจากอดีตมาสู่ปัจุบันเอย";
			break;
		case 1005:
			message="ขอเจ้าจงกลับสู่ห้วงนิทราอีกครั้งเถิด...";
			break;
		case 1006:
			message="มหาเวทแห่งแสง จงปกป้องชาวเมืองแห่งเรา!";
			break;
		// The two-digit cases sit after the thousands cases, but each label is a distinct
		// constant. Their order in the switch never changes which case matches, so whole runs can
		// be moved freely.
		case 11:
			message = "มาเลย ฉันน่ะเก่งกว่าพวกทหารอีก!";
			break;
		case 12:
			message = "มีตัวให้ลองอีโต้ใหม่เพียบเลย!";
			break;
		case 13:
			message = "ได้เวลาสาธิตสินค้าใหม่แล้ว!";
			break;
		case 14:
			message = "ท่าทางจะมีเหล็กไว้ใช้ไปอีกปีแฮะ";
			break;
		case 15:
			message = "ข้าจะสู้จนกว่าไม่มีอาวุธให้ใช้!(แต่มีเยอะนะ)";
			break;
		case 16:
			message = "เร่เข้ามาๆ อีโต้ราคาถูกๆจ้า!";
			break;
		case 17:
			message = "เสร๊จศึกนี้ ฉันขอซื้อซากหุ่นพวกนี้นะ";
			break;
		case 18:
			message = "ใครอยากซื้ออีโต้ข้า มาซื้อที่ร้านได้เลย";
			break;
		case 19:
			message = "ไม่มีอะไรที่ซันปังตอข้องข้าตัดไม่ขาด!";
			break;
		// The 21–29 run holds nine lines. Code 20 has no case and returns empty, so this run
		// cannot be reached by counting on from 19.
		case 21:
			message = "เปิดร้านหม้อไฟดีไหมเนี่ย เหล็กเพียบ";
			break;
		case 22:
			message = "ได้เหล็กทำหม้อแล้ว ฮ่าๆๆๆ";
			break;
		case 23:
			message = "ชิมคราบขยะสดบนตะหลิวข้าหน่อย!";
			break;
		case 24:
			message = "ง่ำ! ถุย! รสชาติจืดชืดสิ้นดี!";
			break;
		case 25:
			message = "โอ่ร่าๆๆๆๆๆๆ ตะหลิวสยบมาร!";
			break;
		case 26:
			message = "คิดจะตีพุงข้ารึ? เปล่าประโยชน์ๆๆๆ!";
			break;
		case 27:
			message = "18 กระบวนท่า สำนักตะหลิวบิน!";
			break;
		case 28:
			message = "นี่แนะๆ อ๊ะ! ตะหลิวเบี้ยว";
			break;
		case 29:
			message = "เห้อ~ ถ้าเอาเจ้าพวกนี้มาทำกับข้าวได้คงดีสิ";
			break;
		// The 31–39 run likewise starts past an unlisted 30. Code 40 is unlisted too and returns
		// empty.
		case 31:
			message = "โอย บินไม่ขึ้น หนักพุง...";
			break;
		case 32:
			message = "ยาจ้ายา อันละ 1000g นะ";
			break;
		case 33:
			message = "ยาหม่องตรากระโถนทอง ทาถูๆ";
			break;
		case 34:
			message = "ไปทางอื่นไป๊ ฮูกๆ";
			break;
		case 35:
			message = "หลินหลินอยู่ไหน จะไม่นอกใจแล้ว";
			break;
		case 36:
			message = "กินยาไม่คืนขวด ระวังปรับ100gนะ";
			break;
		case 37:
			message = "นี่! ยืนนิ่งๆหน่อยได้ไหม ข้าปาไม่โดน";
			break;
		case 38:
			message = "เย้ย! เจ้าพวกหุ่นเล็งปืนมาทางข้าแล้ว";
			break;
		case 39:
			message = "อุ้ย~ ยาหมด (ล้อเล่นน่ะ)";
			break;
		}
		// Every case only assigns and breaks, so this single return is the method's one exit for
		// both matched and unmatched codes.
		return message;
	}
}
