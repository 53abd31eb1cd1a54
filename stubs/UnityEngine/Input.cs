// Unity engine stand-in: Input and KeyCode, answered from the input stand-in (InputStandIn): queued clicks at
// virtual-screen points (GUI coordinates, top-left origin), key presses, held keys and typed text, each taking
// effect in the next frame, and the pointer moved without a click. Engine.RunScript drives it from script lines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class InputStandIn
    {
        class FrameInput { public Vector2? click, point; public readonly List<KeyCode> keys = new List<KeyCode>(); public string typed = ""; }
        static readonly Queue<FrameInput> pending = new Queue<FrameInput>();
        static FrameInput building;
        static FrameInput current = new FrameInput();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> releasedThisFrame = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> releaseNext = new HashSet<KeyCode>();
        internal static Vector2 mouseGui = new Vector2(0, 0), mouseMoved;

        static FrameInput Next() => building ?? (building = new FrameInput());

        /// <summary>A left click at (x, y) in GUI coordinates (top-left origin) in the next frame.</summary>
        public static void Click(float x, float y) { if (Next().click != null) NextFrame(); Next().click = new Vector2(x, y); }
        /// <summary>The pointer moved to (x, y) in GUI coordinates in the next frame, with no button.</summary>
        public static void Point(float x, float y) => Next().point = new Vector2(x, y);
        /// <summary>A key pressed (down and up) in the next frame.</summary>
        public static void Key(KeyCode key) => Next().keys.Add(key);
        /// <summary>Text typed in the next frame: the focused (last clicked, else first drawn) TextField gets it.</summary>
        public static void Type(string text) => Next().typed += text;
        /// <summary>Holds a key down from the next frame on until Release.</summary>
        public static void Hold(KeyCode key) => held.Add(key);
        public static void Release(KeyCode key) { if (held.Remove(key)) releaseNext.Add(key); }
        /// <summary>Closes the input gathered so far into one frame; later calls go to the frame after it.</summary>
        public static void NextFrame() { if (building != null) pending.Enqueue(building); building = null; }

        internal static void Reset()
        {
            pending.Clear(); building = null; current = new FrameInput(); held.Clear(); releasedThisFrame.Clear(); releaseNext.Clear();
            mouseGui = mouseMoved = new Vector2(0, 0); GuiRecorder.focused = null;
        }
        internal static void BeginFrame()
        {
            NextFrame();
            current = pending.Count > 0 ? pending.Dequeue() : new FrameInput();
            var before = mouseGui;
            if (current.point.HasValue) mouseGui = current.point.Value;
            if (current.click.HasValue) mouseGui = current.click.Value;
            mouseMoved = mouseGui - before;
            releasedThisFrame.Clear();
            foreach (var k in releaseNext) releasedThisFrame.Add(k);
            releaseNext.Clear();
        }
        internal static void EndFrame() { }

        internal static Vector2? ClickThisFrame => current.click;
        internal static string TypedThisFrame => current.typed;
        internal static IList<KeyCode> KeysThisFrame => current.keys;
        internal static bool Down(KeyCode k) => current.keys.Contains(k) || (k == KeyCode.Mouse0 && current.click.HasValue);
        internal static bool Held(KeyCode k) => held.Contains(k) || Down(k);
        internal static bool Up(KeyCode k) => Down(k) || releasedThisFrame.Contains(k);
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => InputStandIn.Held(key);
        public static bool GetKeyDown(KeyCode key) => InputStandIn.Down(key);
        public static bool GetKeyUp(KeyCode key) => InputStandIn.Up(key);
        public static bool GetKey(string name) => GetKey(KeyFromName(name));
        public static bool GetKeyDown(string name) => GetKeyDown(KeyFromName(name));
        public static bool GetKeyUp(string name) => GetKeyUp(KeyFromName(name));
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static bool anyKey { get { foreach (KeyCode k in Enum.GetValues(typeof(KeyCode))) if (InputStandIn.Held(k)) return true; return false; } }
        public static bool anyKeyDown => InputStandIn.KeysThisFrame.Count > 0 || InputStandIn.ClickThisFrame.HasValue;
        public static string inputString => InputStandIn.TypedThisFrame;
        // Screen coordinates: bottom-left origin.
        public static Vector3 mousePosition => new Vector3(InputStandIn.mouseGui.x, Screen.height - InputStandIn.mouseGui.y, 0);

        // Default input manager axes and buttons.
        public static float GetAxisRaw(string axis)
        {
            switch (axis)
            {
                case "Horizontal": return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1f : 0f);
                case "Vertical": return (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1f : 0f) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1f : 0f);
                // The pointer's move since the last frame (GUI y grows downward), at the engine's mouse sensitivity 0.1.
                case "Mouse X": return 0.1f * InputStandIn.mouseMoved.x;
                case "Mouse Y": return -0.1f * InputStandIn.mouseMoved.y;
                // No wheel or pad here: the wheel is on the keys = and -, the pad's stick on , and .
                case "Mouse ScrollWheel": return (GetKey(KeyCode.Equals) ? 0.1f : 0f) - (GetKey(KeyCode.Minus) ? 0.1f : 0f);
                case "Analog X": return (GetKey(KeyCode.Period) ? 1f : 0f) - (GetKey(KeyCode.Comma) ? 1f : 0f);
                default: return 0f;
            }
        }
        public static float GetAxis(string axis) => GetAxisRaw(axis);
        public static bool GetButton(string button) => ButtonKeys(button, GetKey);
        public static bool GetButtonDown(string button) => ButtonKeys(button, GetKeyDown);
        public static bool GetButtonUp(string button) => ButtonKeys(button, GetKeyUp);
        static bool ButtonKeys(string button, Func<KeyCode, bool> test)
        {
            switch (button)
            {
                case "Fire1": return test(KeyCode.Mouse0) || test(KeyCode.LeftControl);
                case "Fire2": return test(KeyCode.Mouse1) || test(KeyCode.LeftAlt);
                case "Fire3": return test(KeyCode.Mouse2) || test(KeyCode.LeftShift);
                case "Jump": return test(KeyCode.Space);
                case "Submit": return test(KeyCode.Return);
                case "Cancel": return test(KeyCode.Escape);
                // The game's own buttons of its input settings: the attack is the left mouse button, a target
                // is chosen with the right one; Tab and X cycle enemies and allies, Q and E turn the camera.
                case "normalAttack": return test(KeyCode.Mouse0);
                case "selectTarget": return test(KeyCode.Mouse1);
                case "cycleEnemy": return test(KeyCode.Tab);
                case "cycleAlly": return test(KeyCode.X);
                case "rotateCamLeft": return test(KeyCode.Q);
                case "rotateCamRight": return test(KeyCode.E);
                default: return false;
            }
        }

        // "a", "space", "left shift", "return", "[+]"... as Unity's key names.
        internal static KeyCode KeyFromName(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            string n = name.Replace(" ", "");
            if (n.Length == 1 && char.IsDigit(n[0])) return KeyCode.Alpha0 + (n[0] - '0');
            if (n.StartsWith("[") && n.EndsWith("]") && n.Length == 3)
            {
                char c = n[1];
                if (char.IsDigit(c)) return KeyCode.Keypad0 + (c - '0');
                if (c == '+') return KeyCode.KeypadPlus; if (c == '-') return KeyCode.KeypadMinus;
            }
            if (n.Equals("enter", StringComparison.OrdinalIgnoreCase)) return KeyCode.Return;
            if (n.Equals("ctrl", StringComparison.OrdinalIgnoreCase)) return KeyCode.LeftControl;
            if (n.EndsWith("arrow", StringComparison.OrdinalIgnoreCase) == false && (n == "up" || n == "down" || n == "left" || n == "right")) n += "arrow";
            return Enum.TryParse(n, true, out KeyCode k) ? k : KeyCode.None;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308, RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312,
        AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }
}
