/*
 * String helpers for cleaning up decimal text, normalizing zeros, counting decimal places and
 * joining sequences. Also renders a hand-history log entry as text through
 * StringBuilderExtensions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;

public static class StringExtensions2
{
    public static string ToDecimalPrefix(this string value)
    {
      // Keeps digits and '.', and also '|', because '|' inside a character class is literal; for
      // example, "12a.3.4" becomes "12.3.4".
      value = Regex.Replace(value, @"[^0-9|.]", string.Empty);

      if(value.StartsWith("."))
      {
          return string.Empty;
      }

      if(value.ToCharArray().Count(x => x == '.') <= 1)
      {
          return value;
      }

      // Scans from just past the first dot and cuts at the second, so "12.3.4" returns "12.3".
      int firstSecondIndex = value.IndexOf(".", StringComparison.Ordinal) + 1;

      for(int i = firstSecondIndex; i < value.Length; i++)
      {
        if(value[i] == '.')
            return value.Substring(0, i);
      }
      return value;
    }
    public static string ToDisplayString(this PokerMessages.P_Hnd_Hst_Data._s_data data)
    {

      StringBuilder sb = StringBuilderExtensions.CreateBuilder().Append(data.logCode.ToString());
      sb = StringBuilderExtensions.AppendNewLines(sb, 1);
      sb = StringBuilderExtensions.AppendJoined(sb, " ", new string[] { data.SubCode1.ToString(), data.SubCode2.ToString() });
      sb = StringBuilderExtensions.AppendNewLines(sb, 1);

      return StringBuilderExtensions.AppendLines(sb, new string[] { data.Text1, data.Text2, data.Text3, data.Text4, data.Text5 }).ToString();
    }
    public static string NormalizeZeroAmount(this string value)
    {

      // An empty string also passes All, so it becomes "0" as well.
      if (value.All(x => x == '0'))
      {
        return "0";
      }
      return value;
    }

    public static int GetDecimalPlaces(this string values )
    { 
       // Counts the characters after the first dot, so "1.250" gives 3 and "12" gives 0.
       int lastIndex = values.IndexOf(".", StringComparison.Ordinal);
       if (lastIndex == -1) return 0;
       return values.Substring(lastIndex + 1).Length;
    }
    public static string JoinWithSeparator<T>(this IEnumerable<T> source, string separator = " ")
    {
      var sb = StringBuilderExtensions.CreateBuilder();
      foreach (var item in source)
        sb.Append(item).Append(separator);
      return sb.ToString();
    }
}
