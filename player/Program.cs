// The Unity player's part: creates the objects of the lobby scene (the scene the game's files start from),
// runs frames on the engine stand-in, then prints the log and what the last frame drew.
//   launcher.exe [frames] [input-script]
// The script's lines: click X Y | key K | hold K | release K | type TEXT | frames N (see Engine.RunScript),
// and select N: a click on the character standing on lobby slot N (the scene's slot objects tell the
// lobby through selectChar; the engine stand-in has no clicks on 3D objects).
using System;
using System.Collections;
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

        CreateLobbyScene();
        if (script != null)
            foreach (var line in File.ReadAllLines(script))
                if (line.Trim().StartsWith("select ")) Camera.main.SendMessage("selectChar", int.Parse(line.Trim().Substring(7)));
                else Engine.RunScript(new[] { line });
        Engine.Run(frames);

        Console.WriteLine("== log (" + Time.frameCount + " frames, level '" + Application.loadedLevelName + "') ==");
        foreach (var line in Engine.Log) Console.WriteLine(line);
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
        // The lobby's character models (Resources prefabs, blank here) carry their animations.
        foreach (var race in new[] { "Wolf", "Sheep", "Panda", "Chameleon", "Mole", "Whale", "Bat", "Penguin", "Monkey", "Rabbit", "Cat", "Bison" })
        {
            var model = (GameObject)Resources.Load("GameAssets/Characters/Lobby/viewChar/" + race, typeof(GameObject));
            if (!model.animation) model.AddComponent<Animation>();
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
