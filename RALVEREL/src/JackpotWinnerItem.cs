public class JackpotWinnerItem : ObservableModel
{
    public readonly RALVEREL.ObsProperty<string> BlindInfoText = new RALVEREL.ObsProperty<string>();

    /// <summary>
    /// Fixed at true, and nothing here can change it.
    /// </summary>
    public bool IsSingle { get; } = true;

    public ClubPackets.P_Club_Jackpot_Prize_History PrizeHistory { get; }

    public JackpotWinnerItem()
    {
    }

    /// <summary>
    /// The blinds are shown as small/big in the club's chip format, for example "50/100".
    /// </summary>
    public JackpotWinnerItem(ClubPackets.P_Club_Jackpot_Prize_History history, ChipConverter chips)
    {
        PrizeHistory = history;
        BlindInfoText.Value = string.Format("{0}/{1}", chips.Convert(history.SmallBlind), chips.Convert(history.BigBlind));
    }
}
