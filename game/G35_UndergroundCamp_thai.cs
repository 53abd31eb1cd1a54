/*
 * Maps numeric codes to Thai-language text through a static switch that needs no component
 * instance, and returns null for any unlisted code. The codes run from 201 to 218 with gaps: 205,
 * 210, 214 and 215 have no case, so they return null just like out-of-range values.
 */
using System;
using UnityEngine;


[Serializable]
public class G35_UndergroundCamp_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 201:
        str = "ไมนี่รู้มั้ยว่าลุงตุ่นอีนนี่เป็นคนเจอที่นี่นะ?";
        break;
      case 202:
        str = "ได้ยินว่าเหล่าผู้กล้าของท่านอัลคาเซียมาที่นี่ด้วยนะ";
        break;
      case 203:
        str = "รู้มั้ย ท่านเทพเงาเราเก่งมาก สามารถสั่งให้ใครตายก็ได้เลยนะ";
        break;
      case 204:
        str = "ฉันว่าพวกกลุ่มลัทธิเงานี่ดูแปลกๆ น่ากลัวนะ";
        break;
      case 206:
        str = "จริงเหรอ มินนี่ นั่นมันเท่ไปเลย!";
        break;
      case 207:
        str = "จริงสิ ฉันอยากเห็นตัวจริงจังเลยมินนี่";
        break;
      case 208:
        str = "ใช่ๆ ฉันได้ยินมาว่าท่านเซร่ามีสมุด death note ไว้เขียนด้วย";
        break;
      case 209:
        str = "แต่ฉันชอบพวกเค้านะ หลายๆ คนใจดีมากเลย";
        break;
      case 211:
        str = "ดูเหมือนท่านเซร่ากำลังวางแผนอะไรบางอย่างนะ";
        break;
      case 212:
        str = "เมืองตุ่นเราวันนี้ร้อนแปลกๆ นะ";
        break;
      case 213:
        str = "ฉันกลัวเหลือเกินมินนี่ จะมีสงครามเกินขึ้นมั้ยนะ";
        break;
      case 216:
        str = "แต่ฉันว่าการเมืองไม่ใช่อะไรที่เด็กๆ อย่างเราควรไปยุ่งหรอก";
        break;
      case 217:
        str = "สงสัยพัดลมตรงไหนจะต้องเสียอีกแล้วแน่ๆ เลย";
        break;
      case 218:
        str = "อย่ากลัวไปเลยไมนี่ ฉันจะดูแลเธอเอง";
        break;
      // A caller stepping through the range one by one, for instance from 201 to 218, gets null at
      // each gap and must skip or guard it.
      default:
        str = null;
        break;
    }
    return str;
  }
}
