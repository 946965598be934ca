/*
 * Data holder with a dirty flag. Every assignment to Data sets IsMarked, even when the same value
 * is assigned again, and the flag stays set until ClearMark resets it.
 */
using UnityEngine;

public abstract class MarkableData<T> : DataHolder<T>
{
    public bool IsMarked { get; private set; }

    public override T Data
    {
        get => _data;
        set
        {
            this._data = value;
            MarkAsChanged();
        }
    }

    public void MarkAsChanged()
    {
        this.IsMarked = true;
    }

    public void ClearMark()
    {
        this.IsMarked = false;
    }
}
