/*
 * Maps a supplement skill key (the sup_ prefix) to its Thai description through the static getDes,
 * with no state. Matching is exact and case-sensitive, and any key that is not listed, null
 * included, yields string.Empty.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class SupplementSkill_thai : MonoBehaviour
{
    public SupplementSkill_thai()
    {
    }

    /// <summary>
    /// Each of the twelve keys appears once with no tier suffix, so a key with a number appended
    /// matches nothing.
    /// </summary>
    public static string getDes(string skillname)
    {
        string _des = string.Empty;
        switch(skillname)
        {
        // Figures appear only where the text states them, such as 24m and at most 6 hits here and
        // 6m for stunningGround.
        case "sup_obsidianFang":
            _des = "ยืมพลังหมาป่ามาโจมตีเป้าหมาย ในระยะ 24m แรงขึ้นทุก hit (สูงสุด 6 hit)";
            break;
        case "sup_stunningGround":
            _des = "ยืมพลังไบสันทำ ko เป้าหมายโดย รอบในระยะ 6m";
            break;
        case "sup_psalmOfEnergy":
            _des = "ยืมพลังแพนด้ามาฟื้น sp ตัวเองและเพื่อนโดยรอบ";
            break;
        case "sup_seaAegis":
            _des = "ยืมพลังปลาวาฬมาสร้างโล่ ที่ช่วยลดความเสียหายทั้งหมดลง";
            break;
        case "sup_assassinate":
            _des = "ยืมพลังแมวมาทำความเสียหายให้เป้าหมาย ตามระยะความใกล้";
            break;
        case "sup_zephyrLore":
            _des = "ยืมพลังกิ้งก่ามารักษาสถานะผิดปกติ และเพิ่มความเร็วชั่วขณะหนึ่ง";
            break;
        case "sup_mineWalker":
            _des = "ยืมพลังตุ่นมาสร้างสนามระเบิด ทำความเสียหายรอบตัวชั่วขณะหนึ่ง";
            break;
        case "sup_replenishment":
            _des = "ยืมพลังกระต่ายมาฟื้นคืนพลัง hp mp sp และ ko ตามสัดส่วนของค่าเต็ม";
            break;
        case "sup_elementalBound":
            _des = "ยืมพลังของลิงมาหยุดเป้าหมายทั้งหมดในระยะ 12m ไว้กับที่ชั่วขณะหนึ่ง";
            break;
        case "sup_divineChannel":
            _des = "ยืมพลังแกะมาฟื้นคืนพลัง hp ให้ตัวเองและเพื่อนโดยรอบ";
            break;
        case "sup_astralShift":
            _des = "ยืมพลังเพนกวินมาฟื้นคืนพลัง mp ให้ตัวเองและเพิ่มค่า tal ชั่วขณะหนึ่ง";
            break;
        case "sup_bloodCarnage":
            _des = "ยืมพลังค้างคาวมาสาปทำร้าย เป้าหมายและคืนเลือดให้ตัวเอง ชั่วขณะหนึ่ง";
            break;
        }
        // Unmatched keys keep the initial empty string, so the result is never null.
        return _des;
    }

    /// <summary>
    /// The body is empty, and the lookup does not use it.
    /// </summary>
    public virtual void Main()
    {
    }
}
