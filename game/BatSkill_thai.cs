/*
 * Maps a skill key string to a fixed Thai-language description for one skill level and returns it.
 * getDes is the only member: a static lookup with no instance state, so callers do not need an
 * instance of the component. The class still derives from MonoBehaviour and is marked
 * serializable. Unknown keys, null, and the two keys whose cases assign nothing all return an
 * empty string.
 */
using UnityEngine;

[System.Serializable]
public class BatSkill_thai : MonoBehaviour {
	/// <summary>
	/// Gets its result from one string switch: the matching case assigns a literal and the method
	/// returns it. Matching is exact and case-sensitive, so "Bat_nAttack1" or a key with extra
	/// spaces finds no case and yields "". The parenthesised figures in the texts are display text
	/// only; nothing here computes them.
	/// </summary>
	public static string getDes(string skillname){
		// Starting from "" means every path that assigns nothing still returns a non-null string.
		// That covers unmatched keys and the empty fAttack cases.
		var description = "";
		
		// A null skillname matches none of the string cases and there is no default branch. The
		// method therefore returns "" instead of throwing.
		switch(skillname){
			//Bat Skill
			case "bat_nAttack1":
				// The basic-attack levels raise the combo count: level 1 shows 2 hits and level 2
				// shows 3. Level 3 changes the text to describe a three-direction shot instead of
				// a count.
				description = "ทำให้โจมตีปกติติดต่อกันได้ 2 ครั้ง";
			break;
			case "bat_nAttack2":
				description = "ทำให้โจมตีปกติติดต่อกันได้ 3 ครั้ง";
			break;
			case "bat_nAttack3":
				description = "เปลี่ยนการโจมตีปกติครั้งสุด ท้ายให้กลายเป็นการยิงออกไป สามทิศทาง";
			break;
			case "bat_cAttack1":
				// Charge-attack figures follow a pattern: level n shows (3+3n)% atk and a range of
				// n~9n. For example, n=2 gives 9% atk and 2~18 dmg.
				description = "กดชาร์จเพื่อดูดพลัง hp จาก เป้าหมาย (6% atk, 1~9 dmg)";
			break;
			case "bat_cAttack2":
				description = "กดชาร์จเพื่อดูดพลัง hp จาก เป้าหมาย (9% atk, 2~18 dmg)";
			break;
			case "bat_cAttack3":
				description = "กดชาร์จเพื่อดูดพลัง hp จาก เป้าหมาย (12% atk, 3~27 dmg)";
			break;
			
			//NAME=DrainLife
			case "bat_drainMana1":
				// Uses the same percentages and ranges as the charge attack levels (6/9/12% atk;
				// 1~9, 2~18, 3~27), but measured in mp instead of damage.
				description = "ทำให้ท่า DrainLife ช่วยดูด mp จากเป้าหมายส่วนหนึ่ง (6% atk, 1~9 mp)";
			break;
			case "bat_drainMana2":
				description = "ทำให้ท่า DrainLife ช่วยดูด mp จากเป้าหมายส่วนหนึ่ง (9% atk, 2~18 mp)";
			break;
			case "bat_drainMana3":
				description = "ทำให้ท่า DrainLife ช่วยดูด mp จากเป้าหมายส่วนหนึ่ง (12% atk, 3~27 mp)";
			break;
		
			//NAME=Shadowfield
			case "bat_massCast1":
				// Both massCast levels share the 18 m radius. Only the duration (6 sec, then 9
				// sec) and the wording of how many spells are affected differ.
				description = "ทำให้เวทต่อไปของค้างคาว กลายเป็นเวทที่โดนเป้าหมายทั้ง หมดในระยะ 18 m (6 sec)";
			break;
			case "bat_massCast2":
				description = "ทำให้เวทสองครั้งต่อไป กลาย เป็นเวทที่โดนเป้าหมายทั้งหมด ในระยะ 18 m (9 sec)";
			break;
		
			//NAME=Statplus
			case "bat_statPlus1":
				// The four statPlus levels hold identical strings, so each level shows the same +2
				// All Stats text.
				description = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
			break;
			case "bat_statPlus2":
				description = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
			break;
			case "bat_statPlus3":
				description = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
			break;
			case "bat_statPlus4":
				description = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";
			break;
		
			// Both fAttack cases break without assigning, so these keys return the initial empty
			// string.
			case "bat_fAttack1":
				break;
			case "bat_fAttack2":
				break;
		
			//NAME=Phantom Bane
			case "bat_phantomBane1":
				// Phantom Bane damage rises by 6 per level (9, 15, 21, 27), while the 12 sec
				// duration stays fixed. The status name in the text follows the level number.
				description = "ทำให้เป้าหมายติดสถานะ bane1 ทำความเสียหายชั่วระยะเวลา หนึ่ง (9/2dsp, 12 sec)";
			break;
			case "bat_phantomBane2":
				description = "ทำให้เป้าหมายติดสถานะ bane2 ทำความเสียหายชั่วระยะเวลา หนึ่ง (15/2dsp, 12 sec)";
			break;
			case "bat_phantomBane3":
				description = "ทำให้เป้าหมายติดสถานะ bane3 ทำความเสียหายชั่วระยะเวลา หนึ่ง (21/2dsp, 12 sec)";
			break;
			case "bat_phantomBane4":
				description = "ทำให้เป้าหมายติดสถานะ bane4 ทำความเสียหายชั่วระยะเวลา หนึ่ง (27/2dsp, 12 sec)";
			break;
			
			//NAME=Shadow Gaze
			case "bat_shadowGaze1":
				// Shadow Gaze damage is 12 times the level: 24, 36, 48, 60.
				description = "เวทความมืดที่ทำความเสียหาย ให้เป้าหมายทันที (24 dmg)";
			break;
			case "bat_shadowGaze2":
				description = "เวทความมืดที่ทำความเสียหาย ให้เป้าหมายทันที (36 dmg)";
			break;
			case "bat_shadowGaze3":
				description = "เวทความมืดที่ทำความเสียหาย ให้เป้าหมายทันที (48 dmg)";
			break;
			case "bat_shadowGaze4":
				description = "เวทความมืดที่ทำความเสียหาย ให้เป้าหมายทันที (60 dmg)";
			break;
		
			//NAME=Dissolute
			case "bat_dissolute1":
				// The two levels differ only in the level threshold shown (3, then 5); both keep 6
				// sec.
				description = "ลบสถานะทางบวกของเป้าหมาย ที่เลเวลต่ำกว่า 3 ทั้งหมด (6 sec)";
			break;
			case "bat_dissolute2":
				description = "ลบสถานะทางบวกของเป้าหมาย ที่เลเวลต่ำกว่า 5 ทั้งหมด (6 sec)";
			break;
			
			//NAME=Corruption
			case "bat_corruption1":
				// Corruption shows 30 then 45 dmg per triggering attack, with a fixed 15 sec.
				description = "ทำให้ติดสถานะที่ทำความเสีย หายให้เป้าหมายทุกครั้งที่ทำ การโจมตี (30dmg, 15 sec)";
			break;
			case "bat_corruption2":
				description = "ทำให้ติดสถานะที่ทำความเสีย หายให้เป้าหมายทุกครั้งที่ทำ การโจมตี (45dmg, 15 sec)";
			break;
		
			//NAME=Curse
			case "bat_curse1":
				// Curse reduction is 3n+3 points for level n, so level 4 shows 15. The duration
				// stays at 15sec.
				description = "ทำให้เป้าหมายติดสถานะที่ลด ค่าพลังทุกอย่างลง 6 หน่วย (15sec)";
			break;
			case "bat_curse2":
				description = "ทำให้เป้าหมายติดสถานะที่ลด ค่าพลังทุกอย่างลง 9 หน่วย (15sec)";
			break;
			case "bat_curse3":
				description = "ทำให้เป้าหมายติดสถานะที่ลด ค่าพลังทุกอย่างลง 12 หน่วย (15sec)";
			break;
			case "bat_curse4":
				description = "ทำให้เป้าหมายติดสถานะที่ลด ค่าพลังทุกอย่างลง 15 หน่วย (15sec)";
			break;
		
			//NAME=Echoes
			case "bat_echoes1":
				// Three projectiles per cast, so the shown totals are 120 at level 1 (40x3) and
				// 180 at level 2 (60x3).
				description = "ยิงลูกเวทมนตร์สามลูกที่สะท้อน ไปมาระหว่างเป้าหมายหนึ่งครั้ง (40dmg x3)";
			break;
			case "bat_echoes2":
				description = "ยิงลูกเวทมนตร์สามลูกที่สะท้อน ไปมาระหว่างเป้าหมายสองครั้ง (60dmg x3)";
			break;
		
			//NAME=Nightmare
			case "bat_nightmare1":
				description = "ขังเป้าหมายไว้กับที่แล้วทำความ เสียหายต่อเนื่องชั่วเวลาหนึ่ง (44/2dps, 9sec)";
			break;
			case "bat_nightmare2":
				description = "ขังเป้าหมายไว้กับที่แล้วทำความ เสียหายต่อเนื่องชั่วเวลาหนึ่ง (66/2dps, 9sec)";
			break;
		
			//NAME=AmplifyDamage
			case "bat_amplifyDamage1":
				// Amplify Damage shows 5% per level, from 5% up to 20%, always for 3 sec.
				description = "ทำให้การโจมตีปกติและท่าชาร์จ ทำให้เป้าหมายติดสถานะที่เพิ่ม ความเสียหายขึ้น 5% (3 sec)";
			break;
			case "bat_amplifyDamage2":
				description = "ทำให้การโจมตีปกติและท่าชาร์จ ทำให้เป้าหมายติดสถานะที่เพิ่ม ความเสียหายขึ้น 10% (3 sec)";
			break;
			case "bat_amplifyDamage3":
				description = "ทำให้การโจมตีปกติและท่าชาร์จ ทำให้เป้าหมายติดสถานะที่เพิ่ม ความเสียหายขึ้น 15% (3 sec)";
			break;
			case "bat_amplifyDamage4":
				description = "ทำให้การโจมตีปกติและท่าชาร์จ ทำให้เป้าหมายติดสถานะที่เพิ่ม ความเสียหายขึ้น 20% (3 sec)";
			break;
			
			//NAME=Doom
			case "bat_doom1":
				// Doom keeps the 60-second delay at both levels; only the damage changes, from 330
				// to 450.
				description = "ร่ายเวทที่ทำให้ติดสถานะที่ทำ ความเสียหายหลังจาก 60 วินาที (330 dmg)";
			break;
			case "bat_doom2":
				description = "ร่ายเวทที่ทำให้ติดสถานะที่ทำ ความเสียหายหลังจาก 60 วินาที (450 dmg)";
			break;
		
			//NAME=ShadowMastery
			case "bat_shadowMastery1":
				description = "ทำให้สามารถร่ายเวทคำสาป ซ้อนคำสาปเดิม เพื่อเพิ่มเลเวล ขึ้น 1 ขั้นหนึ่งครั้ง";
			break;
			case "bat_shadowMastery2":
				description = "ทำให้สามารถร่ายเวทคำสาป ซ้อนคำสาปเดิม เพื่อเพิ่มเลเวล ขึ้น 2 ขั้นหนึ่งครั้ง";
			break;
		
			//NAME=GuardianOfTheNight
			case "bat_guardianOfTheNight1":
				description = "เรียกอสุรกายออกมาข้างหลัง ค้างคาว คอยโจมตีเป้าหมายที่ เข้ามาใกล้ (60 sec)";
			break;
			case "bat_guardianOfTheNight2":
				description = "เรียกอสุรกายออกมาข้างหลัง ค้างคาว คอยโจมตีเป้าหมายที่ เข้ามาใกล้ (90 sec)";
			break;
		
			//NAME=MirageOrb
			case "bat_mirageOrb1":
				// Mirage Orb damage steps by 6 per level (5, 11, 17, 23) with a fixed 30sec.
				description = "ร่ายเวทสร้างลูกพลังเวทล่องหน ที่ทำร้ายเป้าหมายที่เข้าใกล้ (5dmg, 30sec)";
			break;
			case "bat_mirageOrb2":
				description = "ร่ายเวทสร้างลูกพลังเวทล่องหน ที่ทำร้ายเป้าหมายที่เข้าใกล้ (11dmg, 30sec)";
			break;
			case "bat_mirageOrb3":
				description = "ร่ายเวทสร้างลูกพลังเวทล่องหน ที่ทำร้ายเป้าหมายที่เข้าใกล้ (17dmg, 30sec)";
			break;
			case "bat_mirageOrb4":
				description = "ร่ายเวทสร้างลูกพลังเวทล่องหน ที่ทำร้ายเป้าหมายที่เข้าใกล้ (23dmg, 30sec)";
			break;
		
			//NAME=ShadowIllusion
			case "bat_shadowIllusion1":
				// The illusion texts change one figure at a time. The count goes 1 then 2, then
				// damage goes 50%, 75%, 100%. Damage taken stays at 160% and the duration at
				// 30sec.
				description = "สร้างร่างมายาขึ้นมาช่วยโจมตี 1 ร่าง ทำ 50% dmg และรับความเสียหาย 160% (30sec)";
			break;
			case "bat_shadowIllusion2":
				description = "สร้างร่างมายาขึ้นมาช่วยโจมตี 2 ร่าง ทำ 50% dmg และรับความเสียหาย 160% (30sec)";
			break;
			case "bat_shadowIllusion3":
				description = "สร้างร่างมายาขึ้นมาช่วยโจมตี 2 ร่าง ทำ 75% dmg และรับความเสียหาย 160% (30sec)";
			break;
			case "bat_shadowIllusion4":
				description = "สร้างร่างมายาขึ้นมาช่วยโจมตี 2 ร่าง ทำ 100% dmg และรับความเสียหาย 160% (30sec)";
			break;
		
			//NAME=Blind
			case "bat_blind1":
				description = "ทำให้เป้าหมายติดสถานะตาบอด ทำให้การโจมตีปกติมีโอกาส พลาด 20% (15 sec)";
			break;
			case "bat_blind2":
				description = "ทำให้เป้าหมายติดสถานะตาบอด ทำให้การโจมตีปกติมีโอกาส พลาด 30% (15 sec)";
			break;
		
			//NAME=Confusion
			case "bat_confusion1":
				description = "ทำให้เป้าหมายติดสถานะสับสน ทำให้สกิลมีโอกาส 12% ถูก ยกเลิกเมื่อใช้ (15sec)";
			break;
			case "bat_confusion2":
				description = "ทำให้เป้าหมายติดสถานะสับสน ทำให้สกิลมีโอกาส 24% ถูก ยกเลิกเมื่อใช้ (15sec)";
			break;
		
			//NAME=Hate Transfer
			case "bat_hateTransfer1":
				description = "ลดค่า hate ส่วนหนึ่งของ ค้างคาวแล้วส่งไปให้เป้าหมาย (40 hate)";
			break;
			case "bat_hateTransfer2":
				description = "ลดค่า hate ส่วนหนึ่งของ ค้างคาวแล้วส่งไปให้เป้าหมาย (80 hate)";
			break;
		
			//NAME=Switch
			case "bat_switch1":
				description = "สุ่มสลับที่ระหว่างค้างคาวกับ ร่างมายาในทันที";
			break;
		
			//NAME=Swap
			case "bat_swap1":
				description = "สลับที่ระหว่างค้างคาวกับเป้า หมาย";
			break;
		
			//NAME=Dream Dazzle
			case "bat_dreamDazzle1":
				// Dream Dazzle drains sp as a flat amount (-9sp, -15sp). Phantasm Blast below
				// shows the same damage but drains mp as a percentage.
				description = "ร่ายเวทความฝันเข้าทำร้ายและ ลด sp เป้าหมาย (30dmg x3, -9sp)";
			break;
			case "bat_dreamDazzle2":
				description = "ร่ายเวทความฝันเข้าทำร้ายและ ลด sp เป้าหมาย (50dmg x3, -15sp)";
			break;
		
			//NAME=Phantasm Blast
			case "bat_phantasmBlast1":
				description = "ร่ายเวทความฝันเข้าทำร้ายและ ลด mp เป้าหมาย (30dmg x3, -9%mp)";
			break;
			case "bat_phantasmBlast2":
				description = "ร่ายเวทความฝันเข้าทำร้ายและ ลด mp เป้าหมาย (50dmg x3, -15%mp)";
			break;
			
			//NAME=Charm
			case "bat_charm1":
				description = "ทำให้เป้าหมายเปลี่ยนมาอยู่ฝั่ง เดียวกับค้างคาวชั่วขณะหนึ่ง (30% chance, 12 sec)";
			break;
			case "bat_charm2":
				description = "ทำให้เป้าหมายเปลี่ยนมาอยู่ฝั่ง เดียวกับค้างคาวชั่วขณะหนึ่ง (50% chance, 12 sec)";
			break;
		
			//NAME=MindControl
			case "bat_mindControl1":
				// The monster level cap (35, then 50) and the duration (9, then 12 sec) are the
				// level differences. The same 35/50 caps reappear in the Mimic texts.
				description = "ควบคุมเป้าหมายฮีโร่ที่ lv ต่ำกว่า ค้างคาวหรือมอนที่ lv ต่ำกว่า 35 (9sec)";
			break;
			case "bat_mindControl2":
				description = "ควบคุมเป้าหมายฮีโร่ที่ lv ต่ำกว่า ค้างคาวหรือมอนที่ lv ต่ำกว่า 50 (12sec)";
			break;
		
			//NAME=DreamBurst
			case "bat_dreamBurst1":
				// The Dream Burst figures for level n are: illusion damage cut of 20n%, burst
				// every 8-n seconds, 16+4n dmg and n+1 ko. For example, level 3 gives 60%, 5
				// seconds, 28 dmg and 4 ko.
				description = "ลดความเสียหายของร่างมายา ลง 20% และทำให้ท่าชาร์จเกิด ระเบิดขึ้นทุก 7 วินาที (20 dmg, 2 ko)";
			break;
			case "bat_dreamBurst2":
				description = "ลดความเสียหายของร่างมายา ลง 40% และทำให้ท่าชาร์จเกิด ระเบิดขึ้นทุก 6 วินาที (24 dmg, 3 ko)";
			break;
			case "bat_dreamBurst3":
				description = "ลดความเสียหายของร่างมายา ลง 60% และทำให้ท่าชาร์จเกิด ระเบิดขึ้นทุก 5 วินาที (28 dmg, 4 ko)";
			break;
		
			//NAME=Mimic
			case "bat_mimic1":
				description = "แปลงเป็นเป้าหมายฮีโร่ที่ lv ต่ำกว่า ค้างคาวหรือมอนที่ lv ต่ำกว่า 35 ก๊อปปี้พลังมาทั้งหมด (60sec)";
			break;
			case "bat_mimic2":
				description = "แปลงเป็นเป้าหมายฮีโร่ที่ lv ต่ำกว่า ค้างคาวหรือมอนที่ lv ต่ำกว่า 50 ก๊อปปี้พลังมาทั้งหมด (90sec)";
			break;
			
			//NAME=AllMimic
			case "bat_allMimic1":
				description = "ทำให้ร่างมายาแปลงร่างพร้อม กับเมื่อใช้สกิล Mimic และทำให้ร่างก็อปปี้ทั้งหมดเรียนรู้ Passive Skill ของร่างต้นด้วย";
			break;
		
			//Bat Skill tier5
			case "bat_illusionEffect5":
				// From here on, each tier-5 key ends in 5 and has a single case, so there is one
				// text per skill.
				description = "ทำให้การโจมตีปกติของร่างเงามีโอกาสติดผล effect ของอาวุธต่่างๆ และได้รับ Sp จากการโจมตีของร่างเงา";
			break;
		
			//NAME=DarkIntention
			case "bat_darkIntention5":
				description = "ยืดระยะของท่าชาร์จของค้างคาวขึ้นอีก 50% และเพิ่มระดับของท่า Drain 1 ระดับ";
			break;
		
			//NAME=MercilessDrain
			case "bat_mercilessDrain5":
				description = "ทำให้ lifeDrain สามารถดูด Sp ของเป้าหมายและทำ 66 effect dmg เมื่อค้างคาวไม่สามารถดูด mpและ spเป้าหมายได้";
			break;
		
			//NAME=AutoMass
			case "bat_autoMass5":
				description = "มีโอกาสทำให้การร่ายเวทปกติของค้างคาวติด MassCast (12%) และ ทำให้ MassCast มีผลต่อสาย C";
			break;
		
			//NAME=SuperStatPlus
			case "bat_superStatPlus5":
				description = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
			break;
		
			//NAME=DemonBane
			case "bat_demonBane5":
				description = "เพิ่มผลของ phantomBane ขึ้นอีกหนึ่งระดับและยืดระยะเวลาขึ้นอีก 6 sec";
			break;
		
			//NAME=DemonGaze
			case "bat_demonGaze5":
				description = "เพิ่ม 12 dmg และลดเวลา cooldown ชอง shadow gaze ลงหนึ่งในสาม";
			break;
		
			//NAME=Shame
			case "bat_shame5":
				description = "สาปที่ทำให้เป้าหมายลด 40Cha และเพิ่มระดับท่าของคำสาปเมื่อเป้าหมายติดสถานะนี้ เพิ่มผลของ dissolute อีกหนึ่ง";
			break;
		
			//NAME=DarkStalker
			case "bat_darkStalker5":
				// This literal starts with a space, and the space is returned as part of the
				// description.
				description = " เรียก Shade1 ออกมาทำความเสียหายตามค่า cha ของเป้าหมาย เพิ่มผล Curse ขึ้น 1 ระดับ(30% target's cha/4.5 sec)";
			break;
		
			//NAME=SoulEater
			case "bat_soulEater5":
				// The text states 33 damage per debuff level with a 1333 cap. For example, 40
				// levels would read as 1320, and 41 would hit the cap.
				description = "สร้างความเสียหายตามจำนวนเลเวลของดีบัฟที่ติดบนเป้าหมาย (33*lv.buff, max 1333)";
			break;
		
			//NAME=DistantOrb
			case "bat_distantOrb5":
				description = "ทำให้สามารถสร้าง mirageOrb ที่ตำแหน่งของเป้าหมาย และ เพิ่ม 12 dmg";
			break;
		
			//NAME=ShadowSacrifice
			case "bat_shadowSacrifice5":
				description = "ลบร่างเงาทั้งหมดและนำ 20% ของ hp ที่เหลืออยู่มาคืนเลือดให้ค้างคาว";
			break;
		
			//NAME=Chiroptophobia
			case "bat_chiroptophobia5":
				// This literal ends with a trailing space, which callers receive unchanged.
				description = "ทำความเสียหายต่อเนื่องแก่เป้าหมายที่เข้าใกล้ค้างคาวในระยะ 13m ตามระดับรวมของสถานะ blind และ confuse บนตัวเป้าหมาย ";
			break;
		
			//NAME=Paranoia
			case "bat_paranoia5":
				description = "ทำความเสียหายตามจำนวนเพื่อน รอบๆ ตัวเป้าหมาย และทำให้ Switch แก้สถานะการเคลื่อนไหว ที่ต่ำกว่าขั้น 6 ทั้งหมด (max 1000 Dmg)";
			break;
		
			//NAME=ShatteringDream
			case "bat_shatteringDream5":
				description = "ร่ายเวทความฝันโจมตีเป้าหมาย เพิ่มระดับของ DreamDazzle หรือ PhantasmBlast ขึ้น 1 ระดับ";
			break;
		
			//NAME=RevisedSkill
			case "bat_revisedSkill5":
				description = "ลดการเสีย SP จากสกิลลง 50%";
			break;
		
			//NAME=RevisedMagic
			case "bat_revisedMagic5":
				description = "ลดการเสีย MP จากสกิลลง 20%";
			break;
		
			//NAME=RevisedArt
			case "bat_revisedArt5":
				description = "ลด CD ของสกิลลง 12%";
			break;
		
			//NAME=NefariousWhip
			case "bat_nefariousWhip5":
				// This literal also ends with a trailing space.
				description = "เรียกเถาวัลย์แห่งความมืดออกมาโจมตีเป้าหมาย ทำความเสียหายตามค่า Cha ของค้างคาว (8Hit) ";
			break;
		
			//NAME=BlackServant
			case "bat_blackServant5":
				// Black Servant is the last case. Any key after it in the switch order that does
				// not match falls through to the return of "".
				description = "ชุบชีวิต Player ฝั่งตรงข้ามด้วย เวทมนต์แห่งความมืดและ เปลี่ยนมาอยู่ฝั่งค้างคาว จนกว่าจะตาย (90 sec)";
			break;
		}
		
		// Returns the assigned text, or the empty string when no case set one.
		return description;
	}
}
