/// <summary>
/// Maps item codes to Thai-language item descriptions through one static lookup, getDes, which
/// compares the given code against a fixed set of string literals and returns the matching text.
/// The class holds no fields and no instance state, so callers use the static method directly and
/// need no component instance in a scene. Codes that are not listed, including ones with the wrong
/// letter case, give string.Empty rather than an error.
/// </summary>
[System.Serializable]
public class FieldData_th : UnityEngine.MonoBehaviour {

	/// <summary>
	/// For example, getDes("f_exp2") returns the text for adding 1000 exp to the character, while
	/// getDes("f_Exp2") returns empty because the comparison is exact and case-sensitive. A null
	/// nCode also matches no label, since a C# string switch sends null to the absent default, so
	/// it returns empty without throwing.
	/// </summary>
	public static string getDes(string nCode){

		// Starting from string.Empty gives the fallback for any code the switch does not list,
		// because there is no default branch.
		string result = string.Empty;
		// Each label must be unique, since C# rejects duplicate case labels at compile time, so a
		// new code needs a name not already used below. Labels are ordinal comparisons, so leading
		// or trailing spaces in nCode make it miss.
		switch(nCode){

		// This is the one code here without a numeric suffix, and it uses capital letters, so
		// callers must match that casing exactly.
		case "f_BigBug" : result = "สุดยอดไอเท็มบิ๊กบั๊ก"; break;


		// Key tiers chain: f_key1 simply unlocks an inventory page, and f_key2 to f_key5 each say
		// a lower key is needed (copper, silver, gold, platinum in turn). The text only states
		// that rule; nothing here checks it.
		case "f_key1" : result = "กุญแจปลดล๊อกหน้า inventory"; break;
		case "f_key2" : result = "กุญแจปลดล๊อกหน้า inventory (ต้องมี copper key)"; break;
		case "f_key3" : result = "กุญแจปลดล๊อกหน้า inventory (ต้องมี silver key)"; break;
		case "f_key4" : result = "กุญแจปลดล๊อกหน้า inventory (ต้องมี gold key)"; break;
		case "f_key5" : result = "กุญแจปลดล๊อกหน้า inventory (ต้องมี platinum key)"; break;
			
		// Reset items: f_rss1 describes clearing all bonus stat points and f_rsk1 forgetting all
		// skills.
		case "f_rss1" : result = "ยาที่ลบค่าพลังโบนัสทั้งหมด"; break;
		case "f_rsk1" : result = "ยาที่ทำให้ลืมสกิลทั้งหมด"; break;

		// Face changers: f_rfc1 picks at random among main faces 1-10, f_rfc2 among special faces
		// 11-20, and f_rfc3 a seasonal ghost face.
		case "f_rfc1" : result = "เครื่องสำอางค์ที่สุ่มเปลี่ยนหน้าของฮีโร่ ให้เป็นหน้าหลักที่ 1-10"; break;
		case "f_rfc2" : result = "เครื่องสำอางค์ ที่สุ่มเปลี่ยนหน้าของฮีโร่ ให้เป็นหน้าพิเศษที่ 11-20"; break;
		case "f_rfc3" : result = "เครื่องสำอางค์ผีสิง สำหรับเทศกาลเทลโลวีน สุ่มเปลี่ยนหน้าผีของฮีโร่"; break;

		// Skin colour potions, where the suffix 1 to 5 matches the first to fifth main colour
		// named in the text.
		case "f_rsc1" : result = "ยาเปลี่ยนสีผิวของฮีโร่ ให้กลายเป็นสีหลักสีที่หนึ่ง"; break;
		case "f_rsc2" : result = "ยาเปลี่ยนสีผิวของฮีโร่ ให้กลายเป็นสีหลักสีที่สอง"; break;
		case "f_rsc3" : result = "ยาเปลี่ยนสีผิวของฮีโร่ ให้กลายเป็นสีหลักสีที่สาม"; break;
		case "f_rsc4" : result = "ยาเปลี่ยนสีผิวของฮีโร่ ให้กลายเป็นสีหลักสีที่สี่"; break;
		case "f_rsc5" : result = "ยาเปลี่ยนสีผิวของฮีโร่ ให้กลายเป็นสีหลักสีที่ห้า"; break;

		// Each grant below has five tiers, applied at once on use according to the text; gold runs
		// 500, 2000, 5000, 12000, 20000.
		case "f_gld1" : result = "เพิ่ม 500 gold ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_gld2" : result = "เพิ่ม 2000 gold ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_gld3" : result = "เพิ่ม 5000 gold ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_gld4" : result = "เพิ่ม 12000 gold ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_gld5" : result = "เพิ่ม 20000 gold ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;

		// jil tiers run 100, 500, 2000, 5000, 12000 and are added to the player.
		case "f_jil1" : result = "เพิ่ม 100 jil ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_jil2" : result = "เพิ่ม 500 jil ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_jil3" : result = "เพิ่ม 2000 jil ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_jil4" : result = "เพิ่ม 5000 jil ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;
		case "f_jil5" : result = "เพิ่ม 12000 jil ให้แก่ผู้เล่น ทันทีที่กดใช้"; break;

		// exp goes to the character rather than the player: 300, 1000, 3000, 7000, 15000.
		case "f_exp1" : result = "เพิ่ม 300 exp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_exp2" : result = "เพิ่ม 1000 exp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_exp3" : result = "เพิ่ม 3000 exp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_exp4" : result = "เพิ่ม 7000 exp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_exp5" : result = "เพิ่ม 15000 exp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;

		// rp is also per character: 100, 400, 1200, 2500, 4000, so f_arp3 describes 1200 rp.
		case "f_arp1" : result = "เพิ่ม 100 rp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_arp2" : result = "เพิ่ม 400 rp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_arp3" : result = "เพิ่ม 1200 rp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_arp4" : result = "เพิ่ม 2500 rp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;
		case "f_arp5" : result = "เพิ่ม 4000 rp ให้แก่ตัวละคร ทันทีที่กดใช้"; break;

		// All five raffle-ticket codes return the same text, so the description cannot tell the
		// tiers apart; a caller that needs the tier must read it from the code.
		case "f_rfl1" : result = "ใบจับฉลาก สามารถกดใช้เพื่อสุ่มเปลี่ยนเป็นไอเท็มได้"; break;
		case "f_rfl2" : result = "ใบจับฉลาก สามารถกดใช้เพื่อสุ่มเปลี่ยนเป็นไอเท็มได้"; break;
		case "f_rfl3" : result = "ใบจับฉลาก สามารถกดใช้เพื่อสุ่มเปลี่ยนเป็นไอเท็มได้"; break;
		case "f_rfl4" : result = "ใบจับฉลาก สามารถกดใช้เพื่อสุ่มเปลี่ยนเป็นไอเท็มได้"; break;
		case "f_rfl5" : result = "ใบจับฉลาก สามารถกดใช้เพื่อสุ่มเปลี่ยนเป็นไอเท็มได้"; break;

		// Lucky boxes: f_box1 is weekly, and f_rpb1 to f_rpb3 rise in rank from soldier to colonel
		// to general, with f_rpb2 stated as coming from the rp shop.
		case "f_box1" : result = "กล่องลุ้นโชค วัดดวงรายสัปดาห์กับ Xinfu ลัคกี้ๆ"; break;
		case "f_rpb1" : result = "กล่องลุ้นโชคของพวกทหาร ดีกว่าอยู่เปล่าๆ"; break;
		case "f_rpb2" : result = "กล่องลุ้นโชคของผู้พัน ได้มาจากร้าน rp"; break;
		case "f_rpb3" : result = "กล่องลุ้นโชคของนายพล จะเป็นเกียรติแก่ผู้ได้รับ"; break;

		// Seasonal and novelty items follow; their texts describe the event or the use, not
		// numeric effects.
		case "f_nyb1" : result = "กล่องของปีใหม่ที่ได้จากต้นสนใจดี น่าสงสัยว่ามีอะไรซ่อนอยู่ข้างในกันแน่"; break;
		case "f_ori1" : result = "กระดาษสำหรับพับ"; break;
		case "f_ppl1" : result = "เครื่องบินกระดาษสำหรับปา มาแข่งกันร่อนว่าใครไกลที่สุดกัน"; break;
		case "f_lkp1" : result = "ซินเจียยู่อี่ ซินนี้ฮวดไช้ อั่งเปาประจำเกม12หาง"; break;

		// f_vlb1 is the gift for a male partner and f_vlb2 the gift for a female partner.
		case "f_vlb1" : result = "กล่องของขวัญวาเลนไทน์ สำหรับมอบให้ชายคนรัก"; break;
		case "f_vlb2" : result = "กล่องของขวัญวาเลนไทน์ สำหรับมอบให้หญิงคนรัก"; break;

		case "f_smb1" : result = "ถุงชุดหน้าร้อน ช้างในมีอุปกรณ์สำหรับเที่ยวอยู่"; break;
		case "f_wtb1" : result = "ลูกบอลน้ำคลายร้อน"; break;

		case "f_bdb1" : result = "กล่องของขวัญ ฉลองวันเกิด 12 หาง"; break;

		// Halloween items, each text noting it is sold only during that festival.
		case "f_hlb1" : result = "ถุงขนม trick or treat มีขาย เฉพาะช่วงเทศกาล เทลโลวีน"; break;
		case "f_hlb2" : result = "กล่อง trick or treat ชุดผี มีขาย เฉพาะช่วงเทศกาล เทลโลวีน"; break;
		case "f_hlb3" : result = "กล่องสุสาน trick or treat มีขาย เฉพาะช่วงเทศกาล เทลโลวีน"; break;

		// f_ktg1 to f_ktg3 share one text; f_ktg4 (a wishing coin) and f_ktg5 (a boat float)
		// differ, but all five say they work only in the garden pool.
		case "f_ktg1" : result = "กระทงสำหรับเทศกาลลอยกระทง ใช้ได้เฉพาะในสระสวนแสงเท่านั้น"; break;
		case "f_ktg2" : result = "กระทงสำหรับเทศกาลลอยกระทง ใช้ได้เฉพาะในสระสวนแสงเท่านั้น"; break;
		case "f_ktg3" : result = "กระทงสำหรับเทศกาลลอยกระทง ใช้ได้เฉพาะในสระสวนแสงเท่านั้น"; break;
		case "f_ktg4" : result = "เหรียญสำหรับโยนลงน้ำอธิษฐาน ขอพรจากเทพน้ำ ใช้ได้เฉพาะในสระสวนแสงเท่านั้น"; break;
		case "f_ktg5" : result = "เรือกระทงสำหรับลอยตัวเองหนึ่งครั้ง ใช้ได้เฉพาะในสระสวนแสงเท่านั้น"; break;

		// Lanterns whose texts forbid use inside town to prevent fires.
		case "f_skl1" : result = "โคมไฟสำหรับอธิษฐานขอพร ต่อท้องฟ้า ห้ามใช้ในเมือง เพื่อป้องกันเพลิงไหม้"; break;
		case "f_skl2" : result = "โคมไฟตรุษจีน ห้ามใช้ใน เมืองเพื่อป้องกันเพลิงไหม้"; break;

		case "f_wdv1" : result = "มาปล่อยพิราบขาว แล้วสวดมนต์เพื่อสันติภาพ กันเถอะ!"; break;
		case "f_ibk1" : result = "มาท้าตัวเองด้วย 'Ice Bucket Challenge' กันเถอะ รายได้มอบให้มูลนิธิ ALS"; break;
		case "f_ibk2" : result = "มาท้าคนอื่นด้วย 'Frost Bucket Challenge' กันเถอะ รายได้มอบให้มูลนิธิ ALS"; break;

		// Camera effects sepia, b&w, candy and heaven; each text says it can be used without
		// limit.
		case "f_cam1" : result = "กล้องถ่ายรูปที่เพิ่ม effect sepia ให้ชั่วขณะหนึ่ง ใช้ได้ไม่จำกัด"; break;
		case "f_cam2" : result = "กล้องถ่ายรูปที่เพิ่ม effect b&w ให้ชั่วขณะหนึ่ง ใช้ได้ไม่จำกัด"; break;
		case "f_cam3" : result = "กล้องถ่ายรูปที่เพิ่ม effect candy ให้ชั่วขณะหนึ่ง ใช้ได้ไม่จำกัด"; break;
		case "f_cam4" : result = "กล้องถ่ายรูปที่เพิ่ม effect heaven ให้ชั่วขณะหนึ่ง ใช้ได้ไม่จำกัด"; break;

		// Elixirs fully restore HP MP SP, clear and block status ailments for 300 sec, and revive
		// at 50% hp; the f_ton codes below follow the same order with 30%, 30 sec and 100 hp.
		case "f_exl1" : result = "น้ำอมฤตที่ทำให้เป้าหมายฟื้น HP MP SP กลับมาเต็มอีกครั้ง"; break;
		case "f_exl2" : result = "น้ำอมฤตที่ลบและป้องกันสถานะ ผิดปรกติ ให้เป้้าหมาย (300 sec)"; break;
		case "f_exl3" : result = "น้ำอมฤตที่ชุบชีวิตให้แก่เป้าหมาย ฟื้น 50% hp"; break;

		case "f_ton1" : result = "ยาพ่อบุญทุ่มที่ฟื้น 30% HP MP SP ให้แก่เป้าหมาย"; break;
		case "f_ton2" : result = "ยาพ่อบุญทุ่มที่ลบและป้องกันสถานะ ผิดปรกติ ให้เป้้าหมาย (30 sec)"; break;
		case "f_ton3" : result = "ยาพ่อบุญทุ่มที่ชุบชีวิตให้แก่เป้าหมาย ฟื้น 100 hp"; break;

		// Flat hp restores climb 80, 150, 250, 400, 800.
		case "f_hpp1" : result = "ยาที่ช่วยฟื้นคืนเลือดส่วนหนึ่ง (+80 hp)"; break;
		case "f_hpp2" : result = "ยาที่ช่วยฟื้นคืนเลือดส่วนหนึ่ง (+150 hp)"; break;
		case "f_hpp3" : result = "ยาที่ช่วยฟื้นคืนเลือดส่วนหนึ่ง (+250 hp)"; break;
		case "f_hpp4" : result = "ยาที่ช่วยฟื้นคืนเลือดส่วนหนึ่ง (+400 hp)"; break;
		case "f_hpp5" : result = "ยาที่ช่วยฟื้นคืนเลือดส่วนหนึ่ง (+800 hp)"; break;

		// Flat mp restores climb 30, 60, 120, 200, 300.
		case "f_mpp1" : result = "ยาที่ช่วยฟื้นคืนพลังเวทส่วนหนึ่ง (+30 mp)"; break;
		case "f_mpp2" : result = "ยาที่ช่วยฟื้นคืนพลังเวทส่วนหนึ่ง (+60 mp)"; break;
		case "f_mpp3" : result = "ยาที่ช่วยฟื้นคืนพลังเวทส่วนหนึ่ง (+120 mp)"; break;
		case "f_mpp4" : result = "ยาที่ช่วยฟื้นคืนพลังเวทส่วนหนึ่ง (+200 mp)"; break;
		case "f_mpp5" : result = "ยาที่ช่วยฟื้นคืนพลังเวทส่วนหนึ่ง (+300 mp)"; break;

		// sp rises by 10 per tier, so f_spp4 gives +40 sp.
		case "f_spp1" : result = "ยาที่ช่วยเพิ่มพลังสกิลส่วนหนึ่ง (+10 sp)"; break;
		case "f_spp2" : result = "ยาที่ช่วยเพิ่มพลังสกิลส่วนหนึ่ง (+20 sp)"; break;
		case "f_spp3" : result = "ยาที่ช่วยเพิ่มพลังสกิลส่วนหนึ่ง (+30 sp)"; break;
		case "f_spp4" : result = "ยาที่ช่วยเพิ่มพลังสกิลส่วนหนึ่ง (+40 sp)"; break;
		case "f_spp5" : result = "ยาที่ช่วยเพิ่มพลังสกิลส่วนหนึ่ง (+50 sp)"; break;

		// Quick single-tier restores, except mp, which has two tiers, 50 and 100.
		case "f_qhp1" : result = "ยาที่ช่วยฟื้น 100 hp อย่างรวดเร็ว"; break;
		case "f_qmp1" : result = "ยาที่ช่วยฟื้น 50 mp อย่างรวดเร็ว"; break;
		case "f_qmp2" : result = "ยาที่ช่วยฟื้น 100 mp อย่างรวดเร็ว"; break;
		case "f_qsp1" : result = "ยาที่ช่วยฟื้น 20 sp อย่างรวดเร็ว"; break;

		// These set max hp to a fixed value for 3 minutes in steps of 400: tier n gives 400 × n,
		// so f_lbs3 gives 1200.
		case "f_lbs1" : result = "ยาที่เปลี่ยนค่า max hp ให้เท่ากับ 400 เป็นเวลา 3 นาที"; break;
		case "f_lbs2" : result = "ยาที่เปลี่ยนค่า max hp ให้เท่ากับ 800 เป็นเวลา 3 นาที"; break;
		case "f_lbs3" : result = "ยาที่เปลี่ยนค่า max hp ให้เท่ากับ 1200 เป็นเวลา 3 นาที"; break;
		case "f_lbs4" : result = "ยาที่เปลี่ยนค่า max hp ให้เท่ากับ 1600 เป็นเวลา 3 นาที"; break;
		case "f_lbs5" : result = "ยาที่เปลี่ยนค่า max hp ให้เท่ากับ 2000 เป็นเวลา 3 นาที"; break;

		// Max mp steps by 120, so f_mbs4 gives 4 × 120 = 480.
		case "f_mbs1" : result = "ยาที่เปลี่ยนค่า max mp ให้เท่ากับ 120 เป็นเวลา 3 นาที"; break;
		case "f_mbs2" : result = "ยาที่เปลี่ยนค่า max mp ให้เท่ากับ 240 เป็นเวลา 3 นาที"; break;
		case "f_mbs3" : result = "ยาที่เปลี่ยนค่า max mp ให้เท่ากับ 360 เป็นเวลา 3 นาที"; break;
		case "f_mbs4" : result = "ยาที่เปลี่ยนค่า max mp ให้เท่ากับ 480 เป็นเวลา 3 นาที"; break;
		case "f_mbs5" : result = "ยาที่เปลี่ยนค่า max mp ให้เท่ากับ 600 เป็นเวลา 3 นาที"; break;

		// Speed is set to 4 + n, so f_sbs1 gives 5 and f_sbs5 gives 9.
		case "f_sbs1" : result = "ยาที่เปลี่ยนค่า speed ให้เท่ากับ 5 เป็นเวลา 3 นาที"; break;
		case "f_sbs2" : result = "ยาที่เปลี่ยนค่า speed ให้เท่ากับ 6 เป็นเวลา 3 นาที"; break;
		case "f_sbs3" : result = "ยาที่เปลี่ยนค่า speed ให้เท่ากับ 7 เป็นเวลา 3 นาที"; break;
		case "f_sbs4" : result = "ยาที่เปลี่ยนค่า speed ให้เท่ากับ 8 เป็นเวลา 3 นาที"; break;
		case "f_sbs5" : result = "ยาที่เปลี่ยนค่า speed ให้เท่ากับ 9 เป็นเวลา 3 นาที"; break;

		// Boost removal covers boost levels at or below 3 for f_ebs1 and at or below 5 for f_ebs2.
		case "f_ebs1" : result = "ยาลบสถานะ boost ที่ต่ำกว่าหรือเท่ากับ 3"; break;
		case "f_ebs2" : result = "ยาลบสถานะ boost ที่ต่ำกว่าหรือเท่ากับ 5"; break;

		// Percentage restores step by 20: tier n gives 20 × n percent, so f_hpb2 is 40% hp; the mp
		// and sp groups below use the same steps.
		case "f_hpb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน เลือดส่วนหนึ่ง (20% hp)"; break;
		case "f_hpb2" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน เลือดส่วนหนึ่ง (40% hp)"; break;
		case "f_hpb3" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน เลือดส่วนหนึ่ง (60% hp)"; break;

		case "f_mpb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน พลังเวทส่วนหนึ่ง (+20% mp)"; break;
		case "f_mpb2" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน พลังเวทส่วนหนึ่ง (+40% mp)"; break;
		case "f_mpb3" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน พลังเวทส่วนหนึ่ง (+60% mp)"; break;

		case "f_spb1" : result = "ยาของกระต่ายที่ช่วยเพิ่ม พลังสกิลส่วนหนึ่ง (+20% sp)"; break;
		case "f_spb2" : result = "ยาของกระต่ายที่ช่วยเพิ่ม พลังสกิลส่วนหนึ่ง (+40% sp)"; break;
		case "f_spb3" : result = "ยาของกระต่ายที่ช่วยเพิ่ม พลังสกิลส่วนหนึ่ง (+60% sp)"; break;

		// Size and invisibility potions: smaller, larger and invisible, in that order.
		case "f_slb1" : result = "ยาทำให้ตัวเล็กของกระต่าย"; break;
		case "f_slb2" : result = "ยาทำให้ตัวใหญ่ของกระต่าย"; break;
		case "f_slb3" : result = "ยาทำให้หายตัวของกระต่าย"; break;
			
		// Temporary protection against KO gain (f_kob1) and Hate gain (f_htb1).
		case "f_kob1" : result = "ยาหม่องตรากระต่ายยกนิ้ว ป้องกันการเพิ่มค่า KO ชั่วขณะ"; break;
		case "f_htb1" : result = "น้ำหอมตรากระต่ายยกนิ้ว ป้องกันการเพิ่มค่า Hate ชั่วขณะ"; break;

		case "f_rmb1" : result = "ยาครอบจักรวาลรสหวาน รักษาอาการผิดปรกติเกือบทุกชนิด"; break;
		case "f_stb1" : result = "ยากระตุ้นพลังตรากระต่ายยกนิ้ว สุ่มติดสถานะของกระต่ายยา"; break;

		// Team-wide restores within 16 m: 600 hp, 200 mp, 30 sp and 100 ko.
		case "f_ahb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน 600 hp ให้ทั้งทีมในระยะ 16m"; break;
		case "f_amb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน 200 mp ให้ทั้งทีมในระยะ 16m"; break;
		case "f_asb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน 30 sp ให้ทั้งทีมในระยะ 16m"; break;
		case "f_akb1" : result = "ยาของกระต่ายที่ช่วยฟื้นคืน 100 ko ให้ทั้งทีมในระยะ 16m"; break;

		case "f_dem1" : result = "ลูกแก้วของปิศาจ ช่วยเติม hp ให้ทุกคนในทีม ชั่วขณะหนึ่ง"; break;
		case "f_dem2" : result = "อัญมณีของปิศาจ ช่วยเติม mp ให้ทุกคนในทีม ชั่วขณะหนึ่ง"; break;
		case "f_dem3" : result = "หุ่นต้องสาปของปิศาจ ช่วยชุบชีวิตทุกคนในทีม หนึ่งครั้ง"; break;

		// Fireworks have a 12 m range, except f_fwk6 and f_fwk7, whose texts give none; f_fwk7 can
		// be used without limit.
		case "f_fwk1" : result = "พลุสีแดง ทำ 30 dmg ในระยะ 12 m"; break;
		case "f_fwk2" : result = "พลุสีเหลืองที่มีดาวระยิบระยับ ทำ 5 ko ให้เป้าหมายในระยะ 12 m"; break;
		case "f_fwk3" : result = "พลุสีเขียว ทำให้มองเห็นวัตถุล่องหนในระยะ 12 m"; break;
		case "f_fwk4" : result = "พลุสีน้ำเงิน ลดค่า mp ของเป้าหมายในระยะ 12 m ลง 30"; break;
		case "f_fwk5" : result = "ชุดพลุฉลองปีใหม่ ให้ bless2 กับผู้เล่นในระยะ 12 m"; break;
		case "f_fwk6" : result = "ประทัดเสียงดังสนั่น จุดทีสะดุ้งทั้งละแวก แก้ผลของ sleep"; break;
		case "f_fwk7" : result = "ประทัดสำหรับงานปาร์ตี้ ใช้ได้ไม่จำกัด"; break;

		// Bombs all reach 12 m and pair damage with a status and duration; for example, f_bmb2 is
		// 90 dmg plus burn2 for 6 sec.
		case "f_bmb1" : result = "ระเบิดที่ทำ 120 dmg และผลักสิ่งรอบข้างในระยะ 12 m ให้กระเด็น"; break;
		case "f_bmb2" : result = "ระเบิดไฟที่ทำ 90 dmg และทำให้เป้าหมายในระยะ 12 m ติด burn2 (6sec)"; break;
		case "f_bmb3" : result = "ระเบิดที่ทำ 75 dmg และทำให้เป้าหมายในระยะ 12 m ติด paralyze2 (3sec)"; break;
		case "f_bmb4" : result = "ระเบิดที่ทำ 60 dmg และทำให้เป้าหมายในระยะ 12 m ติด blind2 (12sec)"; break;
		case "f_bmb5" : result = "ระเบิดที่ทำ 100 dmg และทำให้เป้าหมายในระยะ 12 m ติด Plague4 (15sec)"; break;
		case "f_bmb6" : result = "ระเบิดที่ทำ 100 dmg และทำให้เป้าหมายในระยะ 12 m ติด Frostbite4 (2sec)"; break;

		// War flags work within 12 m; f_wfg3 deals 2% HP per sec capped at 99 dmg, and f_wfg4
		// heals 2% HP per sec capped at 100 hp.
		case "f_wfg1" : result = "ธงศึกสีเหลือง สามารถฟื้นฟู 1%Mp, 2SP ทุกๆ 2Sec ให้กับผู้เล่น ในระยะ 12m"; break;
		case "f_wfg2" : result = "ธงศึกสีฟ้า ชำระล้างสถานะต่างๆ ของผู้เล่นฝ่ายเดียวกัน ในระยะ 12m"; break;
		case "f_wfg3" : result = "ธงศึกสีแดง ทำความเสียหาย 2%HP/sec ต่อศัตรูในระยะ 12m (99 dmg max)"; break;
		case "f_wfg4" : result = "ธงศึกสีขาว ช่วยฟื้นฟู 2%HP/sec แก่ผู้เล่นฝ่ายเราในระยะ 12m (100 hp max)"; break;

		}

		// Every input reaches this return, and result is still string.Empty when no label matched,
		// so callers should test for empty rather than null.
		return result;
	}

}
