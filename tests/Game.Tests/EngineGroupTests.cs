// Jobs of the parts that need only the engine: name checks, status resist, mount fallback,
// Audiof.PlayClipAt and the camera image effects, run on the engine stand-in.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and TTOEffects' table are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NameCheckTests
{
    [Fact]
    public void SafeName_PassesCleanNames_RejectsListedWords_AndThrowsOnNull()
    {
        Assert.True(SafeName.isSafe("Lina"));
        Assert.False(SafeName.isSafe("TheADMIN"));
        // An empty name passes here, while SafeWord below rejects empty text.
        Assert.True(SafeName.isSafe(""));
        Assert.Throws<NullReferenceException>(() => SafeName.isSafe(null));
    }

    [Fact]
    public void SafeWord_PassesCleanText_RejectsListedWords_AndRejectsEmptyOrNull()
    {
        Assert.True(SafeWord.isSafe("hello there"));
        Assert.False(SafeWord.isSafe("you Asshole"));
        Assert.False(SafeWord.isSafe(""));
        Assert.False(SafeWord.isSafe(null));
    }
}

public class StatusResistTests : IDisposable
{
    /// <summary>
    /// The working folder is process-wide, so Dispose puts it back.
    /// </summary>
    readonly string oldDir = Environment.CurrentDirectory;
    readonly string dir = Path.Combine(Path.GetTempPath(), "resist-" + Guid.NewGuid().ToString("N"));

    public StatusResistTests()
    {
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        // The table is read once per run; each test starts unread.
        typeof(TTOEffects).GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public void Dispose() { Environment.CurrentDirectory = oldDir; Directory.Delete(dir, true); }

    void Table(params string[] lines)
    {
        Directory.CreateDirectory("launcher_Data/ModelMap");
        File.WriteAllLines("launcher_Data/ModelMap/resist.txt", lines);
    }

    [Fact]
    public void CodesAddUpAcrossTheFiveSlots_WithStarRows()
    {
        // One code may have several rows, and each adds up. A "*" row counts for every status.
        // Poison is 10 + 20 + 5 + 1 + 2 = 38, sleep is 10 + 40 + 5 + 2 = 57, and frost is 5 + 2 =
        // 7.
        Table("# gear", "W1 = poison,sleep : 10", "A1 = poison : 20", "C1 = sleep : 40", "T1 = * : 5", "P1 = poison : 1", "P1 = * : 2");
        Assert.Equal(38, TTOEffects.StatusResist("W1", "A1", "C1", "T1", "P1", "poison"));
        Assert.Equal(57, TTOEffects.StatusResist("W1", "A1", "C1", "T1", "P1", "sleep"));
        Assert.Equal(7, TTOEffects.StatusResist("", "", "", "T1", "P1", "frost"));
    }

    [Fact]
    public void ChanceOver90IsCapped_And100AlwaysResists()
    {
        // W1 alone asks for 95, which is capped at 90. W1 and A1 together reach 100.
        Table("W1 = poison : 95", "A1 = poison : 5");
        UnityEngine.Random.seed = 7;
        int resisted = Enumerable.Range(0, 500).Count(_ => TTOEffects.ShouldResist("W1", "", "", "", "", "poison"));
        UnityEngine.Random.seed = 7;
        // With the same seed, each ShouldResist call matches one draw of Range(0, 100) compared
        // against the capped 90.
        int under90 = Enumerable.Range(0, 500).Count(_ => UnityEngine.Random.Range(0, 100) < 90);
        Assert.Equal(under90, resisted);
        Assert.True(Enumerable.Range(0, 200).All(_ => TTOEffects.ShouldResist("W1", "A1", "", "", "", "poison")));
    }

    [Fact]
    public void NoFileMeansNoResist()
    {
        // Without a resist file every code resists 0 and nothing is resisted.
        Assert.Equal(0, TTOEffects.StatusResist("W1", "A1", "C1", "T1", "P1", "poison"));
        Assert.False(TTOEffects.ShouldResist("W1", "A1", "C1", "T1", "P1", "poison"));
    }
}

public class MountFallbackTests
{
    [Fact]
    public void ExactName_ElseAnotherRaceVariant_ElseNull()
    {
        Engine.Reset();
        var catMount = new GameObject("mount_tiger_cat");
        var bundle = AssetBundle.Create(catMount, new GameObject("mount_horse_wolf"));
        Assert.Same(catMount, TTOMountFallback.Resolve(bundle, "mount_tiger_cat"));
        // There is no panda tiger, so another race's tiger answers. No dragon of any race exists,
        // which gives null and a logged error.
        Assert.Same(catMount, TTOMountFallback.Resolve(bundle, "mount_tiger_panda"));
        Assert.Null(TTOMountFallback.Resolve(bundle, "mount_dragon_bat"));
        Assert.Contains(Engine.Log, l => l.StartsWith("Error: TTOMountFallback: no race variant"));
    }
}

public class PlayClipAtTests
{
    [Fact]
    public void TemporaryObjectPlaysTheClip_AndIsGoneAfterItsLength()
    {
        Engine.Reset();
        var clip = new AudioClip { name = "hit", length = 0.5f };
        var source = Audiof.PlayClipAt(clip, new Vector3(1, 2, 3));
        var temp = GameObject.Find("TempAudio");
        Assert.NotNull(temp);
        Assert.Equal(new Vector3(1, 2, 3), temp.transform.position);
        Assert.True(source.isPlaying);
        Assert.Equal("TempAudio: hit", AudioSource.Played.Last());
        // 20 frames (0.4 s) is within the clip's 0.5 s. The next 10 frames (0.6 s in all) are past
        // it.
        Engine.Run(20);
        Assert.NotNull(GameObject.Find("TempAudio"));
        Engine.Run(10);
        Assert.Null(GameObject.Find("TempAudio"));
    }
}

public class ImageEffectTests
{
    static GameObject Camera(out CameraEffect effects)
    {
        Engine.Reset();
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        effects = cam.AddComponent<CameraEffect>();
        Engine.Run(1);
        // The blits of the first frame are dropped, so LastBlit sees only what the test adds.
        Graphics.Blits.Clear();
        return cam;
    }

