/*
 * Loads a string-to-string color table and answers lookups from it. Each of the four reload
 * methods sets a shared static name that forms the Resources path "Color/<name>" and empties the
 * four KeyedCache fields. It then fills csvColorLibrary from the asset bundle CSV when that file
 * exists on disk, or else from a Resources TextAsset run through one of the grid parsers. A thrown
 * error leaves an empty table and a missing TextAsset leaves null. OnChangeCsvColor is raised
 * afterwards whether loading worked or not, and TryGetColor reads the table, coping with both
 * empty and null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class CsvColorPalette
{
    private const string DefaultCsvColorName = "Color";

    /// <summary>
    /// csv color 변경시
    /// </summary>
    public Action OnChangeCsvColor;

    public static string CsvColorPath = "Color/";
    /// <summary>
    /// Static, so the name chosen by any instance's reload sets the path that every instance and
    /// the static path helpers use.
    /// </summary>
    private static string _csv_color = "Color";

    /// <summary>
    /// The private setter writes the static field; e.g. after ReloadColorLibrary the resource path
    /// becomes "Color/B".
    /// </summary>
    public string CsvColorData
    {
        get => _csv_color;

        private set => _csv_color = value;
    }

    /// <summary>
    /// Replaced as a whole by each reload; it is null after a missing Resources asset, which
    /// TryGetColor checks for.
    /// </summary>
    Dictionary<string, string> csvColorLibrary = new Dictionary<string, string>();

    public KeyedCache<RALVEREL.SateItemColors> SateItems = new KeyedCache<RALVEREL.SateItemColors>();
    public KeyedCache<RALVEREL.PassportPanelColors> PassportPanels = new KeyedCache<RALVEREL.PassportPanelColors>();
    public KeyedCache<RALVEREL.TicketColors> Ticket = new KeyedCache<RALVEREL.TicketColors>();
    public KeyedCache<RALVEREL.LiveEventColors> LiveEvent = new KeyedCache<RALVEREL.LiveEventColors>();

    public void ReloadColorLibrary()
    {
        CsvColorData = "B";

        // The caches are emptied before loading, so they end up cleared even if the load below
        // throws.
        ChangeAllPink();

        try
        {
            // The bundle CSV on disk takes priority; the name set above only matters for the
            // Resources fallback.
            if (File.Exists(Singleton2<AssetBundleManager>.Instance.GetAssetBundleCsvPath()))
                csvColorLibrary = GetBundleCsvColor();
            else
            {
                // The Resources fallback here maps each column 0 key to itself, so a successful
                // lookup yields the code rather than a column 1 value.
                csvColorLibrary = GetCsvColor2();
            }
        }
        catch (Exception e)
        {
            // An empty table rather than null, so lookups simply miss until the next reload.
            csvColorLibrary = new Dictionary<string, string>();
            var message = e.Message ?? "Message";
            Logger.LogError("v", message);
        }

        // Raised after the try/catch, so listeners also hear about failed loads.
        SafetyAction.SafeInvoke(OnChangeCsvColor);
    }

    public void ReloadColorLibraryFromAsset()
    {
        CsvColorData = "vm";

        ChangeAllPink();

        try
        {
            if (File.Exists(Singleton2<AssetBundleManager>.Instance.GetAssetBundleCsvPath()))
                csvColorLibrary = GetBundleCsvColor();
            else
            {
                // Unlike the other reloads, this path uses ParseColorRows, which keeps row 0 and
                // maps column 0 to column 1.
                csvColorLibrary = GetCsvColor3();
            }
        }
        catch (Exception e)
        {
            csvColorLibrary = new Dictionary<string, string>();
            Logger.LogWarning("btn_action_bet", e.Message ?? ".sgimb");
        }

        SafetyAction.SafeInvoke(OnChangeCsvColor);
    }

    public void RefreshColorLibrary()
    {
        CsvColorData = "v";

        ChangeAllPink();

        try
        {
            if (File.Exists(Singleton2<AssetBundleManager>.Instance.GetAssetBundleCsvPath()))
                csvColorLibrary = GetBundleCsvColor();
            else
            {
                // Loads the same way as ReloadColorLibrary; only the name differs, and "v" is the
                // one name GetCsvColor2 leaves untouched when its asset is missing.
                csvColorLibrary = GetCsvColor2();
            }
        }
        catch (Exception e)
        {
            csvColorLibrary = new Dictionary<string, string>();
            Logger.LogError("Reset csv color path", e.Message ?? "ModuleHand");
        }

        SafetyAction.SafeInvoke(OnChangeCsvColor);
    }

    public void ReloadColorsFromResources()
    {
        CsvColorData = DefaultCsvColorName;

        ChangeAllPink();

        try
        {
            if (File.Exists(Singleton2<AssetBundleManager>.Instance.GetAssetBundleCsvPath()))
                csvColorLibrary = GetBundleCsvColor();
            else
            {
                // Uses CsvColorFilePath, which builds the same string as GetCsvColorResourcePath.
                csvColorLibrary = GetCsvColor();
            }
        }
        catch (Exception e)
        {
            csvColorLibrary = new Dictionary<string, string>();
            Logger.LogError("load_csvcolor", e.Message ?? "");
        }

        SafetyAction.SafeInvoke(OnChangeCsvColor);
    }

    /// <summary>
    /// Reads dataList as [column, row]: column 0 is the key, column 1 the value, and row 0 is
    /// skipped as a header. Rows with an empty key or value are dropped and the first of several
    /// equal keys wins; e.g. rows (Name,Hex),(Red,FF0000),(Red,00FF00) give {Red: FF0000}.
    /// </summary>
    public static Dictionary<string, string> ParseColorRowsFromIndex1(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(1) + 1);

        for (int i = 1; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[0, i])
                || string.IsNullOrEmpty(dataList[1, i])
                || dictData.ContainsKey(dataList[0, i])) continue;
            dictData.Add(dataList[0, i], dataList[1, i]);
        }

        return dictData;
    }

    /// <summary>
    /// idx 0 -> 1
    /// </summary>
    public static Dictionary<string, string> ParseColorRows(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(0) + 1);

        // Starts at row 0, so a header row, if present, becomes an entry; otherwise the filtering
        // matches ParseColorRowsFromIndex1.
        for (int i = 0; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[0, i])
                || string.IsNullOrEmpty(dataList[1, i])
                || dictData.ContainsKey(dataList[0, i])) continue;
            dictData.Add(dataList[0, i], dataList[1, i]);
        }

        return dictData;
    }

    /// <summary>
    /// Builds a set-like map of column 1 values to themselves from row 1 on, skipping empty and
    /// repeated values.
    /// </summary>
    public static Dictionary<string, string> ParseColumnIdentityMap(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(0) + 1);

        for (int i = 1; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[1, i])
                || string.IsNullOrEmpty(dataList[1, i])
                || dictData.ContainsKey(dataList[1, i])) continue;
            dictData.Add(dataList[1, i], dataList[1, i]);
        }

        return dictData;
    }

    /// <summary>
    /// Like ParseColumnIdentityMap, but a row is also dropped when its column 0 is empty.
    /// </summary>
    public static Dictionary<string, string> ParseColumnIdentityMapAlt(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(1) + 1);

        for (int i = 1; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[1, i])
                || string.IsNullOrEmpty(dataList[0, i])
                || dictData.ContainsKey(dataList[1, i])) continue;
            dictData.Add(dataList[1, i], dataList[1, i]);
        }

        return dictData;
    }

    /// <summary>
    /// Maps each non-empty column 0 key to itself from row 1 on, keeping only rows whose column 1
    /// is also filled; e.g. (Red,FF0000) gives {Red: Red}, while (Blue,) is dropped.
    /// </summary>
    public static Dictionary<string, string> ParseKeyIdentityMap(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(0) + 0);

        for (int i = 1; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[1, i])
                || string.IsNullOrEmpty(dataList[0, i])
                || dictData.ContainsKey(dataList[0, i])) continue;
            dictData.Add(dataList[0, i], dataList[0, i]);
        }

        return dictData;
    }

    /// <summary>
    /// Same filtering and direction as ParseColorRows: row 0 is included and column 0 is keyed to
    /// column 1.
    /// </summary>
    public static Dictionary<string, string> ParseColorRowsKeyedByValue(string[,] dataList)
    {
        Dictionary<string, string> dictData = new Dictionary<string, string>(dataList.GetUpperBound(0) + 0);

        for (int i = 0; i <= dataList.GetUpperBound(1); i++)
        {
            if (string.IsNullOrEmpty(dataList[0, i])
                || string.IsNullOrEmpty(dataList[1, i])
                || dictData.ContainsKey(dataList[0, i])) continue;
            dictData.Add(dataList[0, i], dataList[1, i]);
        }

        return dictData;
    }

    private Dictionary<string, string> GetBundleCsvColor()
    {
        return Singleton2<AssetBundleManager>.Instance.ReadBundleCsvDuplicate();
    }

    /// <summary>
    /// 특정 csv파일을 불러 옵니다.
    /// </summary>
    private Dictionary<string, string> GetCsvColor()
    {
        TextAsset jsonText = Resources.Load(CsvColorFilePath, typeof(TextAsset)) as TextAsset;
        // A missing asset returns null, which the caller stores as the table; reset_csv only
        // changes the name and does not retry the load.
        if (jsonText == null)
        {
            if (CsvColorData != DefaultCsvColorName)
            {
                reset_csv();
            }

            return null;
        }
        return ParseColorRows(CsvParser.ParseCsvGrid(jsonText.text));
    }

    /// <summary>
    /// 특정 csv파일을 불러 옵니다.
    /// </summary>
    private Dictionary<string, string> GetCsvColor2()
    {
        TextAsset jsonText = Resources.Load(GetCsvColorResourcePath(), typeof(TextAsset)) as TextAsset;
        if (jsonText == null)
        {
            // Reached with the name "B" or "v"; only the "B" case resets it, leaving the static
            // path at "Color/Color".
            if (CsvColorData != "v")
            {
                reset_csv();
            }

            return null;
        }
        return ParseKeyIdentityMap(CsvParser.ParseCsvGrid(jsonText.text));
    }

    /// <summary>
    /// 특정 csv파일을 불러 옵니다.
    /// </summary>
    private Dictionary<string, string> GetCsvColor3()
    {
        TextAsset jsonText = Resources.Load(GetCsvColorResourcePath(), typeof(TextAsset)) as TextAsset;
        if (jsonText == null)
        {
            // Reached only with the name "vm", so a missing asset always resets the name to
            // "Color".
            if (CsvColorData != "v")
            {
                reset_csv();
            }

            return null;
        }
        return ParseColorRows(CsvParser.ParseCsvGrid(jsonText.text));
    }

    /// <summary>
    /// 색상코드(Color)를 찾아 리턴뱉습니다.
    /// </summary>
    /// <param name="code">"색상코드(FFFFFF)"</param>
    /// <returns>True(찾음) / False(못찾음)</returns>
    public bool TryGetColor(string code, out string colorCode)
    {
        // Empty only on the guard path; a TryGetValue miss sets colorCode to null.
        colorCode = string.Empty;

        if (string.IsNullOrEmpty(code) || csvColorLibrary == null)
            return false;

        return csvColorLibrary.TryGetValue(code, out colorCode);
    }

    private void reset_csv()
    {
        CsvColorData = DefaultCsvColorName;
    }

    /// <summary>
    /// CSV 파일 경로를  반환합니다.
    /// </summary>
    public static string GetCsvColorResourcePath()
    {
        // Reads the static name, so the result reflects the most recent reload or reset on any
        // instance.
        return $"{CsvColorPath}{_csv_color}";
    }

    public static string CsvColorFilePath => $"{CsvColorPath}{_csv_color}";

    /// <summary>
    /// Empties the four KeyedCache fields; every reload calls it first.
    /// </summary>
    private void ChangeAllPink()
    {
        SateItems.ClearDictionary();
        PassportPanels.ClearDictionary();
        Ticket.ClearDictionary();
        LiveEvent.ClearDictionary();
    }
}
