/*
 * Assigns a new value to a field only when it differs, returning true on change so callers can
 * react just then. Separate helpers cover structs, Color and reference types.
 */
using UnityEngine;
internal static class PropertyChangeHelper
{
    public static bool SetIfChanged<T>(ref T currentValue, T newValue) where T : struct
    {
        if (currentValue.Equals(newValue))
        {
            return false;
        }

        currentValue = newValue;
        return true;
    }

    public static bool SetColorIfChanged(ref Color currentValue, Color newValue)
    {
        // Channels are compared with exact float equality, so any difference in r, g, b or a
        // counts as a change.
        if (currentValue.r == newValue.r &&
            currentValue.g == newValue.g &&
            currentValue.b == newValue.b &&
            currentValue.a == newValue.a)
        {
            return false;
        }

        currentValue = newValue;
        return true;
    }

    public static bool SetReferenceIfChanged<T>(ref T currentValue, T newValue) where T : class
    {
        // Two nulls count as equal. A null current value with a non-null new value falls through
        // and is assigned; otherwise the current object's Equals decides.
        if (currentValue == null && newValue == null || currentValue != null && currentValue.Equals(newValue))
        {
            return false;
        }

        currentValue = newValue;
        return true;
    }
}
