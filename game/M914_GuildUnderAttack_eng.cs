/*
 * Returns short English lines by code from a flat static switch in which each case assigns and
 * breaks on one line. The codes come in three runs of five (11 to 15, 21 to 25 and 31 to 35), with
 * no character lookup and no instance state.
 */
using UnityEngine;

[System.Serializable]
public class M914_GuildUnderAttack_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        // Unlike the lookups that start from null, an unknown code here, such as 16 or 30, returns
        // string.Empty. Callers get an empty string rather than null.
        string result = string.Empty;
        switch( code )
        {
            case 11: result = "Think you can just invade here easily? Come on!"; break;
            case 12: result = "Come on. I'll mash and melt you again."; break;
            case 13: result = "Want to get into pieces, just come in!"; break;
            case 14: result = "Ha Ha! Hitting you is more fun than hitting moles!"; break;
            case 15: result = "My body is sticky and hard. Try, if you think you can tear me apart!"; break;
            case 21: result = "Anybody go get mr.Boldas now!"; break;
            case 22: result = "Heroes, please chase these machines away for me!"; break;
            case 23: result = "Though I'm a panda, I've never learned boxing!"; break;
            case 24: result = "I'll fight you, machines! Eeek!! I'm kidding! I'm kidding!"; break;
            case 25: result = "Oh no~! They're heading this way now!"; break;
            case 31: result = "It's going to burn down everything! Oh no!"; break;
            case 32: result = "You can get medicine here, but please chase these machines away!"; break;
            case 33: result = "Croc! Red Panda! I need some help here!"; break;
            case 34: result = "Oh my Xin Fu! Where are you in times like this!?"; break;
            case 35: result = "Oh my! I'm going to die now!"; break;
        }
        return result;
    }
}
