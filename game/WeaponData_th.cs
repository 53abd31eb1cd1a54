/*
 * Looks up a fixed description text for a short code string and returns an empty string when the
 * code is not listed. Each code is the literal prefix "w_", then a three-letter group such as
 * "wlf" or "bat", then a number, as in "w_wlf10". Every description is a Thai-script literal
 * written directly into one large switch inside the static method getDes. No state is kept between
 * calls and nothing is loaded from files or assets, so a caller may use WeaponData_th.getDes at
 * any time and in any order without creating or finding an instance.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
/// <summary>
/// The class declares no instance fields, so serializing an instance carries no data. All the
/// content lives in the string literals inside getDes, and changing a description means editing
/// that method and rebuilding.
/// </summary>
[Serializable]
public class WeaponData_th : MonoBehaviour
{
	/// <summary>
	/// The public parameterless constructor does no work. Unity creates MonoBehaviour instances
	/// itself when the component is added or loaded. Because there is no field to initialise,
	/// nothing has to run before getDes is called, and getDes needs no instance in any case.
	/// </summary>
	public WeaponData_th()
	{
	}

	/// <summary>
	/// Returns the description for nCode by exact, case-sensitive, ordinal comparison against the
	/// case labels. Calling getDes("w_wlf10") returns the literal assigned in that case. Calling
	/// getDes("W_WLF10"), getDes(" w_wlf10") or getDes("wlf10") returns an empty string, because
	/// nothing here changes case, trims spaces or adds the prefix. A null nCode matches no constant
	/// label, and since there is no default branch it also ends with the empty string. A null
	/// argument does not throw.
	/// </summary>
	public static string getDes(string nCode)
	{
		// The empty string is the only fallback. Every case overwrites it, and no default branch
		// exists, so an unmatched code leaves this value in place and it is returned. Callers can
		// tell "not listed" apart from a real description only by checking for length zero, for
		// example with string.IsNullOrEmpty. The method never returns null.
		string strName = string.Empty;
		// C# rejects two identical case labels at compile time, so each code maps to exactly one
		// text, and adding a code that already exists stops the build. The order of the cases does
		// not affect which one matches. Codes placed near the end, such as "w_wlf60", are found
		// just as directly as "w_wlf1", so a new case can go anywhere in the switch.
		switch (nCode)
		{
			// First block for group "wlf". In this first block, each of the twelve groups covers
			// the same 41 numbers: 1, 2, 5, 10 to 12, 14, 15, 19, 21 to 25, 31 to 36, 39 to 52,
			// 56, 58, 59, 65, 66, 68 and 80. Numbers 3, 60 to 62, 69 and 79 for every group appear
			// further down. A number covered by none of these, such as "w_wlf4" or "w_wlf13",
			// falls through to the empty result.
			case "w_wlf1":
			{
				strName = "ดาบฝึกหัดของหมาป่า ทำจากไม้";
				break;
			}
			case "w_wlf2":
			{
				strName = "ดาบฝึกหัดของหมาป่า ทำโลหะ";
				break;
			}
			case "w_wlf5":
			{
				strName = "พัดแฟนคลับกองทัพกีบแกะ ของหมาป่า";
				break;
			}
			// "w_wlf10", "w_wlf11" and "w_wlf12" return character-for-character identical text, so
			// a caller cannot tell these three codes apart from the description alone. Each case
			// holds its own copy of the literal. Editing one of them leaves the other two
			// unchanged, so a shared wording has to be edited in all three places.
			case "w_wlf10":
			{
				strName = "ดาบโค้งพื้นฐานของหมาป่า";
				break;
			}
			case "w_wlf11":
			{
				strName = "ดาบโค้งพื้นฐานของหมาป่า";
				break;
			}
			case "w_wlf12":
			{
				strName = "ดาบโค้งพื้นฐานของหมาป่า";
				break;
			}
			case "w_wlf14":
			{
				strName = "ดาบหัวใจคู่แห่งความรัก ที่ใช้บอกว่าเธอกับฉันจะฝ่าฟันไปด้วยกัน";
				break;
			}
			case "w_wlf15":
			{
				// The description embeds the Latin-script word "blind" inside Thai text. getDes
				// only returns that text. Nothing in this method reads the word or applies
				// anything based on it, and a caller that searches the text for such a word
				// depends on the exact spelling written here.
				strName = "แท่งไฟสีแดงสำหรับงานคอนเสิร์ต ของหมาป่า มีโอกาสทำให้เป้าหมายติด blind";
				break;
			}
			case "w_wlf19":
			{
				strName = "ดาบของขวัญของหมาป่า สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			// In this group the 21 to 24 range alternates. "w_wlf21" and "w_wlf23" share one text,
			// and "w_wlf22" and "w_wlf24" share another. For example, getDes("w_wlf23") ==
			// getDes("w_wlf21") is true, while comparing 21 with 22 gives false.
			case "w_wlf21":
			{
				strName = "ดาบทหารสำหรับหมาป่า";
				break;
			}
			case "w_wlf22":
			{
				strName = "ดาบคู่กายสำหรับหมาป่าพเนจร";
				break;
			}
			case "w_wlf23":
			{
				strName = "ดาบทหารสำหรับหมาป่า";
				break;
			}
			case "w_wlf24":
			{
				strName = "ดาบคู่กายสำหรับหมาป่าพเนจร";
				break;
			}
			case "w_wlf25":
			{
				strName = "ไม้ปัดฝุ่นพ่อบ้านของหมาป่า มาเป็นคู่เพราะซื้อ 1 แถม 1";
				break;
			}
			// The 31 to 34 range follows the same alternation in this group. 31 and 33 return one
			// text and 32 and 34 another, so getDes("w_wlf33") equals getDes("w_wlf31") exactly.
			case "w_wlf31":
			{
				strName = "ดาบพาลาดินของหมาป่า ใหญ่แต่เบากว่าที่คิด";
				break;
			}
			case "w_wlf32":
			{
				strName = "ดาบสำหรับหมาป่านักดาบ มีความคมมาก";
				break;
			}
			case "w_wlf33":
			{
				strName = "ดาบพาลาดินของหมาป่า ใหญ่แต่เบากว่าที่คิด";
				break;
			}
			case "w_wlf34":
			{
				strName = "ดาบสำหรับหมาป่านักดาบ มีความคมมาก";
				break;
			}
			// Codes 35 and 36 each have a text of their own that differs from the neighbouring
			// numbers. Changing one of these literals affects only that single code.
			case "w_wlf35":
			{
				strName = "เลื่อยไฟฟ้าอาถรรพ์ศุกร์ 12(หาง)";
				break;
			}
			case "w_wlf36":
			{
				strName = "ดาบสำหรับหมาป่าที่ได้มาจากโบลดาส นำมาหักครึ่งเลยถือได้สองมือพอดีๆ";
				break;
			}
			case "w_wlf39":
			{
				strName = "ดาบกรรไกรของหมาป่า นำกรรไกรที่พังแล้วมาประยุกต์ใช้งาน";
				break;
			}
			// "w_wlf40", "w_wlf41" and "w_wlf42" return the same text. Like the 10 to 12 triple,
			// they are separate copies that must be kept in step by hand if the wording is meant
			// to stay shared.
			case "w_wlf40":
			{
				strName = "ดาบแห่งผู้กล้าของหมาป่า ใส่แล้วราศีพระเอกจับ";
				break;
			}
			case "w_wlf41":
			{
				strName = "ดาบแห่งผู้กล้าของหมาป่า ใส่แล้วราศีพระเอกจับ";
				break;
			}
			case "w_wlf42":
			{
				strName = "ดาบแห่งผู้กล้าของหมาป่า ใส่แล้วราศีพระเอกจับ";
				break;
			}
			// The 43 and 44 texts are identical up to their final parenthesised part. A full
			// equality test separates them, but a comparison that ignores the ending would treat
			// them as the same.
			case "w_wlf43":
			{
				strName = "ดาบจอมทัพของหมาป่า (สีฟ้า)";
				break;
			}
			case "w_wlf44":
			{
				strName = "ดาบจอมทัพของหมาป่า (สีแดง)";
				break;
			}
			case "w_wlf45":
			{
				strName = "ช่อดอกไม้ที่ได้รับจากแฟนเพลงของหมาป่า";
				break;
			}
			case "w_wlf46":
			{
				strName = "ดาบเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			// "w_wlf47" and "w_wlf48" return identical text, so a description lookup alone cannot
			// tell the two codes apart.
			case "w_wlf47":
			{
				strName = "ดาบแมงป่องของหมาป่า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_wlf48":
			{
				strName = "ดาบแมงป่องของหมาป่า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_wlf49":
			{
				strName = "ดาบทองคำของหมาป่า ถือแล้วราศีผู้กล้าจับจริงๆ";
				break;
			}
			// All three of 50, 51 and 52 in this group return the same text. Not every group does
			// this: in group "bsn", 50 has its own text and only 51 and 52 match.
			case "w_wlf50":
			{
				strName = "ดาบสำหรับนักรบชั้นสูงของหมาป่า";
				break;
			}
			case "w_wlf51":
			{
				strName = "ดาบสำหรับนักรบชั้นสูงของหมาป่า";
				break;
			}
			case "w_wlf52":
			{
				strName = "ดาบสำหรับนักรบชั้นสูงของหมาป่า";
				break;
			}
			case "w_wlf56":
			{
				strName = "ดาบน้ำแข็งที่แข็งเป๊ก แค่เพียงถูกฟันก็หนาวแล้ว";
				break;
			}
			case "w_wlf58":
			{
				strName = "ดาบแชมเปี้ยนสีทองของหมาป่า";
				break;
			}
			case "w_wlf59":
			{
				strName = "ดาบตัดอากาศ สามารถโจมตีเข้าถึงศัตรูจากระยะห่างได้";
				break;
			}
			case "w_wlf65":
			{
				strName = "ดาบคู่สไตล์ไทยของหมาป่า ลงอักขระพิเศษไว้บนดาบ";
				break;
			}
			case "w_wlf66":
			{
				strName = "ดาบแห่งทะเล จะสูบพลังชีวิตเป้าหมายเมื่อฟันใส่";
				break;
			}
			case "w_wlf68":
			{
				strName = "ดาบเพลิงที่ได้จากเทพไฟ ของหมาป่า";
				break;
			}
			// "w_wlf80" closes the first block for this group. The remaining codes for "wlf" (3,
			// 60 to 62, 69, 79 and 81) sit after all twelve first blocks. Because case order does
			// not matter, they are matched exactly like the codes here.
			case "w_wlf80":
			{
				strName = "ดาบแห่งพระเจ้าของหมาป่า";
				break;
			}
			// First block for group "bsn", with the same 41 numbers as "wlf". The tail numbers
			// follow near the end, and this group has 81, 82 and 83 where "wlf" has only 81. A
			// code such as "w_bsn13" is not listed and yields the empty string.
			case "w_bsn1":
			{
				strName = "ขวานฝึกหัดของไบสัน ทำจากไม้";
				break;
			}
			case "w_bsn2":
			{
				strName = "ขวานฝึกหัดของไบสัน ทำจากโลหะ";
				break;
			}
			case "w_bsn5":
			{
				strName = "ค้อนยุคหินของไบสัน ใช้สำหรับหาคู่!?";
				break;
			}
			case "w_bsn10":
			{
				strName = "ขวานพื้นฐานของไบสัน มีด้านคมสองด้าน";
				break;
			}
			case "w_bsn11":
			{
				strName = "ขวานพื้นฐานของไบสัน มีด้านคมสองด้าน";
				break;
			}
			case "w_bsn12":
			{
				strName = "ขวานพื้นฐานของไบสัน มีด้านคมสองด้าน";
				break;
			}
			case "w_bsn14":
			{
				strName = "ขวานหัวใจแห่งความรัก ใช้บอกว่ารักนี้ต้องจัดหนัก";
				break;
			}
			case "w_bsn15":
			{
				// This text embeds the Latin word "confuse". As with every entry, it is returned
				// verbatim as display text, and this method applies no behaviour tied to it.
				strName = "ค้อนของเล่นป๋องแป๋งของไบสัน มีโอกาสทำให้เป้าหมายติด confuse";
				break;
			}
			case "w_bsn19":
			{
				strName = "ค้อนของขวัญของไบสัน สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_bsn21":
			{
				strName = "ขวานนักรบคลั่งของไบสัน";
				break;
			}
			case "w_bsn22":
			{
				strName = "ค้อนผู้ปกป้องของไบสัน";
				break;
			}
			case "w_bsn23":
			{
				strName = "ขวานนักรบคลั่งของไบสัน";
				break;
			}
			case "w_bsn24":
			{
				strName = "ค้อนผู้ปกป้องของไบสัน";
				break;
			}
			case "w_bsn25":
			{
				strName = "ที่ยกน้ำหนักของไบสัน ว่ากันว่าหนักเท่ากับปลาวาฬ 28 ตัว!";
				break;
			}
			case "w_bsn31":
			{
				strName = "ขวานผู้กล้าท้ารบของไบสัน";
				break;
			}
			case "w_bsn32":
			{
				strName = "ค้อนเจ้าสงครามของไบสัน";
				break;
			}
			case "w_bsn33":
			{
				strName = "ขวานผู้กล้าท้ารบของไบสัน";
				break;
			}
			case "w_bsn34":
			{
				strName = "ค้อนเจ้าสงครามของไบสัน";
				break;
			}
			case "w_bsn35":
			{
				strName = "หอกยาวแบบอํศวินทหารม้าที่เสียบอะไรบางอย่างมาด้วย";
				break;
			}
			case "w_bsn36":
			{
				strName = "จอบของไบสันที่ได้มาจากแพะชาวนา แถมแครอนในสวนติดจอบด้วย";
				break;
			}
			case "w_bsn39":
			{
				strName = "ขวานอันใหญ่ที่ทำจากเหล็กเย็น ของไบสัน";
				break;
			}
			case "w_bsn40":
			{
				strName = "ค้อนแห่งหายนะของไบสัน";
				break;
			}
			case "w_bsn41":
			{
				strName = "ค้อนแห่งหายนะของไบสัน";
				break;
			}
			case "w_bsn42":
			{
				strName = "ค้อนแห่งหายนะของไบสัน";
				break;
			}
			case "w_bsn43":
			{
				strName = "ขวานจอมทัพของไบสัน (สีฟ้า)";
				break;
			}
			case "w_bsn44":
			{
				strName = "ขวานจอมทัพของไบสัน (สีแดง)";
				break;
			}
			case "w_bsn45":
			{
				strName = "เบสตัวโปรดของไบสัน เสียงทุ้มนุ่มลึกเหมือนเสยงไบสันเป๊ะ";
				break;
			}
			case "w_bsn46":
			{
				strName = "ค้อนเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_bsn47":
			{
				strName = "ขวานด้วงกว่างของไบสัน ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_bsn48":
			{
				strName = "ขวานด้วงกว่างของไบสัน ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_bsn49":
			{
				strName = "ค้อนทองคำของไบสัน ทั้งสง่างามและทรงพลัง";
				break;
			}
			// Unlike "wlf", where 50, 51 and 52 share one text, "w_bsn50" has its own text and
			// only "w_bsn51" and "w_bsn52" are identical. So getDes("w_bsn50") ==
			// getDes("w_bsn51") is false here, while getDes("w_bsn51") == getDes("w_bsn52") is
			// true.
			case "w_bsn50":
			{
				strName = "ค้อนจอมพลังของไบสัน";
				break;
			}
			case "w_bsn51":
			{
				strName = "ค้อนักรบคลั่งชั้นสูงของไบสัน";
				break;
			}
			case "w_bsn52":
			{
				strName = "ค้อนักรบคลั่งชั้นสูงของไบสัน";
				break;
			}
			case "w_bsn56":
			{
				strName = "ขวานน้ำแข็งที่แข็งเป๊ก แค่เพียงถูกจามก็หนาวแล้ว";
				break;
			}
			case "w_bsn58":
			{
				strName = "ค้อนแชมเปี้ยนสีทองของไบสัน";
				break;
			}
			case "w_bsn59":
			{
				strName = "ค้อนที่สามารถสร้างสูญญากาศที่รุนแรง จนดูดได้แม้กระทั่งวาฬทั้งตัว";
				break;
			}
			case "w_bsn65":
			{
				strName = "ขวานชนเผ่าพื้นเมืองจากอเมริกาของไบสัน เหมาะกับการละเล่นรอบกองไฟ";
				break;
			}
			case "w_bsn66":
			{
				strName = "ขวานทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อฟาดใส่";
				break;
			}
			case "w_bsn68":
			{
				strName = "ค้อนจากเทพดินของไบสัน";
				break;
			}
			// "w_bsn80" ends the first "bsn" block. Its 60 to 62, 69, 3, 79 and 81 to 83 entries
			// are further down in the switch.
			case "w_bsn80":
			{
				strName = "ขวานจากพระเจ้าของไบสัน";
				break;
			}
			// First block for group "pnd", again covering the same 41 numbers. This group has no
			// 81 or higher entry anywhere in the switch, so "w_pnd81" returns the empty string.
			case "w_pnd1":
			{
				strName = "ถุงมือฝึกหัดของแพนด้า";
				break;
			}
			case "w_pnd2":
			{
				strName = "สนับแขนโลหะฝึกหัดของแพนด้า";
				break;
			}
			case "w_pnd5":
			{
				strName = "สายสิญจน์ของแพนด้า ปลุกเสกโดยอาจารย์เต่า";
				break;
			}
			case "w_pnd10":
			{
				strName = "สนับแขนพื้นฐานของแพนด้า";
				break;
			}
			case "w_pnd11":
			{
				strName = "สนับแขนพื้นฐานของแพนด้า";
				break;
			}
			case "w_pnd12":
			{
				strName = "สนับแขนพื้นฐานของแพนด้า";
				break;
			}
			case "w_pnd14":
			{
				strName = "สนับหัวใจแห่งความรัก ใช้มอบความรักให้สุดใจทั้งสองกำปั้น";
				break;
			}
			case "w_pnd15":
			{
				// The text mixes the digit 5 and the Latin letters "ko" into the Thai wording. The
				// method does not parse or interpret them and passes them to the caller unchanged.
				strName = "นวมชกมวยของแพนด้า มีโอกาสทำ 5 ko เป้าหมาย";
				break;
			}
			case "w_pnd19":
			{
				strName = "นวมของขวัญของแพนด้า สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_pnd21":
			{
				strName = "สนับแขนวิ่งสู้ฟัดของแพนด้า";
				break;
			}
			case "w_pnd22":
			{
				strName = "สนับแขนเหินสู้ฟัดของแพนด้า";
				break;
			}
			case "w_pnd23":
			{
				strName = "สนับแขนวิ่งสู้ฟัดของแพนด้า";
				break;
			}
			case "w_pnd24":
			{
				strName = "สนับแขนเหินสู้ฟัดของแพนด้า";
				break;
			}
			case "w_pnd25":
			{
				strName = "ผ้าพันหมัดนักสู้ของแพนด้า บางทีก็มัดกระดูกช้างติดไปด้วย";
				break;
			}
			case "w_pnd31":
			{
				strName = "สนับแขนจ้าวแห่งการโจมตี ของแพนด้า";
				break;
			}
			case "w_pnd32":
			{
				strName = "สนับแขนเซียนกังฟูของแพนด้า";
				break;
			}
			case "w_pnd33":
			{
				strName = "สนับแขนจ้าวแห่งการโจมตี ของแพนด้า";
				break;
			}
			case "w_pnd34":
			{
				strName = "สนับแขนเซียนกังฟูของแพนด้า";
				break;
			}
			case "w_pnd35":
			{
				strName = "พลองมือทำจากเศษไม้ พันด้วยเชือกกับแขนแพนด้า";
				break;
			}
			case "w_pnd36":
			{
				strName = "หมัดเหล็กของแพนด้าจากคุณหมูป่า มีขนาดเหล็กเพราะหดจากการซัก?!";
				break;
			}
			case "w_pnd39":
			{
				strName = "หมัดหุ่นเหล็กไหลของแพนด้า";
				break;
			}
			case "w_pnd40":
			{
				strName = "สนับแขนเทพยุทธ์ของแพนด้า";
				break;
			}
			case "w_pnd41":
			{
				strName = "สนับแขนเทพยุทธ์ของแพนด้า";
				break;
			}
			case "w_pnd42":
			{
				strName = "สนับแขนเทพยุทธ์ของแพนด้า";
				break;
			}
			// The 43 and 44 entries for "pnd" differ only in their last parenthesised part, the
			// same shape as in the other groups. The rest of each literal is duplicated and must
			// be edited in both places to stay alike.
			case "w_pnd43":
			{
				strName = "สนับแขนจอมทัพของแพนด้า ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_pnd44":
			{
				strName = "สนับแขนจอมทัพของแพนด้า ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_pnd45":
			{
				strName = "หมัดโลหะของแพนด้า ชาวเพลงเมทัลต่างก็อยากได้เพราะนิ้ว";
				break;
			}
			case "w_pnd46":
			{
				strName = "สนับมือเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_pnd47":
			{
				strName = "หมัดหนอนของแพนด้า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_pnd48":
			{
				strName = "หมัดหนอนของแพนด้า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_pnd49":
			{
				strName = "สนับแขนทองคำของแพนด้า ใส่แล้วทุกเพลงหมัดล้วนต้องตาเสียจริง";
				break;
			}
			case "w_pnd50":
			{
				strName = "สนับแขนสำหรับนักสู้ชั้นสุงของแพนด้า";
				break;
			}
			case "w_pnd51":
			{
				strName = "สนับแขนสำหรับนักสู้ชั้นสุงของแพนด้า";
				break;
			}
			case "w_pnd52":
			{
				strName = "สนับแขนสำหรับนักสู้ชั้นสุงของแพนด้า";
				break;
			}
			case "w_pnd56":
			{
				strName = "สนับน้ำแข็งที่แข็งเป๊ก แค่เพียงถูกชกก็หนาวแล้ว";
				break;
			}
			case "w_pnd58":
			{
				strName = "สนับแขนแชมเปี้ยนสีทองของแพนด้า ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_pnd59":
			{
				strName = "สนับแห่งพลัง สร้างคลื่นพลังทำลายล้างรอบตัวทุกครั้งที่ออกหมัด";
				break;
			}
			case "w_pnd65":
			{
				strName = "สนับมือเยอรมันของแพนด้า ใส่แล้วดูสูงยศเยี่ยงนายพล";
				break;
			}
			case "w_pnd66":
			{
				strName = "สนับทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อฟาดใส่";
				break;
			}
			case "w_pnd68":
			{
				strName = "หมัดสงครามของแพนด้า";
				break;
			}
			case "w_pnd80":
			{
				strName = "หมัดเทพเจ้าของเพนด้า";
				break;
			}
			// First block for group "whl", with the same 41 numbers. Like "pnd", this group has no
			// entry at 81 or above, so such codes give the empty result.
			case "w_whl1":
			{
				strName = "ชุดหอกและโล่ฝึกหัดของ ปลาวาฬ ทำจากไม้";
				break;
			}
			case "w_whl2":
			{
				strName = "ชุดหอกและโล่ฝึกหัดของ ปลาวาฬ ทำจากโลหะ";
				break;
			}
			case "w_whl5":
			{
				strName = "ชุดพลั่วและถังของปลาวาฬ จะไปเล่นน้ำห้ามลืมเอาไปด้วย";
				break;
			}
			case "w_whl10":
			{
				strName = "ชุดหอกพื้นฐานของวาฬ";
				break;
			}
			case "w_whl11":
			{
				strName = "ชุดหอกพื้นฐานของวาฬ";
				break;
			}
			case "w_whl12":
			{
				strName = "ชุดหอกพื้นฐานของวาฬ";
				break;
			}
			case "w_whl14":
			{
				strName = "ชุดหอกโล่หัวใจแห่งความรัก มอบความรักให้สุดใจเท่าน้ำหนักและขนาดวาฬ";
				break;
			}
			case "w_whl15":
			{
				strName = "ชุดดาบและโล่ของเล่นของวาฬ เหมือนหลุดมาจากการ์ตูนสมัยก่อน";
				break;
			}
			case "w_whl19":
			{
				strName = "ชุดอาวุธของขวัญของวาฬ สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_whl21":
			{
				strName = "ชุดอาวุธนักรบหอกของ ปลาวาฬ";
				break;
			}
			case "w_whl22":
			{
				strName = "ชุดอาวุธนักรบสาวกของปลาวาฬ";
				break;
			}
			case "w_whl23":
			{
				strName = "ชุดอาวุธนักรบหอกของ ปลาวาฬ";
				break;
			}
			case "w_whl24":
			{
				strName = "ชุดอาวุธนักรบสาวกของปลาวาฬ";
				break;
			}
			case "w_whl25":
			{
				strName = "ชุดตะหลิวและกระทะของ พ่อครัวปลาวาฬ วาฬที่ดีต้องทำอาหารเองได้!";
				break;
			}
			case "w_whl31":
			{
				strName = "ชุดหอกอัศวินจ้าวสมุทรของ ปลาวาฬ";
				break;
			}
			case "w_whl32":
			{
				strName = "ชุดหอกอัศวินศักดิ์สิทธิ์ของ ปลาวาฬ";
				break;
			}
			case "w_whl33":
			{
				strName = "ชุดหอกอัศวินจ้าวสมุทรของ ปลาวาฬ";
				break;
			}
			case "w_whl34":
			{
				strName = "ชุดหอกอัศวินศักดิ์สิทธิ์ของ ปลาวาฬ";
				break;
			}
			case "w_whl35":
			{
				strName = "ชุดมีดปังตอพร้อมด้วยเขียงจากหนังท้องปลาวาฬ";
				break;
			}
			case "w_whl36":
			{
				strName = "ค้อนที่ได้มาจากลุงจระเข้ของวาฬ ค้อนก็เอามาแทงเหมือนกันแหะ";
				break;
			}
			case "w_whl39":
			{
				strName = "ชุดสามง่ามจ้าวสมุทรของ ปลาวาฬ";
				break;
			}
			case "w_whl40":
			{
				strName = "ชุดหอกผู้พิทักษ์ความยุติธรรม ของปลาวาฬ";
				break;
			}
			case "w_whl41":
			{
				strName = "ชุดหอกผู้พิทักษ์ความยุติธรรม ของปลาวาฬ";
				break;
			}
			case "w_whl42":
			{
				strName = "ชุดหอกผู้พิทักษ์ความยุติธรรม ของปลาวาฬ";
				break;
			}
			// "w_whl43" and "w_whl44" again differ only in their closing parenthesised part, while
			// "w_whl47" and "w_whl48" below share one identical text.
			case "w_whl43":
			{
				strName = "ชุดหอกจอมทัพของปลาวาฬ ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_whl44":
			{
				strName = "ชุดหอกจอมทัพของปลาวาฬ ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_whl45":
			{
				strName = "ไมค์และแผ่นดิสท์ของวาฬ ร่อนเล่นยามว่างสนุกดี";
				break;
			}
			case "w_whl46":
			{
				strName = "ชุดหอกเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_whl47":
			{
				strName = "ชุดหอกเต่าทองของวาฬ ช่วยป้องกันการโจมตีผิดปกติ";
				break;
			}
			case "w_whl48":
			{
				strName = "ชุดหอกเต่าทองของวาฬ ช่วยป้องกันการโจมตีผิดปกติ";
				break;
			}
			case "w_whl49":
			{
				strName = "ชุดหอกทองคำของวาฬ ถือแล้วดูเหมือนรูปปั้นผู้พิทักษ์เลย";
				break;
			}
			// 50, 51 and 52 for "whl" all return the same text, matching the pattern in "wlf"
			// rather than the one in "bsn".
			case "w_whl50":
			{
				strName = "หอกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
				break;
			}
			case "w_whl51":
			{
				strName = "หอกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
				break;
			}
			case "w_whl52":
			{
				strName = "หอกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
				break;
			}
			case "w_whl56":
			{
				strName = "หอกและโล่น้ำแข็งที่แข็งเป๊ก แค่เพียงถูกจิ้มก็หนาวแล้ว";
				break;
			}
			case "w_whl58":
			{
				strName = "ชุดหอกแชมปี้ยนสีทองของ ปลาวาฬ";
				break;
			}
			case "w_whl59":
			{
				strName = "ชุดหอกโล่แห่งดวงดาว สามารถแทงหอกใส่เป้าหมายจากระยะไกลได้ด้วยความเร็วแสง";
				break;
			}
			case "w_whl65":
			{
				strName = "ตะเกียบเหล็กจากเกาหลีของวาฬ ทานอาหารอร่อยยิ่งๆขึ้น";
				break;
			}
			case "w_whl66":
			{
				strName = "ชุดหอกโล่ทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่ออัดใส่";
				break;
			}
			case "w_whl68":
			{
				strName = "ชุดหอกเจ็ดสมุทรของปลาวาฬ";
				break;
			}
			case "w_whl80":
			{
				strName = "ชุดหอกเทพเจ้าของปลาวาฬ";
				break;
			}
			// First block for group "cat", with the same 41 numbers. Its tail entries further down
			// are 3, 60 to 62, 69, 79 and a single 81.
			case "w_cat1":
			{
				strName = "มีดฝึกหัดของแมว ทำจากไม้";
				break;
			}
			case "w_cat2":
			{
				strName = "มีดฝึกหัดของแมว ทำจากโลหะ";
				break;
			}
			case "w_cat5":
			{
				strName = "มีดก้างปลาของโปรดของแมว ตีแล้วทำให้เป้าหมายมีกลิ่นคาว";
				break;
			}
			case "w_cat10":
			{
				strName = "มีดพื้นฐานของแมว";
				break;
			}
			case "w_cat11":
			{
				strName = "มีดพื้นฐานของแมว";
				break;
			}
			case "w_cat12":
			{
				strName = "มีดพื้นฐานของแมว";
				break;
			}
			case "w_cat14":
			{
				strName = "มีดหัวใจแห่งความรัก ใช้โปรยเสน่ห์ให้หางอื่นต้องหลงไหล ขโมยใจทุกหางหนุ่ม";
				break;
			}
			case "w_cat15":
			{
				// This text ends with the Latin token "paralysis1", digit included. It is part of
				// the returned string only, and nothing here splits it out of the text.
				strName = "ไม้ช๊อตยุงของแมว ใครโดนเป็นต้องร้องอุ๊ย ให้โอกาสติด paralysis1";
				break;
			}
			case "w_cat19":
			{
				strName = "มีดของขวัญของแมว สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_cat21":
			{
				strName = "มีดนักผจญภัยของแมว";
				break;
			}
			case "w_cat22":
			{
				strName = "มีดจอมโจรของแมว";
				break;
			}
			case "w_cat23":
			{
				strName = "มีดนักผจญภัยของแมว";
				break;
			}
			case "w_cat24":
			{
				strName = "มีดจอมโจรของแมว";
				break;
			}
			case "w_cat25":
			{
				strName = "พัดลายมังกรของแมว โมโหร้อนก็เอามาฟาดได้ทันที";
				break;
			}
			case "w_cat31":
			{
				strName = "มีดนักพนันของแมว";
				break;
			}
			case "w_cat32":
			{
				strName = "มีดมือสังหารของแมว";
				break;
			}
			case "w_cat33":
			{
				strName = "มีดนักพนันของแมว";
				break;
			}
			case "w_cat34":
			{
				strName = "มีดมือสังหารของแมว";
				break;
			}
			case "w_cat35":
			{
				strName = "กรงเล็บคบกริบของปีศาจแห่งฝันชื่อดัง";
				break;
			}
			case "w_cat36":
			{
				strName = "อีโต้ของแมวที่ได้มาจาก หนูร้านขายอาวุธ เอามาสับอาหารน่าจะได้นะ";
				break;
			}
			case "w_cat39":
			{
				strName = "ที่ตัดกระดาษรูปดาวของแมว ถือแล้วโชคดี ลักกี้ๆ";
				break;
			}
			case "w_cat40":
			{
				strName = "มีดจ้าวโจรสลัดของแมว";
				break;
			}
			case "w_cat41":
			{
				strName = "มีดจ้าวโจรสลัดของแมว";
				break;
			}
			case "w_cat42":
			{
				strName = "มีดจ้าวโจรสลัดของแมว";
				break;
			}
			// The 43 and 44 pair for "cat" repeats the shape used in every group: one shared body
			// text with a different parenthesised ending.
			case "w_cat43":
			{
				strName = "มีดจอมทัพของแมว ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_cat44":
			{
				strName = "มีดจอมทัพของแมว ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_cat45":
			{
				strName = "วิทยุพกพาของแมว อยากฟังเพลงไหนบอกมาได้เลย";
				break;
			}
			case "w_cat46":
			{
				strName = "มีดเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_cat47":
			{
				strName = "มีดแมลงปอของแมว ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_cat48":
			{
				strName = "มีดแมลงปอของแมว ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_cat49":
			{
				strName = "มีดสั้นทองคำแท้ สมบัติสุดล้ำค่าในเหล่านักล่าสมบัติด้วยกัน";
				break;
			}
			case "w_cat50":
			{
				strName = "มีดสำหรับนักล่าสมบัติชั้นสูงของแมว";
				break;
			}
			case "w_cat51":
			{
				strName = "มีดสำหรับนักล่าสมบัติชั้นสูงของแมว";
				break;
			}
			case "w_cat52":
			{
				strName = "มีดสำหรับนักล่าสมบัติชั้นสูงของแมว";
				break;
			}
			case "w_cat56":
			{
				strName = "มีดน้ำแข็งที่แข็งโป๊ก ปลาดิบที่แล่ด้วยมีดนี้จะสดอร่อยมาก";
				break;
			}
			case "w_cat58":
			{
				strName = "มีดแชมเปี้ยนสีทองของแมว ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_cat59":
			{
				strName = "ดาวกระจายยักษ์ สามารถสะสมพลังจากการโจมตีเพื่อการใช้ท่าสังหารได้อย่างรวดเร็ว";
				break;
			}
			case "w_cat65":
			{
				strName = "ตะเกียงอาหรับของแมว ถูๆ แล้วอาจมีอะไรออกมา";
				break;
			}
			case "w_cat66":
			{
				strName = "มีดทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อแทงใส่";
				break;
			}
			case "w_cat68":
			{
				strName = "มีดวันสิ้นโลกของแมว";
				break;
			}
			case "w_cat80":
			{
				strName = "มีดเทพเจ้าของแมว";
				break;
			}
			// First block for group "chm", with the same 41 numbers. Unusually, its later tail
			// entries include both 81 and 82, and those two return identical text.
			case "w_chm1":
			{
				strName = "ธนูฝึกหัดของกิ้งก่า ทำจากไม้";
				break;
			}
			case "w_chm2":
			{
				strName = "ธนูฝึกหัดของกิ้งก่า ทำจากโลหะ";
				break;
			}
			case "w_chm5":
			{
				strName = "ชุดธนูคิวปิดของกิ้งก่า ใช้สำหรับหาคู่";
				break;
			}
			case "w_chm10":
			{
				strName = "ธนูพื้นฐานของกิ้งก่า";
				break;
			}
			case "w_chm11":
			{
				strName = "ธนูพื้นฐานของกิ้งก่า";
				break;
			}
			case "w_chm12":
			{
				strName = "ธนูพื้นฐานของกิ้งก่า";
				break;
			}
			case "w_chm14":
			{
				strName = "ธนูหัวใจแห่งความรัก มอบความรักด้วยหัวใจที่ส่งตรงสู่อกหางนั้นๆ";
				break;
			}
			case "w_chm15":
			{
				// The Latin token "sticky1" appears inside the Thai text and is returned
				// unchanged, with no separate field or lookup for it.
				strName = "ธนูจูจุ๊บของกิ้งก่า เหมาะพกเข้าสุขาเผื่อเหตุฉุกเฉิน ให้โอกาสเป้าหมายติด sticky1";
				break;
			}
			case "w_chm19":
			{
				strName = "ธนูของขวัญของกิ้งก่า สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_chm21":
			{
				strName = "ธนูนักซุ่มยิงของกิ้งก่า";
				break;
			}
			case "w_chm22":
			{
				strName = "ธนูนักล่าของกิ้งก่า";
				break;
			}
			case "w_chm23":
			{
				strName = "ธนูนักซุ่มยิงของกิ้งก่า";
				break;
			}
			case "w_chm24":
			{
				strName = "ธนูนักล่าของกิ้งก่า";
				break;
			}
			case "w_chm25":
			{
				strName = "ไม้คิวสนุ๊กเกอร์ของกิ้งก่า ระวังลูกขาวๆลอยได้";
				break;
			}
			case "w_chm31":
			{
				strName = "ธนูนักพลิกแพลงของกิ้งก่า";
				break;
			}
			case "w_chm32":
			{
				strName = "ธนูเพชฌฆาตของกิ้งก่า";
				break;
			}
			case "w_chm33":
			{
				strName = "ธนูนักพลิกแพลงของกิ้งก่า";
				break;
			}
			case "w_chm34":
			{
				strName = "ธนูเพชฌฆาตของกิ้งก่า";
				break;
			}
			case "w_chm35":
			{
				strName = "คันธนูกระดูก พร้อมศรกระดูกชี้นิ้วที่น่าจะยิงได้นะ";
				break;
			}
			case "w_chm36":
			{
				strName = "ธนูของกิ้งก่าที่ทำมาจาก หอกของเสือดำ ยิงหอกออกไปได้ยังไงกันนะ";
				break;
			}
			case "w_chm39":
			{
				strName = "ธนูเพลิงของกิ้งก่า ร้อนแรงมากขนาดอยู่ใต้น้ำก็ไม่ดับ";
				break;
			}
			case "w_chm40":
			{
				strName = "ธนูนักบัญชาการของกิ้งก่า";
				break;
			}
			case "w_chm41":
			{
				strName = "ธนูนักบัญชาการของกิ้งก่า";
				break;
			}
			case "w_chm42":
			{
				strName = "ธนูนักบัญชาการของกิ้งก่า";
				break;
			}
			case "w_chm43":
			{
				strName = "ธนูจอมทัพของกิ้งก่า ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_chm44":
			{
				strName = "ธนูจอมทัพของกิ้งก่า ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_chm45":
			{
				strName = "กีต้าร์ไฟฟ้าของกิ้งก่า รี้ดได้รัวมากจนต้องมีปี๊กสำรองเยอะๆ";
				break;
			}
			case "w_chm46":
			{
				strName = "ธนูก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_chm47":
			{
				strName = "ธนูตั๊กแตนของกิ้งก่า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_chm48":
			{
				strName = "ธนูตั๊กแตนของกิ้งก่า ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_chm49":
			{
				strName = "ธนูทองคำแท้ สุดยอดธนูสำหรับสุดยอดกิ้งก่าเท่านั้น";
				break;
			}
			// 50, 51 and 52 for "chm" share one text, so replacing the wording for any one of
			// these codes needs the same edit in the other two cases.
			case "w_chm50":
			{
				strName = "ธนูสำหรับมือธนูชั้นสูงของกิ้งก่า";
				break;
			}
			case "w_chm51":
			{
				strName = "ธนูสำหรับมือธนูชั้นสูงของกิ้งก่า";
				break;
			}
			case "w_chm52":
			{
				strName = "ธนูสำหรับมือธนูชั้นสูงของกิ้งก่า";
				break;
			}
			case "w_chm56":
			{
				strName = "ธนูน้ำแข็งเป๊กที่แข็งเป๊ก ศรธนูนาบแขนก็หนาวแล้ว";
				break;
			}
			case "w_chm58":
			{
				strName = "ธนูแชมเปี้ยนสีทองของกิ้งก่า ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_chm59":
			{
				strName = "ธนูออกแบบพิเศษ ยิงได้รุนแรงขึ้นจนสามารถ ผลักฮิปโปให้กระเด็นได้";
				break;
			}
			case "w_chm65":
			{
				strName = "ธนูนักรบจีนของกิ้งก่า ยอดขุนพลเท่านั้นที่ครอบครองได้";
				break;
			}
			case "w_chm66":
			{
				strName = "ธนูเจ้าแห่งทะเล จะสูบพลังชีวิตเป้าหมายเมื่อยิงใส่";
				break;
			}
			case "w_chm68":
			{
				strName = "ธนูจ้าวพายุของกิ้งก่า";
				break;
			}
			case "w_chm80":
			{
				strName = "ธนูเทพเจ้าของกิ้งก่า";
				break;
			}
			// First block for group "rab", with the same 41 numbers. This group has no entry at 81
			// or above.
			case "w_rab1":
			{
				strName = "ปืนไรเฟิลฝึกหัดของกระต่าย ทำจากไม้";
				break;
			}
			case "w_rab2":
			{
				strName = "ปืนไรเฟิลฝึกหัดของกระต่าย ทำจากโลหะ";
				break;
			}
			case "w_rab5":
			{
				strName = "ร่มกันฝนสีแดงของกระต่าย ยิงได้ด้วย!?";
				break;
			}
			case "w_rab10":
			{
				strName = "ปืนไรเฟิลพื้นฐานของกระต่าย";
				break;
			}
			case "w_rab11":
			{
				strName = "ปืนไรเฟิลพื้นฐานของกระต่าย";
				break;
			}
			case "w_rab12":
			{
				strName = "ปืนไรเฟิลพื้นฐานของกระต่าย";
				break;
			}
			case "w_rab14":
			{
				strName = "ปืนไรเฟิลหัวใจแห่งความรัก ยิงความรักที่อัดแน่นเหมิอนดินขับกระสุนสู่ใจเธอ";
				break;
			}
			case "w_rab15":
			{
				// The text carries the Latin token "cleanse1". Like every such token in this
				// switch, it is plain text to this method.
				strName = "ปืนฉีดน้ำของเล่นของกระต่าย ใช้ยิงกระสุนจริงได้ ให้โอกาสติด cleanse1";
				break;
			}
			case "w_rab19":
			{
				strName = "ปืนของขวัญของกระต่าย สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_rab21":
			{
				strName = "ปืนไรเฟิลสำหรับกระต่าย รูปร่างเหมือนหลอดฉีดยา";
				break;
			}
			case "w_rab22":
			{
				strName = "ปืนช๊อตกันสำหรับกระต่ายแม่ค้าเร่ เหมาะสำหรับใช้ต่อรองราคา";
				break;
			}
			case "w_rab23":
			{
				strName = "ปืนไรเฟิลสำหรับกระต่าย รูปร่างเหมือนหลอดฉีดยา";
				break;
			}
			case "w_rab24":
			{
				strName = "ปืนช๊อตกันสำหรับกระต่ายแม่ค้าเร่ เหมาะสำหรับใช้ต่อรองราคา";
				break;
			}
			case "w_rab25":
			{
				strName = "ปืนไรเฟิลทหารแพทย์ของกระต่าย รูปทรงคล้ายปืนชื่อดังชนิดหนึ่ง";
				break;
			}
			case "w_rab31":
			{
				strName = "ปืนไรเฟิลสำหรับกระต่ายนักปรุงยา ใช้ผสมยาได้ในตัว";
				break;
			}
			case "w_rab32":
			{
				strName = "ปืนช๊อตกันสำหรับกระต่ายแม่ค้า เหมาะสำหรับใช้ทวงหนี้";
				break;
			}
			case "w_rab33":
			{
				strName = "ปืนไรเฟิลสำหรับกระต่ายนักปรุงยา ใช้ผสมยาได้ในตัว";
				break;
			}
			case "w_rab34":
			{
				strName = "ปืนช๊อตกันสำหรับกระต่ายแม่ค้า เหมาะสำหรับใช้ทวงหนี้";
				break;
			}
			case "w_rab35":
			{
				strName = "ไม้กวาดธรรมดาๆที่มีกลไกของปืนด้วย";
				break;
			}
			case "w_rab36":
			{
				strName = "ปืนของกระต่ายที่ได้มาจากอิทารุส แต่ก็ยังใหญ่เกินกว่าจะเป็นปืนพก";
				break;
			}
			case "w_rab39":
			{
				strName = "ปืนช๊อตกันดอกไม้ของกระต่าย เดิมเห็นได้เมื่อมีการปิดถนน ด้วยรถถัง";
				break;
			}
			case "w_rab40":
			{
				strName = "ปืนมหาอำมาตย์ของกระต่าย ใช้แล้วไฮโซมากมาย";
				break;
			}
			case "w_rab41":
			{
				strName = "ปืนมหาอำมาตย์ของกระต่าย ใช้แล้วไฮโซมากมาย";
				break;
			}
			case "w_rab42":
			{
				strName = "ปืนมหาอำมาตย์ของกระต่าย ใช้แล้วไฮโซมากมาย";
				break;
			}
			case "w_rab43":
			{
				strName = "หน้าไม้จอมทัพของกระต่าย ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_rab44":
			{
				strName = "หน้าไม้จอมทัพของกระต่าย ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			// The literal for "w_rab45" ends with a space before the closing quote. It is returned
			// as written, so its Length includes that space and an exact comparison against the
			// same text without the space is false.
			case "w_rab45":
			{
				strName = "คีย์ตาร์แบบพกพาของกระต่าย ";
				break;
			}
			case "w_rab46":
			{
				strName = "ปืนเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_rab47":
			{
				strName = "ปืนมดตะนอยของกระต่าย ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_rab48":
			{
				strName = "ปืนมดตะนอยของกระต่าย ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_rab49":
			{
				strName = "ปืนทองคำของกระต่าย แค่ถือเล็งก็บารมีจับแล้ว";
				break;
			}
			case "w_rab50":
			{
				strName = "ปืนมือปืนชั้นสูงของกระต่าย";
				break;
			}
			case "w_rab51":
			{
				strName = "ปืนมือปืนชั้นสูงของกระต่าย";
				break;
			}
			case "w_rab52":
			{
				strName = "ปืนมือปืนชั้นสูงของกระต่าย";
				break;
			}
			case "w_rab56":
			{
				strName = "ไรเฟิลแข็งที่แข็งโป๊ก แค่สัมผัสกระสุนก็หนาวแล้ว";
				break;
			}
			case "w_rab58":
			{
				strName = "ปืนช๊อตกันแชมเปี้ยนสีทองของกระต่าย ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_rab59":
			{
				strName = "ปืนไรเฟิลพิเศษ ออกแบบมาเพื่อการยิงได้อย่างต่อเนื่องยิ่งขึ้น";
				break;
			}
			case "w_rab65":
			{
				strName = "ปืนไรเฟิลจากสเปนของกระต่าย ใช้สำหรับสู้วัวกระทิงได้";
				break;
			}
			case "w_rab66":
			{
				strName = "ไรเฟิลทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อยิงใส่";
				break;
			}
			case "w_rab68":
			{
				strName = "ปืนจากเทพเงาของกระต่าย สร้างจากความรู้ต้องห้ามมากมาย";
				break;
			}
			case "w_rab80":
			{
				strName = "ปืนเทพเจ้าของกระต่าย";
				break;
			}
			// First block for group "mol", with the same 41 numbers. Its only entry above 80 is
			// 81, further down.
			case "w_mol1":
			{
				strName = "ปืนใหญ่ฝึกหัดของตุ่น ทำจากไม้";
				break;
			}
			case "w_mol2":
			{
				strName = "ปืนใหญ่ฝึกหัดของตุ่น ทำจากโลหะ";
				break;
			}
			case "w_mol5":
			{
				strName = "ปืนถังของตุ่น สำหรับชมรมผู้รักถังโดยเฉพาะ";
				break;
			}
			case "w_mol10":
			{
				strName = "ปืนใหญ่พื้นฐานของตุ่น";
				break;
			}
			case "w_mol11":
			{
				strName = "ปืนใหญ่พื้นฐานของตุ่น";
				break;
			}
			case "w_mol12":
			{
				strName = "ปืนใหญ่พื้นฐานของตุ่น";
				break;
			}
			case "w_mol14":
			{
				strName = "ปืนใหญ่หัวใจแห่งความรัก ใช้บอกว่ารักเรานั้นจะโชติช่วงดุจระเบิดนุ๊ค";
				break;
			}
			case "w_mol15":
			{
				// The Latin token "Talup1" starts with a capital letter, while most of the other
				// such tokens start with a lowercase one. Any caller that searches these strings
				// must match the case exactly, because the text is returned verbatim.
				strName = "ปืนใหญ่กระเป๋านักเรียนของตุ่น ใช้ใส่หนังสือไปโรงเรียนได้ ให้โอกาสติด Talup1";
				break;
			}
			case "w_mol19":
			{
				strName = "ปืนใหญ่ของขวัญของตุ่น สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_mol21":
			{
				strName = "ปืนใหญ่หน่วยทหารราบของตุ่น";
				break;
			}
			case "w_mol22":
			{
				strName = "ปืนใหญ่จักรกลพลังไอน้ำของตุ่น";
				break;
			}
			case "w_mol23":
			{
				strName = "ปืนใหญ่หน่วยทหารราบของตุ่น";
				break;
			}
			case "w_mol24":
			{
				strName = "ปืนใหญ่จักรกลพลังไอน้ำของตุ่น";
				break;
			}
			case "w_mol25":
			{
				strName = "ปืนใหญ่ทรัมเป็ต ทำลายล้างด้วยพลังอัลตร้าโซนิค";
				break;
			}
			case "w_mol31":
			{
				strName = "ปืนใหญ่พลระเบิดของตุ่น";
				break;
			}
			case "w_mol32":
			{
				strName = "ปืนใหญ่วิศวกรจักรกลของตุ่น";
				break;
			}
			case "w_mol33":
			{
				strName = "ปืนใหญ่พลระเบิดของตุ่น";
				break;
			}
			case "w_mol34":
			{
				strName = "ปืนใหญ่วิศวกรจักรกลของตุ่น";
				break;
			}
			case "w_mol35":
			{
				strName = "ขดลวดยิงไฟฟ้าของตุ่น กระแสไฟฟ้ายังสปาร์คอยู่เลย";
				break;
			}
			case "w_mol36":
			{
				strName = "ปืนใหญ่ของตุ่นที่ได้มาจาก ดร.แซปป้า หนามากเพราะทำจากเหล้กล้วน";
				break;
			}
			case "w_mol39":
			{
				strName = "ปืนใหญ่ฟักทองของตุ่น";
				break;
			}
			case "w_mol40":
			{
				strName = "ปืนใหญ่กัปตันของตุ่น";
				break;
			}
			case "w_mol41":
			{
				strName = "ปืนใหญ่กัปตันของตุ่น";
				break;
			}
			case "w_mol42":
			{
				strName = "ปืนใหญ่กัปตันของตุ่น";
				break;
			}
			case "w_mol43":
			{
				strName = "ปืนใหญ่จอมทัพของตุ่น ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_mol44":
			{
				strName = "ปืนใหญ่จอมทัพของตุ่น ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_mol45":
			{
				strName = "กลองชุดของตุ่น ตีได้อย่างเมามันสุดยอด";
				break;
			}
			case "w_mol46":
			{
				strName = "ปืนใหญ่เก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_mol47":
			{
				strName = "ปืนใหญ่ผึ้งของตุ่น ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_mol48":
			{
				strName = "ปืนใหญ่ผึ้งของตุ่น ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_mol49":
			{
				strName = "ปืนใหญ่สีทองของตุ่น หล่อจากทองคำ99.99เปอร์เซ็นต์เลยนะ";
				break;
			}
			case "w_mol50":
			{
				strName = "ปืนใหญ่วิศวกรชั้นสูงของตุ่น";
				break;
			}
			case "w_mol51":
			{
				strName = "ปืนใหญ่วิศวกรชั้นสูงของตุ่น";
				break;
			}
			case "w_mol52":
			{
				strName = "ปืนใหญ่วิศวกรชั้นสูงของตุ่น";
				break;
			}
			case "w_mol56":
			{
				strName = "น้ำแข็งแบกหลังที่แข็งเป๊ก สัมผัสลูกปืนใหญ่ก็หนาวแล้ว";
				break;
			}
			case "w_mol58":
			{
				strName = "ปืนใหญ่แชมเปี้ยนสีทองของตุ่น ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_mol59":
			{
				strName = "ปืนใหญ่คู่แบบพิเศษของตุ่น ยิงปืนครั้งเดียวได้กระสุนสองลูก!";
				break;
			}
			case "w_mol65":
			{
				strName = "ปืนใหญ่ของชนเผ่าพื้นเมืองจากแอฟริกาสของตุ่น";
				break;
			}
			case "w_mol66":
			{
				strName = "ปืนใหญ่แห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อยิงใส่";
				break;
			}
			case "w_mol68":
			{
				strName = "ปืนใหญ่ของตุ่นที่อ้จฉริยะ สร้างได้โดยบังเอิญ";
				break;
			}
			case "w_mol80":
			{
				strName = "ปืนใหญ่เทพเจ้าของตุ่น";
				break;
			}
			// First block for group "mnk", with the same 41 numbers. Like "pnd", "whl" and "rab",
			// this group has no entry at 81 or above.
			case "w_mnk1":
			{
				strName = "มิเกะสำหรับลิงฝีกหัด";
				break;
			}
			case "w_mnk2":
			{
				strName = "มิเกะธรรมดา ใครมีเงินก็ซื้อได้";
				break;
			}
			case "w_mnk5":
			{
				strName = "มิเกะที่โดนบีบเป็นรูปจันทร์เสี้ยว เป็นของสะสมยอดฮิตของลิง";
				break;
			}
			case "w_mnk10":
			{
				strName = "มิเกะพื้นฐานของลิง";
				break;
			}
			case "w_mnk11":
			{
				strName = "มิเกะพื้นฐานของลิง";
				break;
			}
			case "w_mnk12":
			{
				strName = "มิเกะพื้นฐานของลิง";
				break;
			}
			case "w_mnk14":
			{
				strName = "มิเกะหัวใจแห่งความรัก สำหรับบอกหางๆนั้นว่าทั้งสี่ห้องหัวใจมีแต่เธอ";
				break;
			}
			case "w_mnk15":
			{
				// This text includes the mixed-case Latin token "needlePrison1". It is returned as
				// part of the string, and this method does not look at it.
				strName = "มิเกะของลิงพร้อมหมวกหนามของเล่น ให้โอกาสเป้าหมายติด needlePrison1";
				break;
			}
			case "w_mnk19":
			{
				strName = "มิเกะของขวัญของลิง สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_mnk21":
			{
				strName = "มิเกะธาตุไฟของลิง";
				break;
			}
			case "w_mnk22":
			{
				strName = "มิเกะธาิตุดินของลิง";
				break;
			}
			case "w_mnk23":
			{
				strName = "มิเกะธาตุไฟของลิง";
				break;
			}
			case "w_mnk24":
			{
				strName = "มิเกะธาตุดินของลิง";
				break;
			}
			case "w_mnk25":
			{
				strName = "มิเกะรูปหมวกพร้อมแครอน ชอบทะเลาะกันเองบ่อยๆ";
				break;
			}
			case "w_mnk31":
			{
				strName = "มิเกะเพลิงของลิง";
				break;
			}
			case "w_mnk32":
			{
				strName = "มิเกะหินของลิง";
				break;
			}
			case "w_mnk33":
			{
				strName = "มิเกะเพลิงของลิง";
				break;
			}
			case "w_mnk34":
			{
				strName = "มิเกะหินของลิง";
				break;
			}
			case "w_mnk35":
			{
				strName = "มิเกะ...หรือว่าหัวของลิง...";
				break;
			}
			case "w_mnk36":
			{
				strName = "มิเกะของลิงที่ได้มาจากลิงบาบูน ทรงผมแบบเดียวกันด้วย";
				break;
			}
			// The Latin word "heavy" here has no digit after it, unlike tokens such as "sleep1" or
			// "charm1" elsewhere. The method treats both kinds identically, as plain text.
			case "w_mnk39":
			{
				strName = "มิเกะทองของลิง มีโอกาสทำให้เป้าหมายติด heavy";
				break;
			}
			case "w_mnk40":
			{
				strName = "มิเกะคนทรงศักดิ์สิทธิ์ของลิง";
				break;
			}
			case "w_mnk41":
			{
				strName = "มิเกะคนทรงศักดิ์สิทธิ์ของลิง";
				break;
			}
			case "w_mnk42":
			{
				strName = "มิเกะคนทรงศักดิ์สิทธิ์ของลิง";
				break;
			}
			case "w_mnk43":
			{
				strName = "มิเกะจอมทัพของลิง ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_mnk44":
			{
				strName = "มิเกะจอมทัพของลิง ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_mnk45":
			{
				strName = "มิเกะรูปดาวของลิง โปรยละอองระหว่างแสดงให้นาย";
				break;
			}
			case "w_mnk46":
			{
				strName = "มิเกะโบราณที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_mnk47":
			{
				strName = "มิเกะแมงมุมของลิง ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_mnk48":
			{
				strName = "มิเกะแมงมุมของลิง ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_mnk49":
			{
				strName = "มิเกะสีทองของลิง ไม่ธรรมดาอย่างนี้ต้องชาบูว์~";
				break;
			}
			case "w_mnk50":
			{
				strName = "มิเกะสำหรับผู้อัญเชิญชั้นสูงของลิง";
				break;
			}
			case "w_mnk51":
			{
				strName = "มิเกะสำหรับผู้อัญเชิญชั้นสูงของลิง";
				break;
			}
			case "w_mnk52":
			{
				strName = "มิเกะสำหรับผู้อัญเชิญชั้นสูงของลิง";
				break;
			}
			case "w_mnk56":
			{
				strName = "มิเกะน้ำแข็งที่แข็งเป๊ก แค่บินเฉี่ยวๆก็หนาวแล้ว";
				break;
			}
			case "w_mnk58":
			{
				strName = "มิเกะแชมเปี้ยนสีทองของลิง ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_mnk59":
			{
				strName = "มิเกะในชุดเกราะหนัก แรงโหม่งหนักหน่วงมากจนแทบล้มทั้งยืน";
				break;
			}
			case "w_mnk65":
			{
				strName = "มิเกะสัญชาติอังกฤษของลิง สุดยอดผู้ช่วยไขปริศนา";
				break;
			}
			case "w_mnk66":
			{
				strName = "มิเกะแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อกระแทกใส่";
				break;
			}
			case "w_mnk68":
			{
				strName = "???????????";
				break;
			}
			case "w_mnk80":
			{
				strName = "มิเกะเทพเจ้าของลิง";
				break;
			}
			// First block for group "shp", with the same 41 numbers. This group has the most tail
			// entries at the end, 81 through 84.
			case "w_shp1":
			{
				strName = "สมุดคัดลายกีบของแกะ";
				break;
			}
			case "w_shp2":
			{
				strName = "สมุดโน้ตธรรมดาของแกะ สั่งใครตายไม่ได้";
				break;
			}
			case "w_shp5":
			{
				strName = "ตุ๊กตารูปแกะสำหรับแกะ แกะกอดแกะน่ารักมาก!";
				break;
			}
			case "w_shp10":
			{
				strName = "หนังสือพื้นฐานของแกะ";
				break;
			}
			case "w_shp11":
			{
				strName = "หนังสือพื้นฐานของแกะ";
				break;
			}
			case "w_shp12":
			{
				strName = "หนังสือพื้นฐานของแกะ";
				break;
			}
			case "w_shp14":
			{
				strName = "กล่องช็อคโกแล็ตรูปหัวใจ สัตว์หางตัวไหนจะได้กันนะ";
				break;
			}
			case "w_shp15":
			{
				// The text contains the Latin token "sleep1" and is returned unchanged.
				strName = "ไดอารี่แกะ ใครไม่ใช่ห้ามอ่าน! ให้โอกาสติด sleep1";
				break;
			}
			case "w_shp19":
			{
				strName = "ไดอารี่ของขวัญของแกะ สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_shp21":
			{
				strName = "หนังสือนักบวชผู้เยียวยาของแกะ";
				break;
			}
			case "w_shp22":
			{
				strName = "ม้วนคัมภีร์คนทรงของแกะ";
				break;
			}
			case "w_shp23":
			{
				strName = "หนังสือนักบวชผู้เยียวยาของแกะ";
				break;
			}
			case "w_shp24":
			{
				strName = "ม้วนคัมภีร์คนทรงของแกะ";
				break;
			}
			case "w_shp25":
			{
				strName = "ถาดสาวเสิร์ฟของแกะ ขาดได้ยังไง ชิมิชิมิ";
				break;
			}
			case "w_shp31":
			{
				strName = "หนังสือนักบวชบาทหลวงของแกะ";
				break;
			}
			case "w_shp32":
			{
				strName = "ม้วนคัมภีร์คนทรงแห่งแสง ของแกะ";
				break;
			}
			case "w_shp33":
			{
				strName = "หนังสือนักบวชบาทหลวง ของแกะ";
				break;
			}
			case "w_shp34":
			{
				strName = "ม้วนคัมภีร์คนทรงแห่งแสง ของแกะ";
				break;
			}
			case "w_shp35":
			{
				strName = "ลูกแกะน้อยๆ ต้องร้องกล่อมด้วยเพลง กล่อมลูก";
				break;
			}
			case "w_shp36":
			{
				strName = "ม้วนแผนที่ของแกะ ที่ได้มาจากคุณจิงโจ้ รับรองไม่หลงทางแน่นอน";
				break;
			}
			case "w_shp39":
			{
				strName = "ตุ๊กตาหมาป่าเย็บด้วยมือของแกะ ให้โอกาสยกเลิกท่าของเป้าหมาย";
				break;
			}
			case "w_shp40":
			{
				strName = "หนังสือผู้ร่ายเวทแห่งสวรรค์ ของแกะ";
				break;
			}
			case "w_shp41":
			{
				strName = "หนังสือผู้ร่ายเวทแห่งสวรรค์ ของแกะ";
				break;
			}
			case "w_shp42":
			{
				strName = "หนังสือผู้ร่ายเวทแห่งสวรรค์ ของแกะ";
				break;
			}
			case "w_shp43":
			{
				strName = "หนังสือจอมทัพของแกะ ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_shp44":
			{
				strName = "หนังสือจอมทัพของแกะ ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_shp45":
			{
				strName = "ไมค์ไร้สายของแกะ เสียงที่อ่อนหวานจะขับกล่อม ให้พวกเธอฟัง";
				break;
			}
			case "w_shp46":
			{
				strName = "หนังสือเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			// Unlike most groups, where 47 and 48 return one shared text, "w_shp47" and "w_shp48"
			// start with different wording. getDes("w_shp47") == getDes("w_shp48") is therefore
			// false.
			case "w_shp47":
			{
				strName = "ตะเกียงจั้กจั่นของแกะ ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_shp48":
			{
				strName = "หนังสือจักจั่นของแกะ ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_shp49":
			{
				strName = "หนังสือทองคำของแกะ เปิดเบาๆละ ขาดขึ้นมาต้องจ่ายหมดตัวเลย";
				break;
			}
			case "w_shp50":
			{
				strName = "หนังสือนักบวชชั้นสูงของแกะ";
				break;
			}
			case "w_shp51":
			{
				strName = "หนังสือนักบวชชั้นสูงของแกะ";
				break;
			}
			case "w_shp52":
			{
				strName = "หนังสือนักบวชชั้นสูงของแกะ";
				break;
			}
			case "w_shp56":
			{
				strName = "ไอติมโคนที่ทำจากน้ำแข็ง ระวังลิ้นติดดึงไม่ออกจากการเลีย";
				break;
			}
			case "w_shp58":
			{
				strName = "หนังสือแชมเปี้ยนสีทองของแกะ ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_shp59":
			{
				strName = "ลูกแก้วศักดิ์สิทธิ์ สามารถรักษาเพื่อนสัตว์หางที่บาดเจ็บได้ด้วยลูกพลังแห่งแสง";
				break;
			}
			case "w_shp65":
			{
				strName = "ตุ๊กตารัสเซียของแกะ ข้างในก็ยังมีตุ๊กตาตัวเล็กๆด้วย";
				break;
			}
			case "w_shp66":
			{
				strName = "หนังสือแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อโจมตีใส่";
				break;
			}
			case "w_shp68":
			{
				strName = "หนังสือโบราณ";
				break;
			}
			case "w_shp80":
			{
				strName = "หนังสือเทพเจ้าของแกะ";
				break;
			}
			// First block for group "pgn", with the same 41 numbers. Its only entry above 80 is
			// 81.
			case "w_pgn1":
			{
				strName = "ไม้เท้าฝึกหัดของเพนกวิน ทำจากไม้";
				break;
			}
			case "w_pgn2":
			{
				strName = "ไม้เท้าธรรมดาของเพนกวิน";
				break;
			}
			case "w_pgn5":
			{
				strName = "ถ้วยกระดาษเครื่องมือทำมาหากิน ของเพนกวิน";
				break;
			}
			case "w_pgn10":
			{
				strName = "ไม้เท้าพื้นฐานของเพนกวิน";
				break;
			}
			case "w_pgn11":
			{
				strName = "ไม้เท้าพื้นฐานของเพนกวิน";
				break;
			}
			case "w_pgn12":
			{
				strName = "ไม้เท้าพื้นฐานของเพนกวิน";
				break;
			}
			case "w_pgn14":
			{
				strName = "ไม้เท้าหัวใจแห่งความรัก ใช้บอกรักว่าจะคืนที่ดาวเต็มฟ้าหรือมีแต่พายุหิมะ จะยังคงรักเธอ";
				break;
			}
			case "w_pgn15":
			{
				// The Latin token "manaBurn1" sits inside this text. Further below, "w_pgn39"
				// embeds the lowercase word "tal". Both are returned as plain string content.
				strName = "ไม้เท้าลูกกรอกของเล่นของเพนกวิน ให้โอกาสเป้าหมายติด manaBurn1";
				break;
			}
			case "w_pgn19":
			{
				strName = "ไม้เท้าของขวัญของเพนกวิน สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_pgn21":
			{
				strName = "ไม้เท้าพ่อมดดวงดาวของเพนกวิน";
				break;
			}
			case "w_pgn22":
			{
				strName = "ไม้เท้าพ่อมดน้ำแข็งของเพนกวิน";
				break;
			}
			case "w_pgn23":
			{
				strName = "ไม้เท้าพ่อมดดวงดาวของเพนกวิน";
				break;
			}
			case "w_pgn24":
			{
				strName = "ไม้เท้าพ่อมดน้ำแข็งของเพนกวิน";
				break;
			}
			case "w_pgn25":
			{
				strName = "ถังดับเพลิงของเพนกวิน สำหรับทำงานหาตังใช้หนี้แมว";
				break;
			}
			case "w_pgn31":
			{
				strName = "ไม้เท้าจอมเวทดวงดาวของเพนกวิน";
				break;
			}
			case "w_pgn32":
			{
				strName = "ไม้เท้าจอมเวทน้ำแข็งของเพนกวิน";
				break;
			}
			case "w_pgn33":
			{
				strName = "ไม้เท้าจอมเวทดวงดาวของเพนกวิน";
				break;
			}
			case "w_pgn34":
			{
				strName = "ไม้เท้าจอมเวทน้ำแข็งของเพนกวิน";
				break;
			}
			case "w_pgn35":
			{
				strName = "โคมไฟที่ช่วยส่องแสงให้กับอีกโลกหนึ่ง";
				break;
			}
			case "w_pgn36":
			{
				strName = "ไม้เท้าที่ได้มาจากเร็กกุของเพนกวิน ใส่แล้วเยี่ยมกู๊ด";
				break;
			}
			case "w_pgn39":
			{
				strName = "ไม้เท้ารูปสัตว์ในตำนานของเพนกวิน ให้โอกาสเพิ่ม tal";
				break;
			}
			case "w_pgn40":
			{
				strName = "ไม้เท้าจ้าวแห่งเวทมนตร์ ของเพนกวิน";
				break;
			}
			case "w_pgn41":
			{
				strName = "ไม้เท้าจ้าวแห่งเวทมนตร์ ของเพนกวิน";
				break;
			}
			case "w_pgn42":
			{
				strName = "ไม้เท้าจ้าวแห่งเวทมนตร์ ของเพนกวิน";
				break;
			}
			case "w_pgn43":
			{
				strName = "ไม้เท้าจอมทัพของเพนกวิน ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_pgn44":
			{
				strName = "ไม้เท้าจอมทัพของเพนกวิน ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_pgn45":
			{
				strName = "แผ่นดิสท์ติดชาร์ตของแพนกวิ้น มีลายเซ็นแถมด้วยนะ";
				break;
			}
			case "w_pgn46":
			{
				strName = "ไม้เท้าเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_pgn47":
			{
				strName = "ไม้เท้ายุงของเพนกวิน ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_pgn48":
			{
				strName = "ไม้เท้ายุงของเพนกวิน ช่วยป้องกันสถานะผิดปกติ";
				break;
			}
			case "w_pgn49":
			{
				strName = "ไม้เท้าสีทองของเพนกวิน ใช้เสกเงินเสกทองได้หรือเปล่าเนี่ย?";
				break;
			}
			case "w_pgn50":
			{
				strName = "ไม้เท้านักเวทชั้นสูงของเพนกวิน";
				break;
			}
			case "w_pgn51":
			{
				strName = "ไม้เท้านักเวทชั้นสูงของเพนกวิน";
				break;
			}
			case "w_pgn52":
			{
				strName = "ไม้เท้านักเวทชั้นสูงของเพนกวิน";
				break;
			}
			case "w_pgn56":
			{
				strName = "ไม้เท้าน้ำแข็งที่แข็งเป๊ก บางครั้งเพนกวิ้นก็เอามาอมเล่นแก้ร้อน";
				break;
			}
			case "w_pgn58":
			{
				strName = "ไม้เท้าแขมเปี้ยนสีทองของเพนกวิน ช่วยเพิ่มการโจมตีคริติคอล";
				break;
			}
			case "w_pgn59":
			{
				strName = "ไม้เท้าแห่งห้วงเวลา ลูกพลังที่ออกจากไม้เท้านี้จะหยุดกับที่";
				break;
			}
			case "w_pgn65":
			{
				strName = "กล้องส่องทางไกล สำหรับนักเดินเรือผรั่งเศสของแพนกวิ้น";
				break;
			}
			case "w_pgn66":
			{
				strName = "ไม้เท้าทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อโจมตีใส่";
				break;
			}
			case "w_pgn68":
			{
				strName = "ไม้เท้าแสงของเพนกวิน ที่ได้มาจากเทพแสง";
				break;
			}
			case "w_pgn80":
			{
				strName = "ไม้เท้าเทพเจ้าของเพนกวิน";
				break;
			}
			// First block for group "bat", the last of the twelve first blocks, with the same 41
			// numbers. Its tail entries include 81, 82 and 83.
			case "w_bat1":
			{
				strName = "คฑาฝึกหัดของค้างคาว ทำจากไม้";
				break;
			}
			case "w_bat2":
			{
				strName = "คฑาธรรมดาของค้างคาว";
				break;
			}
			case "w_bat5":
			{
				strName = "แปลงขัดผิวของค้างคาว อาวุธสำคัญสำหรับสาวเซ๊กซี่";
				break;
			}
			case "w_bat10":
			{
				strName = "คฑาพื้นฐานของค้างคาว";
				break;
			}
			case "w_bat11":
			{
				strName = "คฑาพื้นฐานของค้างคาว";
				break;
			}
			case "w_bat12":
			{
				strName = "คฑาพื้นฐานของค้างคาว";
				break;
			}
			case "w_bat14":
			{
				strName = "คฑาหัวใจแห่งความรัก ใช้บอกว่า จงจักมารักฉัน ณ บัดนี้";
				break;
			}
			case "w_bat15":
			{
				// The text ends with the Latin token "charm1", returned unchanged like the other
				// embedded tokens.
				strName = "คฑาค้างคาวของเล่นของค้างคาว ให้โอกาสติด charm1";
				break;
			}
			case "w_bat19":
			{
				strName = "คฑาของขวัญของค้างคาว สุขสันต์วันเกิดสิบสองหาง!";
				break;
			}
			case "w_bat21":
			{
				strName = "คฑาผู้ใช้มนตร์ดำของค้างคาว";
				break;
			}
			case "w_bat22":
			{
				strName = "คฑาผู้ใช้เวทมายาของค้างคาว";
				break;
			}
			case "w_bat23":
			{
				strName = "คฑาผู้ใช้มนตร์ดำของค้างคาว";
				break;
			}
			case "w_bat24":
			{
				strName = "คฑาผู้ใช้เวทมายาของค้างคาว";
				break;
			}
			case "w_bat25":
			{
				strName = "ไม้เรียวของคุณครูค้างคาว เด็กไม่ดีถูกตีนะจ๊ะ";
				break;
			}
			case "w_bat31":
			{
				strName = "คฑาผู้เรียกเงาของค้างคาว";
				break;
			}
			case "w_bat32":
			{
				strName = "คฑาผู้ใช้เวทแห่งความฝัน ของค้างคาว";
				break;
			}
			case "w_bat33":
			{
				strName = "คฑาผู้เรียกเงาของค้างคาว";
				break;
			}
			case "w_bat34":
			{
				strName = "คฑาผู้ใช้เวทแห่งความฝัน ของค้างคาว";
				break;
			}
			case "w_bat35":
			{
				strName = "เชิงเทียนเหมือนในปราสาทผีสิง หรูมีสไตล์";
				break;
			}
			case "w_bat36":
			{
				strName = "แส้ของค้างคาว ที่ได้มาจากกิ้งก่าสาวนักผจญภัย";
				break;
			}
			case "w_bat39":
			{
				strName = "คฑาติดตะเกียงเวทมนตร์ ของค้างคาว";
				break;
			}
			case "w_bat40":
			{
				strName = "คฑาราชินีของค้างคาว";
				break;
			}
			case "w_bat41":
			{
				strName = "คฑาราชินีของค้างคาว";
				break;
			}
			case "w_bat42":
			{
				strName = "คฑาราชินีของค้างคาว";
				break;
			}
			case "w_bat43":
			{
				strName = "คฑาจอมทัพของค้างคาว ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
				break;
			}
			case "w_bat44":
			{
				strName = "คฑาจอมทัพของค้างคาว ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
				break;
			}
			case "w_bat45":
			{
				strName = "ไมโครโฟนพร้อมขาตั้ง ของค้างคาว เบาเหลือเชื่อจริงๆ";
				break;
			}
			case "w_bat46":
			{
				strName = "คฑาเก่าๆที่พันผ้าเก่าๆ แถมเชื้อโรคเก่าๆให้ด้วย";
				break;
			}
			case "w_bat47":
			{
				strName = "คฑาผีเสื้อของค้างคาว ป้องกันการติดสถานะผิดปกติ";
				break;
			}
			case "w_bat48":
			{
				strName = "คฑาผีเสื้อของค้างคาว ป้องกันการติดสถานะผิดปกติ";
				break;
			}
			case "w_bat49":
			{
				strName = "คฑาสีทอง หรูหราควรคู่กับค้างคาวสุดไฮโซเท่านั้น";
				break;
			}
			case "w_bat50":
			{
				strName = "คฑานักเวทแห่งความมืดชั้นสูงของค้างคาว";
				break;
			}
			case "w_bat51":
			{
				strName = "คฑานักเวทแห่งความมืดชั้นสูงของค้างคาว";
				break;
			}
			case "w_bat52":
			{
				strName = "คฑานักเวทแห่งความมืดชั้นสูงของค้างคาว";
				break;
			}
			case "w_bat56":
			{
				strName = "คฑาน้ำแข็งที่แข็งโป๊ก สัมผัสลูกพลังที่ออกมายังหนาวดี๋ง";
				break;
			}
			case "w_bat58":
			{
				strName = "คฑาแชมเปี้ยนสีทองของค้างคาว";
				break;
			}
			case "w_bat59":
			{
				strName = "คฑาที่โจมตีได้อย่างแม่นยำ ลูกพลังที่ยิงออกมาจะติดตามเป้าหมายไม่ให้หนีพ้น";
				break;
			}
			case "w_bat65":
			{
				strName = "ร่มญี่ปุ่นของค้างคาว สำหรับชมดอกไม้ผลิ";
				break;
			}
			case "w_bat66":
			{
				strName = "คทาทรงสามง่ามแห่งท้องทะเล จะสูบพลังชีวิตเป้าหมายเมื่อโจมตีใส่";
				break;
			}
			case "w_bat68":
			{
				strName = "คฑาวันแห่งการสิ้นสุดของค้างคาว";
				break;
			}
			case "w_bat80":
			{
				strName = "คฑาเทพเจ้าของค้างคาว";
				break;
			}
			// Entries 60, 61 and 62 for all twelve groups are listed together from here. In each
			// group these three codes return one shared text, so getDes("w_cat60") equals
			// getDes("w_cat62") exactly. A new group would need all three cases added to match.
			case "w_wlf60":
			{
				strName = "ดาบในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
				break;
			}
			case "w_wlf61":
			{
				strName = "ดาบในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
				break;
			}
			case "w_wlf62":
			{
				strName = "ดาบในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
				break;
			}
			case "w_bsn60":
			{
				strName = "ค้อนในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
				break;
			}
			case "w_bsn61":
			{
				strName = "ค้อนในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
				break;
			}
			case "w_bsn62":
			{
				strName = "ค้อนในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
				break;
			}
			case "w_pnd60":
			{
				strName = "กรงเล็บในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
				break;
			}
			case "w_pnd61":
			{
				strName = "กรงเล็บในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
				break;
			}
			case "w_pnd62":
			{
				strName = "กรงเล็บในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
				break;
			}
			case "w_whl60":
			{
				strName = "ชุดหอกโล่ในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
				break;
			}
			case "w_whl61":
			{
				strName = "ชุดหอกโล่ในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
				break;
			}
			case "w_whl62":
			{
				strName = "ชุดหอกโล่ในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
				break;
			}
			case "w_cat60":
			{
				strName = "มีดในตำนานของแมว มีพลังแห่งเซคเม็ธสถิตอยู่ภายใน";
				break;
			}
			case "w_cat61":
			{
				strName = "มีดในตำนานของแมว มีพลังแห่งเซคเม็ธสถิตอยู่ภายใน";
				break;
			}
			case "w_cat62":
			{
				strName = "มีดในตำนานของแมว มีพลังแห่งเซคเม็ธสถิตอยู่ภายใน";
				break;
			}
			case "w_chm60":
			{
				strName = "ธนูในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
				break;
			}
			case "w_chm61":
			{
				strName = "ธนูในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
				break;
			}
			case "w_chm62":
			{
				strName = "ธนูในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
				break;
			}
			case "w_rab60":
			{
				strName = "ไรเฟิลในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
				break;
			}
			case "w_rab61":
			{
				strName = "ไรเฟิลในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
				break;
			}
			case "w_rab62":
			{
				strName = "ไรเฟิลในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
				break;
			}
			case "w_mol60":
			{
				strName = "ปืนใหญ่ในตำนานของตุ่น มีพลังของกษัตริย์ไมดาสสถิตอยู่ภายใน";
				break;
			}
			case "w_mol61":
			{
				strName = "ปืนใหญ่ในตำนานของตุ่น มีพลังของกษัตริย์ไมดาสสถิตอยู่ภายใน";
				break;
			}
			case "w_mol62":
			{
				strName = "ปืนใหญ่ในตำนานของตุ่น มีพลังของกษัตริย์ไมดาสสถิตอยู่ภายใน";
				break;
			}
			case "w_mnk60":
			{
				strName = "มิเกะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
				break;
			}
			case "w_mnk61":
			{
				strName = "มิเกะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
				break;
			}
			case "w_mnk62":
			{
				strName = "มิเกะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
				break;
			}
			case "w_shp60":
			{
				strName = "พิณในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
				break;
			}
			case "w_shp61":
			{
				strName = "พิณในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
				break;
			}
			case "w_shp62":
			{
				strName = "พิณในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
				break;
			}
			case "w_pgn60":
			{
				strName = "ไม้เท้าในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
				break;
			}
			case "w_pgn61":
			{
				strName = "ไม้เท้าในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
				break;
			}
			case "w_pgn62":
			{
				strName = "ไม้เท้าในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
				break;
			}
			case "w_bat60":
			{
				strName = "คทาในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
				break;
			}
			case "w_bat61":
			{
				strName = "คทาในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
				break;
			}
			case "w_bat62":
			{
				strName = "คทาในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
				break;
			}
			// One 69 entry exists for each of the twelve groups, in the same order as the first
			// blocks: wlf, bsn, pnd, whl, cat, chm, rab, mol, mnk, pgn, shp, bat. Each 69 text
			// differs from the others in its opening words.
			case "w_wlf69":
			{
				strName = "ดาบแห่งกาลเวลาของหมาป่า มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_bsn69":
			{
				strName = "ขวานแห่งกาลเวลาของไบสัน มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_pnd69":
			{
				strName = "สนับแห่งกาลเวลาของแพนด้า มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_whl69":
			{
				strName = "ชุดหอกและโล่กาลเวลาของวาฬ มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_cat69":
			{
				strName = "กงเล็บแห่งกาลเวลาของแมว มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_chm69":
			{
				strName = "ธนูแห่งกาลเวลาของกิ้งก่า มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_rab69":
			{
				strName = "ปืนแห่งกาลเวลาของกระต่าย มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_mol69":
			{
				strName = "ปืนใหญ่แห่งกาลเวลาของตุ่น มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_mnk69":
			{
				strName = "มิเกะแห่งกาลเวลาลิง มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_pgn69":
			{
				strName = "ไม้เท้าแห่งกาลเวลาของเพนกวิน มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_shp69":
			{
				strName = "หนังสือแห่งกาลเวลาของแกะ มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			case "w_bat69":
			{
				strName = "คทาแห่งกาลเวลาของค้างคาว มีพลังในการปกป้องคุ้มครอง";
				break;
			}
			// The number 3 for each of the twelve groups is defined here rather than in the first
			// blocks. Codes such as "w_wlf3" therefore depend on these cases being present even
			// though the lower numbers are listed much earlier.
			case "w_wlf3":
			{
				strName = "ดาบคู่ที่ทำจากกระดาษของหมาป่า";
				break;
			}
			case "w_bsn3":
			{
				strName = "ขวานที่ทำจากกระดาษของไบสัน";
				break;
			}
			case "w_pnd3":
			{
				// The literal for "w_pnd3" begins with a space. Nothing trims it, so a caller
				// displaying or comparing this result receives that leading space too.
				strName = " สนับมือที่ทำจากกระดาษของแพนด้า";
				break;
			}
			case "w_whl3":
			{
				strName = "หอกที่ทำจากกระดาษของวาฬ";
				break;
			}
			case "w_cat3":
			{
				strName = "ดาวกระจายที่ทำจากกระดาษของแมว";
				break;
			}
			case "w_chm3":
			{
				strName = "ธนูที่ทำจากกระดาษของกิ้งก่า";
				break;
			}
			case "w_rab3":
			{
				// The literal for "w_rab3" ends with a space, which is returned along with the
				// rest of the text and counts toward its Length.
				strName = "ปืนที่ทำจากกระดาษของกระต่าย ";
				break;
			}
			case "w_mol3":
			{
				strName = "ปืนใหญ่กบที่ทำจากกระดาษของตุ่น";
				break;
			}
			case "w_mnk3":
			{
				strName = "มิเกะนกกระเรียนที่สร้างขึ้นจากกระดาษของลิง";
				break;
			}
			case "w_pgn3":
			{
				strName = "ที่ทำนายโชคชะตาที่ทำจากกระดาษของเพนกวิน";
				break;
			}
			case "w_shp3":
			{
				strName = "เรื่อที่ทำจากกระดาษของแกะ";
				break;
			}
			case "w_bat3":
			{
				strName = "ดอกไม้ที่ทำจากกระดาษของค้างคาว";
				break;
			}
			// One 79 entry exists for each of the twelve groups. The texts share a common ending
			// and differ only in the opening words, so editing that ending means changing all
			// twelve literals.
			case "w_wlf79":
			{
				strName = "ดาบจากโลกปิศาจของหมาป่า มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_bsn79":
			{
				strName = "ขวานจากโลกปิศาจของไบสัน มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_pnd79":
			{
				strName = "สนับจากโลกปิศาจของแพนด้า มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_whl79":
			{
				strName = "หอกและโล่จากโลกปิศาจของวาฬ มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_cat79":
			{
				strName = "มีดจากโลกปิศาจของแมว มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_chm79":
			{
				strName = "ธนูจากโลกปิศาจของกิ้งก่า มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_rab79":
			{
				strName = "ปืนจากโลกปิศาจของกระต่าย มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_mol79":
			{
				strName = "ปืนใหญ่จากโลกปิศาจของตุ่น มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_mnk79":
			{
				strName = "มิเกะจากโลกปิศาจลิง มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_pgn79":
			{
				strName = "ไม้เท้าจากโลกปิศาจของเพนกวิน มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_shp79":
			{
				strName = "หนังสือจากโลกปิศาจของแกะ มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			case "w_bat79":
			{
				strName = "คทาจากโลกปิศาจของค้างคาว มีพลังคำสาปสูบวิญญาณ";
				break;
			}
			// The 81 and higher entries are uneven across groups. "wlf", "cat", "mol" and "pgn"
			// have only 81; "chm" has 81 and 82; "bsn" and "bat" have 81 to 83; "shp" has 81 to
			// 84. "pnd", "whl", "rab" and "mnk" have none, so getDes("w_rab81") returns the empty
			// string.
			case "w_wlf81":
			{
				strName = "ดาบเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bsn81":
			{
				strName = "ขวานเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bsn82":
			{
				strName = "หอกเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bsn83":
			{
				strName = "เคียวเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_cat81":
			{
				strName = "มีดเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			// "w_chm81" and "w_chm82" return identical text, so these two codes cannot be told
			// apart by their description.
			case "w_chm81":
			{
				strName = "ธนูเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_chm82":
			{
				strName = "ธนูเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_mol81":
			{
				strName = "ปืนใหญ่ที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_pgn81":
			{
				strName = "ไม้เท้าเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			// "w_shp81", "w_shp82", "w_bat81" and "w_bat83" all return the same literal. This is
			// the one place where codes from two different groups share identical text, so a
			// reverse lookup from text to code would be ambiguous here.
			case "w_shp81":
			{
				strName = "อาวุธเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_shp82":
			{
				strName = "อาวุธเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_shp83":
			{
				strName = "โล่เพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			// "w_shp84" is the highest number in the whole switch, and "shp" is the only group
			// that reaches 84. Any group's code above its own highest listed number returns the
			// empty string.
			case "w_shp84":
			{
				strName = "เกราะเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bat81":
			{
				strName = "อาวุธเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bat82":
			{
				strName = "คฑาเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
			case "w_bat83":
			{
				strName = "อาวุธเพลิงที่เทพไฟตีให้กับ แชมเปี้ยนของเหล่าหาง";
				break;
			}
		}
		// This is the single exit point. It returns either the literal chosen by the matching case
		// or the empty-string fallback set before the switch, never null. .NET strings are
		// immutable, so a caller cannot alter the text stored in these cases through the returned
		// value.
		return strName;
	}
}
