/*
 * Returns English dialogue lines by code through a static switch, with no per-character variation
 * and no instance state. The codes sit in three runs: 101 to 106, 201 to 202 and 211 to 212. Gaps
 * between the runs, such as 107, 203 or 210, return null.
 */
using UnityEngine;

[System.Serializable]
public class M911_LavuAttack_eng : MonoBehaviour {

    /// <summary>
    /// Only the ten listed codes yield text; result starts as null and is returned unchanged when
    /// nothing matches.
    /// </summary>
    public static string getMessage( int code )
    {
        string result = null;
        switch( code )
        {
            case 101:
                result =  "Alright, very soon, we'll be arriving at the Light City.";
                break;
            case 102: 
                result =  "I have a bad feeling. Please help to watch my back";
                break;
            case 103: 
                result = "Ah! That's Lavu!!";
                break; 
            case 104: 
                result = "And there's another Lavu! ";
                break; 
            case 105: 
                result = "This thing must be drawing them here.";
                break; 
            case 106: 
                result = "Be careful. We're almost at the safety zone.";
                break; 
            case 201: 
                result = "We're surrounded! Seems like we have to break through these Lavus.";
                break;
            case 202: 
                result = "This is strange.. Looks like they dislike this thing a lot.";
                break;
            case 211: 
                result = "Ha...Seems like all the Lavus have fled. ";
                break;
            case 212: 
                result = "Let's hurry put this thing back to the Light palace as it should be.";
                break;
        }
        return result;
    }

}
