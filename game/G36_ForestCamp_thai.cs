/*
 * Supplies Thai-language text for numeric codes through a single static switch; the class derives
 * from MonoBehaviour but has no fields, so lookups need no instance. Apart from code 1, the codes
 * cluster in blocks of five: 101–105, 201–205, 211–215, 301–305, 311–315, 401–405, 411–415,
 * 421–425, 501–505, 601–605 and 701–705. Many codes within a block return the same string, so
 * several codes can map to one text. A code such as 106 or 0 falls through to string.Empty.
 */
using System;
using UnityEngine;


[Serializable]
public class G36_ForestCamp_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      // Code 1 is the only single-digit code and sits apart from the blocks of five.
      case 1:
        str = "ยังไม่มีงานเข้ามาเลย ลองดูรอบๆ แคมป์ก่อนสิ";
        break;
      case 101:
        str = "เราจะใช้แคมป์นี้เป็นที่มั่นในการรับมือกับพวกหุ่น";
        break;
      // Within 101–105 only 102 differs; 101, 103, 104 and 105 return the same text, so changing
      // that text means editing four cases.
      case 102:
        str = "พักผ่อนให้เต็มที่ เราจะเริ่มดำเนินแผนการกันพรุ่งนี้";
        break;
      case 103:
        str = "เราจะใช้แคมป์นี้เป็นที่มั่นในการรับมือกับพวกหุ่น";
        break;
      case 104:
        str = "เราจะใช้แคมป์นี้เป็นที่มั่นในการรับมือกับพวกหุ่น";
        break;
      case 105:
        str = "เราจะใช้แคมป์นี้เป็นที่มั่นในการรับมือกับพวกหุ่น";
        break;
      // In 201–205, codes 201, 203 and 204 share one string, while 202 and 205 share another.
      case 201:
        str = "พวกเจ้าคงเตรียมตัวเตรียมใจมาพร้อมแล้วใช่ไหม?";
        break;
      case 202:
        str = "ตอนนี้ท่านโบลดาสกำลังวางแผนการเคลื่อนทัพอยู่";
        break;
      case 203:
        str = "พวกเจ้าคงเตรียมตัวเตรียมใจมาพร้อมแล้วใช่ไหม?";
        break;
      case 204:
        str = "พวกเจ้าคงเตรียมตัวเตรียมใจมาพร้อมแล้วใช่ไหม?";
        break;
      case 205:
        str = "ตอนนี้ท่านโบลดาสกำลังวางแผนการเคลื่อนทัพอยู่";
        break;
      // Codes 211 and 214 share one string, while 212, 213 and 215 share another.
      case 211:
        str = "คงมีหลายสิ่งที่เราไม่เคยเห็นมาก่อนอยู่ในป่าโบราณนี้เป็นแน่";
        break;
      case 212:
        str = "ข้าได้กลิ่นอันตรายโชยมาจากป่านั่น จงเตรียมพร้อมอยู่เสมอ จำไว้ล่ะ";
        break;
      case 213:
        str = "ข้าได้กลิ่นอันตรายโชยมาจากป่านั่น จงเตรียมพร้อมอยู่เสมอ จำไว้ล่ะ";
        break;
      case 214:
        str = "คงมีหลายสิ่งที่เราไม่เคยเห็นมาก่อนอยู่ในป่าโบราณนี้เป็นแน่";
        break;
      case 215:
        str = "ข้าได้กลิ่นอันตรายโชยมาจากป่านั่น จงเตรียมพร้อมอยู่เสมอ จำไว้ล่ะ";
        break;
      // All five codes from 301 to 305 return identical text.
      case 301:
        str = "พักเหนื่อยเสร็จแล้ว มาช่วยกันจัดการคลังอาวุธหน่อยสิ";
        break;
      case 302:
        str = "พักเหนื่อยเสร็จแล้ว มาช่วยกันจัดการคลังอาวุธหน่อยสิ";
        break;
      case 303:
        str = "พักเหนื่อยเสร็จแล้ว มาช่วยกันจัดการคลังอาวุธหน่อยสิ";
        break;
      case 304:
        str = "พักเหนื่อยเสร็จแล้ว มาช่วยกันจัดการคลังอาวุธหน่อยสิ";
        break;
      case 305:
        str = "พักเหนื่อยเสร็จแล้ว มาช่วยกันจัดการคลังอาวุธหน่อยสิ";
        break;
      // Codes 311 and 315 share one string, while 312, 313 and 314 share another.
      case 311:
        str = "ข้าก็เพิ่งเคยมาไกลขนาดนี้เป็นครั้งแรก";
        break;
      case 312:
        str = "ป่าแถบนี้เต็มไปด้วยต้นไม้แปลกๆที่ข้าไม่เคยเห็นมาก่อนเลย";
        break;
      case 313:
        str = "ป่าแถบนี้เต็มไปด้วยต้นไม้แปลกๆที่ข้าไม่เคยเห็นมาก่อนเลย";
        break;
      case 314:
        str = "ป่าแถบนี้เต็มไปด้วยต้นไม้แปลกๆที่ข้าไม่เคยเห็นมาก่อนเลย";
        break;
      case 315:
        str = "ข้าก็เพิ่งเคยมาไกลขนาดนี้เป็นครั้งแรก";
        break;
      // Blocks 401–405, 411–415 and 421–425 each return one string for all five codes, so the last
      // digit changes nothing within them.
      case 401:
        str = "ขอต้อนรับ! พวกเราคือชาวเผ่าเตมาซอน! โปโป!";
        break;
      case 402:
        str = "ขอต้อนรับ! พวกเราคือชาวเผ่าเตมาซอน! โปโป!";
        break;
      case 403:
        str = "ขอต้อนรับ! พวกเราคือชาวเผ่าเตมาซอน! โปโป!";
        break;
      case 404:
        str = "ขอต้อนรับ! พวกเราคือชาวเผ่าเตมาซอน! โปโป!";
        break;
      case 405:
        str = "ขอต้อนรับ! พวกเราคือชาวเผ่าเตมาซอน! โปโป!";
        break;
      case 411:
        str = "เหนื่อยมากไหม! โปโป!";
        break;
      case 412:
        str = "เหนื่อยมากไหม! โปโป!";
        break;
      case 413:
        str = "เหนื่อยมากไหม! โปโป!";
        break;
      case 414:
        str = "เหนื่อยมากไหม! โปโป!";
        break;
      case 415:
        str = "เหนื่อยมากไหม! โปโป!";
        break;
      case 421:
        str = "สวัสดีชาวเมืองแสง! โปโป!";
        break;
      case 422:
        str = "สวัสดีชาวเมืองแสง! โปโป!";
        break;
      case 423:
        str = "สวัสดีชาวเมืองแสง! โปโป!";
        break;
      case 424:
        str = "สวัสดีชาวเมืองแสง! โปโป!";
        break;
      case 425:
        str = "สวัสดีชาวเมืองแสง! โปโป!";
        break;
      // Codes 501 and 505 share text, as do 503 and 504, while 502 stands alone.
      case 501:
        str = "ยินดีต้อนรับ...  ข้าคือฮิวเม่ นักวิจัยพืช";
        break;
      case 502:
        str = "พื้นมันไม่ค่อยแข็งแรงนะ...ระวังหน่อยล่ะ";
        break;
      case 503:
        str = "ในป่าโบราณนี้มีพันธุ์ไม้เก่าแก่อยู่มากมาย";
        break;
      case 504:
        str = "ในป่าโบราณนี้มีพันธุ์ไม้เก่าแก่อยู่มากมาย";
        break;
      case 505:
        str = "ยินดีต้อนรับ...  ข้าคือฮิวเม่ นักวิจัยพืช";
        break;
      // From 601 on, every code in the 601–605 and 701–705 blocks has its own distinct text.
      case 601:
        str = "อ๊ะ นี่มันที่ไหนเนี่ย หนูจำได้ว่ากำลังเล่นซ่อนหาอยู่นี่นา";
        break;
      case 602:
        str = "โอ้โห ที่นี่ดูน่าจะมีที่ซ่อนเยอะแยะเลย";
        break;
      case 603:
        str = "ครั้งสุดท้ายจำความได้ หนูซ่อนตัวอยู่ในกล่องนิ";
        break;
      case 604:
        str = "มาเล่นซ่อนหากันเถอะ!";
        break;
      case 605:
        str = "ลุงฮิปโป เล่นซ่อนหาเป็นมั้ย?";
        break;
      case 701:
        str = "ฉันได้กลิ่นเหรียญ แปลกๆ แถวๆ นี้นะ ก๊าบๆ";
        break;
      case 702:
        str = "ไอ้หน้ากากพวกนี้ถือเป็นของสะสมชั้นยอดเลย!";
        break;
      case 703:
        str = "มีของเด็ดๆ มาแลกไข่เป็ดมั้ยย?";
        break;
      case 704:
        str = "นักสะสมตัวจริงต้องเดินทางไปหาของในทุกๆ ที่";
        break;
      case 705:
        str = "ของดีเมื่ออยู่กับคนที่ไม่รู้จักคุณค่าของก็เป็นแค่ขยะ ก๊าบ!";
        break;
      // Any code outside the listed blocks, including gaps such as 206–210 or 316–400, returns
      // string.Empty rather than the null returned by the G33 to G35 tables.
      default:
        str = string.Empty;
        break;
    }
    return str;
  }
}
