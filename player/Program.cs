// The Unity player's part: creates the objects of the lobby scene (the scene the game's files start from),
// runs frames on the engine stand-in, then prints the log and what the last frame drew.
//   launcher.exe [frames] [input-script]
// The script's lines: click X Y | key K | hold K | release K | type TEXT | frames N (see Engine.RunScript).
using System;
using System.IO;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 60;
        string script = args.Length > 1 ? Path.GetFullPath(args[1]) : null;
        // The game reads launcher_Data/ relative to the working folder, as a Unity player started from its own folder.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        camera.AddComponent<AudioSource>();
        Add(camera, "LobbyGui");
        Add(camera, "LoadingGui");
        Add(new GameObject("PhotonListener"), "PhotonListener");

        if (script != null) Engine.RunScript(File.ReadAllLines(script));
        Engine.Run(frames);

        Console.WriteLine("== log (" + Time.frameCount + " frames, level '" + Application.loadedLevelName + "') ==");
        foreach (var line in Engine.Log) Console.WriteLine(line);
        Console.WriteLine("== last frame drew ==");
        foreach (var d in GuiRecorder.LastFrame) Console.WriteLine(d);
        if (Application.QuitRequested) Console.WriteLine("== quit ==");
        return 0;
    }

    // The scene's own classes, added when the game assembly has them.
    static void Add(GameObject go, string typeName)
    {
        var type = Type.GetType(typeName + ", Assembly-CSharp");
        if (type == null) { Console.WriteLine("(scene: " + typeName + " is not in the game assembly yet)"); return; }
        go.AddComponent(type);
    }
}
