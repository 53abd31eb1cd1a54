// TTOModelLoader.cs
// Reads an OBJ file at runtime and builds a Unity mesh, plus pet and gameplay helpers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds a renderable object from an OBJ file and an optional PNG texture, plus static helpers for
/// the owner's monster pet, item-grant caps, summon slots and actor numbers. Load parses positions,
/// UVs and faces into fresh unshared vertices, triangulates each face, picks the first available
/// shader, and caches the Mesh and Material per OBJ path so later loads of that path only wrap them
/// in a new GameObject. The pet helpers all go through the owner's CharacterControl.mPet:
/// EquipMonsterPet sets it, ClearCurrentPet destroys it, and HidePet and ShowPet swap its
/// renderers' materials between Transparent/Diffuse and Diffuse. Every public helper catches its
/// own exceptions and returns null, false, 0, a base number, or nothing instead of throwing.
/// </summary>
public static class TTOModelLoader
{
    public static GameObject Load(string objPath, string pngPath)
    {
        try
        {
            // A missing file returns null before the cache is checked, so a cached model cannot be
            // reused once its source file is gone.
            if (objPath == null || !File.Exists(objPath)) return null;

            // Reuse the built Mesh and Material per source path.
            Mesh     cachedMesh;
            Material cachedMat;
            // Unity's overloaded null test treats a destroyed Mesh or Material as null, so a
            // destroyed cache entry causes a full rebuild. On a hit, pngPath is not read: the
            // material keeps the texture from the first build for this path, and every object made
            // from the path shares that Mesh and Material.
            if (_meshCache.TryGetValue(objPath, out cachedMesh) && cachedMesh != null
                && _matCache.TryGetValue(objPath, out cachedMat) && cachedMat != null)
            {
                var go = new GameObject("TTOModel");
                var mf = (MeshFilter)go.AddComponent(typeof(MeshFilter));
                mf.sharedMesh = cachedMesh;
                var mr = (MeshRenderer)go.AddComponent(typeof(MeshRenderer));
                mr.sharedMaterial = cachedMat;
                return go;
            }

            // srcVerts and srcUVs hold the file's indexed data. outVerts and outUVs get one entry
            // per emitted face corner and stay the same length, and faceList indexes into them.
            var srcVerts   = new List<Vector3>();
            var srcUVs     = new List<Vector2>();
            var outVerts   = new List<Vector3>();
            var outUVs     = new List<Vector2>();
            var faceList   = new List<int>();

            string[] lines = File.ReadAllLines(objPath);

            char[] split1 = new char[] { ' ' };
            char[] split2 = new char[] { '/' };
            for (int li = 0; li < lines.Length; li++)
            {
                string L = lines[li];
                // Blank and one-character lines are skipped. Lines such as "vn" normals match none
                // of the branches below and are ignored.
                if (L == null || L.Length < 2) continue;
                char c0 = L[0];
                char c1 = L[1];

                if (c0 == 'v' && c1 == ' ')
                {
                    string[] p = L.Split(split1);
                    float[] f  = ParseN(p, 3);
                    // Negate X (mirror); face winding is reversed below to match.
                    srcVerts.Add(new Vector3(-f[0], f[1], f[2]));
                }
                else if (c0 == 'v' && c1 == 't')
                {
                    string[] p = L.Split(split1);
                    float[] f  = ParseN(p, 2);
                    srcUVs.Add(new Vector2(f[0], f[1]));
                }
                else if (c0 == 'f' && c1 == ' ')
                {
                    // Each face token is "v", "v/vt", "v//vn" or "v/vt/vn". sub[0] is the position
                    // index and sub[1], when present and non-empty, is the UV index. OBJ indices
                    // start at 1, so both are shifted to zero-based.
                    string[] p  = L.Split(split1);
                    var vIdx    = new List<int>();
                    var vtIdx   = new List<int>();
                    for (int i = 1; i < p.Length; i++)
                    {
                        if (p[i].Length == 0) continue;
                        string[] sub = p[i].Split(split2);
                        int vi  = int.Parse(sub[0], CultureInfo.InvariantCulture) - 1;
                        // For "v//vn" tokens sub[1] is empty, so the UV index becomes -1 and Emit
                        // writes a zero UV for that corner.
                        int vti = (sub.Length > 1 && sub[1].Length > 0)
                                  ? int.Parse(sub[1], CultureInfo.InvariantCulture) - 1
                                  : -1;
                        vIdx.Add(vi);
                        vtIdx.Add(vti);
                    }
                    // fan triangulation, with reversed winding (i+1 then i) to flip
                    // face orientation after the X-mirror above.
                    for (int i = 1; i + 1 < vIdx.Count; i++)
                    {
                        // A quad with corners 0,1,2,3 emits (0,2,1) when i=1 and (0,3,2) when i=2,
                        // giving two triangles. Faces with fewer than three corners emit nothing.
                        Emit(vIdx[0],        vtIdx[0],        srcVerts, srcUVs, outVerts, outUVs, faceList);
                        Emit(vIdx[i + 1],    vtIdx[i + 1],    srcVerts, srcUVs, outVerts, outUVs, faceList);
                        Emit(vIdx[i],        vtIdx[i],        srcVerts, srcUVs, outVerts, outUVs, faceList);
                    }
                }
            }

            var mesh = new Mesh();
            mesh.vertices  = outVerts.ToArray();
            mesh.uv        = outUVs.ToArray();
            mesh.triangles = faceList.ToArray();
            // No vertex is shared between triangles, so the recalculated normals are per-face and
            // the model shades faceted.
            mesh.RecalculateNormals();
            mesh.RecalculateBounds();

            var outGo = new GameObject("TTOModel");
            var mf2   = (MeshFilter)outGo.AddComponent(typeof(MeshFilter));
            mf2.sharedMesh = mesh;

            var mr2 = (MeshRenderer)outGo.AddComponent(typeof(MeshRenderer));

            // Material selection: first shader found in order of preference.
            string[] shaderPrefs = new string[] {
                "Mobile/Diffuse", "Diffuse", "VertexLit", "Bumped Diffuse",
                "Self-Illumin/Diffuse", "Self-Illumin/VertexLit", "Unlit/Texture", "Specular",
                "Bumped Specular",
            };
            Shader matShader = null;
            string chosenShaderName = "(none)";
            for (int si = 0; si < shaderPrefs.Length; si++)
            {
                matShader = Shader.Find(shaderPrefs[si]);
                if (matShader != null) { chosenShaderName = shaderPrefs[si]; break; }
            }
            // If no preferred shader exists, Shader.Find("Diffuse") is tried again. It is already
            // in the list, so the Material gets whatever that lookup returns.
            var mat = new Material(matShader != null ? matShader : Shader.Find("Diffuse"));
            if (pngPath != null && File.Exists(pngPath))
            {
                byte[] bytes = File.ReadAllBytes(pngPath);
                // The 4x4 size is only a starting size; LoadImage replaces it with the PNG's own
                // dimensions.
                var tex = new Texture2D(4, 4);
                tex.LoadImage(bytes);
                mat.mainTexture = tex;
            }
            mr2.sharedMaterial = mat;

            // Cache the built Mesh/Material on the source path.
            _meshCache[objPath] = mesh;
            // Rebuilding a path that is already cached overwrites both entries; nothing in this
            // class removes entries.
            _matCache[objPath]  = mat;

            Debug.Log("TTOModelLoader built '" + objPath + "' verts=" + outVerts.Count
                      + " tris=" + (faceList.Count / 3) + " shader=" + chosenShaderName + " (cached)");
            return outGo;
        }
        catch (Exception ex)
        {
            Debug.LogError("TTOModelLoader.Load error: " + ex);
            return null;
        }
    }

