/// <summary>
/// Holds one chip converter and two time-zone converters; both start at offset 0 and only change
/// through the variant methods.
/// </summary>
public class ClubTimeFormatter
{
    /// <summary>
    /// Built once from userno; readonly fixes the reference, not the converter's own state.
    /// </summary>
    public readonly ChipConverter ClubChip;
    /// <summary>
    /// Long form via TimeHelpers.ToDateTimeSecondsString; although the field is readonly, its
    /// offset still changes through SetTimeZone.
    /// </summary>
    public readonly TimeZoneDateTimeConverter Time_YYMMDDHHMMSS_Dash;
    /// <summary>
    /// Short form via TimeHelpers.ToShortMonthDayTime, kept at the same offset as the long form by
    /// every variant.
    /// </summary>
    public readonly TimeZoneDateTimeConverter Time_sMDDHHMM;

    /// <summary>
    /// viewModel is not used here.
    /// </summary>
    public ClubTimeFormatter(int userno, ClubViewModel viewModel)
    {
        // userno is the only input the chip converter gets from this constructor.
        ClubChip = new ChipConverter(userno);
        // The first argument is the starting offset of 0 that holds until a variant is called.
        Time_YYMMDDHHMMSS_Dash = new TimeZoneDateTimeConverter(0, TimeHelpers.ToDateTimeSecondsString, false);
        Time_sMDDHHMM = new TimeZoneDateTimeConverter(0, TimeHelpers.ToShortMonthDayTime, false);
    }

    /// <summary>
    /// Each variant sets the same timeZone on both converters; the variants stay separate entry
    /// points for their callers.
    /// </summary>
    public void ApplyTimeFormatVariant1(short timeZone)
    {
        // Both converters are set together so the long and short forms of one time never show
        // different offsets; setting only one would let them disagree.
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    /// <summary>
    /// Same two calls as Variant1, so whichever variant ran last decides the offset of both
    /// converters.
    /// </summary>
    public void ApplyTimeFormatVariant2(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant3(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant4(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant5(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant6(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant7(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant8(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    /// <summary>
    /// The offset passes straight through unchanged, so whatever range SetTimeZone accepts is the
    /// range here.
    /// </summary>
    public void ApplyTimeFormatVariant9(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant10(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant11(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant12(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant13(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    public void ApplyTimeFormatVariant14(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }

    /// <summary>
    /// Like every other variant, this leaves ClubChip untouched; only the two time converters
    /// change.
    /// </summary>
    public void ApplyTimeFormatVariant15(short timeZone)
    {
        Time_YYMMDDHHMMSS_Dash.SetTimeZone(timeZone);
        Time_sMDDHHMM.SetTimeZone(timeZone);
    }
}
