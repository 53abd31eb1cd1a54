/*
 * Returns one of five English lines for the single block of codes 101 to 105. Other codes give
 * null. The lookup is static and keeps no state.
 */
using UnityEngine;

[System.Serializable]
public class M705_InsideZappaBase_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Null marks any code outside 101–105.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Ha ha. Welcome to Dr.Zappa's Lab.";
                break;
            case 102:
                messageToReturn = "I don't know what business do you have with me..";
                break;
            case 103:
                messageToReturn = "But I have nothing to do with things of flesh and blood like you.";
                break;
            case 104:
                messageToReturn = "Metals and Mechanics are the only things I trust.";
                break;
            case 105:
                messageToReturn = "Think you can get through to me? Try it!";
                break;
            
        }
        // Single exit for every path through the switch.
        return messageToReturn;

    }
}
