/*
 * Generic keyed store holding one T2 value per T1 key. Registering an existing key replaces its
 * value, and a lookup of a missing key returns the type's default. Several differently named
 * methods each clear the whole dictionary.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class SignalRegistry<T1, T2>
{

    private Dictionary<T1, T2> _dicSignallist = new Dictionary<T1, T2>();


    //-------------------------------------------
    public void ClearSignals()
    {
        _dicSignallist.Clear();
    }

    public bool HasSignal(T1 key)
    {
        return _dicSignallist.ContainsKey(key);
    }

    public bool RemoveSignal(T1 key)
    {
        // Returns false when the key is absent.
        return _dicSignallist.ContainsKey(key) && _dicSignallist.Remove(key);
    }


    public void ClearAllSignals()
    {
        _dicSignallist.Clear();
    }

    public bool Register(T1 key, T2 value)
    {
        // Removing first keeps Dictionary.Add from throwing on a duplicate key, so the latest
        // registration wins.
        RemoveSignal(key);
        _dicSignallist.Add(key, value);

        // Registration never reports failure.
        return true;
    }


    public void ResetSignals()
    {
        _dicSignallist.Clear();
    }

    public void EmptySignals()
    {
        _dicSignallist.Clear();
    }

    public void FlushSignals()
    {
        _dicSignallist.Clear();
    }

    /// <summary>
    /// A missing key returns null or zero, just like a stored default value. Use HasSignal to tell
    /// the two apart.
    /// </summary>
    public T2 GetSignal(T1 key)
    {
        T2 value;
        if (_dicSignallist.TryGetValue(key, out value))
        {
            return value;
        }

        return default(T2);
    }


}
