/*
 * Maps integer codes to fixed Thai-language dialogue and instruction strings, split across seven
 * classes that each expose one static getMessage method. Each method runs a switch over the code
 * and returns the matching literal, or string.Empty when no case matches. None of the classes
 * keeps state, and no lookup depends on another, so callers can ask for any code in any order. The
 * one lookup that reads outside state is code 101 in M926_WhenWindStops_thai, which picks one of
 * several variants from CharacterData.current.Type.
 */
using UnityEngine;

[System.Serializable]
public class M917_WarRepose_thai : MonoBehaviour {

	/// <summary>
	/// Codes fall into bands: 1001–1017, 2001–2006 and 3001–3010, then bands of five at 101, 201
	/// and so on up to 901, then 1101 through 1401. Any other value matches no case and returns the
	/// empty string; examples are 0, a negative number, 1006 versus 1018, and 3011.
	/// </summary>
	public static string getMessage(int code){
		// The string starts as string.Empty because the switch has no default arm. An unmatched
		// code falls straight through and still returns a non-null value.
		string message = string.Empty;

		switch(code){
		case 1001: message = "…ดูเหมือนกองทัพหุ่นยนต์จะล่าถอยไปหมดแล้วขอรับ";break;
		case 1002: message = "นี่เป็นเพียงจุดเริ่มต้นของสงครามเท่านั้น";break;
		case 1003: message = "สงครามครั้งนี้จะดำเนินไปอีกยาวนาน";break;
		case 1004: message = "จะยังมีเหล่าหางและสิ่งมีชีวิตที่ได้รับเคราะห์อีกมากมาย";break;
		case 1005: message = "หนทางเดียวที่จะจบศึกครั้งนี้ได้ พวกเหล่าหางจะต้องบุก..";break;
		case 1006: message = "ไปค้นหาต้นตอของกองทัพหุ่นยนต์ ณ อีกฝากฝั่งของโลก";break;
		case 1007: message = "พวกเราพร้อมจะเป็นกำลังให้ท่านเทพแสงอยู่แล้วขอรับ";break;
		case 1008: message = "ว่าแต่ว่า เราจะฝากฝังให้พวกผู้กล้ารับหน้าที่สำคัญได้เหรอขอรับ";break;
		case 1009: message = "อนาคตเป็นสิ่งไม่แน่นอน ทุกอย่างย่อมขึ้นอยู่กับพวกเจ้าเอง";break;
		case 1010: message = "ข้าเชื่อมั่นในตัวพวกเจ้า และนั่นคือสิ่งที่ข้าไม่มีวันเสียใจอย่างแน่นอน";break;
		case 1011: message = "เอาล่ะเพื่อช่วยพิทักษ์เมืองแสง ข้าจะร่ายเวทปกป้องน่านฟ้าแห่งนี้ไว้";break;
		case 1012: message = "ข้าเตรียมวงเวทไว้พร้อมแล้วขอรับ";break;
		case 1013: message = "ขอบใจเจ้ามาก เร็กกุ";break;
		case 1014: message = "…มหาเวทย์ Luminous Dawn";break;
		case 1015: message = "คราวนี้พวกหุ่นยนต์ คงบุกเข้ามาแถบนี้ได้ยากแน่ๆ";break;
		case 1016: message = "ต่อไปแนวรบน่าจะย้ายขึ้นไปที่ป่าของท่านเทพบาเบร๊อคแล้ว";break;
		case 1017: message = "ขอแสงแห่งปัญญา จงส่องนำทางพวกเจ้าผ่านพ้นอุปสรรคต่างๆ เถิด";break;
		case 2001: message = "หืม? ดูท่าท่านอัลคาเซียจะร่ายเวทปกป้องน่านฟ้าแถบนี้แล้ว";break;
		case 2002: message = "ถ้าเช่นนั้นเราควรรีบเคลื่อนทัพโดยเร็ว";break;
		case 2003: message = "ป่าทางเหนือคงจะกลายเป็นจุดเดียวที่เวทของท่านอัลคาเซียไม่มีผล";break;
		case 2004: message = "ต่อไปที่นั่นจะต้องกลายเป็นจุดรวมพลของพวกหุ่นยนต์แน่ๆ";break;
		case 2005: message = "..งั้นทุกชีวิตที่นั่นก็กำลังตกอยู่ในอันตรายแล้วสิ";break;
		case 2006: message = "เจ้าพวกผู้กล้า เจ้ารีบลองไปสำรวจทุกหางดูสิว่าพร้อมมั้ย?";break;
		case 3001: message = "หืม? ทุกคนพร้อมจะเคลื่อนพลแล้วสินะ";break;
		case 3002: message = "บอกให้ทุกหางเดินทัพอย่างระวังด้วยล่ะ";break;
		// Cases 3004 and 3005 appear above 3003 in the source. A C# switch selects by value, not
		// by position, so getMessage(3003) still returns the line labelled 3003, and reordering
		// case blocks never changes a result. Each label value must stay unique, since a duplicate
		// case value fails to compile.
		case 3004: message = "นอกจากเราจะต้องระวังพวกหุ่นยนต์แล้ว..";break;
		case 3005: message = "ยังมีอารยธรรมโบราณและสิ่งที่เราไม่เข้าใจมากมายในนั้น";break;
		case 3003: message = "อาณาจักรป่าของเทพดินนั้นครอบคลุมอาณาบริเวณใหญ่นัก";break;
		case 3006: message = "เทพดินเป็นเทพที่ลึกลับและมักจะเดินสำรวจไปทั่ว..";break;
		case 3007: message = "ถ้าเราสามารถไปสมทบกับท่านได้โดยเร็ว";break;
		case 3008: message = "เราย่อมจะมีพันธมิตรที่แข็งแกร่งที่สุดแน่ๆ";break;
		case 3009: message = "ส่วนดินแดนแถบนี้ ข้าจะช่วยปกป้องแทนพวกเจ้าเอง";break;
		case 3010: message = "ขอพลังความกล้าหาญดั่งไฟ จงนำชัยชนะมาสู่ทัพเจ้าเถิด";break;
		case 101: message = "ราคาของชัยชนะครั้งนี้ ช่างใหญ่หลวงนัก";break;
		case 102: message = "นี่เป็นแค่จุดจบของจุดเริ่มต้นของสงครามอันยาวนานเท่านั้น";break;
		case 103: message = "มีใครเห็นไม้นวดแป้งข้าบ้าง อุปกรณ์สำคัญเชียวนะนั่น";break;
		case 104: message = "ชัยชนะเป็นเพียงภาพลวงตา ความสงบสุขเท่านั้นคือชัยชนะที่แท้จริง";break;
		case 105: message = "ขอบใจเจ้าพวกผู้กล้ามาก สมกับที่ข้าหวังไว้จริงๆ";break;
		case 201: message = "เจ้าผู้กลัา เจ้าถามคนอื่นครบรึยัง?";break;
		case 202: message = "ชัยชนะเพียงครั้ง อย่าเพิ่งหลงลำพองไปล่ะ";break;
		case 203: message = "ความผิดพลาดเพียงปลายปีกในสงคราม ย่อมหมายถึงชีวิตเจ้าได้";break;
		case 204: message = "ในสนามรบทุกสิ่งย่อมแปรผันได้เสมอ";break;
		case 205: message = "...";break;
		case 301: message = "ไฟสงครามนั้นยากจะดับ มันย่อมเผาผลาญทุกชีวิตที่เข้าใกล้";break;
		case 302: message = "ขอพลังความกล้าหาญแห่งไฟ จงรุกโชนในใจเจ้า";break;
		case 303: message = "สงครามย่อมนำมาซึ่งความเปลี่ยนแปลง เจ้าจงสู้เพื่อวันรุ่งเถิด";break;
		case 304: message = "จงหาญกล้า พลังแห่งไฟพร้อมจะสู้ศึกไปกับพวกเจ้าทุกเมื่อ";break;
		case 305: message = "ข้าจะช่วยเจ้าพิทักษ์ดินแดนแถบนี้แทนเจ้าเอง";break;
		case 401: message = "ข้ามาตามคำสัญญา พลังแห่งน้ำจะเยียวยาเหล่าคนเจ็บเอง";break;
		case 402: message = "มีคนเจ็บมากมายเหลือเกิน เทพแสงคงเศร้าใจยิ่งนัก..";break;
		case 403: message = "ข้าไม่เข้าใจ ทำไมพวกหุ่นยนต์จึงต้องรุกรานเราด้วย";break;
		case 404: message = "…หากเราเข้าใจกันได้ สงครามคงไม่เกิด";break;
		case 405: message = "อาณาจักรเราสงบสุขมาช้านาน ขอให้สงครามครั้งนี้เป็นครั้งสุดท้ายเถิด";break;
		case 501: message = "คนเจ็บมากมายขนาดนี้ ข้าจะดูแลหมดได้ยังไง";break;
		case 502: message = "ข้าเกลียดสงครามที่สุด แม้ข้าจะได้กำไรก็เถอะ ฮูก";break;
		case 503: message = "อาดาร์ลิ่งซินฟูอยู่ไหนนะ รอดมาได้รึเปล่า?";break;
		case 504: message = "ไอ้หย๊า ทายาให้อาจาม่อน ตัวเดียวก็หมดแล้วอ่า";break;
		case 505: message = "อาพวกเสือดาวนี่หล่อล่ำดีจริงๆ ฮู้กๆ";break;
		case 601: message = "จะเคลื่อนทัพแล้วเหรอ? ข้าพร้อมแล้ว!";break;
		case 602: message = "เคลื่อนทัพครั้งนี้ เป็นครั้งที่ใหญ่ที่สุดเลย";break;
		case 603: message = "ข้าไม่เคยเห็นพวกสัตว์รวมพลังกันมากขนาดนี้เลย";break;
		case 604: message = "ถ้าเราร่วมใจกัน ทุกสิ่งย่อมเป็นไปได้แน่ๆ";break;
		case 605: message = "ต่อไปเราคงได้เคลื่อนทัพไปที่ป่าของเทพดินสินะ";break;
		case 701: message = "เอาละ บรรจุลังนี้เสร๊จข้าก็พร้อมจะไปแล้ว";break;
		case 702: message = "ตอนนี้ยอดสั่งอาวุธพุ่งขึ้นเป็นจรวดเลย";break;
		case 703: message = "ถ้าจัดการเจ้าพวกหุ่นได้อีก อย่าลืมเอาซากมาให้ข้าละ";break;
		case 704: message = "ที่จริง อาวุธใหม่พวกนี้ทำจากซากหุ่นยนต์น่ะ";break;
		case 705: message = "นี่ เจ้าหมู! อย่ามาแย่งหุ้นส่วนข้าสิ!";break;
		case 801: message = "คราวก่อน ถ้าข้าไม่มัวใส่เกราะคงได้ลุยไปแล้ว";break;
		case 802: message = "ข้าพร้อมจะไปตั้งนานแล้ว ส่วนเจ้าหนูล่ะ?";break;
		case 803: message = "นี่ๆ ได้ซากหุ่นมา ไม่ต้องให้เจ้าหนูน่ะ มาให้ข้านี่ล่ะ";break;
		case 804: message = "เสร๊จศึกนี้ข้าคงได้นอนบนกองเงินแน่ ฮ่าๆ";break;
		case 805: message = "พูดอะไรเจ้าหนู! ผู้กล้าเป็นหุ้นส่วนข้าต่างหาก!";break;	
		case 901: message = "อะ...อูย...ปวดพุง";break;
		case 902: message = "ดูสิ พวกหุ่นยนต์เล่นซะพุงข้าช้ำหมดเลย";break;
		case 903: message = "น้ำ..หยอดน้ำข้าวต้มใส่ปากข้าที";break;
		case 904: message = "เห็นว่ากระเพาะช้ำ กินมื้อหนักๆไม่ได้อีกหลายวัน";break;
		case 905: message = "ไม่ต้องเป็นห่วง ไว้หายดีจะทำอะไรอร่อยๆให้";break;
		case 1101: message = "ฮึ่ม!...ถ้าข้าไม่เผลอเปิดช่องโหว่ละก็..";break;
		case 1102: message = "สภาพร่างกายเสียหาย แต่สภาพใจเกินร้อย!";break;
		case 1103: message = "นี่ๆ แถวนี้มีคนในกองร้อยข้าไหม ฝากทักทายที";break;
		case 1104: message = "อืม คุณนายลินลิน ใจดีจริงๆ";break;
		case 1105: message = "พูดแล้ว อยากกินปลาหมึกย่างยังไงไม่รู้";break;
		case 1201: message = "สดุดีฮีโร่ของเรา วันทยา~วุธ!";break;
		case 1202: message = "พวกเราพร้อมทำตามคำสั่งแล้วครับท่าน!";break;
		case 1203: message = "ศึกครั้งนี้ ข้าจะไม่เจอแม่นานเท่าไหร่น้อ~?";break;
		case 1204: message = "ซักวัน ข้าจะเก่งเหมือนท่านให้ได้!";break;
		case 1205: message = "เห็นว่ากุ๊กจาม่อนเจ็บอยู่ ใครจะทำเสบียงให้ล่ะ?";break;
		case 1301: message = "นี่ เดินระวังหน่อย เดี๋ยวเตะขาข้าหักอีกหรอก";break;
		case 1302: message = "หืม นี่ข้าหลับยามไปหรือนี่?!";break;
		case 1303: message = "คืนนี้ มาตั้งวงเล่นไพ่กับข้าม่ะ?";break;
		case 1304: message = "เห็นนายกองข้าบ้างไหม เสือดาวมีไฝที่คางอ่ะ?";break;
		case 1305: message = "โชคดีจัง ไม่ต้องไปยืนตั้งแถว ฮ่าๆ";break;
		case 1401: message = "จ๊ากกกกก! ขาข้า!!";break;
		case 1402: message = "นี่ๆ ท่านช่วยเอาจดหมายไปให้แฟนข้าที";break;
		case 1403: message = "ท่านเทพน้ำนี่น่ารักจริงๆ ชักเริ่มหลงเข้าซะแล้ว";break;
		case 1404: message = "จะสู้กันในป่าแล้ว ฝากยากันยุงไปให้นายกองของข้าที";break;
		case 1405: message = "อูย แสบแผลอ่ะ...";break;
													
		}

		// Every branch assigns a string literal, so a given code returns the same text on every
		// call.
		return message;
	}
}

