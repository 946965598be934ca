using System.Collections.Generic;

/// <summary>
/// Holds keyed resources and disposes them together.
/// </summary>
public abstract class DisposableCollection<T, TKey> where T : IKeyedResource<TKey>
{
    protected readonly List<T> items = new List<T>();

    public List<T> All => items;

    /// <summary>
    /// Drops every entry without disposing it; callers dispose them first.
    /// </summary>
    public void Clear()
    {
        items.Clear();
    }

    /// <summary>
    /// A Dispose that throws stops the loop before Clear, leaving every item still in the list.
    /// </summary>
    public void DisposeAll()
    {
        foreach (T item in items)
        {
            item.Dispose();
        }
        items.Clear();
    }
}
