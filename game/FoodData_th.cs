/*
 * Maps an item code string to a fixed Thai description for that food or drink, through one static
 * lookup with no shared state. The caller passes a code such as "d_brd1" and gets back the text
 * assigned in the matching switch case, or an empty string when no case matches. The stat changes
 * inside each description, like "+20hp", are only part of the text and are never parsed or applied
 * here. Nothing has to be set up before calling it.
 */
using UnityEngine;
/// <summary>
/// The attribute sits on a MonoBehaviour subclass that has no instance fields, and getDes is
/// static, so callers use FoodData_th.getDes(code) without attaching the component to any scene
/// object.
/// </summary>
[System.Serializable]
public class FoodData_th : MonoBehaviour {
		/// <summary>
		/// The switch compares the whole string exactly, using ordinal and case-sensitive matching.
		/// "d_brd1" returns the bread text, while "D_BRD1", "d_brd1 " with a trailing space, or
		/// "brd1" match no case and fall through to the empty default. Callers must pass codes in
		/// exactly the lower-case form used in the labels.
		/// </summary>
		public static string getDes(string nCode)
		{
		// The empty string is the result for every code not listed. That includes null, because a
		// switch on a null string matches none of the constant labels and control goes straight to
		// the return. string.IsNullOrEmpty on the result tells a caller the code is unknown.
		string resName = string.Empty;
		// Each case label must be unique or the file won't compile, so adding a code that is
		// already present fails at build time. The order of cases doesn't change any result. Codes
		// follow the pattern "d_" plus a three-letter group plus a number, and each group is
		// numbered from 1 upward.
		switch (nCode) {
		 // Each case only assigns one string and breaks. No case falls through or runs extra
		 // logic, so editing a description can't affect any other code's result.
		 case "d_hrb1":
			resName = "สมุนไพรสีแดง ส่วนผสมสำคัญสำหรับยากระต่าย +20hp";
			break;
			case "d_hrb2":
			resName = "สมุนไพรสีฟ้า ส่วนผสมสำคัญสำหรับยากระต่าย +5mp +5sp";
			break;
			case "d_grb1":
			// Modifiers in the text can be negative as well as positive. Here "+20hp -20mp -15sp"
			// lowers two values, and the signs appear exactly as written for whatever displays the
			// string.
			resName = "อะไรสักอย่างที่ทำให้ท้องเสีย +20hp -20mp -15sp";
			break;
			case "d_brd1":
			resName = "ก้อนขนมปังเนื้อนุ่ม +20hp";
			break;
			case "d_brd2":
			resName = "แถวขนมปังเนื้อนุ่ม +15hp +10mp";
			break;
			case "d_bun1":
			resName = "ซาลาเปาไม่มีไส้ +25hp +5sp";
			break;
			case "d_bun2":
			resName = "ซาลาเปาไส้ครีม +25hp +5mp";
			break;
			case "d_bun3":
			resName = "ซาลาเปาไส้เนื้อสับ ตำรับดั้งเดิม +25hp +5atk";
			break;
			case "d_cak1":
			resName = "ชีสเค้ก หอมหวาน +10hp +15mp +5cha";
			break;
			case "d_cak2":
			resName = "เค้กผลไม้ หอมหวานนุ่มละลายบนลิ้น +15hp +20mp +5lck";
			break;
			case "d_cak3":
			resName = "สตรอเบอรี่ชีสเค้ก สดใหม่ +10hp +20mp +5sp +5int";
			break;
			case "d_cak4":
			resName = "เค้กชอคโกแลต 3ชนิด +5hp +30mp +5sp +5int";
			break;
			case "d_cak5":
			// This entry and d_cak6 name a status, "bless1" or "bless4", instead of listing
			// numeric stat changes. The string only describes the effect; granting the status
			// isn't done by this method.
			resName = "ขนมไหวัพระจันทร์ ให้สถานะ bless1";
			break;
			case "d_cak6":
			resName = "ขนมไหวัพระจันทร์ไข่แดง สูตรเด็ดลับเฉพาะจาม่อน ให้สถานะ bless4";
			break;
			case "d_cak7":
			resName = "ขนมเค้กวันเกิด +120hp +60mp +12sp";
			break;
			case "d_cnd1":
			resName = "อมยิ้ม +10mp +2int";
			break;
			case "d_cnd2":
			// Stat tokens are free-form: this one has a space between the number and the stat
			// ("+20 mp"), while most entries write "+20mp". d_cnd2 and d_cnd5 also begin with the
			// same item wording and differ only in the amount (+20 against +50).
			resName = "ลูกกวาดสีสวย +20 mp";
			break;
			case "d_cnd3":
			resName = "ลูกกวาดแท่ง +30 mp";
			break;
			case "d_cnd4":
			resName = "ถุงขนมลูกกวาด +40 mp";
			break;
			case "d_cnd5":
			resName = "ลูกกวาดสีสวย +50 mp";
			break;
			case "d_cnd6":
			resName = "เซ็ทขนมสำหรับเทศกาลเทลโลวีน +150 hp +150 mp";
			break;
			case "d_chs1":
			resName = "ก้อนชีส +10hp +10mp +3sp";
			break;
			case "d_drk1":
			resName = "น้ำดื่ม +2sp";
			break;
			case "d_drk2":
			resName = "น้ำแครอท +15hp +10sp +2vit";
			break;
			case "d_drk3":
			resName = "น้ำผลไม้ผสม +10hp +10sp +10mp +3vit";
			break;
			case "d_drk4":
			resName = "น้ำมะพร้าว +10sp +2def";
			break;
			case "d_drk5":
			resName = "ชาสำหรับดื่ม +20sp ช่วยรักษาอาการงงงวย";
			break;
			case "d_drk6":
			resName = "กาแฟพร้อมดื่ม +15mp +15sp ทำให้ตื่น";
			break;
			case "d_drk7":
			resName = "เบียร์วุ้นเย็นเจี๊ยบ +20hp +10sp ทำให้เมา";
			break;
			case "d_drk8":
			resName = "เหล้าวอดก้า ออนเดอะร๊อค +20sp ทำให้เมา";
			break;
			case "d_drk9":
			resName = "เหล้าองุ่น หมักในถังไม้โอ๊ค +15mp +15sp ทำให้เมา";
			break;
			case "d_drk10":
			resName = "น้ำแตงโม สดชื่นดับกระหาย +20sp +30hp";
			break;
			case "d_drk11":
			// Letter case of stat names varies between entries ("+50HP +10Lck" here, "+20hp"
			// elsewhere). Any matching on these tokens done from the returned text would have to
			// ignore case.
			resName = "น้ำผลไม้หมักสูตรเฉพาะ ร้อนแรงปานจะพ่นไฟได้ +50HP +10Lck";
			break;
			case "d_mlk1":
			resName = "นม +5hp +5def";
			break;
			case "d_tea1":
			resName = "ชานมไข่มุกรสสตรอเบอรี่  หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Atk";
			break;
			case "d_tea2":
			resName = "ชานมไข่มุกรสช็อคโกแล็ต หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Def";
			break;
			case "d_tea3":
			resName = "ชานมไข่มุกรสเผือก หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Agi";
			break;
			case "d_tea4":
			resName = "ชานมไข่มุกรสกาแฟ หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Vit";
			break;
			case "d_tea5":
			resName = "ชานมไข่มุกรสชาเชียว หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Int";
			break;
			case "d_tea6":
			resName = "ชานมไข่มุกรสกล้วย หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Cha";
			break;
			case "d_tea7":
			resName = "ชานมไข่มุกรสนมเย็น หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Tal";
			break;
			case "d_tea8":
			resName = "ชานมไข่มุกรสนมสด หาดื่มได้เฉพาะร้าน iFam เท่านั้น +20Lck";
			break;
			case "d_dst1":
			resName = "วิปครีม +15mp";
			break;
			case "d_dst2":
			resName = "ชอคโกแลต +10hp +5mp";
			break;
			case "d_dst3":
			resName = "เยลลี่ผลไม้ เย็นๆชื่นใจ  +15mp";
			break;
			case "d_dst4":
			resName = "กล้วยชอคโกแลต +25hp +10mp";
			break;
			case "d_dst5":
			resName = "ขนมปังกล้วยชอคโกแลต โรยหน้าถั่วทอด +40hp +15mp";
			break;
			case "d_dst6":
			resName = "ไอศกรีมกล้วยซันเดย์ +80hp +30mp";
			break;
			case "d_dst7":
			resName = "ไอศกรีมสตรอเบอรี่ซันเดย์ +80hp +30mp +5sp";
			break;
			case "d_dst8":
			resName = "ไอศกรีมซันเดย์รูปเพนกวิ้น เย็นขึ้นสมอง +80hp +30mp +5sp";
			break;
			case "d_egg1":
			resName = "ไข่ฟีนิกซ์ใบเล็ก +10hp";
			break;
			case "d_egg2":
			resName = "ไข่ฟีนิกซ์ปลอม.. +5 Hp";
			break;
			case "d_egg3":
			resName = "ไข่ฟีนิกซ์ขนาดยักษ์ +20hp";
			break;
			case "d_egg4":
			resName = "ไข่ประหลาด +20hp +5mp +5sp";
			break;
			case "d_flr1":
			resName = "แป้งสาลี +5hp";
			break;
			case "d_frt1":
			resName = "กล้วย +5mp";
			break;
			case "d_frt2":
			resName = "สตรอเบอรี่ +5sp +5mp";
			break;
			case "d_frt3":
			resName = "มะพร้าวขูด +5hp +5sp";
			break;
			case "d_frt4":
			resName = "ผลไม้ยักษ์  +20hp +5mp +5sp";
			break;
			case "d_frt5":
			resName = "ผลไม้รวม +5sp +5mp +5hp";
			break;
			case "d_frt6":
			resName = "แตงโมเนื้อแดงหวานฉ่ำ ทานตอนร้อนๆจะสดชื่นมาก +10SP";
			break;
			case "d_ice1":
			resName = "ก้อนน้ำแข็ง +10mp";
			break;
			case "d_jar1":
			resName = "น้ำผึ้งหวานๆ +2hp +5mp";
			break;
			case "d_jar2":
			resName = "แยมมะนาว เปรี้ยวหวานอร่อย +15hp +15mp";
			break;
			case "d_jar3":
			resName = "แยมสตรอเบอรี่ สีเหมือนทับทิม +12hp +12sp";
			break;
			case "d_met1":
			resName = "เนื้อ +25hp +2atk";
			break;
			case "d_met2":
			resName = "เนื้อลายหินอ่อน +25hp +3sp";
			break;
			case "d_met3":
			resName = "เนื้อสัตว์ประหลาด +15hp -10sp -10mp +20atk";
			break;
			case "d_met4":
			resName = "เนื้อปู +20hp +5atk";
			break;
			case "d_met5":
			resName = "เนื้อซาลามี  +40hp +2sp +5atk";
			break;
			case "d_met6":
			resName = "เบคอน  45hp +5atk";
			break;
			case "d_met7":
			resName = "เนื้อเสต็กย่าง แบบสุกกำลังดี +80hp +10atk +2def";
			break;
			case "d_met8":
			resName = "เนื้อบาร์บีคิว ย่างไฟแรงซอสซึมเข้าเนื้อ +150hp +10atk +10def";
			break;
			case "d_met9":
			resName = "เนื้อเสต็กย่าง เสิร์ฟมาบนกระทะเหล็กร้อนๆ +360hp";
			break;
			case "d_met10":
			resName = "ไส้กรอกแสนอร่อย จริงๆนะ +20hp +5atk";
			break;
			case "d_met11":
			resName = "เนื้อปูชิ้นใหญ่มาก กินคนเดียวไม่หมดแน่นอน +200HP";
			break;
			case "d_met12":
			// The larger dishes carry much bigger values, such as "+300HP +40agi". Some tokens
			// also use the longer stat abbreviations (agi, lck, def, atk) that appear across the
			// table.
			resName = "เสต็กเนื้อปูราดซอสไซเดอร์ อร่อยปานจะลอยได้ +300HP +40agi";
			break;
			case "d_met13":
			resName = "เนื้อตุ๋นสตูว์ผสมไซเดอร์ โชคดีที่ได้กินจริงๆ +300HP +40lck";
			break;
			case "d_nod1":
			resName = "เส้นก๋วยเตี๋ยว +10hp +5sp";
			break;
			case "d_nod2":
			resName = "ก๋วยเตี๋ยวแกงกะหรี่ โรยหน้าด้วยหอมเจียว +30hp +15sp";
			break;
			case "d_nod3":
			// Some entries add a "Ko" token alongside the stats. Its spacing and case vary, as in
			// "รักษา10Ko" here against "รักษา 2ko" in d_oil1, so the text shouldn't be relied on
			// for a fixed layout.
			resName = "ขนมจีนแกงเขียวหวาน รสกลมกล่อม +30hp รักษา10Ko +5tal";
			break;
			case "d_nod4":
			resName = "บะหมี่ใส่ไข่ต้มซีอิ๊ว +40hp +15def";
			break;
			case "d_nod5":
			resName = "บะหมี่เนื้อย่าง หอมกลิ่นเนื้อน้ำซุปเข้มข้น +50hp +5atk +15def";
			break;
			case "d_nod6":
			resName = "บะหมี่ต้มยำนรก เผ็ดจนต้องร้องโวยวาย +80hp +5atk +15def";
			break;
			case "d_nod7":
			resName = "ปลาเส้นอบร้อน หอมฟุ้งน่าทาน +30HP +30MP +5SP +40cha";
			break;
			case "d_nod8":
			resName = "ปลาเส้นทอด อุดมด้วยไขมันให้ความอบอุ่น  +30HP +30MP +5SP +40def";
			break;
			case "d_nut1":
			resName = "ถั่วลิสง +2hp +2mp";
			break;
			case "d_nut2":
			resName = "ถั่วลันเตา  +1hp +3mp";
			break;
			case "d_oil1":
			resName = "น้ำมันพืช +10hp รักษา 2ko";
			break;
			case "d_oil2":
			resName = "น้ำมันงา +10mp รักษา 5ko";
			break;
			case "d_oil3":
			resName = "น้ำมันพริกเผาเผ็ดเอาเรื่อง +5sp รักษา 5ko";
			break;
			case "d_ric1":
			resName = "ข้าวสวยหอมกรุ่่น +15hp";
			break;
			case "d_ric2":
			resName = "ข้าวไข่เจียวราดซอส กินได้ทุกวันไม่มีเบื่อ +45hp";
			break;
			case "d_ric3":
			resName = "ข้าวผัดเจ เพื่อสุขภาพสีสันสวยงาม +30Hp +2Def +5int +5tal รักษา10Ko";
			break;
			case "d_ric4":
			resName = "ข้าวผัดกระเทียมกับต้นหอม+30hp +10def";
			break;
			case "d_ric5":
			resName = "หมูกระเทียมพริกไทยไข่ดาว รสเข้มข้นเผ็ดร้อน +65hp +10atk";
			break;
			case "d_ric6":
			resName = "กะเพราไข่ดาว ราดมาบนข้าวสวยร้อนๆ +65hp +10atk";
			break;
			case "d_ric7":
			resName = "ข้าวผัดซาลามี่อย่างดี โรยเกลือนิดๆ  +155hp +10atk +5def";
			break;
			case "d_ric8":
			resName = "ข้าวผัดปู ผัดไฟแรงเมล็ดข้าวเป็นสีทอง +185hp +15def";
			break;
			case "d_ric9":
			resName = "ข้าวผัดอเมริกัน อาหารมายาตั้งชื่อตามเมืองโบราณ +250hp +20atk";
			break;
			case "d_ric10":
			resName = "ข้าวผัดใส่ชีสสีทองในตำนาน วิธีทำยังเป็นปริศนา +300hp รักษา 40ko";
			break;
			case "d_sld1":
			resName = "สลัดผักสดกรอบจากผักชั้นดี +15hp +5vit รักษา5ko";
			break;
			case "d_sld2":
			resName = "สลัดผลไม้กินแล้วสดชื่น +30hp +10def รักษา5ko";
			break;
			case "d_sld3":
			resName = "สลัดซีฟู้ดหอมกลิ่นอายทะเล +40hp +10def +3vit";
			break;
			case "d_sld4":
			resName = "ส้มตำ เปรี้ยวหวานเผ็ดแซ่บ +20HP +20def +20agi -15atk รักษา 15ko";
			break;
			case "d_sld5":
			resName = "อาหารจานผักขนาด “อุลตร้าสเปเชี่ยลบิ๊กเบิ้ม” ทานยังไงก็ไม่หมด +250Hp +120Mp +30Sp";
			break;
		case "d_snk1":
			resName = "ขนมถุง เอาไว้กินกับเพื่อน +20Hp";
			break;
			case "d_snk2":
			resName = "ปลาเส้นวาฬสะเทิ้นน้ำ เพนกวิ้นทุกตัวควรมีติดตัวไว้ +30MP +5SP +10tal";
			break;
			case "d_snw1":
			resName = "แซนวิชเนยถั่วกับแยมสตอเบอรี่ +30Hp +30vit";
			break;
			case "d_snw2":
			resName = "เบคอนแซนวิชกรอบๆใส่ชีส +50Hp +15Def +40Vit";
			break;
			case "d_snw3":
			resName = "ซาลามี่เบอเกอร์สูตรพิเศษของเชฟ +80Hp +20Atk +20Vit";
			break;
			case "d_snw4":
			resName = "แฮมเบอเกอร์เสต็กหนาพิเศษราดซอสสูตรลับ +250Hp +35Atk -20Def";
			break;
			case "d_snw5":
			resName = "ไส้กรอกประกบขนมปัง ราดด้วยมายองเนส +150HP +40Atk";
			break;
			case "d_snw6":
			resName = "ไส้กรอกประกบขนมปัง ราดด้วยซอสพริกจัดจ้าน +150HP +40Tal";
			break;
			case "d_sop1":
			// A single amount can apply to several stats joined by slashes. "+5Int/Cha/Tal/Lck"
			// gives the same +5 to four names written as one token.
			resName = "ซุปผัก กินแล้วฉลาด +20Hp +5Int/Cha/Tal/Lck รักษา5ko";
			break;
			case "d_sop2":
			resName = "ซุปหัวหอม กินแล้วเพิ่มพลัง +20Hp +5Atk/Def/Agi/Vit รักษา5ko";
			break;
			case "d_sop3":
			// d_sop3 has no stat token and ends in a trailing space, and d_veg19 has no stat token
			// at all. A description can therefore be non-empty yet carry no numbers.
			resName = "ซุปเห็ดที่ท่าทางไม่น่าไว้ใจ ";
			break;
			case "d_sop4":
			resName = "แกงเขียวหวาน +50Hp +10Int/Cha/Tal/Lck";
			break;
			case "d_sop5":
			resName = "ต้มยำซีฟู้ดใส่เครื่องเพียบ +50Hp +10Atk/Def/Agi/Vit";
			break;
			case "d_sop6":
			resName = "ซุปขั้วโลกเหนือ ทานแล้ว หนาวไปถึงขั้วหัวใจ +150hp";
			break;
			case "d_sop7":
			// The d_sop7 to d_sop9 entries use the wording "all stat" with one amount (+5, +15,
			// +30) instead of naming each stat.
			resName = "ซุปเครื่องในตุ๋นเพื่อสุขภาพ +5 all stat";
			break;
			case "d_sop8":
			resName = "ซุปโสมสูตรเก่าแก่ อุดมไปด้วยสมุนไพร +15 all stat";
			break;
			case "d_sop9":
			resName = "ซุบพระกระโดดกำแพง ในตำนานผสมถั่งเช้า +30 all stat";
			break;
			case "d_spc1":
			resName = "เกลือแสนเค็ม +2mp";
			break;
			case "d_spc2":
			resName = "พริกไทยอย่างดี +3sp";
			break;
			case "d_spc3":
			resName = "น้ำตาล +2mp";
			break;
			case "d_spc4":
			resName = "เครื่องแกง +5hp";
			break;
			case "d_spg1":
			resName = "สปาเก็ตตี้ซอสมะเขีิอเทศ +100hp +15mp +10Int";
			break;
			case "d_spg2":
			resName = "สปาเก็ตตี้ชีสครีมนุ่มลิ้น +100hp +15mp +5Tal +10Lck";
			break;
			case "d_spg3":
			resName = "ผัดสปาเก็ตตี้นโปเลียนเครื่องไม่อั้นปรุงรสกำลังดี +150hp +20mp +10Tal +5Int";
			break;
		case "d_src1":
			resName = "ซอสมะเขือเทศ +2hp";
			break;
			case "d_src2":
			resName = "ซอสมายองเนส +2hp";
			break;
			case "d_src3":
			resName = "ซอสพริก +2sp";
			break;
			case "d_veg1":
			resName = "ใบจากหัวแครอท +1hp";
			break;
			case "d_veg2":
			resName = "หัวแครอท +3hp";
			break;
			case "d_veg3":
			resName = "หัวแครอทหายากสีม่วง +30hp";
			break;
			case "d_veg4":
			resName = "ใบพริกหยวก +3mp";
			break;
			case "d_veg5":
			resName = "หัวพริกหยวก +5mp";
			break;
			case "d_veg6":
			resName = "ดอกต้นกระบองเพชร +10sp";
			break;
			case "d_veg7":
			resName = "ต้นกระบองเพชร +3sp";
			break;
			case "d_veg8":
			resName = "ใบผักกาด +5hp +2def";
			break;
			case "d_veg9":
			resName = "ผลมะเขือเทศ +3hp +3mp";
			break;
			case "d_veg10":
			resName = "พริก +5hp";
			break;
			case "d_veg11":
			resName = "หัวหอม +5mp -5sp";
			break;
			case "d_veg12":
			resName = "กระเทียม  +5sp -5mp";
			break;
			case "d_veg13":
			resName = "หัวแครอทขนาดบิ๊กเบิ้ม +250hp";
			break;
			case "d_veg14":
			resName = "พริกหยวกขนาดบิ๊กเบิ้ม +120mp";
			break;
			case "d_veg15":
			resName = "ลูกมะพร้าวขนาดบิ๊กเบิ้ม +30sp";
			break;
			case "d_veg16":
			resName = "เห็ดสีเขียวจากฟังก้อน มีพิษร้ายแรง +250HP";
			break;
			case "d_veg17":
			resName = "เห็ดสีแดงสดจากฟังโกะ ฤทธิ์เมายิ่งกว่าสุราแพนด้าเสียอีก +120MP";
			break;
			case "d_veg18":
			resName = "เห็ดสีน้ำตาลดำจากฟังก้า ให้ซินฟูกินยังหลับทันทีแค่กัดคำแรก +30SP";
			break;
			case "d_veg19":
			resName = "เนื้อฟักทอง";
			break;
			case "d_swd1":
			resName = "สาหร่ายทะเลสีเขียว สำหรับปรุงยา +30Hp";
			break;
			case "d_swd2":
			resName = "สาหร่ายทะเลสีเหลือง สำหรับปรุงยา +15mp";
			break;
			case "d_swd3":
			resName = "สาหร่ายทะเลสีฟ้า สำหรับปรุงยา +15Sp";
			break;
		}
	    // The return gives the single string chosen by the switch. No other language table is
	    // consulted, so a code missing here stays empty even if another lookup knows it.
	    return resName;
	 }
}
