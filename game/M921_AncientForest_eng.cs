/*
 * Returns one of four fixed English lines for codes 101 to 104 through a static switch; any other
 * code, such as 105, gives string.Empty.
 */
using UnityEngine;

[System.Serializable]
public class M921_AncientForest_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			case 101: result = "We are arrive at the Ancient forest of Earth God."; break;
	        case 102: result = "It's been a long time since our last visit. We didn't know that our data still useful or not."; break;
	        case 103: result = "Could you help us explore this area?"; break;
	        case 104: result = "If possible, don't forgot to reactivate Mana pillar in this area."; break;
			
        }
        return result;
    }
}
