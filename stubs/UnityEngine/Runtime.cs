// Unity engine stand-in: the frame loop (class Engine), coroutines, Invoke, messages by reflection,
// Instantiate's deep copy, Destroy at the end of the frame, level loads, Time, Application, Debug, PlayerPrefs.
// The player and the tests drive it: Engine.Frame() / Engine.Run(n); Engine.Log holds Debug output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static GameObject constructing;
        static string pendingLevel;
        static int pendingLevelIndex = -1;
        static readonly List<string> levelNames = new List<string>();
        static double clock;

        /// <summary>Everything Debug.Log* wrote, in order ("Log: ...", "Error: ...", "Warning: ...").</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Every level Application.LoadLevel/LoadLevelAsync asked for, in order.</summary>
        public static readonly List<string> LoadedLevels = new List<string>();
        /// <summary>Seconds each frame advances Time.time by.</summary>
        public static float FrameTime = 0.02f;
        /// <summary>When set, Debug output is also written here as it happens.</summary>
        public static TextWriter Echo;
        /// <summary>Raised with a loaded level's name once the old scene has ended, before OnLevelWasLoaded: the player builds the level's objects (the scenes are not written).</summary>
        public static event Action<string> LevelLoading;

        internal static void Register(GameObject go) => scene.Add(go);
        internal static IEnumerable<GameObject> SceneObjects() { foreach (var go in scene.ToArray()) if (!go.destroyed) yield return go; }

        /// <summary>Ends every object, queue and clock: a fresh empty scene (tests call it between cases).</summary>
        public static void Reset()
        {
            foreach (var go in scene.ToArray()) go.destroyed = true;
            scene.Clear(); destroyQueue.Clear(); Log.Clear(); LoadedLevels.Clear();
            pendingLevel = null; pendingLevelIndex = -1;
            Time.time = 0; clock = 0; Time.frameCount = 0; Time.timeScale = 1;
            Application.quitRequested = false;
            InputStandIn.Reset();
            GuiRecorder.Reset();
        }

        /// <summary>Runs an input script: "click X Y" (GUI coordinates, top-left origin), "point X Y" (the pointer
        /// moves there, no button), "key K", "hold K",
        /// "release K" (KeyCode names), "type TEXT", "frames N" (runs N frames); '#' starts a comment.
        /// Input given before a "frames" line takes effect in the first of those frames.</summary>
        public static void RunScript(IEnumerable<string> lines)
        {
            foreach (var raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                int sp = line.IndexOf(' ');
                string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                string[] a = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                switch (cmd.ToLowerInvariant())
                {
                    case "click": InputStandIn.Click(float.Parse(a[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(a[1], System.Globalization.CultureInfo.InvariantCulture)); break;
                    case "point": InputStandIn.Point(float.Parse(a[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(a[1], System.Globalization.CultureInfo.InvariantCulture)); break;
                    case "key": InputStandIn.Key(ParseKey(rest)); break;
                    case "hold": InputStandIn.Hold(ParseKey(rest)); break;
                    case "release": InputStandIn.Release(ParseKey(rest)); break;
                    case "type": InputStandIn.Type(rest); break;
                    case "frames": Run(int.Parse(rest)); break;
                    default: Debug.LogWarning("input script: unknown line '" + line + "'"); break;
                }
            }
        }
        static KeyCode ParseKey(string name) => !int.TryParse(name, out _) && Enum.TryParse(name, true, out KeyCode k) ? k : Input.KeyFromName(name);

        /// <summary>Runs n frames.</summary>
        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }

        /// <summary>One frame: Start, FixedUpdate, Update, Invoke/coroutines, LateUpdate, image effects, OnGUI, end of frame.</summary>
        public static void Frame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            // The game's own fixedDeltaTime is put back to 0.02 every frame in this stub, so a
            // value it sets lasts only until the next frame; Unity keeps the value set.
            Time.fixedDeltaTime = 0.02f;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            Time.realtimeSinceStartup += FrameTime;
            Time.frameCount++;
            InputStandIn.BeginFrame();

            foreach (var b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame in this stub, whatever the frame time; Unity
            // runs it zero or more times a frame to keep pace with fixedDeltaTime.
            foreach (var b in Live()) Call(b, "FixedUpdate");
            Physics.TriggerStep();
            StepCoroutines(w => w is WaitForFixedUpdate);
            foreach (var b in Live()) Call(b, "Update");
            foreach (var b in Live()) StepInvokes(b);
            StepCoroutines(w => !(w is WaitForFixedUpdate) && !(w is WaitForEndOfFrame));
            foreach (var b in Live()) Call(b, "LateUpdate");
            Graphics.RenderCameras();
            GuiRecorder.RunOnGUI(Live().ToList());
            StepCoroutines(w => w is WaitForEndOfFrame);
            EndOfFrame();
            InputStandIn.EndFrame();
        }

        // Enabled behaviours of active scene objects, in creation order.
        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var go in SceneObjects())
            {
                if (!go.active) continue;
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled && !b.destroyed && go.active) yield return b;
            }
        }

        internal static IEnumerable<MonoBehaviour> AllBehaviours() => SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed);

        static void EndOfFrame()
        {
            for (int i = 0; i < destroyQueue.Count; i++)
            {
                var e = destroyQueue[i];
                if (e.Value <= Time.time) { destroyQueue.RemoveAt(i--); DestroyNow(e.Key); }
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel; int index = pendingLevelIndex;
                pendingLevel = null;
                foreach (var go in SceneObjects().ToList())
                    if (!go.transform.root.gameObject.keepOnLoad && go.transform.parent == null) DestroyNow(go);
                Application.loadedLevelName = level;
                Application.loadedLevel = index;
                LevelLoading?.Invoke(level);
                foreach (var b in AllBehaviours().ToList()) Call(b, "OnLevelWasLoaded", index);
            }
        }

        internal static void RequestLevel(string name, int index)
        {
            if (name == null) { name = index < levelNames.Count ? levelNames[index] : index.ToString(); }
            if (index < 0) { index = levelNames.IndexOf(name); if (index < 0) { levelNames.Add(name); index = levelNames.Count - 1; } }
            pendingLevel = name; pendingLevelIndex = index;
            LoadedLevels.Add(name);
        }

        internal static void QueueDestroy(Object obj, float t) => destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (var t in go.transform.SelfAndDescendants().Reverse().ToList())
                {
                    foreach (var c in t.gameObject.components.ToArray()) EndComponent(c);
                    t.gameObject.destroyed = true;
                    scene.Remove(t.gameObject);
                }
                go.transform.SetParentRaw(null);
            }
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c) { EndComponent(c); c.go?.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void EndComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour b)
            {
                if (b.awoken && b.enabled && b.gameObject.active) Call(b, "OnDisable");
                if (b.awoken) Call(b, "OnDestroy");
                b.StopAllCoroutines(); b.CancelInvoke();
            }
            c.destroyed = true;
        }

        // Awake then OnEnable, as AddComponent / Instantiate / a new scene object do.
        internal static void Awaken(Component c)
        {
            if (c is Behaviour b)
            {
                EnsureAwake(b);
                if (b.enabled && b.gameObject.active && !b.destroyed) Call(b, "OnEnable");
            }
        }
        internal static void EnsureAwake(Behaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        // ---- reflection messages ----
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // argCount -1: any arity 0 or 1.
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + ":" + name + ":" + argCount;
            if (methodCache.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var mi in t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
                    int n = mi.GetParameters().Length;
                    if (argCount < 0 ? n <= 1 : n == argCount) { m = mi; break; }
                }
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a message on a component by reflection if it has it; IEnumerator results run as coroutines. Returns whether it had it.</summary>
        public static bool Call(Component target, string message, object arg = null)
        {
            var m = FindMethod(target.GetType(), message, -1);
            if (m == null) return false;
            Invoke(target, m, arg);
            return true;
        }

        static void Invoke(Component target, MethodInfo m, object arg)
        {
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? new object[0] : new[] { Coerce(arg, ps[0].ParameterType) };
            object result;
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return; }
            catch (ArgumentException e) { Debug.LogException(e); return; }
            if (result is IEnumerator r && target is MonoBehaviour mb) StartCoroutine(mb, r, m.Name);
        }

        static object Coerce(object v, Type t)
        {
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            try { return Convert.ChangeType(v, t); } catch { return v; }
        }

        internal static void Send(IEnumerable<GameObject> targets, string message, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var go in targets)
                foreach (var c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    var m = value != null ? FindMethod(c.GetType(), message, 1) ?? FindMethod(c.GetType(), message, 0) : FindMethod(c.GetType(), message, -1);
                    if (m == null) continue;
                    received = true;
                    Invoke(c, m, value);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + message + " has no receiver!");
        }

        internal static Type FindType(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t;
                try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)); } catch { continue; }
                if (t != null) return t;
            }
            return null;
        }

        // ---- Invoke / InvokeRepeating ----
        public class Invocation { public string method; public float at; public float repeat; }

        static void StepInvokes(MonoBehaviour b)
        {
            foreach (var inv in b.invokes.ToArray())
            {
                if (inv.at > Time.time || !b.invokes.Contains(inv)) continue;
                if (inv.repeat > 0) inv.at += inv.repeat; else b.invokes.Remove(inv);
                var m = FindMethod(b.GetType(), inv.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + inv.method + " couldn't be called.");
                else Invoke(b, m, null);
                if (b.destroyed) return;
            }
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine(owner, routine, methodName);
            owner.coroutines.Add(co);
            co.Step();
            return co;
        }

        static void StepCoroutines(Func<object, bool> phase)
        {
            foreach (var b in AllBehaviours().ToList())
            {
                if (!b.gameObject.active) continue;
                foreach (var co in b.coroutines.ToArray())
                {
                    if (co.done) { b.coroutines.Remove(co); continue; }
                    if (co.Ready(phase)) co.Step();
                    if (co.done) b.coroutines.Remove(co);
                }
            }
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A running coroutine: a stack of enumerators (nested coroutines), waiting on what the top one yielded.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal bool done, stopped;
        object waitingOn;
        float resumeAt;
        int yieldedFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner; this.methodName = methodName;
            stack.Push(routine);
            Root = routine;
        }
        internal IEnumerator Root { get; }

        internal bool Ready(Func<object, bool> phase)
        {
            if (stopped) { done = true; return false; }
            if (!phase(waitingOn)) return false;
            if (yieldedFrame == Time.frameCount && !(waitingOn is WaitForEndOfFrame)) return false;
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= resumeAt;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        internal void Step()
        {
            while (true)
            {
                if (stopped || owner.destroyed) { done = true; return; }
                if (stack.Count == 0) { done = true; return; }
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!more) { stack.Pop(); if (stack.Count == 0) { done = true; return; } continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine c && c.done) continue;
                waitingOn = y;
                yieldedFrame = Time.frameCount;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return;
            }
        }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal int frame;
        public bool isDone => Time.frameCount > frame;
        public float progress => isDone ? 1f : 0f;
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        /// <summary>
        /// This stub never resets this on a level load, so it always equals Time.time; Unity counts
        /// from the start of the last level load.
        /// </summary>
        public static float timeSinceLevelLoad => time;
        /// <summary>
        /// No smoothing here, so this is just deltaTime; Unity gives a smoothed average over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
        public static float fixedTime => time;
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        internal static bool quitRequested;
        /// <summary>True once the game called Application.Quit.</summary>
        public static bool QuitRequested => quitRequested;
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        public static bool isEditor => false;
        public static bool isPlaying => true;
        /// <summary>
        /// Always false in this stub, even while a load is pending; Unity reports true while a
        /// level is loading.
        /// </summary>
        public static bool isLoadingLevel => false;
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string unityVersion => "3.5.7f6";
        // The data folder of a player named launcher: <exe folder>/launcher_Data.
        public static string dataPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launcher_Data").Replace('\\', '/');
        /// <summary>
        /// Same folder as dataPath in this stub; Unity gives a separate per-user folder for
        /// persistent data.
        /// </summary>
        public static string persistentDataPath => dataPath;
        public static string temporaryCachePath => Path.GetTempPath();
        public static void LoadLevel(string name) => Engine.RequestLevel(name, -1);
        public static void LoadLevel(int index) => Engine.RequestLevel(null, index);
        public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation { frame = Time.frameCount }; }
        public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation { frame = Time.frameCount }; }
        // The first Quit sends OnApplicationQuit to the scene's objects, as the engine does before it ends.
        public static void Quit()
        {
            bool first = !quitRequested;
            quitRequested = true;
            Debug.Log("Application.Quit");
            if (first) foreach (var b in Engine.AllBehaviours().ToList()) Engine.Call(b, "OnApplicationQuit");
        }
        /// <summary>
        /// Only logs in this stub; Unity opens the URL in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
        /// <summary>
        /// Only logs in this stub and writes no file; Unity saves a screenshot to the given file
        /// name.
        /// </summary>
        public static void CaptureScreenshot(string filename) => Debug.Log("Application.CaptureScreenshot " + filename);
        public static void ExternalCall(string functionName, params object[] args) => Debug.Log("Application.ExternalCall " + functionName);
    }

    public static class Debug
    {
        static void Write(string kind, object message)
        {
            string line = kind + ": " + (message ?? "Null");
            Engine.Log.Add(line);
            Engine.Echo?.WriteLine(line);
        }
        public static void Log(object message) => Write("Log", message);
        public static void Log(object message, Object context) => Write("Log", message);
        public static void LogWarning(object message) => Write("Warning", message);
        public static void LogWarning(object message, Object context) => Write("Warning", message);
        public static void LogError(object message) => Write("Error", message);
        public static void LogError(object message, Object context) => Write("Error", message);
        public static void LogException(Exception exception) => Write("Exception", exception);
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void Break() { }
        /// <summary>
        /// Always false in this stub; Unity gives true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
    }

    // Missing art: every load answers a blank placeholder of the asked type (one per path and type; paths are not
    // case-sensitive, as the engine's: a peer's mount is loaded as WormBugMount_Wolf, the player's as WormBugMount_wolf).
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        // Untyped loads: the kind of asset its folder holds (Shader/, Voices/, Sounds/, Fonts/, GUI and screen
        // textures), else a prefab.
        public static Object Load(string path) => Load(path, KindOf(path));
        static Type KindOf(string path)
        {
            string[] parts = (path ?? "").ToLowerInvariant().Split('/');
            for (int i = parts.Length - 2; i >= 0; i--)
                switch (parts[i])
                {
                    case "shader": case "shaders": return parts[parts.Length - 1].Contains("texture") ? typeof(Texture2D) : typeof(Shader);
                    case "voices": case "sounds": case "sound": case "audio": case "music": return typeof(AudioClip);
                    case "fonts": return typeof(Font);
                    case "screen": case "textures": case "gamegui": return typeof(Texture2D);
                    case "effects": case "particles": case "prefabs": case "characters": return typeof(GameObject);
                }
            return typeof(GameObject);
        }
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            // A path with no asset still gives a blank placeholder in this stub, so the game never
            // sees null; Unity returns null when nothing is found at the path.
            if (!loaded.TryGetValue(key, out var o)) loaded[key] = o = Placeholder.Create(systemTypeInstance, Path.GetFileName(path ?? ""));
            return o;
        }
        /// <summary>
        /// Always empty in this stub; Unity returns every asset found under the path.
        /// </summary>
        public static Object[] LoadAll(string path) => new Object[0];
        public static Object[] LoadAll(string path, Type systemTypeInstance) => new Object[0];
        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object assetToUnload) { }
    }

    static class Placeholder
    {
        internal static Object Create(Type type, string name)
        {
            Object o;
            if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(name, true);
            else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(64, 64);
            else if (type == typeof(RenderTexture)) o = new RenderTexture(64, 64, 0);
            else if (typeof(Component).IsAssignableFrom(type)) o = new GameObject(name, true).AddComponent(type);
            else if (type == typeof(AudioClip)) o = new AudioClip { length = 1f };
            else if (type == typeof(Material)) o = new Material((Shader)null);
            else if (type == typeof(Shader)) o = Shader.Find(name);
            else if (type == typeof(Font)) o = new Font();
            else o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }

    // An asset bundle: a named set of assets (the player or a test fills it; the game loads from it).
    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public Object mainAsset { get; set; }
        /// <summary>Stand-in: builds a bundle from assets (name -> asset).</summary>
        public static AssetBundle Create(params Object[] content)
        {
            var b = new AssetBundle();
            foreach (var a in content) b.assets[a.name] = a;
            if (content.Length > 0) b.mainAsset = content[0];
            return b;
        }
        /// <summary>
        /// The bundle made here holds no assets, so Load on it always gives null; Unity reads the
        /// assets from the file.
        /// </summary>
        public static AssetBundle CreateFromFile(string path) => File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null;
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) => binary == null ? null : new AssetBundle();
        public bool Contains(string name) => name != null && assets.ContainsKey(name);
        public Object Load(string name) => Contains(name) ? assets[name] : null;
        public Object Load(string name, Type type) { var o = Load(name); return type.IsInstanceOfType(o) ? o : null; }
        public Object[] LoadAll() => assets.Values.ToArray();
        public Object[] LoadAll(Type type) => assets.Values.Where(type.IsInstanceOfType).ToArray();
        public void Unload(bool unloadAllLoadedObjects) { assets.Clear(); destroyed = true; }
    }

    // PlayerPrefs in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void DeleteAll() => prefs.Clear();
        /// <summary>
        /// Does nothing: values live only in memory and are lost when the process ends; Unity
        /// writes them to persistent storage.
        /// </summary>
        public static void Save() { }
    }

    public static class QualitySettings
    {
        static int level = 3;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = index;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
        public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static Material skybox { get; set; }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects => true;
        public static bool supportsRenderTextures => true;
        public static string deviceUniqueIdentifier => Environment.MachineName;
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static int systemMemorySize => 4096;
        public static int graphicsMemorySize => 512;
        public static string graphicsDeviceName => "stand-in";
    }

    public static class Screen
    {
        /// <summary>The virtual screen's size (the player may set it).</summary>
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static bool fullScreen { get; set; }
        public static bool lockCursor { get; set; }
        public static bool showCursor { get; set; } = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    // Instantiate: deep copy of a hierarchy and its components' fields; references inside the copied
    // hierarchy point at the copies, others stay shared; arrays, lists and [Serializable] classes are copied.
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>();
            var root = CopyTree(srcGo.transform, null, map);
            root.name = srcGo.name + "(Clone)";
            if (pos.HasValue) root.transform.position = pos.Value;
            if (rot.HasValue) root.transform.rotation = rot.Value;
            foreach (var pair in map.ToList())
                if (pair.Key is Component sc && !(sc is Transform)) Remap((Component)pair.Value, sc, map);
            foreach (var t in root.transform.SelfAndDescendants().ToList())
                foreach (var c in t.gameObject.components.ToArray())
                    if (t.gameObject.active) Engine.Awaken(c);
            return (Object)map[original];
        }

        static GameObject CopyTree(Transform src, Transform parent, Dictionary<object, object> map)
        {
            var sg = src.gameObject;
            var g = new GameObject(sg.name, false) { layer = sg.layer, tag = sg.tag };
            g.activeSelf = sg.activeSelf;
            map[sg] = g; map[src] = g.transform;
            g.transform.SetParentRaw(parent);
            g.transform.localPosition = src.localPosition; g.transform.localRotation = src.localRotation; g.transform.localScale = src.localScale;
            foreach (var c in sg.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)c.ShallowCopy();
                copy.go = g; copy.ResetForClone();
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (var ch in src.children.ToArray()) CopyTree(ch, g.transform, map);
            return g;
        }

        static void Remap(Component copy, Component src, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (!f.IsInitOnly || !f.FieldType.IsValueType) f.SetValue(copy, CopyValue(f.GetValue(src), map, 0));
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : v;
            if (depth > 8) return v;
            if (v is Array a && a.Rank == 1)
            {
                var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            var type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var e in (IList)v) list.Add(CopyValue(e, map, depth + 1));
                return list;
            }
            if (!type.IsValueType && type.IsSerializable && type.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var copy = Activator.CreateInstance(type);
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(Fields)) f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
                return copy;
            }
            return v;
        }
    }
}
