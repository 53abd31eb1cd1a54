using System;
using UnityEngine;

/// <summary>
/// The player's character slots: cDat1..cDat3 are the lobby's three characters (cDat0 the spare
/// slot Game.LoadData can fill), current the one in play (useCharacter). Also the per-race tables
/// the records are computed from: stats by level, experience to the next level, carrying weight.
/// The first commit has no race stat tables, so every race grows the same: one point of each of
/// the eight stats (atk, def, agi, vit, mag, cha, tal, lck) per level.
/// </summary>
[Serializable]
public class CharacterData : MonoBehaviour
{
	public static CharacterDataClass cDat0 = newData(0);

	public static CharacterDataClass cDat1 = newData(1);

	public static CharacterDataClass cDat2 = newData(2);

	public static CharacterDataClass cDat3 = newData(3);

	public static CharacterDataClass current = cDat1;

	private static readonly string[] races = new string[]
	{
		"Wolf", "Bison", "Panda", "Whale", "Cat", "Chameleon", "Mole", "Rabbit", "Monkey", "Sheep", "Penguin", "Bat"
	};

	private static CharacterDataClass newData(int slot)
	{
		CharacterDataClass data = new CharacterDataClass();
		data.Init(slot);
		return data;
	}

	public static CharacterDataClass getCDat(int slot)
	{
		switch (slot)
		{
			case 0:
				return cDat0;
			case 1:
				return cDat1;
			case 2:
				return cDat2;
			case 3:
				return cDat3;
		}
		return null;
	}

	public static void useCharacter(int slot)
	{
		CharacterDataClass data = getCDat(slot);
		if (data != null)
		{
			current = data;
		}
	}

	/// <summary>Empties a slot (after its character is deleted).</summary>
	public static void resetData(int slot)
	{
		CharacterDataClass data = newData(slot);
		bool wasCurrent = current == getCDat(slot);
		switch (slot)
		{
			case 0:
				cDat0 = data;
				break;
			case 1:
				cDat1 = data;
				break;
			case 2:
				cDat2 = data;
				break;
			case 3:
				cDat3 = data;
				break;
		}
		if (wasCurrent)
		{
			current = data;
		}
	}

	/// <summary>Level of the player's character of that race, 0 when the player has none.</summary>
	public static int getTypeLv(string nType)
	{
		int lv = 0;
		for (int slot = 1; slot <= 3; slot++)
		{
			CharacterDataClass data = getCDat(slot);
			if (data.Type == nType && data.lv > lv)
			{
				lv = data.lv;
			}
		}
		return lv;
	}

	/// <summary>The eight stats a race has from its level alone.</summary>
	public static int[] getTypeLevelStat(string nType, int nLv)
	{
		int[] stats = new int[8];
		if (Array.IndexOf(races, nType) < 0)
		{
			return stats;
		}
		for (int i = 0; i < 8; i++)
		{
			stats[i] = Mathf.Max(nLv, 0);
		}
		return stats;
	}

	/// <summary>Freshly rolled base stats of a new character: 3 to 8 for each of the eight.</summary>
	public static int[] getNewRandomStat(string nType)
	{
		int[] stats = new int[8];
		for (int i = 0; i < 8; i++)
		{
			stats[i] = UnityEngine.Random.Range(3, 9);
		}
		return stats;
	}

	/// <summary>Experience needed to go from level nLv to the next.</summary>
	public static int getNextExp(int nLv)
	{
		int lv = Mathf.Max(nLv, 0) + 1;
		return 100 * lv * lv;
	}

	/// <summary>Weight a race carries without slowing down.</summary>
	public static float getTypeWeight(string nType)
	{
		return Array.IndexOf(races, nType) < 0 ? 0f : 100f;
	}
}
