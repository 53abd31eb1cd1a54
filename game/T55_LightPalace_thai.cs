/*
 * Supplies Thai and English display strings for numeric codes through a static switch with no
 * default case, so any code not listed returns null. Codes are grouped by hundreds: 101 to 109,
 * 201 to 209, 301 to 309, and a 400 block arranged in tens up to 479. In the 400 block every code
 * ending in zero is absent, as is 442. Many neighbouring codes return the same literal, so
 * distinct codes can produce identical text.
 */
using System;
[Serializable]
public class T55_LightPalace_thai : UnityEngine.MonoBehaviour
{

	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			// 101 and 102 return the same literal, so either code shows identical text.
			case 101:
			msg = "ขอให้พลังแห่งแสงจงอยู่กับเจ้า";
			break;
			case 102:
			msg = "ขอให้พลังแห่งแสงจงอยู่กับเจ้า";
			break;
			case 103:
			msg = "ขอให้เจ้ามีชัยต่ออันตรายทั้งปวง";
			break;
			case 104:
			msg = "ขอให้เจ้าอย่าย่อท้อต่ออุปสรรคทั้งปวง";
			break;
			case 105:
			msg = "ข้าจะคอยสวดอวยพรให้เจ้าเดินทางโดยสวัสดิภาพ";
			break;
			case 106:
			msg = "จงออกเดินทาง เรียนรู้ และเติบโตเถอะนะ";
			break;
			case 107:
			msg = "ประสบการณ์ของเจ้าจะเป็นตัวตัดสินชะตาของโลก";
			break;
			case 108:
			msg = "อนาคตนั้นเกิดจากชะตาชีวิตทุกชีวิตรวมกัน";
			break;
			case 109:
			msg = "...แสงและเงานั้นเป็นสิ่งคู่กัน";
			break;

			//Observatory
			case 201:
			msg = "นี่คือนาฬิกาแห่งโชคชะตา";
			break;
			case 202:
			msg = "นี่คือนาฬิกาแห่งโชคชะตา";
			break;
			case 204:
			msg = "นาฬิกานี้ทำงานด้วยพลังเวทจากท่านอัลคาเซีย";
			break;

			// Case order in a switch does not affect matching, so 203 listed after 204 still
			// matches by value.
			case 203:
			msg = "โชคชะตานั้นซับซ้อนและเปลี่ยนแปลงได้อยู่เสมอ";
			break;
			case 206:
			msg = "แม้แต่ท่านอัลคาเซียก็ควบคุมอนาคตไม่ได้";
			break;
			case 207:
			msg = "เหมือนแม่น้ำ เราทำได้เพียงอ่านกระแสอนาคตเท่านั้น";
			break;

			//Museum
			case 208:
			msg = "วังแห่งนี้น่ะลอยได้้วยพลังเวทของท่านอัลคาเซีย";
			break;
			case 209:
			msg = "แม้มีโบราณวัตถุมากมาย เราก็ยังไม่เข้าใจเผ่าโบราญอยู่ดี";
			break;

			//SecretLab
			case 301:
			msg = "หนังสือพวกนี้ยากจังเลย";
			break;
			case 302:
			msg = "ได้ยินว่านี่เป็นเวทมนตร์ของเผ่าที่หายไป";
			break;
			case 303:
			msg = "ท่านเร็กกุบอกว่าเผ่าที่หายไปมีเวทมนตร์มากมายเลย";
			break;
			case 304:
			msg = "ท่านเร็กกุบอกว่านี่เป็นคาถาที่เปลี่ยนโลกได้เลยล่ะ";
			break;
			case 305:
			msg = "ได้ยินว่าเผ่าที่หายไป ใช้สายฟ้าเป็นพลังงานหลักเลยล่ะ";
			break;
			case 306:
			msg = "เมื่อก่อนมีนกเหล็กยักษ์ที่บินด้วยความเร็วเหลือเชื่อด้วย";
			break;
			case 307:
			msg = "เมื่อก่อนมีเสายักษ์ที่สามารถบินไปถึงดวงดาวเลย";
			break;
			case 308:
			msg = "ได้ยินว่าเมื่อก่อน มีตู้สมองกลที่คิดคำตอบได้ทุกอย่างเลย";
			break;
			case 309:
			msg = "สงสัยจัง ไม่รู้ว่าเผ่าที่มีวิทยาการขนาดนี้หายไปได้ยังไง";
			break;

