using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// One character record. The server sends it with the keys of ParameterCode (70 slot, 71 CID,
/// 72 name, 73 race code "wlf", 74 skin, 76 lv, 77 exp, 101-104 hp mp sp ko, 113 weight,
/// 114 run speed, 115 base stats, 116 equipment, 117 inventory, 118 skills, 119 command bar,
/// 120 bonus stats), the same keys Game sends back when it saves. Base and bonus stats are eight
/// numbers joined with '%' (the server's ',' is accepted too); equipment holds the six worn items
/// (weapon, armor, accessory, boot, trinket, pet) and inventory the thirty carried ones.
/// </summary>
[Serializable]
public class CharacterDataClass
{
	public int slot;

	public int CID;

	public string Name;

	public string Type;

	public int Skin;

	public string Guild;

	public int lv;

	public int exp;

	public int nexp;

	public int hp;

	public int mp;

	public int sp;

	public int ko;

	/// <summary>The eight computed stats joined with '%' (updateData).</summary>
	public string stat;

	public string bStat;

	public string bonus;

	public float weight;

	public float runspeed;

	public int[] skill;

	public int[] command;

	public InventoryClass[] equipment;

	public InventoryClass[] inventory;

	/// <summary>The cooldowns (timeOutClass) still running when the character was last saved.</summary>
	public UnityScript.Lang.Array cooldown;

	private static readonly string[] femaleRaces = new string[] { "Cat", "Rabbit", "Sheep" };

	public CharacterDataClass()
	{
		Init(0);
	}

	public virtual void Init(int nSlot)
	{
		slot = nSlot;
		// -1: no data loaded yet, as LobbyGui.Start and ChangeGui read it.
		CID = -1;
		Name = "none";
		Type = "none";
		Skin = 100;
		Guild = "none";
		lv = 0;
		exp = 0;
		nexp = 0;
		hp = 0;
		mp = 0;
		sp = 0;
		ko = 0;
		stat = "0%0%0%0%0%0%0%0";
		bStat = "0%0%0%0%0%0%0%0";
		bonus = "0%0%0%0%0%0%0%0";
		weight = 0f;
		runspeed = 0f;
		skill = new int[0];
		command = new int[0];
		cooldown = new UnityScript.Lang.Array();
		equipment = newSlots(6);
		inventory = newSlots(30);
	}

	private static InventoryClass[] newSlots(int count)
	{
		InventoryClass[] slots = new InventoryClass[count];
		for (int i = 0; i < count; i++)
		{
			slots[i] = new InventoryClass();
			slots[i].slot = i;
		}
		return slots;
	}

	/// <summary>A playable level-1 record with starting stats, for test scenes.</summary>
	public virtual void fakeData()
	{
		lv = 1;
		bStat = "5%5%5%5%5%5%5%5";
		bonus = "0%0%0%0%0%0%0%0";
		hp = -1;
		mp = -1;
		sp = -1;
		ko = -1;
		runspeed = -1f;
		updateData();
	}

	private static int part(string nList, int index)
	{
		if (nList == null)
		{
			return 0;
		}
		string[] parts = nList.Split('%', ',');
		return index >= 0 && index < parts.Length ? Stringf.getInteger(parts[index]) : 0;
	}

	public virtual int getBStat(int index)
	{
		return part(bStat, index);
	}

	public virtual int getBonus(int index)
	{
		return part(bonus, index);
	}

	/// <summary>Stat index 0..7 (atk .. lck): base + bonus + the race's level stat.</summary>
	public virtual int getStat(int index)
	{
		int[] levelStat = CharacterData.getTypeLevelStat(Type, lv);
		int levelPart = index >= 0 && index < levelStat.Length ? levelStat[index] : 0;
		return getBStat(index) + getBonus(index) + levelPart;
	}

	/// <summary>
	/// Recomputes what follows from the record: experience to the next level, the stat line, and
	/// the pools and speed still unset (negative): hp from vit, mp from mag, sp from tal, ko from
	/// def, run speed from agi.
	/// </summary>
	public virtual void updateData()
	{
		if (Type == "none")
		{
			return;
		}
		nexp = CharacterData.getNextExp(lv);
		string line = getStat(0).ToString();
		for (int i = 1; i < 8; i++)
		{
			line = line + "%" + getStat(i);
		}
		stat = line;
		if (hp < 0)
		{
			hp = 100 + 10 * getStat(3);
		}
		if (mp < 0)
		{
			mp = 50 + 5 * getStat(4);
		}
		if (sp < 0)
		{
			sp = 20 + getStat(6);
		}
		if (ko < 0)
		{
			ko = 50 + 2 * getStat(1);
		}
		if (runspeed < 0f)
		{
			runspeed = 5f + 0.01f * getStat(2);
		}
		if (weight <= 0f)
		{
			weight = CharacterData.getTypeWeight(Type);
		}
	}

