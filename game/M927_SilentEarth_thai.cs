/*
 * Maps a numeric dialogue code to one Thai line of text for a single stage, through the static
 * getMessage lookup. Callers pass a code and get a string back. No instance of the component is
 * needed, and no state is kept between calls. Some codes return the same line for every player,
 * while others branch again on CharacterData.current.Type so the line fits the character in play.
 * Codes with no case, and character types with no label in a branch that lacks a default, both
 * yield String.Empty, so callers should treat an empty result as "no line".
 */
using UnityEngine;

/// <summary>
/// The class has no fields and its lookup is static, so the serializable flag has no instance data
/// to act on in this code.
/// </summary>
[System.Serializable]
public class M927_SilentEarth_thai : MonoBehaviour
{
    /// <summary>
    /// The constructor only chains to the MonoBehaviour base constructor; there are no fields to
    /// initialise.
    /// </summary>
    public M927_SilentEarth_thai() : base()
    {
    }
    /// <summary>
    /// This is a pure lookup from code to text, with no caching and no side effects. The valid
    /// codes run from 101 to 125 with no gaps. For example, getMessage(103) returns its fixed line
    /// whatever the character, while getMessage(126) or getMessage(0) falls through every case and
    /// returns String.Empty.
    /// </summary>
    public static string getMessage(int code)
    {
        // Starting from String.Empty means every unmatched path returns an empty string rather
        // than null.
        string wrd = System.String.Empty;
        int num = code;
        switch (num)
        {
            case 101:
            {
                // CharacterData.current.Type is read only inside the codes whose line varies by
                // character, so the fixed-text codes never touch CharacterData.
                string nm = CharacterData.current.Type;
                // Only an exact, case-sensitive match on "Bison" picks the variant in parentheses.
                // Every other Type value, including null, takes the default branch, so code 101
                // always produces some text.
                switch (nm)
                {
                    case "Bison":
                    {
                        wrd = "(แฮ่ก!...แฮ่ก!)";
                        break;
                    }
                    // Because this default exists, code 101 can never return String.Empty, unlike
                    // codes 102, 105 and 117.
                    default:
                    {
                        wrd = "แฮ่ก!...แฮ่ก!";
                        break;
                    }
                }
                break;
            }
            case 102:
            {
                // This branch has no default. A Type outside the twelve labels below leaves wrd
                // empty, so getMessage(102) returns String.Empty for that character.
                string nm2 = CharacterData.current.Type;
                switch (nm2)
                {
                    case "Wolf":
                    {
                        wrd = "ฮื่ม..พวกมันบุกมาแบบไม่ให้พักหายใจเลยแฮะ!";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "โฮก!!(พวกหุ่นสู้ข้าไม่ได้หรอก มาอีกซิ!) ";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "มาไม่จบ ไม่สิ้นเลยแฮะ...";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "สะ...สู้จนหิวแล้วนะ! วาฬ!";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "ดูเหมือนวันนี้ดวงจะไม่เข้าข้างแฮะ เมี้ยว!";
                        break;
                    }
                    // The label is matched literally as "Chamelon", so only a Type string with
                    // exactly that spelling reaches this line.
                    case "Chamelon":
                    {
                        wrd = "เมื่อไหร่จะหมดเนี่ย ลูกธนูจะไม่พอแล้วนะ!";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "ท่านซันซันเบาดจ็บรึเปล่า? เอายาไหมคะ?";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "อ๊ะ! ระเบิดจะหมดแล้ว";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "ท่านซันซัน เป็นอะไรรึเปล่า เจี้ยก?";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "แค่นี้สบายมาก ตะ..แต่อย่ามาอีกนะ กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "ท่านซันซันบาดเจ็บตรงไหนรึเปล่าคะ!?";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "กรี้ด! เมื่อไหร่จะหมดเนี่ย! น่ารำคาญจริงๆ!";
                        break;
                    }
                }
                break;
            }
            case 103:
            {
                // Codes 103 and 104 are fixed lines that ignore the character type.
                wrd = "อ๋อย...ไม่มีแรงเลย...";
                break;
            }
            case 104:
            {
                // Digit strings like this one are returned exactly as stored; getMessage does no
                // formatting, parsing or translation on any value it returns.
                wrd = "..10110201002121001";
                break;
            }
            case 105:
            {
                // Code 105 uses the same twelve-way branch with no default as code 102, so an
                // unlisted Type yields String.Empty.
                string nm3 = CharacterData.current.Type;
                switch (nm3)
                {
                    case "Wolf":
                    {
                        wrd = "อ๊ะ ใครน่ะ!";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "!!!";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "ใครอยู่ตรงนั้นน่ะ!";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "นั้นใครหน่ะ!? วาฬ!";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "พูดอะไรฟังไม่รู้เรื่องเลย เมี้ยว!";
                        break;
                    }
                    case "Chamelon":
                    {
                        wrd = "อยู่ตรงนั้นเรายิงไม่ถึงแฮะ!";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "เจ้านั่นดูต่างจากหุ่นตัวอื่นจังแฮะ..";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = " ศัตรูใหม่งั้นเหรอ!";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "นั้นมันตัวอะไรน่ะ เจี้ยก!?";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "นะ...น่ากลัวจัง กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "คุณเป็นใครกันคะ!?";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "แกคือหัวหน้างั้นเหรอย๊ะ!? ลงมาให้สาปซะดีๆ";
                        break;
                    }
                }
                break;
            }
            case 106:
            {
                // Code 106 likewise returns a stored digit string, with no character check.
                wrd = "111112000111";
                break;
            }
            case 107:
            {
                wrd = "!!!";
                break;
            }
            case 108:
            {
                wrd = "โ-ฮ-ม!!";
                break;
            }
            case 109:
            {
                wrd = "ท่านบาร์เบรอค!";
                break;
            }
            case 110:
            {
                // The hyphens between characters are part of the stored text; nothing here strips
                // or interprets them.
                wrd = "โ-ฮ-ม-ป-ก-ป-ป้-อ-ง-ค-ว-าม-ห-วั-ง...";
                break;
            }
            case 111:
            {
                wrd = "ไ-ป! พ-า-ซั-น-ซั-น-ห-นี-ไป !";
                break;
            }
            case 112:
            {
                wrd = "แต่ว่า!";
                break;
            }
            case 113:
            {
                wrd = "รี-บ-ไ-ป";
                break;
            }
            case 114:
            {
                wrd = "ฮู-ม!!!!";
                break;
            }
            case 115:
            {
                wrd = "ท่านบาร์เบรอค!!";
                break;
            }
            case 116:
            {
                wrd = "…ดูเหมือนว่าพวกข้าจะมาช้าไป!";
                break;
            }
            case 117:
            {
                // Code 117 repeats the twelve-label, no-default pattern, so its result depends on
                // Type matching one of these labels exactly.
                string nm4 = CharacterData.current.Type;
                switch (nm4)
                {
                    case "Wolf":
                    {
                        wrd = "..พวกหุ่นจับท่านบาร์เบร๊อคไปซะแล้ว";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "โฮก… (..ท่านบาร์เบร๊อค)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "มันจะจับท่านเทพดินไปทำไมกัน!?";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "...เอาของกินมารึเปล่า! วาฬ!";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "…เพราะท่านเทพดินมาช่วยพวกเราแท้ๆ เมี้ยว!";
                        break;
                    }
                    case "Chamelon":
                    {
                        wrd = "ท่านเทพดินแข็งแกร่งมาก คงไม่เป็นไรนะ";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "เอาท่านบาร์เบร๊อคคค กลับมานะไอ้พวกหุ่นบ้า";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "โอ้โห มันยกเทพดินลอยได้ด้วย! ตุ่น";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "เทพดินโดนจับไปซะแล้ว เราต้องรีบตามไปช่วย เจี๊ยก!";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "แย่แล้ว! แย่แล้ว! เทพดินตายแน่ๆ เลย กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "..ท่านบาร์เบร๊อคจะเป็นอะไรมั้ยคะ";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "โธ่ นี่เพราะเทพลมมัวแต่เล่นแท้ๆ!!";
                        break;
                    }
                }
                break;
            }
            case 118:
            {
                // Codes 118 through 125 are all fixed lines with no character check.
                wrd = "ข้าต้องขอโทษจริงๆ...พวกหุ่นมันส่งกำลังมาดักเส้นทางของพวกเรา";
                break;
            }
            case 119:
            {
                wrd = "ดูท่าพวกมันจะพาท่านเทพดินไปดินแดนทางเหนือของพวกมัน";
                break;
            }
            case 120:
            {
                wrd = "ตอนนี้เราต้องพาท่านซันซันกลับไปรักษาที่หุบเขาสายลมก่อน";
                break;
            }
            case 121:
            {
                wrd = "ท่านบาร์เบร๊อคเป็นเทพที่แข็งแกร่งมาก น่าจะยังปลอดภัยอยู่";
                break;
            }
            case 122:
            {
                // The trailing space belongs to the returned value; getMessage never trims, so
                // whatever displays or joins this line receives it as written.
                wrd = "แต่ยิ่งท่านบาร์เบร๊อคถูกพาออกไปห่างจากป่าแห่งนี้มากเท่าไหร่ ";
                break;
            }
            case 123:
            {
                wrd = "ทั้งท่านและป่าแห่งนี้จะยิ่งอ่อนแอลงเรื่อยๆ";
                break;
            }
            case 124:
            {
                wrd = "เราต้องรีบหาทางพาตัวท่านกลับมาให้เร็วที่สุด";
                break;
            }
            case 125:
            {
                wrd = "ก่อนที่จะเกิดภัยหายนะที่เราแก้ไขไม่ได้ขึ้น..";
                break;
            }
        }
        // This is the single exit point: whichever case ran, or none, wrd is returned here.
        return wrd;
    }
    /// <summary>
    /// Main is empty, and getMessage neither calls it nor relies on it.
    /// </summary>
    public void Main()
    {
    }
}
