/*
 * Returns one fixed line of dialogue for an integer code through the static getMessage, and for
 * code 101 picks the line by the current character's type. Apart from reading
 * CharacterData.current.Type for that one code, the method keeps no state. The same code can
 * therefore give different text depending on which character is current when the call is made.
 * Codes without a case return an empty string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M926_WhenWindStops_eng : MonoBehaviour
{
    public M926_WhenWindStops_eng() {}

	public static string getMessage(int code)
	{
		// Stays empty when no case matches, so getMessage(113), or any code outside 101 to 112,
		// returns an empty string.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				// Compares Type with each name exactly and case-sensitively. There is no default,
				// so a type outside these twelve names, for example "Fox", leaves the result
				// empty.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "What's happening?";
						break;
					}
					case "Bison":
					{
						message = "!!!";
						break;
					}
					case "Panda":
					{
						message = "O!? That's...";
						break;
					}
					case "Whale":
					{
						message = "What's going on here!?";
						break;
					}
					case "Cat":
					{
						message = "Who's getting rid of the robot army for us?";
						break;
					}
					case "Chameleon":
					{
						message = "Lordy! that's...";
						break;
					}
					case "Rabbit":
					{
						message = "Who's that? She looks familar..";
						break;
					}
					case "Mole":
					{
						message = "W-what's happening here?";
						break;
					}
					case "Monkey":
					{
						message = "O? What's going on?";
						break;
					}
					case "Penguin":
					{
						message = "Oww.. What's going on here? Guin?";
						break;
					}
					case "Sheep":
					{
						message = "What's happening up ahead!?";
						break;
					}
					case "Bat":
					{
						message = "Ah! Who's taking care of the robots for me!?";
						break;
					}
				}
				// Ends the outer case after the inner switch; C# would reject the code if control
				// could fall into case 102.
				break;
			}
			case 102:
			{
				message = "Is that the god of wind, Sun Sun!!?";
				break;
			}
			case 103:
			{
				message = "Hiya? Halo there Barberock, all the rest of you too.";
				break;
			}
			case 104:
			{
				message = "Did you come to play with these machines too? *giggle*";
				break;
			}
			case 105:
			{
				message = "O-o-o-m!! T-h-a-t-\'s v-e-r-y g-o-o-d!";
				break;
			}
			case 106:
			{
				message = "L-e-t-\'s g-e-t r-i-d o-f t-h-e-s-e a-b-o-m-i-n-a-t-i-o-ns!";
				break;
			}
			case 107:
			{
				message = "..wait a minute, what\'s that they\'re transporting?";
				break;
			}
			case 108:
			{
				message = "Is that another part of the ancient god?";
				break;
			}
			case 109:
			{
				message = "Oops! That\'s weird I\'m getting dizzy..";
				break;
			}
			case 110:
			{
				message = "O-o-m, m-y p-o-w-e-r i-s b-e-i-n-g d-r-a-i-n-e-d..";
				break;
			}
			case 111:
			{
				message = "Your highnes Baberock? Sun Sun?";
				break;
			}
			case 112:
			{
				message = "D-o n-o-t w-o-r-r-y a-b-o-u-t m-e, p-r-o-t-e-c-t S-u-n S-u-n!";
				break;
			}
		}
		return message;
	}

    public virtual void Main () {}
}
