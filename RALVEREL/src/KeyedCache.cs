/*
 * Keeps one instance of T per string key, creating it on first request and returning that same
 * instance afterwards; every clear method empties the whole dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class KeyedCache<T>
{
    private Dictionary<string, T> _dict = new Dictionary<string, T>();

    public void ClearAll()
    {
        _dict.Clear();
    }

    public void ClearEntries()
    {
        _dict.Clear();
    }

    public void ResetEntries()
    {
        _dict.Clear();
    }

    public void ClearStore()
    {
        _dict.Clear();
    }

    public void EmptyStore()
    {
        _dict.Clear();
    }

    public void ClearValues()
    {
        _dict.Clear();
    }

    public void DropAll()
    {
        _dict.Clear();
    }

    public void ClearKeys()
    {
        _dict.Clear();
    }

    public void ClearDictionary()
    {
        _dict.Clear();
    }

    public void PurgeEntries()
    {
        _dict.Clear();
    }

    public void FlushEntries()
    {
        _dict.Clear();
    }

    public void ClearRecords()
    {
        _dict.Clear();
    }

    public void ClearItems()
    {
        _dict.Clear();
    }

    public void WipeEntries()
    {
        _dict.Clear();
    }

    public void ResetStore()
    {
        _dict.Clear();
    }

    public void ClearMap()
    {
        _dict.Clear();
    }

    public void ClearLookup()
    {
        _dict.Clear();
    }

    public T GetOrCreate(string key)
    {
        T result;
        // A null key makes TryGetValue throw ArgumentNullException.
        if (!_dict.TryGetValue(key, out result))
        {
            // T needs a public constructor taking one string, because Activator.CreateInstance
            // passes the key; without one a MissingMethodException is thrown and nothing is
            // stored. Example: GetOrCreate("a") called twice builds T("a") once and returns it
            // both times.
            _dict.Add(key, (T)Activator.CreateInstance(typeof(T), key));
            result = _dict[key];
        }

        return result;
    }

    public void ClearCache()
    {
        _dict.Clear();
    }
}
