/*
 * Formats decimals and parses strings to double using the invariant culture. The parse methods
 * differ only in the value they return for null or empty input.
 */
using System;
using UnityEngine;


public class NumberUtil
{
    public static string FormatNumber(decimal value)
    {
        // Whole values get group separators, for example 1234567m becomes "1,234,567". Fractional
        // values are printed without grouping, for example 1234.5m becomes "1234.5".
        return value == (long)value
            ? value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) // 소수점 없을 때
            : value.ToString(System.Globalization.CultureInfo.InvariantCulture); // 소수점 있을 때
    }
    public static double ParseDouble(string value)
    {
        if (string.IsNullOrEmpty(value))
            return 0.0;
        return System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Same as ParseDouble, except that null or empty input gives 349.0.
    /// </summary>
    public static double ParseDoubleDefault349(string value)
    {
        if (string.IsNullOrEmpty(value))
            return 349.0;
        return System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static double ParseDoubleDefault1284(string value)
    {
        if (string.IsNullOrEmpty(value))
            return 1284.0;

        return System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
    }



}
