/*
 * Parses CSV text into a two-level string dictionary and keeps the original text in Raw. The grid
 * from CsvParser is turned into outer keys that map to inner key/value tables. The indexer and the
 * lookup methods return an inner table by outer key, and the iteration methods hand each outer
 * entry to a callback.
 */
using System;
using System.Collections.Generic;

public class  LookupTable
{
    private readonly Dictionary<string, Dictionary<string, string>> _dict;

    public readonly string Raw;

    /// <summary>
    /// Uses the dictionary indexer, so a missing key throws KeyNotFoundException. The inner
    /// dictionary returned is the stored one, so any edit to it changes the table.
    /// </summary>
    public Dictionary<string, string> this[string key] => _dict[key];

    public Dictionary<string, string> GetTable(string key) => _dict[key];

    public Dictionary<string, string> FindTable(string key) => _dict[key];

    public Dictionary<string, string> ReadTable(string key) => _dict[key];

    public LookupTable(string text)
    {
        Raw = text;
        _dict = MatrixExtensions.ToNestedDictionary(CsvParser.ParseCsvGrid(text));
    }

    public void ForEachTable(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            // A null callback makes the loop do nothing instead of throwing.
            onAct?.Invoke(kv);
        }
    }

    public void ForEachRow(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            onAct?.Invoke(kv);
        }
    }

    public void ForEachEntry(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            onAct?.Invoke(kv);
        }
    }

    public void ForEachItem(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            onAct?.Invoke(kv);
        }
    }

    public void ForEachPair(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            onAct?.Invoke(kv);
        }
    }

    public void ForEachValue(Action<KeyValuePair<string, Dictionary<string, string>>> onAct)
    {
        foreach (var kv in _dict)
        {
            onAct?.Invoke(kv);
        }
    }
}
