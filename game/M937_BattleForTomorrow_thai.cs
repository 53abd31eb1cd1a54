/*
 * Resolves a numeric dialogue code to a Thai line through the static getMessage: a switch assigns
 * one string and the method returns it. Codes 107, 108, 109, 302, 303 and 310 branch on
 * CharacterData.current.Type across twelve character names, so the same code yields a different
 * line for each type. Every other listed code returns one fixed line whatever the character. Any
 * code not listed returns an empty string.
 */
using UnityEngine;

[System.Serializable]

public class M937_BattleForTomorrow_thai : MonoBehaviour{  
/// <summary>
/// The method holds no instance state. Its result depends only on code and, for the per-character
/// cases, on CharacterData.current at the time of the call, so the same inputs always give the same
/// text.
/// </summary>
public static string getMessage(int code)
{
	// The empty string is the fallback in two situations: a code with no case, and a per-character
	// case whose type matches none of the twelve names.
	string message = string.Empty;
	// The case values are sparse, in ascending groups: 101–109, 200–216, 301–312 and 401–409. A
	// code in a gap, such as 110, 217 or 313, matches no case.
	switch (code)
	{
	// Codes 101 to 106 return the same line for every character type. Only the sections that read
	// CharacterData.current.Type vary with the current character.
	case 101:
		message = "ยังไม่เข้าใจอีกรึไง สิ่งที่พวกเจ้าทำนั้นมันไร้ประโยชน์";
		break;	
	case 102:
		message = "ตอนนี้ข้ารู้แล้ว อนาคตนั้นเป็นเพียงภาพลวงตา";
		break;	
	case 103:
		message = "แม้อารยธรรมที่รุ่งเรืองที่สุด ก็ล่มสลายไปได้ภายในพริบตา";
		break;	
	case 104:
		message = "ประวัติศาสตร์ของทุกสิ่งนั้นล้วนจบด้วยความว่างเปล่า";
		break;	
	case 105:
		message = "สักวันนึงความพยายามของเจ้า ก็จะหายไปกับความมืดมิด";
		break;	
	case 106:
		message = "แล้วสัตว์หางไร้พลังอย่างพวกเจ้าคิดจะดิ้นรนไปทำไม";
		break;	
	case 107:
        // Code 107 starts three consecutive per-character cases (107, 108 and 109). Each tests the
        // same twelve names in the same order. A new character type needs a branch in each of
        // them, or it gets an empty string for all three codes.
        string character4 = CharacterData.current.Type;
        if (character4 == "Wolf")
            message = "…ข้าสู้เพราะเชื่อว่าโลกนี้ยังมีสิ่งที่สมควรปกป้องอยู่";
        else if (character4 == "Bison")
            message = "โฮก! (มิตรภาพ!)";
        else if (character4 == "Panda")
            message = "จริงอยู่ทุกสรรพสิ่งย่อมมีแตกดับไปตามวัฏจักร";
        else if (character4 == "Whale")
            message = "วาฬ วาฬไม่รู้หรอกว่าอะไรสำคัญหรือควรเหลืออะไรไว้";
        else if (character4 == "Cat")
            message = "ก็เพราะไม่มีอะไรแน่นอนหรืออยู่ค้ำฟ้าน่ะสิ เมี๊ยว";
        else if (character4 == "Chameleon")
            message = "...จะไปคิดถึงอดีตหรือกลัวอนาคตอันแสนไกลทำไม";
        else if (character4 == "Rabbit")
            message = "ทำไมล่ะ ท่านอิทาลุส คิดอะไรมากมาย งุงิ";
        else if (character4 == "Mole")
            message = "จริงอยู่ที่บางครั้งชาวตุ่นเราอาจจะทำสิ่งผิดพลาดและไร้ประโยชน์";
        else if (character4 == "Monkey")
            message = "เจี๊ยก แม้ว่าสักวันนึงโลกจะแตกดับสลายไป";
        else if (character4 == "Penguin")
            message = "ก็เพราะเรายังมีชีวิตอยู่น่ะสิ กวิ้น!";
        else if (character4 == "Sheep")
            message = "..แม้ชีวิตจะบอบบางและไม่ได้อยู่เป็นนิรันดร์";
        else if (character4 == "Bat")
            message = "เชอะ! จะดาร์คไปถึงไหนยะ ท่านอิทาลุสมืด";
		break;	
	case 108:
            // The local names differ per section (character4, character6, character8, character3,
            // character1, character5). All sections share the switch block's scope, and two
            // sections declaring the same name would not compile.
            string character6 = CharacterData.current.Type;
        if (character6 == "Wolf")
            message = "ทุกคนที่อยู่ที่นี่เช่นกัน ล้วนต่อสู้เพื่ออะไรบางอย่างทั้งนั้น ";
        else if (character6 == "Bison")
            message = "โฮก! (ความรัก!)";
        else if (character6 == "Panda")
            message = "แต่คุณค่าของชีวิตอยู่ที่การฝึกฝนต่อสู้จนถึงที่สุด";
        else if (character6 == "Whale")
            message = "แต่ความสุขจากการได้ทำสิ่งที่รัก หรือได้กินของอร่อย";
        else if (character6 == "Cat")
            message = "ทุกขณะที่เรายังมีชีวิตอยู่ ถึงได้เหมือนกับเป็นการผจญภัยที่ล้ำค่า";
        else if (character6 == "Chameleon")
            message = "คุณค่าของทุกสิ่งอยู่ที่ปัจจุบันต่างหากเล่า";
        else if (character6 == "Rabbit")
            message = "น้องต่ายมีความสุขกับการทำงานหาเงินมันผิดตรงไหน";
        else if (character6 == "Mole")
            message = "แต่จนกว่าเราจะขุดพ้นอุโมงค์ เราย่อมไม่รู้เลยว่าจะเจออะไร";
        else if (character6 == "Monkey")
            message = "แต่มิตรภาพของเราในวันนี้ก็เป็นสิ่งทึ่มีคุณค่า";
        else if (character6 == "Penguin")
            message = "คุณค่าของทุกสิ่งน่ะ ย่อมอยู่ที่ตัวเองเป็นผู้ตัดสิน";
        else if (character6 == "Sheep")
            message = "แต่นั่นไม่ใช่เหรอคะ ที่ทำให้ทุกวินาทีของมันมีค่า";
        else if (character6 == "Bat")
            message = "ถ้าคิดจะเอาเวลาไปใช้กับการสิ้นหวังโดยเปล่าประโยชน์ละก็..";
		break;	
	case 109:
            // Example: with CharacterData.current.Type equal to "Penguin", codes 107, 108 and 109
            // return the three Penguin branches in turn. A type matching no name, such as "Fox",
            // gets three empty strings.
            string character8 = CharacterData.current.Type;
        if (character8 == "Wolf")
            message = "แม้แต่ท่านเอง ก็ย่อมมีสิ่งสำคัญที่ต้องการปกป้องไม่ใช่รึ?";
        else if (character8 == "Bison")
            message = "โฮก! (ความฝัน!)";
        else if (character8 == "Panda")
            message = "ขอเพียงในหัวใจสว่างไสว จะไปกลัวความมืดทำไม";
        else if (character8 == "Whale")
            message = "ก็เพียงพอแล้วสำหรับวาฬที่จะสู้เพื่อมีชีวิตต่อไป วาฬ";
        else if (character8 == "Cat")
            message = "วันนี้ข้าก็จะขอสู้ตายเพื่อกำหนดเส้นทางของตัวเองละนะ เมี้ยว";
        else if (character8 == "Chameleon")
            message = "ขอเพียงเราไม่ยอมแพ้และทำวันนี้ให้ดีที่สุดก็พอแล้ว";
        else if (character8 == "Rabbit")
            message = "เกิดมาทำตามใจอยาก มีอิสระจนวันสุดท้ายก็พอแล้ว";
        else if (character8 == "Mole")
            message = "แต่ตราบใดที่ยังมีฝันอยู่ ตุ่นก็จะขอขุดจนถึงวินาทีสุดท้าย!";
        else if (character8 == "Monkey")
            message = "เพียงได้ทำให้เพื่อนหัวเราะ ก็ทำให้ทุกสิ่งมีความหมายแล้ว";
        else if (character8 == "Penguin")
            message = "เพื่อการนั้นแล้ว กวิ้นจะไม่ยอมแพ้หรอก กวิ้นๆๆ";
        else if (character8 == "Sheep")
            message = "น้องแกะจะขอต่อสู้เพื่อปกป้องช่วงเวลาเหล่านั้นค่ะ";
        else if (character8 == "Bat")
            message = "หลีกทางให้คนที่เค้าเต็มไปด้วยความหวังซะเถอะย่ะ!";
		
		break;	
	case 200:
		message = "หึ..";
		break;	
	case 201:
		message = "..ความคิดของพวกเจ้าน่ะ ยังเป็นเพียงโวหารอันสวยหรู";
		break;	
	case 202:
		message = "เพราะเจ้าไม่เคยได้เผชิญหน้ากับความจริงอันโหดร้ายด้วยตัวเอง";
		break;	
	case 203:
		message = "จำไว้เถอะว่า อีกฟากของรอยแผลแห่งโลกที่เจ้าจะข้ามไปนั้น";
		break;	
	case 204:
		message = "แตกต่างจากโลกที่พวกเจ้าได้เห็นและเติบโตมาโดยสิ้นเชิง..";
		break;	
	case 205:
		message = "ที่นั่นเป็นดินแดนแห่งสงครามโดยแท้...";
		break;	
	case 206:
		message = "แม้แต่ท้องฟ้าก็มีสีหม่น และถูกปกคลุมด้วยหมอกควันอันแสบร้อน";
		break;	
	case 207:
		message = "กองทัพจักรกลก็มีจำนวนมากกว่าและโหดร้ายกว่าที่เจ้าได้พบมากนัก";
		break;	
	case 208:
		message = "พวกมันคอยปกป้อง 'อาณาจักรโลหะ' และนายของพวกมัน";
		break;	
	case 209:
		message = "ที่รอวันตื่นจากการหลับไหลอยู่ใจกลางทวีป";
		break;	
	case 210:
		message = "นอกจากนั้นพลังแห่งธาตุต่างๆ ก็ไม่ได้รวมตัวกันเป็นเทพศักดิ์สิทธิ์";
		break;	
	case 211:
		message = "ที่คอยปกป้องธรรมชาติเหมือนเช่นที่ดินแดนนี้";
		break;	
	case 212:
		message = "หากแต่เป็นเทพอสูรแห่งสงครามที่เอาแต่อาละวาดไปทั่ว";
		break;	
	case 213:
		// The string keeps a trailing space inside its quotes. The text is returned exactly as
		// written, with no trimming in this method.
		message = "ฮึบ!! ";
		break;	
	case 214:
		message = "..เห็นแก่เทพลมและความมุ่งมั่นของพวกเจ้า วันนี้ข้าจะยอมถอยไปก่อน";
		break;	
	case 215:
		message = "แต่จำไว้เถอะ ข้าจะรอดูว่าหลังจากที่เจ้าได้ผ่านอุปสรรคทั้งปวงแล้ว";
		break;	
	case 216:
		message = "เจ้าจะยังสามารถพูดได้เหมือนเดิมอีกมั้ย!";
		break;	
	case 301:
		message = "โอ้ พวกผู้กล้ากลับมากันแล้ว! เกิดอะไรขึ้น? ปลอดภัยดีใช่ไหม";
		break;	
	case 302:
        // Code 302 gives one line per type. The Rabbit variant begins with an apostrophe that is
        // part of the literal, so it is returned along with the text.
        string character3 = CharacterData.current.Type;
        if (character3 == "Wolf")
            message = "…ท่านอิทาลุสหายไปกับความมืดแล้ว";
        else if (character3 == "Bison")
            message = "โฮก…(อิทาลุสไปแล้ว)";
        else if (character3 == "Panda")
            message = "…ข้าคิดว่าการเดินทางของเราเพิ่งจะเริ่มต้นเท่านั้น";
        else if (character3 == "Whale")
            message = "ข้าคิดว่าเราเตรียมเสบียงมาไม่พอแล้วล่ะ วาฬ";
        else if (character3 == "Cat")
            message = "การผจญภัยครั้งใหม่รอเราอยู่สินะ เหมียว";
        else if (character3 == "Chameleon")
            message = "..ไม่ว่าอีกฟากของโลกจะมีอะไรรออยู่ ข้าก็ไม่หวั่น";
        else if (character3 == "Rabbit")
            message = "'งุงิ ถึงเวลาไปบุกเปิดตลาดใหม่ๆ แล้วสินะ";
        else if (character3 == "Mole")
            message = "ฝั่งนั้นต้องมีวิทยาการเจ๋งๆเพียบแน่เลย ตุ่น";
        else if (character3 == "Monkey")
            message = "..เกือบแย่แน่ะ เจี้ยก";
        else if (character3 == "Penguin")
            message = "...ท่านอิทาลุสหายไปซะแล้วละกวิ้น";
        else if (character3 == "Sheep")
            message = "พวกเราไม่เป็นไรค่ะ";
        else if (character3 == "Bat")
            message = "เชอะ อีตาอิทาลุสมันทนความสวยชั้นไม่ได้ หนีไปแล้วล่ะ";
		break;	
	case 303:
            string character1 = CharacterData.current.Type;
        if (character1 == "Wolf")
            message = "ว่าแต่พวกสัตว์หางมาจากไหนกันมากมายเนี่ย";
        else if (character1 == "Bison")
            message = "โฮก? (คนพวกนี้มาจากไหน?)";
        else if (character1 == "Panda")
            message = "…ชาวสัตว์หางพวกนี้มาจากไหนกันเนี่ย?";
        else if (character1 == "Whale")
            message = "โอ๊ะ สัตว์พวกนี้มาทำอะไรกันที่นี่เนี่ย?";
        else if (character1 == "Cat")
            message = "เอ๋ สัตว์พวกนี้เป็นใครกันเนี่ย?";
        else if (character1 == "Chameleon")
            message = "..ว่าแต่ว่า เหล่าคนพวกนี้เป็นใครมาจากไหนเนี่ย";
        else if (character1 == "Rabbit")
            message = "ว่าแต่ว่า ฝูงชนพวกนี้มันอะไรกันง่า";
        else if (character1 == "Mole")
            message = "ว่าแต่ว่า พวกสัตว์หางมาทำอะไรกันมากมายเนี่ย";
        else if (character1 == "Monkey")
            message = "ว่าแต่ว่า พวกสัตว์หางมาทำอะไรกันมากมายเนี่ย เจี้ยก";
        else if (character1 == "Penguin")
            message = "...ว่าแต่ว่า พวกสัตว์หางมาทำอะไรกันมากมายเนี่ย กวิ้น";
        else if (character1 == "Sheep")
            message = "ว่าแต่ว่า พวกสัตว์หางนี่มาจากไหนกันมากมายคะเนี่ย";
        else if (character1 == "Bat")
            message = "...ว่าแต่ชาวบ้านพวกนี้มาจากไหนกันเนี่ย";
		break;	
	// Codes 304 to 309 return fixed lines again, identical for every character type.
	case 304:
		message = "โฮ่ๆๆ พอข่าวกระจายไปว่าพวกเจ้าต้องข้ามไปอีกฝั่ง..";
		break;	
	case 305:
		message = "พวกเค้าเลยมารวมตัวกัน และอาสาขอข้ามฝั่งไปกับพวกเรา";
		break;	
	case 306:
		message = "เพื่อช่วยเทพดินกลับมาให้ได้";
		break;	
	case 307:
		message = "ท่านผู้กล้า ได้โปรดให้พวกเราร่วมทางไปกับท่านด้วยเถอะ";
		break;	
	case 308:
		message = "หากสมดุลย์ธรรมชาติถูกทำลาย คงไม่มีชีวิตใดอยู่ได้อีก";
		break;	
	case 309:
		message = "ดังนั้นพวกเราจะช่วยสนับสนุนท่านผู้กล้า ต่อสู้กับกองทัพเครื่องจักรเอง!";
		break;	
	case 310:
            // Code 310 is the last per-character case. Codes 311 through 409 all return fixed
            // lines regardless of the current character.
            string character5 = CharacterData.current.Type;
        if (character5 == "Wolf")
            message = "…พะ-พวกเจ้า..";
        else if (character5 == "Bison")
            message = "โฮก (ซึ้ง)";
        else if (character5 == "Panda")
            message = "…น้ำใจพวกเจ้า ข้าจะขอรับไว้เอง";
        else if (character5 == "Whale")
            message = "…พวกเจ้าห้ามแย่งเสบียงของข้านะ วาฬ";
        else if (character5 == "Cat")
            message = "วิ่งตามข้าให้ทันละกันนะ เหมียวว";
        else if (character5 == "Chameleon")
            message = "…ข้าจะไม่ทำให้เจ้าผิดหวังเด็ดขาด";
        else if (character5 == "Rabbit")
            message = "งั้นทุกคนเอาเงินมาฝากไว้ที่น้องต่ายนะค้าา";
        else if (character5 == "Mole")
            message = "ตุ่น ข้าซึ้งใจจังเลย ตุ่น";
        else if (character5 == "Monkey")
            message = "(ซึ้ง) ขอบคุณทุกหางมากๆ เลย เจี้ยกๆ";
        else if (character5 == "Penguin")
            message = "ขอบใจมากน้าาา กวิ้นๆๆ";
        else if (character5 == "Sheep")
            message = "...ขอบคุณทุกคนมากๆ เลยค่ะ";
        else if (character5 == "Bat")
            message = "ได้! ตามมาเลยเหล่าทาสของข้า โฮะๆๆ";
		break;
	case 311:
		message = "หนทางข้างหน้าอันตรายยิ่งนัก หวังว่าเจ้าคงพร้อมกันนะ";
		break;	
	case 312:
		message = "กองทัพแสง ออกเดินทางได้!";
		break;	
	case 401:
		message = "...ดูเหมือนว่าโบลดาสและพวกผู้กล้ากำลังจะข้ามไปอีกฝั่งแล้ว";
		break;	
	case 402:
		message = "ท่านอัลคาเซียครับ อนาคตของโลกใบนี้จะเป็นเช่นไรครับ?";
		break;	
	case 403:
		message = "ตอนนี้พวกเจ้าได้มาถึงจุดกึ่งกลางของสงครามประวัติศาสตร์แล้ว";
		break;	
	case 404:
		message = "กระแสกาลเวลานั้น เกิดจากห้วงปัจุบันจำนวนนับไม่ถ้วนร้อยเรียงต่อกัน";
		break;	
	case 405:
		message = "การกระทำหนึ่งของพวกเจ้า ย่อมส่งผลเป็นคลื่นต่อเนื่องสืบไปไม่รู้จบ";
		break;	
	case 406:
		message = "เมื่อพวกเจ้าเข้าใจสิ่งนี้ และร่วมมือกันทำในสิ่งที่พวกเจ้าคิดว่าถูกแล้ว";
		break;	
	case 407:
		message = "ชะตาชีวิตของโลก ย่อมถูกกำหนดด้วยมือของพวกเจ้าเอง";
		break;	
	case 408:
		message = "สุดท้ายนี้ ข้าขออวยพรให้แสงสว่างในใจของพวกเจ้า";
		break;	
	case 409:
		message = "จะเป็นตัวเบิกทาง นำเจ้าไปสู่วันพรุ่งที่สดใสเถิด...";
		break;	
	}
	// Returns the assigned text unchanged. getMessage(303) with an unmatched type and
	// getMessage(500) both return string.Empty.
	return 	message;
}
}
