/// <summary>
/// Static code-to-text lookup for Thai lines, with codes in blocks grouped by their tens digit: 101
/// to 109, 201 to 209, 211 to 219, 221 to 229 and 231 to 239, plus a lone 903. Numbers ending in
/// zero, such as 210, 220 and 230, have no case and so return null. The 2xx strings explain stats,
/// skills, status effects and a rank board, while 903 holds the line for having no rank for the
/// previous week. The method reads no state, so the same code always gives the same string.
/// </summary>
[System.Serializable]
public class T52_CentralSquare_thai : UnityEngine.MonoBehaviour
{
		public static string getMessage(int code)
		{
				switch (code)
				{
						case 101:
								return "ยินดีต้อนรับสู่ศูนย์บัญชาการของข้า!";

						case 102:
								return "...(ดูเหมือนท่านโบลดาสจะยืนหลับใน)";

						case 103:
								return "ดาบที่ข้าถือนี้เป็นดาบประจำตัวของข้า ไม่ใช่ไม้นวดแป้งอย่างที่เจ้าเคยเห็น";

						case 104:
								return "ถ้าเจ้าต้องการให้ข้าช่วยอะไร มาบอกข้าได้";

						case 105:
								return "ท่านอัลคาเซียคาดหวังกับพวกเจ้าไว้มาก";

						case 106:
								return "ท่านอัลคาเซียทำนายว่าการเดินทางของเจ้าสำคัญมาก";

						case 107:
								return "...อย่าทำให้ท่านอัลคาเซียและทุกคนผิดหวังล่ะ";

						case 108:
								return "ทหาร! ตื่น!";

						case 109:
								return "ฮืม? เจ้าได้กลิ่นอะไรหอมๆ จากร้านปลาวาฬมั้ย?";

						case 201:
								return "อย่าลืมอัพค่าพลังและสกิลทุกครั้งที่ได้เลเวลใหม่!";

						case 202:
								return "เมื่อเลเวลอัพ เจ้าจะได้รับค่าพลังโบนัสสองหน่วย";

						case 203:
								return "เจ้าสามารถอัพสกิลใหม่ได้ทุกครั้งที่เลเวลอัพ";

						case 204:
								return "สกิลบางสกิลต้องใช้เลเวลที่สูงพอในการอัพ";

						case 205:
								return "เจ้าสามารถเลือกอัพสกิลต่างๆ ได้เรียงตามสาย";

						case 206:
								return "สกิลที่พร้อมใช้จะขึ้นเป็นภาพที่สว่างขึ้นมา";

						case 207:
								return "สกิลที่ชื่อสีแดงหรือกรอบสีไม้เป็นสกิล active สีน้ำเงินหรือกรอบสีเทาเป็นสกิล passive";

						case 208:
								return "สกิลที่ sp มีสีแดงแปลว่า sp จะลดลงเมื่อใช้";

						case 209:
								return "สกิลที่ sp มีสีน้ำเงินแปลว่า sp จะไม่ลดลงเมื่อใช้";

						// 211 to 218 each name one stat abbreviation (atk, def, agi, vit, int,
						// cha, tal, lck) followed by what it affects, and 219 is a closing remark
						// on all of them.
						case 211:
								return "ค่า atk  ใช้ในการคำนวนพลังการโจมตีปกติ";

						case 212:
								return "ค่า def ลดค่าความเสียหายทั้งหมดและเพิ่มค่าการรับ ko";

						case 213:
								return "ค่า agi เพิ่มความเร็วในการวิ่งและลด cooldown ของSkillต่างๆ";

						case 214:
								return "ค่า vit เพิ่มค่าเต็มของ hp";

						case 215:
								return "ค่า int เพิ่มค่าเต็มของ mp และความเร็วในการร่ายเวท";

						case 216:
								return "ค่า cha เพิ่มหรือลดระยะเวลาของการติดสถานะต่างๆ";

						case 217:
								return "ค่า tal เพิ่มค่า sp และเพิ่มพลังของท่าสกิลและเวทต่างๆ";

						case 218:
								return "ค่า lck สุ่มเพิ่มพลังและโอกาสสำเร็จของสกิลต่างๆ ";

						case 219:
								return "ทุกค่าพลังนั้นสำคัญ ต่างกันขึ้นอยู่กับวิธีใช้";

						// 221 to 229 cover stealth, ko, hate and status stacking; 225 states that
						// healing skills build hate at double the rate.
						case 221:
								return "การหายตัวจะไม่ได้ผลถ้าถูกเห็นตัวจากศัตรูแล้ว";

						case 222:
								return "ท่าสกิลบางท่าจะไม่มีการสร้างค่า ko";

						case 223:
								return "พวกพืชจะตายทันทีที่ถูกทำ ko";

						case 224:
								return "ทุกครั้งที่เราโจมตีหรือใช้สกิลจะสร้างค่า hate ขึ้น";

						case 225:
								return "สกิลรักษาต่างๆ จะสร้าง hate ขึ้นเป็นสองเท่า";

						case 226:
								return "การโจมตีปรกติสามารถสร้างค่า ko ได้";

						case 227:
								return "สถานะชนิดและระดับเดียวกันเมื่อทำการStack สถานะนั้นจะถูกเพิ่มขึ้นไปอีกระดับ";

						case 228:
								return "ท่าสกิลบางท่าก็สามารสร้างค่า ko ได้เช่นกัน";

						case 229:
								return "สถานะบางสถานะสามารถรวมกันเป็นสถานะใหม่ได้";

						// 231 to 239 concern the rank board and its weekly and monthly rewards.
						case 231:
								return "นี่คือ rank board บอกคะแนนของอาทิตย์ที่แล้ว";

						case 232:
								return "จงอย่ายึดติดกับสิ่งที่ตาเห็น คะแนนของเจ้าไม่ใช่สิ่งที่จะตายตัวตลอดไป";

						case 233:
								return "อย่าลืมดู rank board ของแต่ละเดือนด้วยล่ะ";

						case 234:
								return "การฝึกฝนที่ดีที่สุดคือการต่อสู้จริง";

						case 235:
								return "คนที่ทำคะแนนได้ดีในแต่ละอาทิตย์จะได้ rp พิเศษ";

						case 236:
								return "คนที่ได้ที่หนึ่งในแต่ละเดืิอนจะได้ของรางวัลพิเศษ";

						case 237:
								return "ว่าไง เจ้าได้ลำดับที่เท่าไหร่?";

						case 238:
								return "เจ้าจะวัดตัวเองได้ ต้องรู้จักฝีมือคนอื่นเสียก่อน";

						case 239:
								return "ชื่อเสียงเกียรติยศเป็นสิ่งดี ถ้าไม่ได้มาจากการอวดโม้โป้ปด";

						// 903 stands apart as the only code above 239 here, so 901 or 902 return
						// null.
						case 903:
								return "ไม่มี rank อาทิตย์ที่แล้ว";

				}
						// Any code without a case lands here, for example 110, 240 or 904.
						return null;
		}
}
