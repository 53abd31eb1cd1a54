/*
 * Returns a Thai-language message for a numeric code through one static switch on a
 * MonoBehaviour-derived class that keeps no state. The codes fall into blocks of five: 211–215,
 * 221–225, 231–235 and 301–305. Any code outside them returns null, so a caller must test for null
 * before displaying or concatenating the text. Code 301 here is unrelated to code 301 in
 * G30_NoGuild_thai, because each class keeps its own code space.
 */
using System;
using UnityEngine;


[Serializable]
public class G34_ExcavationCamp_thai : MonoBehaviour
{
  public static string getMessage(int code)
  {
    string str;
    switch (code)
    {
      case 211:
        str = "ยินดีต้อนรับสู่แคมป์สำรวจกลางทะเลทราย!";
        break;
      case 212:
        str = "จี๊ด~จี๊ด~(หิวแล้ว)";
        break;
      case 213:
        str = "ระวังพายุทรายไว้ด้วยล่ะจี๊ด!";
        break;
      case 214:
        str = "ทำงาน!ทำงาน!";
        break;
      case 215:
        str = "มาโอห์! มันเป็นเจ้าแมวเลว!";
        break;
      case 221:
        str = "สวัสดี! คุณนักเดินทาง!";
        break;
      case 222:
        str = "ฟุดฟิด...กลิ่นของพวกคุณนี่แปลกดีนะ";
        break;
      case 223:
        str = "เหนื่อยมากมั๊ยจี๊ด? เข้ามาพักในแคมป์ก่อนสิ";
        break;
      case 224:
        str = "ระวัง!อย่าทำให้มรดกโลกเสียหายล่ะ!";
        break;
      case 225:
        str = "ดร. กำลังมองหาคนเข้าไปช่วยสำรวจปิรามิดอยู่นะจี๊ด";
        break;
      case 231:
        str = "อ๊ะ ข-ข้าไม่ได้อู้งานนะ!";
        break;
      case 232:
        str = "เจ้าพกอะไรมาด้วยน่ะ หอมชะมัดเลย...";
        break;
      case 233:
        str = "ข้าต้องอยู่ยามเฝ้าของให้ ดร. น่ะ ได้ข่าวมาว่าช่วงนี้มีขโมยล่ะ";
        break;
      case 234:
        str = "มีข่าวลือว่ามาโอห์ยังมีชีวิตอยู่สักแห่งในสุสานนะ";
        break;
      case 235:
        str = "...ข้าไม่อยากเข้าไปในสุสานมาโอห์อีกแล้วล่ะ...";
        break;
      case 301:
        str = "สวัสดี! อ้อ...ข้าไม่ได้แบกคลังอาวุธมาด้วยหรอกนะ";
        break;
      case 302:
        str = "พวกเจ้าคิดว่าจะมีอะไรอยู่ในปิรามิดนั้นบ้างล่ะ?";
        break;
      case 303:
        str = "วัตถุดิบแถวนี้นี่เยี่ยมยอดไปเลย เอาไปทำอาวุธเจ๋งๆได้อีกเยอะ!";
        break;
      case 304:
        str = "บ้านเกิดของข้าเอง ก็อยู่ไม่ไกลจากแถบนี้";
        break;
      case 305:
        str = "อืมม์~ ข้าได้กลิ่น.....สมบัติ? อิอิ";
        break;
      // Codes between the blocks, such as 216 or 300, also reach this null.
      default:
        str = null;
        break;
    }
    return str;
  }
}
