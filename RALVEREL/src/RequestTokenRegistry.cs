/*
 * Maps 16-bit tokens to registered entries. Each Register variant takes the next value from a
 * counter built with bounds 0 and 65535, casts it to ushort and stores the entry under it. TryTake
 * later returns and removes an entry, but only if it has the requested type. Every Clear variant
 * empties the whole map.
 */
using System.Collections.Generic;

public class RequestTokenRegistry
{
    private Dictionary<ushort, EntryBase> _dict = new Dictionary<ushort, EntryBase>();
    private LongCycleCounter _tokenIncrement = new LongCycleCounter(0L, 65535L);

    public ushort Register(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        // The indexer assignment replaces any entry still held under a reused token instead of
        // throwing, unlike Add.
        _dict[token] = entry;
        return token;
    }

    public ushort RegisterCallback(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        _dict[token] = entry;
        return token;
    }

    public ushort RegisterPending(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        _dict[token] = entry;
        return token;
    }

    public ushort RegisterRequest(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        _dict[token] = entry;
        return token;
    }

    public ushort RegisterPayload(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        _dict[token] = entry;
        return token;
    }

    public ushort RegisterWrapped(EntryBase entry)
    {
        var token = (ushort)_tokenIncrement.GetServerTime();
        _dict[token] = entry;
        return token;
    }

    public bool TryTake<T>(ushort token, out T entry) where T : EntryBase
    {
        entry = default;
        // A token whose entry has another type is left registered, so a later TryTake with the
        // right type can still take it.
        if (!_dict.TryGetValue(token, out var found) || !(found is T typed))
            return false;

        entry = typed;
        RemoveToken(token);
        return true;
    }

    public void ClearPending()
    {
        _dict.Clear();
    }

    public void ClearAll()
    {
        _dict.Clear();
    }

    public void ClearRegistry()
    {
        _dict.Clear();
    }

    public void ClearRequests()
    {
        _dict.Clear();
    }

    public void ClearCallbacks()
    {
        _dict.Clear();
    }

    public void ClearTokens()
    {
        _dict.Clear();
    }

    private bool RemoveToken(ushort token)
    {
        return _dict.ContainsKey(token) && _dict.Remove(token);
    }
}
