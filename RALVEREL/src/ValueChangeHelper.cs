/*
 * Assigns a field only when the new value differs and returns whether it changed. Value types use
 * the default equality comparer, reference types use null checks plus Equals, and colors compare
 * each channel exactly.
 */
using System.Collections.Generic;
using UnityEngine;

internal static class ValueChangeHelper
{
    public static bool SetStructIfChanged<T>(ref T field, T value) where T : struct
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;

        field = value;
        return true;
    }

    public static bool SetClassIfChanged<T>(ref T field, T value) where T : class
    {
        // Two nulls count as unchanged; a null field with a non-null value counts as changed.
        if ((field == null && value == null) || (field != null && field.Equals(value)))
            return false;

        field = value;
        return true;
    }

    public static bool SetColorIfChanged(ref Color field, Color value)
    {
        // Exact float comparison, so any tiny channel difference counts as a change.
        if (field.r == value.r && field.g == value.g && field.b == value.b && field.a == value.a)
            return false;

        field = value;
        return true;
    }
}
