/*
 * Splits CSV text into a column-by-row grid of cell strings. Each field is found by one regex
 * match, and doubled quotes are turned back into single quotes afterwards.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public static class CsvParser
{
    public static string[] SplitCsvLine(string line)
    {
        // Each match is one field: an empty one before a comma, a quoted one (outer quotes
        // dropped, doubled quotes kept) or an unquoted run. "a," gives one element.
        return (from System.Text.RegularExpressions.Match m in Regex.Matches(line,
            @"(((?<x>(?=[,\r\n]+))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)",
            RegexOptions.ExplicitCapture)
            select m.Groups[1].Value).ToArray();
    }

    public static string[,] ParseCsvGrid(string csvText)
    {
        var lines = Regex.Split(csvText.Replace("\r\n", "\n"), "\n");
        int maxWidth = 0;

        for (int i = 0, len = lines.Length; i < len; i++)
        {
            var row = SplitCsvLine(lines[i]);
            maxWidth = Mathf.Max(maxWidth, row.Length);
        }

        // The grid is indexed [column, row]. The extra row stays null, as do cells past a short
        // line's end; "a,b\nc" leaves [1,1] null.
        var outputGrid = new string[maxWidth, lines.Length + 1];

        for (int j = 0, len2 = lines.Length; j < len2; j++)
        {
            var row2 = SplitCsvLine(lines[j]);
            
            for (int k = 0, len3 = row2.Length; k < len3; k++)
            {
                outputGrid[k, j] = row2[k];
                outputGrid[k, j] = outputGrid[k, j].Replace("\"\"", "\"");
            }
        }

        return outputGrid;
    }
}
