/*
 * Maps an accessory code string to a Thai-language description through one static lookup, getDes,
 * and returns an empty string for any code it does not list. The codes follow a pattern of a c_
 * prefix, a group token such as all, wlf or bsn, and a number. Each recognized code has its own
 * case label that assigns one fixed literal. No state is kept between calls, so getDes can be
 * called from anywhere, in any order and without an instance. The enclosing MonoBehaviour adds
 * only an empty constructor and an empty virtual Main.
 */
using System;
using UnityEngine;

/// <summary>
/// The class declares no instance fields, so this attribute leaves nothing to serialize. The
/// descriptions live as literals inside getDes, not as data stored on the component.
/// </summary>
[Serializable]
public class AccessoryData_th : MonoBehaviour
{
    /// <summary>
    /// The constructor has an empty body and sets up nothing; getDes does not depend on any
    /// instance having been built.
    /// </summary>
    public AccessoryData_th()
    {
    }

    /// <summary>
    /// Returns the description for nCode, or string.Empty when nCode is not one of the listed
    /// codes. The result is never null, and no listed description is empty, so callers can tell an
    /// unknown code from a known one with string.IsNullOrEmpty or a length check. Lookups for
    /// different codes are independent, and repeated calls with the same code return equal strings.
    /// </summary>
    public static string getDes(string nCode)
    {
        // Starting from string.Empty is what gives unknown codes their result. The switch has no
        // default branch, so when no label matches, nothing is assigned and this initial value
        // reaches the return. Example: getDes("c_all2") matches no label, because the c_all
        // numbers jump from 1 to 3, and it returns the empty string.
        string result = string.Empty;
        // Matching compares the whole string exactly, case-sensitively and ordinally, with no
        // trimming. getDes("C_ALL1") and getDes("c_all1 ") both return empty, while
        // getDes("c_all1") returns text. A null nCode matches no label, since there is no case
        // null, so it also returns empty instead of throwing. Callers must pass the code exactly
        // as the labels spell it.
        switch (nCode)
        {
            // The c_all group has thirty-one codes, with gaps in the numbering: 1, 3, 6 through 9,
            // 11, 12, 15, 16, 18, 19, 21 through 29, 37, 38, 39, 43, 44, 46, 55, 56, 58 and 66.
            // Any other c_all number falls through to the empty result.
            case "c_all1":
                result = "หมวกใบโปรดของแพนด้าแดง";
                break;
            case "c_all3":
                result = "หมวกที่ทำจากกระดาษ ใส่แล้วร่าเริงแจ่มใสทั้งวัน";
                break;
            case "c_all6":
                result = "หมวกที่ระลึก ครบรอบห้าปี 12 หาง";
                break;
            case "c_all7":
                result = "หมวกปาตี้ของเหล่าหาง สงสัยสนุกจนลืมถอดหมวก";
                break;
            // c_all8 assigns the same literal as c_all7, but under a separate label. Editing one
            // entry's text leaves the other unchanged, so a shared description must be updated in
            // every label that carries it. The same holds for c_all23 and c_all24 and for the many
            // repeated texts in the groups below.
            case "c_all8":
                result = "หมวกปาตี้ของเหล่าหาง สงสัยสนุกจนลืมถอดหมวก";
                break;
            case "c_all9":
                result = "หมวกเค้กวันเกิดของเหล่าหาง ระวังอย่าไปชนคนอื่น";
                break;
            case "c_all11":
                result = "วิกผมอัฟโฟรสุดเท่ ช่วยปกป้องส่วนหัวด้วยผมนุ่นฟู";
                break;
            case "c_all12":
                result = "วิกผมอัฟโฟรหลากสี ช่วยปกป้องส่วนหัวด้วยผมนุ่นฟู";
                break;
            case "c_all15":
                result = "หมวกซานต้าสีแดง ออกแบบพิเศษสุดๆโดยคุณอีฟ";
                break;
            case "c_all16":
                result = "ผ้าคาดหัวกลุ่มจอมโจร 12 หาง";
                break;
            case "c_all18":
                result = "วงแหวนห่วงสวรรค์ สำหรับใส่ลอยบนหัว";
                break;
            case "c_all19":
                result = "เขาปิศาจ สำหรับสวมบนหัว";
                break;
            case "c_all21":
                result = "ที่ปิดหูขนนุ่มฟูสีฟ้า ปกป้องหูจากอากาศหนาวจัด";
                break;
            case "c_all22":
                result = "ที่ปิดหูขนนุ่มฟูสีชมพู ปกป้องหูจากอากาศหนาวจัด";
                break;
            case "c_all23":
                result = "หูฟังสำหรับฟังเพลงโปรด ไปได้ทุกที่";
                break;
            case "c_all24":
                result = "หูฟังสำหรับฟังเพลงโปรด ไปได้ทุกที่";
                break;
            case "c_all25":
                result = "หูฟังสำหรับเล่นสิบสองหาง!";
                break;
            case "c_all26":
                result = "ผ้าคาดหัวกลุ่มโจรสลัด 12 หาง";
                break;
            case "c_all27":
                result = "หมวกกระทงดอกไม้จากเทศกาล ลอยกระทง";
                break;
            case "c_all28":
                result = "ชฏารูปกระทงดอกไม้จากเทศกาล ลอยกระทง";
                break;
            case "c_all29":
                result = "หมวกตุ๊กตาหิมะแท้ แต่ไม่หนาวหัวเลยสักนิด";
                break;
            case "c_all37":
                result = "หมวกปริศนาคำถามสำหรับหางเจ้าปัญญา";
                break;
            case "c_all38":
                result = "มงกุฏสำหรับราชาแฟนพันธ์แท้สิบสองหาง!";
                break;
            case "c_all39":
                result = "หมวกศิลปินสุดพิเศษจากหนังสือรวมภาพศิลป์ 12 หาง ใส่แล้วติสไม่มีแตก";
                break;
            // c_all43 and c_all44 differ only in the bracketed word at the end of their texts; the
            // rest of the two literals is identical.
            case "c_all43":
                result = "หมวกจอมทัพของฮีโร่ ช่วยเพิ่มการโจมตีคริติคอล (สีฟ้า)";
                break;
            case "c_all44":
                result = "หมวกจอมทัพของฮีโร่ ช่วยเพิ่มการโจมตีคริติคอล (สีแดง)";
                break;
            case "c_all46":
                result = "ผ้าโพกหัวต้องคำสาปจากสุสานของมาโอห์";
                break;
            case "c_all55":
                result = "มงกุฏทองคำ ที่ระลึก ครบรอบห้าปี 12 หาง";
                break;
            case "c_all56":
                result = "มงกุฎน้ำแข็ง หรือขนคิ้วแฟฃั่นของเพนกวิ้นสายเลือดแท้?";
                break;
            // This literal mixes the Latin word Critical into Thai text, so whatever displays the
            // returned string has to render both scripts.
            case "c_all58":
                result = "หมวกแชมเปี้ยนของกองทัพหาง เพิ่มอัตราการติด Critical";
                break;
            case "c_all66":
                result = "หมวกในตำนานแห่งนักรบจ้าวสมุทร";
                break;
            // c_mal and c_fem have only the three codes listed here: c_mal37, c_fem11 and c_fem37.
            // getDes("c_mal11") returns empty, because only the c_fem group has an 11.
            case "c_mal37":
                result = "ที่สวมหัวรูปมังกรของผู้ชาย สำหรับเทศกาลตรุษจีน";
                break;
            case "c_fem11":
                result = "ที่คาดหัวติดดอกไม้ของผู้หญิง";
                break;
            case "c_fem37":
                result = "ที่สวมหัวรูปสิงโตของผู้หญิง สำหรับเทศกาลตรุษจีน";
                break;
            // The c_wlf group starts here and uses the numbering that most blocks below repeat: 5,
            // 10, 11, 12, 15, 19, 21 through 25, 31 through 36, 40, 41, 42, 45, 47, 48, 50, 51,
            // 52, 65 and 80. Its 60, 61 and 62 entries are not in this block but in the run of
            // labels near the end of the switch. Where a label sits has no effect on which text is
            // returned.
            case "c_wlf5":
                // This literal ends with a space character, and getDes returns it unchanged. The
                // space counts in the string's Length and in any exact comparison a caller makes
                // on the result.
                result = "ผ้าคาดหัวเพื่อบ่งบอกความเป็นแฟนคลับสำหรับหมาป่า ";
                break;
            // 10, 11 and 12 share one text within this group. Only the c_wlf, c_cat, c_chm, c_rab,
            // c_mol, c_mnk and c_pgn groups define 10 through 12. For c_bsn, c_pnd, c_whl, c_shp
            // and c_bat, those numbers fall through to the empty result.
            case "c_wlf10":
                result = "ผ้าโพกหัวธรรมดาๆ ไม่มีหมาป่าตัวไหนไม่เคยใช้";
                break;
            case "c_wlf11":
                result = "ผ้าโพกหัวธรรมดาๆ ไม่มีหมาป่าตัวไหนไม่เคยใช้";
                break;
            case "c_wlf12":
                result = "ผ้าโพกหัวธรรมดาๆ ไม่มีหมาป่าตัวไหนไม่เคยใช้";
                break;
            case "c_wlf15":
                result = "แว่นกันแดดของหมาป่า กันรังสีเจิดจ้าได้ 1%";
                break;
            // Across the groups, the texts for 19, 47 and 48 describe protection against an
            // abnormal status. getDes applies no effect; it only hands back the string, so any
            // such behaviour has to come from elsewhere.
            case "c_wlf19":
                result = "หมวกแครอทของหมาป่า ช่วยป้องกันสถานะผิดปกติ";
                break;
            // The 21 to 24 range alternates two texts: 21 and 23 share one, and 22 and 24 share
            // another. 31 to 34 repeat the alternation with two further texts, and every group
            // that has these numbers follows this shape. c_cat reuses its 21 to 24 pair for 31 to
            // 34. In c_pnd, 22, 24, 32 and 34 all share one text.
            case "c_wlf21":
                result = "หมวกเหล็กสำหรับหมาป่าในกองทัพ";
                break;
            case "c_wlf22":
                result = "ผ้าโพกหัวสำหรับหมาป่าพเนจร";
                break;
            case "c_wlf23":
                result = "หมวกเหล็กสำหรับหมาป่าในกองทัพ";
                break;
            case "c_wlf24":
                result = "ผ้าโพกหัวสำหรับหมาป่าพเนจร";
                break;
            case "c_wlf25":
                result = "หมวกพ่อบ้านของหมาป่า น่าจะกันกระสุนได้นะ";
                break;
            case "c_wlf31":
                result = "หมวกพาลาดินของหมาป่า";
                break;
            case "c_wlf32":
                result = "ผ้าโพกหัวที่บาดหน้าผากหมาป่าในบางครั้ง";
                break;
            case "c_wlf33":
                result = "หมวกพาลาดินของหมาป่า";
                break;
            case "c_wlf34":
                result = "ผ้าโพกหัวที่บาดหน้าผากหมาป่าในบางครั้ง";
                break;
            // 35 and 36 each have a text of their own in every group, unlike the paired entries
            // around them, so each of those codes returns a distinct string.
            case "c_wlf35":
                result = "หน้ากากที่พบเจอที่ริมทะเลสาบแห่งหนึ่ง มีคราบสีแดงเปื้อนนิดหน่อย";
                break;
            case "c_wlf36":
                result = "หน้ากากลุงโบลดาส แม้แต่หนวดยังเหมือนเป๊ะ";
                break;
            // 40, 41 and 42 share one text here, as they do in every group but one. In c_pnd, 40
            // has its own text, and 41 and 42 return the text shared by its 22, 24, 32 and 34.
            case "c_wlf40":
                result = "หมวกผู้กล้าของหมาป่า";
                break;
            case "c_wlf41":
                result = "หมวกผู้กล้าของหมาป่า";
                break;
            case "c_wlf42":
                result = "หมวกผู้กล้าของหมาป่า";
                break;
            case "c_wlf45":
                result = "หมวกขึ้นเวทีใบเก่งของหมาป่า";
                break;
            case "c_wlf47":
                result = "หมวกแมงป่อง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_wlf48":
                result = "หมวกแมงป่อง ช่วยป้องกันสถานะผิดปกติ";
                break;
            // 50, 51 and 52 share one text in every group, so a lookup of any of the three within
            // a group returns the same string.
            case "c_wlf50":
                result = "หมวกสำหรับนักรบชั้นสูงของหมาป่า";
                break;
            case "c_wlf51":
                result = "หมวกสำหรับนักรบชั้นสูงของหมาป่า";
                break;
            case "c_wlf52":
                result = "หมวกสำหรับนักรบชั้นสูงของหมาป่า";
                break;
            // 65 and 80 are single codes whose texts no other code in this group shares.
            case "c_wlf65":
                result = "หมวกนักรบสไตล์ไทยของหมาป่า";
                break;
            case "c_wlf80":
                result = "หมวกเทพของหมาป่า";
                break;
            // c_bsn repeats the c_wlf numbering without 10, 11 and 12. For example,
            // getDes("c_bsn11") falls through every label and returns string.Empty, while
            // getDes("c_wlf11") returns text. The c_bsn 60 to 62 entries appear near the end of
            // the switch.
            case "c_bsn5":
                result = "หมวกกะโหลกของไบสัน น่าจะตั้งแต่ยุคดึกดำบรรพ์มั้ง";
                break;
            case "c_bsn15":
                result = "หมวกกันแดดของไบสัน สานจากหญ้าและฟาง100%";
                break;
            case "c_bsn19":
                result = "หมวกมูโป้ของไบสัน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bsn21":
                result = "หมวกนักรบคลั่งของไบสัน";
                break;
            case "c_bsn22":
                result = "หมวกผู้ปกป้องของไบสัน";
                break;
            case "c_bsn23":
                result = "หมวกนักรบคลั่งของไบสัน";
                break;
            case "c_bsn24":
                result = "หมวกผู้ปกป้องของไบสัน";
                break;
            case "c_bsn25":
                result = "ผ้าคาดหัวนักกีฬาของไบสัน ผ้าเนื้อนุ่มซับเหงื่อดี";
                break;
            case "c_bsn31":
                result = "หมวกผู้กล้าท้ารบของไบสัน";
                break;
            case "c_bsn32":
                result = "หมวกเจ้าสงครามของไบสัน";
                break;
            case "c_bsn33":
                result = "หมวกผู้กล้าท้ารบของไบสัน";
                break;
            case "c_bsn34":
                result = "หมวกเจ้าสงครามของไบสัน";
                break;
            case "c_bsn35":
                result = "หมวกเกราะส่วนหัวของไบสัน?...หรือเปล่า";
                break;
            case "c_bsn36":
                result = "หมวกฟางของไบสันที่ได้มาจากคุณแพะ จะหมุนตัวยางยืดได้ไหมนะ";
                break;
            case "c_bsn40":
                result = "หมวกแห่งหายนะของไบสัน";
                break;
            case "c_bsn41":
                result = "หมวกแห่งหายนะของไบสัน";
                break;
            case "c_bsn42":
                result = "หมวกแห่งหายนะของไบสัน";
                break;
            case "c_bsn45":
                result = "ผ้าโพกหัวสำหรับเล่นเบสของไบสัน";
                break;
            case "c_bsn47":
                result = "หมวกด้วง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bsn48":
                result = "หมวกด้วง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bsn50":
                result = "หมวกนักรบคลั่งชั้นสูงของไบสัน";
                break;
            case "c_bsn51":
                result = "หมวกนักรบคลั่งชั้นสูงของไบสัน";
                break;
            case "c_bsn52":
                result = "หมวกนักรบคลั่งชั้นสูงของไบสัน";
                break;
            case "c_bsn65":
                result = "หมวกชนเผ่าพื้นเมืองของประเทศอเมริกาของไบสัน";
                break;
            case "c_bsn80":
                result = "หมวกเทพของไบสัน";
                break;
            // c_pnd uses the same numbers as c_bsn, again without 10 to 12, and it is the only
            // group whose 40 text differs from 41 and 42.
            case "c_pnd5":
                result = "วิกผมของแพนด้า";
                break;
            case "c_pnd15":
                result = "แว่นกันน้ำของแพนด้า คล้องคอก็หล่อแล้ว";
                break;
            case "c_pnd19":
                result = "หมวกเห็ดของแพนด้า ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pnd21":
                result = "ปลอกคอเหล็กของแพนด้า";
                break;
            // One c_pnd text is shared by six codes: 22, 24, 32, 34, 41 and 42. A caller cannot
            // tell those codes apart by their description and must keep the code itself if the
            // distinction matters.
            case "c_pnd22":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd23":
                result = "ปลอกคอเหล็กของแพนด้า";
                break;
            case "c_pnd24":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd25":
                result = "มงคลนักสู้ของแพนด้า";
                break;
            case "c_pnd31":
                result = "หมวกเหล็กของแพนด้า";
                break;
            case "c_pnd32":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd33":
                result = "หมวกเหล็กของแพนด้า";
                break;
            case "c_pnd34":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd35":
                result = "หมวกเก่าๆปะๆปุๆและหัวฟางของหุ่นไล่กา";
                break;
            case "c_pnd36":
                result = "ผมปลอมโมฮอร์คของแพนด้า ที่ได้มาจากคุณหมูป่า";
                break;
            case "c_pnd40":
                result = "หมวกเทพยุทธ์ของแพนด้า";
                break;
            case "c_pnd41":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd42":
                result = "หมวกจอมยุทธ์ของแพนด้า";
                break;
            case "c_pnd45":
                result = "วิกจุกผมของแพนด้า";
                break;
            case "c_pnd47":
                result = "หมวกหนอน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pnd48":
                result = "หมวกหนอน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pnd50":
                result = "หมวกสำหรับนักสู้ชั้นสุงของแพนด้า";
                break;
            case "c_pnd51":
                result = "หมวกสำหรับนักสู้ชั้นสุงของแพนด้า";
                break;
            case "c_pnd52":
                result = "หมวกสำหรับนักสู้ชั้นสุงของแพนด้า";
                break;
            case "c_pnd65":
                result = "หมวกทหารสไตล์เยอรมันของแพนด้า";
                break;
            case "c_pnd80":
                result = "หมวกเหล็กสีทองสำหรับแม่ทัพแพนด้า";
                break;
            // c_whl has the same numbering as c_bsn and c_pnd, with no 10 to 12. Its 60 to 62
            // entries follow later in the switch.
            case "c_whl5":
                result = "แว่นว่ายน้ำของปลาวาฬ กันน้ำเข้าตาดีเยี่ยมยอด";
                break;
            case "c_whl15":
                result = "จุกเถาแตงโมสวมหัวของวาฬ เหมือนจะเจริญเติบโตเองได้หรือเปล่า";
                break;
            case "c_whl19":
                result = "หมวกโคค่อนของวาฬ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_whl21":
                result = "หมวกนักรบหอกของปลาวาฬ";
                break;
            case "c_whl22":
                result = "หมวกนักรบสาวกของปลาวาฬ";
                break;
            case "c_whl23":
                result = "หมวกนักรบหอกของปลาวาฬ";
                break;
            case "c_whl24":
                result = "หมวกนักรบสาวกของปลาวาฬ";
                break;
            case "c_whl25":
                result = "หมวกพ่อครัวของปลาวาฬ ยิ่งหมวกสูงยิ่งทำอาหารอร่อย";
                break;
            case "c_whl31":
                result = "หมวกอัศวินจ้าวสมุทรของปลาวาฬ";
                break;
            case "c_whl32":
                result = "หมวกอัศวินศักดิ์สิทธิ์ของปลาวาฬ";
                break;
            case "c_whl33":
                result = "หมวกอัศวินจ้าวสมุทรของปลาวาฬ";
                break;
            case "c_whl34":
                result = "หมวกอัศวินศักดิ์สิทธิ์ของปลาวาฬ";
                break;
            case "c_whl35":
                result = "สมอเรือที่เสียบค้างกลางหัวของปลาวาฬ";
                break;
            case "c_whl36":
                result = "ผ้าโพกหัวของปลาวาฬที่ได้จากลุงจระเข้ ทำมือและค้อนทั้งผืนโดยลุงราซาน";
                break;
            case "c_whl40":
                result = "หมวกแห่งความยุติธรรมของปลาวาฬ";
                break;
            case "c_whl41":
                result = "หมวกแห่งความยุติธรรมของปลาวาฬ";
                break;
            case "c_whl42":
                result = "หมวกแห่งความยุติธรรมของปลาวาฬ";
                break;
            case "c_whl45":
                result = "หมวกนักร้องเพลงแรฟของวาฬ โยกโย่วยังไงก็ไม่หลุดจากหัว";
                break;
            case "c_whl47":
                result = "หมวกแมลงเต่าทอง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_whl48":
                result = "หมวกแมลงเต่าทอง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_whl50":
                result = "หมวกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
                break;
            case "c_whl51":
                result = "หมวกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
                break;
            case "c_whl52":
                result = "หมวกสำหรับผู้พิทักษ์ชั้นสูงของปลาวาฬ";
                break;
            case "c_whl65":
                result = "หมวกนักรบสไตล์เกาหลีของวาฬ";
                break;
            case "c_whl80":
                result = "หมวกเทพขอลงปลาวาฬ";
                break;
            // c_cat includes 10, 11 and 12, which share one text. Its 21 to 24 and 31 to 34 ranges
            // use only two texts in all: 21, 23, 31 and 33 return one, and 22, 24, 32 and 34
            // return the other. That maps eight codes to two strings.
            case "c_cat5":
                result = "หมวกแมวของแมว แมวใส่แล้วจะดูเหมือนแมว!?";
                break;
            case "c_cat10":
                result = "ผ้าโพกหัวของแมว";
                break;
            case "c_cat11":
                result = "ผ้าโพกหัวของแมว";
                break;
            case "c_cat12":
                result = "ผ้าโพกหัวของแมว";
                break;
            case "c_cat15":
                result = "วิกผมรับลมร้อนของแมว เปิดผมหน้าแสดงความมั่นใจไม่มีเถิก";
                break;
            case "c_cat19":
                result = "หมวกกระบองเพชรของแมว ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_cat21":
                result = "หมวกนักพนันของแมว";
                break;
            case "c_cat22":
                result = "หมวกนักฆ่าของแมว";
                break;
            case "c_cat23":
                result = "หมวกนักพนันของแมว";
                break;
            case "c_cat24":
                result = "หมวกนักฆ่าของแมว";
                break;
            case "c_cat25":
                result = "ทรงผมแบบจีนของแมว สวยหมวยเมี้ยว";
                break;
            case "c_cat31":
                result = "หมวกนักพนันของแมว";
                break;
            case "c_cat32":
                result = "หมวกนักฆ่าของแมว";
                break;
            case "c_cat33":
                result = "หมวกนักพนันของแมว";
                break;
            case "c_cat34":
                result = "หมวกนักฆ่าของแมว";
                break;
            case "c_cat35":
                result = "หมวกกิ๊บเก๋ของปีศาจแห่งฝันที่ใช้กงเล็บเป็นอาวุธ";
                break;
            case "c_cat36":
                result = "ผ้าโพกหัวของแมวที่ได้จากคุณหนูเจ้าของร้านอาวุธ";
                break;
            case "c_cat40":
                result = "หมวกของแมว";
                break;
            case "c_cat41":
                result = "หมวกของแมว";
                break;
            case "c_cat42":
                result = "หมวกของแมว";
                break;
            case "c_cat45":
                result = "หมวกฮิปฮอปของแมว มีวิกแดงแรงฤทธิ์แต่ไม่3เท่า";
                break;
            case "c_cat47":
                result = "หมวกแมลงปอ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_cat48":
                result = "หมวกแมลงปอ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_cat50":
                result = "หมวกสำหรับนักล่าสมบัติชั้นสูงของแมว";
                break;
            case "c_cat51":
                result = "หมวกสำหรับนักล่าสมบัติชั้นสูงของแมว";
                break;
            case "c_cat52":
                result = "หมวกสำหรับนักล่าสมบัติชั้นสูงของแมว";
                break;
            case "c_cat65":
                result = "ผ้าคาดหัวสไตล์อาหรับของแมว";
                break;
            case "c_cat80":
                result = "หมวกเทพของแมว";
                break;
            // c_chm includes 10 to 12 with one shared text and otherwise matches the c_wlf
            // numbering. So getDes("c_chm12") returns text, while getDes("c_bsn12") returns empty.
            case "c_chm5":
                result = "มงกุฏใบไม้ของกิ้งก่า น่าแปลกที่ไม่เหี่ยวเลย";
                break;
            case "c_chm10":
                result = "แว่นกันลมของกิ้งก่า";
                break;
            case "c_chm11":
                result = "แว่นกันลมของกิ้งก่า";
                break;
            case "c_chm12":
                result = "แว่นกันลมของกิ้งก่า";
                break;
            case "c_chm15":
                result = "ผ้าโพกหัวติดแว่นกันลมของกิ้งก่า ซับเหงื่อได้แถมเท่สไตล์ก่าด้วย";
                break;
            case "c_chm19":
                result = "หมวกเห็ดของกิ้งก่า ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_chm21":
                result = "แว่นนักซุ่มยิงของกิ้งก่า";
                break;
            case "c_chm22":
                result = "ที่คาดหัวนักล่าของกิ้งก่า";
                break;
            case "c_chm23":
                result = "แว่นนักซุ่มยิงของกิ้งก่า";
                break;
            case "c_chm24":
                result = "ที่คาดหัวนักล่าของกิ้งก่า";
                break;
            case "c_chm25":
                result = "หมวกนักสนุ๊กเกอร์ของกิ้งก่า ใส่แล้วดูผู้ดีมีสกุลก่า";
                break;
            case "c_chm31":
                result = "ที่คาดตานักพลิกแพลงของกิ้งก่า";
                break;
            case "c_chm32":
                result = "เกราะหน้าของกิ้งก่าเพชรฆาต";
                break;
            case "c_chm33":
                result = "ที่คาดตานักพลิกแพลงของกิ้งก่า";
                break;
            case "c_chm34":
                result = "เกราะหน้าของกิ้งก่าเพชรฆาต";
                break;
            case "c_chm35":
                result = "กระโหลกที่มีเปลวเพลิงลุกเสมือนไฟแห่งชัวิต";
                break;
            case "c_chm36":
                result = "หมวกเหล็กของกิ้งก่าที่ได้มาจากเสือดำ ติดหูให้ด้วย";
                break;
            case "c_chm40":
                result = "หมวกนักบัญชาการของกิ้งก่า";
                break;
            case "c_chm41":
                result = "หมวกนักบัญชาการของกิ้งก่า";
                break;
            case "c_chm42":
                result = "หมวกนักบัญชาการของกิ้งก่า";
                break;
            case "c_chm45":
                result = "แว่นนักเล่นกีต้าร์ของกิ้งก่า มีไว้เท่แต่ก็เท่จริง";
                break;
            case "c_chm47":
                result = "หมวกตั๊กแตน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_chm48":
                result = "หมวกตั๊กแตน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_chm50":
                result = "หมวกสำหรับมือธนูชั้นสูงของกิ้งก่า";
                break;
            case "c_chm51":
                result = "หมวกสำหรับมือธนูชั้นสูงของกิ้งก่า";
                break;
            case "c_chm52":
                result = "หมวกสำหรับมือธนูชั้นสูงของกิ้งก่า";
                break;
            case "c_chm65":
                result = "หมวกนักรบสไตล์จีนของกิ้งก่า";
                break;
            case "c_chm80":
                result = "หมวกเหล็กสีทองสำหรับแม่ทัพกิ้งก่า";
                break;
            // c_rab follows the same numbering as c_chm, including one text shared by 10 to 12.
            case "c_rab5":
                result = "หมวกกบของกระต่าย ของรักของห่วงตั้งแต่วัยอนุบาล";
                break;
            case "c_rab10":
                result = "หมวกพลยิงของกระต่าย";
                break;
            case "c_rab11":
                result = "หมวกพลยิงของกระต่าย";
                break;
            case "c_rab12":
                result = "หมวกพลยิงของกระต่าย";
                break;
            case "c_rab15":
                result = "หมวกกะลาสีของกระต่าย เข้าคู่กับชุดกะลาสีแล้วน่ารักสุดสองคาบสมุทร";
                break;
            case "c_rab19":
                result = "หมวกเห็ดของกระต่าย ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_rab21":
                result = "หมวกพยาบาลของกระต่าย";
                break;
            case "c_rab22":
                result = "หมวกแม่ค้าเร่ของกระต่าย";
                break;
            case "c_rab23":
                result = "หมวกพยาบาลของกระต่าย";
                break;
            case "c_rab24":
                result = "หมวกแม่ค้าเร่ของกระต่าย";
                break;
            case "c_rab25":
                result = "หมวกทหารแพทย์ของกระต่าย ตะเบ๊ะอย่างถูกต้องถึงจะสง่า";
                break;
            case "c_rab31":
                result = "หมวกนักเล่นแร่แปรธาตุของกระต่าย";
                break;
            case "c_rab32":
                result = "หมวกแม่ค้าผู้มั่งคั่งของกระต่าย";
                break;
            case "c_rab33":
                result = "หมวกนักเล่นแร่แปรธาตุของกระต่าย";
                break;
            case "c_rab34":
                result = "หมวกแม่ค้าผู้มั่งคั่งของกระต่าย";
                break;
            case "c_rab35":
                result = "หมวกแม่มดน้อยของกระต่าย";
                break;
            case "c_rab36":
                result = "หมวกของกระต่ายที่ได้มาจากอิทารุส เห็นว่าเป็นของอิทารุสตอนเด็กๆ";
                break;
            case "c_rab40":
                result = "หมวกมหาอำมาตย์ของกระต่าย";
                break;
            case "c_rab41":
                result = "หมวกมหาอำมาตย์ของกระต่าย";
                break;
            case "c_rab42":
                result = "หมวกมหาอำมาตย์ของกระต่าย";
                break;
            case "c_rab45":
                result = "หมวกนักเล่นคีย์ตาร์ของกระต่าย";
                break;
            case "c_rab47":
                result = "หมวกมด ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_rab48":
                result = "หมวกมด ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_rab50":
                result = "หมวกมือปืนชั้นสูงของกระต่าย";
                break;
            case "c_rab51":
                result = "หมวกมือปืนชั้นสูงของกระต่าย";
                break;
            case "c_rab52":
                result = "หมวกมือปืนชั้นสูงของกระต่าย";
                break;
            case "c_rab65":
                result = "หมวกสไตล์สเปนของกระต่าย";
                break;
            case "c_rab80":
                result = "หมวกเทพของกระต่าย";
                break;
            // c_mol follows the same numbering as c_chm and c_rab, with 10 to 12 included and
            // sharing one text.
            case "c_mol5":
                result = "หมวกถังของตุ่น แม้แต่ถังตุ่นยังมองว่าเป็นพวกเดียวกัน";
                break;
            case "c_mol10":
                result = "แว่นวิศวกรของตุ่น";
                break;
            case "c_mol11":
                result = "แว่นวิศวกรของตุ่น";
                break;
            case "c_mol12":
                result = "แว่นวิศวกรของตุ่น";
                break;
            case "c_mol15":
                result = "หมวกกะลาสีของตุ่น สูบไปค์ด้วยพร้อมออกเรือทันที";
                break;
            case "c_mol19":
                result = "หมวกแตงโมของตุ่น ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mol21":
                result = "หมวกหน่วยทหารราบของตุ่น";
                break;
            case "c_mol22":
                result = "หมวกจักรกลไอน้ำของตุ่น";
                break;
            case "c_mol23":
                result = "หมวกหน่วยทหารราบของตุ่น";
                break;
            case "c_mol24":
                result = "หมวกจักรกลไอน้ำของตุ่น";
                break;
            case "c_mol25":
                result = "หมวกนักเป่าทรัมเป็ตของตุ่น ใส่แล้วดูดีขึ้นมากๆๆ!!";
                break;
            case "c_mol31":
                result = "หมวกพลระเบิดของตุ่น";
                break;
            case "c_mol32":
                result = "หมวกวิศวกรจักรกลของตุ่น";
                break;
            case "c_mol33":
                result = "หมวกพลระเบิดของตุ่น";
                break;
            case "c_mol34":
                result = "หมวกวิศวกรจักรกลของตุ่น";
                break;
            case "c_mol35":
                result = "วิกผมเลียนแบบ มีน็อตเสียบค้างไม่หลุด";
                break;
            case "c_mol36":
                result = "หมวกเหล็กที่ดร.แซปป้ามอบให้ตุ่น";
                break;
            case "c_mol40":
                result = "หมวกกัปตันของตุ่น";
                break;
            case "c_mol41":
                result = "หมวกกัปตันของตุ่น";
                break;
            case "c_mol42":
                result = "หมวกกัปตันของตุ่น";
                break;
            case "c_mol45":
                result = "วิกทรงแอฟโร่ของตุ่น ซ่อนอุปกรณ์ต่างๆได้ด้วย";
                break;
            // c_mol47 and c_mol48 return different texts. In every other group, 47 and 48 share
            // one text, so a caller that treats the pair as interchangeable gets two different
            // strings only here.
            case "c_mol47":
                result = "หมวกผึ้ง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mol48":
                result = "หมวกของตุ่น ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mol50":
                result = "หมวกวิศวกรชั้นสูงของตุ่น";
                break;
            case "c_mol51":
                result = "หมวกวิศวกรชั้นสูงของตุ่น";
                break;
            case "c_mol52":
                result = "หมวกวิศวกรชั้นสูงของตุ่น";
                break;
            case "c_mol65":
                result = "หมวกชนเผ่าพื้นเมืองอัฟริกาของตุ่น";
                break;
            case "c_mol80":
                result = "หมวกเทพของตุ่น";
                break;
            // c_mnk follows the same numbering with 10 to 12 included. Its 21 to 24 and 31 to 34
            // ranges use four different texts, alternating within each range as in most groups.
            case "c_mnk5":
                result = "หมวกสำหรับใส่นอนของลิง กันผมยุ่งขณะหลับ";
                break;
            case "c_mnk10":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตของลิง";
                break;
            case "c_mnk11":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตของลิง";
                break;
            case "c_mnk12":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตของลิง";
                break;
            case "c_mnk15":
                result = "หมวกบังแดดของลิง แค่กันแดดที่ตาก็เพียงพอแล้ว";
                break;
            case "c_mnk19":
                result = "หมวกกระบองเพชรของลิง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mnk21":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตไฟของลิง";
                break;
            case "c_mnk22":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตดินของลิง";
                break;
            case "c_mnk23":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตไฟของลิง";
                break;
            case "c_mnk24":
                result = "ผ้าคาดหัวผู้อัญเชิญภูตดินของลิง";
                break;
            case "c_mnk25":
                result = "หมวกมายากลของลิง จะมีอิทารุสออกมาจากหมวกไหมนะ";
                break;
            case "c_mnk31":
                result = "หมวกผู้บวงสรวงแห่งเพลิงของลิง";
                break;
            case "c_mnk32":
                result = "ผ้าคาดหัวผู้บวงสรวงแห่งหินของลิง";
                break;
            case "c_mnk33":
                result = "หมวกผู้บวงสรวงแห่งเพลิงของลิง";
                break;
            case "c_mnk34":
                result = "ผ้าคาดหัวผู้บวงสรวงแห่งหินของลิง";
                break;
            case "c_mnk35":
                result = "หน้ากากครอบหัวรูปฟักทองโดนขวานจาม";
                break;
            case "c_mnk36":
                result = "ทรงผมที่บาบูนตัดให้ลิง หล่อแบบนี้ลิงสาวเป็นอันหลง";
                break;
            case "c_mnk40":
                result = "หมวกคนทรงศักดิ์สิทธิ์ของลิง";
                break;
            case "c_mnk41":
                result = "หมวกคนทรงศักดิ์สิทธิ์ของลิง";
                break;
            case "c_mnk42":
                result = "หมวกคนทรงศักดิ์สิทธิ์ของลิง";
                break;
            case "c_mnk45":
                result = "ผ้าคาดหัวสำหรับนักร้องเพลงคันทรี่ของลิง";
                break;
            case "c_mnk47":
                result = "ผ้าคาดหัวแมงมุม ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mnk48":
                result = "ผ้าคาดหัวแมงมุม ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_mnk50":
                result = "หมวกผู้อัญเชิญชั้นสูงของลิง";
                break;
            case "c_mnk51":
                result = "หมวกผู้อัญเชิญชั้นสูงของลิง";
                break;
            case "c_mnk52":
                result = "หมวกผู้อัญเชิญชั้นสูงของลิง";
                break;
            case "c_mnk65":
                result = "หมวกนักสืบอังกฤษของลิง";
                break;
            case "c_mnk80":
                result = "หมวกเทพของลิง";
                break;
            // c_shp has no 10 to 12, like c_bsn, c_pnd, c_whl and c_bat, so getDes("c_shp10")
            // returns string.Empty.
            case "c_shp5":
                result = "หมวกแกะของแกะ";
                break;
            case "c_shp15":
                result = "หมวกครอบหัวประดับดอกไม้ของแกะ ใส่แล้วเหมือนสาวชาวเกาะมาก";
                break;
            case "c_shp19":
                result = "หมวกมะเขือของแกะ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_shp21":
                result = "หมวกนักบวชผู้เยียวยาของแกะ";
                break;
            case "c_shp22":
                result = "ผ้าคาดหัวคนทรงของแกะ";
                break;
            case "c_shp23":
                result = "หมวกนักบวชผู้เยียวยาของแกะ";
                break;
            case "c_shp24":
                result = "ผ้าคาดหัวคนทรงของแกะ";
                break;
            case "c_shp25":
                result = "ผ้าโพสหัวสาวเสิร์ฟของแกะ ป้องกันเส้นขนตกบนอาหาร ชิมิชิมิ";
                break;
            case "c_shp31":
                result = "หมวกบาทหลวงของแกะ";
                break;
            case "c_shp32":
                result = "ผ้าคาดหัวคนทรงแห่งแสงของแกะ";
                break;
            case "c_shp33":
                result = "หมวกบาทหลวงของแกะ";
                break;
            case "c_shp34":
                result = "ผ้าคาดหัวคนทรงแห่งแสงของแกะ";
                break;
            case "c_shp35":
                result = "ดอกลีลาวดีทัดหูของแกะ";
                break;
            case "c_shp36":
                result = "หมวกผ้าของแกะที่ได้จากคุณจิงโจ้";
                break;
            case "c_shp40":
                result = "หมวกผู้ร่ายเวทแห่งสวรรค์ของแกะ";
                break;
            case "c_shp41":
                result = "หมวกผู้ร่ายเวทแห่งสวรรค์ของแกะ";
                break;
            case "c_shp42":
                result = "หมวกผู้ร่ายเวทแห่งสวรรค์ของแกะ";
                break;
            case "c_shp45":
                result = "หมวกนักร้องสำหรับแกะ แนวกอธิคก็เข้ากันดีนะ";
                break;
            case "c_shp47":
                result = "หมวกมอธ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_shp48":
                result = "หมวกมอธ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_shp50":
                result = "หมวกนักบวชชั้นสูงของแกะ";
                break;
            case "c_shp51":
                result = "หมวกนักบวชชั้นสูงของแกะ";
                break;
            case "c_shp52":
                result = "หมวกนักบวชชั้นสูงของแกะ";
                break;
            case "c_shp65":
                result = "หมวกสไตล์รัซเซียของแกะ";
                break;
            case "c_shp80":
                result = "หมวกเทพของแกะ";
                break;
            // c_pgn includes 10 to 12, which share one text, and otherwise keeps the numbering
            // common to the groups from c_wlf on.
            case "c_pgn5":
                result = "หมวกคนจนของเพนกวิน มีกลิ่นขยะติดด้วย";
                break;
            case "c_pgn10":
                result = "หมวกพ่อมดพื้นฐานของเพนกวิน";
                break;
            case "c_pgn11":
                result = "หมวกพ่อมดพื้นฐานของเพนกวิน";
                break;
            case "c_pgn12":
                result = "หมวกพ่อมดพื้นฐานของเพนกวิน";
                break;
            case "c_pgn15":
                result = "มาลัยประดับหัวของเพนกวิ้น เพิ่มพลังโยกย้ายส่ายเอวให้สนุกยิ่งขึ้น";
                break;
            case "c_pgn19":
                result = "หมวกมูโป้หิมะของเพนกวิน ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pgn21":
                result = "หมวกพ่อมดดวงดาวของเพนกวิน";
                break;
            case "c_pgn22":
                result = "หมวกพ่อมดน้ำแข็งของเพนกวิน";
                break;
            case "c_pgn23":
                result = "หมวกพ่อมดดวงดาวของเพนกวิน";
                break;
            case "c_pgn24":
                result = "หมวกพ่อมดน้ำแข็งของเพนกวิน";
                break;
            case "c_pgn25":
                result = "หมวกนักดับเพลิงของเพนกวิน ไบสันทุบก็ไม่แตก";
                break;
            case "c_pgn31":
                result = "หมวกจอมเวทแห่งดวงดาวของเพนกวิน";
                break;
            case "c_pgn32":
                result = "หมวกจอมเวทน้ำแข็งของเพนกวิน";
                break;
            case "c_pgn33":
                result = "หมวกจอมเวทแห่งดวงดาวของเพนกวิน";
                break;
            case "c_pgn34":
                result = "หมวกจอมเวทน้ำแข็งของเพนกวิน";
                break;
            case "c_pgn35":
                result = "ที่คาดหัวรูปสามเหลี่ยมที่จะคาดให้กับผู้ที่ตายแล้ว";
                break;
            case "c_pgn36":
                result = "หมวกจอมเวทย์ของเพนกวิน ที่ได้จากเร็กกุ รับรองไม่เยี่ยมแบ๊ด";
                break;
            case "c_pgn40":
                result = "หมวกจ้าวแห่งจอมเวทของเพนกวิน";
                break;
            case "c_pgn41":
                result = "หมวกจ้าวแห่งจอมเวทของเพนกวิน";
                break;
            case "c_pgn42":
                result = "หมวกจ้าวแห่งจอมเวทของเพนกวิน";
                break;
            case "c_pgn45":
                result = "วิกสีชมพูของเพนกวิ้น เดิ้นนำสมัยสุดๆ";
                break;
            case "c_pgn47":
                result = "หมวกยุง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pgn48":
                result = "หมวกยุง ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_pgn50":
                result = "หมวกนักเวทชั้นสูงของเพนกวิน";
                break;
            case "c_pgn51":
                result = "หมวกนักเวทชั้นสูงของเพนกวิน";
                break;
            case "c_pgn52":
                result = "หมวกนักเวทชั้นสูงของเพนกวิน";
                break;
            case "c_pgn65":
                result = "หมวกสไตล์ฝรั่งเศษของเพนกวิ้น";
                break;
            case "c_pgn80":
                result = "หมวกเทพของเพนกวิน";
                break;
            // c_bat is the last per-group block and, like c_shp, lacks 10 to 12. After it, the
            // switch goes back over the groups from c_wlf to c_bat to add their 60, 61 and 62
            // codes; c_all, c_mal and c_fem get none.
            case "c_bat5":
                result = "หมวกอาบน้ำของค้างคาว สำหรับหมักผมให้นุ่มสลวย";
                break;
            case "c_bat15":
                result = "หมวกปีกบานสีชมพูของค้างคาว คุณหนูเท่านั้นที่จะเคียงคู่กับหมวกใบนี้";
                break;
            case "c_bat19":
                result = "หมวกฟักทองของค้างคาว ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bat21":
                result = "หมวกผู้ใช้มนตร์ดำของค้างคาว";
                break;
            case "c_bat22":
                result = "หน้ากากของค้างคาวนักเวทมายา";
                break;
            case "c_bat23":
                result = "หมวกผู้ใช้มนตร์ดำของค้างคาว";
                break;
            case "c_bat24":
                result = "หน้ากากของค้างคาวนักเวทมายา";
                break;
            case "c_bat25":
                result = "หมวกคุณครูของค้างคาว มีใครสงสัยในบทเรียนมั้ยจ๊ะ";
                break;
            case "c_bat31":
                result = "หมวกผู้เรียกเงาของค้างคาว";
                break;
            case "c_bat32":
                result = "ที่คาดผมผู้ใช้เวทแห่งความฝัน ของค้างคาว";
                break;
            case "c_bat33":
                result = "หมวกผู้เรียกเงาของค้างคาว";
                break;
            case "c_bat34":
                result = "ที่คาดผมผู้ใช้เวทแห่งความฝัน ของค้างคาว";
                break;
            case "c_bat35":
                result = "มงกุฎจิ๋วสีแดงของแวมไพร์ เก็บเลือดสำรองไว้ดื่มยามหิว";
                break;
            case "c_bat36":
                result = "หมวกของค้างคาวที่ได้จากกิ้งก่าสาวนักผจญภัย";
                break;
            case "c_bat40":
                result = "มงกุฎราชินีของค้างคาว";
                break;
            case "c_bat41":
                result = "มงกุฎราชินีของค้างคาว";
                break;
            case "c_bat42":
                result = "มงกุฎราชินีของค้างคาว";
                break;
            case "c_bat45":
                result = "แว่นสำหรับใส่ขึ้นเวทีของค้างคาว คาดไว้ก็สวยแล้ว";
                break;
            case "c_bat47":
                result = "แว่นผีเสื้อ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bat48":
                result = "แว่นผีเสื้อ ช่วยป้องกันสถานะผิดปกติ";
                break;
            case "c_bat50":
                result = "หมวกนักเวทแห่งความมืดชั้นสูงของค้างคาว";
                break;
            case "c_bat51":
                result = "หมวกนักเวทแห่งความมืดชั้นสูงของค้างคาว";
                break;
            case "c_bat52":
                result = "หมวกนักเวทแห่งความมืดชั้นสูงของค้างคาว";
                break;
            case "c_bat65":
                result = "ปิ่นปักผมสไตล์ญี่ปุ่นของค้างคาว";
                break;
            case "c_bat80":
                result = "หมวกเทพของค้างคาว";
                break;
            // This block covers twelve groups with three codes each. Within each group, all three
            // codes return one shared text, giving thirty-six labels and twelve distinct strings.
            // A switch picks a label by value, not by position, so keeping these apart from their
            // group blocks changes no result. A new code can go anywhere in the switch, but C#
            // rejects two identical case labels at compile time, so a code already present must be
            // edited where it stands.
            case "c_wlf60":
                result = "เกราะหมวกในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
                break;
            case "c_wlf61":
                result = "เกราะหมวกในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
                break;
            case "c_wlf62":
                result = "เกราะหมวกในตำนานของหมาป่า มีพลังแห่งเปกาซัสสถิตอยู่ภายใน";
                break;
            case "c_bsn60":
                result = "เกราะหมวกในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
                break;
            case "c_bsn61":
                result = "เกราะหมวกในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
                break;
            case "c_bsn62":
                result = "เกราะหมวกในตำนานของไบสัน มีพลังแห่งไตตันสถิตอยู่ภายใน";
                break;
            case "c_pnd60":
                result = "เกราะหมวกในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
                break;
            case "c_pnd61":
                result = "เกราะหมวกในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
                break;
            case "c_pnd62":
                result = "เกราะหมวกในตำนานของแพนด้า มีพลังแห่งยักษ์สถิตอยู่ภายใน";
                break;
            case "c_whl60":
                result = "เกราะหมวกในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
                break;
            case "c_whl61":
                result = "เกราะหมวกในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
                break;
            case "c_whl62":
                result = "เกราะหมวกในตำนานของวาฬ มีพลังแห่งมังกรสถิตอยู่ภายใน";
                break;
            case "c_cat60":
                result = "เกราะหมวกในตำนานของแมว มีพลังแห่งเซคเม็ธถิตอยู่ภายใน";
                break;
            case "c_cat61":
                result = "เกราะหมวกในตำนานของแมว มีพลังแห่งเซคเม็ธถิตอยู่ภายใน";
                break;
            case "c_cat62":
                result = "เกราะหมวกในตำนานของแมว มีพลังแห่งเซคเม็ธถิตอยู่ภายใน";
                break;
            case "c_chm60":
                result = "เกราะหมวกในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
                break;
            case "c_chm61":
                result = "เกราะหมวกในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
                break;
            case "c_chm62":
                result = "เกราะหมวกในตำนานของกิ้งก่า มีพลังแห่งไฮดร้าสถิตอยู่ภายใน";
                break;
            case "c_rab60":
                result = "เกราะหมวกในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
                break;
            case "c_rab61":
                result = "เกราะหมวกในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
                break;
            case "c_rab62":
                result = "เกราะหมวกในตำนานของกระต่าย มีพลังแห่งนางเงือกสถิตอยู่ภายใน";
                break;
            case "c_mol60":
                result = "เกราะหมวกในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ภายใน";
                break;
            case "c_mol61":
                result = "เกราะหมวกในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ภายใน";
                break;
            case "c_mol62":
                result = "เกราะหมวกในตำนานของตุ่น มีพลังแห่งกษัตริย์ไมดาสสถิตอยู่ภายใน";
                break;
            case "c_mnk60":
                result = "เกราะหมวกในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
                break;
            case "c_mnk61":
                result = "เกราะหมวกในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
                break;
            case "c_mnk62":
                result = "เกราะหมวกในตำนานของลิง มีพลังแห่งเมฟิสโตสถิตอยู่ภายใน";
                break;
            case "c_shp60":
                result = "เกราะหมวกในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
                break;
            case "c_shp61":
                result = "เกราะหมวกในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
                break;
            case "c_shp62":
                result = "เกราะหมวกในตำนานของแกะ มีพลังแห่งนางฟ้าเซราฟิมสถิตอยู่ภายใน";
                break;
            case "c_pgn60":
                result = "เกราะหมวกในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
                break;
            case "c_pgn61":
                result = "เกราะหมวกในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
                break;
            case "c_pgn62":
                result = "เกราะหมวกในตำนานของเพนกวิ้น มีพลังแห่งฟินิกส์สถิตอยู่ภายใน";
                break;
            case "c_bat60":
                result = "เกราะหมวกในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
                break;
            case "c_bat61":
                result = "เกราะหมวกในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
                break;
            case "c_bat62":
                result = "เกราะหมวกในตำนานของค้างคาว มีพลังแห่งลิลิธสถิตอยู่ภายใน";
                break;
        }
        // Each matched label ends in break, so at most one assignment runs per call. The returned
        // value is either the single literal for nCode or the initial empty string. The method has
        // no other exit and throws nothing of its own.
        return result;
    }

    /// <summary>
    /// Main is empty and virtual, so it does nothing here and a derived class may override it. It
    /// is not one of the message names Unity calls on a MonoBehaviour by itself, so it runs only
    /// when some code calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
