/*
 * Maps a whale skill key to its Thai description text through a single static lookup, getDes. The
 * method compares the key against a fixed chain of string literals, top to bottom, and keeps the
 * text of the one branch that matches. A null or unlisted key yields an empty string. The class
 * holds no state, so the method can be called at any time without an instance, even though the
 * class derives from MonoBehaviour.
 */
using System;
using UnityEngine;

/// <summary>
/// The class declares no fields, so the Serializable attribute has nothing of its own to serialize;
/// all it offers is the static getDes method.
/// </summary>
[Serializable]
public class WhaleSkill_thai : MonoBehaviour
{
	/// <summary>
	/// Returns the description for skillname using the string == operator, which is ordinal and
	/// case-sensitive. A key differing only in letter case or by a trailing space falls through
	/// every branch and returns empty. Example: getDes("whl_sweep2") fails the first 19 comparisons
	/// (nAttack, cAttack, shieldBash, culinaryTongue, superSize, statPlus, fAttack, sweep1) and
	/// matches the 20th.
	/// </summary>
	public static string getDes(string skillname)
	{
		// The default result is returned whenever no branch assigns, so callers get an empty
		// string rather than null for unknown or null keys.
		string result = string.Empty;
		// The chain below compares against this local copy; skillname itself is not used again.
		string key = skillname;
		// With a null key, every comparison is skipped and the empty default goes straight to the
		// return.
		if (key != null)
		{
			// Each skill level has its own key and literal; the number at the end of a key picks
			// the level, as in nAttack1 and nAttack2 here.
			if (key == "whl_nAttack1")
			{
				result = "เพิ่มการโจมตีปกติครั้งที่สองของปลาวาฬ";
			}
			else if (key == "whl_nAttack2")
			{
				result = "เพิ่มการโจมตีปกติครั้งที่สามของปลาวาฬ";
			}
			else if (key == "whl_cAttack1")
			{
				// The three cAttack levels share one sentence and differ only in the bracketed
				// figure. Editing that figure changes only the text getDes returns, not anything
				// this method computes.
				result = "กดชาร์จ เพื่อยกโล่ขึ้นป้องกัน ลดความเสียหาย (-20 dmg)";
			}
			else if (key == "whl_cAttack2")
			{
				result = "กดชาร์จ เพื่อยกโล่ขึ้นป้องกัน ลดความเสียหาย (-30 dmg)";
			}
			else if (key == "whl_cAttack3")
			{
				result = "กดชาร์จ เพื่อยกโล่ขึ้นป้องกัน ลดความเสียหาย (-40 dmg)";
			}
			else if (key == "whl_shieldBash1")
			{
				// shieldBash has a single level, so any key other than whl_shieldBash1 for this
				// skill returns empty.
				result = "โจมตีด้วยโล่ หลังจากชาร์จเกิน 3 วินาที คำนวนค่าความ เสียหายจากค่า def (10 ko)";
			}
			else if (key == "whl_culinaryTongue1")
			{
				result = "เพิ่มผลและระยะเวลาจากอาหารและเครื่องดื่มขึ้น 50%";
			}
			else if (key == "whl_culinaryTongue2")
			{
				result = "เพิ่มผลและระยะเวลาจากอาหารและเครื่องดื่มขึ้น (100%)";
			}
			else if (key == "whl_superSize1")
			{
				// superSize1 through superSize4 return identical strings, so a caller cannot tell
				// these levels apart from the description alone.
				result = "เพิ่มขนาดและค่าพลังชีวิตให้กับปลาวาฬ แต่เพิ่มน้ำหนักขึ้น (+15 vit, +2w)";
			}
			else if (key == "whl_superSize2")
			{
				result = "เพิ่มขนาดและค่าพลังชีวิตให้กับปลาวาฬ แต่เพิ่มน้ำหนักขึ้น (+15 vit, +2w)";
			}
			else if (key == "whl_superSize3")
			{
				result = "เพิ่มขนาดและค่าพลังชีวิตให้กับปลาวาฬ แต่เพิ่มน้ำหนักขึ้น (+15 vit, +2w)";
			}
			else if (key == "whl_superSize4")
			{
				result = "เพิ่มขนาดและค่าพลังชีวิตให้กับปลาวาฬ แต่เพิ่มน้ำหนักขึ้น (+15 vit, +2w)";
			}
			else if (key == "whl_statPlus1")
			{
				// statPlus1 through statPlus4 likewise return one identical string for all four
				// levels.
				result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
			}
			else if (key == "whl_statPlus2")
			{
				result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
			}
			else if (key == "whl_statPlus3")
			{
				result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
			}
			else if (key == "whl_statPlus4")
			{
				result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 2 หน่วย (+2 all stats)";
			}
			else if (key == "whl_fAttack1")
			{
				// fAttack1 and fAttack2 share the same text, unlike sweep and javelin below, whose
				// two levels differ in their bracketed damage.
				result = "ท่าโจมตีสุดท้ายของปลาวาฬ หยุดเวลาแล้วกระโดดขยายร่างขนาดยักษ์";
			}
			else if (key == "whl_fAttack2")
			{
				result = "ท่าโจมตีสุดท้ายของปลาวาฬ หยุดเวลาแล้วกระโดดขยายร่างขนาดยักษ์";
			}
			else if (key == "whl_sweep1")
			{
				result = "ท่าหมุนตัวไปข้างหน้าพร้อมกับ ยกหอกขึ้นฟันศัตรูรอบๆตัว (+10x2 dmg)";
			}
			else if (key == "whl_sweep2")
			{
				result = "ท่าหมุนตัวไปข้างหน้าพร้อมกับ ยกหอกขึ้นฟันศัตรูรอบๆตัว (+15x2 dmg)";
			}
			else if (key == "whl_javelin1")
			{
				result = "ปาหอกไปด้านหน้า ทำความ เสียหายเป็นทางตรง (10dmg)";
			}
			else if (key == "whl_javelin2")
			{
				result = "ปาหอกไปด้านหน้า ทำความ เสียหายเป็นทางตรง (20dmg)";
			}
			else if (key == "whl_honor1")
			{
				// The four honor levels share the leading sentence; the bracketed figures step
				// through 1.0, 1.5, 2.0, 2.5 and +10 to +40 as the level rises from 1 to 4.
				result = "กู่ร้องเพิ่ม cha ให้กับวาฬและ เป้าหมายใกล้เคียง ทำ hate 1.0 ชองค่า cha (+10cha)";
			}
			else if (key == "whl_honor2")
			{
				result = "กู่ร้องเพิ่ม cha ให้กับวาฬและ เป้าหมายใกล้เคียง ทำ hate 1.5 ชองค่า cha (+20cha)";
			}
			else if (key == "whl_honor3")
			{
				result = "กู่ร้องเพิ่ม cha ให้กับวาฬและ เป้าหมายใกล้เคียง ทำ hate 2.0 ชองค่า cha (+30cha)";
			}
			else if (key == "whl_honor4")
			{
				result = "กู่ร้องเพิ่ม cha ให้กับวาฬและ เป้าหมายใกล้เคียง ทำ hate 2.5 ชองค่า cha (+40cha)";
			}
			else if (key == "whl_shieldRush1")
			{
				// shieldRush and flyingShield each have two levels whose brackets hold two
				// figures; both figures change between levels.
				result = "กระแทกโล่ออกไปด้านหน้า คำนวนค่าความเสียหาย จากค่า def (+10dmg, 10 ko)";
			}
			else if (key == "whl_shieldRush2")
			{
				result = "กระแทกโล่ออกไปด้านหน้า คำนวนค่าความเสียหาย จากค่า def (+20dmg, 20 ko)";
			}
			else if (key == "whl_flyingShield1")
			{
				result = "ปาโล่ออกไปด้านหน้า คำนวนค่าความเสียหาย จากค่า def (+10dmg, 5 ko)";
			}
			else if (key == "whl_flyingShield2")
			{
				result = "ปาโล่ออกไปด้านหน้า คำนวนค่าความเสียหาย จากค่า def (+20dmg, 10 ko)";
			}
			else if (key == "whl_swallow1")
			{
				result = "อ้าปากดูดเป้าหมายเข้ามาหา ปลาวาฬ (9 m/s)";
			}
			else if (key == "whl_swallow2")
			{
				result = "อ้าปากดูดเป้าหมายเข้ามาหา ปลาวาฬ (18m/s)";
			}
			else if (key == "whl_gobbleUp1")
			{
				// gobbleUp has only level 1 in this chain.
				result = "อมเป้าหมายที่มี ขนาดเล็กกว่า ปลาวาฬไว้ในปาก กดใช้เพื่อพ่น แก้อาการผิดปกติทั้งหมด";
			}
			else if (key == "whl_peninsulaImpale1")
			{
				// The peninsulaImpale and peninsulaRound pairs change both the per-hit figure and
				// the repeat count between levels 1 and 2.
				result = "ท่าแทงหอกที่ทำความเสียหายต่อเนื่อง ให้กับเป้าหมายด้านหน้า (+10dmg x6 )";
			}
			else if (key == "whl_peninsulaImpale2")
			{
				result = "ท่าแทงหอกที่ทำความเสียหายต่อเนื่อง ให้กับเป้าหมายด้านหน้า (+15dmg x10 )";
			}
			else if (key == "whl_peninsulaRound1")
			{
				result = "ท่าหมุนหอกที่ทำความเสียหายต่อเนื่อง และปัดความเสียหายไปหาเป้าหมายที่ใกล้ที่สุด (+10dmg x5 )";
			}
			else if (key == "whl_peninsulaRound2")
			{
				result = "ท่าหมุนหอกที่ทำความเสียหายต่อเนื่อง และปัดความเสียหายไปหาเป้าหมายที่ใกล้ที่สุด (+15dmg x7 )";
			}
			else if (key == "whl_wallPuncture1")
			{
				// wallPuncture1 to wallPuncture4 keep one sentence and raise only the bracketed
				// percentage, 10 to 40 in steps of 10.
				result = "ให้โอกาสท่าโจมตีปกติและ สกิลแทงหอกทั้งหมด ทำลายบาเรียและทำความ เสียหายทะลุ def (10%)";
			}
			else if (key == "whl_wallPuncture2")
			{
				result = "ให้โอกาสท่าโจมตีปกติและ สกิลแทงหอกทั้งหมด ทำลายบาเรียและทำความ เสียหายทะลุ def (20%)";
			}
			else if (key == "whl_wallPuncture3")
			{
				result = "ให้โอกาสท่าโจมตีปกติและ สกิลแทงหอกทั้งหมด ทำลายบาเรียและทำความ เสียหายทะลุ def (30%)";
			}
			else if (key == "whl_wallPuncture4")
			{
				result = "ให้โอกาสท่าโจมตีปกติและ สกิลแทงหอกทั้งหมด ทำลายบาเรียและทำความ เสียหายทะลุ def (40%)";
			}
			else if (key == "whl_autoShield1")
			{
				// autoShield covers three levels, 12, 18 and 24 percent; unlike most entries,
				// these literals begin with a space character.
				result = " ให้โอกาสใช้โล่ลดความเสียหายโดยอัตโนมัติให้กับการป้องกันด้วยโล่ทุกครั้ง (12%)";
			}
			else if (key == "whl_autoShield2")
			{
				result = " ให้โอกาสใช้โล่ลดความเสียหายโดยอัตโนมัติให้กับการป้องกันด้วยโล่ทุกครั้ง (18%)";
			}
			else if (key == "whl_autoShield3")
			{
				result = " ให้โอกาสใช้โล่ลดความเสียหายโดยอัตโนมัติให้กับการป้องกันด้วยโล่ทุกครั้ง (24%)";
			}
			else if (key == "whl_lastHope1")
			{
				// lastHope and knightOfTheDeep have one level each; 12thKingdomKnight has two.
				result = "ฟื้นฟูและเพิ่มพลังปลาวาฬขึ้นตามจำนวนเพื่อนที่ตาย (10% M.Hpวาฬ ,+15 atk, +15 def, 60 max)";
			}
			else if (key == "whl_12thKingdomKnight1")
			{
				result = "เรียกอัศวินจากใต้น้ำขึ้นมาช่วยโจมตี (4 knights,+10Dmg, 60sec)";
			}
			else if (key == "whl_12thKingdomKnight2")
			{
				result = "เรียกอัศวินจากใต้น้ำขึ้นมาช่วยโจมตี (6 knights,+20Dmg, 60sec)";
			}
			else if (key == "whl_knightOfTheDeep1")
			{
				result = "ปลดล๊อกท่าชาร์จของ kingdomKnights และลด cd ท่า Jevalin และ FlyingShield ลง 18 วินาที";
			}
			else if (key == "whl_bubbleShield1")
			{
				// bubbleShield1 to bubbleShield4 differ only in the first bracketed figure, 30 to
				// 60 in steps of 10.
				result = "เวทฟองน้ำ ลดความเสียหายลง 50% และแตกทำความเสียหาย ตาม hpที่เหลือ (30 hp,12sec)";
			}
			else if (key == "whl_bubbleShield2")
			{
				result = "เวทฟองน้ำ ลดความเสียหายลง 50% และแตกทำความเสียหาย ตาม hpที่เหลือ (40 hp,12sec)";
			}
			else if (key == "whl_bubbleShield3")
			{
				result = "เวทฟองน้ำ ลดความเสียหายลง 50% และแตกทำความเสียหาย ตาม hpที่เหลือ (50 hp,12sec)";
			}
			else if (key == "whl_bubbleShield4")
			{
				result = "เวทฟองน้ำ ลดความเสียหายลง 50% และแตกทำความเสียหาย ตาม hpที่เหลือ (60 hp,12sec)";
			}
			else if (key == "whl_heavyWeight1")
			{
				// heavyWeight and overPresence each have two levels; the bracketed values of level
				// 2 are double those of level 1.
				result = "เวทที่เพิ่มน้ำหนักและ ลดความ เร็วให้กับเป้าหมาย (-1 ts, +15tg, 15sec)";
			}
			else if (key == "whl_heavyWeight2")
			{
				result = "เวทที่เพิ่มน้ำหนักและ ลดความ เร็วให้กับเป้าหมาย (-2 ts, +30tg, 15sec)";
			}
			else if (key == "whl_overPresence1")
			{
				result = "สกิลที่ลดความเร็วศัตรูที่อยู่ใน ระยะ 10 เมตรจากปลาวาฬลง (-5%)";
			}
			else if (key == "whl_overPresence2")
			{
				result = "สกิลที่ลดความเร็วศัตรูที่อยู่ใน ระยะ 10 เมตรจากปลาวาฬลง (-10%)";
			}
			else if (key == "whl_hydroBlast1")
			{
				// hydroBlast1 to hydroBlast4 raise the bracketed damage from 20 to 50 in steps of
				// 10.
				result = "เวทน้ำที่อัดเป้าหมายขึ้นจากพื้น ทำความเสียหายเพิ่มตามน้ำหนัก (20 dmg)";
			}
			else if (key == "whl_hydroBlast2")
			{
				result = "เวทน้ำที่อัดเป้าหมายขึ้นจากพื้น ทำความเสียหายเพิ่มตามน้ำหนัก (30 dmg)";
			}
			else if (key == "whl_hydroBlast3")
			{
				result = "เวทน้ำที่อัดเป้าหมายขึ้นจากพื้น ทำความเสียหายเพิ่มตามน้ำหนัก (40 dmg)";
			}
			else if (key == "whl_hydroBlast4")
			{
				result = "เวทน้ำที่อัดเป้าหมายขึ้นจากพื้น ทำความเสียหายเพิ่มตามน้ำหนัก (50 dmg)";
			}
			else if (key == "whl_rejuvenate1")
			{
				// Each rejuvenate level changes two figures in the bracket, the flat amount and
				// the percentage, while the trailing figure stays the same.
				result = "ร่ายเวทมนตร์ที่ทำให้เป้าหมาย ค่อยๆ ฟื้นคืนพลังชีวิต (12+0.4%mhp/4sec, 18sec)";
			}
			else if (key == "whl_rejuvenate2")
			{
				result = "ร่ายเวทมนตร์ที่ทำให้เป้าหมาย ค่อยๆ ฟื้นคืนพลังชีวิต (18+0.8%mhp/4sec, 18sec)";
			}
			else if (key == "whl_rejuvenate3")
			{
				result = "ร่ายเวทมนตร์ที่ทำให้เป้าหมาย ค่อยๆ ฟื้นคืนพลังชีวิต (24+1.2%mhp/4sec, 18sec)";
			}
			else if (key == "whl_rejuvenate4")
			{
				result = "ร่ายเวทมนตร์ที่ทำให้เป้าหมาย ค่อยๆ ฟื้นคืนพลังชีวิต (30+1.6%mhp/4sec, 18sec)";
			}
			else if (key == "whl_whaleWave1")
			{
				// whaleWave scales its bracketed multiplier, 1.0 then 1.5; malStorm scales the
				// first factor of its product, 25 then 40.
				result = "กระโดดกระแทกพื้น ทำความ เสียหายตามน้ำหนักของปลาวาฬ (1.0 x weight)";
			}
			else if (key == "whl_whaleWave2")
			{
				result = "กระโดดกระแทกพื้น ทำความ เสียหายตามน้ำหนักของปลาวาฬ (1.5 x weight)";
			}
			else if (key == "whl_malStorm1")
			{
				result = "กระโดดกระแทกพื้นสร้างพายุ ขึ้น ทำร้ายเป้าหมายโดยรอบ (25x4 dmg)";
			}
			else if (key == "whl_malStorm2")
			{
				result = "กระโดดกระแทกพื้นสร้างพายุ ขึ้น ทำร้ายเป้าหมายโดยรอบ (40x4 dmg)";
			}
			else if (key == "whl_hardenSkin1")
			{
				// hardenSkin levels 1 to 4 keep the per-hit figure and the cap in a fixed ratio of
				// 1 to 15, e.g. +3 with 45max at level 3.
				result = "เพิ่มค่า def ให้เปลาวาฬ ชั่วระ ยะเวลาหนึ่ง ทุกครั้งที่โดนโจมตี  (+1 def/hit, 15max)";
			}
			else if (key == "whl_hardenSkin2")
			{
				result = "เพิ่มค่า def ให้เปลาวาฬ ชั่วระ ยะเวลาหนึ่ง ทุกครั้งที่โดนโจมตี  (+2 def/hit, 30max)";
			}
			else if (key == "whl_hardenSkin3")
			{
				result = "เพิ่มค่า def ให้เปลาวาฬ ชั่วระ ยะเวลาหนึ่ง ทุกครั้งที่โดนโจมตี  (+3 def/hit, 45max)";
			}
			else if (key == "whl_hardenSkin4")
			{
				result = "เพิ่มค่า def ให้เปลาวาฬ ชั่วระ ยะเวลาหนึ่ง ทุกครั้งที่โดนโจมตี  (+4 def/hit, 60max)";
			}
			else if (key == "whl_callToArm1")
			{
				// callToArm has one level; salvation and megalodon have two each.
				result = "วาร์ปปลาวาฬไปหาเป้าหมาย ในปาร์ตี้ที่ hp น้อยที่สุดและทำความเสียหายรอบตัว (30dmg, 10ko)";
			}
			else if (key == "whl_salvation1")
			{
				result = "ทำให้เพื่อนทุกคนในระยะนอก จาก ปลาวาฬเป็นอมตะชั่วขณะ หนึ่ง (5sec)";
			}
			else if (key == "whl_salvation2")
			{
				result = "ทำให้เพื่อนทุกคนในระยะนอก จาก ปลาวาฬเป็นอมตะชั่วขณะ หนึ่ง (8sec)";
			}
			else if (key == "whl_megalodon1")
			{
				result = "เรียกฉลามยักษ์โบราณขึ้นมา ทำความเสียหายรุนแรง (200x2dmg)";
			}
			else if (key == "whl_megalodon2")
			{
				result = "เรียกฉลามยักษ์โบราณขึ้นมา ทำความเสียหายรุนแรง (300x2dmg)";
			}
			else if (key == "whl_reducedCast1")
			{
				// reducedCast exists only as level 1.
				result = "ลดเวลาที่ใช้ร่ายเวททั้งหมดลง ครึ่งหนึ่ง";
			}
			else if (key == "whl_entendedWave5")
			{
				// From this branch on, every key ends in 5 and appears once, with no lower levels
				// in the chain, so for example whl_megaSize1 returns empty. The key must be
				// spelled exactly as written here to match.
				result = "ยืดระยะของการโจมตีปกติทั้งหมดขึ้นอีก 3 m";
			}
			else if (key == "whl_shieldReflect5")
			{
				result = "ทำให้ท่า charge ของวาฬสะท้อนดาเมจที่ถูกหักกลับใส่ศัตรูและเพิ่มอัตราการหักดาเมจเท่ากับ 25% ของเลเวลวาฬ";
			}
			else if (key == "whl_gourmetHeart5")
			{
				// Several level-5 texts name other skills, such as HeavyWeight, Rejuvenate and
				// bubbleShield. These are plain text only; getDes does not look up those skills.
				result = "ฟื้นคืน 100hp 40mp 10sp ให้ปลาวาฬ ทุกครั้งที่ทานอาหารและ ลด CD ของอาหารลง 50%";
			}
			else if (key == "whl_megaSize5")
			{
				result = "เพิ่ม 40Vit และ 10Weight ให้กับวาฬ";
			}
			else if (key == "whl_superStatPlus5")
			{
				result = "เพิ่มค่าพลังพื้นฐานทั้งหมดขึ้นอีก 10 หน่วย (+10 All Stats)";
			}
			else if (key == "whl_tideCutter5")
			{
				result = "เพิ่มคลื่นที่พุ่งออกไปรอบๆ จากการหมุนของท่า sweep (+2m, +20dmg)และเพิ่ม 10 Dmg ให้ Jevelin";
			}
			else if (key == "whl_honorStand5")
			{
				result = "เพิ่ม 300 hate ให้ท่า honor และทำให้สถานะมีผลลดค่า ko ที่วาฬได้รับลง 10% ต่อเลเวล";
			}
			else if (key == "whl_homingShield5")
			{
				result = "ปาโล่ติดตามใส่เป้าหมาย ไม่สามารถใช้ทักษะเกี่ยวกับโล่ได้ขณะใช้สกิลนี้";
			}
			else if (key == "whl_wonderBelly5")
			{
				result = "ฟื้นพลังให้กับเพื่อนหรือทำความเสียหายศัตรูที่วาฬอม เพิ่มระดับ Swallow 1ระดับและเวลาอม 3วิ(5% m.Hpวาฬ/5Sec)";
			}
			else if (key == "whl_peninsulaAsunder5")
			{
				result = " เพิ่มระยะของสกิล Peninsula ขึ้น 2 เท่า +Dmg อีก 10 และทำให้ Impale หันตามเป้าหมาย";
			}
			else if (key == "whl_bubbleBurst5")
			{
				result = "กดใช้เพื่อทำให้ bubbleShield ทั้งหมดแตกในทันที ทำ dmg เป็นสองเท่าและเพิ่มระดับอีก 1 ";
			}
			else if (key == "whl_overWeight5")
			{
				result = "เพิ่มผลของ HeavyWeight และ OverPresence อีกหนึ่งเลเวล";
			}
			else if (key == "whl_spiralBlast5")
			{
				result = "เพิ่มพลังของท่า HydroBlast อีก 50% และล้างสถานะบวกทางกายภาพของเป้าหมายทั้งหมด";
			}
			else if (key == "whl_revitalize5")
			{
				result = "ร่าย Rejuvenate3 ให้กับสมาชิกในทีม 12 เมตร รอบวาฬ และเพิ่มผล Rejuvenate ขึ้นอีก 1ระดับ";
			}
			else if (key == "whl_divingPress5")
			{
				result = "เพิ่ม dmg ko และระยะ ให้กับสกิล WhaleWave และ MalStorm 50%";
			}
			else if (key == "whl_revisedSkill5")
			{
				// The three revised entries cover SP, MP and CD in turn, each with its own
				// percentage.
				result = "ลดการเสีย SP จากสกิลลง 50%";
			}
			else if (key == "whl_revisedMagic5")
			{
				result = "ลดการเสีย MP จากสกิลลง 20%";
			}
			else if (key == "whl_revisedArt5")
			{
				result = "ลด CD ของสกิลลง 12%";
			}
			else if (key == "whl_bowlingWhale5")
			{
				result = "รวมพลังแห่งน้ำโถมตัวกลิ้งทับเป้าหมาย สามารถบังคับได้";
			}
			else if (key == "whl_grandTide5")
			{
				// This is the last comparison; a key that has not matched by now leaves result
				// empty.
				result = " กระโดดขี่คลื่นยักษ์และสร้างความเสียหายเป็นเส้นตรง (+200, Channel)";
			}
		}
		// The only return: it is reached both after a match and after every branch has been
		// passed, since no branch returns early.
		return result;
	}
}
