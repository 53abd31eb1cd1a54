using UnityEngine;

[System.Serializable]
public class M903_ShadowPalace_thai : MonoBehaviour
{
    /// <summary>
    /// A static lookup with no caching: each call re-reads CharacterData.current.Type when code is
    /// 101 or 401, so the same code can return different text across calls if that type changes.
    /// </summary>
    public static string getMessage(int code){


        // Stays null when no outer case matches, or when the type under 101 or 401 matches none of
        // the listed names.
        string showString=null;
        switch(code){

        case 101:
                // Uses exact, case-sensitive string comparison, so a Type outside the twelve
                // names, or null, leaves showString null. Example: Type "Bison" returns its line,
                // but Type "bison" returns null.
                switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "นี่คงเป็นประตูทางเข้าวังเทพเงาเซร่าสินะ";
                    break;
                case "Bison":
                    showString = "โฮก! (ได้พังวังเทพเงาเซร่าเล่นแล้ว!)";
                    break;
                case "Panda":
                    showString = "(..อว๋า ประตูวังเทพเงาเซร่าใหญ่งี้ เราเปิดไหวมั้ยนะ)";
                    break;
                case "Whale":
                    showString = "ประตูวังเทพเงาเซร่า.. อยากให้ทุกประตูใหญ่งี้จัง";
                    break;
                case "Cat":
                    showString = "ฮืม ถึงวังเทพเซร่าแล้ว กดกริ่งที่ไหนเนี่ย";
                    break;
                case "Chameleon":
                    showString = "นี่คงเป็นประตูทางเข้าปราสาทเทพเงาเซร่าสินะ";
                    break;
                case "Rabbit":
                    showString = "ถึงวังเทพเงาแล้ว น่ากลัวจังง่า...";
                    break;
                case "Mole":
                    showString = "(เห็นประตูวังเทพเงามาตั้งแต่เด็ก ไม่เคยเข้าไปเลยแหะ)";
                    break;
                case "Monkey":
                    showString = "นี่คงเป็นประตูทางเข้าวังเทพเงาเซร่าสินะ เจี้ยก";
                    break;
                case "Penguin":
                    showString = "ประตูเข้าวังเทพเงาเซร่า.. น่ากลัวจัง กวิ้น!";
                    break;
                case "Sheep":
                    showString = "(นี่คงเป็นประตูทางเข้าวังเทพเงาเซร่าสินะคะ)";
                    break;
                case "Bat":
                    showString = "(ฮ้า ไม่ได้มาวังท่านเทพเงาเซร่าตั้งนานนะเรา)";
                    break;
                }
            break;
        // Codes 201 to 203 and 301 to 303 are fixed three-line blocks that ignore the character
        // type.
        case 201:
            showString = "หยุดก่อน! พวกเจ้าคือพวกผู้กล้าจากเมืองแสงนี่ยะ";
            break;
        case 202:
            showString = "ท่านเซร่า สั่งลัทธิเงาให้ประกาศสงครามกับพวกเจ้าแล้ว";
            break;
        case 203:
            showString = "ไบสัน! โฮก! (กลับไปซะ หรืออยากโดนขวานจามหัวก่อน!)";
            break;
        case 301:
            showString = "เชอะ ไงเจ้าก็เข้าไปไม่ถึงปราสาทจริงๆ หรอกย่ะ";
            break;
        case 302:
            showString = "ท่านเซร่าร่ายเวทลวงตาปกป้องปราสาทจากผู้บุกรุกไว้แล้ว";
            break;
        case 303:
            showString = "ไบสัน! (ใช่ๆ ข้ายังหลงทุกที ต้องมาเฝ้าข้างหน้านี่แหละ)";
            break;
        case 401:
                // Uses the same twelve-name comparison as case 101. Cat, Chameleon, Rabbit and
                // Mole each hold their own copy of one identical string, so changing the wording
                // for all four means editing four literals.
                switch(CharacterData.current.Type){
                case "Wolf":
                    showString = "...กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้";
                    break;
                case "Bison":
                    showString = "โฮก!?..(กระจกสีแดง อย่างนี้ต้องชน!)";
                    break;
                case "Panda":
                    showString = "อ๊ะ กระจกอันนี้ต่างไปแหะ";
                    break;
                case "Whale":
                    showString = "(ดีใจ กระจกใบใหญ่! ไม่คับตัวแล้ว!)";
                    break;
                case "Cat":
                    showString = "กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้";
                    break;
                case "Chameleon":
                    showString = "กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้";
                    break;
                case "Rabbit":
                    showString = "กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้";
                    break;
                case "Mole":
                    showString = "กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้";
                    break;
                case "Monkey":
                    showString = "นี่คงเป็นทางออกสินะ ไม่เนียนเลย เจี๊ยก";
                    break;
                case "Penguin":
                    showString = "นี่คงเป็นทางออกสินะ ไม่เนียนเลย กวิ้น!";
                    break;
                case "Sheep":
                    showString = "...กระจกบานนี้ไม่เหมือนอันอื่น อาจจะเป็นทางออกก็ได้ค่ะ";
                    break;
                case "Bat":
                    showString = "นี่คงเป็นทางออกสินะ ไม่เนียนเลย";
                    break;
                }
            break;
        // Code 501 is the only case in the 500s.
        case 501:
                showString = "ทางวาร์ปนี่จะต้องเป็นทางออกแน่ๆ เลย!";
            break;
        // Codes 603 to 605 have no case and return null, so 601, 602, 606 and 607 are the only
        // codes in the 600s that yield text.
        case 601:
                showString = "ลัทธิเงาเป็นกลุ่มกองของพวกที่เชื่อในความมืด";
            break;
        case 602:
                showString = "พวกเค้าฟังแต่คำสั่งของท่านเทพเงาเซร่าเท่านั้นแหละ";
            break;
        case 606:
                showString = "ฉันยังอยากเข้าลัทธิมืดเลย ก็ชุดสวยกว่าตั้งเยอะนี่";
            break;
        case 607:
                showString = "พวกลัทธิเงาไม่ใช่คนไม่ดีนะ แค่พวกเค้ามีความคิดที่ต่างไปเอง";
            break;

        }

        return showString;


    }
}