[System.Serializable]
public class M918_Decathon_thai : MonoBehaviour {

	/// <summary>
	/// There are two separate code groups, 101–102 and 1–9. Any other code returns the empty
	/// string, for example 0, 10 or 103.
	/// </summary>
	public static string getMessage(int code){
		string message = string.Empty;

		switch(code){
		case 101: message = "โปรดเลือกกีฬาที่ต้องการ";break;
		case 102: message = "โปรดรออีกทีมเลือกกีฬา";break;

		case 1: message = "วิ่งให้ถึงเส้นชัยให้เร็วที่สุด";break;
		case 2: message = "วิ่งวนให้ครบสามรอบให้เร็วที่สุด";break;
		
		// Codes 3, 4 and 5 return identical text, so the returned string alone cannot tell those
		// three codes apart. Any behaviour that must differ between them has to key off the code
		// itself.
		case 3: message = "ทำลายเป้าหมายให้หมดก่อนคู่แข่ง";break;
		case 4: message = "ทำลายเป้าหมายให้หมดก่อนคู่แข่ง";break;
		case 5: message = "ทำลายเป้าหมายให้หมดก่อนคู่แข่ง";break;
		
		case 6: message = "ดันลูกเล็กให้เข้าเส้นชัย";break;
		case 7: message = "อยู่รอดให้นานที่สุด";break;
		case 8: message = "ผ่านเข้าเส้นชัยให้เร็วที่สุด";break;
		case 9: message = "อยู่ทนบนราวให้นานที่สุด"; break;
		}

		return message;
	}
}

