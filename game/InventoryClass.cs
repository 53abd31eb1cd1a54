using System;

/// <summary>
/// One inventory, storage or loot slot: item code, count and the item's own values. Its text form
/// is "code%n3" followed by the non-zero fields, each tagged by one letter: s slot, l lv, r mlv,
/// a d g v m h t k the eight att values, o owner (e.g. "w_wlf10%n1%l3%a5"). readData also takes the
/// untagged count that NetworkUtility.EncodeItem writes ("w_wlf10%1%l3").
/// </summary>
[Serializable]
public class InventoryClass
{
	public string name;

	public int num;

	public int slot;

	public int lv;

	public int mlv;

	public int[] att;

	public int owner;

	private const string attTags = "adgvmhtk";

	public InventoryClass()
	{
		name = "none";
		slot = -1;
		att = new int[8];
	}

	/// <summary>Empties the slot; the slot position stays.</summary>
	public virtual void clear()
	{
		name = "none";
		num = 0;
		lv = 0;
		mlv = 0;
		att = new int[8];
		owner = 0;
	}

	public virtual void readData(string nData)
	{
		clear();
		if (string.IsNullOrEmpty(nData) || nData == "0" || nData == "none")
		{
			return;
		}
		string[] fields = nData.Split('%');
		name = fields[0];
		num = 1;
		for (int i = 1; i < fields.Length; i++)
		{
			string field = fields[i];
			if (field.Length == 0)
			{
				continue;
			}
			char tag = field[0];
			if (char.IsDigit(tag) || tag == '-')
			{
				num = Stringf.getInteger(field);
				continue;
			}
			int value = Stringf.getInteger(field.Substring(1));
			int attIndex = attTags.IndexOf(tag);
			if (attIndex >= 0)
			{
				att[attIndex] = value;
			}
			else if (tag == 'n')
			{
				num = value;
			}
			else if (tag == 's')
			{
				slot = value;
			}
			else if (tag == 'l')
			{
				lv = value;
			}
			else if (tag == 'r')
			{
				mlv = value;
			}
			else if (tag == 'o')
			{
				owner = value;
			}
		}
	}

	/// <summary>The item's kind, the heading of its code: "w" weapon, "f" field item, ...</summary>
	public virtual string getType()
	{
		return Stringf.getHeading(name);
	}

	/// <summary>The text form, or "none" for an empty slot.</summary>
	public virtual string writeData()
	{
		if (name == "none" || num <= 0)
		{
			return "none";
		}
		string text = name + "%n" + num;
		if (slot >= 0)
		{
			text = text + "%s" + slot;
		}
		if (lv != 0)
		{
			text = text + "%l" + lv;
		}
		if (mlv != 0)
		{
			text = text + "%r" + mlv;
		}
		for (int i = 0; i < att.Length && i < attTags.Length; i++)
		{
			if (att[i] != 0)
			{
				text = text + "%" + attTags[i] + att[i];
			}
		}
		if (owner != 0)
		{
			text = text + "%o" + owner;
		}
		return text;
	}
}
