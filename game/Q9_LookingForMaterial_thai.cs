/*
 * Resolves three-digit integer codes in the 9xx range to Thai dialogue text through one static
 * switch, returning null when nothing matches. The codes form five ranges: 901–909, 921–927,
 * 951–956, 961–966 and 971–975. The class keeps no fields, so calls are independent and need no
 * setup.
 */
using UnityEngine;

public class Q9_LookingForMaterial_thai : MonoBehaviour {

	/// <summary>
	/// Unlike the four-digit lookups in the other classes, this one uses three-digit codes, so a
	/// caller passing 9001 gets null.
	/// </summary>
	public static string getMessage(int code)	{
		// Because there is no default branch, this null start value is what unmatched codes
		// return.
		string Messagetext = null	;
		switch(code)
		{
		case 901:	Messagetext = "โย่ว สนใจเกราะแกร่งๆมั้ย ท่านผู้กล้า"			;break;
		case 902:	Messagetext = "ท่านรับงานของข้าจากมีมี่? แบบนี้แจ่ม"			;break;
		case 903:	Messagetext = "ข้าชื่อสไตน์"			;break;
		case 904:	Messagetext = "งานของข้าคือการขายเกราะเจ๋งๆให้พวกท่านนี่แหละ"			;break;
		case 905:	Messagetext = "ตอนนี้ข้ากำลังหาแร่ชนิดนึงอยู่"			;break;
		case 906:	Messagetext = "แร่ชนิดนั้น คือ สังกะสี แต่ข้าต้องการแค่ผงของมัน"			;break;
		case 907:	Messagetext = "ข้าต้องการให้ท่านช่วยหาผงแร่สังกะสีมา 3 กอง"			;break;
		case 908:	Messagetext = "ก่อนจะไปท่านซื้อเกราะจากร้านข้าก่อนมั้ย"			;break;
		case 909:	Messagetext = "เลเวลของท่านน่าจะพอใส่เกราะดีๆแล้วล่ะ"			;break;

		case 921:	Messagetext = "ขอบคุณสำหรับการช่วยเหลือของท่าน"			;break;
		case 922:	Messagetext = "ที่จริงแล้วข้าก็มีเก็บอยู่หรอกนะ"			;break;
		case 923:	Messagetext = "แต่ของในร้านเยอะเหลือเกิน จำไม่ได้ว่าเก็บไว้ที่ไหน"			;break;
		case 924:	Messagetext = "ของตอบแทน ข้าฝากไว้ที่มีมี่แล้ว"			;break;
		case 925:	Messagetext = "เป็นรองเท้าที่ข้าซื้อมาจากลุงซินฟูนานแล้ว"			;break;
		case 926:	Messagetext = "เพิ่งจะหาเจอข้าก็ดันใส่ไม่ได้แล้วซะงั้น"			;break;
		case 927:	Messagetext = "ถ้าไม่รังเกียจท่านเอาไปใช้แล้วกัน"			;break;

		// 951 repeats the text of 901, and 962 repeats 921; each is a separate literal.
		case 951:	Messagetext = "โย่ว สนใจเกราะแกร่งๆมั้ย ท่านผู้กล้า"			;break;
		case 952:	Messagetext = "ท่านรับงานของข้าจากมีมี่? แบบนี้แจ่มอีกแล้ว"			;break;
		case 953:	Messagetext = "ข้าต้องการให้ท่านช่วยหาผงแร่สังกะสีมา 5 กอง"			;break;
		case 954:	Messagetext = "ท่านอาจจะรู้สึกคุ้นๆ พอดีว่า..."			;break;
		case 955:	Messagetext = "ของที่ท่านหามาให้คราวก่อน ข้าหาไม่เจอซะแล้ว"			;break;
		case 956:	Messagetext = "ต้องรบกวนท่านแล้วล่ะ"			;break;

		case 961:	Messagetext = "โย่ว ท่านผู้กล้า"			;break;
		case 962:	Messagetext = "ขอบคุณสำหรับการช่วยเหลือของท่าน"			;break;
		case 963:	Messagetext = "เพื่อนช่างตีอาวุธของข้า คงจะเอามาทำเกราะดีๆได้"			;break;
		case 964:	Messagetext = "ใช่แล้ว ยังมีของที่ข้าหาไม่เจออยู่อีก เพิ่งนึกขึ้นได้"			;break;
		case 965:	Messagetext = "ท่านช่วยหา ก้อนกรวด 3 ก้อนกับก้อนกรวดสีแดง"			;break;
		case 966:	Messagetext = "มาให้หน่อยแล้วกันนะ"			;break;
			
		case 971:	Messagetext = "ขอบคุณสำหรับการช่วยเหลือของท่านอีกครั้ง"			;break;
		case 972:	Messagetext = "ไม่รู้ทำไมของที่จะหา หาเท่าไหร่ไม่เจอสักที"			;break;
		case 973:	Messagetext = "แต่ข้าเจอรองเท้าที่ซื้อมาแล้วไม่รู้เก็บไว้ไหน..."			;break;
		case 974:	Messagetext = "เลยซื้อใหม่ มีอยู่เป็นโหลทีเดียว..."			;break;
		case 975:	Messagetext = "ท่านช่วยรับไว้อีกสักคู่แล้วกัน...."			;break;
		}
		// Returns the assigned literal, or null for codes such as 910, 928 or 976 that have no
		// case.
		return Messagetext		;
	}
}
