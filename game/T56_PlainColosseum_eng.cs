using UnityEngine;

/// <summary>
/// Colosseum table; codes 101 to 105 all welcome the player and 201 to 205 all refuse on rank.
/// </summary>
[System.Serializable]
public class T56_PlainColosseum_eng : MonoBehaviour {

    //   101-200 type 1 : recomend to started mission
    //   201-300 type 2 : alert from system : cann't accept because of something 

    public static string getMessage(int code){
        string message = null;
        switch(code){
            // welcome dialog 
            case 101:
                message = "Welcome to the Colosseum.";
                break;
            case 102:
                message = "Welcome to the Colosseum.";
                break;
            case 103:
                message = "Welcome to the Colosseum.";
                break;
            case 104:
                message = "Welcome to the Colosseum.";
                break;
            case 105:
                message = "Welcome to the Colosseum.";
                break;
            /* not any 106 - 200 recomend dialog */


            // requirement alert
            case 201:
                // All five rank codes give the same text, so the caller's choice among them never
                // changes what is shown.
                message = "Your RANK is not high enough.";
                break;
            case 202:
                message = "Your RANK is not high enough.";
                break;
            case 203:
                message = "Your RANK is not high enough.";
                break;
            case 204:
                message = "Your RANK is not high enough.";
                break;
            case 205:
                message = "Your RANK is not high enough.";
                break;
			
			/* not any 206 - 300 confirm-rejected dialog for require rank */

        }
        return message;
    }

}
