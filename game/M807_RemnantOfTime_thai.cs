/*
 * Maps an integer dialogue code to a Thai-language line of text through one static switch, and
 * returns null when the code has no case. The codes fall into numbered blocks with unlisted gaps
 * between them: 1–5, 100–105, 111–118, 201–220, 251–254, 301–305, 401–403, 501–503, 601–607,
 * 701–703, 801–803, plus 1001 and 1002. Only code 219 reads shared state. It picks its line from
 * CharacterData.current.Type, so its result depends on whatever character that holds when it is
 * called. No other member or field exists, and nothing is cached between calls.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour but holds no instance state; getMessage is static, so
/// callers reach it through the type name and need no component instance.
/// </summary>
[System.Serializable]
public class M807_RemnantOfTime_thai : MonoBehaviour
{
    /// <summary>
    /// Looks up code in a single switch, and the order of the case blocks in the source does not
    /// affect the lookup, so 1001 sitting between 118 and 201 changes nothing. Example:
    /// getMessage(3) returns the third line of the first block, while getMessage(6) returns null
    /// because no case 6 exists.
    /// </summary>
    public static string getMessage(int code){
        // Starts as null, so any code with no matching case, and any unmatched character type
        // under 219, falls through to return null; callers receive null rather than an empty
        // string or an exception.
        string showString=null;
        switch(code){
        // Codes 1 to 5 form the first block; codes 6 through 99 have no case.
        case 1:
            showString = "อ้า ขอบใจมากนะที่ช่วย";
            break;
        case 2:
            showString = "พวกแมลงกระดาษทำวุ่นวายไปหมดเลย";
            break;
        case 3:
            showString = "ตอนนี้ทุกคนกำลังช่วยซ่อมแซมทำความสะอาดวิหารนะ";
            break;
        case 4:
            showString = "ถ้าเจ้าอยากรู้เรื่องในอดีตลองไปคุยรอบๆ ดูสิ";
            break;
        case 5:
            showString = "เจ้าอยากรู้เรื่องในอดีตใช่มั้ย ลองไปถามคุณลิซ่าดูสิ";
            break;

        // Codes 100 to 105 are the next block; codes 106 to 110 return null.
        case 100:
            showString = "โอยๆ ตอนนี้ข้ากำลังยุ่งอยู่";
            break;
        case 101:
            showString = "เจ้าอยากรู้เรื่องเหตุการณ์ในอดิีตไม่ใช่เหรอ";
            break;
        case 102:
            showString = "ไปคุยกับลิซ่าแล้วค่อยกลับมานะ";
            break;
        case 103:
            showString = "ตอนนี้ข้ากำลังยุ่งอยู่ ลองสำรวจดูรอบๆเพื่อฆ่าเวลาก่อนเถอะ";
            break;

        case 104:
            showString = "ลองไปหาลิซ่าดูซิ ประวัติศาสตร์อาจบอกอะไรเจ้าได้";
            break;

        case 105:
            showString = "...";
            break;
        // Codes 111 to 118 are consecutive; codes 119 to 200 return null.
        case 111:
            showString = "อ้า พวกเจ้ากลับมาพอดี!";
            break;
        case 112:
            showString = "เรื่องใหญ่แล้วล่ะ ดูเหมือนว่าชิ้นส่วนนี่จะเป็นของปลอมนะ";
            break;
        case 113:
            showString = "ปิศาจเงาต้องแอบสับเปลี่ยนก่อนสู้กับพวกเจ้าแน่ๆ";
            break;
        case 114:
            showString = "ถึงข้าจะไม่รู้ว่ามันใช้ทำอะไร แต่ท่านอัลเคเซียบอกว่า..";
            break;
        case 115:
            showString = "มันเป็นของสำคัญมากถึงขนาดที่จะเปลี่ยนชะตาของโลกได้เลยทีเดียว";
            break;
        case 116:
            showString = "ท่านเซร่าต้องกำลังคิดจะใช้มันทำอะไรบางอย่างแน่ๆ";
            break;
        case 117:
            showString = "พวกเจ้าต้องรีบตามไปเอาคืนกลับมาจากวังของท่านเซร่าให้เร็วที่สุด";
            break;
        case 118:
            showString = "เจ้าลองไปถามพวกตุ่นในถ้ำถึงวิธีไปยังวังแห่งเงาดูสิ!";
            break;
    

        // Codes 1001 and 1002 sit apart from the hundreds blocks; a case label must be unique
        // across the whole switch, so any new code here must avoid every value already used.
        case 1001:
            showString = "อะ-ไอ้นี่มันอะไรกันเนี่ย!?";
            break;

        case 1002:
            showString = "ว้าก ข้าเพิ่งรู้ว่ามีที่ยังงี้อยู่ใต้วังแสงด้วย!";
            break;

        // Codes 201 to 220 run without a gap: 201 to 218 are fixed text, 219 varies by character,
        // and 220 is fixed again.
        case 201:
            showString = "อ้า พวกเจ้ามากันแล้ว";
            break;
        case 202:
            showString = "พวกเจ้าอยากรู้เรื่องที่เกิดขึ้นเมื่อ 5000 ปีก่อนใช่มั้ย?";
            break;
        case 203:
            showString = "ฉันจะพยายามเล่าเท่าที่พวกเรารู้ละกันนะ ตั้้งใจฟังล่ะ";
            break;
        case 204:
            showString = "ของที่เจ้าเห็นในนี้เป็นของที่พวกเราขุดได้จากอารยธรรมโบราณ";
            break;
        case 205:
            showString = "เราคาดว่าจะมีเผ่าพันธุ์ที่รุ่งเรือง มาก่อนที่จะมีสัตว์หาง";
            break;
        case 206:
            showString = "เราเรียกพวกเค้าว่าเผ่าไร้หางหรือ 'No tail tribe'";
            break;
        case 207:
            showString = "พวกเค้าครอบครองทุกสิ่งทั้งแผ่นดิน ผืนน้ำ ท้องฟ้า และ ดวงดาว";
            break;
        case 208:
            showString = "ทุกแห่งหนล้วนเต็มไปด้วยอารธรรมของพวกเค้า";
            break;
        case 209:
            showString = "แต่แล้ววันนึงพวกเค้าก็หายสาปสูญไปจนหมดอย่างปริศนา";
            break;
        case 210:
            showString = "เราไม่รู้ว่าเกิดอะไรกันแน่ในช่วงเวลาประมาณ 100 ปีก่อนหน้านั้น";
            break;
        case 211:
            showString = "เราเรียกที่ประวัติศาสตร์ช่วงนั้นว่า 'ช่วงเวลาที่สูญหาย'";
            break;
        case 212:
            showString = "ตามตำนานปรัมปราได้กล่าวว่าเทพโบราณได้ถือกำเนิดขึ้นหลังจากนั้น";
            break;
        case 213:
            showString = "และได้แบ่งแยกโลกออกเป็นสองส่วน";
            break;
        case 214:
            showString = "เจ้าคงรู้จักรอยแยกของโลกที่เรียกว่า GreatDivide ที่สนับสนุนตำนานนี้";
            break;
        case 215:
            showString = "ตำนานยังกล่าวอีกว่า ที่อีกฝั่งยังมีอารยธรรมของพวกเค้าหลับไหลอยู่";
            break;
        case 216:
            showString = "และวันนึงอารยธรรมนี้จะตื่นขึ้นอีก พร้อมกับความพิโรธของเทพโบราณ";
            break;
        case 217:
            showString = "ที่จะล้างทุกสิ่งให้กลับไปสู่จุดเริ่มต้นเหมือนเมื่อ 5000 ปีก่อน";
            break;
        case 218:
            showString = "พวกเครื่องจักรประหลาดที่เจ้าเจอ ก็น่าจะมาจากอารยธรรมนี้แน่ๆ";
            break;

        case 219:
                // Chooses the line by comparing CharacterData.current.Type against twelve exact,
                // case-sensitive strings. A type spelled differently, or a null Type, matches none
                // of them and leaves showString null. Example: Type "Cat" returns the Cat line,
                // but Type "cat" returns null. CharacterData.current is dereferenced only when
                // code is 219.
                switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "เผ่าไร้หาง... no tail tribe....";
                    break;
                case "Bison":
                    showString = "zzzzz";
                    break;
                case "Panda":
                    showString = "อยากต่อยกับเทพโบราณจัง ต้องทำไงง่ะ!";
                    break;
                case "Whale":
                    showString = "หิวข้าวแล้ว วาฬ!";
                    break;
                case "Cat":
                    showString = "แมวเป็นเทพเจ้าของเผ่านี้ใช่มั้ย? เมี้ยว";
                    break;
                case "Chameleon":
                    showString = "อย่างนี้นี่เอง... ประวัติศาสตร์ช่างล้ำลึกนัก";
                    break;
                case "Rabbit":
                    showString = "เทพโบราณ น่ากลัวจังง่า...";
                    break;
                case "Mole":
                    showString = "อยากย้ายไปอยู่อีกฝั่งจัง!";
                    break;
                case "Monkey":
                    showString = "เจี้ยก คร่อก... (ลิงหลับ)";
                    break;
                case "Penguin":
                    showString = "ของแค่นี้ฉันรู้อยู่แล้ว กวิ้น!";
                    break;
                case "Sheep":
                    showString = "ขอบคุณที่เล่าให้ฟังค่ะ ประวัติศาสตร์น่าสนใจจริงๆ";
                    break;
                case "Bat":
                    showString = "ตื่นมาสิยะ แม่จะตบให้กระเด็น";
                    break;
                }
            // This outer break ends case 219 after the inner switch; each inner case needs its own
            // break as well, because C# does not allow falling through from one non-empty case
            // into the next.
            break;

        // Code 220 ignores the character type and ends the 201–220 block; codes 221 to 250 return
        // null.
        case 220:
                showString = "ยังไงลองกลับไปคุยกับท่านเร็กกุดูนะ";
            break;

        // Codes 251 to 254 form a separate block; codes 255 to 300 return null.
        case 251:
            showString = "ของพวกนี้ทำให้ฉันคิดถึงพ่อที่หายสาปสูญไปตอนสำรวจอีกฝั่งจัง";
            break;
        case 252:
            showString = "โบราณวัตถุบางชิ้นพ่อกับอาจารย์ของฉันเป็นคนขุดขึ้นมาเองหล่ะ";
            break;
        case 253:
            showString = "ของที่เห็นอยู่ในนี้ เทพดินเป็นคนช่วยขนมาให้นะ";
            break;
        case 254:
            showString = "การพบเจอและเรียนรู้อารยธรรมมากมายที่ยังหลับไหลคือความฝันของฉัน";
            break;
        // From 301 on, each block starts at a hundred: 301–305, 401–403, 501–503, 601–607 and
        // 701–703, and the rest of each hundred has no case.
        case 301:
                showString = "นี่ต้องเป็น หอคอยชื่อดังที่เรียกว่า Ifell แน่ๆ!";
            break;
        case 302:
                showString = "มีตำนานเล่าว่า ใครสอบตกหรืออกหัก จะโดดลงมาจากหอคอยนี้";
            break;
        case 303:
                showString = "ช่างโรแมนติกจริงๆ นะคะ.... ";
            break;
        case 304:
                showString = "หอคอย อันนี้ดูไม่น่าคงทนเลยเนอะ...";
            break;
        case 305:
                showString = "บางทีคนสร้างหอคอยนี้ อาจไว้ใช้เฝ้าระวังเวลาพวกแมลงบุกก็ได้";
            break;
        case 401:
                showString = "น้ำดำๆ ในขวดนี่ต้องเป็นน้ำวิเศษชุบชีวิตคนได้แน่ๆ เลย";
            break;
        case 402:
                showString = "สงสัยคนเมื่อก่อนต้องสายสั้นมาก เลยต้องทำป้ายใหญ่ๆ";
            break;
        case 403:
                showString = "ฮิๆๆๆ เจอที่ซ่อนตัวที่ใหม่ๆ เพียบเลย มาเล่นกันมั้ย?";
            break;
        case 501:
                showString = "นี่ต้องเป็นรูปปั้นของ FirstCat บรรพบุรษของพวกแมวแน่ๆ!";
            break;
        case 502:
                showString = "ได้ยินว่าเมื่อก่อนเผ่าไร้หางเป็นทาสของแมวนะ";
            break;
        case 503:
                showString = "แมวเมื่อก่อนต้องเป็นเทพเจ้าที่ตัวใหญ่มากแน่ๆ!";
            break;
        case 601:
                showString = "ไอ้กล่องนี่เหมือนของเล่นของตุ่นเลยแหะ";
            break;
        case 602:
                showString = "ได้ยินว่ากล่องนี่เอาไว้เป็นเวทีเคลื่อนที่สำหรับเต้นโคโยตี้น่ะ";
            break;
        case 603:
                showString = "แย่หล่ะ...ข้าเผลอทำกระป๋องนี้ยุบ อย่าบอกใครนะ...";
            break;
        case 604:
                showString = "กล่องของเล่นพวกนี้สู้ดาบของข้าไม่ได้หรอก โฮก!";
            break;
        case 605:
                showString = "ชนเผ่าไร้หางใช้ทรัพยากรมากมายในการทำเครื่องจักรสงคราม";
            break;
        case 606:
                showString = "อย่างไอ้กล่องปืนใหญ่เคลื่อนที่นี่ เมื่อก่อนมีจำนวนเป็นหมื่นๆ ทีเดียว";
            break;
        case 607:
                showString = "ที่น่ากลัวคือชนเผ่าไร้หางสร้างพวกมันขึ้นมาเพื่อสู้กันเองนี่สิ!";
            break;
        case 701:
                showString = "ว้าว~ นี้ต้องเป็นเสาสู่ดวงดาว ที่ในหนังสือบอกแน่ๆเลย";
             break;
        case 702:
                showString = "บางทีบรรพบุรุษของตุ่นอาจได้แรงบรรดาลใจ มาจากของพวกนี้ก็ได้";
             break;
        case 703:
                showString = "หนูอยากลองขี่เจ้าบินไปบนท้องฟ้าจัง";
             break;

        // Codes 801, 802 and 803 return identical text, but each is a separate literal, so
        // changing one leaves the other two unchanged.
        case 801:
                showString = "ข้าได้ข่าวว่าจะมีต้นแบบเครื่องบินตุ่นอยู่ตรงนี้นะ";
                 break;
        case 802:
                showString = "ข้าได้ข่าวว่าจะมีต้นแบบเครื่องบินตุ่นอยู่ตรงนี้นะ";
            break;
        case 803:
                showString = "ข้าได้ข่าวว่าจะมีต้นแบบเครื่องบินตุ่นอยู่ตรงนี้นะ";
             break;

        

        }

        // Returns the selected line or null; callers that display the result must handle null for
        // unlisted codes.
        return showString;


    }
}
