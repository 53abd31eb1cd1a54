/// <summary>
/// Maps item codes for mounts and pets to Thai description text through two MonoBehaviour classes,
/// each with one static getDes lookup. A caller passes a code string and gets back the matching
/// description, or an empty string when the code has no entry. No instance is needed, and nothing
/// is cached or shared between calls. Each lookup is an if/else chain of exact, case-sensitive
/// string comparisons tested in order, and the first match decides the result. Mount codes here
/// start with o_ and pet codes with p_, and each class holds only its own set, so asking
/// MountData_th for "p_lcr" returns empty text.
/// </summary>
[System.Serializable]
public class MountData_th :UnityEngine.MonoBehaviour {
    /// <summary>
    /// Empty constructor. The class has no fields, so there is no per-instance state to set up, and
    /// getDes works without any instance.
    /// </summary>
    public MountData_th(){
    }
    /// <summary>
    /// Returns the mount description for nCode by walking the if/else chain below. The first equal
    /// code assigns its text, and the remaining branches are skipped because of the else links.
    /// Unknown codes fall through every test and return string.Empty.
    /// </summary>
    public static string getDes(string nCode){
        // Starts as string.Empty, so an unknown, null or empty code returns empty text rather than
        // null, and callers can use the result directly.
        var description = string.Empty;
        // Local copy of the parameter, which every comparison below reads. Reassigning nCode
        // inside the chain would not affect these tests.
        var code = nCode;
        // The string == operator compares ordinally and is case-sensitive, and a null code simply
        // matches nothing without throwing. So "O_ALL1" or "o_all1 " with a trailing space return
        // empty text, and so does "o_all8", because the shown codes jump from o_all7 to o_all9.
        if (code == "o_all1")
            description = "มูโป้สีฟ้าสำหรับขี่ ใช้ 1 mana (speed 7)";
        else
        if (code == "o_all2")
            description = "มูโป้สีแดงสำหรับขี่ ใช้ 1 mana (speed 9)";
        else
        if (code == "o_all3")
            description = "มูโป้เกราะสีฟ้าสำหรับขี่ สามารถโจมตีได้ + 20 all stats ใช้ 2 mana (speed 8)";
        else
        if (code == "o_all4")
            description = "มูโป้เกราะสีแดงสำหรับขี่ สามารถโจมตีได้ + 20 all stats ใช้ 2 mana (speed 8)";
        else
        if (code == "o_all5")
            description = "มูโป้เกราะสีทองสำหรับขี่ สามารถโจมตีได้ + 50 all stats ใช้ 3 mana (speed 9)";
        else
        if (code == "o_all6")
            description = "มูโป้กองคาราวาน พกพาความสนุกไปทุกที่ ใช้ 1 mana (speed 6)";
        else
        if (code == "o_all7")
            description = "พาหนะภูตแห่งความตาย สำหรับขี่ สามารถวิ่งบนอากาศได้  ใช้ 2 mana (speed 10)";
        else
        if (code == "o_all9")
            description = "เครื่องเรียกหุ่นยักษ์รวมร่าง ใช้ได้ครั้งเดียวแล้วหายไป ใช้ 90 mana";
        else
        if (code == "o_bug1")
            description = "ไลอ้อนบั๊กสำหรับขี่ ใช้ 4 mana (+22 atk, +22 vit, speed 6)";
        else
        if (code == "o_bug2")
            description = "เวิร์มบั๊กสำหรับขี่ ใช้ 5 mana (+125 vit, speed 3)";
        else
        if (code == "o_dun1")
            description = "ปูขี่สำหรับหมาป่า ไบสัน แพนด้า และ วาฬ ใช้ 20 mana (+30 atk, +30 def)";
        else
        if (code == "o_dun2")
            description = "มัมมี่สำหรับขี่ ของแมว กิ้งก่า ตุ่น และ กระต่าย ใช้ 20 mana (+30 agi, +30 vit)";
        else
        if (code == "o_dun3")
            description = "เพนกวิ้นน้ำแข็งสำหรับขี่ ของลิง เพนกวิ้น แกะ และ ค้างคาว ใช้ 20 mana (+30 cha, +30 tal)";
        else
        if (code == "o_mol1")
            description = "หุ่นยนต์สปายของตุ่น ใช้บินไปสำรวจสิ่งต่างๆ ใช้ได้ครั้งเดียวแล้วหายไป ใช้ 1 mana (1 minutes)";
        else
        if (code == "o_mol2")
            description = "รถถังของตุ่น ใช้ 5 mana (+50 def, +50vit, speed 3)";
        else
        if (code == "o_mol3")
        {
            // This is the last mount branch, and its braces do not change behaviour; it is matched
            // like the others. Any new mount code has to be added as another else-if link, or it
            // will fall through to the empty result.
            description = "ป้อมปืนยักษ์ของตุ่น ใช้ 50 mana (require geniusInvention)";
        }
        // Reached for every input. It holds the matched text, or the initial string.Empty when no
        // branch matched, for example for "o_mol4".
        return description;
    }
    /// <summary>
    /// Parameterless instance method with an empty body. getDes neither calls it nor depends on it.
    /// </summary>
    public void Main(){
    }
}

