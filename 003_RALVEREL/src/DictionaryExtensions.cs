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
}
