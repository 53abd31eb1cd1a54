/*
 * Gives the recipe ids the alchemist lab unlocks at each level and the ingredient string for each
 * recipe. Both methods use data in PlayerData.__ex when it is present and fall back to fixed
 * tables otherwise. getIngredient takes the ids that getRecipe returns.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AlchemistData : MonoBehaviour
{
	public static string[] getRecipe(int nAlchemistLabLv)
	{
		// The stored alchemyRecipe value is read only from level 5 up and is cast straight to
		// string[]. Below 5, or when that value is null, the fixed table is used.
		if (nAlchemistLabLv >= 5 && PlayerData.__ex != null)
		{
			var recipe = PlayerData.__ex["alchemyRecipe"];
			if (recipe != null) return (string[])recipe;
		}

		var result = new string[0];
		// Each level from 1 to 4 adds one tier, giving 4, 8, 12 and 16 ids. Level 4 also adds four
		// single-tier ids. Level 5 puts four more at the front, for 20.
		switch (nAlchemistLabLv)
		{
			case 1:
				result = new string[4] { "f_hpb1", "f_mpb1", "f_spb1", "f_slb1" }; break;
			case 2:
				result = new string[8] { "f_hpb1", "f_hpb2", "f_mpb1", "f_mpb2", "f_spb1", "f_spb2", "f_slb1", "f_slb2" }; break;
			case 3:
				result = new string[12] { "f_hpb1", "f_hpb2", "f_hpb3", "f_mpb1", "f_mpb2", "f_mpb3", "f_spb1", "f_spb2", "f_spb3", "f_slb1", "f_slb2", "f_slb3" }; break;
			case 4:
				result = new string[16] { "f_hpb1", "f_hpb2", "f_hpb3", "f_mpb1", "f_mpb2", "f_mpb3", "f_spb1", "f_spb2", "f_spb3", "f_slb1", "f_slb2", "f_slb3", "f_kob1", "f_htb1", "f_rmb1", "f_stb1" }; break;
			case 5:
				result = new string[20] { "f_ahb1", "f_amb1", "f_asb1", "f_akb1", "f_hpb1", "f_hpb2", "f_hpb3", "f_mpb1", "f_mpb2", "f_mpb3", "f_spb1", "f_spb2", "f_spb3", "f_slb1", "f_slb2", "f_slb3", "f_kob1", "f_htb1", "f_rmb1", "f_stb1" }; break;
		}
		// Levels outside 1 to 5, and levels above 5 with no stored value, return an empty array.
		return result;
	}

	public static string getIngredient(string nRecipe)
	{
		if (PlayerData.__ex != null)
		{
			// The stored craftMat value is cast to a Hashtable and indexed by recipe id.
			var craftMat = PlayerData.__ex["craftMat"];
			if (craftMat != null && nRecipe != null)
			{
				var ingredient = ((Hashtable)craftMat)[nRecipe];
				if (ingredient != null) return (string)ingredient;
			}
		}

		// An unknown id gets "none". So does a null id, because null matches no string case. Each
		// entry is an id and a number joined by %, for example "d_swd1%3" for f_slb1.
		var result = "none";
		switch (nRecipe)
		{
			case "f_hpb1":
				result = "d_veg1%3,d_hrb1%1"; break;
			case "f_hpb2":
				result = "d_veg3%1,d_hrb1%2"; break;
			case "f_hpb3":
				result = "d_frt3%1,d_hrb1%3"; break;
			case "f_mpb1":
				result = "d_frt1%1,d_hrb2%1"; break;
			case "f_mpb2":
				result = "d_veg4%1,d_hrb2%2"; break;
			case "f_mpb3":
				result = "d_veg5%1,d_hrb2%3"; break;
			case "f_spb1":
				result = "d_veg2%2,d_hrb2%1"; break;
			case "f_spb2":
				result = "d_veg10%4,d_hrb1%1,d_hrb2%1"; break;
			case "f_spb3":
				result = "d_veg7%1,d_hrb1%2,d_hrb2%1"; break;
			case "f_slb1":
				result = "d_swd1%3"; break;
			case "f_slb2":
				result = "d_swd2%2"; break;
			case "f_slb3":
				result = "d_swd3%1"; break;
			case "f_kob1":
				result = "d_hrb1%2,d_hrb2%2,d_veg8%9"; break;
			case "f_htb1":
				result = "d_hrb1%2,d_hrb2%2,d_nut2%12"; break;
			case "f_rmb1":
				result = "d_hrb1%2,d_hrb2%2,d_veg9%6"; break;
			case "f_stb1":
				result = "d_hrb1%2,d_hrb2%2,d_egg3%1"; break;
			case "f_ahb1":
				result = "d_hrb1%2,d_hrb2%2,d_veg11%1"; break;
			case "f_amb1":
				result = "d_hrb1%2,d_hrb2%2,d_veg12%1"; break;
			case "f_asb1":
				result = "d_hrb1%2,d_hrb2%2,d_veg6%1"; break;
			case "f_akb1":
				result = "d_hrb1%2,d_hrb2%2,d_frt4%3"; break;
		}
		return result;
	}

	public static int getVersion()
	{
		return 555;
	}
}
