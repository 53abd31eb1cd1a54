/*
 * Maps an integer code to a fixed Thai message for the auction screen, or to null when no case
 * matches. Codes 101–110 are short vendor lines, and 1000 and -1000 are list status lines. Codes
 * 1001–1040 report the outcomes of bids, sales, buyouts, cancellations and payouts. The method is
 * static and reads no fields, so it can be called without an instance of the component, and the
 * same code always gives the same text.
 */
using System;
using UnityEngine;

[System.Serializable]
public class AuctionGui_thai : MonoBehaviour {
	//class and func
	public static string getMessage(int code) {
		// Stays null for any code outside the listed cases, such as 1019, 1030 or 1039, so callers
		// must handle null before displaying or concatenating the result.
		string str = null;
		switch(code) {
		// 101 and 105 share one line, as do 102 and 104, and 108 and 110, so the ten codes 101–110
		// give only seven distinct lines.
		case 101:
			str = "เร่เข้ามาๆ ช้าหมดอดของดีไม่รู้ด้วยจ้า";
			break;
		case 102:
			str = "ของดีของหายากมากมาย ขอเชิญมาร่วมประมูลกันจ้า!";
			break;
		case 103:
			str = "คิ คิ คิ เร่เข้ามาๆ";
			break;
		case 104:
			str = "ของดีของหายากมากมาย ขอเชิญมาร่วมประมูลกันจ้า!";
			break;
		case 105:
			str = "เร่เข้ามาๆ ช้าหมดอดของดีไม่รู้ด้วยจ้า";
			break;
		case 106:
			str = "ขอบคุณที่ใช้บริการจ้า คิ คิ";
			break;
		case 107:
			str = "นี่แหละสังเวียนของเหล่านักธุรกิจ! คิ คิ";
			break;
		case 108:
			str = "ขอบคุณที่ใช้บริการจ้า";
			break;
		case 109:
			str = "ขอให้รวย!ขอให้รวย!";
			break;
		case 110:
			str = "ขอบคุณที่ใช้บริการจ้า";
			break;
		case 1000:
			str = "..กำลังอัพเดทรายการประมูล";
			break;
		// The only negative code. It pairs with 1000, which says the list is being refreshed,
		// while this one says the item was not found in the list.
		case -1000:
			str = "..ไม่เจอไอเท็มในรายการประมูล";
			break;
		case 1001:
			str = "เงิน gil ไม่พอทำการประมูล";
			break;
		case 1002:
			str = "ไม่สามารถประมูลทับไอเท็มที่ชนะอยู่ได้";
			break;
		case 1003:
			str = "ไม่สามารถประมูลของได้เกินคราวละ 10 อย่าง";
			break;
		case 1004:
			str = "เงิน gil ไม่พอทำการซื้อไอเท็มที่เลือก";
			break;
		case 1005:
			str = "เงิน jil ไม่พอจ่ายค่าบริการวางขาย";
			break;
		case 1006:
			str = "ไม่สามารถขายของประมูลได้เกินคราวละ 10 อย่าง";
			break;
		case 1007:
			str = "ไม่สามารถจบการประมูลได้เพราะยังไม่มีคนซื้อ";
			break;
		case 1008:
			str = "ไม่เจอไอเท็มที่ต้องการในตลาดประมูล";
			break;
		// This text ends with a separator, as 1023 and 1031 do, so an amount joined after it reads
		// as its value.
		case 1009:
			str = "ได้รับเงินคือจากการแพ้ประมูล : ";
			break;
		case 1010:
			str = "การรับส่งข้อมูลผิดพลาด!";
			break;
		case 1011:
			str = "ราคาที่เสนอประมูลชนะแล้ว!";
			break;
		case 1012:
			str = "ไอเท็มที่เลือกถูกซื้อขาดหรือไม่อยู่ในการประมูล";
			break;
		case 1013:
			str = "เสนอราคาไม่สำเร็จ มีคนเสนอราคาที่สูงกว่า!";
			break;
		case 1014:
			str = "เสนอราคาไม่สำเร็จ การรับส่งข้อมูลผิดพลาด";
			break;
		case 1015:
			str = "ของถูกนำออกจากรายการซื้อแล้ว";
			break;
		case 1016:
			str = "การรับส่งข้อมูลผิดพลาด!";
			break;
		case 1017:
			str = "ไอเท็มได้ถูกซื้อขาดแล้ว!";
			break;
		case 1018:
			str = "ซื้อขาดไอเท็มไม่สำเร็จ!";
			break;
		case 1021:
			str = "ไอเท็มของคุณได้ถูกนำออกสู่รายการประมูลแล้ว!";
			break;
		case 1022:
			str = "เกิดข้อผิดพลาด ไม่สามารถประมูลไอเท็มชิ้นนั้นได้";
			break;
		case 1023:
			str = "การประมูลถูกปิดแล้ว ได้รับเงิน : ";
			break;
		case 1024:
			str = "เกิดข้อผิดพลาด ไม่สามารถจบการประมูลได้";
			break;
		case 1025:
			str = "การประมูลถูกยกเลิกแล้ว เสียค่ายกเลิก 50 jil";
			break;
		case 1026:
			str = "ไม่พบไอเท็มที่เลือก";
			break;
		case 1027:
			str = "เกิดข้อผิดพลาด ไม่สามารถยกเลิกการประมูลได้";
			break;
		case 1031:
			str = "ได้รับเงิน ";
			break;
		case 1032:
			str = "เกิดข้อผิดพลาด คุณเคยได้รับเงินจากการประมูลนี้ไปแล้ว";
			break;
		case 1033:
			str = "เกิดข้อผิดพลาด ไม่สามารถรับเงินจากการประมูลได้";
			break;
		case 1034:
			str = "ได้รับของจากการประมูลแล้ว";
			break;
		case 1035:
			str = "เกิดข้อผิดพลาด คุณเคยได้รับของการประมูลนี้ไปแล้ว";
			break;
		case 1036:
			str = "เกิดข้อผิดพลาด ไม่สามารถรับของจากการประมูลได้";
			break;
		case 1037:
			str = "ได้รับของคืนกลับมาแล้ว";
			break;
		case 1038:
			str = "เกิดข้อผิดพลาด ไม่สามารถรับของจากการประมูลได้";
			break;
		// Unlike the others, this one starts with a space, so it reads correctly when other text
		// is joined in front of it.
		case 1040:
			str = " เสนอราคาตัดหน้าคุณ!";
			break;
		}
		return str;
	}
}
