// The Unity player's part: creates the objects of the lobby scene (the scene the game's files start from)
// and of each level the game loads after it, runs frames on the engine stand-in, then prints the log,
// the levels loaded and what the last frame drew.
//   launcher.exe [frames] [input-script]
// The script's lines: click X Y | point X Y | key K | hold K | release K | type TEXT | frames N (see Engine.RunScript),
// select N: a click on the character standing on lobby slot N (the scene's slot objects tell the
// lobby through selectChar; the engine stand-in has no clicks on 3D objects), enable NAME: the main
// camera's window NAME opens (a click on the town's NPC, whose script no file holds), and pref KEY N:
// a saved preference (Unity keeps PlayerPrefs between runs; the stand-in starts empty).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 60;
        string script = args.Length > 1 ? Path.GetFullPath(args[1]) : null;
        // The game reads launcher_Data/ relative to the working folder, as a Unity player started from its own folder.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

        Engine.LevelLoading += CreateLevelScene;
        CreateLobbyScene();
        if (script != null)
            foreach (var line in File.ReadAllLines(script))
                if (line.Trim().StartsWith("select ")) Camera.main.SendMessage("selectChar", int.Parse(line.Trim().Substring(7)));
                else if (line.Trim().StartsWith("enable ")) Enable(line.Trim().Substring(7));
                else if (line.Trim().StartsWith("pref ")) PlayerPrefs.SetInt(line.Trim().Split(' ')[1], int.Parse(line.Trim().Split(' ')[2]));
                else Engine.RunScript(new[] { line });
        Engine.Run(frames);

        Console.WriteLine("== log (" + Time.frameCount + " frames, level '" + Application.loadedLevelName + "') ==");
        foreach (var line in Engine.Log) Console.WriteLine(line);
        Console.WriteLine("== levels loaded: " + string.Join(" > ", Engine.LoadedLevels) + " ==");
        Console.WriteLine("== last frame drew ==");
        foreach (var d in GuiRecorder.LastFrame) Console.WriteLine(d);
        if (Application.QuitRequested) Console.WriteLine("== quit ==");
        return 0;
    }

    /// <summary>
    /// The lobby scene: the network object (connects in its Awake) and, once connected, the altar and the three slot
    /// places the lobby's characters stand on, the preview camera, and the main camera with the
    /// lobby's GUI, its loading screen and an AudioSource.
    /// </summary>
    public static GameObject CreateLobbyScene()
    {
        Game.Init(Game.version);
        // The lobby's character models (Resources prefabs, blank here) carry their animations, the Whale's its mesh Whale_tri.
        foreach (var race in new[] { "Wolf", "Sheep", "Panda", "Chameleon", "Mole", "Whale", "Bat", "Penguin", "Monkey", "Rabbit", "Cat", "Bison" })
        {
            var model = (GameObject)Resources.Load("GameAssets/Characters/Lobby/viewChar/" + race, typeof(GameObject));
            if (!model.animation) model.AddComponent<Animation>();
            if (race == "Whale" && !model.transform.Find("Whale_tri")) Part(model, "Whale_tri");
        }
        var listener = new GameObject("NetworkListener").AddComponent<PhotonListener>();
        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        camera.AddComponent<AudioSource>();
        // The lobby is entered connected and logged in (its Start asks the server for the slots at
        // once): frames until the player's data has come, then the lobby's own objects.
        var login = camera.AddComponent<PlayerLogin>();
        for (int i = 0; i < 10 && !login.LoggedIn; i++) Engine.Run(1);
        var altar = new GameObject("HeroesAltar");
        camera.AddComponent<LoadingGui>();
        var lobby = camera.AddComponent<LobbyGui>();
        lobby.createObject1 = Place("Slot1", altar, -2f);
        lobby.createObject2 = Place("Slot2", altar, 0f);
        lobby.createObject3 = Place("Slot3", altar, 2f);
        lobby.createCam = new GameObject("CreateCamera");
        lobby.createCam.AddComponent<Camera>();
        lobby.createCamTexture = new RenderTexture(256, 256, 24);
        return camera;
    }

    /// <summary>
    /// The objects of a camp or city level (G3x, T5x) or a mission level (Mxxx), as its scene would hold them
    /// (Engine.LevelLoading): the main camera with the windows the level's code looks up on it, the ground and
    /// the start point; in a mission the level's controller (the class named like the level) and the prefabs
    /// (blank here) of the characters it makes, and for the forest its spawn points and fungi. The network
    /// object stays. No file holds a town's controller: nothing makes the player's character in a town.
    /// </summary>
    public static void CreateLevelScene(string level)
    {
        bool mission = level.StartsWith("M");
        if (!mission && !level.StartsWith("G3") && !level.StartsWith("T5")) return;
        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        camera.AddComponent<AudioSource>();
        camera.AddComponent<LoadingGui>();
        camera.AddComponent<PlayerCameraControl>();
        camera.AddComponent<GameGui>();
        camera.AddComponent<CameraEffect>();
        if (mission)
        {
            camera.AddComponent<StoryGui>();
            camera.AddComponent<ChangeGui>();
            camera.AddComponent<CompleteGui>().enabled = false;
            var race = typeof(Game).Assembly.GetType(CharacterData.current.Type);
            if (race != null) Prefab("Heroes", race.Name, race);
            // The shield that the drink and spawn effect's prefab holds.
            var drink = (GameObject)Resources.Load("GameAssets/Effects/DrinkEffect");
            if (!drink.GetComponent<rainbowShield>()) drink.AddComponent<rainbowShield>();
        }
        else
        {
            var missions = camera.AddComponent<MissionGui>();
            // A camp's board offers its chapters' missions (guild), a city's the town missions.
            missions.mType = level.StartsWith("G") ? eMissionGuiType.guild : eMissionGuiType.town;
            missions.enabled = false;
            camera.AddComponent<AuctionGui>().enabled = false;
        }
        var controller = typeof(Game).Assembly.GetType(level);
        if (controller != null) camera.AddComponent(controller);
        new GameObject("Floor").AddComponent<BoxCollider>().size = new Vector3(200f, 1f, 200f);
        new GameObject("StartPoint1").transform.position = new Vector3(0f, 1.1f, 0f);
        if (level == "M921_AncientForest1")
        {
            // The forest's fungi before the start point, where its spawn points also are, and its two mana pillars.
            var fungon = Prefab("Plants", "Fungon", typeof(Fungon));
            var fungko = Prefab("Plants", "Fungko", typeof(Creature));
            fungon.GetComponent<CharacterControl>().hp = fungko.GetComponent<CharacterControl>().hp = 1;
            for (int i = 1; i <= 9; i++) new GameObject("SpawnPoint" + i).transform.position = new Vector3(0f, 1f, 6f);
            for (int i = 1; i <= 2; i++) new GameObject("ManaPillar" + i).transform.position = new Vector3(8f * i - 12f, 1f, 6f);
            for (int i = 0; i < 3; i++) ((GameObject)UnityEngine.Object.Instantiate(fungon, new Vector3(i - 1f, 1f, 3f), Quaternion.identity)).layer = 12;
        }
    }

    // A character's prefab as its asset would hold it (the asset named like its type, else a variant of it, such as
    // BarrelBot1): its tag, controller, CharacterControl with its type, its script with the effects it names (from its
    // Effects folder, see Effect), animation and sound; a hero's model holds its two weapon parts (CharacterControl's
    // mWep1 and mWep2), the Whale's its mesh Whale_tri, the Panda's three steps' effect its trails; the Mole's bots
    // are built beside it.
    public static GameObject Prefab(string folder, string type, Type script, string asset = null)
    {
        string path = "GameAssets/Characters/" + folder + "/" + type + "/";
        var prefab = (GameObject)Resources.Load(path + (asset ?? type), typeof(GameObject));
        if (!prefab.GetComponent<CharacterControl>())
        {
            foreach (var t in new[] { typeof(CharacterController), typeof(CharacterControl), script, typeof(Animation), typeof(AudioSource) })
                prefab.AddComponent(t);
            if (folder == "Heroes")
            {
                prefab.GetComponent<CharacterControl>().mWep1 = Part(prefab, "weapon1");
                prefab.GetComponent<CharacterControl>().mWep2 = Part(prefab, "weapon2");
            }
            if (type == "Whale") Part(prefab, "Whale_tri");
            if (type == "Panda") // the three steps' effect: a trail a step
                for (int i = 1; i <= 3; i++) Part(Effect(path + "Effects/threeStep"), "fxNode" + i).AddComponent<TrailRenderer>();
            if (type == "Mole")
                for (int lv = 1; lv <= 4; lv++)
                {
                    Prefab("Robots", "BarrelBot", typeof(BarrelBot), "BarrelBot" + lv);
                    Prefab("Robots", "AutoGyroGun", typeof(AutoGyroGun), "AutoGyroGun" + lv);
                }
        }
        prefab.GetComponent<CharacterControl>().Type = asset ?? type;
        prefab.tag = folder == "Heroes" ? "Player" : "Enemy";
        foreach (var e in Effects)
            if (e.Key.StartsWith(type + "/")) Effect(path + "Effects/" + e.Key.Substring(type.Length + 1), e.Value);
        // A field named mX holds what the script makes itself (mSwallowObject, mGrandMark): the asset leaves it empty.
        foreach (var f in script.GetFields())
            if (f.FieldType == typeof(GameObject) && f.GetValue(prefab.GetComponent(script)) == null && !(f.Name[0] == 'm' && char.IsUpper(f.Name[1])))
                f.SetValue(prefab.GetComponent(script), Effect(path + "Effects/" + f.Name));
        return prefab;
    }

    // The effects a race's code names (by its script's fields or loading them from its Effects folder) and looks a
    // component up on, with the scripts their prefabs carry beside Effect's rule: a shot that its own script flies
    // (Shot), a mine (Trap), the scripts of a shot or effect, the Mole's falling shell.
    static readonly Dictionary<string, Type[]> Effects = new Dictionary<string, Type[]>
    {
        { "Chameleon/nAttack", Shot(typeof(Chameleon_nAttack)) },
        { "Chameleon/bugSlayer_eye", new Type[0] },
        { "Chameleon/castRing", new Type[0] },
        { "Mole/nAttack_fire", new[] { typeof(Rigidbody) } },
        { "Mole/stunGrenade", Shot(typeof(Mole_stunGrenade)) },
        { "Mole/mine1", Trap(typeof(Mole_mine)) }, { "Mole/mine2", Trap(typeof(Mole_mine)) },
        { "Mole/mine3", Trap(typeof(Mole_mine)) }, { "Mole/mine4", Trap(typeof(Mole_mine)) },
        { "Mole/stunMine1", Trap(typeof(Mole_stunMine)) }, { "Mole/stunMine2", Trap(typeof(Mole_stunMine)) },
        { "Monkey/fireBall1", new[] { typeof(ProjectileControl) } },
        { "Penguin/manaMissile_fire", Shot(typeof(Penguin_manaMissile)) },
        { "Sheep/nAttack", new[] { typeof(ProjectileControl) } },
        { "Sheep/holylight_ring", new Type[0] },
        { "Sheep/redSeal", new Type[0] },
        { "Sheep/blueSeal", new Type[0] },
    };

    // A shot that its own script flies: on a trigger and a rigidbody, with ProjectileControl.
    static Type[] Shot(Type script) { return new[] { typeof(SphereCollider), typeof(Rigidbody), typeof(ProjectileControl), script }; }

    // A mine that its own script sets off: on a trigger.
    static Type[] Trap(Type script) { return new[] { typeof(SphereCollider), script }; }

    // An effect's prefab (blank art) with what its code looks up on it: the scripts it carries, and by the rule a
    // shot (it carries ProjectileControl or its name ends in fire) flies by ProjectileControl at 15 m/s, any other
    // effect plays by EffectControl and its Animation.
    static GameObject Effect(string path, params Type[] carries)
    {
        var effect = (GameObject)Resources.Load(path, typeof(GameObject));
        if (effect.GetComponents<Component>().Length > 1) return effect;
        foreach (var t in carries)
            if (effect.AddComponent(t) is Collider) effect.collider.isTrigger = true;
        if (path.EndsWith("fire") || effect.GetComponent<ProjectileControl>())
            (effect.GetComponent<ProjectileControl>() ?? effect.AddComponent<ProjectileControl>()).velocity = new Vector3(0f, 0f, 15f);
        else
        {
            effect.AddComponent<EffectControl>();
            effect.AddComponent<Animation>();
        }
        return effect;
    }

    // A named child of a model (a mesh or a weapon the art holds).
    static GameObject Part(GameObject model, string name)
    {
        var part = new GameObject(name);
        part.transform.parent = model.transform;
        return part;
    }

    // A script's enable line: the main camera's window opens; a window the camera lacks is named in the log.
    static void Enable(string window)
    {
        var gui = (Behaviour)Camera.main.GetComponent(window);
        if (gui) gui.enabled = true;
        else Debug.Log("enable " + window + ": the main camera has no " + window);
    }

    static GameObject Place(string name, GameObject altar, float x)
    {
        var slot = new GameObject(name);
        slot.transform.position = altar.transform.position + new Vector3(x, 0f, 2f);
        return slot;
    }
}

/// <summary>
/// The game's scene before the lobby (in no file): once connected it asks for the player's data
/// and keeps it in PlayerData, whose UID the lobby sends with its requests.
/// </summary>
public class PlayerLogin : MonoBehaviour
{
    public bool LoggedIn;
    void onConnect() { PhotonClient.Connection.OpCustom(22, new Hashtable(), true); }
    void onPDat(Hashtable data) { PlayerData.readHashData(data); LoggedIn = true; }
}
