/*
 * Classifies product ids by substring. An id containing "aos" or "ios" is matched by IsAndroid or
 * IsIos, and IsAosIos is true only when a non-empty id contains neither. The ProductInfo overloads
 * read its id field and treat a null object like an empty id.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ProductRules
{
    public static bool IsAosIos(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return false;
        }

        // Example: "gem_aos_01" contains "aos", so IsAndroid is true and this returns false, while
        // "gem_01" returns true.
        return IsIos(id) == false && IsAndroid(id) == false;
    }

    public static bool IsAndroid(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return false;
        }

        return 0 <= id.IndexOf("aos");
    }

    public static bool IsIos(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return false;
        }
        return 0 <= id.IndexOf("ios");
    }

    public static bool IsAosIos(ProductInfo id)
    {
        if (id == null || string.IsNullOrEmpty(id.id))
        {
            return false;
        }
        return IsIos(id) == false && IsAndroid(id) == false;
    }

    public static bool IsAndroid(ProductInfo id)
    {
        if (id == null || string.IsNullOrEmpty(id.id))
        {
            return false;
        }
        return 0 <= id.id.IndexOf("aos");
    }

    public static bool IsIos(ProductInfo id)
    {
        if (id == null || string.IsNullOrEmpty(id.id))
        {
            return false;
        }

        return 0 <= id.id.IndexOf("ios");
    }

    public static bool IsEmpty<T>(this List<T> source)
    {
        // A null list counts as empty, so callers need no separate null check.
        return source == null || source.Count == 0;
    }
}
