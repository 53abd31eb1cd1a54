/*
 * Maps a skill key string such as "bsn_enrage2" to a fixed Thai description for display, using one
 * static lookup with no stored state. Keys share the "bsn_" prefix, and most come in families that
 * share a stem and differ only in a trailing digit; within a family, the texts usually differ only
 * in the figure in parentheses. A key that matches no case yields an empty string rather than an
 * error, so callers can pass any name without checking it first.
 */
using UnityEngine;

/// <summary>
/// getDes is static and reads no fields, so it is called through the class name and needs no
/// instance of this component in a scene; the attribute and the base class play no part in the
/// lookup.
/// </summary>
[System.Serializable]
public class BisonSkill_thai : MonoBehaviour {

    /// <summary>
    /// Builds the result by assigning a description to one local inside the switch, then returning
    /// that local after the switch ends; every case breaks straight to that single return.
    /// </summary>
    public static string getDes(string skillname)
    {
        // Starting from string.Empty makes the empty string the result for any key without a case,
        // since the switch has no default branch.
        string returnStr = string.Empty;
        // The string switch matches exact, case-sensitive text, so "BSN_enrage1" or a key with a
        // trailing space falls through to the empty result; a null skillname also matches no case
        // and returns empty.
        switch (skillname)
		{
		case "bsn_nAttack1":
			returnStr = "เพิ่มการโจมตีปกติครั้งที่สองของไบสัน";
			break;
		case "bsn_nAttack2":
			returnStr = "เพิ่มการโจมตีปกติครั้งที่สามของไบสัน";
			break;
		// The two spin-chance keys share one sentence: bsn_nAttack3 shows 25% and bsn_nAttack4
		// shows 40%.
		case "bsn_nAttack3":
			returnStr = "ให้โอกาสเปลี่ยนการโจมตีปกติครั้งที่สามเป็นการหมุนรอบตัวโจมตีเป็นวงกว้าง (25%)";
			break;
		case "bsn_nAttack4":
			returnStr = "ให้โอกาสเปลี่ยนการโจมตีปกติครั้งที่สามเป็นการหมุนรอบตัวโจมตีเป็นวงกว้าง (40%)";
			break;
		// Both charged-spin keys keep the rate at 2 hit/sec and change only the cap, 4 sec versus
		// 8 sec, so a full charge works out to 8 hits for the first key and 16 for the second.
		case "bsn_cAttack1":
			returnStr = "รวมพลังหมุนขวานรอบตัว พร้อมกับเคลื่อนไปข้างหน้า 2 hit/sec (max 4 sec)";
			break;
		case "bsn_cAttack2":
			returnStr = "รวมพลังหมุนขวานรอบตัว พร้อมกับเคลื่อนไปข้างหน้า 2 hit/sec (max 8 sec)";
			break;
		case "bsn_holdCharge1":
			returnStr = "ทำให้การขาร์จให้สถานะที่เก็บ ท่าหมุนขวานของไบสันไว้ และปล่อยออกเมื่อกดโจมตี ครั้งต่อไป (3sec)";
			break;
		case "bsn_bloodRage1":
			returnStr = "ทำให้ไบสันมีโอกาสเพิ่ม 2 sp เมื่อถูกโจมตี (20%)";
			break;
		case "bsn_bloodRage2":
			returnStr = "ทำให้ไบสันมีโอกาสเพิ่ม 4 sp เมื่อถูกโจมตี (40%)";
			break;
		// Damage figures step up by 5 points per key, from 105% for bsn_bruteStrength1 to 120% for
		// bsn_bruteStrength4.
		case "bsn_bruteStrength1":
			returnStr = "เพิ่มความเสียหายให้การโจมตีปกติและท่าชาร์จของไบสัน (105%)";
			break;
		case "bsn_bruteStrength2":
			returnStr = "เพิ่มความเสียหายให้การโจมตีปกติและท่าชาร์จของไบสัน (110%)";
			break;
		case "bsn_bruteStrength3":
			returnStr = "เพิ่มความเสียหายให้การโจมตีปกติและท่าชาร์จของไบสัน (115%)";
			break;
		case "bsn_bruteStrength4":
			returnStr = "เพิ่มความเสียหายให้การโจมตีปกติและท่าชาร์จของไบสัน (120%)";
			break;
		// All four bsn_statPlus keys return identical text quoting +2 All Stats, so only the key
		// tells them apart; the trample, improvedSwing and earthRupture families below also repeat
		// one text across their keys.
		case "bsn_statPlus1":
			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
			break;
		case "bsn_statPlus2":
			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
			break;
		case "bsn_statPlus3":
			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
			break;
		case "bsn_statPlus4":
			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 All Stats)";
			break;
		// The attack bonus rises by 100 pt per key: 100, 200, 300.
		case "bsn_fAttack1":
			returnStr = "หยุดเวลาและเรียกขวานยักษ์ออกมาฟาดทำลายทุกสิ่งที่อยู่ด้านหน้า (Atk + 100 pt)";
			break;
		case "bsn_fAttack2":
			returnStr = "หยุดเวลาและเรียกขวานยักษ์ออกมาฟาดทำลายทุกสิ่งที่อยู่ด้านหน้า (Atk + 200 pt)";
			break;
		case "bsn_fAttack3":
			returnStr = "ทหยุดเวลาและเรียกขวานยักษ์ออกมาฟาดทำลายทุกสิ่งที่อยู่ด้านหน้า (Atk + 300 pt)";
			break;
		// Enrage bonuses rise by 4% per key (8, 12, 16, 20), while the 15 sec duration stays the
		// same in all four texts.
		case "bsn_enrage1":
			returnStr = "เพิ่มค่าพลังโจมตีพื้นฐานขึ้น 8% (15 sec)";
			break;
		case "bsn_enrage2":
			returnStr = "เพิ่มค่าพลังโจมตีพื้นฐานขึ้น 12% (15 sec)";
			break;
		case "bsn_enrage3":
			returnStr = "เพิ่มค่าพลังโจมตีพื้นฐานขึ้น 16% (15 sec)";
			break;
		case "bsn_enrage4":
			returnStr = "เพิ่มค่าพลังโจมตีพื้นฐานขึ้น 20% (15 sec)";
			break;
		case "bsn_slam1":
			returnStr = "วิ่งเข้ากระแทกเป้าหมาย หลุดจากสถานะผิดปกติที่เกี่ยวกับการเคลื่อนไหว ที่ต่ำกว่าขั้น 3 ทั้งหมด";
			break;
		case "bsn_slam2":
			returnStr = "วิ่งเข้ากระแทกเป้าหมาย หลุดจากสถานะผิดปกติที่เกี่ยวกับการเคลื่อนไหว ที่ต่ำกว่าขั้น 5 ทั้งหมด";
			break;
		case "bsn_trample1":
			returnStr = "ก้มตัววิ่งเข้าขวิดเป้าหมายในเส้นตรงเป็นระยะทางยาว";
			break;
		case "bsn_trample2":
			returnStr = "ก้มตัววิ่งเข้าขวิดเป้าหมายในเส้นตรงเป็นระยะทางยาว";
			break;
		// The KO figure is ten times the trailing digit, so bsn_knockDown3 shows 30 ko.
		case "bsn_knockDown1":
			returnStr = "ทำให้เป้าหมายล้มด้วยการกระแทกด้ามขวานเข้าใส่ (10 ko)";
			break;
		case "bsn_knockDown2":
			returnStr = "ทำให้เป้าหมายล้มด้วยการกระแทกด้ามขวานเข้าใส่ (20 ko)";
			break;
		case "bsn_knockDown3":
			returnStr = "ทำให้เป้าหมายล้มด้วยการกระแทกด้ามขวานเข้าใส่ (30 ko)";
			break;
		case "bsn_knockDown4":
			returnStr = "ทำให้เป้าหมายล้มด้วยการกระแทกด้ามขวานเข้าใส่ (40 ko)";
			break;
		case "bsn_controlledSwing1":
			returnStr = "ทำให้ท่าชาร์จของไบสันสามารถบังคับได้ระดับหนึ่ง และเพิ่มเวลาของ holdCharge ขึ้น 1 sec";
			break;
		case "bsn_improvedSwing1":
			returnStr = "ทำให้ท่าชาร์จของไบสันหมุนเร็วขึ้น และเพิ่มโอกาสให้ Combo3 อีก 5%";
			break;
		case "bsn_improvedSwing2":
			returnStr = "ทำให้ท่าชาร์จของไบสันหมุนเร็วขึ้น และเพิ่มโอกาสให้ Combo3 อีก 5%";
			break;
		case "bsn_improvedSwing3":
			returnStr = "ทำให้ท่าชาร์จของไบสันหมุนเร็วขึ้น และเพิ่มโอกาสให้ Combo3 อีก 5%";
			break;
		case "bsn_farStun1":
			returnStr = "กระทืบเท้าสร้างแผ่นดินไหวที่ทำความเสียหายให้กับไบสันและเป้าหมายเท่ากับระยะห่าง (50% ko)";
			break;
		case "bsn_farStun2":
			returnStr = "กระทืบเท้าสร้างแผ่นดินไหวที่ทำความเสียหายให้กับไบสันและเป้าหมายเท่ากับระยะห่าง (100% ko)";
			break;
		case "bsn_instantRush1":
			returnStr = "พุ่งเข้าหาเป้าหมายที่อยู่ไกลกว่า 16 m";
			break;
		// Every tier quotes +10% spd, while the hp return grows by 4 points per key, from 8% to
		// 20%.
		case "bsn_berserkerRush1":
			returnStr = "ให้โอกาสติดสถานะที่ช่วยเพิ่มความเร็วและดูดเลือดเมื่อถูกโจมตี (+10% spd, 8% hp return)";
			break;
		case "bsn_berserkerRush2":
			returnStr = "ให้โอกาสติดสถานะที่ช่วยเพิ่มความเร็วและดูดเลือดเมื่อถูกโจมตี (+10% spd, 12% hp return)";
			break;
		case "bsn_berserkerRush3":
			returnStr = "ให้โอกาสติดสถานะที่ช่วยเพิ่มความเร็วและดูดเลือดเมื่อถูกโจมตี (+10% spd, 16% hp return)";
			break;
		case "bsn_berserkerRush4":
			returnStr = "ให้โอกาสติดสถานะที่ช่วยเพิ่มความเร็วและดูดเลือดเมื่อถูกโจมตี (+10% spd, 20% hp return)";
			break;
		case "bsn_restingGlory1":
			returnStr = "ฟื้นพลังให้เพื่อนเท่ากับ 35% ของ M.Hpไบสันเมื่อไบสันตาย";
			break;
		// Each furyTrance step lowers the Hp threshold by 20 points and raises the attack bonus by
		// 20: 60% with +atk 20, 40% with +atk 40, 20% with +atk 60.
		case "bsn_furyTrance1":
			returnStr = " ทำให้ไบสันติดสถานะ Fury1 เมื่อ Hp ต่ำกว่า 60% (+atk 20)";
			break;
		case "bsn_furyTrance2":
			returnStr = " ทำให้ไบสันติดสถานะ Fury2 เมื่อ Hp ต่ำกว่า 40% (+atk 40)";
			break;
		case "bsn_furyTrance3":
			returnStr = " ทำให้ไบสันติดสถานะ Fury3 เมื่อ Hp ต่ำกว่า 20% (+atk 60)";
			break;
		case "bsn_overPower1":
			returnStr = "เพิ่มพลัง atk ขึ้นชั่วขณะหนึ่ง (150% atk)";
			break;
		case "bsn_overPower2":
			returnStr = "เพิ่มพลัง atk ขึ้นชั่วขณะหนึ่ง (200% atk)";
			break;
		case "bsn_overSwing1":
			returnStr = "ทำให้ท่าชาร์จของ Bison ในสถานะ OverPower กลายเป็นท่า OverSwing (-20SP)";
			break;
		// Both figures double from the first key to the second: hate goes from 30 to 60 and damage
		// from +15 to +30 dmg.
		case "bsn_powerCleave1":
			returnStr = "โจมตีศัตรูแรงกว่าปกติ1ครั้ง และเพิ่มค่า hate 30 (+15 dmg)";
			break;
		case "bsn_powerCleave2":
			returnStr = "โจมตีศัตรูแรงกว่าปกติ1ครั้ง และเพิ่มค่า hate 60 (+30 dmg)";
			break;
		case "bsn_powerHammer1":
			returnStr = "เปลี่ยน PowerCleave ให้ทำ ko แทน dmg และ hate เมื่อใช้ค้อนอยู่ (10 ko)";
			break;
		case "bsn_powerHammer2":
			returnStr = "เปลี่ยน PowerCleave ให้ทำ ko แทน dmg และ hate เมื่อใช้ค้อนอยู่ (20 ko)";
			break;
		// Hate and the atk/tal cut double together: 20 hate with -10% for the first key, and 40
		// hate with -20% for the second.
		case "bsn_warcry1":
			returnStr = "เพิ่ม hate และลดพลังโจมตีของศัตรูในระยะ (20 hate, -10% atk/tal)";
			break;
		case "bsn_warcry2":
			returnStr = "เพิ่ม hate และลดพลังโจมตีของศัตรูในระยะ (40 hate, -20% atk/tal)";
			break;
		case "bsn_overlord1":
			returnStr = "เพิ่ม def ให้กับไบสันและเพื่อนทุกคนที่อยู่ในระยะ 12 m (+5% def)";
			break;
		case "bsn_overlord2":
			returnStr = "เพิ่ม def ให้กับไบสันและเพื่อนทุกคนที่อยู่ในระยะ 12 m (+10% def)";
			break;
		// The chance stays at 20% in all four keys; only the wording before it changes from key to
		// key.
		case "bsn_overPride1":
			returnStr = "ให้โอกาสเพิ่ม Hate และค่า KO ของการโจมตีปกติขึ้นสองเท่า (20%)";
			break;
		case "bsn_overPride2":
			returnStr = "ให้โอกาสเพิ่ม Hate และค่า KO ของการโจมตีปกติขึ้นสามเท่า (20%)";
			break;
		case "bsn_overPride3":
			returnStr = "ให้โอกาสเพิ่ม Hate และค่า KO ของการโจมตีปกติขึ้นสี่เท่า (20%)";
			break;
		case "bsn_overPride4":
			returnStr = "ให้โอกาสเพิ่ม Hate และค่า KO ของการโจมตีปกติขึ้นห้าเท่า (20%)";
			break;
		// The ironSkin and diamondSkin families use the same 8, 16 and 24 percent steps, and each
		// family cites one fixed distance: 6 for ironSkin and 12 for diamondSkin.
		case "bsn_ironSkin1":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะน้อยกว่า 6 เมตรลง (8%)";
			break;
		case "bsn_ironSkin2":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะน้อยกว่า 6 เมตรลง (16%)";
			break;
		case "bsn_ironSkin3":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะน้อยกว่า 6 เมตรลง (24%)";
			break;
		case "bsn_ironShield1":
			returnStr = "ป้องกันความเสียหายจากระยะต่ำกว่า 6 เมตรทั้งหมด ในชั่วระยะเวลาหนึ่ง";
			break;
		case "bsn_diamondSkin1":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะห่าง 12 เมตรขึ้นไปลง (8%)";
			break;
		case "bsn_diamondSkin2":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะห่าง 12 เมตรขึ้นไปลง (16%)";
			break;
		case "bsn_diamondSkin3":
			returnStr = "ลดความเสียหายจากศัตรูที่อยู่ในระยะห่าง 12 เมตรขึ้นไปลง (24%)";
			break;
		// Of the two shield keys, only bsn_diamondShield1 states a duration, 6 sec.
		case "bsn_diamondShield1":
			returnStr = "ป้องกันความเสียหายจากระยะห่าง 12 เมตรขึ้นไป ในชั่วระยะเวลาหนึ่ง (6 sec)";
			break;
		case "bsn_earthRupture1":
			returnStr = "ฟาดขวานเป็นคลื่นพลังออกไปเป็นเส้นตรง สร้างความเสียหายตามเส้นทาง";
			break;
		case "bsn_earthRupture2":
			returnStr = "ฟาดขวานเป็นคลื่นพลังออกไปเป็นเส้นตรง สร้างความเสียหายตามเส้นทาง";
			break;
		case "bsn_earthSmasher1":
			returnStr = "กระโดดใช้ขวานกระแทกพื้น สร้างคลื่นกระแทกออกเป็นวงขนาดกลาง";
			break;
		case "bsn_earthSmasher2":
			returnStr = "กระโดดใช้ขวานกระแทกพื้น สร้างคลื่นกระแทกออกเป็นวงขนาดใหญ่";
			break;
		// The splash share doubles from 20% to 40%, while the 8m radius stays the same.
		case "bsn_colossalWeapon1":
			returnStr = "ทำให้การโจมตีปกติของไบสันส่งความเสียหายไปยังเป้าหมายโดยรอบ (20% dmg splash, 8m)";
			break;
		case "bsn_colossalWeapon2":
			returnStr = "ทำให้การโจมตีปกติของไบสันส่งความเสียหายไปยังเป้าหมายโดยรอบ (40% dmg splash, 8m)";
			break;
		// Reflected dmg and ko both equal the trailing digit: 1 for the first key and 2 for the
		// second.
		case "bsn_colossalArmor1":
			returnStr = "สะท้อน 1 dmg และ 1 ko กลับไปยังผู้ที่จู่โจมไบสัน";
			break;
		case "bsn_colossalArmor2":
			returnStr = "สะท้อน 2 dmg และ 2 ko กลับไปยังผู้ที่จู่โจมไบสัน";
			break;
		// The second key raises the def and vit figure from 50 to 80 and the hp restored from 200
		// to 320, a factor of 1.6 in both.
		case "bsn_titanForm1":
			returnStr = "ขยายร่างยักษ์ชั่วระยะเวลาหนึ่ง เพิ่ม 50 def, vit และคืน 200 hp";
			break;
		case "bsn_titanForm2":
			returnStr = "ขยายร่างยักษ์ชั่วระยะเวลาหนึ่ง เพิ่ม 80 def, vit และคืน 320 hp";
			break;
		// Keys ending in 5 form their own set with one entry per stem, unlike the numbered
		// families above. Several of their texts name other skills, such as Combo3, HoldCharge,
		// Blood Rage and bruteStrength, using the same stems that serve as keys here.
		case "bsn_addedSwing5":
			returnStr = "เพิ่มการโจมตีปกติครั้งที่ 4 เป็นการหมุนรอบตัวโจมตีเป็นวงกว้างอีกครั้งหนึ่งจาก Combo3";
			break;
		case "bsn_solidHold5":
			returnStr = "ป้องกัน ko และเพิ่มระยะเวลา HoldCharge ตามระยะเวลาที่ charge เกิน 8 วิ (+12sec max)";
			break;
		case "bsn_bloodBath5":
			returnStr = "เพิ่มผลการได้รับ SP ของท่า Blood Rage 2เท่า";
			break;
		case "bsn_rawStrength5":
			returnStr = "มีโอกาส 12% ที่จะเพิ่มผลของทักษะ bruteStrength ขึ้น 5เท่า(200%)";
			break;
		case "bsn_superStatPlus5":
			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
			break;
		case "bsn_rageControl5":
			returnStr = "เพิ่มระยะเวลาของ Enrage และ BerserkerRush ขึ้นอีก 100%";
			break;
		case "bsn_aspectOfTheHorde5":
			returnStr = "เพิ่มไบสันเงาออกมาด้านข้างให้กับท่า Slam กับ Trample และท่า Slam หลุดล็อคเลเวลต่ำกว่า6";
			break;
		case "bsn_aftershock5":
			returnStr = "เพิ่ม 10 ko ให้กับท่า KnockDown และสร้่่างคลื่นที่ทำความเสียหายครึ่งหนึ่งในระยะ 5m และทำให้ติดสถานะสร้าง ko เท่ากับระดับสกิลทุก 3วินาที";
			break;
		case "bsn_spinHack5":
			returnStr = "เพิ่มระยะของท่าชาร์ตขึ้น 40% และเพิ่มความเสียหายให้ท่าชาร์จของไบสันอีก 10%";
			break;
		case "bsn_massStun5":
			returnStr = "เพิ่ม Ko และทำให้ FarStun ทำ Ko รอบตัวเป้าหมายในระยะ 5m เท่ากับ 50% ของ Lv ไบสัน";
			break;
		case "bsn_powerReel5":
			returnStr = "เพิ่มพลัง 50% และทำให้ powerCleave และ powerHammer ดูดเป้าหมายโดยรอบเข้าหาไบสัน";
			break;
		case "bsn_onslaught5":
			// The damage is tied to 10% of Hate with a stated cap of 1999 Dmg; a Hate of 30000
			// gives 3000, so the cap would apply.
			returnStr = "ส่งคลื่นเสียงทำลาย ทำความเสียหาย เท่ากับ 10% Hate ของไบสันต่อ เป้าหมายโดยรอบ (Max 1999 Dmg) ";
			break;
		case "bsn_prideCrusher5":
			returnStr = "ท่าฟาดพื้นทำความเสียหายเป็นระยะทางยาว รุนแรงตามค่า Hate ในตัวของเป้าหมายที่ถูกไบสันโจมตี";
			break;
		case "bsn_steelSkin5":
			returnStr = "เพิ่มระยะการแสดงผลของ IronSkin/IronShield ขึ้นอีก 3 เมตร  และเพิ่มเวลา Iron Shield 2 วิ";
			break;
		case "bsn_mythrilSkin5":
			returnStr = "ลดระยะการแสดงผลขั้นต่ำของ DiamondSkin/Shield ลง 3 เมตรและเพิ่มเวลาของ DiamondShield 2  วิ";
			break;
		case "bsn_revisedSkill5":
			returnStr = "ลดการเสีย SP จากสกิลลง 50%";
			break;
		case "bsn_revisedMagic5":
			returnStr = "ลดการเสีย MP จากสกิลลง 20%";
			break;
		// The three revised keys quote separate reductions: 50% for SP, 20% for MP and 12% for CD.
		case "bsn_revisedArt5":
			returnStr = "ลด CD ของสกิลลง 12%";
			break;
		case "bsn_magmaClutter5":
			returnStr = "ขวิดเป้าหมายและโจมตีอย่างรุนแรง ทำความเสียหายตามความเบาของเป้าหมาย";
			break;
		case "bsn_calamityHammer5":
			// The quoted 45dmg x 10 totals 450 damage.
			returnStr = "ทุบพื้นเพื่อเรียกลาวาออกมา โจมตีตรงตำแหน่งที่ศัตรูอยู่ (45dmg x 10)";
			break;

		}

        // Returns either the matched description or the empty string set before the switch, so the
        // result is never null.
        return returnStr;

    }
}
