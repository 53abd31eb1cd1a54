/*
 * Looks up English dialogue for one scene by code, in three blocks: 101–104, 201–203 and 301–305.
 * Each listed code returns one fixed line. Any other code returns null, and the lookup keeps no
 * state.
 */
using UnityEngine;

[System.Serializable]
public class M803_SteelInvader_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Null signals a code outside the three blocks.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "A…Anybody!! Please rush to help my lovely carrons!!";
                break;
            case 102:
                messageToReturn = "M..My carron field is all ruined!!";
                break;
            case 103:
                messageToReturn = "What are you and the Panther Soldiers waiting for? Hurry up and take them down!";
                break;
            case 104:
                messageToReturn = "Oh no, my carrons~~ now all have become Carron juice!!";
                break;


            // Second block, 201–203. Codes 105 to 200 return null.
            case 201:
                messageToReturn = "Can anyone go get Master Italus or Master Boldas?";
                break;
            case 202:
                messageToReturn = "These things are brutal killing machines!!";
                break;
            case 203:
                messageToReturn = "Yo..You! Go in now! I'll watch your back.";
                break;


            // Third block, 301–305. Its last code is 305, so 306 returns null.
            case 301:
                messageToReturn = "Guild has sent you to help? Be careful.";
                break;
            case 302:
                messageToReturn = "Panther Soldies cann't do anything to these machines at all.";
                break;
            case 303:
                messageToReturn = "The steel of these machines are something that I've never seen before.";
                break;
            case 304:
                messageToReturn = "I've heard that these machines came out from the forest in the north.";
                break;
            case 305:
                messageToReturn = "I hope there isn't still a lot of them in the north.";
                break;
            
        }
        // Returns whatever the switch assigned, or null.
        return messageToReturn;

    }
}
