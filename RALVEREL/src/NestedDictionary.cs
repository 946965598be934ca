/*
 * Two-level dictionary. Its indexer creates a missing inner dictionary on read, so
 * NestedDict[id][mode] = value needs no setup. ContainsNestedKey checks both keys without adding
 * anything.
 */
using System.Collections.Generic;

/// <summary>
/// Dictionary in Dictionary : NestedDict[id][mode]으로 합니다.
/// </summary>
public class NestedDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>> {
    /// <summary>
    /// The indexer uses new rather than override, so reads through a Dictionary-typed reference do
    /// not auto-create.
    /// </summary>
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key)) Add(key, new Dictionary<T2, T3>());

            TryGetValue(key, out var childDic);
            return childDic;
        }
    }

    public bool ContainsNestedKey(T1 key1, T2 key2) {
        TryGetValue(key1, out var dicT2);
        return dicT2?.ContainsKey(key2) ?? false;
    }
}
