/*
 * Turns either a web-view message's arguments or a URL's query string into a record of an action,
 * a message text and a source kind, and can write that record back out as quoted text. Both
 * parsers apply the same three checks: action and from must be present, non-blank and parse to
 * their enums, and message must be present and non-blank. The URL path first builds its argument
 * dictionary with ParseQueryArgs, whose null result means the URL had no "://" separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Networking;

public class BridgeMessage2
{
    /// <summary>
    /// The fields are readonly and set only in the constructor, so a parsed instance never changes
    /// afterwards.
    /// </summary>
    public readonly AppEventKind action;
    public readonly string message;
    public readonly ContentViewerKind from;

    private const string KeyAction = "action";
    private const string KeyMessage = "message";
    private const string KeyFrom = "from";

    public BridgeMessage2(AppEventKind action, string message, ContentViewerKind from)
    {
        this.action = action;
        // A null message becomes empty, which keeps ToJson's Replace calls from running on null.
        this.message = message ?? string.Empty;
        this.from = from;
    }

    public static bool TryParseMessageVariant6(UniWebViewMessage webViewMessage, out BridgeMessage2 result)
    {
        // result is cleared first so that every false return leaves it null.
        result = null;
        Dictionary<string, string> args = webViewMessage.Args;
        AppEventKind parsedAction;
        // This Enum.TryParse overload matches names case-sensitively and also accepts numeric
        // strings.
        if (!args.ContainsKey(KeyAction) || string.IsNullOrWhiteSpace(args[KeyAction]) || !Enum.TryParse<AppEventKind>(args[KeyAction], out parsedAction))
        {
            return false;
        }
        // The message is only checked for non-whitespace content and is stored untrimmed.
        if (!args.ContainsKey(KeyMessage) || string.IsNullOrWhiteSpace(args[KeyMessage]))
        {
            return false;
        }
        ContentViewerKind parsedFrom;
        if (!args.ContainsKey(KeyFrom) || string.IsNullOrWhiteSpace(args[KeyFrom]) || !Enum.TryParse<ContentViewerKind>(args[KeyFrom], out parsedFrom))
        {
            return false;
        }
        result = new BridgeMessage2(parsedAction, args[KeyMessage], parsedFrom);
        return true;
    }

    public static bool TryParseUrlVariant8(string url, out BridgeMessage2 result)
    {
        // ParseQueryArgs returns null when the URL lacks "://", which ends parsing with false.
        Dictionary<string, string> args = ParseQueryArgs(url);
        result = null;
        if (args == null)
        {
            return false;
        }
        AppEventKind parsedAction;
        if (!args.ContainsKey(KeyAction) || string.IsNullOrWhiteSpace(args[KeyAction]) || !Enum.TryParse<AppEventKind>(args[KeyAction], out parsedAction))
        {
            return false;
        }
        if (!args.ContainsKey(KeyMessage) || string.IsNullOrWhiteSpace(args[KeyMessage]))
        {
            return false;
        }
        ContentViewerKind parsedFrom;
        if (!args.ContainsKey(KeyFrom) || string.IsNullOrWhiteSpace(args[KeyFrom]) || !Enum.TryParse<ContentViewerKind>(args[KeyFrom], out parsedFrom))
        {
            return false;
        }
        result = new BridgeMessage2(parsedAction, args[KeyMessage], parsedFrom);
        return true;
    }

    public string ToJson()
    {
        // Values are inserted between single quotes; backslashes and quotes in the message are
        // escaped so the output's structure is kept.
        return "{'action':'" + action.ToString() + "', 'message':'" + message.Replace("\\", "\\\\").Replace("'", "\\'") + "', 'from':'" + from.ToString() + "'}";
    }

    private static Dictionary<string, string> ParseQueryArgs(string url)
    {
        string[] schemeParts = url.Split(new string[] { "://" }, StringSplitOptions.None);
        if (schemeParts.Length < 2)
        {
            return null;
        }
        string rest = string.Empty;
        for (int i = 1; i < schemeParts.Length; i++)
        {
            rest += schemeParts[i];
        }
        // Only the text between the first and second '?' is read as the query, and anything after
        // a second '?' is dropped.
        string[] pathAndQuery = rest.Split('?');
        Dictionary<string, string> args = new Dictionary<string, string>();
        if (pathAndQuery.Length > 1)
        {
            foreach (string pair in pathAndQuery[1].Split('&'))
            {
                string[] keyValue = pair.Split('=');
                // Pairs without '=' are skipped, and in "k=a=b" only "a" is kept because just
                // keyValue[1] is read.
                if (keyValue.Length > 1)
                {
                    // Unescaping happens after splitting, so an escaped '&' or '=' inside a key or
                    // value does not break the pair apart.
                    string key = UnityWebRequest.UnEscapeURL(keyValue[0], Encoding.UTF8);
                    // A repeated key keeps every value, joined with commas: "message=x&message=y"
                    // gives "x,y".
                    if (args.ContainsKey(key))
                    {
                        string existing = args[key];
                        args[key] = existing + "," + UnityWebRequest.UnEscapeURL(keyValue[1], Encoding.UTF8);
                    }
                    else
                    {
                        args[key] = UnityWebRequest.UnEscapeURL(keyValue[1], Encoding.UTF8);
                    }
                }
            }
        }
        return args;
    }
}
