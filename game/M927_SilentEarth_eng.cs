/*
 * Supplies the dialogue lines for one scene, keyed by integer code, through the static getMessage.
 * Most codes map to a single fixed string. Codes 101, 102, 105 and 117 read
 * CharacterData.current.Type instead and choose a line per character type, so their result depends
 * on which character is current at call time. Code 101 has a default branch and always returns
 * text. The other three per-type codes return an empty string for an unlisted type, as does any
 * code without a case.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M927_SilentEarth_eng : MonoBehaviour
{
    public M927_SilentEarth_eng() {}

	public static string getMessage(int code)
	{
		// Returned for any code without a case, for example 126 or 0. It is also the result when a
		// per-type switch finds no matching name.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				// Only "Bison" gets its own line; every other Type value falls to default, so code
				// 101 never returns an empty string.
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "(pant pant)";
						break;
					}
					default:
					{
						message = "pant pant..";
						break;
					}
				}
				break;
			}
			case 102:
			{
				// Exact, case-sensitive match on twelve names with no default. Type "Bison" gives
				// the axe line, while a type such as "bison" or "Fox" leaves the message empty.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "Hmm! They don\'t really give us a break here!!";
						break;
					}
					case "Bison":
					{
						message = "Hoom! (Come and die under my axe!)";
						break;
					}
					case "Panda":
					{
						message = "Gosh, this is so endless...";
						break;
					}
					case "Whale":
					{
						message = "I\'m getting hungry! woaao!";
						break;
					}
					case "Cat":
					{
						message = "This sure isn\'t one of my lucky day. Meaw!";
						break;
					}
					case "Chameleon":
					{
						message = "When will this end!? I\'m running out of arrows!";
						break;
					}
					case "Rabbit":
					{
						message = "Your highest Sun Sun, do you want to buy some pills?";
						break;
					}
					case "Mole":
					{
						message = "Mole! My bombs are almost out!";
						break;
					}
					case "Monkey":
					{
						message = "Your highest Sun Sun, are you alright? Eek eek?";
						break;
					}
					case "Penguin":
					{
						message = "You\'re no match for me, but pleass stop coming!";
						break;
					}
					case "Sheep":
					{
						message = "Your highest Sun Sun, are you hurt?";
						break;
					}
					case "Bat":
					{
						message = "Shierk! This is so annoyingly endless!";
						break;
					}
				}
				break;
			}
			case 103:
			{
				message = "Oii… I have no strenght left..";
				break;
			}
			case 104:
			{
				// The digit string is returned as-is; getMessage treats it as ordinary text and
				// gives it no special handling.
				message = "..10110201002121001";
				break;
			}
			case 105:
			{
				// Same twelve names as code 102 and again no default, so an unlisted type yields
				// an empty string.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "Who goes there?";
						break;
					}
					case "Bison":
					{
						message = "!!!";
						break;
					}
					case "Panda":
					{
						message = "W-who is that?!";
						break;
					}
					case "Whale":
					{
						message = "W-what is that?!? Woaao!";
						break;
					}
					case "Cat":
					{
						message = "Who\'s speaking in numbers? Meaw?";
						break;
					}
					case "Chameleon":
					{
						message = "That machine looks different from the rest?";
						break;
					}
					case "Rabbit":
					{
						message = "That robot looks scary..";
						break;
					}
					case "Mole":
					{
						message = " Is that a new robot!? So cool!";
						break;
					}
					case "Monkey":
					{
						message = "What is that robot? Eek!?";
						break;
					}
					case "Penguin":
					{
						message = "That robot looks scaryl Guin!";
						break;
					}
					case "Sheep":
					{
						message = "Can you speak!?";
						break;
					}
					case "Bat":
					{
						message = "Are you the leader? Let me put a curse on you!";
						break;
					}
				}
				break;
			}
			case 106:
			{
				message = "111112000111";
				break;
			}
			case 107:
			{
				message = "!!!";
				break;
			}
			case 108:
			{
				message = "O-o-m!!";
				break;
			}
			case 109:
			{
				message = "Your highness Barberock!!";
				break;
			}
			case 110:
			{
				message = "D-e-f-e-n-d o-u-r f-u-t-u-r-e..";
				break;
			}
			case 111:
			{
				message = "T-a-k-e S-u-n S-u-n a-w-a-y!";
				break;
			}
			case 112:
			{
				message = "but!";
				break;
			}
			case 113:
			{
				message = "H-u-r-r-y";
				break;
			}
			case 114:
			{
				message = "O-O-O-O-O-O-O-m!!!";
				break;
			}
			case 115:
			{
				message = "Earth God!!";
				break;
			}
			case 116:
			{
				// Codes 116 through 125 are fixed lines except the per-type reply at 117. Codes
				// 122 and 123 each hold half of one sentence, so they only read correctly when
				// shown in that order.
				message = "…It seems our army arrived too late!";
				break;
			}
			case 117:
			{
				// Third per-type branch in this method without a default. A new character type
				// needs a case here, in 102 and in 105, or that type gets empty text for all three
				// codes.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "..Yes, they capture our god of the earth";
						break;
					}
					case "Bison":
					{
						message = "O… (Sir Barberock)";
						break;
					}
					case "Panda":
					{
						message = "Why would they took our earth god!?";
						break;
					}
					case "Whale":
					{
						message = "...Did you bring any food? Woaao!?";
						break;
					}
					case "Cat":
					{
						message = "…That\'s only because he was protecting us..";
						break;
					}
					case "Chameleon":
					{
						message = "Our earth god is so strong. I hope he\'ll be ok.";
						break;
					}
					case "Rabbit":
					{
						message = "Give us our earth god back, you rotten robots!";
						break;
					}
					case "Mole":
					{
						message = "Amazing, they can lift him up and fly him away! Mole!";
						break;
					}
					case "Monkey":
					{
						message = "Earth god is captured, we must go rescue him! Eek!";
						break;
					}
					case "Penguin":
					{
						message = "This is bad! earth god\'s so done for! Guin!";
						break;
					}
					case "Sheep":
					{
						message = "..Will our earth god be alright?";
						break;
					}
					case "Bat":
					{
						message = "This is all because Sun Sun was playing too much!!";
						break;
					}
				}
				// Exits case 117; the inner break only leaves the type switch.
				break;
			}
			case 118:
			{
				message = "I must apologize, robots were blocking our way.";
				break;
			}
			case 119:
			{
				message = "It seems like they\'re taking him to their northen base.";
				break;
			}
			case 120:
			{
				message = "But now we must return wind god to her valley first.";
				break;
			}
			case 121:
			{
				message = "Our Earthgod is very strong. He should be fine for now.";
				break;
			}
			case 122:
			{
				message = "But as they took him far away from his forest..";
				break;
			}
			case 123:
			{
				message = "both him and the forest will start to grow weaker.";
				break;
			}
			case 124:
			{
				message = "We must find a way to rescue him back immediately.";
				break;
			}
			case 125:
			{
				message = "Otherwise, there will be a dire catastrophy happening...";
				break;
			}
		}
		return message;
	}

    /// <summary>
    /// Empty virtual body, not used by getMessage.
    /// </summary>
    public virtual void Main () {}
}
