/*
 * Maps an armor code string to a fixed Thai description through one static method, getDes, which
 * keeps no state and calls nothing else. The code is copied into a local and compared, with
 * ordinal and case-sensitive string equality, against one literal per branch in a single
 * if/else-if chain. The first equal literal sets the result. No literal appears twice, so the
 * order of branches changes only how many comparisons run, not which text comes back. Any code
 * with no branch, including null, empty or differently cased input, yields String.Empty rather
 * than null or an exception. Many codes share word-for-word identical texts, so a text cannot be
 * traced back to a single code.
 */
using System;
/// <summary>
/// The attribute marks the type as serializable, but the class declares no fields, so there is no
/// data for it to carry. getDes is static, so it is called through the class name and needs no
/// component instance and no GameObject.
/// </summary>
[System.Serializable]
public class ArmorData_th : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Returns the description for the code in nCode. Matching is exact: "a_wlf11" finds its
	/// branch, but "A_WLF11", or "a_wlf11 " with a trailing space, reaches no branch and returns
	/// String.Empty. A null nCode is also harmless. The == operator between a null string and a
	/// literal gives false instead of throwing, so every test fails and the empty default is
	/// returned.
	/// </summary>
	public static string getDes ( System.String nCode )  {
		// The result starts as String.Empty so that an unknown code has a defined result. Each
		// branch overwrites it with a non-null literal, so the method never returns null, and
		// callers can test for an unknown code by checking for an empty string. The cast does
		// nothing, because the value is already a string.
		System.String _th_result = (string)System.String.Empty;
		{
			// The extra braces around this block limit the local to the chain. For two strings, ==
			// compares values ordinally and ignores whether they are the same object. A code built
			// at run time, for example by concatenating a prefix and a number, therefore still
			// matches the literal it spells.
			string __switch30 = (string)nCode;
			// The tests run from top to bottom and stop at the first match. An unknown code goes
			// through every one of the several hundred branches before it falls out with the empty
			// default, so lookup cost grows with the number of entries and with how far down a
			// code sits. A new code needs its own else-if with a literal that is not already used.
			// A repeated literal would be caught by the earlier branch, and the new text would
			// never be returned.
			if (__switch30 == "a_all1")
			{
				// The a_all codes come first. Their texts are not tied to one animal the way the
				// later blocks are. a_all1 returns a description of a trainee hero outfit.
				_th_result = ((string)"ชุดฮีโร่ฝึกหัด");
			}
			else if (__switch30 == "a_all15")
			{
				// a_all15 returns a Santa Claus costume text, which says the suit changes shape to
				// fit whoever wears it.
				_th_result = ((string)"ชุดแต่งกายซานต้าคลอส เปลี่ยนรูปทรงชุดตามขนาดผู้สวมใส่ได้อย่างน่าอัศจรรย์");
			}
			else if (__switch30 == "a_all43")
			{
				// a_all43 and a_all44 return texts that are identical except for the colour in the
				// closing parentheses: blue here, red for a_all44. Both mention extra critical
				// attacks. Like every branch, this one only supplies wording and computes or
				// applies no stat.
				_th_result = ((string)"ชุดเกราะจอมทัพ ช่วยเพิ่มการโจมตีคริตติคัล (สีฟ้า)");
			}
			else if (__switch30 == "a_all44")
			{
				// This text is the red twin of a_all43. To tell the two codes apart from the text,
				// look at the parenthesised colour, which is the only difference between them.
				_th_result = ((string)"ชุดเกราะจอมทัพ ช่วยเพิ่มการโจมตีคริตติคัล (สีแดง)");
			}
			else if (__switch30 == "a_all58")
			{
				// a_all58 returns a supreme commander armor text that names a higher critical
				// rate. It is the last a_all entry before the per-animal blocks begin.
				_th_result = ((string)"เกราะสุดยอดจอมทัพนักรบ เพิ่มอัตราการติด Critical");
			}
			else if (__switch30 == "a_wlf5")
			{
				// From here the chain runs in blocks, one per group infix, in the order wlf, bsn,
				// pnd, whl, cat, chm, rab, mol, mnk, shp, pgn, bat. Each block uses the same
				// numeric suffixes in ascending order: 5, 10 to 12, 15, 21 to 25, 31 to 35, 40 to
				// 42, 45, 47, 48, 50 to 52, 65 and 80. The texts in this first block name the
				// wolf. Suffixes 60 to 62 for every group sit in a separate run at the end of the
				// chain.
				_th_result = ((string)"เสื้อของหมาป่า สำหรับแสดงตัวเป็นแฟนคลับ");
			}
			else if (__switch30 == "a_wlf10")
			{
				// Suffixes 10, 11 and 12 return one identical text in every block, so the suffix
				// within that range never changes the wording shown.
				_th_result = ((string)"ชุดนักรบ ชุดพื้นฐานของหมาป่า");
			}
			else if (__switch30 == "a_wlf11")
			{
				_th_result = ((string)"ชุดนักรบ ชุดพื้นฐานของหมาป่า");
			}
			else if (__switch30 == "a_wlf12")
			{
				// Worked example: getDes("a_wlf12") fails every a_all test and the wolf tests for
				// 5, 10 and 11, then matches here. It returns the same basic warrior outfit
				// wording as a_wlf10 and a_wlf11.
				_th_result = ((string)"ชุดนักรบ ชุดพื้นฐานของหมาป่า");
			}
			else if (__switch30 == "a_wlf15")
			{
				// Suffix 15 is a single entry in each block. Most of these texts describe a beach,
				// summer or swimwear outfit; here it is the wolf's beach outfit.
				_th_result = ((string)"ชุดรับลมชายหาดของหมาป่า");
			}
			else if (__switch30 == "a_wlf21")
			{
				// In most blocks, suffixes 21 to 24 form two pairs: 21 and 23 share one text, and
				// 22 and 24 share another. The wolf block keeps the first pair but not the second,
				// because a_wlf22 and a_wlf24 return different texts. The sheep block breaks the
				// pattern in its own way. The suffix alone therefore does not tell you which texts
				// repeat.
				_th_result = ((string)"ชุดเกราะทหารของหมาป่า");
			}
			else if (__switch30 == "a_wlf22")
			{
				// a_wlf22 has its own wording, a wandering wolf who wears this outfit, and it does
				// not match a_wlf24 even though a_wlf24 also describes a wanderer.
				_th_result = ((string)"หมาป่าเร่ร่อน มักจะใส่ชุดนี้");
			}
			else if (__switch30 == "a_wlf23")
			{
				_th_result = ((string)"ชุดเกราะทหารของหมาป่า");
			}
			else if (__switch30 == "a_wlf24")
			{
				_th_result = ((string)"ชุดนักผจญภัยเร่ร่อนของหมาป่า");
			}
			else if (__switch30 == "a_wlf25")
			{
				// Suffix 25 appears once per block. In every block its text names the outfit and
				// then adds a second, playful clause, which makes it one of the longer strings in
				// that block.
				_th_result = ((string)"ชุดพ่อบ้านของหมาป่า เครื่องแบบสำหรับทำงานใช้หนี้ให้กระต่าย");
			}
			else if (__switch30 == "a_wlf31")
			{
				// Suffixes 31 to 34 follow the same pairing as 21 to 24. Here 31 and 33 share the
				// paladin armor text, and 32 and 34 share the light swordsman outfit text. The
				// sheep block again departs from this layout.
				_th_result = ((string)"ชุดเกราะพาลาดินของหมาป่า");
			}
			else if (__switch30 == "a_wlf32")
			{
				_th_result = ((string)"ชุดของหมาป่านักดาบ ทำจากวัสดุเบา ให้ความคล่องตัวสูง");
			}
			else if (__switch30 == "a_wlf33")
			{
				_th_result = ((string)"ชุดเกราะพาลาดินของหมาป่า");
			}
			else if (__switch30 == "a_wlf34")
			{
				_th_result = ((string)"ชุดของหมาป่านักดาบ ทำจากวัสดุเบา ให้ความคล่องตัวสูง");
			}
			else if (__switch30 == "a_wlf35")
			{
				// Suffix 35 is a single costume text per block that usually does not follow the
				// "outfit of the animal" wording of its neighbours. The wolf's text mentions a
				// white mask found with it.
				_th_result = ((string)"ชุดสวมใส่ที่พบพร้อมกับหน้ากากสีขาว ขนาดพอดีกับหมาป่า");
			}
			else if (__switch30 == "a_wlf40")
			{
				// Suffixes 40, 41 and 42 return one text in every block. Here that is the wolf's
				// brave hero armor, so the three codes cannot be told apart by their description.
				_th_result = ((string)"ชุดเกราะผู้กล้าของหมาป่า");
			}
			else if (__switch30 == "a_wlf41")
			{
				_th_result = ((string)"ชุดเกราะผู้กล้าของหมาป่า");
			}
			else if (__switch30 == "a_wlf42")
			{
				_th_result = ((string)"ชุดเกราะผู้กล้าของหมาป่า");
			}
			else if (__switch30 == "a_wlf45")
			{
				// Suffix 45 is a single stage or music themed outfit text in every block, such as
				// this favourite stage shirt for the wolf.
				_th_result = ((string)"เสื้อขึ้นเวทีตัวเก่งของหมาป่า");
			}
			else if (__switch30 == "a_wlf47")
			{
				// In every block, suffixes 47 and 48 share a text that names an insect or creature
				// themed armor and ends with the same clause about helping guard against abnormal
				// status. Only the wording is returned; no status rule is applied here.
				_th_result = ((string)"ชุดเกราะแมงป่องของหมาป่า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_wlf48")
			{
				_th_result = ((string)"ชุดเกราะแมงป่องของหมาป่า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_wlf50")
			{
				// Suffixes 50, 51 and 52 return one identical high-rank armor text in every block.
				_th_result = ((string)"เกราะสำหรับนักรบชั้นสูงของหมาป่า");
			}
			else if (__switch30 == "a_wlf51")
			{
				_th_result = ((string)"เกราะสำหรับนักรบชั้นสูงของหมาป่า");
			}
			else if (__switch30 == "a_wlf52")
			{
				_th_result = ((string)"เกราะสำหรับนักรบชั้นสูงของหมาป่า");
			}
			else if (__switch30 == "a_wlf65")
			{
				// Suffix 65 gives each block a national or regional themed outfit. For the wolf it
				// is a Thai warrior outfit; later blocks use other countries or peoples.
				_th_result = ((string)"ชุดนักรบไทยของหมาป่า");
			}
			else if (__switch30 == "a_wlf80")
			{
				// Suffix 80 is the last entry in each block and returns a divine outfit text. The
				// next else-if starts the following group, and the wolf's 60 to 62 entries appear
				// only in the trailing run.
				_th_result = ((string)"ชุดเทพของหมาป่า");
			}
			else if (__switch30 == "a_bsn5")
			{
				// The bison block, whose texts name the bison, keeps the full suffix layout of the
				// wolf block. A bison code matches only after every a_all and a_wlf test has
				// failed, so each later block costs more comparisons to reach.
				_th_result = ((string)"ชุดหนังสัตว์ยุคหินของไบสัน");
			}
			else if (__switch30 == "a_bsn10")
			{
				_th_result = ((string)"ชุดนักรบพื้นฐานของไบสัน");
			}
			else if (__switch30 == "a_bsn11")
			{
				_th_result = ((string)"ชุดนักรบพื้นฐานของไบสัน");
			}
			else if (__switch30 == "a_bsn12")
			{
				_th_result = ((string)"ชุดนักรบพื้นฐานของไบสัน");
			}
			else if (__switch30 == "a_bsn15")
			{
				_th_result = ((string)"ชุดรับลมชายหาดของไบสัน");
			}
			else if (__switch30 == "a_bsn21")
			{
				// Here 21 and 23 share the berserker text and 22 and 24 share the protector text,
				// so the bison block follows the usual pairing that the wolf block broke for 22
				// and 24.
				_th_result = ((string)"ชุดนักรบคลั่งของไบสัน");
			}
			else if (__switch30 == "a_bsn22")
			{
				_th_result = ((string)"ชุดผู้ปกป้องของไบสัน");
			}
			else if (__switch30 == "a_bsn23")
			{
				_th_result = ((string)"ชุดนักรบคลั่งของไบสัน");
			}
			else if (__switch30 == "a_bsn24")
			{
				_th_result = ((string)"ชุดผู้ปกป้องของไบสัน");
			}
			else if (__switch30 == "a_bsn25")
			{
				_th_result = ((string)"ชุดนักกีฬาเหรียญทองของไบสัน ขาวเจิดจ้าไร้เหงื่อสักหยด");
			}
			else if (__switch30 == "a_bsn31")
			{
				_th_result = ((string)"ชุดผู้กล้าท้ารบของไบสัน");
			}
			else if (__switch30 == "a_bsn32")
			{
				_th_result = ((string)"ชุดเจ้าสงครามของไบสัน");
			}
			else if (__switch30 == "a_bsn33")
			{
				_th_result = ((string)"ชุดผู้กล้าท้ารบของไบสัน");
			}
			else if (__switch30 == "a_bsn34")
			{
				_th_result = ((string)"ชุดเจ้าสงครามของไบสัน");
			}
			else if (__switch30 == "a_bsn35")
			{
				_th_result = ((string)"ชุดเกราะอัศวินไร้หัว ไร้ข้อต่อของไบสัน");
			}
			else if (__switch30 == "a_bsn40")
			{
				_th_result = ((string)"ชุดเกราะแห่งหายนะของไบสัน");
			}
			else if (__switch30 == "a_bsn41")
			{
				_th_result = ((string)"ชุดเกราะแห่งหายนะของไบสัน");
			}
			else if (__switch30 == "a_bsn42")
			{
				_th_result = ((string)"ชุดเกราะแห่งหายนะของไบสัน");
			}
			else if (__switch30 == "a_bsn45")
			{
				_th_result = ((string)"เสื้อนักเล่นเบสของไบสัน");
			}
			else if (__switch30 == "a_bsn47")
			{
				_th_result = ((string)"ชุดเกราะด้วงของไบสัน ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_bsn48")
			{
				_th_result = ((string)"ชุดเกราะด้วงของไบสัน ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_bsn50")
			{
				_th_result = ((string)"เกราะันักรบคลั่งชั้นสูงของไบสัน");
			}
			else if (__switch30 == "a_bsn51")
			{
				_th_result = ((string)"เกราะันักรบคลั่งชั้นสูงของไบสัน");
			}
			else if (__switch30 == "a_bsn52")
			{
				_th_result = ((string)"เกราะันักรบคลั่งชั้นสูงของไบสัน");
			}
			else if (__switch30 == "a_bsn65")
			{
				_th_result = ((string)"ชุดชนเผ่าพื้นเมืองอเมริกาของไบสัน");
			}
			else if (__switch30 == "a_bsn80")
			{
				_th_result = ((string)"ชุดเกราะเทพของไบสัน");
			}
			else if (__switch30 == "a_pnd5")
			{
				// The panda block follows the same layout. Its 21 to 24 and 31 to 34 entries pair
				// in the usual way, and 10 to 12, 40 to 42, 47 and 48, and 50 to 52 each return
				// one shared text.
				_th_result = ((string)"ชุดเอี๊ยมของแพนด้า");
			}
			else if (__switch30 == "a_pnd10")
			{
				_th_result = ((string)"ชุดนักสู้พื้นฐานของแพนด้า");
			}
			else if (__switch30 == "a_pnd11")
			{
				_th_result = ((string)"ชุดนักสู้พื้นฐานของแพนด้า");
			}
			else if (__switch30 == "a_pnd12")
			{
				_th_result = ((string)"ชุดนักสู้พื้นฐานของแพนด้า");
			}
			else if (__switch30 == "a_pnd15")
			{
				_th_result = ((string)"ชุดว่ายน้ำของแพนด้า");
			}
			else if (__switch30 == "a_pnd21")
			{
				_th_result = ((string)"ชุดวิ่งสู้ฟัดของแพนด้า");
			}
			else if (__switch30 == "a_pnd22")
			{
				_th_result = ((string)"ชุดเหินสู้ฟัดของแพนด้า");
			}
			else if (__switch30 == "a_pnd23")
			{
				_th_result = ((string)"ชุดวิ่งสู้ฟัดของแพนด้า");
			}
			else if (__switch30 == "a_pnd24")
			{
				_th_result = ((string)"ชุดเหินสู้ฟัดของแพนด้า");
			}
			else if (__switch30 == "a_pnd25")
			{
				_th_result = ((string)"ชุดมวยไทยของแพนด้า ลูกศิษย์อาจารย์เท่านั้นที่จะได้ใส่");
			}
			else if (__switch30 == "a_pnd31")
			{
				_th_result = ((string)"ชุดจ้าวแห่งการโจมตีของแพนด้า");
			}
			else if (__switch30 == "a_pnd32")
			{
				_th_result = ((string)"ชุดเซียนกังฟูของแพนด้า");
			}
			else if (__switch30 == "a_pnd33")
			{
				_th_result = ((string)"ชุดจ้าวแห่งการโจมตีของแพนด้า");
			}
			else if (__switch30 == "a_pnd34")
			{
				_th_result = ((string)"ชุดเซียนกังฟูของแพนด้า");
			}
			else if (__switch30 == "a_pnd35")
			{
				_th_result = ((string)"ชุดยัดฟางแบบยอดนิยมของหุ่นไล่กา");
			}
			else if (__switch30 == "a_pnd40")
			{
				_th_result = ((string)"ชุดเทพยุทธ์ของแพนด้า");
			}
			else if (__switch30 == "a_pnd41")
			{
				_th_result = ((string)"ชุดเทพยุทธ์ของแพนด้า");
			}
			else if (__switch30 == "a_pnd42")
			{
				_th_result = ((string)"ชุดเทพยุทธ์ของแพนด้า");
			}
			else if (__switch30 == "a_pnd45")
			{
				_th_result = ((string)"ชุดนักร้องเมเทิลของแพนด้า ");
			}
			else if (__switch30 == "a_pnd47")
			{
				_th_result = ((string)"ชุดตัวหนอนของแพนด้า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_pnd48")
			{
				_th_result = ((string)"ชุดตัวหนอนของแพนด้า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_pnd50")
			{
				_th_result = ((string)"เกราะสำหรับนักสู้ชั้นสุงของแพนด้า");
			}
			else if (__switch30 == "a_pnd51")
			{
				_th_result = ((string)"เกราะสำหรับนักสู้ชั้นสุงของแพนด้า");
			}
			else if (__switch30 == "a_pnd52")
			{
				_th_result = ((string)"เกราะสำหรับนักสู้ชั้นสุงของแพนด้า");
			}
			else if (__switch30 == "a_pnd65")
			{
				_th_result = ((string)"ชุดทหารเยอรมันของแพนด้า");
			}
			else if (__switch30 == "a_pnd80")
			{
				_th_result = ((string)"ชุดเกราะเทพของแพนด้า");
			}
			else if (__switch30 == "a_whl5")
			{
				// The whale block starts here. Its texts name the whale, sometimes with and
				// sometimes without the word for fish. Those are separate literals, so two texts
				// that read alike are not guaranteed to be equal strings.
				_th_result = ((string)"ห่วงยางของปลาวาฬ หนักแค่ไหนก็ไม่จมถ้าไม่รั่ว");
			}
			else if (__switch30 == "a_whl10")
			{
				_th_result = ((string)"ชุดทหารพื้นฐานของปลาวาฬ");
			}
			else if (__switch30 == "a_whl11")
			{
				_th_result = ((string)"ชุดทหารพื้นฐานของปลาวาฬ");
			}
			else if (__switch30 == "a_whl12")
			{
				_th_result = ((string)"ชุดทหารพื้นฐานของปลาวาฬ");
			}
			else if (__switch30 == "a_whl15")
			{
				_th_result = ((string)"ชุดรัดรูปลายแตงโมของวาฬ");
			}
			else if (__switch30 == "a_whl21")
			{
				_th_result = ((string)"ชุดนักรบหอกของปลาวาฬ");
			}
			else if (__switch30 == "a_whl22")
			{
				_th_result = ((string)"ชุดนักรบสาวกของปลาวาฬ");
			}
			else if (__switch30 == "a_whl23")
			{
				_th_result = ((string)"ชุดนักรบหอกของปลาวาฬ");
			}
			else if (__switch30 == "a_whl24")
			{
				_th_result = ((string)"ชุดนักรบสาวกของปลาวาฬ");
			}
			else if (__switch30 == "a_whl25")
			{
				_th_result = ((string)"ชุดพ่อครัวหัวป่าก์ของปลาวาฬ เป็นความภาคภูมิใจของวาฬที่จะได้สวมชุดนี้คร้งหนึ่งในชีวิต");
			}
			else if (__switch30 == "a_whl31")
			{
				_th_result = ((string)"ชุดอัศวินจ้าวสมุทรของปลาวาฬ");
			}
			else if (__switch30 == "a_whl32")
			{
				_th_result = ((string)"ชุดอัศวินศักดิ์สิทธิ์ของปลาวาฬ");
			}
			else if (__switch30 == "a_whl33")
			{
				_th_result = ((string)"ชุดอัศวินจ้าวสมุทรของปลาวาฬ");
			}
			else if (__switch30 == "a_whl34")
			{
				_th_result = ((string)"ชุดอัศวินศักดิ์สิทธิ์ของปลาวาฬ");
			}
			else if (__switch30 == "a_whl35")
			{
				_th_result = ((string)"เครื่องแต่งกาย ที่ลอกแกะส่วนเนื้อหนังปลาวาฬบางส่วนออก");
			}
			else if (__switch30 == "a_whl40")
			{
				_th_result = ((string)"ชุดเกราะผู้พิทักษ์ความยุติธรรมของปลาวาฬ");
			}
			else if (__switch30 == "a_whl41")
			{
				_th_result = ((string)"ชุดเกราะผู้พิทักษ์ความยุติธรรมของปลาวาฬ");
			}
			else if (__switch30 == "a_whl42")
			{
				_th_result = ((string)"ชุดเกราะผู้พิทักษ์ความยุติธรรมของปลาวาฬ");
			}
			else if (__switch30 == "a_whl45")
			{
				_th_result = ((string)"ชุดนักร้องเพลงแรฟของวาฬ น่าสงสัยสร้อยเงินจริงๆ");
			}
			else if (__switch30 == "a_whl47")
			{
				_th_result = ((string)"ชุดเต่าทองของวาฬ ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_whl48")
			{
				_th_result = ((string)"ชุดเต่าทองของวาฬ ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_whl50")
			{
				_th_result = ((string)"เกราะสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ");
			}
			else if (__switch30 == "a_whl51")
			{
				_th_result = ((string)"เกราะสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ");
			}
			else if (__switch30 == "a_whl52")
			{
				_th_result = ((string)"เกราะสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ");
			}
			else if (__switch30 == "a_whl65")
			{
				_th_result = ((string)"ชุดนักรบเกาหลีของวาฬ");
			}
			else if (__switch30 == "a_whl80")
			{
				_th_result = ((string)"ชุดเกราะเทพของปลาวาฬ");
			}
			else if (__switch30 == "a_cat5")
			{
				// The cat block starts here with the same suffix layout and the usual pairing of
				// 21 with 23, 22 with 24, 31 with 33, and 32 with 34.
				_th_result = ((string)"ชุดแมสคอตขนนุ่มของแมว แต่ข้างในร้อนระอุสุดๆ");
			}
			else if (__switch30 == "a_cat10")
			{
				_th_result = ((string)"ชุดนักล่าสมบัติพื้นฐานของแมว");
			}
			else if (__switch30 == "a_cat11")
			{
				_th_result = ((string)"ชุดนักล่าสมบัติพื้นฐานของแมว");
			}
			else if (__switch30 == "a_cat12")
			{
				_th_result = ((string)"ชุดนักล่าสมบัติพื้นฐานของแมว");
			}
			else if (__switch30 == "a_cat15")
			{
				_th_result = ((string)"ชุดเอี๊ยมหน้าร้อนของแมว");
			}
			else if (__switch30 == "a_cat21")
			{
				_th_result = ((string)"ชุดนักผจญภัยของแมว");
			}
			else if (__switch30 == "a_cat22")
			{
				_th_result = ((string)"ชุดจอมโจรของแมว");
			}
			else if (__switch30 == "a_cat23")
			{
				_th_result = ((string)"ชุดนักผจญภัยของแมว");
			}
			else if (__switch30 == "a_cat24")
			{
				_th_result = ((string)"ชุดจอมโจรของแมว");
			}
			else if (__switch30 == "a_cat25")
			{
				_th_result = ((string)"ชุดกี่เพ้าของแมว เคลื่อนไหวคล่องตัวอย่างไม่น่าเชื่อ");
			}
			else if (__switch30 == "a_cat31")
			{
				_th_result = ((string)"ชุดนักพนันของแมว");
			}
			else if (__switch30 == "a_cat32")
			{
				_th_result = ((string)"ชุดมือสังหารของแมว");
			}
			else if (__switch30 == "a_cat33")
			{
				_th_result = ((string)"ชุดนักพนันของแมว");
			}
			else if (__switch30 == "a_cat34")
			{
				_th_result = ((string)"ชุดมือสังหารของแมว");
			}
			else if (__switch30 == "a_cat35")
			{
				_th_result = ((string)"ชุดเครื่องแต่งกายที่เลียนแบบปิศาจตัวหนึ่งได้เนี้ยบจริงๆ");
			}
			else if (__switch30 == "a_cat40")
			{
				_th_result = ((string)"ชุดจ้าวโจรสลัดของแมว");
			}
			else if (__switch30 == "a_cat41")
			{
				_th_result = ((string)"ชุดจ้าวโจรสลัดของแมว");
			}
			else if (__switch30 == "a_cat42")
			{
				_th_result = ((string)"ชุดจ้าวโจรสลัดของแมว");
			}
			else if (__switch30 == "a_cat45")
			{
				_th_result = ((string)"ชุดนักร้องฮิปฮอปของแมว ใส่แล้วอารมณ์ดีทั้งวัน");
			}
			else if (__switch30 == "a_cat47")
			{
				_th_result = ((string)"ชุดแมลงปอของแมว ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_cat48")
			{
				_th_result = ((string)"ชุดแมลงปอของแมว ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_cat50")
			{
				_th_result = ((string)"ชุดสำหรับนักล่าสมบัติชั้นสูงของแมว");
			}
			else if (__switch30 == "a_cat51")
			{
				_th_result = ((string)"ชุดสำหรับนักล่าสมบัติชั้นสูงของแมว");
			}
			else if (__switch30 == "a_cat52")
			{
				_th_result = ((string)"ชุดสำหรับนักล่าสมบัติชั้นสูงของแมว");
			}
			else if (__switch30 == "a_cat65")
			{
				_th_result = ((string)"ชุดแนวอาหรับของแมว");
			}
			else if (__switch30 == "a_cat80")
			{
				_th_result = ((string)"ชุดเทพของแมว");
			}
			else if (__switch30 == "a_chm5")
			{
				// The chm block starts here. Its texts name a lizard, and its entries follow the
				// usual layout and pairing.
				_th_result = ((string)"ชุดกรีกของกิ้งก่า โดดตีลังกายังไงก็ไม่หลุด");
			}
			else if (__switch30 == "a_chm10")
			{
				_th_result = ((string)"ชุดพลธนูพื้นฐานของกิ้งก่า");
			}
			else if (__switch30 == "a_chm11")
			{
				_th_result = ((string)"ชุดพลธนูพื้นฐานของกิ้งก่า");
			}
			else if (__switch30 == "a_chm12")
			{
				_th_result = ((string)"ชุดพลธนูพื้นฐานของกิ้งก่า");
			}
			else if (__switch30 == "a_chm15")
			{
				_th_result = ((string)"ชุดหน้าร้อนของกิ้งก่า");
			}
			else if (__switch30 == "a_chm21")
			{
				_th_result = ((string)"ชุดนักซุ่มยิงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm22")
			{
				_th_result = ((string)"ชุดนักล่าของกิ้งก่า");
			}
			else if (__switch30 == "a_chm23")
			{
				_th_result = ((string)"ชุดนักซุ่มยิงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm24")
			{
				_th_result = ((string)"ชุดนักล่าของกิ้งก่า");
			}
			else if (__switch30 == "a_chm25")
			{
				_th_result = ((string)"ชุดนักสนุ๊กเกอร์ของกิ้งก่า หล่อแบบนี้มีอีกไหม");
			}
			else if (__switch30 == "a_chm31")
			{
				_th_result = ((string)"ชุดนักพลิกแพลงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm32")
			{
				_th_result = ((string)"ชุดเพชฌฆาตของกิ้งก่า");
			}
			else if (__switch30 == "a_chm33")
			{
				_th_result = ((string)"ชุดนักพลิกแพลงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm34")
			{
				_th_result = ((string)"ชุดเพชฌฆาตของกิ้งก่า");
			}
			else if (__switch30 == "a_chm35")
			{
				_th_result = ((string)"เศษซากชุดคลุมที่สวมใส่แล้วจะไม่เหลืออะไรของกิ้งก่า");
			}
			else if (__switch30 == "a_chm40")
			{
				_th_result = ((string)"ชุดนักบัญชาการของกิ้งก่า");
			}
			else if (__switch30 == "a_chm41")
			{
				_th_result = ((string)"ชุดนักบัญชาการของกิ้งก่า");
			}
			else if (__switch30 == "a_chm42")
			{
				_th_result = ((string)"ชุดนักบัญชาการของกิ้งก่า ");
			}
			else if (__switch30 == "a_chm45")
			{
				_th_result = ((string)"เสื้อนักเล่นกีต้าร์ของกิ้งก่า สีแดงกับดนตรีจะทำให้ตรึงใจ");
			}
			else if (__switch30 == "a_chm47")
			{
				_th_result = ((string)"ชุดตั๊กแตนของกิ้งก่า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_chm48")
			{
				_th_result = ((string)"ชุดตั๊กแตนของกิ้งก่า ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_chm50")
			{
				_th_result = ((string)"ชุดสำหรับมือธนูชั้นสูงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm51")
			{
				_th_result = ((string)"ชุดสำหรับมือธนูชั้นสูงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm52")
			{
				_th_result = ((string)"ชุดสำหรับมือธนูชั้นสูงของกิ้งก่า");
			}
			else if (__switch30 == "a_chm65")
			{
				_th_result = ((string)"ชุดนักรบจีนของกิ้งก่า");
			}
			else if (__switch30 == "a_chm80")
			{
				_th_result = ((string)"ชุดเทพของกิ้งก่า");
			}
			else if (__switch30 == "a_rab5")
			{
				// The rab block starts here. Its texts name the rabbit, and the entries follow the
				// usual layout, from a childhood raincoat at suffix 5 to the divine outfit at 80.
				_th_result = ((string)"เสื้อกันฝนของกระต่ายที่มใส่มาตั้งแต่เด็ก");
			}
			else if (__switch30 == "a_rab10")
			{
				_th_result = ((string)"ชุดพลยิงของกระต่าย");
			}
			else if (__switch30 == "a_rab11")
			{
				_th_result = ((string)"ชุดพลยิงของกระต่าย");
			}
			else if (__switch30 == "a_rab12")
			{
				_th_result = ((string)"ชุดพลยิงของกระต่าย");
			}
			else if (__switch30 == "a_rab15")
			{
				_th_result = ((string)"ชุดกระโปรงกะลาสีของกระต่าย");
			}
			else if (__switch30 == "a_rab21")
			{
				_th_result = ((string)"ชุดพยาบาลของกระต่าย");
			}
			else if (__switch30 == "a_rab22")
			{
				_th_result = ((string)"ชุดแม่ค้าเร่ของกระต่าย");
			}
			else if (__switch30 == "a_rab23")
			{
				_th_result = ((string)"ชุดพยาบาลของกระต่าย");
			}
			else if (__switch30 == "a_rab24")
			{
				_th_result = ((string)"ชุดแม่ค้าเร่ของกระต่าย");
			}
			else if (__switch30 == "a_rab25")
			{
				_th_result = ((string)"ชุดหน่วยทหารแพทย์ของกระต่าย แอบซ่อนยาไว้ไม่ให้เห็น");
			}
			else if (__switch30 == "a_rab31")
			{
				_th_result = ((string)"ชุดนักเล่นแร่แปรธาตุของกระต่าย");
			}
			else if (__switch30 == "a_rab32")
			{
				_th_result = ((string)"ชุดแม่ค้าผู้มั่งคั่งของกระต่าย");
			}
			else if (__switch30 == "a_rab33")
			{
				_th_result = ((string)"ชุดนักเล่นแร่แปรธาตุของกระต่าย");
			}
			else if (__switch30 == "a_rab34")
			{
				_th_result = ((string)"ชุดแม่ค้าผู้มั่งคั่งของกระต่าย");
			}
			else if (__switch30 == "a_rab35")
			{
				_th_result = ((string)"ชุดแม่มดน้อยของกระต่าย มีแอปเปิ้ลอาบยาพิษเก็บไว้หรือเปล่านะ");
			}
			else if (__switch30 == "a_rab40")
			{
				_th_result = ((string)"ชุดมหาอำมาตย์ของกระต่าย");
			}
			else if (__switch30 == "a_rab41")
			{
				_th_result = ((string)"ชุดมหาอำมาตย์ของกระต่าย");
			}
			else if (__switch30 == "a_rab42")
			{
				_th_result = ((string)"ชุดมหาอำมาตย์ของกระต่าย");
			}
			else if (__switch30 == "a_rab45")
			{
				_th_result = ((string)"ชุดนักเล่นคีย์ตาร์ของกระต่าย");
			}
			else if (__switch30 == "a_rab47")
			{
				_th_result = ((string)"ชุดมดของกระต่าย ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_rab48")
			{
				_th_result = ((string)"ชุดมดของกระต่าย ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_rab50")
			{
				_th_result = ((string)"ชุดมือปืนชั้นสูงของกระต่าย");
			}
			else if (__switch30 == "a_rab51")
			{
				_th_result = ((string)"ชุดมือปืนชั้นสูงของกระต่าย");
			}
			else if (__switch30 == "a_rab52")
			{
				_th_result = ((string)"ชุดมือปืนชั้นสูงของกระต่าย");
			}
			else if (__switch30 == "a_rab65")
			{
				_th_result = ((string)"ชุดนักสู้วัวกระทิงสเปนของกระต่าย");
			}
			else if (__switch30 == "a_rab80")
			{
				_th_result = ((string)"=ชุดเทพของกระต่าย");
			}
			else if (__switch30 == "a_mol5")
			{
				// The mol block starts here. Its texts name the mole, and the entries follow the
				// same layout and pairing as the blocks above.
				_th_result = ((string)"ชุดถังของตุ่น คาดว่าทำจากไม้ของถังตุ่น");
			}
			else if (__switch30 == "a_mol10")
			{
				_th_result = ((string)"ชุดช่างเครื่องพื้นฐานของตุ่น");
			}
			else if (__switch30 == "a_mol11")
			{
				_th_result = ((string)"ชุดช่างเครื่องพื้นฐานของตุ่น");
			}
			else if (__switch30 == "a_mol12")
			{
				_th_result = ((string)"ชุดช่างเครื่องพื้นฐานของตุ่น");
			}
			else if (__switch30 == "a_mol15")
			{
				_th_result = ((string)"ชุดกะลาสีของตุ่น แต่ไม่ชอบกินผักโขมเพิ่มพลัง");
			}
			else if (__switch30 == "a_mol21")
			{
				_th_result = ((string)"ชุดหน่วยทหารราบของตุ่น");
			}
			else if (__switch30 == "a_mol22")
			{
				_th_result = ((string)"ชุดจักรกลไอน้ำของตุ่น");
			}
			else if (__switch30 == "a_mol23")
			{
				_th_result = ((string)"ชุดหน่วยทหารราบของตุ่น");
			}
			else if (__switch30 == "a_mol24")
			{
				_th_result = ((string)"ชุดจักรกลไอน้ำของตุ่น");
			}
			else if (__switch30 == "a_mol25")
			{
				_th_result = ((string)"ชุดนักเป่าทรัมเป็ตของตุ่น ใส่แล้วดูขึ้นมากๆ!");
			}
			else if (__switch30 == "a_mol31")
			{
				_th_result = ((string)"ชุดพลระเบิดของตุ่น");
			}
			else if (__switch30 == "a_mol32")
			{
				_th_result = ((string)"ชุดวิศวกรจักรกลของตุ่น");
			}
			else if (__switch30 == "a_mol33")
			{
				_th_result = ((string)"ชุดพลระเบิดของตุ่น");
			}
			else if (__switch30 == "a_mol34")
			{
				_th_result = ((string)"ชุดวิศวกรจักรกลของตุ่น");
			}
			else if (__switch30 == "a_mol35")
			{
				_th_result = ((string)"ชุดเลียนแบบปิศาจยักษ์ ที่ถูกปลุกด้วยไฟฟ้า");
			}
			else if (__switch30 == "a_mol40")
			{
				_th_result = ((string)"ชุดกัปตันของตุ่น");
			}
			else if (__switch30 == "a_mol41")
			{
				_th_result = ((string)"ชุดกัปตันของตุ่น");
			}
			else if (__switch30 == "a_mol42")
			{
				_th_result = ((string)"ชุดกัปตันของตุ่น");
			}
			else if (__switch30 == "a_mol45")
			{
				_th_result = ((string)"เแจคเก็ตมือกลองของตุ่น มีสารกันดินเกาะเพื่อการขุด");
			}
			else if (__switch30 == "a_mol47")
			{
				_th_result = ((string)"ชุดผึ้งของตุ่น ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_mol48")
			{
				_th_result = ((string)"ชุดผึ้งของตุ่น ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_mol50")
			{
				_th_result = ((string)"ชุดวิศวกรชั้นสูงของตุ่น");
			}
			else if (__switch30 == "a_mol51")
			{
				_th_result = ((string)"ชุดวิศวกรชั้นสูงของตุ่น");
			}
			else if (__switch30 == "a_mol52")
			{
				_th_result = ((string)"ชุดวิศวกรชั้นสูงของตุ่น");
			}
			else if (__switch30 == "a_mol65")
			{
				_th_result = ((string)"ชุดชนเผ่าพื้นเมืองของอัฟริกาของตุ่น");
			}
			else if (__switch30 == "a_mol80")
			{
				_th_result = ((string)"ชุดเทพของตุ่น");
			}
			else if (__switch30 == "a_mnk5")
			{
				// The mnk block starts here. Its texts name the monkey. The fire and earth
				// summoner texts alternate across 21 to 24, and the flame and stone texts
				// alternate across 31 to 34.
				_th_result = ((string)"ชุดนอนลายทาง ที่ครั้งหนึ่งเคยถูกสวมใส่โดยคุณกล้วยหอม ขวัญใจเด็กๆ");
			}
			else if (__switch30 == "a_mnk10")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตพื้นฐานของลิง");
			}
			else if (__switch30 == "a_mnk11")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตพื้นฐานของลิง");
			}
			else if (__switch30 == "a_mnk12")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตพื้นฐานของลิง");
			}
			else if (__switch30 == "a_mnk15")
			{
				_th_result = ((string)"ชุดลงน้ำของลิง แถมรอยสักสุดเท่เป็นให้พิเศษ");
			}
			else if (__switch30 == "a_mnk21")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตไฟของลิง");
			}
			else if (__switch30 == "a_mnk22")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตดินของลิง");
			}
			else if (__switch30 == "a_mnk23")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตไฟของลิง");
			}
			else if (__switch30 == "a_mnk24")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญภูตดินของลิง");
			}
			else if (__switch30 == "a_mnk25")
			{
				_th_result = ((string)"ชุดมายากลของลิง คงมีกลลับซ่อนอยู่มากมาย");
			}
			else if (__switch30 == "a_mnk31")
			{
				_th_result = ((string)"ชุดผู้บวงสรวงแห่งเพลิงของลิง");
			}
			else if (__switch30 == "a_mnk32")
			{
				_th_result = ((string)"ชุดผู้บวงสรวงแห่งหินของลิง");
			}
			else if (__switch30 == "a_mnk33")
			{
				_th_result = ((string)"ชุดผู้บวงสรวงแห่งเพลิงของลิง");
			}
			else if (__switch30 == "a_mnk34")
			{
				_th_result = ((string)"ชุดผู้บวงสรวงแห่งหินของลิง");
			}
			else if (__switch30 == "a_mnk35")
			{
				_th_result = ((string)"ชุดชายเสื้อยาวที่ดูหล่อมาก แต่ขาดวิ่นเละเทะหมด");
			}
			else if (__switch30 == "a_mnk40")
			{
				_th_result = ((string)"ชุดคนทรงศักดิ์สิทธิ์ของลิง");
			}
			else if (__switch30 == "a_mnk41")
			{
				_th_result = ((string)"ชุดคนทรงศักดิ์สิทธิ์ของลิง");
			}
			else if (__switch30 == "a_mnk42")
			{
				_th_result = ((string)"ชุดคนทรงศักดิ์สิทธิ์ของลิง");
			}
			else if (__switch30 == "a_mnk45")
			{
				_th_result = ((string)"ชุดนักร้องเพลงคันทรี่ของลิง เหมาะกับทุ่งหญ้ากว้างๆกับกีต้าร์โปร่ง");
			}
			else if (__switch30 == "a_mnk47")
			{
				_th_result = ((string)"ชุดแมงมุมของลิง ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_mnk48")
			{
				_th_result = ((string)"ชุดแมงมุมของลิง ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_mnk50")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญชั้นสูงของลิง");
			}
			else if (__switch30 == "a_mnk51")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญชั้นสูงของลิง");
			}
			else if (__switch30 == "a_mnk52")
			{
				_th_result = ((string)"ชุดผู้อัญเชิญชั้นสูงของลิง");
			}
			else if (__switch30 == "a_mnk65")
			{
				_th_result = ((string)"ชุดนักสืบอังกฤษของลิง");
			}
			else if (__switch30 == "a_mnk80")
			{
				_th_result = ((string)"ชุดเทพของลิง");
			}
			else if (__switch30 == "a_shp5")
			{
				// The shp block starts here. Its texts name the sheep, and it keeps the full
				// suffix list, but its repeats differ from the other blocks. Suffixes 22, 23 and
				// 24 all share the medium outfit text while 21 stands alone, and 32, 33 and 34
				// share one text while 31 stands alone.
				_th_result = ((string)"ชุดขนแกะของแกะ!");
			}
			else if (__switch30 == "a_shp10")
			{
				_th_result = ((string)"ชุดนักบวชพื้นฐานของแกะ");
			}
			else if (__switch30 == "a_shp11")
			{
				_th_result = ((string)"ชุดนักบวชพื้นฐานของแกะ");
			}
			else if (__switch30 == "a_shp12")
			{
				_th_result = ((string)"ชุดนักบวชพื้นฐานของแกะ");
			}
			else if (__switch30 == "a_shp15")
			{
				_th_result = ((string)"ชุดหน้าร้อนของแกะ น่ารักสไตล์แกะชาวเกาะ");
			}
			else if (__switch30 == "a_shp21")
			{
				_th_result = ((string)"ชุดนักบวชผู้เยียวยาของแกะ");
			}
			else if (__switch30 == "a_shp22")
			{
				_th_result = ((string)"ชุดคนทรงของแกะ");
			}
			else if (__switch30 == "a_shp23")
			{
				// a_shp23 returns the same text as a_shp22, not a_shp21, unlike the 21/23 pairing
				// in most other blocks.
				_th_result = ((string)"ชุดคนทรงของแกะ");
			}
			else if (__switch30 == "a_shp24")
			{
				_th_result = ((string)"ชุดคนทรงของแกะ");
			}
			else if (__switch30 == "a_shp25")
			{
				_th_result = ((string)"ชุดสาวเสิร์ฟของแกะ ใส่แล้วโมเอะ ชิมิชิมิ");
			}
			else if (__switch30 == "a_shp31")
			{
				_th_result = ((string)"ชุดบาทหลวงของแกะ");
			}
			else if (__switch30 == "a_shp32")
			{
				_th_result = ((string)"ชุดคนทรงแห่งแสงของแกะ");
			}
			else if (__switch30 == "a_shp33")
			{
				// a_shp33 likewise matches a_shp32 and a_shp34, leaving the priest text at a_shp31
				// unique within the block.
				_th_result = ((string)"ชุดคนทรงแห่งแสงของแกะ");
			}
			else if (__switch30 == "a_shp34")
			{
				_th_result = ((string)"ชุดคนทรงแห่งแสงของแกะ");
			}
			else if (__switch30 == "a_shp35")
			{
				_th_result = ((string)"ชุดสไบและจุงกระเบนสีชมพู");
			}
			else if (__switch30 == "a_shp40")
			{
				_th_result = ((string)"ชุดผู้ร่ายเวทแห่งสวรรค์ของแกะ");
			}
			else if (__switch30 == "a_shp41")
			{
				_th_result = ((string)"ชุดผู้ร่ายเวทแห่งสวรรค์ของแกะ");
			}
			else if (__switch30 == "a_shp42")
			{
				_th_result = ((string)"ชุดผู้ร่ายเวทแห่งสวรรค์ของแกะ");
			}
			else if (__switch30 == "a_shp45")
			{
				_th_result = ((string)"ชุดนักร้ิองแนวกอทิคสำหรับแกะ");
			}
			else if (__switch30 == "a_shp47")
			{
				_th_result = ((string)"ชุดผีเสื้อกลางคืนของแกะ ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_shp48")
			{
				_th_result = ((string)"ชุดผีเสื้อกลางคืนของแกะ ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_shp50")
			{
				_th_result = ((string)"ชุดนักบวชชั้นสูงของแกะ");
			}
			else if (__switch30 == "a_shp51")
			{
				_th_result = ((string)"ชุดนักบวชชั้นสูงของแกะ");
			}
			else if (__switch30 == "a_shp52")
			{
				_th_result = ((string)"ชุดนักบวชชั้นสูงของแกะ");
			}
			else if (__switch30 == "a_shp65")
			{
				_th_result = ((string)"ชุดสไตล์รัซเซียของแกะ");
			}
			else if (__switch30 == "a_shp80")
			{
				_th_result = ((string)"ชุดเทพของแกะ");
			}
			else if (__switch30 == "a_pgn5")
			{
				// The pgn block starts here. Its texts name the penguin. The suffix 5 text is a
				// plea to take the penguin home rather than a description of an outfit, and the
				// other entries follow the usual layout and pairing.
				_th_result = ((string)"ช่วยรับเพนกวินน่ารักๆ ไปเลี้ยงด้วยนะครับ ToT");
			}
			else if (__switch30 == "a_pgn10")
			{
				_th_result = ((string)"ชุดพ่อมดพื้นฐานของเพนกวิน");
			}
			else if (__switch30 == "a_pgn11")
			{
				_th_result = ((string)"ชุดพ่อมดพื้นฐานของเพนกวิน");
			}
			else if (__switch30 == "a_pgn12")
			{
				_th_result = ((string)"ชุดพ่อมดพื้นฐานของเพนกวิน");
			}
			else if (__switch30 == "a_pgn15")
			{
				_th_result = ((string)"ชุดระบำสะโพกของเพนกวิ้น ความจริงเอาแค่ใบหญ้ามารวมกันเท่านั้น");
			}
			else if (__switch30 == "a_pgn21")
			{
				_th_result = ((string)"ชุดพ่อมดดวงดาวของเพนกวิน");
			}
			else if (__switch30 == "a_pgn22")
			{
				_th_result = ((string)"ชุดพ่อมดน้ำแข็งของเพนกวิน");
			}
			else if (__switch30 == "a_pgn23")
			{
				_th_result = ((string)"ชุดพ่อมดดวงดาวของเพนกวิน");
			}
			else if (__switch30 == "a_pgn24")
			{
				_th_result = ((string)"ชุดพ่อมดน้ำแข็งของเพนกวิน");
			}
			else if (__switch30 == "a_pgn25")
			{
				_th_result = ((string)"ชุดนักดับเพลิงของเพนกวิน กันไฟของลิงยังได้เลยมั้ง");
			}
			else if (__switch30 == "a_pgn31")
			{
				_th_result = ((string)"ชุดจอมเวทแห่งดวงดาวของเพนกวิน");
			}
			else if (__switch30 == "a_pgn32")
			{
				_th_result = ((string)"ชุดจอมเวทน้ำแข็งของเพนกวิน");
			}
			else if (__switch30 == "a_pgn33")
			{
				_th_result = ((string)"ชุดจอมเวทแห่งดวงดาวของเพนกวิน");
			}
			else if (__switch30 == "a_pgn34")
			{
				_th_result = ((string)"ชุดจอมเวทน้ำแข็งของเพนกวิน");
			}
			else if (__switch30 == "a_pgn35")
			{
				_th_result = ((string)"ชุดคลุมสีขาวแบนบาน แล้วส่วนที่เหลือล่ะ?");
			}
			else if (__switch30 == "a_pgn40")
			{
				_th_result = ((string)"ชุดจ้าวแห่งจอมเวทของเพนกวิน");
			}
			else if (__switch30 == "a_pgn41")
			{
				_th_result = ((string)"ชุดจ้าวแห่งจอมเวทของเพนกวิน");
			}
			else if (__switch30 == "a_pgn42")
			{
				_th_result = ((string)"ชุดจ้าวแห่งจอมเวทของเพนกวิน");
			}
			else if (__switch30 == "a_pgn45")
			{
				_th_result = ((string)"ชุดนักร้องซุปเปอร์สตาร์ของเพนกวิ้น ฟังเพลงย้อนยุคสักหน่อยไหม");
			}
			else if (__switch30 == "a_pgn47")
			{
				_th_result = ((string)"ชุดยุงของเพนกวิน ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_pgn48")
			{
				_th_result = ((string)"ชุดยุงของเพนกวิน ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_pgn50")
			{
				_th_result = ((string)"ชุดนักเวทชั้นสูงของเพนกวิน");
			}
			else if (__switch30 == "a_pgn51")
			{
				_th_result = ((string)"ชุดนักเวทชั้นสูงของเพนกวิน");
			}
			else if (__switch30 == "a_pgn52")
			{
				_th_result = ((string)"ชุดนักเวทชั้นสูงของเพนกวิน");
			}
			else if (__switch30 == "a_pgn65")
			{
				_th_result = ((string)"ชุดนักเดินเรือฝรั่งเศษของเพนกวิ้น");
			}
			else if (__switch30 == "a_pgn80")
			{
				_th_result = ((string)"ชุดเทพของเพนกวิน");
			}
			else if (__switch30 == "a_bat5")
			{
				// The bat block is the last of the twelve regular blocks. It keeps the usual
				// layout, and 40 to 42 share one text that asks to be called queen.
				_th_result = ((string)"ชุดคลุมอาบน้ำของค้างคาวสาว น้ำอุ่นสบายดีจังเลย");
			}
			else if (__switch30 == "a_bat10")
			{
				_th_result = ((string)"ชุดนักเวทราตรีพื้นฐานของค้างคาว");
			}
			else if (__switch30 == "a_bat11")
			{
				_th_result = ((string)"ชุดนักเวทราตรีพื้นฐานของค้างคาว");
			}
			else if (__switch30 == "a_bat12")
			{
				_th_result = ((string)"ชุดนักเวทราตรีพื้นฐานของค้างคาว");
			}
			else if (__switch30 == "a_bat15")
			{
				_th_result = ((string)"ทูพีซสุดเซ็กซี่ของค้างคาว ใส่แล้วทานน้ำโคคอนอร่อยขึ้น");
			}
			else if (__switch30 == "a_bat21")
			{
				_th_result = ((string)"ชุดผู้ใช้มนตร์ดำของค้างคาว");
			}
			else if (__switch30 == "a_bat22")
			{
				_th_result = ((string)"ชุดของค้างคาวนักเวทมายา");
			}
			else if (__switch30 == "a_bat23")
			{
				_th_result = ((string)"ชุดผู้ใช้มนตร์ดำของค้างคาว");
			}
			else if (__switch30 == "a_bat24")
			{
				_th_result = ((string)"ชุดของค้างคาวนักเวทมายา");
			}
			else if (__switch30 == "a_bat25")
			{
				_th_result = ((string)"ชุดคุณครูของค้างคาว คุณครูค้างคาวใจดีใช่มั้ยจ๊ะ?");
			}
			else if (__switch30 == "a_bat31")
			{
				_th_result = ((string)"ชุดของค้างคาวจอมเวทผู้ใช้เงา");
			}
			else if (__switch30 == "a_bat32")
			{
				_th_result = ((string)"ชุดของค้างคาวผู้ใช้เวทสายความฝัน");
			}
			else if (__switch30 == "a_bat33")
			{
				_th_result = ((string)"ชุดของค้างคาวจอมเวทผู้ใช้เงา");
			}
			else if (__switch30 == "a_bat34")
			{
				_th_result = ((string)"ชุดของค้างคาวผู้ใช้เวทสายความฝัน");
			}
			else if (__switch30 == "a_bat35")
			{
				_th_result = ((string)"ชุดแวมไพร์รูปแบบCrinoline ระวังลมพัดปลิวได้");
			}
			else if (__switch30 == "a_bat40")
			{
				_th_result = ((string)"ชุดสุดหรูของจอมเวทค้างคาว เรียกฉันว่าราชินีสิ");
			}
			else if (__switch30 == "a_bat41")
			{
				_th_result = ((string)"ชุดสุดหรูของจอมเวทค้างคาว เรียกฉันว่าราชินีสิ");
			}
			else if (__switch30 == "a_bat42")
			{
				_th_result = ((string)"ชุดสุดหรูของจอมเวทค้างคาว เรียกฉันว่าราชินีสิ");
			}
			else if (__switch30 == "a_bat45")
			{
				_th_result = ((string)"ชุุดขึ้นเวทีตัวเก่งของค้างคาว ");
			}
			else if (__switch30 == "a_bat47")
			{
				_th_result = ((string)"ชุดผีเสื้อของค้างคาว ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_bat48")
			{
				_th_result = ((string)"ชุดผีเสื้อของค้างคาว ช่วยป้องกันสถานะผิดปกติ");
			}
			else if (__switch30 == "a_bat50")
			{
				_th_result = ((string)"ชุดนักเวทแห่งความมืดชั้นสูงของค้างคาว");
			}
			else if (__switch30 == "a_bat51")
			{
				_th_result = ((string)"ชุดนักเวทแห่งความมืดชั้นสูงของค้างคาว");
			}
			else if (__switch30 == "a_bat52")
			{
				_th_result = ((string)"ชุดนักเวทแห่งความมืดชั้นสูงของค้างคาว");
			}
			else if (__switch30 == "a_bat65")
			{
				_th_result = ((string)"ชุดสไตล์ญี่ปุ่นของค้างคาว");
			}
			else if (__switch30 == "a_bat80")
			{
				_th_result = ((string)"ชุดเทพของค้างคาว");
			}
			else if (__switch30 == "a_wlf60")
			{
				// The trailing run holds suffixes 60, 61 and 62 for every group, in the same group
				// order as the blocks above. Within each group the three codes return one
				// legendary armor text, and each group's text names a different mythic power.
				// Because these tests come last, a 60 to 62 code goes through every earlier branch
				// first, and an a_bat62 lookup makes the most comparisons of any matching code.
				_th_result = ((string)"ชุดเกราะในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_wlf61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_wlf62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_bsn60")
			{
				// The bison's legendary entries name a titan's power. As with every group in this
				// run, 61 and 62 repeat the text of 60.
				_th_result = ((string)"ชุดเกราะในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_bsn61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_bsn62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_pnd60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_pnd61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_pnd62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_whl60")
			{
				// The whale's legendary entries name a dragon's power. Their wording uses the
				// shorter whale name, while some earlier whale texts use the longer form.
				_th_result = ((string)"ชุดเกราะในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_whl61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_whl62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_cat60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแมว มีพลังแห่งเซกเม็ธสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_cat61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแมว มีพลังแห่งเซกเม็ธสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_cat62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแมว มีพลังแห่งเซกเม็ธสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_chm60")
			{
				// The lizard's legendary entries name a hydra's power.
				_th_result = ((string)"ชุดเกราะในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_chm61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_chm62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_rab60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_rab61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_rab62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_mol60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_mol61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_mol62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_mnk60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_mnk61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_mnk62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_shp60")
			{
				// The sheep's legendary entries name a seraph's power.
				_th_result = ((string)"ชุดเกราะในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิม สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_shp61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิม สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_shp62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิม สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_pgn60")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_pgn61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_pgn62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน");
			}
			else if (__switch30 == "a_bat60")
			{
				// The bat's legendary entries are the last branches in the chain. A code that
				// fails here gets no text and keeps the empty default.
				_th_result = ((string)"ชุดเกราะในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_bat61")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ ภายใน");
			}
			else if (__switch30 == "a_bat62")
			{
				_th_result = ((string)"ชุดเกราะในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ ภายใน");
			}
		}
		// Returns either the text chosen by the single matching branch or String.Empty when
		// nothing matched. The method never returns null and never throws, so callers only need to
		// treat an empty string as an unknown code.
		return (System.String)_th_result;
	}
}
