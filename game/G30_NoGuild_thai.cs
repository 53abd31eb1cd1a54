/*
 * Maps a numeric message code to a fixed Thai-language string through a single static switch, so
 * callers need no instance of this MonoBehaviour to look text up. The codes come in sparse groups:
 * 101, 201, 300–306 and 1001–1004. Any other code, including zero or a negative value, yields
 * string.Empty rather than null.
 */
using System;
using UnityEngine;


[Serializable]
public class G30_NoGuild_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 101:
        str = "แท่นสักการะ FirstTail";
        break;
      case 201:
        str = "ทางไปเมืองแสง";
        break;
      case 300:
        str = "กำลังคุ้ยถังขยะ....";
        break;
      case 301:
        str = "ได้รับ..";
        break;
      case 302:
        str = "ไม่พบอะไรน่าสนใจ";
        break;
      case 303:
        str = "เจอแต่ของมีกลิ่นเหม็น ที่ไม่มีค่า";
        break;
      case 304:
        str = "พบกล้วยเน่า... ลิงคงตัดใจโยนทิ้ง";
        break;
      case 305:
        str = "ถังขยะว่างเปล่า เพนกวินคงเก็บไปแล้ว";
        break;
      case 306:
        str = "อื้ม... อร่อย!";
        break;
      case 1001:
        str = "ยินดีต้อนรับสู่แคมป์ Novice Ground";
        break;
      case 1002:
        str = "มีอะไรสงสัย ถามผมได้นะ";
        break;
      case 1003:
        str = "แล้วถ้าอยากได้งาน มาคุยกับฉันนะ";
        break;
      case 1004:
        str = "ตอนนี้มีงานง่ายๆ ให้ลองทำอยู่เพียบเลย";
        break;
      // Returning empty rather than null lets callers display or append the result without a null
      // check.
      default:
        str = string.Empty;
        break;
    }
    return str;
  }
}
