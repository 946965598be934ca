using System.Collections.Generic;

public static class IndexAccessExtension
{
    /// <summary>
    /// The item at index, or false (and default) when the list is null or too short.
    /// </summary>
    public static bool TryGetValue<T>(IList<T> list, int index, out T value)
    {
        if (list != null && index >= 0 && index < list.Count)
        {
            value = list[index];
            return true;
        }
        value = default(T);
        return false;
    }
}
