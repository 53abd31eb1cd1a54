/*
 * Maps an emote key such as emo_wave to its Thai description, each of which ends in a
 * parenthesized key-combination label. The static getDes compares the key against each literal in
 * turn and returns the first match's text, or string.Empty when none match. It holds no state and
 * needs no instance.
 */
using System;
using UnityEngine;

[Serializable]
public class EmotionSkill_thai : MonoBehaviour
{
    /// <summary>
    /// Does nothing: getDes is static and needs nothing from an instance.
    /// </summary>
    public EmotionSkill_thai()
    {
    }

    /// <summary>
    /// Matching uses C# string ==, which is ordinal and case-sensitive, so a null or unknown key
    /// returns string.Empty. The shortcut label in each text is plain text; getDes neither binds
    /// nor parses any key.
    /// </summary>
    public static string getDes(string skillname)
    {
        // Default kept when no branch matches, so the result is never null.
        string text = string.Empty;
        string text2 = skillname;
        // The first twelve keys, wave through dance, carry letter shortcuts in their labels.
        if (text2 == "emo_wave")
        {
            text = "โบกมือสวัสดีเพื่อนๆ (atl-w)";
        }
        else if (text2 == "emo_bow")
        {
            text = "ก้มหัวให้ด้วยความเคารพ และขอบคุณ (atl-q)";
        }
        else if (text2 == "emo_sit")
        {
            text = "จะเร่งรีบรีบกันไปไหน มานั่งชิวสบายๆกันดีกว่า (atl-x)";
        }
        else if (text2 == "emo_sleep")
        {
            text = "นอนเอกเขนกพักผ่อน เพื่อเก็บแรงไว้ยามจำเป็น (atl-z)";
        }
        else if (text2 == "emo_laugh")
        {
            text = "หัวเราะดังๆ ให้โลกสดใส (atl-r)";
        }
        else if (text2 == "emo_cry")
        {
            text = "ร้องไห้ระบายความทุกข์ ระทมออกมาให้หมด (alt-c)";
        }
        else if (text2 == "emo_cheer")
        {
            text = "ส่งเสียงก้องตะโกนให้กำลังใจ (alt-e)";
        }
        else if (text2 == "emo_beg")
        {
            text = "คุกเข่าขอร้อง ยอมซูฮก(atl-v)";
        }
        else if (text2 == "emo_chat")
        {
            text = "ได้เวลาหันหน้าเข้าคุยกันแล้ว (atl-a)";
        }
        else if (text2 == "emo_battle")
        {
            text = "ตั้งท่าพร้อมสู้ (atl-f)";
        }
        else if (text2 == "emo_pose")
        {
            text = "ตั้งท่ารอถ่ายรูป เอ้ายิ้ม (atl-s)";
        }
        else if (text2 == "emo_dance")
        {
            text = "ออกมาเต้น!(atl-d)";
        }
        else if (text2 == "emo_smile")
        {
            // smile through puke carry the digits 1 to 9 and then 0 in their labels.
            text = "ยิ้มแย้มแจ่มใส ไม่มีขายแต่ให้ฟรี (atl-1)";
        }
        else if (text2 == "emo_haha")
        {
            text = "หัวเราะร่า ให้โลกรู้ (atl-2)";
        }
        else if (text2 == "emo_happy")
        {
            text = "ร่าเริงเข้าไว้ จะเอาอะไรมากกว่านี้ (atl-3)";
        }
        else if (text2 == "emo_blush")
        {
            text = "อายม้วนต้วน ก็หนูไม่รู้ (alt-4)";
        }
        else if (text2 == "emo_sad")
        {
            text = "ทั้งเศร้าทั้งเฟล สุดแสนจะเซ็ง (atl-5)";
        }
        else if (text2 == "emo_mad")
        {
            text = "ฟิวส์ขาดอยากระบาย! (atl-6)";
        }
        else if (text2 == "emo_wrath")
        {
            text = "โกรธมากอยากปาหมอน โอ้ ชีวิตอีโม (atl-7)";
        }
        else if (text2 == "emo_panic")
        {
            text = "ตื่นเต้นตกใจ เครียดเป็นนะครับ (atl-8)";
        }
        else if (text2 == "emo_tear")
        {
            text = "น้ำตาไหลพรากๆ (atl-9)";
        }
        else if (text2 == "emo_puke")
        {
            text = "วิงเวียนคลื่นเหียร...(atl-0)";
        }
        else if (text2 == "emo_sweat")
        {
            // sweat through paper use minus, =, the letters y to p and the bracket and backslash
            // keys.
            text = "เอิ่ม...ก็นะ.... -_-lll (alt-minus)";
        }
        else if (text2 == "emo_pervert")
        {
            text = "ลามกจกปรก ต้องทำตาเยิ้ม (alt-=)";
        }
        else if (text2 == "emo_question")
        {
            text = "หนูจำไมมีข้อสงสัย ใครตอบหน่อย (alt-y)";
        }
        else if (text2 == "emo_exclaim")
        {
            text = "ตกใจตกกระโถน (alt-u)";
        }
        else if (text2 == "emo_angry")
        {
            text = "เว้ย!โมโห! (alt-i)";
        }
        else if (text2 == "emo_heart")
        {
            text = "ส่งหัวใจให้โลกเป็นสีชมพู (alt-o)";
        }
        else if (text2 == "emo_zzz")
        {
            text = "กรนดีกว่า (alt-p)";
        }
        else if (text2 == "emo_rock")
        {
            // rock, scissor and paper are three separate keys, each returning its own text.
            text = "ค้อน!!! (alt-[)";
        }
        else if (text2 == "emo_scissor")
        {
            text = "กรรไกร!!! (alt-])";
        }
        else if (text2 == "emo_paper")
        {
            // The literal \\ is a C# escape for one backslash, so the returned text ends in
            // (alt-\).
            text = "กระดาษ!!! (alt-\\)";
        }
        return text;
    }

    /// <summary>
    /// Empty and virtual, so a subclass can override it; nothing in this class calls it.
    /// </summary>
    public virtual void Main()
    {
    }
}
