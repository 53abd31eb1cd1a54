/*
 * Static, stateless lookup from a numeric code to Thai-language text; unlisted codes give
 * string.Empty.
 */
using System;
using UnityEngine;


[Serializable]
public class G32_SnowCamp_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 401:
        str = "ขอต้อนรับสู่่ SnowCamp";
        break;
      // The same texts appear under 601, 602, 701 and 702 in G31_GuildPlain_thai, so codes are
      // local to each table.
      case 501:
        str = "...สำหรับกระต่ายเท่านั้น!";
        break;
      case 502:
        str = "คุณไม่มีสกิล Alchemist Lab";
        break;
      case 511:
        str = "...สำหรับตุ่นเท่านั้น!";
        break;
      case 512:
        str = "คุณไม่มีสกิล Gadgeteer";
        break;
      default:
        str = string.Empty;
        break;
    }
    return str;
  }
}
