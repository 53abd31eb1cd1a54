using UnityEngine;

/// <summary>
/// Holds one chapter's Thai dialogue lines, reached through the static lookup below.
/// </summary>
[System.Serializable]
public class M906_ShadowGodZera_thai : MonoBehaviour
{
    /// <summary>
    /// Only codes 201 to 204 are defined, and there is no 100 block. Every other code returns null.
    /// </summary>
    public static string getMessage(int code){
        string showString=null;
        switch(code){



        case 201:
            showString = "อ๊ะ นั่นมันชิ้นส่วนของเทพโบราณนี่!";
            break;
        case 202:
            showString = "จริงคือเท็จ เท็จคือจริง สิ่งที่เจ้าเห็นอาจเป็นเพียงสิ่งลวงหลอก";
            break;
        case 203:
            showString = "เจ้าพวกผู้กล้าแห่งแสงเอ๋ย เจ้าเก่งมากที่ผ่านมาถึงนี่ได้";
            break;
        case 204:
            showString = "ถ้าเจ้าคิดว่าเจ้าสามารถทำลายแผนของเทพได้ก็ลองดู!";
            break;

        }

        return showString;


    }
}
