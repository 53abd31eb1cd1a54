/*
 * Returns an English shop dialogue line for a numeric code through the static getMessage, which
 * needs no instance and keeps no state. Codes are grouped by hundreds, one hundred per shop.
 * Within each hundred, the low codes greet and the codes from eleven upward thank the player or
 * chat. Any code without a case returns null.
 */
using UnityEngine;

[System.Serializable]
public class ShopGui_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Stays null when no case matches, so gaps inside a block, such as 103 to 110 or 802 to
		// 810, return null rather than a nearby line.
		string message = null;
		switch (code)
		{
			// Block 100 has greetings at 101 and 102 and closing or idle lines at 111 to 114. For
			// example, getMessage(112) returns the line about being an honest merchant.
			case 101:
				message = "Welcome to Xinfu's item shop. Hoot hoot.";
				break;
			case 102:
				message = "What can I interest you today? Hoot hoot. ";
				break;
			case 111:
				message = "Thank you, please come back again. Hoot~";
				break;
			case 112:
				message = "Being an honest merchant is so hard. Hoot...";
				break;
			case 113:
				message = "Hoot. All my products are very eco friendly!";
				break;
			case 114:
				message = "Please buy something hoot…";
				break;
			// Block 200 follows the same layout, with three greetings at 201 to 203 and three
			// closing lines at 211 to 213.
			case 201:
				message = "Hoot hoot. Welcome to Linlin's item shop.";
				break;
			case 202:
				message = "Hoot hoot. Need anything today?";
				break;
			case 203:
				message = "Come take a look. I've goods from far away land..";
				break;
			case 211:
				message = "Thank you hoot~";
				break;
			case 212:
				message = "Have a happy day. Hoot~";
				break;
			case 213:
				message = "Hold on! This one looks fantastic on you!";
				break;
			// Block 300 has only two entries on each side, 301 to 302 and 311 to 312, so 303 and
			// 313 return null.
			case 301:
				message = "Hey! Welcome to Abette's weapon shop.";
				break;
			case 302:
				message = "How's it going man? Need a new weapon?";
				break;
			case 311:
				message = "Thank dude. Come again when you've higher rank ok?";
				break;
			case 312:
				message = "Man, I'm so bored of watching the shop…";
				break;
			// Block 400 has greetings at 401 to 403 and closing lines at 411 to 413.
			case 401:
				message = "Welcome to Stein's armor shop. Oink";
				break;
			case 402:
				message = "I've got a good range of armors for ya. Oink";
				break;
			case 403:
				message = "Oink! I've got a customor!";
				break;
			case 411:
				message = "Thanks a bunch. Oink.";
				break;
			case 412:
				message = "The right equipment is very important, oink.";
				break;
			case 413:
				message = "All my armors are made with the finiest quality stuffs. Oink";
				break;
			case 501:
				message = "Hello there. Welcome to Yyes's Tailor.";
				break;
			case 502:
				message = "Need to know about beauty? Ask an alpaca!";
				break;
			case 511:
				message = "Your fashion sense isn't bad at all. hehe";
				break;
			case 512:
				message = "Dressing well is showing yourself some respect.";
				break;
			// Block 600 is the largest, with four greetings at 601 to 604 and four closing lines
			// at 611 to 614.
			case 601:
				message = "Hello~ would you like a piece of cake?";
				break;
			case 602:
				message = "Please take a free sample.";
				break;
			case 603:
				message = "Would you like a piece of cake home?";
				break;
			case 604:
				message = "Are you hungry? Thirsty? Please come in..";
				break;
			case 611:
				message = "Thank you. Come again.";
				break;
			case 612:
				message = "Would you like some Chinese bun with that?";
				break;
			case 613:
				message = "Please buy something after you take free samples!";
				break;
			case 614:
				message = "Don't forget to exercise too! ";
				break;
			case 701:
				message = "Welcome the the library.";
				break;
			case 702:
				message = "Which book are you looking for?";
				break;
			case 703:
				message = "Please keep quiet in here.";
				break;
			case 711:
				message = "Please take good care of the books.";
				break;
			case 712:
				message = "Books are food for brain.. please don't chew on them..";
				break;
			case 713:
				message = "Knowledge isn't just for keepsake, please put it to good use.";
				break;
			// Block 800 has a single entry on each side, 801 and 811, so every other 800s code
			// returns null.
			case 801:
				message = "Need to make a requisition from the army?";
				break;
			case 811:
				message = "Collect more Rp and come again.";
				break;
		}
		// Returns the chosen line or null. The switch has no default branch, so no code value
		// throws.
		return message;
	}	
}
