/*
 * Looks up a fixed Thai dialogue line by integer code through one static switch, returning null
 * for any unlisted code. Codes here run in four separate ranges, 7501–7512, 7541–7544, 7551–7559
 * and 7591–7595, so gaps such as 7513 or 7545 yield null. No fields or instance state exist, and
 * each call is independent of any other.
 */
using UnityEngine;

public class Q75_FlyMoleToTheMoon_thai : MonoBehaviour {
	/// <summary>
	/// The switch compares the code against constants only, so a code like 7560 hits no case and
	/// the initial null is returned.
	/// </summary>
	public static string getMessage(int code)	{
		string Messagetext = null	;
		switch(code)
		{
		case 7501:	Messagetext =  "สวัสดี ผู้กล้าข้ามีเรื่องจะให้เจ้าช่วยอีกแล้ว!";		break;
			
		case 7502:	Messagetext =  "อย่าทำหน้าแบบนั้นสิ นี่เพื่อทำให้การเดินทางของเจ้าเร็วขึ้นนะ!";		break;
			
		case 7503:	Messagetext =  "ข้าสังเกตว่าพวกหุ่นยนต์มีอุปกรณ์ที่สามารถทำให้พวกมันลอยตัวได้";		break;
			
		case 7504:	Messagetext =  "ถ้าเอามาปรับปรุงอีกหน่อย น่าจะเอามาประยุกต์กับเครื่องยนต์ของเราได้";		break;
			
		case 7505:	Messagetext =  "ลองคิดดูซิว่าเราจะสามารถบินได้เร็วขึ้นแค่ไหน!";		break;
			
		case 7506:	Messagetext =  "ส่วนความปลอดภัยก็น่าจะมากขึ้นด้วย....น่าจะนะ";		break;

		case 7507:	Messagetext =  "เอาเป็นว่า พวกเจ้าลองหาตัวอย่างมาให้ข้าดูหน่อย";		break;
		// Jet Part appears in Latin script within the Thai text here and in 7512, 7552, 7556 and
		// 7559.
		case 7508:	Messagetext =  "รู้สึกมันจะเรียกว่า Jet Part ละมั้ง....";		break;
		case 7509:	Messagetext =  "ถ้ามันใช้ได้ข้าจะลองนำมาอัพเกรดเครื่องยนต์ดู";		break;
		case 7510:	Messagetext =  "ฝากด้วยล่ะ เพื่อที่ชาวตุ่นจะสามารถบินไปถึงดวงจันทร์ เอ้ย!";		break;
		
		case 7511:	Messagetext =  "เพื่อพวกเจ้าจะได้เดินทางสะดวกขึ้นนะ กาซ่า!";		break;
		case 7512:	Messagetext =  "เจ้าหา Jet Part มาเป็นตัวอย่างให้ข้าสักกอันซิ!";		break;

		case 7541:	Messagetext =  "ขอบใจมาก กาซ่า";		break;
			
		case 7542:	Messagetext =  "ทีนี้ก็ถึงเวลาทดลองว่าจะใช้กับเครื่องบินของข้าได้รึเปล่า";		break;
			
		// The leading space in this literal is part of the returned text, as are the leading space
		// in 7559 and the trailing space in 7591; nothing trims them.
		case 7543:	Messagetext =  " ถ้าได้ละก็การบินไปดวงจันทร์อาจไม่ใช่ความฝันอีกต่อไป!";		break;
			
		case 7544:	Messagetext =  "รางวัลข้าฝากไว้ที่มีมี่นะ อย่าลืมไปรับล่ะ";		break;
		
		case 7551:	Messagetext =  "อ๊ะ ว่าไงผู้กล้า! ข้าล่ะดีใจสุดๆไปเลย!";		break;
			
		case 7552:	Messagetext =  "Jet Part ที่เจ้าให้มาสามารถใช้กับเครื่องบินของพวกเราได้";		break;
			
		case 7553:	Messagetext =  "แต่แน่นอนว่าต้องดัดแปลงพอสมควร แถมยังมีข้อเสีย";		break;
			
		case 7554:	Messagetext =  "คือ,yoเปลืองน้ำมันแบบไม่น่าเชื่อและก็ไม่ค่อยทนเลย";		break;
			
		case 7555:	Messagetext =  "แต่ถ้าแลกกับความเร็วแล้วละก็เรื่องแค่นี้มันจิ๊บจ้อย ใช่ไหม ฮ่าฮ่า!";		break;
			
		case 7556:	Messagetext =  "เพราะงั้นเจ้าช่วยหา Jet Part มาเพิ่มให้อีกได้ไหม";		break;
			
		case 7557:	Messagetext =  "คราวนี้เอามาสองเลยนะจะได้สมดุลทั้งซ้ายขวา";		break;

		case 7558:	Messagetext =  "ฝากด้วยล่ะนะ กาซ่า!";		break;
		case 7559:	Messagetext =  " Jet Part สองชิ้นฝากด้วยล่ะ";		break;

		case 7591:	Messagetext =  "มาช้าจริงๆ ไม่ทันใจวัยรุ่นเลยสักนิด ";			break;
		case 7592:	Messagetext =  "แต่ช่างเถอะ ข้าขอบใจเจ้ามากๆ ที่หาของพวกนี้มาให้";			break;
			
		case 7593:	Messagetext =  "ข้าจะเก็บไอพ่นใหม่นี้ไว้ใช้ให้กับเจ้าเป็นกรณีพิเศษเลยล่ะ";		break;
			
		case 7594:	Messagetext =  "อย่างน้อยก็จนกว่าจะสมบูรณ์ปลอดภัย น่าดีใจใช่ไหมล่ะ";		break;
			
		case 7595:	Messagetext =  "รางวัลข้าฝากไว้ที่มีมี่นะ ขอบใจเจ้าอีกครั้งนะ กาซ่า!";		break;
		}
		// Returns whichever literal the matching case assigned, or null.
		return Messagetext;
	}
}
