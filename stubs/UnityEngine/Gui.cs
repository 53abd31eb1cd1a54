// Unity engine stand-in: immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin, GUIContent, GUIUtility, Event).
// Nothing is painted: each frame's OnGUI draws are recorded (GuiRecorder.LastFrame: control, screen rect under
// GUI.matrix and groups, text), and controls answer from the input stand-in: a Button is true in the frame a
// queued click falls inside its rect; a TextField returns its text plus the text typed that frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>One recorded draw: control kind, rect on the virtual screen, text (or texture name).</summary>
    public sealed class GuiDraw
    {
        public string Control;
        public Rect Rect;
        public string Text;
        public override string ToString() => $"{Control} ({Rect.x:F0},{Rect.y:F0},{Rect.width:F0},{Rect.height:F0}) \"{Text}\"";
    }

    public static class GuiRecorder
    {
        /// <summary>The draws of the last frame's repaint pass.</summary>
        public static List<GuiDraw> LastFrame { get; private set; } = new List<GuiDraw>();
        static List<GuiDraw> recording;
        internal static Vector2? click;        // unhandled click of this pass, screen coordinates
        internal static string typed;          // text not yet given to a TextField this frame
        internal static Rect? focused;         // screen rect of the focused TextField
        internal static string focusName, nextControlName;
        static readonly List<Vector2> groups = new List<Vector2>();

        internal static void Reset() { LastFrame = new List<GuiDraw>(); focused = null; focusName = null; }

        internal static void RunOnGUI(List<MonoBehaviour> live)
        {
            var withGui = live.Where(b => Engine.FindMethod(b.GetType(), "OnGUI", 0) != null).ToList();
            typed = InputStandIn.TypedThisFrame;
            if (InputStandIn.ClickThisFrame.HasValue) { click = InputStandIn.ClickThisFrame; Pass(withGui, EventType.MouseUp, null); }
            click = null;
            if (InputStandIn.KeysThisFrame.Count > 0 || !string.IsNullOrEmpty(typed)) Pass(withGui, EventType.KeyDown, null);
            var frame = new List<GuiDraw>();
            Pass(withGui, EventType.Repaint, frame);
            typed = null;
            LastFrame = frame;
        }

        static void Pass(List<MonoBehaviour> behaviours, EventType type, List<GuiDraw> record)
        {
            var keys = InputStandIn.KeysThisFrame;
            Event.current = new Event { type = type, mousePosition = InputStandIn.mouseGui, keyCode = type == EventType.KeyDown && keys.Count > 0 ? keys[0] : KeyCode.None };
            recording = record;
            // Higher GUI.depth draws first (behind).
            foreach (var b in behaviours.OrderByDescending(x => x.guiDepth))
            {
                if (b.destroyed || !b.enabled || !b.gameObject.active) continue;
                GUI.matrix = Matrix4x4.identity; GUI.color = Color.white; GUI.enabled = true; GUI.depth = 0;
                groups.Clear(); GUILayout.ResetLayout();
                Engine.Call(b, "OnGUI");
                b.guiDepth = GUI.depth;
            }
            recording = null;
        }

        // Screen rect of a rect given in the current group and matrix.
        internal static Rect ToScreen(Rect r)
        {
            foreach (var g in groups) { r.x += g.x; r.y += g.y; }
            var m = GUI.matrix;
            Vector3 a = m.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = m.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
            Vector3 c = m.MultiplyPoint3x4(new Vector3(r.xMax, r.y, 0)), d = m.MultiplyPoint3x4(new Vector3(r.x, r.yMax, 0));
            float x0 = Mathf.Min(a.x, b.x, c.x, d.x), y0 = Mathf.Min(a.y, b.y, c.y, d.y), x1 = Mathf.Max(a.x, b.x, c.x, d.x), y1 = Mathf.Max(a.y, b.y, c.y, d.y);
            return Rect.MinMaxRect(x0, y0, x1, y1);
        }
        internal static void PushGroup(Rect r) { groups.Add(new Vector2(r.x, r.y)); }
        internal static void PopGroup() { if (groups.Count > 0) groups.RemoveAt(groups.Count - 1); }

        internal static void Record(string control, Rect r, string text)
        {
            if (recording == null) return;
            recording.Add(new GuiDraw { Control = control, Rect = ToScreen(r), Text = text ?? "" });
        }
        // True once for the first enabled control containing this pass's click.
        internal static bool TakeClick(Rect r)
        {
            if (click == null || !GUI.enabled) return false;
            var s = ToScreen(r);
            if (!s.Contains(click.Value)) return false;
            click = null;
            return true;
        }
        internal static string Text(string current, Rect r, string controlName)
        {
            var s = ToScreen(r);
            if (click.HasValue && s.Contains(click.Value)) { focused = s; focusName = controlName; }
            // Backspace erases the field's last character, as the engine's text field does.
            bool erase = Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Backspace && !string.IsNullOrEmpty(current);
            if (Event.current.type != EventType.KeyDown || (string.IsNullOrEmpty(typed) && !erase)) return current;
            bool isFocused = focusName != null ? focusName == controlName : focused == null || focused.Value == s;
            if (!isFocused) return current;
            focused = s;
            string result = (erase ? current.Substring(0, current.Length - 1) : current ?? "") + typed;
            typed = null;
            GUI.changed = true;
            return result;
        }
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12, Ignore = 11 }

    public sealed class Event
    {
        public static Event current { get; set; } = new Event { type = EventType.Repaint };
        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
        public KeyCode keyCode { get; set; }
        public int button { get; set; }
        public char character { get; set; }
        public bool shift { get; set; }
        public bool control { get; set; }
        public bool alt { get; set; }
        public bool command { get; set; }
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
        public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp;
        public void Use() => type = EventType.Used;
    }

    public enum TextAnchor { UpperLeft = 0, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public enum ImagePosition { ImageLeft = 0, ImageAbove = 1, ImageOnly = 2, TextOnly = 3 }
    public enum TextClipping { Overflow = 0, Clip = 1 }

    public sealed class Font : Object
    {
        public Material material { get; set; }
    }

    public sealed class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }

    public sealed class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;
    }

    public sealed class GUIContent
    {
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
        public GUIContent(GUIContent src) { text = src.text; image = src.image; tooltip = src.tooltip; }
        /// <summary>
        /// A new instance is returned on every read, so two reads are never the same object. Unity
        /// returns one shared instance.
        /// </summary>
        public static GUIContent none => new GUIContent("");
        internal string Describe() => !string.IsNullOrEmpty(text) ? text : image != null ? "[" + image.name + "]" : "";
    }

    public sealed class GUIStyle
    {
        public string name { get; set; } = "";
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        public GUIStyleState onHover { get; set; } = new GUIStyleState();
        public GUIStyleState onActive { get; set; } = new GUIStyleState();
        public GUIStyleState onFocused { get; set; } = new GUIStyleState();
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; }
        public TextClipping clipping { get; set; }
        public ImagePosition imagePosition { get; set; }
        public Vector2 contentOffset { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public bool stretchWidth { get; set; } = true;
        public bool stretchHeight { get; set; }
        public float lineHeight => (fontSize > 0 ? fontSize : 13) * 1.2f;

        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            name = other.name; normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
            onNormal = Copy(other.onNormal); onHover = Copy(other.onHover); onActive = Copy(other.onActive); onFocused = Copy(other.onFocused);
            // The four RectOffsets are shared with other here, so changing padding or margin on
            // the copy also changes the source style. In Unity the copy has offsets of its own.
            border = other.border; margin = other.margin; padding = other.padding; overflow = other.overflow;
            font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap;
            richText = other.richText; clipping = other.clipping; imagePosition = other.imagePosition; contentOffset = other.contentOffset;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
        }
        static GUIStyleState Copy(GUIStyleState s) => new GUIStyleState { background = s.background, textColor = s.textColor };
        /// <summary>
        /// A fresh default style is returned on every read. Unity returns one shared style.
        /// </summary>
        public static GUIStyle none => new GUIStyle();
        public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);

        // Plain text metrics: a character is 0.6 em wide.
        public Vector2 CalcSize(GUIContent content)
        {
            float em = fontSize > 0 ? fontSize : 13;
            float w = fixedWidth > 0 ? fixedWidth : (content?.text ?? "").Length * em * 0.6f + padding.horizontal;
            float h = fixedHeight > 0 ? fixedHeight : lineHeight + padding.vertical;
            return new Vector2(w, h);
        }
        public float CalcHeight(GUIContent content, float width)
        {
            float em = fontSize > 0 ? fontSize : 13;
            float textW = (content?.text ?? "").Length * em * 0.6f;
            int lines = wordWrap && width > 0 ? Mathf.Max(1, Mathf.CeilToInt(textW / width)) : 1;
            return lines * lineHeight + padding.vertical;
        }
        public void Draw(Rect position, GUIContent content, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) => GuiRecorder.Record("Style", position, content?.Describe());
        public void Draw(Rect position, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) => GuiRecorder.Record("Style", position, name);
    }

    public sealed class GUISettings
    {
        public Color cursorColor { get; set; } = Color.white;
        public Color selectionColor { get; set; } = Color.cyan;
        public bool doubleClickSelectsWord { get; set; } = true;
    }

    public sealed class GUISkin : Object
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = new GUIStyle { name = "box" };
        public GUIStyle label { get; set; } = new GUIStyle { name = "label" };
        public GUIStyle textField { get; set; } = new GUIStyle { name = "textfield" };
        public GUIStyle textArea { get; set; } = new GUIStyle { name = "textarea" };
        public GUIStyle button { get; set; } = new GUIStyle { name = "button" };
        public GUIStyle toggle { get; set; } = new GUIStyle { name = "toggle" };
        public GUIStyle window { get; set; } = new GUIStyle { name = "window" };
        public GUIStyle horizontalSlider { get; set; } = new GUIStyle { name = "horizontalslider" };
        public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle { name = "horizontalsliderthumb" };
        public GUIStyle verticalSlider { get; set; } = new GUIStyle { name = "verticalslider" };
        public GUIStyle verticalSliderThumb { get; set; } = new GUIStyle { name = "verticalsliderthumb" };
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle { name = "horizontalscrollbar" };
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle { name = "verticalscrollbar" };
        public GUIStyle scrollView { get; set; } = new GUIStyle { name = "scrollview" };
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
        public GUISettings settings { get; } = new GUISettings();
        public GUIStyle GetStyle(string styleName) => FindStyle(styleName) ?? new GUIStyle { name = styleName };
        public GUIStyle FindStyle(string styleName)
        {
            foreach (var s in new[] { box, label, textField, textArea, button, toggle, window, horizontalSlider, horizontalSliderThumb, verticalSlider, verticalSliderThumb, horizontalScrollbar, verticalScrollbar, scrollView })
                if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            foreach (var s in customStyles) if (s != null && s.name == styleName) return s;
            return null;
        }
    }

    public static class GUIUtility
    {
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            var m = Matrix4x4.TRS(pivotPoint, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-(Vector3)pivotPoint, Quaternion.identity, Vector3.one);
            GUI.matrix = m * GUI.matrix;
        }
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            var m = Matrix4x4.TRS(pivotPoint, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.TRS(-(Vector3)pivotPoint, Quaternion.identity, Vector3.one);
            GUI.matrix = m * GUI.matrix;
        }
        public static Vector2 GUIToScreenPoint(Vector2 p) { var r = GuiRecorder.ToScreen(new Rect(p.x, p.y, 0, 0)); return new Vector2(r.x, r.y); }
    }

    public static class GUI
    {
        static GUISkin defaultSkin;
        static GUISkin currentSkin;
        public static GUISkin skin { get => currentSkin ?? (defaultSkin ?? (defaultSkin = new GUISkin { name = "default" })); set => currentSkin = value; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static int depth { get; set; }
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static string tooltip { get; set; } = "";

        static string Named() { string n = GuiRecorder.nextControlName; GuiRecorder.nextControlName = null; return n; }
        public static void SetNextControlName(string name) => GuiRecorder.nextControlName = name;
        public static void FocusControl(string name) { GuiRecorder.focusName = name; GuiRecorder.focused = null; }
        public static string GetNameOfFocusedControl() => GuiRecorder.focusName ?? "";

        public static void Label(Rect position, string text) => Label(position, new GUIContent(text), skin.label);
        public static void Label(Rect position, Texture image) => Label(position, new GUIContent(image), skin.label);
        public static void Label(Rect position, GUIContent content) => Label(position, content, skin.label);
        public static void Label(Rect position, string text, GUIStyle style) => Label(position, new GUIContent(text), style);
        public static void Label(Rect position, Texture image, GUIStyle style) => Label(position, new GUIContent(image), style);
        public static void Label(Rect position, GUIContent content, GUIStyle style) { Named(); GuiRecorder.Record("Label", position, content?.Describe()); }

        public static void Box(Rect position, string text) => Box(position, new GUIContent(text), skin.box);
        public static void Box(Rect position, Texture image) => Box(position, new GUIContent(image), skin.box);
        public static void Box(Rect position, GUIContent content) => Box(position, content, skin.box);
        public static void Box(Rect position, string text, GUIStyle style) => Box(position, new GUIContent(text), style);
        public static void Box(Rect position, Texture image, GUIStyle style) => Box(position, new GUIContent(image), style);
        public static void Box(Rect position, GUIContent content, GUIStyle style) { Named(); GuiRecorder.Record("Box", position, content?.Describe()); }

        public static bool Button(Rect position, string text) => Button(position, new GUIContent(text), skin.button);
        public static bool Button(Rect position, Texture image) => Button(position, new GUIContent(image), skin.button);
        public static bool Button(Rect position, GUIContent content) => Button(position, content, skin.button);
        public static bool Button(Rect position, string text, GUIStyle style) => Button(position, new GUIContent(text), style);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, new GUIContent(image), style);
        public static bool Button(Rect position, GUIContent content, GUIStyle style)
        {
            Named();
            GuiRecorder.Record("Button", position, content?.Describe());
            return GuiRecorder.TakeClick(position);
        }
        /// <summary>
        /// RepeatButton is only Button in this stub, so it is true in the single frame a click
        /// lands in it. Unity's RepeatButton is true on every frame while the mouse is held down on
        /// it.
        /// </summary>
        public static bool RepeatButton(Rect position, string text) => Button(position, new GUIContent(text), skin.button);
        public static bool RepeatButton(Rect position, Texture image) => Button(position, new GUIContent(image), skin.button);
        public static bool RepeatButton(Rect position, GUIContent content) => Button(position, content, skin.button);
        public static bool RepeatButton(Rect position, string text, GUIStyle style) => Button(position, new GUIContent(text), style);
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Button(position, new GUIContent(image), style);
        public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) => Button(position, content, style);

        public static bool Toggle(Rect position, bool value, string text) => Toggle(position, value, new GUIContent(text), skin.toggle);
        public static bool Toggle(Rect position, bool value, Texture image) => Toggle(position, value, new GUIContent(image), skin.toggle);
        public static bool Toggle(Rect position, bool value, GUIContent content) => Toggle(position, value, content, skin.toggle);
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Toggle(position, value, new GUIContent(text), style);
        public static bool Toggle(Rect position, bool value, Texture image, GUIStyle style) => Toggle(position, value, new GUIContent(image), style);
        public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style)
        {
            string n = Named();
            GuiRecorder.Record(value ? "Toggle[x]" : "Toggle[ ]", position, content?.Describe());
            if (GuiRecorder.TakeClick(position)) { changed = true; return !value; }
            return value;
        }

        public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill, true, 0f);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image, scaleMode, true, 0f);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image, scaleMode, alphaBlend, 0f);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => GuiRecorder.Record("Texture", position, image != null ? image.name : "(none)");
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) => GuiRecorder.Record("Texture", position, image != null ? image.name : "(none)");

        public static string TextField(Rect position, string text) => TextField(position, text, -1, skin.textField);
        public static string TextField(Rect position, string text, int maxLength) => TextField(position, text, maxLength, skin.textField);
        public static string TextField(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => Field("TextField", position, text, maxLength, null);
        public static string PasswordField(Rect position, string password, char maskChar) => PasswordField(position, password, maskChar, -1, skin.textField);
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength) => PasswordField(position, password, maskChar, maxLength, skin.textField);
        public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) => PasswordField(position, password, maskChar, -1, style);
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) => Field("PasswordField", position, password, maxLength, maskChar);
        public static string TextArea(Rect position, string text) => Field("TextArea", position, text, -1, null);
        public static string TextArea(Rect position, string text, int maxLength) => Field("TextArea", position, text, maxLength, null);
        public static string TextArea(Rect position, string text, GUIStyle style) => Field("TextArea", position, text, -1, null);
        public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) => Field("TextArea", position, text, maxLength, null);
        static string Field(string kind, Rect position, string text, int maxLength, char? mask)
        {
            string result = GuiRecorder.Text(text, position, Named());
            if (maxLength >= 0 && result != null && result.Length > maxLength) result = result.Substring(0, maxLength);
            GuiRecorder.Record(kind, position, mask.HasValue ? new string(mask.Value, (result ?? "").Length) : result);
            return result;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => Slider(position, value, leftValue, rightValue, true);
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) => Slider(position, value, leftValue, rightValue, true);
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) => Slider(position, value, topValue, bottomValue, false);
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb) => Slider(position, value, topValue, bottomValue, false);
        // A click on the slider sets the value at that point.
        static float Slider(Rect position, float value, float a, float b, bool horizontal)
        {
            Named();
            GuiRecorder.Record("Slider", position, value.ToString("0.##"));
            var s = GuiRecorder.ToScreen(position);
            var c = GuiRecorder.click;
            // Only a click moves the value here. Unity also follows a drag of the thumb across the
            // frames it is held.
            if (!GuiRecorder.TakeClick(position)) return value;
            changed = true;
            float t = horizontal ? (c.Value.x - s.x) / Mathf.Max(1f, s.width) : (c.Value.y - s.y) / Mathf.Max(1f, s.height);
            return a + (b - a) * Mathf.Clamp01(t);
        }

        public static int Toolbar(Rect position, int selected, string[] texts) => SelectionGrid(position, selected, texts, texts.Length);
        public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style) => SelectionGrid(position, selected, texts, texts.Length);
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => SelectionGrid(position, selected, texts, xCount, skin.button);
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
        {
            Named();
            int n = texts.Length, cols = Mathf.Max(1, xCount), rows = Mathf.Max(1, (n + cols - 1) / cols);
            float w = position.width / cols, h = position.height / rows;
            int result = selected;
            for (int i = 0; i < n; i++)
            {
                var r = new Rect(position.x + (i % cols) * w, position.y + (i / cols) * h, w, h);
                GuiRecorder.Record(i == selected ? "Selected" : "Button", r, texts[i]);
                if (GuiRecorder.TakeClick(r)) { result = i; changed = true; }
            }
            return result;
        }

        public static void BeginGroup(Rect position) { Named(); GuiRecorder.PushGroup(position); }
        public static void BeginGroup(Rect position, string text) { Box(position, text); GuiRecorder.PushGroup(position); }
        public static void BeginGroup(Rect position, Texture image) { Box(position, image); GuiRecorder.PushGroup(position); }
        public static void BeginGroup(Rect position, GUIContent content) { Box(position, content); GuiRecorder.PushGroup(position); }
        public static void BeginGroup(Rect position, GUIStyle style) => GuiRecorder.PushGroup(position);
        public static void BeginGroup(Rect position, string text, GUIStyle style) { Box(position, text, style); GuiRecorder.PushGroup(position); }
        public static void BeginGroup(Rect position, GUIContent content, GUIStyle style) { Box(position, content, style); GuiRecorder.PushGroup(position); }
        public static void EndGroup() => GuiRecorder.PopGroup();

        /// <summary>
        /// Nothing is clipped, and the scroll position comes back exactly as passed. Unity clips
        /// the contents to position and returns the position changed by scrollbar and wheel input.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            GuiRecorder.PushGroup(new Rect(position.x - scrollPosition.x, position.y - scrollPosition.y, 0, 0));
            return scrollPosition;
        }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) => BeginScrollView(position, scrollPosition, viewRect);
        public static void EndScrollView() => GuiRecorder.PopGroup();
    }

    public sealed class GUILayoutOption
    {
        internal string kind; internal float value;
    }

    // A plain flow layout: areas and vertical groups stack controls downward, horizontal groups rightward.
    public static class GUILayout
    {
        class Group { public Rect area; public bool horizontal; public float cursor; public float extent; }
        static readonly Stack<Group> groups = new Stack<Group>();
        const float Gap = 4f;

        internal static void ResetLayout() { groups.Clear(); groups.Push(new Group { area = new Rect(0, 0, Screen.width, Screen.height) }); }

        static Rect Next(float w, float h, GUILayoutOption[] options)
        {
            if (groups.Count == 0) ResetLayout();
            foreach (var o in options ?? new GUILayoutOption[0])
            {
                if (o.kind == "Width") w = o.value;
                else if (o.kind == "Height") h = o.value;
                else if (o.kind == "MinWidth") w = Mathf.Max(w, o.value);
                else if (o.kind == "MinHeight") h = Mathf.Max(h, o.value);
                else if (o.kind == "MaxWidth") w = Mathf.Min(w, o.value);
                else if (o.kind == "MaxHeight") h = Mathf.Min(h, o.value);
            }
            var g = groups.Peek();
            Rect r;
            if (g.horizontal) { r = new Rect(g.area.x + g.cursor, g.area.y, w, h); g.cursor += w + Gap; g.extent = Mathf.Max(g.extent, h); }
            else { r = new Rect(g.area.x, g.area.y + g.cursor, w < 0 ? g.area.width : w, h); g.cursor += h + Gap; g.extent = Mathf.Max(g.extent, r.width); }
            return r;
        }
        static float TextWidth(string text, GUIStyle style) => (style ?? GUI.skin.label).CalcSize(new GUIContent(text)).x + 8f;

        public static GUILayoutOption Width(float width) => new GUILayoutOption { kind = "Width", value = width };
        public static GUILayoutOption Height(float height) => new GUILayoutOption { kind = "Height", value = height };
        public static GUILayoutOption MinWidth(float minWidth) => new GUILayoutOption { kind = "MinWidth", value = minWidth };
        public static GUILayoutOption MinHeight(float minHeight) => new GUILayoutOption { kind = "MinHeight", value = minHeight };
        public static GUILayoutOption MaxWidth(float maxWidth) => new GUILayoutOption { kind = "MaxWidth", value = maxWidth };
        public static GUILayoutOption MaxHeight(float maxHeight) => new GUILayoutOption { kind = "MaxHeight", value = maxHeight };
        /// <summary>
        /// The expand flag is ignored, and Next never reads this kind, so ExpandWidth(false) does
        /// not stop a vertical-group control taking the full area width. In Unity it keeps the
        /// control at its own size.
        /// </summary>
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption { kind = "ExpandWidth" };
        public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption { kind = "ExpandHeight" };

        public static void BeginArea(Rect screenRect) { GuiRecorder.PushGroup(new Rect(0, 0, 0, 0)); groups.Push(new Group { area = screenRect }); }
        public static void BeginArea(Rect screenRect, GUIStyle style) => BeginArea(screenRect);
        public static void BeginArea(Rect screenRect, string text) => BeginArea(screenRect);
        public static void EndArea() { if (groups.Count > 1) groups.Pop(); GuiRecorder.PopGroup(); }
        static void Begin(bool horizontal, GUILayoutOption[] options)
        {
            var parent = groups.Count > 0 ? groups.Peek() : null;
            Rect a = parent == null ? new Rect(0, 0, Screen.width, Screen.height)
                : parent.horizontal ? new Rect(parent.area.x + parent.cursor, parent.area.y, parent.area.width - parent.cursor, parent.area.height)
                : new Rect(parent.area.x, parent.area.y + parent.cursor, parent.area.width, parent.area.height - parent.cursor);
            groups.Push(new Group { area = a, horizontal = horizontal });
        }
        static void End()
        {
            if (groups.Count <= 1) return;
            var g = groups.Pop();
            var parent = groups.Peek();
            float size = g.horizontal ? (parent.horizontal ? g.cursor : g.extent) : (parent.horizontal ? g.extent : g.cursor);
            parent.cursor += size + (size > 0 ? Gap : 0);
        }
        public static void BeginHorizontal(params GUILayoutOption[] options) => Begin(true, options);
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => Begin(true, options);
        public static void EndHorizontal() => End();
        public static void BeginVertical(params GUILayoutOption[] options) => Begin(false, options);
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) => Begin(false, options);
        public static void EndVertical() => End();
        /// <summary>
        /// No scrolling or offset happens here, and scrollPosition comes back unchanged. Unity
        /// shifts the contents by the scroll position and returns it updated by input.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { Begin(false, options); return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) { Begin(false, options); return scrollPosition; }
        public static void EndScrollView() => End();

        public static void Space(float pixels) { if (groups.Count == 0) ResetLayout(); groups.Peek().cursor += pixels; }
        /// <summary>
        /// The body is empty, so controls after it are placed directly after the previous one. In
        /// Unity flexible space takes up the leftover room in the group and pushes the following
        /// controls away.
        /// </summary>
        public static void FlexibleSpace() { }

        public static void Label(string text, params GUILayoutOption[] options) => GUI.Label(Next(TextWidth(text, null), 20, options), text);
        public static void Label(Texture image, params GUILayoutOption[] options) => GUI.Label(Next(64, 64, options), image);
        public static void Label(GUIContent content, params GUILayoutOption[] options) => GUI.Label(Next(TextWidth(content.text, null), 20, options), content);
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Label(Next(TextWidth(text, style), 20, options), text, style);
        public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) => GUI.Label(Next(64, 64, options), image, style);
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Label(Next(TextWidth(content.text, style), 20, options), content, style);
        public static void Box(string text, params GUILayoutOption[] options) => GUI.Box(Next(TextWidth(text, null), 20, options), text);
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Box(Next(TextWidth(text, style), 20, options), text, style);
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(Next(TextWidth(text, null), 22, options), text);
        public static bool Button(Texture image, params GUILayoutOption[] options) => GUI.Button(Next(64, 64, options), image);
        public static bool Button(GUIContent content, params GUILayoutOption[] options) => GUI.Button(Next(TextWidth(content.text, null), 22, options), content);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Next(TextWidth(text, style), 22, options), text, style);
        public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Next(64, 64, options), image, style);
        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Next(TextWidth(content.text, style), 22, options), content, style);
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => GUI.Toggle(Next(TextWidth(text, null) + 20, 20, options), value, text);
        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Toggle(Next(TextWidth(text, style) + 20, 20, options), value, text, style);
        public static string TextField(string text, params GUILayoutOption[] options) => GUI.TextField(Next(160, 22, options), text);
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) => GUI.TextField(Next(160, 22, options), text, maxLength);
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.TextField(Next(160, 22, options), text, style);
        public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options) => GUI.TextField(Next(160, 22, options), text, maxLength, style);
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => GUI.HorizontalSlider(Next(120, 16, options), value, leftValue, rightValue);
        public static float HorizontalSlider(float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb, params GUILayoutOption[] options) => GUI.HorizontalSlider(Next(120, 16, options), value, leftValue, rightValue, slider, thumb);
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
            => GUI.SelectionGrid(Next(xCount * 80, ((texts.Length + xCount - 1) / Mathf.Max(1, xCount)) * 22, options), selected, texts, xCount);
        public static int SelectionGrid(int selected, string[] texts, int xCount, GUIStyle style, params GUILayoutOption[] options)
            => GUI.SelectionGrid(Next(xCount * 80, ((texts.Length + xCount - 1) / Mathf.Max(1, xCount)) * 22, options), selected, texts, xCount, style);
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) => GUI.Toolbar(Next(texts.Length * 80, 22, options), selected, texts);
    }
}
