using UnityEngine;

[System.Serializable]
public class M907_ZerasHiddenPlan_thai : MonoBehaviour
{
    public static string getMessage(int code){
        // Null stays the result for codes outside 101–124, and for a type under 101 or 102 that
        // matches none of the twelve names.
        string showString=null;
        switch(code){
        case 101:
            // Compares the type string exactly and case-sensitively, and CharacterData.current is
            // read only under codes 101 and 102. Wolf and Chameleon map to identical text through
            // separate literals. Example: Type "Mole" returns the Mole line, while a type not in
            // the list, or null, returns null.
            switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "...สำเร็จ เราได้ชิ้นส่วนเทพโบราณคืนมาแล้ว";
                    break;
                case "Bison":
                    showString = "... (นี่ข้าชนะเทพได้รึนี่!!)";
                    break;
                case "Panda":
                    showString = "ฮึ! หมัดแพนด้า ฆ่าได้แม้แต่เงา";
                    break;
                case "Whale":
                    showString = "ได้ชิ้นส่วนเทพโบราณคืนมาแล้ว วาฬ!";
                    break;
                case "Cat":
                    showString = "เทพเงาไม่เก๋าอย่างที่คิดเลย เมี๊ยว!";
                    break;
                case "Chameleon":
                    showString = "...สำเร็จ เราได้ชิ้นส่วนเทพโบราณคืนมาแล้ว";
                    break;
                case "Rabbit":
                    showString = "ว้ายๆ หนูฆ่าเทพเงาได้แล้ว";
                    break;
                case "Mole":
                    showString = "ได้ชิ้นส่วนเทพโบราณคืนมาแล้ว ตุ่น!";
                    break;
                case "Monkey":
                    showString = "ได้ชิ้นส่วนเทพโบราณคืนมาแล้ว เจี๊ยก";
                    break;
                case "Penguin":
                    showString = "ได้ชิ้นส่วนเทพโบราณคืนมาแล้ว กวิ้น!";
                    break;
                case "Sheep":
                    showString = "...เงาอาจจะอยู่ในทุกสิ่ง แต่ขอเพียงเราเชื่อในแสงสว่าง";
                    break;
                case "Bat":
                    showString = "ไม่น่าเชื่อนี่ชั้นชนะเทพเงาได้เชียวรึนี่";
                    break;
            }
            // This break closes case 101; without it the switch would not compile, because C#
            // forbids falling through from one non-empty case into case 102.
            break;
        case 102:
            // Uses the same twelve names as case 101 but a separate set of lines. A type present
            // in one inner switch but not the other would get text for one code and null for the
            // other.
            switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "เป็นเพราะทุกหางร่วมมือกันแท้ๆ";
                    break;
                case "Bison":
                    showString = "(ข้าคงดูถูกพลังกล้ามตัวเองมากเกินไป โฮก!)";
                    break;
                case "Panda":
                    showString = "อิๆ ไปท้าเทพไฟสู้ต่อดูดีกว่า";
                    break;
                case "Whale":
                    showString = "รีบกลับไปกินข้าวดีกว่าพวกเรา หิวแล้ว";
                    break;
                case "Cat":
                    showString = "เอาชิ้นส่วนเทพโบราณกลับไปคืนดีกว่า";
                    break;
                case "Chameleon":
                    showString = "รีบเอาของอันตรายอย่างนี้ กลับไปคืนวิหารดีกว่า";
                    break;
                case "Rabbit":
                    showString = "รีบเอาชิ้นส่วนเทพโบราณกลับไปคืนดีกว่า";
                    break;
                case "Mole":
                    showString = "ขนาดแค่ส่วนเดียว ยังมีอานุภาพขนาดนี้ น่ากลัวจริง..";
                    break;
                case "Monkey":
                    showString = "รีบเอากลับไปคืน แล้วไปหากล้วยทานดีกว่า";
                    break;
                case "Penguin":
                    showString = "ขนาดส่วนเดียว ยังน่ากลัวขนาดนี้เลย..";
                    break;
                case "Sheep":
                    showString = "โลกเราจะต้องพบกับสิ่งที่ดีกว่า แน่นอนค่ะ";
                    break;
                case "Bat":
                    showString = "ยังงี้ชั้นก็ได้เป็นเทพแทนละสิ โฮะๆๆ";
                    break;
            }
            break;
        // Codes 103 to 124 run consecutively with no gaps, and none of them reads the character
        // type, so any value between them returns fixed text; codes 125 and above return null.
        case 103:
            showString = "หึๆ อิทารุสเอ๋ย เจ้าจะซ่อนตัวไปถึงไหน";
            break;
        case 104:
            showString = "...เป็นละครที่สนุกมากท่านเซร่า";
            break;
        case 105:
            showString = "ท่านตบตาข้าไม่ได้หรอก ท่านมีแผนอะไรกันแน่";
            break;
        case 106:
            showString = "ตอนนี้เหล่าผู้กล้าแห่งแสงคงจะไปบอกทุกคนว่าข้าตายแล้ว";
            break;
        case 107:
            showString = "แผนการที่แท้จริงของข้า ก็จะได้เริ่มต้นขึ้นซะที";
            break;
        case 108:
            showString = "แล้วถ้าข้านำเรื่องนี้ไปเปิดโปงล่ะ ท่านจะทำยังไง?";
            break;
        case 109:
            showString = "เจ้าเหยี่ยวผู้ทรนงเอ๋ย เจ้าไม่ทำเช่นนั้นหรอก";
            break;
        case 110:
            showString = "เพราะหนึ่งในจุดมุ่งหมายของแผนข้าคือพาตัวเจ้ามาที่นี่";
            break;
        case 111:
            showString = "ข้ารู้และข้าเห็นเงาแห่งจิตใจเจ้า ข้าแน่ใจว่าเจ้าจะฟังข้า";
            break;
        case 112:
            showString = "ไร้สาระสิ้นดี! ท่านคิดว่าข้าจะทรยศท่านอัลคาเซียรึ!";
            break;
        case 113:
            showString = "พอแล้ว ถ้าท่านคิดว่าจะหยุดข้าได้ก็ลองดู";
            break;
        case 114:
            showString = "หึๆ แสงสว่างที่จ้าเกินไปมีแต่จะทำให้ตามืดบอด";
            break;
        case 115:
            showString = "หลายครั้ง ความจริงก็หาได้แต่ในความมืดเท่านั้น";
            break;
        case 116:
            showString = "ถ้าเจ้าอยากช่วยอัลคาเซียแล้ว เจ้ามีแต่จะต้องฟังข้าเท่านั้น";
            break;
        case 117:
            showString = "!!!?";
            break;
        case 118:
            showString = "เจ้าคิดว่าเจ้าสามารถฝากความหวังไว้กับพวกผู้กล้าได้รึ";
            break;
        case 119:
            showString = "...แต่สิ่งที่ท่านอัลคาเซียทำนายนั้นไม่เคยพลาด";
            break;
        case 120:
            showString = "ฮ่าๆๆ แน่นอน แต่เจ้าแน่ใจรึว่าอัลคาเซียจะบอกเจ้าทุกอย่าง";
            break;
        case 121:
            showString = "ตราบใดยังมีเงา ข้าก็สามารถมองทะลุจิตใจสิ่งมีชีวิตได้ทั้งหมด";
            break;
        case 122:
            showString = "อิทารุส เจ้าคือหางที่เคารพและรักอัลคาเซียมากที่สุด";
            break;
        case 123:
            showString = "แต่หากเจ้าอยากจะช่วยนางจริงๆ ละก็..";
            break;
        case 124:
            showString = "ลองฟังเรื่องราวที่นางปกปิดเจ้าไว้เถิด";
            break;
        }
      
        // Returns the chosen line or null; a null result does not tell the caller whether the code
        // or the character type failed to match.
        return showString;


    }
}
