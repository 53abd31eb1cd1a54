/*
 * Static lookup that returns one of three English lines for codes 101 to 103. Any other code
 * returns null, and no state is shared between calls.
 */
using UnityEngine;

[System.Serializable]
public class M901_BurningSnowForest_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;
        switch (code)
        {
            case 101:
                messageToReturn = "This is terrible! The whole forest is burning!";
                break;
            case 102:
                messageToReturn = "Those robots, suddenly they just appeared from nowhere!";
                break;
            case 103:
                messageToReturn = "This is even worse than Pine-Bugs. Hurry do something.";
                break;
        }
        // Null unless the code was 101, 102 or 103.
        return messageToReturn;

    }
}
