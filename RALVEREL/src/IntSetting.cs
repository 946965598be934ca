/*
 * Keeps one integer setting under a string key in PrefsStore. It adds int-specific saving and
 * loading to the generic PersistedSetting base, which holds the key and the current _value. A long
 * run of static helpers also reads an int straight from PrefsStore by key, with no setting
 * instance involved.
 */
using System;
using UnityEngine;

public class IntSetting : PersistedSetting<int>
{
    /// <summary>
    /// One constructor takes a fixed key and the other takes a Func that supplies the key. Both
    /// pass autoLoad and defaultValue to the base unchanged, and defaultValue is 0 unless the
    /// caller gives one.
    /// </summary>
    public IntSetting(string key, bool autoLoad, int defaultValue = 0) : base(key, autoLoad, defaultValue)
    {
    }

    public IntSetting(Func<string> keyProvider, bool autoLoad, int defaultValue = 0) : base(keyProvider, autoLoad, defaultValue)
    {
    }
    
    /// <summary>
    /// This method and every static reader below it make the same single call,
    /// PrefsStore.GetInt(key, defaultValue). Any of them can replace another with no change in
    /// result, and defaultValue is only handed to GetInt as its fallback.
    /// </summary>
    public static int GetIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int FetchIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int LoadIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadSavedInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int FindIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int PeekIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int QueryIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int RetrieveIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadStoredInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int LookupIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadPrefInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int GetStoredInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int OpenIntPref(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadOptionInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int GetOptionInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadDefaultInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int FetchStoredInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    public static int ReadKeyInt(string key, int defaultValue = 0)
    {
        return PrefsStore.GetInt(key, defaultValue);
    }
    
    /// <summary>
    /// Writes the in-memory _value under the inherited Key. Changes to _value reach the store only
    /// through this call.
    /// </summary>
    public override void Save()
    {
        PrefsStore.SetInt(Key, _value);
    }
    /// <summary>
    /// Replaces _value with what is stored for Key. defaultValue is only GetInt's fallback, so a
    /// previously saved value takes precedence over the default passed in.
    /// </summary>
    public override void ApplyInitialValue(int defaultValue)
    {
        _value = PrefsStore.GetInt(Key, defaultValue);
    }
}
