/*
 * Returns a Thai dialogue line for an integer code in the 82xx range through one static switch, or
 * null when no case matches. Codes come in six ranges: 8211–8213, 8221–8225, 8231–8237, 8251–8254,
 * 8261–8263 and 8271–8276. Some different codes return identical text, so two equal strings do not
 * mean the two codes were equal.
 */
using UnityEngine;

public class Q82_GiftFromTheEarth_thai : MonoBehaviour {
	/// <summary>
	/// Each call is a pure lookup with no side effects; for example getMessage(8226) finds no case
	/// and returns null.
	/// </summary>
	public static string getMessage(int code)	{
		string Messagetext = null	;
		switch(code)
		{
		// The switch has no fall-through: each case assigns its literal and breaks before the next
		// label.
		case 8211:		Messagetext =  "สวัสดีผู้กล้า เจ้าคงมารับของขวัญจากเทพดินเช่นผู้กล้าอื่นๆสินะ";		break;
		case 8212:		Messagetext =  "ข้าพร้อมที่จะให้แร่ของท่านให้กับพวกเจ้าอย่างแน่นอน";		break;
		case 8213:		Messagetext =  "ถ้าเจ้าสามารถนำเครื่องรางแห่งป่ามาให้ข้าได้ 1 อัน";		break;
		case 8221:		Messagetext =  "ดีมากที่เจ้าหาเหรียญมาให้ได้";		break;
		case 8222:		Messagetext =  "แต่นี่เป็นเพียงการทดสอบแรกของข้าเท่าันั้น";		break;
		case 8223:		Messagetext =  "ยังมีบททดสอบต่อไปที่ข้าจะให้เจ้าอีกครั้ง";		break;
		case 8224:		Messagetext =  "จงนำเครื่องรางแห่งป่าให้ข้าอีก 1 อัน ข้าจะคอยเจ้าอยู่ตรงนี้ล่ะ";		break;
		case 8225:		Messagetext =  "ถ้าเจ้าทำสำเร็จ ข้าจะมอบแร่ของท่าบาเบร็อคกับเจ้า";		break;
		case 8231:		Messagetext =  "ได้มาแล้วรึ เก่งมาก";		break;
		case 8232:		Messagetext =  "งั้นข้าจะมอบแร่แห่งเทพดินให้ตามที่ข้าสัญญาไว้";		break;
		case 8233:		Messagetext =  "แต่ข้าได้มอบให้กับแม่หมีน้อยไว้แล้ว";		break;
		case 8234:		Messagetext =  "เจ้าก็ไปรับกับแม่หมีน้อยซะล่ะ";		break;
		case 8235:		Messagetext =  "เนื่องจากเจ้ามีจิตใจที่แน่วแน่ที่จะปกป้องคุ้มครองผืนป่าแห่งนี้";		break;
		case 8236:		Messagetext =  "โดยการอดทนผ่านการทดสอบโดยไม่ย่อท่อต่อความเหนื่อยยาก";		break;
		case 8237:		Messagetext =  "เจ้าก็มีคุณสมบัติเพียงพอที่จะรับของขวัญจากท่านบาเบร็อค";		break;

		// 8251 returns the same text as 8211, and 8254 the same as 8213. They are separate
		// literals, so editing one does not change its twin.
		case 8251:		Messagetext =  "สวัสดีผู้กล้า เจ้าคงมารับของขวัญจากเทพดินเช่นผู้กล้าอื่นๆสินะ";		break;
		case 8252:		Messagetext =  "แร่นี้ไม่ใช่สำหรับสิ่งซื้อขาย เพราะมันคือของขวัญจากท่านเทพบาเบร็อค";		break;
		case 8253:		Messagetext =  "แต่ข้าก็พร้อมที่จะให้สำหรับผู้กล้าที่มีคุณสมบัติเพียงพอโดยมีเงื่อนไขว่า";		break;
		case 8254:		Messagetext =  "ถ้าเจ้าสามารถนำเครื่องรางแห่งป่ามาให้ข้าได้ 1 อัน";		break;
			
		case 8261:		Messagetext =  "ได้มาแล้วอย่างนั้นรึ";		break;
		case 8262:		Messagetext =  "แต่นี่เป็นเพียงแค่บททดสอบง่ายๆเท่านั้น ถ้าเจ้าอยากได้จริงล่ะก็";		break;
		case 8263:		Messagetext =  "จงแสดงความแน่วแน่ด้วยการนำเครื่องรางแห่งป่ามาให้ข้าอีก 1 อัน";		break;

		case 8271:		Messagetext =  "ได้มาแล้วรึ";		break;
		case 8272:		Messagetext =  "ตกลง ข้าจะมอบแร่นี้ให้กับเจ้าอีกครั้ง";		break;
			
		case 8273:		Messagetext =  "แต่ข้าส่งกลับไปที่เมืองแสงให้กับหมีน้อยแล้ว";		break;
		case 8274:		Messagetext =  "เจ้าก็ไปรับกับหมีน้อยกับเธอคนนั้นละกัน";		break;
			
		case 8275:		Messagetext =  "อย่างที่ข้าบอก แร่นี้ไม่ได้มีไว้สำหรับการซื้อขาย";		break;
		case 8276:		Messagetext =  "แต่คือแร่ที่เป็นของขวัญจากท่านบาเบร็อค เจ้าจงเลือกใช้ในเส้นทางที่ถูกต้องที่สุดล่ะ";		break;
		}
		// The switch has no default, so this returns null for every code outside the listed cases.
		return Messagetext;
	}
}