/// <summary>
/// Pet counterpart of MountData_th, with the same structure and the same behaviour on unknown
/// input, but it only recognises p_ codes. Passing "o_all1" here returns empty text.
/// </summary>
[System.Serializable]
public class PetData_th :UnityEngine.MonoBehaviour {
    /// <summary>
    /// Empty constructor. Like the mount class, this one keeps no fields, so getDes needs no
    /// instance.
    /// </summary>
    public PetData_th(){
    }
    /// <summary>
    /// Returns the pet description for nCode by testing the codes below in order and stopping at
    /// the first equal one. If none matches, it returns the string.Empty set before the chain.
    /// Unlike the mount texts, most pet texts carry no mana or speed figures.
    /// </summary>
    public static string getDes(string nCode){
        // string.Empty is the result for any code missing from the chain, including null.
        var description = string.Empty;
        // All branches compare this local, not nCode directly.
        var code = nCode;
        // The comparisons are exact and case-sensitive, so "p_lcr" matches its branch below but
        // "P_LCR" does not. The numbered p_all codes are not contiguous (1 to 4, 11, 12, 21, 22),
        // so, for instance, "p_all5" returns empty.
        if (code == "p_all1")
            description = "ลูกโป่งที่ระลึก เพิ่ม mana ให้กับ AlphaTester และ Bug Catcher!";
        else
        if (code == "p_all2")
            description = "ลูกโป่งที่ระลึก เพิ่มโชคให้กับ CloseBeta Player!";
        else
        if (code == "p_all3")
            description = "ลูกโป่งที่ระลึกวันแม่";
        else
        if (code == "p_all4")
            description = "ลูกโป่งที่ระลึกวันพ่อ";
        else
        if (code == "p_all11")
            description = "smash ball ลูกเล็ก ของที่ระลึกสำหรับหน้าร้อน";
        else
        if (code == "p_all12")
            description = "ลูกบอลที่ระลึกช่วงยูโร 2012 เล่นกันเป็นกลุ่มกับเพื่อนยิ่งสนุก";
        else
        if (code == "p_all21")
            description = "ว่าวจุฬาไทยรุ่นสุดอนุรักษ์ จากเทศกาลวันเด็ก";
        else
        if (code == "p_all22")
            description = "ว่าวปักเป้ารุ่นพิมพ์นิยม จากเทศกาลวันเด็ก";
        else
        if (code == "p_all22")
            description = "ว่าวผีเสื้อสีสันสดใส เพิ่มชีวาให้กับท้องฟ้า วันเด็ก";
        else
        if (code == "p_all22")
            description = "ว่าวงูเลื้อยบนฟ้า เพิ่ม ความสนุกสุดคลาสสิคให้ กับวันเด็ก";
        else
        if (code == "p_lcr")
            description = "แครอนน้อยขาสั้น เดินต้วมเตี้ยม";
        else
        if (code == "p_lcp")
            description = "แครอนตัวน้อยสีม่วง หายากพิเศษ";
        else
        if (code == "p_lmp")
            description = "มูโป้น้อยจอมควบ ฝึกให้ดีปลาวาฬก็แบกพาวิ่งควบได้";
        else
        if (code == "p_lpp")
            description = "เป็ปปอนน้อยจอมหมุน อนาคตนักบัลเลต์ปอนแน่นอน";
        else
        if (code == "p_lct")
            description = "แคคทอนน้อย เดินได้ด้วยขาก่อนที่จะฝังรากโตเป็นแคคทัน";
        else
        if (code == "p_lcc")
            description = "โคคอนน้อยนักกระดึ๊บ น้ำมะพร้าวในปากดื่มได้นะ";
        else
        if (code == "p_lpk")
            description = "พัมพ์ก้อนน้อยจอมกลิ้ง กลิ้งหลุนๆๆกลุกๆๆ";
        else
        if (code == "p_lml")
            description = "เมล่อนน้อย ช่วยป้องกันสถานะ cut ตามเลเวล";
        else
        if (code == "p_lbd")
            description = "เมล่อนน้อยห่อของขวัญผูกโบว์ พลังเติบโตตามค่าเงิน";
        else
        if (code == "p_lcs")
            description = "แครอนหน่วยห่วงชูชีพกู้ภัย รายได้ทั้งหมดสมทบทุนผู้ประสบภัยน้ำท่วม";
        else
        if (code == "p_lms")
            description = "มูโป้พิเศษรุ่นห่วงชูชีพกู้ภัย รายได้ทั้งหมดสมทบทุนผู้ประสบภัยน้ำท่วม";
        else
        if (code == "p_lps")
            description = "เป็ปปอนพิเศษรุ่นห่วงชูชีพกู้ภัย รายได้ทั้งหมดสมทบทุนผู้ประสบภัยน้ำท่วม";
        else
        if (code == "p_lmc")
            description = "แครอนนักชกรุ่น Veggie Weight โจมตีหนักใส่คนที่เข้าใกล้";
        else
        if (code == "p_lmn")
            description = "เป็ปปอนพัดกระดาษรุ่นเล่นตลก ฟาดเพรียะสนั่น โจมตีรัวใส่คนที่เข้าใกล้";
        else
        if (code == "p_lmo")
            description = "โคคอนจอมสูบไปป์ รุ่นเป่าฟองสบู่น้ำหอม โจมตีคนที่เข้าในระยะ";
        else
        if (code == "p_ldc")
            description = "ผีแครอนน้อย คอยถอดหัวมาหลอกเหล่าสัตว์หาง";
        else
        if (code == "p_ldm")
            description = "ผีมูโป้น้อย อดีตจ้าวลมกรดแม้แต่ผิวหนังยังปลิวหลุดหมด";
        else
        if (code == "p_ldp")
            description = "ผีเป็ปปอนน้อย ชอบแอบตามเงียบๆ";
        else
        if (code == "p_ldt")
            description = "ผีแคกทอนน้อย มีชีวิตนิรันดร์ไม่มีวันตาย";
        else
        if (code == "p_ldn")
            description = "ผีโคคอนน้อย ถูกคืนชีพจากอุบัติเหตุกับระเบิด";
        else
        if (code == "p_ldk")
            description = "ผีพัมพ์ก้อนน้อย จะตามหลอกหลอนผู้เป็นเจ้าของจอบตลอดคืน";
        else
        if (code == "p_lck")
            description = "แครอนเค้ก สัตว์เลี้ยงที่ระลึกห้าปี 12 หาง";
        else
        if (code == "p_lpd")
            description = "ดิสโก้เปบปอน สัตว์เลี้ยงที่ระลึกห้าปี 12 หาง";
        else
        if (code == "p_srp")
            description = "แพนด้าแดงตัวจ้อย ติดตามช่วยจัดการเอกสาร ในทุกภารกิจ";
        else
        if (code == "p_sss")
            description = "ลูกหัวหน้าสกังค์ตัวน้อย ในชุดซานต้า รับเทศกาลปีใหม่ 2013";
        else
        if (code == "p_sbb")
            description = "หุ่นกระป๋องตัวเล็กของตุ่น";
        else
        if (code == "p_sfb")
            description = "แมลงดอกไม้สีขาวตัวเล็ก ส่งกลื่นหอมชวนสดชื่น";
        else
        if (code == "p_sam")
            description = "แอมโมไนท์ตัวจ้อย คอย ช่วยทำฟองอากาศ ปกป้องเจ้านาย";
        else
        if (code == "p_skm")
            description = "เมฆฝนปุ้มปุย อันสนใส ช่วยล้างสถานะ และลดน้ำหนัก";
        else
        if (code == "p_skz")
            description = "ผีร่มน้อย ที่ช่วยกางตัวเอง เพื่อปกป้องเจ้านาย";
        else
        if (code == "p_skr")
            description = "นินจาบัคบัคสีแดงผูกติดกับว่าว ลอยละล่องช่วยสอดส่อง";
        else
        if (code == "p_skg")
            description = "นินจาบัคบัคสีเขียวผูกติดกับว่าว ลอยละล่องช่วยสอดส่อง";
        else
        if (code == "p_sky")
            description = "นินจาบัคบัคสีเหลืองผูกติดกับว่าว ลอยละล่องช่วยสอดส่อง";
        else
        if (code == "p_skb")
            description = "นินจาบัคบัคสีฟ้าผูกติดกับว่าว ลอยละล่องช่วยสอดส่อง";
        else
        if (code == "p_skk")
            description = "นินจาบัคบัคสีดำผูกติดกับว่าว ลอยละล่องช่วยสอดส่อง";
        else
        if (code == "p_sob")
            description = "ไล้อ้อนบั๊กตัวจ้อย ช่วยเพิ่มพลังโจมตีให้ เจ้าของตามเลเวล";
        else
        if (code == "p_sgb")
            description = "ร๊อคบั๊กตัวจ้อย ช่วยเพิ่มพลังป้องกันให้ เจ้าของตามเลเวล";
        else
        if (code == "p_slb")
            description = "ลีฟบั๊กตัวจ้อย ช่วยเพิ่มความว่องไวให้ เจ้าของตามเลเวล";
        else
        if (code == "p_stb")
            description = "แฟ็ตบั๊กตัวจ้อย ช่วยเพิ่มพลังชีวิตให้ เจ้าของตามเลเวล";
        else
        if (code == "p_spb")
            description = "เปเปอร์บั๊กตัวจ้อย ช่วยเพิ่มความฉลาดให้ เจ้าของตามเลเวล";
        else
        if (code == "p_swb")
            description = "วอร์มบั๊กตัวจ้อย ช่วยเพิ่มเสน่ห์ให้ เจ้าของตามเลเวล";
        else
        if (code == "p_ssq")
            description = "สติงควีนตัวจ้อย ช่วยเพิ่มพรสวรรค์ให้ เจ้าของตามเลเวล";
        else
        if (code == "p_snb")
            description = "นีออนบั๊กตัวจ้อย ช่วยเพิ่มโชคให้ เจ้าของตามเลเวล";
        else
        if (code == "p_sim")
            description = "เพนกวิ้นน้ำแข็งไสที่มีชีวิต!!! กะดุ๊กๆๆๆๆๆเดินตามหลัง";
        else
        if (code == "p_sab")
            description = "อนุบิตัวน้อยผู้มาพร้อมกับพลัง แห่งวิญญาณแห่งความตาย";
        else
        if (code == "p_spg")
            description = "เพนกวิ้นสายเลือดแท้ที่ถูกจับย่อ ส่วน คอยช่วยเหลือเจ้านาย ยามวิกฤติ";
        else
        if (code == "p_spf")
            description = "ลูกปลาโจรสลัดหน้าโฉด ยืนหยัดสู้กับเจ้านายไม่ให้ล้มง่ายๆ";
        else
        if (code == "p_msb")
            description = "สกายบั๊กตัวจิ๊ว ที่มาพร้อมกับสายฟ้า";
        else
        if (code == "p_mcb")
            description = "คริสตัลบั๊กตัวจิ๊ว ปล่อยคริสตัลใส่ผู้ไม่หวังดี ที่เข้ามาใกล้";
        else
        if (code == "p_mab")
            description = "แมลงโบราณจอมหาเรื่อง แทงหนามใส่เป้าหมาย ในระยะไกล";
        else
        if (code == "p_mrb")
            description = "รีฟบั๊กตัวเล็ก เหมาะสำหรับกับผู้ชอบ อธิฐานกับดาวหาง";
        else
        if (code == "p_mmb")
            description = "ม็อคบัคตัวจิ๋ว ตัวเล็กแต่แรงเยอะใช่ย่อย";
        else
        if (code == "p_mgb")
            description = "โกลเด้นคิงตัวจิ๋วจอมก่อกวน ชอบใช้หอกแทงรบกวนอยู่เรื่อย";
        else
        if (code == "p_mnb")
            description = "เนเมซิสจิ๋วสุดโหด ยิงลำแสงใส่ชาวบ้านด้วยความโกรธ";
        // Returns the text of the first matching branch, or string.Empty. A code listed in the
        // mount class, such as "o_bug1", therefore yields empty text here.
        return description;
    }
    /// <summary>
    /// Empty instance method. Nothing in getDes relies on it being called.
    /// </summary>
    public void Main(){
    }
}
