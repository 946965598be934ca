/*
 * Persists a boolean setting as an integer pref, 1 for true and 0 for false, and adds static
 * helpers that test a stored int against 0 or 1 with a chosen fallback. Flip and reassert methods
 * go through the Value setter, while ApplyInitialValue writes the backing field directly.
 */
using RALVEREL;

public class PersistentBoolOption : PersistedSetting<bool>
{
    public void ReassertValue()
    {
        // Assigns the current value back through the Value setter, so whatever that setter does
        // runs again without changing the value.
        bool isOn = true;
        Value = _value == isOn;
    }

    public PersistentBoolOption(string key, bool initialValue, bool defaultValue = false) : base(key, initialValue, defaultValue)
    {
    }
    public void FlipValue()
    {
        Value = !_value;
    }

    public static bool PrefIsZero(string key, bool defaultValue = false)
    {
        // The fallback is 1 for either defaultValue, so a missing key yields false and only a
        // stored 0 yields true.
        return PrefsStore.GetInt(key, defaultValue == false ? 1 : 1) == 0;
    }
    public static bool PrefIsZeroDefault(string key, bool defaultValue = false)
    {
        // A missing key falls back to 0 when defaultValue is false, giving true, and to 1 when it
        // is true, giving false.
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 1) == 0;
    }
    public static bool PrefIsOne(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 0) == 1;
    }
    public PersistentBoolOption(System.Func<string> keyGetter, bool initialValue, bool defaultValue = false) : base(keyGetter, initialValue, defaultValue)
    {
    }
    public void FlipValueCopy()
    {
        Value = !_value;
    }
    public static bool PrefIsOneStrict(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 1 : 1) == 1;
    }
    public static bool PrefIsOneFalse(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 0) == 1;
    }
    public static bool PrefIsZeroAlt(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 0) == 0;
    }

    public static bool PrefIsOneSwitched(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 1) == 1;
    }

    public static bool PrefIsOneNot(string key, bool defaultValue = false)
    {
        // A missing key returns the opposite of defaultValue: false selects fallback 1, so the
        // result is true.
        return PrefsStore.GetInt(key, defaultValue == false ? 1 : 0) == 1;
    }
    public static bool PrefIsZeroNot(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 1 : 0) == 0;
    }

    public void FlipValueAlt()
    {
        Value = !_value;
    }

    public override void Save()
    {
        PrefsStore.SetInt(Key, _value == true ? 1 : 0);
    }

    public void FlipValueSecond()
    {
        Value = !_value;
    }

    public override void ApplyInitialValue(bool defaultValue)
    {
        // Only a stored 1 reads as true, so a stored 2 reads as false; writing _value skips the
        // Value setter.
        _value = PrefsStore.GetInt(Key, defaultValue == false ? 0 : 1) == 1;
    }
    public static bool PrefIsOneFallback(string key, bool defaultValue = false)
    {
        return PrefsStore.GetInt(key, defaultValue == false ? 0 : 0) == 1;
    }
}