[System.Serializable]
public class M921_AncientForest_thai : MonoBehaviour {

	/// <summary>
	/// Only codes 101 to 104 are handled; every other code returns the empty string.
	/// </summary>
	public static string getMessage(int code){
		string message = string.Empty;

		switch(code){
		case 101: message = "ถึงแล้วล่ะป่าโบราณของท่านเทพดิน";break;
		case 102: message = "นานแล้วที่พวกเราไม่ได้เข้ามาสำรวจไม่รู้ว่าข้อมูลเก่าๆที่เรามีจะยังใช้ได้รึเปล่า";break;
		case 103: message = "พวกเจ้าช่วยสำรวจเส้นทางใหม่ให้ทีนะ";break;
		case 104: message = "แล้วถ้าเป็นไปได้อย่าลืมเปิดเสามาน่าที่ปิดตัวลงใหม่ด้วยล่ะ"; break;
		}

		return message;
	}
}

[System.Serializable]
public class M922_DancingHippos_thai : MonoBehaviour {

	/// <summary>
	/// Codes come in three bands: 101–105, 201–208 and 301–303. Codes 202 and 208 return only
	/// ellipsis characters. Those are still non-empty strings, so a caller that checks for
	/// string.Empty will treat them as real lines.
	/// </summary>
	public static string getMessage(int code){
		string message = string.Empty;

		switch(code){
		case 101: message = "เหล่าพี่น้องชาวฮิปโปทั้งหลาย";break;
		case 102: message = "สหายจากเมืองแสงมาช่วยเราไล่สิ่งชั่วร้ายออกจากป่าแล้ว";break;
		case 103: message = "ตอนนี้พวกเค้าต้องการความช่วยเหลือจากเทพดิน";break;
		case 104: message = "จงร่ายรำเถิด ได้เวลาเราใช้พิธีลับอัญเชิญเทพดินแล้ว";break;
		case 105: message = "จงรวมใจเป็นหนึ่ง ขยับก้นตามข้าให้ถูกล่ะ โป โป";break;
		case 201: message = "โป โป เทพดิน จงมา จงมา จงมา";break;
		case 202: message = "…..";break;
		case 203: message = "พิธีเรียกเทพดินของพวกเจ้า ช่าง…ทรงพลังจริงๆ";break;
		case 204: message = "..ทีนี้เทพดินก็จะรู้และเดินทางมาที่นี่ใช่มั้ย?";break;
		case 205: message = "ฮ่าๆ ก็แล้วแต่ดวงละนะ";break;
		case 206: message = "ฮ่ะ! งั้นเมื่อไหร่เราจะรู้ล่ะ";break;
		case 207: message = "ฮ่าๆ ก็แล้วแต่ดวงอีกน่ะแหละ";break;
		case 208: message = "….";break;
		case 301: message = "อะไรกันน่าขายหน้าที่สุด โป โป!";break;
		case 302: message = "จริงจังหน่อยสิ..นี่พิธีสำคัญนะ!";break;
		case 303: message = "โป โป! นี่พวกเจ้าจะทำให้ชาวเมืองแสงต้องผิดหวังหรือ?"; break;
		}

		return message;
	}
}