    // EquipMonsterPet — destroys any currently equipped pet, loads a pet prefab from Resources,
    // strips its scripts/colliders/Rigidbody, sets up PetControl to follow the owner, and writes
    // the pet onto the owner's CharacterControl.
    public static GameObject EquipMonsterPet(string prefabPath, GameObject owner, float scale, string petCode)
    {
        try
        {
            if (owner == null) return null;
            var cc = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
            // Destroy is deferred to the end of the frame, so the old pet can still exist for the
            // rest of this frame alongside the new one.
            if (cc != null && cc.mPet != null) UnityEngine.Object.Destroy(cc.mPet);

            var prefab = (GameObject)Resources.Load(prefabPath, typeof(GameObject));
            if (prefab == null)
            {
                Debug.LogError("EquipMonsterPet: prefab not found " + prefabPath);
                return null;
            }
            var pet = (GameObject)UnityEngine.Object.Instantiate(prefab);

            // Strip scripts/colliders/rigidbody off the pet AND every descendant.
            Component[] stripScripts = pet.GetComponentsInChildren(typeof(MonoBehaviour), true);
            // The true argument includes inactive descendants. PetControl is added only after
            // these arrays are collected, so it is not among the destroyed components.
            for (int i = 0; i < stripScripts.Length; i++)
            {
                Component comp = stripScripts[i];
                if (comp != null) UnityEngine.Object.Destroy(comp);
            }
            Component[] stripColliders = pet.GetComponentsInChildren(typeof(Collider), true);
            for (int i = 0; i < stripColliders.Length; i++)
            {
                Component comp = stripColliders[i];
                if (comp != null) UnityEngine.Object.Destroy(comp);
            }
            Component[] stripRigidbodies = pet.GetComponentsInChildren(typeof(Rigidbody), true);
            for (int i = 0; i < stripRigidbodies.Length; i++)
            {
                Component comp = stripRigidbodies[i];
                if (comp != null) UnityEngine.Object.Destroy(comp);
            }

            // Retag the pet and all its descendants to "Untagged" so tag-keyed lookups
            // resolve to the owner rather than the pet.
            Component[] retagTags = pet.GetComponentsInChildren(typeof(Transform), true);
            // Every Transform is visited, so every GameObject in the hierarchy is retagged. A
            // per-object try keeps one failed assignment from stopping the rest.
            for (int i = 0; i < retagTags.Length; i++)
            {
                Component comp = retagTags[i];
                try
                {
                    ((Transform)comp).gameObject.tag = "Untagged";
                }
                catch { }
            }

            // Uniform scale, optionally overridden by a per-pet scale file.
            float s = scale;
            try
            {
                // The path is relative to the process working directory. The file's trimmed text
                // must parse as a positive invariant-culture float; otherwise the scale argument
                // is kept. For example, a file containing " 0.8 " gives s = 0.8.
                string sp = "launcher_Data/PetScale/" + petCode + ".txt";
                float f;
                if (System.IO.File.Exists(sp) && float.TryParse(System.IO.File.ReadAllText(sp).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f > 0f) s = f;
            }
            catch { }

            pet.transform.localScale = s * UnityEngine.Vector3.one;

            // Auto-follow via the game's pet state machine.
            var pc = (PetControl)pet.AddComponent(typeof(PetControl));
            pc.followType = ePetFollowType.FollowMove;
            pc.followDistance = 1.5f;
            // Init receives the owner after the follow settings are assigned, so the pet starts
            // with FollowMove at 1.5 units.
            pc.Init(owner, 1);

            // Without a CharacterControl the pet is still created and returned, but nothing
            // records it, so ClearCurrentPet and the Hide/Show helpers cannot find it.
            if (cc != null)
            {
                cc.mPet = pet;
                cc.pet = petCode;
            }

            // The logged scale is the argument, not the value possibly overridden from the
            // PetScale file.
            Debug.Log("EquipMonsterPet built '" + petCode + "' from " + prefabPath + " scale=" + scale);
            return pet;
        }
        catch (Exception ex)
        {
            Debug.LogError("EquipMonsterPet error: " + ex);
            return null;
        }
    }

    // ClearCurrentPet — the unequip counterpart for the pet path.
    public static void ClearCurrentPet(GameObject owner)
    {
        try
        {
            if (owner == null) return;
            var cc = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
            // Only the object reference is cleared; the pet code that EquipMonsterPet stored in
            // cc.pet is left unchanged.
            if (cc != null && cc.mPet != null)
            {
                UnityEngine.Object.Destroy(cc.mPet);
                cc.mPet = null;
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("ClearCurrentPet error: " + ex);
        }
    }

    // Alpha tiers.
    public static void SetAlphaTeam(Material m)  { SetA(m, 0.6f); }
    public static void SetAlphaOther(Material m) { SetA(m, 0f); }

    /// <summary>
    /// Only the alpha of the material's main color changes. Whether that shows on screen depends on
    /// the shader reading alpha.
    /// </summary>
    private static void SetA(Material m, float a)
    {
        try
        {
            if (m == null) return;
            Color c = m.color;
            c.a = a;
            m.color = c;
        }
        catch (Exception ex) { Debug.LogError("SetA error: " + ex); }
    }

    // Make the owner's equipped pet translucent: alpha 0.6 when the owner shares the local
    // player's layer, otherwise fully transparent. Visibility-only.
    public static void HidePet(GameObject owner)
    {
        try
        {
            if (owner == null) return;
            var cc = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
            if (cc == null || cc.mPet == null) return;
            // The layer comparison is the only team test here. With no local player, the pet goes
            // to alpha 0.
            float a = (Game.mPlayer != null && owner.layer == Game.mPlayer.layer) ? 0.6f : 0f;
            // Without the includeInactive flag, renderers on inactive children are not collected
            // and keep their materials.
            Component[] rends = cc.mPet.GetComponentsInChildren(typeof(Renderer));
            for (int i = 0; i < rends.Length; i++)
            {
                Component c = rends[i];
                Renderer r = (Renderer)c;
                if (r == null) continue;
                Material[] mats = r.materials; // unshares per-renderer
                for (int j = 0; j < mats.Length; j++)
                {
                    // Materials already on Transparent/Diffuse are skipped, so calling again keeps
                    // their existing alpha even if the layer test would now give a different
                    // value.
                    if (mats[j] == null || mats[j].shader == Shader.Find("Transparent/Diffuse")) continue;
                    Material fresh = new Material(Shader.Find("Transparent/Diffuse"));
                    fresh.mainTexture = mats[j].mainTexture;
                    Color col = fresh.color;
                    col.a = a;
                    fresh.color = col;
                    mats[j] = fresh;
                }
                r.materials = mats;
            }
        }
        catch (Exception ex) { Debug.LogError("HidePet error: " + ex); }
    }

    // Restore the owner's pet materials to opaque Diffuse.
    public static void ShowPet(GameObject owner)
    {
        try
        {
            if (owner == null) return;
            var cc = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
            if (cc == null || cc.mPet == null) return;
            Component[] rends = cc.mPet.GetComponentsInChildren(typeof(Renderer));
            for (int i = 0; i < rends.Length; i++)
            {
                Component c = rends[i];
                Renderer r = (Renderer)c;
                if (r == null) continue;
                Material[] mats = r.materials;
                for (int j = 0; j < mats.Length; j++)
                {
                    // Only materials that HidePet swapped in are replaced. The new Diffuse
                    // material carries over the texture but starts with the shader's default
                    // color, so any earlier tint is not restored.
                    if (mats[j] == null || mats[j].shader != Shader.Find("Transparent/Diffuse")) continue;
                    Material n = new Material(Shader.Find("Diffuse"));
                    n.mainTexture = mats[j].mainTexture;
                    mats[j] = n;
                }
                r.materials = mats;
            }
        }
        catch (Exception ex) { Debug.LogError("ShowPet error: " + ex); }
    }

    // Returns true (and shows a message) when granting the item would exceed a cap.
    public static bool BlockGrantItemAtCap(string code)
    {
        try
        {
            // The item type is read from the first five characters. For example, "f_gld_100" gives
            // head "f_gld", which is checked against PlayerData.Gil.
            if (code == null || code.Length < 5) return false;
            string head = code.Substring(0, 5);
            string msg = null;
            if (head == "f_gld" && PlayerData.Gil >= 999999) msg = "Gil เต็มแล้ว!";
            else if (head == "f_jil" && PlayerData.Jil >= 9999999) msg = "Jil เต็มแล้ว!";
            else if (head == "f_arp" && PlayerData.RP >= 99999) msg = "RP เต็มแล้ว!";
            else if (head == "f_exp" && CharacterData.current != null
                     && CharacterData.current.lv >= Game.maxLevel) msg = "เลเวลเต็มแล้ว!";
            if (msg == null) return false;
            // The message goes to any component on the main camera that handles newGameMessage.
            // With no receiver, DontRequireReceiver suppresses the error and the method still
            // returns true.
            if (UnityEngine.Camera.main != null)
                UnityEngine.Camera.main.SendMessage("newGameMessage", msg,
                    UnityEngine.SendMessageOptions.DontRequireReceiver);
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Asks a ResetCommandBar handler on the main camera, if one exists, to rebuild the command
    /// bar. Without a main camera nothing happens.
    /// </summary>
    public static void RefreshCommandBar()
    {
        try
        {
            if (UnityEngine.Camera.main != null)
                UnityEngine.Camera.main.SendMessage("ResetCommandBar",
                    UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
        catch (Exception ex) { Debug.LogError("RefreshCommandBar error: " + ex); }
    }

    // Ordinal summon slot derived from the summon's type and its position.
    public static int SummonSlot(CharacterControl cc)
    {
        try
        {
            if (cc == null) return 0;
            string ty = cc.Type ?? "";
            int ord;
            switch (ty)
            {
                case "AutoGyroGun1": ord = 1; break;
                case "AutoGyroGun2": ord = 2; break;
                case "AutoGyroGun3": ord = 3; break;
                case "AutoGyroGun4": ord = 4; break;
                case "AutoGyroGun5": ord = 5; break;
                case "BarrelBot1":   ord = 6; break;
                case "BarrelBot2":   ord = 7; break;
                case "BarrelBot3":   ord = 8; break;
                case "BarrelBot4":   ord = 9; break;
                case "BarrelBot5":   ord = 10; break;
                case "WarCapital":   ord = 11; break;
                default:
                {
                    // Unknown summon name: deterministic string-hash ordinal into slots 12..22.
                    int a = 0;
                    // This is a 31-multiplier rolling hash that can wrap past int range. The sign
                    // is then dropped and the value folded into 11 slots starting at 12.
                    for (int k = 0; k < ty.Length; k++) a = a * 31 + ty[k];
                    if (a < 0) a = -a;
                    ord = 12 + a % 11;
                    break;
                }
            }
            // The position defaults to (0,0) if reading the transform throws, so the slot then
            // depends on the type alone.
            int sx = 0, sz = 0;
            try
            {
                UnityEngine.Vector3 p = cc.transform.position;
                sx = UnityEngine.Mathf.RoundToInt(p.x);
                sz = UnityEngine.Mathf.RoundToInt(p.z);
            }
            catch { }
            int sa = sx * 31 + sz * 17;
            if (sa < 0) sa = -sa;
            // The type picks a block of 40 and the rounded position picks the offset inside it.
            // For example, BarrelBot2 (ord 7) at x=3.4, z=-2.6 rounds to 3 and -3, giving sa = 93
            // - 51 = 42, offset 2, and a result of 282.
            return (ord * 40 + sa % 40) % 1000;
        }
        catch { return 0; }
    }

    // For a remote character under a ground lock, zero its force.
    public static void FixRemoteSink(CharacterControl cc)
    {
        try
        {
            // Locally owned characters are skipped, so only remote characters carrying groundLock
            // have myForce cleared.
            if (cc == null || cc.isMine) return;
            if (cc.hasStatus("groundLock"))
            {
                cc.myForce = UnityEngine.Vector3.zero;
            }
        }
        catch { }
    }

    // Actor number for a vortex, derived from its owner id.
    public static int ComputeVortexActorNr(CharacterControl vortexCC)
    {
        try
        {
            if (vortexCC == null) return 190000;
            // For example, ownerID 12345 gives 12345 % 9000 = 3345, so the result is 193345.
            // Non-negative owner ids map into 190000 to 198999.
            return 190000 + vortexCC.ownerID % 9000;
        }
        catch { return 190000; }
    }

    // The live object registered under an actor number, or null when none is.
    public static GameObject ComputeActor(int actorNr)
    {
        try
        {
            var go = PhotonClient.ActorNrList[actorNr] as GameObject;
            // Unity's bool conversion on GameObject turns a destroyed registered object into a
            // plain null. A failing lookup is also caught and gives null.
            return go ? go : null;
        }
        catch { return null; }
    }

    /// <summary>
    /// Reads the first n numeric tokens after the keyword at index 0. Empty tokens from repeated
    /// spaces are skipped, so "v  1 2 3" still yields 1,2,3. Missing values stay 0, and a
    /// non-numeric token throws, which Load's catch turns into a null result.
    /// </summary>
    private static float[] ParseN(string[] p, int n)
    {
        var arr = new float[n];
        int idx = 0, i = 1;
        while (i < p.Length && idx < n)
        {
            if (p[i].Length == 0) { i++; continue; }
            arr[idx++] = float.Parse(p[i], CultureInfo.InvariantCulture);
            i++;
        }
        return arr;
    }

    // Emit one face corner: append its position and UV to the output arrays and its
    // index to the triangle list. Out-of-range indices emit zero.
    private static void Emit(int vi, int ti,
                              List<Vector3> vp, List<Vector2> vu,
                              List<Vector3> ov, List<Vector2> ou,
                              List<int> tr)
    {
        // Both outputs always get exactly one entry per call, so ov and ou stay parallel. An
        // invalid position or UV index gives a zero entry instead of throwing.
        if (vi < 0 || vi >= vp.Count) { ov.Add(Vector3.zero); }
        else                          { ov.Add(vp[vi]); }
        if (ti >= 0 && ti < vu.Count) { ou.Add(vu[ti]); }
        else                          { ou.Add(Vector2.zero); }
        // The new corner's index is the position just appended, so faceList maps one-to-one onto
        // emitted corners.
        tr.Add(ov.Count - 1);
    }

    /// <summary>
    /// These static caches live for the whole program. Both are keyed by the exact objPath string,
    /// so different spellings of the same file are cached separately.
    /// </summary>
    private static readonly Dictionary<string, Mesh> _meshCache = new Dictionary<string, Mesh>();
    private static readonly Dictionary<string, Material> _matCache = new Dictionary<string, Material>();
}
