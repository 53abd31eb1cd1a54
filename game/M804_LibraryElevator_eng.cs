/*
 * Returns one of six English lines for the single block of codes 101 to 106. Any other code gives
 * null. The method is static and stateless.
 */
using UnityEngine;

[System.Serializable]
public class M804_LibraryElevator_eng : MonoBehaviour {

    public static string getMessage(int code)
    {
        // Null is returned for every code outside 101–106.
        string messageToReturn = null;

        switch (code)
        {
            case 101:
                messageToReturn = "Good..Good! You are all here.";
                break;
            case 102:
                messageToReturn = "You want to enter the secret area under the Light Palace, don't you?";
                break;
            case 103:
                messageToReturn = "The entrance is under this library. I'll open it for you as a special case.";
                break;
            case 104:
                messageToReturn = "Still, this is a library, so don't make loud noise or use any skill.";
                break;
            // Returned as ordinary text; nothing in this method treats it differently from the
            // other lines.
            case 105:
                messageToReturn = "Ohmmm Ragu Ragu Reggaaaa….open sesame!";
                break;
            case 106:
                messageToReturn = "Careful. I have not used that elevator for a very long time.";
                break;
            
        }
        // Single exit for every path.
        return messageToReturn;

    }
}
