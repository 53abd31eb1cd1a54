/*
 * Maps integer codes to dialogue lines for one scene through the static getMessage, reading
 * CharacterData.current.Type for codes whose wording changes per character. The codes form groups
 * in the hundreds (101-106, 201-202, 301-303, 401-405) and in the thousands (1101-1103, 1201-1204,
 * 1301). Most per-type codes in the thousands only split "Bison" from every other type through a
 * default branch, so they always return text. Codes 106 and 1204 list all twelve names with no
 * default and return an empty string for any other type. Codes without a case also return empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class M932_WindHollow_eng : MonoBehaviour
{
    public M932_WindHollow_eng() {}

	public static string getMessage(int code)
	{
		// This is the result for unmatched codes, for example 107 or 1104. It is also the result
		// for an unlisted type at 106 or 1204.
		string message = string.Empty;
		switch (code)
		{
			case 101:
			{
				message = "We are here! This hollow is a place that Wind God likes to come.";
				break;
			}
			case 102:
			{
				// In a C# string literal \' is just an apostrophe, so the returned text contains
				// no backslash. This holds for every escaped quote in these tables.
				message = "But we don\'t know it\'s should call good or bad luck...";
				break;
			}
			case 103:
			{
				message = "Because Wind God like to play in this place, making energy around here...";
				break;
			}
			case 104:
			{
				message = "Crystallize into wind mana stone.";
				break;
			}
			case 105:
			{
				message = "Master Reggu told us that we could use this mana stone to cure Wind God.";
				break;
			}
			case 106:
			{
				// Twelve exact, case-sensitive names and no default, so a type not named here
				// leaves the message empty.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "Now we can cure Wind God.";
						break;
					}
					case "Bison":
					{
						message = "(We will help Wind God for sure.)";
						break;
					}
					case "Panda":
					{
						message = "Get in and come out with Mana stone. I got it!";
						break;
					}
					case "Whale":
					{
						message = "We will rescure Wind God for sure. Woaao~";
						break;
					}
					case "Cat":
					{
						message = "Lucky! because Wind God like to sneak out to play. Meaw! ";
						break;
					}
					case "Chameleon":
					{
						message = "That why, this area still peaceful even Wind God is in danger.";
						break;
					}
					case "Rabbit":
					{
						message = "If I can bring Mana stone back. I will collect money from Mr. Reggu, OK?";
						break;
					}
					case "Mole":
					{
						message = "If it in underground, leave it to me. Mole!";
						break;
					}
					case "Monkey":
					{
						message = "So her carefree habit make her survive right? Eek eek!";
						break;
					}
					case "Penguin":
					{
						message = "Mana stone? leave it to me, Guin!";
						break;
					}
					case "Sheep":
					{
						message = "Lady Sunsun please bear with it just a little longer.";
						break;
					}
					case "Bat":
					{
						message = "What a irresponsible god.";
						break;
					}
				}
				break;
			}
			case 201:
			{
				message = "Please help Wind God.  I want to play hide and seek with her again.";
				break;
			}
			case 202:
			{
				message = "Watch out those bugs that got attracted here by Mana stone!";
				break;
			}
			case 301:
			{
				message = "Normally Mana energy will attract to the god of that land.";
				break;
			}
			case 302:
			{
				message = "But because Wind Gods never like to stay in one place...";
				break;
			}
			case 303:
			{
				message = "Sometime Mana of this land will gather at this stone.";
				break;
			}
			case 401:
			{
				message = "Be careful";
				break;
			}
			case 402:
			{
				message = "I don\'t know how far this hollow will go...";
				break;
			}
			case 403:
			{
				message = "If Wind God like to come here, it will not just an ordinary place.";
				break;
			}
			case 404:
			{
				message = "You need to hurry. We don\'t have much time left.";
				break;
			}
			case 405:
			{
				message = "...I wonder how vanguards are doing.";
				break;
			}
			// "Bison" gets a parenthesised line, and default covers every other Type value. A new
			// character type therefore needs no case here to get text.
			case 1101:
			{
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "Hoom! (Just ahead)";
						break;
					}
					default:
					{
						message = "...Wind Mana stone is just ahead.";
						break;
					}
				}
				break;
			}
			case 1102:
			{
				message = "!!!";
				break;
			}
			case 1103:
			{
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "!!! (What\'s that! Run!)";
						break;
					}
					default:
					{
						message = "Giant SiverBug!! R-Run!!";
						break;
					}
				}
				break;
			}
			// Codes 1201 to 1203 repeat the same Bison/default pattern. To change the line for
			// every character except Bison, edit the default branch; there is no need to add
			// cases.
			case 1201:
			{
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "…(pant pant Save)";
						break;
					}
					default:
					{
						message = "pant pant …I\'m save.";
						break;
					}
				}
				break;
			}
			case 1202:
			{
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "(This is Mana stone)";
						break;
					}
					default:
					{
						message = "So this is Wind Mana stone.";
						break;
					}
				}
				break;
			}
			case 1203:
			{
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "!!! (Eh!)";
						break;
					}
					default:
					{
						message = "Eh!!!";
						break;
					}
				}
				break;
			}
			case 1204:
			{
				// Unlike the codes around it, this one lists every name with no default. Most
				// branches return the same sentence with a per-character ending. A type not named
				// here gets an empty string, not the shared sentence.
				switch (CharacterData.current.Type)
				{
					case "Wolf":
					{
						message = "Look like this bug will not let us take Mana stone that easily.";
						break;
					}
					case "Bison":
					{
						message = "(We will definitely save Wind God)";
						break;
					}
					case "Panda":
					{
						message = "Look like this bug will not let us take Mana Stone that easily!";
						break;
					}
					case "Whale":
					{
						message = "Look like this bug will not let us take Mana Stone that easily.";
						break;
					}
					case "Cat":
					{
						message = "Look like this bug will not let us take Mana Stone that easily. Meaw! ";
						break;
					}
					case "Chameleon":
					{
						message = "Look like this bug will not let us take Mana Stone that easily.";
						break;
					}
					case "Rabbit":
					{
						message = "ดLook like this bug will not let us take Mana Stone that easily.";
						break;
					}
					case "Mole":
					{
						message = "Look like this bug will not let us take Mana Stone that easily. Mole!";
						break;
					}
					case "Monkey":
					{
						message = "Look like this bug will not let us take Mana Stone that easily. Eek!";
						break;
					}
					case "Penguin":
					{
						message = "Look like this bug will not let us take Mana Stone that easily. Guin!";
						break;
					}
					case "Sheep":
					{
						message = "Look like this bug will not let us take Mana Stone that easily.";
						break;
					}
					case "Bat":
					{
						message = "Look like this bug will not let us take Mana Stone that easily.";
						break;
					}
				}
				break;
			}
			case 1301:
			{
				// Same Bison/default split as 1101, so code 1301 always returns text.
				switch (CharacterData.current.Type)
				{
					case "Bison":
					{
						message = "Hoom! (Now we can take Mana stone to cure Wind God!)";
						break;
					}
					default:
					{
						message = "Success! Now we can take Mana stone to cure Wind God.";
						break;
					}
				}
				break;
			}
		}
		// Returns the chosen line or the untouched empty initial value; only literals are ever
		// assigned, so the result is never null.
		return message;
	}

    /// <summary>
    /// Empty virtual body, not called by getMessage.
    /// </summary>
    public virtual void Main () {}
}
