/*
 * Maps a wolf skill key to a fixed Thai-language description string for display. A single static
 * lookup tests the key against a long if/else-if chain of string literals and returns the text of
 * the first match, or an empty string when nothing matches. No state is read or written, so calls
 * need no setup, no instance and no particular order. Each key is the "wlf_" prefix, a skill name
 * and a numeric suffix. Ranked skills use suffixes 1 to 4. Several single-entry skills end only in
 * 5 (such as wlf_fortitude5) and others only in 1 (such as wlf_secondWind1).
 */
using System;
using UnityEngine;


/// <summary>
/// The class derives from MonoBehaviour and is marked Serializable, but it declares no fields or
/// instance members. Its only member is static, so callers reach it through the type name, as in
/// WolfSkill_thai.getDes("wlf_bladeSong2"), without attaching the component to a GameObject.
/// </summary>
[Serializable]
public class WolfSkill_thai : MonoBehaviour
{
	#region Getter
	/// <summary>
	/// Gets its result by comparing the argument against one literal key after another until one is
	/// equal, so cost grows with the key's position in the chain. A key near the end, such as
	/// wlf_twinResonance5, runs through every earlier comparison first. The caller must pass the
	/// full key, suffix included. A key built as "wlf_fortitude1" or "wlf_nAttack4" finds no branch
	/// and yields the empty default, because those exact literals do not appear below.
	/// </summary>
	public static string getDes(string skillname)
	{
		// This empty default is what comes back for every key that no branch names, including
		// null. The string == operator returns false when null is compared with each non-null
		// literal, so a null argument runs the whole chain without throwing. Callers that need to
		// tell an unknown skill apart should test the result with string.IsNullOrEmpty rather than
		// expect null.
		string res=string.Empty;
	
		// The string == operator is an exact, case-sensitive ordinal comparison, so "wlf_nattack1"
		// or "wlf_nAttack1 " with a trailing space matches nothing. Every literal key in the chain
		// is distinct, so branch order changes only how many comparisons run, not which text comes
		// back. A new key can be added as another else-if anywhere before the return, but a key
		// that repeated an earlier one would never be reached. Trace: "wlf_cAttack2" fails the
		// tests for nAttack1, nAttack2, nAttack3 and cAttack1, matches the fifth test, and returns
		// the text ending "(4 sec charge)". Some keys share identical text: wlf_statPlus1 through
		// wlf_statPlus4 all say "+2 All Stats", and wlf_fAttack1 through wlf_fAttack3 are the same
		// string, so the rank cannot be read back from those results. Figures inside the strings,
		// such as "(45 dmg, 5 ko)" or "(24%)", are plain text. This method does not compute them,
		// so they change only when the literal itself is edited.
		if(skillname=="wlf_nAttack1") res="เพิ่มการโจมตีปกติครั้งที่สองของหมาป่า";

		else if(skillname=="wlf_nAttack2") res="เพิ่มการโจมตีปกติครั้งที่สามของหมาป่า";

		else if(skillname=="wlf_nAttack3") res="เพิ่มการโจมตีปกติครั้งที่สี่ของหมาป่า";
	
		else if(skillname=="wlf_cAttack1") res="รวมพลังแล้วฟันดาบออกไป ทำความเสียหายให้กับเป้าหมายด้านหน้าทั้งหมด (2 sec charge)";
			 
		else if(skillname=="wlf_cAttack2") res="รวมพลังแล้วฟันดาบออกไป ทำความเสียหายให้กับเป้าหมายด้านหน้าทั้งหมด (4 sec charge)";
		
		else if(skillname=="wlf_cAttack3") res="รวมพลังแล้วฟันดาบออกไป ทำความเสียหายให้กับเป้าหมายด้านหน้าทั้งหมด (6 sec charge)";
		
		else if(skillname=="wlf_perseverance1") res="เพิ่มระยะเวลาของสถานะทางบวกขึ้น 30%";
		
		else if(skillname=="wlf_perseverance2") res="เพิ่มระยะเวลาของสถานะทางบวกขึ้น 50%";
		
		else if(skillname=="wlf_doubleArt1") res="ให้โอกาสหมาป่าใช้ท่าสกิลโดยไม่มี cool down (6%)";
		
		else if(skillname=="wlf_doubleArt2") res="ให้โอกาสหมาป่าใช้ท่าสกิลโดยไม่มี cool down (12%)";
		
		else if(skillname=="wlf_doubleArt3") res="ให้โอกาสหมาป่าใช้ท่าสกิลโดยไม่มี cool down (18%)";
		
		else if(skillname=="wlf_doubleArt4") res="ให้โอกาสหมาป่าใช้ท่าสกิลโดยไม่มี cool down (24%)";
		
		else if(skillname=="wlf_statPlus1") res="เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
		
		else if(skillname=="wlf_statPlus2") res="เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
		
		else if(skillname=="wlf_statPlus3") res="เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
		
		else if(skillname=="wlf_statPlus4") res="เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
		
		else if(skillname=="wlf_fAttack1") res="ท่าโจมตีสุดท้ายของหมาป่า หยุดเวลาแล้วระบำดาบสังหารเหยื่อในฉากทั้งหมด";
 
		else if(skillname=="wlf_fAttack2") res="ท่าโจมตีสุดท้ายของหมาป่า หยุดเวลาแล้วระบำดาบสังหารเหยื่อในฉากทั้งหมด";
		
		else if(skillname=="wlf_fAttack3") res="ท่าโจมตีสุดท้ายของหมาป่า หยุดเวลาแล้วระบำดาบสังหารเหยื่อในฉากทั้งหมด";
		
		else if(skillname=="wlf_braveSpirit1") res="ร่ายเวทที่ให้สถานะ Valor1 กับตัวเองและเป้าหมายใกล้เคียงชั่วระยะเวลาหนึ่ง (+4% dmg, 3% spd)";
		
		else if(skillname=="wlf_braveSpirit2") res="ร่ายเวทที่ให้สถานะ Valor2 กับตัวเองและเป้าหมายใกล้เคียงชั่วระยะเวลาหนึ่ง (+6% dmg, 4% spd)";
		
		else if(skillname=="wlf_braveSpirit3") res="ร่ายเวทที่ให้สถานะ Valor3 กับตัวเองและเป้าหมายใกล้เคียงชั่วระยะเวลาหนึ่ง (+8% dmg, 5% spd)";
		
		else if(skillname=="wlf_braveSpirit4") res="ร่ายเวทที่ให้สถานะ Valor4 กับตัวเองและเป้าหมายใกล้เคียงชั่วระยะเวลาหนึ่ง (+10% dmg, 6% spd)";
		
		else if(skillname=="wlf_crusader1") res="ท่าโจมตีด้วยกางเขนแสงศักดิ์สิทธิ์ คืนพลังชีวิตให้หมาป่า (+25 dmg)";
		
		else if(skillname=="wlf_crusader2") res="ท่าโจมตีด้วยกางเขนแสงศักดิ์สิทธิ์ คืนพลังชีวิตให้หมาป่า (+35 dmg)";
		
		else if(skillname=="wlf_crusader3") res="ท่าโจมตีด้วยกางเขนแสงศักดิ์สิทธิ์ คืนพลังชีวิตให้หมาป่า (+45 dmg)";
		
		else if(skillname=="wlf_crusader4") res="ท่าโจมตีด้วยกางเขนแสงศักดิ์สิทธิ์ คืนพลังชีวิตให้หมาป่า (+55 dmg)";
		
		else if(skillname=="wlf_powerBreak1") res="ท่าแทงดาบเข้าทำลายอาวุธของเป้าหมาย (-10% atk max 15)";
		
		else if(skillname=="wlf_powerBreak2") res="ท่าแทงดาบเข้าทำลายอาวุธของเป้าหมาย (-20% atk max 30)";
		
		else if(skillname=="wlf_armorBreak1") res="ท่ากระโดดกระแทกดาบลงทำลาย เกราะของเป้าหมาย (-10% def max 15)";
		
		else if(skillname=="wlf_armorBreak2") res="ท่ากระโดดกระแทกดาบลงทำลาย เกราะของเป้าหมาย (-20% def max 30)";
		
		else if(skillname=="wlf_weaponPlus1") res="เพิ่มค่าพลังทุกอย่างของดาบที่ใส่ขึ้น (10%)";
		
		else if(skillname=="wlf_weaponPlus2") res="เพิ่มค่าพลังทุกอย่างของดาบที่ใส่ขึ้น (20%)";
		
		else if(skillname=="wlf_weaponPlus3") res="เพิ่มค่าพลังทุกอย่างของดาบที่ใส่ขึ้น (30%)";
		
		else if(skillname=="wlf_weaponPlus4") res="เพิ่มค่าพลังทุกอย่างของดาบที่ใส่ขึ้น (40%)";
		
		else if(skillname=="wlf_armorPlus1") res="เพิ่มค่าพลังทุกอย่างของเกราะที่ใส่ขึ้น (10%)";
		
		else if(skillname=="wlf_armorPlus2") res="เพิ่มค่าพลังทุกอย่างของเกราะที่ใส่ขึ้น (20%)";
		
		else if(skillname=="wlf_armorPlus3") res="เพิ่มค่าพลังทุกอย่างของเกราะที่ใส่ขึ้น (30%)";
		
		else if(skillname=="wlf_armorPlus4") res="เพิ่มค่าพลังทุกอย่างของเกราะที่ใส่ขึ้น (40%)";
		
		else if(skillname=="wlf_noKo1") res="ให้โอกาสทำให้ค่า Ko ที่ได้รับกลายเป็น 0 เพื่อลดการ knockdown (30%)";
		
		else if(skillname=="wlf_noKo2") res="ให้โอกาสทำให้ค่า Ko ที่ได้รับกลายเป็น 0 เพื่อลดการ knockdown (45%)";
		
		else if(skillname=="wlf_noKo3") res="ให้โอกาสทำให้ค่า Ko ที่ได้รับกลายเป็น 0 เพื่อลดการ knockdown (60%)";
		
		else if(skillname=="wlf_secondWind1") res="ฟื้นพลังชีวิตของหมาป่า 50% (ใช้ได้เมื่อ hp เหลือน้อยกว่า 25%)";
		
		else if(skillname=="wlf_crossBreak1") res="ท่าโจมตีที่ทำความเสียหายในพื้นที่เป็นรูปกางเขน (45 dmg, 5 ko)";
		
		else if(skillname=="wlf_crossBreak2") res="ท่าโจมตีที่ทำความเสียหายในพื้นที่เป็นรูปกางเขน (90 dmg, 10 ko)";
		
		else if(skillname=="wlf_crossBreak3") res="ท่าโจมตีที่ทำความเสียหายในพื้นที่เป็นรูปกางเขน (135 dmg, 15 ko)";
		
		else if(skillname=="wlf_grandCross1") res="ปักดาบลงพื้น ปลดปล่อยพลังจากจุดที่ทำ CrossBreak ครั้งสุดท้าย";
		
		else if(skillname=="wlf_massResurrection1") res="เวทมนตร์ที่ให้โอกาสชุบชีวิตเพื่อนทุกคนในระยะ 40 m (50% hp, 25% success)";
		
		else if(skillname=="wlf_massResurrection2") res="เวทมนตร์ที่ให้โอกาสชุบชีวิตเพื่อนทุกคนในระยะ 40 m (50% hp, 50% success)";
		
		else if(skillname=="wlf_bladeFang1") res="ท่าโจมตีต่อเนื่องของหมาป่า (+12 dmg x 2)";
		
		else if(skillname=="wlf_bladeFang2") res="ท่าโจมตีต่อเนื่องของหมาป่า (+18 dmg x 3)";
		
		else if(skillname=="wlf_bladeFang3") res="ท่าโจมตีต่อเนื่องของหมาป่า (+24 dmg x 4)";
		
		else if(skillname=="wlf_feralInstinct1") res="บวกค่าพลังความเสียหาย ให้กับการโจมตีปกติและ ให้โอกาสเพิ่มค่า SP ที่ได้รับ (+10% dmg, 5%)";
		
		else if(skillname=="wlf_feralInstinct2") res="บวกค่าพลังความเสียหาย ให้กับการโจมตีปกติและ ให้โอกาสเพิ่มค่า SP ที่ได้รับ (+15% dmg, 10%)";
		
		else if(skillname=="wlf_feralInstinct3") res="บวกค่าพลังความเสียหาย ให้กับการโจมตีปกติและ ให้โอกาสเพิ่มค่า SP ที่ได้รับ (+20% dmg, 15%)";
		
		else if(skillname=="wlf_feralInstinct4") res="บวกค่าพลังความเสียหาย ให้กับการโจมตีปกติและ ให้โอกาสเพิ่มค่า SP ที่ได้รับ (+25% dmg, 20%)";
		
		else if(skillname=="wlf_provoke1") res="สร้าง Hate และหยุดการฟื้นคืนพลังทั้งหมด ชองเป้าหมายชั่วขณะหนึ่ง (60 hate,6Sec)";
		
		else if(skillname=="wlf_provoke2") res="สร้าง Hate และหยุดการฟื้นคืนพลังทั้งหมด ชองเป้าหมายชั่วขณะหนึ่ง (120 hate,9Sec)";
		
		else if(skillname=="wlf_artCancel1") res="โจมตีสกัดเพื่อยกเลิกท่าโจมตีของเป้าหมาย และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ3";
		
		else if(skillname=="wlf_artCancel2") res="โจมตีสกัดเพื่อยกเลิกท่าโจมตีของเป้าหมาย และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ5";
		
		else if(skillname=="wlf_counter1") res="ท่าฟันดาบสวนกลับที่นำเอาความเสียหายที่ได้รับมารวมกับพลังของหมาป่า (100% return)";
		
		else if(skillname=="wlf_counter2") res="ท่าฟันดาบสวนกลับที่นำเอาความเสียหายที่ได้รับมารวมกับพลังของหมาป่า (200% return)";
		
		else if(skillname=="wlf_impulse1") res="ทำให้หมาป่าใช้ counter1 โดยอัตโนมัติเมื่อได้รับความเสียหายเกิน 7% ของ mhp";
		
		else if(skillname=="wlf_impulse2") res="ทำให้หมาป่าใช้ counter2 โดยอัตโนมัติเมื่อได้รับความเสียหายเกิน 7% ของ mhp";
		
		else if(skillname=="wlf_feralStrike1") res="พุ่งทะลุฉีกผ่านเป้าหมายเพื่อทำความเสียหายเป็นแนวตรง และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ2(15 dmg)";
		
		else if(skillname=="wlf_feralStrike2") res="พุ่งทะลุฉีกผ่านเป้าหมายเพื่อทำความเสียหายเป็นแนวตรง และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ3(30 dmg)";
		
		else if(skillname=="wlf_feralStrike3") res="พุ่งทะลุฉีกผ่านเป้าหมายเพื่อทำความเสียหายเป็นแนวตรง และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ4(45 dmg)";
		
		else if(skillname=="wlf_feralStrike4") res="พุ่งทะลุฉีกผ่านเป้าหมายเพื่อทำความเสียหายเป็นแนวตรง และสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ5(60 dmg)";
		
		else if(skillname=="wlf_bladeSong1") res="ท่าฟันดาบต่อเนื่องอย่างรวดเร็วอยู่กับที่ของหมาป่า (7 hits)";
		
		else if(skillname=="wlf_bladeSong2") res="ท่าฟันดาบต่อเนื่องอย่างรวดเร็วอยู่กับที่ของหมาป่า (9 hits)";
		
		else if(skillname=="wlf_bladeSong3") res="ท่าฟันดาบต่อเนื่องอย่างรวดเร็วอยู่กับที่ของหมาป่า (11 hits)";
		
		else if(skillname=="wlf_lastBlade1") res="เพิ่มการโจมตีครั้งสุดท้ายให้กับ BladeSong (45 + hits x 5)";
		
		else if(skillname=="wlf_darkEdge1") res="เปลี่ยนการโจมตีปกติเป็น effect dmg เมื่อกดใช้ชั่วขณะหนึ่ง (2 sec)";
		
		else if(skillname=="wlf_darkEdge2") res="เปลี่ยนการโจมตีปกติเป็น effect dmg เมื่อกดใช้ชั่วขณะหนึ่ง (4 sec)";
		
		else if(skillname=="wlf_darkEdge3") res="เปลี่ยนการโจมตีปกติเป็น effect dmg เมื่อกดใช้ชั่วขณะหนึ่ง (6 sec)";
		
		else if(skillname=="wlf_darkEdge4") res="เปลี่ยนการโจมตีปกติเป็น effect dmg เมื่อกดใช้ชั่วขณะหนึ่ง (8 sec)";
		
		else if(skillname=="wlf_lunarEclipse1") res="เปลี่ยนหมาป่าให้กลายเป็นเงาสีดำ ทำให้เคลื่อนไหวและโจมตีไกลขึ้น 40% (14 sec)";
		
		else if(skillname=="wlf_lunarEclipse2") res="เปลี่ยนหมาป่าให้กลายเป็นเงาสีดำ ทำให้เคลื่อนไหวและโจมตีไกลขึ้น 80% (17 sec)";
		
		else if(skillname=="wlf_finalEclipse1") res="เปลี่ยนการโจมตี Charge ของหมาป่าในสถานะ LunarEclipse ให้เป็น FeralStrike";
		
		else if(skillname=="wlf_continuousBlade5") res="ทำให้ท่าโจมตีปกติของหมาป่าสามารถ เปลี่ยนทิศ และวนต่อเนื่องได้ไม่รู้จบ";
		
		else if(skillname=="wlf_skySlasher5") res="เปลี่ยนท่าชาร์จขั้นสามของหมาป่าให้เป็นท่า SkySlasher เมื่อชาร์จเกิน 12 วินาที";
		
		else if(skillname=="wlf_fortitude5") res="ลดเวลาติดสถานะทางลบ 25%";
				
		else if(skillname=="wlf_sublimeArt5") res="คืน 5Mp 5Sp เมื่อติด DoubleArt และทำให้ DoubleArt มีผลต่อสาย C";
		
		else if(skillname=="wlf_superStatPlus5") res="เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
		
		else if(skillname=="wlf_gloriousSpirit5") res="เพิ่มผลของสถานะ valor จากท่า Brave Spirit ขึ้นสองเลเวล";
		
		else if(skillname=="wlf_lawBringer5") res="เพิ่ม dmg ให้กับท่า Crusader เท่ากับเลเวลของหมาป่า";
		
		else if(skillname=="wlf_thirdRend5") res="เพิ่มผลของ powerBreak และ armorBreak ขึ้นอีก 1 กดเพื่อใช้ท่าโจมตีพิเศษ รุนแรงขึ้นถ้าเป้าหมายติดสถานะทั้งสอง";
		
		else if(skillname=="wlf_holySword5") res="เสริมพลังอาวุธของหมาป่าอีก 100% (+100% atk,30 Sec)";
		
		else if(skillname=="wlf_holyArmor5") res="เสริมพลังชุดเกราะของหมาป่าอีก 100% (+100% def,30 Sec)";
		
		else if(skillname=="wlf_bloodFang5") res=" เพิ่มระยะและความกว้างของ BladeFang ขึ้นสองเท่าและเพิ่ม 6 dmg";
		
		else if(skillname=="wlf_wildHeart5") res="เพิ่มผลของ Feral Instinct อีก 5% และ Provoke ขึ้นอีก 60 hate 3 sec";
		
		else if(skillname=="wlf_artBreaker5") res="ท่าที่ทำความเสียหายและยกเลิก ท่าของเป้าหมายได้จากระยะไกล เพิ่มระดับของ ArtCancel อีก 1";
		
		else if(skillname=="wlf_mirrorBlade5") res="โจมตีสวนกลับค่าความเสียหายไปให้ศัตรูที่อยู่ที่ล็อคเอาไว้";
		
		else if(skillname=="wlf_feralAssault5") res="วิ่งทะลุฉีกผ่านเป้าหมายทำความเสียหายเป็นแนวตรงตามเส้นทางที่ผ่านและสลัดตัวเองจากการถูกขังที่ต่ำกว่าระดับ6";
		
		else if(skillname=="wlf_revisedSkill5") res="ลดการเสีย SP จากสกิลลง 50%";
		
		else if(skillname=="wlf_revisedMagic5") res="ลดการเสีย MP จากสกิลลง 20%";
		
		else if(skillname=="wlf_revisedArt5") res="ลด CD ของสกิลลง 12%";
		
		else if(skillname=="wlf_dualBrand5") res="ระบำดาบอย่างต่อเนื่องเพื่อสร้างความเสียหายให้กับศัตรูเป็นวงกว้าง";
		
		else if(skillname=="wlf_twinResonance5") res="สร้างคลื่นดาบเพื่อโจมตีศัตรูเป็นวงกว้าง";
	
	

// Exactly one assignment at most has run by this point, since the chain stops at the first equal
// key. The returned value is therefore one of the literals above or the empty string from the
// default, and never null.
return res;
	
	}
	#endregion
}
