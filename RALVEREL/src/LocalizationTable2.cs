/*
 * Pairs a ServerTabInfo with a key-to-text dictionary. The dictionary is stored as the reference
 * passed in, and both lookup methods check the same keys.
 */
using System.Collections.Generic;

public class LocalizationTable2
{
    public readonly ServerTabInfo Info;
    public readonly Dictionary<string, string> Dict;

    public bool IsDefault = false;

    public LocalizationTable2(ServerTabInfo info, Dictionary<string, string> dict)
    {
        this.Info = info;
        this.Dict = dict;
    }

    public bool HasEntry(string key)
    {
        return Dict.ContainsKey(key);
    }

    public bool HasTextKey(string key)
    {
        return Dict.ContainsKey(key);
    }

    /// <summary>
    /// Turns literal backslash-n sequences into the platform newline, so "A\nB" becomes two lines;
    /// a missing key yields an empty string and false.
    /// </summary>
    public bool TryGetWithEscapedNewline(string key, out string value)
    {
        bool taken;
        if (!Dict.TryGetValue(key, out value))
        {
            value = string.Empty;
            taken = false;
        }
        else
        {
            value = value.Replace("\\n", System.Environment.NewLine);
            taken = true;
        }

        return taken;
    }
}
