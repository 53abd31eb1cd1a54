// TTOMountFallback.cs
//
// Resolve a mount prefab from an asset bundle by NAME, falling back to another race
// variant of the same mount if that exact variant isn't present.
using System;
using UnityEngine;

public static class TTOMountFallback
{
    // Race tokens tried when substituting a missing variant.
    // Both cases the game asks in: Game.getPrefab through DecodeRace ("_Wolf"), mountRPC ("_wolf").
    private static readonly string[] Races = new string[] {
        "Wolf","Cat","Bat","Bison","Chameleon","Mole","Monkey","Panda","Penguin","Rabbit","Sheep","Whale",
        "wolf","cat","bat","bison","chameleon","mole","monkey","panda","penguin","rabbit","sheep","whale"
    };

    // Resolve the asset named `name` (a mount prefab). Returns the prefab GameObject —
    // the exact one if present, else another race variant, else null.
    public static GameObject Resolve(AssetBundle bundle, string name)
    {
        try
        {
            if (bundle == null || string.IsNullOrEmpty(name)) return null;

            if (bundle.Contains(name))
                return (GameObject)bundle.Load(name, typeof(GameObject));

            // Peel off a trailing _<race> and try every other race of the same base.
            int us = name.LastIndexOf('_');
            if (us > 0)
            {
                string baseName = name.Substring(0, us + 1);
                for (int i = 0; i < Races.Length; i++)
                {
                    string cand = baseName + Races[i];
                    // The requested name is already known to be absent, so it is skipped rather
                    // than checked again.
                    if (cand == name) continue;
                    if (bundle.Contains(cand))
                    {
                        Debug.Log("TTOMountFallback: '" + name + "' not in bundle -> substituting present variant '" + cand + "'");
                        return (GameObject)bundle.Load(cand, typeof(GameObject));
                    }
                }
            }

            // This is also reached for names without a usable underscore, where no substitution is
            // tried.
            Debug.LogError("TTOMountFallback: no race variant found in bundle for '" + name + "'");
            return null;
        }
        catch (Exception ex)
        {
            Debug.LogError("TTOMountFallback.Resolve error: " + ex);
            return null;
        }
    }
}
