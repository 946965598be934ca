/*
 * Stores values under a pair of keys by keeping one inner dictionary per first key, holding the
 * values for its second keys. Add2 creates an inner dictionary on demand and overwrites an
 * existing pair. TryGetValue, ContainsKey2 and Remove2 check both levels before reading or
 * removing, while the indexer does not. ToList and ForEach walk outer entries, then inner entries,
 * so their order follows Dictionary enumeration.
 */
using System.Collections.Generic;
using System;

public class DoubleKeyDictionary<TKey1, TKey2, TValue>
{
    /// <summary>
    /// Inner dictionaries are created by Add2 and never removed here, so a first key can map to an
    /// empty inner dictionary after Remove2 takes its last pair.
    /// </summary>
    private Dictionary<TKey1, Dictionary<TKey2, TValue>> _dictionary = new Dictionary<TKey1, Dictionary<TKey2, TValue>>();

    public DoubleKeyDictionary()
    {
    }

    public bool TryGetValue(TKey1 key1, TKey2 key2, out TValue value)
    {
        value = default(TValue);
        // Checking both levels first avoids a KeyNotFoundException from either indexer; on a miss
        // value stays default, such as null or 0.
        if (!ContainsKey2(key1, key2))
        {
            return false;
        }
        value = _dictionary[key1][key2];
        return true;
    }

    public bool ContainsKey2(TKey1 key1, TKey2 key2)
    {
        if (!_dictionary.ContainsKey(key1))
        {
            return false;
        }
        if (!_dictionary[key1].ContainsKey(key2))
        {
            return false;
        }
        return true;
    }

    public void Remove2(TKey1 key1, TKey2 key2)
    {
        if (ContainsKey2(key1, key2))
        {
            _dictionary[key1].Remove(key2);
        }
    }

    /// <summary>
    /// Builds a new list on each call, so later changes to the collection don't alter a list
    /// already returned; empty inner dictionaries add nothing.
    /// </summary>
    public List<TValue> ToList()
    {
        List<TValue> list = new List<TValue>();
        foreach (KeyValuePair<TKey1, Dictionary<TKey2, TValue>> item in _dictionary)
        {
            foreach (KeyValuePair<TKey2, TValue> item2 in item.Value)
            {
                list.Add(item2.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// Adding a pair that already exists replaces its value instead of throwing as Dictionary.Add
    /// would.
    /// </summary>
    public void Add2(TKey1 key1, TKey2 key2, TValue value)
    {
        if (!_dictionary.ContainsKey(key1))
        {
            _dictionary.Add(key1, new Dictionary<TKey2, TValue>());
        }
        if (!_dictionary[key1].ContainsKey(key2))
        {
            _dictionary[key1].Add(key2, value);
        }
        else
        {
            this[key1, key2] = value;
        }
    }

    public void ForEach(Action<TKey1, TKey2, TValue> action)
    {
        foreach (KeyValuePair<TKey1, Dictionary<TKey2, TValue>> item in _dictionary)
        {
            TKey1 key = item.Key;
            foreach (KeyValuePair<TKey2, TValue> item2 in item.Value)
            {
                TKey2 key2 = item2.Key;
                TValue value = item2.Value;
                // With a null action the loops still visit every entry but do nothing.
                if (action != null)
                {
                    action(key, key2, value);
                }
            }
        }
    }

    /// <summary>
    /// Unlike TryGetValue, the getter throws KeyNotFoundException when either key is missing, and
    /// the setter throws when key1 has no inner dictionary yet; Add2 creates one.
    /// </summary>
    public TValue this[TKey1 key1, TKey2 key2]
    {
        get
        {
            return _dictionary[key1][key2];
        }
        set
        {
            _dictionary[key1][key2] = value;
        }
    }
}
