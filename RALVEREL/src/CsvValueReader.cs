/*
 * Checks a parsed localization sheet for translation problems. Each check returns its report as a
 * StringBuilder and passes an error count out through an out parameter. The tag, format and
 * empty-value checks treat the tab named "en" as the reference: they walk its entries and compare
 * each other tab's value under the same key. The column check instead reads the raw CSV text line
 * by line. Tag and format mismatches are first gathered per key in dictionaries, so several
 * languages failing on one key print under a single heading. The checks share no state and can be
 * called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public static class CsvValueReader
{
    /// <summary>
    /// One key whose tag count differs between languages. Standard holds the English pair and
    /// Detected holds the failing languages, each as a tab name and text pair.
    /// </summary>
    private class TagCountMismatch
    {
        public KeyValuePair<string, string> Standard;
		public readonly List<KeyValuePair<string, string>> Detected;

        public TagCountMismatch(KeyValuePair<string, string> standardPair, List<KeyValuePair<string, string>> detected)
        {
            this.Standard = standardPair;
            this.Detected = detected;
        }
    }

    /// <summary>
    /// One key whose tags match in count but not in kind or order. Each Detected entry holds a
    /// language and the differing tag pair found for it.
    /// </summary>
    private class TagMatchMismatch
    {
        public KeyValuePair<string, string> Standard;
        public readonly List<TagMatchDetail> Detected;

        public TagMatchMismatch(KeyValuePair<string, string> standardPair, List<TagMatchDetail> detected)
        {
            this.Standard = standardPair;
            this.Detected = detected;
        }

        /// <summary>
        /// Holds a language's tab name and value in Lang, with Tags holding (English tag, language
        /// tag) pairs. CheckTags always stores exactly one pair here, because it stops at the first
        /// difference.
        /// </summary>
        public class TagMatchDetail
        {
            public KeyValuePair<string, string> Lang;
            public readonly List<KeyValuePair<string, string>> Tags;

            public TagMatchDetail(KeyValuePair<string, string> lang, List<KeyValuePair<string, string>> tags)
            {
                this.Lang = lang;
                this.Tags = tags;
            }
        }
    }

    /// <summary>
    /// Used by CheckFormat for both placeholder-length and placeholder-count mismatches. Standard
    /// is the English pair and Detected holds the failing languages.
    /// </summary>
    private class FormatMismatch
    {
        public KeyValuePair<string, string> Standard;
        public readonly List<KeyValuePair<string, string>> Detected;

        public FormatMismatch(KeyValuePair<string, string> standardPair, List<KeyValuePair<string, string>> detected)
        {
            this.Standard = standardPair;
            this.Detected = detected;
        }
    }

    /// <summary>
    /// errorCount counts tab-to-tab problems, so a key failing in three languages adds three.
    /// Throws from First if no tab is named "en".
    /// </summary>
    public static StringBuilder CheckTags(LocalizationService excelFile, out int errorCount)
    {
        errorCount = 0;

        int errorLengthCount = 0;
        int errorCalmCount = 0;
        // The match is lazy, so "<b>Hi</b>" yields two matches, "<b>" and "</b>", rather than one
        // spanning both.
        Regex reg = new Regex("<(.*?)>");

        LocalizationTable tSheet = excelFile.Sheet;

        StringBuilder resultBuilder = new StringBuilder();
        StringBuilder lengthErrorBuilder = new StringBuilder();
        StringBuilder dotCountBuilder = new StringBuilder();

        Dictionary<string, TagCountMismatch> lengthDetected = new Dictionary<string, TagCountMismatch>();
        Dictionary<string, TagMatchMismatch> forwardDetected = new Dictionary<string, TagMatchMismatch>();

        var enTable = tSheet.Tabs.First(x => x.Info.TabName == "en");
        foreach (KeyValuePair<string,string> pair in enTable.Dict)
        {
            MatchCollection enMatches = reg.Matches(pair.Value);
            var enCount = enMatches.Count;

            // English values without tags are skipped, so tags that appear only in a translation
            // are never reported.
            if (enCount == 0)
                continue;

            foreach (var table in tSheet.Tabs)
            {
                if (table.Info.TabName == "en")
                    continue;
                if (!table.Dict.ContainsKey(pair.Key))
                    continue;

                var value = table.Dict[pair.Key];

                MatchCollection matches = reg.Matches(value);

                // A count mismatch is reported on its own and the loop moves on. The pairwise
                // comparison below needs equal counts to index both match lists safely.
                if (enMatches.Count != matches.Count)
                {
                    ++errorCount;
                    ++errorLengthCount;


                    if (lengthDetected.TryGetValue(pair.Key, out TagCountMismatch detected))
                    {
                        detected.Detected.Add(new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key]));
                    }
                    else
                    {
                        lengthDetected.Add(pair.Key, new TagCountMismatch(new KeyValuePair<string, string>(enTable.Info.TabName, pair.Value),
                            new List<KeyValuePair<string, string>>
                            {
                                new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key])
                            }));
                    }
                    continue;
                }

                var diff = new List<KeyValuePair<string, string>>();
                var isDiff = false;

                // Tags are compared position by position through GetTagIndex, so "<color=red>" and
                // "<color=#fff>" count as the same tag. Example: en "<b>Hi</b>" against
                // "</b>Hi<b>" gives 10 vs 11 at position 0, so ("<b>", "</b>") is recorded and the
                // loop stops.
                for (int i = 0; i < enCount; i++)
                {
                    if (GetTagIndex(enMatches[i].Value) != GetTagIndex(matches[i].Value))
                    {
                        diff.Add(new KeyValuePair<string, string>(enMatches[i].Value, matches[i].Value));
                        isDiff = true;
                        break;
                    }
                }

                if (!isDiff)
                    continue;

                ++errorCount;
                ++errorCalmCount;
                if (forwardDetected.TryGetValue(pair.Key, out var tryDetected))
                {
                    tryDetected.Detected.Add(new TagMatchMismatch.TagMatchDetail(new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key]), diff));
                }
                else
                {
                    forwardDetected.Add(pair.Key, new TagMatchMismatch(new KeyValuePair<string, string>(enTable.Info.TabName, pair.Value),
                        new List<TagMatchMismatch.TagMatchDetail>
                        {
                            new TagMatchMismatch.TagMatchDetail(new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key]), diff)
                        }));
                }
            }
        }

        // Each key prints as a blank line, the key, the English line with its tab name padded to
        // eight characters, then one line per failing language.
        foreach (KeyValuePair<string, TagCountMismatch> item in lengthDetected)
        {
            StringBuilderExtensions.AppendNewLines(lengthErrorBuilder, 1);
            lengthErrorBuilder.AppendLine(item.Key);
            lengthErrorBuilder.AppendLine($"{item.Value.Standard.Key,-8} {item.Value.Standard.Value}");

            foreach (KeyValuePair<string, string> value in item.Value.Detected)
            {
                lengthErrorBuilder.AppendLine($"{value.Key,-8}{value.Value}");
            }
        }

        foreach (KeyValuePair<string, TagMatchMismatch> item in forwardDetected)
        {
            StringBuilderExtensions.AppendNewLines(dotCountBuilder, 1);
            dotCountBuilder.AppendLine(item.Key);
            dotCountBuilder.AppendLine($"{item.Value.Standard.Key,-8} {item.Value.Standard.Value}");

            foreach (TagMatchMismatch.TagMatchDetail value in item.Value.Detected)
            {
                dotCountBuilder.AppendLine($"{value.Lang.Key,-8}{value.Lang.Value}");
                foreach (var pair in value.Tags)
                {
                    dotCountBuilder.AppendLine($" {pair.Key} {pair.Value}");
                }
            }
        }

        resultBuilder.AppendLine($"Checking Tags is done. {errorCount} Items are detected!{System.Environment.NewLine}{System.Environment.NewLine}");

        // The group headers are inserted at the start only after the counts are final. Each group
        // is appended only when it holds at least one error.
        lengthErrorBuilder.Insert(0, $"Tag Count Error ({errorLengthCount}) {System.Environment.NewLine}");
        dotCountBuilder.Insert(0, $"Tag Matches Error ({errorCalmCount}) {System.Environment.NewLine}");

        if (errorLengthCount != 0)
            resultBuilder.Append(lengthErrorBuilder.ToString());
        if (errorCalmCount != 0)
            resultBuilder.Append(dotCountBuilder.ToString());

        return resultBuilder;
    }

    /// <summary>
    /// Maps known rich-text tags to codes, where an opening tag and its closing tag differ by one.
    /// Keys ending in "=" match any tag that starts with that prefix.
    /// </summary>
    private static Dictionary<string, int> _tags = new Dictionary<string, int>
    {
        {"<color=",0 }
        ,{"</color>",1 }
        ,{"<b>",10 }
        ,{"</b>",11 }
        ,{"<size=",20 }
        ,{"</size>",21 }
        ,{"<i>",30 }
        ,{"</i>",31 }
    };

    /// <summary>
    /// Lowercases the tag, then tries an exact lookup, then a prefix match on the "=" keys. Any
    /// other tag returns -1, so two different unknown tags compare as equal.
    /// </summary>
    private static int GetTagIndex(string s)
    {
        s = s.ToLower();

        if (_tags.ContainsKey(s))
            return _tags[s];

        foreach (KeyValuePair<string, int> tag in _tags)
        {
            if (tag.Key.EndsWith("=") && s.StartsWith(tag.Key))
                return tag.Value;
        }

        return -1;
    }

    /// <summary>
    /// Compares each data row's field count with the header row's, splitting both with
    /// CsvParser.SplitCsvLine.
    /// </summary>
    public static StringBuilder CheckColumns(LocalizationService excelFile, out int errorCount)
    {
        errorCount = 0;

        var sb = new StringBuilder();

        // CRLF is turned into LF first, so Windows line endings do not leave a carriage return at
        // the end of each row's last field.
        string[] row = Regex.Split(excelFile.Sheet.Raw.Replace("\r\n", "\n"), "\n");

        // A sheet with only a header, or nothing at all, returns this message with errorCount
        // still 0.
        if (row.Length <= 1)
        {
            sb.AppendLine($"Error On Check Column : there is no row");
            return sb;
        }
        
        var columnLength = CsvParser.SplitCsvLine(row[0]).Length;
        var defArray = row.Select(x => CsvParser.SplitCsvLine(x)).ToArray();

        var builder = new StringBuilder();
        for (int i = 1, iMax = row.Length; i < iMax; i++)
        {
            var arr = defArray[i];
            var defArrayCount = arr.Length;

            // The three checks run in order, and a row stops at the first that applies. So a row
            // with an empty key is not also reported for its field count.
            if (defArrayCount == 0)
            {
                ++errorCount;
                StringBuilderExtensions.AppendNewLines(builder.AppendLine(CheckBeforeWorks(i, defArray, out var key)
                    ? $"Empty row detected. Before : {key} {i}"
                    : $"Empty row detected but there was no key before {i}"), 1);
                continue;
            }

            if (string.IsNullOrWhiteSpace(arr[0]))
            {
                ++errorCount;
                StringBuilderExtensions.AppendNewLines(builder.AppendLine(CheckBeforeWorks(i, defArray, out var key)
                    ? $"Empty key detected. Before : {key} {i}"
                    : $"Empty key detected but there was no key before {i}"), 1);
                continue;
            }

            if (defArrayCount != columnLength)
            {
                ++errorCount;
                // The number in parentheses is the field count minus the key column. Example:
                // header "key,en,fr" gives columnLength 3, so row "a,x" with 2 fields reports "a
                // (1)" followed by the raw row.
                StringBuilderExtensions.AppendNewLines(builder.AppendLine(CheckBeforeWorks(i, defArray, out var key)
                    ? $"{arr[0]} ({defArrayCount - 1}). Before : {key}\n - {row[i]}"
                    : $"{arr[0]} ({defArrayCount - 1})\n - {row[i]}"), 1);
            }
        }

        sb.AppendLine($"Checking column is done. {errorCount} Items are detected! columnCount : {columnLength}");
        // The summary line always appears; the details follow only when something was found.
        if (errorCount != 0) sb.AppendLine(builder.ToString());

        return sb;
    }

    /// <summary>
    /// Walks back from the row above index down to row 1, skipping the header. It returns the first
    /// field of the nearest row that has any fields, and that field may itself be blank. It returns
    /// false when no such row exists.
    /// </summary>
    private static bool CheckBeforeWorks(int index, string[][] arrays, out string key)
    {
        key = string.Empty;

        for (int i = index - 1; i >= 1; --i)
        {
            if (arrays[i].Length == 0)
                continue;
            key = arrays[i][0];
            return true;
        }

        return false;
    }


    /// <summary>
    /// Returns how often "{0}", "{1}" and so on occur, stopping at the first index with no
    /// occurrence. Example: "{0} and {0} or {1}" gives [2, 1], while "{0} {2}" gives [1] because
    /// the gap at {1} ends the scan.
    /// </summary>
    private static List<int> FindAllFormat(string str)
    {
        var answers = new List<int>();

        for (int i = 0; ; i++)
        {
            Regex reg = new Regex(@"(\{" + i + @"\})");
            MatchCollection matches = reg.Matches(str);

            if (matches.Count <= 0) break;

            answers.Add(matches.Count);
        }

        return answers;
    }

    /// <summary>
    /// Unlike CheckTags, every English entry is compared. So a translation with placeholders, set
    /// against an English value without them, counts as a length error.
    /// </summary>
    public static StringBuilder CheckFormat(LocalizationService excelFile, out int errorCount)
    {
        errorCount = 0;

        LocalizationTable tSheet = excelFile.Sheet;

        StringBuilder resultBuilder = new StringBuilder();
        StringBuilder formatLengthBuilder = new StringBuilder();
        StringBuilder formatCountBuilder = new StringBuilder();

        int errorLengthCount = 0;
        int errorCalmCount = 0;

        var enTable = tSheet.Tabs.First(x => x.Info.TabName == "en");

        var lengthDetected = new Dictionary<string, FormatMismatch>();
        var formatDetected = new Dictionary<string, FormatMismatch>();

        foreach (KeyValuePair<string,string> pair in enTable.Dict)
        {
            var formatBids = FindAllFormat(pair.Value);

            foreach (var table in tSheet.Tabs)
            {
                if (table.Info.TabName == "en")
                    continue;
                if (!table.Dict.TryGetValue(pair.Key, out var value))
                    continue;

                List<int> tableFormatBids = FindAllFormat(value);

                // Different list lengths mean the highest unbroken placeholder index differs. This
                // is reported without comparing the counts.
                if (formatBids.Count != tableFormatBids.Count)
                {
                    ++errorLengthCount;
                    
                    if (lengthDetected.TryGetValue(pair.Key, out var lDetected))
                        lDetected.Detected.Add(new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key]));
                    else
                        lengthDetected.Add(pair.Key, new FormatMismatch(new KeyValuePair<string, string>(enTable.Info.TabName, pair.Value),
                            new List<KeyValuePair<string, string>>()
                            {
                                new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key])
                            }));
                    continue;
                }
                
                // Equal-length lists are compared index by index. The first differing count
                // records the language and breaks, so each language adds at most one count error
                // per key.
                for (int i = 0, iMax = formatBids.Count ; i < iMax; i++)
                {
                    if (formatBids[i] == tableFormatBids[i])
                        continue;
                            
                    ++errorCalmCount;
                            
                    if (formatDetected.TryGetValue(pair.Key, out var fDetected))
                    {
                        fDetected.Detected.Add(new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key]));
                        break;
                    }

                    formatDetected.Add(pair.Key, new FormatMismatch(new KeyValuePair<string, string>(enTable.Info.TabName, pair.Value), 
                        new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(table.Info.TabName, table.Dict[pair.Key])
                    }));
                    break;
                }
            }
        }
        
        foreach (KeyValuePair<string, FormatMismatch> item in lengthDetected)
        {
            StringBuilderExtensions.AppendNewLines(formatLengthBuilder, 1);
            formatLengthBuilder.AppendLine(item.Key);
            formatLengthBuilder.AppendLine($"{item.Value.Standard.Key,-8} {item.Value.Standard.Value}");
            
            foreach (KeyValuePair<string, string> value in item.Value.Detected)
            {
                formatLengthBuilder.AppendLine($"{value.Key,-8}{value.Value}");
            }
        }

        foreach (KeyValuePair<string, FormatMismatch> item in formatDetected)
        {
            StringBuilderExtensions.AppendNewLines(formatCountBuilder, 1);
            formatCountBuilder.AppendLine(item.Key);
            formatCountBuilder.AppendLine($"{item.Value.Standard.Key,-8} {item.Value.Standard.Value}");

            foreach (KeyValuePair<string, string> value in item.Value.Detected)
            {
                formatCountBuilder.AppendLine($"{value.Key,-8}{value.Value}");
            }
        }

        // errorCount is assigned from the two group counts below, not incremented during the
        // loops.
        resultBuilder.AppendLine($"Checking Formats is done. {errorLengthCount + errorCalmCount} Items are detected{System.Environment.NewLine}{System.Environment.NewLine}");

        formatLengthBuilder.Insert(0, $"Format Length Error ({errorLengthCount}) {System.Environment.NewLine}");
        formatCountBuilder.Insert(0, $"Format Count Error ({errorCalmCount}) {System.Environment.NewLine}");

        errorCount = errorLengthCount + errorCalmCount;

        if (errorLengthCount > 0)
            resultBuilder.Append(formatLengthBuilder.ToString());
        if (errorCalmCount > 0)
            resultBuilder.Append(formatCountBuilder.ToString());

        return resultBuilder;
    }

    /// <summary>
    /// Reports English keys that some other tab lacks or leaves blank or whitespace-only.
    /// </summary>
    public static StringBuilder CheckEmptyValues(LocalizationService excelFile, out int errorCount)
    {
        LocalizationTable tSheet = excelFile.Sheet;

        StringBuilder resultBuilder = new StringBuilder();
        StringBuilder errorBuilder = new StringBuilder();

        errorCount = 0;

        var enTable = tSheet.Tabs.First(x => x.Info.TabName == "en");
        string langKey = string.Empty;
        string beforeLangKey = string.Empty;
        foreach (KeyValuePair<string, string> pair in enTable.Dict)
        {
            foreach (var table in tSheet.Tabs)
            {
                // langKey is set before the "en" skip, so it names the tab being checked when an
                // error is logged.
                langKey = table.Info.TabName;

                if (table.Info.TabName == "en")    
                    continue;
                if (table.Dict.ContainsKey(pair.Key) && !string.IsNullOrWhiteSpace(table.Dict[pair.Key]))
                {
                    // beforeLangKey keeps the last tab that had a value and is never reset, so it
                    // may come from an earlier key.
                    beforeLangKey = langKey;
                    continue;
                }

                // Keys that contain a space or a double quote are never reported as empty.
                if (pair.Key.Contains(" ") || pair.Key.Contains("\""))
                    continue;

                ++errorCount;
                StringBuilderExtensions.AppendNewLines(errorBuilder.AppendLine(langKey + " (Or " + beforeLangKey + ") - " + pair.Key), 1);
                // Only the first missing language is reported for each key, so errorCount counts
                // keys, not languages.
                break;
            }
        }

        resultBuilder.AppendLine($"Checking Empty is done. {errorCount} Items are detected!");

        if (errorCount != 0)
            resultBuilder.AppendLine(errorBuilder.ToString());

        return resultBuilder;
    }
}
