/*
 * Maps codes to English lines through a static switch that holds fixed text only and reads no
 * character data. Codes 101 to 105 and 201 to 210 are defined; any other value returns null.
 */
using UnityEngine;

[System.Serializable]
public class M915_BattleAtGreatPlain_eng : MonoBehaviour {

    /// <summary>
    /// result stays null unless a case matches, so getMessage(106) or getMessage(200) returns null
    /// rather than an empty string.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                result =  "..The machine army's invasion has begun.";
                break;
            case 102:
                result =  "This is the beginning of the war that Alcacia had foretold!";
                break;
            case 103:
                result = "These machines are heartless, they will destroy everything we've built.";
                break; 
            case 104: 
                result = "All soldiers and heroes, we have to protect this field with all our strength."; 
                break; 
            case 105: 
                result = "For every living creature, let these machines see how strong we are!"; 
                break; 
            // The second run continues without gaps from 201 to 210, so every code in that range
            // returns text; 211 and above fall through to null.
            case 201: 
                result = "This is just impossible. There are too many of them!"; 
                break; 
            case 202: 
                result = "Take heart soldiers, we must defend this place with our lives"; 
                break; 
            case 203: 
                result = "Let them know that tiger army never abadon their stripes!";
                break;
            case 204: 
                result = "!!!!"; 
                break; 
            case 205: 
                result = "What's happening over there!?"; 
                break; 
            case 206: 
                result = "That's Fire God, Muradin!"; 
                break; 
            case 207: 
                result = "Do not lose hope yet, I've come as promised!"; 
                break; 
            case 208: 
                result = "Those who dares to invade here, come and face the fire!";
                break;
            case 209: 
                result = "Brave heroes of the light, let Boldas and I hold them here."; 
                break; 
            case 210: 
                result = "The city gate need your immediate help. You need to go now!";
                break;
        }
        return result;
    }

}
