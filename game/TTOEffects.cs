using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Status-resist table, loaded once on first use.
//
// File: launcher_Data/ModelMap/resist.txt
//   Code = Status1,Status2 : Pct        e.g.  0214 = poison : 25
//   '*' as the status list matches ANY status for that code.
//   Lines starting with '#' are comments.
//
// Resist percentages stack per ailment across weapon, armor, accessory,
// trinket and pet. chance>0 -> resist with that probability; chance>=100 -> always.
public static class TTOEffects
{
    // code -> list of (statuses, pct); a null status list matches any status.
    static Dictionary<string, List<KeyValuePair<string[], int>>> _map;

    static void Ensure()
    {
        // A failed or missing load still leaves an empty map behind, so the file is read at most
        // once per run.
        if (_map != null) return;
        _map = new Dictionary<string, List<KeyValuePair<string[], int>>>();
        try
        {
            string fp = "launcher_Data/ModelMap/resist.txt";
            if (!File.Exists(fp)) { Debug.Log("TTOEffects: no resist.txt (resist disabled)"); return; }
            string[] lines = File.ReadAllLines(fp);
            for (int i = 0; i < lines.Length; i++)
            {
                string ln = (lines[i] ?? "").Trim();
                if (ln.Length == 0 || ln[0] == '#') continue;
                int eq = ln.IndexOf('=');
                // LastIndexOf so the percentage is whatever follows the final colon; the status
                // list must sit between '=' and that colon.
                int colon = ln.LastIndexOf(':');
                // Skips lines with no code before '=' or an empty status part, e.g. "0214 = : 25".
                if (eq <= 0 || colon <= eq + 1) continue;
                string code = ln.Substring(0, eq).Trim();
                string sPart = ln.Substring(eq + 1, colon - eq - 1).Trim();
                int pct;
                if (!int.TryParse(ln.Substring(colon + 1).Trim(), out pct)) continue;
                // Status names are split on commas and trimmed, so "poison, sleep" stores "sleep".
                string[] stats = (sPart == "*") ? null : sPart.Split(',');
                if (stats != null) for (int s = 0; s < stats.Length; s++) stats[s] = stats[s].Trim();
                List<KeyValuePair<string[], int>> lst;
                // Repeated codes append rather than replace, so two lines for one code both count.
                if (!_map.TryGetValue(code, out lst)) { lst = new List<KeyValuePair<string[], int>>(); _map[code] = lst; }
                lst.Add(new KeyValuePair<string[], int>(stats, pct));
            }
            Debug.Log("TTOEffects: loaded resist.txt (" + _map.Count + " codes)");
        }
        catch (Exception e) { Debug.LogError("TTOEffects load error: " + e); _map = new Dictionary<string, List<KeyValuePair<string[], int>>>(); }
    }

    static int Add(string code, string sType)
    {
        if (code == null || code.Length == 0) return 0;
        List<KeyValuePair<string[], int>> lst;
        if (!_map.TryGetValue(code, out lst)) return 0;
        int sum = 0;
        for (int j = 0; j < lst.Count; j++)
        {
            string[] stats = lst[j].Key;
            bool match = (stats == null);
            if (!match)
            {
                for (int k = 0; k < stats.Length; k++)
                    if (stats[k] == sType) { match = true; break; }
            }
            // Several matching entries under one code add up, e.g. "*" at 10 plus "poison" at 25
            // gives 35 for poison.
            if (match) sum += lst[j].Value;
        }
        return sum;
    }

    // Sum of positional resist percentages for one status.
    public static int StatusResist(string weapon, string armor, string accessory, string trinket, string pet, string sType)
    {
        Ensure();
        return Add(weapon, sType) + Add(armor, sType) + Add(accessory, sType) + Add(trinket, sType) + Add(pet, sType);
    }

    // true -> reject the ailment. chance>=100 is ALWAYS resisted; below that the
    // chance is capped at 90.
    public static bool ShouldResist(string weapon, string armor, string accessory, string trinket, string pet, string sType)
    {
        int chance = StatusResist(weapon, armor, accessory, trinket, pet, sType);
        // Negative totals, e.g. gear at -20 plus 10, never resist.
        if (chance <= 0) return false;
        if (chance >= 100) return true;
        if (chance > 90) chance = 90;
        // Random.Range with ints excludes the max, so this yields 0..99; a chance of 90 passes on
        // 90 of the 100 values.
        return UnityEngine.Random.Range(0, 100) < chance;
    }
}
