/*
 * Stores a float setting through PrefsStore. The constructors pass either a fixed key or a key
 * factory, plus a default, to PersistedSetting. ApplyInitialValue loads the stored value, or the
 * default when none is stored, into _value, and Save writes _value back under Key.
 */
using System;

public class FloatPreference : PersistedSetting<float>
{
    /// <summary>
    /// All six static readers are the same PrefsStore.GetFloat call. They read any key without
    /// needing an instance and return defaultValue, 0 unless given, when nothing is stored.
    /// </summary>
    public static float GetFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    public static float ReadFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    public static float FetchFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    public static float LookupFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    public static float QueryFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    public static float ResolveFloat(string key, float defaultValue = 0f) => PrefsStore.GetFloat(key, defaultValue);
    
    public FloatPreference(Func<string> keyFactory, bool saveImmediately, float defaultValue = 0f) : base(keyFactory, saveImmediately, defaultValue)
    {
    }

    public FloatPreference(string key, bool saveImmediately, float defaultValue = 0f) : base(key, saveImmediately, defaultValue)
    {
    }

    public override void Save() => PrefsStore.SetFloat(Key, _value);

    public override void ApplyInitialValue(float defaultValue) => _value = PrefsStore.GetFloat(Key, defaultValue);
}
