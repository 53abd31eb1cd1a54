/*
 * Maps numeric dialogue codes to English lines, grouped by hundreds into 101–108, 201–230 and
 * 301–302. The lookup is a single static switch that keeps no state of its own. The only outside
 * value it reads is CharacterData.current.Type, which code 202 uses to pick a species-specific
 * line. Any code not listed returns null.
 */
using UnityEngine;
[System.Serializable]
public class M207_TroublingGiant_eng : MonoBehaviour
{
	
	public static string getMessage(int code)
	{		
		// Here an unmatched code returns null, unlike the classes that start message at
		// string.Empty.
		string message = null;

		switch(code)
		{
		case 101:
			message = "Oh, this is bad…";
			break;
		case 102:
			message = "Lord Barberock is travelling toward the city.";
			break;
		case 103:
			message = "He doesn't usually leave his northern forest.";
			break;
		case 104:
			message = "I wonder if something is going wrong up north?";
			break;
		case 105:
			message = "…Whrooom…";
			break;
		case 106:
			message = "Problem is.. if he keeps on marching along this path..";
			break;
		case 107:
			message = "Many of the farms and veggies will be crushed under his foot.";
			break;
		case 108:
			message = "Can you go talk to him for us?";
			break;
		case 201:
			message = "O mighty lord Barberock, god of the earth..";
			break;
		case 202:
			{
				// The player's type is compared with case-sensitive ordinal string equality.
				// "Monkey" and "Penguin" get a line with their own call appended, and any other
				// value, including null, falls to the plain line, so code 202 never returns null.
				// Reading Type requires CharacterData.current to be non-null.
				string type = CharacterData.current.Type;						
				if(type == "Monkey") 
					message = "please stop and hear us. oo-oo-ah-ah*!";
				else if(type == "Penguin") 
					message = "Please stop and hear us. krah-krah*!";
				else 
					message = "Please stop and hear us.";
			}
			break;
		case 203:
			message = "…..Whrooo~ommm….";
			break;
		case 204:
			// The hyphens between letters are literal characters in the returned text, not
			// separators that any code here parses.
			message = "…S-t-e-p  a-s-i-d-e …L-i-t-t-l-e  c-r-e-a-t-u-r-e-s...";
			break;
		case 205:
			// This line begins with a space, which is kept in the returned string.
			message = " I…h-a-v-e t-o  g-o t-a-l-k  t-o  A-l-c-a-c-i-a..";
			break;
		case 206:
			message = "Then you should stop and hear us first!";
			break;
		case 207:
			message = "Alcacia has sent us to deliver a message to you.";
			break;
		case 208:
			message = "…Whrooom…. A-l-c-a-c-i-a-?..";
			break;
		case 209:
			message = "The God of Light has foretold that a new catastrophe is coming close.";
			break;
		case 210:
			message = "Alcacia wants to borrow yours and other gods' power to avert it.";
			break;
		case 211:
			message = "C-o-m-i-n-g  c-l-o-s-e-!? .. Whroommm!!!!!";
			break;
		case 212:
			message = "T-h-o-u-s-a-n-d-s  o-f  e-v-i-l-s  h-a-v-e  b-e-e-n a-w-a-k-e-n-i-n-g..";
			break;
		case 213:
			message = "..f-r-o-m  t-h-e-i-r  s-l-u-m-b-e-r-s  e-v-e-r-y-w-h-e-r-e..";
			break;
		case 214:
			message = "..o-n  t-h-e  o-t-h-e-r  s-i-d-e  o-f  t-h-e  s-c-a-r  o-f  t-h-e  e-a-r-t-h.";
			break;
		case 215:
			message = "!!?";
			break;
		case 216:
			message = "….Whroo~ommm…";
			break;
		case 217:
			message = "I…c-a-n  f-e-e-l  i-t… M-y  f-o-r-e-s-t  i-s  i-n  f-e-a-r.";
			break;
		case 218:
			message = "S-o-o-n  t-h-e-y  w-i-l-l  i-n-v-a-d-e  a-n-d  d-e-s-t-r-o-y...";
			break;
		case 219:
			message = "...e-v-e-r-y-t-h-i-n-g  i-n  m-y  f-o-r-e-s-t… Whrooommm!";
			break;		
		case 220:
			message = "(..This must be the catastrophe that was forcasted.)";
			break;
		case 221:
			message = "I will have the news delivered to lord Alcacia as soon as possible.";
			break;
		case 222:
			message = "I'm sure she'll do all she could to help.";
			break;
		case 223:
			message = "But for now, Lord Barberock, you must turn back.";
			break;
		case 224:
			message = "If you press on… a lot of villagers will suffer.";
			break;
		case 225:
			message = "In fact, if the catastrophe really occurs..";
			break;
		case 226:
			message = "Your forrest will be needing your power.";
			break;
		case 227:
			message = "The Light army will be with you as soon as we can.";
			break;
		case 228:
			message = "….Whroo~oommm….";
			break;
		case 229:
			message = "..I  w-i-l-l  g-o  b-a-c-k  t-o  p-r-o-t-e-c-t  m-y  f-o-r-e-s-t.";
			break;
		case 230:
			message = "M-a-y  y-o-u  b-e  s-t-r-o-n-g  a-s  t-h-e  e-a-r-t-h.";
			break;
		case 301:
			// The 3xx group is separate from the 2xx exchange, and 301 and 302 are the only codes
			// handled in that range.
			message = "Lord Barberock is guadian of the northern forest.";
			break;
		case 302:
			message = "I won't go. I don't want to get stomped.";
			break;			
		}
		return message;
	}
	
	
	
}
