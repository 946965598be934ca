// Stand-in for Unity (UnityEngine): immediate-mode GUI types holding their state; nothing is drawn and no GUI events occur.
using System;

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public RectOffset()
        {
        }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        public int horizontal => left + right;
        public int vertical => top + bottom;

        public Rect Add(Rect rect) => new Rect(rect.x - left, rect.y - top, rect.width + horizontal, rect.height + vertical);
        public Rect Remove(Rect rect) => new Rect(rect.x + left, rect.y + top, rect.width - horizontal, rect.height - vertical);
        public override string ToString() => string.Format("RectOffset (l:{0} r:{1} t:{2} b:{3})", left, right, top, bottom);
    }

    [Serializable]
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;
    }

    [Serializable]
    public class GUIContent
    {
        public GUIContent()
            : this("")
        {
        }

        public GUIContent(string text)
        {
            this.text = text;
        }

        public GUIContent(string text, Texture image)
        {
            this.text = text;
            this.image = image;
        }

        public GUIContent(string text, Texture image, string tooltip)
            : this(text, image)
        {
            this.tooltip = tooltip;
        }

        public string text { get; set; }
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
    }

    [Serializable]
    public class GUIStyle
    {
        public GUIStyle()
        {
        }

        /// <summary>
        /// Copies only the members this class has; Unity's copy also carries the font and the
        /// hover, focused and on-states.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            clipping = other.clipping;
            imagePosition = other.imagePosition;
            fixedWidth = other.fixedWidth;
            fixedHeight = other.fixedHeight;
            border = new RectOffset(other.border.left, other.border.right, other.border.top, other.border.bottom);
            margin = new RectOffset(other.margin.left, other.margin.right, other.margin.top, other.margin.bottom);
            padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
            normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
            active = new GUIStyleState { background = other.active.background, textColor = other.active.textColor };
        }

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public TextClipping clipping { get; set; }
        public ImagePosition imagePosition { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
    }

    public sealed class GUISkin : ScriptableObject
    {
        public GUIStyle textField { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbarThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbarThumb { get; set; } = new GUIStyle();
    }

    // OnGUI is never sent by the stand-in: nothing is drawn.
    public static class GUI
    {
        private static GUISkin s_Skin;

        public static GUISkin skin
        {
            // Works outside OnGUI and starts as an empty GUISkin; Unity allows GUI.skin only
            // inside OnGUI, gives its built-in skin, and falls back to that skin when null is set.
            get { return s_Skin ?? (s_Skin = ScriptableObject.CreateInstance<GUISkin>()); }
            set { s_Skin = value; }
        }
    }

    public static class GUIUtility
    {
        private static string s_CopyBuffer = "";

        // The clipboard of this player; what is copied is written out, as Application.OpenURL writes what it would open.
        public static string systemCopyBuffer
        {
            get { return s_CopyBuffer; }
            set
            {
                s_CopyBuffer = value ?? "";
                System.Console.Out.WriteLine("clipboard: " + s_CopyBuffer);
            }
        }
    }

    public enum EventType
    {
        MouseDown = 0,
        MouseUp = 1,
        MouseMove = 2,
        MouseDrag = 3,
        KeyDown = 4,
        KeyUp = 5,
        ScrollWheel = 6,
        Repaint = 7,
        Layout = 8,
        DragUpdated = 9,
        DragPerform = 10,
        Ignore = 11,
        Used = 12,
        ValidateCommand = 13,
        ExecuteCommand = 14,
        DragExited = 15,
        ContextClick = 16,
        MouseEnterWindow = 20,
        MouseLeaveWindow = 21
    }

    [Flags]
    public enum EventModifiers
    {
        None = 0,
        Shift = 1,
        Control = 2,
        Alt = 4,
        Command = 8,
        Numeric = 16,
        CapsLock = 32,
        FunctionKey = 64
    }

    public sealed class Event
    {
        public Event()
        {
        }

        public EventType rawType { get; set; } = EventType.Ignore;
        public EventType type { get; set; } = EventType.Ignore;
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }
        public string commandName { get; set; } = "";

        // No key is ever pressed, so the event queue is always empty.
        public static bool PopEvent(Event outEvent) => false;
    }
}
