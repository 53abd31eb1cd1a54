using UnityEngine;

/// <summary>
/// Holds one chapter's Thai dialogue lines, reached through the static lookup below.
/// </summary>
[System.Serializable]
public class M901_BurningSnowForest_thai : MonoBehaviour
{
    /// <summary>
    /// Only codes 101 to 103 return text; every other code returns null.
    /// </summary>
    public static string getMessage(int code){
        string showString=null;
        switch(code){
        case 101:
            showString = "นะ-นี่มันแย่มากๆ ป่าทั้งป่ากำลังไหม้หมดเลย!";
            break;
        case 102:
            showString = "หุ่นพวกนั้น จู่ๆ ก็โผล่มาจากไหนไม่รู้ ช่วยทำอะไรทีเถอะ";
            break;
        case 103:
            showString = "นี่มันแย่กว่าพวกแมลงต้นสนเยอะมาก รีบทำอะไรทีสิ";
            break;
        }

        return showString;


    }
}
