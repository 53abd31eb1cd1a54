/*
 * Maps a skill key string to a fixed Thai-language description through one static method that
 * switches on the key and returns the matching literal. The lookup keeps no state and reads no
 * fields, so callers need no instance or call order. Keys share the mol_ prefix and mostly end in
 * a tier digit, so one skill line spans several consecutive keys whose texts differ only in their
 * figures. Any key with no case, including null, yields an empty string.
 */
using UnityEngine;

[System.Serializable]
public class MoleSkill_thai : MonoBehaviour {
	
	/// <summary>
	/// Matching is ordinal and case-sensitive, so "Mol_mine1" or a key with surrounding spaces
	/// falls through every case and returns the empty default.
	/// </summary>
	public static string getDes(string skillname){
		// Preset to string.Empty because the switch has no default branch; this makes an unknown
		// or null key return an empty string rather than null.
		string des = string.Empty;
		// A null skillname matches no string case, so control skips to the return with the preset
		// value.
		switch(skillname){
			// The nAttack tiers run 1 to 4, while the texts step from a second to a fifth unlock,
			// so tier n describes unlock n+1.
			case "mol_nAttack1":					des = "ปลดล็อกการยิงโจมตีติดต่อกัน ครั้งที่สอง"; break;
			case "mol_nAttack2":					des = "ปลดล็อกการยิงโจมตีติดต่อกัน ครั้งที่สาม"; break;
			case "mol_nAttack3":					des = "ปลดล็อกการยิงโจมตีติดต่อกัน ครั้งที่สี่"; break;
			case "mol_nAttack4":					des = "ปลดล็อกการยิงโจมตีติดต่อกัน ครั้งที่ห้า"; break;
			
			// The parenthetical figures scale with tier: the threshold is 2 per tier and the cap
			// is 4 seconds per tier, so tier 3 gives a threshold of 6 and a 12-second cap.
			case "mol_cAttack1":					des = "กดชาร์จเพื่อดำดิน แก้สถานะ ผิดปกติทางการเคลื่อนไหวที่ต่ำกว่า 2 ทั้งหมด (max 4 sec)"; break;
			case "mol_cAttack2":					des = "กดชาร์จเพื่อดำดิน แก้สถานะ ผิดปกติทางการเคลื่อนไหวที่ต่ำกว่า 4 ทั้งหมด (max 8 sec)"; break;
			case "mol_cAttack3":					des = "กดชาร์จเพื่อดำดิน แก้สถานะ ผิดปกติทางการเคลื่อนไหวที่ต่ำกว่า 6 ทั้งหมด (max 12 sec)"; break;
			
			// Each gadgeteer tier covers a block of ten toy levels: tier n covers 10n-9 to 10n, so
			// tier 4 covers levels 31 to 40.
			case "mol_gadgeteer1":					des = "ทำให้ตุ่นสามารถใช้ workshop สร้างไอเท็มของเล่นได้      (toy lv.1-10)"; break;
			case "mol_gadgeteer2":					des = "ทำให้ตุ่นสามารถใช้ workshop สร้างไอเท็มของเล่นได้      (toy lv.11-20)"; break;
			case "mol_gadgeteer3":					des = "ทำให้ตุ่นสามารถใช้ workshop สร้างไอเท็มของเล่นได้      (toy lv.21-30)"; break;
			case "mol_gadgeteer4":					des = "ทำให้ตุ่นสามารถใช้ workshop สร้างไอเท็มของเล่นได้      (toy lv.31-40)"; break;
			
			// The two reload tiers are not a scaled pair; their texts differ in wording and not
			// just in a figure.
			case "mol_reload1":						des = "ลบ cooldown สกิลสี่แถวแรก ของตุ่นลงทั้งหมด และฟื้นคืน sp ของตุ่น ครึ่งหนึ่ง"; break;
			case "mol_reload2":						des = "ลบ cooldown ของสกิลตุ่นลง ทั้งหมด และฟื้นคืน sp ของตุ่น ให้เต็มใหม่"; break;
			// All four statPlus tiers return identical text (+2 All Stats), so a caller cannot
			// tell the tiers apart from the description alone.
			case "mol_statPlus1":					des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)"; break;
			case "mol_statPlus2":					des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)"; break;
			case "mol_statPlus3":					des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)"; break;
			case "mol_statPlus4":					des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)"; break;
			// Both fAttack keys are matched but map to an empty string, which the caller cannot
			// tell apart from an unknown key.
			case "mol_fAttack1":					des = ""; break;
			case "mol_fAttack2":					des = ""; break;
			
			// The mine dmg figure is 10 times the tier (tier 2 gives 20 dmg), while the radius and
			// the 60-second figure stay fixed.
			case "mol_mine1":						des = "วางกับดักที่ระเบิดเมื่อมีศัตรูเข้า มาในรัศมี 3 m (10 dmg, 60sec)"; break;
			case "mol_mine2":						des = "วางกับดักที่ระเบิดเมื่อมีศัตรูเข้า มาในรัศมี 3 m (20 dmg, 60sec)"; break;
			case "mol_mine3":						des = "วางกับดักที่ระเบิดเมื่อมีศัตรูเข้า มาในรัศมี 3 m (30 dmg, 60sec)"; break;
			case "mol_mine4":						des = "วางกับดักที่ระเบิดเมื่อมีศัตรูเข้า มาในรัศมี 3 m (40 dmg, 60sec)"; break;
			
			// The mortarShot and bunker cases are interleaved by tier; order has no effect, since
			// a switch on distinct constants picks the single matching case.
			case "mol_mortarShot1":					des = "ยิงปืนใหญต่อเนื่องเป็นวิถีโค้ง ขึ้นฟ้าเพื่อเพิ่มระยะทาง ทำความเสียหายเพิ่มเท่าตัวเมื่อโจมตีสิ่งก่อสร้าง  (+10 dmg x3)"; break;
			case "mol_bunker1":						des = "มุดเข้าหลุมหลบภัย ป้องกันการ ko และลดความเสียหาย ลงหนึ่งในสอง"; break;
			case "mol_mortarShot2":					des = "ยิงปืนใหญต่อเนื่องเป็นวิถีโค้ง ขึ้นฟ้าเพื่อเพิ่มระยะทาง  ทำความเสียหายเพิ่มเท่าตัวเมื่อโจมตีสิ่งก่อสร้าง   (+10 dmg x5)"; break;
			case "mol_bunker2":						des = "มุดเข้าหลุมหลบภัย ป้องกันการ ko และลดความเสียหาย ลงสามในสื่"; break;
			
			// The TNT range grows 8 m per tier (tier 3 gives 24 m), and tiers 2 to 4 add a bonus
			// of 10 times (tier - 1) dmg. The tnt2 and tnt4 texts end with a trailing space that
			// is returned as it stands.
			case "mol_tnt1":						des = "กดสวิทช์ให้เกิดระเบิดขึ้นที่ระยะ 8 m ข้างหน้าตุ่น (30 dmg)"; break;
			case "mol_tnt2":						des = "กดสวิทช์ให้เกิดระเบิดขึ้นที่ระยะ 16 m แยก cooldown จาก tnt อื่น และเพิ่มความเสียหายให้ สกิล TNT ทั้งหมด (+10dmg) "; break;
			case "mol_tnt3":						des = "กดสวิทช์ให้เกิดระเบิดขึ้นที่ระยะ 24 m แยก cooldown จาก tnt อื่น และเพิ่มความเสียหายให้ สกิล TNT ทั้งหมด (+20dmg)"; break;
			case "mol_tnt4":						des = "กดสวิทช์ให้เกิดระเบิดขึ้นที่ระยะ 32 m แยก cooldown จาก tnt อื่น และเพิ่มความเสียหายให้ สกิล TNT ทั้งหมด (+30dmg) "; break;
			
			// The stun mine and stun grenade each have two tiers, and the ko figure is 10 times
			// the tier.
			case "mol_stunMine1":					des = "วางกับดักที่ระเบิดทำ ko ให้กับ ทุกคนในระยะเมื่อมีศัตรูเข้ามา ใกล้ (10 ko)"; break;
			case "mol_stunMine2":					des = "วางกับดักที่ระเบิดทำ ko ให้กับ ทุกคนในระยะเมื่อมีศัตรูเข้ามา ใกล้ (20 ko)"; break;
			
			case "mol_stunGrenade1":				des = "ปาระเบิดที่ทำ ko กับเป้าหมาย และทุกคนในระยะ (10 ko)"; break;
			case "mol_stunGrenade2":				des = "ปาระเบิดที่ทำ ko กับเป้าหมาย และทุกคนในระยะ (20 ko)"; break;
			
			// The flame turret dps is 20 times the tier (tier 3 gives 60 dps), with a fixed
			// 5-second figure.
			case "mol_flameTurret1":				des = "พ่นไฟใปด้านหน้า  หมุนตามการ กดบังคับ (20 dps, 5 sec, ไม่ทำ dmg machine และ stucture)"; break;
			case "mol_flameTurret2":				des = "พ่นไฟใปด้านหน้า  หมุนตามการ กดบังคับ (40 dps, 5 sec, ไม่ทำ dmg machine และ stucture)"; break;
			case "mol_flameTurret3":				des = "พ่นไฟใปด้านหน้า  หมุนตามการ กดบังคับ (60 dps, 5 sec, ไม่ทำ dmg machine และ stucture)"; break;
			
			// The fireBarrage and bombardment pairs keep their delay and hit count fixed across
			// tiers and change only the per-hit dmg.
			case "mol_fireBarrage1":				des = "เรียกเครื่องบินมายิงปืนกลขับไล่ ณ เป้าหมายหรือตำแหน่ง เมาส์หลังจาก 2 วินาที (15 dmg x4)"; break;
			case "mol_fireBarrage2":				des = "เรียกเครื่องบินมายิงปืนกลขับไล่ ณ เป้าหมายหรือตำแหน่ง เมาส์หลังจาก 2 วินาที (25 dmg x4)"; break;
			
			case "mol_bombardment1":				des = "เรียกเครื่องบินมาทิ้งระเบิด ณ เป้าหมายหรือตำแหน่ง เมาส์หลังจาก 4 วินาที (35 dmg x5)"; break;
			case "mol_bombardment2":				des = "เรียกเครื่องบินมาทิ้งระเบิด ณ เป้าหมายหรือตำแหน่ง เมาส์หลังจาก 4 วินาที  (55 dmg x5)"; break;
			
			// The three extraPowder tiers share one text, each stating a 1 m figure.
			case "mol_extraPowder1":				des = "ขยายวงรัศมีของระเบิดจากการโจมตีปกติและสกิลระเบิด ทั้งหมดออกไปอีก 1 m"; break;
			case "mol_extraPowder2":				des = "ขยายวงรัศมีของระเบิดจากการโจมตีปกติและสกิลระเบิด ทั้งหมดออกไปอีก 1 m"; break;
			case "mol_extraPowder3":				des = "ขยายวงรัศมีของระเบิดจากการโจมตีปกติและสกิลระเบิด ทั้งหมดออกไปอีก 1 m"; break;
			
			case "mol_smartShell1":					des = "เพิ่ม 30 effect damage ให้กับดักระเบิดทุกชนิด และลดความเสียหายที่เพื่อนและตุ่นได้รับครึ่งนึง"; break;
			
			// The timeNuke tiers differ only in the per-hit figure, 150 against 250. The single
			// detonate key that follows is a separate skill with one tier.
			case "mol_timeNuke1":					des = "วางระเบิดเวลาที่ระเบิดหลังจาก 60 วินาที ทำร้ายศัตรูและเพื่อน ทุกคนในรัศมี (150 dmgx4)"; break;
			case "mol_timeNuke2":					des = "วางระเบิดเวลาที่ระเบิดหลังจาก 60 วินาที ทำร้ายศัตรูและเพื่อน ทุกคนในรัศมี (250 dmgx4)"; break;
			case "mol_detonate1":					des = "ทำให้ TimeNuke ระเบิดทันที แต่ลด dmg ลงตามเวลาที่เหลือ"; break;
			
			// The autoGyroGun figures scale with tier: range is 8 + 4n m, hp is 50n, and the dps
			// pair is 10n/2. Tier 2, for example, gives 16 m, 100 hp and 20/2 dps.
			case "mol_autoGyroGun1":				des = "สร้างป้อมปืนที่ยิงใส่เป้าหมาย ในระยะ 12 m โดยอัตโนมัติ         (50 hp, 10/2dps)"; break;
			case "mol_autoGyroGun2":				des = "สร้างป้อมปืนที่ยิงใส่เป้าหมาย ในระยะ 16 m โดยอัตโนมัติ         (100 hp, 20/2dps)"; break;
			case "mol_autoGyroGun3":				des = "สร้างป้อมปืนที่ยิงใส่เป้าหมาย ในระยะ 20 m โดยอัตโนมัติ         (150 hp, 30/2dps)"; break;
			case "mol_autoGyroGun4":				des = "สร้างป้อมปืนที่ยิงใส่เป้าหมาย ในระยะ 24 m โดยอัตโนมัติ         (200 hp, 40/2dps)"; break;
			
			// The speedDrill tiers carry explicit figures (3.5 ts, then 5 ts) instead of a
			// per-tier formula.
			case "mol_speedDrill1":					des = "เพิ่มความเร็วให้กับการขุดของ ตุ่นเป็น 3.5 ts และลดเวลาขุด ตอนต้นลง 25%"; break;
			case "mol_speedDrill2":					des = "เพิ่มความเร็วให้กับการขุดของ ตุ่นเป็น 5 ts และลดเวลาขุด ตอนต้นลงอีก 25%"; break;
			
			// Both skyDrill tiers keep the 3-second figure and the x2 hit count, and change only
			// the dmg per hit.
			case "mol_skyDrill1":					des = "ทำให้ตุ่นจบการขุดที่นานกว่า 3 วินาที ด้วยท่าโจมตีด้วยสว่าน ขนาดยักษ์ (20 dmg  x 2)"; break;
			case "mol_skyDrill2":					des = "ทำให้ตุ่นจบการขุดที่นานกว่า 3 วินาที ด้วยท่าโจมตีด้วยสว่าน ขนาดยักษ์ (30 dmg  x 2)"; break;
			
			// The barrelBot hp is 100 times the tier (tier 4 gives 400 hp).
			case "mol_barrelBot1":					des = "สร้างหุ่นยนต์ผู้ช่วยของตุ่นขึ้นมา สุ่มช่วยโจมตีด้วยอาวุธต่างๆ (100 hp)"; break;
			case "mol_barrelBot2":					des = "สร้างหุ่นยนต์ผู้ช่วยของตุ่นขึ้นมา สุ่มช่วยโจมตีด้วยอาวุธต่างๆ (200 hp)"; break;
			case "mol_barrelBot3":					des = "สร้างหุ่นยนต์ผู้ช่วยของตุ่นขึ้นมา สุ่มช่วยโจมตีด้วยอาวุธต่างๆ (300 hp)"; break;
			case "mol_barrelBot4":					des = "สร้างหุ่นยนต์ผู้ช่วยของตุ่นขึ้นมา สุ่มช่วยโจมตีด้วยอาวุธต่างๆ (400 hp)"; break;
			
			// In the megaPunch and megaHammer pairs the dmg bonus doubles from tier 1 to tier 2.
			// The punch ko stays at 5, while the hammer ko doubles from 10 to 20.
			case "mol_megaPunch1":					des = "ติดตั้งหมัดแขนกลที่ชกออกไปทำ ความเสียหายด้านหน้าให้กับตุุ่น และ BarrelBot (+10dmg, 5ko)"; break;
			case "mol_megaPunch2":					des = "ติดตั้งหมัดแขนกลที่ชกออกไปทำ ความเสียหายด้านหน้าให้กับตุุ่น และ BarrelBot (+20dmg, 5ko)"; break;
			
			case "mol_megaHammer1":					des = "ติดตั้งค้อนกลที่ทุบทำความเสีย หายด้านหน้า ให้กับตุุ่นและ BarrelBot (+12 dmg, 10 ko)"; break;
			case "mol_megaHammer2":					des = "ติดตั้งค้อนกลที่ทุบทำความเสีย หายด้านหน้า ให้กับตุุ่นและ BarrelBot (+24 dmg, 20 ko)"; break;
			
			// Chopper speed is 5 + n ts and its per-hit bonus is 5n, so tier 3 gives 8 ts and +15
			// dmg x10.
			case "mol_chopper1":					des = "ทำให้ตุ่นและBarrelBot สามารถ ใช้ใบพัดบินพุ่งไปข้างหน้าด้วย ความเร็ว 6 ts (+5 dmg x10)"; break;
			case "mol_chopper2":					des = "ทำให้ตุ่นและBarrelBot สามารถ ใช้ใบพัดบินพุ่งไปข้างหน้าด้วย ความเร็ว 7 ts (+10 dmg x10)"; break;
			case "mol_chopper3":					des = "ทำให้ตุ่นและBarrelBot สามารถ ใช้ใบพัดบินพุ่งไปข้างหน้าด้วย ความเร็ว 8 ts (+15 dmg x10)"; break;
			
			// The missile hit count equals the tier, while the dmg per missile stays at 30.
			case "mol_missile1":					des = "ทำให้ตุ่นและBarrelBot สามารถ ยิงมิสไซล์ที่สุ่มติดตามตัวเป้า หมายในระยะได้ (30 dmg x 1)"; break;
			case "mol_missile2":					des = "ทำให้ตุ่นและBarrelBot สามารถ ยิงมิสไซล์ที่สุ่มติดตามตัวเป้า หมายในระยะได้ (30 dmg x 2)"; break;
			case "mol_missile3":					des = "ทำให้ตุ่นและBarrelBot สามารถ ยิงมิสไซล์ที่สุ่มติดตามตัวเป้า หมายในระยะได้ (30 dmg x 3)"; break;
			case "mol_missile4":					des = "ทำให้ตุ่นและBarrelBot สามารถ ยิงมิสไซล์ที่สุ่มติดตามตัวเป้า หมายในระยะได้ (30 dmg x 4)"; break;
			
			// Both heavyBuilt tiers return the same 50% text.
			case "mol_heavyBuilt1":					des = "เพิ่ม hp ให้กับของที่ตุ่นสร้างอีก 50%"; break;
			case "mol_heavyBuilt2":					des = "เพิ่ม hp ให้กับของที่ตุ่นสร้างอีก 50%"; break;
			
			// The synchroMole figure is 50% of tal per tier, so tier 2 gives 100%.
			case "mol_synchroMole1":				des = "นำค่าพลัง tal ของตุ่นไปเพิ่มค่า atk และ def ให้กับของที่สร้างทั้งหมดชั่วขณะหนึ่ง (50% tal)"; break;
			case "mol_synchroMole2":				des = "นำค่าพลัง tal ของตุ่นไปเพิ่มค่า atk และ def ให้กับของที่สร้างทั้งหมดชั่วขณะหนึ่ง (100% tal)"; break;
			
			// The kingKaiser key and its two add-on keys each have a single tier.
			case "mol_kingKaiser1":					des = "สร้างหุ่นขนาดยักษ์ให้ตุ่นขึ้น บังคับ (1500 hp)"; break;
			case "mol_kaiserCannon1":				des = "ทำให้คิงไคเซอร์สามารถใช้ยิงระยะไกลได้และเพิ่ม 50 Atk 50Defให้คิงไคเซอร์"; break;
			case "mol_kaiserBeam1":					des = "ทำให้คิงไคเซอร์สามารถกดชารช์เพื่อยิงลำแสงเป็นเส้นตรง และเพิ่ม 50 Atk 50Defให้คิงไคเซอร์(-75SP)"; break;
			
			
			// Keys ending in 5 form a final tier, each with one entry and no lower-numbered
			// siblings in this switch.
			case "mol_cannonExpert5":				des = "ลดผลการหัก dmg จากระยะห่างจากระเบิดของการโจมตีปกติลงครึ่งหนึ่งและเพิ่มพลังโจมตีปกติของตุ่นอีก 20%"; break;
			case "mol_superDig5":					des = "ลดเวลาขุดของตุ่นลงครึ่งหนึ่ง และคืนเลือดให้ตุ่นขณะอยู่ในดิน (+1%mhp/2sec)"; break;
			case "mol_geniusInvention5":			des = "ทำให้ตุ่นสามารถสามารถสร้างของเล่นระดับสุดท้ายได้ และลด cd ของที่สร้างลงครึ่งหนึ่ง"; break;
			case "mol_advanceRepair5":				des = "กดใช้เพื่อซ่อมแซมสิ่งประดิษฐ์ของตุ่นหรือสิ่งก่อสร้าง และทำให้ Reloadมีผลต่อสาย C (150Hp/sec)"; break;
			case "mol_superStatPlus5":				des = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)"; break;
			case "mol_mineLover5":					des = "เพิ่ม dmg ของกับดักระเบิดทั้งหมดขึ้น 50% และลด cooldown ลงครึ่งหนึ่ง"; break;
			// The napalm5 text starts with a space, and megaDrill5 below does too; both are
			// returned with that space kept.
			case "mol_napalm5":						des = " ยิงระเบิด napalm ทำ dmgแบบ ไม่คิด def เป็นวงกว้าง (ไม่ทำ dmg machineและstucture)"; break;
			
			case "mol_superTNT5":					des = "เพิ่ม Dmg และระยะให้กับท่า TNT ตามระดับของท่า"; break;
			case "mol_grenadeCluster5":				des = "โยนระเบิดที่ทำความเสียหายรอบตัวตุ่น และเพิ่มระดับของ StunMine และ StunGrenade 1 ระดับ"; break;
			case "mol_fireCarnival5":				des = "วางกับระเบิดเพลิงที่ทำงาน เมื่อศัตรูเข้ามาใกล้ โจมตีทุกคนในระยะแบบไม่คิด def (ไม่ทำ dmg machineและstucture)"; break;
			case "mol_hiddenTurret5":				des = "ทำให้ป้อมของตุ่นซ่อนตัวอยู่ในพื้นได้ และค่าพลังของป้อมอิงตามเลเวลของตุ่น"; break;
			case "mol_skyShaker5":					des = "ทำให้ skyDrill ก่อให้เกิดแผ่นดินไหว ทำ 8 ko แก่เป้าหมายโดยรอบ บวกด้วยระยะเวลาการขุด"; break;
			
			case "mol_doubleBot5":					des = "เพิ่มพลังของ BarrelBot และทำให้ตุ่นสามารถใช้ BarrelBot ได้ 2ตัวพร้อมกัน"; break;
			case "mol_megaDrill5":					des = " ติดตั้งสว่านให้กับตุ่น และBarrelBot และเพิ่มพลังโจมตีให้ MegaPunch และ Hammer ขึ้น 50%"; break;
			case "mol_barrelCannon5":				des = "กดใช้เพื่อเปลี่ยน BarrelBot เป็นป้อมปืนโจมตีศัตรู (10 hit) ทำให้ตุ่นโจมตีรอบตัวเมื่อใช้ Chopper"; break;
			
			// These three revised keys state plain percentages: 50% SP, 20% MP and 12% CD.
			case "mol_revisedSkill5":					des = "ลดการเสีย SP จากสกิลลง 50%"; break;
			case "mol_revisedMagic5":					des = "ลดการเสีย MP จากสกิลลง 20%"; break;
			case "mol_revisedArt5":					des = "ลด CD ของสกิลลง 12%"; break;
			
			// The last two keys close the table; any key after them falls through to the empty
			// default.
			case "mol_warFactory5":					des = "กดเพื่อใช้เรียกอาวุธสงคราม ต่างๆ ของตุ่นออกมาโจมตี"; break;
			case "mol_warCapital5":					des = "สร้างฐานยิงจรวด ที่ช่วยโจมตีศัตรูรอบตัวตุ่นด้วยการยิงมิซไซส์ (50 dmg x8, Hp 1500)"; break;
		}
		// The same variable is returned whether a case matched or not, so the method never throws
		// for an unrecognised key.
		return des;
	}
}
