/*
 * Maps a skill key string to the Thai description text shown for it. The static getDes walks one
 * if/else-if chain of exact string comparisons against keys built from chm_, a skill name and a
 * digit, and returns the text of the first branch that matches, or string.Empty when none do. It
 * reads no fields and keeps no state, so it needs no instance and can be called in any order. The
 * class derives from MonoBehaviour, but its constructor and Main do nothing.
 */
using System;
using UnityEngine;

/// <summary>
/// Marks the type for serialization; the class declares no fields, so there is no data for it to
/// carry.
/// </summary>
[Serializable]
public class ChameleonSkill_thai : MonoBehaviour
{
    /// <summary>
    /// Does nothing: getDes is static and needs nothing from an instance.
    /// </summary>
    public ChameleonSkill_thai()
    {
    }

    /// <summary>
    /// Returns the description for skillname. C# string == is ordinal and case-sensitive, so
    /// chm_NAttack1 or a key with a trailing space matches nothing. A null skillname compares
    /// unequal to every literal and yields string.Empty rather than throwing. Branches are tested
    /// top to bottom, so a lookup costs up to one comparison per key.
    /// </summary>
    public static string getDes(string skillname)
    {
        // Default result. It reaches the return only when no branch assigns to it, so callers get
        // an empty string, not null, for an unknown key.
        string text = string.Empty;
        // Local copy of the key that every branch compares against; the parameter is not read
        // again.
        string text2 = skillname;
        // The nAttack1 to nAttack4 texts scale with the level digit n: 5n percent and 0.3n
        // seconds. Level 3 gives 15% and 0.9 seconds, as in the third branch.
        if (text2 == "chm_nAttack1")
        {
            text = "ลดพลังของการโจมตีปกติลง 5% และ ลด cool down ลง 0.3 วินาที";
        }
        else if (text2 == "chm_nAttack2")
        {
            text = "ลดพลังของการโจมตีปกติลง 10% และ ลด cool down ลง 0.6 วินาที";
        }
        else if (text2 == "chm_nAttack3")
        {
            text = "ลดพลังของการโจมตีปกติลง 15% และ ลด cool down ลง 0.9 วินาที";
        }
        else if (text2 == "chm_nAttack4")
        {
            text = "ลดพลังของการโจมตีปกติลง 20% และ ลด cool down ลง 1.2 วินาที";
        }
        else if (text2 == "chm_cAttack1")
        {
            // The cAttack levels differ only in the max time in the parenthesis, which is 3
            // seconds times the level digit: level 2 gives 6sec.
            text = "ทำให้สามารถกดชาร์จเพื่อซ่อน ตัวรวมพลังยิงธนูต่อเนื่อง ออกไปทำความเสียหายแก่เป้าหมายที่ อยู่ด้านหน้า (max 3sec)";
        }
        else if (text2 == "chm_cAttack2")
        {
            text = "ทำให้สามารถกดชาร์จเพื่อซ่อน ตัวรวมพลังยิงธนูต่อเนื่อง ออกไปทำความเสียหายแก่เป้าหมายที่ อยู่ด้านหน้า (max 6sec)";
        }
        else if (text2 == "chm_cAttack3")
        {
            text = "ทำให้สามารถกดชาร์จเพื่อซ่อน ตัวรวมพลังยิงธนูต่อเนื่อง ออกไปทำความเสียหายแก่เป้าหมายที่ อยู่ด้านหน้า (max 9sec)";
        }
        else if (text2 == "chm_immunity1")
        {
            // Level 1 names Immunity2 and level 2 names Immunity4; both last 12 sec.
            text = "ทำให้กิ้งก่าติด Immunity2 ป้องกันการติดสถานะที่ต่ำกว่า ขั้น 3 ทั้งหมด (12 sec)";
        }
        else if (text2 == "chm_immunity2")
        {
            text = "ทำให้กิ้งก่าติด Immunity4 ป้องกันการติดสถานะที่ต่ำกว่า ขั้น 5 ทั้งหมด (12 sec)";
        }
        else if (text2 == "chm_farReach1")
        {
            // All four farReach levels return identical text, so the level cannot be told apart
            // from the returned string. The same holds for statPlus and improvedSlayer below.
            text = "น้าวธนูเกินความยาวของลูกธนู เพิ่มระยะของการโจมตีปกติและ สกิลต่างๆ (+4 m)";
        }
        else if (text2 == "chm_farReach2")
        {
            text = "น้าวธนูเกินความยาวของลูกธนู เพิ่มระยะของการโจมตีปกติและ สกิลต่างๆ (+4 m)";
        }
        else if (text2 == "chm_farReach3")
        {
            text = "น้าวธนูเกินความยาวของลูกธนู เพิ่มระยะของการโจมตีปกติและ สกิลต่างๆ (+4 m)";
        }
        else if (text2 == "chm_farReach4")
        {
            text = "น้าวธนูเกินความยาวของลูกธนู เพิ่มระยะของการโจมตีปกติและ สกิลต่างๆ (+4 m)";
        }
        else if (text2 == "chm_statPlus1")
        {
            text = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
        }
        else if (text2 == "chm_statPlus2")
        {
            text = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
        }
        else if (text2 == "chm_statPlus3")
        {
            text = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
        }
        else if (text2 == "chm_statPlus4")
        {
            text = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
        }
        else if (text2 == "chm_quickFire1")
        {
            // The hit count in the quickFire text is 2n + 2 for level n: level 1 gives 4 hits,
            // level 4 gives 10.
            text = "ยิงธนูต่อเนี่องใส่เป้าหมายอย่าง รวดเร็ว (4 hits)";
        }
        else if (text2 == "chm_quickFire2")
        {
            text = "ยิงธนูต่อเนี่องใส่เป้าหมายอย่าง รวดเร็ว (6 hits)";
        }
        else if (text2 == "chm_quickFire3")
        {
            text = "ยิงธนูต่อเนี่องใส่เป้าหมายอย่าง รวดเร็ว (8 hits)";
        }
        else if (text2 == "chm_quickFire4")
        {
            text = "ยิงธนูต่อเนี่องใส่เป้าหมายอย่าง รวดเร็ว (10 hits)";
        }
        else if (text2 == "chm_perfectBlend1")
        {
            // perfectBlend, trueInvisibility and needlePrison each have two levels whose texts
            // differ only in their numbers: 2 and 3 sec, 8 and 12 sec with invisible1 and
            // invisible2, then 2 and 3 sec.
            text = "ทำให้กิ้งก่าหลุดจากการล๊อก เป้าและหายตัวไปอย่างรวดเร็ว กลับมาเมื่อกดโจมตี (2 sec)";
        }
        else if (text2 == "chm_perfectBlend2")
        {
            text = "ทำให้กิ้งก่าหลุดจากการล๊อก เป้าและหายตัวไปอย่างรวดเร็ว กลับมาเมื่อกดโจมตี (3 sec)";
        }
        else if (text2 == "chm_trueInvisibility1")
        {
            text = "ร่ายเวท invisible1 ใส่เป้าหมาย ทำให้ร่างโปร่งใส (8 sec)";
        }
        else if (text2 == "chm_trueInvisibility2")
        {
            text = "ร่ายเวท invisible2 ใส่เป้าหมาย ทำให้ร่างโปร่งใส (12 sec)";
        }
        else if (text2 == "chm_needlePrison1")
        {
            text = "ยิงธนูไปปักรอบๆ ขังเป้าหมาย ไว้กับที่ชั่วขณะหนึ่ง (2 sec)";
        }
        else if (text2 == "chm_needlePrison2")
        {
            text = "ยิงธนูไปปักรอบๆ ขังเป้าหมาย ไว้กับที่ชั่วขณะหนึ่ง (3 sec)";
        }
        else if (text2 == "chm_massShot1")
        {
            // The two massShot levels differ only in the bonus, +16 then +24 dmg.
            text = "กระโดดขึ้นหลบการโจมตีพร้อม กับยิงศัตรูทั้งหมดในรัศมีโดย รอบ (+16 dmg)";
        }
        else if (text2 == "chm_massShot2")
        {
            text = "กระโดดขึ้นหลบการโจมตีพร้อม กับยิงศัตรูทั้งหมดในรัศมีโดย รอบ (+24 dmg)";
        }
        else if (text2 == "chm_poisonArrow1")
        {
            // The chance in the poisonArrow text is 8 + 4n percent for level n: level 1 gives 12%,
            // level 4 gives 24%. The poison1 figures in the parenthesis are the same at every
            // level.
            text = "ทำให้ท่ายิงธนูปกติของกิ้งก่า มีโอกาส 12% ทำให้ติด poison1 (9/4 dps, 8 sec)";
        }
        else if (text2 == "chm_poisonArrow2")
        {
            text = "ทำให้ท่ายิงธนูปกติของกิ้งก่า มีโอกาส 16% ทำให้ติด poison1 (9/4 dps, 8 sec)";
        }
        else if (text2 == "chm_poisonArrow3")
        {
            text = "ทำให้ท่ายิงธนูปกติของกิ้งก่า มีโอกาส 20% ทำให้ติด poison1 (9/4 dps, 8 sec)";
        }
        else if (text2 == "chm_poisonArrow4")
        {
            text = "ทำให้ท่ายิงธนูปกติของกิ้งก่า มีโอกาส 24% ทำให้ติด poison1 (9/4 dps, 8 sec)";
        }
        else if (text2 == "chm_increasedPoison1")
        {
            // increasedPoison level n names poison(n+1) as the stack cap, so level 3 reaches
            // poison4. The first dps figure rises by 10 per level, from 19 to 39.
            text = "ยืดระยะเวลาและทำให้พิษของกิ้งก่าสามารถ stack ได้ถึง poison2 (19/4 dps, +2 sec)";
        }
        else if (text2 == "chm_increasedPoison2")
        {
            text = "ยืดระยะเวลาและทำให้พิษของกิ้งก่าสามารถ stack ได้ถึง poison3 (29/4 dps, +2 sec)";
        }
        else if (text2 == "chm_increasedPoison3")
        {
            text = "ยืดระยะเวลาและทำให้พิษของกิ้งก่าสามารถ stack ได้ถึง poison4 (39/4 dps, +2 sec)";
        }
        else if (text2 == "chm_piercingVenom1")
        {
            // piercingVenom has only a level 1 key, so chm_piercingVenom2 falls through to
            // string.Empty.
            text = "ทำให้การโจมตีปกติและท่า ชาร์จทำความเสียหายพิเศษแก่ เป้าหมายที่ติดพิษ (+4 dmg per poison lv)";
        }
        else if (text2 == "chm_poisonVolley1")
        {
            // poisonVolley level n applies poison n: level 2 gives poison2.
            text = "ยิงธนูออกไปทำความเสียหาย และทำให้เป้าหมายด้านหน้า ทั้งหมดติด poison1";
        }
        else if (text2 == "chm_poisonVolley2")
        {
            text = "ยิงธนูออกไปทำความเสียหาย และทำให้เป้าหมายด้านหน้า ทั้งหมดติด poison2";
        }
        else if (text2 == "chm_venomShock1")
        {
            // venomShock goes from 100% to 150% dmg between its two levels.
            text = "ทำให้เป้าหมายที่ถูกเลือก ได้รับความเสียหายจากพิษทั้งหมด ทันที (100% dmg)";
        }
        else if (text2 == "chm_venomShock2")
        {
            text = "ทำให้เป้าหมายที่ถูกเลือก ได้รับความเสียหายจากพิษทั้งหมด ทันที (150% dmg)";
        }
        else if (text2 == "chm_massInvisibility1")
        {
            // massInvisibility reuses the trueInvisibility pairing: invisible1 for 8 sec,
            // invisible2 for 12 sec.
            text = "ร่ายเวทที่ทำให้ทุกคนในทีมได้รับสถานะ invisible1 (8 sec)";
        }
        else if (text2 == "chm_massInvisibility2")
        {
            text = "ร่ายเวทที่ทำให้ทุกคนในทีมได้รับสถานะ invisible2 (12 sec)";
        }
        else if (text2 == "chm_clearArrow1")
        {
            // clearArrow has a single key with no parenthesized figures.
            text = "เปลี่ยนธนูของการโจมตีปกติ ให้เป็นธนูโล่งหน และไม่สร้าง hate เมื่อหายตัวอยู่";
        }
        else if (text2 == "chm_finalEntrapment1")
        {
            // finalEntrapment traps for 5 sec at level 1 and 7 sec at level 2.
            text = "ร่ายเวทกับดักโล่งหนขนาดยักษ์ ขังศัตรูทั้งหมดในระยะชั่ว เวลาหนึ่ง (5 sec)";
        }
        else if (text2 == "chm_finalEntrapment2")
        {
            text = "ร่ายเวทกับดักโล่งหนขนาดยักษ์ ขังศัตรูทั้งหมดในระยะชั่ว เวลาหนึ่ง (7 sec)";
        }
        else if (text2 == "chm_tormentRain1")
        {
            // tormentRain1 is a single-level key whose text names finalEntrapment. getDes does not
            // check the link; it only returns the text.
            text = "ยิงฝนธนูเข้าใส่เป้าหมายที่อยู่ ใน finalEntrapment (60 dmg)";
        }
        else if (text2 == "chm_fatalStrike1")
        {
            // fatalStrike bonus is 6n dmg for level n: level 4 gives +24.
            text = "เพิ่มความเสียหายของการโจมตี ปกติให้ห้าครั้ง (+6 dmg)";
        }
        else if (text2 == "chm_fatalStrike2")
        {
            text = "เพิ่มความเสียหายของการโจมตี ปกติให้ห้าครั้ง (+12 dmg)";
        }
        else if (text2 == "chm_fatalStrike3")
        {
            text = "เพิ่มความเสียหายของการโจมตี ปกติให้ห้าครั้ง (+18 dmg)";
        }
        else if (text2 == "chm_fatalStrike4")
        {
            text = "เพิ่มความเสียหายของการโจมตี ปกติให้ห้าครั้ง (+24 dmg)";
        }
        else if (text2 == "chm_criticalPlus1")
        {
            // criticalPlus keeps 180% dmg at every level; the chance is 4n + 4 percent, so level 1
            // gives 8% and level 4 gives 20%.
            text = "ทำให้การโจมตีปกติมีโอกาส ติดคริตติคัล (180% dmg, 8%)";
        }
        else if (text2 == "chm_criticalPlus2")
        {
            text = "ทำให้การโจมตีปกติมีโอกาส ติดคริตติคัล (180% dmg, 12%)";
        }
        else if (text2 == "chm_criticalPlus3")
        {
            text = "ทำให้การโจมตีปกติมีโอกาส ติดคริตติคัล (180% dmg, 16%)";
        }
        else if (text2 == "chm_criticalPlus4")
        {
            text = "ทำให้การโจมตีปกติมีโอกาส ติดคริตติคัล (180% dmg, 20%)";
        }
        else if (text2 == "chm_leftStride1")
        {
            // leftStride lists 3 then 5 hits. rightStride below lists the same multipliers as 2 ko
            // x 3 and 2 ko x 5.
            text = "วิ่งอ้อมเป้าหมายไปทางซ้าย พร้อมกับยิงธนูใส่เป้าหมาย   (3 hit)";
        }
        else if (text2 == "chm_leftStride2")
        {
            text = "วิ่งอ้อมเป้าหมายไปทางซ้าย พร้อมกับยิงธนูใส่เป้าหมาย   (5 hit)";
        }
        else if (text2 == "chm_rightStride1")
        {
            text = "วิ่งอ้อมเป้าหมายไปทางขวา พร้อมกับยิงธนูที่ทำ ko ใส่ เป้าหมาย (2 ko x 3)";
        }
        else if (text2 == "chm_rightStride2")
        {
            text = "วิ่งอ้อมเป้าหมายไปทางขวา พร้อมกับยิงธนูที่ทำ ko ใส่ เป้าหมาย (2 ko x 5)";
        }
        else if (text2 == "chm_bloodBurn1")
        {
            // The same amount is used for HP, SP and MP, 15 per level: level 2 gives 30 of each.
            text = "ลด HP กิ้งก่าลง 15 เพื่อเติม 15 SP และ 15 MP";
        }
        else if (text2 == "chm_bloodBurn2")
        {
            text = "ลด HP กิ้งก่าลง 30 เพื่อเติม 30 SP และ 30 MP";
        }
        else if (text2 == "chm_campFire1")
        {
            // campFire keeps 30 sec at both levels; the percentage per 4sec rises from 3% to 5%.
            text = "ใช้ Flint Kit ก่อกองไฟขึ้นเพื่อฟื้น พลังทุกคนที่นั่งหรือนอนอยู่ใน ระยะ (3%/4sec, 30 sec)";
        }
        else if (text2 == "chm_campFire2")
        {
            text = "ใช้ Flint Kit ก่อกองไฟขึ้นเพื่อฟื้น พลังทุกคนที่นั่งหรือนอนอยู่ใน ระยะ (5%/4sec, 30 sec)";
        }
        else if (text2 == "chm_bugSlayer1")
        {
            // In the slayer keys the trailing digit goes with the target kind, not a level.
            // bugSlayer1, tailSlayer2, elementalSlayer3 and machineSlayer4 are four separate keys
            // with one text each and +20 dmg, so chm_bugSlayer2 returns string.Empty.
            text = "ท่าโจมตีที่ทำความเสียหายรุน แรงให้แก่เป้าหมายที่เป็นพืชหรือแมลง (+20 dmg)";
        }
        else if (text2 == "chm_tailSlayer2")
        {
            text = "ท่าโจมตีที่ทำความเสียหายรุน แรงให้แก่เป้าหมายที่เป็นพวกสัตว์หาง (+20 dmg)";
        }
        else if (text2 == "chm_elementalSlayer3")
        {
            text = "ท่าโจมตีที่ทำความเสียหายรุน แรงให้แก่เป้าหมายที่เป็นธาตุบริสุทธิ์ (+20 dmg)";
        }
        else if (text2 == "chm_machineSlayer4")
        {
            text = "ท่าโจมตีที่ทำความเสียหายรุน แรงให้แก่เป้าหมายที่เป็นเครื่องจักร (+20 dmg)";
        }
        else if (text2 == "chm_improvedSlayer1")
        {
            // In the text, 0.5 and 1.0 seconds pair with slayer and allSlayer in that order. All
            // four levels share this string.
            text = "เพิ่มความเสียหายและเวลาชาร์จของท่า slayer/allSlayer ขึ้น 0.5/1.0 วินาที (+10 dmg)";
        }
        else if (text2 == "chm_improvedSlayer2")
        {
            text = "เพิ่มความเสียหายและเวลาชาร์จของท่า slayer/allSlayer ขึ้น 0.5/1.0 วินาที (+10 dmg)";
        }
        else if (text2 == "chm_improvedSlayer3")
        {
            text = "เพิ่มความเสียหายและเวลาชาร์จของท่า slayer/allSlayer ขึ้น 0.5/1.0 วินาที (+10 dmg)";
        }
        else if (text2 == "chm_improvedSlayer4")
        {
            text = "เพิ่มความเสียหายและเวลาชาร์จของท่า slayer/allSlayer ขึ้น 0.5/1.0 วินาที (+10 dmg)";
        }
        else if (text2 == "chm_allBugSlayer1")
        {
            // The area versions follow the same digit-per-kind pattern as the single-target
            // slayers, with a 40m radius and +20 dmg each.
            text = "ยิงเป้าหมายที่เป็นพืชหรือแมลง ในรัศมี 40m ทั้งหมดที่อยู่ใน จอภาพ (+20 dmg)";
        }
        else if (text2 == "chm_allTailSlayer2")
        {
            text = "ยิงเป้าหมายที่เป็นสัตว์หางใน รัศมี 40m ทั้งหมด ที่อยู่ใน จอภาพ (+20 dmg)";
        }
        else if (text2 == "chm_allElementalSlayer3")
        {
            text = "ยิงเป้าหมายที่เป็นธาตุ บริสุทธิ์ในรัศมี 40m ทั้งหมด ที่อยู่ในจอภาพ (+20 dmg)";
        }
        else if (text2 == "chm_allMachineSlayer4")
        {
            text = "ยิงเป้าหมายที่เป็นเครื่องจักร ในรัศมี 40m ทั้งหมดที่อยู่ใน จอภาพ (+20 dmg)";
        }
        else if (text2 == "chm_allSlain1")
        {
            // allSlain lists 100 dmg at level 1 and 150 dmg at level 2.
            text = "ทำความเสียหายให้เป้าหมายที่เคยถูกกิ้งก่ายิงทั้งหมดในฉากทันที (100 dmg)";
        }
        else if (text2 == "chm_allSlain2")
        {
            text = "ทำความเสียหายให้เป้าหมายที่เคยถูกกิ้งก่ายิงทั้งหมดในฉากทันที (150 dmg)";
        }
        else if (text2 == "chm_bowMastery5")
        {
            // Every key from here to the end ends in 5 and exists only at that digit, so
            // chm_bowMastery1, for example, returns string.Empty.
            text = "เพิ่มความเร็วในการพุ่งของลูกธนู 50% และ+dmg10% ตามเลเวลกิ้งก่า";
        }
        else if (text2 == "chm_silentWalk5")
        {
            // This text begins with a space, and the space is returned as part of the result.
            text = " ทำให้กิ้งก่าสามารถเดินระหว่างชาร์ตด้วยความเร็ว 2 t/s และ+dmg10% ตามเลเวลกิ้งก่า";
        }
        else if (text2 == "chm_skinShift5")
        {
            text = "ทำให้กิ้งก่าหลุดจากสถานะผิดปรกติทุกชนิดแต่ลดเลือดลง 10% เพิ่มผลให้ Immunity อีกหนึ่งระดับ";
        }
        else if (text2 == "chm_doubleEffect5")
        {
            text = "เพิ่มโอกาสติดและระยะเวลาของ  Effect จากอุปกรณ์ขึ้น 2 เท่า";
        }
        else if (text2 == "chm_superStatPlus5")
        {
            text = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
        }
        else if (text2 == "chm_addedFire5")
        {
            // Several level-5 texts name other skills, such as quickFire, PerfectBlend,
            // needlePrison, PiercingVenom and fatalStrike. getDes only returns the strings; it
            // does not look those skills up or apply anything.
            text = "เพิ่มจำนวนการยิงของ quickFire ขึ้นตามเลเวลของท่าคูณ x2 และเพิ่มความแรงทักษะขึ้นอีก 30%";
        }
        else if (text2 == "chm_eraseSenses5")
        {
            text = "ลบจุดบอกตำแหน่งกิ้งก่าบนแผนที่ ของฝั่งตรงข้าม ขณะกิ้งก่าหายตัวเพิ่มระยะเวลาของ PerfectBlend และ TrueInvisible 50%";
        }
        else if (text2 == "chm_massHouseLock5")
        {
            text = "เพิ่มเวลาและทำให้ท่า needlePrison ขังเป้าหมายในระยะ 6m เพิ่มพลังและระยะให้กับ massShort 50%";
        }
        else if (text2 == "chm_rustyDecay5")
        {
            text = "เพิ่ม poison 1 ระดับ และเปลี่ยนพิษเป็น rust กับเป้าหมายที่เป็นหุ่น กดใช้เพื่อทำความเสียหายรุนแรงแก่เป้าหมายที่ติด rust";
        }
        else if (text2 == "chm_deadlyVenom5")
        {
            text = "ทำให้พิษของกิ้งก่าสามารถ stack ได้ถึง poison6 และเพิ่มผล PiercingVenom อีกเท่าตัว";
        }
        else if (text2 == "chm_extraArrows5")
        {
            text = "เพิ่มผลของ fatalStrike ขึ้นอีกหนึ่งและเพิ่มจำนวนเป็น 10";
        }
        else if (text2 == "chm_bullsEye5")
        {
            text = "เพิ่ม dmg ของ critical ขึ้น 60%";
        }
        else if (text2 == "chm_doubleStrider5")
        {
            text = "แยกเงากิ้งก่าออกมาช่วยโจมตีขณะใช้ท่า LeftStride, RightStride";
        }
        else if (text2 == "chm_tent5")
        {
            text = "ใช้ Canvas เพือสร้างเต้นท์รักษาสถานะผิดปกติ ฟื้น Hp Mp และ CD ให้กิ้งก่าเมื่อร่ายสกิลสำเร็จ";
        }
        else if (text2 == "chm_markOfSlayer5")
        {
            text = "กดใช้เพื่อทำให้เป้าหมายติดสถานะพ ทำให้สกิล Slayerและ AllSlayer สร้างความเสียหายเหมือนยิงตรงกับเผ่าของสกิล (30 Sec";
        }
        else if (text2 == "chm_revisedSkill5")
        {
            // The three revised keys give 50% less SP, 20% less MP and 12% less CD, in that order.
            text = "ลดการเสีย SP จากสกิลลง 50%";
        }
        else if (text2 == "chm_revisedMagic5")
        {
            text = "ลดการเสีย MP จากสกิลลง 20%";
        }
        else if (text2 == "chm_revisedArt5")
        {
            text = "ลด CD ของสกิลลง 12%";
        }
        else if (text2 == "chm_zeroShot5")
        {
            text = "ดูดเป้าหมายรอบๆเข้ามาพร้อมกับโจมตีอย่างรุนแรงในระยะประชิด (+100 Dmg)";
        }
        else if (text2 == "chm_thunderDragon5")
        {
            // Last branch. Any key still unmatched after this leaves text at string.Empty.
            text = "ห่อหุ้มกิ้งก่าด้วยสายฟ้าทำความเสียหายรอบตัวและ สวนกลับเป้าหมายที่โจมตีเข้ามาชั่วขณะ(3Sec,100dps,12% paralysis, 350Dmg/Hit)";
        }
        // Single exit point: either the matched text or the empty default.
        return text;
    }

    /// <summary>
    /// Empty and virtual, so a subclass can override it; nothing in this class calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
