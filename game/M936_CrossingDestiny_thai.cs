/*
 * Maps a numeric dialogue code to a Thai line of text through one static lookup, getMessage. Most
 * codes return a fixed string. Codes 101, 102, 225 and 302 read CharacterData.current.Type and
 * pick the line for the current character type. The lookup keeps no state of its own, so any code
 * can be asked for in any order; the only outside input is whatever CharacterData.current holds at
 * the moment of the call.
 */
using UnityEngine;

[System.Serializable]

public class M936_CrossingDestiny_thai : MonoBehaviour{  
/// <summary>
/// getMessage is static and reads no instance fields, so it is called on the class, for example
/// M936_CrossingDestiny_thai.getMessage(252), without attaching the component to a GameObject.
/// </summary>
public static string getMessage(int code)
{
	// Starting from string.Empty means every path that assigns nothing returns an empty string
	// rather than null. That covers an unknown code such as 103 or 203, and a per-character case
	// whose type matches no branch.
	string message = string.Empty;
	switch (code)
	{
	case 101:
        // The character type is read fresh on each call, so the line follows whichever character
        // is current when it is requested. The comparisons are exact and case-sensitive: "wolf",
        // or any name outside the twelve tested here, matches no branch and leaves message empty.
        string character6 = CharacterData.current.Type;
    // Chameleon and Sheep receive the identical string in this case, and Wolf differs only by its
    // leading dots. Each branch holds its own literal, so editing one variant leaves the others
    // unchanged.
    if(character6=="Wolf")
       message = "..กองทัพแสงไล่ตามพวกหุ่นมาถึงรอยแผลแห่งโลกแล้ว";
    else if (character6 == "Bison")
       message = "(เทพดินกำลังโดนพาข้ามรอยแผลแห่งโลกแล้ว!)";
    else if (character6 == "Panda")
       message =
            "ท่านบาเบร็อคกำลังจะถูกพาข้ามรอยแผลแห่งโลกแล้ว";
    else if (character6 == "Whale")
       message =
            "เจ้าพวกหุ่นกำลังจะพาตัวเทพดินไปอีกฟากแล้ว วาฬ!";
    else if (character6 == "Cat")
       message =
            "พวกหุ่นจะพาเทพดินข้ามรอยแผลแห่งโลกแล้ว";
    else if (character6 == "Chameleon")
       message =
            "กองทัพแสงไล่ตามพวกหุ่นมาถึงรอยแผลแห่งโลกแล้ว";
    else if (character6 == "Rabbit")
       message =
            "พวกหุ่นกำลังจะพาตัวเทพดินไปอีกฟากแล้ว";
    else if (character6 == "Mole")
       message =
            "ฮึ่ย..เจ้าพวกหุ่นกำลังจะพาตัวเทพดินไปอีกฟากแล้ว";
    else if (character6 == "Monkey")
       message =
            "พวกหุ่นกำลังจะพาเทพดินข้ามรอยแผลแห่งโลกแล้ว เจี๊ยก!";
    else if (character6 == "Penguin")
       message =
            "เจ้าพวกกองทัพหุ่นคิดจะพาเทพดินข้ามรอยแผลแห่งโลกไปแล้ว!";
    else if (character6 == "Sheep")
       message =
            "กองทัพแสงไล่ตามพวกหุ่นมาถึงรอยแผลแห่งโลกแล้ว";
    else if (character6 == "Bat")
       message =
            "เจ้าพวกหุ่นกำลังจะพาตัวเทพดินไปอีกฟากแล้ว";
	
		// C# rejects a case section that runs on into the next one, which is why every section
		// here ends in break.
		break;	
	case 102:
        // Each section declares its own local (character6, character7, character5, character4).
        // All switch sections share the switch block's scope, so reusing one name in two sections
        // would not compile.
        string character7 = CharacterData.current.Type;
        if (character7 == "Wolf")
            message = "ถ้าเทพดินถูกพาข้ามไปอีกฟากละก็ เราคงช่วยท่านไม่ได้แน่ๆ!";
        else if (character7 == "Bison")
            message = "โฮก!!(ถ้ามันข้ามไปได้ละก็ ช่วยเทพดินไม่ได้แน่ๆ!)";
        else if (character7 == "Panda")
            message = "ถ้าท่านบาเบร็อคถูกพาข้ามไปอีกฟากละก็  คงหมดหนทางช่วยท่านแน่ๆ!";
        else if (character7 == "Whale")
            message = "ต้องไล่ให้ทันก่อนพวกมันข้ามฟาก ไม่งั้นละก็สายเกินไปแน่ๆ!";
        else if (character7 == "Cat")
            message = "หนอย...หวังว่าพวกทหารเสือจะหยุดพวกมันไว้ทันนะ!";
        else if (character7 == "Chameleon")
            message = " ถ้าท่านบาเบร็อคถูกพาข้ามไปอีกฟากละก็  เราคงช่วยท่านไม่ได้แน่ๆ!";
        else if (character7 == "Rabbit")
            message = "ต้องรีบแล้ว ไม่งั้นเราคงช่วยท่านบาเบร็อคไม่ได้แน่ๆ!!";
        else if (character7 == "Mole")
            message = "หวังว่ากองทัพท่านโบลดาส จะหยุดไว้ทันนะ!";
        else if (character7 == "Monkey")
            message = " ถ้าเทพดินถูกพาข้ามไปอีกฟากละก็  เราคงช่วยท่านไม่ได้แน่ๆเจี๊ยก!";
        else if (character7 == "Penguin")
            message = "หวังว่าพวกทหารเสือจะหยุดพวกมันไว้ทันนะ กวิ้น!";
        else if (character7 == "Sheep")
            message = "ขอให้กองทัพท่านโบลดาส หยุดพวกมันไว้ทันด้วยเถอะ!";
        else if (character7 == "Bat")
            message = " หวังว่าพวกทหารเสือจะหยุดพวกมันไว้ทันนะยะ!";
		break;	
	case 201:
		message = "ฮึ่ม…พวกเรามาไม่ทันเหรอเนี่ย";
		break;	
	case 202:
		message = "ท่านบาเบร๊อคโดนพวกหุ่นมันพาข้ามรอยแตกของโลกไปแล้ว..";
		break;	
	case 221:
		message = "…..โฮก..ขะ-ข้า..ขอโทษ";
		break;	
	case 222:
		message = "เราคงไม่สามารถจะช่วยท่านเทพดินกลับมาได้แล้ว..";
		break;	
	case 223:
		message = "หากปล่อยไว้เช่นนี้ ดินแดนแถบนี้จะต้องเสียสมดุลย์";
		break;	
	case 224:
		message = "จนเกิดกลียุค ขึ้นแน่ๆ..";
		break;	
	case 225:
        // Code 225 repeats the twelve-way selection. The Bison variant is three dots, a non-empty
        // string, unlike the empty result for an unmatched type.
        string character5 = CharacterData.current.Type;
        if (character5 == "Wolf")
            message = "...พวกเราจะสิ้นหวังแล้วหรือนี่";
        else if (character5 == "Bison")
            message = "...";
        else if (character5 == "Panda")
            message = "มันยังไม่จบสิ้นหรอกนะ!";
        else if (character5 == "Whale")
            message = "...อย่าพึ่งหมดหวังซิ วาฬ";
        else if (character5 == "Cat")
            message = "มันต้อมีทางออกซิ เหมียว!";
        else if (character5 == "Chameleon")
            message = "...เป็นความผิดของพวกข้าเอง";
        else if (character5 == "Rabbit")
            message = "...ไม่มีทางแล้วหรอ?";
        else if (character5 == "Mole")
            message = "...ถ้าท่านแซปป้าอยู่ที่นี่ละก็";
        else if (character5 == "Monkey")
            message = "...พวกเราจะสิ้นหวังแล้วหรือนี่ เจี้ยก";
        else if (character5 == "Penguin")
            message = "ฮึ่ย...มันต้องมีวิธีซิ กวิ้น";
        else if (character5 == "Sheep")
            message = "...ยะ...อย่าพึ่งหมดหวังซิคะ";
        else if (character5 == "Bat")
            message = "มันต้องมีซักทางซิ!";
		break;	
	case 226:
		message = "…ยัง อย่าเพิ่งหมดหวังไปสิ แม่ทัพโบลดาส";
		break;	
	// Codes 227 and 234 return the same text. They are separate cases, so a caller asking for
	// either gets an identical line.
	case 227:
		message = "ท่านซันซัน!";
		break;	
	case 228:
		message = "ร่างกายท่านไม่เป็นอะไรแล้วรึ?";
		break;	
	case 229:
		message = "ต้องขอบคุณผลึกแห่งลมที่พวกผู้กล้านำมาช่วยข้าไว้.."; 
		break;	
	case 230:
		message = "บาเบร๊อค ถูกจับไปก็เพราะข้าแท้ๆ ข้าจะอยู่เฉยไม่ได้หรอก";
		break;	
	case 231:
		message = "สายลมเอ๋ย จงฟังคำร้องสุดท้ายแห่งข้าเถิด";
		break;	
	case 232:
		message = "ในนามแห่งเทพลม ขอเจ้าจงนำเหล่าผู้กล้าไปอีกฟากของโลกด้วยเถิด!";
		break;	
	case 233:
		message = "อ๋อย เป็นไงล่ะ ถ้าข้าตั้งใจละก็ข้าก็ทำได้เหมือนกันนะ....";
		break;	
	case 234:
		message = "ท่านซันซัน!";
		break;	
	case 251:
		message = "…ดูเหมือนว่าเทพลมจะใช้พลังสุดท้ายเพื่อเปิดทางให้กับพวกเรา";
		break;	
	case 252:
		message = "การเดินทัพครั้งนี้สำคัญนัก ชะตาแห่งโลกขึ้นอยู่กับเราแล้ว";
		break;	
	case 261:
		message = "…ฝากที่เหลือด้วยนะ ช่วยบาเบร็อคกลับมาให้ได้";
		break;	
	case 262:
		message = "ถึงจะมีอะไรมาขวางกั้น...แต่พวกเจ้าห้ามยอมแพ้นะ";
		break;	
	case 263:
		message = "ขอสายลมแห่งโชคจงอยู่กับเจ้า";
		break;	
	case 271:
		message = "นอกจากรอยแผลของโลกจะทั้งลึกและกว้างมากแล้ว..";
		break;	
	case 272:
		message = "เรายังไม่รู้เลยว่าอีกฝั่งจะมีอันตรายอะไรรออยู่";
		break;	
	case 273:
		message = "เพราะไม่เคยมีใครข้ามไปแล้วได้กลับมาเลย";
		break;	
	case 301:
		message = "พวกเจ้าหยุดอยู่แค่นั้นแหละ";
		break;	
	case 302:
        // Code 302 uses a two-way choice instead of the full list. Bison gets the bracketed
        // variant; every other value gets the shared line, including a null type or one matching
        // none of the names. This case never yields an empty string.
        string character4 = CharacterData.current.Type;
        if (character4 == "Bison")
            message = "(ท่านอิทาลุสนี่!?)";
        else
		message = "อ๊ะ ท่านอิทาลุส!?";
		break;	
	case 303:
		message = "เพื่อท่านอัลเคเซีย การเดินทางของพวกเจ้าจะต้องจบลงที่นี่แล้ว";
		break;	
	case 304:
		message = "นี่มันหมายความว่ายังไงกัน อิทาลุส! ";
		break;	
	case 305:
		message = "โบลดาส...เจ้าเชื่อจริงๆหรือว่าผู้กล้าพวกนี้จะหยุดยั้งภัยพิบัติในครั้งนี้ได้";
		break;	
	case 306:
		message = "โฮก! นี่เจ้าสงสัยในคำพูดของท่านอัลเคเซียงั้นเรอะ!?";
		break;	
	case 307:
		message = "ถอนคำพูดของเจ้าซะ!";
		break;	
	case 311:
		message = "อัั่ก! นี่มันพลังแห่งเงา!";
		break;	
	case 312:
		message = "นี่-เจ้าขายวิญญาณให้กับความมืดไปแล้วงั้นรึ!";
		break;	
	case 313:
		message = "ฮึ โบลดาส ทุกสิ่งมันไม่ง่ายอย่างที่เจ้าคิดหรอกนะ";
		break;	
	case 314:
		message = "ท่านอัลเคเซียน่ะรักและเชื่อในพวกสัตว์หางมากเกินไป";
		break;	
	case 315:
		message = "ข้าจะพิสูจน์ให้เห็นเองว่าพวกมันไม่คู่ควรที่จะฝากอนาคตไว้หรอก!";
		break;	
	case 316:
		message = "ย้าก อาณาเขตแห่งรัตติกาล!";
		break;	
	case 401:
		message = "ความรู้ ความรัก ความฝัน... สักวันทุกสิ่งก็จะถูกความมืดมิดกลืนกิน";
		break;	
	case 402:
		message = "เหล่าผู้กล้าแห่งแสงเอ๋ย เจ้าคิดจะสู้เพื่อสิ่งใดกัน?";
		break;	
	case 403:
		message = "จงตายอยู่ที่นี่ซะ สิ่งที่เจ้าคาดหวังไว้มันไม่มีวันสำเร็จหรอก!";
		break;	
	}
	// Returns the text assigned by the matched case, or the initial empty string. For example,
	// getMessage(999) skips every case and returns string.Empty.
	return 	message;
}
}
