/*
 * Maps dialogue codes for one scene to English text in two blocks, 101–107 and 201–207. Each
 * listed code returns one fixed string. Codes outside those blocks return null, and nothing is
 * kept between calls.
 */
using UnityEngine;

[System.Serializable]
public class M806_EnlagearsFlagment_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null unless a case below assigns it.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "….So.. You've finally made it here.";
                break;
            case 102:
                messageToReturn = "Oh..Heroes of the Light god, I've already waited a long time for you.";
                break;
            case 103:
                messageToReturn = "Ahh! You are Shade! Servant of the Shadow god, Zera!!";
                break;
            case 104:
                messageToReturn = "What are you doing here? Answer me now!";
                break;
            case 105:
                messageToReturn = "He.. You really have no idea what is in the middle of this place, do you?";
                break;
            case 106:
                messageToReturn = "Ha ha ha! It's useless telling you.";
                break;   
            case 107:
                messageToReturn = "Cause your journey is going to end here!";
                break;

            // Second block, 201–207. Codes 108 to 200 have no case and return null.
            case 201:
                messageToReturn = "Ha ha..The chosen ones of the Light, you are way better than what I've expected.";
                break;
            case 202:
                messageToReturn = "As a reward, I'll tell you what you're seeing.";
                break;
            case 203:
                messageToReturn = "This is a part of an Ancient god in the legend called Enragia.";
                break;
            case 204:
                messageToReturn = "The greatest and most powerful god in this world!";
                break;
            case 205:
                messageToReturn = "As long as we possess this, the shadow's armies don't have to fear anyone anymore!!";
                break;
            case 206:
                messageToReturn = "It's not gonna be easy like this next time. Be prepared.";
                break;
            case 207:
                messageToReturn = "Wahh…Ha ha ha haha….";
                break;
        }
        // Returns the line for the code, or null when the code was not matched.
        return messageToReturn;

    }
}
