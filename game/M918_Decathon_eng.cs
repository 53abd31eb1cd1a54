/*
 * Returns English prompt and instruction text by code through a static switch. Codes 101 and 102
 * hold two prompts and codes 1 to 9 hold one line each. Any other code, such as 0 or 10, gives
 * string.Empty.
 */
using UnityEngine;

[System.Serializable]
public class M918_Decathon_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			case 101: result = "Please choose the sport you'd like to play."; break;
			case 102: result = "Please wait for another team to choose a sport."; break;
			
	        // Codes 3, 4 and 5 return identical text, but each is a separate case and can be
	        // edited independently.
	        case 1: result = "Run as fast as possible to the finish line."; break;
	        case 2: result = "Run 3 laps as fast as possible."; break;
	        case 3: result = "Destroy all targets before your rivals."; break;
	        case 4: result = "Destroy all targets before your rivals."; break;
	        case 5: result = "Destroy all targets before your rivals."; break;
	        case 6: result = "Push the metal ball to the finish line."; break;
	        case 7: result = "Stay alive as long as possible."; break;
	        case 8: result = "Reach the finish line as fast as possible."; break;
	        case 9: result = "Stay on the balancing bars as long as possible."; break;
        }
        return result;
    }
}
