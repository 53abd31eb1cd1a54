/*
 * Maps an integer message code to a fixed Thai text string through the single static method
 * getMessage. Most codes return one constant string. A subset reads CharacterData.current.Type at
 * the moment of the call and picks among several strings by that value, so the same code can give
 * different text depending on which character type is active. Nothing is kept between calls: each
 * call starts from null, runs one switch and returns whatever was assigned, so a code with no
 * case, or a type with no matching branch, gives null. The constructor and Main hold no logic.
 */
using System;
using UnityEngine;
/// <summary>
/// The class declares no fields, so this attribute adds no serialized data of its own.
/// </summary>
[Serializable]
public class M973_PirateCave_thai : MonoBehaviour
{
	/// <summary>
	/// Does no setup. getMessage is static and reads no instance state, so callers can get text
	/// without any instance of this component.
	/// </summary>
	public M973_PirateCave_thai()
	{
	}

	/// <summary>
	/// Codes are matched exactly, with no ranges or fallbacks. They cluster by hundreds (101–131,
	/// 201–204, 301–315 and so on up to 1161–1165), with gaps between them. A code that falls in a
	/// gap, such as 106, 114, 930 or 0, and any negative code, returns null, so callers must be
	/// ready for a null result.
	/// </summary>
	public static string getMessage(int code)
	{
		// The null start value is what unmatched codes and unmatched character types return. C#
		// also requires it here: without it, result would not be definitely assigned at the final
		// return, and the method would not compile.
		string result = null;
		// C# rejects duplicate case labels, so each code maps to exactly one section, and adding a
		// code that already exists fails to compile. Every section ends in break, so there is no
		// fall-through between codes.
		switch (code)
		{
			// Codes 101–105 and 111–113 do not depend on the active character, so each returns the
			// same string on every call.
			case 101:
				result = "ที่นี่ล่ะเกาะลับของพวกโจรสลัดที่เราเจอ";
				break;
			case 102:
				result = "พวกมันใช้ที่นี่เป็นฐานออกปล้นน่านน้ำแถบนี้มาระยะนึงแล้ว";
				break;
			case 103:
				result = "พวกชาวบ้านที่ถูกจับมาคงจะอยู่ข้างในแน่ๆ เพราะงั้นรีบไปเถอะ";
				break;
			case 104:
				result = "ถ้าเอาอาหารของจามอนไปวางไว้บนแท่นนั่นแล้วประตูน่าจะเปิดออก";
				break;
			case 105:
				result = "สัจจะไม่มีในหมู่โจร เจ้าจงระวังหัวหน้าโจรสลัดที่ชื่อเรดคลอว์ไว้";
				break;
			case 111:
				result = "ถ้าข้าหนุ่มว่านี้ซัก 50 ปี ข้าคงบุกถล่มพวกมันด้วยตัวคนเดียวได้แน่ๆ!";
				break;
			case 112:
				result = "ข้างหน้าอาจมีกับดักรอเจ้าอยู่ ระวังตัวด้วยล่ะ";
				break;
			case 113:
				result = "หาดทรายแบบนี้ทำให้คิดถึงตอนฝึกเจ้าหนูโบลดาสจริงๆ";
				break;
			// First of the character-dependent codes. Type is read once into a local, then
			// compared against twelve names in a fixed order: Wolf, Bison, Panda, Whale, Cat,
			// Chameleon, Rabbit, Mole, Monkey, Penguin, Sheep, Bat. For example, "Cat" fails the
			// first four tests and matches the fifth. There is no final else, so any other value
			// leaves result null.
			case 121:
			{
				// Type is read at call time, not cached, so switching characters changes the next
				// result at once. If CharacterData.current is null, this member access throws a
				// NullReferenceException instead of returning null.
				string type = CharacterData.current.Type;
				// String == compares contents with ordinal, case-sensitive equality. A Type string
				// built at runtime still matches "Wolf", but "wolf" or "Wolf " does not, and would
				// fall through every branch and yield null.
				if (type == "Wolf")
				{
					result = "เอาอาหารมาวางบนแท่นนี้ซินะ";
				}
				else if (type == "Bison")
				{
					result = "โฮก! (แค่เอาอาหารวางไว้บนนี้ซินะ)";
				}
				else if (type == "Panda")
				{
					result = "เฮ้อ...ต้องกระโดดอีกแล้วซินะ";
				}
				else if (type == "Whale")
				{
					// The returned text keeps its leading space exactly as written. getMessage
					// never trims.
					result = " อาหารคุณจามอนกลิ่นหอมน่ากินจังเลย วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "แอบกินซักชิ้นจะดีไหมน้า เหมียว";
				}
				else if (type == "Chameleon")
				{
					result = "เอ...วางไว้ตรงนี้ซินะ";
				}
				else if (type == "Rabbit")
				{
					result = "หลังเปิดถ้ำแล้วต้องเก็บกลับไปด้วย ไม่งั้นเสียดายแย่";
				}
				else if (type == "Mole")
				{
					result = "หึหึ ด้วยมือกลรุ่นใหม่ความสูงแค่นี้ไม่ใช่ปัญหาหรอก!";
				}
				else if (type == "Monkey")
				{
					result = "เอามาวางไว้ตรงนี้ซินะ เจี้ยก!";
				}
				else if (type == "Penguin")
				{
					result = "กวิ้น กวิ้น วางไม่ถึงอะ!";
				}
				else if (type == "Sheep")
				{
					result = "ต้องวางไว้ตรงนี้ซินะคะ";
				}
				else if (type == "Bat")
				{
					result = "วิธีแบบนี้จะเปิดได้แน่เร้อ....";
				}
				// Reached with result still null when Type matched none of the twelve names.
				break;
			}
			// Same twelve-way pattern and branch order as code 121. Each character-dependent code
			// carries its own copy of the chain, so a new character type needs a branch added to
			// every one of them, or those codes return null for it.
			case 122:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "อืม BBQ ไว้ตรงนี้ซินะ";
				}
				else if (type == "Bison")
				{
					result = "โฮก! (เอาไอนี่วางไว้บนนี้ซินะ)";
				}
				else if (type == "Panda")
				{
					result = "เฮ้อ...รู้งี้น่าจะเอาเก้าอี้มาด้วย";
				}
				else if (type == "Whale")
				{
					result = " กลิ่นหอมจังเลย...วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "อาหารคุณจามอนนี่น่ากินขจริงๆ เหมียว";
				}
				else if (type == "Chameleon")
				{
					result = "เอาล่ะเอา BBQ วางไว้ตรงนี้ซินะ";
				}
				else if (type == "Rabbit")
				{
					result = "ว้าย! พวกแมลงมันตามกลิ่นเนื้อย่างมาแล้ว";
				}
				else if (type == "Mole")
				{
					result = "เอ้า ฮึบวางไว้บนนี้ซินะ!";
				}
				else if (type == "Monkey")
				{
					result = "อ๊ะ! กินไม่ได้นะมิเกะ!";
				}
				else if (type == "Penguin")
				{
					result = "หึหึ แค่เอาลังส้มที่เราเคยใช้มาวางก็เรียบร้อย!";
				}
				else if (type == "Sheep")
				{
					result = "เนื้อนี่ทำมาจากอะไรนะ?";
				}
				else if (type == "Bat")
				{
					result = "ถึงไม่น่าจะเป็นไปได้ก็เถอะ แต่คงต้องลองดูละนะ....";
				}
				break;
			}
			// Twelve-way character choice again, in the same order as the two codes before it.
			case 131:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ดีล่ะ! ประตูเปิดแล้ว";
				}
				else if (type == "Bison")
				{
					result = "โฮก! (เปิดแล้ว)";
				}
				else if (type == "Panda")
				{
					// The trailing space is part of the returned string.
					result = "ประตูเปิดแล้วซินะ ";
				}
				else if (type == "Whale")
				{
					result = "ประตูเปิดแล้ว งั้นกินของพวกนี้ได้แล้วซินะวาฬ!";
				}
				else if (type == "Cat")
				{
					result = "ไชโย! เปิดแล้ว ฉันได้กลิ่นสมบัติล่ะเหมียว!";
				}
				else if (type == "Chameleon")
				{
					result = "ประตูเปิดแล้ว! แต่ข้างหน้าอาจมีกับดักอยู่ก็ได้";
				}
				else if (type == "Rabbit")
				{
					result = "โถ่...ทรายเข้าอาหารหมดเลย เอาไปล้างแล้วขายได้ไหมนะ";
				}
				else if (type == "Mole")
				{
					result = "เปิดแล้ว! ถ้ำดูแข็งแรงแบบนี้ ก็ไม่ต้องเกรงใจเวลาใช้ระเบิดซินะ!";
				}
				else if (type == "Monkey")
				{
					result = "อ๊ะ! ประตูเปิดแล้วล่ะเจี้ยก!";
				}
				else if (type == "Penguin")
				{
					result = "ประตูเปิดแล้ว ทางเข้าใหญ่จัง กวิ้น!";
				}
				else if (type == "Sheep")
				{
					result = "ประตูเปิดแล้ว ถ้างั้นคนที่ถูกจับมาอยู่ในนี้ซินะคะ";
				}
				else if (type == "Bat")
				{
					result = "ไม่จริงน่ะ!...มีประตูอยู่ตรงนี้จริงๆด้วย!";
				}
				break;
			}
			// Codes 201–204, 301–303, 311–313 and 315 return fixed text regardless of character.
			case 201:
				result = "เฮ้ย พวกแกผ่านทางประตูเข้ามาได้ยังไงกัน!";
				break;
			case 202:
				result = "นายคิดเหมือนฉันรึเปล่าโจรสลัด AF1...!";
				break;
			case 203:
				result = "ฉันกำลังคิดแบบนั้นเหมือนกันนะ AF2...!";
				break;
			case 204:
				result = "มีผู้บุกรุก!";
				break;
			case 301:
				result = "นั่นใครน่ะ! กุ้ง AF7!!!";
				break;
			case 302:
				result = "พวกมันต้องเป็นโจรสลัด AF ชุดใหม่แน่ๆ !!!";
				break;
			case 303:
				result = "เพื่อรักษาเรทติ้งของเรา ฆ่ามันให้หมด!";
				break;
			case 311:
				result = "เฮ้ย พวกแกบุกมาถึงในนี่เชียวเรอะ!?";
				break;
			case 312:
				result = "ไอ้พวกโจรสลัดหน้าใหม่มันไม่ได้จะมาแย่งเรทติ้งเราแล้ว..";
				break;
			case 313:
				result = "นี่มันต้องบุกเข้ามาแย่งของกินของเรา แน่ๆ!";
				break;
			// Character-dependent, although it sits between the fixed codes 313 and 315. The
			// numbering does not show which codes vary, so only the case body tells.
			case 314:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ไอ้พวกโจรชั่ว เรามาช่วยตัวประกันตะหาก";
				}
				else if (type == "Bison")
				{
					result = "โฮก! (ข้าเป็นมังสะวิรัตต่างหาก!)";
				}
				else if (type == "Panda")
				{
					result = "เจ้าคนเถื่อน พวกข้ามาถล่มรังโจรช่วยชาวเมืองตะหากล่ะ!";
				}
				else if (type == "Whale")
				{
					result = "อร่อยรึเปล่าล่ะ วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "ฉันกินแกแล้วก็แย่งสมบัติมาดีกว่ามั้ง!?";
				}
				else if (type == "Chameleon")
				{
					result = "ไอ้โจรชั่วไร้วัฒนธรรม จับเหล่าหางกินกันเองได้ยังไง!?";
				}
				else if (type == "Rabbit")
				{
					result = "เปล่าค่ะ หนูมาหาสมบัติไปขายต่างหาก";
				}
				else if (type == "Mole")
				{
					result = "คะ...คิดจะกินฉันงั้นเหรอ ตุ่น!";
				}
				else if (type == "Monkey")
				{
					result = "ผิดแล้ววว ข้ามาแย่งเรทติ้งตะหาก เจี้ยก!";
				}
				else if (type == "Penguin")
				{
					result = "ชอบบุฟเฟ่ปลากับกุ้งแบบนี้ที่สุดเลย กวิ้น!";
				}
				else if (type == "Sheep")
				{
					result = "อย่ากินกันเองเลยค่ะ ท่านเฟิร์สเทลสอนไว้ว่า... (เทศน์ๆ)";
				}
				else if (type == "Bat")
				{
					result = "หมกอยู่ในนี้ อาบน้ำบ้างรึเปล่ายะ เหม็นคาวปลา!";
				}
				break;
			}
			case 315:
				result = "ทุกคนช่วยกันรุมมานนนน!!";
				break;
			// Codes 401–405 and 501–506 are fixed strings.
			case 401:
				result = "ฮึ่ย! พวกแกกล้าบุกเข้ามาถึงห้องพักดารา AF เชียวเรอะ!";
				break;
			case 402:
				result = "ท่านเรดคลอว์ กำลังทำต้มยำดุกฟู อุ้งตีนหมีโคอาล่าอยู่!";
				break;
			case 403:
				result = "พวกข้าไม่ยอมให้ผ่านไปถึงห้องครัวเด็ดขาด";
				break;
			case 404:
				result = "ตอนนี้ AF26 เอากุญแจประตูไปซ่อนในกล่องเรียบร้อยแล้ว";
				break;
			case 405:
				result = "แกไม่เจอหรอก เพราะข้ายังแยกไม่ออกเลยว่า.. มันคือกล่องไหน!";
				break;
			case 501:
				result = "ปู-วะ-ฮ่า ฮ่า ฮ่า ฮีโร่จากเมืองแสงสินะ.. ";
				break;
			case 502:
				result = "พวกแกมาทันต้มยำจานเด็ดของข้าพอดี!!!";
				break;
			case 503:
				result = "อ๊ะ ท่านผู้กล้ามาช่วยเราแล้ว!";
				break;
			case 504:
				result = "ช่วยด้วยๆ ไอ้โรคจิตนี่มันจะเอาอุ้งเท้าหนูไปทำน้ำซุบแล้ว!";
				break;
			case 505:
				result = "ช่วยข้าด้วย มันปล้นทองข้าไปแล้วยังจะต้มยำข้าอีก";
				break;
			case 506:
				result = "ขาดข้าไปแล้วเจ้าจะเอาเงินไปแลกกับใครล่ะ";
				break;
			// Twelve-way character choice using the same name list and order as the other
			// per-character codes.
			case 507:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "เจ้าโจรสลัดชั่วช้า เวลาทำชั่วของเจ้าหมดแล้ว";
				}
				else if (type == "Bison")
				{
					result = "โฮก!! (หมอนี้ต้องบ้าไปแล้วแน่ๆ!)";
				}
				else if (type == "Panda")
				{
					result = "ฮึ เจ้าโจรชั่ว ปล้นคนมาแล้วยังจะกินพวกเค้าอีก";
				}
				else if (type == "Whale")
				{
					result = "ขนาดฉันยังไม่เคยกินคนที่อมไปเลยนะ วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "(จริงๆ คุณดุกฟูก็ดูน่ากินดีนะ เหมียว)";
				}
				else if (type == "Chameleon")
				{
					result = "ไอ้วิปริตผิดสัตว์หาง มากินกันเองได้ยังไง!";
				}
				else if (type == "Rabbit")
				{
					result = "งั้นขอทองเป็นค่าตอบแทนนะคะ งุงิ";
				}
				else if (type == "Mole")
				{
					result = "….ป่าเถื่อนจัง ดีนะ ที่เนื้อตุ่นไม่อร่อย";
				}
				else if (type == "Monkey")
				{
					result = "ถ้าแพ้มันเราคงกลายเป็นลิงหม้อไฟแน่ๆ เจี๊ยก!!";
				}
				else if (type == "Penguin")
				{
					result = "ฉันว่าเนื้อปูน่าทานกว่านะ กวิ้น!";
				}
				else if (type == "Sheep")
				{
					result = "ปล่อยทุกคนไปแล้วกินฉันแทนเถอะ";
				}
				else if (type == "Bat")
				{
					result = "แกนี่มันเลวจริงๆ มาเป็นลูกน้องฉันเถอะ <3";
				}
				break;
			}
			// Codes 508–512 and 521–527 are fixed strings.
			case 508:
				result = "ฮ่าๆ เพื่ออาหารอร่อยแล้ว ข้าสามารถทำได้ทุกอย่าง";
				break;
			case 509:
				result = "พวกเจ้าคงไม่เข้าใจ ปูใหญ่กินปูเล็กเป็นเรื่องธรรมชาติ";
				break;
			case 510:
				result = "แม้แต่เผ่าไร้หางก็เคยจับบรรพบุรุษของพวกเจ้ากินเช่นกัน";
				break;
			case 511:
				result = "บางทีพวกแกเองก็อาจจะอร่อยพอ ที่จะเป็นฟูลคอร์สของข้าก็ได้!";
				break;
			case 512:
				result = "จงยอมลงต้มยำหม้อไฟของข้าแต่โดยดีเถอะ";
				break;
			case 521:
				result = "ปูวะ ทำไม พวกมันเก่งยังงี้...";
				break;
			case 522:
				result = "คุณจามอนขอให้มาช่วยหนูซินะ ดีใจจัง";
				break;
			case 523:
				result = "เรดคลอว์พยายามเค้นเอาวัตถุดิบลับของคุณจามอนจากหนู";
				break;
			case 524:
				result = "แต่หนูก็ไม่เห็นคุณจาม่อนใช้อะไรเป็นพิเศษเลยนะ";
				break;
			case 525:
				result = "ส่วนข้าไปส่องโลมาสาวที่ชายหาดอยู่ดีๆ ก็โดนจับมา";
				break;
			case 526:
				result = "ขอบใจเจ้ามากๆ ข้าเกือบแย่ซะแล้ว";
				break;
			case 527:
				result = "ปูวะ ฮ่าๆๆ ไอ้พวกผู้กล้าเอ๋ย มันยังไม่จบแค่นี้หรอก! ";
				break;
			// Only a two-way choice: Bison, and everything else. Because the else covers every
			// other value, including empty or unknown types, this code never returns null once
			// Type can be read. For example, "Penguin" takes the else and "Bison" takes the first
			// branch.
			case 528:
			{
				string type = CharacterData.current.Type;
				if (type == "Bison")
				{
					result = "โฮก!! (อ๊ะ เรดคลอว์หายไปไหนแล้ว!?)";
				}
				else
				{
					result = "อ๊ะ เรดคลอว์หายไปไหนแล้ว!?";
				}
				break;
			}
			// Codes 529 and 530 are fixed strings.
			case 529:
				result = "พวกเจ้ายังไม่เห็นพลังที่แท้จริงของอาหารของข้า";
				break;
			case 530:
				result = "จนกว่าจะเอาเจ้าปีศาจนั่นมาทำอาหารได้ ข้าจะไม่ยอมตายเด็ดขาด!";
				break;
			// Twelve-way character choice, with no else, so unknown types give null.
			case 601:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ไอ้เรดคลอว์ มันหนีออกมาทางนี้รึเปล่านะ";
				}
				else if (type == "Bison")
				{
					result = "(เจ้าปูนั่นหนีมาทางนี้รึเปล่า..)";
				}
				else if (type == "Panda")
				{
					result = "ฮึ เจ้าโจรชั่ว อย่าคิดว่าจะหนีความผิดพ้น";
				}
				else if (type == "Whale")
				{
					result = "คุณปูหนีไปไหนแล้ว ยังไม่ทันสุกเลย วาฬ";
				}
				else if (type == "Cat")
				{
					result = "อ้วนก็อ้วน ไหงหนีไวชะมัด เหมียว";
				}
				else if (type == "Chameleon")
				{
					result = "ไอ้โจรสลัดชั่ว มันหนีมาทางนี้รึเปล่านะ";
				}
				else if (type == "Rabbit")
				{
					result = "ง่าาา คุณปูหนีมาทางนี้รึเปล่าน้า";
				}
				else if (type == "Mole")
				{
					result = "ทางลับนี้ ออกมาส่วนใหนของเกาะเนี่ย?";
				}
				else if (type == "Monkey")
				{
					result = "ออกมาที่ไหนแล้วเนี่ย เจี๊ยก!!";
				}
				else if (type == "Penguin")
				{
					result = "กวิ้น! มืดแล้วเหรอเนี่ย?";
				}
				else if (type == "Sheep")
				{
					result = "อ๊ะ ข้างหน้ามันเกิดอะไรกันขึ้นเนี่ยคะ?";
				}
				else if (type == "Bat")
				{
					result = "โอ๊ะ ได้ออกมาข้างนอกสักที เหม็นคาว ปลาจริงๆ";
				}
				break;
			}
			// Twelve-way character choice, following the same rules as code 601.
			case 602:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "เราต้องรีบตามไป จะปล่อยให้มันหนีไปทำชั่วอีกไม่ได้";
				}
				else if (type == "Bison")
				{
					result = "(คราวนี้เจอ แล้วจะซัดให้หมอบติดดินเลย)";
				}
				else if (type == "Panda")
				{
					result = "แพนด้าคนนี้จะกลิ้งไปลงทัณฑ์แกเอง";
				}
				else if (type == "Whale")
				{
					result = "ฟุด ฟิด กลิ่นของกินอะไรเนี่ย";
				}
				else if (type == "Cat")
				{
					result = "เจอคราวนี้จะจับลอกเปลือกให้ดู";
				}
				else if (type == "Chameleon")
				{
					result = "คราวนี้เราจะต้องจับมันมาเข้ากรงให้ได้";
				}
				else if (type == "Rabbit")
				{
					result = "ยังไม่บอกที่ซ่อนสมบัติหนูเลย";
				}
				else if (type == "Mole")
				{
					result = "อ๊ะ  ข้างหน้าเกิดอะไรขึ้นหว่า";
				}
				else if (type == "Monkey")
				{
					result = "มิเกะ ลองไปดูข้างหน้าหน่อยสิ เกิดอะไรขึ้น?";
				}
				else if (type == "Penguin")
				{
					result = "เมื่อไหร่จะจบเนี่ย ฉันง่วงแล้วนะกวิ้น";
				}
				else if (type == "Sheep")
				{
					result = "ทำไม พวกโจรสลัดดูป่วยๆ กันหมดเลย";
				}
				else if (type == "Bat")
				{
					result = "ข้างหน้าเกิดอะไรขึ้นเนี่ยยะ? ฉันยังไม่ทันสาปเลย..";
				}
				break;
			}
			// Codes 611–615 and 621–623 are fixed strings.
			case 611:
				result = "ช่วยด้วย... ใครมียาถ่ายตรากระต่ายบินบ้างเนี่ย";
				break;
			case 612:
				result = "โอยๆ ท่านเรดครอว์เอาอะไรให้พวกข้ากินฟะ";
				break;
			case 613:
				result = "อ้ากส์ ปวดท้อง ใครมีท่าฮีลช่วยข้าที";
				break;
			case 614:
				result = "โอยๆ ท่านเรดคลอว์เอาอะไรมายัดปากข้า";
				break;
			case 615:
				result = "ทำไมอาหารท่านเรดคลอว์คราวนี้ มันไม่อร่อยเลยวะ";
				break;
			case 621:
				result = "โอยๆ ท้องข้าจะระเบิดแล้ว";
				break;
			case 622:
				result = "เมื่อกี้ ท่านเรดครอว์เอาอะไรมายัดปากพวกข้าเนี่ย";
				break;
			case 623:
				result = "ไหนบอกเป็นโจรสลัด AF แล้วจะได้ทานแต่เนื้ออร่อยๆ";
				break;
			// Twelve-way character choice. It sits among fixed codes, with code 625 fixed right
			// after it.
			case 624:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "พวกเจ้าถูกเรดครอว์หักหลังแล้วน่ะสิ บอกมานะมันอยู่ไหน!";
				}
				else if (type == "Bison")
				{
					result = "(กินมังสวิรัติ ดีกว่าเห็นมั้ย ย่อยง่าย)";
				}
				else if (type == "Panda")
				{
					result = "ข้ายังไม่ทันชกเลย ทำไมลงไปกองกับพื้นกันหมดแล้วล่ะ";
				}
				else if (type == "Whale")
				{
					result = "ไหนๆ อะไร อร่อยเหรอ แบ่งด้วยสิ วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "เมี้ยว เกิดอะไรขึ้นเนี่ย ดูพวกมันอาการแปลกๆ นะ";
				}
				else if (type == "Chameleon")
				{
					result = "ฮึ! กรรมตามสนองพวกเจ้าแล้ว";
				}
				else if (type == "Rabbit")
				{
					result = "เอายาถ่ายตรากระต่ายบินมั้ยคะ ขวดละหนึ่งแครอนโกลด์";
				}
				else if (type == "Mole")
				{
					result = "…ข้าได้กลิ่นตุๆ บรรยากาศชักไม่ดีแล้วนะเนี่ย";
				}
				else if (type == "Monkey")
				{
					result = "เกิดอะไรขึ้นกับพวกมันนะ เจี๊ยก";
				}
				else if (type == "Penguin")
				{
					result = "ดีๆ นอนไปนะกวิ้น ฉันจะได้ไม่ต้องเหนื่อย";
				}
				else if (type == "Sheep")
				{
					result = "อยู่นิ่งๆ นะคะจะฮีลให้เดี๋ยวนี้และ";
				}
				else if (type == "Bat")
				{
					result = "อยากให้ช่วย? สาบานขายวิญยาณให้ฉันก่อนสิ";
				}
				break;
			}
			// A single fixed string, used for every character.
			case 625:
				result = "อวร่าา!!! ข้าอยากกินเลือดแก้ปวดดด!!!";
				break;
			// Twelve-way character choice, with no else branch.
			case 626:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "อ๊ะ ทุกคนระวัง! พวกมันมีอาการแปลกๆ";
				}
				else if (type == "Bison")
				{
					result = "โฮก? (บ้าไปแล้วรึ มาข้าจะช่วยทุบให้หายเอง)";
				}
				else if (type == "Panda")
				{
					result = "อ๊ะ ลุกขึ้นมาให้ข้าชกแล้วเรอะ!?";
				}
				else if (type == "Whale")
				{
					result = "อ๊ะ ทำไมอยู่ๆ พวกเจ้าผอมเหลือแต่ก้างได้ล่ะ วาฬ";
				}
				else if (type == "Cat")
				{
					result = "เมี้ยว!!! ลอกคราบตัวเองกันซะแล้วเรอะ!";
				}
				else if (type == "Chameleon")
				{
					result = "ยึ้ย เป็นอะไรไป ใครไปเรียกแพนด้าจิตสัมผัสที!";
				}
				else if (type == "Rabbit")
				{
					result = "เกิดอะไรขึ้นกันคะ ต้องใช้สกิลแสกนกรรมตรวจมั้ยเนี่ย";
				}
				else if (type == "Mole")
				{
					result = "…เย้ยย นี่มันดันน้ำหรือบ้านผีปอบกันเนี่ย";
				}
				else if (type == "Monkey")
				{
					result = "บรื้อ เกิดอะไรขึ้นกันเนี่ย ใครเรียกพี่ป๋องที เจี๊ยก";
				}
				else if (type == "Penguin")
				{
					result = "#?%&*@! (กลัวสติหลุดไปแล้ว)";
				}
				else if (type == "Sheep")
				{
					result = "กรี้ด!! ใจเย็นๆ สิคะ เข้ามาทีละคนนะ";
				}
				else if (type == "Bat")
				{
					result = "ดีมาก ยอมเป็นทาสชั้นแล้วสินะ!";
				}
				break;
			}
			// Codes 701–709 are fixed. 701–705 return the same strings as 611–615, and 707 and 708
			// repeat 612 and 613. They are separate cases, so editing one code's text does not
			// change its twin.
			case 701:
				result = "ช่วยด้วย... ใครมียาถ่ายตรากระต่ายบินบ้างเนี่ย";
				break;
			case 702:
				result = "โอยๆ ท่านเรดครอว์เอาอะไรให้พวกข้ากินฟะ";
				break;
			case 703:
				result = "อ้ากส์ ปวดท้อง ใครมีท่าฮีลช่วยข้าที";
				break;
			case 704:
				result = "โอยๆ ท่านเรดคลอว์เอาอะไรมายัดปากข้า";
				break;
			case 705:
				result = "ทำไมอาหารท่านเรดคลอว์คราวนี้ มันไม่อร่อยเลยวะ";
				break;
			case 706:
				result = "ช่วยด้วย... ใครมียาถ่ายตากระต่ายบินบ้างเนี่ย";
				break;
			case 707:
				result = "โอยๆ ท่านเรดครอว์เอาอะไรให้พวกข้ากินฟะ";
				break;
			case 708:
				result = "อ้ากส์ ปวดท้อง ใครมีท่าฮีลช่วยข้าที";
				break;
			case 709:
				result = "อวร้าา ข้าหิววว... ขอบริจาคเลือดดหน่อยยย...";
				break;
			// Codes 711–713, 721–723 and 730–736 are fixed strings. 714–720, 724–729 and any other
			// gaps return null.
			case 711:
				result = "โอย ..ไอ้เรดคลอว์มันบ้าไปแล้ว";
				break;
			case 712:
				result = "ข้าเห็นมันใช้อาหารเปลี่ยนลูกน้องมันให้กลายเป็นผีดิบ";
				break;
			case 713:
				result = "ขอบใจมากที่มาช่วย พวกเจ้ารีบไปช่วยคนอื่นเถอะ";
				break;
			case 721:
				result = "โอ๊ะ พวกเจ้าก็ถูกจับมาด้วยเหรอ";
				break;
			case 722:
				result = "ข้ากำลังเต้นเพื่อเรียกเทพดินให้มาช่วยอยู่พอดี โปๆ";
				break;
			case 723:
				result = "มาเต้นด้วยกันมั้ย โปๆ";
				break;
			case 730:
				result = "ไม่เป็นไร เจ้าไปช่วยคนอื่นก่อนเถอะ";
				break;
			case 731:
				result = "..มันเป็นความผิดพลาดของข้าจริงๆ ที่โดนจับมา";
				break;
			case 732:
				result = "ข้าได้ยินว่าเรดครอว์มันขโมยศาสตร์อาหารมืดมาจากเทพเงา";
				break;
			case 733:
				result = "มันจะสร้างกองทัพอมตะไปล่าปิศาจแห่งท้องทะเล อีวิเนียร์";
				break;
			case 734:
				result = "เพื่อที่จะนำไปทำอาหารสุดยอดที่สามารถเอาชนะจาม่อนได้";
				break;
			case 735:
				result = "ข้าเผอิญได้กุญแจคุกมาจากพวกซอมบี้ พวกเจ้ารีบตามไปเถอะ";
				break;
			case 736:
				result = "ช่วยหยุดความบ้าคลั่งของเรดคลอว์แทนข้าด้วย";
				break;
			// Codes 801–809, 811 and 812 are fixed strings. 810 has no case and returns null.
			case 801:
				result = "รีบทำงานเข้าซิเจ้าพวกงั่ง!";
				break;
			case 802:
				result = "ใครช้าข้าจะให้อดเลือดตลอดชีพ";
				break;
			case 803:
				result = "หึหึ คราวนี้เจ้าปีศาจนั่นต้องเสร็จข้าแน่";
				break;
			case 804:
				result = "ปูวะฮ่า ฮ่า วันนี้แหละที่ความฝันของข้าจะเป็นจริง";
				break;
			case 805:
				result = "เตรียมหางไว้ได้เลยจาม่อน อาหารของข้าคราวนี้ชนะแกแน่ๆ";
				break;
			case 806:
				result = "เร็วเข้า เดี๋ยวเจ้าพวกผู้กล้าจอมดื้อด้านจะตามทัน!";
				break;
			case 807:
				result = "หึหึ ศาสตร์อาหารมืดของท่านเซร่าช่างทรงพลังยิ่งนัก ";
				break;
			case 808:
				result = "เร่งมือเข้า ข้าอยากจัดการไอ้ปีศาจนั่นจะแย่แล้ว";
				break;
			case 809:
				result = "รอข้าก่อนเถอะ อีวิเนียร์ ข้าจะทำให้แกเป็นข้าวหน้าปลาไหลเอง!";
				break;
			case 811:
				result = "ปูวะ ตามมาจนได้นะเจ้าพวกผู้กล้า!!";
				break;
			case 812:
				result = "ขอต้อนรับเจ้าสู่เรือ FryingCrabMan ของข้า!";
				break;
			// Twelve-way character choice, in the same order: Wolf first, Bat last.
			case 813:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "คราวนี้แกหนีไม่รอดแล้วล่ะ เรดคลอว์!";
				}
				else if (type == "Bison")
				{
					result = "โฮก! (คราวนี้แกหนีไม่รอดแล้ว!)";
				}
				else if (type == "Panda")
				{
					result = "ในที่สุดก็กลิ้งทันแล้ว!";
				}
				else if (type == "Whale")
				{
					result = "แฮ่ก แฮ่ก ในที่สุดก็ตามทันซะที";
				}
				else if (type == "Cat")
				{
					result = "หึหึ ตามทันซะทีนะเหมียว โอ้วเรือเท่มาก";
				}
				else if (type == "Chameleon")
				{
					result = "เจ้าโจรสลัดชั่วช้า! ..แค่เพื่อวัตถุดิบปรุงอาหาร";
				}
				else if (type == "Rabbit")
				{
					result = "ในที่สุดก็ตามทันซะที";
				}
				else if (type == "Mole")
				{
					result = "ตามทันจนได้นะ ตุ่น";
				}
				else if (type == "Monkey")
				{
					result = "ในที่สุดก็ตามทันซะที เจี้ยก";
				}
				else if (type == "Penguin")
				{
					result = "บังอาจทำให้ฉันตกใจแทบตาย";
				}
				else if (type == "Sheep")
				{
					result = "ในที่สุดก็ตามทันแล้วนะคะ";
				}
				else if (type == "Bat")
				{
					result = "ฮิฮิ หนีไม่รอดแล้วนะยะ  <3";
				}
				break;
			}
			// Twelve-way character choice. Unknown types leave result null.
			case 814:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "เตรียมตัวเตรียมใจรับกรรมที่แกก่อได้แล้ว!";
				}
				else if (type == "Bison")
				{
					result = "โฮ้กกก! (เตรียมตัวแบนติดดินได้เลย!)";
				}
				else if (type == "Panda")
				{
					result = "เตรียมรับโทษทัณฑ์จากแพนด้าตัวนี้ได้เลย";
				}
				else if (type == "Whale")
				{
					result = "อาหารจากศาสตร์อาหารมืดอร่อยไหม วาฬ?";
				}
				else if (type == "Cat")
				{
					result = "ฉันจะจัดการแกแล้ว ขึ้นเป็นราชาโจรสลัดคนใหม่ซะเลย";
				}
				else if (type == "Chameleon")
				{
					result = "เจ้าถึงขนาดยอมหักหลังลูกน้องเชียวรึ!?";
				}
				else if (type == "Rabbit")
				{
					result = "ถ้าไม่อยากถูกยิงหัว ล่องเรือไปเกาะที่สมบัติมากกว่านี้ด่วนนะค้า";
				}
				else if (type == "Mole")
				{
					result = "คราวนี้ไม่ปล่อยให้รอดไปได้หรอก!";
				}
				else if (type == "Monkey")
				{
					result = "เตรียมตัวน่วมได้เลย เจี้ยก";
				}
				else if (type == "Penguin")
				{
					result = "ฉันจะฟ้องแกให้หมดตัวเลยกวิ้น!";
				}
				else if (type == "Sheep")
				{
					result = "ช่วยทำให้ทุกคนกลับมาเป็นเหมือนเดิมด้วยเถอะค่ะ";
				}
				else if (type == "Bat")
				{
					result = "ส่งสูตรศาสตร์อาหารมืดมาให้ฉันซะดีๆ";
				}
				break;
			}
			// Codes 815–818 are fixed strings.
			case 815:
				result = "ฮ่าๆ ในเมื่อเป็นแบบนี้ข้าก็จะไม่เกรงใจละนะ";
				break;
			case 816:
				result = "กองทัพอมตะของข้า..อย่าให้พวกมันยึดเรือเราได้";
				break;
			case 817:
				result = "จับเอาอาหารสูตรพิเศษของข้ายัดปากมันซะ!";
				break;
			case 818:
				result = "ข้าจะเอามันมาเป็นสมุนแทนไอ้งั่งอย่างพวกเจ้า ปู-วะ ฮ่าๆๆๆ";
				break;
			// Twelve-way character choice, the first of two adjacent per-character codes.
			case 901:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "หนอย เจ้าเรดคลอว์คิดจะหนีอีกแล้วงั้นเหรอ";
				}
				else if (type == "Bison")
				{
					result = "โฮก!(คิดหนีงั้นเหรอ)";
				}
				else if (type == "Panda")
				{
					result = "ถ้าเรือออกจากถ้ำนี้ละก็เราต้องแย่แน่ๆ";
				}
				else if (type == "Whale")
				{
					result = "เอ๋ จะพาพวกเราไปไหนหรอวาฬ";
				}
				else if (type == "Cat")
				{
					result = "อ้าว จะหนีแล้วงั้นเหรอ เหมียว?";
				}
				else if (type == "Chameleon")
				{
					result = "คิดจะหนี งั้นเหรอเรดคลอว์";
				}
				else if (type == "Rabbit")
				{
					result = "อ๊ะ คิดจะหนีแล้วหรอคะ";
				}
				else if (type == "Mole")
				{
					result = "คิดจะหนีงั้นเหรอตุ่น";
				}
				else if (type == "Monkey")
				{
					result = "คิดจะจัดการพวกเรางั้นเหรอ เจี้ยก";
				}
				else if (type == "Penguin")
				{
					result = "คิดจะเบี้ยวค่าทำขวัญฉันงั้นหรอ กวิ้น!";
				}
				else if (type == "Sheep")
				{
					result = "คิดจะหนีโดยไม่คืนร่างให้ทุกคนงั้นเหรอคะ";
				}
				else if (type == "Bat")
				{
					result = "เชอะ! คิดหนีซะแล้วหรอขี้ขลาดจริงๆ";
				}
				break;
			}
			// Twelve-way character choice, following the same rules as code 901.
			case 902:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ต้องจัดการรีบก่อนที่เรือจะออกจากถ้ำ";
				}
				else if (type == "Bison")
				{
					result = "โฮก!(ต้องเก็บมันก่อนที่จะออกจากที่นี่!)";
				}
				else if (type == "Panda")
				{
					result = "แบบนี้ต้องรีบจัดการซะแล้ว";
				}
				else if (type == "Whale")
				{
					result = "ข้าจองอาหารไว้ที่ร้านคุณจาม่อนวันนี้ ต้องรีบกลับไปกินแล้วนะ!";
				}
				else if (type == "Cat")
				{
					result = "น่าเบื่อจริงๆ แบบนี้รีบจัดการให้จบๆดีกว่านะ";
				}
				else if (type == "Chameleon")
				{
					result = "ต้องรีบจับการก่อนที่มันจะออกจากถ้ำได้";
				}
				else if (type == "Rabbit")
				{
					result = "ต้องเค้นที่ซ่อนสมบัติก่อนที่จะออกจากถ้ำนี้ให้ได้";
				}
				else if (type == "Mole")
				{
					result = "แบบนี้ต้องรีบจัดการซะแล้ว!";
				}
				else if (type == "Monkey")
				{
					result = "งั้นฉันก็ต้องชิงเตะแกก่อนละนะ!";
				}
				else if (type == "Penguin")
				{
					result = "แบบนี้ต้องจัดการแกก่อนที่จะหนีไปได้";
				}
				else if (type == "Sheep")
				{
					result = "น้องแกะโกรธแล้วนะคะ แบบนี้ต้องจัดการก่อนคุณจะหนีไป!";
				}
				else if (type == "Bat")
				{
					result = "อย่างแกหน่ะ ฉันจะจัดการให้จบก่อนออกจากที่นี่ให้ดู!";
				}
				break;
			}
			// Codes 911–929, 931–933 and 941–943 are fixed strings. 930, 934–940 and every code
			// after 943 up to 1000 return null.
			case 911:
				result = "รุมมันเลยเหล่าลูกน้องของข้า!";
				break;
			case 912:
				result = "ยอมมาเป็นลูกน้องของข้าซะดีๆ!";
				break;
			case 913:
				result = "ปูวะ ฮะ ฮ่า";
				break;
			case 914:
				result = "หลังจัดการกับพวกแกกับไอ้ปีศาจนั่นแล้ว จาม่อนจะเป็นตัวต่อไป";
				break;
			case 915:
				result = "อย่าปล่อยให้พวกมันหนีรอดไปได้!!";
				break;
			case 916:
				result = "บางทีข้าควรใช้พลังนี้ครองโลกซะเลย!";
				break;
			case 917:
				result = "ด้วยพลังศาสตร์อาหารมืด ข้าจะไม่มีวันแพ้ใคร";
				break;
			case 918:
				result = "ถ้าข้าออกไปได้เมื่อไหร่ ข้าก็จะเป็นปูติดปีก";
				break;
			case 919:
				result = "ไปเลย FryingCrabMan";
				break;
			case 920:
				result = "หลังเสร็จศึกนี้ข้าอยากกิน ซูชิปลาไหล!";
				break;
			case 921:
				result = "จัดการพวกผู้กล้าซะ!";
				break;
			case 922:
				result = "ฮึ่ย เจ้าพวกไร้ประโยชน์รีบๆจัดการเข้าซิ!";
				break;
			case 923:
				result = "ถ้าเอาอาหารยัดปากลำบากนัก ก็จับโยนลงทะเลซะเลย!";
				break;
			case 924:
				result = "ปูวะ ฮะฮ่า อีกไม่นานข้าจะได้ออกทะเลแล้ว!";
				break;
			case 925:
				result = "FryingCrabMan ของข้าคือเรือที่เร็วที่สุดในโลก!";
				break;
			case 926:
				result = "ถ้าดื้อด้านนักข้าจับจะพวกแกลงหม้อ!";
				break;
			case 927:
				result = "ปูวะ ฮ่า ฮ่า ข้าจะต้องเอาชนะเจ้าปีศาจนั่นให้ได้";
				break;
			case 928:
				result = "ทุกคนรุมพวกมัน!";
				break;
			case 929:
				result = "หึหึ เครื่องชักร้อนซะแล้วอย่าให้พวกผู้กล้ารอดไปได้";
				break;
			case 931:
				result = "อ้ากส์ ไม่จริง นี่ขนาดกองทัพอมตะของข้ายังแพ้เหรอเนี่ย";
				break;
			case 932:
				result = "ข้ายังไม่ได้จับปิศาจแห่งท้องทะเลมาทำซุบเลย";
				break;
			case 933:
				result = "ชีวิตนี้ ข้าจะไม่มีวันชนะจาม่อนได้รึเนี่ย";
				break;
			case 941:
				result = "ปู-วะ ฮ่า ฮ่า ไอ้พวกผู้กล้าติ๊งต๊อง";
				break;
			case 942:
				result = "เมื่อข้าเอาเรือของข้าออกทะเลได้แล้ว";
				break;
			case 943:
				result = "พวกแกก็แพ้่แล้วล่ะ ปู-วะ ฮ่า ฮ่า ฮ่า ฮ่า ฮ่า!";
				break;
			// Codes 1001 and 1003–1006 are fixed. 1002, just below, depends on the character.
			case 1001:
				result = "!!!?";
				break;
			// Two-way choice, Bison or anything else, so any readable Type gets a non-null string.
			case 1002:
			{
				string type = CharacterData.current.Type;
				if (type == "Bison")
				{
					result = "โฮก! (นี่เรือเรดคลอว์มันพาเรามาถึงที่ไหนแล้วเนี่ย!)";
				}
				else
				{
					result = "นี่เรือเรดคลอว์มันพาเรามาถึงที่ไหนแล้วเนี่ย!";
				}
				break;
			}
			// Codes 1003–1006, 1011 and 1012 are fixed strings.
			case 1003:
				result = "หึๆๆ ในเมื่อพวกเจ้าเก่งกันนัก";
				break;
			case 1004:
				result = "ข้าเลยตั้งหางเสือให้พาเรามาหาอีวิเนียร์แล้ว";
				break;
			case 1005:
				result = "พวกเรามาเป็นอาหารของมันด้วยกันเถอะนะ";
				break;
			case 1006:
				result = "ปู-วะ ฮ่า ฮ่า ฮ่า ฮ่า ฮ่า!";
				break;
			case 1011:
				result = "มะ-ไม่จริง พวกเจ้าชนะอีวิเนียร์ปิศาจแห่งท้องทะเลได้เหรอเนี่ย!?";
				break;
			case 1012:
				result = "มันจะหนีไปแล้ว พวกเจ้ารีบจับมันมาทำอาหารสิ!!!";
				break;
			// Twelve-way character choice, with no else, so unknown types return null.
			case 1013:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "หึ ทุกชีวิตล้วนมีคุณค่าต่อสมดุลย์ธรรมชาติทั้งนั้น";
				}
				else if (type == "Bison")
				{
					result = "โฮก!! (บอกกี่ครั้งแล้ว ข้ากินแต่ผักเท่านั้น!!)";
				}
				else if (type == "Panda")
				{
					result = "หึ เจ้าแห่งท้องทะเลไม่ใช่สิ่งที่เจ้าจะจับมาทำอาหารได้";
				}
				else if (type == "Whale")
				{
					result = "พยายามแล้ว แต่ตัวใหญ่ไป อมไม่ไหวอ่ะ วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "เชอะ เรื่องกินเป็นเรื่องไม่สำคัญหรอก";
				}
				else if (type == "Chameleon")
				{
					result = "ยังไม่ได้บทเรียนอีกรึ น่าจะจับเจ้าโยนให้มันกินจริงๆ";
				}
				else if (type == "Rabbit")
				{
					result = "ถึงเป็นแม่ค้า หนูก็เลือกรับประทานนะคะ";
				}
				else if (type == "Mole")
				{
					result = "เกือบโดนมันกินสิไม่ว่า ตุ่น!";
				}
				else if (type == "Monkey")
				{
					result = "สักวันฉันจะเรียกมันมาใช้ให้ได้คอยดู!";
				}
				else if (type == "Penguin")
				{
					result = "ตอนนี้มันคงหนีไปใต้ทะเลลึกแล้วล่ะกวิ้น";
				}
				else if (type == "Sheep")
				{
					result = "ตอนนี้มันคงหนีไปใต้ทะเลลึก ไม่เป็นภัยกับใครแล้ว";
				}
				else if (type == "Bat")
				{
					result = "ฉันกะลังไดเอ็ตอยู่ย่ะ ตอนนี้มันคงหนีไปใต้ทะเลลึกละ";
				}
				break;
			}
			// Twelve-way character choice. Several branches here hold similar but not identical
			// text, so each one must be edited on its own.
			case 1014:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ตอนนี้มันคงหนีไปกบดานใต้ทะเลลึก ไม่เป็นภัยกับใครแล้ว";
				}
				else if (type == "Bison")
				{
					result = "(ตอนนี้มันคงหนีไปใต้ทะเลลึก ไม่เป็นภัยกับใครแล้ว)";
				}
				else if (type == "Panda")
				{
					result = "ตอนนี้มันคงหนีไปใต้ทะเลลึก ไม่เป็นภัยกับใครแล้ว";
				}
				else if (type == "Whale")
				{
					result = "ตอนนี้มันคงหนีไปใต้ทะเลลึก อดกินแล้วล่ะ วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "เงินทองสิสำคัญที่สุด ขอยึดเรือโจรสลัดแกละกันนะ เมี้ยว!";
				}
				else if (type == "Chameleon")
				{
					result = "เตรียมตัวไปชดใช้กรรมที่เจ้าก่อไว้เถอะ";
				}
				else if (type == "Rabbit")
				{
					result = "ปลาไหลมันแพง เอาไปขายดีกว่านะคะ $_$";
				}
				else if (type == "Mole")
				{
					result = "ตอนนี้มันคงหนีไปใต้ทะเลลึก ชาวตุ่นก็ปลอดภัยแล้ว";
				}
				else if (type == "Monkey")
				{
					result = "ขอไปฝึกวิชาเรียกลาวูพลางๆ ก่อนละกัน เจี๊ยก";
				}
				else if (type == "Penguin")
				{
					result = "รอดตายซะทีนะกวิ้น กลัวแทบแย่แน่ะ";
				}
				else if (type == "Sheep")
				{
					result = "(สวดมนต์) ขอให้เราอยู่ร่วมกันอย่างสันตินะคะ";
				}
				else if (type == "Bat")
				{
					result = "ความฝันของแกก็ไม่มีทางเป็นจริงไปตลอดกาลแล้ว โฮะๆๆๆๆ";
				}
				break;
			}
			// Two-way choice, Bison or anything else, so this code always yields text for a
			// readable Type.
			case 1101:
			{
				string type = CharacterData.current.Type;
				if (type == "Bison")
				{
					result = "โฮก! (เอาล่ะ เรากลับมาถึงชายหาดแล้ว)";
				}
				else
				{
					result = "เอาล่ะ เรากลับมาถึงแคมป์ชายหาดแล้ว!";
				}
				break;
			}
			// Twelve-way character choice. Wolf, Panda, Chameleon and Mole return identical
			// strings, but each has its own branch, so changing one leaves the others as they are.
			case 1102:
			{
				string type = CharacterData.current.Type;
				if (type == "Wolf")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที";
				}
				else if (type == "Bison")
				{
					result = "(ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที)";
				}
				else if (type == "Panda")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที";
				}
				else if (type == "Whale")
				{
					result = "หิวจังเลย วาฬ!";
				}
				else if (type == "Cat")
				{
					result = "ตกลงเรือนี่กลายเป็นของฉันแล้วใช่มั้ยเนี่ย?";
				}
				else if (type == "Chameleon")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที";
				}
				else if (type == "Rabbit")
				{
					result = "แพนด้าแดงอยู่ไหน เอารางวัลหนูมานะ!";
				}
				else if (type == "Mole")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที";
				}
				else if (type == "Monkey")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะทีนะ เจี๊ยก";
				}
				else if (type == "Penguin")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะที กวิ้น";
				}
				else if (type == "Sheep")
				{
					result = "ต่อไปนี้ท้องทะเลแถบนี้จะได้สงบสุขซะทีนะคะ";
				}
				else if (type == "Bat")
				{
					result = "จะได้อาบน้ำล้างคาวปลาซะที";
				}
				break;
			}
			// Codes 1111–1120, 1131–1135, 1141–1145, 1151–1155 and 1161–1165 are fixed strings.
			// 1165 is the highest code with a case, so anything above it returns null.
			case 1111:
				result = "…ปูม่อน";
				break;
			case 1112:
				result = "เฮอะ ไม่คิดว่าแกยังกล้ารียกชื่อจริงของข้าอยู่นะ!";
				break;
			case 1113:
				result = "แกก็คงดีใจซินะที่เห็นคู่แข่งของแกอยู่ในสภาพนี้..";
				break;
			case 1114:
				result = "เพื่อชนะแกแล้ว ข้าถึงกับตกต่ำลงเรื่อยๆเพื่อวัตถุดิบชิ้นเดียว";
				break;
			case 1115:
				result = "ทั้งหมดเพราะแกน่ะขี้โกง แอบเก็บงำวัตถุดิบลับไว้คนเดียว";
				break;
			case 1116:
				result = "…เจ้าเข้าใจผิดแล้วล่ะ ปูม่อน";
				break;
			case 1117:
				result = "สุดยอดวัตถุดิบลับอะไรนั่นมันไม่มีตั้งแต่แรกแล้ว";
				break;
			case 1118:
				result = "ฉันไม่ได้บอกแกเพราะฉันต้องการให้แกเรียนรู้ด้วยตัวเองว่า...";
				break;
			case 1119:
				result = "การทำอาหารให้อร่อยไม่จำเป็นต้องใช้วัตถุดิบชั้นเลิศหรือเครื่องครัวชั้นดี";
				break;
			case 1120:
				result = "หัวใจที่อยากให้คนกินมีความสุขต่างหาก คือเครื่องปรุงที่สำคัญที่สุด!";
				break;
			case 1131:
				result = "ดีจริงๆที่พวกเจ้าปลอดภัย";
				break;
			case 1132:
				result = "เหนื่อยหน่อยนะ อยากกินอะไรรึเปล่า?";
				break;
			case 1133:
				result = "ถึงเป็นคู่แข่งกัน แต่ข้าก็ไม่เคยคิดว่าเจ้าบ้านี้จะทำขนาดนี้";
				break;
			case 1134:
				result = "อาหารศาสตร์มืดเป็นของต้องห้ามที่ไม่ควรมีอยู่เลย";
				break;
			case 1135:
				result = "ขอบใจเจ้ามากที่ช่วยทุกคนออกมา";
				break;
			case 1141:
				result = "อาหารของเรดคลอว์ ถึงจะหรูหราแต่ไม่ได้เข้าถึงจิตใจผู้กินซักนิด";
				break;
			case 1142:
				result = "ผิดกับของคุณจามอนที่แม้แต่จะเป็นของเรียบง่ายอย่างน้ำแครอน";
				break;
			case 1143:
				result = "แต่ก็สามารถทำให้คนกินมีความสุขได้";
				break;
			case 1144:
				result = "ทั้งๆที่ใช้ของต้องห้าม แต่กลับแพ้คุณจามอนหมดรูป";
				break;
			case 1145:
				result = "ช่างน่าเศร้าจริงๆนะคะ";
				break;
			case 1151:
				result = "อาห์ หาดสวย ทะเลใส ข้าอย่างส่องโลมาสาวแถวนี้จริงๆ";
				break;
			case 1152:
				result = "เสร็จเรื่องนี้ ข้าคงงดออกมาส่องโลมาซักพัก";
				break;
			case 1153:
				result = "ขอบใจเจ้าอีกครั้งนะ!";
				break;
			case 1154:
				result = "ข้าหายตัวไป ตลาดทองต้องปั่นป่วนแน่ๆ";
				break;
			case 1155:
				result = "หืมๆ ข้าได้กลิ่นเงินแถวๆนี้ล่ะ!";
				break;
			case 1161:
				result = "ฮ่าๆ พวกเจ้าเก่งมาก ไม่เสียแรงที่ข้าฝึกให้จริงๆ";
				break;
			case 1162:
				result = "ในที่สุดน่านน้ำแถบนี้จะสงบสุขซะที";
				break;
			case 1163:
				result = "คิดถึงเมื่อก่อน ข้ากับกุยลีเคยฝึกวิชาด้วยการสู้กับอีวิเนียร์ด้วยมือเปล่า";
				break;
			case 1164:
				result = "เทพน้ำก็ใจดีเกินไป เลยทำให้พวกนี้มันเหิมเกริมได้";
				break;
			case 1165:
				result = "เฮ้อ รู้สึกร่างกายมันฝืดๆ สงสัยคงต้องฝึกเพิ่มซะหน่อย";
				break;
		}
		// The only exit. It returns either the string assigned by the matching case, or null if no
		// case or no branch inside a case matched.
		return result;
	}
	/// <summary>
	/// Declared virtual so a subclass can replace it. This version does nothing, and getMessage
	/// never calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
