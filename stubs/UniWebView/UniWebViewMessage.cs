// Stand-in for UniWebView: a message sent from a page as a URL, "scheme://path?key=value&...".
using System;
using System.Collections.Generic;

public struct UniWebViewMessage
{
    public string RawMessage { get; }
    public string Scheme { get; }
    public string Path { get; }
    public Dictionary<string, string> Args { get; }

    public UniWebViewMessage(string rawMessage)
    {
        RawMessage = rawMessage ?? string.Empty;
        Args = new Dictionary<string, string>();

        string rest = RawMessage;
        int schemeEnd = rest.IndexOf("://", StringComparison.Ordinal);
        Scheme = schemeEnd >= 0 ? rest.Substring(0, schemeEnd) : string.Empty;
        if (schemeEnd >= 0)
        {
            rest = rest.Substring(schemeEnd + 3);
        }

        int queryStart = rest.IndexOf('?');
        Path = Uri.UnescapeDataString(queryStart >= 0 ? rest.Substring(0, queryStart) : rest);
        if (queryStart < 0)
        {
            return;
        }

        foreach (string pair in rest.Substring(queryStart + 1).Split('&'))
        {
            if (pair.Length == 0)
            {
                continue;
            }
            int equals = pair.IndexOf('=');
            string key = Uri.UnescapeDataString(equals >= 0 ? pair.Substring(0, equals) : pair);
            Args[key] = equals >= 0 ? Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' ')) : string.Empty;
        }
    }
}
