/*
 * Maps dialogue codes to English lines across three exchanges numbered 101–115, 201–208 and
 * 301–317, and returns null for any other code. No case reads game state, so the result depends on
 * the code alone.
 */
using UnityEngine;
[System.Serializable]
public class M407_CatchTheWind_eng : MonoBehaviour
{

	public static string getMessage(int code)
	{		
		string message = null;

		switch (code)
		{
		case 101:
			message = "Let's see.. Looks like nobody's here.";
			break;
		case 102:
			message = ".....";
			break;
		case 103:
			message = "We have come so far, but where is Sunsun the wind god?";
			break;
		case 104:
			// The apostrophe in this literal is the typographic ’ character, not an ASCII quote,
			// and it is returned as written.
			message = "I heard that she doesn’t like staying in one place for long.";
			break;
		case 105:
			message = "Giggle*";
			break;
		case 106:
			message = "!!?";
			break;
		case 107:
			message = "That's the wind god Sunsun!";
			break;
		case 108:
			message = "Welcome to my home. You're looking for me..? ^_^ ";
			break;
		case 109:
			message = "I know! Giggle* You want to play with me, don't you?";
			break;
				// The indentation changes from here, but these cases are still part of the same
				// switch, and indentation has no effect on which case runs.
				case 110:
				message = "Good! Lets play hide n' seek then!";
				break;
			case 111:
				message = "I'll go hide and you'll go find, ok?";
				break;
			case 112:
				message = "W..wait. Lady Sunsun, we have something to..";
				break;
			case 113:
				message = "Yippee~ Catch me if you can~!";
				break;
			case 114:
				message = "..Gone ..with the wind..";
				break;
			case 115:
				message = "Let's go find her.";
				break;
			
			// The 2xx group starts at 201 after a gap, so codes 116 to 200 are not handled and
			// return null.
			case 201:
				message = "…ZZzzz zz yum..yum";
				break;
			case 202:
				message = "…Oh. So you've found me?";
				break;
			case 203:
				message = "Slow poke! Hehe. I already fell asleep.";
				break;
			case 204:
				message = "…Dear wind god, we have some…";
				break;
			case 205:
				message = "Lets do it again. Try to find me before I doze off ok?";
				break;			
			case 206:
				message = "W..wait, dear Sunsun! Please Listen to what we have to say..!";
				break;
			case 207:
				message = "Whooshh…";
				break;
			case 208:
				message = "..Awww..come on...! -''-";
				break;
	
			case 301:
				message = "(Wait.. Pant* Don'tt let her get away this time.)";
				break;
			case 302:
				// The parenthesised stage text stays inside the returned string.
				message = "…GOD Of WiNDDdddd!! (all yelling.)";
				break;
			case 303:
				message = "OOOoouuu!!";
				break;
			case 304:
				message = "We have come with an important message from Alcacia!";
				break;
			case 305:
				// Codes 305–308 carry one message split over four codes, and the ellipses mark
				// where each part continues into the next.
				message = "Now the catastrophe that will change the fate of the world...";
				break;
			case 306:
				message = "...can't be avoided anymore. Soon the evil from the north will invade.";
				break;
			case 307:
				message = "Alcacia has sent us to deliver the message and...";
				break;
			case 308:
				message = "ask for your co-operation with the other five gods!";
				break;			
			case 309:
				message = "Ahh!? Why are you talking so fast?";
				break;
			case 310:
				message = "I can't catch what you are saying. @_@ ";
				break;
			case 311:
				message = "Alright..we'll say it again slowly. Please don't run off on us.";
				break;
			case 312:
				message = "Why so serious?.. You guys are not fun at all.";
				break;
			case 313:
				message = "I'm not feeling good now. Yah!!";
				break;
			case 314:
				message = "Ouch!!";
				break;
			case 315:
				message = "I'll go play in another land. Don't you dare follow!";
				break;
			case 316:
				message = "Whoosh!!";
				break;
			case 317:
				message = "Lord Sunsun!!...";
				break;
		}
		// This line is reached by break from any matched case, or directly when no case matches,
		// in which case message is still null.
		return message;
	}
	
}
