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
        public static GUIContent none => new GUIContent("");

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
        {
            this.text = text;
            this.image = image;
            this.tooltip = tooltip;
        }

        public GUIContent(Texture image)
        {
            text = "";
            this.image = image;
        }

        public GUIContent(GUIContent src)
        {
            text = src.text;
            image = src.image;
            tooltip = src.tooltip;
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

        public GUIStyle(GUIStyle other)
        {
            name = other.name;
            font = other.font;
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            richText = other.richText;
            clipping = other.clipping;
            imagePosition = other.imagePosition;
            fixedWidth = other.fixedWidth;
            fixedHeight = other.fixedHeight;
            stretchWidth = other.stretchWidth;
            stretchHeight = other.stretchHeight;
            contentOffset = other.contentOffset;
            border = new RectOffset(other.border.left, other.border.right, other.border.top, other.border.bottom);
            margin = new RectOffset(other.margin.left, other.margin.right, other.margin.top, other.margin.bottom);
            padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
            overflow = new RectOffset(other.overflow.left, other.overflow.right, other.overflow.top, other.overflow.bottom);
            normal = Copy(other.normal);
            hover = Copy(other.hover);
            active = Copy(other.active);
            focused = Copy(other.focused);
            onNormal = Copy(other.onNormal);
            onHover = Copy(other.onHover);
            onActive = Copy(other.onActive);
            onFocused = Copy(other.onFocused);
        }

        private static GUIStyleState Copy(GUIStyleState s) => new GUIStyleState { background = s.background, textColor = s.textColor };

        public static GUIStyle none => new GUIStyle();

        public string name { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public TextClipping clipping { get; set; }
        public ImagePosition imagePosition { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public bool stretchWidth { get; set; } = true;
        public bool stretchHeight { get; set; }
        public Vector2 contentOffset { get; set; }
        public float lineHeight => (fontSize > 0 ? fontSize : 14) * 1.15f;
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        public GUIStyleState onHover { get; set; } = new GUIStyleState();
        public GUIStyleState onActive { get; set; } = new GUIStyleState();
        public GUIStyleState onFocused { get; set; } = new GUIStyleState();

        public Vector2 CalcSize(GUIContent content)
        {
            int size = fontSize > 0 ? fontSize : 14;
            string text = content?.text ?? "";
            return new Vector2(text.Length * size * 0.5f + padding.horizontal, lineHeight + padding.vertical);
        }

        public float CalcHeight(GUIContent content, float width) => CalcSize(content).y;

        public static implicit operator GUIStyle(string str) => new GUIStyle { name = str };
    }

    public sealed class GUISkin : ScriptableObject
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = new GUIStyle { name = "box" };
        public GUIStyle label { get; set; } = new GUIStyle { name = "label" };
        public GUIStyle textField { get; set; } = new GUIStyle { name = "textfield" };
        public GUIStyle textArea { get; set; } = new GUIStyle { name = "textarea" };
        public GUIStyle button { get; set; } = new GUIStyle { name = "button" };
        public GUIStyle toggle { get; set; } = new GUIStyle { name = "toggle" };
        public GUIStyle window { get; set; } = new GUIStyle { name = "window" };
        public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
        public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalSlider { get; set; } = new GUIStyle();
        public GUIStyle verticalSliderThumb { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle horizontalScrollbarThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbarThumb { get; set; } = new GUIStyle();
        public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
        public GUIStyle scrollView { get; set; } = new GUIStyle();
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];

        public GUIStyle GetStyle(string styleName) => FindStyle(styleName) ?? new GUIStyle { name = styleName };

        public GUIStyle FindStyle(string styleName)
        {
            foreach (GUIStyle s in customStyles)
            {
                if (s.name == styleName)
                {
                    return s;
                }
            }
            return null;
        }
    }

    // OnGUI is never sent by the stand-in: nothing is drawn.
    public static class GUI
    {
        private static GUISkin s_Skin;

        public static GUISkin skin
        {
            get { return s_Skin ?? (s_Skin = ScriptableObject.CreateInstance<GUISkin>()); }
            set { s_Skin = value; }
        }
    }

    public static class GUIUtility
    {
        private static string s_CopyBuffer = "";

        // The clipboard of this player.
        public static string systemCopyBuffer
        {
            get { return s_CopyBuffer; }
            set { s_CopyBuffer = value ?? ""; }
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

        public Event(Event other)
        {
            rawType = other.rawType;
            type = other.type;
            keyCode = other.keyCode;
            character = other.character;
            modifiers = other.modifiers;
            mousePosition = other.mousePosition;
            commandName = other.commandName;
        }

        public static Event current { get; set; }
        public EventType rawType { get; set; } = EventType.Ignore;
        public EventType type { get; set; } = EventType.Ignore;
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public EventModifiers modifiers { get; set; }
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public int clickCount { get; set; }
        public string commandName { get; set; } = "";
        public bool shift => (modifiers & EventModifiers.Shift) != 0;
        public bool control => (modifiers & EventModifiers.Control) != 0;
        public bool alt => (modifiers & EventModifiers.Alt) != 0;
        public bool command => (modifiers & EventModifiers.Command) != 0;
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
        public bool isMouse => type <= EventType.MouseDrag;

        public void Use()
        {
            type = EventType.Used;
        }

        // No key is ever pressed, so the event queue is always empty.
        public static bool PopEvent(Event outEvent) => false;

        public static int GetEventCount() => 0;

        public static Event KeyboardEvent(string key) => new Event { type = EventType.KeyDown, rawType = EventType.KeyDown };
    }
}
