/*
 * Returns the dialogue lines for one scene from an integer code through the static getMessage.
 * Codes 1001 and 1002 are reactions chosen by CharacterData.current.Type. Codes 1011 to 1019 are
 * fixed lines, except 1016, which is again chosen per type. None of the three per-type switches
 * has a default, so a type outside the twelve listed names yields an empty string, just as a code
 * with no case does (for example 1003 or 1020). The only outside state read is
 * CharacterData.current at the moment of the call.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M934_LadyNoirDarkRitual_eng : MonoBehaviour
{
    public M934_LadyNoirDarkRitual_eng() {}

	public static string getMessage(int code)
	{
		// Left empty for unmatched codes and unmatched types. Only literals are assigned
		// afterwards, so callers always receive a string, never null.
		string message = string.Empty;
		switch (code)
		{
			case 1001:
			{
				// Type is compared ordinally and case-sensitively, so "wolf" matches nothing here
				// and the result stays empty.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "...Shadow palace start to collapse, because no god to govern it.";
						break;
					}
					case "Bison":
					{
						message = "Hoom!!!(What happen to the palace!?)";
						break;
					}
					case "Panda":
					{
						message = "Shadow God is gone, soon this land will...";
						break;
					}
					case "Whale":
					{
						message = "Why it become like this. Woaao!";
						break;
					}
					case "Cat":
					{
						message = "Why Shadow God\'s palace become like this. Meaw! ";
						break;
					}
					case "Chameleon":
					{
						message = "Even this place is start to decay...";
						break;
					}
					case "Rabbit":
					{
						message = "Oh, no why Shadow God\'s palace become like this.";
						break;
					}
					case "Mole":
					{
						message = "Mole! Did someone just bomb this place!";
						break;
					}
					case "Monkey":
					{
						message = "What happend here? Eek!";
						break;
					}
					case "Penguin":
					{
						message = "What happend here? Guin!";
						break;
					}
					case "Sheep":
					{
						message = "...Why Shadow God\'s palace become like this?";
						break;
					}
					case "Bat":
					{
						message = "Heh! Look like some no name bat want to become a boss.";
						break;
					}
				}
				break;
			}
			case 1002:
			{
				// Same names as 1001. Renaming a type string means editing this switch, the one at
				// 1001 and the one at 1016, or that character gets empty text.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "No time to wash. We must stop Shadow cult first!";
						break;
					}
					case "Bison":
					{
						message = "Hoom!!(Or shadow cult just become insane!?)";
						break;
					}
					case "Panda":
					{
						message = "Then, Shadow cult try to call Shadow God back!?";
						break;
					}
					case "Whale":
					{
						message = "maybe it because Shadow cult ritual?";
						break;
					}
					case "Cat":
					{
						message = "Then what I want to take back last time will also got destroy! ";
						break;
					}
					case "Chameleon":
					{
						message = "I don\'t know what Shadow cult thinking. But we must stop them!";
						break;
					}
					case "Rabbit":
					{
						message = "Maybe I can\'t find anything to sell here.....";
						break;
					}
					case "Mole":
					{
						message = "Don\'t tell me, because  the nuke that I forgot last time...";
						break;
					}
					case "Monkey":
					{
						message = "Is it because we defeat Shadow God? Eek.";
						break;
					}
					case "Penguin":
					{
						message = "Is it because we defeat Shadow God. Guin!";
						break;
					}
					case "Sheep":
					{
						message = "...Because lord Sera no longer here...right?";
						break;
					}
					case "Bat":
					{
						message = "Let see who is better. *laugh*.";
						break;
					}
				}
				// Ends case 1002 after the nested switch; C# reports an error if control could
				// fall into case 1011.
				break;
			}
			// The codes jump from 1002 to 1011, so 1003 through 1010 have no case and return an
			// empty string.
			case 1011:
			{
				message = "O lord who govern darkness, please hear my plea.";
				break;
			}
			case 1012:
			{
				message = "lend me your power to punish insolent fools from Light army.";
				break;
			}
			case 1013:
			{
				message = "please made Boldas and his army has diarrhea.";
				break;
			}
			case 1014:
			{
				message = "Stop!";
				break;
			}
			case 1015:
			{
				message = "Oho~ and now Boldas\'s lapdog has come.";
				break;
			}
			case 1016:
			{
				// Third per-type switch in this method; like 1001 and 1002 it has no default.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "Shadow God is no more! Your cult is come to the end.";
						break;
					}
					case "Bison":
					{
						message = "Hoom!!(Don\'t wash your time with useless curse. Come and fight me!)";
						break;
					}
					case "Panda":
					{
						message = "That kind of curse can\'t harm me. Because I have resist!";
						break;
					}
					case "Whale":
					{
						message = "Don\'t use diarrhea curse. Have respect to the food. woaao!";
						break;
					}
					case "Cat":
					{
						message = "That stupid curse can\'t do anything to us. Meaw.";
						break;
					}
					case "Chameleon":
					{
						message = "Give up, your ritual is fail!";
						break;
					}
					case "Rabbit":
					{
						message = "(diarrhea curse? Then my medicine can make a lot of sell!)";
						break;
					}
					case "Mole":
					{
						message = "I will not allow this ritual to success. Mole!";
						break;
					}
					case "Monkey":
					{
						message = "And I thought you try to revive lord Sera. Just make us diarrhea. Eek.";
						break;
					}
					case "Penguin":
					{
						message = "Because you can\'t win us by force, now use curse? Guin!";
						break;
					}
					case "Sheep":
					{
						message = "All of us are tails, Please don\'t fight each other.";
						break;
					}
					case "Bat":
					{
						message = "What a big let down.Time to die! -*-";
						break;
					}
				}
				break;
			}
			// Codes 1017 to 1019 return fixed lines whatever the current character type.
			case 1017:
			{
				message = "Silent! Lord Sera is immortal.";
				break;
			}
			case 1018:
			{
				message = "Shadow and darkness is everywhere. When the light gone he will come back.";
				break;
			}
			case 1019:
			{
				message = "It good that you come. I will offer all of you as his sacrifice!";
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
