/*
 * Holds the coin catalogue. A coin command ("n_veg…" or "n_npc…") becomes a named ItemClass with
 * level, price and a localized description, or a type string, or a numeric code. getCode packs the
 * group into the hundreds (600 for n_veg, 700 for n_npc) and the command's number into the last
 * two digits, and getCommand reverses that packing. getMissionNpc checks type strings of the kind
 * getType returns against a fixed table of game codes. getNotDone flags a fixed set of commands.
 * The lookups are static and share no state.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CoinData : MonoBehaviour
{
	public CoinData()
	{
	}

	/// <summary>
	/// Works like BootData.getData: an exact-match if/else chain fills name, lv and price. An
	/// unmatched command returns an ItemClass left at its defaults apart from the description.
	/// Every coin listed sets price to -100. lv is -1 for every vegetable coin, and the NPC coins
	/// use values from -5 down to -40.
	/// </summary>
	public static ItemClass getData(string nCommand)
	{
		ItemClass itemClass = new ItemClass();
		string command = nCommand;
		if (command == "n_veg1")
		{
			itemClass.name = "Carron Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg2")
		{
			itemClass.name = "Mupo Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg3")
		{
			itemClass.name = "Peppon Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg4")
		{
			itemClass.name = "Cacton Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg5")
		{
			itemClass.name = "Cocon Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg6")
		{
			itemClass.name = "Pumpkon Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg7")
		{
			itemClass.name = "Mellon Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_veg8")
		{
			itemClass.name = "Cactun Coin";
			itemClass.lv = -1;
			itemClass.price = -100;
		}
		else if (command == "n_npc1")
		{
			itemClass.name = "Red Panda Coin";
			itemClass.lv = -5;
			itemClass.price = -100;
		}
		else if (command == "n_npc2")
		{
			itemClass.name = "Mimi Coin";
			itemClass.lv = -5;
			itemClass.price = -100;
		}
		else if (command == "n_npc3")
		{
			itemClass.name = "Xinfu Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc4")
		{
			itemClass.name = "Linlin Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc6")
		{
			itemClass.name = "Nico Coin";
			itemClass.lv = -10;
			itemClass.price = -100;
		}
		else if (command == "n_npc7")
		{
			itemClass.name = "Nico Coin";
			itemClass.lv = -10;
			itemClass.price = -100;
		}
		else if (command == "n_npc8")
		{
			itemClass.name = "Fah Coin";
			itemClass.lv = -10;
			itemClass.price = -100;
		}
		else if (command == "n_npc9")
		{
			itemClass.name = "Gothan Coin";
			itemClass.lv = -15;
			itemClass.price = -100;
		}
		else if (command == "n_npc10")
		{
			itemClass.name = "Kuroo Coin";
			itemClass.lv = -15;
			itemClass.price = -100;
		}
		else if (command == "n_npc11")
		{
			itemClass.name = "Abette Coin";
			itemClass.lv = -30;
			itemClass.price = -100;
		}
		else if (command == "n_npc12")
		{
			itemClass.name = "Stein Coin";
			itemClass.lv = -30;
			itemClass.price = -100;
		}
		else if (command == "n_npc13")
		{
			itemClass.name = "Yves Coin";
			itemClass.lv = -20;
			itemClass.price = -100;
		}
		else if (command == "n_npc14")
		{
			itemClass.name = "Gaza Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc15")
		{
			itemClass.name = "Razan Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc16")
		{
			itemClass.name = "Jamon Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc17")
		{
			itemClass.name = "Akola Coin";
			itemClass.lv = -15;
			itemClass.price = -100;
		}
		else if (command == "n_npc18")
		{
			itemClass.name = "Carvi Coin";
			itemClass.lv = -20;
			itemClass.price = -100;
		}
		else if (command == "n_npc19")
		{
			itemClass.name = "Mosoly Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc20")
		{
			itemClass.name = "Dwukphu Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc21")
		{
			itemClass.name = "Lemur Coin";
			itemClass.lv = -20;
			itemClass.price = -100;
		}
		else if (command == "n_npc22")
		{
			itemClass.name = "Raccoon Coin";
			itemClass.lv = -15;
			itemClass.price = -100;
		}
		else if (command == "n_npc23")
		{
			itemClass.name = "Skunk Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc24")
		{
			itemClass.name = "Panther Coin";
			itemClass.lv = -20;
			itemClass.price = -100;
		}
		else if (command == "n_npc25")
		{
			itemClass.name = "Leopard Coin";
			itemClass.lv = -30;
			itemClass.price = -100;
		}
		else if (command == "n_npc26")
		{
			itemClass.name = "Boldas Coin";
			itemClass.lv = -40;
			itemClass.price = -100;
		}
		else if (command == "n_npc27")
		{
			itemClass.name = "Italus Coin";
			itemClass.lv = -40;
			itemClass.price = -100;
		}
		else if (command == "n_npc28")
		{
			itemClass.name = "Reggu Coin";
			itemClass.lv = -40;
			itemClass.price = -100;
		}
		else if (command == "n_npc29")
		{
			itemClass.name = "Guibo Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc30")
		{
			itemClass.name = "Guile Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc31")
		{
			itemClass.name = "Liza Coin";
			itemClass.lv = -35;
			itemClass.price = -100;
		}
		else if (command == "n_npc32")
		{
			itemClass.name = "Jerboa Coin";
			itemClass.lv = -20;
			itemClass.price = -100;
		}
		else if (command == "n_npc33")
		{
			itemClass.name = "Hornbill Coin";
			itemClass.lv = -30;
			itemClass.price = -100;
		}
		else if (command == "n_npc34")
		{
			itemClass.name = "Hippo Coin";
			itemClass.lv = -15;
			itemClass.price = -100;
		}
		else if (command == "n_npc35")
		{
			itemClass.name = "Pedo Coin";
			itemClass.lv = -25;
			itemClass.price = -100;
		}
		else if (command == "n_npc36")
		{
			itemClass.name = "Meeny Coin";
			itemClass.lv = -10;
			itemClass.price = -100;
		}
		else if (command == "n_npc37")
		{
			itemClass.name = "Miny Coin";
			itemClass.lv = -10;
			itemClass.price = -100;
		}
		// Chosen on each call from PlayerPrefs: 0 takes CoinData_th, 1 takes CoinData_eng, and
		// other values leave des unset. Unlike the boot lookup, no cType is assigned before
		// returning.
		int language = PlayerPrefs.GetInt("language", 0);
		if (language == 0)
		{
			itemClass.des = (itemClass.des = CoinData_th.getDes(nCommand));
		}
		else if (language == 1)
		{
			itemClass.des = (itemClass.des = CoinData_eng.getDes(nCommand));
		}
		return itemClass;
	}

	/// <summary>
	/// Returns the type string for a coin command, and "none" when nothing matches. These strings
	/// differ from the coin names (n_npc2 is "Mimi Coin" but type "Bear"). getMissionNpc compares
	/// against strings of this form, so its table has to stay in step with these values.
	/// </summary>
	public static string getType(string nCommand)
	{
		string type = "none";
		string command = nCommand;
		if (command == "n_veg1")
		{
			type = "Carron";
		}
		else if (command == "n_veg2")
		{
			type = "Mupo";
		}
		else if (command == "n_veg3")
		{
			type = "Peppon";
		}
		else if (command == "n_veg4")
		{
			type = "Cacton";
		}
		else if (command == "n_veg5")
		{
			type = "Cocon";
		}
		else if (command == "n_veg6")
		{
			type = "Pumpkon";
		}
		else if (command == "n_veg7")
		{
			type = "Mellon";
		}
		else if (command == "n_veg8")
		{
			type = "Cactun";
		}
		else if (command == "n_npc1")
		{
			type = "RedPanda";
		}
		else if (command == "n_npc2")
		{
			type = "Bear";
		}
		else if (command == "n_npc3")
		{
			type = "Owl1";
		}
		else if (command == "n_npc4")
		{
			type = "Owl2";
		}
		else if (command == "n_npc7")
		{
			type = "MiniCat";
		}
		else if (command == "n_npc8")
		{
			type = "MiniSheep";
		}
		else if (command == "n_npc9")
		{
			type = "GoatFarmer";
		}
		else if (command == "n_npc10")
		{
			type = "Kangaroo";
		}
		else if (command == "n_npc11")
		{
			type = "Mouse";
		}
		else if (command == "n_npc12")
		{
			type = "Warthog";
		}
		else if (command == "n_npc13")
		{
			type = "Alpaca";
		}
		else if (command == "n_npc14")
		{
			type = "PilotMole";
		}
		else if (command == "n_npc15")
		{
			type = "Crocodile";
		}
		else if (command == "n_npc16")
		{
			type = "Humpback";
		}
		else if (command == "n_npc17")
		{
			type = "Koala";
		}
		else if (command == "n_npc18")
		{
			type = "Reindeer";
		}
		else if (command == "n_npc19")
		{
			type = "Baboon";
		}
		else if (command == "n_npc20")
		{
			type = "Catfish";
		}
		else if (command == "n_npc21")
		{
			type = "Lemur";
		}
		else if (command == "n_npc22")
		{
			type = "Raccoon";
		}
		else if (command == "n_npc23")
		{
			type = "Skunk";
		}
		else if (command == "n_npc24")
		{
			type = "Panther";
		}
		else if (command == "n_npc25")
		{
			type = "Leopard";
		}
		else if (command == "n_npc26")
		{
			type = "Liger";
		}
		else if (command == "n_npc27")
		{
			type = "Falcon";
		}
		else if (command == "n_npc28")
		{
			type = "Walrus";
		}
		else if (command == "n_npc29")
		{
			type = "Turtle1";
		}
		else if (command == "n_npc30")
		{
			type = "Turtle2";
		}
		else if (command == "n_npc31")
		{
			type = "Lizard";
		}
		else if (command == "n_npc32")
		{
			type = "Jerboa";
		}
		else if (command == "n_npc33")
		{
			type = "Hornbill";
		}
		else if (command == "n_npc34")
		{
			type = "Hippo";
		}
		else if (command == "n_npc35")
		{
			type = "Duck";
		}
		else if (command == "n_npc36")
		{
			type = "MiniMole1";
		}
		else if (command == "n_npc37")
		{
			type = "MiniMole2";
		}
		return type;
	}

	/// <summary>
	/// The first five characters pick the group and the rest is read as a number: n_veg adds 600
	/// and n_npc adds 700. For "n_npc12", the prefix is "n_npc" and the suffix "12" goes through
	/// Stringf.getInteger. If that yields 12, the result is 700 + 12 = 712.
	/// </summary>
	public static int getCode(string nCommand)
	{
		int result = 0;
		// Substring(0, 5) throws ArgumentOutOfRangeException for commands shorter than five
		// characters, and a null command throws before that.
		string prefix = nCommand.Substring(0, 5);
		if (prefix == "n_veg")
		{
			// The length comes from UnityScript's get_length helper, and the suffix runs from
			// index 5 to the end of the string.
			result = 600 + Stringf.getInteger(nCommand.Substring(5, UnityScript.Lang.Extensions.get_length(nCommand) - 5));
		}
		else if (prefix == "n_npc")
		{
			result = 700 + Stringf.getInteger(nCommand.Substring(5, UnityScript.Lang.Extensions.get_length(nCommand) - 5));
		}
		else
		{
			// An unknown prefix is logged rather than thrown, and the method returns 0.
			UnityEngine.Debug.LogError(RuntimeServices.op_Addition("Unknown coin command : ", nCommand));
		}
		return result;
	}

	/// <summary>
	/// Reverses getCode: the hundreds digit picks the prefix and the remainder becomes the suffix.
	/// For 712, integer division gives 712 / 100 = 7 before the float cast, so the floor keeps 7.
	/// Then 712 % 100 = 12, giving "n_npc12".
	/// </summary>
	public static string getCommand(int nCode)
	{
		string text = "none";
		int codeGroup = Mathf.FloorToInt((float)(nCode / 100));
		if (codeGroup == 6)
		{
			// The remainder is written without padding, so 605 gives "n_veg5".
			text = RuntimeServices.op_Addition("n_veg", (nCode % 100).ToString());
		}
		else if (codeGroup == 7)
		{
			text = RuntimeServices.op_Addition("n_npc", (nCode % 100).ToString());
		}
		else
		{
			// Any other group, such as 812, or a negative code that truncates toward zero, is
			// logged and "none" is returned.
			UnityEngine.Debug.LogError(RuntimeServices.op_Addition("Unknown coin code : ", nCode));
		}
		return text;
	}

	/// <summary>
	/// Answers whether the NPC type string nNpc is on the list for game code nGameCode. Each case
	/// returns true on a listed match and otherwise breaks out of the switch. Unlisted game codes
	/// skip every case, and both paths end at return false. For (503, "Turtle2"), the first test
	/// fails, the second matches, and the method returns true.
	/// </summary>
	public static bool getMissionNpc(int nGameCode, string nNpc)
	{
		switch (nGameCode)
		{
		case 101:
			if (!(nNpc == "GoatFarmer"))
			{
				break;
			}
			return true;
		case 102:
			if (!(nNpc == "Owl1"))
			{
				break;
			}
			return true;
		case 103:
			if (!(nNpc == "GoatFarmer"))
			{
				break;
			}
			return true;
		// Cases with several NPCs nest negated comparisons, so return true is reached when any one
		// of them matches. break is reached only when all of them fail.
		case 105:
			if (!(nNpc == "MiniCat"))
			{
				if (!(nNpc == "MiniSheep"))
				{
					if (!(nNpc == "Warthog"))
					{
						break;
					}
				}
			}
			return true;
		case 201:
			if (!(nNpc == "Owl1"))
			{
				break;
			}
			return true;
		case 203:
			if (!(nNpc == "RedPanda"))
			{
				break;
			}
			return true;
		case 206:
			if (!(nNpc == "GoatFarmer"))
			{
				break;
			}
			return true;
		case 301:
			if (!(nNpc == "Kangaroo"))
			{
				break;
			}
			return true;
		case 303:
			if (!(nNpc == "Liger"))
			{
				break;
			}
			return true;
		case 305:
			if (!(nNpc == "Falcon"))
			{
				break;
			}
			return true;
		case 402:
			if (!(nNpc == "RedPanda"))
			{
				if (!(nNpc == "Alpaca"))
				{
					break;
				}
			}
			return true;
		case 403:
			if (!(nNpc == "Alpaca"))
			{
				break;
			}
			return true;
		case 404:
			if (!(nNpc == "Alpaca"))
			{
				break;
			}
			return true;
		case 405:
			if (!(nNpc == "Alpaca"))
			{
				break;
			}
			return true;
		case 502:
			if (!(nNpc == "Walrus"))
			{
				break;
			}
			return true;
		case 503:
			if (!(nNpc == "Turtle1"))
			{
				if (!(nNpc == "Turtle2"))
				{
					break;
				}
			}
			return true;
		case 602:
			if (!(nNpc == "Liger"))
			{
				break;
			}
			return true;
		case 604:
			if (!(nNpc == "GoatFarmer"))
			{
				break;
			}
			return true;
		case 606:
			if (!(nNpc == "Walrus"))
			{
				break;
			}
			return true;
		case 701:
			if (!(nNpc == "Lizard"))
			{
				break;
			}
			return true;
		case 702:
			if (!(nNpc == "RedPanda"))
			{
				if (!(nNpc == "Falcon"))
				{
					break;
				}
			}
			return true;
		case 703:
			if (!(nNpc == "Lizard"))
			{
				break;
			}
			return true;
		case 704:
			if (!(nNpc == "PilotMole"))
			{
				break;
			}
			return true;
		case 802:
			if (!(nNpc == "Liger"))
			{
				break;
			}
			return true;
		case 803:
			if (!(nNpc == "GoatFarmer"))
			{
				if (!(nNpc == "Mouse"))
				{
					break;
				}
			}
			return true;
		case 804:
			if (!(nNpc == "Walrus"))
			{
				if (!(nNpc == "Reindeer"))
				{
					break;
				}
			}
			return true;
		case 901:
			if (!(nNpc == "Kangaroo"))
			{
				break;
			}
			return true;
		case 911:
			if (!(nNpc == "RedPanda"))
			{
				break;
			}
			return true;
		case 924:
			if (!(nNpc == "RedPanda"))
			{
				if (!(nNpc == "MiniCat"))
				{
					break;
				}
			}
			return true;
		case 932:
			if (!(nNpc == "MiniSheep"))
			{
				if (!(nNpc == "MiniCat"))
				{
					break;
				}
			}
			return true;
		case 935:
			if (!(nNpc == "Hornbill"))
			{
				break;
			}
			return true;
		case 936:
			if (!(nNpc == "Liger"))
			{
				if (!(nNpc == "Mouse"))
				{
					if (!(nNpc == "Falcon"))
					{
						break;
					}
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// True only for the five commands listed; every other string, including unknown ones, gives
	/// false. Changes to the coin tables above do not update this list.
	/// </summary>
	public static bool getNotDone(string nCommand)
	{
		string text = nCommand;
		return text == "n_veg7" || text == "n_veg8" || text == "n_npc18" || text == "n_npc21" || text == "n_npc35";
	}

	public virtual void Main()
	{
	}
}
