/*
 * Returns a fixed Thai line for a numeric code through the static getMessage, without reading the
 * player's character. Codes come in groups 101–104, 201–202 and 301–302. Any other code, including
 * the gaps between groups, returns String.Empty.
 */
using UnityEngine;

[System.Serializable]
public class M931_IAmNoKnight_thai : MonoBehaviour
{
    public M931_IAmNoKnight_thai() : base()
    {
    }
    /// <summary>
    /// Example: getMessage(203) matches no case and returns String.Empty, not null.
    /// </summary>
    public static string getMessage(int code)
    {
        string wrd = System.String.Empty;
        int num = code;
        switch (num)
        {
            case 101:
            {
                wrd = "ฟังทางนี้ เหล่าลูกๆ หอยแอมโมไนท์ทั้งหลาย";
                break;
            }
            case 102:
            {
                wrd = "ตอนนี้เทพน้ำขี่พ่อเจ้า ไปช่วยรักษาผู้บาดเจ็บยังเมืองแสง";
                break;
            }
            case 103:
            {
                wrd = "พวกแมลงจึงเหิมเกริม บุกเข้ามาทำรังถึงยังวังไข่มุก";
                break;
            }
            case 104:
            {
                wrd = "ขอแรงพวกเจ้า ปกป้องวังท่านเทพน้ำแทนพ่อเจ้าด้วยเถอะ";
                break;
            }
            case 201:
            {
                wrd = "สำเร็จ! ดูเหมือนพวกแมลงจะยอมแพ้แล้ว!!";
                break;
            }
            case 202:
            {
                wrd = "พ่อเจ้าจะต้องภูมิใจในตัวพวกเจ้าแน่ๆ";
                break;
            }
            case 301:
            {
                wrd = "ไม่ไหวแล้ววว วังไข่มุกเต็มไปด้วยแมลงแล้ว";
                break;
            }
            case 302:
            {
                wrd = "เทพน้ำกลับมาต้องเศร้า แน่ๆ เลย";
                break;
            }
        }
        return wrd;
    }
    public void Main()
    {
    }
}
