/*
 * Maps integer dialogue codes from 2700 to 2798 to fixed Thai text lines and returns null for any
 * code without a case. The class derives from MonoBehaviour and is marked Serializable, but it has
 * no fields and its only member is static. Callers therefore use
 * Q27_HarderStronger_thai.getMessage(code) without a component instance. Codes come in runs of
 * consecutive numbers, and the caller decides which runs are shown and in what order.
 */
using UnityEngine;
using System;

[Serializable]
public class Q27_HarderStronger_thai : MonoBehaviour
{
	/// <summary>
	/// The string for the code is returned unchanged. Codes in the gaps between runs have no case
	/// and return null, so a caller must check for null before displaying the result. Examples are
	/// 2710, 2717 to 2720 and 2794.
	/// </summary>
	public static string getMessage(int code)
	{
		// Only a matching case assigns message, so this starting null is what an unmatched code
		// gets back.
		string message = null;
		// The case labels are out of numeric order: 2725 and 2726 come first, and 2700 comes after
		// 2709. This has no effect, because a C# switch matches by value and rejects duplicate
		// labels, so each code maps to exactly one string.
		switch(code)
		{
		// 2725 and 2726 form a two-line run kept apart from the 2701 to 2709 run that follows.
		case 2725: message = "อาเบ็ตต์กับสไตน์เหมือนจะทะเลาะกันอีกแล้ว"; break;
		case 2726: message = "ได้ยินมาถึงหน้าเมืองเลย..."; break;

		case 2701: message = "เฮ้! ท่านผู้กล้า ข้ามีเรื่องรบกวนท่านหน่อย"; break;
		case 2702: message = "สไตน์ เจ้าหมูป่าร้านขายเกราะข้างๆ"; break;
		case 2703: message = "ชอบโฆษณาว่าอาวุธของข้าทำอะไรเกราะของเขาไม่ได้"; break;
		case 2704: message = "ข้าทนไม่ไหวแล้ว วันนี้ต้องตัดสินให้รู้กันไป!"; break;
		case 2705: message = "ว่าอาวุธของข้าหรือเกราะของเจ้าหมูป่า"; break;
		case 2706: message = "อะไรจะแกร่งกว่ากัน!"; break;
		case 2707: message = "ท่านช่วยบอกเขาแทนข้าหน่อย"; break;
		case 2708: message = "ข้าไม่อยากจะคุยกับเขาตรงๆ"; break;
		case 2709: message = "ไม่งั้นข้าได้ทำเขากลายเป็นหมูหันแน่ๆ"; break;

		// 2700 is a single-line entry separate from both neighbouring runs.
		case 2700: message = "อาวุธร้านข้างๆ ทำอะไรเกราะร้านข้าไม่ได้หรอก!"; break;

		case 2711: message = "โย่ว! ว่าไงท่านผู้กล้า"; break;
		case 2712: message = "ไม่เป็นไร ไม่ต้องบอก ข้าได้ยินแล้ว"; break;
		case 2713: message = "ข้าก็ต้องการแบบนั้นอยู่แล้ว"; break;
		case 2714: message = "นี่คือโล่ชั้นดีของร้านข้า"; break;
		case 2715: message = "ถ้าอาวุธร้านยัยหนูทำให้มันมีรอยขีดข่วนได้"; break;
		case 2716: message = "ข้าจะเลิกพูดแบบนั้นก็ได้นะ"; break;

		case 2721: message = "ข้อตกลงเป็นอันโอเค!"; break;
		case 2722: message = "นี่คือหอกชั้นดีของร้านข้าเหมือนกัน"; break;
		case 2723: message = "เจ้าช่วยไปหาคนทดสอบให้ข้าก็ทีนะ"; break;
		case 2724: message = "หลังจากนั้นมารายงานผลให้ข้าด้วย!"; break;

		case 2731: message = "เจ้าอยากให้ข้าช่วยทดสอบอาวุธกับโล่นี่ให้?"; break;
		case 2732: message = "ของดีทั้งคู่เลยนะ เห็นแล้วเสียดายแทน"; break;
		case 2733: message = "ขอข้าได้มั้ย ฮ่าๆ พูดเล่นน่ะ"; break;
		case 2734: message = "ไม่เป็นไร ข้าชอบเรื่องแบบนี้อยู่แล้ว"; break;
		case 2735: message = "มา! ข้าช่วยทดสอบให้เอง!"; break;

		// 2736 to 2739 are short lines. 2738 returns the same text as 2760 and 2780, so the string
		// alone does not tell which round the caller is in.
		case 2736: message = "เคร้ง!"; break;
		case 2737: message = "(หอกพัง...)"; break;
		case 2738: message = "(โล่ทะลุ...)"; break;
		// The trailing space in 2739 and 2761 is part of the returned string.
		case 2739: message = "เสมอสิเนี่ย "; break;

		case 2741: message = "เฮ้! ผลเป็นไงบ้าง โล่ของเจ้าหมูป่าทะลุเลยใช่มั้ย"; break;
		case 2742: message = "ใช่มั้ยล่ะ! มันต้องเป็นแบบนั้นอยู่แล้ว"; break;
		case 2743: message = "เอ๋ หอกของข้าก็เสียหายด้วย!?"; break;
		case 2744: message = "งั้นเอาใหม่ นี่เป็นหอกระดับสูง"; break;
		case 2745: message = "แน่นอนว่าแข็งแกร่งกว่าเดิม!"; break;

		case 2751: message = "เสมอรึ! ไม่นึกเลยว่าผลจะออกมาเป็นเช่นนี้"; break;
		case 2752: message = "ไม่เป็นไร นี่แค่ยกแรกเท่านั้น"; break;
		case 2753: message = "นี่คือโล่ระดับสูงของร้านข้า หนามากเลยใช่มั้ยล่ะ!"; break;
		case 2754: message = "ยกแรกไม่น็อก ก็ต้องน็อกยกสอง!"; break;
		case 2755: message = "มีอีกรอบรึนี่ แถมของเจ๋งกว่าเดิมอีกนะเนี่ย"; break;
		case 2756: message = "ลงทุนกันจริงๆ เห็นแล้วเสียดายแทน"; break;
		case 2757: message = "มา! รอบที่สอง!"; break;
		case 2758: message = "เคร้ง! เคร้ง!"; break;
		case 2759: message = "(หอกเสียหาย...)"; break;
		case 2760: message = "(โล่ทะลุ...)"; break;
		case 2761 : message = "เสมออีกแล้วสิเนี่ย "; break;

		// 2765 to 2782 has no gaps and is the longest consecutive run in this method, at 18 codes.
		case 2765: message = "เฮ้! ผลเป็นไงบ้าง อาวุธของข้า!?"; break;
		case 2766: message = "ไม่อยากจะเชื่อ  พังทั้ง 2 ชิ้นเลยเหรอ"; break;
		case 2767: message = "สุดท้ายแล้ว นี่เป็นของเด็ดที่สุดในร้านข้า"; break;
		case 2768: message = "หอกทำพิเศษ จากผลึกของแมลงคริสตัล!"; break;
		case 2769: message = "ไม่มีอะไรที่แทงไม่เข้า ไม่เสียหายแน่ๆด้วย!"; break;
		case 2770: message = "แบบที่หอก 2 ชิ้นแรกทาบไม่ติด!"; break;
		case 2771: message = "เสมออีกงั้นรึ! ยากที่จะเชื่อจริงๆ"; break;
		case 2772: message = "นี่โล่ทำพิเศษของข้า"; break;
		case 2773: message = "ทำจากเปลือกของแมลงโบราณเชียวนะ !"; break;
		case 2774: message = "อย่าว่าแต่หอกนั่นเลย อาวุธใดๆก็ไม่มีทางทะลุมันได้"; break;
		case 2775: message = "รอบสุดท้ายแล้วสินะ ข้าล่ะตื่นเต้นจริงๆ"; break;
		case 2776: message = "ในชีวิตไม่เคยคิดว่าจะได้สัมผัสของหรูๆขนาดนี้เลย"; break;
		case 2777: message = "ข้าล่ะอยากรู้จริงๆว่าใครที่สร้างอาวุธพวกนี้ขึ้นมา"; break;
		case 2778: message = "เอาล่ะ! รอบที่สุดท้าย!"; break;
		case 2779: message = "เคร้ง! เคร้ง! เคร้ง!"; break;
		case 2780: message = "(โล่ทะลุ...)"; break;
		case 2781: message = "(หอกชำรุด...)"; break;
		case 2782: message = "ผลลัพธ์ช่างน่าเศร้า..."; break;

		case 2783: message = "เฮ้! ผลเป็นไงบ้าง โล่ของสไตน์แหลกไปเลยใช่มั้ย!"; break;
		case 2784: message = "อะไรกันหอกนั่นข้าสั่งทำจากราซาน..."; break;
		case 2785: message = "ช่างตีอาวุธที่เก่งที่สุดในเมืองแสงนี้เชียวนะ!"; break;
		case 2786: message = "ข้าอยากจะรู้ใครกันที่เป็นคนตีโล่ของสไตน์"; break;
		case 2787: message = "มีคนที่ตีอาวุธได้เทียบเท่ากับราซาน ไม่อยากจะเชื่อ!"; break;
		case 2788: message = "หรือว่า!?"; break;

		// 2794 has no case, so this run skips from 2793 to 2795 and a lookup of 2794 returns null.
		case 2791: message = "ยากที่จะเชื่อจริงๆ"; break;
		case 2792: message = "ของดีจากร้านข้าก็สั่งทำจากราซานเหมือนกัน..."; break;
		case 2793: message = "ข้าทำอะไรลงไปเนี่ย..."; break;
		case 2795: message = "ไม่น่าเชื่อเลย ข้ารู้สึกว่าทำอะไรที่สูญเปล่าลงไป"; break;
		case 2796: message = "แต่อย่างน้อยข้าก็ได้รู้ว่าประสิทธิภาพของๆร้านข้า"; break;
		case 2797: message = "ไม่ได้ด้อยกว่าของเจ้าหมูป่าเลยแม้แต่น้อย"; break;
		case 2798: message = "ขอบคุณเจ้ามาก"; break;
		}

		// The result is either the matched string or null, because there is no default case that
		// throws or substitutes text.
		return message;
	}
}
