/*
 * Maps dialogue codes for one scene to English lines in two blocks, 101–105 and 201–204. Each
 * listed code returns one fixed string, and unlisted codes return null. Nothing is stored, so the
 * result depends only on the argument.
 */
using UnityEngine;

[System.Serializable]
public class M706_MeetDrZappa_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Ha ha ha. I am Dr.Zappa.";
                break;
            case 102:
                messageToReturn = "You are very good, you made it through my machines to here.";
                break;
            case 103:
                messageToReturn = "Things of flesh and blood all live with uncertainty.";
                break;
            case 104:
                messageToReturn = "But since now that half of my body is steel machine...";
                break;
            case 105:
                messageToReturn = "...do you think you can defeat me!?";
                break;
            // The second block starts at 201. Codes 106 to 200 return null.
            case 201:
                messageToReturn = "Eh eh…that's not all I've got.";
                break;
            case 202:
                messageToReturn = "Prepare to meet my greatest creation!!";
                break;
            case 203:
                messageToReturn = "Come out, Devil Kaiser!!!!";
                break;
            case 204:
                messageToReturn = "I'll cut all of your tails and make you Gallon bots! Ha Ha Ha!!!";
                break;
            
        }
        return messageToReturn;

    }
}
