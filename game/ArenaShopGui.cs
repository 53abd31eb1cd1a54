/*
 * Maps a fixed set of string keys to display text through a static lookup, and declares a
 * serializable pair of integers that nothing in this file reads.
 */
using System;
using UnityEngine;

[Serializable]
public class ArenaShopGui_m : MonoBehaviour
{
	public static string getMessage(string s)
	{
		// The empty string is the result for any key that matches no case.
		string str = string.Empty;
		
		// Matching is exact and case-sensitive, so a null key also returns empty, because a null
		// string matches no case label.
		switch (s)
		{
			case "LigerOpen":		str = "พวกเจ้าต้องการกองหนุนเพิ่มอีกไหม?";	break;
			case "LigerClose":		str = "ทีมเวิร์คที่ดีคือหนทางสู่ชัยชนะ อย่าลืมซะล่ะ!";	break;
			case "FalconOpen":		str = "พวกนายพร้อมจะไปรึยัง?";	break;
			case "FalconClose":		str = "ในสนามรบจริง... ไม่เคยมีคำว่ารอ";	break;
			case "Owl1Open":		str = "อยากให้พวกเราช่วยมั๊ยนายท่าน?";	break;
			case "Owl1Close":		str = "หึหึหึ เรื่องก่อกวนข้านี่ล่ะถนัดนัก";	break;
			case "Owl2Open":		str = "แผนบุกสายฟ้าแลบ? ข้าจะช่วยท่านเอง";	break;
			case "Owl2Close":		str = "ข้ารอดูสีหน้าของเจ้าพวกนั้นไม่ไหวแล้ว โฮะๆๆๆ";	break;
			case "TowerPower":		str = "เพิ่มการโจมตีของป้อมฝั่งเราขึ้น 50% ชั่วขณะหนึ่ง";	break;
			case "TowerBreak":		str = "ส่งสายฟ้าไปทำลายป้อมของอีกฝั่งทั้งหมด";	break;
			case "TowerBarrier":	str = "สร้างเกราะให้ป้อมของฝั่งเราทั้งหมดชั่วขณะหนึ่ง";	break;
			case "TowerFreeze":		str = "หยุดการโจมตีของป้อมอีกฝั่งทั้งหมดชั่วขณะหนึ่ง";	break;
			case "LightLeopard":	str = "ทหารติดเกราะและดาบหนัก ฝ่าดงข้าศึกด้วยร่างกายที่แข็งแกร่ง";	break;
			case "LightGolem":		str = "โกเล็มแสงขนาดยักษ์ บดขยี้ศัตรูด้วยกำปั้นที่หนักหน่วง";	break;
			case "WhiteFlag":		str = "ซื้อธงขาวยอมแพ้ เกมจบเมื่อทีมซื้อครบสามอัน";	break;
		}
		
		return str;
	}
}

/// <summary>
/// Holds only two integer fields, with no behaviour of its own.
/// </summary>
[Serializable]
public class BidClass
{
	public int aid;
	public int bid;
}
