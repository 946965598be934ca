/*
 * Converts literal backslash-n pairs into the platform line break; null or empty input gives an
 * empty string.
 */
using System;

public static class TextExtensions
{
    public static string ToNewLines(this string self)
    {
        if (string.IsNullOrEmpty(self))
            return string.Empty;

        return self.Replace(@"\n", Environment.NewLine);
    }
}
