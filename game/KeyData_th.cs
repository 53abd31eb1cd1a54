/*
 * Maps a key-item code such as "k_dun1" to its Thai description through a single static switch,
 * returning an empty string when the code isn't listed. It follows the same exact-match lookup as
 * the food table, but its entries are prose only and carry no stat tokens. No state is shared
 * between calls, and no setup is needed before calling.
 */
using UnityEngine;
[System.Serializable]
public class KeyData_th : MonoBehaviour {
		/// <summary>
		/// Only codes with the "k_" prefix are listed. A food code such as "d_brd1" passed here
		/// matches nothing and returns the empty default, so callers must send each code to the
		/// table that holds it.
		/// </summary>
		public static string getDes(string nCode)
		{
		// Null and unknown codes both end with this empty string, because no label matches them
		// and the switch has no default branch.
		string resName = string.Empty;
		switch (nCode) {
		 case "k_gld1":
			resName = "แครอนทองคำ ไว้ใช้แลกเปลี่ยน";
			break;
			case "k_gld2":
			resName = "แครอนทองคำขาว ไว้ใช้แลกเปลี่ยน";
			break;
			case "k_gld3":
			resName = "แครอนเพชร ไว้ใช้แลกเปลี่ยน";
			break;
			// The k_dun entries run 1, 2, 3 and then 6, so "k_dun4" and "k_dun5" fall through and
			// return an empty string from this method.
			case "k_dun1":
			resName = "ชิ้นส่วนต้องสาป ใช้เป็นกุญแจเข้า Maoh's Tomb";
			break;
			case "k_dun2":
			resName = "ชาบูๆน้ำแข็ง ใช้เป็นกุญแจเข้า Frozen's Tower";
			break;
			case "k_dun3":
			resName = "ชุดอาหารสุดหรู สูตรลับของ Jamon ใช้เปิดประตูถ้ำ Pirate Cove";
			break;
			case "k_dun6":
			resName = "เหรียญปริศนา ใช้เป็นกุญแจ เชื่อมต่อกับดินแดนลึกลับ";
			break;
			case "k_mdl1":
			resName = "เหรียญกล้าหาญที่ได้จากโบลดาส";
			break;
			case "k_mdl2":
			resName = "เหรียญกล้าหาญที่ได้จากอิทาลุส";
			break;
			case "k_mdl3":
			resName = "เหรียญกล้าหาญที่ได้จากเร็กกุ";
			break;
			// k_mdl4 returns the same text as k_mdl1, and k_let2 through k_let4 share identical
			// text. A description therefore can't be turned back into one unique code.
			case "k_mdl4":
			resName = "เหรียญกล้าหาญที่ได้จากโบลดาส";
			break;
			case "k_mdl5":
			resName = "เหรียญผู้กล้าที่ได้จากโบลดาส อิทาลุส และ เร็กกุ";
			break;
			// The k_bdg codes run from 1 to 11 and each names a different stage, except k_bdg11,
			// which returns only a short generic label.
			case "k_bdg1":
			resName = "ตรารางวัลที่ได้จากฉาก One On One Bout";
			break;
			case "k_bdg2":
			resName = "ตรารางวัลที่ได้จากฉาก Double Duel";
			break;
			case "k_bdg3":
			resName = "ตรารางวัลที่ได้จากฉาก Triple Trouble";
			break;
			case "k_bdg4":
			resName = "ตรารางวัลที่ได้จากฉาก Desert Survival";
			break;
			case "k_bdg5":
			resName = "ตรารางวัลที่ได้จากฉาก SmashBall";
			break;
			case "k_bdg6":
			resName = "ตรารางวัลที่ได้จากฉาก Five On Five";
			break;
			case "k_bdg7":
			resName = "ตรารางวัลที่ได้จากฉาก SmackRun";
			break;
			case "k_bdg8":
			resName = "ตรารางวัลที่ได้จากฉาก Monster Arena";
			break;
			case "k_bdg9":
			resName = "ตรารางวัลที่ได้จากฉาก Surprised Assault";
			break;
			case "k_bdg10":
			resName = "ตรารางวัลที่ได้จากฉาก Decathlon";
			break;
			case "k_bdg11":
			resName = "ตรารางวัล";
			break;
			case "k_trp1":
			resName = "ถ้วยรางวัลที่ได้รับจาก Fire Arena";
			break;
			case "k_trp2":
			resName = "ถ้วยรางวัลที่ได้รับ Battle Colosseum อารีน่า";
			break;
			case "k_trp3":
			resName = "ถ้วยรางวัลที่ได้รับ Training Ground อารีน่า";
			break;
			case "k_trp4":
			resName = "ถ้วยรางวัลที่ได้รับจาก Steel Chaos อารีน่า";
			break;
			case "k_trp5":
			resName = "ถ้วยรางวัลที่ได้รับจาก Desolate War อารีน่า";
			break;
			case "k_trp6":
			resName = "ถ้วยรางวัลที่ได้รับจาก Fallen Shadow อารีน่า";
			break;
			case "k_trp7":
			resName = "ถ้วยรางวัลที่ได้รับจาก Victory Bridge อารีน่า";
			break;
			case "k_trp8":
			resName = "ถ้วยรางวัลที่ได้รับจาก Guild War อารีน่า";
			break;
			// The k_bvt entries line up one-to-one with the k_trp entries by their number suffix,
			// 1 to 8, naming the same arenas. Adding an arena to one group without the other
			// leaves that suffix returning an empty string in the group that lacks it.
			case "k_bvt1":
			resName = "รางวัลปลอบใจที่ได้รับจาก Fire Arena";
			break;
			case "k_bvt2":
			resName = "รางวัลปลอบใจที่ได้รับ Battle Colosseum อารีน่า";
			break;
			case "k_bvt3":
			resName = "รางวัลปลอบใจที่ได้รับ Training Ground อารีน่า";
			break;
			case "k_bvt4":
			resName = "รางวัลปลอบใจที่ได้รับจาก Steel Chaos อารีน่า";
			break;
			case "k_bvt5":
			resName = "รางวัลปลอบใจที่ได้รับจาก Desolate War อารีน่า";
			break;
			case "k_bvt6":
			resName = "รางวัลปลอบใจที่ได้รับจาก Fallen Shadow อารีน่า";
			break;
			case "k_bvt7":
			resName = "รางวัลปลอบใจที่ได้รับจาก Victory Bridge อารีน่า";
			break;
			case "k_bvt8":
			resName = "รางวัลปลอบใจที่ได้รับจาก Guild War อารีน่า";
			break;
			// The k_dtk codes 1 to 5 describe the same kind of ticket and differ only in the
			// seating tier each string names.
			case "k_dtk1":
			resName = "ตั๋วเข้าชมการแสดงประจำปี แบบยืนแออัดหลบเสา";
			break;
			case "k_dtk2":
			resName = "ตั๋วเข้าชมการแสดงประจำปี ราคาแสนประหยัด แบบนั่งพื้น";
			break;
			case "k_dtk3":
			resName = "ตั๋วเข้าชมการแสดงประจำปี แบบนั่งเบียดโซน B";
			break;
			case "k_dtk4":
			resName = "ตั๋วเข้าชมการแสดงประจำปี ขั้นหนึ่งโซน A หน้าสุด";
			break;
			case "k_dtk5":
			resName = "ตั๋วเข้าชมการแสดงประจำปี ชั้นลอยห้อง VIP";
			break;
			case "k_gdp1":
			resName = "กระดาษผลสอบของเหล่าหาง กับคะแนนที่เป็นความลับส่วนตัว";
			break;
			case "k_tlm1":
			resName = "เครื่องรางที่มอบแก่ชาวเทมาซอน ที่ร่ายรำได้เป็นเลิศ";
			break;
			case "k_tlm2":
			resName = "เครื่องรางสำหรับนักรบ ที่ร่วมปกป้องวังไข่มุก";
			break;
			case "k_let1":
			resName = "จดหมายแนะนำตัวสำหรับแม่ทัพโบลดาส";
			break;
			case "k_let2":
			resName = "เอกสารสำหรับแม่ทัพโบลดาส";
			break;
			case "k_let3":
			resName = "เอกสารสำหรับแม่ทัพโบลดาส";
			break;
			case "k_let4":
			resName = "เอกสารสำหรับแม่ทัพโบลดาส";
			break;
			case "k_lbx1":
			resName = "กล่องข้าวปิ่นโตฝีมือคุณหลินหลิน";
			break;
			case "k_crd1":
			resName = "ไพ่สะสมรูปแครอน ที่ได้มาจากแมวน้อย";
			break;
			case "k_crd2":
			resName = "บัตรสมาชิกของห้องสมุด";
			break;
			case "k_cwn1":
			resName = "เขาทองคำของโชกุนบั๊ค";
			break;
			case "k_cwn2":
			resName = "มงกุฎน้ำของจักรพรรดิวิซซี่";
			break;
			case "k_cwn3":
			resName = "มงกุฎหนามของราชาฟักทอง";
			break;
			case "k_cwn4":
			resName = "มงกุฎกลับหัวของ Germanotta";
			break;
			case "k_bok1":
			resName = "คัมภีร์วิชาลับของปรมาจารย์เต่า";
			break;
			case "k_tol1":
			resName = "แว่นขยายอันเล็กๆ";
			break;
			case "k_tol2":
			resName = "แว่นของกาซ่า";
			break;
			case "k_wep1":
			resName = "หอกชั้นดีจากร้านของอาเบ็ตต์";
			break;
			case "k_wep2":
			resName = "หอกระดับสูงจากร้านของอาเบ็ตต์";
			break;
			case "k_wep3":
			resName = "หอกทำพิเศษจากร้านของอาเบ็ตต์";
			break;
			case "k_shd1":
			resName = "โล่ชั้นดีจากร้านของสไตน์";
			break;
			case "k_shd2":
			resName = "โล่ระดับสูงจากร้านของสไตน์";
			break;
			case "k_shd3":
			resName = "โล่ทำพิเศษจากร้านของสไตน์";
			break;
			case "k_stm1":
			resName = "ตราปั๊มรูปไคเซอร์ต้นแบบ";
			break;
}
	// The text from the single matching case is returned unchanged; nothing is trimmed or
	// formatted after the switch.
	return resName;
	}
}
