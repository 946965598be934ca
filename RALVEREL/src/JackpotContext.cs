/*
 * View model for one jackpot winner row. Initialize fills the two prize chip values from the
 * winner's prize history. A click opens the hand history popup for that winning hand, using the
 * stored stage, seat and blind details.
 */
using Loxodon.Framework.Services;

public class JackpotContext : ClubViewModel3<JackpotWinnerItem>
{
    public ClubChipViewModel Prize1;
    public ClubChipViewModel Prize2;

    public JackpotContext(int clubNo, IServiceContainer container) : base(clubNo, container)
    {
        Prize1 = new ClubChipViewModel(Club);
        Prize2 = new ClubChipViewModel(Club);
    }

    public override void Initialize(JackpotWinnerItem item)
    {
        base.Initialize(item);
        Prize1.Value = item.PrizeHistory.FirstPrize;
        Prize2.Value = item.PrizeHistory.SecondPrize;
    }

    protected override void OnItemClick()
    {
        base.OnItemClick();
        // Beyond the base click handling, nothing happens when the row has no data or no prize
        // history.
        if (Data == null || Data.PrizeHistory == null)
        {
            return;
        }

        ClubPackets.P_Club_Jackpot_Prize_History history = Data.PrizeHistory;
        Singleton2<PopupManager3>.Instance.ShowHandHistoryPopup(-1L, LobbyTab2.bbj, Club.ClubNo, history.stage_no, history.SeatNo, history.max_seat, history.option_no, history.SmallBlind, history.BigBlind, history.ante, history.name, false, false, string.Empty, default(CountryGroup), 0, 0, true, true, 0);
    }
}