[System.Serializable]
public class M924_LostWoods_thai : MonoBehaviour {

	/// <summary>
	/// Bands used are 101–104, 201–202, 211–212 and 301–312.
	/// </summary>
	public static string getMessage(int code){
		string message = string.Empty;

		switch(code){
		case 101: message = "แย่แล้วล่ะ! นิโค่หายตัวไปอีกแล้ว!";break;
		case 102: message = "ขอโทษด้วยนะ เป็นเพราะฉันไม่ได้คอยดูให้ดีเอง";break;
		case 103: message = "เจ้านั่นแอบขึ้นเกวียนมาแคมป์ป่าตั้งแต่ตอนไหนก็ไม่รู้";break;
		case 104: message = "ป่าแถบนี้เต็มไปด้วยอันตราย รีบมาช่วยกันตามหาเถอะ";break;
		case 201: message = "ให้ตายสิ... เจ้าแมวตัวเล็กนั่นเอาอีกแล้ว";break;
		case 202: message = "ดูแล้วน่าจะยังไปได้ไม่ไกลจากตรงนี้เท่าไหร่";break;		
		
		// Codes 211 and 212 form their own band apart from 201–202. Codes 203 through 210 match no
		// case, so a request for 205 returns the empty string.
		case 211: message = "นิโค่เอ๊ย ออกมานี่มา เมี้ยวๆๆๆ ก้าบ!";break;
		case 212: message = "ฉันจะยกการ์ดเทพดินเรืองแสงให้ฟรีเลยนะ ออกมาเถอะนิโค่!";break;
		
		case 301: message = "โว้ว~ ป่านี่สุดยอดไปเลย~!";break;
		case 302: message = "อันตรายหน่อยแต่ที่ซ่อนตัวเยอะแยะไปหมดเลย เมี้ยว!";break;
		case 303: message = "ถ้าเล่นซ่อนหาที่นี่ ยัยฟาจอมเฉื่อยไม่มีทางหาเจอแน่";break;
		case 304: message = "โป้ง! เจอแล้ว!";break;
		case 305: message = "เหวอ~~~!!";break;
		case 306: message = "ท่านเทพลมซันซัน เจอหนูซะแล้ว";break;
		case 307: message = "คราวนี้ตาเจ้าหามั่งแล้วล่ะ ฮิๆๆ";break;
		case 308: message = "นิโค่! ท่านเทพลม! ท่านมาทำอะไรที่นี่เนี่ย!?";break;
		case 309: message = "อ๊ะ พวกพี่ฮีโร่นิ จะมาเล่นด้วยเหรอ?";break;
		case 310: message = "หว๋าย ไม่เอาหรอก เล่นกับเจ้าพวกนี้ไม่สนุกเลย";break;
		case 311: message = "ข้าไปเล่นกับพวกหุ่นเหล็กในป่าทางเหนือยังสนุกกว่าอีก";break;
		case 312: message = "ดะ-เดี๋ยวก่อนท่านซันซัน!...";break;

		}

		return message;
	}
}

