/*
 * Maps a short string code to a fixed description in Thai script through one static lookup,
 * getDes. Each code is matched against hard-coded literals in a single switch, and anything
 * unmatched yields an empty string. The class holds no state, so the lookup can be called without
 * any instance or GameObject. Codes come in families sharing a prefix, with a trailing digit that
 * selects a level bound or a stat range written into the text.
 */
using UnityEngine;

/// <summary>
/// The attribute is applied to a MonoBehaviour that declares no fields, so there is no instance
/// data for Unity to serialize; everything the class offers goes through the static method.
/// </summary>
[System.Serializable]
public class RecipeData_th : MonoBehaviour
{
	/// <summary>
	/// Returns the description for nCode by exact, case-sensitive comparison against each case
	/// label, with no trimming or normalising. So "R_RNW1" or "r_rnw1 " returns the empty string.
	/// An unknown, empty or null code also returns the empty string rather than throwing.
	/// </summary>
	public static string getDes (string nCode)
	{
		// This starting value is what the caller receives whenever no case matches, because the
		// switch has no default branch.
		string des = string.Empty;

		// A C# switch on a string compares by ordinal value, and a null string matches none of
		// these labels, so null falls straight through to the return.
		switch (nCode) {
		// For the rnw codes, the trailing digit n sets the level bound in the text to 30 × n. For
		// example, r_rnw1 gives 30 and r_rnw4 gives 120. There are only four steps, so r_rnw5
		// returns empty.
		case "r_rnw1":
			des = "สูตรล้างของใช้แล้วที่เลเวลต่ำกว่า 30 ให้กลายเป็นของใหม่";
			break;
		case "r_rnw2":
			des = "สูตรล้างของใช้แล้วที่เลเวลต่ำกว่า 60 ให้กลายเป็นของใหม่";
			break;
		case "r_rnw3":
			des = "สูตรล้างของใช้แล้วที่เลเวลต่ำกว่า 90 ให้กลายเป็นของใหม่";
			break;
		case "r_rnw4":
			des = "สูตรล้างของใช้แล้วที่เลเวลต่ำกว่า 120 ให้กลายเป็นของใหม่";
			break;
		// The rsl codes follow the same four-step level ladder as rnw: 30, 60, 90, 120.
		case "r_rsl1":
			des = "สูตรล้างสล๊อตของอาวุธหรือ เครื่องป้องกันที่เลเวลต่ำกว่า 30";
			break;
		case "r_rsl2":
			des = "สูตรล้างสล๊อตของอาวุธหรือ เครื่องป้องกันที่เลเวลต่ำกว่า 60";
			break;
		case "r_rsl3":
			des = "สูตรล้างสล๊อตของอาวุธหรือ เครื่องป้องกันที่เลเวลต่ำกว่า 90";
			break;
		case "r_rsl4":
			des = "สูตรล้างสล๊อตของอาวุธหรือ เครื่องป้องกันที่เลเวลต่ำกว่า 120";
			break;
		// For the asl codes, the 1~3 range is the same in all four texts. Only the level bound
		// changes with the digit, on the same 30 × n ladder.
		case "r_asl1":
			des = "สูตรสุ่มตีเพิ่ม 1~3 slot ให้กับอาวุธ ที่เลเวลต่ำกว่า 30";
			break;
		case "r_asl2":
			des = "สูตรสุ่มตีเพิ่ม 1~3 slot ให้กับอาวุธ ที่เลเวลต่ำกว่า 60";
			break;
		case "r_asl3":
			des = "สูตรสุ่มตีเพิ่ม 1~3 slot ให้กับอาวุธ ที่เลเวลต่ำกว่า 90";
			break;
		case "r_asl4":
			des = "สูตรสุ่มตีเพิ่ม 1~3 slot ให้กับอาวุธ ที่เลเวลต่ำกว่า 120";
			break;
		// The rpc codes use the same 30 × n level ladder as rnw and rsl.
		case "r_rpc1":
			des = "สูตรทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 30";
			break;
		case "r_rpc2":
			des = "สูตรทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 60";
			break;
		case "r_rpc3":
			des = "สูตรทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 90";
			break;
		case "r_rpc4":
			des = "สูตรทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 120";
			break;
		// For the srd codes, the digit sets a stat range with no level bound. The low end is n and
		// the high end is 2n + 1. So r_srd1 reads +1~3, r_srd3 reads +3~7 (3, 2·3+1) and r_srd4
		// reads +4~9.
		case "r_srd1":
			des = "สูตรสุ่มตีเพิ่มค่าพลังหนึ่งค่า +1~3 ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_srd2":
			des = "สูตรสุ่มตีเพิ่มค่าพลังหนึ่งค่า +2~5 ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_srd3":
			des = "สูตรสุ่มตีเพิ่มค่าพลังหนึ่งค่า +3~7 ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_srd4":
			des = "สูตรสุ่มตีเพิ่มค่าพลังหนึ่งค่า +4~9 ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// From here on, eight stat names repeat the srd range ladder (n to 2n + 1) with the stat
		// named in the text: atk, def, agi, vit, mag, cha, tal and lck. With four steps each, that
		// makes 32 cases.
		case "r_atk1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_atk2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_atk3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_atk4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// The def codes use the same ranges as atk: +1~3, +2~5, +3~7, +4~9.
		case "r_def1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_def2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_def3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_def4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_agi1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_agi2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_agi3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_agi4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_vit1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_vit2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_vit3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_vit4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// The mag codes follow the same four-step range ladder; only the stat name in the text
		// differs.
		case "r_mag1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_mag2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_mag3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_mag4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_cha1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_cha2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_cha3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_cha4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_tal1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_tal2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_tal3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_tal4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// The lck codes are the last of the eight stat families; r_lck4 gives +4~9.
		case "r_lck1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_lck2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_lck3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "r_lck4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// r_all1 is a single code with no numbered siblings. The number 12 inside its text is
		// fixed wording, not derived from the code.
		case "r_all1":
			des = "สูตรตีอาวุธ Time Weapon 12 ชนิด";
			break;

		// Twelve groups of nine codes follow, numbered 1 to 9 and separated by blank lines: wlf,
		// bsn, pnd, whl, cat, chm, rab, mol, mnk, pgn, shp and bat. Here the digit only selects
		// which named set the text mentions; it does not scale any number. The wlf1 text also
		// names a weapon.
		case "r_wlf1":
			des = "สูตรตีอาวุธ Falchion และชุด Warrior ของหมาป่า";
			break;
		case "r_wlf2":
			des = "สูตรตีอาวุธและชุด Soldier ของหมาป่า";
			break;
		case "r_wlf3":
			des = "สูตรตีอาวุธและชุด Vagabond ของหมาป่า";
			break;
		case "r_wlf4":
			des = "สูตรตีอาวุธและชุด Paladin ของหมาป่า";
			break;
		case "r_wlf5":
			des = "สูตรตีอาวุธและชุด BladeMaster ของหมาป่า";
			break;
		case "r_wlf6":
			des = "สูตรตีอาวุธและชุด Hero ของหมาป่า";
			break;
		case "r_wlf7":
			des = "สูตรตีอาวุธและชุด Scorpion ของหมาป่า";
			break;
		case "r_wlf8":
			des = "สูตรตีอาวุธและชุด Fenrir ของหมาป่า";
			break;
		case "r_wlf9":
			des = "สูตรตีอาวุธและชุด Pegasus ของหมาป่า";
			break;

		// In the bsn group, codes 1 to 3 name a weapon along with the set, while 4 to 9 name only
		// the set.
		case "r_bsn1":
			des = "สูตรตีอาวุธ Double Axe และชุด  Standard ของไบสัน";
			break;
		case "r_bsn2":
			des = "สูตรตีอาวุธ Berserker Axe และชุด Destroyer ของไบสัน";
			break;
		case "r_bsn3":
			des = "สูตรตีอาวุธ Defender Hammer และชุด Defender ของไบสัน";
			break;
		case "r_bsn4":
			des = "สูตรตีอาวุธและชุด Gladiator ของไบสัน";
			break;
		case "r_bsn5":
			des = "สูตรตีอาวุธและชุด Warlord ของไบสัน";
			break;
		case "r_bsn6":
			des = "สูตรตีอาวุธและชุด Havoc ของไบสัน";
			break;
		case "r_bsn7":
			des = "สูตรตีอาวุธและชุด Beetle ของไบสัน";
			break;
		case "r_bsn8":
			des = "สูตรตีอาวุธและชุด  Minotaur ของไบสัน";
			break;
		case "r_bsn9":
			des = "สูตรตีอาวุธและชุด Titan ของไบสัน";
			break;

		// In the pnd group, codes 1 and 6 name a weapon as well as the set.
		case "r_pnd1":
			des = "สูตรตีอาวุธ Imp Gauntlet และชุด Panda's Standard ของแพนด้า";
			break;
		case "r_pnd2":
			des = "สูตรตีอาวุธและชุด Brawler ของแพนด้า";
			break;
		case "r_pnd3":
			des = "สูตรตีอาวุธและชุด Wuxian ของแพนด้า";
			break;
		case "r_pnd4":
			des = "สูตรตีอาวุธและชุด Striker ของแพนด้า";
			break;
		case "r_pnd5":
			des = "สูตรตีอาวุธและชุด Sage ของแพนด้า";
			break;
		case "r_pnd6":
			des = "สูตรตีอาวุธ NinJitsu และชุด ShinJitsu ของแพนด้า";
			break;
		case "r_pnd7":
			des = "สูตรตีอาวุธ และชุด Worm ของแพนด้า";
			break;
		case "r_pnd8":
			des = "สูตรตีอาวุธและชุด Xian Mao ของแพนด้า";
			break;
		case "r_pnd9":
			des = "สูตรตีอาวุธและชุด Ogre ของแพนด้า";
			break;

		// In the whl group, only code 4 names a weapon besides the set.
		case "r_whl1":
			des = "สูตรตีอาวุธและชุด Standard ของปลาวาฬ";
			break;
		case "r_whl2":
			des = "สูตรตีอาวุธและชุด Lancer ของปลาวาฬ";
			break;
		case "r_whl3":
			des = "สูตรตีอาวุธและชุด Partisan ของปลาวาฬ";
			break;
		case "r_whl4":
			des = "สูตรตีอาวุธ Aqua Lance และชุด AquaKnight ของปลาวาฬ";
			break;
		case "r_whl5":
			des = "สูตรตีอาวุธและชุด Templar ของปลาวาฬ";
			break;
		case "r_whl6":
			des = "สูตรตีอาวุธและชุด Justice ของปลาวาฬ";
			break;
		case "r_whl7":
			des = "สูตรตีอาวุธและชุด LadyBug ของปลาวาฬ";
			break;
		case "r_whl8":
			des = "สูตรตีอาวุธและชุด  Liviathan ของวาฬ";
			break;
		case "r_whl9":
			des = "สูตรตีอาวุธและชุด Dragon ของวาฬ";
			break;

		// The cat group names only sets for all nine codes.
		case "r_cat1":
			des = "สูตรตีอาวุธและชุด Standard ของแมว";
			break;
		case "r_cat2":
			des = "สูตรตีอาวุธและชุด Adventurer ของแมว";
			break;
		case "r_cat3":
			des = "สูตรตีอาวุธและชุด Rogue Gear ของแมว";
			break;
		case "r_cat4":
			des = "สูตรตีอาวุธและชุด Gambler ของแมว";
			break;
		case "r_cat5":
			des = "สูตรตีอาวุธและชุด Assassin ของแมว";
			break;
		case "r_cat6":
			des = "สูตรตีอาวุธและชุด Pirate ของแมว";
			break;
		case "r_cat7":
			des = "สูตรตีอาวุธและชุด Dragonfly ของแมว";
			break;
		case "r_cat8":
			des = "สูตรตีอาวุธและชุด Muezza ของแมว";
			break;
		case "r_cat9":
			des = "สูตรตีอาวุธและชุด Sekhmet ของแมว";
			break;

		// The chm group also names only sets for all nine codes.
		case "r_chm1":
			des = "สูตรตีอาวุธและชุด Standard ของกิ้งก่า";
			break;
		case "r_chm2":
			des = "สูตรตีอาวุธและชุด Tactician ของกิ้งก่า";
			break;
		case "r_chm3":
			des = "สูตรตีอาวุธและชุด Buster ของกิ้งก่า";
			break;
		case "r_chm4":
			des = "สูตรตีอาวุธและชุด Trickster ของกิ้งก่า";
			break;
		case "r_chm5":
			des = "สูตรตีอาวุธและชุด Slayer ของกิ้งก่า";
			break;
		case "r_chm6":
			des = "สูตรตีอาวุธและชุด Commander ของกิ้งก่า";
			break;
		case "r_chm7":
			des = "สูตรตีอาวุธและชุด Mantis ของกิ้งก่า";
			break;
		case "r_chm8":
			des = "สูตรตีอาวุธและชุด Draken ของกิ้งก่า";
			break;
		case "r_chm9":
			des = "สูตรตีอาวุธและชุด Hydra ของกิ้งก่า";
			break;

		// In the rab group, code 1 names a weapon and a set; the rest name only sets.
		case "r_rab1":
			des = "สูตรตีอาวุธ Standard และชุด Shooter ของกระต่าย";
			break;
		case "r_rab2":
			des = "สูตรตีอาวุธและชุด Nurse ของกระต่าย";
			break;
		case "r_rab3":
			des = "สูตรตีอาวุธและชุด Trader ของกระต่าย";
			break;
		case "r_rab4":
			des = "สูตรตีอาวุธและชุด Alchemist ของกระต่าย";
			break;
		case "r_rab5":
			des = "สูตรตีอาวุธและชุด Merchant ของกระต่าย";
			break;
		case "r_rab6":
			des = "สูตรตีอาวุธและชุด Magistrate ของกระต่าย";
			break;
		case "r_rab7":
			des = "สูตรตีอาวุธและชุด Ant ของกระต่าย";
			break;
		case "r_rab8":
			des = "สูตรตีอาวุธและชุด Hare Hare ของกระต่าย";
			break;
		case "r_rab9":
			des = "สูตรตีอาวุธและชุด Mermaid ของกระต่าย";
			break;

		// The mol group names only sets, from Standard at 1 to the last entry at 9.
		case "r_mol1":
			des = "สูตรตีอาวุธและชุด Standard ของตุ่น";
			break;
		case "r_mol2":
			des = "สูตรตีอาวุธและชุด Infantry ของตุ่น";
			break;
		case "r_mol3":
			des = "สูตรตีอาวุธและชุด Steam ของตุ่น";
			break;
		case "r_mol4":
			des = "สูตรตีอาวุธและชุด Bomber ของตุ่น";
			break;
		case "r_mol5":
			des = "สูตรตีอาวุธและชุด Machinist ของตุ่น";
			break;
		case "r_mol6":
			des = "สูตรตีอาวุธและชุด Capital ของตุ่น";
			break;
		case "r_mol7":
			des = "สูตรตีอาวุธและชุด Bee ของตุ่น";
			break;
		case "r_mol8":
			des = "สูตรตีอาวุธและชุด Moltalic ของตุ่น";
			break;
		case "r_mol9":
			des = "สูตรตีอาวุธและชุด King Maidas ของตุ่น";
			break;

		// In the mnk group, codes 2 to 5 each pair a weapon with a set.
		case "r_mnk1":
			des = "สูตรตีอาวุธและชุด Standard ของลิง";
			break;
		case "r_mnk2":
			des = "สูตรตีอาวุธ Fire Mike และชุด FireSeer ของลิง";
			break;
		case "r_mnk3":
			des = "สูตรตีอาวุธ Earth Mike และชุด EarthShaman ของลิง";
			break;
		case "r_mnk4":
			des = "สูตรตีอาวุธ Pyro Mike และชุด Pyromancer ของลิง";
			break;
		case "r_mnk5":
			des = "สูตรตีอาวุธ Geo Mike และชุด Geomancer Gear ของลิง";
			break;
		case "r_mnk6":
			des = "สูตรตีอาวุธและชุด Theurgist ของลิง";
			break;
		case "r_mnk7":
			des = "สูตรตีอาวุธและชุด Spider ของลิง";
			break;
		case "r_mnk8":
			des = "สูตรตีอาวุธและชุด Goku ของลิง";
			break;
		case "r_mnk9":
			des = "สูตรตีอาวุธและชุด Mephisto ของลิง";
			break;

		// In the pgn group, codes 1 to 5 each pair a weapon with a set, and codes 6 to 9 name only
		// sets.
		case "r_pgn1":
			des = "สูตรตีอาวุธ Standard และชุด Wizard ของเพนกวิน";
			break;
		case "r_pgn2":
			des = "สูตรตีอาวุธ Star Scepter และชุด StarSage ของเพนกวิน";
			break;
		case "r_pgn3":
			des = "สูตรตีอาวุธ Ice Staff และชุด IceMage ของเพนกวิน";
			break;
		case "r_pgn4":
			des = "สูตรตีอาวุธ Astral Scepter และชุด AstralSage ของเพนกวิน";
			break;
		case "r_pgn5":
			des = "สูตรตีอาวุธ Frost Staff และชุด FrostMage ของเพนกวิน";
			break;
		case "r_pgn6":
			des = "สูตรตีอาวุธและชุด Archmage ของเพนกวิน";
			break;
		case "r_pgn7":
			des = "สูตรตีอาวุธและชุด Mosquito ของเพนกวิน";
			break;
		case "r_pgn8":
			des = "สูตรตีอาวุธและชุด Pen Pen ของเพนกวิ้น";
			break;
		case "r_pgn9":
			des = "สูตรตีอาวุธและชุด Blue Phoenix ของเพนกวิ้น";
			break;

		// In the shp group, codes 1 and 3 name a weapon as well as the set.
		case "r_shp1":
			des = "สูตรตีอาวุธ Standard Book และชุด Priest ของแกะ";
			break;
		case "r_shp2":
			des = "สูตรตีอาวุธและชุด Cleric ของแกะ";
			break;
		case "r_shp3":
			des = "สูตรตีอาวุธ Light Scroll และชุด LightSeer ของแกะ";
			break;
		case "r_shp4":
			des = "สูตรตีอาวุธและชุด Hierophant ของแกะ";
			break;
		case "r_shp5":
			des = "สูตรตีอาวุธและชุด Enchanter ของแกะ";
			break;
		case "r_shp6":
			des = "สูตรตีอาวุธและชุด Holy ของแกะ";
			break;
		case "r_shp7":
			des = "สูตรตีอาวุธและชุด Moth ของแกะ";
			break;
		case "r_shp8":
			des = "สูตรตีอาวุธและชุด Oveja ของแกะ";
			break;
		case "r_shp9":
			des = "สูตรตีอาวุธและชุด Seraphim ของแกะ";
			break;

		// In the bat group, codes 1, 3, 4 and 5 name a weapon as well as the set. bat9 is the last
		// case in the switch.
		case "r_bat1":
			des = "สูตรตีอาวุธ Standard Wand และชุด NightMage ของค้างคาว";
			break;
		case "r_bat2":
			des = "สูตรตีอาวุธและชุด Warlock ของค้างคาว";
			break;
		case "r_bat3":
			des = "สูตรตีอาวุธ Illusion Wand และชุด Illusionist Dress ของค้างคาว";
			break;
		case "r_bat4":
			des = "สูตรตีอาวุธ Shadow Wand และชุด ShadowCaller ของค้างคาว";
			break;
		case "r_bat5":
			des = "สูตรตีอาวุธ Dream Wand และชุด DreamCaster ของค้างคาว";
			break;
		case "r_bat6":
			des = "สูตรตีอาวุธและชุด Queen ของค้างคาว";
			break;
		case "r_bat7":
			des = "สูตรตีอาวุธและชุด Butterfly ของค้างคาว";
			break;
		case "r_bat8":
			des = "สูตรตีอาวุธและชุด Succubus ของค้างคาว";
			break;
		case "r_bat9":
			des = "สูตรตีอาวุธและชุด Lilith ของค้างคาว";
			break;
		}
		// The result is never null, since it starts as string.Empty and every case assigns a
		// literal.
		return des;
	}
}
