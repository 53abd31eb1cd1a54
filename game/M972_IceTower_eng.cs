/*
 * Maps integer codes to English dialogue lines for this stage through one static switch, with
 * section comments marking a searching part, two dungeon parts, the tower's top and bottom, and a
 * boss sequence. Fixed lines are returned as they are. Codes 202, 611, 1005, 1012 and 1023 pick
 * one of twelve lines from CharacterData.current.Type at the moment of the call. The result starts
 * as null, so an unlisted code, or a character code with an unmatched type, comes back as null
 * instead of an empty string.
 */
using UnityEngine;

public class M972_IceTower_eng : MonoBehaviour 
{
	public static string getMessage(int code)
	{
		// null is returned for every gap in the numbering, such as 104, 213, 304 or 1036, so
		// callers that display the result must handle null.
		string text = null;
		// The outer switch compares code against constant labels; each listed case assigns text
		// once and breaks, so one call yields at most one line.
		switch(code)
		{
			// searching part
			case 101: text = "Venero's tower and the penguins hide behind this snow storm.";break;
			
			case 102: text = "Now, the expanding ice territories ceremony must has already begun.";break;
			
			case 103: text = "You must hurry get in now. I'll sneak in later.";break;
			
			
			// Codes 111 to 115 are separate from 101 to 103; 104 through 110 have no case and
			// return null.
			case 111: text = "The Ice god is the Ice Sorcerer who has just occurred in the snow land recently.";break;
			
			case 112: text = "My friends just like to have many new places to play and run around. That's all they want. ";break;
			
			case 113: text = "My friends must be occupied with the ceremony at the moment. You should hurry go now.";break;
			
			case 114: text = "The Ice Mupo have bad eyesight, so be careful not to get stomped.";break;
			
			case 115: text = "...Mupo's fur which is soft and thick, can resist both strong wind blow and the cold weather.";break;


			// dungeon part 1
			case 201: text = "(So we're here. This is the Frozen Tower?)";break;
			
			// The inner switch for 202 uses the same twelve type names as the other character
			// cases. Matching is ordinal and case-sensitive, so the type string must equal the
			// label exactly.
			case 202:
			// CharacterData.current is dereferenced here, so it has to be assigned before code 202
			// is requested.
			switch(CharacterData.current.Type)
			{
				case "Wolf":text = "Let's hurry before they've finished the expanding ice territories ceremony.";break;
				case "Bison":text = "Arh! (Pheww...I wish for some hot soup.)";break;
				case "Panda":text = "Hmm (If you can control your mind, even snow can be warm!)";break;
				case "Whale":text = "I thought I was frozen to death.... Cough..Snow's got into my mouth!!!";break;
				case "Cat":text = "Those lost penguins...I'll slash all of them!";break;
				case "Chameleon":text = "I can smell something dangerous. What is in there?!";break;
				case "Rabbit":text = "I'm cold to death. Can I come inside?";break;
				case "Mole":text = "Will it be easier to dig this tower to make it fall?";break;
				case "Monkey":text = "I..I..I'm freezing to death..Oo-oo-ah-ah!";break;
				case "Penguin":text = "Just you wait, true-blood old-fashion penguins.";break;
				case "Sheep":text = "..If we talk nicely, will the Ice god listen?";break;
				case "Bat":text = "Great. We will get to have another tower for our collection..hohoho";break;
			}
			// This break leaves the outer case 202. C# rejects a switch section that can run past
			// its end into case 211, so removing it would stop the file compiling.
			break;

			case 211: text = "What is this! Who are you guys?  How could you get through the blizzard to here?!";break;
			
			case 212: text = "Kids, don't ever let them get inside! Krah-krah";break;

			case 221: text = "Oh on.. They are too good. Somebody report lord Venero immediately!";break;

			case 222: text = "The rest of you, defend them from inside, retreat! ";break;
			
			
			// top floor
			case 301: text = "I don't know what you want...";break; 
			
			// The top-floor codes 301 to 303 and the below-tower code 311 share the same hundred;
			// 304 to 310 are not listed.
			case 302: text = "...but lord Venero is having a sacred ceremony up here."; break;
			
			case 303: text = "We will never let you disturb it for sure!"; break;
			
			
			// below tower
			case 311: text = "(..looks like we can use this elevator to go up.)";break; 
			
			
			// dungeon part 2
			case 601: text = "Hmm! You little fool! When will you just give up!?";break;
			
			case 602: text = "Let's meet the Ice Ghost that lord Venero has made!";break;
			
			case 603: text = "Ice Ghost, the guardian! Send these people to hell now!";break;

			// Case 611 sits between the fixed codes 603 and 701; 612 to 700 are unlisted and
			// return null.
			case 611: 
				switch(CharacterData.current.Type)
				{
					case "Wolf":text = "Alright, we're almost at the top of the tower.";break;
					case "Bison":text = "Roar! ( You can never win a fight with me no matter how good you are.)";break;
					case "Panda":text = "My hand's freezing when I punch..";break;
					case "Whale":text = "Do we still have to go up more? I'm so tired, I'm going to faint!";break;
					case "Cat":text = "There's still more, meow!";break;
					case "Chameleon":text = "Let us hurry move on..";break;
					case "Rabbit":text = "There's still more to go!? I'm afraid of height~";break;
					case "Mole":text = "That was close! I was digging to escape, but almost fell.";break;
					case "Monkey":text = "..(Why are these Summon so luxury!)";break;
					case "Penguin":text = "Still have to go more?! Krah krah";break;
					case "Sheep":text = "The top of the tower is very close now. Hang on everyone.";break;
					case "Bat":text = "W..we still have to go up more? I should have flown up from the beginning..";break;
				}
			break;
			case 701: text = "You still haven't left!?";break;
			
			case 702: text = "For the ice world! Papa Penguin-take them down!";break;
			
			// Codes jump from 702 to 901; 703 through 900 have no case.
			case 901: text = "What! The invaders are up here already!?";break;
			
			case 902: text = "In a little while, the ceremony will be done. Keep resisting them!";break;
			
			
			// boss
			case 1001: text = "Ohmm..Ohlala shabu shabu";break;
			
			// Boss-sequence codes run 1001–1012, 1021–1035, 1041–1049 and 1051–1054, leaving
			// unlisted gaps between the runs.
			case 1002: text = "Hehe.. Cast the spell on my disciples quickly.. I'm almost there..";break;
			
			case 1003: text = "Stop it!";break;
			
			case 1004: text = "Oh.. I thought it was someone special. The heroes of the Light god?";break;
			
			// Example: with CharacterData.current.Type equal to "Mole", getMessage(1005) returns
			// the line about digging a hole; with "mole" it returns null, because the comparison
			// is case-sensitive.
			case 1005:
				switch(CharacterData.current.Type)
				{
					case "Wolf":text = "Venero! Your plan will never be accomplished.";break;
					case "Bison":text = "Roar! (Whacking your minions is so fun!)";break;
					case "Panda":text = "So you are the one behind this story.";break;
					case "Whale":text = "Gee... I thought you were cooking some food.";break;
					case "Cat":text = "Will you just stop easily or you want us to give you lesson the hard way?";break;
					case "Chameleon":text = "What ceremony is this?...";break;
					case "Rabbit":text = "You're gonna make me open a store among this freezing ice land, seriously? ";break;
					case "Mole":text = "If the world becomes ice, then how can a mole dig a hole!?";break;
					case "Monkey":text = "Stop the freezing ceremony like this, please..";break;
					case "Penguin":text = "…I like the ice world but I like the beach more.. Krah krah!";break;
					case "Sheep":text = "Lord Venero, would you stop this ceremony, please?";break;
					case "Bat":text = "Ho ho.. This world is mine. Before doing anything, ask for my permission first!";break;
				}
			break;
			
			case 1006: text = "Giggling.. I'm sorry, but my ceremony has come to the final procedure.";break;
			
			case 1007: text = "Wha..what is happening!!"; break;
			
			case 1008: text = "Dear all my disciples, from now on your powers will be mine.";break;
			
			case 1009: text = "Be glad.. With this power, I will be as strong as the six gods.";break;
			
			case 1010: text = "Krah krah!. You have been fooling us from the beginning!?";break;
			
			case 1011: text = "I'm so mad now!! Krah krah!";break;
			
			// Cases 1012 and 1023 are further character-dependent replies in the boss sequence.
			// Each reads the current type on every call, so changing CharacterData.current between
			// calls changes which line comes back.
			case 1012: 
			switch(CharacterData.current.Type)
				{
					case "Wolf":text = "S..Stop! Help the penguins quickly!!";break;
					case "Bison":text = "Roar! (it's time for my supreme slash now.)";break;
					case "Panda":text = "Using people for your own benefit, you brazen faced.";break;
					case "Whale":text = "Cool down, I'm going to help you now!";break;
					case "Cat":text = "Oh wow..This guy is really wicked.. Meow";break;
					case "Chameleon":text = "A person like you doesn't deserve that power!";break;
					case "Rabbit":text = "So mean!!! Release all my penguins friends now!";break;
					case "Mole":text = "You evil! You can even do it to your own underlings! Yaak!";break;
					case "Monkey":text = "Stop it! (..hehe..serve you right!)";break;
					case "Penguin":text = "Ha..I knew it.. Those True Blood are really easily fooled!";break;
					case "Sheep":text = "..Don't make Sheep mad!";break;
					case "Bat":text = "What are you planning to do with my servants!?";break;
				}
			break;
			
			
			case 1021: text = "Ha... How dare you...to come interrupt my ceremony?";break;
			
			case 1022: text = "Here, I'll teach you to know that you shouldn't ever dare to resist a god like me!";break;
			
			// For 1023 several replies are very short strings. Each type still has its own label,
			// and a type missing from the list yields null rather than any shared text.
			case 1023: 
				switch(CharacterData.current.Type)
				{
					case "Wolf":text = "Arggg!!";break;
					case "Bison":text = "Roarrr!";break;
					case "Panda":text = "Uk ..Why it doesn't resist?";break;
					case "Whale":text = "I-I'm frozennn!";break;
					case "Cat":text = "Couldn't backflip in time -*-";break;
					case "Chameleon":text = "Ukk..";break;
					case "Rabbit":text = "I'm frozen..";break;
					case "Mole":text = "Ah!";break;
					case "Monkey":text = "So C-c-cold!";break;
					case "Penguin":text = "Ahh-This is cool and nice.";break;
					case "Sheep":text = "Ouch!";break;
					case "Bat":text = "Don't let it get away!";break;
				}
			break;
			
			case 1024: text = "Ha ha ha..Now it's time for you to die!";break;
			
			case 1025: text = "!!!";break;
			
			case 1026: text = "F-fire god!?";break;
			
			case 1027: text = "Penne!";break;
			
			case 1028: text = "Sorry, I'm late. But I've brought the best helper here now.";break;
			
			case 1029: text = "You..Venero, the lost ice sorcerer"; break;
			
			case 1030: text = "Do you think that you'll have enough power to appoint yourself to be a god?";break;
			
			case 1031: text = "Ha ha..Muradin, have you tried to look around the land that you rule?";break;
			
			case 1032: text = "These lands around here are covered by ice and snow...";break;
			
			case 1033: text = "...which proves that my power is already greater than yours now!";break;
			
			case 1034: text = "Ha ha ha.. It's good that you came.";break;
			
			case 1035: text = "Let's decide who will be the god who rules these lands!!";break;
			
			
			// A new run starts at 1041 after 1035, so 1036 to 1040 return null.
			case 1041: text = "Agg.. Im-Impossible!";break;
			
			case 1042: text = "I-I should have already had the equal power as the gods now.";break;
			
			case 1043: text = "Venero, you still don't understand?";break;
			
			case 1044: text = "Your ice power is only the power that has occurred from the suppression of the power of fire from these lands by lord Muradin,.."; break;
			
			case 1045: text = "...so that it won't burn down and destroy every things."; break;
			
			case 1046: text = "Our power suctions too, they are all borrowed from others!";break;
			
			case 1047: text = "Ha ha ha..Are you saying that my power is just a fake?";break;
			
			case 1048: text = "Sure!! Just you wait and see!";break;
			
			case 1049: text = "One day I'll prove you that a fake like me has dignity too!"; break;
			
			
			// This last run, 1051 to 1054, holds the highest listed codes; anything above 1054
			// returns null.
			case 1051: text = "Penne, we've repented now. We're so sorry for not believing you!";break;
			
			case 1052: text = "By the way, how did you know that Venero were using us?";break;
			
			case 1053: text = "I didn't know..I just thought that if all of water is turned into ice,..."; break;
			
			case 1054: text = "...then where do we find fish!!!!";break;
		}
		// Single return for all cases: the value set by the matched case, or the initial null when
		// nothing matched.
		return text;
	}
}
