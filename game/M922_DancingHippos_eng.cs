/*
 * Maps codes to English lines through a static switch with fixed text and no character lookup.
 * Codes form three runs (101 to 105, 201 to 208 and 301 to 303), and any other code returns
 * string.Empty.
 */
using UnityEngine;

[System.Serializable]
public class M922_DancingHippos_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			case 101: result = "Dear all of my hippos brothers,"; break;
			case 102: result = "Our friends from the Light City has already chased away the evil from our forrest."; break;
	        case 103: result = "Now, they need help from the Earth god."; break;
	        case 104: result = "Let us dance. It's time that we use the secret ceremony to invite the Earth god."; break;
	        case 105: result = "Unite our hearts as one. Make sure you can follow me in dancing."; break;
			
	        // 202 and 208 return text made only of dots rather than string.Empty, so a defined
	        // silent line can be told apart from an undefined code.
	        case 201: result = "Po Po, the Earth god, come, come, come."; break;
	        case 202: result = "….."; break;
	        case 203: result = "The ceremony of summoning the Earth god  is so powerful."; break;
	        case 204: result = "..So now, the Earth god will hear it and travel here right?"; break;
	        case 205: result = "Haha.. It depends on luck."; break;
	        case 206: result = "Ha! Then when will we know?"; break;
	        case 207: result = "Haha.. It's still up to luck anyway."; break;
	        case 208: result = "…."; break;
			
	        // The third run stops at 303, so 304 and above match nothing.
	        case 301: result = "What! This is so embarassing, Po Po!"; break;
	        case 302: result = "Could you please be serious?...This is the important ceremony!"; break;
	        case 303: result = "Po Po! Are you guys going to disappoint the people of the Light City?"; break;
			
        }
        return result;
    }
}
