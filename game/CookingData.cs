/*
 * Supplies the cooking menus for food, drinks and desserts, and the ingredient string for each
 * dish, as static lookups keyed by item id strings. Each getter first checks the shared
 * PlayerData.__ex hashtable for an override under its own key and returns that value unchanged.
 * Only when the table is null or the key is absent does it fall back to the arrays and switch
 * written here. Ingredient strings are comma-separated entries, each an item id and a count joined
 * by '%'. Several entries name other craftable dishes, so one dish can be an input to another.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CookingData : MonoBehaviour
{
    /// <summary>
    /// Returns the food menu. A "craftFood" override must really be a string[]; any other stored
    /// type makes the cast throw InvalidCastException instead of falling back to the built-in list.
    /// </summary>
    public static string[] getFoodRecipe()
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first
        if (PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            // Hashtable's indexer yields null for a missing key, so an absent override falls
            // through to the built-in list rather than throwing.
            object customRecipes = ht["craftFood"];
            if (customRecipes != null) {
                // The cast hands back the stored array itself, so a caller that edits the result
                // also changes what later calls return.
                return (string[])customRecipes;
            }
        }

        // A new array is built on every call, so a caller may modify the fallback list without
        // affecting later calls.
        string[] cookingRecipe =  { "d_brd1", "d_brd2", "d_bun1", "d_bun2", "d_bun3",
                                    "d_snw1", "d_snw2", "d_snw3", "d_snw4", "d_snw5", "d_snw6",
                                    "d_nod2", "d_nod3", "d_nod4", "d_nod5", "d_nod6", "d_nod7", "d_nod8",
                                    "d_spg1", "d_spg2", "d_spg3",
                                    "d_ric2", "d_ric3", "d_ric4", "d_ric5", "d_ric6", "d_ric7", "d_ric8", "d_ric9", "d_ric10",
                                    "d_sld1", "d_sld2", "d_sld3", "d_sld4", "d_sld5",
                                    "d_sop1", "d_sop2", "d_sop3", "d_sop4", "d_sop5", "d_sop6",
                                    "d_met5", "d_met6", "d_met7", "d_met8", "d_met9", "d_met12", "d_met13",
                                    "d_chs1", "d_oil1", "d_oil3", "d_src1", "d_src2", "d_src3"
                                  };
        return cookingRecipe;
    }

    public static string[] getDrinkRecipe()
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first
        if (PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            object customRecipes = ht["craftDrink"];
            if (customRecipes != null) {
                return (string[])customRecipes;
            }
        }

        // The fallback drink menu has four ids, and each of them has a matching case in
        // getIngredient.
        string[] cookingRecipe =  { "d_drk1", "d_drk2", "d_drk3", "d_drk10" };
        return cookingRecipe;
    }

    public static string[] getDessertRecipe()
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first
        if (PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            object customRecipes = ht["craftDessert"];
            if (customRecipes != null) {
                return (string[])customRecipes;
            }
        }

        // Desserts follow the same override-then-fallback order as the other two menus, using the
        // "craftDessert" key.
        string[] cookingRecipe =  { "d_cnd1", "d_dst1", "d_dst3", "d_dst4", "d_dst5",
                                    "d_cak1", "d_cak2", "d_cak3", "d_cak4", "d_dst6", "d_dst7"  };
        return cookingRecipe;
    }
    
    /// <summary>
    /// Returns the ingredient string for one item. Unlike the menus, the "craftMat" override is a
    /// Hashtable that maps item id to ingredient string. The lookup is made per item, so the table
    /// may list only some dishes, and every other id still resolves through the switch below.
    /// GadgetData.getIngredient reads the same key, so one table serves both crafting kinds.
    /// </summary>
    public static string getIngredient(string nItem)
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first
        if (PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            object customRecipes = ht["craftMat"];
            if (customRecipes != null) {
                // The null guard matters because Hashtable's indexer throws ArgumentNullException
                // for a null key. A null id skips past the table, matches no case in the switch,
                // and returns "none".
                if (nItem != null) {
                    object ingredient = ((Hashtable)customRecipes)[nItem];
                    if (ingredient != null) {
                        return (string)ingredient;
                    }
                }
            }
        }

        // "none" is what comes back for any id without a case here: null, unknown ids, and raw
        // ingredients such as d_veg1 that cannot be cooked.
        string result = "none";
        
        switch (nItem)
        {
            case "d_chs1":
                // Example: d_chs1 maps to "d_mlk1%2", one entry meaning two d_mlk1.
                result = "d_mlk1%2";
                break;
            case "d_sop1":
                result = "d_veg1%2,d_veg8%1,d_nut2%1";
                break;
            case "d_sop2":
                result = "d_veg1%2,d_veg11%1,d_nut2%1";
                break;
            case "d_sop3":
                result = "d_grb1%2,d_spc1%1";
                break;
            case "d_sop4":
                result = "d_frt3%1,d_veg10%1,d_nut2%1,d_met1%1,d_spc4%1";
                break;
            case "d_sop5":
                result = "d_veg1%2,d_veg10%1,d_nut2%1,d_met4%1,d_swd1%1";
                break;
            case "d_sop6":
                result = "d_ice1%5,d_drk1%2";
                break;
            case "d_met5":
                result = "d_met1%1,d_spc1%1,d_veg12%1";
                break;
            case "d_met6":
                result = "d_met1%1,d_spc1%4";
                break;
            case "d_met7":
                result = "d_met1%2,d_spc1%4,d_spc2%4";
                break;
            case "d_met8":
                result = "d_met7%1,d_veg11%1,d_veg9%1,d_veg8%2";
                break;
            case "d_met9":
                result = "d_met3%1,d_chs1%1,d_src2%1,d_met2%1,d_sld1%1";
                break;
            case "d_met12":
                result = "d_drk11%1,d_met1%1,d_spc2%1";
                break;
            case "d_met13":
                result = "d_drk11%1,d_met1%1,d_spc1%1";
                break;
            case "d_brd1":
                result = "d_flr1%1,d_drk1%1";
                break;
            case "d_brd2":
                result = "d_flr1%1,d_spc3%1";
                break;
            case "d_bun1":
                result = "d_flr1%2,d_drk1%2";
                break;
            case "d_bun2":
                result = "d_flr1%2,d_spc3%2";
                break;
            case "d_bun3":
                // Recipes can nest. Here d_bun3 needs one d_bun1 and one d_met1. d_bun1 in turn
                // needs "d_flr1%2,d_drk1%2", and each d_drk1 needs "d_veg1%2".
                result = "d_bun1%1,d_met1%1";
                break;
            case "d_snw1":
                result = "d_brd2%1,d_frt2%1,d_nut1%1";
                break;
            case "d_snw2":
                result = "d_brd2%1,d_met6%1,d_chs1%1";
                break;
            case "d_snw3":
                result = "d_brd1%1,d_met5%1,d_veg1%2";
                break;
            case "d_snw4":
                result = "d_brd1%1,d_met7%1,d_chs1%1,d_sld1%1";
                break;
            case "d_snw5":
                // d_snw5 and d_snw6 share every input except the last sauce entry, d_src2 here and
                // d_src3 below.
                result = "d_brd1%1,d_met10%1,d_veg8%1,d_veg9%1,d_src2%1";
                break;
            case "d_snw6":
                result = "d_brd1%1,d_met10%1,d_veg8%1,d_veg9%1,d_src3%1";
                break;
            case "d_nod2":
                result = "d_nod1%1,d_spc4%1";
                break;
            case "d_nod3":
                result = "d_nod1%1,d_veg8%1,d_veg10%1";
                break;
            case "d_nod4":
                result = "d_nod1%1,d_egg1%2,d_oil1%1";
                break;
            case "d_nod5":
                result = "d_nod1%1,d_met1%1,d_oil2%1";
                break;
            case "d_nod6":
                result = "d_nod1%2,d_veg10%4,d_oil3%2,d_spc2%4";
                break;
            case "d_nod7":
                result = "d_snk2%3,d_spc1%3,d_oil1%3";
                break;
            case "d_nod8":
                result = "d_snk2%3,d_spc2%3,d_oil1%3";
                break;
            case "d_spg1":
                result = "d_nod1%5,d_src1%5";
                break;
            case "d_spg2":
                result = "d_nod1%5,d_chs1%2,d_egg1%4";
                break;
            case "d_spg3":
                result = "d_nod1%5,d_met2%1,d_veg5%2";
                break;
            case "d_ric2":
                result = "d_ric1%1,d_egg1%1,d_src1%1";
                break;
            case "d_ric3":
                result = "d_ric1%1,d_veg7%1,d_nut2%1,d_spc1%1";
                break;
            case "d_ric4":
                result = "d_ric1%1,d_veg12%2,d_veg11%1";
                break;
            case "d_ric5":
                result = "d_ric1%1,d_met1%1,d_veg12%1,d_egg1%1";
                break;
            case "d_ric6":
                result = "d_ric1%1,d_met1%1,d_veg10%1,d_egg1%1";
                break;
            case "d_ric7":
                result = "d_ric2%1,d_met5%1,d_spc1%2";
                break;
            case "d_ric8":
                result = "d_ric3%1,d_met4%2,d_spc1%2";
                break;
            case "d_ric9":
                result = "d_ric1%1,d_met6%1,d_met5%1,d_egg1%1,d_nut2%1,d_src1%1";
                break;
            case "d_ric10":
                result = "d_ric1%1,d_egg1%2,d_egg2%1,d_chs1%2";
                break;
            case "d_sld1":
                result = "d_veg1%4";
                break;
            case "d_sld2":
                result = "d_sld1%1,d_frt5%1";
                break;
            case "d_sld3":
                result = "d_sld1%1,d_met4%1,d_swd1%1";
                break;
            case "d_sld4":
                result = "d_sld1%2,d_veg12%2,d_veg2%2,d_veg10%4";
                break;
            case "d_sld5":
                result = "d_veg13%1,d_veg14%1,d_veg15%1";
                break;
            case "d_oil1":
                result = "d_nut1%2";
                break;
            case "d_oil3":
                result = "d_oil1%1,d_veg4%1";
                break;
            case "d_src1":
                result = "d_veg9%1";
                break;
            case "d_src2":
                result = "d_egg1%1";
                break;
            case "d_src3":
                result = "d_veg10%1";
                break;
            case "d_drk1":
                result = "d_veg1%2";
                break;
            case "d_drk2":
                result = "d_veg2%2";
                break;
            case "d_drk3":
                result = "d_frt5%1";
                break;
            case "d_drk10":
                result = "d_frt6%1";
                break;
            case "d_cnd1":
                result = "d_spc3%2";
                break;
            case "d_dst1":
                result = "d_mlk1%1";
                break;
            case "d_dst3":
                // Ingredient ids are not limited to the d_ family; this dessert also takes an m_
                // item.
                result = "m_bug23%1,d_spc3%1";
                break;
            case "d_dst4":
                result = "d_frt1%1,d_dst2%1";
                break;
            case "d_dst5":
                result = "d_brd2%1,d_frt1%1,d_dst2%1,d_nut1%1";
                break;
            case "d_cak1":
                result = "d_flr1%1,d_chs1%1";
                break;
            case "d_cak2":
                result = "d_flr1%1,d_frt5%1,d_dst1%1";
                break;
            case "d_cak3":
                result = "d_cak1%1,d_jar3%1";
                break;
            case "d_cak4":
                result = "d_flr1%1,d_dst2%3";
                break;
            case "d_cak5":
                // This string holds six entries. Counts above one, such as d_flr1%2, mean that
                // many units of that item.
                result = "d_oil1%1,d_nut1%2,d_spc3%1,d_drk1%2,d_flr1%2,d_egg2%1";
                break;
            case "d_cak6":
                result = "d_cak5%3, d_egg3%1";
                break;
            case "d_dst6":
                result = "d_ice1%2,d_mlk1%2,d_dst1%2,d_frt1%2";
                break;
            case "d_dst7":
                result = "d_ice1%2,d_mlk1%2,d_dst1%2,d_jar3%2,d_frt1%2";
                break;
        }
        
        return result;
    }
    
    /// <summary>
    /// Returns a fixed integer and reads no state, including PlayerData.__ex.
    /// </summary>
    public static int getVersion()
    {
        // The value is a constant and does not change with any override.
        return 555;
    }
}
