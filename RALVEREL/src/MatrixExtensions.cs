/*
 * Slices rows and columns out of 2D arrays. It also turns a string table into nested dictionaries,
 * keyed by the first column and then by the first row.
 */
using System.Collections.Generic;
using System.Linq;

public static class MatrixExtensions
{
    public static T[] GetColumn<T>(this T[,] matrix, int columnNumber)
    {
        // Walks dimension 0, so the result has one element per row.
        return Enumerable.Range(0, matrix.GetLength(0)).Select(x => matrix[x, columnNumber]).ToArray();
    }

    public static T[] GetRow<T>(this T[,] matrix, int rowNumber)
    {
        return Enumerable.Range(0, matrix.GetLength(1)).Select(x => matrix[rowNumber, x]).ToArray();
    }

    /// <summary>
    /// Example: {{"", "a", "b"}, {"x", "1", ""}} yields {"x": {"a": "1"}}. Blank cells, blank keys
    /// and cell [0,0] are skipped, and a repeated column key keeps its first value. A repeated row
    /// key makes Add throw.
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> ToNestedDictionary(this string[,] res)
    {
        Dictionary<string, Dictionary<string, string>> items = new Dictionary<string, Dictionary<string, string>>();

        string[] r0 = res.GetColumn(0);
        string[] c0 = res.GetRow(0).ToArray();
        
        for (int i = 1, length = r0.Length; i < length; ++i)
        {
            if (false == string.IsNullOrWhiteSpace(r0[i]))
            {
                Dictionary<string, string> r_item = new Dictionary<string, string>();
                string[] rows = res.GetRow(i).ToArray();
                
                for (int j = 1, length_j = c0.Length; j < length_j; ++j)
                {
                    if (false == string.IsNullOrWhiteSpace(rows[j]) && false == string.IsNullOrWhiteSpace(c0[j]) && false == r_item.ContainsKey(c0[j]))
                    {
                        r_item.Add(c0[j], rows[j]);   
                    }
                }
                items.Add(r0[i], r_item);
            }
        }
        
        return items;
    }
}
