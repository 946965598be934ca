// The start's stand-in for the screen, mouse and keyboard: lists the active UI on a command and types, clicks
// and toggles through the UI stand-in's own events, and calls what a prefab wires to a button.
// Commands: show [PATH], type PATH TEXT, click PATH, toggle PATH, call PATH|SINGLETON METHOD [ARGS], open LINK, pick FILE, quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace AlraNo
{
    public static class ConsoleScreen
    {
        /// <summary>
        /// The shared sink for every reply; it is null until Attach runs, so Execute must not be
        /// called before Attach.
        /// </summary>
        private static TextWriter s_Out;

        // Reads commands from input_ on a background thread; each runs on the main thread between frames.
        public static void Attach(TextReader input_, TextWriter output_)
        {
            s_Out = output_;
            new Thread(() =>
            {
                string line;
                // The loop ends when the reader returns null at end of input; the background flag
                // keeps the thread from holding the process open.
                while ((line = input_.ReadLine()) != null)
                {
                    // Copies line on each pass: the lambda runs later on the main thread, and
                    // capturing the loop variable would let it see a later line or the final null.
                    string command = line;
                    Player.Post(() => Execute(command));
                }
            }) { IsBackground = true }.Start();
        }

        private const string Commands = "commands: show [PATH], type PATH TEXT, click PATH, toggle PATH, call PATH METHOD [ARGS], open LINK, pick FILE, quit";

        public static void Execute(string line_)
        {
            List<string> words = Split(line_);
            // An empty line gives no words and so defaults to show, which lists everything.
            string verb = words.Count > 0 ? words[0] : "show";
            // Handled before any lookup, since its argument is a file path, not an object path;
            // pick with any other word count falls through to the checks below and gets an error
            // or the command list.
            if (verb == "pick" && words.Count == 2)
            {
                // The file a person would choose in the next file dialog.
                Crosstales.FB.FileBrowser.Picked = System.IO.Path.GetFullPath(words[1]);
                s_Out.WriteLine("the next file dialog answers " + Crosstales.FB.FileBrowser.Picked);
                return;
            }
            GameObject target = words.Count > 1 ? Find(words[1]) : null;
            // A singleton is looked up only for call, and only when the path names no active
            // object, so an active object wins over a class of the same name.
            object singleton = target == null && words.Count > 2 && verb == "call" ? Singleton(words[1]) : null;
            // Every verb but a bare show, quit and open needs a target; e.g. click Canvas/Ok with
            // no such active path prints no active object Canvas/Ok, and a lone verb prints the
            // command list.
            if ((verb != "show" || words.Count > 1) && verb != "quit" && verb != "open" && target == null && singleton == null)
            {
                s_Out.WriteLine(words.Count > 1 ? "no active object " + words[1] : Commands);
                return;
            }
            switch (verb)
            {
                case "show":
                    if (target != null)
                    {
                        ShowMethods(target);
                        break;
                    }
                    Show();
                    break;
                case "call":
                    if (words.Count < 3)
                    {
                        s_Out.WriteLine(Commands);
                        return;
                    }
                    // Behaviours are tried in component order, or the single singleton object is
                    // used; the remaining words, possibly none, become the arguments.
                    Call(target != null ? target.GetComponents<MonoBehaviour>() : new[] { singleton }, target != null ? target.name : words[1], words[2], words.GetRange(3, words.Count - 3));
                    break;
                case "type":
                    // Everything after the path is rejoined with single spaces, so type A b  c
                    // sends "b c", and with no text it sends an empty string; quote the text to
                    // keep runs of spaces.
                    Type(target, string.Join(" ", words.GetRange(2, words.Count - 2).ToArray()));
                    break;
                case "click":
                    Click(target);
                    break;
                case "toggle":
                    if (target.GetComponent<Toggle>() == null)
                    {
                        s_Out.WriteLine("no toggle at " + words[1]);
                        return;
                    }
                    Click(target);
                    break;
                case "open":
                    Open(words.Count > 1 ? words[1] : "");
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    s_Out.WriteLine(Commands);
                    break;
            }
        }

        /// <summary>
        /// Field order matches the Win32 RECT layout (left, top, right, bottom) that GetWindowRect
        /// fills in.
        /// </summary>
        private struct WindowRect
        {
            public int Left, Top, Right, Bottom;
        }

        private static void Show()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, GameObject> it in ActiveObjects())
            {
                GameObject go = it.Value;
                Text text = go.GetComponent<Text>();
                TextMeshProUGUI tmp = go.GetComponent<TextMeshProUGUI>();
                InputField input = go.GetComponent<InputField>();
                Toggle toggle = go.GetComponent<Toggle>();
                // An InputField wins over a Text on the same object, and empty texts are skipped;
                // toggle and button lines are added independently, so one object can print several
                // lines.
                if (input != null)
                {
                    sb.Append("input  ").Append(it.Key).Append(" = \"").Append(input.text).AppendLine("\"");
                }
                else if (text != null && !string.IsNullOrEmpty(text.text))
                {
                    sb.Append("text   ").Append(it.Key).Append(" = \"").Append(text.text).AppendLine("\"");
                }
                else if (tmp != null && !string.IsNullOrEmpty(tmp.text))
                {
                    sb.Append("text   ").Append(it.Key).Append(" = \"").Append(tmp.text).AppendLine("\"");
                }
                // TMP input fields are listed by path only, without their text.
                if (go.GetComponent<TMP_InputField>() != null)
                {
                    sb.Append("input  ").AppendLine(it.Key);
                }
                if (toggle != null)
                {
                    sb.Append("toggle ").Append(it.Key).Append(toggle.isOn ? " = on" : " = off").AppendLine(toggle.interactable ? "" : " (disabled)");
                }
                if (go.GetComponent<Button>() is Button button)
                {
                    sb.Append("button ").Append(it.Key).AppendLine(button.interactable ? "" : " (disabled)");
                }
            }
            // The window's place on the screen, as the window stand-in keeps it (the lobby moves its tables' windows).
            NativeWindows.GetWindowRect((IntPtr)System.Diagnostics.Process.GetCurrentProcess().Id, out WindowRect r);
            // Width and height come from the edges, e.g. Left 100, Right 900, Top 50, Bottom 650
            // prints window 100,50 800x600.
            sb.Append("window ").Append(r.Left).Append(',').Append(r.Top).Append(' ').Append(r.Right - r.Left).Append('x').AppendLine((r.Bottom - r.Top).ToString());
            s_Out.Write(sb.Append("scene ").AppendLine(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name).ToString());
        }

        // Typing: the field is selected (it starts editing), takes the text, and is left (it ends editing); a slider is
        // dragged to the number.
        private static void Type(GameObject target_, string text_)
        {
            // A slider takes the text only if it parses as an invariant-culture number such as
            // 0.5; otherwise the method goes on to look for an InputField.
            if (target_.GetComponent<Slider>() is Slider slider && float.TryParse(text_, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float value))
            {
                slider.value = value;
                return;
            }
            InputField input = target_.GetComponent<InputField>();
            if (input == null)
            {
                s_Out.WriteLine("no input field at " + target_.name);
                return;
            }
            // Only a legacy InputField is handled here, so a TMP_InputField target is reported as
            // having no input field.
            EventSystem.current.SetSelectedGameObject(target_);
            input.text = text_;
            EventSystem.current.SetSelectedGameObject(null);
        }

        // The system opens a link of a scheme the game registered (a browser's page sending the user back to the app):
        // the scheme's launcher leaves the link in the scheme's key, and the game's window gets the focus again.
        private static void Open(string link_)
        {
            // The scheme is the text before the first colon; a link with no colon, or with one at
            // index 0, opens no key and is reported as having no application.
            int colon = link_.IndexOf(':');
            using (Microsoft.Win32.RegistryKey key = colon > 0 ? Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes\\" + link_.Substring(0, colon), true) : null)
            {
                // A scheme counts as registered only if its key has a shell\open\command subkey.
                if (key?.OpenSubKey("shell\\open\\command") == null)
                {
                    s_Out.WriteLine("no application for " + link_);
                    return;
                }
                key.SetValue("uri", link_);
            }
            // Focus is dropped and then regained, so whatever reacts to regaining focus runs as
            // after a real switch back to the window.
            Player.ApplicationFocus(false);
            Player.ApplicationFocus(true);
        }

        private static void Click(GameObject target_)
        {
            PointerEventData click = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left };
            // A press and a release come before the click, as with a mouse.
            foreach (IPointerDownHandler handler in target_.GetComponents<IPointerDownHandler>())
                handler.OnPointerDown(click);
            foreach (IPointerUpHandler handler in target_.GetComponents<IPointerUpHandler>())
                handler.OnPointerUp(click);
            // Handlers are taken from the target object only, with no search up its parents, so a
            // click must name the object that holds the Button or Toggle, not a child label.
            foreach (IPointerClickHandler handler in target_.GetComponents<IPointerClickHandler>())
            {
                handler.OnPointerClick(click);
            }
        }

        // The game's public methods that a button could be wired to, declared by the behaviour's own classes.
        private static IEnumerable<MethodInfo> ButtonMethods(object behaviour_)
        {
            // Keeps public instance methods that are not property, event or operator accessors and
            // are not declared in a UnityEngine namespace or by object, so methods inherited from
            // the game's own base classes stay in. A null namespace counts as empty, so
            // global-namespace classes are kept.
            return behaviour_.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => !m.IsSpecialName && !(m.DeclaringType.Namespace ?? "").StartsWith("UnityEngine", StringComparison.Ordinal) && m.DeclaringType != typeof(object));
        }

        private static void ShowMethods(GameObject target_)
        {
            foreach (MonoBehaviour behaviour in target_.GetComponents<MonoBehaviour>())
            {
                s_Out.WriteLine(behaviour.GetType().FullName);
                foreach (MethodInfo m in ButtonMethods(behaviour))
                {
                    // Prints short type names, e.g. SetEmojiSprite01(String emojiName).
                    s_Out.WriteLine("  " + m.Name + "(" + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name).ToArray()) + ")");
                }
            }
        }

        // The game's singleton of that class name (Singleton2<T>.Instance), or a class's static field (NetworkHub.Sender), for
        // what the code opens with no caller of its own.
        private static object Singleton(string name_)
        {
            System.Type[] types = Assembly.Load("Assembly-CSharp").GetTypes();
            // Takes a full-name match or a short-name match, whichever comes first in the
            // assembly's type list.
            System.Type type = types.FirstOrDefault(t => t.FullName == name_ || t.Name == name_);
            int dot = name_.LastIndexOf('.');
            // Only when no type matches is the text split at its last dot into a class name and a
            // public static field, e.g. NetworkHub.Sender reads the Sender field of the class
            // named NetworkHub; the class is matched by short name only.
            if (type == null && dot > 0)
                return types.FirstOrDefault(t => t.Name == name_.Substring(0, dot))?.GetField(name_.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
            // Otherwise the type is closed into the global-namespace Singleton2<T> and its static
            // Instance is read; a missing generic, property or value yields null, which Execute
            // reports as no active object.
            System.Type singleton = type == null || type.IsGenericTypeDefinition ? null : System.Type.GetType("Singleton2`1, Assembly-CSharp")?.MakeGenericType(type);
            return singleton?.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
        }

        // A button wired to METHOD of a behaviour on the object (or of a singleton): the words become its arguments, converted to their types.
        private static void Call(IEnumerable<object> targets_, string name_, string method_, List<string> args_)
        {
            foreach (object behaviour in targets_)
            {
                foreach (MethodInfo m in ButtonMethods(behaviour))
                {
                    ParameterInfo[] parameters = m.GetParameters();
                    // A method qualifies when it has at least as many parameters as words and
                    // every parameter beyond them is optional, e.g. Foo(int a, bool b = false)
                    // matches one or two words but not zero.
                    if (m.Name != method_ || parameters.Length < args_.Count || parameters.Skip(args_.Count).Any(p => !p.IsOptional))
                    {
                        continue;
                    }
                    object[] values = new object[parameters.Length];
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        Type type = parameters[i].ParameterType;
                        // Missing trailing arguments take their declared defaults; enums parse by
                        // member name case-insensitively, the word null gives null for reference
                        // types, and everything else goes through Convert.ChangeType with the
                        // invariant culture, so 1.5 becomes a float and a string parameter takes
                        // the word unchanged.
                        values[i] = i >= args_.Count ? parameters[i].DefaultValue
                            : type.IsEnum ? Enum.Parse(type, args_[i], true)
                            : "null" == args_[i] && !type.IsValueType ? null
                            : Convert.ChangeType(args_[i], type, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    try
                    {
                        // Conversion errors above, such as a non-number for an int, are thrown
                        // before this try and leave Execute; only exceptions from inside the
                        // invoked method are caught and printed.
                        m.Invoke(behaviour, values);
                    }
                    catch (TargetInvocationException e)
                    {
                        s_Out.WriteLine("Exception: " + e.InnerException);
                    }
                    // The first matching method is the only one run, even if a later overload or
                    // behaviour would also fit.
                    return;
                }
            }
            s_Out.WriteLine("no method " + method_ + " taking " + args_.Count + " argument(s) on " + name_);
        }

        private static GameObject Find(string path_)
        {
            // The whole active hierarchy is rebuilt on every lookup, and a path must match
            // exactly, including any [n] suffix.
            foreach (KeyValuePair<string, GameObject> it in ActiveObjects())
            {
                if (it.Key == path_)
                {
                    return it.Value;
                }
            }
            return null;
        }

        // Active objects in hierarchy order, by path; a name that stands twice among siblings gets [2], [3]...
        private static List<KeyValuePair<string, GameObject>> ActiveObjects()
        {
            List<Transform> roots = new List<Transform>();
            // FindObjectsOfType returns only active objects, and RectTransform is a Transform, so
            // UI elements are included; roots are those with no parent.
            foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            {
                if (t.parent == null)
                {
                    roots.Add(t);
                }
            }
            List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
            Walk(roots, "", list);
            return list;
        }

        private static void Walk(List<Transform> level_, string prefix_, List<KeyValuePair<string, GameObject>> list_)
        {
            // Name counts are kept per level, so numbering restarts for each set of siblings, and
            // all roots share one count.
            Dictionary<string, int> seen = new Dictionary<string, int>();
            foreach (Transform t in level_)
            {
                // Inactive objects and their whole subtree are skipped before counting, so with
                // siblings A (inactive), A, A the paths are A and A[2].
                if (!t.gameObject.activeInHierarchy)
                {
                    continue;
                }
                seen.TryGetValue(t.name, out int n);
                seen[t.name] = ++n;
                string path = prefix_ + t.name + (n > 1 ? "[" + n + "]" : "");
                list_.Add(new KeyValuePair<string, GameObject>(path, t.gameObject));
                List<Transform> children = new List<Transform>();
                for (int i = 0; i < t.childCount; i++)
                {
                    children.Add(t.GetChild(i));
                }
                Walk(children, path + "/", list_);
            }
        }

        // Words split at spaces; "double quotes" keep a word with spaces whole.
        private static List<string> Split(string line_)
        {
            List<string> words = new List<string>();
            StringBuilder word = null;
            bool quoted = false;
            foreach (char c in line_.Trim())
            {
                // A quote toggles quoting and starts a word even if nothing follows, so "" yields
                // an empty word; quotes inside a word vanish, so a"b c"d becomes the one word ab
                // cd.
                if (c == '"')
                {
                    quoted = !quoted;
                    word = word ?? new StringBuilder();
                }
                else if (c == ' ' && !quoted)
                {
                    // Spaces outside quotes end a word, and runs of spaces yield no empty words;
                    // an unclosed quote keeps the rest of the line as one word.
                    if (word != null)
                    {
                        words.Add(word.ToString());
                    }
                    word = null;
                }
                else
                {
                    (word = word ?? new StringBuilder()).Append(c);
                }
            }
            if (word != null)
            {
                words.Add(word.ToString());
            }
            return words;
        }
    }
}
