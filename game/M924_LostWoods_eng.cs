/*
 * Returns English lines by code through one static switch with fixed text. The defined codes are
 * 101 to 104, 201, 202, 211, 212 and 301 to 312. Any other value returns string.Empty, and no
 * character data or state is involved.
 */
using UnityEngine;

[System.Serializable]
public class M924_LostWoods_eng : MonoBehaviour {

    public static string getMessage( int code )
    {
        string result = string.Empty;
        switch( code )
        {
			case 101: result = "This is terrible! Nico has disappeared again!"; break;
			case 102: result = "I'm sorry. It was because of me. I wasn't look after it well enough."; break;
	        case 103: result = "When did that little thing sneak up on the cart to the Forest camp?"; break;
	        case 104: result = "Forest around here is full of dangers. Hurry go find him."; break;
			
	        // The 200 group jumps from 202 to 211, so codes 203 to 210 match nothing and return
	        // string.Empty.
	        case 201: result = "Oh no... That little kitten's doing it again."; break;
	        case 202: result = "From what I see, he mustn't have gone very far from here."; break;
	        case 211: result = "Nico dear, come out to me, Meow meow...Quack!"; break;
	        case 212: result = "I will give you the Earth god luminous card for free. Just come out, Nico!"; break;
			
	        case 301: result = "Wow~ This forest is supreme~!"; break;
	        case 302: result = "It's a bit dangerous, but there are so many places to hide, meow!"; break;
	        case 303: result = "If play hide n seek here, a slowpoke like Fah would never be able to find me for sure!"; break;
	        case 304: result = "There! I got you!"; break;
	        case 305: result = "Ouch~~~!!"; break;
	        
	        // 306 to 312 continue the 301 run without a break, so stepping from 301 gives twelve
	        // lines before 313 returns string.Empty.
	        case 306: result = "Sun Sun, the god of wind found me finally."; break;
	        case 307: result = "Now, it's your turn to try to find me. Hehehe"; break;
	        case 308: result = "Nico! The Wind god! What are you doing here!?"; break;
	        case 309: result = "Ah.. You are the heroes! Are you going to play too?"; break;
	        case 310: result = "Ahh.. I don't think so.. Playing with you guys isn't fun at all."; break;
	        case 311: result = "Playing with those steel machines in the North Forest is way more fun."; break;
	        case 312: result = "W-wait, Lord Sun Sun!...";break;
			
        }
        return result;
    }
}