[System.Serializable]
public class M925_WrathOfTitan_thai : MonoBehaviour {

	/// <summary>
	/// Bands are 101–107, the single codes 111 and 121, and 201–204. Several literals contain
	/// hyphens between syllables, and case 102 ends with a space. getMessage returns them exactly
	/// as written, without trimming or removing the hyphens.
	/// </summary>
	public static string getMessage(int code){
		string message = string.Empty;

		switch(code){
		case 101: message = "ท่านเทพดินบาเบร๊อค ได้โปรดฟังพวกเราก่อน";break;
		case 102: message = "โฮม! ป่-า-ข-อ-ง-ข้-า-กำ-ลัง-เรียก-ข้า… ";break;
		case 103: message = "ได้โปรดใจเย็นก่อน ทางข้างหน้าอันตรายมาก";break;
		case 104: message = "รอเราส่งข่าวไปให้ท่านโบลดาสและกองทัพก่อนเถิด";break;
		case 105: message = "ข้-า-ร-อ-ม-า-พ-อ-แล้ว-ป่า-ของ-ข้า-กำ-ลัง-เจ็บ-ป-ว-ด";break;
		case 106: message = "ดูเหมือนท่านเทพดินจะโกรธจนไม่ฟังใครแล้ว..";break;
		case 107: message = "พวกเจ้าช่วยตามไปหน่อยได้มั้ย?";break;

		case 111: message = "ระวังตัวด้วย เทพดินโกรธจนเห็นทุกคนเป็นศัตรูไปแล้ว";break;
		case 121: message = "ข้าจะรีบไปตามท่านโบลดาสให้เร็วที่สุด";break;

		case 201: message = "โฮมมมมมมมมม!!!!";break;
		case 202: message = "ป-ะ-ป-ะ-ป่-า-ที่-ส-ว-ย-ง-า-ม-ข-อ-ง-ข้-า!!!!!!";break;
		case 203: message = "พ-ว-ก-ชั่-ว-ร้-า-ย-มั-น-ทำ-เ-จ้-า-ไ-ด้-ยัง-ไ-ง!?";break;
		case 204: message = "ข้-า-จะ-ล้-า-ง-พ-ว-ก-มั-น-อ-อ-ก-ไ-ป-ให้-ห-ม-ด!!!";break;
		}

		return message;
	}
}

