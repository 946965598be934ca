using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Number, chip and colour text for the screens. Chip amounts travel as hundredths (12345 is
/// 123.45 chips); tournament chips are whole numbers.
/// </summary>
public static partial class NumberFormatting
{
    private const long ChipScale = 100L;
    private const string PlusColor = "#6DD73C";
    private const string MinusColor = "#F0360B";
    private const string BraintreeNoticeKey = "braintree_notice_date";
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    // Grouping: 1234567 gives "1,234,567".
    public static string FormatGrouped(long value) => value.ToString("#,0", Invariant);
    public static string FormatGroupedLong(long value) => FormatGrouped(value);
    public static string ToGroupedString(long value) => FormatGrouped(value);
    public static string FormatGroupedText(long value) => FormatGrouped(value);
    public static string FormatGroupedText(string value)
    {
        long number;
        return long.TryParse(value, NumberStyles.Integer, Invariant, out number) ? FormatGrouped(number) : value;
    }
    public static string FormatWithComma(long value) => FormatGrouped(value);

    public static bool IsZero(long value) => value == 0L;

    public static bool HasKey(JsonNode2 node, string key) => node != null && node.ContainsKey(key);

    public static bool HasFlags(uint value, uint flags) => (value & flags) == flags;

    public static void NoOp(string value)
    {
    }

    /// <summary>
    /// A chip amount in hundredths as grouped text with at most two decimals: 123456 gives
    /// "1,234.56", and with a scaling mode large amounts are shortened (ScalingN2: "1.23K",
    /// ScalingN1_Limit3: "1.2K"). Auto follows the player's numerical scaling setting.
    /// </summary>
    public static string FormatChipText(long value, ScalingMode mode)
    {
        if (mode == ScalingMode.Auto)
            mode = (ScalingMode)PrefsStore.GetInt("setting_numericalScaling", (int)ScalingMode.NotScaled);
        decimal chips = (decimal)value / ChipScale;
        decimal abs = Math.Abs(chips);
        if (mode == ScalingMode.ScalingN2 || mode == ScalingMode.ScalingN1_Limit3)
        {
            string[] units = { "K", "M", "B", "T" };
            int unit = -1;
            while (abs >= 1000m && unit < units.Length - 1)
            {
                abs /= 1000m;
                unit++;
            }
            if (unit >= 0)
            {
                decimal step = mode == ScalingMode.ScalingN2 ? 100m : 10m;
                abs = Math.Truncate(abs * step) / step;
                return (chips < 0 ? "-" : "") + abs.ToString("#,0.##", Invariant) + units[unit];
            }
        }
        return chips.ToString("#,0.##", Invariant);
    }

    public static string FormatClubChip(long clubNo, long value, ScalingMode mode) => FormatChipText(value, mode);

    public static string FormatBlindOrChips(long clubNo, long value, ScalingMode mode) => FormatChipText(value, mode);

    /// <summary>
    /// Tournament chips are whole numbers; club chips are hundredths.
    /// </summary>
    public static string FormatChipsForMode(bool isTour, long clubNo, long value)
    {
        return isTour ? FormatGrouped(value) : FormatClubChip(clubNo, value, ScalingMode.Auto);
    }

    /// <summary>
    /// A dollar amount in cents, with the "$" after any minus sign: -150 gives "-$1.5".
    /// </summary>
    public static string FormatSignedChips(long value, bool withSymbol, ScalingMode mode)
    {
        string text = FormatChipText(Math.Abs(value), mode);
        return (value < 0 ? "-" : "") + (withSymbol ? "$" : "") + text;
    }

    public static string FormatDollarAmount(long value, bool withSymbol, ScalingMode mode) => FormatSignedChips(value, withSymbol, mode);

    public static string FormatDollarsFromCents(long cents) => "$" + (cents / 100m).ToString("#,0.00", Invariant);

    public static string FormatSignedChipsByType(long clubNo, bool isPlus, long value)
    {
        return (isPlus ? "+" : "-") + FormatClubChip(clubNo, Math.Abs(value), ScalingMode.Auto);
    }

    /// <summary>
    /// A trade's plus_or_minus of 2 is a minus; other values are a plus.
    /// </summary>
    public static string FormatSignedChipsByType(long clubNo, byte plusOrMinus, long value)
    {
        return FormatSignedChipsByType(clubNo, plusOrMinus != 2, value);
    }

    /// <summary>
    /// Winnings in green with a "+", losses in red with a "-", zero uncoloured.
    /// </summary>
    public static string FormatColoredChips(bool isTour, long clubNo, long value)
    {
        string text = FormatChipsForMode(isTour, clubNo, Math.Abs(value));
        if (value > 0)
            return "<color=" + PlusColor + ">+" + text + "</color>";
        if (value < 0)
            return "<color=" + MinusColor + ">-" + text + "</color>";
        return text;
    }

    public static string FormatChipDeltaColored(long clubNo, long value) => FormatColoredChips(false, clubNo, value);

    public static string AppendChipAmount(bool isTour, long clubNo, long value, string label)
    {
        return value == 0L ? label : label + " " + FormatChipsForMode(isTour, clubNo, value);
    }

    public static string FormatThreeChipValues(long clubNo, long first, long second, long third)
    {
        return FormatClubChip(clubNo, first, ScalingMode.Auto) + "/" + FormatClubChip(clubNo, second, ScalingMode.Auto) + "/" + FormatClubChip(clubNo, third, ScalingMode.Auto);
    }

    public static string FormatFreerollPrize(long clubNo, long first, long second)
    {
        return FormatClubChip(clubNo, first, ScalingMode.Auto) + "/" + FormatClubChip(clubNo, second, ScalingMode.Auto);
    }

    /// <summary>
    /// A stack in chips, or in big blinds when the mode says so: 2500 chips at a big blind of 1000
    /// give "2.5 BB".
    /// </summary>
    public static string FormatStackLabel(bool isTour, long clubNo, long bb, long value, BlindMode mode)
    {
        if (mode == BlindMode.BB && bb > 0)
            return ((decimal)value / bb).ToString("#,0.##", Invariant) + " BB";
        return FormatChipsForMode(isTour, clubNo, value);
    }

    public static string FormatStackLabel(bool isTour, long clubNo, long bb, long value, Text label, bool resize, BlindMode mode)
    {
        return FormatStackLabel(isTour, clubNo, bb, value, mode);
    }

    public static string FormatChipsBbLine(bool isTour, long clubNo, long bb, long value, bool inBB)
    {
        return FormatStackLabel(isTour, clubNo, bb, value, inBB ? BlindMode.BB : BlindMode.Chips);
    }

    /// <summary>
    /// Typed stack text cleaned for parsing: grouping and stray characters dropped, and decimals
    /// kept only where the amount can have them (two places, none for tournament chips).
    /// </summary>
    public static string NormalizeDecimalText(bool isTour, bool inBB, long clubNo, string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        int places = isTour && !inBB ? 0 : 2;
        StringBuilder sb = new StringBuilder();
        int decimals = -1;
        foreach (char c in text)
        {
            if (char.IsDigit(c))
            {
                if (decimals < 0)
                    sb.Append(c);
                else if (decimals < places)
                {
                    sb.Append(c);
                    decimals++;
                }
            }
            else if (c == '.' && decimals < 0)
            {
                decimals = 0;
                if (places > 0)
                    sb.Append(c);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// The chips a typed stack stands for: in big blinds "2.5" at a big blind of 200 is 500,
    /// tournament chips are whole, club chips hundredths ("12.5" is 1250); bad text gives 0.
    /// </summary>
    public static long ParseChipsFromText(bool isTour, bool inBB, long clubNo, long bb, string text)
    {
        decimal value;
        if (string.IsNullOrEmpty(text) || !decimal.TryParse(text.Replace(",", ""), NumberStyles.Number, Invariant, out value))
            return 0L;
        if (inBB)
            return (long)Math.Round(value * bb, MidpointRounding.AwayFromZero);
        return (long)Math.Round(isTour ? value : value * ChipScale, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// A satellite's entry target and seat count, with the rest of the prize in chips:
    /// "Main Event x3 + 1,200".
    /// </summary>
    public static string FormatEntryLabel(string name, long clubNo, int count, long restPrize)
    {
        string text = count > 0 ? name + " x" + FormatGrouped(count) : name;
        return restPrize > 0 ? text + " + " + FormatClubChip(clubNo, restPrize, ScalingMode.Auto) : text;
    }

    /// <summary>
    /// The text a label shows for content; layout is left to the label.
    /// </summary>
    public static string FormatBigBlindLabel(string content, Text label) => content ?? string.Empty;

    /// <summary>
    /// Shows the nickname on the label; the code holds no tier colours, so the label keeps its own.
    /// </summary>
    public static void SetTextColorByTier(string nickName, Text label) => label.text = nickName;

    /// <summary>
    /// "Don't show again" hides the Braintree notice for the rest of the day.
    /// </summary>
    public static void SaveBraintreeNoticeDate() => PrefsStore.SetString(BraintreeNoticeKey, DateTime.Now.ToString("yyyyMMdd", Invariant));

    public static bool ShouldShowBraintreeNotice() => PrefsStore.GetString(BraintreeNoticeKey, string.Empty) != DateTime.Now.ToString("yyyyMMdd", Invariant);

    /// <summary>
    /// Amounts as big blinds: 500 chips at a big blind of 200 give 2.5; a big blind of 0 gives 0.
    /// </summary>
    public static double ComputeFillRatio(long bb, long value) => bb == 0L ? 0.0 : (double)value / bb;

    public static long ParseLongOrZero(string text)
    {
        long value;
        return long.TryParse(text, NumberStyles.Integer, Invariant, out value) ? value : 0L;
    }

    public static int ParseIntOrZero(string text)
    {
        int value;
        return int.TryParse(text, NumberStyles.Integer, Invariant, out value) ? value : 0;
    }

    /// <summary>
    /// value * percent / 100: ApplyPercent(1000, 90) is 900.
    /// </summary>
    public static long ApplyPercent(long value, int percent) => value * percent / 100L;

    // Basis points as a percentage: 1234 gives "12.34%".
    public static string FormatBps(long bps) => (bps / 100m).ToString("0.##", Invariant) + "%";
    public static string FormatBpsPercent(long bps) => FormatBps(bps);
    public static string FormatFeeRate(long bps) => FormatBps(bps);
    public static string MakeVPIPStr(long bps) => FormatBps(bps);
    public static string VpipToDisp(long bps) => FormatBps(bps);
    public static string FormatVpip(long bps) => FormatBps(bps);
    public static string FormatFeePercentagePrecise(long hundredths) => (hundredths / 100m).ToString("0.00", Invariant) + "%";

    // Hundredths with two decimals: 12345 gives "123.45".
    public static string FormatHundredths(long value) => (value / 100m).ToString("#,0.00", Invariant);

    /// <summary>
    /// 1500 gives "1.5K", 2000000 "2M"; below 1000 the number itself.
    /// </summary>
    public static string FormatCompactNumber(long value)
    {
        string[] units = { "", "K", "M", "B", "T" };
        decimal abs = Math.Abs((decimal)value);
        int unit = 0;
        while (abs >= 1000m && unit < units.Length - 1)
        {
            abs /= 1000m;
            unit++;
        }
        return (value < 0 ? "-" : "") + (Math.Truncate(abs * 10m) / 10m).ToString("0.#", Invariant) + units[unit];
    }

    /// <summary>
    /// English ordinal suffix: 1 "st", 2 "nd", 3 "rd", 11 to 13 "th", 21 "st".
    /// </summary>
    public static string GetOrdinalSuffix(long number)
    {
        long n = Math.Abs(number);
        if (n % 100 >= 11 && n % 100 <= 13)
            return "th";
        switch (n % 10)
        {
            case 1: return "st";
            case 2: return "nd";
            case 3: return "rd";
            default: return "th";
        }
    }

    public static string GetOrdinalSuffixForInt(int number) => GetOrdinalSuffix(number);
    public static string ToOrdinalText(long number) => FormatGrouped(number) + GetOrdinalSuffix(number);
    public static string FormatNumberWithSuffix(long number) => ToOrdinalText(number);

    public static string AppendCountSuffix(string name, int count) => count > 1 ? name + " (" + count + ")" : name;

    public static string FormatMemberId(string id, string prefix = null) => (prefix ?? "ID : ") + id;
    public static string FormatMemberId(long id, string prefix = null) => FormatMemberId(id.ToString(Invariant), prefix);

    /// <summary>
    /// "#RRGGBB" or "#RRGGBBAA"; unparsable text gives the fallback colour.
    /// </summary>
    public static Color ParseHexColor(string hex, string fallback = "#000000FF")
    {
        Color color;
        if (!string.IsNullOrEmpty(hex) && ColorUtility.TryParseHtmlString(hex, out color))
            return color;
        ColorUtility.TryParseHtmlString(fallback, out color);
        return color;
    }

    public static string ToHexColor(Color color) => "#" + ColorUtility.ToHtmlStringRGB(color);

    public static Color ChangeAlpha(Color color, int alpha) => new Color(color.r, color.g, color.b, alpha / 255f);

    public static bool IsValidEmail(string email)
    {
        if (string.IsNullOrWhiteSpace(email))
            return false;
        return System.Text.RegularExpressions.Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    /// <summary>
    /// Rows per screen, rounded up: a 100-high row on a 1080-high screen gives 11.
    /// </summary>
    public static int CalcPageCount(RectTransform item)
    {
        float height = item != null ? item.rect.height : 0f;
        return height > 0f ? (int)Math.Ceiling(Screen.height / height) : 1;
    }

    public static int CalcPageCount(GameObject item) => CalcPageCount(item != null ? item.GetComponent<RectTransform>() : null);

    public static int CalcPageCount(Component item) => CalcPageCount(item != null ? item.gameObject : null);

    public static int CalcPageCount(GameObject[] items)
    {
        int count = 1;
        if (items != null)
            foreach (GameObject item in items)
                count = Math.Max(count, CalcPageCount(item));
        return count;
    }

    public static int CalcPageCount(RectTransform[] items)
    {
        int count = 1;
        if (items != null)
            foreach (RectTransform item in items)
                count = Math.Max(count, CalcPageCount(item));
        return count;
    }

    /// <summary>
    /// The window a list requests around the visible index: one page before it and three pages
    /// long, starting no lower than 0. Index 25 with a page of 10 asks for 15..45.
    /// </summary>
    public static void AdjustPageRange(ref int index, ref int pageCount)
    {
        index = Math.Max(0, index - pageCount);
        pageCount *= 3;
    }

    public static void SetIdxAndPageCntForLogic(ref int index, ref int pageCount) => AdjustPageRange(ref index, ref pageCount);
    public static void GetDataHandleCountPacketValue(ref int index, ref int pageCount) => AdjustPageRange(ref index, ref pageCount);
    public static void DataValidation(ref int index, ref int pageCount) => AdjustPageRange(ref index, ref pageCount);
    public static void AdjustLoadPageRange(ref int index, ref int pageCount) => AdjustPageRange(ref index, ref pageCount);

    /// <summary>
    /// A file under the app's data folder: folder/name.
    /// </summary>
    public static string ResolveAppFilePath(string folder) => Path.Combine(Application.persistentDataPath, folder);

    public static string ResolveAppFilePathWithSuffix(string folder, string fileName) => Path.Combine(ResolveAppFilePath(folder), fileName);

    /// <summary>
    /// Lower-case hex SHA-256 of the file, or an empty string when it does not exist.
    /// </summary>
    public static string ComputeFileSha256(string path)
    {
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
            return string.Empty;
        using (SHA256 sha = SHA256.Create())
        using (FileStream stream = File.OpenRead(path))
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in sha.ComputeHash(stream))
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// UTF-8 text as URL-safe Base64, so a JSON payload travels as one query value.
    /// </summary>
    public static string EncodeSessionPayload(string text)
    {
        return Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty)));
    }
}
