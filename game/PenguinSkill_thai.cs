/*
 * Maps a skill key string to a fixed Thai-language description for display, using one static
 * lookup that needs no component instance or prior setup. Keys share the "pgn_" prefix and end in
 * a tier digit, and each tier has its own hard-coded text, with effect numbers such as damage,
 * duration, range or percentages written into the string. An unknown key falls through the switch
 * and yields an empty string.
 */
using UnityEngine;

[System.Serializable]
public class PenguinSkill_thai : MonoBehaviour
{
/// <summary>
/// Returns the description for skillname by exact string match. Matching is case-sensitive and
/// ordinal, so "PGN_nAttack1" or a key with trailing spaces matches nothing. A null argument also
/// matches no case, so the result is string.Empty rather than an exception.
/// </summary>
public static string getDes(string skillname){
// Starts as string.Empty so every key without a case, including null, returns an empty string
// instead of null; callers can show the result without a null check.
string des = string.Empty;
// No default branch exists, so adding a skill means adding a case here, or the lookup silently
// returns the empty string set above.
switch (skillname)
{
// Normal-attack tiers: tier 1 allows 2 consecutive normal attacks and tier 2 allows 3.
case "pgn_nAttack1":
des = "ทำให้โจมตีปกติติดต่อกันได้ 2 ครั้ง";
break;
case "pgn_nAttack2":
des = "ทำให้โจมตีปกติติดต่อกันได้ 3 ครั้ง";
break;
// Charge-attack tiers state MP regained per second as a share of atk, rising by 3 percentage
// points per tier. For example, "pgn_cAttack2" gives 6% of atk, shown as 6~12 mp/sec, and
// "pgn_cAttack4" gives 12%, shown as 12~24 mp/sec.
case "pgn_cAttack1":
des = "กดชาร์จเพื่อรวมพลังฟื้นคืนพลัง  mp จากอากาศ คิดจาก 3% ของ ค่า atk (3~6mp/sec)";
break;
case "pgn_cAttack2":
des = "กดชาร์จเพื่อรวมพลังฟื้นคืนพลัง  mp จากอากาศ คิดจาก 6% ของ ค่า atk (6~12mp/sec)";
break;
case "pgn_cAttack3":
des = "กดชาร์จเพื่อรวมพลังฟื้นคืนพลัง  mp จากอากาศ คิดจาก 9% ของ ค่า atk (9~18mp/sec)";
break;
case "pgn_cAttack4":
des = "กดชาร์จเพื่อรวมพลังฟื้นคืนพลัง  mp จากอากาศ คิดจาก 12% ของ ค่า atk (12~24mp/sec)";
break;
// Tier 1 text says it adds 10 int and tiers 2 to 4 say "another 10". Each string is independent,
// so changing one tier's value does not update the others.
case "pgn_Intellect1":
des = "เพิ่ม 10 int ให้เพนกวิน";
break;
case "pgn_Intellect2":
des = "เพิ่มอีก 10 int ให้เพนกวิน";
break;
case "pgn_Intellect3":
des = "เพิ่มอีก 10 int ให้เพนกวิน";
break;
case "pgn_Intellect4":
des = "เพิ่มอีก 10 int ให้เพนกวิน";
break;
// The keys pair tier 1 with doubleCast and tier 2 with tripleCast. The two entries sit under
// different base names, so callers must use these exact keys.
case "pgn_doubleCast1":
des = "ทำให้เพนกวินร่ายเวทต่อไปสองครั้งในคราวเดียว";
break;
case "pgn_tripleCast2":
des = "ทำให้เพนกวินร่ายเวทต่อไปสามครั้งในคราวเดียว";
break;
// All four statPlus tiers return identical text (+2 All Stats). The description alone cannot show
// which tier is learned.
case "pgn_statPlus1":
des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
break;
case "pgn_statPlus2":
des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
break;
case "pgn_statPlus3":
des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
break;
case "pgn_statPlus4":
des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
break;
// manaMissile damage rises by 3 and the missile count by 1 per tier, from 15dmg x2 at tier 1 to
// 24dmg x5 at tier 4.
case "pgn_manaMissile1":
des = "ร่ายเวทยิงศรเวทมนตร์ที่โค้งเข้า หาเป้าหมายโดยอัตโนมัติ (15dmg x2)";
break;
case "pgn_manaMissile2":
des = "ร่ายเวทยิงศรเวทมนตร์ที่โค้งเข้า หาเป้าหมายโดยอัตโนมัติ (18dmg x3)";
break;
case "pgn_manaMissile3":
des = "ร่ายเวทยิงศรเวทมนตร์ที่โค้งเข้า หาเป้าหมายโดยอัตโนมัติ (21dmg x4)";
break;
case "pgn_manaMissile4":
des = "ร่ายเวทยิงศรเวทมนตร์ที่โค้งเข้า หาเป้าหมายโดยอัตโนมัติ (24dmg x5)";
break;
case "pgn_manaArc1":
des = "ระเบิดพลังเวทกระจายออกเป็น วงรอบตัว ทำความเสียหายแก่ เป้าหมายรอบๆ (10dmg)";
break;
case "pgn_manaArc2":
des = "ระเบิดพลังเวทกระจายออกเป็น วงรอบตัว ทำความเสียหายแก่ เป้าหมายรอบๆ (20dmg)";
break;
case "pgn_manaArc3":
des = "ระเบิดพลังเวทกระจายออกเป็น วงรอบตัว ทำความเสียหายแก่ เป้าหมายรอบๆ (30dmg)";
break;
case "pgn_manaArc4":
des = "ระเบิดพลังเวทกระจายออกเป็น วงรอบตัว ทำความเสียหายแก่ เป้าหมายรอบๆ (40dmg)";
break;
case "pgn_dispell1":
des = "ลบสถานะทางเวททั้งหมดที่ต่ำ กว่า 3 ของเพนกวินและเป้า หมายรอบตัวลง";
break;
case "pgn_dispell2":
des = "ลบสถานะทางเวททั้งหมดที่ต่ำ กว่า 5 ของเพนกวินและเป้า หมายรอบตัวลง";
break;
case "pgn_blink1":
des = "วาร์ปเพนกวินไปข้างหน้า 5 m";
break;
case "pgn_blink2":
des = "วาร์ปเพนกวินไปข้างหน้า 8 m";
break;
case "pgn_mpTransfer1":
des = "คืนพลัง MP ให้กับเป้าหมาย (30 mp + 10% mmp ของเพนกวิน)";
break;
case "pgn_mpTransfer2":
des = "คืนพลัง MP ให้กับเป้าหมาย (60 mp + 10% mmp ของเพนกวิน)";
break;
case "pgn_manaBurn1":
des = "ร่ายเวททำลาย mp และทำความเสียหายให้เท่ากับ % ส่วนต่างของ mp:mmp ของเป้าหมาย (-25mp)";
break;
case "pgn_manaBurn2":
des = "ร่ายเวททำลาย mp และทำความเสียหายให้เท่ากับ % ส่วนต่างของ mp:mmp ของเป้าหมาย (-45mp)";
break;
case "pgn_fallingStars1":
des = "เรียกฝูงดาวตกให้ลงมาบนเป้า หมายทั้งหมดในระยะ 12 m รอบตัวเพนกวิน (25 dmg)";
break;
case "pgn_fallingStars2":
des = "เรียกฝูงดาวตกให้ลงมาบนเป้า หมายทั้งหมดในระยะ 16 m รอบตัวเพนกวิน (40 dmg)";
break;
case "pgn_fallingComets1":
des = "เรียกฝูงดาวหางที่ตกลงมาแบบ สุ่มในระยะรอบตัวเป้าหมาย (30dmg x5)";
break;
case "pgn_fallingComets2":
des = "เรียกฝูงดาวหางที่ตกลงมาแบบ สุ่มในระยะรอบตัวเป้าหมาย (45dmg x8)";
break;
// Vortex tiers show paired values such as 24/2dmg and 4/2mps. The text is returned verbatim and
// nothing here computes these values.
case "pgn_manaVortex1":
des = "สร้างเสาพายุเวท ทำความเสียหายและดูด mp จากเป้าหมายโดยรอบ (24/2dmg, 4/2mps)";
break;
case "pgn_manaVortex2":
des = "สร้างเสาพายุเวท ทำความเสียหายและดูด mp จากเป้าหมายโดยรอบ (36/2dmg, 6/2mps)";
break;
case "pgn_manaVortex3":
des = "สร้างเสาพายุเวท ทำความเสียหายและดูด mp จากเป้าหมายโดยรอบ (48/2dmg, 8/2mps)";
break;
// This description refers to the vortex created by the manaVortex entries and changes what happens
// when it disappears or is triggered.
case "pgn_novaFlare1":
des = "ทำให้ vortex คืน mp ให้เมื่อหายไป หรือกดใช้เพื่อระเบิดเสา ทำความเสียหายตาม hp mp ของ vortex";
break;
case "pgn_astralTalent1":
des = "เพิ่ม 10 tal ให้เพนกวิน";
break;
case "pgn_astralTalent2":
des = "เพิ่มอีก 10 tal ให้เพนกวิน";
break;
case "pgn_astralTalent3":
des = "เพิ่มอีก 10 tal ให้เพนกวิน";
break;
case "pgn_astralTalent4":
des = "เพิ่มอีก 10 tal ให้เพนกวิน";
break;
case "pgn_meteora1":
des = "เรียกอุกกาบาตขนาดยักษ์ลงมา จากฟ้า ทำความเสียหายรุนแรง เป็นวงกว้าง (350 dmg)";
break;
case "pgn_meteora2":
des = "เรียกอุกกาบาตขนาดยักษ์ลงมา จากฟ้า ทำความเสียหายรุนแรง เป็นวงกว้าง (500 dmg)";
break;
case "pgn_frozenBlast1":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายและทำให้เป้าหมายเคลื่อน ไหวช้าลง (30dmg, 2sec)";
break;
case "pgn_frozenBlast2":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายและทำให้เป้าหมายเคลื่อน ไหวช้าลง (42dmg, 2sec)";
break;
case "pgn_frozenBlast3":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายและทำให้เป้าหมายเคลื่อน ไหวช้าลง (54dmg, 2sec)";
break;
case "pgn_frozenBlast4":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายและทำให้เป้าหมายเคลื่อน ไหวช้าลง (66dmg, 2sec)";
break;
case "pgn_arcticWind1":
des = "ร่ายเวทลมจากขั้วโลกที่พัดทำ ความเสียหายด้านหน้าและทำ ให้เคลื่อนไหวช้าลง (15dmgx3)";
break;
case "pgn_arcticWind2":
des = "ร่ายเวทลมจากขั้วโลกที่พัดทำ ความเสียหายด้านหน้าและทำ ให้เคลื่อนไหวช้าลง (25dmgx3)";
break;
case "pgn_arcticWind3":
des = "ร่ายเวทลมจากขั้วโลกที่พัดทำ ความเสียหายด้านหน้าและทำ ให้เคลื่อนไหวช้าลง (35dmgx3)";
break;
// This entry adds a 20% chance for ArcticWind to apply frost, linking it to the arcticWind tiers
// above.
case "pgn_arcticFrost1":
des = "ให้ ArcticWind มีโอกาส 20%  ทำให้ติดสถานะ frost หยุด เป้าหมายอยู่กับที่";
break;
case "pgn_iceShield1":
des = "ร่ายเวทสร้างเกราะน้ำแข็ง ป้องกันความเสียหายและ ko ทั้งหมด (30 hp, 30sec)";
break;
case "pgn_iceShield2":
des = "ร่ายเวทสร้างเกราะน้ำแข็ง ป้องกันความเสียหายและ ko ทั้งหมด (45 hp, 30sec)";
break;
case "pgn_iceShield3":
des = "ร่ายเวทสร้างเกราะน้ำแข็ง ป้องกันความเสียหายและ ko ทั้งหมด (60 hp, 30sec)";
break;
case "pgn_iceShield4":
des = "ร่ายเวทสร้างเกราะน้ำแข็ง ป้องกันความเสียหายและ ko ทั้งหมด (75 hp, 30sec)";
break;
case "pgn_iceBlock1":
des = "สร้างกำแพงก้อนน้ำแข็งขึ้นมา ด้านหน้า 3 ก้อน ทำให้เป้าหมายรอบๆ วิ่งช้าลง (8m)";
break;
case "pgn_iceBlock2":
des = "สร้างกำแพงก้อนน้ำแข็งขึ้นมา ด้านหน้า 5 ก้อน ทำให้เป้าหมายรอบๆ วิ่งช้าลง (12m)";
break;
case "pgn_snowMan1":
des = "เปลี่ยนเป้าหมายให้กลายเป็น ตุ๊กตาหิมะ (6sec)";
break;
case "pgn_snowMan2":
des = "เปลี่ยนเป้าหมายให้กลายเป็น ตุ๊กตาหิมะ (10 sec)";
break;
case "pgn_tornado1":
des = "ร่ายเวทเรียกพายุขนาดเล็กที่พัด ไปตามการกดบังคับ (30 dps, 6sec)";
break;
case "pgn_tornado2":
des = "ร่ายเวทเรียกพายุขนาดกลางที่พัด ไปตามการกดบังคับ (60 dps, 6sec)";
break;
case "pgn_tornado3":
des = "ร่ายเวทเรียกพายุขนาดใหญ่ที่พัด ไปตามการกดบังคับ (90 dps, 6sec)";
break;
// Describes a modifier that turns tornado into a homing typhoon when a target was locked at cast
// time, so its text relies on the tornado entries.
case "pgn_typhoon1":
des = "เปลี่ยน tornado ให้เป็น typhoon ที่ติดตามเป้าอัตโนมัติ หากมีเป้าล๊อกไว้ตอนร่าย";
break;
// frostBite tiers pair status ice1 to ice4 with a frost chance that rises by 4% per tier, for
// example tier 3 maps to ice3 and 12%.
case "pgn_frostBite1":
des = "ทำให้เป้าหมายท่าโจมตีปกติของเพนกวินติดสถานะ ice1 และมี โอกาส 4% ติด frost (2sec)";
break;
case "pgn_frostBite2":
des = "ทำให้เป้าหมายท่าโจมตีปกติของเพนกวินติดสถานะ ice2 และมี โอกาส 8% ติด frost (2sec)";
break;
case "pgn_frostBite3":
des = "ทำให้เป้าหมายท่าโจมตีปกติของเพนกวินติดสถานะ ice3 และมี โอกาส 12% ติด frost (2sec)";
break;
case "pgn_frostBite4":
des = "ทำให้เป้าหมายท่าโจมตีปกติของเพนกวินติดสถานะ ice4 และมี โอกาส 16% ติด frost (2sec)";
break;
case "pgn_absoluteZero1":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายรุนแรงและทำให้ติด ice2  12 วินาที (95 dmg, 10 ko)";
break;
case "pgn_absoluteZero2":
des = "ร่ายเวทน้ำแข็งที่ทำความเสีย หายรุนแรงและทำให้ติด ice2  12 วินาที (135 dmg, 20 ko)";
break;
case "pgn_blizzard1":
des = "เรียกพายุหิมะมาทำความเสีย หายเป็นวงกว้างรอบตัวเป้า หมายเพื่อนหรือศัตรู (40dps)";
break;
case "pgn_blizzard2":
des = "เรียกพายุหิมะมาทำความเสีย หายเป็นวงกว้างรอบตัวเป้า หมายเพื่อนหรือศัตรู (60dps)";
break;
case "pgn_arcticEmperor1":
des = "แช่แข็งเป้าหมายรอบตัวไว้ใน น้ำแข็งขนาดยักษ์ แล้วแตกทำ ความเสียหาย (120 dmg)";
break;
case "pgn_arcticEmperor2":
des = "แช่แข็งเป้าหมายรอบตัวไว้ใน น้ำแข็งขนาดยักษ์ แล้วแตกทำ ความเสียหาย (180 dmg)";
break;
// Keys from here on end in 5 and describe single-tier upgrades. Several of them modify earlier
// skills by name, such as manaMissile, manaArc, ManaBurn and MpTransfer.
case "pgn_spreadShot5":
des = "ทำให้การโจมตีปกติของเพนกวินมีโอกาส 40% ที่จะยิงออกไปครั้งละสามลูก";
break;
case "pgn_manaField5":
des = "ทำให้ท่าชาร์ตส่งผล +1mp ต่อเลเวลของท่าชารจ์กับเพนกวิ้น และเป้าหมายใกล้เคียง";
break;
case "pgn_focusIntellect5":
des = "กดใช้เพื่อเพิ่มพลังเวทย์ชุดต่อไปขึ้นเป็นเปอร์เซ็นตามค่าพลัง int ของเพนกวิ้น";
break;
case "pgn_doubleSpell5":
des = "มีโอกาสทำให้การร่ายเวทปกติของเพนกวินติด DoubleCast (12%)";
break;
case "pgn_superStatPlus5":
des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
break;
// moreMissile adds 6 dmg and two more missiles to manaMissile. Applied to tier 4 text (24dmg x5),
// the stated numbers would read 30dmg x7; the string itself holds only the increments.
case "pgn_moreMissile5":
des = "เพิ่ม 6 dmg และเพิ่มจำนวนขึ้นอีกสองเส้น ให้ manaMissile";
break;
case "pgn_penguinOfArc5":
des = "เพิ่ม dmg ของ manaArc เท่ากับ 50% ของเลเวลของเพนกวิน";
break;
case "pgn_parallelShift5":
des = "ท่าที่วาร์ปเพนกวินและเพื่อนที่อยู่ในระยะ 6m ไปพร้อมๆกัน แก้สถานะล๊อกทั้งหมด เพิ่ม dispell 1 ระดับ";
break;
case "pgn_manaSurge5":
des = "เพิ่มพลังทำลาย Mp ให้ ManaBurn เท่ากับ 10% ของ Mp เพนกวินและ เพิ่มผล MpTransfer เท่ากับ 40% ของเลเวล";
break;
case "pgn_giantStar5":
des = "เพิ่มระยะของของท่า Falling Star และ FallingComet ขึ้น 50% และเพิ่ม Dmg ขึ้น 25%";
break;
case "pgn_frozenBreak5":
des = "เพิ่มรัศมีของ frozenBlast ขึ้น 2m และทำความเสียหายพิเศษต่อเป้าหมายที่ติด ice";
break;
case "pgn_deadlyFrost5":
des = "ยืดระยะ ของ arcticWind ขึ้นสองเท่า และทำความเสียหายพิเศษต่อเป้าหมายที่ติด frost";
break;
case "pgn_frostSpike5":
des = "เพิ่ม hp ให้ IceShield ตามระดับเลเวลของเพนกวิ้น ทำให้IceShield มีโอกาสแช่แข็งศัตรูรอบตัวเมื่อถูกโจมตี (12%)";
break;
case "pgn_snowBall5":
des = "เปลี่ยนศัตรูที่ติด Snowman ให้เป็น SnowBall ทำความเสียหายและ ko เมื่อถูกโจมตีจนแตก";
break;
case "pgn_iceTwister5":
des = "เพิ่มความเร็ว Tornadoและ Typhoon และ มีโอกาส 9% ทำให้ศัตรูติดสถานะ Frost ";
break;
// The three "revised" entries cut different costs: SP by 50%, MP by 20% and cooldown by 12%.
case "pgn_revisedSkill5":
des = "ลดการเสีย SP จากสกิลลง 50%";
break;
case "pgn_revisedMagic5":
des = "ลดการเสีย MP จากสกิลลง 20%";
break;
case "pgn_revisedArt5":
des = "ลด CD ของสกิลลง 12%";
break;
case "pgn_cosmicRift5":
des = "ทำให้เพนกวินติดสถานะอมตะ แต่ไม่สามารถสร้างความเสียหายหรือกดเปลี่ยนใช้ไอเท็มต่างๆได้";
break;
// Refers to the CosmicRift state described in the previous case and applies it to allies within 5m
// until the penguin moves.
case "pgn_cosmicFriday5":
des = "ทำให้เพื่อนในระยะ 5m ติดสถานะ CosmicRift จนกว่าเพนกวิ้นจะขยับ (Channel)";
break;
}
		// Returns the text chosen by the switch, or the empty string if no case matched.
		return des;
	}
}
