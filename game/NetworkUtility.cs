/*
 * Converts between full race names and three-letter network codes, and flattens an inventory item
 * into a compact percent-separated string. EncodeRace and DecodeRace are mirror tables for the
 * twelve listed races. Anything unrecognized encodes to "non", and "non" then decodes to "none".
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkUtility : MonoBehaviour
{
	public NetworkUtility()
	{
	}

	public static string EncodeRace(string s)
	{
		string result;
		// Matching is exact and case-sensitive, so "wolf" falls through to the default rather than
		// giving "wlf".
		switch (s)
		{
			case "Wolf":
				result = "wlf";
				break;
			case "Bison":
				result = "bsn";
				break;
			case "Panda":
				result = "pnd";
				break;
			case "Whale":
				result = "whl";
				break;
			case "Cat":
				result = "cat";
				break;
			case "Chameleon":
				result = "chm";
				break;
			case "Mole":
				result = "mol";
				break;
			case "Rabbit":
				result = "rab";
				break;
			case "Monkey":
				result = "mnk";
				break;
			case "Sheep":
				result = "shp";
				break;
			case "Penguin":
				result = "pgn";
				break;
			case "Bat":
				result = "bat";
				break;
			default:
				result = "non";
				break;
		}
		return result;
	}

	public static string DecodeRace(string s)
	{
		string result;
		// Expects the lowercase codes produced by EncodeRace; any other string, "non" included,
		// yields "none".
		switch (s)
		{
			case "wlf":
				result = "Wolf";
				break;
			case "bsn":
				result = "Bison";
				break;
			case "pnd":
				result = "Panda";
				break;
			case "whl":
				result = "Whale";
				break;
			case "cat":
				result = "Cat";
				break;
			case "chm":
				result = "Chameleon";
				break;
			case "mol":
				result = "Mole";
				break;
			case "rab":
				result = "Rabbit";
				break;
			case "mnk":
				result = "Monkey";
				break;
			case "shp":
				result = "Sheep";
				break;
			case "pgn":
				result = "Penguin";
				break;
			case "bat":
				result = "Bat";
				break;
			default:
				result = "none";
				break;
		}
		return result;
	}

	public static string EncodeItem(InventoryClass item)
	{
		string result;
		// An item named "none" or with a count of zero or less is sent as the single token "0"
		// instead of a field list.
		if (item.name != "none" && item.num > 0)
		{
			string text = string.Empty;
			// The name and count always come first and carry no tag letter; every later field is
			// prefixed by "%" plus one identifying letter.
			text = text + item.name;
			text = text + "%" + item.num;
			// Fields equal to zero are skipped, so a missing tag stands for zero. For example,
			// name "sword", num 2, lv 3 and att[0] 5 with everything else zero gives
			// "sword%2%l3%a5".
			if (item.lv != 0)
			{
				text = text + "%l" + item.lv;
			}
			if (item.mlv != 0)
			{
				text = text + "%r" + item.mlv;
			}
			// Indices 0 through 7 of att are read, so att needs at least eight elements whenever
			// the item is encoded.
			if (item.att[0] != 0)
			{
				text = text + "%a" + item.att[0];
			}
			if (item.att[1] != 0)
			{
				text = text + "%d" + item.att[1];
			}
			if (item.att[2] != 0)
			{
				text = text + "%g" + item.att[2];
			}
			if (item.att[3] != 0)
			{
				text = text + "%v" + item.att[3];
			}
			if (item.att[4] != 0)
			{
				text = text + "%m" + item.att[4];
			}
			if (item.att[5] != 0)
			{
				text = text + "%h" + item.att[5];
			}
			if (item.att[6] != 0)
			{
				text = text + "%t" + item.att[6];
			}
			if (item.att[7] != 0)
			{
				text = text + "%k" + item.att[7];
			}
			if (item.owner != 0)
			{
				text = text + "%o" + item.owner;
			}
			result = text;
		}
		else
		{
			result = "0";
		}
		return result;
	}
}
