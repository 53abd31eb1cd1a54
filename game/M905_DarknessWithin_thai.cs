using UnityEngine;

[System.Serializable]
public class M905_DarknessWithin_thai : MonoBehaviour
{
    public static string getMessage(int code){
        // Left null for any code outside 101–112, and for a type under 102 that matches no listed
        // name.
        string showString=null;
        switch(code){
        case 101:
            showString = "..อภัยให้ข้าด้วยท่านเซร่า";
            break;
        case 102:
            // Matches the type string exactly and case-sensitively. Type "Wolf" and Type
            // "Chameleon" each return their own literal, even though the two texts are identical.
            // A type that is not listed, including null, yields null.
            switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "จบกันซะทีเจ้าปิศาจเงา";
                    break;
                case "Bison":
                    showString = "โฮก! (ทุบซ้ำ)";
                    break;
                case "Panda":
                    showString = "เจ้าเป็นคู่ต่อสู้ที่แข็งแกร่งจริง ข้าจะจำเจ้าไว้";
                    break;
                case "Whale":
                    showString = "แฮ่กๆ จมเขี้ยวไปทั้งตัวแล้ว วาฬ..";
                    break;
                case "Cat":
                    showString = "หมาสู้แมวไม่ได้หร๊อก เมี๊ยว!";
                    break;
                case "Chameleon":
                    showString = "จบกันซะทีเจ้าปิศาจเงา";
                    break;
                case "Rabbit":
                    showString = "รีบไปไหนๆ ยังไม่ได้โบกของเลย อิๆ";
                    break;
                case "Mole":
                    showString = "แฮ่กๆ ต้องซ้ำอีกมั้ยเนี่ย";
                    break;
                case "Monkey":
                    showString = "เจี๊ยกๆ ตายจริงรึเปล่าเนี่ย";
                    break;
                case "Penguin":
                    showString = "กวิ้นๆๆๆ กวิ้นเก่งที่สุด!";
                    break;
                case "Sheep":
                    showString = "ขอให้เจ้าพบแสงสว่างด้วยเถอะ";
                    break;
                case "Bat":
                    showString = "มาเป็นทาสข้าดีกว่า โฮะๆๆ";
                    break;
            }
            break;
        // Codes 103 to 112 are consecutive fixed lines with no per-character variation.
        case 103:
            showString = "...รัตติกาลไม่เคยดับสูญ สิ่งที่เจ้าทำไปนั้นไร้ค่านัก";
            break;
        case 104:
            showString = "นะ-นี่มัน ที่ไหนกัน!?";
            break;
        case 105:
            showString = "เงานั้นมาก่อนแสง และอยู่ทุกแห่งหน";
            break;
        case 106:
            showString = "เหล่าผู้กล้าแห่งแสงเอ๋ย ข้าขอต้อนรับพวกเจ้าสู่มิติแห่งเงา";
            break;
        case 107:
            showString = "ข้าเซร่า เทพผู้ซึ่งเป็นนายแห่งเงาและราตรีกาล";
            break;
        case 108:
            showString = "ข้ารู้ ข้าเห็นทะลุสิ้นซึ่งจิตใจของทุกสรรพสิ่ง";
            break;
        case 109:
            showString = "อัลคาเซียพลาดแล้ว ที่คาดหวังไว้กับพวกเจ้า";
            break;
        case 110:
            showString = "ความหลงตน ความเกียจคร้าน ความด้านชา";
            break;
        case 111:
            showString = "ความมืดที่ร้ายกาจที่สุดนั้นแฝงอยู่ในเงาแห่งจิตใจของเจ้าเอง";
            break;
        case 112:
            showString = "เจ้าคิดว่าเจ้าสามารถจะเอาชนะสิ่งเหล่านี้ได้ทั้งหมดรึ?";
            break;

        }

        // Returns whichever line was chosen, or null, without any fallback text.
        return showString;


    }

}