[System.Serializable]
public class M926_WhenWindStops_thai : MonoBehaviour {

	/// <summary>
	/// Unlike the other lookups, the result for code 101 depends on shared state. It reads
	/// CharacterData.current.Type at call time, so the same code can return different text as the
	/// current character changes. Codes 102 to 112 are fixed literals that ignore the character.
	/// </summary>
	public static string getMessage(int code){

		string message = string.Empty;

		switch(code){
		// The inner switch compares Type against twelve names using exact, case-sensitive string
		// matching. A type outside that list leaves message empty, as does a differently cased
		// name such as "wolf". CharacterData.current must be set before code 101 is requested,
		// because its Type is read here with no check.
		case 101:	switch(CharacterData.current.Type){
			case "Wolf":		message = "อ๊ะ ข้างหน้ามันเกิดอะไรขึ้น!?";break;
			case "Bison":		message = "!!!";break;
			case "Panda":		message = "โอ๊ะ ข้างหน้านั่นมัน...";break;
			case "Whale":		message = "เกิดอะไรขึ้นข้างหน้าเนี่ย วาฬ!?";break;
			case "Cat":			message = "อ๊ะ ใครมาจัดการพวกหุ่นแทนเราเนี่ย!";break;
			case "Chameleon":	message = "แม่เจ้า.... ข้างหน้านั่นมัน";break;
			case "Rabbit":		message = "ข้างหน้านั่นใครน่ะ คุ้นๆ นะ?";break;
			case "Mole":		message = "กะ- เกิดอะไรขึ้นข้างหน้าเนี่ย ตุ่น!";break;
			case "Monkey":		message = "โอ้ว ข้างหน้าเกิดอะไรขึ้นเนี่ย? เจี๊ยก!";break;
			case "Penguin":		message = "โอ้ว อะไรกันเนี่ย? กวิ้น!";break;
			case "Sheep":		message = "ข้างหน้ามันเกิดอะไรขึ้นคะ!?";break;
			case "Bat":			message = "อ๊ะ ใครมาจัดการพวกหุ่นแทนชั้น!?";break;
			}
			// This break ends the outer case 101 once the inner switch has finished. C# forbids
			// falling from one case section into the next, so it cannot be removed.
			break;
		case 102:	message = "ท่านเทพลมซันซัน !!?";break;
		case 103:	message = "อ้าว? ไง สวัสดีบาเบร๊อค พวกสัตว์หางด้วย";break;
		case 104:	message = "พวกเจ้าก็มาเล่นกับพวกหุ่นเหมือนกันเหรอ? ฮิๆๆ";break;

		case 105:	message = "โ-ฮ-ม-ม-ม-ม-ม!!!! ดี-เ-ล-ย-ซั-น-ซั-น!";break;
		case 106:	message = "เรา-มา-ก-ว-า-ด-ล้-า-ง-พ-ว-ก-มั-น-ให้-ห-ม-ด-กั-น!";break;
		case 107:	message = "..เดี๋ยวก่อน พวกหุ่นขนอะไรมาน่ะ?";break;
		case 108:	message = "นั่นมันชิ้นส่วนของเทพโบราณอีกอันนี่?";break;
		case 109:	message = "อุ๊ย อะไรเนี่ย อยู่ๆ ก็หมดแรงง่า….";break;
		case 110:	message = "โ-ฮ-ม-พ-ลั-ง-ธ-า-ตุ-ข-อ-ง-เ-ร-า-กำ-ลั-ง-โด-น-ดู-ด-ไ-ป..";break;
		case 111:	message = "ท่านซันซัน ท่านบาเบร๊อค!?";break;

		case 112:	message = "…ไ-ม่-ต้-อ-ง-ห่-ว-ง-ข้-า รี-บ-ไ-ป-ช่-ว-ย-ซั-น-ซั-น-ก่-อ-น";break;
		}

		// Any code outside 101–112, for example 100 or 113, reaches this return with message still
		// empty.
		return message;
	}
}
