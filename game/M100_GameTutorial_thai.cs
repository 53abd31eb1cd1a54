/*
 * Maps integer dialogue codes to Thai tutorial text through a static lookup, so callers need no
 * instance of the MonoBehaviour to get a line. getMessage is a single switch with no default
 * branch. Each listed code returns its fixed string, and any other code returns null, so callers
 * must handle null. Codes are grouped in numbered blocks, with section comments marking the
 * speakers, and the numbering leaves gaps between blocks. Two negative codes are listed beside
 * their positive counterparts as separate entries. No state is kept between calls, so codes can be
 * requested in any order.
 */
using UnityEngine;

[System.Serializable]
public class M100_GameTutorial_thai : MonoBehaviour {
	
	/// <summary>
	/// Looks up the code in one switch statement and returns whatever textcode holds afterwards.
	/// Because the switch has no default, the result is either one of the literals below or the
	/// initial null. Where a case appears does not change which code it matches, so cases can be
	/// reordered without changing results.
	/// </summary>
	public static string getMessage(int code){
		// Starts as null so that an unmatched code, such as 0, 37 or 500, reaches the return
		// unchanged and the caller receives null rather than an empty string.
		string textcode = null;
		switch (code) {
		// Codes 1 through 36 form one continuous run with no section comment, and each value in
		// that range has exactly one case.
		case 1:
			textcode = "สวัสดีผู้กล้ามือใหม่ ข้าชื่อเร็กกุ";
			break;
		case 2:
			textcode = "ข้าจะมาแนะนำสิ่งที่เจ้าควรรู้ก่อนออกผจญภัย";
			break;
		case 3:
			textcode = "ขั้นแรกเลย คือการฝึกเคลื่อนไหวให้คล่องแคล่ว";
			break;
		case 4:
			textcode = "ลองวิ่งตามข้ามาให้ทันดูสิ!";
			break;
		case 5:
			textcode = "ข้าอยู่ทางนี้!";
			break;
		case 6:
			textcode = "อีกครั้งนึง";
			break;
		// Case 7 and case 13 return identical text, so two different codes can give the same line.
		// The codes stay separate entries, and either can be changed alone.
		case 7:
			textcode = "เยี่ยมกู้ด!";
			break;
		case 8:
			textcode = "ต่อไปเรามาเรียนเรื่องการต่อสู้กัน";
			break;
		case 9:
			textcode = "พื้นฐานการโจมตีที่สำคัญคือการเล็งให้โดนเป้า!";
			break;
		case 10:
			textcode = "อย่าดูถูกการฝีกความแม่นยำโดยเด็ดขาด";
			break;
		case 11:
			textcode = "เจ้าสามารถกดเล็งทิศทางเองหรือกดล๊อกเป้าแล้วค่อยโจมตี";
			break;
		case 12:
			textcode = "ลองโจมตีทำลายเป้าพวกนี้ให้หมดดู";
			break;
		// A negative code is its own constant, not a variant of 12. getMessage(-12) matches only
		// this case, and nothing in the method converts signs, so getMessage(12) still returns the
		// case 12 text.
		case -12:
			textcode = "ทำลายเป้าให้หมดเลยสิ";
			break;
		case 13:
			textcode = "เยี่ยมกู้ด!";
			break;
		case 14:
			textcode = "เอาล่ะเมื่อกี้เจ้าคงสังเกตว่าเจ้าได้เลเวลใหม่แล้ว";
			break;
		case 15:
			textcode = "ทุกครั้งที่เจ้าเลเวลอัพเจ้าจะได้ bonus ค่าพลัง 2 จุด";
			break;
		case 16:
			textcode = "และแต้มสำหรับการอัพสกิลใหม่หนึ่งสกิล";
			break;
		case 17:
			textcode = "การอัพค่าพลังต่างๆ เหล่านี้จะทำให้ตัวเจ้าพัฒนาขึ้น";
			break;
		case 18:
			textcode = "เช่นค่า atk จะทำให้โจมตีแรงขึ้น ค่า agi จะทำให้วิ่งเร็วขึ้น";
			break;
		case 19:
			textcode = "ส่วนการอัพสกิลจะทำให้สามารถใช้ท่าใหม่ๆ ได้";
			break;
		case 20:
			textcode = "เจ้าลองเปิดหน้าเมนูและหน้าสกิลเพื่ออัพค่าพลังเหล่านี้ดู";
			break;
		case 21:
			textcode = "โอเค ทีนี้เจ้าคงพร้อมสำหรับการต่อสู้จริงแล้ว";
			break;
		case 22:
			textcode = "หนทางข้างหน้าของเจ้านั้นเต็มไปด้วยอันตราย";
			break;
		case 23:
			textcode = "ดังนั้นเจ้าจะต้องรู้จักการเอาตัวรอด";
			break;
		case 24:
			textcode = "การรู้จักกะจังหวะหลบหลีกและโจมตีเป็นพื้นฐานสำคัญ";
			break;
		case 25:
			textcode = "เอาล่ะ ลองรับมือกับเจ้าตัวนี้ดู";
			break;
		case 26:
			textcode = "ระวัง อย่าสะดุดขาตัวเองล้มล่ะ!";
			break;
		case 27:
			textcode = "เยี่ยมกู้ดๆ";
			break;
		// Like -12, code -27 is an independent entry beside 27, and passing the absolute value of
		// -27 would return a different line.
		case -27:
			textcode = "สำคัญมาก อย่าหยุดคุยเวลาสู้สิ!";
			break;
		case 28:
			textcode = "แต่แค่นี้ยังไม่เพียงพอสำหรับการเป็นผู้กล้าหรอกนะ";
			break;
		case 29:
			textcode = "เฉพาะครั้งนี้เท่านั้น ข้าจะอัพสกิลให้";
			break;
		case 30:
			textcode = "เพื่อที่เจ้าจะได้ลองต่อสู้โดยใช้ความสามารถอย่างเต็มที่";
			break;
		case 31:
			textcode = "พร้อมแล้วใช่มั้ย คราวนี้ไม่ง่ายเหมือนครั้งก่อนแล้วนะ";
			break;
		case 32:
			textcode = "โอม ระกุ ระกุ เร็กก้า เร็กกุ!";
			break;
		case 33:
			textcode = "โชคดีนะ";
			break;
		case 34:
			textcode = "เยี่ยมกู้ด เก่งมากเลย";
			break;
		case 35:
			textcode = "ข้าว่าเจ้าจะต้องได้เป็นฮีโร่ที่เก่งกาจแน่ๆ";
			break;
		// Code 36 ends the first run, and every code from 37 through 100 has no case and returns
		// null.
		case 36:
			textcode = "เอาล่ะ ได้เวลาเจ้าลองออกไปส่วนอื่นแล้ว";
			break;
			
			
        // ---> 100 start talk to NPC
		case 101:
			// The block starting at 101 follows the 100 section comment and runs continuously to
			// 110. Codes 111 through 120 are unassigned and return null.
			textcode = "สวัสดีครับ คุณคือผู้กล้าฝึกหัดใช่มั้ยเอ่ย?";
			break;
		case 102:
			textcode = "ผมชื่อคูรูเป็นไกด์ประจำเมือง";
			break;
		case 103:
			textcode = "หัวหน้าพ่อมดเร็กกุ ฝากให้ผมช่วยแนะนำทางให้";
			break;
		case 104:
			textcode = "สถานที่ๆ เราอยู่ตอนนี้คือ Novice Ground";
			break;
		case 105:
			textcode = "เป็นแคมป์ที่มีภารกิจที่เหมาะสมกับผู้กล้ามือใหม่";
			break;
		case 106:
			textcode = "ถ้าอยากลองรับงานละก็ลองคุยกับคุณแพนด้าแดงที่โต๊ะดูนะครับ";
			break;
		case 107:
			textcode = "ภารกิจที่คุณแพนด้าแดงจัดหามาให้นั้น..";
			break;
		case 108:
			textcode = "คือเป้าหมายหลักของคุณดังนั้นอย่าลืมคุยกับเขานะ";
			break;
		case 109:
			textcode = "ส่วนอีกคนที่อยู่ที่นี่คือคุณหลินหลินที่ขายยารักษาต่างๆ";
			break;
		case 110:
			textcode = "เอาหล่ะลองคุยกับพวกเขาดู เสร็จแล้วกลับมาหาผมนะ";
			break;
			
		
		// ---> 120 Pandar Red
		case 121:
			// Codes 121 through 134 are contiguous. The next assigned code after 134 is 141, so
			// 135 through 140 return null.
			textcode = "สวัสดีจ้า ท่านผู้กล้าฝึกหัด";
			break;
		case 122:
			textcode = "ผมคือแพนด้าแดง เป็นผู้ดูแลเกี่ยวกับการทำภารกิจของผู้กล้า";
			break;
		case 123:
			textcode = "ภารกิจเหล่านี้คือ สิ่งสำคัญที่ทำให้ท่านสามารถเป็นผู้กล้าที่แท้จริงได้";
			break;
		case 124:
			textcode = "การรับภารกิจมีวิธีดังนี้นะ..";
			break;
		case 125:
			textcode = "โดยภารกิจนั้นจะถูกกระจายออกไปตามแคมป์ต่างๆ ";
			break;
		case 126:
			textcode = "ซึ่งหลังจากทำภารกิจที่แคมป์นี้ครบหมดแล้ว ";
			break;
		case 127:
			textcode = "คุณก็สามารถไปทำภารกิจระดับสูงกว่าที่แคมป์อื่นได้";
			break;
		case 128:
			textcode = "เมื่อถึงเวลา ผมจะแนะนำวิธีไปแคมป์ต่อไปอีกครั้งเองครับ";
			break;
		case 129:
			textcode = "ในการเดินทางเราจะเจอกับผู้คนมากมาย";
			break;
		case 130:
			textcode = "หากอยากเป็นเพื่อนกับพวกเขาละก็";
			break;
		case 131:
			textcode = "ลองทำแบบนี้ดูนะ..";
			break;
		case 132:
			textcode = "การมีสหายที่รู้ใจเป็นรื่องที่สำคัญมาก";
			break;
		case 133:
			textcode = "เพราะหลายๆภารกิจนั้นยากมากจะผ่านด้วยตัวคนเดียว";
			break;
		case 134:
			textcode = "คร่าวๆก็มีเท่านี้ ยังไงเดี๋ยวเจอกันนะ!";
			break;
			
		// ---> 140 Lynn
		case 141:
			// Codes 141 to 148 form the 140 block, and 149 has no case.
			textcode = "ยินดีต้อนรับจ้า อ๊ะ! ไม่เคยเห็นหน้าเลย เพิ่งเข้าเมืองซินะ";
			break;
		case 142:
			textcode = "เค้าชื่อ หลินหลิน เป็นเจ้าของร้านขายยาจ้า ";
			break;
		case 143:
			textcode = "ร้านของเค้ามียาหลากหลายชนิดให้เจ้าเลือกซื้อ";
			break;
		case 144:
			textcode = "ยิ่งระดับยศ RP ของเจ้าสูงเท่าไหร่เค้าก็มียาระดับสูงให้เจ้ามากขึ้นด้วย";
			break;
		case 145:
			textcode = "เอาหล่ะ หลินไม่รบกวนเวลาของเจ้าแล้ว แต่ถ้าเจอตาลุงในเมือง";
			break;
		case 146:
			textcode = "เอ่อ หมายถึงแฟนของหลินที่เปิดร้านขายของในเมือง";
			break;
		case 147:
			textcode = "อย่าลืมฝากทักทายด้วยหล่ะ";
			break;
		case 148:
			textcode = "แวะมาบ่อยๆ น้า";
			break;

		case 150:
			// Codes 150 through 164 sit under the 140 section comment, but section comments play
			// no part in matching: each of these codes resolves purely by its numeric value.
			textcode = "คุยกับคุณหลินหลิน แล้วก็คุณแพนด้าแดงก่อนแล้วค่อยกลับมานะครับ";
			break;
		
		case 151:
			textcode = "คุยกับทั้งสองคนแล้วซินะครับ";
			break;
		
		case 152:
			textcode = "ทีนี้ผมจะอธิบายเรื่อง Life Altar หรือ รูปปั้นของท่านเฟิร์สเทล";
			break;
		
		case 153:
			textcode = "คุณคงรู้จักดีอยู่แล้ว เค้าเป็นกระรอกที่เป็นสัตว์หางตัวแรก";
			break;
		
		case 154:
			textcode = "ผู้รวบรวมเหล่าสัตว์ต่าง และสั่งสอนให้ทุกชีวิตอยู่ด้วยกันอย่างสันติ";
			break;
			
		case 155:
			textcode = "จนเกิดเป็นอารยธรรมของเราขึ้นมา เมื่อ 5000 ปีก่อน";
			break;
		
		case 156:
			textcode = "Life Altar เป็นเหมือนศูนย์รวมใจสำหรับเหล่าผู้กล้า";
			break;
		
		case 157:
			textcode = "คุณสามารถใช้เสานี้เรียกผู้กล้าตัวอื่นมาแทนได้ทันที";
			break;
		
		case 158:
			// This literal begins with a space character, and the method returns it as written,
			// with no trimming. Code 264 and cases 125, 126 and 142 also carry leading or trailing
			// spaces.
			textcode = " งั้นต่อไปเราจะเข้าเมืองกันต่อนะ";
			break;
		
		case 159:
			textcode = "เชิญคุณผู้กล้าฝึกหัดนำไปก่อนเลย เดี๋ยวผมจะตามไป";
			break;

		case 160:
			textcode = "เดินผ่านซุ้มไปนะครับ";
			break;

		case 161:
			textcode = "กลับไปคุยกับจิงโจ้ก่อน";
			break;

		case 162:
			textcode = "ทางไปโคโลเซียมใช้ไม่ได้ในตอนนี้";
			break;
		case 163:
			textcode = "..พลังงานอบอุ่นแผ่ออกมาจากรูปปั้น";
			break;
		case 164:
			textcode = "..ยังใช้ไม่ได้ในตอนนี้";
			break;
		
		// ---> 200 Town Guide
		case 201:
			// Code 201 is the only entry from 201 to 210, so codes 202 through 210 return null,
			// and the guide block continues at 211.
			textcode = "ท่านผู้กล้าทางนี้ครับ";
			break;
			
		case 211:
			textcode = "ขอต้อนรับสู่เมืองแสงครับ";
			break;

		case 212:
			textcode = "ที่นี่เป็นเมืองศูนย์กลางอารยธรรมของพวกเรา";
			break;
		case 213:
			textcode = "เทพแสงหรือท่านอัลคาเซียเป็นผู้ปกครองเมืองนี้";
			break;

		case 214:
			textcode = "แถวนี้เป็นย่านร้านค้าของเมืองเรียกว่า Main Street";
			break;
		case 215:
			textcode = "คุณสามารถรับงานจากคุณมีมี่หรือเดินซื้อของต่างๆ ได้ที่นี่";
			break;
		case 216:
			textcode = "ลองคุยทำความรู้จักกับชาวเมืองในย่านนี้ดูนะครับ";
			break;
		case 217:
			textcode = "พวกเค้าน่าจะช่วยทำให้การเดินทางของคุณง่ายขึ้น";
			break;
		case 218:
			textcode = "หลังจากคุยกับพวกเขาเสร็จแล้วก็กลับมาคุยกับผมอีกครั้งนะครับ";
			break;
			
		// ---> 230 Meemee
		case 231:
			// Codes 231 through 238 make up the 230 block, and 239 and 240 are unassigned.
			textcode = "สวัสดีจ๊ะ ฉันชื่อมีมี่ เป็นผู้ดูแลโรงแรมนี้";
			break;
		case 232:
			textcode = "นอกจากเป็นโรงแรมแล้ว ที่นี่ยังเป็นศูนย์รวมคำร้องของทุกคนในเมือง";
			break;
		case 233:
			textcode = "เนื้อหาของงานที่นี่ จะแตกต่างไปจากงานที่เธอรับจากแพนด้าแดง";
			break;
		case 234:
			textcode = "ถ้าอยากได้งานพิเศษนอกเหนือจากภารกิจผู้กล้า ลองมาคุยกับฉันนะ";
			break;
		case 235:
			textcode = "แน่นอนว่าฉันมีของรางวัลพิเศษๆ ให้ด้วย";
			break;
		case 236:
			textcode = "ส่วนวิธีรับงานก็ลองทำตามนี้เลยจ๊ะ";
			break;
		case 237:
			textcode = "หากเธอมีเวลาว่างหรือถังแตกละก็ลองมารับงานจากฉันดูนะ";
			break;
		case 238:
			textcode = "ถ้าที่นี่ไม่มีงานให้ ลองออกจากเกมซัก 6 ชั่วโมงแล้วกลับมาใหม่นะ";
			break;
		// ---> 240 Shinpu
		case 241:
			// The 240 block covers 241 to 247 with no gaps, and 248 to 250 return null.
			textcode = "ฮูก สวัสดีท่านผู้กล้าฝึกหัด ข้าชื่อซินฟูเป็นเจ้าของร้านขายของประจำเมือง";
			break;
		case 242:
			textcode = "สินค้าของข้านั้นเกี่ยวจะเป็นอุปกรณ์จำพวก รองเท้าและเครื่องประดับ";
			break;
		case 243:
			textcode = "รวมถึงไอเท็มพิเศษที่ข้าจะขายด้วยหน่วยเงิน Jil เท่านั้น";
			break;
		case 244:
			textcode = "บางครั้งข้าก็นำไอเท็มเนื่องในโอกาสต่างๆมาขายด้วยเช่นกัน";
			break;
		case 245:
			textcode = "ที่จริงข้ามีของเยอะแยะแต่ต้องรอให้ระดับยศ RP ของท่านสูงกว่านี้ก่อนนะ";
			break;
		case 246:
			textcode = "ของข้าก็มีเท่านี้แหละ อย่าลืมมาอุดหนุนกันเยอะๆนะฮูก!";
			break;
		case 247:
			textcode = "อะไรนะ หลินหลินฝากมาทักทายงั้นเหรอ? ฮูก";
			break;
		// ---> 250 Albert
		case 251:
			// The 250 block runs from 251 to 257, and blank lines inside the switch do not affect
			// which case matches.
			textcode = "ไง เจ้าคงเป็นผู้กล้าฝึกหัดซินะ!";
			break;
		case 252:
			textcode = "ข้าชื่อ อเบ็ตเต้ เป็นเจ้าของร้านขายอาวุธ ที่ดีที่สุดในเมือง";
			break;
		case 253:
			textcode = "ข้ามีอาวุธมากมายที่สามารถทำลายเกราะร้านข้างๆได้ง่ายๆ";
			break;
		case 254:
			textcode = "แต่ข้ายังไม่มั่นใจว่าเจ้าจะเหมาะสมกับมัน";
			break;
		case 255:
			textcode = "ถ้าอยากจะลองใช้ละก็อย่าลืมเก็บ ระดับยศ RP ของเจ้าให้สูงๆหล่ะ!";
			break;
		case 256:
			textcode = "แล้วเจ้าต้องตื่นตากับความสุดยอดของอาวุธของข้าแน่นอน!";
			break;

		case 257:
			textcode = "ข้าจะเตรียมของที่เหมาะกับเจ้าให้คราวหน้านะ";
			break;

		// ---> 260 Shane
		case 261:
			// Codes 261 to 269 are all assigned, so the 260 block has no internal gaps.
			textcode = "โย่ ท่านคือผู้กล้าฝึกหัดใช่ไหม? ข้าชื่อสไตน์ยินดีที่ได้รู้จัก";
			break;
		
		case 262:
			textcode = "งานของข้าคือการขายเกราะคุณภาพเยี่ยมให้ชาวเมือง";
			break;
		case 263:
			textcode = "แน่นอนว่าอาวุธร้านข้างๆทำอะไรเกราะข้าไม่ได้หรอก!";
			break;
		case 264:
			textcode = " ข้ามีเกราะสำหรับ หมาป่า ไบสัน ปลาวาฬ";
			break;
		case 265:
			textcode = "แพนด้า กิ้งก่า และตุ่น";
			break;
		case 266:
			textcode = "หากต้องการเครื่องป้องกันของเผ่านอกเหนือจากนี้ลองถามคุณอีฟดู";
			break;
		case 267:
			textcode = "ที่จริงข้ายังมีเกราะเท่ๆอีกเยอะ แต่รอให้ท่านมีระดับยศ RP ให้สูงกว่านี้";
			break;
		case 268:
			textcode = "แล้วค่อยกลับมาหาข้าแล้วกัน!";
			break;
		case 269:
			textcode = "เกราะของข้าไม่พังง่ายๆ เพราะอาวุธร้านข้างๆหรอก!";
			break;

		// ---> 270 Vivi
		case 271:
			// Codes 271 to 278 form the 270 block, and 279 and 280 return null.
			textcode = "ชิชะ! แต่งกายเชยๆแบบนี้เจ้าคือผู้กล้ามือใหม่ซินะ!";
			break;
		
		case 272:
			textcode = "อ๊ะ…ขอโทษด้วย ข้าชื่ออีฟส์ เป็นนักออกแบบเสื้อ";
			break;
		case 273:
			textcode = "ข้ามีชุดที่ทั้งงดงามและทนทานสำหรับ แมว กระต่าย";
			break;
		case 274:
			textcode = "ลิง เพนกวิน แกะ และค้างคาว";
			break;
		case 275:
			textcode = "แต่เจ้าต้องมีระดับยศ RP สูงกว่านี้ข้าถึงจะยอมขายให้เจ้านะ";
			break;
		case 276:
			textcode = "เพราะข้าไม่อยากขายชุดให้กับคนที่ยังไม่คู่ควรไงหล่ะ!!";
			break;
		case 277:
			textcode = "เผ่านอกเหนือจากนั้นลองไปหาซื้อจากคุณสไตน์ดูก็แล้วกัน";
			break;
		case 278:
			textcode = "อยากได้คำปรึกษาเรื่องความงามมาหาข้าได้เสมอนะ";
			break;
			
		// ---> 280 CrossRoad
		case 281:
			// Code 281 is the only entry of the 280 block, and codes 282 to 290 have no case.
			textcode = "นี่คือทางไป Central Square";
			break;
			
		// ---> 290 Mr.Jinjo
		case 291:
			// Codes 291 to 293 follow the 290 section comment, and 294 through 299 return null.
			textcode = "เจ้าคือผู้กล้าฝึกหัดงั้นเหรอ...หน่วยก้านไม่เลวนี้";
			break;
		case 292:
			textcode = "คุณจิงโจ้เรียกอยู่ ไปหาเขาซิ";
			break;
		case 293:
			textcode = "ข้าคือทหารในสังกัดของท่านโบลดาสยินดีที่ได้รู้จักนะ!";
			break;	
		
		// ---> 300 Conclusion
		case 300:
			// The earlier blocks start at a value ending in 1, but the 300 block starts at 300
			// itself and continues without gaps to 327.
			textcode = "ลองคุยกับทุกคนแล้วค่อยกลับมาหาผมนะครับ";
			break;	
			
		case 301:
			textcode = "คุยกับทุกคนแล้วซินะครับ!";
			break;	
			
		case 302:
			textcode = "งั้นเรามาพูดถึงส่วนที่เหลือของเมืองกันต่อดีกว่า";
			break;	
		
		case 303:
			textcode = "ส่วนที่สองนั้นจะมีที่ว่าการของเมืองที่ดูแลโดยคุณสกังค์";
			break;	
		
		case 304:
			textcode = "ที่นั้นรับจัดตั้งกิลด์และมอบภารกิจพิเศษเช่นบอสระดับสูง";
			break;	
		
		case 305:
			textcode = "กิจกรรมพิเศษและงานตามเทศกาล ยังเข้าผ่านที่นี่ด้วย";
			break;	
		
		case 306:
			textcode = "นอกจากนี้ยังมีร้านอาหารของคุณจาร์มอน โรงละคร";
			break;	
		
		case 307:
			textcode = "ห้องสมุดของคุณคาร์วี่ที่ขายตำราสำหรับทำอุปกรณ์ต่างๆ";
			break;	
		
		case 308:
			textcode = "ร้านรับแลกของของคุณเปโด้ และที่ทำการของคุณโบลดาสครับ!";
			break;	
			
		case 309:
			textcode = "ส่วนที่สามของเมืองนั้นจะเป็นสวนหย่อมใช้สำหรับพักผ่อน";
			break;	
			
		case 310:
			textcode = "และเป็นจุดที่มีทางเชื่อมสำหรับขึ้นไปวังของเทพแสง";
			break;	
			
		case 311:
			textcode = "แต่เนื่องจากเวลาของเรามีจำกัดผมจึงขออนุญาติ";
			break;	
			
		case 312:
			textcode = "งดการสำรวจเมืองอีกสองส่วนที่เหลือนะครับ";
			break;
		case 313:
			textcode = "เอาล่ะ ก่อนที่เราจะจบการนำเที่ยววันนี้";
			break;	
		case 314:
			textcode = "ผมมีคำแนะนำเล็กๆน้อยๆให้คุณ";
			break;	
		case 315:
			textcode = "ขั้นแรกคือกใช้กระเป๋าและการแลกเปลี่ยนกับผู้อื่น";
			break;	
		case 316:
			textcode = "ซึ่งมีขั้นตอนต่างๆดังนี้นะ....";
			break;	
		case 317:
			// Digits inside the text, such as 12 here, are only part of the returned string, and
			// getMessage does not use them.
			textcode = "แต่ขอให้จำเอาไว้ว่าไอเท็มต่างๆสามารถวางซ้อนกันได้เพียง 12 ชิ้นนะครับ!";
			break;	
		case 318:
			textcode = "ทีนี้เราก็ถึงเรื่องสุดท้ายแล้ว";
			break;	
		case 319:
			textcode = "นั่นคือระดับยศ RP ที่ทุกคนเขาพูดถึงกัน";
			break;	
		case 320:
			textcode = "การเลื่อนระดับยศนั้นจะมาจากการสะสม RP หรือ Rank Point";
			break;	
		case 321:
			textcode = "วิธีที่สุดในการหาค่า RP คือการ PvP และ เข้าร่วม Arena";
			break;	
		case 322:
			textcode = "แต่เราก็สามารถหาได้จากการทำภารกิจปกติเช่นกัน";
			break;	
		case 323:
			textcode = "ซึ่งพื้นฐานของ PvP และความสำคัญของ Rank มีดังนี้นะ";
			break;	
		case 324:
			textcode = "สำหรับการแนะนำพื้นฐานของผมก็คงจบเพียงเท่านี้";
			break;	
		case 325:
			textcode = "หากมีปัญหาอะไรอย่าลืมกลับมาถามผมได้นะ";
			break;	
		case 326:
			textcode = "เดี๋ยวท่านเร็กกุมีของขวัญเล็กๆ น้อยๆ สำหรับผู้กล้ามือใหม่ให้ด้วย";
			break;	
		case 327:
			textcode = "ขอให้ได้เป็นผู้กล้าที่เก่งกาจและสนุกกับการผจญภัยครับ";
			break;
		// After 327 the next codes are 351 and 352. Every code from 328 to 350, and any code above
		// 352, returns null.
		case 351:
			textcode = "ยังกลับ novice ground ไม่ได้ตอนนี้";
			break;	
		case 352:
			textcode = "ยังไป Central Square ไม่ได้ในตอนนี้";
			break;
		}
		// Returns the matched literal, or null when no case matched. The method keeps no state, so
		// repeated calls with the same code give the same string.
		return textcode;
	}
}
