// The Unity player's part: creates the objects of the lobby scene (the scene the game's files start from)
// and of each level the game loads after it, runs frames on the engine stand-in, then prints the log,
// the levels loaded and what the last frame drew.
//   launcher.exe [frames] [input-script]
// The script's lines: click X Y | point X Y | key K | hold K | release K | type TEXT | frames N (see Engine.RunScript),
// select N: a click on the character standing on lobby slot N (the scene's slot objects tell the
// lobby through selectChar; the engine stand-in has no clicks on 3D objects), enable NAME: the main
// camera's window NAME opens (a click on the town's NPC, whose script no file holds), and pref KEY N:
// a saved preference (Unity keeps PlayerPrefs between runs; the stand-in starts empty), and goto N: the
// transport window (in no file) takes the player to game code N, as the lobby loads its town.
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
                else if (line.Trim().StartsWith("goto ")) { Game.mNextGameCode = int.Parse(line.Trim().Substring(5)); Game.loadNextLevel(); }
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

    // The twelve races in the lobby's order.
    static readonly string[] Races = { "Wolf", "Sheep", "Panda", "Chameleon", "Mole", "Whale", "Bat", "Penguin", "Monkey", "Rabbit", "Cat", "Bison" };

    /// <summary>
    /// The lobby scene: the network object (connects in its Awake) and, once connected, the altar and the three slot
    /// places the lobby's characters stand on, the preview camera, and the main camera with the
    /// lobby's GUI, its loading screen and an AudioSource.
    /// </summary>
    public static GameObject CreateLobbyScene()
    {
        Game.Init(Game.version);
        // The lobby's character models (Resources prefabs, blank here) carry their animations, the Whale's its mesh Whale_tri.
        foreach (var race in Races)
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
    /// (blank here) of the characters it makes (every race's hero), and the spawn points, named objects, placed monsters and own
    /// window that its controller loads and looks up. The network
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
            // Every race's hero, as Resources holds them: the player's and the other players' (Game.createPeer copies theirs).
            foreach (var race in Races) Prefab("Heroes", race, typeof(Game).Assembly.GetType(race));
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
        if (level.StartsWith("M921_AncientForest"))
        {
            // The forest's fungi (hp 1, atk 1; the Fungon's AI fights back) before the start point, where its spawn
            // points also are, and its two mana pillars.
            var fungon = Prefab("Plants", "Fungon", typeof(Fungon));
            var fungko = Prefab("Plants", "Fungko", typeof(Creature));
            fungon.GetComponent<CharacterControl>().hp = fungko.GetComponent<CharacterControl>().hp = 1;
            fungon.GetComponent<CharacterControl>().atk = fungko.GetComponent<CharacterControl>().atk = 1;
            for (int i = 1; i <= 9; i++) new GameObject("SpawnPoint" + i).transform.position = new Vector3(0f, 1f, 6f);
            for (int i = 1; i <= 2; i++) new GameObject("ManaPillar" + i).transform.position = new Vector3(8f * i - 12f, 1f, 6f);
            for (int i = 0; i < 3; i++) ((GameObject)UnityEngine.Object.Instantiate(fungon, new Vector3(i - 1f, 1f, 3f), Quaternion.identity)).layer = 12;
        }
        if (level == "M921_AncientForest2")
        {
            // The inner forest's Funga and its bugs (team 6), which it sends after their kills, and its start camera.
            Actor("Funga", typeof(Creature), 1);
            Actor("ForestBug", typeof(Creature), 1);
            Place("startCamera1", 0f, 4f, -8f);
        }
        if (level == "M924_LostWoods1")
        {
            // The lost woods: the Red Panda and the Duck the player talks to, its spawn points and its bugs.
            Place("RedPanda", -4f, 1f, 4f);
            Place("Duck", 4f, 1f, 4f);
            for (int i = 1; i <= 6; i++) Place("SpawnPoint" + i, 2f * i - 7f, 1f, 10f);
            ((GameObject)UnityEngine.Object.Instantiate(Actor("ForestBug", typeof(Creature), 1), new Vector3(-1f, 1f, 6f), Quaternion.identity)).layer = 13;
            ((GameObject)UnityEngine.Object.Instantiate(Actor("FlowerBug_f", typeof(Creature), 1), new Vector3(1f, 1f, 6f), Quaternion.identity)).layer = 13;
        }
        if (level == "M925_WrathOfTitan2")
        {
            // The titan EarthGod and the robots before the start point, and its spawn points.
            for (int i = 1; i <= 6; i++) Place("SpawnPoint" + i, 2f * i - 7f, 1f, 10f);
            var titan = new[] { "EarthGod", "CamBot", "CutBot", "CarryBot", "FireBot", "MissileBot" };
            for (int i = 0; i < titan.Length; i++)
                ((GameObject)UnityEngine.Object.Instantiate(Actor(titan[i], typeof(Creature), i == 0 ? 100 : 1), new Vector3(2f * i - 5f, 1f, 8f), Quaternion.identity)).layer = 13;
        }
        if (level == "M702_EasternWorldDivide2")
        {
            // The divide's life altar, its spawn points and the bandits, bugs, cactun and camera robot before the start point.
            Place("LifeAltar", -4f, 1f, 0f);
            for (int i = 1; i <= 6; i++) Place("SpawnPoint" + i, 2f * i - 7f, 1f, 10f);
            var divide = new[] { "Cactun", "BanditBug1", "BanditBug2", "BanditBug3", "LionBug_y", "StingBug2_y", "CamBot" };
            var scripts = new[] { typeof(Creature), typeof(Creature), typeof(Creature), typeof(Creature), typeof(LionBug), typeof(StingBug), typeof(Creature) };
            for (int i = 0; i < divide.Length; i++)
                ((GameObject)UnityEngine.Object.Instantiate(Actor(divide[i], scripts[i], 1), new Vector3(2f * i - 6f, 1f, 8f), Quaternion.identity)).layer = 13;
        }
        if (level == "M801_LifeAsAGallonBot")
        {
            // The level's own window in place of GameGui (no file holds its controller, which would make the player).
            UnityEngine.Object.DestroyImmediate(camera.GetComponent<GameGui>());
            camera.AddComponent<M801_LifeAsAGallonBot_gui>();
        }
        if (level.StartsWith("M974_"))
        {
            // The demons' pass and carousel: the event cameras, seven spawn points, the life altar, a Doov
            // before the start point (and Matti on the carousel), recreated by the server at the start.
            var doov = Actor("Doov", typeof(Doov), 1);
            doov.GetComponent<CharacterControl>().atk = 10;
            doov.GetComponent<CharacterControl>().runSpeed = 4f;
            Place("EventCamera1", 0f, 4f, -8f);
            Place("EventCamera2", 0f, 2f, -4f);
            Place("LifeAltar", -4f, 1f, 0f);
            for (int i = 1; i <= 7; i++) Place("SpawnPoint" + i, 2f * i - 8f, 1f, 10f);
            ((GameObject)UnityEngine.Object.Instantiate(doov, new Vector3(0f, 1f, 6f), Quaternion.identity)).layer = 15;
            if (level == "M974_HellCarousel")
                ((GameObject)UnityEngine.Object.Instantiate(Actor("Matti", typeof(Creature), 1), new Vector3(0f, 1f, 12f), Quaternion.identity)).layer = 15;
        }
        if (level == "M993_WindsAmusement")
        {
            // The park: six start points and their spawn points, the event camera, and the GM's Wind God that
            // the first player is turned into: a player's form, tagged Player as the heroes are.
            for (int i = 2; i <= 6; i++) Place("StartPoint" + i, 2f * i - 2f, 1.1f, 0f);
            for (int i = 1; i <= 6; i++) Place("SpawnPoint" + i, 2f * i - 2f, 1.1f, 4f);
            Place("EventCamera1", 0f, 4f, -8f);
            Actor("WindGod_gm", typeof(WindGod_gm), 100).tag = "Player";
        }
        if (level == "M961_DanceAudition")
        {
            // The theatre: the dancer of the player's race, twelve start points on the stage's edge and the
            // marks the dancers run to, the stage camera (its child holds the view) and the curtain.
            var dancer = (GameObject)Resources.Load("GameAssets/Characters/Dancers/" + CharacterData.current.Type + "Dancer", typeof(GameObject));
            if (!dancer.GetComponent<DancerControl>()) { dancer.AddComponent<DancerControl>(); dancer.AddComponent<Animation>(); }
            for (int i = 2; i <= 12; i++) new GameObject("StartPoint" + i).transform.position = new Vector3(2f * i - 2f, 1.1f, 0f);
            for (int i = 1; i <= 12; i++) new GameObject("Marker" + i).transform.position = new Vector3(2f * i - 2f, 1.1f, 6f);
            var theater = new GameObject("TheaterCamera");
            theater.AddComponent<Animation>();
            new GameObject("Camera").transform.parent = theater.transform;
            new GameObject("TheaterCurtain").AddComponent<Animation>();
        }
    }

    // A character's prefab as its asset would hold it (the asset named like its type, else a variant of it, such as
    // BarrelBot1): its tag, controller (standing on the prefab's place, its centre 1 above: the art's pivot is at the
    // feet), CharacterControl with its type, its script with the effects it names (from its Effects folder, see Effect),
    // its AI (see AI), animation and sound; a hero's model holds its two weapon parts (CharacterControl's mWep1 and
    // mWep2), the Whale's its mesh Whale_tri, the Monkey's phoenix armour its mesh, the Panda's three steps' effect its trails; a hero's mounts (see Mounts),
    // the Mole's bots and the Rabbit's contract summons (the common Creature) are built beside it.
    public static GameObject Prefab(string folder, string type, Type script, string asset = null)
    {
        string path = "GameAssets/Characters/" + folder + "/" + type + "/";
        var prefab = (GameObject)Resources.Load(path + (asset ?? type), typeof(GameObject));
        if (!prefab.GetComponent<CharacterControl>())
        {
            foreach (var t in new[] { typeof(CharacterController), typeof(CharacterControl), script, typeof(Animation), typeof(AudioSource) })
                prefab.AddComponent(t);
            prefab.GetComponent<CharacterController>().center = Vector3.up;
            AI(prefab, script);
            if (folder == "Heroes")
            {
                prefab.GetComponent<CharacterControl>().mWep1 = Part(prefab, "weapon1");
                prefab.GetComponent<CharacterControl>().mWep2 = Part(prefab, "weapon2");
                Mounts(type);
            }
            if (type == "Whale") Part(prefab, "Whale_tri");
            if (type == "Bat") // the nightmare's and mind control's rings: their bolts
                foreach (var ring in new[] { "nightmare_ring", "mindControl_ring" }) Part(Effect(path + "Effects/" + ring), "BoltEmitter").AddComponent<BoltEmitter>();
            if (type == "Chameleon") // the fatal strike's hands
                foreach (var hand in new[] { "mount_Hand_L", "mount_Hand_R" }) Part(prefab, hand);
            if (type == "Panda") // the three steps' effect: a trail a step; the raijin ken's hit: its camera
            {
                for (int i = 1; i <= 3; i++) Part(Effect(path + "Effects/threeStep"), "fxNode" + i).AddComponent<TrailRenderer>();
                Part(Part(Effect(path + "Effects/raijinKen_hit"), "Camera"), "effectCamera");
            }
            if (type == "Penguin") Prefab("Elementals", "ManaVortex", typeof(ManaVortex)); // its mana vortex
            if (type == "Rabbit") // the contract's summons
                foreach (var summon in new[] { "LightPanther", "LightLeopard", "LightGolem" })
                    Prefab("Elementals", summon, typeof(Creature));
            if (type == "Mole")
            {
                for (int lv = 1; lv <= 4; lv++)
                {
                    Prefab("Robots", "BarrelBot", typeof(BarrelBot), "BarrelBot" + lv);
                    Prefab("Robots", "AutoGyroGun", typeof(AutoGyroGun), "AutoGyroGun" + lv);
                }
                foreach (string colour in new[] { "r", "g", "b", "k", "w", "t" }) // the King Kaiser of each skin colour
                    Prefab("Robots", "KingKaiser", typeof(KingKaiser), "KingKaiser_" + colour).GetComponent<CharacterControl>().Type = "KingKaiser"; // its type as Game.getPrefab names it
            }
            if (type == "Monkey") // its summons of each form; its phoenix armour's mesh
            {
                Part(Part(Effect(path + "Effects/phoenixArmor"), "phoenixArmor_tri"), "root").AddComponent<SkinnedMeshRenderer>();
                for (int lv = 1; lv <= 4; lv++)
                {
                    Prefab("Elementals", "Phoenix", typeof(Phoenix), "Phoenix" + lv);
                    Prefab("Elementals", "Gadina", typeof(Gadina), "Gadina" + lv);
                    Prefab("Elementals", "Buiten", typeof(Buiten), "Buiten" + lv);
                }
                Prefab("Elementals", "Gaos", typeof(Gaos));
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

    // A hero's mounts whose scripts the files hold, where the game loads them for its race (Game.LoadMount, no mount
    // bundle loaded: GameAssets/Characters/Mounts/<name>, the race lower-cased as CharacterControl.mupoMount names it): the
    // ChampionMount (item all5), the two PvpMounts (all3, all4), the WormBugMount (bug2) and the Mole's MoleTank (mol2);
    // and the effects their scripts load and look a component up on (MountEffects).
    static void Mounts(string race)
    {
        foreach (var e in MountEffects)
            Effect("GameAssets/Characters/Mounts/" + e.Key.Replace("/", "/Effects/"), e.Value);
        string lower = Stringf.getLower(race);
        Mount("ChampionMount_" + lower, typeof(ChampionMount), race);
        Mount("PvpMount1_" + lower, typeof(PvpMount), race);
        Mount("PvpMount2_" + lower, typeof(PvpMount), race);
        Mount("WormBugMount_" + lower, typeof(WormBugMount), race);
        if (race == "Mole") Mount("MoleTank", typeof(MoleTank), race);
    }

    // A mount's prefab as its asset would hold it: the rider on its beast with the rider's two weapon parts (mWep1 and
    // mWep2, as a hero's model), its controller (on its feet, as Prefab's), CharacterControl, its script (a
    // ChampionMount's or PvpMount's attacks are the rider race's: mMountType), animation and sound; a PvpMount's two
    // attack triggers (see Trigger); the WormBugMount's spit (living 2 s), its hit and its goo (with its mesh
    // WormBug_emeraldGoo), which its fields hold, from its folder's Effects.
    static GameObject Mount(string name, Type script, string race)
    {
        var prefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/" + name, typeof(GameObject));
        if (prefab.GetComponent<CharacterControl>()) return prefab;
        foreach (var t in new[] { typeof(CharacterController), typeof(CharacterControl), script, typeof(Animation), typeof(AudioSource) })
            prefab.AddComponent(t);
        prefab.GetComponent<CharacterController>().center = Vector3.up;
        prefab.GetComponent<CharacterControl>().mWep1 = Part(prefab, "weapon1");
        prefab.GetComponent<CharacterControl>().mWep2 = Part(prefab, "weapon2");
        var type = (eMountType)Enum.Parse(typeof(eMountType), race);
        var champion = prefab.GetComponent<ChampionMount>();
        if (champion) champion.mMountType = type;
        var pvp = prefab.GetComponent<PvpMount>();
        if (pvp)
        {
            // Its attacks look the rider race's trigger scripts up on its triggers: PvpMount_<race>_nAttack on the normal
            // attack's, PvpMount_<race>_rAttack on the run attack's (the cat's and chameleon's on the normal attack's).
            // The bat's, mole's and sheep's nAttack scripts are their shots' (PvpMount/Effects/<race>_nAttack_fire: their
            // Awake sets the shot's rigidbody going, they end with its life): no trigger carries them.
            pvp.mMountType = type;
            string n = "PvpMount_" + Stringf.getLower(race) + "_nAttack", r = "PvpMount_" + Stringf.getLower(race) + "_rAttack";
            bool shot = race == "Bat" || race == "Mole" || race == "Sheep", runOnNormal = race == "Cat" || race == "Chameleon";
            pvp.nAttackTriggerList = new[] { Trigger(prefab, "nAttack", shot ? null : n, runOnNormal ? r : null) };
            pvp.rAttackTriggerList = new[] { Trigger(prefab, "rAttack", runOnNormal ? null : r) };
        }
        var worm = prefab.GetComponent<WormBugMount>();
        if (worm)
        {
            worm.cAttack = Effect("GameAssets/Characters/Mounts/WormBugMount/Effects/cAttack");
            worm.cAttack.GetComponent<ProjectileControl>().life = 2f;
            worm.cAttack_hit = Effect("GameAssets/Characters/Mounts/WormBugMount/Effects/cAttack_hit");
            worm.emeralGoo = Effect("GameAssets/Characters/Mounts/WormBugMount/Effects/emeralGoo");
            if (!worm.emeralGoo.transform.Find("WormBug_emeraldGoo")) Part(worm.emeralGoo, "WormBug_emeraldGoo").AddComponent<MeshFilter>();
        }
        return prefab;
    }

    // A PvpMount's attack trigger with the given scripts where the files hold them: a child 1 unit behind the mount's
    // middle (the wolf's, bison's, panda's, whale's and cat's attacks aim a trigger at the mount's place, the others
    // along its facing: either way its 3-unit strike reaches 2 units before the mount).
    static GameObject Trigger(GameObject mount, string name, params string[] scripts)
    {
        var trigger = Part(mount, name);
        trigger.transform.localPosition = new Vector3(0f, 0f, -1f);
        foreach (var s in scripts)
            if (s != null && typeof(Game).Assembly.GetType(s) != null) trigger.AddComponent(typeof(Game).Assembly.GetType(s));
        return trigger;
    }

    // A named object of a level at a place (its start, spawn and event points, its altar).
    static GameObject Place(string name, float x, float y, float z)
    {
        var point = new GameObject(name);
        point.transform.position = new Vector3(x, y, z);
        return point;
    }

    // A monster's or god's prefab where the game loads it for its type (Game.getPrefab), as its asset would
    // hold it: tagged Enemy, its controller (on its feet, as Prefab's), CharacterControl with its type and hp,
    // its script (the common Creature where no file holds its own), its AI (see AI), animation and sound.
    static GameObject Actor(string type, Type script, int hp)
    {
        var prefab = Game.getPrefab(type);
        if (!prefab.GetComponent<CharacterControl>())
        {
            foreach (var t in new[] { typeof(CharacterController), typeof(CharacterControl), script, typeof(Animation), typeof(AudioSource) })
                prefab.AddComponent(t);
            prefab.GetComponent<CharacterController>().center = Vector3.up;
            AI(prefab, script);
        }
        var control = prefab.GetComponent<CharacterControl>();
        control.Type = type;
        control.hp = control.mhp = hp;
        prefab.tag = "Enemy";
        return prefab;
    }

    // The effects a race's code names (by its script's fields or loading them from its Effects folder) and looks a
    // component up on, with the scripts their prefabs carry beside Effect's rule: a shot that its own script flies
    // (Shot), a mine (Trap), the scripts of a shot or effect, the Mole's falling shell.
    static readonly Dictionary<string, Type[]> Effects = new Dictionary<string, Type[]>
    {
        { "Bat/echoes", new[] { typeof(ProjectileControl), typeof(Bat_echoes) } },
        { "Bat/guardian", new[] { typeof(Bat_guardianOfTheNight) } },
        { "Bat/illusion", new[] { typeof(CharacterController), typeof(CharacterControl), typeof(Bat_illusion) } },
        { "Bison/berserkerRush_ring", new Type[0] },
        { "Bison/earthRupture", Shot(typeof(Bison_earthRupture)) },
        { "Cat/supportFire_cannon", new Type[0] },
        { "Cat/supportFire_fire", new[] { typeof(Cat_supportFire) } },
        { "Chameleon/nAttack", Shot(typeof(Chameleon_nAttack)) },
        { "Chameleon/bugSlayer_eye", new Type[0] },
        { "Chameleon/castRing", new Type[0] },
        { "Chameleon/elementalSlayer_eye", new Type[0] },
        { "Chameleon/invisible", new Type[0] },
        { "Chameleon/machineSlayer_eye", new Type[0] },
        { "Chameleon/tailSlayer_eye", new Type[0] },
        { "Mole/nAttack_fire", new[] { typeof(Rigidbody) } },
        { "Mole/stunGrenade", Shot(typeof(Mole_stunGrenade)) },
        { "Mole/mine1", Trap(typeof(Mole_mine)) }, { "Mole/mine2", Trap(typeof(Mole_mine)) },
        { "Mole/mine3", Trap(typeof(Mole_mine)) }, { "Mole/mine4", Trap(typeof(Mole_mine)) },
        { "Mole/stunMine1", Trap(typeof(Mole_stunMine)) }, { "Mole/stunMine2", Trap(typeof(Mole_stunMine)) },
        { "Mole/Mole_chopper", new[] { typeof(AudioSource) } },
        { "Mole/grenadeCluster_fire", new Type[0] },
        { "Mole/missile_fire", Shot(typeof(Mole_missile)) },
        { "Mole/mortarShot_fire", new Type[0] },
        { "Mole/napalm", new[] { typeof(ProjectileControl) } },
        { "Mole/timeNuke1", new[] { typeof(Mole_timeNuke) } }, { "Mole/timeNuke2", new[] { typeof(Mole_timeNuke) } },
        { "Monkey/earthPulse", new[] { typeof(ProjectileControl) } },
        { "Monkey/fireBall1", new[] { typeof(ProjectileControl) } }, { "Monkey/fireBall2", new[] { typeof(ProjectileControl) } },
        { "Monkey/fireBall3", new[] { typeof(ProjectileControl) } }, { "Monkey/fireBall4", new[] { typeof(ProjectileControl) } },
        { "Monkey/gadinaArmor", new Type[0] }, { "Monkey/lavu", new[] { typeof(Monkey_lavu) } },
        { "Monkey/phoenixArmor", new Type[0] },
        { "Penguin/arcticWind_full", new[] { typeof(Penguin_arcticWind) } },
        { "Penguin/fallingFrozen", new[] { typeof(Penguin_iceStar) } },
        { "Penguin/fallingRedStar", new[] { typeof(Penguin_hComet) } },
        { "Penguin/fallingStar", new[] { typeof(Penguin_fStar) } },
        { "Penguin/iceBlock", new[] { typeof(Penguin_iceBlock) } },
        { "Penguin/manaMissile_fire", Shot(typeof(Penguin_manaMissile)) },
        { "Penguin/meteora", new[] { typeof(Penguin_fStar) } },
        { "Penguin/snowMan", new[] { typeof(Penguin_snowMan) } },
        { "Penguin/tornado1", new[] { typeof(Penguin_tornado) } }, { "Penguin/tornado2", new[] { typeof(Penguin_tornado) } },
        { "Penguin/tornado3", new[] { typeof(Penguin_tornado) } },
        { "Penguin/typhoon1", new[] { typeof(Penguin_typhoon) } }, { "Penguin/typhoon2", new[] { typeof(Penguin_typhoon) } },
        { "Penguin/typhoon3", new[] { typeof(Penguin_typhoon) } },
        { "Sheep/nAttack", new[] { typeof(ProjectileControl) } },
        { "Sheep/holylight_ring", new Type[0] },
        { "Sheep/redSeal", new Type[0] },
        { "Sheep/blueSeal", new Type[0] },
        { "Sheep/sealOfAttack", new[] { typeof(Sheep_seal) } }, { "Sheep/sealOfDefense", new[] { typeof(Sheep_seal) } },
        { "Sheep/sealOfEarth", new[] { typeof(Sheep_seal) } }, { "Sheep/sealOfHeaven", new[] { typeof(Sheep_seal) } },
        { "Sheep/edenSanctuary", new[] { typeof(Sheep_edenSanctuary) } },
        { "Whale/castRing", new Type[0] },
        { "Whale/grandTide", new Type[0] },
        { "Whale/heavy", new Type[0] },
        { "Whale/javelin", Shot(typeof(Whale_javelin)) },
    };

    // The effects the mounts' scripts load from their folders' Effects (GameAssets/Characters/Mounts/<folder>/Effects/) and
    // look a component up on, with the scripts their prefabs carry beside Effect's rule: the shots that their own scripts
    // fly, the champion mount's charge rings, the worm bug's goo.
    static readonly Dictionary<string, Type[]> MountEffects = new Dictionary<string, Type[]>
    {
        { "PvpMount/bat_nAttack_fire", Shot(typeof(PvpMount_bat_nAttack)) },
        { "PvpMount/chameleon_nAttack_fire", Shot(typeof(PvpMount_chameleon_nAttack)) },
        { "PvpMount/mole_nAttack_fire", Shot(typeof(PvpMount_mole_nAttack)) },
        { "PvpMount/sheep_nAttack_fire", Shot(typeof(PvpMount_sheep_nAttack)) },
        { "PvpMount/penguin_nAttack_fire", new Type[0] },
        { "PvpMount/mole_rAttack_fire", new Type[0] },
        { "ChampionMount/cAttack1_ring", new Type[0] },
        { "ChampionMount/cAttack2_ring", new Type[0] },
        { "WormBugMount/cAttack", Shot(typeof(WormBugMount_cAttack)) },
        { "WormBugMount/emeralGoo", new[] { typeof(WormBugMount_emeralGoo) } },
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

    // A monster's AI where the files hold one: the class named like its script with _AI (Fungon_AI, LionBug_AI).
    static void AI(GameObject prefab, Type script)
    {
        var ai = typeof(Game).Assembly.GetType(script.Name + "_AI");
        if (ai != null) prefab.AddComponent(ai);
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
