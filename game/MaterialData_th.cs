/*
 * Looks up a fixed Thai description for a material code. The input string is tested against a long
 * chain of literal codes, and the text of the first exact match is returned. The lookup sits in a
 * single static method, so callers reach it through the class name and need no component instance.
 * No state is read or kept between calls, so the same code always gives the same text. Any input
 * that matches no branch, including null, produces an empty string, which callers should read as
 * "no description for this code".
 */
using System;
using UnityEngine;

/// <summary>
/// The class declares no fields, so the Serializable attribute has nothing of its own to serialize.
/// The MonoBehaviour base only comes into play if an instance is attached to a GameObject, and the
/// static getDes lookup needs neither.
/// </summary>
[Serializable]
public class MaterialData_th :  MonoBehaviour
{
	/// <summary>
	/// Gets its result by comparing nCode with each literal in turn. C# string == is an ordinal,
	/// case-sensitive, whole-string comparison, so "M_rnw1" or "m_rnw1 " with a trailing space
	/// matches nothing. A null nCode compares unequal to every literal without throwing and falls
	/// through to the empty result.
	/// </summary>
	public static string getDes (string nCode)
	{
		// Starting from string.Empty is what gives unknown codes their result: if no branch
		// assigns str, this value reaches the final return unchanged. Each branch only assigns,
		// and the else-if chain lets at most one of them run per call.
		string str = string.Empty;
		// Branches are tested top to bottom and the chain stops at the first match. A code near
		// the end, such as "m_spm7", is therefore compared against every earlier literal first,
		// and lookup time grows with a code's position in the chain. Each code is "m_" followed by
		// a group tag and a number, and that full string is what must match.
		if (nCode == "m_rnw1"){
			// The rnw group's three texts differ only in the level figure they contain: 30 for
			// "m_rnw1", 60 for "m_rnw2" and 90 for "m_rnw3". So the trailing digit 1, 2 or 3
			// corresponds to 30, 60 or 90 in the returned wording.
			str = "ของหลอมสำหรับใช้ล้างของ สวมใส่ที่เลเวลต่ำกว่า 30";
		}
		else if (nCode == "m_rnw2"){
			str = "ของหลอมสำหรับใช้ล้างของ สวมใส่ที่เลเวลต่ำกว่า 60";
		}
		else if (nCode == "m_rnw3"){
			str = "ของหลอมสำหรับใช้ล้างของ สวมใส่ที่เลเวลต่ำกว่า 90";
		}
		else if (nCode == "m_rsl1"){
			// The rsl group follows the same digit-to-level pattern as rnw. For example, "m_rsl2"
			// selects the text containing 60, and "m_rsl3" the one containing 90.
			str = "ของหลอมสำหรับใช้ล้างสล๊อต ของที่เลเวลต่ำกว่า 30";
		}
		else if (nCode == "m_rsl2"){
			str = "ของหลอมสำหรับใช้ล้างสล๊อต ของสวมใส่ที่เลเวลต่ำกว่า 60";
		}
		else if (nCode == "m_rsl3"){
			str = "ของหลอมสำหรับใช้ล้างสล๊อต ของสวมใส่ที่เลเวลต่ำกว่า 90";
		}
		else if (nCode == "m_asl1"){
			// The asl group repeats the 1, 2, 3 to 30, 60, 90 pattern. A new tier would need a new
			// literal branch, because nothing derives the level from the digit; the numbers live
			// only inside the stored text.
			str = "ของหลอมสำหรับใช้สุ่มเพิ่มสล๊อต ของที่เลเวลต่ำกว่า 30";
		}
		else if (nCode == "m_asl2"){
			str = "ของหลอมสำหรับใช้สุ่มเพิ่มสล๊อต ของที่เลเวลต่ำกว่า 60";
		}
		else if (nCode == "m_asl3"){
			str = "ของหลอมสำหรับใช้สุ่มเพิ่มสล๊อต ของที่เลเวลต่ำกว่า 90";
		}
		else if (nCode == "m_rpc1"){
			// The rpc group uses the same three-tier level pattern as the groups above. After it,
			// the level figures stop appearing in the descriptions.
			str = "ของหลอมสำหรับใช้ตีอาวุธ และเครื่ิองประดับปลอมที่เลเวลต่ำกว่า 30";
		}
		else if (nCode == "m_rpc2"){
			str = "ของหลอมสำหรับใช้ตีอาวุธ และเครื่ิองประดับปลอมที่เลเวลต่ำกว่า 60";
		}
		else if (nCode == "m_rpc3"){
			str = "ของหลอมสำหรับใช้ตีอาวุธ และเครื่ิองประดับปลอมที่เลเวลต่ำกว่า 90";
		}
		else if (nCode == "m_asd1"){
			// The asd group has five entries rather than three, and none of them carries a level
			// figure. The fourth and fifth texts embed Latin-script names inside the Thai
			// sentence, and those are returned as stored.
			str = "อานมูโป้ที่ทำจากเกราะสีฟ้า";
		}
		else if (nCode == "m_asd2"){
			str = "อานมูโป้ที่ทำจากเกราะสีแดง";
		}
		else if (nCode == "m_asd3"){
			str = "อานหลังของมูโป้กองคาราวาน";
		}
		else if (nCode == "m_asd4"){
			str = "อานหลังของ Death Mount";
		}
		else if (nCode == "m_asd5"){
			str = "อานหลังของ G.Champion Mount";
		}
		else if (nCode == "m_srd1"){
			// The next twenty-seven branches cover nine family tags, srd, atk, def, agi, vit, mag,
			// cha, tal and lck, each with tier digits 1, 2 and 3. Within a tier, the nine texts
			// share a common tail and differ in one shape word. Across tiers, a family keeps its
			// shape word while the leading word changes. For example, "m_atk1", "m_atk2" and
			// "m_atk3" all keep the same shape word.
			str = "เหรียญรูปปรัศนี ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_atk1"){
			str = "เหรียญรูปดาบ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_def1"){
			str = "เหรียญรูปโล่ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_agi1"){
			str = "เหรียญรูปรองเท้า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_vit1"){
			str = "เหรียญรูปหัวใจ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_mag1"){
			str = "เหรียญรูปหนังสือ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_cha1"){
			str = "เหรียญรูปดาว ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_tal1"){
			str = "เหรียญรูปหาง ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_lck1"){
			str = "เหรียญรูปลูกเต๋า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_srd2"){
			// The tier-2 block lists the nine family tags in the same order as tier 1, so "m_srd2"
			// follows "m_lck1". The order only affects how many comparisons a code costs, not
			// which text it gets, because each code appears once.
			str = "ตรารูปปรัศนี ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_atk2"){
			str = "ตรารูปดาบ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_def2"){
			str = "ตรารูปโล่ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_agi2"){
			str = "ตรารูปรองเท้า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_vit2"){
			str = "ตรารูปหัวใจ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_mag2"){
			str = "ตรารูปหนังสือ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_cha2"){
			str = "ตรารูปดาว ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_tal2"){
			str = "ตรารูปหาง ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_lck2"){
			str = "ตรารูปลูกเต๋า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_srd3"){
			// The tier-3 block repeats the same nine tags in the same order. The chain then moves
			// on from these families to general crafting materials.
			str = "สัญลักษณ์รูปปรัศนี ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_atk3"){
			str = "สัญลักษณ์รูปดาบ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_def3"){
			str = "สัญลักษณ์รูปโล่ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_agi3"){
			str = "สัญลักษณ์รูปรองเท้า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_vit3"){
			str = "สัญลักษณ์รูปหัวใจ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_mag3"){
			str = "สัญลักษณ์รูปหนังสือ ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_cha3"){
			str = "สัญลักษณ์รูปดาว ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_tal3"){
			str = "สัญลักษณ์รูปหาง ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_lck3"){
			str = "สัญลักษณ์รูปลูกเต๋า ใช้สำหรับการตีของหลอม";
		}
		else if (nCode == "m_jnk1"){
			// The jnk group runs from 1 to 5. Its numbers are plain indexes, not levels: the texts
			// carry no figures, and the digit only selects one of five unrelated descriptions.
			str = "เศษขยะไร้ประโยชน์";
		}
		else if (nCode == "m_jnk2"){
			str = "กองขยะไร้ประโยชน์";
		}
		else if (nCode == "m_jnk3"){
			str = "กองขยะไร้ประโยชน์ขนาดยักษ์";
		}
		else if (nCode == "m_jnk4"){
			str = "ของเสียกากสารเคมี";
		}
		else if (nCode == "m_jnk5"){
			str = "เศษเหล็กจากโรงงาน";
		}
		else if (nCode == "m_wat1"){
			// wat runs 1 to 4 and pap, further down, runs 1 to 3. Each is an independent literal,
			// so adding "m_wat5" would require a new branch; without one it would fall through to
			// empty.
			str = "น้ำธรรมดา";
		}
		else if (nCode == "m_wat2"){
			str = "น้ำกลั่น";
		}
		else if (nCode == "m_wat3"){
			str = "น้ำเวทมนตร์";
		}
		else if (nCode == "m_wat4"){
			str = "ขวดบรรจุของเหลวลึกลับ";
		}
		else if (nCode == "m_pap1"){
			str = "แผ่นกระดาษ";
		}
		else if (nCode == "m_pap2"){
			str = "ม้วนคัมภีร์";
		}
		else if (nCode == "m_pap3"){
			str = "แผ่นพับยาวเหยียด";
		}
		else if (nCode == "m_wod1"){
			// wod has four entries. As with every group, lookup matches the whole code, so "m_wod"
			// alone or "m_wod0" returns empty rather than the nearest entry.
			str = "ไม้เนื้ออ่อน";
		}
		else if (nCode == "m_wod2"){
			str = "ไม้เนื้อแข็ง";
		}
		else if (nCode == "m_wod3"){
			str = "ไม้โบราณศักดิ์สิทธิ์";
		}
		else if (nCode == "m_wod4"){
			str = "ไม้วิญญาณเวทมนตร์";
		}
		else if (nCode == "m_peb1"){
			// The peb, rck and stn groups share a colour-variant pattern. Entry 1 is the plain
			// form and entries 2 and 3 add a colour word. rck and stn then continue with extra
			// entries whose wording departs from that pattern.
			str = "ก้อนกรวด";
		}
		else if (nCode == "m_peb2"){
			str = "ก้อนกรวดสีแดง";
		}
		else if (nCode == "m_peb3"){
			str = "ก้อนกรวดสีดำ";
		}
		else if (nCode == "m_rck1"){
			str = "หินก้อน";
		}
		else if (nCode == "m_rck2"){
			str = "หินก้อนสีแดง";
		}
		else if (nCode == "m_rck3"){
			str = "หินก้อนสีดำ";
		}
		else if (nCode == "m_rck4"){
			str = "หินโบราณหายากมากๆ";
		}
		else if (nCode == "m_stn1"){
			str = "หินก้อนใหญ่";
		}
		else if (nCode == "m_stn2"){
			str = "หินก้อนใหญ่สีแดง";
		}
		else if (nCode == "m_stn3"){
			str = "หินก้อนใหญ่สีดำ";
		}
		else if (nCode == "m_stn4"){
			str = "หินก้อนใหญ่ที่สลักอักขระเวทเอาไว้";
		}
		else if (nCode == "m_stn5"){
			str = "หินที่หนักมากๆ หล่นใส่หัวสลบแน่นอน";
		}
		else if (nCode == "m_stn6"){
			str = "หินแม็กม่าที่ร้อนมาก";
		}
		else if (nCode == "m_zin1"){
			// The zin, cop, irn, sil and gld groups each run 1 to 3, and their texts follow a
			// parallel three-step wording, so the digit plays the same role in each metal. For
			// example, "m_cop3" and "m_irn3" both name the final step for their metal.
			str = "ผงแร่สังกะสี";
		}
		else if (nCode == "m_zin2"){
			str = "สินแร่สังกะสี";
		}
		else if (nCode == "m_zin3"){
			str = "แท่งแร่สังกะสีบริสุทธิ์";
		}
		else if (nCode == "m_cop1"){
			str = "ผงแร่ทองแดง";
		}
		else if (nCode == "m_cop2"){
			str = "สินแร่ทองแดง";
		}
		else if (nCode == "m_cop3"){
			str = "แท่งแร่ทองแดงบริสุทธิ์";
		}
		else if (nCode == "m_irn1"){
			str = "ผงแร่เหล็ก";
		}
		else if (nCode == "m_irn2"){
			str = "สินแร่เหล็ก";
		}
		else if (nCode == "m_irn3"){
			str = "แท่งเหล็กบริสุทธิ์";
		}
		else if (nCode == "m_sil1"){
			str = "ผงแร่เงิน";
		}
		else if (nCode == "m_sil2"){
			str = "สินแร่เงิน";
		}
		else if (nCode == "m_sil3"){
			str = "แท่งเงินบริสุทธิ์";
		}
		else if (nCode == "m_gld1"){
			str = "ผงทองคำสะกัดละเอียด";
		}
		else if (nCode == "m_gld2"){
			str = "สินแร่ทองคำ";
		}
		else if (nCode == "m_gld3"){
			str = "ทองคำแท่งบริสุทธิ์";
		}
		else if (nCode == "m_spo1"){
			// The spo group runs 1 to 5. Its third and fourth texts share an identical tail naming
			// a place, and only the element word differs between them.
			str = "แร่พิเศษ ได้จากการรวมแร่4ชนิด";
		}
		else if (nCode == "m_spo2"){
			str = "แร่จากแม็กม่าที่อยู่ในภูเขาไฟ";
		}
		else if (nCode == "m_spo3"){
			str = "แร่พิเศษบอรอน จากฉาก ความทรงจำแห่งกาลเวลา";
		}
		else if (nCode == "m_spo4"){
			str = "แร่พิเศษโครม จากฉาก ความทรงจำแห่งกาลเวลา";
		}
		else if (nCode == "m_spo5"){
			str = "แร่ที่เปรียบเสมือนหัวใจแห่ง ภูเขาไฟ ใช้เรียกกาออส";
		}
		else if (nCode == "m_crs1"){
			// The crs group runs 1 to 7. Entries 2 to 6 differ only by a colour word, and entry 1
			// and entry 7 use other modifiers on the same base noun.
			str = "แท่งคริสตัลไร้สี";
		}
		else if (nCode == "m_crs2"){
			str = "แท่งคริสตัลสีแดง";
		}
		else if (nCode == "m_crs3"){
			str = "แท่งคริสตัลสีเขียว";
		}
		else if (nCode == "m_crs4"){
			str = "แท่งคริสตัลสีน้ำเงิน";
		}
		else if (nCode == "m_crs5"){
			str = "แท่งคริสตัลสีเหลือง";
		}
		else if (nCode == "m_crs6"){
			str = "แท่งคริสตัลสีดำ";
		}
		else if (nCode == "m_crs7"){
			str = "แท่งคริสตัลหายากสีรุ้ง";
		}
		else if (nCode == "m_pin1"){
			str = "เข็มโลหะธรรมดา";
		}
		else if (nCode == "m_pin2"){
			str = "เข็มเงิน";
		}
		else if (nCode == "m_pin3"){
			str = "เข็มทองคำ";
		}
		else if (nCode == "m_fab1"){
			// The fab group runs to 15, so single-digit and double-digit codes coexist. This works
			// only because each comparison covers the whole string, as the m_fab10 branch shows.
			str = "ผ้าลินินเนื้อหยาบ";
		}
		else if (nCode == "m_fab2"){
			str = "ผ้าฝ้ายเนื้อนุ่ม";
		}
		else if (nCode == "m_fab3"){
			str = "ผ้าไหมเนื้อละเอียด";
		}
		else if (nCode == "m_fab4"){
			str = "ผ้าโปร่งแสง";
		}
		else if (nCode == "m_fab5"){
			str = "ผ้าสำหรับทำชุด น้ำหนักเบาเป็นพิเศษ";
		}
		else if (nCode == "m_fab6"){
			str = "ผ้าถักจากใยคริสตัล";
		}
		else if (nCode == "m_fab7"){
			str = "ผ้าที่ประดับตกแต่งด้วยขนเฟอร์อย่างดี";
		}
		else if (nCode == "m_fab8"){
			str = "ผ้าที่เบาจนแทบไม่รู้สึกถึงน้ำหนัก";
		}
		else if (nCode == "m_fab9"){
			str = "ผ้าสำหรับใช้ผันแผลที่เก่าจนยุ่ย";
		}
		else if (nCode == "m_fab10"){
			str = "ผ้าไหมที่มีลายปักของยุคโบราณ";
		}
		else if (nCode == "m_fab11"){
			str = "เศษผ้าจากเงาของเทพเซร่า";
		}
		else if (nCode == "m_fab12"){
			str = "ชุดคลุมของเพนกวิ้นสายเลือดแท้";
		}
		else if (nCode == "m_fab13"){
			str = "ขนสีขาวที่และอ่อนนุ่มอย่างมากของมูโป้";
		}
		else if (nCode == "m_fab14"){
			str = "ผ้าที่หยาบแข็งและใหญ่ ใช้สำหรับกางเต้นท์ในกิลด์";
		}
		else if (nCode == "m_fab15"){
			str = "ผ้าโพกหัวโจรสลัดกลุ่มกรงเล็บแดง";
		}
		else if (nCode == "m_lth1"){
			// lth has four entries. The single-entry codes flt and kbt that follow are their own
			// groups, and each matches only its exact "1" form.
			str = "ผ้าหนังอย่างบาง";
		}
		else if (nCode == "m_lth2"){
			str = "ผ้าหนังอย่างหนา";
		}
		else if (nCode == "m_lth3"){
			str = "ผ้าหนังกลับอย่างดี";
		}
		else if (nCode == "m_lth4"){
			str = "สายรัดทำจากหนัง";
		}
		else if (nCode == "m_flt1"){
			str = "ชุดหินเหล็กไฟและเศษไม้สำหรับก่อกองไฟ";
		}
		else if (nCode == "m_kbt1"){
			str = "ถ่านก้อนพลังงานสูงสำหรับหุ่นไคเซอร์";
		}
		else if (nCode == "m_bug1"){
			// The bug group is the longest in the chain and goes up to 74, so "m_bug74" is
			// compared against every earlier literal before it matches. Its texts describe many
			// unrelated drops and share no common pattern, so the digit is only an index.
			str = "เปลือกแมลงธรรมดา";
		}
		else if (nCode == "m_bug2"){
			str = "เปลือกแมลงชนิดหนา";
		}
		else if (nCode == "m_bug3"){
			str = "เปลือกแมลงหายากทนทานสูง";
		}
		else if (nCode == "m_bug4"){
			str = "ปีกแมลงโปร่งแสง";
		}
		else if (nCode == "m_bug5"){
			str = "เข็มพิษเหล็ก";
		}
		else if (nCode == "m_bug6"){
			str = "เปลือกไม้";
		}
		else if (nCode == "m_bug7"){
			str = "หนามแหลม";
		}
		else if (nCode == "m_bug8"){
			str = "กระดองแมลง";
		}
		else if (nCode == "m_bug9"){
			str = "ดาวกระจายนินจา";
		}
		else if (nCode == "m_bug10"){
			str = "เยลลี่ปนเปื้อนสารพิษ";
		}
		else if (nCode == "m_bug11"){
			str = "เยลลี่มีพิษ";
		}
		else if (nCode == "m_bug12"){
			str = "บอลเรืองแสง";
		}
		else if (nCode == "m_bug13"){
			str = "คริสตัลเรืองแสงรูปหัวใจ";
		}
		else if (nCode == "m_bug14"){
			str = "เมล็ดสีเขียว";
		}
		else if (nCode == "m_bug15"){
			str = "เมล็ดสีม่วง";
		}
		else if (nCode == "m_bug16"){
			str = "เมล็ดสีแดง";
		}
		else if (nCode == "m_bug17"){
			// "m_bug17" returns Latin-script text instead of Thai, as "m_bug73" does later. The
			// method performs no translation or fallback, so callers get whichever script is
			// stored.
			str = "SandBug Egg";
		}
		else if (nCode == "m_bug18"){
			str = "เขี้ยวแมลง";
		}
		else if (nCode == "m_bug19"){
			str = "ครีบเรืองแสง";
		}
		else if (nCode == "m_bug20"){
			str = "เกราะที่มีพลังไฟฟ้า";
		}
		else if (nCode == "m_bug21"){
			str = "กระดูกชิ้นยักษ์";
		}
		else if (nCode == "m_bug22"){
			str = "เขาแมลง";
		}
		else if (nCode == "m_bug23"){
			str = "เยลลี่ดิบสีเขียว";
		}
		else if (nCode == "m_bug24"){
			str = "เยลลี่ดิบสีม่วง";
		}
		else if (nCode == "m_bug25"){
			str = "เศษผ้าเก่าๆ";
		}
		else if (nCode == "m_bug26"){
			str = "ลูกกระสุนตะกั่ว";
		}
		else if (nCode == "m_bug27"){
			str = "เหรียญโบราณ สีเงิน";
		}
		else if (nCode == "m_bug28"){
			str = "ใบต้นสนแหลมคม";
		}
		else if (nCode == "m_bug29"){
			str = "เปลือกไม้ที่ถูกบีบอัดจนแข็งแกร่ง";
		}
		else if (nCode == "m_bug30"){
			str = "เมล็ดดอกไม้ประหลาด";
		}
		else if (nCode == "m_bug31"){
			str = "เปลือกสีมรกต";
		}
		else if (nCode == "m_bug32"){
			str = "เขี้ยวยักษ์";
		}
		else if (nCode == "m_bug33"){
			str = "กลีบดอกไม้สีชมพู";
		}
		else if (nCode == "m_bug34"){
			str = "ดักแด้สีทอง";
		}
		else if (nCode == "m_bug35"){
			str = "ใบมีดคริสตัลคมกริบ";
		}
		else if (nCode == "m_bug36"){
			str = "ผ้าขนสัตว์ชั้นเลิศ";
		}
		else if (nCode == "m_bug37"){
			str = "ชิ้นส่วนเกราะสีแดง";
		}
		else if (nCode == "m_bug39"){
			str = "ชิ้นส่วนจากหอกสามง่าม";
		}
		else if (nCode == "m_bug40"){
			str = "เหล็กในที่ร้ายกาจของสติงบัค";
		}
		else if (nCode == "m_bug41"){
			str = "หนามแหลมของสกายบั๊ค";
		}
		else if (nCode == "m_bug42"){
			str = "เปลือกสีเหมือนท้องฟ้า";
		}
		else if (nCode == "m_bug43"){
			str = "หางของสกายบั๊คลวดลายแปลกตา";
		}
		else if (nCode == "m_bug44"){
			str = "ปีกสะท้อนแสงของสกายบั๊ค";
		}
		else if (nCode == "m_bug45"){
			str = "เกราะคลุมหัวของสกายบั๊ค";
		}
		else if (nCode == "m_bug46"){
			str = "เมล็ดพันธ์ุของปะการัง";
		}
		else if (nCode == "m_bug47"){
			str = "เกราะที่มีตราประทับอยู่";
		}
		else if (nCode == "m_bug48"){
			str = "ตัวอ่อนของโครอลบั๊ค";
		}
		else if (nCode == "m_bug49"){
			str = "ครีบหลังของรีฟบั๊ค";
		}
		else if (nCode == "m_bug50"){
			str = "ผลึกสีเขียวที่เต็มไปด้วยพลังเวทมนต์";
		}
		else if (nCode == "m_bug51"){
			str = "เกราะแข็งของ ลีโอบั๊ค";
		}
		else if (nCode == "m_bug52"){
			str = "กรงเล็บเหล็ก ของลีโอบั๊ค";
		}
		else if (nCode == "m_bug53"){
			str = "ปีกสีรุ้งสะท้อนแสง";
		}
		else if (nCode == "m_bug54"){
			str = "เขี้ยวที่เรียงตัวเหมือนใบเลื่อย";
		}
		else if (nCode == "m_bug55"){
			str = "เถาวัลย์ที่งอกบนหลังลีโอบั๊ค";
		}
		else if (nCode == "m_bug56"){
			str = "กลีบดอกไม้สีฟ้า";
		}
		else if (nCode == "m_bug57"){
			str = "เศษอาวุธมีคม";
		}
		else if (nCode == "m_bug58"){
			str = "สมบัิติของแบนดิตบั๊ค";
		}
		else if (nCode == "m_bug59"){
			str = "ขนเฟอร์เรียบลื่นนุ่มละมุน";
		}
		else if (nCode == "m_bug60"){
			str = "ชิ้นส่วนเกราะของสติงควีน";
		}
		else if (nCode == "m_bug61"){
			str = "ปลายหอกที่ประดับด้วยอัญมณี";
		}
		else if (nCode == "m_bug62"){
			str = "ชิ้นส่วนรังของสติงบั๊คที่ทำจากทราย";
		}
		else if (nCode == "m_bug63"){
			str = "น้ำผึ้งเข้มข้น สุดยอดอาหารของราชินี";
		}
		else if (nCode == "m_bug64"){
			str = "หนวดแข็งของแมลงกระดาษ";
		}
		else if (nCode == "m_bug65"){
			// "m_bug65" to "m_bug69" all name the same creature in Latin script inside Thai
			// sentences. They are still separate codes with separate texts.
			str = "กรงเล็บเท้ายักษ์ของ Mokbug ใหญ่จริงๆ";
		}
		else if (nCode == "m_bug66"){
			str = "เกร็ดท้องของ Mokbug สีสวยดุจไม้";
		}
		else if (nCode == "m_bug67"){
			str = "เปลือกแข็งด้านหลังของ Mokbug";
		}
		else if (nCode == "m_bug68"){
			str = "หางยาวของ Mokbug เป็นเม็ดๆต่อกัน";
		}
		else if (nCode == "m_bug69"){
			str = "ปลายหางของ Mokbug ";
		}
		else if (nCode == "m_bug70"){
			str = "เมล็ดที่มีพลังงานอันมหาศาลอัดแน่น พร้อมระเบิดออกมาทุกเมื่อ";
		}
		else if (nCode == "m_bug71"){
			str = "ผลึกแก้วใส สีแดง สามารถหักเหแสงเป็นลำแสงทำลายล้างของนีมีซิส";
		}
		else if (nCode == "m_bug72"){
			str = "กลีบดอกไม้สีชมพูม่วง";
		}
		else if (nCode == "m_bug73"){
			str = "Acidia Jelly";
		}
		else if (nCode == "m_bug74"){
			str = "เยลลี่กรดพิษที่อันตรายมาก";
		}
		else if (nCode == "m_eqp1"){
			// The eqp group runs 1 to 9. Several of its texts embed proper names and numbers as
			// literal text, and none of that is formatted or substituted at runtime.
			str = "นวมยักษ์ใหญ่ ไม่รู้ทำไมมันใหญ่ได้ขนาดนี้";
		}
		else if (nCode == "m_eqp2"){
			str = "พัดกระดาษยักษ์ เหมาะสำหรับเล่นตลก";
		}
		else if (nCode == "m_eqp3"){
			str = "ไปป์คาบซุปเปอร์ไซส์ กลิ่นมะพร้าวหอมเย็นสดชื่น";
		}
		else if (nCode == "m_eqp4"){
			str = "ปลอกคออันโปรดของเซอบิรัส ไม่สามารถแย่งมาได้ง่ายๆ";
		}
		else if (nCode == "m_eqp5"){
			str = "เกราะหน้าอันโปรดเซอบิรัส  ไม่สามารถแย่งมาได้ง่ายๆ";
		}
		else if (nCode == "m_eqp6"){
			// \' is a legal C# escape that produces a plain apostrophe, so the returned string
			// contains literal single quotes around the embedded word.
			str = "บอลของเล่นที่มีตัวอักษรเขียนว่า\'เซอบี้\'";
		}
		else if (nCode == "m_eqp7"){
			str = "เหรียญทองสำหรับเชฟทำอาหารยอดฝีมือเท่านั้น";
		}
		else if (nCode == "m_eqp8"){
			str = "มีดทำอาหารของกัปตันแครป ไม่ว่าวัตถุดิบไหนก็สับเละได้หมด";
		}
		else if (nCode == "m_eqp9"){
			str = "เข็มกลัดแปลงร่างของพวก Baggu Ranger";
		}
		else if (nCode == "m_mcn1"){
			// The mcn group runs 1 to 13 and the gle group after it runs 1 to 4. Both are plain
			// indexed lists with no level or tier rule.
			str = "ชิ้นส่วนของหุ่นยนต์";
		}
		else if (nCode == "m_mcn2"){
			str = "น้ำมันหล่อลื่น";
		}
		else if (nCode == "m_mcn3"){
			str = "เกราะเหล็กแบบน้ำหนักเบา";
		}
		else if (nCode == "m_mcn4"){
			str = "เกราะเหล็กขึ้นสนิม";
		}
		else if (nCode == "m_mcn5"){
			str = "เกราะเหล็กสีดำขลับ";
		}
		else if (nCode == "m_mcn6"){
			str = "เครื่องยนต์กำเนิดพลังงาน";
		}
		else if (nCode == "m_mcn7"){
			str = "เครื่องยนต์ของไคเซอร์ต้นแบบ";
		}
		else if (nCode == "m_mcn8"){
			str = "เครื่องยนต์ของเดวิลไคเซอร์";
		}
		else if (nCode == "m_mcn9"){
			str = "ถังเชื้อเพลิงสีฟ้า ใช้สำหรับหุงต้ม";
		}
		else if (nCode == "m_mcn10"){
			str = "ถังไฟเก่าๆขึ้นสนิม ไม่น่ามีเชื้อเพลิงเหลือ";
		}
		else if (nCode == "m_mcn11"){
			str = "ชิ้นส่วนเครื่องยนต์ไอพ่นกำลังสูง";
		}
		else if (nCode == "m_mcn12"){
			str = "ชิ้นส่วนปืนสำหรับยิงคลื่นไฟฟ้า";
		}
		else if (nCode == "m_mcn13"){
			str = "กล่องที่บรรจุจรวดมิซซายล์ิัอันตรายไว้มากมาย";
		}
		else if (nCode == "m_gle1"){
			str = "กาวยางไม้";
		}
		else if (nCode == "m_gle2"){
			str = "กาวยางไม้แบบดีหน่อย";
		}
		else if (nCode == "m_gle3"){
			str = "กาวตราเสือดำสิบเอ็ดตัว";
		}
		else if (nCode == "m_gle4"){
			str = "กาวเหนียวหนึบจากธรรมชาติ เหม็นเขียวนิดๆ";
		}
		else if (nCode == "m_bro1"){
			// The bro group runs 1 to 10. Most of its texts name a different source creature, so
			// the description, not the number, carries that link.
			str = "เศษชิ้นส่วนที่แตกหักของอังค์";
		}
		else if (nCode == "m_bro2"){
			str = "ขนหยาบกร้านของไบสันแห่งความมืด";
		}
		else if (nCode == "m_bro3"){
			str = "ของเหลวสีดำในขวดยาของกระต่ายแห่งความมืด";
		}
		else if (nCode == "m_bro4"){
			str = "หนังสือวรรณกรรมแห่งความมืดของแกะมืด";
		}
		else if (nCode == "m_bro5"){
			str = "เครื่องสำอางสีหม่นของค้างคาวแห่งความมืด";
		}
		else if (nCode == "m_bro6"){
			str = "ปลอกแขนหนามของแพนด้าแห่งความมืด คล้ายกับนักสู้หญิงที่ใช้เพลงเตะ";
		}
		else if (nCode == "m_bro7"){
			str = "เขากวางน้ำแข็งขนาดยักษ์ที่ละลายไปแล้วบางส่วน";
		}
		else if (nCode == "m_bro8"){
			str = "เขากวางขนาดยักษ์ที่ทำจากน้ำแข็งบริษุทธิ์";
		}
		else if (nCode == "m_bro9"){
			str = "เครื่องดนตรีประจำกายของพรายหิมะ";
		}
		else if (nCode == "m_bro10"){
			str = "ดาบใบมีดโค้งของกลุ่มโจรสลัด แต่พังเสียแล้ว";
		}
		else if (nCode == "m_bon1"){
			// "m_bon1" to "m_bon5" return the identical string, so a caller cannot recover which
			// of the five codes produced a given description. Anything that needs the code must
			// keep it alongside the text.
			str = "กระดูกสัตว์ที่ไม่สามารถระบุได้";
		}
		else if (nCode == "m_bon2"){
			str = "กระดูกสัตว์ที่ไม่สามารถระบุได้";
		}
		else if (nCode == "m_bon3"){
			str = "กระดูกสัตว์ที่ไม่สามารถระบุได้";
		}
		else if (nCode == "m_bon4"){
			str = "กระดูกสัตว์ที่ไม่สามารถระบุได้";
		}
		else if (nCode == "m_bon5"){
			str = "กระดูกสัตว์ที่ไม่สามารถระบุได้";
		}
		else if (nCode == "m_bon6"){
			str = "ก้างปลาโบราณที่แมวซ่อนไว้";
		}
		else if (nCode == "m_gas1"){
			// The gas, shl, flw, cor and prl groups that follow are short indexed lists. flw
			// contains texts with digits inside the sentence, and these are part of the stored
			// wording, not values computed from the code.
			str = "ควันสีฟ้าสดใส";
		}
		else if (nCode == "m_gas2"){
			str = "ควันดำ";
		}
		else if (nCode == "m_gas3"){
			str = "ควันสีม่วง";
		}
		else if (nCode == "m_gas4"){
			str = "ไอน้ำแข็งที่จับตัวก่อนที่จะระเหยไปในอากาศ";
		}
		else if (nCode == "m_shl1"){
			str = "เปลือกหอยกาบ";
		}
		else if (nCode == "m_shl2"){
			str = "เปลือกหอยโข่งสีชมพู";
		}
		else if (nCode == "m_shl3"){
			str = "เปลือกหอยโข่งสีฟ้า";
		}
		else if (nCode == "m_shl4"){
			str = "เปลือกหอยโบราณ ได้จาก ปลายหอกของ FirstWhale";
		}
		else if (nCode == "m_flw1"){
			str = "ดอกไม้สีแดง";
		}
		else if (nCode == "m_flw2"){
			str = "ดอกไม้สีฟ้า";
		}
		else if (nCode == "m_flw3"){
			str = "ดอกโคลเวอร์ 4 กลีบ";
		}
		else if (nCode == "m_flw4"){
			str = "ดอกสิงโต 6 กลีบ";
		}
		else if (nCode == "m_flw5"){
			str = "ดอกไม้แห่งความมืด มีกระดาษสำหรับจ่าส่งผู้รับด้วย";
		}
		else if (nCode == "m_flw6"){
			str = "ปุ๋ยสำหรับบำรุงพืชผักทั่วไป";
		}
		else if (nCode == "m_flw7"){
			str = "สุดยอดปุ๋ยโดยเร็กกุ เร่งผักโตได้ไวยิ่งกว่าขยับหาง ขอบอก";
		}
		else if (nCode == "m_flw8"){
			str = "ดอกไม้สีเขียว";
		}
		else if (nCode == "m_cor1"){
			str = "ปักการังสีฟ้า กลมกลืนกับทะเล";
		}
		else if (nCode == "m_cor2"){
			str = "ปักการังสีส้ม แปลกตาไม่เคยเห็น";
		}
		else if (nCode == "m_cor3"){
			str = "ปักการังสีม่วง สวยงามอย่างยิ่ง";
		}
		else if (nCode == "m_prl1"){
			str = "ไข่มุกเม็ดเล็กๆ";
		}
		else if (nCode == "m_prl2"){
			str = "ไข่มุกเม็ดใหญ่มาก";
		}
		else if (nCode == "m_prl3"){
			str = "ไข่มุกดำเลอค่าและสวยงาม";
		}
		else if (nCode == "m_orb1"){
			str = "ลูกแก้วที่มีพลังแห่งทรายหมุนวนอยู่";
		}
		else if (nCode == "m_orb2"){
			str = "ลูกแก้วที่เพิ่มพลังเวทย์ให้กับผู้ใช้";
		}
		else if (nCode == "m_orb3"){
			// "m_orb3", "m_orb4" and "m_orb5" also share one identical text, so, as with bon, the
			// returned string does not identify which code was passed. "m_orb6" to "m_orb8"
			// instead form a graded series that repeats a shared phrase.
			str = "ลูกแก้วดวงวิญญาณแห่งแมลง";
		}
		else if (nCode == "m_orb4"){
			str = "ลูกแก้วดวงวิญญาณแห่งแมลง";
		}
		else if (nCode == "m_orb5"){
			str = "ลูกแก้วดวงวิญญาณแห่งแมลง";
		}
		else if (nCode == "m_orb6"){
			str = "เศษเสี้ยวของพลังงานบริสุทธิ์แห่งความมืด";
		}
		else if (nCode == "m_orb7"){
			str = "ชิ้นส่วนของพลังงานบริสุทธิ์แห่งความมืด";
		}
		else if (nCode == "m_orb8"){
			str = "ลูกแก้วพลังงานบริสุทธิ์แห่งความมืด";
		}
		else if (nCode == "m_orb9"){
			str = "ชิ้นส่วนพลังงานจากก้อนน้ำแข็ง";
		}
		else if (nCode == "m_orb10"){
			str = "พลังงานแห่งป่าที่รวมตัวกัน";
		}
		else if (nCode == "m_pwd1"){
			// The pwd group runs 1 to 4. Entries 2 and 3 differ only in a colour word.
			str = "ผงดินปืน";
		}
		else if (nCode == "m_pwd2"){
			str = "ผงประหลาดสีทองเปล่งประกาย";
		}
		else if (nCode == "m_pwd3"){
			str = "ผงประหลาดสีเงินเปล่งประกาย";
		}
		else if (nCode == "m_pwd4"){
			str = "ผงประหลาดสีดำที่ได้จากห้วงมิติแห่งความมืด";
		}
		else if (nCode == "m_swp1"){
			// The swp group runs 1 to 12. All twelve texts share the same sentence tail and differ
			// only in the leading object word, so the digit picks an object type rather than a
			// strength.
			str = "ดาบสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp2"){
			str = "ขวานสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp3"){
			str = "สนับมือสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp4"){
			str = "ชุดหอกโล่สีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp5"){
			str = "มีดสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp6"){
			str = "คันธนูสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp7"){
			str = "ปืนสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp8"){
			str = "ปืนใหญ่สีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp9"){
			str = "มิเกะน้อยสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp10"){
			str = "หนังสือสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp11"){
			str = "ไม้เท้าสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_swp12"){
			str = "คทาสีดำที่ห่อหุ้มด้วยเงาแห่งความมืด";
		}
		else if (nCode == "m_wmt1"){
			// The wmt group runs to 18. As elsewhere, the stored text is returned exactly as
			// written, including any leading or trailing characters, because nothing trims or
			// post-processes str.
			str = "ชิ้นส่วนอาวุธมีคม";
		}
		else if (nCode == "m_wmt2"){
			str = "แท่งเหล็กยาว";
		}
		else if (nCode == "m_wmt3"){
			str = "ตัวนอต";
		}
		else if (nCode == "m_wmt4"){
			str = "ชิ้นส่วนค้อนเหล็ก";
		}
		else if (nCode == "m_wmt5"){
			str = "=ชิ้นส่วนอาวุธสั้นมีคม";
		}
		else if (nCode == "m_wmt6"){
			str = "ลูกแก้วที่อัดพลังไฟเอาไว้";
		}
		else if (nCode == "m_wmt7"){
			str = "หินโบราณที่ขุดขึ้นมาจากทุ่งน้ำแข็ง";
		}
		else if (nCode == "m_wmt8"){
			str = "ขนทัมโปโปะนุ่มนิ่ม";
		}
		else if (nCode == "m_wmt9"){
			str = "ชิ้นส่วนลำกล้องปืน";
		}
		else if (nCode == "m_wmt10"){
			str = "แท่งไม้ขัดตกแต่งแล้ว";
		}
		else if (nCode == "m_wmt11"){
			str = "แผ่นเหล็กสำหรับป้องกัน";
		}
		else if (nCode == "m_wmt12"){
			str = "หินที่ผ่านการขัดตกแต่งแล้ว";
		}
		else if (nCode == "m_wmt13"){
			str = "ผลึกแห่งความมืด";
		}
		else if (nCode == "m_wmt14"){
			str = "ดอกไม้ประดับทำจากเหล็ก";
		}
		else if (nCode == "m_wmt15"){
			str = "ใบมีดเหล็กขนาดใหญ่ทนทาน";
		}
		else if (nCode == "m_wmt16"){
			str = "ชุดของเล่นขนาดใหญ่เกินกว่าปรกติ ใครใช้เล่นกันนะ";
		}
		else if (nCode == "m_wmt17"){
			str = "กรงเล็บของสัตว์อสูรในตำนาน";
		}
		else if (nCode == "m_wmt18"){
			str = "ใบดาบแห่งความมืด ใช้สำหรับตีอาวุธ";
		}
		else if (nCode == "m_amt1"){
			// The amt group runs to 20, the highest index outside bug. "m_amt20" therefore costs
			// nearly the whole chain in comparisons before it matches.
			str = "ชิ้นส่วนเครื่องป้องกันสีขาว";
		}
		else if (nCode == "m_amt2"){
			str = "ชิ้นส่วนเครื่องป้องกันสีส้ม";
		}
		else if (nCode == "m_amt3"){
			str = "ชิ้นส่วนเครื่องป้องกันสีฟ้า";
		}
		else if (nCode == "m_amt4"){
			str = "เกราะแห่งผืนดิน";
		}
		else if (nCode == "m_amt5"){
			str = "เกราะแห่งท้องทะเล";
		}
		else if (nCode == "m_amt6"){
			str = "เกราะเปลือกของโครอลบั๊ค";
		}
		else if (nCode == "m_amt7"){
			str = "เกราะโปร่งใส";
		}
		else if (nCode == "m_amt8"){
			str = "เกราะเปลือกของรีฟบั๊ค";
		}
		else if (nCode == "m_amt9"){
			str = "เครื่องประดับสีทอง";
		}
		else if (nCode == "m_amt10"){
			str = "เครื่องป้องกันขนาดใหญ่";
		}
		else if (nCode == "m_amt11"){
			str = "โครงเกราะสำหรับทำชุดแมลง";
		}
		else if (nCode == "m_amt12"){
			str = "โครงหมวกสำหรับทำชุดแมลง";
		}
		else if (nCode == "m_amt13"){
			str = "เศษกระจกเงาแห่งความมืด ระวังบาดมือ";
		}
		else if (nCode == "m_amt14"){
			str = "กระจกเงาแห่งความมืด บางครั้งก็สะท้อน...";
		}
		else if (nCode == "m_amt15"){
			str = "เกล็ดของสัตว์อสูรในตำนาน";
		}
		else if (nCode == "m_amt16"){
			str = "ก้อนอะไรสักอย่างที่ได้จากการเอาของแห่งความมืดมาทุบๆรวมกัน";
		}
		else if (nCode == "m_amt17"){
			str = "ตรารูปดวงตาแห่งสัตว์อสูรในตำนาน";
		}
		else if (nCode == "m_amt18"){
			str = "หมอนหนุนของรักของหวงที่สุดของ เซอร์บิรุส";
		}
		else if (nCode == "m_amt19"){
			str = "เกราะสีดำแห่งความมืด สำหรับตีชุดเกราะ";
		}
		else if (nCode == "m_amt20"){
			str = "หมวกสีดำแห่งความมืด สำหรับตีชุดเกราะ";
		}
		else if (nCode == "m_ice1"){
			// The ice group runs 1 to 4, with no shared pattern beyond the base material.
			str = "ผลึกน้ำแข็งสีรุ่งสวยงามเมื่อส่องกระทบกับแสง";
		}
		else if (nCode == "m_ice2"){
			str = "ก้อนน้ำแข็งพิเศษ สำหรับทำน้ำแข็งไสโดยเฉพาะ";
		}
		else if (nCode == "m_ice3"){
			str = "แผ่นน้ำแข็งไม่มีวันละลาย";
		}
		else if (nCode == "m_ice4"){
			str = "หิมะไหม้ที่ไม่ละลาย";
		}
		else if (nCode == "m_spm1"){
			// "m_spm1" to "m_spm6" share one sentence and differ only in an element word, so the
			// digit selects the element. "m_spm7" breaks that pattern and is the last literal
			// tested, so any code not matched by this point gets the empty string.
			str = "สุดยอดแร่ที่มีพลังแห่งแสงประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm2"){
			str = "สุดยอดแร่ที่มีพลังแห่งไฟประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm3"){
			str = "สุดยอดแร่ที่มีพลังแห่งลมประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm4"){
			str = "สุดยอดแร่ที่มีพลังแห่งน้ำประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm5"){
			str = "สุดยอดแร่ที่มีพลังแห่งดินประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm6"){
			str = "สุดยอดแร่ที่มีพลังแห่งเงาประจุจนเอ่อล้นออกมา";
		}
		else if (nCode == "m_spm7"){
			str = "แร่ประหลาดที่ไม่เคยปรากฎมาก่อน ฝังอยู่ในร่างของนีมีซิส";
		}
				// This is the single exit for every path: it returns the matched text, or the
				// initial empty string when nothing matched. Nothing is cached, so each call
				// repeats the comparisons from the top.
				return str;

	}
}
