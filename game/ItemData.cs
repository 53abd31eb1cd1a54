using System;
using UnityEngine;

/// <summary>
/// Looks an item code up in the table of its kind: the code's heading (the letters before "_",
/// as CommandData.getType reads them) picks WeaponData, ArmorData, AccessoryData, BootData,
/// TrinketData, PetData, FieldData, FoodData, MaterialData, KeyData, RecipeData, SpecialData,
/// MountData or CoinData. An unknown heading gives a blank ItemClass.
/// </summary>
[Serializable]
public class ItemData : MonoBehaviour
{
	public static ItemClass getItemData(string nCode)
	{
		switch (Stringf.getHeading(nCode))
		{
			case "w":
				return WeaponData.getData(nCode);
			case "a":
				return ArmorData.getData(nCode);
			case "c":
				return AccessoryData.getData(nCode);
			case "b":
				return BootData.getData(nCode);
			case "t":
				return TrinketData.getData(nCode);
			case "p":
				return PetData.getData(nCode);
			case "f":
				return FieldData.getData(nCode);
			case "d":
				return FoodData.getData(nCode);
			case "m":
				return MaterialData.getData(nCode);
			case "k":
				return KeyData.getData(nCode);
			case "r":
				return RecipeData.getData(nCode);
			case "s":
				return SpecialData.getData(nCode);
			case "o":
				return MountData.getData(nCode);
			case "n":
				return CoinData.getData(nCode);
		}
		return new ItemClass();
	}

	public static string getName(string nCode)
	{
		return getItemData(nCode).name;
	}

	public static int getLv(string nCode)
	{
		return getItemData(nCode).lv;
	}
}
