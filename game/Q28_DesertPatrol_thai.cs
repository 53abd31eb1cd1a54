/*
 * Returns the Thai text for dialogue codes 2801 to 2894, or null when a code has no case.
 * getMessage is static, so it needs no instance of this MonoBehaviour. Some codes return bare
 * English place names instead of Thai sentences.
 */
using UnityEngine;
using System;

[Serializable]
public class Q28_DesertPatrol_thai : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Codes in gaps keep this null and it is returned. Examples are 2808, 2832 and 2846.
		string message = null;
		switch(code)
		{
		case 2801: message = "สวัสดี คุณผู้กล้า อย่างที่เคยพูดไป"; break;
		case 2802: message = "แผนที่ที่มีอยู่ตอนนี้เก่าเกินไปที่จะใช้แล้ว"; break;
		case 2803: message = "โดยเฉพาะเส้นทางทะเลทราย"; break;
		case 2804: message = "ที่แปรเปลี่ยนอย่างรวดเร็วจากลมของหุบเขาสายลม"; break;
		case 2805: message = "คุณช่วยไปสำรวจป้ายบอกทางที่ Desert Path.."; break;
		case 2806: message = "Cacton Garden และ Wind Valley ให้ทีนะ"; break;
		case 2807: message = "ขอให้เดินทางโดยสวัสดิภาพครับ"; break;

		// 2810, 2820 and 2830 return only a place name. 2830 returns "Wind Valley Entrance" while
		// 2870 returns just "Wind Valley", so the two codes are not interchangeable.
		case 2810: message = "Desert Path"; break;
		case 2811: message = "(บันทึกเส้นทาง ของ Desert Path)"; break;
		// 2812, 2824 and 2833 return identical text, as do 2862, 2872 and 2882, so the string
		// alone does not identify the location.
		case 2812: message = "(เส้นทางนี้เคยถูกบันทึกแล้ว)"; break;

		case 2820: message = "Cacton Garden"; break;
		case 2821: message = "(บันทึกเส้นทาง ของ Cacton Garden)"; break;
		case 2822: message = "(พวกแมลงที่นี่พฤติกรรมแปลกไปจากปกตินะ)"; break;
		case 2823: message = "(ปกติไม่เคยเข้ามาในสวนแค็กทอนนี่นา)"; break;
		case 2824: message = "(เส้นทางนี้เคยถูกบันทึกแล้ว)"; break;

		// This run skips 2832, with 2831 followed directly by 2833.
		case 2830: message = "Wind Valley Entrance"; break;
		case 2831: message = "(บันทึกเส้นทาง ของ Wind Valley)"; break;
		case 2833: message = "(เส้นทางนี้เคยถูกบันทึกแล้ว)"; break;

		// 2841 and 2891 return the same greeting line.
		case 2841: message = "ปลอดภัยดีใช่มั้ยครับ คุณผู้กล้า"; break;
		case 2842: message = "พวกแซนบั๊กเข้ามาในสวนแค็กทอน?"; break;
		case 2843: message = "แต่ก่อนพวกมันไม่เคยเข้าไปที่นั่นนี่นา"; break;
		case 2844: message = "ขอบคุณมากที่ช่วยผมทำแผนที่"; break;
		case 2845: message = "เรื่องในคราวนี้ผมจะไปแจ้งคุณโบลดาสเอง"; break;

		case 2851: message = "สวัสดี คุณผู้กล้า "; break;
		case 2852: message = "จากที่สำรวจกันมา เหมือนว่า.."; break;
		case 2853: message = "พวกแมลงหลายกลุ่มกำลังลงมาจากทางเหนือ"; break;
		case 2854: message = "ถ้าปล่อยไว้อีกไม่นานอาจจะถึงเมืองแสง"; break;
		case 2855: message = "คุณช่วยไปเอาเครื่องสำรวจจากป้ายที่ DesertPath"; break;
		case 2856: message = "Wind Valley และ Sand Oasis ให้ผมทีนะ"; break;
		case 2857: message = "ถ้ามีอะไรผิดปกติแจ้งให้ผมทราบทันทีเลยนะ"; break;

		// 2860 and 2810 both return "Desert Path", so a caller comparing strings cannot tell the
		// two runs apart.
		case 2860: message = "Desert Path"; break;
		case 2861: message = "(ถอดเครื่องสำรวจจากป้าย DesertPath)"; break;
		case 2862: message = "(เครื่องสำรวจถูกถอดไปแล้ว)"; break;

		case 2870: message = "Wind Valley"; break;
		case 2871: message = "(ถอดเครื่องสำรวจจากป้าย Wind Valley)"; break;
		case 2872: message = "(เครื่องสำรวจถูกถอดไปแล้ว)"; break;

		case 2880: message = "Sand Oasis"; break;
		case 2881: message = "(ถอดเครื่องสำรวจจากป้าย Sand Oasis)"; break;
		case 2882: message = "(เครื่องสำรวจถูกถอดไปแล้ว)"; break;

		case 2891: message = "ปลอดภัยดีใช่มั้ยครับ คุณผู้กล้า"; break;
		case 2892: message = "โชคดีที่ยังไม่มีอะไรผิดปกติ"; break;
		case 2893: message = "ขอบคุณมากที่ช่วยออกลาดตะเวนในคราวนี้"; break;
		case 2894: message = "ยังไงตอนนี้คงต้องจับตาดูพวกมันไว้ก่อน"; break;
		}

		return message;
	}
}
