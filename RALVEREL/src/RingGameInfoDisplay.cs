/*
 * Builds display strings for one ring game blind preset: the blind range, the fee and three
 * percentage shares. All of them are computed once in the constructor and stored in readonly
 * fields.
 */
using RALVEREL;
using Loxodon.Framework.Services;

public class RingGameInfoDisplay : ClubCommandBase
{
    private const string BlindFormat = "{0}/{1}";
    private const string BlindsFormat = "{0}\n~\n{1}";
    private const string PercentFormat = "{0}%";
    public readonly string BlindsRangeDisplay;
    public readonly string FeeDisplay;
    public readonly string WinnerDisplay;
    public readonly string OpponentDisplay;
    public readonly string RestOfPlayerDisplay;

    public RingGameInfoDisplay(RingGameSettings blind, int lv, IServiceContainer container, long tourContainerUid = -1) : base(lv, container, tourContainerUid) {
        ChipConverter chipStringer = Club.Converters.ClubChip;

        // The small blind is half of MinBB. For example, MinBB 200 gives 100/200, with each value
        // passed through the club chip converter.
        string min = string.Format(BlindFormat, chipStringer.Convert(blind.MinBB / 2), chipStringer.Convert(blind.MinBB));
        // A MaxBB of 99999999 or more counts as having no upper limit and shows the localized
        // "higher" label instead of numbers.
        string max = blind.MaxBB >= 99999999 ? Singleton2<LocalizationManager>.Instance.Translate("label_higher") : string.Format(BlindFormat, chipStringer.Convert(blind.MaxBB / 2), chipStringer.Convert(blind.MaxBB));
        
        // Produces a three-line string, for example "100/200", "~", "500/1000".
        BlindsRangeDisplay = string.Format(BlindsFormat, min, max);
        // Fee is stored in hundredths, so 150 becomes "1.50" inside the localized template. N2
        // formatting follows the current culture.
        FeeDisplay = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_preset_bb"), (blind.RingGameInfo.Fee * 0.01f).ToString("N2"));
        // Percent values are also in hundredths, so WinnerPer 2500 displays as "25.00%".
        WinnerDisplay =  string.Format(PercentFormat, (blind.RingGameInfo.WinnerPer * 0.01f).ToString("N2"));
        OpponentDisplay = string.Format(PercentFormat, (blind.RingGameInfo.OpponentPer * 0.01f).ToString("N2"));
        RestOfPlayerDisplay = string.Format(PercentFormat, (blind.RingGameInfo.RestPer * 0.01f).ToString("N2"));
    }
}
