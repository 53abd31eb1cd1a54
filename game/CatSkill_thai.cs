/*
 * Maps a cat skill key to its Thai description text for display, by way of one static method that
 * compares the key against a fixed table of string cases. Each key is a skill name plus a trailing
 * level digit, and the returned text usually ends in English numbers in parentheses. A key with no
 * matching case gets an empty string, so callers can tell a missing entry apart from a real
 * description. Nothing here holds state, so calls can come in any order.
 */
using UnityEngine;

[System.Serializable]
public class CatSkill_thai : MonoBehaviour
{
	/// <summary>
	/// Static, so callers can call it through the class name without any instance or attached
	/// component. It returns the text exactly as written, with no trimming, formatting or lookup of
	/// a level from the key.
	/// </summary>
	static public string getDes(string skillname)
	{
		// Starting from string.Empty means the return always has a value: an unknown key, or a
		// null one, falls through the switch and gets an empty string, never null.
		string skill_des = string.Empty;
		// Matching is exact and case-sensitive, for example "cat_luckycard1" finds nothing. Two
		// cases with the same label would not compile, so each key can appear only once in this
		// switch.
		switch (skillname)
		{
			// The trailing digit is part of the key and not a parameter, so asking for
			// cat_nAttack2 returns only the text for that level, and a level with no case of its
			// own, such as cat_nAttack4, gets an empty string.
			case "cat_nAttack1":skill_des = "เพิ่มการโจมตีปกติครั้งที่ 2"; break;
			case "cat_nAttack2":skill_des = "เพิ่มการโจมตีปกติครั้งที่ 3"; break;
			case "cat_nAttack3":skill_des = "เพิ่มการโจมตีปกติครั้งที่ 4"; break;
			// The runs of spaces inside this and several later strings are part of the literal and
			// are returned unchanged.
			case "cat_cAttack1":skill_des = "กดชาร์จเพื่อเพิ่มพลังให้การ โจมตีครั้งต่อๆไป (+10dmg,     1 hit/sec, max 2 hit)"; break;
			case "cat_cAttack2":skill_des = "กดชาร์จเพื่อเพิ่มพลังให้การ โจมตีครั้งต่อๆไป (+20dmg,     1 hit/sec, max 3 hit)"; break;
			case "cat_cAttack3":skill_des = "กดชาร์จเพื่อเพิ่มพลังให้การ โจมตีครั้งต่อๆไป (+30dmg,     1 hit/sec, max 4 hit)"; break;
			// The ranges in these strings are text only. Nothing in this method computes with
			// them, so changing a number here changes only what is shown.
			case "cat_awareness1":skill_des = "สกิลที่ทำให้แมวมองเห็นสิ่งล่อง หนในระยะได้เมื่อกดใช้ (12 m)"; break;
			case "cat_awareness2":skill_des = "สกิลที่ทำให้แมวมองเห็นสิ่งล่อง หนในระยะได้เมื่อกดใช้ (18 m)"; break;
			// This entry names the Awareness skill in its text, but nothing here links the two
			// cases. The names are just words in the strings.
			case "cat_treasureHunt1":skill_des = "ทำให้สกิล Awareness แสดง ตำแหน่งสมบัติบน miniMap เมื่อใช้"; break;
			// All four felineAgility keys return the same string, so any display built on getDes
			// shows no difference between these levels. The four statPlus keys below behave the
			// same way.
			case "cat_felineAgility1":skill_des = "ลดน้ำหนักตัวลงเพื่อเพิ่มความ เร็วให้กับแมว (-3 tg, +5 agi)"; break;
			case "cat_felineAgility2":skill_des = "ลดน้ำหนักตัวลงเพื่อเพิ่มความ เร็วให้กับแมว (-3 tg, +5 agi)"; break;
			case "cat_felineAgility3":skill_des = "ลดน้ำหนักตัวลงเพื่อเพิ่มความ เร็วให้กับแมว (-3 tg, +5 agi)"; break;
			case "cat_felineAgility4":skill_des = "ลดน้ำหนักตัวลงเพื่อเพิ่มความ เร็วให้กับแมว (-3 tg, +5 agi)"; break;
			case "cat_statPlus1":skill_des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)"; break;
			case "cat_statPlus2":skill_des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)"; break;
			case "cat_statPlus3":skill_des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)"; break;
			case "cat_statPlus4":skill_des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)"; break;
			// Worked example: getDes("cat_fAttack2") returns the string ending in "(25%
			// discount)", while getDes("cat_fAttack3") returns an empty string because no case has
			// that label.
			case "cat_fAttack1":skill_des = "ทำความเสียหายเท่ากับจำนวน เงินที่ทุกคนช่วยกันจ่ายให้กับ แมว (no discount)"; break;
			case "cat_fAttack2":skill_des = "ทำความเสียหายเท่ากับจำนวน เงินที่ทุกคนช่วยกันจ่ายให้กับ แมว (25% discount)"; break;
			// Worked example: getDes("cat_luckyCard3") returns the text ending "(0 ~ 2.0 x lck)".
			// The multiplier goes up by 0.5 per level across the four luckyCard keys.
			case "cat_luckyCard1":skill_des = "ปาไพ่ใส่เป้าหมาย ทำความเสีย หายแบบสุ่มตัวเลขตามค่า lck  (0 ~ 1.0 x lck)"; break;
			case "cat_luckyCard2":skill_des = "ปาไพ่ใส่เป้าหมาย ทำความเสีย หายแบบสุ่มตัวเลขตามค่า lck  (0 ~ 1.5 x lck)"; break;
			case "cat_luckyCard3":skill_des = "ปาไพ่ใส่เป้าหมาย ทำความเสีย หายแบบสุ่มตัวเลขตามค่า lck  (0 ~ 2.0 x lck)"; break;
			case "cat_luckyCard4":skill_des = "ปาไพ่ใส่เป้าหมาย ทำความเสีย หายแบบสุ่มตัวเลขตามค่า lck  (0 ~ 2.5 x lck)"; break;
			case "cat_fateDraw1":skill_des = "สกิลที่ทำให้แมวและเพื่อนใน ระยะติดสถานะ fortune1 ชั่วขณะหนึ่ง (+10 lck, 15 sec)"; break;
			case "cat_fateDraw2":skill_des = "สกิลที่ทำให้แมวและเพื่อนใน ระยะติดสถานะ fortune2 ชั่วขณะหนึ่ง (+20 lck, 15 sec)"; break;
			case "cat_fateDraw3":skill_des = "สกิลที่ทำให้แมวและเพื่อนใน ระยะติดสถานะ fortune3 ชั่วขณะหนึ่ง (+30 lck, 15 sec)"; break;
			case "cat_fateDraw4":skill_des = "สกิลที่ทำให้แมวและเพื่อนใน ระยะติดสถานะ fortune4 ชั่วขณะหนึ่ง (+40 lck, 15 sec)"; break;
			case "cat_powerShuffle1":skill_des = "สุ่มเพิ่มและลดค่าพลัง stat สองค่า (20%, 30 sec)"; break;
			case "cat_powerShuffle2":skill_des = "สุ่มเพิ่มและลดค่าพลัง stat สองค่า (40%, 30 sec)"; break;
			case "cat_lifeGamble1":skill_des = "สุ่มเพิ่มหรือลด hp ของแมว ครึ่งหนึ่งของที่มีอยู่  (50% success)"; break;
			// This key carries the digit 2 even though it is the only skillGamble case, so a
			// caller has to pass "cat_skillGamble2"; "cat_skillGamble1" returns an empty string.
			case "cat_skillGamble2":skill_des = "สุ่มเพิ่มหรือลด sp และ mp ของ แมว ครึ่งหนึ่งของที่มีอยู่ (50% success)"; break;
			case "cat_luckyDice1":skill_des = "โยนลูกเต๋าออกไปทำความ เสียหายแบบสุ่มตัวเลข รอบๆ ตัวแมว (0 ~ 1.0 x lck)"; break;
			case "cat_luckyDice2":skill_des = "โยนลูกเต๋าออกไปทำความ เสียหายแบบสุ่มตัวเลข รอบๆ ตัวแมว (0 ~ 2.0 x lck)"; break;
			// doubleDown has only two levels. Both the range and the hit count are written into
			// each string and are not derived from the level digit.
			case "cat_doubleDown1":skill_des = "สุ่มทำความเสียหายแก่ศัตรู หรือเพื่อนในจอภาพ ระยะ 18 m รอบตัวแมว (10 dmg, 5 ko, x5hit)"; break;
			case "cat_doubleDown2":skill_des = "สุ่มทำความเสียหายแก่ศัตรู หรือเพื่อนในจอภาพ ระยะ 24 m รอบตัวแมว (15 dmg, 8 ko, x8hit)"; break;
			// The base name changes with each level here (powerOne1, powerTwo2, powerThree3,
			// powerSeven4), so a caller cannot build these keys by adding a level number to one
			// shared base name.
			case "cat_powerOne1":skill_des = "เพิ่มพลังการโจมตีของแมว 10% เมื่อ hp ของแมวลงท้ายด้วย เลข 1"; break;
			case "cat_powerTwo2":skill_des = "เพิ่มพลังการโจมตีของแมว 20% เมื่อ hp ของแมวลงท้ายด้วย เลข 2"; break;
			case "cat_powerThree3":skill_des = "เพิ่มพลังการโจมตีของแมว 30% เมื่อ hp ของแมวลงท้ายด้วย เลข 3"; break;
			case "cat_powerSeven4":skill_des = "เพิ่มพลังการโจมตีของแมว 70% เมื่อ hp ของแมวลงท้ายด้วย เลข 7"; break;
			case "cat_twoPair1":skill_des = "ทำให้แมวและเป้าหมายติด สถานะขั้นต่ำกว่า 3 ที่ทั้งคู่มี อยู่ทั้งหมด"; break;
			case "cat_twoPair2":skill_des = "ทำให้แมวและเป้าหมายติด สถานะขั้นต่ำกว่า 5 ที่ทั้งคู่มี อยู่ทั้งหมด"; break;
			// The doubled vowel mark in these two strings is returned as written. Any text
			// comparison against them has to match it exactly.
			case "cat_copycat1":skill_des = "ทำความเสียหายที่เป้้าหมาย ได้รับครั้งสุดท้ายอีกครั้ง    (75% dmg)"; break;
			case "cat_copycat2":skill_des = "ทำความเสียหายที่เป้้าหมาย ได้รับครั้งสุดท้ายอีกครั้ง    (100% dmg)"; break;
			case "cat_damageRoulette1":skill_des = "ทำให้มีโอกาสสะท้อนความเสียหายที่แมวได้รับไปยังศัตรูหรือ เพื่อน (20% chance, 12 sec)"; break;
			case "cat_damageRoulette2":skill_des = "ทำให้มีโอกาสสะท้อนความเสียหายที่แมวได้รับไปยังศัตรูหรือ เพื่อน (30% chance, 12 sec)"; break;
			// Percentages in these strings are display text only. No random roll or chance is
			// computed in this method.
			case "cat_nineLives1":skill_des = "ทำให้แมวมีโอกาสฟื้นคืนชีวิตเมื่อตาย (6%)"; break;
			case "cat_nineLives2":skill_des = "ทำให้แมวมีโอกาสฟื้นคืนชีวิตเมื่อตาย (12%)"; break;
			// The two grandCasinoArcade levels differ only in the hit count at the end of the
			// text.
			case "cat_grandCasinoArcade1":skill_des = "เรียกคาสิโนขนาดยักษ์ขึ้นมา สุ่มทำความเสียหายเป้าหมาย ในระยะ (111~777 dmg x3)"; break;
			case "cat_grandCasinoArcade2":skill_des = "เรียกคาสิโนขนาดยักษ์ขึ้นมา สุ่มทำความเสียหายเป้าหมาย ในระยะ (111~777 dmg x5)"; break;
			case "cat_flyingDagger1":skill_des = "ปามีดบินออกไปทำร้ายเป้า หมายด้วยความเร็วสูง (+6 dmg)"; break;
			case "cat_flyingDagger2":skill_des = "ปามีดบินออกไปทำร้ายเป้า หมายด้วยความเร็วสูง (+12 dmg)"; break;
			case "cat_flyingDagger3":skill_des = "ปามีดบินออกไปทำร้ายเป้า หมายด้วยความเร็วสูง (+18 dmg)"; break;
			case "cat_flyingDagger4":skill_des = "ปามีดบินออกไปทำร้ายเป้า หมายด้วยความเร็วสูง (+24 dmg)"; break;
			case "cat_forwardLunge1":skill_des = "วิ่งแทงมีดไปข้างหน้าอย่าง รวดเร็ว (+4 dmg x5)"; break;
			case "cat_forwardLunge2":skill_des = "วิ่งแทงมีดไปข้างหน้าอย่าง รวดเร็ว (+8 dmg x5)"; break;
			case "cat_reverseThrust1":skill_des = "กระโดดแทงมีดไปด้านหลัง ทำ ความเสียหายและ ko รุนแรง (15dmg x2, 10 ko)"; break;
			case "cat_reverseThrust2":skill_des = "กระโดดแทงมีดไปด้านหลัง ทำ ความเสียหายและ ko รุนแรง (25dmg x2, 20 ko)"; break;
			case "cat_backflip1":skill_des = "กระโดดกลับตัวหลบการโจมตี ไปด้านหลัง แก้สถานะผิดปกติ ทางการเคลื่อนไหวที่ต่ำกว่า 3"; break;
			case "cat_backflip2":skill_des = "กระโดดกลับตัวหลบการโจมตี ไปด้านหลัง แก้สถานะผิดปกติ ทางการเคลื่อนไหวที่ต่ำกว่า 5"; break;
			case "cat_heartRipper1":skill_des = "กระโดดหายตัวไปบนศัตรูที่ ko อยู่แล้วแทงมีดลงมา (20 dmg x2)"; break;
			case "cat_heartRipper2":skill_des = "กระโดดหายตัวไปบนศัตรูที่ ko อยู่แล้วแทงมีดลงมา (30 dmg x2)"; break;
			case "cat_hiddenBlade1":skill_des = "เพิ่มค่าความเสียหายของการ โจมตีปกติเมื่อแมวโจมตีจาก ด้านหลังศัตรู (+10 dmg)"; break;
			case "cat_hiddenBlade2":skill_des = "เพิ่มค่าความเสียหายของการ โจมตีปกติเมื่อแมวโจมตีจาก ด้านหลังศัตรู (+20 dmg)"; break;
			case "cat_hiddenBlade3":skill_des = "เพิ่มค่าความเสียหายของการ โจมตีปกติเมื่อแมวโจมตีจาก ด้านหลังศัตรู (+30 dmg)"; break;
			case "cat_hiddenBlade4":skill_des = "เพิ่มค่าความเสียหายของการ โจมตีปกติเมื่อแมวโจมตีจาก ด้านหลังศัตรู (+40 dmg)"; break;
			case "cat_disarm1":skill_des = "ปามีดใส่เป้าหมาย ลด mp, sp และทำให้โจมตีปกติไม่ได้ระยะ หนึ่ง (+10 dmg, -10 mpsp)"; break;
			case "cat_disarm2":skill_des = "ปามีดใส่เป้าหมาย ลด mp, sp และทำให้โจมตีปกติไม่ได้ระยะ หนึ่ง (+20 dmg, -20 mpsp)"; break;
			case "cat_bleed1":skill_des = "ซัดมีดเข้าใส่จุดอ่อน ทำให้เสีย hp, mp และ sp เมื่อเคลื่อนไหว (+15 dmg, 5dps, 12 sec)"; break;
			case "cat_bleed2":skill_des = "ซัดมีดเข้าใส่จุดอ่อน ทำให้เสีย hp, mp และ sp เมื่อเคลื่อนไหว (+25 dmg, 10dps, 12 sec)"; break;
			case "cat_moonBlade1":skill_des = "วาดมีดแสงจันทร์อย่างรวดเร็ว ทำร้ายเป้าหมายโดยรอบ (+25 dmg x 2)"; break;
			case "cat_moonBlade2":skill_des = "วาดมีดแสงจันทร์อย่างรวดเร็ว ทำร้ายเป้าหมายโดยรอบ (+45 dmg x 2)"; break;
			case "cat_moonStorm1":skill_des = "วาดมีดสร้างพายุแสงจันทร์ที่พุ่งไปข้างหน้า ทำความเสียหาย ต่อเนื่อง (+10 dmg x8)"; break;
			case "cat_moonStorm2":skill_des = "วาดมีดสร้างพายุแสงจันทร์ที่พุ่งไปข้างหน้า ทำความเสียหาย ต่อเนื่อง (+15 dmg x8)"; break;
			case "cat_evasion1":skill_des = "ทำให้แมวมีโอกาสหลบการโจมตี และเพิ่มเป็นสองเท่าหากวิ่งอยู่ (4%)"; break;
			case "cat_evasion2":skill_des = "ทำให้แมวมีโอกาสหลบการโจมตี และเพิ่มเป็นสองเท่าหากวิ่งอยู่ (8%)"; break;
			case "cat_evasion3":skill_des = "ทำให้แมวมีโอกาสหลบการโจมตี และเพิ่มเป็นสองเท่าหากวิ่งอยู่ (12%)"; break;
			// vendetta has a single level-1 case, so any other level digit returns an empty
			// string.
			case "cat_vendetta1":skill_des = "เพิ่ม 10 sp ให้แมวทุกครั้งที่แมว evade สำเร็จ"; break;
			case "cat_deltaStrike1":skill_des = "ตัดห้วงมิติด้านหน้าเป็นรูปสาม เหลี่ยม หยุดและทำร้ายเป้า หมายในพื้นที่ (+135 dmg)"; break;
			case "cat_deltaStrike2":skill_des = "ตัดห้วงมิติด้านหน้าเป็นรูปสาม เหลี่ยม หยุดและทำร้ายเป้า หมายในพื้นที่ (+180 dmg)"; break;

			//พัฒนาพิเศษ cat class อาชีพแมว
			case "cat_noChance5":skill_des = "ทำให้การโจมตีปกติของแมวให้ผลสุ่มสูงสุดจากค่า Lck เสมอ "; break;
			// Keys from here on all end in 5 and come under the section comment above. Several of
			// the texts refer to lower-level skills by name (LuckyCard, FateDraw, Backflip), but
			// nothing in this method links those entries.
			case "cat_doubleFocus5":skill_des = "เพิ่มระดับของ concentration 2ขั้น  และชาร์จเร็วขึ้นสองเท่า"; break;
			case "cat_insight5":skill_des = "ทำให้แมวได้รับสถานะที่ป้องกัน  ความเสียหายจากกับดักและสิ่งก่อสร้างขณะหนึ่ง เมื่อใช้ท่า awareness"; break;
			case "cat_swiftPace5":skill_des = "วาร์ปแมวไปข้างหลังเป้าหมาย"; break;
			case "cat_superStatPlus5":skill_des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)"; break;
			// Mixed-case skill names inside these texts, such as LuckyCard or Doom1, are plain
			// words in the string and are not keys.
			case "cat_joker5":skill_des = "ทำให้การปา LuckyCard มีโอกาส 5% ทำให้เป้าหมายติด Doom1และเพิ่มความแสียหายของ LuckyCard เป็น 1.0-3.0"; break;
			case "cat_ladyLuck5":skill_des = "เพิ่มผลของ FateDraw ขึ้น 1 เลเวลและยืดระยะเวลาขึ้น สองเท่า"; break;
			case "cat_evenOdds5":skill_des = "ป้องกันความเสียหายจาก lifeGamble และ skillGamble หนึ่งครั้งทุก 90 วิ เพิ่มเลเวลของ powerShuffle ขึ้น 1เลเวล"; break;
			case "cat_rollTheDice5":skill_des = "เพิ่มความเสียหายของ LuckyDices เป็น 1.0~3.0 ขยายขนาดของ Cacton ขึ้น 2 เท่าและเพิ่ม ko ขึ้นอีก 2"; break;
			case "cat_superSeven5":skill_des = "ทำให้ Power Seven ทำงานเมื่อมีตัวเลข 7 อยู่ในค่า Hp ของแมว"; break;
			case "cat_threeKnives5":skill_des = "เปลี่ยนให้ FlyingDagger เป็นท่าที่ปามีดออกไปสามเล่มพร้อมๆ กัน และเพิ่มความเสียหายขึ้นอีก 6 Dmg"; break;
			case "cat_backstab5":skill_des = "เพิ่ม dmg ให้ ForwardLunge และ ReverseThrust สองเท่าเมื่อทำ dmg จากข้างหลัง"; break;
			case "cat_finishingBlow5":skill_des = "ท่าโจมตีพิเศษกับศัตรูที่สถานะKO และเพิ่มการแก้สถานะของ Backflip อีกหนึ่งเลเวล"; break;
			case "cat_jaggedKnife5":skill_des = "เพิ่มระดับของ HiddenBlade 1 ระดับและเพิ่มองศาของการติดทักษะอีก 30 องศา"; break;
			// The leading space in this string and the trailing space in the noChance5 string are
			// returned exactly as written.
			case "cat_openWound5":skill_des = " เพิ่ม effect dmg ให้ n.atk และสกิลสาย B ของแมวเมื่อเป้าหมายติด Bleed หรือ Disarmed เพิ่มเวลาให้ทั้ง2 สกิลอีก 3sec (30x lv skill)"; break;

			// These last five level-5 cases sit after a blank line but are matched the same way as
			// every other case. Position in the switch has no effect on which case is chosen.
			case "cat_revisedSkill5":skill_des = "ลดการเสีย SP จากสกิลลง 50%"; break;
			case "cat_revisedMagic5":skill_des = "ลดการเสีย MP จากสกิลลง 20%"; break;
			case "cat_revisedArt5":skill_des = "ลด Cooldown ของท่าต่างๆลง 12%"; break;
			// Values such as 10Def and 12 Sec are part of the text only. Nothing in this method
			// applies them.
			case "cat_pillagePlunge5":skill_des = "พุ่งเข้าลอกคราบเป้าหมาย ทำให้ armor หลุดออกจากตัว player หรือลด 10Def ถาวรเมื่อใช้กับ NPC (12 Sec)"; break;
			case "cat_supportFire5":skill_des = "เรียกปืนใหญ่ของโจรสลัดมาช่วยยิงสนับสนุน สร้างความเสียหายอย่างต่อเนื่องตรงพื้นที่ด้านหน้า (Channel)"; break;
		}
		// This is the only exit. When exactly one case matched it returns that case's string, and
		// otherwise the empty string set before the switch.
		return skill_des;
	}
}
