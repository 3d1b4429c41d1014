// Stand-in for the Unity engine: immediate-mode GUI (IMGUI) with its events, styles and keyboard focus.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, KeyDown = 4, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12
    }

    public enum KeyCode { None = 0, Backspace = 8 }

    public enum TextAnchor { UpperCenter, MiddleLeft, MiddleCenter }

    public enum ScaleMode { StretchToFill, ScaleToFit }

    public enum FontStyle { Normal, Bold }

    public class Event
    {
        internal static readonly List<Event> queued = new List<Event>();

        public static Event current { get; set; }

        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public int clickCount { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }

        public void Use() { type = EventType.Used; }

        /// <summary>Stand-in only: the host's input, handled in the next frame's GUI passes.</summary>
        public static void Queue(Event e) { queued.Add(e); }
    }

    /// <summary>Stand-in only: one label, button or text field as the last Repaint pass drew it.</summary>
    public class DrawnControl
    {
        public string Kind { get; internal set; }
        public string Text { get; internal set; }
        public Rect Rect { get; internal set; }
        public bool Focused { get; internal set; }
    }

    public class GUIContent
    {
        public static readonly GUIContent none = new GUIContent("");

        public string text { get; set; }

        public GUIContent(string text) { this.text = text; }
    }

    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }

        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int horizontal => left + right;
        public int vertical => top + bottom;
    }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        private static readonly GUIStyle noStyle = new GUIStyle();

        public static GUIStyle none => noStyle;

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public float fixedHeight { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();

        public GUIStyle() { }

        // New padding and state objects, so changing the copy leaves the original as it was.
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            fixedHeight = other.fixedHeight;
            normal = Copy(other.normal);
            hover = Copy(other.hover);
            focused = Copy(other.focused);
            active = Copy(other.active);
        }

        private static GUIStyleState Copy(GUIStyleState s)
        {
            return new GUIStyleState { background = s.background, textColor = s.textColor };
        }

        // There is no font here: size 0 stands for the default font's size, taken as 13.
        private int Size => fontSize > 0 ? fontSize : 13;

        public float lineHeight => Mathf.Round(Size * 1.2f);

        public Vector2 CalcSize(GUIContent content)
        {
            string[] lines = (content.text ?? "").Split('\n');
            float w = 0f;
            foreach (string line in lines) { w = Mathf.Max(w, Width(line, 0, line.Length)); }
            float h = fixedHeight > 0f ? fixedHeight : lines.Length * lineHeight + padding.vertical;
            return new Vector2(w + padding.horizontal, h);
        }

        public float CalcHeight(GUIContent content, float width)
        {
            float room = width - padding.horizontal;
            int lines = 0;
            foreach (string para in (content.text ?? "").Split('\n'))
            {
                lines += wordWrap ? WrappedLines(para, room) : 1;
            }
            return lines * lineHeight + padding.vertical;
        }

        // Greedy wrapping: breaks at spaces, between any two wide (CJK) glyphs, and inside a word
        // only when the word alone is wider than the line.
        private int WrappedLines(string p, float room)
        {
            int lines = 1;
            float x = 0f;
            int i = 0;
            while (i < p.Length)
            {
                if (p[i] == ' ') { x += Glyph(' '); i++; continue; }
                int j = i + 1;
                if (!Wide(p[i]))
                {
                    while (j < p.Length && p[j] != ' ' && !Wide(p[j])) { j++; }
                }
                if (x > 0f && x + Width(p, i, j) > room) { lines++; x = 0f; }
                for (int k = i; k < j; k++)
                {
                    if (x > 0f && x + Glyph(p[k]) > room) { lines++; x = 0f; }
                    x += Glyph(p[k]);
                }
                i = j;
            }
            return lines;
        }

        private float Width(string s, int from, int to)
        {
            float w = 0f;
            for (int i = from; i < to; i++) { w += Glyph(s[i]); }
            return w;
        }

        // A fixed average glyph: half the font size, a whole one for CJK, Hangul and full-width forms
        // (the ranges the panel treats as breaking anywhere).
        private float Glyph(char c) { return Wide(c) ? Size : Size * 0.5f; }

        private static bool Wide(char c)
        {
            return (c >= '\u2E80' && c <= '\u9FFF') || (c >= '\uAC00' && c <= '\uD7AF')
                || (c >= '\uF900' && c <= '\uFAFF') || (c >= '\uFF00' && c <= '\uFFEF');
        }
    }

    public static class GUIUtility
    {
        private static int focus;

        // Setting it by hand also drops a FocusControl still waiting for its control.
        public static int keyboardControl
        {
            get { return focus; }
            set { focus = value; GUI.pendingFocus = null; }
        }

        internal static void Focus(int id) { focus = id; }
    }

    public static class GUI
    {
        private struct Group
        {
            public Vector2 origin;  // the group's top-left on screen
            public Vector2 shift;   // what the group moved the mouse position by
            public Rect clip;       // on screen, already cut by the enclosing groups
        }

        private static readonly Stack<Group> groups = new Stack<Group>();
        // Named controls keep one id for good, so focus follows the name when the layout changes.
        private static readonly Dictionary<string, int> namedIds = new Dictionary<string, int>();
        private static int passIds;
        private static string nextName;
        internal static string pendingFocus;
        private static Vector2 lastMouse;

        public static int depth { get; set; }
        public static bool enabled { get; set; } = true;

        /// <summary>Stand-in only: what the last Repaint pass drew, in screen coordinates.</summary>
        public static List<DrawnControl> Drawn { get; private set; } = new List<DrawnControl>();

        internal static void RunPasses(Action drawAll)
        {
            // Taken before the passes run, so an event queued during them waits for the next frame.
            Event[] events = Event.queued.ToArray();
            Event.queued.Clear();
            Pass(new Event { type = EventType.Layout, mousePosition = lastMouse }, drawAll);
            foreach (Event e in events)
            {
                // Only key events carry no mouse position.
                if (e.type != EventType.KeyDown) { lastMouse = e.mousePosition; }
                Pass(e, drawAll);
            }
            Drawn = new List<DrawnControl>();
            Pass(new Event { type = EventType.Repaint, mousePosition = lastMouse }, drawAll);
            Event.current = null;
        }

        private static void Pass(Event e, Action drawAll)
        {
            Event.current = e;
            groups.Clear();
            passIds = 0;
            nextName = null;
            enabled = true;
            drawAll();
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            if (Event.current.type == EventType.Repaint) { Record("label", text, position, false); }
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, new GUIContent(text), style);
        }

        public static bool Button(Rect position, GUIContent content, GUIStyle style)
        {
            NextId();
            Event e = Event.current;
            if (e.type == EventType.Repaint) { Record("button", content.text ?? "", position, false); }
            if (e.type != EventType.MouseDown || e.button != 0 || !enabled || !Hit(position)) { return false; }
            e.Use();
            return true;
        }

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            int id = NextId();
            Event e = Event.current;
            if (e.type == EventType.MouseDown && e.button == 0 && enabled && Hit(position))
            {
                GUIUtility.Focus(id);
                e.Use();
            }
            else if (e.type == EventType.KeyDown && enabled && GUIUtility.keyboardControl == id)
            {
                if (e.keyCode == KeyCode.Backspace)
                {
                    if (text.Length > 0) { text = text.Substring(0, text.Length - 1); }
                    e.Use();
                }
                else if (e.character != '\0' && !char.IsControl(e.character))
                {
                    if (text.Length < maxLength) { text += e.character; }
                    e.Use();
                }
            }
            if (e.type == EventType.Repaint) { Record("field", text, position, GUIUtility.keyboardControl == id); }
            return text;
        }

        // Nothing is drawn in a stand-in; these stay so the drawing code runs as it would.
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend,
            float imageAspect, Color color, float borderWidth, float borderRadius) { }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }

        public static void SetNextControlName(string name) { nextName = name; }

        public static string GetNameOfFocusedControl()
        {
            foreach (KeyValuePair<string, int> n in namedIds)
            {
                if (n.Value == GUIUtility.keyboardControl) { return n.Key; }
            }
            return "";
        }

        // A name no control has had yet is kept until a control with that name is made.
        public static void FocusControl(string name)
        {
            if (name != null && namedIds.TryGetValue(name, out int id)) { GUIUtility.keyboardControl = id; }
            else { pendingFocus = name; }
        }

        public static void BeginGroup(Rect position)
        {
            Vector2 shift = new Vector2(position.x, position.y);
            Rect own = ToScreen(position);
            groups.Push(new Group { origin = new Vector2(own.x, own.y), shift = shift,
                clip = groups.Count > 0 ? Overlap(own, groups.Peek().clip) : own });
            // As in Unity, the mouse is given relative to the group inside it.
            Event.current.mousePosition -= shift;
        }

        public static void EndGroup()
        {
            Event.current.mousePosition += groups.Pop().shift;
        }

        private static int NextId()
        {
            string name = nextName;
            nextName = null;
            if (name == null) { return ++passIds; }
            if (!namedIds.TryGetValue(name, out int id))
            {
                // Kept far above the per-pass ids so the two never meet.
                id = 1000000 + namedIds.Count;
                namedIds[name] = id;
            }
            if (pendingFocus == name)
            {
                GUIUtility.Focus(id);
                pendingFocus = null;
            }
            return id;
        }

        private static Rect ToScreen(Rect r)
        {
            Vector2 o = groups.Count > 0 ? groups.Peek().origin : new Vector2(0f, 0f);
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        // The mouse must be on the control and inside the clip of the groups around it.
        private static bool Hit(Rect r)
        {
            Vector2 m = Event.current.mousePosition;
            if (!r.Contains(m)) { return false; }
            return groups.Count == 0 || groups.Peek().clip.Contains(m + groups.Peek().origin);
        }

        private static void Record(string kind, string text, Rect position, bool focused)
        {
            Rect screen = ToScreen(position);
            // Only a group clips: a control wholly outside it is not drawn.
            Rect seen = groups.Count > 0 ? Overlap(screen, groups.Peek().clip) : new Rect(0f, 0f, 1f, 1f);
            if (seen.width <= 0f || seen.height <= 0f) { return; }
            Drawn.Add(new DrawnControl { Kind = kind, Text = text, Rect = screen, Focused = focused });
        }

        private static Rect Overlap(Rect a, Rect b)
        {
            float x = Mathf.Max(a.x, b.x), y = Mathf.Max(a.y, b.y);
            return new Rect(x, y, Mathf.Max(0f, Mathf.Min(a.xMax, b.xMax) - x), Mathf.Max(0f, Mathf.Min(a.yMax, b.yMax) - y));
        }
    }
}
