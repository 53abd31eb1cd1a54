/*
 * Looks up a fixed Thai-language description for a rabbit-character skill by its key string,
 * through one static switch in getDes. A caller passes an exact key such as "rab_mix2" and gets
 * the matching text back. Nothing is cached or stored between calls, and no instance is needed.
 * Keys that are not listed, and null, fall through every case and return an empty string, so a
 * caller cannot tell an unknown key from one whose text is empty on purpose.
 */
using System;
using System.Linq.Expressions;

using UnityEngine;


/// <summary>
/// getDes is static and reads no instance data, so it works whether or not a component of this type
/// exists in a scene; the class declares no fields for serialization to store.
/// </summary>
[System.Serializable]
public class RabbitSkill_thai : MonoBehaviour{
	
	/// <summary>
	/// Each key must match a case label exactly, since a C# string switch compares ordinally and is
	/// case-sensitive; "rab_Mix1" or a key with a trailing space returns an empty string. The
	/// result is never null.
	/// </summary>
	public static string getDes(string skillname){
				
		// Starting from string.Empty is what every unmatched key returns, because the switch has
		// no default branch to assign anything else.
		string dess = string.Empty;
		
	    // A null skillname matches no case label in a C# string switch, so it throws nothing here
	    // and leads to the empty result.
	    switch(skillname){		
			// Most families share a prefix and add a numeric suffix, one key per level. All four
			// nAttack keys carry identical text, so the description alone does not show which
			// level was passed.
			case "rab_nAttack1": dess = "เพิ่มระยะการยิงโจมตีปกติและ สกิลต่างๆ ให้ไกลขึ้นอีก 5 m";				break;
			case "rab_nAttack2": dess = "เพิ่มระยะการยิงโจมตีปกติและ สกิลต่างๆ ให้ไกลขึ้นอีก 5 m";				break;
			case "rab_nAttack3": dess = "เพิ่มระยะการยิงโจมตีปกติและ สกิลต่างๆ ให้ไกลขึ้นอีก 5 m";				break;
			case "rab_nAttack4": dess = "เพิ่มระยะการยิงโจมตีปกติและ สกิลต่างๆ ให้ไกลขึ้นอีก 5 m";				break;
			
			// The bracketed figures grow with the suffix: level n reads +60n~120n% dmg and 2n ko,
			// so cAttack3 gives +180~360% and 6ko. Only three levels are listed, so "rab_cAttack4"
			// returns an empty string.
			case "rab_cAttack1": dess = "กดชาร์จเพื่อส่องกล้องยิงจากปืน ทำความเสียหายพิเศษถ้าถูกส่วนบน (+60~120% dmg, 2ko)";				break;
			case "rab_cAttack2": dess = "กดชาร์จเพื่อส่องกล้องยิงจากปืน ทำความเสียหายพิเศษถ้าถูกส่วนบน (+120~240% dmg, 4ko)";				break;
			case "rab_cAttack3": dess = "กดชาร์จเพื่อส่องกล้องยิงจากปืน ทำความเสียหายพิเศษถ้าถูกส่วนบน (+180~360% dmg, 6ko)";				break;
			
			// Only two bounce levels exist; their texts differ only in the duration, 5 sec against
			// 10 sec.
			case "rab_bounce1": dess = "รวบรวมพลังกระโดดหายไปบน ฟ้า ใช้เพื่อหลบการโจมตีต่างๆ (5 sec)";				break;
			case "rab_bounce2": dess = "รวบรวมพลังกระโดดหายไปบน ฟ้า ใช้เพื่อหลบการโจมตีต่างๆ (10 sec)";			break;
			
			case "rab_statScan1": dess = "ทำให้กระต่ายสามารถอ่านค่า พลังเป้าหมายและประกาศบอก เพื่อนๆ ในทีม";				break;
		
			// Level n states n dmg per metre beyond 16 m, so hyperShot4 reads 4 dmg/1m; a suffix
			// above 4 returns an empty string.
			case "rab_hyperShot1": dess = "เพิ่มความเสียหายจากการยิง ของกระต่ายตามระยะทางที่ไกลกว่า 16 m (1 dmg/1m)";					break;
			case "rab_hyperShot2": dess = "เพิ่มความเสียหายจากการยิง ของกระต่ายตามระยะทางที่ไกลกว่า 16 m (2 dmg/1m)";					break;
			case "rab_hyperShot3": dess = "เพิ่มความเสียหายจากการยิง ของกระต่ายตามระยะทางที่ไกลกว่า 16 m (3 dmg/1m)";					break;
			case "rab_hyperShot4": dess = "เพิ่มความเสียหายจากการยิง ของกระต่ายตามระยะทางที่ไกลกว่า 16 m (4 dmg/1m)";					break;
					
			// All four statPlus levels return the same +2 All Stats text; the larger bonus is
			// listed under rab_superStatPlus5 instead.
			case "rab_statPlus1": dess = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";				break;
			case "rab_statPlus2": dess = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";				break;
			case "rab_statPlus3": dess = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";				break;
			case "rab_statPlus4": dess = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";				break;
						
			// These two keys are matched but set the same empty string that an unknown key yields.
			case "rab_fAttack1":dess = string.Empty; 				break;
			case "rab_fAttack2": dess = string.Empty; 				break;
			
			// Level n reads a speed of 4.0 minus 0.5n and +5n dmg over a fixed 3 sec: maimShot1
			// gives 3.5 and +5, maimShot4 gives 2.0 and +20.
			case "rab_maimShot1": dess = "ยิงขาเป้าหมายทำให้ติดสถานะ Maim1 ลดความเร็วเหลือ 3.5  (+5 dmg, 3 sec)";				break;
			case "rab_maimShot2": dess = "ยิงขาเป้าหมายทำให้ติดสถานะ Maim2 ลดความเร็วเหลือ 3.0  (+10 dmg, 3 sec)";				break;
			case "rab_maimShot3": dess = "ยิงขาเป้าหมายทำให้ติดสถานะ Maim3 ลดความเร็วเหลือ 2.5  (+15 dmg, 3 sec)";				break;
			case "rab_maimShot4": dess = "ยิงขาเป้าหมายทำให้ติดสถานะ Maim4 ลดความเร็วเหลือ 2.0  (+20 dmg, 3 sec)";				break;
			
			// Each level scatters 3 bottles worth +20n hp, so rab_mix3 reads +60 hp x 3.
			case "rab_mix1": dess = "ผสมยาเพิ่ม hp ขนาดเล็ก 3 ขวด กระจายลงพื้น (+20 hp x 3)";				break;
			case "rab_mix2": dess = "ผสมยาเพิ่ม hp ขนาดกลาง 3 ขวด กระจายลงพื้น (+40 hp x 3)";				break;
			case "rab_mix3": dess = "ผสมยาเพิ่ม hp ขนาดใหญ่      3 ขวด กระจายลงพื้น (+60 hp x 3)";				break;
			case "rab_mix4": dess = "ผสมยาเพิ่ม hp ขนาดใหญที่สุด  3 ขวด กระจายลงพื้น (+80 hp x 3)";				break;
			
			// Three levels of +4n sp x 3, so rab_shake3 reads +12 sp x 3; the three texts differ
			// only in that number.
			case "rab_shake1": dess = "ผสมยาเพิ่ม sp ขนาดเล็ก 3 ขวด กระจายลงพื้น (+4 sp x 3)";				break;
			case "rab_shake2": dess = "ผสมยาเพิ่ม sp ขนาดเล็ก 3 ขวด กระจายลงพื้น (+8 sp x 3)";				break;
			case "rab_shake3": dess = "ผสมยาเพิ่ม sp ขนาดเล็ก 3 ขวด กระจายลงพื้น (+12 sp x 3)";				break;
					
			// MiracleBlend has a single level; the alchemistLab texts below raise its duration as
			// 4 + 2n sec, from 6 sec at level 1 to 12 sec at level 4.
			case "rab_miracleBlend1": dess = "สุ่มเสก ยาหายตัว ยาตัวเล็ก ยาขยายร่าง หรือยาพิษ 3 ขวด ลงพื้น (lv.1 potion x3, 4 sec)";				break;
			case "rab_alchemistLab1": dess = "ทำให้กระต่ายใช้ห้องเล็บ lv.1 ในเมืองได้ และเพิ่มระยะเวลาของ MiracleBlend เป็น 6 sec";				break;
			case "rab_alchemistLab2": dess = "ทำให้กระต่ายใช้ห้องเล็บ lv.2 ในเมืองได้ และเพิ่มผลของ MiracleBlend เป็น lv.2 และเพิ่มระยะเวลาเป็น 8 sec";				break;
			case "rab_alchemistLab3": dess = "ทำให้กระต่ายใช้ห้องเล็บ lv.3 ในเมืองได้ และเพิ่มผลของ MiracleBlend เป็น lv.3 และเพิ่มระยะเวลาเป็น 10 sec";				break;
			case "rab_alchemistLab4": dess = "ทำให้กระต่ายใช้ห้องเล็บ lv.4 ในเมืองได้ และเพิ่มผลของ MiracleBlend เป็น lv.4 และเพิ่มระยะเวลาเป็น 12 sec";				break;
	
			// stickyGum level n reads an n m radius with a fixed 12 sec.
			case "rab_stickyGum1": dess = "ผสมหมากฝรั่งแล้วปาลงพื้น ลดการเคลื่อนไหวของสิ่งที่เข้ามาติดในระยะ 1 m (12 sec)";				break;
			case "rab_stickyGum2": dess = "ผสมหมากฝรั่งแล้วปาลงพื้น ลดการเคลื่อนไหวของสิ่งที่เข้ามาติดในระยะ 2 m (12 sec)";				break;
				
			// acidicField doubles its def reduction and dps from level 1 to level 2, and the
			// radius grows from 8 m to 12 m.
			case "rab_acidicField1": dess = "ผสมไอกรดที่ทำความเสียหาย และลด 10 def เป้าหมายใน ระยะ 8 m (5 dps, 12 sec)";				break;
			case "rab_acidicField2": dess = "ผสมไอกรดที่ทำความเสียหาย และลด 20 def เป้าหมายใน ระยะ 12 m (10 dps, 12 sec)";					break;
		
			// These four keys have different names, each with a single suffix, so only the exact
			// pairs listed match; for example "rab_boostShot1" returns an empty string.
			case "rab_immuneShot1": dess =  "ยิงกระสุนยาที่ทำให้ฮีโร่เป้าหมายติดสถานะ immunity1 (15 sec)";						break;
			case "rab_boostShot2": dess = 	"ยิงกระสุนยาที่ทำให้ฮีโร่เป้าหมายติดสถานะ boost1 (+100 hp, +10 vit, 30 sec)";						break;
			case "rab_heatShot3": dess = 	"ยิงกระสุนยาที่ทำให้ฮีโร่เป้าหมายติดสถานะ heat1 (+10sp, +10 tal, 30 sec)";						break;
			case "rab_lifeShot4": dess = 	"ยิงกระสุนที่ทำให้ฮีโร่เป้าหมายติดสถานะ autoLife1 คืนชีวิตให้ 100 hp เมื่อตายหรือสองเท่าเมื่อสถานะหายไป";						break;
		
			// Three levels, with the stated shot level as n + 1 and a fixed +10 sec.
			case "rab_medicalEnhancement1": dess = "เพิ่มเลเวลและเวลาของ immune Shot, boostShot, heatShot และ lifeShot (lv.2, +10 sec)";						break;
			case "rab_medicalEnhancement2": dess = "เพิ่มเลเวลและเวลาของ immune Shot, boostShot, heatShot และ lifeShot (lv.3, +10 sec)";						break;
			case "rab_medicalEnhancement3": dess = "เพิ่มเลเวลและเวลาของ immune Shot, boostShot, heatShot และ lifeShot (lv.4, +10 sec)";						break;
			
			case "rab_rapidTrance1": dess = "ทำให้กระต่ายผลิตยาได้โดยไม่ ต้องผสมและสกิลยาทั้งหมด ไม่มี cooldown ชั่วขณะหนึ่ง (12 sec)";				break;
			case "rab_gorgonShot1": dess = "ยิงแสงที่ทำให้เป้าหมายกลาย เป็นหิน ลด -40 def และขยับ ไม่ได้ชั่วขณะหนึ่ง (50 dmg, 6 sec)";				break;
			case "rab_gorgonShot2": dess = "ยิงแสงที่ทำให้เป้าหมายกลาย เป็นหิน ลด -60 def และขยับ ไม่ได้ชั่วขณะหนึ่ง (100 dmg, 9 sec)";				break;
				
			// Level n reads -n g, +10n dmg and n + 1 ko, so gilShot4 gives -4g, +40 dmg and 5 ko.
			case "rab_gilShot1": dess = "ใช้เงินตัวเองแทนกระสุน ทำ ความเสียหายรุนแรงเป็นพิเศษ (-1g, +10 dmg, 2 ko)";				break;
			case "rab_gilShot2": dess = "ใช้เงินตัวเองแทนกระสุน ทำ ความเสียหายรุนแรงเป็นพิเศษ (-2g, +20 dmg, 3 ko)";				break;
			case "rab_gilShot3": dess = "ใช้เงินตัวเองแทนกระสุน ทำ ความเสียหายรุนแรงเป็นพิเศษ (-3g, +30 dmg, 4 ko)";				break;
			case "rab_gilShot4": dess = "ใช้เงินตัวเองแทนกระสุน ทำ ความเสียหายรุนแรงเป็นพิเศษ (-4g, +40 dmg, 5 ko)";				break;
			
			// The stated discount is 5n percent, from 5% at level 1 to 20% at level 4.
			case "rab_bunnyBargain1": dess = "ลดราคาซื้อและเพิ่มราคาขาย สินค้ากับ NPC ขึ้น 5%";				break;
			case "rab_bunnyBargain2": dess = "ลดราคาซื้อและเพิ่มราคาขาย สินค้ากับ NPC ขึ้น 10%";				break;
			case "rab_bunnyBargain3": dess = "ลดราคาซื้อและเพิ่มราคาขาย สินค้ากับ NPC ขึ้น 15%";				break;
			case "rab_bunnyBargain4": dess = "ลดราคาซื้อและเพิ่มราคาขาย สินค้ากับ NPC ขึ้น 20%";				break;
		
			case "rab_herbFinder1": dess = "ทำให้กระต่ายสามารถเก็บสมุน ไพรในสนามได้ (30% success)";				break;
			case "rab_herbFinder2": dess = "ทำให้กระต่ายสามารถเก็บสมุน ไพรในสนามได้ (50% success)";				break;
			
			case "rab_backpack1": dess = "ลดน้ำหนักจากของที่ถืออยู่ลง 50% กดใช้เพื่อเหวี่ยงกระเป๋าทำ ความเสียหายตามน้ำหนัก";				break;
			case "rab_backpack2": dess = "ลดน้ำหนักจากของที่ถืออยู่ลง 100% กดใช้เพื่อเหวี่ยงกระเป๋าทำ ความเสียหายตามน้ำหนัก";				break;
			
			case "rab_fourShot1": dess = "ยิงปืนออกไปสี่ทิศทาง ทำร้าย เป้าหมายทั้งหมดในระยะ      (15 dmg x 4)";				break;
			case "rab_fourShot2": dess = "ยิงปืนออกไปสี่ทิศทาง ทำร้าย เป้าหมายทั้งหมดในระยะ      (30 dmg x 4)";				break;
			
			case "rab_circleShot1": dess = "โยนปืนขึ้นบนฟ้า สาดกระสุน ใส่เป้าหมายทั้งหมดที่อยู่ในระยะ (15 dmg x 3)";				break;
			case "rab_circleShot2": dess = "โยนปืนขึ้นบนฟ้า สาดกระสุน ใส่เป้าหมายทั้งหมดที่อยู่ในระยะ (30 dmg x 3)";				break;
			
			// Both mall levels return identical text.
			case "rab_mall1": dess = "ทำให้สามารถปูเสื่อเปิดร้านขาย ของที่ไหนก็ได้ 4 ชนิด";				break;
			case "rab_mall2": dess = "ทำให้สามารถปูเสื่อเปิดร้านขาย ของที่ไหนก็ได้ 4 ชนิด";				break;
	
			// The '&' is part of the key and must be passed exactly as written for the lookup to
			// match.
			case "rab_truceTrading&Co1": dess = "สกิลซื้อไอเท็มจากเป้าหมาย non-player เสียเงินเท่าราคาจริง (10% success)";				break;
			case "rab_truceTrading&Co2": dess = "สกิลซื้อไอเท็มจากเป้าหมาย non-player เสียเงินเท่าราคาจริง (20% success)";				break;
			
			// Damage ranges double from level 1 to level 2, +6~30 to +12~60, each times 4.
			case "rab_shootingArray1": dess = "ยิงกระสุนที่เด้งไปมา เข้าทำร้าย เป้าหมายจากหลายทิศทาง (+6~30 dmg x4)";				break;
			case "rab_shootingArray2": dess = "ยิงกระสุนที่เด้งไปมา เข้าทำร้าย เป้าหมายจากหลายทิศทาง (+12~60 dmg x4)";				break;
		
			case "rab_customizedShotgun1": dess = "เปลี่ยนการโจมตีปกติเป็นแบบเอเรีย และกลับการให้ผลของ hypershot เมื่อถือ shotgun (2m cone)";				break;
			case "rab_customizedShotgun2": dess = "เปลี่ยนการโจมตีปกติเป็นแบบเอเรีย และกลับการให้ผลของ hypershot เมื่อถือ shotgun (4m cone)";				break;
			
			// Level n reads a 5n percent bonus to money and exp, as with bunnyBargain above.
			case "rab_specialDeal1": dess = "เพิ่มเงินและ exp ที่ได้จาก   Mission ขึ้น 5%";				break;
			case "rab_specialDeal2": dess = "เพิ่มเงินและ exp ที่ได้จาก   Mission ขึ้น 10%";				break;
			case "rab_specialDeal3": dess = "เพิ่มเงินและ exp ที่ได้จาก   Mission ขึ้น 15%";				break;
			case "rab_specialDeal4": dess = "เพิ่มเงินและ exp ที่ได้จาก   Mission ขึ้น 20%";				break;
			
			// Level 1 states half of the rabbit's money at -250g, and level 2 all of it at -500g.
			case "rab_millionaire1": dess = "โปรยเงินลงพื้นเรียกม๊อบ คิด ความเสียหายจากเงินครึ่งหนึ่ง ของกระต่าย (-250g)";				break;
			case "rab_millionaire2": dess = "โปรยเงินลงพื้นเรียกม๊อบ คิด ความเสียหายจากเงินทั้งหมด ของกระต่าย (-500g)";				break;
		
			// Every key from here to the end of the switch ends in 5 and has no lower-numbered
			// sibling, so these names with suffix 1 to 4 return an empty string.
			case "rab_bouncingBullet5": dess = "ทำให้ปืนไรเฟิลของกระต่ายสามารถยิงชิ่งกับเป้าหมาย และเพิ่มdmgอีก 50%ตามระดับเลเวลกระต่ายและเพิ่มระยะการโจมตีปกติอีก 5m";				break;
			case "rab_deadShot5": dess = "เพิ่ม dmg ของ headShot ขึ้นตามเวลาที่ลอคส่วนหัวของเป้าหมาย (max 4 sec, 300%)";				break;
			case "rab_fromTheAbove5": dess = "ทำให้กระต่ายสามารถโจมตีปกติขณะใช้ท่า bounce ได้ ทำความเสียหายรอบตัวเมื่อลงสู่พื้น(20 Ko)";				break;
			case "rab_snipeMastery5": dess = "เพิ่มระดับให้ HyperShot 2 ระดับและปลดข้อจำกัดเรื่องระยะเมื่อใช้ rifle";				break;
			case "rab_superStatPlus5":dess = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";				break;
			case "rab_kneeShot5":dess = "เพิ่ม 20 dmg ให้ MaimShot และให้โอกาส 20% ทำ 40 ko ใส่เป้าหมาย";				break;
			case "rab_extraPotion5":dess = "เพิ่มจำนวนขวดยาที่โปรยลงพื้นของสกิล Mix ขึ้นเป็น 5 ขวด และฟื้นHPมากขึ้นตามระดับเลเวลของกระต่าย";				break;
			case "rab_bigBag5":dess = "เพิ่มระยะให้กับท่า Backpack และเพิ่มความแรงตามจำนวนของทั้งหมดในตัว เพิ่มโอกาสหาสมุนไพร 2 เท่า";				break;
			case "rab_tenShot5":dess = "ท่าโจมตีรอบตัวกระต่ายและ เพิ่ม10 dmg ให้ fourShot และ circleShot (60 dmgx 10)";				break;
			case "rab_extravagance5":dess = "โยนเงิน 1% ของทั้งหมดเพื่อเพิ่มพลังโจมตีตามเงินที่เสียไป (Max -512 gill, +512 Atk, 6sec)";				break;
			case "rab_diamondShot5":dess = "เพิ่ม 20 dmg ให้ GilShot กดใช้เพื่อยิงกระสุนพิเศษใส่เป้าหมายที่ไม่ใช่ผู้เล่น (1000 dmg, -1000g)";				break;
			case "rab_skillBargain5":dess = "เพิ่มระดับ BunnyBargain 1 ระดับและลดจำนวนเงินจากท่าต่างๆลง 40%";				break;
			case "rab_miracleDrop5":dess = "เพิ่มจำนวนและให้โอกาส MiracleBlend สุ่มยาเพิ่ม mp หรือยาเพิ่ม Dmg2 เท่าแต่รับ Dmg2 เท่า";				break;
			case "rab_medResearch5":dess = "ทำให้กระต่ายใช้ห้องแล็บทำยาขั้นที่ 5 ได้ และลด CD ยากระต่ายลง 50%";				break;
			case "rab_healingField5":dess = "ผสมละอองรักษาบาดแผลเพื่อรักษาสมาชิกในระยะ 12m (70Hp/2sec) และเพิ่ม AcidicField 1 ระดับ";				break;
			case "rab_revisedSkill5":dess = "ลดการเสีย SP จากสกิลลง 50%";				break;
			case "rab_revisedMagic5":dess = "ลดการเสีย MP จากสกิลลง 20%";				break;
			case "rab_revisedArt5":dess = "ลด CD ของสกิลลง 12%";				break;
			case "rab_contract5":dess = "จ่ายเงินเพื่อจ้าง NPC ออกมาช่วยสู้ตามระดับ Sp และให้โอกาส 50% ที่กระต่ายจะไม่เสียเหรียญเมื่อเรียก Mercenary";				break;
			case "rab_newOrder5":dess = "เพิ่มพลังให้ Mercenary 50% และทำให้กระต่ายใช้เหรียญที่ rank ต่ำกว่าตนครึ่งนึง ได้ฟรีและ ใช้เหรียญใหม่ได้เมื่อกระต่ายกลับมาในฉาก";				break;
			}

			// dess is either a listed text or the initial string.Empty, so callers can check for
			// an empty string without also checking for null.
			return dess;	
		}
}
