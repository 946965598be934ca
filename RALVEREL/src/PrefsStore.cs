/*
 * Wraps Unity's PlayerPrefs so that every read, write, existence check and delete uses the key
 * Prefix + key. Different prefixes keep separate sets of values in the one shared store.
 */
using UnityEngine;

/// <summary>
/// Prefix가 붙는 PlayerPrefs
/// </summary>
public static class PrefsStore {
    /// <summary>
    /// Every method reads this field. Changing it makes values stored under the old prefix
    /// unreachable until it is set back. An empty prefix means keys are used exactly as given.
    /// </summary>
    public static string Prefix = string.Empty;

    public static bool HasPref(string key) {
        return PlayerPrefs.HasKey(Prefix + key);
    }

    public static int GetInt(string key, int defaultValue = 0) {
        return PlayerPrefs.GetInt(Prefix + key, defaultValue);
    }
    
    public static void SetFloat(string key, float value) {
        PlayerPrefs.SetFloat(Prefix + key, value);
    }

    public static void SetInt(string key, int value) {
        PlayerPrefs.SetInt(Prefix + key, value);
    }
    public static string GetString(string key, string defaultValue = null) {
        return PlayerPrefs.GetString(Prefix + key, defaultValue);
    }
    public static void DeletePref(string key) {
        PlayerPrefs.DeleteKey(Prefix + key);
    }

    public static float GetFloat(string key, float defaultValue = 0) {
        return PlayerPrefs.GetFloat(Prefix + key, defaultValue);
    }
    
    public static void SetString(string key, string value) {
        PlayerPrefs.SetString(Prefix + key, value);
    }
}
