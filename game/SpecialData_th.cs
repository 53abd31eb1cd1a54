/*
 * Maps short string codes to fixed descriptions in Thai script through one static switch,
 * returning an empty string for any unmatched code. The cases cover the s_-prefixed families plus
 * four r_srd keys, and a trailing digit in each code selects a level bound or a stat range inside
 * the text. The class keeps no state.
 */
using UnityEngine;

/// <summary>
/// The MonoBehaviour declares no fields, so the attribute has no instance data to act on; callers
/// use only the static method.
/// </summary>
[System.Serializable]
public class SpecialData_th : MonoBehaviour
{
	/// <summary>
	/// Returns the text for nCode by exact, case-sensitive match. An unknown, empty or null code
	/// returns the empty string, because no default branch exists.
	/// </summary>
	public static string getDes (string nCode)
	{
		// This is the value the caller gets when nothing below matches.
		string des = string.Empty;
		
		// A null string matches none of the labels, so it reaches the return unchanged.
		switch (nCode) {
		// For the s_rnw codes, the digit n sets the level bound to 30 × n: s_rnw1 gives 30 and
		// s_rnw4 gives 120.
		case "s_rnw1":
			des = "ล้างอาวุธหรือเครื่องป้องกัน ที่ใช้แล้วที่เลเวลต่ำกว่า 30";
			break;
		case "s_rnw2":
			des = "ล้างอาวุธหรือเครื่องป้องกัน ที่ใช้แล้วที่เลเวลต่ำกว่า 60";
			break;
		case "s_rnw3":
			des = "ล้างอาวุธหรือเครื่องป้องกัน ที่ใช้แล้วที่เลเวลต่ำกว่า 90";
			break;
		case "s_rnw4":
			des = "ล้างอาวุธหรือเครื่องป้องกัน ที่ใช้แล้วที่เลเวลต่ำกว่า 120";
			break;
		// The s_rsl codes use the same 30 × n ladder.
		case "s_rsl1":
			des = "ล้างสล๊อตของอาวุธหรือเครื่อง ป้องกันที่เลเวลต่ำกว่า 30";
			break;
		case "s_rsl2":
			des = "ล้างสล๊อตของอาวุธหรือเครื่อง ป้องกันที่เลเวลต่ำกว่า 60";
			break;
		case "s_rsl3":
			des = "ล้างสล๊อตของอาวุธหรือเครื่อง ป้องกันที่เลเวลต่ำกว่า 90";
			break;
		case "s_rsl4":
			des = "ล้างสล๊อตของอาวุธหรือเครื่อง ป้องกันที่เลเวลต่ำกว่า 120";
			break;
		// For the s_asl codes, 1~3 is the same in every text; only the level bound follows the
		// digit.
		case "s_asl1":
			des = "ตีสุ่มเปลี่ยนจำนวน 1~3 สล๊อตให้กับ อาวุธหรือเครื่องป้องกันที่เลเวลต่ำกว่า 30";
			break;
		case "s_asl2":
			des = "ตีสุ่มเปลี่ยนจำนวน 1~3 สล๊อตให้กับ อาวุธหรือเครื่องป้องกันที่เลเวลต่ำกว่า 60";
			break;
		case "s_asl3":
			des = "ตีสุ่มเปลี่ยนจำนวน 1~3 สล๊อตให้กับ อาวุธหรือเครื่องป้องกันที่เลเวลต่ำกว่า 90";
			break;
		case "s_asl4":
			des = "ตีสุ่มเปลี่ยนจำนวน 1~3 สล๊อตให้กับ อาวุธหรือเครื่องป้องกันที่เลเวลต่ำกว่า 120";
			break;
		// The s_rpc codes use the same four level bounds, from 30 to 120.
		case "s_rpc1":
			des = "ทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 30";
			break;
		case "s_rpc2":
			des = "ทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 60";
			break;
		case "s_rpc3":
			des = "ทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 90";
			break;
		case "s_rpc4":
			des = "ทำอาวุธหรือ เครื่องป้องกันปลอมที่เลเวลต่ำกว่า 120";
			break;
		// These four keys use the r_ prefix, and their texts match the r_srd entries in
		// RecipeData_th.getDes, so either lookup returns the same string for them. The range runs
		// from n to 2n + 1.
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
		// The eight s_ stat families reuse the range ladder and text of their r_ counterparts in
		// RecipeData_th: s_atk2 gives +2~5 and s_atk4 gives +4~9.
		case "s_atk1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_atk2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_atk3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_atk4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 atk ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_def1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_def2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_def3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_def4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 def ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_agi1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_agi2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_agi3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_agi4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 agi ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_vit1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_vit2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_vit3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_vit4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 vit ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_mag1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_mag2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_mag3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_mag4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 mag ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_cha1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_cha2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_cha3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_cha4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 cha ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_tal1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_tal2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_tal3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_tal4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 tal ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		// The lck codes are the last stat family here; s_lck3 gives +3~7.
		case "s_lck1":
			des = "สูตรตีเพิ่มค่าพลัง +1~3 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_lck2":
			des = "สูตรตีเพิ่มค่าพลัง +2~5 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_lck3":
			des = "สูตรตีเพิ่มค่าพลัง +3~7 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		case "s_lck4":
			des = "สูตรตีเพิ่มค่าพลัง +4~9 lck ให้กับอาวุธหรือเครื่องป้องกัน";
			break;
		}
		// The result is never null, because every path either keeps string.Empty or assigns a
		// literal.
		return des;
	}
}
