/*
 * Looks up a Thai-language message for a numeric code through a static switch; the class derives
 * from MonoBehaviour but holds no state, so the lookup works without an instance.
 */
using System;
using UnityEngine;


[Serializable]
public class G31_GuildPlain_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 102:
        str = "มาเอาปิ่นโต? อยู่นั่นไงหยิบไปสิ";
        break;
      case 103:
        str = "มาเอาปิ่นโตใช่มั้ย นี่จ๊ะ ฝากด้วยนะ";
        break;
      case 501:
        str = "กิลด์บอร์ด... ยังไม่ได้ทำ!";
        break;
      case 502:
        str = "...อยู่ในลิสต์อาทิตย์หน้า";
        break;
      case 601:
        str = "...สำหรับกระต่ายเท่านั้น!";
        break;
      case 602:
        str = "คุณไม่มีสกิล Alchemist Lab";
        break;
      case 701:
        str = "...สำหรับตุ่นเท่านั้น!";
        break;
      case 702:
        str = "คุณไม่มีสกิล Gadgeteer";
        break;
      // Unlisted codes, such as 101 or 503, return string.Empty.
      default:
        str = string.Empty;
        break;
    }
    return str;
  }
}
