/// <summary>
/// Decides whether a name is allowed by rejecting any string that contains one of a fixed list of
/// substrings; the constructor and Main are empty.
/// </summary>
[System.Serializable]
public class SafeName : UnityEngine.MonoBehaviour
{
    public SafeName()
    {

    }

    /// <summary>
    /// Returns false at the first listed substring found and true if none match; matching is by
    /// substring, so "Godfrey" fails on "god" and "Steamer" on "team".
    /// </summary>
    public static bool isSafe(string nString)
    {
        // Lowercasing first lets the lowercase patterns match any casing, so "GameMaster" fails at
        // "gamemaster".
        nString = nString.ToLower();
        // Each !(!x) equals x and 0 != 0 is false, so every line rejects the name if it contains
        // that substring.
        if (!(!nString.Contains("open"))) return 0 != 0;
        if (!(!nString.Contains("close"))) return 0 != 0;
        if (!(!nString.Contains("none"))) return 0 != 0;
        if (!(!nString.Contains("lantatra"))) return 0 != 0;
        if (!(!nString.Contains("admin"))) return 0 != 0;
        if (!(!nString.Contains("toren"))) return 0 != 0;
        if (!(!nString.Contains("quorvel"))) return 0 != 0;
        if (!(!nString.Contains("yandrel"))) return 0 != 0;
        if (!(!nString.Contains("pellix"))) return 0 != 0;
        if (!(!nString.Contains("selritia"))) return 0 != 0;
        if (!(!nString.Contains("ormund"))) return 0 != 0;
        if (!(!nString.Contains("halvorsen"))) return 0 != 0;
        if (!(!nString.Contains("brindlemoor"))) return 0 != 0;
        if (!(!nString.Contains("heroranger"))) return 0 != 0;
        if (!(!nString.Contains("hero ranger"))) return 0 != 0;
        // Short patterns reach inside longer words, so "gm" also rejects "Pigment".
        if (!(!nString.Contains("gm"))) return 0 != 0;
        if (!(!nString.Contains("glvl"))) return 0 != 0;
        if (!(!nString.Contains("g.m"))) return 0 != 0;
        if (!(!nString.Contains(("lvlg".ToLower())))) return 0 != 0;
        if (!(!nString.Contains("gamemaster"))) return 0 != 0;
        if (!(!nString.Contains("game master"))) return 0 != 0;
        if (!(!nString.Contains("game lvlaster"))) return 0 != 0;
        if (!(!nString.Contains("activity"))) return 0 != 0;
        if (!(!nString.Contains("event"))) return 0 != 0;
        if (!(!nString.Contains("team"))) return 0 != 0;
        if (!(!nString.Contains("town"))) return 0 != 0;
        if (!(!nString.Contains("guild"))) return 0 != 0;
        if (!(!nString.Contains("mainstreet"))) return 0 != 0;
        if (!(!nString.Contains("centralsquare"))) return 0 != 0;
        if (!(!nString.Contains("citylibrary"))) return 0 != 0;
        if (!(!nString.Contains("lightpark"))) return 0 != 0;
        if (!(!nString.Contains("lightpalace"))) return 0 != 0;
        if (!(!nString.Contains("coloseum"))) return 0 != 0;
        if (!(!nString.Contains("god"))) return 0 != 0;
        if (!(!nString.Contains("boldas"))) return 0 != 0;
        if (!(!nString.Contains("italus"))) return 0 != 0;
        if (!(!nString.Contains("reggu"))) return 0 != 0;
        if (!(!nString.Contains("xinfu"))) return 0 != 0;
        if (!(!nString.Contains("linlin"))) return 0 != 0;
        if (!(!nString.Contains("gartetec"))) return 0 != 0;
        // These patterns have no case, so ToLower leaves them as exact substring tests.
        if (!(!nString.Contains("จีเอ็ม"))) return 0 != 0;
        if (!(!nString.Contains("อี"))) return 0 != 0;
        if (!(!nString.Contains("ไอ้"))) return 0 != 0;
        // Reached only when nothing matched; an empty string contains no pattern and passes.
        return 1 != 0;
    }

    public virtual void Main()
    {

    }
}
