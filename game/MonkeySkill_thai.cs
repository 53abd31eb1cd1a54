/*
 * Looks up a fixed Thai-script description for a skill identifier through one static method, for
 * display wherever a skill's text is needed. getDes compares the identifier against literal keys
 * that all begin with "mnk_" and hands back the matching text. A key ending in a digit is usually
 * one tier of a skill series, and the figures in each string's parenthesized tail change from tier
 * to tier. Nothing is computed or stored between calls, so calls can come in any order. The class
 * derives from MonoBehaviour, but the method is static and is reached through the type name with
 * no component instance.
 */
using UnityEngine; 

[System.Serializable]
public class MonkeySkill_thai: MonoBehaviour
{
	/// <summary>
	/// The string switch compares ordinally and is case-sensitive, so "MNK_fireBall1" or a key with
	/// trailing whitespace matches nothing. A null skillname also matches no case label and yields
	/// the empty string rather than an exception.
	/// </summary>
	public static string getDes(string skillname){
		// With no default branch, this starting value is what every unmatched key returns. Callers
		// therefore get string.Empty, never null, for an unknown skill.
		string returnStr = string.Empty;
		// Each case label must be unique, because the compiler rejects duplicate string constants.
		// Adding a skill means adding a new key here, and renaming a key elsewhere silently turns
		// its description empty.
		switch(skillname){
			case "mnk_nAttack1" :				returnStr = "ปลดล๊อกการโจมตีปกติครั้งที่ สอง";													break;
			// The two damageCast tiers differ only in the percentage inside the parentheses
			// (50%dmg versus 100%dmg). These figures are plain text, so a balance change made
			// elsewhere does not update them.
			case "mnk_damageCast1" :			returnStr = "ทำให้มิเกะบินวนรอบลิง โจมตี เป้าหมายรอบๆ เวลาลิงชาร์จ หรือร่ายเวทมนตร์ (50%dmg)";	break;
			case "mnk_damageCast2" :			returnStr = "ทำให้มิเกะบินวนรอบลิง โจมตี เป้าหมายรอบๆ เวลาลิงชาร์จ หรือร่ายเวทมนตร์ (100%dmg)";	break;
			// The cAttack tiers 1 to 4 carry the ratios 1:2, 3:4, 5:6 and 7:8. Tier n reads
			// (2n-1):(2n), so tier 3 gives 5:6.
			case "mnk_cAttack1" :				returnStr = "กดชาร์จเพื่อถ่าย hp ลิงไปยัง เป้าหมาย เพิ่มขึ้นสองเท่าถ้าเป็น ซัมมอนของลิง (1:2 hp)";	break;
			case "mnk_cAttack2" :				returnStr = "กดชาร์จเพื่อถ่าย hp ลิงไปยัง เป้าหมาย เพิ่มขึ้นสองเท่าถ้าเป็น ซัมมอนของลิง (3:4 hp)";	break;
			case "mnk_cAttack3" :				returnStr = "กดชาร์จเพื่อถ่าย hp ลิงไปยัง เป้าหมาย เพิ่มขึ้นสองเท่าถ้าเป็น ซัมมอนของลิง (5:6 hp)";	break;
			case "mnk_cAttack4" :				returnStr = "กดชาร์จเพื่อถ่าย hp ลิงไปยัง เป้าหมาย เพิ่มขึ้นสองเท่าถ้าเป็น ซัมมอนของลิง (7:8 hp)";	break;
			// Keys with no trailing digit, such as the summon commands, have a single entry and no
			// tier series.
			case "mnk_summonAttack" :			returnStr = "สั่งให้ซัมมอนโจมตีเป้าหมาย";																break;
			case "mnk_summonDefense" :			returnStr = "สั่งให้ซัมมอนหยุดโจมตีและกลับ มาหาลิง";													break;
			case "mnk_unsummon" :				returnStr = "ทำให้ซัมมอนหายไปและคืน mp ให้ครึ่งนึง";													break;
			case "mnk_summonRelease" :			returnStr = "ยกเลิกพันธะสัญญากับซัมมอน ทำให้กลายเป็น neatral enemy";									break;
			case "mnk_instantCast1" :			returnStr = "ทำให้ลิงสามารถร่ายเวทครั้งต่อ ไปโดยไม่ต้องเสียเวลาร่าย";									break;
			case "mnk_instantCast2" :			returnStr = "ทำให้ลิงสามารถร่ายเวท 2 ครั้ง ต่อไปโดยไม่ต้องเสียเวลาร่าย";								break;
			// statPlus1 through statPlus4 return identical text, so the description alone cannot
			// tell a caller which tier it is showing.
			case "mnk_statPlus1" :				returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";								break;
			case "mnk_statPlus2" :				returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";								break;
			case "mnk_statPlus3" :				returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";								break;
			case "mnk_statPlus4" :				returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้น อีก 2 หน่วย (+2 All Stats)";								break;
			// Both fAttack keys return an explicit empty string. That is indistinguishable from
			// the result for an unknown key.
			case "mnk_fAttack1" :				returnStr = "";																						break;
			case "mnk_fAttack2" :				returnStr = "";																						break;
//FireBall
			case "mnk_fireBall1" :				returnStr = "ร่ายเวทเพื่อยิงลูกไฟขนาดเล็ก ไปยังเป้าหมาย (40 dmg)";										break;
			case "mnk_fireBall2" :				returnStr = "ร่ายเวทเพื่อยิงลูกไฟขนาดกลาง ไปยังเป้าหมาย (60 dmg)";										break;
			case "mnk_fireBall3" :				returnStr = "ร่ายเวทเพื่อยิงลูกไฟขนาดใหญ่ ไปยังเป้าหมาย (80 dmg)";										break;
			case "mnk_fireBall4" :				returnStr = "ร่ายเวทเพื่อยิงลูกไฟขนาดยักษ์ ไปยังเป้าหมาย (100 dmg)";										break;
//Phoenix
			case "mnk_phoenix1" :				returnStr = "เรียกนกฟินิกซ์ร่างแรกออกมา ช่วยยิง ลูกไฟและมีโอกาสเกิด ใหม่เมื่อตาย (90 hp, 12%)";							break;
			case "mnk_phoenix2" :				returnStr = "เรียกนกฟินิกซ์ร่างสองออกมา ช่วยยิง ลูกไฟและมีโอกาสเกิด ใหม่เมื่อตาย (180 hp, 18%)";								break;
			case "mnk_phoenix3" :				returnStr = "เรียกนกฟินิกซ์ร่างสองออกมา ช่วยยิง ลูกไฟและมีโอกาสเกิด ใหม่เมื่อตาย (270 hp, 24%)";								break;
			case "mnk_phoenix4" :				returnStr = "เรียกนกฟินิกซ์ร่างสองออกมา ช่วยยิง ลูกไฟและมีโอกาสเกิด ใหม่เมื่อตาย (360 hp, 30%)";								break;
			// The rapidFire tier n shows 10 + 10n percent and the pair (-n, -2n sec). Tier 2 gives
			// 30% and (-2,-4 sec).
			case "mnk_rapidFire1" :				returnStr = "ทำให้ฟีนิกซ์โจมตีเร็วขึ้น 20% ตามค่า int ของลิง และลดเวลาร่ายและ cd ของ fireBall ลง (-1,-2 sec)";										break;
			case "mnk_rapidFire2" :				returnStr = "ทำให้ฟีนิกซ์โจมตีเร็วขึ้น 30% ตามค่า int ของลิง และลดเวลาร่ายและ cd ของ fireBall ลง (-2,-4 sec)";										break;
			case "mnk_rapidFire3" :				returnStr = "ทำให้ฟีนิกซ์โจมตีเร็วขึ้น 40% ตามค่า int ของลิง และลดเวลาร่ายและ cd ของ fireBall ลง (-3,-6 sec)";										break;
			case "mnk_skyCrimson1" :			returnStr = "สั่งนกฟีนิกซ์ร่างสี่ให้บินขึ้นฟ้า แล้วยิงลูกไฟลงมายังเป้าหมาย โดยรอบ";													break;
			// The intenseFire tiers pair a percentage of 10 + 10n with burn level n at 4n dps,
			// while the 4sec duration stays fixed. Tier 3 therefore reads 40%, burn3 and 12dps.
			case "mnk_intenseFire1" :			returnStr = "เพิ่มพลังโจมตีฟีนิกซ์ขึ้น 20% ตามค่า tal ของลิง และทำให้ fireBall ติด สถานะ burn1 (4dps, 4sec)";	break;
			case "mnk_intenseFire2" :			returnStr = "เพิ่มพลังโจมตีฟีนิกซ์ขึ้น 30% ตามค่า tal ของลิง และทำให้ fireBall ติด สถานะ burn2 (8dps, 4sec)";	break;
			case "mnk_intenseFire3" :			returnStr = "เพิ่มพลังโจมตีฟีนิกซ์ขึ้น 40% ตามค่า tal ของลิง และทำให้ fireBall ติด สถานะ burn3 (12dps, 4sec)";	break;
			case "mnk_blazingArrow1" :			returnStr = "แปลงสภาพนกฟีนิกซ์ร่างสี่เป็น กระสุนธนูเพลิงขนาดยักษ์แล้วยิงออกไปข้างหน้า";										break;
//FlashFire and FireRune
			case "mnk_flashFire1" :				returnStr = "สร้างวงเวทไฟที่ทำความเสียหาย โดยรอบตัวลิง (16 dmg x2)";																break;
			case "mnk_flashFire2" :				returnStr = "สร้างวงเวทไฟที่ทำความเสียหาย โดยรอบตัวลิง (24 dmg x4)";																break;
			case "mnk_flashFire3" :				returnStr = "สร้างวงเวทไฟที่ทำความเสียหาย โดยรอบตัวลิง (32 dmg x6)";																break;
			case "mnk_flashFire4" :				returnStr = "สร้างวงเวทไฟที่ทำความเสียหาย โดยรอบตัวลิง (40 dmg x8)";																break;
			// The ja tiers differ only in the tal figure, which is 10n, so they run 10, 20, 30 and
			// 40.
			case "mnk_ja1" :					returnStr = "เรียกลูกไฟมีชีวิตที่ช่วยเพิ่มพลัง 10 tal ให้ลิงหรือระเบิดทำความ เสียหายและ ko ตาม hp";									break;
			case "mnk_ja2" :					returnStr = "เรียกลูกไฟมีชีวิตที่ช่วยเพิ่มพลัง 20 tal ให้ลิงหรือระเบิดทำความ เสียหายและ ko ตาม hp";									break;
			case "mnk_ja3" :					returnStr = "เรียกลูกไฟมีชีวิตที่ช่วยเพิ่มพลัง 30 tal ให้ลิงหรือระเบิดทำความ เสียหายและ ko ตาม hp";									break;
			case "mnk_ja4" :					returnStr = "เรียกลูกไฟมีชีวิตที่ช่วยเพิ่มพลัง 40 tal ให้ลิงหรือระเบิดทำความ เสียหายและ ko ตาม hp";									break;
			// The fireRune keeps a fixed 20% chance while the sp and mp amounts grow as 4n. Tier 3
			// therefore restores 12 of each.
			case "mnk_fireRune1" :				returnStr = "ให้โอกาส 20% ที่จะคืน 4sp และ 4mp ทุกครั้งที่ลิงหรือซัม- มอนสายไฟโจมตีโดนเป้าหมาย";								break;
			case "mnk_fireRune2" :				returnStr = "ให้โอกาส 20% ที่จะคืน 8sp และ 8mp ทุกครั้งที่ลิงหรือซัม- มอนสายไฟโจมตีโดนเป้าหมาย";								break;
			case "mnk_fireRune3" :				returnStr = "ให้โอกาส 20% ที่จะคืน 12sp และ 12mp ทุกครั้งที่ลิงหรือ ซัมมอนสายไฟโจมตีโดนเป้าหมาย";								break;
			case "mnk_runicFlame1" :			returnStr = "สร้างกำแพงไฟขึ้นมาตามทางที่ลิงวิ่งผ่าน เผาทำร้ายเป้าหมายที่เข้าใกล้ (24 dmg, -5sp/sec)";							break;
			// The two worldIgnition tiers share the 10% and 60 sec figures and differ only in the
			// threshold, 800 versus 1200 dmg.
			case "mnk_worldIgnition1" :			returnStr = "ทำให้เป้าหมายรับความเสียหาย เพิ่มขึ้น 10% และระเบิดขึ้นเมื่อรับ เกิน 800 dmg (60 sec)";								break;
			case "mnk_worldIgnition2" :			returnStr = "ทำให้เป้าหมายรับความเสียหาย เพิ่มขึ้น 10% และระเบิดขึ้นเมื่อรับ เกิน 1200 dmg (60 sec)";								break;
//GroundLock
			case "mnk_groundLock1" :			returnStr = "ร่ายเวทเรียกเสาดินขึ้นมาล็อก เป้าหมายให้เคลื่อนไหวไม่ได้ (24dmg, 3sec)";												break;
			case "mnk_groundLock2" :			returnStr = "ร่ายเวทเรียกเสาดินขึ้นมาล็อก เป้าหมายให้เคลื่อนไหวไม่ได้ (32dmg, 3sec)";												break;
			case "mnk_groundLock3" :			returnStr = "ร่ายเวทเรียกเสาดินขึ้นมาล็อก เป้าหมายให้เคลื่อนไหวไม่ได้ (40dmg, 3sec)";												break;
			case "mnk_groundLock4" :			returnStr = "ร่ายเวทเรียกเสาดินขึ้นมาล็อก เป้าหมายให้เคลื่อนไหวไม่ได้ (48dmg, 3sec)";												break;
//Gadina
			case "mnk_gadina1" :				returnStr = "เรียกนักรบโกเล็มหินร่างแรก ออกมาช่วยต่อสู้ ทำ 50 hate และ 5 ko เมื่อเรียก (150 hp)";									break;
			case "mnk_gadina2" :				returnStr = "เรียกนักรบโกเล็มหินร่างสอง ออกมาช่วยต่อสู้ ทำ 100 hate และ 10 ko เมื่อเรียก (300 hp)";									break;
			case "mnk_gadina3" :				returnStr = "เรียกนักรบโกเล็มหินร่างสาม ออกมาช่วยต่อสู้ ทำ 150 hate และ 15 ko เมื่อเรียก (500 hp)";									break;
			case "mnk_gadina4" :				returnStr = "เรียกนักรบโกเล็มหินร่างสี่ ออกมาช่วยต่อสู้ ทำ 200 hate และ 20 ko เมื่อเรียก (750 hp)";									break;
			// The titanSword tier n shows +20n atk and n+1 ko. Tier 2 gives +40atk and 3ko.
			case "mnk_titanSword1" :			returnStr = "อัพเกรดดาบของกาดิน่าเป็นดาบ ปฐพีขั้นสอง +20atk  และเพิ่ม การโจมตีของกาดิน่าเป็น 2ko";								break;
			case "mnk_titanSword2" :			returnStr = "อัพเกรดดาบของกาดิน่าเป็นดาบ ปฐพีขั้นสอง +40atk  และเพิ่ม การโจมตีของกาดิน่าเป็น 3ko";								break;
			case "mnk_titanSword3" :			returnStr = "อัพเกรดดาบของกาดิน่าเป็นดาบ ปฐพีขั้นสอง +60atk  และเพิ่ม การโจมตีของกาดิน่าเป็น 4ko";								break;
			case "mnk_planetBreaker1" :			returnStr = "สั่งให้กาดิน่าร่างสี่ใช้ท่าไม้ตาย ของดาบ ปักดาบลงบนพื้นแล้ว ลากทำความเสียหายโดยรอบ";								break;
			// The aegisOfEarth tiers add 20n def and 10 + 10n percent, and the groundLock time
			// they state is 3 + n seconds. Tier 1 therefore reads 4 seconds, which is one more
			// than the base groundLock entries.
			case "mnk_aegisOfEarth1" :			returnStr = "อัพเกรดโล่ของกาดิน่าเป็นโล่ ปฐพีขั้นสอง +20 def +20%เลือดตามค่าVitลิง และเพิ่ม เวลา groundLock เป็น 4 วินาที";	break;
			case "mnk_aegisOfEarth2" :			returnStr = "อัพเกรดโล่ของกาดิน่าเป็นโล่ ปฐพีขั้นสาม +40 def +30%เลือดตามค่าVitลิง และเพิ่ม เวลา groundLock เป็น 5 วินาที";	break;
			case "mnk_aegisOfEarth3" :			returnStr = "อัพเกรดโล่ของกาดิน่าเป็นโล่ ปฐพีขั้นสี่ +60 def +40%เลือดตามค่าVitลิง และเพิ่ม เวลา groundLock เป็น 6 วินาที";	break;
			case "mnk_titanicEarthPulse1" :		returnStr = "แปลง Gadina ร่างสี่ ให้เป็นปืน ปฐพี ยิงลูกพลังแรงโน้มถ่วง";																				break;
//StoneHammer
			case "mnk_stoneHammer1" :			returnStr = "เรียกหินขนาดเล็กลงมาทำ ko เป้าหมายเบื้องล่าง (45dmg, 20ko)";															break;
			case "mnk_stoneHammer2" :			returnStr = "เรียกหินขนาดกลางลงมาทำ ko เป้าหมายเบื้องล่าง (70dmg, 30ko)";															break;
			case "mnk_stoneHammer3" :			returnStr = "เรียกหินขนาดใหญ่ลงมาทำ ko เป้าหมายเบื้องล่าง (95dmg, 40ko)";															break;
			case "mnk_stoneHammer4" :			returnStr = "เรียกหินขนาดยักษ์ลงมาทำ ko เป้าหมายเบื้องล่าง (120dmg, 50ko)";															break;
			// The buitenHouHou tiers scale def as 10n and hp as 200n, so tier 2 gives 20 def and
			// 400 hp.
			case "mnk_buitenHouHou1" :			returnStr = "เรียกรูปแกะสลักหินออกมาเพิ่ม 10 def และรับความเสียหาย แทนทุกคนในระยะ (200 hp)";											break;
			case "mnk_buitenHouHou2" :			returnStr = "เรียกรูปแกะสลักหินออกมาเพิ่ม 20 def และรับความเสียหาย แทนทุกคนในระยะ (400 hp)";											break;
			case "mnk_buitenHouHou3" :			returnStr = "เรียกรูปแกะสลักหินออกมาเพิ่ม 30 def และรับความเสียหาย แทนทุกคนในระยะ (600 hp)";											break;
			case "mnk_buitenHouHou4" :			returnStr = "เรียกรูปแกะสลักหินออกมาเพิ่ม 40 def และรับความเสียหาย แทนทุกคนในระยะ (800 hp)";											break;
//Earth Rune 
			case "mnk_earthRune1" :				returnStr = "ให้โอกาส 20% ที่จะคืน 4sp และ 4mp ทุกครั้งที่ลิงหรือซัม- มอนสายดินถูกโจมตี";												break;
			case "mnk_earthRune2" :				returnStr = "ให้โอกาส 20% ที่จะคืน 8sp และ 8mp ทุกครั้งที่ลิงหรือซัม- มอนสายดินถูกโจมตี";												break;
			case "mnk_earthRune3" :				returnStr = "ให้โอกาส 20% ที่จะคืน 12sp และ 12mp ทุกครั้งที่ลิงหรือซัม- มอนสายดินถูกโจมตี";												break;
//Runic Sand
			case "mnk_runicSand1" :				returnStr = "สร้างมือทรายขึ้นมาตามทางที่ลิงวิ่งผ่าน หยุดเป้าหมายที่วิ่งผ่านไว้ชั่วขณะหนึ่ง (2sec lock, 5sp/sec)";				break;
			// The two lavu tiers share the 60sec duration. Their dps and ko figures step from 30
			// to 50 and from 3 to 5.
			case "mnk_lavu1" :					returnStr = "สังเวยซัมมอนดิน เรียกมังกรหิน ออกมาทำแผ่นดินไหวเมื่อกด ชาร์จ (30dps, 3ko, 60sec)";								break;
			case "mnk_lavu2" :					returnStr = "สังเวยซัมมอนดิน เรียกมังกรหิน ออกมาทำแผ่นดินไหวเมื่อกด ชาร์จ (50dps, 5ko, 60sec)";								break;
//Master Mike5
			case "mnk_mikeBlink5" :				returnStr = "ทำให้การโจมตีปกติของลิงให้มิเกะ สามารถวาร์ปไปโจมตีเป้าหมายระยะไกลได้และเพิ่มพลังโจมตีปกติของลิงขึ้นอีก 20%";		break;
			case "mnk_mikeCircle5" :			returnStr = "ทำให้ท่าชาร์จชองลิง เรียกมิเกะไฟและดินออกมาคุ้มครองเป้าหมายและเพิ่มท่าชาร์ตอีก 1 ขั้น";								break;
			case "mnk_summonSoul5" :			returnStr = "สามารถสั่งให้ซัมม่อนเพิ่มพลังให้กับเป้าหมายได้ ค่าพลังต่างตามชนิดของซัมม่อน";											break;
			case "mnk_autoInstant5" :			returnStr = "มีโอกาสทำให้การร่ายเวทปกติของลิงติด InstantCast (12%) และทำให้ InstantCast มีผลต่อสาย C";							break;
			case "mnk_superStatPlus5" :			returnStr = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";															break;
//Fire Skill5
			case "mnk_fireKeep5" :				returnStr = "เพิ่ม 20 dmg ให้สกิล fireBall และทำให้สามารถเก็บไว้ใช้ได้สองลูก (กดโจมตีปกติครั้งต่อไป)";								break;
			case "mnk_instantBlaze5" :			returnStr = "เพิ่มท่าลูกศรเพลิงให้นกฟีนิกซ์ร่างสี่ กลายร่างทำความเสียหาย กดเพื่อสั่งให้ใช้ทันที";									break;
			// The percentage list written in this text (10%, 20%, 30%, 40%) lives inside a single
			// entry, unlike the tiered skills above that use one key per level.
			case "mnk_fireSoul5" :				returnStr = "นำค่าพลัง stat ของลิงไปบวกให้กับ Phoenix ตามเลเวล (10%,20%,30%,40%)";													break;
			case "mnk_fireAvatar5" :			returnStr = "รวมร่างกับ Phoenix4 เปลี่ยนการโจมตีปกติเป็นยิงลูกบอลเพลิง  เพิ่มระดับ Burn ของ FireBall2 ระดับ(+100Tal 100Agi)";	break;
			case "mnk_blazingFire5" :			returnStr = "เพิ่ม Dmg ของ Flash Fire และเพิ่มท่าชาร์ต ให้กับ FireAvartar เพื่อเปลี่ยนตัวเอง เป็นวิหคอัคคี";							break;
//Gadina5
			case "mnk_secondStone5" :			returnStr = "เพิ่มเลเวลของสถานะ+2 และการโจมตีครั้งที่สองให้กับ groundLock หลังจาก 3 วินาที (+10ko)";									break;
			case "mnk_earthGuard5" :			returnStr = "เพิ่มท่าตั้งโล่ให้กาดิน่าสี่ ป้องกัน และรักษาตัวตามความเสียหาย กดเพื่อสั่งให้ใช้ทันทีและสร้าง hate";					break;
			// This entry uses the same percentage list as mnk_fireSoul5, so changing one does not
			// change the other.
			case "mnk_earthSoul5" :				returnStr = "นำค่าพลัง stat ของลิงไปบวกให้กับ Gadina ตามเลเวล (10%,20%,30%,40%)";													break;
			case "mnk_earthForm5" :				returnStr = "รวมร่างกับ Gadina4 เปลี่ยนการโจมตีปกติเป็นการโจมตีระยะประชิด เพิ่ม ko ให้การโจมตีปกติของลิงอีก 1(+100Atk 100Def)";	break;			
			case "mnk_stoneSentinel5" :			returnStr = "กดชาร์ตเพื่อลดความเสียหายลง 1/2 และรักษาตัวเองขณะอยู่ในร่าง EarthForm เพิ่ม 30 dmg และ 10ko ให้ StoneHammer";		break;
//Revised5
			case "mnk_revisedSkill5" :			returnStr = "ลดการเสีย SP จากสกิลลง 50%";																							break;
			case "mnk_revisedMagic5" :			returnStr = "ลดการเสีย MP จากสกิลลง 20%";																							break;
			case "mnk_revisedArt5" :			returnStr = "ลด CD ของสกิลลง 12%";																									break;
//volcano and gaos5
			case "mnk_volcanicEruption5" :		returnStr = "เรียกภูเขาไฟขึ้นมาสร้างความเสียหายต่อเนื่อง แก่ทุกคนยกเว้นผู้ร่ายรอบฟื้นที่เป้าหมาย (channel)";					break;
			case "mnk_summonGaos5" :	    	returnStr = " เรียกมังกรลาวากาออส ออกมาช่วยต่อสู้ ใช้ Volcanic Heart 1 อัน";														break;
		}
		// This single exit returns either the matched text or the empty string set at the start of
		// the method.
		return returnStr;
	}
}
