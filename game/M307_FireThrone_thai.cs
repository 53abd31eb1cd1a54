/*
 * Maps cue codes 1 through 25, with no gaps, to Thai lines through a static switch. No default
 * assigns msg, so codes outside that range, such as 0 or 26, return null. Because the codes run in
 * unbroken order, a caller can step through them one by one.
 */
using UnityEngine;

public class M307_FireThrone_thai : MonoBehaviour {

	public static string getMessage(int code)
	{
		string msg = null;
		switch(code)
		{
		case 1:
            msg = "เจ้าเป็นใคร!? มารบกวนข้าถึงที่นี่!";
			break;
		case 2:
            msg = "ข้าคือเทพไฟ มุราดิน ผู้ปกครองธาตุเพลิงและดินแดนแห่งนี้";
			break;
		case 3:
            msg = "เจ้าผู้มาท้าทายข้า จงประกาศชื่อของเจ้ามา!";
			break;

        case 4:
            msg = "ขอคารวะท่านเทพไฟ ผู้สะกดพลังแห่งไฟไว้ใต้น้ำแข็งแห่งนี้";
			break;
        case 5:
            msg = "พวกเราไม่ได้มีเจตนามารบกวนท่าน แต่หากมีธุระสำคัญ";
			break;
        case 6:
            msg = "พวกเราเป็นผู้นำสาส์นของท่านอเคเชีย";
			break;
		// Cue 7 ends with ".." and cue 8 completes it, so showing 7 without 8 leaves the line
		// unfinished.
		case 7:
            msg = "ขณะนี้เหตุการณ์ร้ายครั้งสำคัญ ที่จะเปลี่ยนชะตาชีวิตของสรรพสิ่ง..";
			break;
		case 8:
            msg = "กำลังใกล้เข้ามา";
			break;
        case 9:
            msg = "ท่านเทพแสงได้มองเห็นว่าทางเดียวที่จะหยุดยั้งมหันตภัยครั้งนี้ได้";
			break;
        case 10:
            msg = "คือพลังของเทพทั้งหกและความร่วมมือของเหล่าสัตว์ทั้งมวล";
			break;
        case 11:
            msg = "ท่านเทพแสงจึงส่งพวกเรามาขอความร่วมมือจากท่าน";
			break;
        case 12:
            msg = "หึ เวลานี้มาถึงแล้วสิ!";
			break;
		case 13:
            msg = "อเคเชียเคยเตือนข้าเรื่องเหตุการณ์นี้เมื่อนานมาแล้ว";
			break;
		case 14:
            msg = "ตอนนั้นอเคเชียยังหวังว่าโชคชะตาอาจจะพลิกผันเปลี่ยนไปทางอื่น";
			break;
		case 15:
            msg = "แต่ถ้าอเคเชียให้พวกเจ้านำสาส์นมาเช่นนี้...";
			break;
		case 16:
            msg = "แสดงว่าสงครามครั้งนี้คงไม่มีทางหลีกเลี่ยงได้แล้ว";
			break;
		case 17:
            msg = "ฮ่าๆๆๆ ข้ารอเวลานี้มานานแล้ว!";
			break;
		// Cues 18 through 20 work the same way: 18 ends in "..." and 19 and 20 carry the sentence
		// on.
		case 18:
            msg = "เจ้าสามารถไปบอกอเคเชียได้ว่า...";
			break;
		case 19:
            msg = "ดาบไฟของข้าพร้อมจะเผาทำลายทุกอริศัตรูที่กล้าเข้ามาขวางหน้า";
			break;
		case 20:
            msg = "ทัพของอเคเชียทุกเมื่อ!";
			break;
		case 21:
            msg = "พวกเจ้าคงเป็นเหล่าผู้กล้าที่อเคเชียคัดมา";
			break;
		case 22:
            msg = "เท่าที่ข้าดูเจ้ายังอยู่ห่างไกลจากที่อเคเชียคาดหวังไว้นัก";
			break;
		case 23:
            msg = "ไปเถิด จงเดินทางไปหาเทพตนอื่น พลังของข้าพร้อมอยู่กับเจ้าเสมอ";
			break;
		case 24:
            msg = "ขอให้เพลิงในใจเจ้าจงลุกไหม้ไม่ย่อท้อต่ออุปสรรคใดๆ";
			break;
		case 25:
            msg = "ข้าจะรอวันที่จะได้พบกับพวกเจ้าอีกบนสนามรบ!";
			break;
		}
		return msg;
	}
}
