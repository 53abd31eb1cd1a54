/*
 * Resolves numeric dialog codes for this quest to Thai or Latin-script strings in one static
 * switch. The switch has no default, so unknown codes return null. Two parallel sets share one
 * layout: 2001 to 2033 under the TALKPATH markers and 2051 to 2092 under the TALKSIGN markers.
 * Each set has an opening run, then one triple of codes per location, then a short closing run.
 */
using System;
[Serializable]
public class Q20_SurveyingSnowPath_thai : UnityEngine.MonoBehaviour
{
	public static string getMessage(int code)
	{
		string msg = null;
		switch (code)
		{
			//Dialog1
			case 2001:
			msg = "สวัสดี คุณผู้กล้า";
			break;
			case 2002:
			msg = "ผมมีเรื่องอยากจะให้คุณช่วยสักหน่อย";
			break;
			case 2003:
			msg = "แผนที่ที่มีอยู่ในตอนนี้คงจะเก่าไปซะแล้ว";
			break;
			case 2004:
			msg = "วันก่อนคุณโกตันเลยหลงทางอยู่บนภูเขาอยู่หลายวัน";
			break;
			case 2005:
			msg = "ผมว่าได้เวลาที่จะต้องทำแผนที่ใหม่ขึ้นมาแล้ว";
			break;
			case 2006:
			msg = "คุณช่วยไป สำรวจป้ายบอกทางที่";
			break;
			// 2007 holds the Latin-script names SnowPineForest and SamuraiFort, the same names
			// that 2010 and 2020 return on their own.
			case 2007:
			msg = "SnowPineForest และ SamuraiFort ให้ผมทีนะ";
			break;
			case 2008:
			msg = "ขอให้เดินทางโดยสวัสดิภาพนะครับ";
			break;
			//{TALKPATH}____________________________
			//{TALKPATH}
			//{TALKPATH}
			case 2010:
			msg = "SnowPineForest";
			break;
			case 2011:
			msg = "(บันทึกเส้นทาง SnowPineForest)";
			break;
			case 2012:
			msg = "(..เส้นทางนี้เคยถูกบันทึกไปแล้ว)";
			break;

			//{TALKPATH}____________________________
			//{TALKPATH}
			//{TALKPATH}

			case 2020:
			msg = "SamuraiFort";
			break;
			case 2021:
			msg = "(บันทึกเส้นทาง ของ SamuraiFort)";
			break;
			case 2022:
			msg = "(..เส้นทางนี้เคยถูกบันทึกไปแล้ว)";
			break;

			case 2031:
			msg = "ปลอดภัยดีใช่มั้ยครับ คุณผู้กล้า";
			break;
			case 2032:
			msg = "ขอบคุณมากที่ช่วยผมทำแผนที่";
			break;
			case 2033:
			msg = "หลังจากนี้คงไม่มีใครหลงทางแถวนั้นอีกแล้ว";
			break;

			//____________________________
			//{TALKSIGN}
			//{TALKSIGN}
			//{TALKSIGN}
			case 2051:
			msg = "สวัสดี คุณผู้กล้า";
			break;
			case 2052:
			msg = "ผมมีเรื่องต้องรบกวนคุณครั้งนึง";
			break;
			case 2053:
			msg = "ป้ายบอกทางแถบภูเขาหิมะ";
			break;
			case 2054:
			msg = "ดูเหมือนจะถูกใครบางคนแกล้งทำให้ชี้ผิดทาง";
			break;
			case 2055:
			msg = "คงจะเป็นพวกซามูไรบํ๊กที่อยู่แถวนั้นแน่ๆ";
			break;
			case 2056:
			msg = "คุณช่วยไปปรับป้ายบอกทางที่";
			break;
			// 2057 carries SnowPineForest and SamuraiFort, including its trailing space, and 2058
			// carries SnowPass. These match the names that 2060, 2070 and 2080 return alone.
			case 2057:
			msg = "SnowPineForest ,SamuraiFort ";
			break;
			case 2058:
			msg = "และ SnowPass ให้ถูกต้องทีนะ";
			break;
			case 2059:
			msg = "ขอให้เดินทางโดยสวัสดิภาพนะครับ";
			break;

			//{TALKSIGN}____________________________
			//{TALKSIGN}
			//{TALKSIGN}
			case 2060:
			msg = "SnowPineForest";
			break;
			case 2061:
			msg = "(ปรับทิศทางของป้าย SnowPineForest)";
			break;
			case 2062:
			msg = "(ป้ายนี้เคยถูกปรับไปแล้ว)";
			break;
			//{TALKSIGN}____________________________
			//{TALKSIGN}
			//{TALKSIGN}
			case 2070:
			msg = "SamuraiFort";
			break;
			case 2071:
			msg = "(ปรับทิศทางของป้าย SamuraiFort)";
			break;
			case 2072:
			msg = "(ป้ายนี้เคยถูกปรับไปแล้ว)";
			break;

			//{TALKSIGN}____________________________
			//{TALKSIGN}
			//{TALKSIGN}
			case 2080:
			msg = "SnowPass";
			break;
			case 2081:
			msg = "(ปรับทิศทางของป้าย SnowPass)";
			break;
			case 2082:
			msg = "(ป้ายนี้เคยถูกปรับไปแล้ว)";
			break;
			// 2092 returns the same text as 2033, and the opening codes 2051 and 2059 likewise
			// repeat 2001 and 2008.
			case 2091:
			msg = "ปลอดภัยดีใช่มั้ยครับ คุณผู้กล้า ขอบคุณมาก";
			break;
			case 2092:
			msg = "หลังจากนี้คงไม่มีใครหลงทางแถวนั้นอีกแล้ว";
			break;
		}
		// Null reaches the caller for any code outside the listed cases.
		return msg;
	}

}
