using System.Collections.Generic;

public static class DictionaryExtensions
{
    /// <summary>
    /// Adds the key, or replaces the value already stored under it.
    /// </summary>
    public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
    {
        dictionary[key] = value;
    }

    /// <summary>
    /// Adds the key only when it is not stored yet and tells whether it did, as Dictionary.TryAdd
    /// does where the runtime has it.
    /// </summary>
    public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
    {
        if (dictionary.ContainsKey(key))
        {
            return false;
        }
        dictionary.Add(key, value);
        return true;
    }
}
