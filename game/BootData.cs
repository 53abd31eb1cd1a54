/*
 * Turns a boot item command such as "b_all12" into a new ItemClass holding its name, price, level,
 * weight, any attribute bonus and any special text. It then adds a description chosen by the
 * language stored in PlayerPrefs and marks the item as a boot. Each call builds a fresh object, so
 * callers can change the result without affecting later lookups, and the class keeps no state
 * between calls.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BootData : MonoBehaviour
{
	public BootData()
	{
	}

	/// <summary>
	/// Commands are matched by exact, case-sensitive equality in an if/else chain, so at most one
	/// branch fills the item. An unknown command skips every branch and still returns an item with
	/// ItemClass defaults, plus the looked-up description and cType.
	/// </summary>
	public static ItemClass getData(string nCommand)
	{
		ItemClass itemClass = new ItemClass();
		// Attribute slot indices written below. b_all45 writes slot 5, so att needs at least six
		// entries or that lookup throws.
		int attIndex0 = 0;
		int attIndex1 = 1;
		int attIndex2 = 2;
		int attIndex5 = 5;
		string command = nCommand;
		if (command == "b_all1")
		{
			itemClass.name = "Novice Sandal";
			itemClass.price = 10;
			itemClass.lv = 0;
			itemClass.weight = -2;
		}
		else if (command == "b_all10")
		{
			itemClass.name = "Standard Boots";
			itemClass.price = 150;
			itemClass.lv = 10;
			itemClass.weight = -5;
		}
		else if (command == "b_all12")
		{
			itemClass.name = "Leather Shoes";
			itemClass.price = 200;
			itemClass.lv = 10;
			itemClass.att[attIndex0] = 5;
			itemClass.weight = -2;
		}
		else if (command == "b_all13")
		{
			itemClass.name = "Wooden Geta";
			itemClass.price = 200;
			itemClass.lv = 10;
			itemClass.att[attIndex1] = 5;
			itemClass.weight = 5;
		}
		else if (command == "b_all20")
		{
			itemClass.name = "Splint Shoes";
			itemClass.price = 600;
			itemClass.lv = 20;
			itemClass.weight = -10;
		}
		else if (command == "b_all21")
		{
			itemClass.name = "Splint Shoes V";
			itemClass.price = -300;
			itemClass.lv = 22;
			itemClass.att[attIndex2] = 6;
			itemClass.weight = -10;
		}
		else if (command == "b_all22")
		{
			itemClass.name = "Fur Boots";
			itemClass.price = 900;
			itemClass.lv = 20;
			itemClass.att[attIndex0] = 8;
			itemClass.weight = -5;
		}
		else if (command == "b_all23")
		{
			itemClass.name = "Stone Geta";
			itemClass.price = 900;
			itemClass.lv = 20;
			itemClass.att[attIndex1] = 10;
			itemClass.weight = 10;
		}
		else if (command == "b_all30")
		{
			itemClass.name = "Pro Boots";
			itemClass.price = 2400;
			itemClass.lv = 30;
			itemClass.weight = -15;
		}
		else if (command == "b_all31")
		{
			itemClass.name = "Pro Boots V";
			itemClass.price = -1200;
			itemClass.lv = 32;
			itemClass.att[attIndex2] = 9;
			itemClass.weight = -15;
		}
		else if (command == "b_all32")
		{
			itemClass.name = "Spike Boots";
			itemClass.price = 3000;
			itemClass.lv = 30;
			itemClass.att[attIndex0] = 15;
			itemClass.weight = -5;
		}
		else if (command == "b_all33")
		{
			itemClass.name = "Metal Geta";
			itemClass.price = 3000;
			itemClass.lv = 30;
			itemClass.att[attIndex1] = 15;
			itemClass.weight = 15;
		}
		else if (command == "b_all40")
		{
			itemClass.name = "Super Boots";
			itemClass.price = 6000;
			itemClass.lv = 40;
			itemClass.weight = -20;
		}
		else if (command == "b_all41")
		{
			itemClass.name = "Super Boots V";
			itemClass.price = -3000;
			itemClass.lv = 42;
			itemClass.att[attIndex2] = 12;
			itemClass.weight = -20;
		}
		else if (command == "b_all45")
		{
			itemClass.name = "SuperStar Shoes";
			itemClass.price = -4500;
			itemClass.lv = 45;
			itemClass.att[attIndex5] = 12;
			itemClass.weight = -20;
		}
		else if (command == "b_all50")
		{
			itemClass.name = "Wing Boots";
			itemClass.price = 9000;
			itemClass.lv = 50;
			itemClass.weight = -25;
		}
		else if (command == "b_all51")
		{
			itemClass.name = "Wing Boots V";
			itemClass.price = -4500;
			itemClass.lv = 52;
			itemClass.att[attIndex2] = 15;
			itemClass.weight = -25;
		}
		else if (command == "b_all66")
		{
			itemClass.name = "Red Devil Boots";
			itemClass.price = -6600;
			itemClass.lv = 66;
			itemClass.weight = -13;
			// Only this entry sets special; every other entry leaves it at its ItemClass default.
			itemClass.special = "gradually return 13 sp";
		}
		// Read on every call, so a language change applies to the next lookup. 0 takes
		// descriptions from BootData_th and 1 from BootData_eng; any other value leaves des at its
		// default.
		int language = PlayerPrefs.GetInt("language", 0);
		if (language == 0)
		{
			itemClass.des = (itemClass.des = BootData_th.getDes(nCommand));
		}
		else if (language == 1)
		{
			ItemClass itemClass2 = itemClass;
			string description;
			itemClass.des = (description = BootData_eng.getDes(nCommand));
			itemClass2.des = description;
		}
		// Set after the language step on every path, including unknown commands.
		itemClass.cType = "equipBoot";
		return itemClass;
	}

	public virtual void Main()
	{
	}
}