			// The strings from 401 onward mix English and Thai. Each is returned unchanged as
			// written, with no formatting or language selection applied here.
			case 401:
			msg = "Energy = mc^2";
			break;
			case 402:
			msg = "Force = ma";
			break;
			case 403:
			msg = "Gravity = G (m1 m2 / r^2)";
			break;
			case 404:
			msg = "Pi = 3.1459265358979323846...";
			break;
			case 405:
			msg = "Blackhole Entropy= (kc^3A) / 4hG";
			break;
			case 406:
			msg = "Information Entropy= -H (sigma pk log pk)";
			break;
			case 407:
			msg = "Magnetic Force : uH = curl(A)";
			break;
			case 408:
			msg = "Partical Energy = (p^2 /2m) + V";
			break;
			case 409:
			msg = "e^(i Pi) = -1";
			break;
			// Codes 411 to 419 each start with a figure and a unit label before a colon. These are
			// part of the literal and are not parsed here.
			case 411:
			msg = "137000MA : การเกิดแห่งสรวงสวรรค์";
			break;
			case 412:
			msg = "45400MA : กำเนิดพื้นพิภพ";
			break;
			case 413:
			msg = "4000MA : กำเนิดแห่งชีวิต";
			break;
			case 414:
			msg = "2500MA : ยุคแห่งพืช";
			break;
			case 415:
			msg = "500MA : ยุคแห่งปลา";
			break;
			case 416:
			msg = "230MA : ยุคแห่งมังกร";
			break;
			case 417:
			msg = "2.5M : ยุคแห่งหิน เหล็ก ตะกั่ว และ ทองแดง";
			break;
			case 418:
			msg = "20C : ยุคแห่งสงคราม เสาสู่ฟากฟ้าและสมองกล";
			break;
			case 419:
			msg = "21C : ยุคแห่งหุ่นยนต์และการสูญสิ้น";
			break;
			
			case 421:
			msg = "...Imagine there's no countries..it isn't hard to do..";
			break;
			case 422:
			msg = "..being my brother it don't matter if you're black or white";
			break;
			case 423:
			msg = "...Just beat it, No one wants to be defeated..";
			break;
			// This literal contains a typographic apostrophe (U+2019) rather than the ASCII one,
			// so displaying it needs a font with that glyph.
			case 424:
			msg = "...you can’t fool all of the people all of the time.";
			break;
			case 425:
			msg = "how many ears must one man have before he can hear people cry..";
			break;
			case 426:
			msg = "..Love is old, love is new Love is all, love is you..";
			break;
			case 427:
			msg = "...อาจจะเป็นมุมหนึ่งแห่งความคิดติดใจทำไม...";
			break;
			case 428:
			msg = "...ความงามความรักมีมาตามธรรมชาติ..";
			break;
			case 429:
			msg = "...จะมองเห็นความจริง อย่าขังความจริงที่เห็น อย่างขังความงาม..";
			break;
			// This literal contains an en dash (U+2013), which also depends on the display font
			// having that glyph.
			case 431:
			msg = "To be or not to be– that is the question";
			break;
			
			
			case 432:
			msg = "..เสียงลือเสียงเล่าอ้าง อันใดพี่เอย เสียงย่อมยอยศใคร ทั่วหล้า..";
			break;
			case 433:
			msg = "..O life? Answer. That you are here—that life exists,..";
			break;
			case 434:
			msg = "I found myself in dark woods, the right road lost.,,";
			break;
			case 435:
			msg = "You are a king by your own fireside...";
			break;
			case 436:
			msg = "In a hole in the ground there lived a hobbit..";
			break;
			case 437:
			msg = "..เชะแต่จะตอบให้......ช่วยมีพ มังระนอ.";
			break;
			case 438:
			msg = "..ถึงระเด่นลันไดอนาถา เสวยราชย์องค์เดียวเที่ยวรำภา..";
			break;
			// The \t escape in this literal puts a real tab character between the two halves of
			// the returned string.
			case 439:
			msg = "เจ้างามจริงทุกสิ่งสรรพ์ดังบรรยาย\tชื่อบัวบานกลีบขยายหมายนามเอยฯ";
			break;
			
