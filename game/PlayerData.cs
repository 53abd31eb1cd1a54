using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The logged-in player's account as the server sends it (keys of ParameterCode: 43 UID, 45 user,
/// 46 SLv, 47 GID, 48 gil, 49 jil, 50 quest, 51 quest state, 52 rank, 53 RP, 55 storage items,
/// 56 buddies, 57 mission records, 63 recipes), read by readHashData, and changed in place by the
/// GUIs. The mission record arrays hold one entry per mission, indexed by
/// MissionData.getMissionNumber - 1.
/// </summary>
[Serializable]
public class PlayerData : MonoBehaviour
{
	public static int UID;

	public static string User = "none";

	public static string FamilyName = string.Empty;

	public static int SLv;

	public static int GID;

	public static int SaveGuild;

	public static int Gil;

	public static int Jil;

	public static int RP;

	public static int Rank;

	public static int QuestID;

	public static int QuestState;

	public static int SongUnlock;

	public static int InventoryKey;

	public static InventoryClass[] ItemList = new InventoryClass[0];

	public static int[] MissionList = new int[MissionData.getMissionCount()];

	public static int[] MissionWin = new int[MissionData.getMissionCount()];

	public static int[] MissionLose = new int[MissionData.getMissionCount()];

	public static int[] MissionWithdraw = new int[MissionData.getMissionCount()];

	/// <summary>Recipe codes (RecipeData.getCode) the player remembers.</summary>
	public static UnityScript.Lang.Array RecipeList = new UnityScript.Lang.Array();

	/// <summary>Player ids of the buddy list.</summary>
	public static int[] BuddyList = new int[0];

	/// <summary>Own auctions: auction id to end time.</summary>
	public static Hashtable AuctionSellList = new Hashtable();

	/// <summary>Auctions bid on: auction id to the bid.</summary>
	public static Hashtable AuctionBuyList = new Hashtable();

	/// <summary>Extra named values (e.g. "gadgetRecipe"), null when none were sent.</summary>
	public static Hashtable __ex;

	public static void readHashData(Hashtable data)
	{
		if (data[(byte)43] != null) UID = RuntimeServices.UnboxInt32(data[(byte)43]);
		if (data[(byte)45] != null) User = Convert.ToString(data[(byte)45]);
		if (data[(byte)46] != null) SLv = RuntimeServices.UnboxInt32(data[(byte)46]);
		if (data[(byte)47] != null) GID = RuntimeServices.UnboxInt32(data[(byte)47]);
		if (data[(byte)48] != null) Gil = RuntimeServices.UnboxInt32(data[(byte)48]);
		if (data[(byte)49] != null) Jil = RuntimeServices.UnboxInt32(data[(byte)49]);
		if (data[(byte)50] != null) QuestID = RuntimeServices.UnboxInt32(data[(byte)50]);
		if (data[(byte)51] != null) QuestState = RuntimeServices.UnboxInt32(data[(byte)51]);
		if (data[(byte)52] != null) Rank = RuntimeServices.UnboxInt32(data[(byte)52]);
		if (data[(byte)53] != null) RP = RuntimeServices.UnboxInt32(data[(byte)53]);
		if (data[(byte)55] != null) ItemList = readItems(Convert.ToString(data[(byte)55]));
		if (data[(byte)56] != null) BuddyList = readInts(Convert.ToString(data[(byte)56]));
		if (data[(byte)57] != null) readMissions(Convert.ToString(data[(byte)57]));
		if (data[(byte)63] != null)
		{
			RecipeList = new UnityScript.Lang.Array();
			int[] recipes = readInts(Convert.ToString(data[(byte)63]));
			for (int i = 0; i < recipes.Length; i++)
			{
				RecipeList.Add(recipes[i]);
			}
		}
	}

	/// <summary>Comma separated items, each in InventoryClass text form; "0" is an empty list.</summary>
	public static InventoryClass[] readItems(string nText)
	{
		string[] entries = nText == "0" || nText == string.Empty ? new string[0] : nText.Split(',');
		InventoryClass[] items = new InventoryClass[entries.Length];
		for (int i = 0; i < entries.Length; i++)
		{
			items[i] = new InventoryClass();
			items[i].readData(entries[i]);
		}
		return items;
	}

	private static int[] readInts(string nText)
	{
		string[] entries = nText == "0" || nText == string.Empty ? new string[0] : nText.Split(',');
		int[] values = new int[entries.Length];
		for (int i = 0; i < entries.Length; i++)
		{
			values[i] = Stringf.getInteger(entries[i]);
		}
		return values;
	}

	// One "rank%win%lose%withdraw" entry per mission, in mission number order.
	private static void readMissions(string nText)
	{
		string[] entries = nText.Split(',');
		for (int i = 0; i < entries.Length && i < MissionList.Length; i++)
		{
			string[] fields = entries[i].Split('%');
			MissionList[i] = Stringf.getInteger(fields[0]);
			MissionWin[i] = fields.Length > 1 ? Stringf.getInteger(fields[1]) : 0;
			MissionLose[i] = fields.Length > 2 ? Stringf.getInteger(fields[2]) : 0;
			MissionWithdraw[i] = fields.Length > 3 ? Stringf.getInteger(fields[3]) : 0;
		}
	}

	public static bool hasRecipe(int nCode)
	{
		for (int i = 0; i < RecipeList.Count; i++)
		{
			if (Convert.ToInt32(RecipeList[i]) == nCode)
			{
				return true;
			}
		}
		return false;
	}

	public static bool isBuddy(int nUID)
	{
		return Array.IndexOf(BuddyList, nUID) >= 0;
	}

	public static void addAuctionSellList(int nAuctionID, int nEndTime)
	{
		AuctionSellList[nAuctionID] = nEndTime;
	}

	public static void removeAuctionSellList(int nAuctionID)
	{
		AuctionSellList.Remove(nAuctionID);
	}

	public static void addAuctionBuyList(int nAuctionID, int nBid)
	{
		AuctionBuyList[nAuctionID] = nBid;
	}
}
