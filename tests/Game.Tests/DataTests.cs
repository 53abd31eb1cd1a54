// Jobs of the data tables: an item code answers from its table in the game's language
// (PlayerPrefs "language": 0 Thai, 1 English), unknown codes, recipes, the quiz data.
using System.Collections;
using UnityEngine;
using Xunit;

public class ItemTableTests
{
    /// <summary>
    /// The language is set before each lookup, so each returned item carries the text of the
    /// language asked for.
    /// </summary>
    static ItemClass Item(string code, int language)
    {
        PlayerPrefs.SetInt("language", language);
        return ItemData.getItemData(code);
    }

    [Fact]
    public void WeaponCodeGivesItsStatsAndTextInThaiAndEnglish()
    {
        var th = Item("w_wlf10", 0);
        // The tuple checks name, level, price, weight, first attribute and type at once.
        Assert.Equal(("Falchion", 12, 300, 2, 12, "equipWeapon"), (th.name, th.lv, th.price, th.weight, th.att[0], th.cType));
        Assert.Equal("ดาบโค้งพื้นฐานของหมาป่า", th.des);
        Assert.Equal("Wolf's basic curved swords.", Item("w_wlf10", 1).des);
        // Eight attribute values for this weapon.
        Assert.Equal(new[] { 40, 6, 12, 6, 6, 6, 12, 0 }, Item("w_shp80", 1).att);
    }

    [Fact]
    public void MountCodeTakesItsThaiTextFromTheMountTableOfTheOtherFile()
    {
        // A mount's Thai text, level and type come from the mount table.
        var th = Item("o_all1", 0);
        Assert.Equal(("มูโป้สีฟ้าสำหรับขี่ ใช้ 1 mana (speed 7)", 30, "mount"), (th.des, th.lv, th.cType));
        Assert.Equal("Blue mupo for riding, required 1 mana. (speed 7)", Item("o_all1", 1).des);
    }

    [Fact]
    public void CoinCodeGivesTheTextOfTheCharacterItSummons()
    {
        var en = Item("n_npc21", 1);
        Assert.Equal(("Lemur Coin", "Coin for summoning Tirgus, the lemur to aid in the battle."), (en.name, en.des));
        Assert.Equal("Coin for summoning Liza, the archaeologist to aid in the battle..", Item("n_npc31", 1).des);
    }

    [Fact]
    public void UnknownCodesGiveWhatTheTablesGiveForThem()
    {
        // An unknown boot code still keeps its boot type, with the name "none" and an empty
        // description.
        var boot = Item("b_zzz9", 1);
        Assert.Equal(("none", "equipBoot", ""), (boot.name, boot.cType, boot.des));
        // An unknown code of this prefix is priced -1000.
        Assert.Equal(-1000, Item("k_zz9", 1).price);
        // A code without a known prefix gives "none" for both name and type.
        Assert.Equal(("none", "none"), (Item("zz_x", 1).name, Item("zz_x", 1).cType));
        Assert.Equal("No Quest Accepted", QuestData.getData(999).name);
    }

    [Fact]
    public void RecipeLookupsGiveTheirIngredients()
    {
        Assert.Equal("d_veg1%3,d_hrb1%1", AlchemistData.getIngredient("f_hpb1"));
        Assert.Equal("d_flr1%1,d_drk1%1", CookingData.getIngredient("d_brd1"));
        Assert.Equal("m_peb1%2,d_spc3%1", GadgetData.getIngredient("f_fwk1"));
        // getName of getCode gives back the recipe code it started from.
        Assert.Equal("r_wlf3", RecipeData.getName(RecipeData.getCode("r_wlf3")));
    }

    [Fact]
    public void QuizDataGivesAQuestionWithItsAnswer()
    {
        var q = UltimateQuizData.GetQuizData(2);
        Assert.Equal(("a", "พ่อสิงโต แม่เสือ"), (q.r, q.a));
        // Quiz index 0 has no question.
        Assert.Null(UltimateQuizData.GetQuizData(0).q);
    }
}
