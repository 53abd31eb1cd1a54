/*
 * Maps a panda skill identifier string to a fixed Thai-language description through one static
 * lookup. getDes compares its argument against each known identifier in turn, down a single
 * if/else-if chain. It returns the text of the first branch that matches, and an identifier with
 * no branch yields an empty string. The class declares no fields and shares no state, so the
 * method can be called at any time without an instance of the component. Branch order affects only
 * how many comparisons run before a match.
 */
using System;
/// <summary>
/// The attribute marks the component class, but the class declares no fields of its own for
/// serialization to carry.
/// </summary>
[Serializable]
public class PandaSkill_thai : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Being static, this is called as PandaSkill_thai.getDes(name) with no scene object. The
	/// argument must match an identifier exactly: string == compares ordinally and
	/// case-sensitively, so a different casing or a trailing space falls through to the empty
	/// result. A null argument equals none of the literals and also returns empty.
	/// </summary>
	public static string getDes(string skillname)
	{
		// This default is what unmatched identifiers get, so callers receive an empty string
		// rather than null and can test the result with string.IsNullOrEmpty.
		string result = string.Empty;
		// Every branch below tests this local copy of the reference, and the parameter is not read
		// again.
		string item = skillname;
		// Identifiers share the "pnd_" prefix, then a skill stem and a trailing digit. Stems
		// ending in 1 to 4 often come in runs whose bracketed numbers rise with the digit. Each
		// stem ending in 5 appears once, with no lower-numbered sibling.
		if (item == "pnd_nAttack1")
		{
			result = "เพิ่มการโจมตีปกติครั้งที่สองของแพนด้า";
		}
		else if (item == "pnd_nAttack2")
		{
			result = "เพิ่มการโจมตีปกติครั้งที่สามของแพนด้า";
		}
		else if (item == "pnd_nAttack3")
		{
			result = "เพิ่มการโจมตีปกติครั้งที่สี่ของแพนด้า";
		}
		else if (item == "pnd_nAttack4")
		{
			result = "เพิ่มการโจมตีปกติครั้งที่ห้าของแพนด้า";
		}
		else if (item == "pnd_cAttack1")
		{
			// The sp-per-second range scales with the digit: 2~4 at 1, 4~8 at 2, and 6~12 at 3, so
			// both bounds equal the digit times the first rank's values.
			result = "กดชาร์จเพื่อรวมพลัง sp เร็วขึ้นตามค่าพลัง atk (2~4sp/sec)";
		}
		else if (item == "pnd_cAttack2")
		{
			result = "กดชาร์จเพื่อรวมพลัง sp เร็วขึ้นตามค่าพลัง atk (4~8sp/sec)";
		}
		else if (item == "pnd_cAttack3")
		{
			result = "กดชาร์จเพื่อรวมพลัง sp เร็วขึ้นตามค่าพลัง atk (6~12sp/sec)";
		}
		else if (item == "pnd_roll1")
		{
			// The two roll texts differ in their bracketed figures, 3 with 6m against 5 with 9m.
			result = "กลิ้งหลบการโจมตี แก้สถานะล๊อกทั้งหมดที่ตำกว่าระดับ3(6m)";
		}
		else if (item == "pnd_roll2")
		{
			result = "กลิ้งหลบการโจมตี แก้สถานะล๊อกทั้งหมดที่ตำกว่าระดับ5(9m)";
		}
		else if (item == "pnd_resistance1")
		{
			// The resistance percentage rises by 4 per rank: 8, 12, 16, 20.
			result = "ให้โอกาสแพนด้าในป้องกัน สถานะผิดปกติ (8%)";
		}
		else if (item == "pnd_resistance2")
		{
			result = "ให้โอกาสแพนด้าในป้องกัน สถานะผิดปกติ (12%)";
		}
		else if (item == "pnd_resistance3")
		{
			result = "ให้โอกาสแพนด้าในป้องกัน สถานะผิดปกติ (16%)";
		}
		else if (item == "pnd_resistance4")
		{
			result = "ให้โอกาสแพนด้าในป้องกัน สถานะผิดปกติ (20%)";
		}
		else if (item == "pnd_statPlus1")
		{
			// All four statPlus identifiers return identical text (+2 all stats), so these ranks
			// cannot be told apart by their description alone.
			result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
		}
		else if (item == "pnd_statPlus2")
		{
			result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
		}
		else if (item == "pnd_statPlus3")
		{
			result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
		}
		else if (item == "pnd_statPlus4")
		{
			result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
		}
		else if (item == "pnd_fAttack1")
		{
			// fAttack1 and fAttack2 likewise return the same string.
			result = "ท่าโจมตีสุดท้ายของแพนด้า";
		}
		else if (item == "pnd_fAttack2")
		{
			result = "ท่าโจมตีสุดท้ายของแพนด้า";
		}
		else if (item == "pnd_threeSteps1")
		{
			// For threeSteps and rushingFalcon the per-hit bonus doubles from rank 1 to rank 2:
			// +3x3 becomes +6x3, and +5x3 becomes +10x3.
			result = "ท่าเตะสามจังหวะขั้นพื้นฐาน ของแพนด้า (+3x3 dmg)";
		}
		else if (item == "pnd_threeSteps2")
		{
			result = "ท่าเตะสามจังหวะขั้นพื้นฐาน ของแพนด้า (+6x3 dmg)";
		}
		else if (item == "pnd_rushingFalcon1")
		{
			result = "ท่ากระโดดเตะไปข้างหน้าด้วย ความเร็วสูงสามครั้ง (+5x3 dmg)";
		}
		else if (item == "pnd_rushingFalcon2")
		{
			result = "ท่ากระโดดเตะไปข้างหน้าด้วย ความเร็วสูงสามครั้ง (+10x3 dmg)";
		}
		else if (item == "pnd_qiStrike1")
		{
			// The qiStrike multiplier equals the trailing digit: 1.0, 2.0 and 3.0 x atk.
			result = "ท่ารวมพลังปราณชกใส่เป้า หมาย ทำความเสียหายรุนแรง ตามค่า atk (1.0 x atk)";
		}
		else if (item == "pnd_qiStrike2")
		{
			result = "ท่ารวมพลังปราณชกใส่เป้า หมาย ทำความเสียหายรุนแรง ตามค่า atk (2.0 x atk)";
		}
		else if (item == "pnd_qiStrike3")
		{
			result = "ท่ารวมพลังปราณชกใส่เป้า หมาย ทำความเสียหายรุนแรง ตามค่า atk (3.0 x atk)";
		}
		else if (item == "pnd_delayQi1")
		{
			// delayQi has a single rank. Its text names qiStrike, and qiBurst5 further down names
			// delayQi, so these strings depend on those skill names staying the same.
			result = "ให้สถานะที่หยุดท่า qiStrike ไว้และปล่อยออกเมื่อกดโจมตีครั้งต่อไป (3sec)";
		}
		else if (item == "pnd_pummel1")
		{
			result = "ท่ากระโดดเข้าต่อยรัวใส่เป้า หมาย (+5x5dmg)";
		}
		else if (item == "pnd_pummel2")
		{
			result = "ท่ากระโดดเข้าต่อยรัวใส่เป้า หมาย (+10x5dmg)";
		}
		else if (item == "pnd_towerRush1")
		{
			// towerRush rank 2 doubles both figures: 15dmg with 10ko becomes 30dmg with 20ko.
			result = "กระโดดเอาหลังกระแทกเพื่อทำ ko เป้าหมาย (+15dmg, 10ko)";
		}
		else if (item == "pnd_towerRush2")
		{
			result = "กระโดดเอาหลังกระแทกเพื่อทำ ko เป้าหมาย (+30dmg, 20ko)";
		}
		else if (item == "pnd_tigerToss1")
		{
			// tigerToss, tigerPounce, climbingCliff and crumblingMountain each exist only at rank
			// 1.
			result = "ท่าจับทุ่มของแพนด้า ใช้ได้กับ เป้าหมายขนาดเล็กและขนาดกลาง (+15 dmg, 3ko)";
		}
		else if (item == "pnd_tigerPounce1")
		{
			result = "ทำให้เป้าหมายที่โดนทุ่มทำ ความเสียหายให้รอบตัว ตาม น้ำหนัก (0.5 x weight, 10ko)";
		}
		else if (item == "pnd_climbingCliff1")
		{
			result = "เปลี่ยนให้ไทเกอร์ทอสเป็นท่า โจมตีต่อเนื่องสำหรับเป้าหมาย";
		}
		else if (item == "pnd_crumblingMountain1")
		{
			result = "เพิ่มการโจมตีพิเศษหลังจากท่า ClimblingCliff ถ้า sp มากกว่า 40";
		}
		else if (item == "pnd_comboPlus1")
		{
			// comboPlus rank n shows +n atk with a cap of 10n and a fixed 6 sec; for example, rank
			// 3 gives +3 atk and 30 max.
			result = "เพิ่มพลังโจมตีให้แพนด้าทุกครั้ง ที่โจมตีโดนเป้าหมาย (+1 atk, 6 sec, 10 max)";
		}
		else if (item == "pnd_comboPlus2")
		{
			result = "เพิ่มพลังโจมตีให้แพนด้าทุกครั้ง ที่โจมตีโดนเป้าหมาย (+2 atk, 6 sec, 20 max)";
		}
		else if (item == "pnd_comboPlus3")
		{
			result = "เพิ่มพลังโจมตีให้แพนด้าทุกครั้ง ที่โจมตีโดนเป้าหมาย (+3 atk, 6 sec, 30 max)";
		}
		else if (item == "pnd_comboPlus4")
		{
			result = "เพิ่มพลังโจมตีให้แพนด้าทุกครั้ง ที่โจมตีโดนเป้าหมาย (+4 atk, 6 sec, 40 max)";
		}
		else if (item == "pnd_risingVortex1")
		{
			result = "ท่าหมัดอัพเปอร์คัทที่ก่อให้เกิด ช่องว่างอากาศดูดเป้าหมาย โดยรอบเข้าหาตัว (+10dmg)";
		}
		else if (item == "pnd_risingVortex2")
		{
			result = "ท่าหมัดอัพเปอร์คัทที่ก่อให้เกิด ช่องว่างอากาศดูดเป้าหมาย โดยรอบเข้าหาตัว (+20dmg)";
		}
		else if (item == "pnd_risingDragons1")
		{
			result = "เพลงหมัดอัพเปอร์คัทที่อัดศัตรู ขึ้นคอมโบต่อเนื่องกลางอากาศ (+5x8dmg, +60dmg)";
		}
		else if (item == "pnd_risingDragons2")
		{
			result = "เพลงหมัดอัพเปอร์คัทที่อัดศัตรู ขึ้นคอมโบต่อเนื่องกลางอากาศ (+10x8dmg, +90dmg)";
		}
		else if (item == "pnd_focusedSpirit1")
		{
			// focusedSpirit goes from 30% to 60% sp and focusedArt from 50% to 100% sp, so rank 2
			// doubles the share in both.
			result = "เพิ่มพลังโจมตีให้การโจมตีปกติ ตามค่าพลัง sp  (30% sp)";
		}
		else if (item == "pnd_focusedSpirit2")
		{
			result = "เพิ่มพลังโจมตีให้การโจมตีปกติ ตามค่าพลัง sp  (60% sp)";
		}
		else if (item == "pnd_focusedArt1")
		{
			result = "เพิ่มพลังโจมตีให้ท่าของสาย strike ตามค่าพลัง sp  (50% sp)";
		}
		else if (item == "pnd_focusedArt2")
		{
			result = "เพิ่มพลังโจมตีให้ท่าของสาย strike ตามค่าพลัง sp  (100% sp)";
		}
		else if (item == "pnd_ashura1")
		{
			// ashura1 and ashura2 return identical text.
			result = "เปลี่ยนแพนด้าเป็นเงาสีแดง เร่ง พลังฟื้นคืน sp เป็นร้อยเท่าและ เปลี่ยนท่าชาร์จเป็นหมัดอาชูร่า";
		}
		else if (item == "pnd_ashura2")
		{
			result = "เปลี่ยนแพนด้าเป็นเงาสีแดง เร่ง พลังฟื้นคืน sp เป็นร้อยเท่าและ เปลี่ยนท่าชาร์จเป็นหมัดอาชูร่า";
		}
		else if (item == "pnd_drunkenFist1")
		{
			result = "ท่าหมัดเมาของแพนด้า หมุนตัว โจมตีไปข้างหน้า (+3x3dmg)";
		}
		else if (item == "pnd_drunkenFist2")
		{
			result = "ท่าหมัดเมาของแพนด้า หมุนตัว โจมตีไปข้างหน้า (+6x3dmg)";
		}
		else if (item == "pnd_drunkenPlus1")
		{
			// drunkenPlus trades evasion against damage by equal amounts: 10%evd with -10%dmg at
			// rank 1, and 20%evd with -20%dmg at rank 2.
			result = "ทำให้เมาเมื่อใช้หมัดเมา ให้โอ กาสหลบการโจมตีแต่ลด พลัง โจมตีลง (10%evd, -10%dmg)";
		}
		else if (item == "pnd_drunkenPlus2")
		{
			result = "ทำให้เมาเมื่อใช้หมัดเมา ให้โอ กาสหลบการโจมตีแต่ลด พลัง โจมตีลง (20%evd, -20%dmg)";
		}
		else if (item == "pnd_waterMonkey1")
		{
			// waterMonkey and waterCrane keep 50%evd at both ranks while their damage doubles.
			// waterMonkey's ko doubles as well, from 5 to 10.
			result = "ท่าหมัดเมาของแพนด้า หมุนตัว หลบแล้วชกไปข้างหน้า (+5 dmg, 5 ko, 50%evd)";
		}
		else if (item == "pnd_waterMonkey2")
		{
			result = "ท่าหมัดเมาของแพนด้า หมุนตัว หลบแล้วชกไปข้างหน้า (+10 dmg, 10 ko, 50%evd)";
		}
		else if (item == "pnd_waterCrane1")
		{
			result = "ท่าหมัดเมาของแพนด้า ยกขา ขึ้นกระโดดหมุนตัวเตะ (+10 dmg, 50%evd)";
		}
		else if (item == "pnd_waterCrane2")
		{
			result = "ท่าหมัดเมาของแพนด้า ยกขา ขึ้นกระโดดหมุนตัวเตะ (+20 dmg, 50%evd)";
		}
		else if (item == "pnd_stasisBlow1")
		{
			// stasisBlow rank 2 raises both figures without doubling them: 10dmg and 3sec become
			// 15dmg and 5sec.
			result = "กระโดดพุ่งเข้าสะกัดจุดหยุด การเคลื่อนไหวของเป้าหมาย (+10dmg, 3sec)";
		}
		else if (item == "pnd_stasisBlow2")
		{
			result = "กระโดดพุ่งเข้าสะกัดจุดหยุด การเคลื่อนไหวของเป้าหมาย (+15dmg, 5sec)";
		}
		else if (item == "pnd_deathBlow1")
		{
			result = "กระโดดพุ่งเข้าสะกัดจุดตาย ของเป้าหมาย โอกาสสำเร็จ ตามค่าต่าง hp (10%success)";
		}
		else if (item == "pnd_deathBlow2")
		{
			result = "กระโดดพุ่งเข้าสะกัดจุดตาย ของเป้าหมาย โอกาสสำเร็จ ตามค่าต่าง hp (15%success)";
		}
		else if (item == "pnd_shadowFist1")
		{
			// The shadowFist extra hit grows by 3 dmg per rank: 3, 6, 9, 12.
			result = "เพิ่มการโจมตีซ้อนอีกหนึ่งครั้ง ให้กับการโจมตีปกติและท่าสาย sage ของแพนด้า (3dmg)";
		}
		else if (item == "pnd_shadowFist2")
		{
			result = "เพิ่มการโจมตีซ้อนอีกหนึ่งครั้ง ให้กับการโจมตีปกติและท่าสาย sage ของแพนด้า (6dmg)";
		}
		else if (item == "pnd_shadowFist3")
		{
			result = "เพิ่มการโจมตีซ้อนอีกหนึ่งครั้ง ให้กับการโจมตีปกติและท่าสาย sage ของแพนด้า (9dmg)";
		}
		else if (item == "pnd_shadowFist4")
		{
			result = "เพิ่มการโจมตีซ้อนอีกหนึ่งครั้ง ให้กับการโจมตีปกติและท่าสาย sage ของแพนด้า (12dmg)";
		}
		else if (item == "pnd_spTransfer1")
		{
			// spTransfer doubles from 15 to 30 sp. sacredSageTechnique keeps the 100 sp threshold
			// while its heal rises from +100 to +150 hp.
			result = "ถ่ายพลัง sp ส่วนหนึ่งให้กับ เป้าหมาย (15 sp)";
		}
		else if (item == "pnd_spTransfer2")
		{
			result = "ถ่ายพลัง sp ส่วนหนึ่งให้กับ เป้าหมาย (30 sp)";
		}
		else if (item == "pnd_sacredSageTechnique1")
		{
			result = "เกร็งพลังลมปราญในร่างกาย ฟื้นพลังชีวิตโดยอัตโนมัติเมื่อ ชาร์จ sp เกิน 100 (+100 hp)";
		}
		else if (item == "pnd_sacredSageTechnique2")
		{
			result = "เกร็งพลังลมปราญในร่างกาย ฟื้นพลังชีวิตโดยอัตโนมัติเมื่อ ชาร์จ sp เกิน 100 (+150 hp)";
		}
		else if (item == "pnd_wind&cloud1")
		{
			// Identifiers containing '&' are compared character for character with no escaping or
			// normalization, so callers must pass the ampersand as written.
			result = "เพลงมวยอ่อนที่ให้โอกาสหลบ การโจมตีและทำความเสียหายโดยรอบ (+3x9 dmg, 30%evd)";
		}
		else if (item == "pnd_wind&cloud2")
		{
			result = "เพลงมวยอ่อนที่ให้โอกาสหลบ การโจมตีและทำความเสียหายโดยรอบ (+6x9 dmg, 30%evd)";
		}
		else if (item == "pnd_rain&storm1")
		{
			result = "ท่าหมุนตัวเตะต่อเนื่องที่ให้โอ กาสหลบและทำความเสียหาย โดยรอบ (+15x3dmg, 30%evd)";
		}
		else if (item == "pnd_rain&storm2")
		{
			result = "ท่าหมุนตัวเตะต่อเนื่องที่ให้โอ กาสหลบและทำความเสียหาย โดยรอบ (+30x3dmg, 30%evd)";
		}
		else if (item == "pnd_lotusPalm1")
		{
			result = "ท่าอัดคลื่นกระแทกเข้าทำความ เสียหายแก่เป้าหมาย (+30 dmg)";
		}
		else if (item == "pnd_lotusPalm2")
		{
			result = "ท่าอัดคลื่นกระแทกเข้าทำความ เสียหายแก่เป้าหมาย (+50 dmg)";
		}
		else if (item == "pnd_heavenPalm1")
		{
			result = "รวมพลังกระโดดขึ้นอัดฝ่ามือ กระแทกทำความเสียหายรอบ เป้าหมาย (+25x3 dmg)";
		}
		else if (item == "pnd_heavenPalm2")
		{
			result = "รวมพลังกระโดดขึ้นอัดฝ่ามือ กระแทกทำความเสียหายรอบ เป้าหมาย (+40x3 dmg)";
		}
		else if (item == "pnd_mysticSage1")
		{
			// The two mysticSage texts differ only in the interval, 12 against 6 seconds; both
			// keep the 100-damage threshold.
			result = "สร้างร่างแยกออกมารับความเสียหายครึ่งหนึ่งหนึ่งทุก 12 วินาที เมื่อได้รับความเสียหายมากกว่า 100";
		}
		else if (item == "pnd_mysticSage2")
		{
			result = "สร้างร่างแยกออกมารับความเสียหายครึ่งหนึ่งหนึ่งทุก 6 วินาทีเมื่อได้รับความเสียหายมากกว่า 100";
		}
		else if (item == "pnd_auraBlast5")
		{
			// From here on every identifier ends in 5 and has exactly one branch. Several texts
			// mention other skills by name, such as threeStep, rushingFalcon, qiStrike, Pummel,
			// drunkenFist and ShadowFist. Renaming those skills elsewhere leaves these strings
			// unchanged.
			result = "ทำให้การโจมตีครั้งสุดท้ายของ แพนด้าระเบิดเพื่อทำความเสียหายรอบตัว";
		}
		else if (item == "pnd_auraField5")
		{
			result = "ทำให้ท่าชาร์จของแพนด้าส่งผล 20% แก่เพื่อนโดยรอบ";
		}
		else if (item == "pnd_rollAround5")
		{
			result = "ท่าที่ทำให้แพนด้ากลิ้งไปมาตามการบังคับ ป้องกันความเสียหายและสถานะทางลบต่างๆ แก้สถานะล๊อกที่ต่ำกว่าระดับ 6";
		}
		else if (item == "pnd_safeGuard5")
		{
			result = "ป้องกันสถานะผิดปรกติที่แพนด้าได้รับทุกๆ 3 นาที";
		}
		else if (item == "pnd_superStatPlus5")
		{
			result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
		}
		else if (item == "pnd_nineSteps5")
		{
			result = "คูณเพิ่ม dmg ให้ท่า threeStep และ rushingFalcon ตามจำนวน hit ที่โดน";
		}
		else if (item == "pnd_qiBurst5")
		{
			result = "ทำให้ qiStrike ทำความเสียหายเป็นเส้นตรงในระยะทาง 6 m และเพิ่มเวลาท้ายของ delayQi อีก 3วิ";
		}
		else if (item == "pnd_ogreImpact5")
		{
			result = "ทำให้แพนด้าสร้่างพลังออร่ายักษ์เพื่อเพิ่มระยะการโจมตี ของท่า Pummel และ Tower Rush";
		}
		else if (item == "pnd_crushingMonolith5")
		{
			result = "แยกร่างเพิ่มความเสียหายให้ ClimbingMountain ตามความสูงของเป้าหมาย";
		}
		else if (item == "pnd_comboLink5")
		{
			// Per its text, comboLink5 grants 1 atk per combo summed across the team, capped at
			// 512, for 6 seconds. A team total of 600 would therefore still show the 512 cap.
			result = "กดใช้เพื่อเพิ่มพลังโจมตีให้แพนด้าเท่ากับจำนวน Combo ของทุกคนในทีมรวมกัน (1Combo:1Atk Max 512, 6 Sec)";
		}
		else if (item == "pnd_drunkenSpin5")
		{
			// The bracketed +6dmg here matches the step between drunkenFist's two ranks, +3x3 and
			// +6x3.
			result = "ทำให้ท่า drunkenFist ให้สถานะ drunk แก่เป้าหมาย ทำให้การควบคุมกลับด้านและเพิ่ม+6dmg ให้ drunkenfist(12 Sec)";
		}
		else if (item == "pnd_timeAndTide5")
		{
			result = "เพิ่ม dmg และโอกาส evade ของท่า waterMonkey และ waterCrane ขึ้น 50%";
		}
		else if (item == "pnd_windWalker5")
		{
			result = "ทำให้แพนด้าสามารถหายตัวไปสกัดจุดเป้าหมายที่อยู่ระยะไกลได้ เพิ่มโอกาส deathBlow เป็นสองเท่า";
		}
		else if (item == "pnd_spiritFist5")
		{
			result = "เพิ่มผลของ ShadowFist ขึ้นเท่ากับ 16% ของเลเวลดแพนด้าและเพิ่มระยะของสกิลสาย Sage ขึ้น 1เมตร";
		}
		else if (item == "pnd_heavenBreath5")
		{
			result = "เพิ่มผลฟื้นฟู hp และ mp ของ SacredSage และ sp ของ SpTransfer ตามเลเวล";
		}
		else if (item == "pnd_revisedSkill5")
		{
			// The three revised identifiers carry different cuts: 50% SP, 20% MP and 12% CD.
			result = "ลดการเสีย SP จากสกิลลง 50%";
		}
		else if (item == "pnd_revisedMagic5")
		{
			result = "ลดการเสีย MP จากสกิลลง 20%";
		}
		else if (item == "pnd_revisedArt5")
		{
			result = "ลด CD ของสกิลลง 12%";
		}
		else if (item == "pnd_fuujinKen5")
		{
			// fuujinKen5 and raijinKen5 are the only rank-5 texts that carry no bracketed figure
			// or percentage.
			result = "รวมพลัง หมุนตัวเตะสร้างพายุหมุน ที่ดูดเป้าหมายรอบๆ เข้ามาทำลาย อย่างต่อเนื่อง";
		}
		else if (item == "pnd_raijinKen5")
		{
			result = "รวบรวมพลัง จู่โจมศัตรูด้วย ลูกเตะเทพสายฟ้า";
		}
		// The chain stops at the first match, and each branch assigns once, so the returned value
		// is either exactly one of the literals above or string.Empty.
		return result;
	}
}
