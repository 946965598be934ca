/*
 * Pins the results of NumberFormatting's static helpers with fixed inputs: grouped and scaled chip
 * amounts kept as hundredths, signed and colour-tagged amounts, basis points, ordinals, hex
 * colours, page windows, typed stack text read back into chips, e-mail checks and lenient integer
 * parsing. Each fact calls the helpers directly and compares their strings or numbers. A change to
 * a rounding, separator, sign or colour code therefore shows up here before it reaches a screen.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The formatting and parsing rules that the screens rest on, with values from the callers.
public class NumberFormattingTests
{
    [Fact]
    public void ChipAmountsAreGroupedHundredths()
    {
        Assert.Equal("1,234,567", NumberFormatting.FormatGrouped(1234567));
        // UISimpleKeyPad_Number: 123456 gives "1,234.56".
        Assert.Equal("1,234.56", NumberFormatting.FormatClubChip(1, 123456, ScalingMode.NotScaled));
        // The first argument picks the unit: false reads 150000 as hundredths and true takes 1500
        // as whole chips. Both print 1,500, so a whole value drops its decimals.
        Assert.Equal("1,500", NumberFormatting.FormatChipsForMode(false, 1, 150000));
        Assert.Equal("1,500", NumberFormatting.FormatChipsForMode(true, 1, 1500));
        // ScalingN2 shortens 1234567 hundredths (12,345.67) to thousands with two decimals. That
        // gives 12.34K and not 12.35K, so the digits are cut rather than rounded, while
        // ScalingN1_Limit3 keeps one decimal.
        Assert.Equal("12.34K", NumberFormatting.FormatClubChip(1, 1234567, ScalingMode.ScalingN2));
        Assert.Equal("12.3K", NumberFormatting.FormatClubChip(1, 1234567, ScalingMode.ScalingN1_Limit3));
    }

    [Fact]
    public void SignedAndColouredChips()
    {
        // -150 hundredths with the currency flag give -$1.5. The minus comes before the dollar
        // sign and a trailing zero of the decimals is dropped.
        Assert.Equal("-$1.5", NumberFormatting.FormatSignedChips(-150, true, ScalingMode.NotScaled));
        Assert.Equal("+123.45", NumberFormatting.FormatSignedChipsByType(1, true, 12345));
        // A non-zero amount is wrapped in a rich-text colour tag with its sign, one colour for a
        // loss and another for a gain with a plus. Zero gets neither tag nor sign.
        Assert.Equal("<color=#F0360B>-123.45</color>", NumberFormatting.FormatColoredChips(false, 1, -12345));
        Assert.Equal("<color=#6DD73C>+1</color>", NumberFormatting.FormatChipDeltaColored(1, 100));
        Assert.Equal("0", NumberFormatting.FormatColoredChips(false, 1, 0));
    }

    [Fact]
    public void PercentagesAndOrdinals()
    {
        // Basis points: 1234 prints as 12.34 percent, and ApplyPercent takes 90 percent of 1000,
        // giving 900.
        Assert.Equal("12.34%", NumberFormatting.FormatBps(1234));
        Assert.Equal(900, NumberFormatting.ApplyPercent(1000, 90));
        Assert.Equal("123.45", NumberFormatting.FormatHundredths(12345));
        // TournamentInfoViewModel: "15th Prize" when itm_rank is 15.
        Assert.Equal("15th", NumberFormatting.ToOrdinalText(15));
        // The suffix follows the last digit except in the teens, so 21 takes st, 12 takes th and 3
        // takes rd.
        Assert.Equal("st", NumberFormatting.GetOrdinalSuffixForInt(21));
        Assert.Equal("th", NumberFormatting.GetOrdinalSuffixForInt(12));
        Assert.Equal("rd", NumberFormatting.GetOrdinalSuffixForInt(3));
    }

    [Fact]
    public void HexColoursParseWithFallback()
    {
        // Each channel is the hex byte over 255, so 0x7C is about 0.486, compared to three places.
        // ToHexColor writes the six-digit form back without alpha.
        Color grey = NumberFormatting.ParseHexColor("#7C7C7C", "#000000FF");
        Assert.Equal(0x7C / 255f, grey.r, 3);
        Assert.Equal("#7C7C7C", NumberFormatting.ToHexColor(grey));
        // Text that does not parse, and an empty string, both give the second argument's colour,
        // opaque black here.
        Color fallback = NumberFormatting.ParseHexColor("not a colour", "#000000FF");
        Assert.Equal(new Color(0f, 0f, 0f, 1f), fallback);
        Assert.Equal(new Color(0f, 0f, 0f, 1f), NumberFormatting.ParseHexColor("", "#000000FF"));
    }

    [Fact]
    public void PageCountsAndRequestWindows()
    {
        // The screen size is fixed before counting, so the expected 11 for a row 100 high stays
        // the same on any machine; a null row gives 1.
        Screen.SetResolution(1920, 1080, false);
        GameObject row = new GameObject("row");
        RectTransform rt = row.AddComponent<RectTransform>();
        rt.sizeDelta = new Vector2(300f, 100f);
        Assert.Equal(11, NumberFormatting.CalcPageCount(row));
        Assert.Equal(1, NumberFormatting.CalcPageCount((GameObject)null));

        // PassportPanel_ListScroll: from the top, a page of 10 asks for 0..30.
        int index = 0, count = 10;
        // Both values are rewritten through ref: from index 0, a page of 10 becomes a window of 30
        // starting at 0.
        NumberFormatting.SetIdxAndPageCntForLogic(ref index, ref count);
        Assert.Equal((0, 30), (index, count));
        index = 25;
        count = 10;
        // Away from the top the window starts one page back and spans three pages: index 25 with a
        // page of 10 becomes 15 with a count of 30.
        NumberFormatting.AdjustPageRange(ref index, ref count);
        Assert.Equal((15, 30), (index, count));
    }

    [Fact]
    public void TypedStacksParseBackToChips()
    {
        // RaiseControls_PC: the typed amount is cleaned, then read as chips.
        Assert.Equal("1234.56", NumberFormatting.NormalizeDecimalText(false, false, 1, "1,234.567"));
        Assert.Equal("1500", NumberFormatting.NormalizeDecimalText(true, false, 0, "1,500.5"));
        // The cleaned text is read back into stored units: 1234.56 becomes 123456 hundredths,
        // while whole-chip mode takes 1500 as it is.
        Assert.Equal(123456L, NumberFormatting.ParseChipsFromText(false, false, 1, 200, "1234.56"));
        Assert.Equal(1500L, NumberFormatting.ParseChipsFromText(true, false, 0, 200, "1500"));
        // KeyPadController: 2.5 BB at a big blind of 200 is 500 chips.
        Assert.Equal(500L, NumberFormatting.ParseChipsFromText(false, true, 1, 200, "2.5"));
        // Empty or non-numeric text gives 0 rather than an exception.
        Assert.Equal(0L, NumberFormatting.ParseChipsFromText(false, false, 1, 200, ""));
        Assert.Equal(0L, NumberFormatting.ParseChipsFromText(false, false, 1, 200, "abc"));
    }

    [Fact]
    public void EmailCheck()
    {
        // A domain without a dot, a space in the local part, an empty string and null are all
        // refused, and null does not throw.
        Assert.True(NumberFormatting.IsValidEmail("player@example.com"));
        Assert.False(NumberFormatting.IsValidEmail(""));
        Assert.False(NumberFormatting.IsValidEmail(null));
        Assert.False(NumberFormatting.IsValidEmail("player@example"));
        Assert.False(NumberFormatting.IsValidEmail("pla yer@example.com"));
    }

    [Fact]
    public void BadNumbersAndJsonKeys()
    {
        // A trailing letter makes the whole text 0, not its leading digits. Null gives 0 and a
        // leading minus is read.
        Assert.Equal(0L, NumberFormatting.ParseLongOrZero("12a"));
        Assert.Equal(0, NumberFormatting.ParseIntOrZero(null));
        Assert.Equal(-7, NumberFormatting.ParseIntOrZero("-7"));

        // The user config's setting_json, as ProtocolHandlers and AutoTopUpPopup read it.
        JsonNode2 settings = JsonParser.Parse("{\"language\":\"3\",\"atu_use\":1}");
        // The JSON holds the language as a string, and JsonNode2.ToInt still reads it as 3. The
        // indexer throws KeyNotFoundException on a missing key, so HasKey is the test to make
        // before reading an optional setting.
        Assert.Equal(3, JsonNode2.ToInt(settings["language"]));
        Assert.True(NumberFormatting.HasKey(settings, "atu_use"));
        Assert.False(NumberFormatting.HasKey(settings, "atu_set1"));
        Assert.Throws<KeyNotFoundException>(() => settings["atu_set1"]);
        Assert.ThrowsAny<System.Exception>(() => JsonParser.Parse("{bad"));
    }
}
