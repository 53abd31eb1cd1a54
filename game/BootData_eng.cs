/*
 * Maps boot item codes to English description text with the same single static switch as the armor
 * lookup, returning the matched sentence or an empty string.
 */
using System;
using UnityEngine;
  
[Serializable]
public class BootData_eng : MonoBehaviour
{
	public BootData_eng ()
	{
	}
#region des
/// <summary>
/// Matches nCode exactly and case-sensitively. getDes("b_all21") returns the pros text with the
/// agility bonus, while a null, unknown or differently cased code returns the empty string set
/// below. Weight and stat figures such as 10 tg or +6agi exist only inside the returned text; this
/// method does not parse or apply them.
/// </summary>
static public string  getDes ( string nCode  )
	{
		var result = string.Empty;
		// All boot codes use the b_all prefix; the numbers step by tens for tiers, such as 20 to
		// 23 and 30 to 33.
		switch ( nCode ) {
		case "b_all1":
			result = "Training sandals for a training hero. Reduces weight by 2 tg"; 
			break;
		case "b_all10":
			result = "basic shoes. Reduces weight by 5 tg"; 
			break;
		case "b_all12":
			result = "Leather shoes, fit pretty well. Reduces weight by 2 tg +5atk"; 
			break;
		case "b_all13":
			result = "Japanese sandals, made of wood.Reduces weight by 5 tg +5def"; 
			break;
		case "b_all20":
			result = "Shoes for the pros. Reduces weight by 10 tg"; 
			break;
		case "b_all21":
			result = "Shoes for the pros. Reduces weight by 10 tg + 6agi"; 
			break;
		case "b_all22":
			result = "Furry shoes. Reduces weight by 5 tg +8atk"; 
			break;
		case "b_all23":
			result = "Japanese stone sandals. Reduces weight by 10 tg +10def"; 
			break;
		case "b_all30":
			result = "Shoes for the pros. Reduces weight by 15 tg"; 
			break;
		case "b_all31":
			result = "Shoes for the pros. Reduces weight by 15 tg + 9agi"; 
			break;
		case "b_all32":
			result = "Spiky fur shoes. Reduces weight by 5 tg + 15 atk"; 
			break;
		case "b_all33":
			result = "Japanese iron sandals, made from tofu. Reduces weight by 15 tg +15def"; 
			break;
		case "b_all40":
			result = "Power booster shoes. Reduces weight by 20 tg"; 
			break;
		case "b_all41":
			result = "Power booster shoes. Reduces weight by 20 tg + 12agi"; 
			break;
		case "b_all45":
			result = "Actor's shoes. Reduces weight by 20 tg + 12cha"; 
			break;
		case "b_all50":
			result = "Winged shoes for agile movement. Reduces weight by 25 tg"; 
			break;
		case "b_all51":
			result = "Winged shoes for agile movement. Reduces weight by 25 tg + 15agi"; 
			break;
		}
		return result;
	}

#endregion
}