	/// <summary>Raises the level while the experience reaches the next level's need.</summary>
	public virtual void __NormalizeLevel()
	{
		while (lv < Game.maxLevel && exp >= CharacterData.getNextExp(lv))
		{
			exp -= CharacterData.getNextExp(lv);
			lv++;
		}
		nexp = CharacterData.getNextExp(lv);
	}

	public virtual void readHashData(Hashtable data)
	{
		if (data[(byte)70] != null) slot = RuntimeServices.UnboxInt32(data[(byte)70]);
		if (data[(byte)71] != null) CID = RuntimeServices.UnboxInt32(data[(byte)71]);
		if (data[(byte)72] != null) Name = Convert.ToString(data[(byte)72]);
		if (data[(byte)73] != null) Type = NetworkUtility.DecodeRace(Convert.ToString(data[(byte)73]));
		if (data[(byte)74] != null) Skin = RuntimeServices.UnboxInt32(data[(byte)74]);
		if (data[(byte)76] != null) lv = RuntimeServices.UnboxInt32(data[(byte)76]);
		if (data[(byte)77] != null) exp = RuntimeServices.UnboxInt32(data[(byte)77]);
		if (data[(byte)101] != null) hp = RuntimeServices.UnboxInt32(data[(byte)101]);
		if (data[(byte)102] != null) mp = RuntimeServices.UnboxInt32(data[(byte)102]);
		if (data[(byte)103] != null) sp = RuntimeServices.UnboxInt32(data[(byte)103]);
		if (data[(byte)104] != null) ko = RuntimeServices.UnboxInt32(data[(byte)104]);
		if (data[(byte)113] != null) weight = Convert.ToSingle(data[(byte)113]);
		if (data[(byte)114] != null) runspeed = Convert.ToSingle(data[(byte)114]);
		if (data[(byte)115] != null) bStat = Convert.ToString(data[(byte)115]).Replace(",", "%");
		if (data[(byte)120] != null) bonus = Convert.ToString(data[(byte)120]).Replace(",", "%");
		if (data[(byte)116] != null) readSlots(equipment, Convert.ToString(data[(byte)116]));
		if (data[(byte)117] != null) readSlots(inventory, Convert.ToString(data[(byte)117]));
		if (data[(byte)118] != null) skill = toInts(data[(byte)118]);
		if (data[(byte)119] != null) command = toInts(data[(byte)119]);
	}

	/// <summary>
	/// Fills the record from separate values, as the lobby does for a new character. A negative
	/// number or a null text means "not given" and leaves that field as it is.
	/// </summary>
	public virtual void Zr_readData(int nSlot, string nName, string nRace, int nSkin, int nLv, int nExp, int nHp, int nMp, int nSp, int nKo, int nAtk, int nDef, int nAgi, int nVit, int nMag, int nCha, int nTal, int nLck, float nWeight, float nRunspeed, string nBStat, string nEquipment, string nInventory, int[] nSkill, int[] nCommand)
	{
		slot = nSlot;
		if (nName != null) Name = nName;
		if (nRace != null) Type = nRace;
		if (nSkin >= 0) Skin = nSkin;
		if (nLv >= 0) lv = nLv;
		if (nExp >= 0) exp = nExp;
		hp = nHp;
		mp = nMp;
		sp = nSp;
		ko = nKo;
		int[] given = new int[] { nAtk, nDef, nAgi, nVit, nMag, nCha, nTal, nLck };
		string line = null;
		for (int i = 0; i < 8; i++)
		{
			int value = given[i] >= 0 ? given[i] : getBStat(i);
			line = line == null ? value.ToString() : line + "%" + value;
		}
		bStat = line;
		if (nBStat != null) bStat = nBStat.Replace(",", "%");
		weight = nWeight;
		runspeed = nRunspeed;
		if (nEquipment != null) readSlots(equipment, nEquipment);
		if (nInventory != null) readSlots(inventory, nInventory);
		if (nSkill != null) skill = nSkill;
		if (nCommand != null) command = nCommand;
	}

	// Comma separated items; an item with a slot tag goes to that slot, the others fill in order.
	private static void readSlots(InventoryClass[] slots, string nText)
	{
		for (int i = 0; i < slots.Length; i++)
		{
			slots[i].clear();
		}
		if (nText == "0" || nText == string.Empty)
		{
			return;
		}
		string[] entries = nText.Split(',');
		int next = 0;
		for (int i = 0; i < entries.Length; i++)
		{
			InventoryClass item = new InventoryClass();
			item.readData(entries[i]);
			if (item.name == "none" || item.name.EndsWith("_none"))
			{
				next++;
				continue;
			}
			int index = item.slot >= 0 && item.slot < slots.Length ? item.slot : next;
			if (index >= slots.Length)
			{
				break;
			}
			item.slot = index;
			slots[index] = item;
			next = index + 1;
		}
	}

