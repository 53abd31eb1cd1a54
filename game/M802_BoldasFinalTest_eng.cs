/*
 * Returns English dialogue for one scene by code: 101–105 form one block and 201–219 another, each
 * code mapping to a fixed string. No line here depends on the player's character. Codes outside
 * these ranges give null, and calls share no state.
 */
using UnityEngine;

[System.Serializable]
public class M802_BoldasFinalTest_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Stays null unless the code matches one of the twenty-four cases.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                // This text begins with a space, which is returned unchanged.
                messageToReturn = " Ha ha ..It's been a while.. You heroes look a lot better.";
                break;
            case 102:
                messageToReturn = "You must have learned good things from your journey.";
                break;
            case 103:
                messageToReturn = "Come! Come on in!! Tell me what you have learned by showing your power.";
                break;
            case 104:
                messageToReturn = "Last time, I took it easy on you. But this time, it's for real.";
                break;
            case 105:
                messageToReturn = "Show me how better and strong you've become.";
                break;


            // Block 201–219 is continuous even though blank lines split it visually. Every code
            // from 201 to 219 returns text, and 220 returns null.
            case 201:
                messageToReturn = "Show me what you've learned.";
                break;

            // Blank lines between cases only group the source. They do not change matching.
            case 202:
                messageToReturn = "Come~come in! This time I'm not using the wood roller anymore!";
                break;
            case 203:
                messageToReturn = "Ha ha! Did Grand master turtles train you harshly?";
                break;
            case 204:
                messageToReturn = "Now, the great war is coming closer.";
                break;
            case 205:
                messageToReturn = "No.. Not enough! You have to be stronger than this!";
                break;
            case 206:
                messageToReturn = "Our land is depending on you.";
                break;
            case 207:
                messageToReturn = "You were almost stomped by Lord Barberock??";
                break;
            case 208:
                messageToReturn = "Lord Muradin mustn't be able to wait any longer for this war.";
                break;
            case 209:
                messageToReturn = "Sunsun is still playful?!";
                break;
            case 210:
                messageToReturn = "Anemone must be kind as always?";
                break;

            case 211:
                messageToReturn = "Let your skills explain your story to me!";
                break;
            case 212:
                messageToReturn = "With a warrior's honor, fight with all your might.";
                break;
            case 213:
                messageToReturn = "You've improved your skill a lot. Now I'm serious.";
                break;

            case 214:
                messageToReturn = "Beware.. Claws are always hidden.";
                break;
            case 215:
                messageToReturn = "Grrrrr! Do not underestimate me, kiddo.";
                break;

            case 216:
                messageToReturn = "The whisker are not just face decoration.";
                break;
            case 217:
                messageToReturn = "Ha ha… Don't fall yet.";
                break;

            case 218:
                messageToReturn = "Let me see if you are worthy enough to be called Heroes?";
                break;
            case 219:
                // This text also begins with a space, which is kept in the returned value.
                messageToReturn = " Your journey has only just begun!";
                break;

        }
        // Single exit returning the assigned line or null.
        return messageToReturn;

    }
}
