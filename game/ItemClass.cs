using System;

/// <summary>
/// One catalogue entry as the *Data tables build it (WeaponData.getData, FieldData.getData, ...):
/// name, price, level, the eight stat slots att[0..7] (atk, def, agi, vit, mag, cha, tal, lck),
/// weight, special text, description and the kind tag cType.
/// </summary>
[Serializable]
public class ItemClass
{
	public string name;

	public string des;

	public string cType;

	public int price;

	public int lv;

	public int[] att;

	public int weight;

	public string special;

	public int hp;

	public int mp;

	public int sp;

	public int ko;

	/// <summary>The status a potion or food removes, "none" when none.</summary>
	public string cure;

	public string status;

	public ItemClass()
	{
		name = "none";
		des = string.Empty;
		cType = "none";
		att = new int[8];
		special = "none";
		status = "none";
		cure = "none";
	}
}