    static BlitRecord LastBlit(string shader) => Graphics.Blits.Last(b => b.Material != null && b.Material.shader.name == shader);

    [Fact]
    public void CameraEffect_TimedEffects_SetTheirMaterials_ThenRemoveThemselves()
    {
        var cam = Camera(out var effects);
        effects.AddColorRamp("redRamp", "centerMask", 1f, new Vector4(0f, 1f, 1f, 1f));
        effects.AddScreenWarp(0.5f, "ringMask", 2f, new Vector4(0f, 1f, 1f, 1f));
        effects.AddMotionBlur(9f, 9f, 9f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 1f, 1f, 1f));
        // The counter holds one per running timed effect and returns to 0 when they remove
        // themselves.
        Assert.Equal(3, effects.curCameraEffect);
        Engine.Run(75);   // 1.5 s: in the hold phase

        var ramp = LastBlit("ColorRamp").Material;
        Assert.Equal("redRamp", ramp.GetTexture("_RampTex").name);
        Assert.Equal("centerMask", ramp.GetTexture("_RampMask").name);
        Assert.Equal(1f, ramp.GetFloat("_RampColor"));
        var warp = LastBlit("ScreenWarp").Material;
        Assert.Equal(0.5f, warp.GetFloat("_Warp"));
        Assert.Equal(2f, warp.GetFloat("_MaskScale"));
        Assert.Equal("ringMask", warp.GetTexture("_MaskTex").name);
        var blur = LastBlit("MotionBlur").Material;
        Assert.Equal(0.95f, blur.GetFloat("_Blur"), 4);
        Assert.Equal(0.91f, blur.GetFloat("_BlurScale"), 4);
        Assert.Equal(0.18f, blur.GetFloat("_ColorBleed"), 4);
        Assert.Contains(Graphics.Blits, b => b.Material != null && b.Material.shader.name == "BloomConeTap");

        // 155 frames in all is 3.1 s.
        Engine.Run(80);   // past easeOut at 3 s
        Assert.Null(cam.GetComponent<ColorRamp>());
        Assert.Null(cam.GetComponent<ScreenWarp>());
        Assert.Null(cam.GetComponent<MotionBlur>());
        Assert.Equal(0, effects.curCameraEffect);
    }

    [Fact]
    public void GrayscaleAndEdgeDetect_PassTheirSettingsToTheShader()
    {
        var cam = Camera(out _);
        var gray = cam.AddComponent<GrayscaleEffect>();
        gray.shader = Shader.Find("Hidden/Grayscale Effect");
        gray.textureRamp = new Texture2D(256, 1) { name = "grayRamp" };
        gray.rampOffset = 0.25f;
        var edge = cam.AddComponent<EdgeDetectEffect>();
        edge.shader = Shader.Find("Hidden/Edge Detect X");
        Engine.Run(1);

        var g = LastBlit("Hidden/Grayscale Effect").Material;
        Assert.Equal("grayRamp", g.GetTexture("_RampTex").name);
        Assert.Equal(0.25f, g.GetFloat("_RampOffset"));
        // The threshold was never set, so this is its default.
        Assert.Equal(0.04f, LastBlit("Hidden/Edge Detect X").Material.GetFloat("_Treshold"), 5);

        var bare = cam.AddComponent<EdgeDetectEffect>();   // no shader: Start turns it off
        Engine.Run(1);
        Assert.False(bare.enabled);
    }
}
