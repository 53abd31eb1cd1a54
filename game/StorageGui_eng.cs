/*
 * Maps a numeric code to an English line spoken while using storage, through the static
 * getMessage, which needs no instance. Codes are grouped by hundreds from 100 to 1200, which makes
 * twelve groups. Each group holds exactly five lines, numbered 1 to 5 within the group. The
 * pattern continues past 999 into four-digit codes such as 1001. Every other code returns null.
 */
using UnityEngine;

[System.Serializable]
public class StorageGui_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Kept null for unmatched codes. These include the x00 values such as 100 or 1000, and any
		// sixth slot such as 106, because no group uses those numbers.
		string message = null;
		switch (code)
		{
			// A code for group g and slot s is g * 100 + s, with s from 1 to 5. For example, group
			// 10 and slot 3 give 1003, the line asking where something is.
			case 101:
				message = "Well… Lets put item in storage.";
				break;
			case 102:
				message = "Is there anything else useful?";
				break;
			case 103:
				message = "Let me make a preparation.";
				break;
			case 104:
				message = "Um…….";
				break;
			case 105:
				message = "Who left a bone around here??";
				break;
			case 201:
				message = "Grrr!";
				break;
			case 202:
				message = "Where is it?!! My stuff!!";
				break;
			case 203:
				message = "This one is still in good condition!";
				break;
			case 204:
				message = "sniff* Hum!!??";
				break;
			case 205:
				message = "Hungry!!!";
				break;
			case 301:
				message = "Let store things that I don't use.";
				break;
			case 302:
				message = "Messy stuffs…will slow me down.";
				break;
			case 303:
				message = "Let sleep in this storage tonight..";
				break;
			case 304:
				message = "Where's my ointment?";
				break;
			case 305:
				message = "Better dumb something that I don't use at all.";
				break;
			case 401:
				message = "It's time to store stuff!";
				break;
			case 402:
				message = "Ah!Cann't you just make a bigger box!?";
				break;
			case 403:
				message = "Where is it?";
				break;
			case 404:
				message = "Yum….yum…yum..";
				break;
			case 405:
				message = "I want a bigger box~.";
				break;
			// Code 501 returns the same text as 405, so those two groups share one line.
			case 501:
				message = "I want a bigger box~.";
				break;
			case 502:
				message = "Ummmm";
				break;
			case 503:
				message = "My…preciousss eh eh.";
				break;
			case 504:
				message = "Better check out.";
				break;
			case 505:
				message = "This one is getting rot…";
				break;
			case 601:
				message = "Ahhh. Finally be able to store items.";
				break;
			case 602:
				message = "I think it's time to make more arrow.";
				break;
			case 603:
				message = "Is there anything missing?";
				break;
			case 604:
				message = "What else do I need….um..~";
				break;
			case 605:
				message = "Better re-arrange the storage here.";
				break;
			case 701:
				message = "Sigh~* Only bag is truly not enough to store.";
				break;
			case 702:
				message = "Maybe good to store some items.";
				break;
			case 703:
				message = "This one is good..that one also good~sob*";
				break;
			case 704:
				message = "Glass tube…Solvent…um..";
				break;
			case 705:
				message = "Must recheck my stock item.";
				break;
			case 801:
				message = "Lets store some items!";
				break;
			case 802:
				message = "Better find more gunpowder.";
				break;
			case 803:
				message = "Where! Where is it!?";
				break;
			case 804:
				message = "Yike! Fuel spilled all over!";
				break;
			case 805:
				message = "Clank~clank*";
				break;
			// Code 901 repeats the text of 801.
			case 901:
				message = "Lets store some items!";
				break;
			case 902:
				message = "Mi-Ke! Stop or I'll lock you in the box!";
				break;
			case 903:
				message = "Uk~ka..Uk~ka.";
				break;
			case 904:
				message = "Rotten banana…too bad..~";
				break;
			case 905:
				message = "Don't mess around!Mi-ke!";
				break;
			// Groups from 10 onward use four-digit codes. Group 12 ends at 1205, the highest code
			// handled here.
			case 1001:
				message = "I'm going to store some item.";
				break;
			case 1002:
				message = "Tired…tired….tired!";
				break;
			case 1003:
				message = "That thing! Where is it!? Cann't find it!";
				break;
			case 1004:
				message = "He he he.";
				break;
			case 1005:
				message = "Hope there's no cat burglar come by around here.";
				break;
			case 1101:
				message = "So tired~.";
				break;
			case 1102:
				message = "It's start to get messy..";
				break;
			case 1103:
				message = "Um~ Where is it..";
				break;
			case 1104:
				message = "Better store some items.";
				break;
			case 1105:
				message = "I need to stop by and store something.";
				break;
			case 1201:
				message = "Better manage my stuffs here.";
				break;
			case 1202:
				message = "Let me arrange my items.";
				break;
			case 1203:
				message = "What's going on here!? So dusty!!";
				break;
			case 1204:
				message = "Is everything intact?";
				break;
			case 1205:
				message = "Sigh*~ So…much…presents.";
				break;
		}
		// Returns the matched line, or null when the switch had no case for the code; nothing here
		// throws.
		return message;
	}	
}
