/*
 * Static lookup that returns one of three English lines for codes 101 to 103. Every other code
 * returns null. No state is shared between calls.
 */
using UnityEngine;

[System.Serializable]
public class M704_ZappaBaseEntrance_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Dr.Zappa's lab is at the end of this valley.";
                break;
            case 102:
                messageToReturn = "Nobody knows about the machines better than Dr.Zappa.";
                break;
            case 103:
                messageToReturn = "Careful. He's a genius mole, but doesn't really welcome guests.";
                break;
        }
        // Null unless the code was 101, 102 or 103.
        return messageToReturn;
    }
}
