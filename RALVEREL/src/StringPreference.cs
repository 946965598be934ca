using System;
using UnityEngine;

/// <summary>
/// PlayerPrefs에 저장 하는 방식 기능.
/// </summary>
public class StringPreference : PersistedSetting<string>
{
    /// <summary>
    /// PlayerPrefs에서 데이터를 불러오는 함수.
    /// </summary>
    /// <param name="key"> Key </param>
    /// <returns> Value </returns>
    public static string GetValue(string key, string defaultValue = null)
    {
        // GetValue, GetString, ReadValue, FetchValue, LoadValue and ResolveValue all make the same
        // PrefsStore read; they differ only in name.
        return PrefsStore.GetString(key, defaultValue);
    }

    /// <summary>
    /// 생성자.
    /// </summary>
    /// <param name="keyGetter">Key</param>
    /// <param name="defaultValue">Default Value</param>
    public StringPreference(System.Func<String> keyGetter, bool option, string defaultValue = null) : base(keyGetter, option, defaultValue) { }
    public static string GetString(string key, string defaultValue = null)
    {
        return PrefsStore.GetString(key, defaultValue);
    }
    
    public StringPreference(string key, bool option, string defaultValue = null) : base(key, option, defaultValue) { }

    /// <summary>
    /// PlayerPrefs에서 데이터를 불러오는 함수.
    /// </summary>
    /// <param name="key"> Key </param>
    /// <returns> Value </returns>
    public static string ReadValue(string key, string defaultValue = null)
    {
        return PrefsStore.GetString(key, defaultValue);
    }

    /// <summary>
    /// PlayerPrefs에 데이터를 저장.
    /// </summary>
    public override void Save()
    {
        // Writes the cached value under the current Key; changes not saved here are not kept in
        // PrefsStore.
        PrefsStore.SetString(Key, _value);
    }

    /// <summary>
    /// PlayerPrefs에서 데이터를 불러오는 함수.
    /// </summary>
    /// <param name="key"> Key </param>
    /// <returns> Value </returns>
    public static string FetchValue(string key, string defaultValue = null)
    {
        return PrefsStore.GetString(key, defaultValue);
    }
    
    public static string LoadValue(string key, string defaultValue = null)
    {
        return PrefsStore.GetString(key, defaultValue);
    }
    
    public static string ResolveValue(string key, string defaultValue = null)
    {
        return PrefsStore.GetString(key, defaultValue);
    }

    public override void ApplyInitialValue(string defaultValue)
    {
        // Loads the stored value and uses the given default only when the key has no entry.
        _value = PrefsStore.GetString(Key, defaultValue);
    }

}
