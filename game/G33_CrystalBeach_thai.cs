/*
 * Maps codes 331, 332 and 333 to Thai-language text with a static switch and returns null for
 * every other code.
 */
using System;
using UnityEngine;


[Serializable]
public class G33_CrystalBeach_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 331:
        str = "ตอนนี้ คลื่นลมแรงยังเอาเรือออกไม่ได้หรอก";
        break;
      case 332:
        str = "ตอนนี้กัปตันเรือไม่อยู่ รอก่อนนะ";
        break;
      case 333:
        str = "อยากไปเกาะโจรสลัด!? รอก่อนนะ";
        break;
      // Callers must handle this null, because some sibling tables return string.Empty instead.
      default:
        str = null;
        break;
    }
    return str;
  }
}
