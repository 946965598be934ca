/*
 * Helpers for display strings: length truncation, splitting on real or escaped line breaks,
 * blanking whitespace-only text, and keeping only the leading lines of text, where the sequence
 * backslash-n counts as a newline.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class StringExtensions
{
    public static string Truncate(this string value, int maxLength)
    {
        // Limits below 1 are raised to 1, so a non-empty value keeps at least its first character.
        maxLength = Math.Max(1, maxLength);
        if (value.Length > maxLength)
        {
            value = value.Substring(0, maxLength);
        }

        return value;
    }

    public static string[] SplitLines(this string line)
    {
        if (string.IsNullOrWhiteSpace(line))
            return new string[] { };

        // Vì json string đã chuyển "\n" thành "\\n" nên cần đảo lại và loại bỏ "\\n"
        return line.Replace(Environment.NewLine, "\\n").Replace("\\n", "\n").Split('\n');
    }

    public static string EmptyIfWhiteSpace(this string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            value = string.Empty;

        return value;
    }

    public static string TakeLeadingLines(this string line, int maxline)
    {
        if (string.IsNullOrWhiteSpace(line))
        {
            return line;
        }

        maxline = Math.Max(1, maxline);
        string text = line.Replace(Environment.NewLine, "\n").Replace("\\n", "\n");
        // Fewer breaks than maxline means the text already fits, so the original string is
        // returned unconverted.
        if (text.Count(x => x == '\n') < maxline)
        {
            return line;
        }

        // Trailing breaks are trimmed first; "a\nb\n" with maxline 2 becomes "a\nb" and returns
        // below.
        while (text.Count(x => x == '\n') >= maxline && text[text.Length - 1] == '\n')
        {
            text = text.Substring(0, text.Length - 1);
        }

        if (text.Count(x => x == '\n') < maxline)
        {
            return text;
        }

        string[] s = text.Split("\n");

        StringBuilder sb = new StringBuilder();
        // AppendLine leaves a trailing Environment.NewLine on the result.
        for (int i = 0; i < maxline; ++i)
        {
            sb.AppendLine(s[i]);
        }

        return sb.ToString();
    }
}
