/// <summary>
/// Maps numeric codes to English lines for NPCs in this forest camp, with one block of five
/// consecutive codes per speaker plus a shared no-job line at code 1. The hundreds digit groups
/// related speakers: 1xx the general, 2xx the knight and soldier, 3xx the scout and strays, 4xx the
/// tribe, apes and newcomers, 5xx the plant doctor and 6xx the pair. message starts as string.Empty
/// and the default also assigns an empty string, so unknown codes such as 106 or 216 return an
/// empty string, never null.
/// </summary>
[System.Serializable]
public class G36_ForestCamp_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G36
		string message = string.Empty;
		int cindex = code;
		switch(cindex) {
			//No Quest
			case 1:
				message = "There's no job for you here.";
				break;
				
			//General Boldas - 101-105
			case 101:
				// Each speaker block covers exactly five codes, 101 through 105 here, with 100 and
				// 106 falling to the default.
				message = "The machine army must be driven back.";
				break;
				
			case 102:
				message = "We'll proceed with our plan tomorrow.";
				break;
				
			case 103:
				message = "We'll use this camp as our stronghold.";
				break;
				
			case 104:
				message = "Ready or not, the war is upon us.";
				break;
				
			case 105:
				message = "Get a lot of rest. You'll need it.";
				break;
				
			//Light Knight - 201-205
			case 201:
				message = "General Boldas trust that you will lead us to victory.";
				break;
				
			case 202:
				message = "My sword is itching to tear those machines apart.";
				break;
				
			case 203:
				message = "The machine army have shown us no mercy.";
				break;
				
			case 204:
				message = "You must have prepared yourselves, right?";
				break;
				
			case 205:
				message = "Light Army stands with you.";
				break;
				
			//Light Soldier - 211-215
			case 211:
				// Blocks that share a hundreds digit start ten apart, knight at 201 and soldier at
				// 211, so 206 to 210 have no text.
				message = "If the war rage on, there'll be nothing left.";
				break;
				
			case 212:
				message = "To win the war, we must work with the locals.";
				break;
				
			case 213:
				message = "The machines really have foiled the forest.";
				break;
				
			case 214:
				message = "No one can tell what's going to happen now.";
				break;
				
			case 215:
				message = "I wonder, can those hippoes really help us?";
				break;
				
			//Scout Tailor - 301-305
			case 301:
				message = "Have you ever met with the Themazon tribe?";
				break;
				
			case 302:
				message = "Forest tribe must be very strong to live here.";
				break;
				
			case 303:
				message = "Themazon tribe sure are happy people.";
				break;
				
			case 304:
				message = "Those hippoes tried to make sir Boldas dance.";
				break;
				
			case 305:
				message = "The hornbill really help us with the woundeds.";
				break;
				
			//Strays - 311-315
			case 311:
				message = "The northern ancient forest is full of mysteries.";
				break;
				
			case 312:
				message = "This is the first time I've come this far.";
				break;
				
			case 313:
				message = "The woods is beautiful and a very dangerous place.";
				break;
				
			case 314:
				message = "If you don't be careful, the forest will get you.";
				break;
				
			case 315:
				message = "Forest is very dangerous at night, try to stay inside.";
				break;
				
			//Themazon - 401-405
			case 401:
				// Several tribe lines end with the same interjection; it is part of the returned
				// text and is not added by this method.
				message = "Welcome! We are the Themazon tribe! Po Po!";
				break;
				
			case 402:
				message = "Would you like to learn the forest dance?";
				break;
				
			case 403:
				message = "Happy or sad, we dance! Po Po!";
				break;
				
			case 404:
				message = "Themazon people are the best dancers.";
				break;
				
			case 405:
				message = "Let's dance like there's no tomorrow. Po Po!";
				break;
				
			//Apes - 411-415
			case 411:
				message = "Welcome to the jungle. Po Po!";
				break;
				
			case 412:
				message = "Machines did bad thing to forest.. Po Po";
				break;
				
			case 413:
				message = "I can hear the wood speaking. Po po.";
				break;
				
			case 414:
				message = "The forest is calling lord Barberock Po po.";
				break;
				
			case 415:
				message = "Lord Barberock will get rid of the machines. Po po..";
				break;
				
			//Noobs - 421-425
			case 421:
				message = "Hello Light City folks! Po Po!";
				break;
				
			case 422:
				message = "Going to the city? Why? Po po..";
				break;
				
			case 423:
				message = "Forest is the best place to be. Po po.";
				break;
				
			case 424:
				message = "But everything in the forst is free! Po po.";
				break;
				
			case 425:
				message = "City people has too many problems. Po Po!";
				break;
				
			//Hume - 501-505
			case 501:
				message = "Hello. I'm Hume, the plant doctor.";
				break;
				
			case 502:
				message = "This ancient forest is a very old and sacred place.";
				break;
				
			case 503:
				message = "There're many wonderous plants here.";
				break;
				
			case 504:
				message = "Ancient trees are strong sources of magic.";
				break;
				
			case 505:
				message = "Only fools anger the forest.";
				break;
				
			//Meeny&Miny
			case 601:
				// This block has no range label above it but follows the same five-code pattern,
				// 601 through 605.
				message = "I was asleep in the cart when the army moved.";
				break;
			case 602:
				message = "Oh wow. There's so many places to hide here.";
				break;
			case 603:
				message = "Last time I remember, I was hiding in a box.";
				break;
			case 604:
				message = "Let's play hide and seek in the forest.";
				break;
			case 605:
				message = "Those hippoes will be easy to find.";
				break;
				
			default:
				// Any code not listed lands here; the empty string matches the initial value, so
				// the result is never null.
				message = "";
				break;
		}
		
		return message;
		#endregion	
	}
}
