/*
 * Returns a fixed Thai line for each numeric code through the static getMessage, without reading
 * the player's character and without keeping state. Codes 101 to 104 and 301 to 308 are defined,
 * and everything else, including every 2xx code, yields String.Empty.
 */
using UnityEngine;

[System.Serializable]
public class M935_TormentWoods_thai : MonoBehaviour
{
    public M935_TormentWoods_thai() : base()
    {
    }
    /// <summary>
    /// Example: getMessage(305) returns its stored line, while getMessage(201) or getMessage(309)
    /// match no case and return String.Empty rather than null.
    /// </summary>
    public static string getMessage(int code)
    {
        string wrd = System.String.Empty;
        int num = code;
        switch (num)
        {
            case 101:
            {
                wrd = "แย่แล้วล่ะ พอเทพดินไม่อยู่ป่าแถวนี้ก็เริ่มเสื่อมโทรม";
                break;
            }
            case 102:
            {
                wrd = "ป่าเลยเต็มไปด้วยพวกธาตุที่เน่าเสียซะแล้ว";
                break;
            }
            case 103:
            {
                wrd = "ถ้าปล่อยไว้มันจะแพร่กระจายไปดินแดนอื่นแน่ๆ เลย";
                break;
            }
            case 104:
            {
                wrd = "เจ้าช่วยกำจัดพวกมันให้หมดทีเถอะ";
                break;
            }
            case 301:
            {
                wrd = "โฮมมม!!";
                break;
            }
            case 302:
            {
                wrd = "โอย โอย เรื่องใหญ่แล้วสิเนี่ย!!!";
                break;
            }
            case 303:
            {
                wrd = "ดินแดนแถบนี้กำลังจะตายเพราะพวกธาตุที่เน่าเสีย";
                break;
            }
            case 304:
            {
                wrd = "มันจึงรวบรวมมานา มาสร้างตัวแทนเทพดินขึ้นมาเพื่อรักษาตัวเอง";
                break;
            }
            case 305:
            {
                wrd = "แต่มันเป็นแค่พลังงานมานาที่พยายามทำให้ป่ากลับสู่สมดุล..";
                break;
            }
            case 306:
            {
                wrd = "ด้วยการทำลายทุกสิ่งให้กลับคืนสู่ความว่างเปล่า";
                break;
            }
            case 307:
            {
                wrd = "ถ้าปล่อยไว้ ดินแดนแถบนี้จะถูกทำลายจนหมดแน่!";
                break;
            }
            case 308:
            {
                wrd = "พวกเจ้าช่วยหยุดมันทีเถิด!";
                break;
            }
        }
        // There is a single exit; wrd is still String.Empty here when no case matched.
        return wrd;
    }
    public void Main()
    {
    }
}
