/*
 * Maps a sheep skill key (the shp_ prefix) to a fixed Thai description for display. It keeps no
 * state. All the work is in the static getDes, so callers need no component instance and no call
 * order. The numbers in brackets, such as hp, dmg, sec and percentages, are part of each literal
 * and are not computed. Changing what a player reads means editing the string here. Any key that
 * is not listed, including null, gives back string.Empty.
 */
using System;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but declares no fields. Because getDes is static, it can be called
/// without attaching or creating this component.
/// </summary>
[Serializable]
public class SheepSkill_thai : MonoBehaviour
{
    /// <summary>
    /// Does nothing, since the class has no per-instance data to set up.
    /// </summary>
    public SheepSkill_thai()
    {
    }

    /// <summary>
    /// Finds the text by exact, case-sensitive comparison of the whole key. A key that matches no
    /// case, null included, runs no branch and keeps the initial empty string. Results are not
    /// trimmed, so any spaces inside a literal reach the caller as they are.
    /// </summary>
    public static string getDes(string skillname)
    {
        // Starting empty lets an unmatched key fall through to the return without needing a
        // default branch.
        string _des = string.Empty;
        switch(skillname)
        {
        // The two normal-attack tiers differ only in the count written in the text, 2 and then 3.
        case "shp_nAttack1":
            _des = "ทำให้โจมตีปกติติดต่อกันได้ 2 ครั้ง";
            break;
        case "shp_nAttack2":
            _des = "ทำให้โจมตีปกติติดต่อกันได้ 3 ครั้ง";
            break;
        // Every charge-attack tier keeps 100%atk/sec, and the cap rises by 100 per tier. Tier 3,
        // for example, reads max 300 dmg.
        case "shp_cAttack1":
            _des = "ทำให้สามารถกดชาร์ชเพื่อรวม ลูกพลังเวทมนตร์ได้ (100%atk/sec, max 100 dmg)";
            break;
        case "shp_cAttack2":
            _des = "ทำให้สามารถกดชาร์ชเพื่อรวม ลูกพลังเวทมนตร์ได้ (100%atk/sec, max 200 dmg)";
            break;
        case "shp_cAttack3":
            _des = "ทำให้สามารถกดชาร์ชเพื่อรวม ลูกพลังเวทมนตร์ได้ (100%atk/sec, max 300 dmg)";
            break;
        case "shp_cAttack4":
            _des = "ทำให้สามารถกดชาร์ชเพื่อรวม ลูกพลังเวทมนตร์ได้ (100%atk/sec, max 400 dmg)";
            break;
        // The percentage steps by 15 per tier: 15, 30, 45 and 60.
        case "shp_harmonicDiffuse1":
            _des = "ลด hate จากการโจมตีและการ รักษาของแกะลง 15%";
            break;
        case "shp_harmonicDiffuse2":
            _des = "ลด hate จากการโจมตีและการ รักษาของแกะลง 30%";
            break;
        case "shp_harmonicDiffuse3":
            _des = "ลด hate จากการโจมตีและการ รักษาของแกะลง 45%";
            break;
        case "shp_harmonicDiffuse4":
            _des = "ลด hate จากการโจมตีและการ รักษาของแกะลง 60%";
            break;
        // The chance is 6% times the tier, so tier 2 reads 12%.
        case "shp_freeCast1":
            _des = "ให้โอกาส 6% ทำให้แกะร่ายเวท โดยไม่เสีย mp";
            break;
        case "shp_freeCast2":
            _des = "ให้โอกาส 12% ทำให้แกะร่ายเวท โดยไม่เสีย mp";
            break;
        // All four stat tiers return the same text (+2 All Stats), so the returned string does not
        // show which tier was passed.
        case "shp_statPlus1":
            _des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
            break;
        case "shp_statPlus2":
            _des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
            break;
        case "shp_statPlus3":
            _des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
            break;
        case "shp_statPlus4":
            _des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
            break;
        // These two keys match, but they set string.Empty. A caller gets the same result as for an
        // unknown key and cannot tell the two apart by the return value.
        case "shp_fAttack1":
            _des = string.Empty;
            break;
        case "shp_fAttack2":
            _des = string.Empty;
            break;
        // The healed amount is 25 + 15 × (tier − 1). Tier 4 gives 25 + 45 = 70 hp.
        case "shp_heal1":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้เป้าหมาย (25 hp)";
            break;
        case "shp_heal2":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้เป้าหมาย (40 hp)";
            break;
        case "shp_heal3":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้เป้าหมาย (55 hp)";
            break;
        case "shp_heal4":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้เป้าหมาย (70 hp)";
            break;
        // The bonus grows by 4 per tier from 8 (8, 12, 16, 20), while the 30 sec duration is the
        // same at every tier.
        case "shp_bless1":
            _des = "ให้สถานะ bless1 เป้าหมาย บวกค่าพลังทุกอย่าง 8 ชั่วขณะ หนึ่ง (30 sec)";
            break;
        case "shp_bless2":
            _des = "ให้สถานะ bless2 เป้าหมาย บวกค่าพลังทุกอย่าง 12 ชั่วขณะ หนึ่ง (30 sec)";
            break;
        case "shp_bless3":
            _des = "ให้สถานะ bless3 เป้าหมาย บวกค่าพลังทุกอย่าง 16 ชั่วขณะ หนึ่ง (30 sec)";
            break;
        case "shp_bless4":
            _des = "ให้สถานะ bless4 เป้าหมาย บวกค่าพลังทุกอย่าง 20 ชั่วขณะ หนึ่ง (30 sec)";
            break;
        case "shp_quickHeal1":
            _des = "ฟื้นคืนพลังชีวิตส่วนหนึ่งให้แกะ และเป้าหมายโดยรอบ (10 hp)";
            break;
        case "shp_quickHeal2":
            _des = "ฟื้นคืนพลังชีวิตส่วนหนึ่งให้แกะ และเป้าหมายโดยรอบ (20 hp)";
            break;
        case "shp_allHeal1":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้กับทุกคนในปาร์ตี้ (25 hp)";
            break;
        case "shp_allHeal2":
            _des = "ร่ายเวทฟื้นคืนพลังชีวิตส่วนหนึ่ง ให้กับทุกคนในปาร์ตี้ (40 hp)";
            break;
        // Only two pacify tiers are listed, reading 20% and 35%.
        case "shp_pacify1":
            _des = "ลดค่า hate ที่ศัตรูมีต่อเป้าหมาย ลง 20%";
            break;
        case "shp_pacify2":
            _des = "ลดค่า hate ที่ศัตรูมีต่อเป้าหมาย ลง 35%";
            break;
        case "shp_sleep1":
            _des = "ร่ายเวททำให้เป้าหมายติด สถานะ sleep1 หยุดการเคลื่อน ไหวจนกว่าจะตื่น (6sec)";
            break;
        case "shp_sleep2":
            _des = "ร่ายเวททำให้เป้าหมายติด สถานะ sleep2 หยุดการเคลื่อน ไหวจนกว่าจะตื่น (9sec)";
            break;
        case "shp_clear1":
            _des = "ลบสถานะทางกายภาพทั้งหมด  ที่ต่ำกว่าเลเวล 3 จากเป้าหมาย";
            break;
        case "shp_clear2":
            _des = "ลบสถานะทางกายภาพทั้งหมด  ที่ต่ำกว่าเลเวล 5 จากเป้าหมาย";
            break;
        case "shp_cleanse1":
            _des = "รักษาอาการผิดปกติที่เลเวลต่ำ กว่า 5 ทั้งหมดของเป้าหมาย";
            break;
        case "shp_allCleanse1":
            _des = "รักษาอาการผิดปกติที่เลเวลต่ำ กว่า 5 ทั้งหมดของเพื่อนในทีม";
            break;
        // Each tier pairs a flat damage figure with a cap given as a share of mhp: 50 dmg up to
        // 30%, then 80 dmg up to 40%.
        case "shp_overHeal1":
            _des = "ร่ายเวทรักษาที่ทำความเสียหาย ให้กับเป้าหมายที่ไม่บาดเจ็บ (50 dmg, max 30% mhp)";
            break;
        case "shp_overHeal2":
            _des = "ร่ายเวทรักษาที่ทำความเสียหาย ให้กับเป้าหมายที่ไม่บาดเจ็บ (80 dmg, max 40% mhp)";
            break;
        case "shp_revive1":
            _des = "ชุบชีวิตเป้าหมายเพื่อนและฟื้น คืนพลังชีวิตให้ส่วนหนึ่ง (50 hp)";
            break;
        case "shp_revive2":
            _des = "ชุบชีวิตเป้าหมายเพื่อนและฟื้น คืนพลังชีวิตให้ส่วนหนึ่ง (100 hp)";
            break;
        // Both figures scale with the tier: 15% × n on healing and 20% × n on charge speed. Tier 3
        // therefore reads 45% and 60%.
        case "shp_benediction1":
            _des = "เพิ่มผลของเวทรักษาขึ้น 15% และทำให้ชาร์จเร็วขึ้น 20%";
            break;
        case "shp_benediction2":
            _des = "เพิ่มผลของเวทรักษาขึ้น 30% และทำให้ชาร์จเร็วขึ้น 40%";
            break;
        case "shp_benediction3":
            _des = "เพิ่มผลของเวทรักษาขึ้น 45% และทำให้ชาร์จเร็วขึ้น 60%";
            break;
        case "shp_revert1":
            _des = "ฟื้นคืนพลัง hp และ mp ทั้งหมด ให้กับเป้าหมาย";
            break;
        // Only the damage per second changes between the two tiers, 24 and then 36.
        case "shp_holyLight1":
            _des = "ร่ายเวทแสงที่ทำความเสียหาย ต่อเนื่องระยะกว้างรอบตัวแกะ (24 dps)";
            break;
        case "shp_holyLight2":
            _des = "ร่ายเวทแสงที่ทำความเสียหาย ต่อเนื่องระยะกว้างรอบตัวแกะ (36 dps)";
            break;
        // Damage is 6 × tier per second over a fixed 3sec. Tier 4 reads 24dps.
        case "shp_lightBind1":
            _des = "ร่ายเวทแสง หยุดเป้าหมายและ ทำความเสียหายระยะเวลาหนึ่ง (6dps, 3sec)";
            break;
        case "shp_lightBind2":
            _des = "ร่ายเวทแสง หยุดเป้าหมายและ ทำความเสียหายระยะเวลาหนึ่ง (12dps, 3sec)";
            break;
        case "shp_lightBind3":
            _des = "ร่ายเวทแสง หยุดเป้าหมายและ ทำความเสียหายระยะเวลาหนึ่ง (18dps, 3sec)";
            break;
        case "shp_lightBind4":
            _des = "ร่ายเวทแสง หยุดเป้าหมายและ ทำความเสียหายระยะเวลาหนึ่ง (24dps, 3sec)";
            break;
        // Each tier raises the hp figure by 4 and the mp and sp figures by 1, over a fixed 15 sec.
        // Tier 3 reads 12 hp, 3 mp and 3 sp.
        case "shp_illuminate1":
            _des = "ทำให้ติดเป้าหมายค่อยๆ ฟื้นคืน 4 hp, 1 mp และ 1 sp ชั่วระยะ เวลาหนึ่ง (15 sec)";
            break;
        case "shp_illuminate2":
            _des = "ทำให้ติดเป้าหมายค่อยๆ ฟื้นคืน 8 hp, 2 mp และ 2 sp ชั่วระยะ เวลาหนึ่ง (15 sec)";
            break;
        case "shp_illuminate3":
            _des = "ทำให้ติดเป้าหมายค่อยๆ ฟื้นคืน 12 hp, 3 mp และ 3 sp ชั่วระยะ เวลาหนึ่ง (15 sec)";
            break;
        case "shp_illuminate4":
            _des = "ทำให้ติดเป้าหมายค่อยๆ ฟื้นคืน 16 hp, 4 mp และ 4 sp ชั่วระยะ เวลาหนึ่ง (15 sec)";
            break;
        case "shp_feather1":
            _des = "ลดน้ำหนักเป้าหมายลง 5 tg และเพิ่มความเร็วขึ้น 0.25 ts";
            break;
        case "shp_feather2":
            _des = "ลดน้ำหนักเป้าหมายลง 10 tg และเพิ่มความเร็วขึ้น 0.50 ts";
            break;
        case "shp_allFeather1":
            // This and the following verbatim literals contain no backslash or doubled quote, so
            // they read the same as regular literals.
            _des = @"ลดน้ำหนักแกะและสมาชิกในทีมในระยะ 12m รอบตัวแกะลง 5 tg และเพิ่มความ เร็วขึ้น 0.25 ts";
            break;
        case "shp_allFeather2":
            _des = @"ลดน้ำหนักแกะและสมาชิกในทีมในระยะ 12m รอบตัวแกะลง 10 tg และเพิ่มความ เร็วขึ้น 0.50 ts";
            break;
        case "shp_divinitySword1":
            _des = @"ร่ายเวทเรียกดาบแสงมาทำความ เสียหายให้เป้าหมาย (30dmg)";
            break;
        case "shp_divinitySword2":
            _des = @"ร่ายเวทเรียกดาบแสงมาทำความ เสียหายให้เป้าหมาย (50dmg)";
            break;
        case "shp_divinitySpear1":
            _des = @"ร่ายเวทเรียกหอกแสงขึ้นมาทำ ความเสียหายให้เป้าหมาย (25x3 dmg)";
            break;
        case "shp_divinitySpear2":
            _des = @"ร่ายเวทเรียกหอกแสงขึ้นมาทำ ความเสียหายให้เป้าหมาย (40x3 dmg)";
            break;
        // Seal keys match only with the suffixes written here: Attack and Earth with 1, Defense
        // and Heaven with 2. Any other suffix on these names matches no case and returns an empty
        // string.
        case "shp_sealOfAttack1":
            _des = @"วาง SoA ลงกับพื้นเมื่อครบสาม อันจะช่วยเพิ่มพลังโจมตีของแกะ และเพื่อนที่อยู่ในระยะ 10%";
            break;
        case "shp_sealOfDefense2":
            _des = @"วาง SoD ลงพื้น เมื่อครบสามอัน จะช่วยเพิ่มพลังป้องกันของแกะ และเพื่อนที่อยู่ในระยะ 10%";
            break;
        case "shp_sealOfEarth1":
            _des = @"เพิ่มพลังโจมตี 5% พลังป้องกัน 15% ให้แกะและเพื่อนในระยะ เมื่อวาง SoDx2 และ SoAx1";
            break;
        case "shp_sealOfHeaven2":
            _des = @"เพิ่มพลังโจมตี 15% พลังป้องกัน 5% ให้แกะและเพื่อนในระยะ เมื่อวาง SoAx2 และ SoDx1";
            break;
        case "shp_repel1":
            _des = @"ร่ายเวทสร้างบาเรียที่ช่วยป้อง กันความเสียหายให้กับเป้าหมาย (50 dmg, 6sec)";
            break;
        case "shp_repel2":
            _des = @"ร่ายเวทสร้างบาเรียที่ช่วยป้อง กันความเสียหายให้กับเป้าหมาย (100dmg, 6sec)";
            break;
        // Both reverse tiers return identical text, 3sec included.
        case "shp_reverse1":
            _des = @"ร่ายเวทสร้างบาเรียที่เปลี่ยน ความเสียหายครึ่งหนึ่งเป็นการ รักษาให้กับเป้าหมาย (3sec)";
            break;
        case "shp_reverse2":
            _des = @"ร่ายเวทสร้างบาเรียที่เปลี่ยน ความเสียหายครึ่งหนึ่งเป็นการ รักษาให้กับเป้าหมาย (3sec)";
            break;
        // The reflected share is 6% times the tier: 6, 12, 18 and 24.
        case "shp_karma1":
            _des = @"คืนความเสียหายส่วนหนึ่งให้แก่ ผู้ที่โจมตีแกะ (6% dmg)";
            break;
        case "shp_karma2":
            _des = @"คืนความเสียหายส่วนหนึ่งให้แก่ ผู้ที่โจมตีแกะ (12% dmg)";
            break;
        case "shp_karma3":
            _des = @"คืนความเสียหายส่วนหนึ่งให้แก่ ผู้ที่โจมตีแกะ (18% dmg)";
            break;
        case "shp_karma4":
            _des = @"คืนความเสียหายส่วนหนึ่งให้แก่ ผู้ที่โจมตีแกะ (24% dmg)";
            break;
        // Each tier gives a damage range and a hit count of x7, and only the range changes between
        // tiers.
        case "shp_soulOfArms1":
            _des = @"ร่ายเวทย์เรียกอาวุธแห่งแสงมา ทำความเสียหายต่อเนื่องแก่เป้า หมาย (30~60dmg x7)";
            break;
        case "shp_soulOfArms2":
            _des = @"ร่ายเวทย์เรียกอาวุธแห่งแสงมา ทำความเสียหายต่อเนื่องแก่เป้า หมาย (60~100dmg x7)";
            break;
        // The keys ending in 5 are single entries with no numbered siblings. Several of them name
        // earlier skills, such as FreeCast, bless, lightBind and illuminate, instead of restating
        // those skills' numbers.
        case "shp_homingLight5":
            _des = "ทำให้การโจมตีปกติเลี้ยวเข้าหาเป้าหมายและคืน mp 5%ตามระดับเลเวลแกะทุกครั้งที่โดน";
            break;
        case "shp_whiteBurst5":
            _des = "ทำให้ท่าชาร์จทำความเสียหาย 40% ของพลังท่าชาร์จโดยรอบ เพิ่ม Dmg cAttack อีก 100";
            break;
        case "shp_purifyingTear5":
            _des = "ล้างค่า Hate ของในตัวแกะทั้งหมด";
            break;
        case "shp_returnCast5":
            _des = "คืนค่า Mp 25% ของสกิลเมื่อติด FreeCast และทำให้ FreeCast มีผลต่อสาย C";
            break;
        case "shp_superStatPlus5":
            _des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
            break;
        case "shp_radiantHeal5":
            _des = "ทำให้เวท heal มีผลรักษา 40% ในระยะ 8m รอบตัวเป้าหมาย";
            break;
        case "shp_gospel5":
            _des = "เพิ่มผลของ bless ขึ้นหนึ่งเลเวล และลดคูลดาวน์ลงเหลือ 30%";
            break;
        case "shp_koHeal5":
            _des = "เพิ่มระยะให้ quickHeal และทำให้ quickHeal และ allHeal ช่วยรักษาค่า ko ตามระดับเลเวล";
            break;
        case "shp_lullaby5":
            _des = "ร่ายเวท Sleep1 ใส่ทุกคนยกเว้นผู้ร่ายในระยะ 12M (channel)";
            break;
        case "shp_purify5":
            // This literal begins with a space. The divinityAxe5, edenSanctuary5 and bookBash5
            // texts end with one, and getDes returns all of them untrimmed.
            _des = @" เพิ่มระยะเวลาของ Clear กับ Cleanse เป็น 6วิ และ เพิ่มระดับการรักษาขึ้น 1 ระดับ";
            break;
        case "shp_intenseBind5":
            _des = "เพิ่มผลของ lightBind ขึ้นหนึ่งเลเวล และบวกเวลาท้ายเพิ่มอีก 1 sec";
            break;
        case "shp_floatingWing5":
            _des = "เปลี่ยน feather เป็น wing ป้องกันสถานะทางการเคลื่อนไหวที่ต่ำหว่า 5 และเพิ่ม speed ขึ้น 0.25";
            break;
        case "shp_blindingLight5":
            _des = "เพิ่มผลของท่า illuminate ขึ้น 2 เลเวล";
            break;
        case "shp_divinityAxe5":
            _des = "ร่ายเวทเรียกขวานแสงขึ้นมาทำร้ายเป้าหมาย ";
            break;
        case "shp_edenSanctuary5":
            _des = "กดใช้ขณะที่สถานะ Seal แสดงผลเพื่อลด Dmg ให้สมาชิกในทีมทุกคน 50% ( 12 sec) ";
            break;
        // These three keys each carry one reduction figure: 50% for SP, 20% for MP and 12% for CD.
        case "shp_revisedSkill5":
            _des = "ลดการเสีย SP จากสกิลลง 50%";
            break;
        case "shp_revisedMagic5":
            _des = "ลดการเสีย MP จากสกิลลง 20%";
            break;
        case "shp_revisedArt5":
            _des = "ลด CD ของสกิลลง 12%";
            break;
        case "shp_bookBash5":
            _des = "รวบรวมพลังฟาดหนังสือใส่ศัตรูเต็มแรง ";
            break;
        case "shp_worldEncarta5":
            _des = "เรียกกลุ่มหนังสือมาเพิ่มพลังป้องกันและ สร้างความเสียหายรอบตัวเป้าหมาย ตาม atk แกะ (+Def= 20%Atk, 12sec)";
            break;
        }
        // Every path reaches this return with a non-null string, so callers never receive null.
        return _des;
    }

    /// <summary>
    /// Has an empty body, and getDes does not depend on it.
    /// </summary>
    public virtual void Main()
    {
    }
}
