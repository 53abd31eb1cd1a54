/*
 * Maps integer codes in the 87xx range to Thai dialogue text with one static switch, returning
 * null for unlisted codes. The codes used are 8701–8706, 8711–8714, 8721–8723, 8731, 8751–8756,
 * 8761, 8771–8773 and 8781, so numbers like 8707 or 8732 give null.
 */
using UnityEngine;

public class Q87_EasyCookingInTheForest_thai : MonoBehaviour {
	/// <summary>
	/// Needs no instance and touches no state, so the result depends only on code.
	/// </summary>
	public static string getMessage(int code)
	{
		string Messagetext = null	;
		switch(code)
		{
		case 8701:	Messagetext =  "อย่าเกะกะในครัวสิ";		break;
			
		case 8702:	Messagetext =  "อ้อ เจ้าอยากมาเรียนวิธีการทำอาหารกับข้าสินะ";		break;
			
		case 8703:	Messagetext =  "การทำอาหารในป่านั้นไม่ยากอย่างที่เจ้าคิดหรอก";		break;
			
		case 8704:	Messagetext =  "ขอแค่มีไฟกับเนื้อก็ทำอาหารสุดอร่อยแล้ว อุ้ยเนื้อหมด";		break;
			
		case 8705:	Messagetext =  "ถ้าให้ข้าออกครัวไปตอนนี้ก็ไม่ได้ด้วยนี่สิ";		break;
			
		case 8706:	Messagetext =  "รายละเอียดเจ้าลองไปถามกับอโคล่าดูนะ";		break;
			
		case 8711:	Messagetext =  "จาม่อนให้มาถามหรอคะ";		break;
			
		case 8712:	Messagetext =  "เนื้อสำหรับทำอาหารในป่างั้นหรอคะ";		break;
			
		case 8713:	Messagetext =  "เนื้อธรรมดาสัก 2 ชิ้นน่าจะพอนะคะ";		break;
			
		case 8714:	Messagetext =  "เนื้อนั้นสามารถหาได้จากแมลงอ้วนนะคะ แต่หนูจำไม่ได้ว่าสีอะไรอะ";		break;

		case 8721:	Messagetext =  "ได้เนื้อมาแล้วหรอ งั้นเดี๋ยวข้าสอนต่อเลยนะ";		break;
			
		// BBQ stays in Latin script inside the Thai text here (8722) and in 8731 and 8771.
		case 8722:	Messagetext =  "ขอแค่มีไฟ เจ้าก็สามารถทำเนื้อไปย่างก็จะได้ BBQ แสนอร่อยแล้ว";		break;
			
		case 8723:	Messagetext =  "อื้มมม หอมหวลชวนกิน งั่มๆๆๆ เดี๋ยวคุยกับอโคล่าต่อนะ เนื้ออาหร่อยยย";		break;
			
		case 8731:	Messagetext =  "รางวัลรับกับคุณมีมี่นะคะ แต่เนื้อ BBQ นั้นน่ากินจังเลย";		break;

		case 8751:	Messagetext =  "อย่าเกะกะในครัวสิ เอ๊----";		break;

		case 8752:	Messagetext =  "อ้อ มาเรียนเสริมเรื่องการทำอาหารในป่างั้นหรอ";		break;

		case 8753:	Messagetext =  "แต่ขอโทษด้วยนะ เพิ่งจะมีกิ้งก่าตัวหนึ่งกินอาหารข้าไปจนท้องเป่งนี่สิ";		break;
			
		case 8754:	Messagetext =  "เนื้อที่ข้าเตรียมไว้เลยหมดไม่มีเหลือเลย";		break;
			
		case 8755:	Messagetext =  "ถ้าพวกเจ้าหาเนื้อมาให้ข้าได้สัก 4 ชิ้นข้าจะสอนต่อให้";		break;
			
		case 8756:	Messagetext =  "การหาเนื้อนั้นเจ้าลองคุยกับอโคล่าละกันนะ";		break;

		// The single-code entries 8731, 8761 and 8781 have no neighbours, so 8732, 8762 and 8782
		// return null.
		case 8761:	Messagetext =  "แมลงอ้วนบางครั้งก็ให้เนื้อนะคะ แต่หนูจำไม่ได้ว่าสีไหนนี่สิ";		break;

		case 8771:	Messagetext =  "โอ้ว ได้เนื้อมาแลเ้วหรอ งั้นเริ่มการทำ BBQ เลย";		break;
			
		case 8772:	Messagetext =  "แค่เอาเนื้อเสียบไม้แล้วเอาไปย่างไฟแบบนี้ๆๆๆๆๆๆๆ";		break;
			
		case 8773:	Messagetext =  "ก็จะได้เนื้อย่างแสนอร่อย ฝากเอาไปแบ่งอโคล่าด้วยนะ";		break;
			
		case 8781:	Messagetext =  "ขอบคุณสำหรับเนื้อนะคะ ฝากรางวัลไว้กับที่มีมี่เรียบร้อยล่ะนะ";		break;
		}
		// When the code matched no case, the initial null is returned unchanged.
		return Messagetext;
	}
}
