/*
 * Returns an English dialogue line for an integer code for this stage through one static switch,
 * with the section comments grouping codes into searching, teleporting and dungeon parts. Most
 * codes map to one fixed line, written on a single line with its break. Codes 2001 and 4007
 * instead choose among twelve lines by CharacterData.current.Type, read at call time. Unlike the
 * message classes that start from string.Empty, this one starts from null, so an unlisted code or
 * an unmatched character type gives the caller null.
 */
using UnityEngine;

public class M971_MaohsTomb_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		// null is the result for every unlisted code, for example 113, 1007 or 3003, so callers
		// must test for null before using string members on the result.
		string text = null;
		switch(code)
		{
			// searching part
			case 111: text = "The road ahead is Maoh's tomb. Travel safe.";break;
			
			case 112: text = "Watch out for Bandit Bugs while traveling into the tomb.";break;
			
			case 121: text = "Lady Lisa said that to be able to enter the tomb, you need to find the secret door.";break;
			
			case 122: text = "The entrance will keep changing randomly. We haven't been able to figure it out.";break;
			
			
			// teleporting part
			// prologue part 
			case 201: text = "The road up ahead is very dangerous. Be careful.";break;
			
			case 202: text = "The Souls in this tomb have been imprisoned by some sort of curse.";break;
			
			case 203: text = "Though the road up ahead is full of dangers, but I believe that you're going to make it through!";break;
			
			case 204: text = "No matter what happen, just stay focus. A little mistake may lead you to disaster.";break;
			
			case 205: text = "I'd like to go with you, but I still want to explore something around here.";break;
			
			
			// first part
			case 211: text = "Dog is a symbol of loyalty.";break;
			
			case 212: text = "But beware. This dungeon is run by cats.";break;
			
			
			// second part
			case 221: text = "Cat is a symbol of cunning and deceit.";break;
			
			case 222: text = "Choose a door wisely or you would end up lost forever.";break;
			
			
			// dungeon part
			// first part
			case 1001: text = "Whrooooooom";break;
			
			// Dungeon codes are separated by thousands into sections 1001–1006, 2001–2006,
			// 3001–3002 and 4001–4008; numbers between those runs have no case.
			case 1002: text = "Heeyaaah! Hah! Get out of my way!";break;
			
			case 1003: text = "Come on. We are not afraid of you, you brainless mummies!";break;
			
			case 1004: text = "Wh..What is this thing?";break;
			
			case 1005: text = "Forget about it! Would you please help me first!?";break;
			
			case 1006: text = "Watch out for Anubies!";break;
				
			
				
			// Case 2001 matches CharacterData.current.Type ordinally and case-sensitively. A type
			// not among the twelve names leaves text null, and Cat and Sheep share the same
			// wording.
			case 2001: 
				switch(CharacterData.current.Type)
				{
					case "Wolf":text = "Miss Lisa, are you alright?";break;
					case "Bison":text = "…Lisa…you're ok?";break;
					case "Panda":text = "Lisa, you're so cool that you're bold to fight with those Fermented Camels!!";break;
					case "Whale":text = "How are you doing, Lisa? Do you want me to swallow you to heal you??";break;
					case "Cat":text = "Miss Lisa, are you ok?";break;
					case "Chameleon":text = "Mi…Miss Lisa, don't die yet!";break;
					case "Rabbit":text = "Lisa sis, are you hurt? Do you want to buy my medicine?";break;
					case "Mole":text = "Are you doing okay?";break;
					case "Monkey":text = "Does getting slapped by the Fermented Camels hurt? Oo-oo-ah-ah!";break;
					case "Penguin":text = "Lisa, did Fermented Camels hurt you? Quack.";break;
					case "Sheep":text = "Miss Lisa, are you ok?";break;
					case "Bat":text = "Hey..Lisa, can you still move on? ho..ho ho";break;
				}
			break;
			
			case 2002: text = "My ankle sprained, I don't think I can go any further...";break;
			
			case 2003: text = "Ah…I missed it... This is so not me..";break;
			
			case 2004: text = "Explore the rest of the tomb for me, ok? But be careful too…";break;
			
			case 2005: text = "I've heard that Maoh is still alive somewhere in this tomb.";break;
			
			case 2006: text = "For hundreds of years, nobody has been going in further and then coming out alive.";break;
			
			
			// second part
			case 3001: text = "This must be the deepest part…";break;
			
			case 3002: text = "…Then that coffin must be Maoh's coffin.";break;
			
			
			// part 3
			case 4001: text = "He he he…Some mouse got lost to here again!";break;
			
			case 4002: text = "Wh…Who's over there!?"; break;
			
			case 4003: text = "So you're coming to steal my treasure, my Magic Fish Staff.."; break;
			
			case 4004: text = "Ma..Magic Fish Staff???"; break;
			
			case 4005: text = "Ha ha…Sorry. It was just a false rumor to lure you into my trap."; break;
			
			case 4006: text = "The real one has already been eaten by me and now there's only bone left. Ha ha ha."; break;
			
			// Case 4007 follows the same per-character pattern as 2001, placed mid-sequence so the
			// codes before and after it stay fixed lines. Example: with Type "Whale",
			// getMessage(4007) returns the fish-bone soup line; with an unknown type it returns
			// null.
			case 4007: 
				switch(CharacterData.current.Type)
				{
					case "Wolf":text = "You…I'll revenge for my fellow tails!!";break;
					case "Bison":text = "(Wh..Who would want that thing?)";break;
					case "Panda":text = "Oh..We've been tricked.";break;
					case "Whale":text = "We can still make some soup from Fish bone!";break;
					case "Cat":text = "Ah.!";break;
					case "Chameleon":text = " -__-'' ";break;
					case "Rabbit":text = "What a loss! Isn't there any other treasure?";break;
					case "Mole":text = "You ate and then slept for thousand years…. No wonder you're so fat!";break;
					case "Monkey":text = "Eew.. stinky fishy smell...Oo-oo-ah-ah!";break;
					case "Penguin":text = "Don't eat me…Krah-krah!";break;
					case "Sheep":text = " ....";break;
					case "Bat":text = "Psh.. It's me who is going to suck your blood!";break;
				}
			break;
			
			case 4008: text = "Now it's time for me to mummify you, for my eternal life!"; break;
		}
		// Returns whatever the matched case assigned; every case ends with break on its own line,
		// so none falls into the next.
		return text;
	}
}
