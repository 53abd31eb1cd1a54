/*
 * Maps numeric dialogue codes to Thai lines for one stage through the static getMessage lookup,
 * with no instance state. Codes are grouped by hundreds, from 101 to 106, 201 to 202, 301 to 303
 * and 401 to 405, and by thousands, from 1101 to 1103, 1201 to 1204 and 1301. Any code between or
 * outside these groups returns String.Empty. Several codes branch on CharacterData.current.Type.
 * Some of these branches have a default and always give text, while others return String.Empty for
 * a type they don't list.
 */
using UnityEngine;

[System.Serializable]
public class M932_WindHollow_thai : MonoBehaviour
{
    public M932_WindHollow_thai() : base()
    {
    }
    /// <summary>
    /// Each call is independent, and the result depends only on code and, for the branching codes,
    /// on the current character type at the moment of the call. For example, getMessage(107) or
    /// getMessage(1000) hits no case and returns String.Empty.
    /// </summary>
    public static string getMessage(int code)
    {
        // The empty-string start value is what unmatched codes and unmatched types return; the
        // method never returns null.
        string wrd = System.String.Empty;
        int num = code;
        switch (num)
        {
            case 101:
            {
                wrd = "ถึงแล้วๆ โพรงนี่แหละที่ท่านเทพลมชอบมาเล่นบ่อยๆ";
                break;
            }
            case 102:
            {
                wrd = "ไม่รู้ว่าเป็นเรื่องโชคดีหรือโชคร้าย...";
                break;
            }
            case 103:
            {
                // This line has no closing punctuation, and code 104 begins with "..". getMessage
                // returns each one separately and never joins them.
                wrd = "ท่านเทพลมชอบหนีมาเล่นในนี้บ่อยๆ ทำให้พลังงานในแถบนี้";
                break;
            }
            case 104:
            {
                wrd = "..ตกผลึกกลายเป็นก้อนมานาแห่งลม";
                break;
            }
            case 105:
            {
                wrd = "ท่านเร็กกุบอกว่าเราอาจจะใช้ผลึกนี้รักษาเทพลมได้";
                break;
            }
            case 106:
            {
                // Code 106 has twelve labels and no default. A Type matching none of them leaves
                // wrd as String.Empty.
                string nm = CharacterData.current.Type;
                switch (nm)
                {
                    case "Wolf":
                    {
                        wrd = "แบบนี้พวกเราก็มีทางรักษาเทพลมได้แล้วซินะ";
                        break;
                    }
                    case "Bison":
                    {
                        wrd = "(พวกเราต้องช่วยเทพลมได้แน่ๆ)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "เข้าไปในโพรง เอาผลึกออกมา...ง่ายเหมือนหมีปอกกล้วย!";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "พวกเราจะช่วยเทพลมเอง วาฬ~";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "โชคดีจริง เพราะเทพลมชอบหนีเที่ยวแท้ๆเลย เมี้ยว! ";
                        break;
                    }
                    // This label is spelled "Chameleon", and the match is exact and
                    // case-sensitive, so only that spelling selects this line.
                    case "Chameleon":
                    {
                        wrd = "เพราะแบบนี้ซินะ แถบนี้ยังสงบสุขแม้เทพลมกำลังอ่อนแอ";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "ถ้าเอาผลึกมานากลับมาได้ จะเก็บเงินจากท่านเรกกุนะ";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "ถ้ามันอยู่ใต้ดินละก็วางใจฉันได้เลย ตุ่น!";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "นิสัยชอบหนีเที่ยวของเทพลมทำให้รอดตายซินะ เจี๊ยก!";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "ผลึกมานาเหรอ? ปล่อยให้ฉันจัดการเอง กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "ท่านเทพลมช่วยอดทนอีกนิดนะคะ";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "ช่างเป็นเทพที่ไร้ความรับผิดชอบจริงๆเลยน้า";
                        break;
                    }
                }
                break;
            }
            case 201:
            {
                // Codes 201 to 202, 301 to 303 and 401 to 405 are fixed lines that never read
                // CharacterData.
                wrd = "พวกพี่ๆต้องช่วยเทพลมให้ได้นะ ผมอยากเล่นซ่อนหากับเธออีก";
                break;
            }
            case 202:
            {
                wrd = "แล้วก็ระวังพวกแมลงที่ถูกผลึกมานาดึงดูดมาด้วยนะ!";
                break;
            }
            case 301:
            {
                wrd = "ปกติแล้วพลังมานามักจะถูกดึงดูดเข้าหาเหล่าเทพของดินแดนนั้นๆ";
                break;
            }
            case 302:
            {
                wrd = "แต่เพราะเทพลมชอบหนีเที่ยว..";
                break;
            }
            case 303:
            {
                wrd = "มานาของแถบนี้บางทีเลยมารวมตัวกันที่ผลึกนี้แทน";
                break;
            }
            case 401:
            {
                wrd = "ระวังตัวด้วยล่ะ";
                break;
            }
            case 402:
            {
                wrd = "โพรงนี้จะลึกลงไปถึงไหนกันนะ";
                break;
            }
            case 403:
            {
                wrd = "ถ้าเป็นสถานที่ๆเทพลมชอบมาเล่นละก็มันต้องไม่ธรรมดาแน่ๆ";
                break;
            }
            case 404:
            {
                wrd = "พวกเจ้ารีบเข้าไปเถอะเวลาของพวกเรามีไม่มากแล้ว";
                break;
            }
            case 405:
            {
                wrd = "...พวกที่แนวหน้าจะเป็นไงบ้างนะ";
                break;
            }
            case 1101:
            {
                // From code 1101 on, several codes use a two-way branch. "Bison" gets its own line
                // and every other Type, null included, falls to the default, so these codes always
                // return text.
                string nm2 = CharacterData.current.Type;
                switch (nm2)
                {
                    case "Bison":
                    {
                        wrd = "โฮม (ข้างหน้านี่สินะ)";
                        break;
                    }
                    default:
                    {
                        wrd = "...ผลึกมานาแห่งลมอยู่ข้างหน้านี่สินะ";
                        break;
                    }
                }
                break;
            }
            case 1102:
            {
                // Code 1102 is a fixed line with no character check, set between two branching
                // codes.
                wrd = "!!!";
                break;
            }
            case 1103:
            {
                string nm3 = CharacterData.current.Type;
                // Code 1103 follows the same Bison-or-default pattern as 1101, so it cannot return
                // String.Empty.
                switch (nm3)
                {
                    case "Bison":
                    {
                        wrd = "!!! (อะไรเนี่ย! วิ่งเร็ว!)";
                        break;
                    }
                    default:
                    {
                        wrd = "แมลงเงินยักษ์!! วะ-วิ่งเร็ว!!";
                        break;
                    }
                }
                break;
            }
            case 1201:
            {
                // Codes 1201 to 1203 each repeat the Bison-or-default pattern, and each always
                // produces a line.
                string nm4 = CharacterData.current.Type;
                switch (nm4)
                {
                    case "Bison":
                    {
                        wrd = "…(แฮ่กๆ รอดแล้ว)";
                        break;
                    }
                    default:
                    {
                        wrd = "แฮ่กๆ …รอดแล้วเรา";
                        break;
                    }
                }
                break;
            }
            case 1202:
            {
                string nm5 = CharacterData.current.Type;
                switch (nm5)
                {
                    case "Bison":
                    {
                        wrd = "(นี่สินะ ผลึกมานาแห่งลม)";
                        break;
                    }
                    default:
                    {
                        wrd = "นี่สินะ ผลึกมานาแห่งลม";
                        break;
                    }
                }
                break;
            }
            case 1203:
            {
                string nm6 = CharacterData.current.Type;
                switch (nm6)
                {
                    case "Bison":
                    {
                        wrd = "!!! (อ๊ะ!)";
                        break;
                    }
                    default:
                    {
                        wrd = "อ๊ะ!!!";
                        break;
                    }
                }
                break;
            }
            case 1204:
            {
                // Code 1204 goes back to the twelve-label form with no default, so an unlisted
                // Type returns String.Empty here, unlike the codes just before it.
                string nm7 = CharacterData.current.Type;
                switch (nm7)
                {
                    case "Wolf":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ แหะ";
                        break;
                    }
                    case "Bison":
                    {
                        // This Bison line is the same string as the Bison line under code 106;
                        // editing one does not change the other.
                        wrd = "(พวกเราต้องช่วยเทพลมได้แน่ๆ)";
                        break;
                    }
                    case "Panda":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ!";
                        break;
                    }
                    case "Whale":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ แหะ";
                        break;
                    }
                    case "Cat":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ เมี้ยว! ";
                        break;
                    }
                    case "Chameleon":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ ซะแล้ว";
                        break;
                    }
                    case "Rabbit":
                    {
                        wrd = "ดูท่าเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ นะงุงิ";
                        break;
                    }
                    case "Mole":
                    {
                        wrd = "ท่าทางเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ นะตุ่น";
                        break;
                    }
                    case "Monkey":
                    {
                        wrd = "ท่าทางเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ นะ เจี๊ยก!";
                        break;
                    }
                    case "Penguin":
                    {
                        wrd = "ท่าทางเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ นะ กวิ้น!";
                        break;
                    }
                    case "Sheep":
                    {
                        wrd = "ท่าทางเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ นะคะ";
                        break;
                    }
                    case "Bat":
                    {
                        wrd = "ท่าทางเจ้าแมลงตัวนี้จะไม่ยอมให้เราเอาผลึกไปง่ายๆ แหะ";
                        break;
                    }
                }
                break;
            }
            case 1301:
            {
                string nm8 = CharacterData.current.Type;
                // Code 1301 is again Bison-or-default, so it always yields text.
                switch (nm8)
                {
                    case "Bison":
                    {
                        wrd = "โฮก! (ทีนี้เราก็เอาผลึกไปรักษาเทพลมได้แล้ว!)";
                        break;
                    }
                    default:
                    {
                        wrd = "สำเร็จ! ทีนี้เราก็เอาผลึกไปรักษาเทพลมได้แล้ว";
                        break;
                    }
                }
                break;
            }
        }
        // This is the single return point for every path through the switch.
        return wrd;
    }
    /// <summary>
    /// Main is empty and plays no part in the lookup.
    /// </summary>
    public void Main()
    {
    }
}