			// 442 has no case, so it returns null even though 441 and 443 are listed; 450 is
			// likewise absent between 449 and 451.
			case 441:
			msg = "เรากำจัดศัตรูได้ ด้วยการเป็นเพื่อนกับเขามิใช่หรือ?";
			break;

			case 443:
			msg = "จงเงียบแม้ถูกสงสัยว่าโง่ ดีกว่าพูดให้หายถูกสงสัย";
			break;
			case 444:
			msg = "คุณลักษณะเป็นลำต้น ชื่อเสียงเป็นเพียงเงา";
			break;
			case 445:
			msg = "...ทุกคนอยากมีอายุยืน แต่ไม่มีใครอยากแก่";
			break;
			case 446:
			msg = "สิ่งสำคัญมิใช่จำนวนปีในชีวิต แต่เป็นชีวิตเจ้าในปีเหล่านั้น";
			break;
			case 447:
			msg = "..ข้าทำสิ่งที่ดีที่สุดที่ข้ารู้ อย่างดีที่สุดที่ทำได้ จนกว่าจะหาไม่";
			break;
			// 448 and 449 return the same literal.
			case 448:
			msg = "เมื่อเจ้าเข้าใจว่าไม่มีอะไรขาดไป ทั้งโลกจะเป็นของเจ้า";
			break;
			case 449:
			msg = "เมื่อเจ้าเข้าใจว่าไม่มีอะไรขาดไป ทั้งโลกจะเป็นของเจ้า";
			break;
			case 451:
			msg = "อย่าทำลายความหวังใคร เพราะเขาอาจเหลืออยู่แค่นั้น";
			break;
			case 452:
			msg = "รู้จักฟังให้ดี โอกาสทองบางทีมันก็มาถึงแบบแว่ว ๆเท่านั้น";
			break;
			case 453:
			msg = "ให้โอกาสผู้อื่นเป็นครั้งที่สอง แต่อย่าให้ถึงสาม";
			break;
			case 454:
			msg = "เราไม่ได้ต่อสู้กับคนโหดร้าย แต่ต่อสู้กับความโหดร้ายในตัวคน";
			break;
			case 455:
			msg = "ถ่อมตนเถิด เขาทำอะไรสำเร็จกันมามากมายแล้วตั้งแต่เรายังไม่เกิด";
			break;
			case 456:
			msg = "จริงจังและเคี่ยวเข็ญต่อตนเอง แต่อ่อนโยนและผ่อนปรนต่อผู้อื่น";
			break;
			case 457:
			msg = "จะคิดการใดจงคิดการให้ใหญ่ แต่เติมความสุขสนุกสนานลงไปด้วย";
			break;
			case 458:
			msg = "จำไว้ว่าข่าวทุกชนิดล้วนถูกบิดเบือนมาแล้วทั้งนั้น";
			break;
			case 459:
			msg = "...ไม่มีใครจะทำให้คนทุกคนเป็นคนดีได้ทั้งหมด..";
			break;
			
			//Fae
			case 461:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 462:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 463:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 464:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 465:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 466:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 467:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 468:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 469:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			//Horn
			case 471:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 472:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 473:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 474:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 475:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 476:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 477:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 478:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
			case 479:
			msg = "...ตัวแทนแห่งดวงจันทร์ จะลงทัณฑ์แกเอง!";
			break;
		}
		// Each listed code yields a non-empty string, so null here means the code matched no case.
		return msg;
	}
}
