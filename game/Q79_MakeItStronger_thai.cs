/*
 * Provides Thai dialogue lines keyed by integer codes in the 79xx range through a static switch
 * that returns a string literal or null. The codes used are 7901, 7911–7919, 7921–7925, 7931–7937,
 * 7941–7942 and 7951–7959; any other number, including 7900 or 7920, matches nothing. The method
 * shares no state, so calls can be made in any order and from anywhere.
 */
using UnityEngine;

public class Q79_MakeItStronger_thai : MonoBehaviour {
	/// <summary>
	/// Lookup is by exact integer match, so negative numbers or codes that fall in the gaps between
	/// the 79xx ranges return null rather than throwing.
	/// </summary>
	public static string getMessage(int code)	{
		string Messagetext = null	;
		switch(code)
		{
		// 7901 is the only code between 7901 and 7910, so 7902 through 7910 all return null.
		case 7901:	Messagetext =  "วันนี้เจ้าอาเบตต์ดูท่าทางแปลกๆแฮะ จะมาไม้ไหนกันเนี่ย";	break;
			
		case 7911:	Messagetext =  "ว่าไงท่านผู้กล้าตอนนี้ข้ามีเรื่องหนักใจมากๆอยู่";			break;

		case 7912:	Messagetext =  "การที่พวกหุ่นบุกเมืองทำให้ข้ารู้ว่าอาวุธของข้ายังไม่แกร่งพอ";			break;
			
		case 7913:	Messagetext =  "ขืนให้พวกทหารเสือใช้อาวุธแบบนี้ต่อไปเรื่อยๆ";		break;
			
		case 7914:	Messagetext =  "จะเกิดการบาดเจ็บล้มตายโดยไม่จำเป็นมากขึ้น";		break;
			
		case 7915:	Messagetext =  "แน่นอนรวมถึงเกราะของเจ้าหมูบ้าร้านข้างๆด้วย";		break;
			
		case 7916:	Messagetext =  "ถ้าปล่อยไว้แบบนี้ต่อไป ละก็กองทัพของเราแย่แน่ๆ";		break;
			
		case 7917:	Messagetext =  "เพราะงั้นถึงไม่อยาก แต่ช่วยฝากบอกเจ้าหมูร้านข้างๆด้วยว่า";		break;
			
		case 7918:	Messagetext =  "เรามาพักรบกันซักพักแล้วมาช่วยกันหาวิธีพัฒนาอุปกรณ์ของพวกเรากันเถอะ!";		break;

		case 7919:	Messagetext =  "ดันเผลอตะโกนออกไปซะได้ น่าอายจริงๆ";		break;

		case 7921:	Messagetext =  "ข้าได้ยินแล้วล่ะ เล่นตะโกนซะดังขนาดนั้น";		break;
			
		case 7922:	Messagetext =  "ที่จริงข้าก็มีความคิดแบบเดียวกันนั่นแหละ";		break;
			
		case 7923:	Messagetext =  "ตอนนี้เป็นช่วงวิกฤต เพื่อความอยู่รอดของเมืองแสง..";		break;
			
		case 7924:	Messagetext =  "เราต้องหาทางพัฒนาอาวุธและเกราะของเราให้ดีขึ้น";		break;
			
		case 7925:	Messagetext =  "เอาเป็นว่าตกลงก็แล้วกัน ฝากบอกอาเบ็ตต์ตามนั้นด้วย";		break;
			
		case 7931:	Messagetext =  "เจ้าหมูบ้านั่นตอบตกลงแล้วซินะ!";		break;
			
		case 7932:	Messagetext =  "ดีล่ะ! ถ้าอย่างนั้นข้ามีเรื่องไหว้วานหน่อย";		break;
			
		case 7933:	Messagetext =  "ถ้ารวมวัตถุดิบของข้ากับสไตน์แล้วละก็เรายังขาดของบางอย่างอยู่";		break;
			
		// 7934 ends with a trailing space that is returned as is. The ingot names ZincBar,
		// CopperBar and IronBar stay in Latin script, here and in 7941.
		case 7934:	Messagetext =  "เจ้าช่วยเราหา ZincBar CopperBar และ IronBar ";		break;
			
		case 7935:	Messagetext =  "มาให้ข้าอย่างละ 2 แท่งก็แล้วกัน ถ้าได้จุดดีของแร่พวกนี้มาผสมกันละก็..";		break;
			
		case 7936:	Messagetext =  "เราจะได้แร่ที่แข็งแกร่งกว่าเดิมแน่ๆ";		break;
			
		case 7937:	Messagetext =  "ไม่เคยนึกเลยแฮะว่าจะมีวันที่พวกข้าจับมือกัน";		break;
			
		case 7941:	Messagetext =  "เจ้าช่วยหา ZincBar CopperBar และ IronBar มาอย่างละ 2 นะ";		break;
			
		case 7942:	Messagetext =  "เพื่อส่วนรวมแล้ว เราต้องลดทิฐิลงเพื่อให้งานลุล่วง";		break;
			
		case 7951:	Messagetext =  "ขอบใจเจ้ามากด้วยวัตถุดิบพวกนี้ละก็ เราต้องทำสุดยอดแร่ได้แน่ๆ!";		break;
			
		case 7952:	Messagetext =  "เจ้าเพิ่งช่วยเพิ่มโอกาสรอดชีวิตจากสงครามครั้งนี้ให้กับผู้คนมากมาย";		break;
			
		case 7953:	Messagetext =  "ข้าขอเป็นตัวแทนขอบคุณเจ้าแทนพวกเขาจากใจจริง!";		break;
			
		case 7954:	Messagetext =  "ระหว่างที่เรากำลังคุยกันอยู่เจ้าหมูนั่นคงเอาของไปให้ราซานเรียบร้อย";		break;
			
		case 7955:	Messagetext =  "อย่าลืมไปรับของรางวัลจากมีมี่ล่ะ";		break;
			
		case 7956:	Messagetext =  "เอาล่ะทีนี้ก็มาดูกันว่าระหว่างข้ากับ สไตน์ใครจะสร้างอุปกรณ์ได้ดีกว่ากัน";		break;
			
		// 7957 and 7958 also end in trailing spaces, and the returned text keeps them.
		case 7957:	Messagetext =  "ข้าจะทำให้ทุกคนเห็นว่าอาวุธของข้าแจ๋วกว่าเกราะที่สไตน์ออกแบบเป็นไหนๆ! ";		break;
			
		case 7958:	Messagetext =  "อย่าได้ใจเกินไป คราวนี้จะไม่มีทางเสมอแบบครั้งก่อนๆแน่  ";		break;
			
		case 7959:	Messagetext =  "เอาล่ะ ชักมีไฟแล้วข้าจะออกแบบสุดยอดเกราะให้ดู!";		break;
		}
		// Null here means the code had no case, because the switch has no default branch.
		return Messagetext;
	}
}