	private static int[] toInts(object value)
	{
		if (value is int[])
		{
			return (int[])value;
		}
		string[] parts = Convert.ToString(value).Split(',', '%');
		int[] result = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			result[i] = Stringf.getInteger(parts[i]);
		}
		return result;
	}

	public virtual int getItemTotalNum(string nName)
	{
		int total = 0;
		for (int i = 0; i < inventory.Length; i++)
		{
			if (inventory[i].name == nName)
			{
				total += inventory[i].num;
			}
		}
		return total;
	}

	public virtual int getEmptyInventoryCount()
	{
		int count = 0;
		for (int i = 0; i < inventory.Length; i++)
		{
			if (inventory[i].name == "none")
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>Uses up one item of an inventory slot; false when the slot is empty.</summary>
	public virtual bool useInventory(int nSlot)
	{
		if (nSlot < 0 || nSlot >= inventory.Length || inventory[nSlot].name == "none" || inventory[nSlot].num <= 0)
		{
			return false;
		}
		inventory[nSlot].num--;
		if (inventory[nSlot].num <= 0)
		{
			inventory[nSlot].clear();
		}
		return true;
	}

	public virtual bool isFemale()
	{
		return Array.IndexOf(femaleRaces, Type) >= 0;
	}

	public virtual bool isMale()
	{
		return Type != "none" && !isFemale();
	}

	public virtual int getEmptyInventorySlot()
	{
		for (int i = 0; i < inventory.Length; i++)
		{
			if (inventory[i].name == "none")
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Adds nNum of an item: onto slots that already hold it (up to 12 a slot, as the loot stacks),
	/// then into empty slots. Returns false when not all of it fit.
	/// </summary>
	public virtual bool addInventory(string nName, int nNum)
	{
		int left = nNum;
		for (int i = 0; i < inventory.Length && left > 0; i++)
		{
			if (inventory[i].name == nName && inventory[i].num < 12)
			{
				int add = Mathf.Min(12 - inventory[i].num, left);
				inventory[i].num += add;
				left -= add;
			}
		}
		while (left > 0)
		{
			int empty = getEmptyInventorySlot();
			if (empty == -1)
			{
				return false;
			}
			int add = Mathf.Min(12, left);
			inventory[empty].name = nName;
			inventory[empty].num = add;
			left -= add;
		}
		return true;
	}

	/// <summary>Takes nNum of an item out of the inventory; false (and nothing taken) when short.</summary>
	public virtual bool removeInventory(string nName, int nNum)
	{
		if (getItemTotalNum(nName) < nNum)
		{
			return false;
		}
		int left = nNum;
		for (int i = inventory.Length - 1; i >= 0 && left > 0; i--)
		{
			if (inventory[i].name == nName)
			{
				int take = Mathf.Min(inventory[i].num, left);
				inventory[i].num -= take;
				left -= take;
				if (inventory[i].num <= 0)
				{
					inventory[i].clear();
				}
			}
		}
		return true;
	}

	public virtual void deleteInventory(int nSlot)
	{
		if (nSlot >= 0 && nSlot < inventory.Length)
		{
			inventory[nSlot].clear();
		}
	}

	public virtual void swapInventory(int a, int b)
	{
		InventoryClass item = inventory[a];
		inventory[a] = inventory[b];
		inventory[b] = item;
		inventory[a].slot = a;
		inventory[b].slot = b;
	}

	/// <summary>
	/// Swaps equipment slot nEquip (0 weapon .. 5 pet) with inventory slot nSlot: equipping the
	/// carried item, or putting the worn one away into an empty slot.
	/// </summary>
	public virtual void equipInventoryPos(int nActorNr, int nEquip, int nSlot)
	{
		InventoryClass item = inventory[nSlot];
		inventory[nSlot] = equipment[nEquip];
		equipment[nEquip] = item;
		inventory[nSlot].slot = nSlot;
		equipment[nEquip].slot = nEquip;
	}

	/// <summary>
	/// True when the character may wear the item: its level is reached and the item is for all
	/// races or for this one (the race code after the heading, "w_wlf10" is for Wolf).
	/// </summary>
	public virtual bool canEquip(string nName)
	{
		ItemClass item = ItemData.getItemData(nName);
		if (Mathf.Abs(item.lv) > lv)
		{
			return false;
		}
		string race = Stringf.getString(nName, 2, 5);
		string raceName = NetworkUtility.DecodeRace(race);
		return raceName == "none" || raceName == Type;
	}
}
