// The Unity player's part: creates the objects of the lobby scene (the scene the game's files start from),
// runs frames on the engine stand-in, then prints the log and what the last frame drew.
//   launcher.exe [frames] [input-script]
// The script's lines: click X Y | key K | hold K | release K | type TEXT | frames N (see Engine.RunScript).
using System;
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
        if (script != null) Engine.RunScript(File.ReadAllLines(script));
        Engine.Run(frames);

        Console.WriteLine("== log (" + Time.frameCount + " frames, level '" + Application.loadedLevelName + "') ==");
        foreach (var line in Engine.Log) Console.WriteLine(line);
        Console.WriteLine("== last frame drew ==");
        foreach (var d in GuiRecorder.LastFrame) Console.WriteLine(d);
        if (Application.QuitRequested) Console.WriteLine("== quit ==");
        return 0;
    }

    /// <summary>
    /// The lobby scene: the network object (connects in its Awake), the altar and the three slot
    /// places the lobby's characters stand on, the preview camera, and the main camera with the
    /// lobby's GUI, its loading screen and an AudioSource.
    /// </summary>
    public static GameObject CreateLobbyScene()
    {
        Game.Init(Game.version);
        new GameObject("PhotonListener").AddComponent<PhotonListener>();
        var altar = new GameObject("HeroesAltar");
        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        camera.AddComponent<AudioSource>();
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
