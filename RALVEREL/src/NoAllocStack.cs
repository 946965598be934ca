/*
 * Keeps KeyedAction entries ordered by their Key by appending and re-sorting the whole list on
 * each add. Entries are taken from the front, or from the second slot, which shifts the rest down.
 * Key checks scan the list, and the key-based removal drops every matching entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class NoAllocStack
{
    /// <summary>
    /// Only the two add methods change the order, and both re-sort, so index 0 holds the smallest
    /// key.
    /// </summary>
    private readonly List<KeyedAction> _l = new List<KeyedAction>();

    /// <summary>
    /// Lower notice types come first, so MembershipComplete is shown before a deep link.
    /// </summary>
    private static int CompareEntries(KeyedAction a, KeyedAction b) => a.Key.CompareTo(b.Key);

    public void AddSorted(KeyedAction e)
    {
        _l.Add(e);
        // List.Sort is not stable, so entries with equal keys may not stay in the order they were
        // added.
        _l.Sort(CompareEntries);
    }

    public void InsertSorted(KeyedAction e)
    {
        _l.Add(e);
        _l.Sort(CompareEntries);
    }
    
    public bool TryTakeFirst(out KeyedAction e)
    {
        // On an empty list, e is null and the result is false.
        if(_l.Count == 0)
        {
            e = null;
            return false;
        }

        e = _l[0];
        _l.RemoveAt(0);
        return true;
    }

    public bool TryTakeSecond(out KeyedAction e)
    {
        // Needs at least two entries; with one entry it returns false and leaves that entry in
        // place.
        if(_l.Count < 2)
        {
            e = null;
            return false;
        }

        e = _l[1];
        _l.RemoveAt(1);
        return true;
    }

    public int Count => _l.Count;

    public void ClearEntries() => _l.Clear();

    public void ResetEntries() => _l.Clear();

    public void EmptyEntries() => _l.Clear();

    public void WipeEntries() => _l.Clear();

    public bool TryDequeueFirst(out KeyedAction e)
    {
        if(_l.Count == 0)
        {
            e = null;
            return false;
        }

        e = _l[0];
        _l.RemoveAt(0);
        return true;
    }

    public bool TryShiftSecond(out KeyedAction e)
    {
        if(_l.Count < 2)
        {
            e = null;
            return false;
        }

        e = _l[1];
        _l.RemoveAt(1);
        return true;
    }

    public int EntryCount() => _l.Count;

    public int TotalEntries() => _l.Count;

    public int SizeOf() => _l.Count;

    public int EntryTotal() => _l.Count;

    public bool ContainsKey(PopupNoticeType key)
    {
        // Linear scan; the same check appears in HasKey, ContainsEntryKey and IsKeyPresent.
        foreach (var item in _l)
        {
            if (item.Key == key)
            {
                return true;
            }
        }

        return false;
    }

    public bool HasKey(PopupNoticeType key)
    {
        foreach (var item in _l)
        {
            if (item.Key == key)
            {
                return true;
            }
        }

        return false;
    }

    public bool ContainsEntryKey(PopupNoticeType key)
    {
        foreach (var item in _l)
        {
            if (item.Key == key)
            {
                return true;
            }
        }

        return false;
    }
  
    public bool IsKeyPresent(PopupNoticeType key)
    {
        foreach (var item in _l)
        {
            if (item.Key == key)
            {
                return true;
            }
        }

        return false;
    }
    
    public void RemoveAllByKey(PopupNoticeType key)
    {
        // Walks backwards so RemoveAt does not shift an unvisited entry into the current slot;
        // e.g. with keys [A, B, B], removing B deletes index 2, then index 1.
        for (var i = _l.Count - 1; i >= 0; i--)
        {
            if (_l[i].Key == key)
            {
                _l.RemoveAt(i);
            }
        }
    }

    public void RemoveEntriesByKey(PopupNoticeType key)
    {
        for (var i = _l.Count - 1; i >= 0; i--)
        {
            if (_l[i].Key == key)
            {
                _l.RemoveAt(i);
            }
        }
    }
}
