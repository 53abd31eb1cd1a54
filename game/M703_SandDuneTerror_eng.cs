/*
 * Static lookup that returns one of three English lines for codes 101, 102 and 103. Any other code
 * returns null. Nothing is stored between calls.
 */
using UnityEngine;

[System.Serializable]
public class M703_SandDuneTerror_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "These bugs have a very interesting culture.";
                break;
            case 102:
                messageToReturn = "Their nests are unbelievably complicated inside.";
                break;
            case 103:
                messageToReturn = "These bugs have social classes and assigned duties like a small-scale society.";
                break;
        }
        // Null when the code is not 101, 102 or 103.
        return messageToReturn;
    }
}
