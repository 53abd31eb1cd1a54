using UnityEngine;

[System.Serializable]
public class M904_BattleWithZerbiras_thai : MonoBehaviour
{
    public static string getMessage(int code){
        // Null is the result for unlisted codes, and for a type under 102 that matches none of the
        // twelve names.
        string showString=null;
        switch(code){
        case 101:
            showString = "ฮ่าๆๆๆ  ดูเหมือนว่าเราจะมีแขกไม่ได้รับเชิญซะแล้ว";
            break;
        case 102:
                // Compares the type string exactly and case-sensitively. For example, Type "Panda"
                // returns the Panda line, while an unlisted or null type returns null.
                // CharacterData.current is read only for this code.
                switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "ปีศาจเงา! ส่งชิ้นส่วนเทพโบราณคืนมาซะ!";
                    break;
                case "Bison":
                    showString = "คืนมา!!!!??!!?";
                    break;
                case "Panda":
                    showString = "เจ้าปิศาจเงา! วันนี้เป็นวันตัดสินชะตาของเจ้า!";
                    break;
                case "Whale":
                    showString = "เหนื่อยมาก! ผอมแล้วเนี่ย วาฬ!";
                    break;
                case "Cat":
                    showString = "ขโมยของคนอื่นไปแล้วอย่าคิดว่าจะหนีรอดนะเมี้ยว!";
                    break;
                case "Chameleon":
                    showString = "กรุณาคืนชิ้นส่วนเทพโบราณมาเถอะครับ";
                    break;
                case "Rabbit":
                    showString = "ของชิ้นนั้นมันประเมินราคาไม่ได้เชียวนะ!";
                    break;
                case "Mole":
                    showString = "นายรู้รึเปล่าว่าของชิ้นนั้นสามารถเปลี่ยนแปลงโลกได้เชียวนะ!";
                    break;
                case "Monkey":
                    showString = "ส่งชิ้นส่วนเทพโบราณคืนมานะ เจี๊ยก!";
                    break;
                case "Penguin":
                    showString = "เจอกันกี่ครั้งแล้วเนี่ย กวิ้น!?";
                    break;
                case "Sheep":
                    showString = "ได้โปรดคืนชิ้นส่วนเทพโบราณมาเถอะค่ะ อย่าสู้กันเลย";
                    break;
                case "Bat":
                    showString = "เบื่อหน้าจริงๆเล้ย! เมื่อไหร่จะตายๆไปซะทียะ!";
                    break;
                }
            break;
        case 103:
            showString = "แผนการของท่านเซร่ายิ่งใหญ่เกินกว่าที่พวกเจ้าจะเข้าใจนัก...";
            break;
        case 104:
            showString = "สาวกเงาทั้งหลาย จัดการพวกมันซะ!";
            break;
        // Code 201 is alone in the 200s, and 301 to 303 form the last block; codes 105 to 200, 202
        // to 300 and above 303 return null.
        case 201:
            showString = "เอ๊ะ!? เจ้าปีศาจเงาหายไปไหนแล้ว?";
            break;
        case 301:
            showString = "เลิกเล่นกันแค่นี้ล่ะ";
            break;
        case 302:
            showString = "ข้าปล่อยให้พวกเจ้าขัดขวางท่านเซร่ามากไปกว่านี้ไม่ได้แล้ว";
            break;
        case 303:
            showString = "จงตายเพื่อท่านเทพเงาซะเถอะ!";
            break;

        }

        return showString;


    }
}
