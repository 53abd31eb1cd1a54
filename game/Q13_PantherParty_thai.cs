/*
 * Maps an integer dialog code to one Thai line of text through a single static switch, with no
 * fields or state kept between calls. Codes are grouped in tens from 1301 to 1394, and the comment
 * markers label each group. Within a group the codes run consecutively from the group's first
 * unit. Any int that is not listed returns null, including gaps such as 1307 to 1310 or 1315 to
 * 1320.
 */
using System;
[Serializable]
public class Q13_PantherParty_thai : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The method is static and the class declares nothing else, so none of the MonoBehaviour base
	/// is used to produce a result.
	/// </summary>
	public static string getMessage(int code)
	{
		// The value starts as null and stays null when no case matches, because the switch has no
		// default branch. A null result therefore marks an unknown code rather than an empty line.
		string msg = null;
		switch (code)
		{
			case 1301:
			msg = "ว่าไง คุณผู้กล้า~";
			break;
			case 1302:
			msg = "คราวนี้ไม่ใช่งานท้าทายอะไรไม่ต้องห่วง";
			break;
			case 1303:
			msg = "ข้าแค่อยากจะให้เจ้าช่วยหาเครื่องดื่มมาเตรียมไว้";
			break;
			case 1304:
			msg = "สำหรับปาร์ตี้ก่อนที่พวกเราจะเลิกงานเท่านั้น";
			break;
			case 1305:
			msg = "เอาเป็นนมแล้วกัน ข้าต้องการนม 4 ขวด";
			break;
			case 1306:
			msg = "งานง้าย~ง่ายแบบนี้ดูเหมาะกับเจ้าดีนะ";
			break;

			//+menu
			case 1311:
			msg = "วันนี้เป็นวันสำคัญสำหรับพวกเรา";
			break;
			case 1312:
			msg = "เพื่อนข้าอยากจะได้เครื่องดื่มมาพร้อม";
			break;
			case 1313:
			msg = "เพื่อที่จะฉลองได้ทันทีหลังเลิกงาน";
			break;
			case 1314:
			msg = "ช่วยหน่อยแล้วกันนะ";
			break;

			//+dialog2
			case 1321:
			msg = "เจ้าช้ากว่าที่ข้าคิดนะ คุณผู้กล้า~";
			break;
			case 1322:
			msg = "ข้าลืมไป วันนี้เจ้านั่นคงจะมาร่วมวงด้วยเหมือนกัน";
			break;
			case 1323:
			msg = "แถมเจ้านั่นตัวใหญ่กินเยอะซะด้วย 4 ขวดคงไม่พอ";
			break;
			case 1324:
			msg = "เจ้าช่วยหามามาให้ข้าอีก 2 ขวดแล้วกันนะ";
			break;
			case 1325:
			msg = "ใกล้ได้เวลาเลิกงานแล้วรีบๆหน่อยล่ะ";
			break;

			//+dialog3
			case 1331:
			msg = "นี่จะได้เวลาเลิกงานอยู่แล้วนะ คุณผู้กล้า~";
			break;
			case 1332:
			msg = "เรื่องง้าย~ง่ายแบบนี้";
			break;
			case 1333:
			msg = "ทำไมเจ้าต้องทำให้มันยุ่งยากด้วยนะ";
			break;
			case 1334:
			msg = "เอาเถอะยังไงก็ได้ครบแล้วล่ะนะ";
			break;
			case 1335:
			msg = "เรื่องค่าตอบแทนคุยกับเพื่อนข้าเอาแล้วกัน";
			break;

			//+dialog4
			case 1341:
			msg = "ขอบใจเจ้ามาก";
			break;
			case 1342:
			msg = "พวกเราจะได้สนุกกับปาร์ตี้วันเงินเดือนออกเต็มที่";
			break;
			case 1343:
			msg = "ของตอบแทนข้าเก็บได้แถวๆนี้แต่หาเจ้าของไม่เจอ";
			break;
			case 1344:
			msg = "เจ้าเอาไปใช้แล้วกัน ข้าฝากไว้ที่มีมี่";
			break;
			//+_fb_menu
			case 1351:
			msg = "ว่าไง คุณผู้กล้า~";
			break;
			case 1352:
			msg = "คราวนี้ไม่ใช่งานท้าทายอะไรไม่ต้องห่วง";
			break;
			case 1353:
			msg = "ข้าแค่อยากจะให้เจ้าช่วยหาเครื่องดื่มมาเตรียมไว้";
			break;
			case 1354:
			msg = "สำหรับปาร์ตี้ก่อนที่พวกเราจะเลิกงานเท่านั้น";
			break;
			case 1355:
			msg = "เอาเป็นนมแล้วกัน ข้าต้องการนม 7 ขวด";
			break;
			case 1356:
			msg = "งานง้าย~ง่ายแบบนี้ดูเหมาะกับเจ้าดีนะ";
			break;

			//+fb_dialog1
			case 1361:
			msg = "นานทีพวกเราจะมีโอกาสได้ฉลองกันพร้อมหน้า";
			break;
			case 1362:
			msg = "เพื่อนข้าอยากจะได้เครื่องดื่มมาพร้อม";
			break;
			case 1363:
			msg = "เพื่อที่จะฉลองได้ทันทีหลังเลิกงาน";
			break;
			case 1364:
			msg = "ช่วยหน่อยแล้วกันนะ";
			break;

			//+fb_dialog2
			case 1371:
			msg = "เจ้าช้ากว่าที่ข้าคิดนะ คุณผู้กล้า~";
			break;
			case 1372:
			msg = "พอดีข้าเพิ่งจะนึกได้ ว่าข้านับขาดไป 1 คน";
			break;
			case 1373:
			msg = "เจ้าช่วยหามามาให้ข้าอีก 1 ขวดแล้วกันนะ";
			break;
			case 1374:
			msg = "ใกล้ได้เวลาเลิกงานแล้วรีบๆหน่อยล่ะ";
			break;

			//+fb_dialog3
			case 1381:
			msg = "นี่จะได้เวลาเลิกงานอยู่แล้วนะ คุณผู้กล้า~";
			break;
			case 1382:
			msg = "เรื่องง้าย~ง่ายแบบนี้";
			break;
			case 1383:
			msg = "ทำไมเจ้าต้องทำให้มันยุ่งยากด้วยนะ";
			break;
			case 1384:
			msg = "เอาเถอะยังไงก็ได้ครบแล้วล่ะนะ";
			break;
			case 1385:
			msg = "เรื่องค่าตอบแทนคุยกับเพื่อนข้าเอาแล้วกัน";
			break;

			//+fb_dialog4
			case 1391:
			msg = "ขอบใจเจ้ามาก";
			break;
			case 1392:
			msg = "พวกเราจะได้สนุกกับปาร์ตี้ดูบอลกันเต็มที่";
			break;
			case 1393:
			msg = "ข้าว่าทีมที่ข้าเชียร์ไม่แพ้แน่  เรื่องเดิมพันขอให้บอก";
			break;
			case 1394:
			msg = "ส่วนค่าตอบแทน ข้าฝากไว้ที่มีมี่แล้ว";
			break;
		}
		// Every listed code yields a non-empty literal, so a null here can only come from an
		// unmatched code.
		return msg;
	}

}
