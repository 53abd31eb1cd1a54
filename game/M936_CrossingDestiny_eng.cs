/*
 * Maps integer codes to the dialogue of one scene through the static getMessage. Codes 101, 102
 * and 225 select a line by CharacterData.current.Type from twelve names with no default. Code 302
 * splits only "Bison" from every other type, using a default branch. Every other code returns one
 * fixed string. The codes sit in sparse runs (101-102, 201-202, 221-234, 251-252, 261-263,
 * 271-273, 301-307, 311-316, 401-403), and any code outside them, such as 203 or 308, returns an
 * empty string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M936_CrossingDestiny_eng : MonoBehaviour
{
    public M936_CrossingDestiny_eng() {}

	public static string getMessage(int code)
	{
		// This is both the initial and the fallback result. Only literals are ever assigned, so
		// the method returns a non-null string for every input.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				// No default: for an unlisted type, or a name that differs only in case, the
				// result stays empty. Several branches return identical text; Cat, Rabbit and Bat
				// share one sentence. Check each string before merging branches.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "...Army of light already pursued those machines to the World divide.";
						break;
					}
					case "Bison":
					{
						message = "(Earth god is taking to the other side of the World divide!)";
						break;
					}
					case "Panda":
					{
						message = "Lord Barberock is taking to the other side of the World divide.";
						break;
					}
					case "Whale":
					{
						message = "Those machines are going to take Earth God to the other side. woaao!";
						break;
					}
					case "Cat":
					{
						message = "Those machines are going to take Earth God to the other side.";
						break;
					}
					case "Chameleon":
					{
						message = "Army of light already pursued those machines to the World divide.";
						break;
					}
					case "Rabbit":
					{
						message = "Those machines are going to take Earth God to the other side.";
						break;
					}
					case "Mole":
					{
						message = "Ugh..those machines are going to take Earth God to the other side.";
						break;
					}
					case "Monkey":
					{
						message = "Those machines are going to take Earth God to the other side. Eek!";
						break;
					}
					case "Penguin":
					{
						message = "Those machines are going to take Earth God to the other side!";
						break;
					}
					case "Sheep":
					{
						message = "Army of light already pursued those machines to the World divide.";
						break;
					}
					case "Bat":
					{
						message = "Those machines are going to take Earth God to the other side.";
						break;
					}
				}
				// Closes case 101; the inner break only exits the type switch.
				break;
			}
			case 102:
			{
				// Same twelve names as 101 and again no default. A character type added elsewhere
				// needs a case here, at 101 and at 225, to get any text.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "If Earth God was taken to the other side. We can\'t save him!";
						break;
					}
					case "Bison":
					{
						message = "Hoom!!(If he across, we can\'t save him!)";
						break;
					}
					case "Panda":
					{
						message = "If he was taken to the other side. We can\'t save him!";
						break;
					}
					case "Whale":
					{
						message = "We must stop them before it across the divide. Otherwise it will too late!";
						break;
					}
					case "Cat":
					{
						message = "I hope those panther can stop them!!";
						break;
					}
					case "Chameleon":
					{
						message = "If he was taken to the other side. We can\'t save him!";
						break;
					}
					case "Rabbit":
					{
						message = "We need to hurry. Otherwise it will too late!";
						break;
					}
					case "Mole":
					{
						message = "I hope that Army of light, will stop it in time!";
						break;
					}
					case "Monkey":
					{
						message = " If Earth God was taken to the other side. We can\'t save him. Eek!";
						break;
					}
					case "Penguin":
					{
						message = "I hope those useless panther can stop them! Guin!";
						break;
					}
					case "Sheep":
					{
						message = "I hope that Army of light, will stop it in time.";
						break;
					}
					case "Bat":
					{
						message = "I hope those panther can stop them!";
						break;
					}
				}
				break;
			}
			// Codes 201 and 202 are fixed lines; 203 to 220 have no case and return empty.
			case 201:
			{
				message = "Dammit?We are too late.";
				break;
			}
			case 202:
			{
				message = "Those machines already taking Lord Barberock, to the other side of the world divided.";
				break;
			}
			// Codes 221 to 234 form one unbroken run, and only 225 depends on the character type.
			case 221:
			{
				message = "?..Grr..I-I\'m..sorry";
				break;
			}
			case 222:
			{
				message = "We can\'t bring Earth God back..";
				break;
			}
			case 223:
			{
				message = "If we leave it like this. The land will lose its balance.";
				break;
			}
			case 224:
			{
				message = "And the Catastrophe will fall upon us..";
				break;
			}
			case 225:
			{
				// No default here. The Bison reply is just an ellipsis, which is still non-empty,
				// unlike the result for an unlisted type.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "...So we lost all hope now?";
						break;
					}
					case "Bison":
					{
						message = "...";
						break;
					}
					case "Panda":
					{
						message = "It will not end that easily!";
						break;
					}
					case "Whale":
					{
						message = "...D-Don\'t lost hope. woaao";
						break;
					}
					case "Cat":
					{
						message = "There must have to be some way. Meow!";
						break;
					}
					case "Chameleon":
					{
						message = "...It\'s my fault.";
						break;
					}
					case "Rabbit":
					{
						message = "...Is it really no way?";
						break;
					}
					case "Mole":
					{
						message = "...If Dr.Zappa was here.";
						break;
					}
					case "Monkey":
					{
						message = "...So we lost all hope now? eek.";
						break;
					}
					case "Penguin":
					{
						message = "Ugh...There must have to be some way. Guin";
						break;
					}
					case "Sheep":
					{
						message = "...D-Don\'t lost hope.";
						break;
					}
					case "Bat":
					{
						message = "There must have to be some way!";
						break;
					}
				}
				break;
			}
			case 226:
			{
				message = "?No, don\'t lose your hope yet. Commader Boldas.";
				break;
			}
			case 227:
			{
				message = "Lady Sunsun!";
				break;
			}
			case 228:
			{
				message = "Is your health alright now?";
				break;
			}
			case 229:
			{
				message = "Thank to the Wind mana stone that heroes bring back..";
				break;
			}
			case 230:
			{
				message = "Barberock got captured because of me. How come I can stay still.";
				break;
			}
			case 231:
			{
				message = "O the wind please hear my last plea.";
				break;
			}
			case 232:
			{
				message = "In the name of Wind God. Please bring these heroes to the other side of the world!";
				break;
			}
			case 233:
			{
				message = "See? if I want to I can do it too....";
				break;
			}
			case 234:
			{
				message = "Lady Sunsun!";
				break;
			}
			// The short runs 251-252, 261-263 and 271-273 each map to fixed lines; the gaps
			// between them return empty strings.
			case 251:
			{
				message = "?Look like she use her last resort to open the way for us.";
				break;
			}
			case 252:
			{
				message = "This march is very important. The destiny of this world is depend on us.";
				break;
			}
			case 261:
			{
				message = "?I will leave to rest to you. Please save Barberock ok?";
				break;
			}
			case 262:
			{
				message = "Even it dangerous...But don\'t you dare to give up.";
				break;
			}
			case 263:
			{
				message = "May the wind of luck be with you.";
				break;
			}
			case 271:
			{
				message = "Besides it very deep and wide..";
				break;
			}
			case 272:
			{
				message = "We didn\'t know how dangerous of the other side is.";
				break;
			}
			case 273:
			{
				message = "Because nobody comes back after cross it.";
				break;
			}
			// Codes 301 to 307 and 311 to 316 form two runs; 308 to 310 have no case.
			case 301:
			{
				message = "You guys stop right there!";
				break;
			}
			case 302:
			{
				// This is the only per-type switch in this method with a default. "Bison" gets the
				// parenthesised line and every other Type value gets "Ah sir Italus!?", so code
				// 302 never returns empty.
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "(sir Italus!?)";
						break;
					}
					default:
					{
						message = "Ah sir Italus!?";
						break;
					}
				}
				break;
			}
			case 303:
			{
				message = "For Lady Alcacia, youy journey must end here.";
				break;
			}
			case 304:
			{
				message = "What the meaning of this, Italus! ";
				break;
			}
			case 305:
			{
				message = "Boldas...Is you really believe that these heroes can stop the Catastrophe.";
				break;
			}
			case 306:
			{
				message = "Grrr! how dare you question lady Alcacia\'s word!?";
				break;
			}
			case 307:
			{
				message = "Take back your word!";
				break;
			}
			case 311:
			{
				message = "Ugh! This is power of Shadow!";
				break;
			}
			case 312:
			{
				message = "D-Did you sell your soul to the darkness!";
				break;
			}
			case 313:
			{
				message = "humph, Boldas every is not simple like you think.";
				break;
			}
			case 314:
			{
				message = "Lady Alcacia is love and trust in those tails too much.";
				break;
			}
			case 315:
			{
				message = "I will prove that how all of them are unworthy to entrust the future with them!";
				break;
			}
			case 316:
			{
				message = "hah! Border of the night!";
				break;
			}
			// Last group; any code above 403 returns an empty string.
			case 401:
			{
				message = "Knowledge Love Dream... Someday everything will consume by darkness.";
				break;
			}
			case 402:
			{
				message = "Heroes of the light, What are you fighting for?";
				break;
			}
			case 403:
			{
				message = "You must die here. What you hope will never accomplish!";
				break;
			}
		}
		return message;
	}

    /// <summary>
    /// Empty virtual body, not called by getMessage.
    /// </summary>
    public virtual void Main () {}
}
