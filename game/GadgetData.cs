/*
 * Maps a gadgeteer level to the gadget ids that level can build, and maps each gadget id to its
 * ingredient string. Levels 1 to 5 have cumulative lists: each level's array holds the previous
 * level's ids, with its new ids placed at the front. From level 5 upward, a string[] stored in
 * PlayerData.__ex under "gadgetRecipe" replaces the built-in list. Ingredient lookups use the same
 * "craftMat" override table as CookingData.getIngredient, then fall back to a switch here.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GadgetData : MonoBehaviour
{
    /// <summary>
    /// Levels below 5 never consult the override. With no override, a level above 5 matches no case
    /// and returns null, and so does level 0 or a negative level. For example, level 6 without
    /// "gadgetRecipe" yields null, not the level 5 list.
    /// </summary>
    public static string[] getRecipe(int nGadgeteerLv)
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first for advanced gadgets (level >= 5)
        if (nGadgeteerLv >= 5 && PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            object customRecipes = ht["gadgetRecipe"];
            if (customRecipes != null) {
                return (string[])customRecipes;
            }
        }

        // null stays the result for every level outside 1 to 5, so callers receive null rather
        // than an empty array.
        string[] gadgetRecipe = null;

        switch (nGadgeteerLv)
        {
            case 1:
                gadgetRecipe = new string[] { "f_fwk1", "f_fwk2", "f_fwk3", "f_fwk4"};
                break;
            case 2:
                gadgetRecipe = new string[] { "f_bmb1", "f_bmb2", "f_bmb3", "f_bmb4",
                                              "f_fwk1", "f_fwk2", "f_fwk3", "f_fwk4" };
                break;
            case 3:
                // Level 3 adds twelve w_ ids ahead of the level 2 bombs and fireworks.
                gadgetRecipe = new string[] { "w_wlf15", "w_bsn15", "w_pnd15", "w_whl15",
                                              "w_cat15", "w_chm15", "w_rab15", "w_mol15",
                                              "w_mnk15", "w_pgn15", "w_shp15", "w_bat15",
                                              "f_bmb1", "f_bmb2", "f_bmb3", "f_bmb4",
                                              "f_fwk1", "f_fwk2", "f_fwk3", "f_fwk4"};
                break;
            case 4:
                // Level 4 adds p_sbb1 and o_mol2; level 5 below adds o_mol3 in front of this list.
                gadgetRecipe = new string[] { "p_sbb1", "o_mol2",
                                              "w_wlf15", "w_bsn15", "w_pnd15", "w_whl15",
                                              "w_cat15", "w_chm15", "w_rab15", "w_mol15",
                                              "w_mnk15", "w_pgn15", "w_shp15", "w_bat15",
                                              "f_bmb1", "f_bmb2", "f_bmb3", "f_bmb4",
                                              "f_fwk1", "f_fwk2", "f_fwk3", "f_fwk4"};
                break;
            case 5:
                gadgetRecipe = new string[] { "o_mol3", "p_sbb1", "o_mol2",
                                              "w_wlf15", "w_bsn15", "w_pnd15", "w_whl15",
                                              "w_cat15", "w_chm15", "w_rab15", "w_mol15",
                                              "w_mnk15", "w_pgn15", "w_shp15", "w_bat15",
                                              "f_bmb1", "f_bmb2", "f_bmb3", "f_bmb4",
                                              "f_fwk1", "f_fwk2", "f_fwk3", "f_fwk4"};
                break;
        }

        return gadgetRecipe;
    }

    /// <summary>
    /// Follows the same order as CookingData.getIngredient: a per-item entry in the "craftMat"
    /// Hashtable wins, then the switch, then "none".
    /// </summary>
    public static string getIngredient(string nRecipe)
    {
        // MOD[#20]: Dynamic Recipes - check custom recipes first
        if (PlayerData.__ex != null) {
            Hashtable ht = PlayerData.__ex;
            object customRecipes = ht["craftMat"];
            if (customRecipes != null) {
                // Guards the Hashtable indexer, which throws on a null key. A null id reaches the
                // switch, matches nothing, and yields "none".
                if (nRecipe != null) {
                    object ingredient = ((Hashtable)customRecipes)[nRecipe];
                    if (ingredient != null) {
                        return (string)ingredient;
                    }
                }
            }
        }

        string result = "none";
        
        switch (nRecipe)
        {
            case "f_fwk1":
                // Every f_fwk entry takes two m_peb1 plus one other item that differs by variant.
                result = "m_peb1%2,d_spc3%1";
                break;
            case "f_fwk2":
                result = "m_peb1%2,d_veg2%2";
                break;
            case "f_fwk3":
                result = "m_peb1%2,d_veg1%2";
                break;
            case "f_fwk4":
                result = "m_peb1%2,d_spc1%1";
                break;
            case "f_bmb1":
                result = "m_jnk1%1,m_pwd1%1,m_bug1%5";
                break;
            case "f_bmb2":
                result = "m_jnk1%1,m_pwd1%1,m_bug2%2";
                break;
            case "f_bmb3":
                result = "m_jnk1%1,m_pwd1%1,m_wod2%2";
                break;
            case "f_bmb4":
                result = "m_jnk1%1,m_pwd1%1,m_gas2%2";
                break;
            case "w_wlf15":
                // Each w_ id ending in 15 consumes five m_jnk1, m_wmt3, and one of its counterpart
                // ending in 10. m_wmt3 is needed once, except for w_bsn15, which needs two.
                result = "m_jnk1%5,m_wmt3%1,m_bug19%4,w_wlf10%1";
                break;
            case "w_bsn15":
                result = "m_jnk1%5,m_wmt3%2,m_flw3%2,w_bsn10%1";
                break;
            case "w_pnd15":
                result = "m_jnk1%5,m_wmt3%1,m_fab3%1,w_pnd10%1";
                break;
            case "w_whl15":
                result = "m_jnk1%5,m_wmt3%1,m_flw1%2,m_gle2%2,w_whl10%1";
                break;
            case "w_cat15":
                result = "m_jnk1%5,m_wmt3%1,m_bug20%4,w_cat10%1";
                break;
            case "w_rab15":
                result = "m_jnk1%5,m_wmt3%1,m_flw2%2,m_shl1%2,w_rab10%1";
                break;
            case "w_chm15":
                result = "m_jnk1%5,m_wmt3%1,m_gle2%2,m_bug28%2,w_chm10%1";
                break;
            case "w_mol15":
                result = "m_jnk1%5,m_wmt3%1,m_lth4%1,m_lth3%1,w_mol10%1";
                break;
            case "w_mnk15":
                result = "m_jnk1%5,m_wmt3%1,m_amt3%4,w_mnk10%1";
                break;
            case "w_pgn15":
                result = "m_jnk1%5,m_wmt3%1,m_crs4%1,w_pgn10%1";
                break;
            case "w_shp15":
                result = "m_jnk1%5,m_wmt3%1,m_flw4%4,w_shp10%1";
                break;
            case "w_bat15":
                result = "m_jnk1%5,m_wmt3%1,w_bat10%1,m_crs1%1";
                break;
            case "p_sbb1":
                result = "m_mcn1%2,m_mcn2%5,m_mcn6%2,m_gle3%5,m_wod2%12,m_jnk5%3";
                break;
            case "o_mol1":
                result = "m_gle3%1,m_jnk5%1,m_wmt14%1";
                break;
            case "o_mol2":
                // Large counts are plain integers after '%'. Here m_jnk5%12 asks for twelve units
                // within an eight-entry list.
                result = "m_mcn7%4,m_mcn9%4,m_gle3%10,m_swp8%3,m_mcn3%10,m_jnk5%12,m_mcn1%4,m_kbt1%12";
                break;
            case "o_mol3":
                result = "m_wmt2%4,m_mcn6%4,m_mcn8%4,m_mcn11%4,m_mcn12%4,k_stm1%12,m_jnk2%12,m_jnk3%12";
                break;
        }
        
        return result;
    }
}
