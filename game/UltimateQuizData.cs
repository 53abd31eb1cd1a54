/*
 * Supplies a fixed bank of four-option quiz questions. A caller passes a question number to the
 * static GetQuizData and gets back a new UltimateQuizClass: q holds the question text, a through d
 * hold the four choices in display order, and r holds the lowercase letter of the correct choice.
 * The static maxQueston field sits beside it as a shared count that callers can read when picking
 * a number. Neither member keeps any per-call state, so calls can come in any order and no
 * component instance is needed. A number that matches no case label yields an object whose fields
 * this code never assigned.
 */
using UnityEngine;

/// <summary>
/// This attribute marks the type for serialization, but the class declares no instance fields, so
/// Unity has nothing per instance to store. All of its data is reached through static members.
/// </summary>
[System.Serializable]
public class UltimateQuizData : MonoBehaviour
{
    /// <summary>
    /// Unity never serializes static fields, so this attribute changes nothing in the Inspector.
    /// The value always starts from the initializer on the next line when the type is first used.
    /// </summary>
    [System.NonSerialized]
    public static int maxQueston = 240; //240
    
    /// <summary>
    /// Builds the question for number n by creating a new UltimateQuizClass and letting the switch
    /// fill its six string fields. Numbering starts at 1, not 0, so a zero-based index such as an
    /// array position must be raised by one before the call. For example, index 0 must become n =
    /// 1, and passing 0 itself returns an object the switch never touched. Each call makes a new
    /// object, so a caller may change or keep the result without affecting later calls for the same
    /// number.
    /// </summary>
    public static UltimateQuizClass GetQuizData(int n)
    {
        // The object is created before the switch so the method has something to return even when
        // n matches no label. In that case q, a, b, c, d and r keep whatever values
        // UltimateQuizClass gives them at construction, and the method never returns null.
        UltimateQuizClass data = new UltimateQuizClass();
        // There is no default branch, so negative numbers, 0 and anything above 244 skip every
        // case and go straight to the return. Each case writes q first, then the options a to d in
        // display order, then the key r. Each case ends with break, because C# does not let one
        // case run into the next.
        switch (n)
        {
            // Case 1 keys its answer to c, so the correct option is the text stored in data.c. The
            // key is a letter, not an index. Code that maps it to a button or an array slot must
            // treat "a" as the first option and "d" as the fourth: here "c" means the third slot,
            // index 2.
            case 1:
			// Every question and option string in this method is a literal. Nothing is loaded from
			// files or localization tables here, so changing wording means editing the matching
			// case.
			data.q = "ผักตัวไหนที่มีลักษณะการเคลื่อนที่ต่างจากเพื่อน";
			data.a = "แคคท็อน";
			data.b = "แครอน";
			data.c = "พัมพ์ก้อน";
			data.d = "มูโป้";
			data.r = "c";
             break;
            // The key here is a, the first option. Across the bank the correct answer falls on all
            // four letters, so the letter can't be predicted from a case's number or position.
            case 2:
			data.q = "โบลดาสที่เป็น Liger เกิดจากพ่อแม่สายพันธุ์อะไร";
			data.a = "พ่อสิงโต แม่เสือ";
			data.b = "พ่อเสือ แม่สิงโต";
			data.c = "สิงโตทั้งพ่อและแม่";
			data.d = "เสือทั้งพ่อและแม่";
			data.r = "a";
			break;
			// For counting questions like this one, the options are digits stored as strings, so
			// "3" to "6" are text. A caller that wants numeric comparison has to parse them.
			// Sorting them as strings would put "10" before "9".
			case 3:
			data.q = "ในเกม12 หาง มี  NPC ตุ่นทั้งหมดกี่ตัว";
			data.a = "3";
			data.b = "4";
			data.c = "5";
			data.d = "6";
			// r is b, which selects data.b, the string "4", as the correct answer.
			data.r = "b";
			break;
			case 4:
			data.q = "เวเนโร่มีเครื่องประดับอะไรที่ด้านหลัง";
			data.a = "พัดกระดาษ";
			data.b = "พิณน้ำแข็ง";
			data.c = "พัดน้ำแข็ง";
			data.d = "แท่งผลึกน้ำแข็ง";
			data.r = "b";
			break;
			// This case mixes Thai question text with English spell names in the options. The
			// strings are passed out unchanged, so whatever renders them must display both
			// scripts.
			case 5:
			data.q = "เร็กกุไม่เคยใช้เวทใดให้เห็น";
			data.a = "Mana Arc";
			data.b = "Meteora";
			data.c = "Ground Lock";
			data.d = "Fireball";
			// r is b, so "Meteora" in data.b is the expected answer. The other three English names
			// are distractors.
			data.r = "b";
			break;
			case 6:
			data.q = "ปาป๊าเพนกวิ้นใช้ท่าโจมตีใดไม่ได้";
			data.a = "เอาตัวไสลด์พุ่งชน";
			data.b = "ร่ายเวท Snowman";
			data.c = "กระพือปีกเรียกลูก";
			data.d = "ปาบอลหิมะ";
			data.r = "c";
			break;
			case 7:
			data.q = "มีมี่ใส่รองเท้าแบบใด";
			data.a = "รองเท้าแตะสีชมพู";
			data.b = "รองเท้าแตะสีขาว";
			data.c = "รองเท้าแตะสีม่วง";
			data.d = "รองเท้าหุ้มส้นสีชมพู";
			data.r = "b";
			break;
			case 8:
			data.q = "หลินหลินเคยโกรธซินฟูเพราะสาเหตุอะไร";
			data.a = "ซินฟูเคยแอบว่าหลินหลินอ้วน";
			data.b = "ซินฟูทำยอดขายได้ค่อนข้างน้อย";
			data.c = "ซินฟูทำของรักของหลินหลินหาย";
			data.d = "ซินฟูแอบไปกินอาหารที่ร้านจาม่อน";
			data.r = "d";
			break;
			case 9:
			data.q = "เข็มกลัดที่ติดกระเป๋าเป้ด้านหลังของ เพโด้ ลายอะไร";
			data.a = "มีมี่";
			data.b = "มูโป้";
			data.c = "แครอน";
			data.d = "พัมพ์ก้อน";
			data.r = "a";
			break;
			case 10:
			data.q = "ผักตัวไหนดุร้ายที่สุด";
			data.a = "แครอน";
			data.b = "เป็ปปอน";
			data.c = "โคคอน";
			data.d = "พัมพ์ก้อน";
			data.r = "d";
			break;
			case 11:
			data.q = "ขนนกสำหรับเขียนที่แพนด้าแดงใช้มีสีอะไร";
			data.a = "เหลือง";
			data.b = "ขาว";
			data.c = "เขียว";
			data.d = "แดง";
			data.r = "c";
			break;
			case 12:
			data.q = "คำใดไม่ใช่คำติดปากของ NPC ในฉากแคมป์ชายหาด";
			data.a = "หาตุ่นมาฝากข้าบ้างก็ดีนะ ฮาๆ";
			data.b = "ถ้าจะอ้วน ก็อ้วนเพราะของอร่อย";
			data.c = "ไม่พบอะไรน่าสนใจ";
			data.d = "อยากว่ายน้ำทะเล? รอก่อนนะ";
			data.r = "d";
			break;
			case 13:
			data.q = "ล้อของป้าย Notice Board มีทั้งหมดกี่ล้อ";
			data.a = "2 ล้อ";
			data.b = "4 ล้อ";
			data.c = "8 ล้อ";
			data.d = "ไม่มีล้อ";
			data.r = "c";
			break;
			// The options here are date strings. Nothing in this method parses them, so their form
			// is free and they are compared, if at all, only as plain text.
			case 14:
			data.q = "เกม 12 หาง  Open Beta วันที่เท่าไร";
			data.a = "27 เมษายน 2554";
			data.b = "4 พฤษภาคม 2554";
			data.c = "28 กุมภาพันธ์ 2554";
			data.d = "18 พฤษภาคม 2554";
			data.r = "a";
			break;
			case 15:
			data.q = "ถาดในมือขวาของอโคล่ามีอะไรอยู่";
			data.a = "เค้ก";
			data.b = "ขวดกับแก้ว";
			data.c = "ขวด";
			data.d = "แก้ว";
			data.r = "b";
			break;
			case 16:
			data.q = "ฟาอยากทานอะไรเป็นอาหารเช้าในเควส Don't skip your breakfast";
			data.a = "กล้วยช็อคโกแลต";
			data.b = "สลัดผัก";
			data.c = "ขนมปังกับกล้วย";
			data.d = "นม";
			data.r = "a";
			break;
			case 17:
			data.q = "ลายเสื้อด้านหลังของหลินหลินที่เป็นรูปขวดยามีสีอะไร";
			data.a = "ฟ้า";
			data.b = "แดง";
			data.c = "เขียว";
			data.d = "ชมพู";
			data.r = "b";
			break;
			case 18:
			data.q = "ชุดฮัลโลวีนของใครที่อวัยวะต่างๆ ยังอยู่ครบ";
			data.a = "ไบสัน";
			data.b = "เพนกวิ้น";
			data.c = "ลิง";
			data.d = "กิ้งก่า";
			data.r = "c";
			break;
			case 19:
			data.q = "เทพแสงชอบดื่มเครื่องดื่มอะไร";
			data.a = "กาแฟ";
			data.b = "ชานม";
			data.c = "น้ำผลไม้รวม";
			data.d = "น้ำมะพร้าว";
			data.r = "b";
			break;
			case 20:
			data.q = "ขวานที่โชว์ในร้านของอาเบ็ตต์ คือขวานอะไร";
			data.a = "Metal Axe";
			data.b = "Berserker Axe";
			data.c = "Double Axe";
			data.d = "Gladiator Axe";
			data.r = "b";
			break;
			case 21:
			data.q = "เกราะที่โชว์ในร้านของ สไตน์ คือเกราะอะไร";
			data.a = "Soldier Armor";
			data.b = "Paladin Armor";
			data.c = "Warrior Outfit";
			data.d = "Hero Armor";
			data.r = "a";
			break;
			case 22:
			data.q = "ฮีไร่ตัวไหนที่สามารถซื้อ Double Axe จากร้านได้";
			data.a = "กระต่าย";
			data.b = "ไบสัน";
			data.c = "ซื้อได้ทุกตัวละคร";
			data.d = "ไม่มีใครสามารถซื้อได้";
			data.r = "c";
			break;
			case 23:
			data.q = "อา.. สาวคนนั้นน่ารักจัง โอ๊ะยินดีตอนรับ! เป็นคำพูดของใคร";
			data.a = "ดุ๊กฟู";
			data.b = "เพโด้";
			data.c = "สไตน์";
			data.d = "ทหารเสือดำ";
			data.r = "a";
			break;
			case 24:
			data.q = "เมื่อไปหาทหารเสือดาวที่ศูนย์บัญชาการ จะพบเครื่องหมายอะไรบนหัว";
			data.a = "! สีเหลือง";
			data.b = "! สีเขียว";
			data.c = "? สีฟ้า";
			data.d = "? สีชมพู";
			data.r = "c";
			break;
			// All four options are English item names. r is d, so the expected answer is the
			// string in data.d.
			case 25:
			data.q = "อาหารชนิดใดไม่ได้อยู่ในประเภทเดียวกันกับข้ออื่น";
			data.a = "Bread Row";
			data.b = "Meat Bun";
			data.c = "Cheese";
			data.d = "Chocobanana Toast";
			data.r = "d";
			break;
			case 26:
			data.q = "มูโป้ไม่ปรากฎสีใด";
			data.a = "เขียว";
			data.b = "ชมพู";
			data.c = "เหลือง";
			data.d = "ขาว";
			data.r = "c";
			break;
			case 27:
			data.q = "ป้ายประกาศข้อความที่อยู่ในแคมป์กิลด์เรียกว่าอะไร";
			data.a = "Message Board";
			data.b = "Bill Board";
			data.c = "Notice Board";
			data.d = "Guild Board";
			data.r = "c";
			break;
			case 28:
			data.q = "ที่ศูนย์บัญชาการของโบลดาสไม่มีสิ่งใดประดับอยู่ด้านใน";
			data.a = "กระโหลกแอนเชี่ยนบัค";
			data.b = "ดาบ";
			data.c = "หอก";
			data.d = "หีบ";
			data.r = "b";
			break;
			case 29:
			data.q = "ข้อความใดที่ไม่มีเมื่อคุ้ยถังขยะ";
			data.a = "อื้ม...อร่อย!";
			data.b = "เหม็นจัง";
			data.c = "พบกล้วยเน่า";
			data.d = "เพนกวิ้นคงเก็บไปแล้ว";
			data.r = "b";
			break;
			// The question text ends with a trailing space, and q keeps it exactly as written. A
			// caller that compares or measures question text sees that extra character.
			case 30:
			data.q = "NPC หลินหลินไม่เคยไปขายของที่ไหน ";
			data.a = "แคมป์ชายหาด";
			data.b = "สวนเทพแสง";
			data.c = "แคมป์ใต้ดิน";
			data.d = "แคมป์หิมะ";
			data.r = "a";
			break;
			// A price-sum question. The options are totals written as bare digits with no currency
			// unit, and r is a, so the expected total is the string in data.a. The method stores
			// no prices and computes nothing, so the key is a fixed literal that stays the same
			// whatever item values are elsewhere.
			case 31:
			data.q = "Raffle3 ทั้งหมด 3 ชิ้น กับ Pro Boot 1 คู่เป็นราคารวมทั้งหมดกี่ Jil";
			data.a = "750";
			data.b = "2400";
			data.c = "75";
			data.d = "2550";
			data.r = "a";
			break;
			case 32:
			data.q = "หลังคากันสาดของร้านคุณอีฟส์ส์สีอะไร";
			data.a = "ม่วงอ่อน";
			data.b = "เขียวอ่อนสลับน้ำตาลไม้";
			data.c = "น้ำเงินเทา";
			data.d = "แดงน้ำตาล";
			data.r = "c";
			break;
			case 33:
			data.q = "รูปปั้นน้ำพุเฟิร์สเทลมีรูปปั้นแครอนทั้งหมดกี่ตัว";
			data.a = "3 ตัว";
			data.b = "4 ตัว";
			data.c = "5 ตัว";
			data.d = "6 ตัว";
			data.r = "a";
			break;
			case 34:
			data.q = "เร็กกุ มี RANK อะไร";
			data.a = "Chancellor";
			data.b = "Admiral";
			data.c = "General";
			data.d = "Marshal";
			data.r = "a";
			break;
			case 35:
			data.q = "มี NPC ในเมืองแสงและวังแสงมีทั้งหมดกี่ชนิด";
			data.a = "13";
			data.b = "15";
			data.c = "28";
			data.d = "30";
			data.r = "d";
			break;
			case 36:
			data.q = "ส่วนประกอบของ Cambot ใดที่ แซปป้า ตรวจไม่พบ";
			data.a = "ปืนยิงลำแสงพลังงานไบโด";
			data.b = "เครื่องยนต์แม่เหล็กต้านแรงดึงดูด";
			data.c = "ระบบแยกประมวลผลแบบเครือข่าย";
			data.d = "เตาพลังงานอีเธอร์";
			data.r = "a";
			break;
			case 37:
			data.q = "อิทาลุสไม่ได้ปรากฏตัวในมิชชั่นใด";
			data.a = "Request from Alcacia";
			data.b = "Eastern World Divide";
			data.c = "Italus's Rejection";
			data.d = "Message from the Shadow";
			data.r = "c";
			break;
			case 38:
			data.q = "วลีเด็ดประจำตัวของเร็กกุนั้นคืออะไร";
			data.a = "เยี่ยมกู้ด";
			data.b = "เยี่ยมมาก";
			data.c = "เยี่ยมดี";
			data.d = "เยี่ยม";
			data.r = "a";
			break;
			case 39:
			data.q = "อุปกรณ์ที่อยู่กลางวังเทพแสงคืออะไร";
			data.a = "วงเวทแห่งกาฬเวลา";
			data.b = "นาฬิกาแห่งโชคชะตา";
			data.c = "นาฬิกาแห่งแสง";
			data.d = "กงล้อแห่งอนาคต";
			data.r = "b";
			break;
			case 40:
			data.q = "ตัวอะไรว่ายน้ำอยู่ในวังเทพแสง";
			data.a = "แครอนห่วงยาง";
			data.b = "นีออนบัค";
			data.c = "เป็ปปอน";
			data.d = "ไม่มีอะไรสักอย่าง";
			data.r = "c";
			break;
			case 41:
			data.q = "เทศกาลอะไรที่มีวิธีการใช้ไอเท็ม Raffle ประจำเทศกาลแตกต่างจากพวก";
			data.a = "ลอยกระทง";
			data.b = "ตรุษจีน";
			data.c = "สงกรานต์";
			data.d = "เหมือนกันทั้งหมดทุกเทศกาล";
			data.r = "a";
			break;
			case 42:
			data.q = "รูปปั้นหินยักษ์ในลานโคโลเซียมเป็นรูป";
			data.a = "เพนกวิ้นอยู่ด้านขวา ไบสันอยู่ด้านซ้าย";
			data.b = "เพนกวิ้นอยู่ด้านซ้าย ไบสันอยู่ด้านขวา";
			data.c = "แพนด้าอยู่ด้านขวา ไบสันอยู่ด้านซ้าย";
			data.d = "แพนด้าอยู่ด้านซ้าย ไบสันอยู่ด้านขวา";
			data.r = "b";
			break;
			case 43:
			data.q = "ลานประลองอารีน่าใดที่ใช้จำนวนผู้เล่นน้อยที่สุด";
			data.a = "Battle Colosseum";
			data.b = "Fire Arena";
			data.c = "Crystal Defend";
			data.d = "Steel Arena";
			data.r = "a";
			break;
			case 44:
			data.q = "สิ่งใดไม่มีในฉาก Snow Camp";
			data.a = "กองฟาง";
			data.b = "เป้ายิงธนูอันเล็ก";
			data.c = "Alchemist Lab";
			data.d = "มูโป้สีเขียว";
			data.r = "d";
			break;
			case 45:
			data.q = "ใครที่ถืออาวุธแตกต่างจากตัวอื่น";
			data.a = "โบลดาส";
			data.b = "ทหารเสือดาว";
			data.c = "หมาป่า";
			data.d = "นินจาบัคสีแดง";
			data.r = "c";
			break;
			case 46:
			data.q = "สัตว์เลี้ยงตัวไหนเดินตามเจ้านาย";
			data.a = "Mini SkyBug";
			data.b = "Small Ninja Kite";
			data.c = "SmallSmashBall";
			data.d = "Little Cacton";
			data.r = "d";
			break;
			case 47:
			data.q = "ตุ่นไมนี่ ใส่ชุดสีอะไร";
			data.a = "ส้ม";
			data.b = "ฟ้า";
			data.c = "เขียวอ่อน";
			data.d = "ชมพู";
			data.r = "c";
			break;
			case 48:
			data.q = "เพโด้นำเสนออะไรให้เหล่าฮีโร่ยามออกจากร้าน";
			data.a = "เหรียญอิทาลุสยิ้ม";
			data.b = "ตุ๊กตาแครอน";
			data.c = "หมอนปลาวาฬ";
			data.d = "หมอนข้างแกะ";
			data.r = "d";
			break;
			case 49:
			data.q = "สร้อยที่เหล่าฮิปโปสวมใส่อยู่นั้นเป็นรูปของตัวอะไร";
			data.a = "แครอน";
			data.b = "ฮิปโป";
			data.c = "เทพดิน";
			data.d = "ฮิวเม่";
			data.r = "a";
			break;
			case 50:
			data.q = "ฮิวเม่มีอาชีพอะไร";
			data.a = "นักวิจัยฝุ่น";
			data.b = "นักวิจัยพืช";
			data.c = "นักวิจัยธรรมชาติ";
			data.d = "นักวิจัยเห็ด";
			data.r = "b";
			break;
			// The question text starts with a hyphen and contains an ellipsis. These characters
			// are part of the string and are shown as written.
			case 51:
			data.q = "-...ล้า ลา ลา- เป็นคำพูดติดปากของใคร";
			data.a = "ฟา";
			data.b = "นิโค่";
			data.c = "คุณอีฟส์";
			data.d = "มีนี่";
			data.r = "a";
			break;
			case 52:
			data.q = "เหล่าทหารเสือดำใช้ของกินอะไรจัดปาตี้เลี้ยงฉลอง";
			data.a = "เบียร์";
			data.b = "นม";
			data.c = "ขนมถุง";
			data.d = "ขนมปัง";
			data.r = "b";
			break;
			case 53:
			data.q = "ใครเป็นผู้ว่าจ้างภารกิจ Mupo Round Up";
			data.a = "หลินหลิน";
			data.b = "โกธาน";
			data.c = "โบลดาส";
			data.d = "ซินฟู";
			data.r = "d";
			break;
			case 54:
			data.q = "ขบวนการนินจาบัคมีสีอะไรบ้าง";
			data.a = "แดง เหลือง ฟ้า ชมพู เหลือง";
			data.b = "แดง เขียว เหลือง ฟ้า ดำ";
			data.c = "แดง ดำ ม่วง เขียว ฟ้า";
			data.d = "แดง ฟ้า เหลือง ดำ ทอง";
			data.r = "b";
			break;
			case 55:
			data.q = "ตอนที่ถูกหนอนคาบ โกธานร้องว่า";
			data.a = "จะโดนหนอนกินแล้ว ช่วยด้วย";
			data.b = "มูโป้ มูโป้ แข็งใจไว้นะ";
			data.c = "โอ้ย ไอ้หนอนปากเหม็น";
			data.d = "โอ๊ย ไอ้หนอนตะกละ!";
			data.r = "d";
			break;
			// Option a is stored with no space between the digit and the unit, while b to d have
			// one. The strings are kept as typed, so any text comparison sees them differently. r
			// is b, selecting the second option.
			case 56:
			data.q = "ฉาก Samurai Fort มีกำแพงกั้นทางทั้งหมดกี่ชั้น";
			data.a = "4ชั้น";
			data.b = "5 ชั้น";
			data.c = "6 ชั้น";
			data.d = "7 ชั้น";
			data.r = "b";
			break;
			case 57:
			data.q = "บอสลับในฉาก Samurai Fort คือตัวอะไร";
			data.a = "SamuraiBug";
			data.b = "ShogunBug";
			data.c = "ShinobiBug";
			data.d = "TenshuBug";
			data.r = "b";
			break;
			case 58:
			data.q = "น้ำหอมของคุณอีฟส์ทำจากอะไร";
			data.a = "ดอกไม้หายาก";
			data.b = "กลีบดอกไม้สีชมพู";
			data.c = "ดอกของแคคทอน";
			data.d = "ใบของเป็ปปอน";
			data.r = "c";
			break;
			case 59:
			data.q = "หนู Jerboa ไม่ได้พกอุปกรณ์ชนิดใด";
			data.a = "กระเป๋าเป้";
			data.b = "ผ้าพันคอสีเขียว";
			data.c = "หมวกกันน็อค";
			data.d = "ไฟฉายคาดหัว";
			data.r = "c";
			break;
			case 60:
			data.q = "ลักษณะหัวเราะของเทพลมเป็นยังไง";
			data.a = "ฮิๆ";
			data.b = "ฮุฮิ";
			data.c = "ฮุๆ";
			data.d = "ว้ากก้าก";
			data.r = "a";
			break;
			case 61:
			data.q = "เต่าเหินปฐพี เป็นท่าพิเศษของใคร";
			data.a = "Guili";
			data.b = "Guibo";
			data.c = "เป็นเจ้าของท่าร่วมกัน";
			data.d = "ไม่มีใครเป็นเจ้าของท่า";
			data.r = "d";
			break;
			case 62:
			data.q = "เฟิร์สเวล (First Whale) มีชื่อจริงว่าอะไร";
			data.a = "โมฮา";
			data.b = "โมลา";
			data.c = "โมอา";
			data.d = "โมวา";
			data.r = "d";
			break;
			case 63:
			data.q = "รูปเพนกวิ้นในภาพหน้าปกมิชชั่น Smash Ball มีสีอะไร";
			data.a = "ชมพู";
			data.b = "แดง";
			data.c = "ฟ้า";
			data.d = "ดำ";
			data.r = "b";
			break;
			case 64:
			data.q = "ภารกิจเลข 3/7 มีชื่อว่าอะไร";
			data.a = "Down from the Volcano";
			data.b = "Throubling Giant";
			data.c = "Fire Cave Entrance";
			data.d = "Fire Throne";
			data.r = "d";
			break;
			case 65:
			data.q = "NPC สัตว์ตัวใดไม่มีหนวด";
			data.a = "Guili";
			data.b = "Boldas";
			data.c = "Guibo";
			data.d = "Dwukfu";
			data.r = "a";
			break;
			case 66:
			data.q = "ฮีโร่ตัวใดที่ล้มคว่ำหน้าเมื่อ KO";
			data.a = "หมาป่า";
			data.b = "กิ้งก่า";
			data.c = "กระต่าย";
			data.d = "ไบสัน";
			data.r = "c";
			break;
			case 67:
			data.q = "ฮีโร่ตัวใดที่ยืนอยู่กับที่เวลาโจมตีปรกติ";
			data.a = "หมาป่า";
			data.b = "กิ้งก่า";
			data.c = "ไบสัน";
			data.d = "แพนด้า";
			data.r = "b";
			break;
			case 68:
			data.q = "ในฉาก Life as a GallonBot แซปป้ากำลังสร้างอะไร";
			data.a = "Demon Kaiser Mk-II";
			data.b = "Devil Kaiser Mk-V";
			data.c = "Shin Devil Kaiser";
			data.d = "Wing Devil Zappa Kaiser";
			data.r = "c";
			break;
			// Digit options again, key c, so the expected answer is "98". As strings, these four
			// would sort as "100", "12", "98", "99", not in numeric order. A caller that wants
			// ascending numeric display must parse them first.
			case 69:
			data.q = "ฉาก Carron's Farm Harvest ต้องกำจัดแครอนทั้งหมดกี่ตัวถึงจะเจอ แครอนสีม่วง";
			data.a = "12";
			data.b = "99";
			data.c = "98";
			data.d = "100";
			data.r = "c";
			break;
			case 70:
			data.q = "เหล่า Gallon Bot อยู่ในห้องอะไรในฉาก Life as a GallonBot";
			data.a = "ห้องทดลอง";
			data.b = "ห้องต้มน้ำ";
			data.c = "ห้องเครื่องยนตร์";
			data.d = "ห้องสายพานการผลิต";
			data.r = "b";
			break;
			case 71:
			data.q = "NPC ตัวใดไม่มีแผลเป็นบนใบหน้า";
			data.a = "อิทาลุส";
			data.b = "โบลดาส";
			data.c = "สไตน์";
			data.d = "ราซัน";
			data.r = "a";
			break;
			case 72:
			data.q = "เมื่อเคารพรูปปั้น First Whale แล้วจะเกิดอะไรขึ้น";
			data.a = "ปรากฎบอสลับที่จุดเริ่มต้น";
			data.b = "ได้รับไอเท็มลับพิเศษ";
			data.c = "เพิ่มอัตราการดรอป";
			data.d = "มีซะเมื่อไรล่ะ";
			data.r = "d";
			break;
			case 73:
			data.q = "ใครเป็นสาวแว่นในเกม12หาง";
			data.a = "มีมี่";
			data.b = "คาร์วี่";
			data.c = "คูรู";
			data.d = "ลิซ่า";
			data.r = "b";
			break;
			case 74:
			data.q = "อะไรไม่ใช่วัตถุดิบสำหรับการทำแกงเขียวหวานกับจาม่อน";
			data.a = "เนื้อ";
			data.b = "เนื้อลายหินอ่อน";
			data.c = "เนื้อมะพร้าวขูด";
			data.d = "ถั่วลันเตา";
			data.r = "b";
			break;
			case 75:
			data.q = "ผลึกลูกแก้วของชิ้นส่วนเอ็นลาเกียร์ในวิหารแสงมีสีอะไร";
			data.a = "ฟ้า";
			data.b = "เขียว";
			data.c = "แดง";
			data.d = "เหลือง";
			data.r = "b";
			break;
			case 76:
			data.q = "เมื่อติดสถานะ Poison จากกิ้งก่าจะเป็นอย่างไร";
			data.a = "HP จะลดลงเรื่อยๆ";
			data.b = "HP และ MP จะลดลงเรื่อยๆ";
			data.c = "HP และ SP จะลดลงเรื่อยๆ";
			data.d = "HP MP และ SP จะลดลงเรื่อยๆ";
			data.r = "a";
			break;
			case 77:
			data.q = "Shade ตัวใดที่ไม่สามารถเหยียบพื้นดินได้";
			data.a = "Shade1";
			data.b = "Shade2";
			data.c = "Shade3";
			data.d = "Shade4";
			data.r = "b";
			break;
			// The options are the English effect words shown in quotes. r is d, so data.d, "POW",
			// is the expected answer.
			case 78:
			data.q = "เมื่อ Mad Carron ต่อยจะมี Effect ตัวอักษรอะไรขึ้นมา";
			data.a = "POKE";
			data.b = "WAM";
			data.c = "KABOOOM";
			data.d = "POW";
			data.r = "d";
			break;
			case 79:
			data.q = "Mad Peppon ร้องยังไงเมื่อฟาดพัดกระดาษใส่ศัตรู";
			data.a = "ไม่มีเสียงร้อง";
			data.b = "MAD";
			data.c = "เป็ปปอน";
			data.d = "มุงิ";
			data.r = "d";
			break;
			case 80:
			data.q = "เวลาโคคอนเป็นบ้า ดวงตาจะเปลี่ยนเป็นแบบใด";
			data.a = "ตาโมโห";
			data.b = "ตาหลับ";
			data.c = "ตาหมุนขด";
			data.d = "ตาเหลือก";
			data.r = "c";
			break;
			case 81:
			data.q = "เราควรซื้อยาสระผมให้กับใครมากที่สุด";
			data.a = "ฮิปโป";
			data.b = "ทหารเสือดำ";
			data.c = "ผู้เฒ่าเต่า";
			data.d = "จาม่อน";
			data.r = "a";
			break;
			case 82:
			data.q = "NPCตัวไหนที่มีรูปตัวละครตอนคุย";
			data.a = "นิโค่";
			data.b = "ฟา";
			data.c = "โมโซลี่";
			data.d = "เจอบัว (หนูทะเลทราย)";
			data.r = "c";
			break;
			case 83:
			data.q = "หางของฮีโร่ตัวใดยาวที่สุด";
			data.a = "หมาป่า";
			data.b = "กิ้งก่า";
			data.c = "ลิง";
			data.d = "ค้างคาว";
			data.r = "b";
			break;
			case 84:
			data.q = "ทำไมคทาของมาโอห์จึงเหลือแต่ก้าง";
			data.a = "มาโอห์กินหมดแล้ว";
			data.b = "เน่าสลายตามกาลเวลา";
			data.c = "โดนลูกน้องแย่งกินหมด";
			data.d = "เป็นคทาก้างปลาอยู่แล้ว";
			data.r = "a";
			break;
			case 85:
			data.q = "กระต่ายส่งจดหมายแจ้งหนี้ให้กับใคร";
			data.a = "เพนกวิ้น";
			data.b = "แมว";
			data.c = "กิ้งก่า";
			data.d = "หมาป่า";
			data.r = "d";
			break;
			case 86:
			data.q = "คุณอีฟส์เตะยังไง";
			data.a = "เตะทิ้งตัว";
			data.b = "กระทีบเท้าเป้าหมาย";
			data.c = "เตะสูง";
			data.d = "เตะต่ำ";
			data.r = "d";
			break;
			case 87:
			data.q = "ฮีโร่ตัวไหนเมื่อล้มKOแล้วจะนอนปากอ้า";
			data.a = "ไบสัน";
			data.b = "ตุ่น";
			data.c = "กิ้งก่า";
			data.d = "วาฬ";
			data.r = "c";
			break;
			case 88:
			data.q = "กิลด์บอสตัวไหนมีจำนวนบอสมากที่สุด";
			data.a = "Mok Bug";
			data.b = "Coral Bug";
			data.c = "Ancient Bug";
			data.d = "Crystal Bug";
			data.r = "d";
			break;
			case 89:
			data.q = "ข้อใดไม่ใช่กิจกรรมของเกม 12 หางที่เคยจัด";
			data.a = "ประกวด FanArt";
			data.b = "กิจกรรมแลกไอดีจากเกมอื่น";
			data.c = "การประกวด Cosplay";
			data.d = "การแข่งขันอารีน่าต่างๆ";
			data.r = "b";
			break;
			case 90:
			data.q = "บริษัทที่พัฒนา 12 หางมีชื่อว่าอะไร";
			data.a = "Zalveria";
			data.b = "Big Bang";
			data.c = "Big Bug";
			data.d = "Big Bad Bug";
			data.r = "c";
			break;
			case 91:
			data.q = "สัตว์หางตัวไหนเท้าใหญ่ที่สุด";
			data.a = "ตุ่น";
			data.b = "ไบสัน";
			data.c = "แพนด้า";
			data.d = "แกะ";
			data.r = "a";
			break;
			case 92:
			data.q = "ชุด Standard ของใครไม่มีของสวมใส่บนหัว";
			data.a = "ลิง";
			data.b = "กระต่าย";
			data.c = "วาฬ";
			data.d = "หมาป่า";
			data.r = "c";
			break;
			case 93:
			data.q = "ของสวมใส่ชิ้นใดที่หนักที่สุด";
			data.a = "Bee Hat R";
			data.b = "Witch Hat";
			data.c = "Tactician Outfit";
			data.d = "Warlord Hammer";
			data.r = "b";
			break;
			case 94:
			data.q = "การแข่งขันอารีน่าใด ที่แบ่งฝั่งผู้เล่นมากที่สุด";
			data.a = "Crystal Defend";
			data.b = "Fire Arena";
			data.c = "Steel Chaos";
			data.d = "Desolate War";
			data.r = "b";
			break;
			case 95:
			data.q = "ทหารเสือดำตัวไหนที่ไม่ทำท่าเคารพเมื่อเราคุยด้วย";
			data.a = "บริเวณร้านค้าซินฟู";
			data.b = "ที่หน้าประตูเมืองแห่งแสง";
			data.c = "ที่ทำการทหารเสือ";
			data.d = "ที่ลานโคโลเซี่ยม";
			data.r = "d";
			break;
			case 96:
			data.q = "ฮีโร่ตัวใดที่ไม่เคยกระโดดเมื่อต่อสู้";
			data.a = "วาฬ";
			data.b = "ไบสัน";
			data.c = "หมาป่า";
			data.d = "ค้างคาว";
			data.r = "d";
			break;
			case 97:
			data.q = "เฟิร์สเทลเป็นเพศใด";
			data.a = "ชาย";
			data.b = "หญิง";
			data.c = "ไม่สามารถระบุได้";
			data.d = "ไม่มีเพศ";
			data.r = "c";
			break;
			case 98:
			data.q = "ข้อใดไม่ใฃ่สกิลของลิง";
			data.a = "Stone Hammer";
			data.b = "Water Monkey";
			data.c = "HP Transfer";
			data.d = "Sky Crimson";
			data.r = "b";
			break;
			case 99:
			data.q = "NPC สัตว์ตัวไหนไม่มีหมวก";
			data.a = "ทหารเสือดาว";
			data.b = "แพนด้าแดง";
			data.c = "ซินฟู";
			data.d = "สไตน์";
			data.r = "d";
			break;
			case 100:
			data.q = "การเคารพแท่นสักการะเฟิร์สเทลวันละ 12 ครั้งจะส่งผลอะไรกับตัวละคร";
			data.a = "ทำให้โจมตีได้แรงขึ้น";
			data.b = "อัตราการดรอปสูงขึ้น";
			data.c = "เฟิร์สเทลจะปรากฎบนยอดต้นไม้ใหญ่";
			data.d = "ไม่มีอะไรเกิดขึ้น";
			data.r = "d";
			break;
			// Option a ends with a trailing space while the other three do not. r is b, so the
			// spaced string is a distractor. Still, any code that compares option text directly
			// sees that space as part of data.a.
			case 101:
			data.q = "เทศกาลฮัลโลวีนในเกม 12 หางมีไอเท็มสำหรับการ Raffle รับชุดพิเศษกี่ชนิด";
			data.a = "1 ชนิด ";
			data.b = "2 ชนิด";
			data.c = "3 ชนิด";
			data.d = "4 ชนิด";
			data.r = "b";
			break;
			case 102:
			data.q = "เทศกาลใดในเกม 12 หางที่ไม่ได้มีการประดับตกแต่งในเมืองแสง";
			data.a = "ฮัลโลวีน";
			data.b = "ลอยกระทง";
			data.c = "X'Mas";
			data.d = "วาเลนไทน์";
			data.r = "b";
			break;
			case 103:
			data.q = "ใครที่ไม่ได้เปลี่ยนชุดในช่วงเทศกาลปีใหม่";
			data.a = "แพนด้าแดง";
			data.b = "โบลดาส";
			data.c = "มีมี่";
			data.d = "คาร์วี่";
			data.r = "a";
			break;
			case 104:
			data.q = "ใครที่เข้ามาป่วนในเมืองแสงในคืนงานเทศกาล X'Mas";
			data.a = "พี่น้อง shade";
			data.b = "ขบวนการนินจา 5 สี";
			data.c = "แมลงโจรทะเลทราย";
			data.d = "แมลงต้นสน";
			data.r = "d";
			break;
			case 105:
			data.q = "หมาป่าโดนแกะร่ายคาถาหลับไม่ตื่น ควรใช้อะไรปลุกหมาป่า";
			data.a = "ประทัด";
			data.b = "นาฬิกาปลุก";
			data.c = "กลองชุดของตุ่น";
			data.d = "ยาครอบจักรวาลของกระต่าย";
			data.r = "a";
			break;
			case 106:
			data.q = "เมื่อหมาป่าทานขนมไหว้พระจันทร์ในคืนพระจันทร์เต็มดวง หมาป่าจะได้รับผลพิเศษอะไรจากขนมนี้";
			data.a = "แปลงเป็นร่างเงา";
			data.b = "ได้รับพร Bless";
			data.c = "ติดคำสาป Curse";
			data.d = "อิ่มท้อง";
			data.r = "b";
			break;
			case 107:
			data.q = "ใครที่ไม่เคยมีของสวมใส่ที่มีรูปร่างเป็นดาวเลย";
			data.a = "ลิง";
			data.b = "วาฬ";
			data.c = "แมว";
			data.d = "ไบสัน";
			data.r = "d";
			break;
			case 108:
			data.q = "เมื่อเกิดปัญหาส้วมตันท่อตัน ควรให้ใครช่วยเหลือ";
			data.a = "กิ้งก่า";
			data.b = "พี่น้องลุงหนวด";
			data.c = "ตุ่น";
			data.d = "ค้างคาว";
			data.r = "d";
			break;
			case 109:
			data.q = "ชื่อของใครที่มีอักษรภาษาอังกฤษซ้ำกันมากที่สุด";
			data.a = "เร็กกุ";
			data.b = "ราซัน";
			data.c = "คูรู";
			data.d = "แซปป้า";
			data.r = "d";
			break;
			case 110:
			data.q = "เมื่อกิ้งก่าไปสร้าง camp fire ที่กองฟาง จะเกิดอะไรขึ้น";
			data.a = "ได้ camp fire อีกระดับ";
			data.b = "ไม่สามารถสร้างได้";
			data.c = "ไฟไหม้กองฟาง";
			data.d = "มี camp fire ในกองฟาง";
			data.r = "d";
			break;
			// Each option carries its unit inside the string, such as "35 tgs", so these cannot be
			// parsed as bare integers without stripping the suffix. r is a, which selects "35
			// tgs".
			case 111:
			data.q = "แกะหนัก 35tgs กินเค้กที่หนัก 1tg 3 ก้อน แกะจะมีน้ำหนักเท่าใด";
			data.a = "35 tgs";
			data.b = "36 tgs";
			data.c = "37 tgs";
			data.d = "38 tgs";
			data.r = "a";
			break;
			case 112:
			data.q = "อาวุธชิ้นใดที่ยังไม่เคยปรากฎให้เห็นมาก่อน";
			data.a = "ประแจ";
			data.b = "แส้";
			data.c = "ก้างปลา";
			data.d = "ดอกไม้";
			data.r = "a";
			break;
			case 113:
			data.q = "เทพองค์ใดที่ชอบเล่นซ่อนหา";
			data.a = "มูราดิน";
			data.b = "นิโค่";
			data.c = "บาเบร๊อค";
			data.d = "ซันซัน";
			data.r = "d";
			break;
			case 114:
			data.q = "ร้านของอาเบ็ตต์ไม่มีสิ่งใดขาย";
			data.a = "Lancer Lance";
			data.b = "Defender Hammer";
			data.c = "Wuxian Gauntlet";
			data.d = "Metalic Sword";
			data.r = "d";
			break;
			case 115:
			data.q = "ป้ายบอกทางของฉากแคมป์หิมะมีรูปสลักไม้อะไรอยู่ข้างบน";
			data.a = "รูปเฟิร์สเทล";
			data.b = "รูปคูรู";
			data.c = "เป็นลูกบอลไม้ธรรมดาๆ";
			data.d = "ไม่มีอะไรทั้งสิ้น";
			data.r = "a";
			break;
			// The options are digit strings "500", "375", "250" and "750". r is c, so the expected
			// answer is data.c, "250".
			case 116:
			data.q = "วาฬที่เรียนสกิล gourmet tounge ระดับสอง เมื่อกินยา Potion3 เข้าไปจะฟื้นฟูพลังเท่าใด";
			data.a = "500";
			data.b = "375";
			data.c = "250";
			data.d = "750";
			data.r = "c";
			break;
			case 117:
			data.q = "บ่อน้ำที่ใดที่มีแครอนลงไปในน้ำด้วย";
			data.a = "มิชชั่น Guild Under Attack";
			data.b = "แคมป์โนวิซกิลด์";
			data.c = "มิชชั่น Bug Trouble";
			data.d = "แคมป์กิลด์";
			data.r = "c";
			break;
			case 118:
			data.q = "กระต่ายต้องการปืนลูกซองใหม่ เธอควรจะเลือกปืนกระบอกใด";
			data.a = "ปืนแพทย์ทหาร";
			data.b = "ปืนฉีดน้ำ";
			data.c = "ปืนดอกไม้";
			data.d = "หน้าไม้";
			data.r = "c";
			break;
			case 119:
			data.q = "ผักตัวใดเคยนำมาเป็นแบบร่างอาวุธ";
			data.a = "เป็ปปอน";
			data.b = "มูโป้";
			data.c = "พัมพ์ก้อน";
			data.d = "โคคอน";
			data.r = "c";
			break;
			case 120:
			data.q = "วัตถุดิบใดที่ไม่ได้ใช้ในการทำ Strawberry Sundae";
			data.a = "นม";
			data.b = "แยมสตรอแบอรี่";
			data.c = "สตรอเบอรี่";
			data.d = "กล้วย";
			data.r = "c";
			break;
			case 121:
			data.q = "งานคอนเสิร์ตปาร์ตี้ 1 ปี 12 หาง จัดขึ้นวันไหนที่ใด";
			data.a = "11 พ.ค. ลานกิจกรรม สยามพารากอน";
			data.b = "11 พ.ค. ลาน Imax สยามพารากอน";
			data.c = "12 พ.ค. ลานกิจกรรม เซ็นทรัลเวิร์ล";
			data.d = "12 พ.ค. บริเวณน้ำพุเมืองแสง";
			data.r = "b";
			break;
			case 122:
			data.q = "ข้อใดเป็นคุณสมบัติของค่า LUK";
			data.a = "เพิ่มอัตราการดรอปของไอเท็ม Rare";
			data.b = "เพิ่มโอกาสในการได้ชุดแฟชั่นใน Raffle";
			data.c = "เพิ่มอัตราการสำเร็จในการหลอมวัตถุดิบ";
			data.d = "เพิ่มค่าพลังทุกอย่างแบบสุ่ม";
			data.r = "d";
			break;
			case 123:
			data.q = "พระเอกในการ์ตูน 12 หาง มีชื่อว่าอะไร";
			data.a = "มารุโตะ";
			data.b = "วูลฟ์";
			data.c = "วูลฟ์เว่อร์รีน";
			data.d = "อินุยาชา";
			data.r = "b";
			break;
			case 124:
			data.q = "ข้อใดไม่ใช่ชื่อเทพใน 12 หาง";
			data.a = "อัลคาเซีย";
			data.b = "ซันซัน";
			data.c = "มูราดิน";
			data.d = "เวเนโร่";
			data.r = "d";
			break;
			case 125:
			data.q = "แมลงในข้อใดต่อไปนี้ต่างจากพวก?";
			data.a = "Nemesis ร่างแรก";
			data.b = "CoralreefBug";
			data.c = "AncientBug";
			data.d = "GoldenKingBug";
			data.r = "d";
			break;
			case 126:
			data.q = "ข้อใดคือเหตุผลที่เพนเน่มาขอความช่วยเหลือจากผู้กล้า ?";
			data.a = "อยากช่วยเพื่อน";
			data.b = "อยากเป็นใหญ่แทนเวเนโร่";
			data.c = "กลัวจะไม่มีปลากิน";
			data.d = "อยากกินชาบูๆน้ำแข็ง";
			data.r = "c";
			break;
			case 127:
			data.q = "ชื่อของสามขุนพลแห่งเมืองแสงมีที่มาจากอะไร?";
			data.a = "คนในบอร์ดช่วยกันตั้ง";
			data.b = "รูปแบบของตัวอักษร";
			data.c = "เป็นการตั้งแบบไม่มีหลักการ";
			data.d = "ตัวละครจากในภาพยนตร์";
			data.r = "b";
			break;
			case 128:
			data.q = "เทพแสงมอบไม้เท้าอะไรให้เฟิสเทล?";
			data.a = "ไม้เท้าแปลภาษา";
			data.b = "ไม้เท้าแห่งปัญญา";
			data.c = "ไม้เท้าพิพากษา";
			data.d = "ไม้เท้าแห่งชีวิต";
			data.r = "b";
			break;
			case 129:
			data.q = "เวลา 100ปีที่สูญหายไปนั้นถูกเรียกว่าอะไร?";
			data.a = "ช่วงเวลาแห่งความห่างเปล่า";
			data.b = "ช่วงเวลาที่สูญหาย";
			data.c = "100ปีแห่งความว่างเปล่า";
			data.d = "ประวัติศาสตร์ที่สาบสูญ";
			data.r = "a";
			break;
			case 130:
			data.q = "พ่อของ ดร.ลิซ่าหายสาบสูญไปขณะสำรวจที่ใด?";
			data.a = "วิหารใต้สมุทร";
			data.b = "วงกตแห่งเงา";
			data.c = "อีกฟากของรอยแผลโลก";
			data.d = "ป่าหลงลืม";
			data.r = "c";
			break;
			case 131:
			data.q = "ความรู้สึกด้านลบด้านใดที่เทพเงาไม่ได้นำออกมาสู้กับเหล่าผู้กล้า";
			data.a = "ความเกียจคร้าน";
			data.b = "ความด้านชา";
			data.c = "ความหลงตัวเอง";
			data.d = "ความเกรียน";
			data.r = "d";
			break;
			case 132:
			data.q = "NPC ตัวใดไม่ได้อยู่ใน Mssion Guild Under Attack";
			data.a = "ลินลิน";
			data.b = "แพนด้าแดง";
			data.c = "ราซาน";
			data.d = "คูรู";
			data.r = "d";
			break;
			case 133:
			data.q = "คุณคาร์วี่ต้องการกระดาษเพื่อไปแต่งนิยายประเภทใด";
			data.a = "นิยายสืบสวน";
			data.b = "นิยายรัก";
			data.c = "นิยายแฟนตาซี";
			data.d = "นิยายตลก";
			data.r = "b";
			break;
			case 134:
			data.q = "วัตถุโบราณชิ้นใดไม่ปรากฏในมิชชั่น\u00A0 Remnant of time";
			data.a = "กระป๋องโลหะ";
			data.b = "นำดำวิเศษชุบชีวิต";
			data.c = "เสาสู่ท้องฟ้า";
			data.d = "แผ่นป้ายโคอล่า";
			data.r = "c";
			break;
			case 135:
			data.q = "จำนวนเสา Mana Core ใน สวนแสงมีทั้งหมดกี่ต้น";
			data.a = "7 ต้น";
			data.b = "5 ต้น";
			data.c = "6 ต้น";
			data.d = "8 ต้น";
			data.r = "a";
			break;
			case 136:
			data.q = "ห้องสมุดของวังเทพแสงไม่มีหนังสือในหมวดใด";
			data.a = "หมวดคณิตศาสตร์";
			data.b = "หมวดประวัติศาสตร์";
			data.c = "หมวดวรรณกรรม";
			data.d = "หมวดต้องห้าม";
			data.r = "d";
			break;
			case 137:
			data.q = "ชนเผ่าไร้หางล่มสลายไปเมื่อใด";
			data.a = "1000ปีก่อน";
			data.b = "5000ปีก่อน";
			data.c = "10000ปีก่อน";
			data.d = "50000ปีก่อน";
			data.r = "b";
			break;
			case 138:
			data.q = "ลุงแพะโกทันใช้สารเร่งโตใส่พวกผักเพื่ออะไร";
			data.a = "เพื่อให้พวกผักปกป้องตัวเองได้";
			data.b = "เพื่อให้พวกผักมีรสชาติดียิ่งขึ้น";
			data.c = "เป็นคำสั่งของเทพเงา";
			data.d = "เพราะต้องการแกล้งพวกผู็ล้า";
			data.r = "a";
			break;
			case 139:
			data.q = "ใครยังไม่เคยปรากฎในมิชชั่นที่นิโค่เล่นซ่อนหา";
			data.a = "แพนด้าแดง";
			data.b = "ทหารเสือดาว";
			data.c = "เพโด้";
			data.d = "สไตน์";
			data.r = "b";
			break;
			// Option a is a word, while b to d are digit strings. A caller parsing every option as
			// a number would fail on the first one. r is b, which is "30".
			case 140:
			data.q = "เมื่อไบสันใช้ TitanForm2 น้ำหนักจะเพิ่มมาเท่าไร";
			data.a = "ไม่เพิ่ม";
			data.b = "30";
			data.c = "60";
			data.d = "80";
			data.r = "b";
			break;
			// The options are totals written as digits. r is c, so data.c, "300", is the expected
			// answer.
			case 141:
			data.q = "ผลรวม Cooldown ของอาหาร ขนม และเครื่องดื่มรวมเป็นเท่าไร";
			data.a = "180";
			data.b = "240";
			data.c = "300";
			data.d = "360";
			data.r = "c";
			break;
			case 142:
			data.q = "ถ้าไบสันอยากเบ่งกล้ามโชว์ค้างคาว ต้องใส่ชุดตัวไหนถึงจะเบ่งกล้ามได้";
			data.a = "ชุดมือเบส";
			data.b = "ชุดนักยกน้ำหนัก";
			data.c = "ชุดหน้าร้อน";
			data.d = "ชุดยุคหิน";
			data.r = "c";
			break;
			case 143:
			data.q = "หอคอย Ifell อโคล่าคิดว่ามีความโรแมนติกเพราะอะไร";
			data.a = "โดดจากหอคอยเพราะสอบตก";
			data.b = "สถานที่สารภาพรัก";
			data.c = "สถานที่เยียวยาจิตใจยามอกหัก";
			data.d = "สถานที่ท่องเที่ยวที่สวยงาม";
			data.r = "a";
			break;
			// r is a, so the first option, "22", is correct. The key follows the letter, not the
			// smallest or largest value.
			case 144:
			data.q = "วาฬแรกเริ่มเล่นเกมมีน้ำหนักเท่าไร";
			data.a = "22";
			data.b = "23";
			data.c = "24";
			data.d = "25";
			data.r = "a";
			break;
			case 145:
			data.q = "ใครที่มีน้ำหนักเบาที่สุด";
			data.a = "เพนกวิ้น";
			data.b = "ตุ่น";
			data.c = "แพนด้า";
			data.d = "กระต่าย";
			data.r = "c";
			break;
			// The options are English rank names. r is a, which selects "Sergeant" in data.a.
			case 146:
			data.q = "RANK ที่สูงกว่า Soldier 1 ขั้นชื่อว่าอะไร";
			data.a = "Sergeant";
			data.b = "Captain";
			data.c = "Colonel";
			data.d = "Carron";
			data.r = "a";
			break;
			case 147:
			data.q = "แผ่นป้าย Notice Board นั้นสามารถบรรจุข้อความได้สูงสุดเท่าไหร่?";
			data.a = "20 ข้อความ";
			data.b = "25 ข้อความ";
			data.c = "30 ข้อความ";
			data.d = "35 ข้อความ";
			data.r = "c";
			break;
			case 148:
			data.q = "กระต่ายไม่เคยใช้ผ้าปูพื้นสำหรับขายของสีใด?";
			data.a = "สีแแดง";
			data.b = "สีเขียว";
			data.c = "สีน้ำเงิน";
			data.d = "สีดำ";
			data.r = "d";
			break;
			// The currency unit is written inside each option, such as "110 Gil". r is d, so the
			// expected answer is that last string.
			case 149:
			data.q = "ถ้าเดินไปแคมป์หิมะและไปต่อที่แคมป์ป่า ค่าเดินทางจะราคาเท่าไร?";
			data.a = "80 Gil";
			data.b = "90 Gil";
			data.c = "100 Gil";
			data.d = "110 Gil";
			data.r = "d";
			break;
			// Options a to c end in "Rp" while d ends in "RP". The strings are kept exactly as
			// typed, so a case-sensitive comparison would see the suffixes differ. r is a, the
			// first total.
			case 150:
			data.q = "หากต้องการซื้อ อาวุธ เกราะ และหมวก G.Marshal เราต้องใช้ Rp เท่าไร?";
			data.a = "38000Rp";
			data.b = "36000Rp";
			data.c = "34000Rp";
			data.d = "32000RP";
			data.r = "a";
			break;
			case 151:
			data.q = "ชนเผ่าฮิปโบแค้มป์ป่านั้นมีชื่อเรียกว่าอะไร";
			data.a = "เคมารอน";
			data.b = "เตมาซอน";
			data.c = "อเมซอน";
			data.d = "เซเรนอน";
			data.r = "b";
			break;
			case 152:
			data.q = "กัปตันแครปมีชื่อจริงว่าอะไร";
			data.a = "ปูม่อน";
			data.b = "ปู";
			data.c = "เรดคลอว์";
			data.d = "กัปตันแครป";
			data.r = "a";
			break;
			case 153:
			data.q = "จาม่อนไม่สามารถปรุงอาหารอะไรได้ถ้าขาดน้ำตาล";
			data.a = "เค้กชอคโกแลต";
			data.b = "ขนมปังแถว";
			data.c = "ซาลาเปาไส้ครีม";
			data.d = "เยลลี่ผลไม้";
			data.r = "a";
			break;
			case 154:
			data.q = "อโคล่าไม่เคยไปสถานที่ไหนมาก่อน";
			data.a = "ห้องหม้ออาหารของปูน้ำ";
			data.b = "หาดคริสตัลบีช";
			data.c = "ห้องใต้ดินของห้องสมุด";
			data.d = "เมืองแสงส่วนกลาง";
			data.r = "a";
			break;
			case 155:
			data.q = "ค้างคาวไปอาบแดดบนชายหาดนาน 8 ชั่วโมง จะเกิดอะไรขึ้น";
			data.a = "สีผิวไม่เปลี่ยนแปลง";
			data.b = "ผิวเปลี่ยนเป็นสีแทน";
			data.c = "ผิวคล้ำขึ้น";
			data.d = "ผิวกลายเป็นสีดำมะเมี่ยม";
			data.r = "a";
			break;
			// Option a ends with a trailing space. r is b, so that spaced string is a distractor,
			// but the space is still stored as part of data.a.
			case 156:
			data.q = "ไบสันต้องกินอาหารอะไรเพิ่อเสริมพลัง จะได้โจมตีได้รุนแรง";
			data.a = "ปลาเส้นอบร้อน ";
			data.b = "บะหมี่ต้มยำนรก";
			data.c = "ฮอทด็อกราดซอสเผ็ด";
			data.d = "แกงเขียวหวาน";
			data.r = "b";
			break;
			case 157:
			data.q = "ใครจะเป็นผู้ชนะในการแข่งขันกินเร็วระหว่างหมาป่า กิ้งก่า และไบสัน";
			data.a = "เสมอกันทั้งหมด";
			data.b = "หมาป่า";
			data.c = "กิ้งก่า";
			data.d = "ไบสัน";
			data.r = "a";
			break;
			case 158:
			data.q = "หากต้องการเปลี่ยนสีผมเราต้องไปหาใคร";
			data.a = "คุณอีฟ";
			data.b = "ทหารเสือดำ";
			data.c = "ราซาน";
			data.d = "เทพอัลเคเชีย";
			data.r = "b";
			break;
			case 159:
			data.q = "ศิลปินนักร้องคนไหนที่ไม่มีไมโครโฟนในชุดแฟชั่น Super Star";
			data.a = "วาฬ";
			data.b = "หมาป่า";
			data.c = "แกะ";
			data.d = "ค้างคาว";
			data.r = "b";
			break;
			case 160:
			data.q = "ฮีโร่ตัวไหนที่สวมรองเท้าเมื่อใส่ชุด Standard";
			data.a = "กิ้งก่า";
			data.b = "กระต่าย";
			data.c = "ตุ่น";
			data.d = "แมว";
			data.r = "b";
			break;
			case 161:
			data.q = "ท่าDarkStalker ของค้างคาวเมื่อร่ายแล้ว Shade2 ที่ออกมาจะทำอะไรกับเป้าหมาย";
			data.a = "เกาะตามร่างกายของเป้าหมาย";
			data.b = "ไม่มีอะไรเกิดขึ้น";
			data.c = "เป็นวิญญาณหลอนติดตามเป้าหมาย";
			data.d = "เดินตามเป้าหมาย";
			data.r = "b";
			break;
			case 162:
			data.q = "ท่าพิเศษช่องที่ 4 สาย C แถวที่ 4 ของใครที่ไม่มีการหมุนหรือกลิ้งตัว";
			data.a = "แพนด้า";
			data.b = "หมาป่า";
			data.c = "ไบสัน";
			data.d = "วาฬ";
			data.r = "c";
			break;
			case 163:
			data.q = "ผักตัวไหนที่ใจดีไม่โจมตีเหล่าฮีโร่ก่อน";
			data.a = "Pumpkon King";
			data.b = "Mad Cocon";
			data.c = "Snow Mupo";
			data.d = "Fungon";
			data.r = "c";
			break;
			case 164:
			data.q = "เหล่าลูกเรือโจรสลัดเรดคลอว์ขอยาอะไรแก้ปวดท้อง";
			data.a = "ยาแก้ปวดตรากระต่าย";
			data.b = "ยาธาตุตรากระต่าย";
			data.c = "ยาถ่ายตรากระต่าย";
			data.d = "ยาครอบอวกาศตรากระต่าย";
			data.r = "c";
			break;
			case 165:
			data.q = "ศัตรูใน Pirate Cove มีทั้งหมดกี่ชนิด";
			data.a = "10 ชนิด";
			data.b = "11 ชนิด";
			data.c = "12 ชนิด";
			data.d = "13 ชนิด";
			data.r = "c";
			break;
			case 166:
			data.q = "จาม่อนเคยเปิดสอนการทำอาหารอะไร แม้อยู่ในป่าก็สามารถทำได้";
			data.a = "ซุปผัก";
			data.b = "น้ำดื่ม";
			data.c = "BBQ";
			data.d = "ส้มตำ";
			data.r = "c";
			break;
			// The options differ mainly in digit count: "333000", "33000", "3300000" and "330000".
			// r is d, so data.d, "330000", is correct.
			case 167:
			data.q = "เทพลมซันซันตอนถูกดูดพลังงานจนหมดสภาพมีค่า พลังชีวิตสูงสุดเท่าไร";
			data.a = "333000";
			data.b = "33000";
			data.c = "3300000";
			data.d = "330000";
			data.r = "d";
			break;
			case 168:
			data.q = "ใครเป็นเหยื่อวาฬในภาพหน้าปกของมิชชั่น Jungle Hunt";
			data.a = "ตุ่น";
			data.b = "กิ้งก่า";
			data.c = "แพนด้า";
			data.d = "เพนกวิ้น";
			data.r = "d";
			break;
			case 169:
			data.q = "หุ่นยนต์ปริศนาที่ปรากฎในฉาก Silent Earth ไม่มีตัวเลขใดในคำพูด";
			data.a = "1";
			data.b = "8";
			data.c = "2";
			data.d = "6";
			data.r = "d";
			break;
			case 170:
			data.q = "วลีติดปากของกัปตันแครปคืออะไร";
			data.a = "ไม่มี";
			data.b = "ปู";
			data.c = "ปูวะฮ่าๆๆ";
			data.d = "ปูวะ";
			data.r = "d";
			break;
			case 171:
			data.q = "ตั๋วชมละครหมายเลข1เป็นตั๋วสำหรับที่นั่งแถวใด";
			data.a = "ยืนแบบแออัดหลบหลังเสา";
			data.b = "แถวหลังติดประตูทางออก";
			data.c = "เก้าอี้เสริมนอกโรงละคร";
			data.d = "แถวกลาง";
			data.r = "a";
			break;
			case 172:
			data.q = "ในมิชชั่น Pirate Coveคุณดุกฟูถูกจับระหว่างกำลังทำอะไร";
			data.a = "แอบส่องโลมาสาว";
			data.b = "แอบส่องวาฬสาว";
			data.c = "แอบส่องปลาดุกสาว";
			data.d = "นั่งนับเงินอยู่ริมหาด";
			data.r = "a";
			break;
			case 173:
			data.q = "จำนวนของมูโป้ในด่าน Mupo Farm Watch มีทั้งหมดกี่ตัว";
			data.a = "4";
			data.b = "5";
			data.c = "6";
			data.d = "7";
			data.r = "c";
			break;
			case 174:
			data.q = "อุปกรณ์ในบ้านชิ้นใดที่ยังไม่เคยถูกนำมาใช้ทำอาวุธ";
			data.a = "ตะหลิวกระทะ";
			data.b = "ไม้ช็อตยุง";
			data.c = "หมอนข้าง";
			data.d = "ไม้ปัดฝุ่น";
			data.r = "c";
			break;
			case 175:
			data.q = "คุณสไตน์ต้องการนำดอกไม้ประเภทใดเพื่อนำไปให้คนที่ตัวเองแอบชอบ";
			data.a = "Red Flower";
			data.b = "Darkness Flower";
			data.c = "Blue Flower";
			data.d = "Green Flower";
			data.r = "b";
			break;
			// The options are English pet names. r is d, so the expected answer is data.d.
			case 176:
			data.q = "สัตว์เลี้ยงใดต่อไปนี้สามารถช่องป้องกันสถานะ Burn";
			data.a = "Little Carron";
			data.b = "Little Mupo";
			data.c = "Little Cacton";
			data.d = "Little Cocon";
			data.r = "d";
			break;
			case 177:
			data.q = "ในฉาก อารีน่า Fallen Shadow เราต้องล้มคู่ต่อสู้ให้ได้ทั้งหมดกี่ครั้ง";
			data.a = "26";
			data.b = "34";
			data.c = "39";
			data.d = "45";
			data.r = "c";
			break;
			case 178:
			data.q = "ในการเปิดประตูถ้ำของเรดคลอว์ เราต้องใช้อะไรในการเปิดถ้ำ";
			data.a = "ซูชิ และ เนื้อติดกระดูก";
			data.b = "เนื้อย่าง และ น้ำพริกปลาทู";
			data.c = "สลัดผักยักษ์ และ แกงเขียวหวาน";
			data.d = "ซาชิมิ และ บาร์บีคิว";
			data.r = "d";
			break;
			case 179:
			data.q = "เรดคลอว์นั้นได้สูตรอาหารแห่งความมืดมาจากที่ใด";
			data.a = "หลอกนิโค่ให้หามาให้";
			data.b = "ขโมยมาจากเทพเงา";
			data.c = "ห้องสมุดของคุณคาร์วี่";
			data.d = "แกะลัทธิเทพเงา";
			data.r = "b";
			break;
			case 180:
			data.q = "แมลงตัวใดไม่ได้เข้ามาบุกวังเทพน้ำในมิชชั่น IamNoKnight";
			data.a = "นีออนบัค";
			data.b = "วอเตอร์บัค";
			data.c = "โครอลบัค";
			data.d = "รีฟบัค";
			data.r = "d";
			break;
			case 181:
			data.q = "ท่านเรกกุฝันว่าอะไรเมื่อหลุดจากการควบคุมของเทพเงา";
			data.a = "ฝันว่าถูกไบสันขวิด";
			data.b = "ฝันว่าถูกปลาวาฬกิน";
			data.c = "ฝันว่าถูกแกะเอาหนังสือตบ";
			data.d = "ฝันว่าตัวเองกลายเป็นแมวน้ำ";
			data.r = "a";
			break;
			case 182:
			data.q = "ทีมใดไม่ได้เข้าแข่งขันในฉาก Monster Arena";
			data.a = "Shadow Syndicate";
			data.b = "Are you Crazy?";
			data.c = "Pride Rock";
			data.d = "Angry Bug";
			data.r = "a";
			break;
			case 183:
			data.q = "แพนด้าแดงมอบอะไรให้ผู้กล้าฝึกหัดหลังจากจบการฝึกขั้นพื้นฐาน";
			data.a = "ปากกาสุดรัก";
			data.b = "หมวกใบโปรด";
			data.c = "จดหมายแนะนำตัว";
			data.d = "หนังสือรับรอง";
			data.r = "b";
			break;
			case 184:
			data.q = "อาวุธสงครามชิ้นใดที่ไม่ปรากฏในสกิล WarFactory";
			data.a = "ปืนบาซูก้า";
			data.b = "เครื่องยิงลูกระเบิด";
			data.c = "ขดลวดไฟฟ้า";
			data.d = "ระเบิดติดล้อ";
			data.r = "b";
			break;
			case 185:
			data.q = "สกิล MiracleBlend ของกระต่ายไม่สุ่มมอบยาชนิดใดให้";
			data.a = "ยาหายตัว";
			data.b = "ยาพิษ";
			data.c = "ยาขยายร่าง";
			data.d = "ยาฟื้น HP";
			data.r = "d";
			break;
			// The options are short labels made of letters and a number. r is c, so data.c, "AF
			// 16", is the expected answer.
			case 186:
			data.q = "โจรสลัด AF ตัวใดไม่ถูกกล่าวถึงในฉากดันเจี้ยน  Pirate Cove";
			data.a = "AF 1";
			data.b = "AF 2";
			data.c = "AF 16";
			data.d = "AF 26";
			data.r = "c";
			break;
			case 187:
			data.q = "เหล่าโจรสลัดซื้ออะไรมาไว้นอนกอด";
			data.a = "ตุ๊กตาแครอน";
			data.b = "หมอนข้างลายไบสัน";
			data.c = "ตุ๊กตาวาฬ";
			data.d = "ตุ๊กตาหมาป่า";
			data.r = "c";
			break;
			// Cases 188 and 198 hold the same question, options and key. Drawing either number
			// shows the same item, and the same is true of 189 and 199.
			case 188:
			data.q = "ชุดแฟชั่นนานาชาติของใครที่เป็นตัวแทนของประเทศอัฟริกา";
			data.a = "ตุ่น";
			data.b = "ไบสัน";
			data.c = "กระต่าย";
			data.d = "แมว";
			data.r = "a";
			break;
			// This case's question, options and key a are repeated unchanged in case 199.
			case 189:
			data.q = "จะเกิดอะไรขึ้นต่อไปถ้าแมวถูตะเกียงจากชุดแฟชั่นนานาชาติไปสักระยะ";
			data.a = "เขวี้ยงตะเกียงทิ้ง";
			data.b = "มีมาโอห์ออกมาให้พร";
			data.c = "ระเบิดควันสีม่วงใส่หน้า";
			data.d = "ยังคงถูตะเกียงต่อไป";
			data.r = "a";
			break;
			// Cases 190 through 196 are repeated one to one, in the same order and with the same
			// keys, by cases 213 through 219.
			case 190:
			data.q = "แมลงตัวไหนที่ไม่ได้ถืออาวุธโจมตีระยะประชิด";
			data.a = "NinjaBug สีแดง";
			data.b = "SamuraiBug3";
			data.c = "StingBug2";
			data.d = "BanditBug สีฟ้า";
			data.r = "b";
			break;
			case 191:
			data.q = "กลีบดอกไม้สีชมพูร่วงโรยจากชุดแต่งกายชาติญี่ปุ่นนั้นมาจากการสวมใส่อะไร";
			data.a = "ชุดญี่ปุ่น";
			data.b = "ปิ่นปักผมดอกไม้";
			data.c = "ร่มญี่ปุ่น";
			data.d = "สวมใส่ครบทั้งสามชิ้น";
			data.r = "b";
			break;
			case 192:
			data.q = "เรือ FryingcrabMan ตอนจอดเกยหาด CrystalBeach มีอะไรอยู่ที่หัวเรือ";
			data.a = "ธงของกัปตันแครป";
			data.b = "ฮิปโป";
			data.c = "ธงของจาม่อน";
			data.d = "เสาไม้ยื่นตรง";
			data.r = "b";
			break;
			case 193:
			data.q = "สีลูกตาของมาโอห์มีสีเหมือนกับนัยตาของใคร";
			data.a = "จาม่อน";
			data.b = "คาร์วี่";
			data.c = "อโคล่า";
			data.d = "เพโด้";
			data.r = "c";
			break;
			case 194:
			data.q = "ฮิวเม่ถ้าเทียบอายุกับเหล่าฮีโร่แล้วจะมีศักดิ์เป็นอะไร";
			data.a = "ป้า";
			data.b = "ลุง";
			data.c = "ยาย";
			data.d = "ตา";
			data.r = "c";
			break;
			case 195:
			data.q = "จาม่อนไม่มีอุปรณ์ใดในการทำอาหารที่เมืองแสง";
			data.a = "ครก";
			data.b = "มีด";
			data.c = "ตะหลิว";
			data.d = "หม้อ";
			data.r = "d";
			break;
			case 196:
			data.q = "ภารกิจใดต่อไปนี้เป็นฉากกลางคืน";
			data.a = "A Strange New Foe";
			data.b = "A Eastern World Divide";
			data.c = "Zappa Base Entrance";
			data.d = "SandDune Terror";
			data.r = "d";
			break;
			case 197:
			data.q = "Gaos คือตัวอะไร";
			data.a = "มังกร";
			data.b = "ไดโนเสาร์";
			data.c = "อสูรโบราณ";
			data.d = "กิ้งก่ายักษ์กลายพันธ์";
			data.r = "a";
			break;
			// Same six values as case 188. A caller that avoids repeats by remembering drawn
			// numbers will still show this item twice if it draws both 188 and 198.
			case 198:
			data.q = "ชุดแฟชั่นนานาชาติของใครที่เป็นตัวแทนของประเทศอัฟริกา";
			data.a = "ตุ่น";
			data.b = "ไบสัน";
			data.c = "กระต่าย";
			data.d = "แมว";
			data.r = "a";
			break;
			case 199:
			data.q = "จะเกิดอะไรขึ้นต่อไปถ้าแมวถูตะเกียงจากชุดแฟชั่นนานาชาติไปสักระยะ";
			data.a = "เขวี้ยงตะเกียงทิ้ง";
			data.b = "มีมาโอห์ออกมาให้พร";
			data.c = "ระเบิดควันสีม่วงใส่หน้า";
			data.d = "ยังคงถูตะเกียงต่อไป";
			data.r = "a";
			break;
			// The first question after the repeated pair 198 and 199. r is d, so data.d is the
			// expected answer.
			case 200:
			data.q = "Earth Avatar กำเนิดขึ้นมาจากอะไร";
			data.a = "ความโกรธแค้นของเทพดินที่รวมตัวกัน";
			data.b = "พลังงานเน่าเสียที่รวมตัวกัน";
			data.c = "พลังงานของเหล่าหุ่นยนต์ที่รวมตัวกัน";
			data.d = "พลังงานแห่งป่าที่รวมตัวกัน";
			data.r = "d";
			break;
			case 201:
			data.q = "ใครที่ไม่ได้ยื่นอาวุธไปข้างหน้าในท่าโพสต์ชุดแชมเปี้ยน";
			data.a = "ตุ่น";
			data.b = "วาฬ";
			data.c = "กระต่าย";
			data.d = "แมว";
			data.r = "a";
			break;
			case 202:
			data.q = "ชุด Legendary ของใครที่มีต้นแบบคล้ายกับเทพน้ำ";
			data.a = "วาฬ";
			data.b = "กระต่าย";
			data.c = "เพนกวิ้น";
			data.d = "แกะ";
			data.r = "b";
			break;
			case 203:
			data.q = "ถุงเท้าที่เลดี้นัวร์ใส่ลวดลายสีอะไร";
			data.a = "ดำอ่อนล้วน";
			data.b = "ดำ-ขาว";
			data.c = "ดำ-ฟ้า";
			data.d = "ดำ-เขียวอ่อน";
			data.r = "c";
			break;
			case 204:
			data.q = "NPC ผู้หญิงคนไหนที่มีลักษณะเป็นสัตว์มากที่สุด";
			data.a = "อาเบ็ต";
			data.b = "ลิซ่า";
			data.c = "มีมี่";
			data.d = "หลินหลิน";
			data.r = "d";
			break;
			case 205:
			data.q = "ตุ่นขี้อายต้องเลือกหมวกชิ้นไหนที่ปกปิดใบหน้าได้ทั้งหมด";
			data.a = "Machinist Helmet";
			data.b = "Steam Helmet";
			data.c = "Capital Hat";
			data.d = "Moltalic Helmet";
			data.r = "a";
			break;
			case 206:
			data.q = "Earth Avatar จะโจมตีใส่ใครก่อนถ้าเหล่าฮีโร่เดินไปถึงแล้ว";
			data.a = "แกะ";
			data.b = "Foul Element";
			data.c = "กระต่าย";
			data.d = "เพนกวิ้น";
			data.r = "b";
			break;
			case 207:
			data.q = "ใครทีี่ท่านั่งบนหลังมูโป้เวลาวิ่งแตกต่างจากพวก";
			data.a = "หมาป่า";
			data.b = "กิ้งก่า";
			data.c = "เพนกวิ้น";
			data.d = "ไบสัน";
			data.r = "c";
			break;
			case 208:
			data.q = "แมว กิ้งก่า วาฬแข่งขี่มูโป้ ถ้าเริ่มออกวิ่งพร้อมกันใครจะชนะ";
			data.a = "แมว";
			data.b = "กิ้งก่า";
			data.c = "วาฬ";
			data.d = "ถึงพร้อมกันทั้งหมด";
			data.r = "d";
			break;
			case 209:
			data.q = "ฮีโร่ตัวไหนที่มักถูกเข้าใจว่าเป็นผู้หญิง";
			data.a = "เพนกวิ้น";
			data.b = "หมาป่า";
			data.c = "แพนด้า";
			data.d = "ตุ่น";
			data.r = "a";
			break;
			case 210:
			data.q = "ฮีโร่ตัวไหนเสื้อผ้าน้อยชิ้นที่สุดถ้าถอดชุดออกทั้งหมด";
			data.a = "หมาป่า";
			data.b = "แพนด้า";
			data.c = "ไบสัน";
			data.d = "ค้างคาว";
			data.r = "b";
			break;
			case 211:
			data.q = "กาออสไม่เคยใช้ส่วนใดในการโจมตี";
			data.a = "ปาก";
			data.b = "หาง";
			data.c = "มือ";
			data.d = "ใช้ครบทุกส่วน";
			data.r = "c";
			break;
			// Cases 213 to 219 repeat cases 190 to 196 with identical text and keys: 213 matches
			// 190, 214 matches 191, and so on up to 219 matching 196. Any two numbers from a
			// matching pair give the same item.
			case 212:
			data.q = "ใครที่ไม่สามารถเปลี่ยนสีผิวเป็นสีชมพูได้";
			data.a = "เพนกวิ้น";
			data.b = "วาฬ";
			data.c = "ค้างคาว";
			data.d = "กระต่าย";
			data.r = "d";
			break;
			case 213:
			data.q = "แมลงตัวไหนที่ไม่ได้ถืออาวุธโจมตีระยะประชิด";
			data.a = "NinjaBug สีแดง";
			data.b = "SamuraiBug3";
			data.c = "StingBug2";
			data.d = "BanditBug สีฟ้า";
			data.r = "b";
			break;
			case 214:
			data.q = "กลีบดอกไม้สีชมพูร่วงโรยจากชุดแต่งกายชาติญี่ปุ่นนั้นมาจากการสวมใส่อะไร";
			data.a = "ชุดญี่ปุ่น";
			data.b = "ปิ่นปักผมดอกไม้";
			data.c = "ร่มญี่ปุ่น";
			data.d = "สวมใส่ครบทั้งสามชิ้น";
			data.r = "b";
			break;
			case 215:
			data.q = "เรือ FryingcrabMan ตอนจอดเกยหาด CrystalBeach มีอะไรอยู่ที่หัวเรือ";
			data.a = "ธงของกัปตันแครป";
			data.b = "ฮิปโป";
			data.c = "ธงของจาม่อน";
			data.d = "เสาไม้ยื่นตรง";
			data.r = "b";
			break;
			case 216:
			data.q = "สีลูกตาของมาโอห์มีสีเหมือนกับนัยตาของใคร";
			data.a = "จาม่อน";
			data.b = "คาร์วี่";
			data.c = "อโคล่า";
			data.d = "เพโด้";
			data.r = "c";
			break;
			case 217:
			data.q = "ฮิวเม่ถ้าเทียบอายุกับเหล่าฮีโร่แล้วจะมีศักดิ์เป็นอะไร";
			data.a = "ป้า";
			data.b = "ลุง";
			data.c = "ยาย";
			data.d = "ตา";
			data.r = "c";
			break;
			case 218:
			data.q = "จาม่อนไม่มีอุปรณ์ใดในการทำอาหารที่เมืองแสง";
			data.a = "ครก";
			data.b = "มีด";
			data.c = "ตะหลิว";
			data.d = "หม้อ";
			data.r = "d";
			break;
			// The last case of the repeated run. It matches case 196 word for word, key d
			// included.
			case 219:
			data.q = "ภารกิจใดต่อไปนี้เป็นฉากกลางคืน";
			data.a = "A Strange New Foe";
			data.b = "A Eastern World Divide";
			data.c = "Zappa Base Entrance";
			data.d = "SandDune Terror";
			data.r = "d";
			break;
			case 220:
			data.q = "เลดี้นัวร์ได้สาปแช่งกับกองทัพของโบลดาสให้ประสบกับอะไร";
			data.a = "ให้กองทัพท้องเสีย";
			data.b = "ให้กองทัพทหารเสือย่อยยับพินาศ";
			data.c = "ให้เจอแต่ความล้มเหลว";
			data.d = "ให้กินจนอ้วนขยับไม่ได้";
			data.r = "a";
			break;
			case 221:
			data.q = "Shade ตัวไหนที่ตัวสูงที่สุด";
			data.a = "Baby Shade";
			data.b = "Shade4";
			data.c = "Shade3";
			data.d = "Biggest Shade";
			data.r = "b";
			break;
			case 222:
			data.q = "FoulElemental ไม่มีท่าโจมตีอะไร";
			data.a = "พ่นละอองกรดพิษรอบๆตัว";
			data.b = "เอาระยางฟาดรอบตัว";
			data.c = "เอาระยางฟาดเหล่าฮีโร่โดยตรง";
			data.d = "พ่นเมือกลงหัวเหล่าฮีโร่";
			data.r = "c";
			break;
			// The question text ends with a period after the scene name, and q keeps that period
			// as written. r is a.
			case 223:
			data.q = "โปโปตัวขวาทำอะไรตอนที่เทพซันซันหมดแรงในฉาก CrossingDestiny.";
			data.a = "หมุนรอบตัวเอง";
			data.b = "หมุนรอบเทพซันซัน";
			data.c = "เอาตัวเข้าคลอเคลียที่แก้มเทพซันซัน";
			data.d = "กระโดดไปมาด้วยความตื่นตระหนก";
			data.r = "a";
			break;
			case 224:
			data.q = "ShadowItalus ไม่เคยพูดประโยคไหนขณะต่อสู้";
			data.a = "เพื่อท่านอัลคาเซีย";
			data.b = "ยังอ่อนหัดนัก";
			data.c = "ดงห่ากระสุน";
			data.d = "Thousand Shot";
			data.r = "d";
			break;
			case 225:
			data.q = "กระต่ายเรียกให้เหล่าฮีโร่ที่กำลังล้อมวงสู้กับอิทารุสร่างมืดว่าอะไร";
			data.a = "Mix";
			data.b = "Shake";
			data.c = "รับยาด้วยค่า";
			data.d = "ยาครอบจักรวาลมาแล้วค่า";
			data.r = "d";
			break;
			case 226:
			data.q = "ในคณะเดินทางชาวเมืองแห่งแสงที่จะข้ามทวีปนั้นใครสูงที่สุด";
			data.a = "แครอน";
			data.b = "มูโป้คาราวาน";
			data.c = "ทหารเสือดำ";
			data.d = "อัลปาก้า";
			data.r = "d";
			break;
			case 227:
			data.q = "ชุด Hydra ของกิ้งก่ามีหัวทไฮดร้าทั้งหมดกี่หัว";
			data.a = "9";
			data.b = "7";
			data.c = "5";
			data.d = "11";
			data.r = "a";
			break;
			case 228:
			data.q = "ถ้าอยากดูรุ้งกินน้ำจำลอง ควรหาอาวุธอะไรมาใช้";
			data.a = "อาวุธกระดาษ";
			data.b = "อาวุธน้ำแข็ง";
			data.c = "อาวุธวาเลนไทน์";
			data.d = "อาวุธแชมเปี้ยน";
			data.r = "a";
			break;
			case 229:
			data.q = "ควรใช้วิธีไหนให้ราซานเพิ่มโอกาสสำเร็จการทำอุปกรณ์";
			data.a = "จ่ายค่าเหนื่อยด้วยเงิน Jil กับราซาน";
			data.b = "อะตวย อะตวย อะตวย อะตวย อะตวย";
			data.c = "ยืมปืนลูกซองกระต่ายไปขู่กรรโชติให้ทำให้สำเร็จ";
			data.d = "อาราเอรา อะปริกุมิ้งๆ ขะวิ้งวิ้งแว้ง";
			data.r = "a";
			break;
			case 230:
			data.q = "ลิงต้องทำอย่างไรถึงเลียนแบบท่ายิงพลังคลื่นมิเกะสะกิดฟ้า";
			data.a = "ชุด Set ระดับ Champion";
			data.b = "ย้อมผมเป็นสีเหลือง เล่นกล้าม และใส่ชุดสีส้ม";
			data.c = "ไปฝึกกับกุยลีพร้อมกับแพนด้า";
			data.d = "จับมิเกะมายิงพลังแทนไฟบอลแทน";
			data.r = "a";
			break;
			// The options are digit strings "10", "11", "9" and "12". r is a, so "10" is the
			// expected answer. Sorted as text, "9" would come last.
			case 231:
			data.q = "อิทารุสร่างมืดยิงท่า ThousandShot โดนฮีโร่ทั้งหมดกี่นัด";
			data.a = "10";
			data.b = "11";
			data.c = "9";
			data.d = "12";
			data.r = "a";
			break;
			case 232:
			data.q = "Emocon หน้า Panic มีเหงื่อกี่เม็ด";
			data.a = "1 เม็ด";
			data.b = "2 เม็ด";
			data.c = "3 เม็ด";
			data.d = "4 เม็ด";
			data.r = "c";
			break;
			case 233:
			data.q = "การเคารพรูปปั้น FirstWhale จะส่งผลอะไรให้กับโมวาในฉาก 12/8";
			data.a = "โมวาจะทำ Dmg เบาลง";
			data.b = "ไม่มีอะไรเกิดขึ้น ";
			data.c = "ติดสถานะ Fury ไล่ฆ่าฮีโร่ไม่ยั้ง";
			data.d = "จะ drop อาวุธให้แน่นอน";
			data.r = "b";
			break;
			// Option b, the keyed answer, ends with a trailing space, so data.b does not equal the
			// same text without that space. Checking an answer by the letter in r does not depend
			// on that space.
			case 234:
			data.q = "จะเกิดอะไรขึ้นถ้าปล่อยให้ไบสันยกน้ำหนักด้วยชุดอาชีพครบ 100 ครั้ง";
			data.a = "ไบสันจะทำท่าเบ่งกล้ามพิเศษ";
			data.b = "ยังคงยกน้ำหนักต่อไปเรื่อยๆ";
			data.c = "จะได้รับโบนัส 100 Atk เป็นเวลา 12วินาที";
			data.d = "ไบสันจะกล้ามใหญ่ขึ้น";
			data.r = "b";
			break;
			case 235:
			data.q = "แครอนม่วงเมื่อเกิดมาจะหันหน้าไปทางไหนถ้าเทียบกับตำแหน่งโกธาน";
			data.a = "หันหน้าเข้าโกธาน";
			data.b = "หันหลังให้โกธาน";
			data.c = "หันไปทางซ้าย";
			data.d = "หันไปทางขวา";
			data.r = "b";
			break;
			case 236:
			data.q = "พวกหุ่นยนต์ต้องใช้ CarrierBot ยกเทพดิ้นทั้งหมดกี่ตัว";
			data.a = "1 ตัว";
			data.b = "2 ตัว";
			data.c = "3 ตัว";
			data.d = "4 ตัว";
			data.r = "d";
			break;
			// Option d ends with a trailing space. r is b, so the expected answer is data.b, and
			// the spaced string is a distractor.
			case 237:
			data.q = "ถ้าเกิดเมืองตุ่นไฟดับ ต้องสวมใส่อะไรเพื่อให้แสงสว่างทดแทน";
			data.a = "NeonBall";
			data.b = "Legendary Trinket ของตุ่น";
			data.c = "FireOrb";
			data.d = "Light Stick ";
			data.r = "b";
			break;
			// Option a is a full phrase while b to d are counts with a unit. r is c, so the
			// expected answer is data.c.
			case 238:
			data.q = "ฉาก VictoryBridge ต้องการผู้เล่นทั้งหมดกี่คนต่อทีม";
			data.a = "กี่คนก็ได้แต่ไม่เกิน 10 คนต่อทีม";
			data.b = "12 คน";
			data.c = "10 คน";
			data.d = "20 คน";
			data.r = "c";
			break;
			case 239:
			data.q = "ขวานของ ChromeKnight มีรูทั้งหมดกี่รู";
			data.a = "3";
			data.b = "2";
			data.c = "6";
			data.d = "4";
			data.r = "d";
			break;
			// Case 240 is the highest label that does not exceed maxQueston's initial value of
			// 240.
			case 240:
			data.q = "ตรารูปสัตว์ที่อยู่ทางขวาของเพนกวิ้นในฉาก 12/8 คือของใคร";
			data.a = "ค้างคาว";
			data.b = "กิ้งก่า";
			data.c = "แมว";
			data.d = "ลิง";
			data.r = "c";
			break;
			// Cases 241 to 244 lie above maxQueston's initial value of 240. They still return
			// their data when asked for by number, because GetQuizData never reads maxQueston.
			case 241:
			data.q = "โมวาพกอะไรไว้ทีหลังตลอดเวลา";
			data.a = "ปลา 2 ตัว";
			data.b = "เปลือกหอย 3 อัน";
			data.c = "ขวดยา 1 ขวด";
			data.d = "ไม่ได้พกอะไรมาเลย";
			data.r = "a";
			break;
			// The options are English move names. r is c, so data.c, "Galaxy Blade", is the
			// expected answer.
			case 242:
			data.q = "ชื่อท่าฟาดดาบของหุ่นยนต์พวก Baggu Ranger คือ";
			data.a = "Bug Waver";
			data.b = "Baggu Baggu Baggu";
			data.c = "Galaxy Blade";
			data.d = "Baggu Slash";
			data.r = "c";
			break;
			case 243:
			data.q = "อัญมณีที่หน้าอกของ Germannotta สีอะไร";
			data.a = "เขียว";
			data.b = "เหลือง";
			data.c = "ฟ้า";
			data.d = "แดง";
			data.r = "c";
			break;
			// Case 244 is the highest label. Any larger n skips the whole switch and returns the
			// unfilled object.
			case 244:
			data.q = "ท่าใหญ่ที่ Shasow Italus ใช้คือท่าอะไร";
			data.a = "เพื่อท่านอัลเคเซีย";
			data.b = "Thousand Shot";
			data.c = "Bullet Rain";
			data.d = "Game Disconnect";
			data.r = "c";
			// The last break of the switch. After it, as after every other case, control goes to
			// the shared return.
			break;
		}

        // Returns the same object created at the top, filled or not. The result doesn't say
        // whether n matched a label. A caller that needs to know must check the fields against the
        // values UltimateQuizClass starts with, or keep n within 1 to 244.
        return data;
    }
	
	
}
