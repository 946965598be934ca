/*
 * Shows a club's jackpot prize history as a paged list plus one highlighted biggest winner.
 * LoadPageData sends a request through NetworkHub, and the reply comes back through the socket
 * subscription made in the constructor. OnBiggestPrizeReceive then either switches to the
 * all-empty state or fills Data and the two chip view models, and in both cases it hands the page
 * of items to ApplyItemData. ClickBiggestWinnerCommand opens a hand history popup for whichever
 * winner Data currently holds.
 */
using System;
using System.Linq;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Commands;

public class ClubJackpotPrizeViewModel : ClubViewModelBase<JackpotContext>
{
    public readonly RALVEREL.ObsProperty<bool> ShowBiggestWinner = new RALVEREL.ObsProperty<bool>(false);
    public readonly RALVEREL.ObsProperty<bool> IsAllEmpty = new RALVEREL.ObsProperty<bool>(false);
    /// <summary>
    /// Starts as a default item rather than null, but ClickBiggestWinner still checks its
    /// PrizeHistory before using it.
    /// </summary>
    private JackpotWinnerItem _data = new JackpotWinnerItem();

    public readonly ClubChipViewModel Prize1;
    public readonly ClubChipViewModel Prize2;

    public readonly SimpleCommand ClickBiggestWinnerCommand;

    public ClubJackpotPrizeViewModel(int clubNo, Loxodon.Framework.Services.IServiceContainer container) : base(clubNo, container)
    {
        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Lobby_Jackpot_Prize_History_RES>(OnBiggestPrizeReceive);

        Prize1 = new ClubChipViewModel(Club);
        Prize2 = new ClubChipViewModel(Club);
        ClickBiggestWinnerCommand = new SimpleCommand(ClickBiggestWinner, false);
    }

    public JackpotWinnerItem Data
    {
        get => _data;
        set => Set(ref _data, value);
    }

    protected override void LoadPageData(int startIndex, int count)
    {
        NetworkHub.Sender.GetClubLobbyJackpotPrizeHistory(Club.ClubNo, startIndex, count);
    }

    protected override JackpotContext CreateItemViewModel() => new JackpotContext(Club.ClubNo, _container);

    private JackpotWinnerItem ToEmptyResultItem(ClubPackets.P_Club_Jackpot_Prize_History history) => new JackpotWinnerItem(history, Club.Converters.ClubChip);

    private JackpotWinnerItem ToResultItem(ClubPackets.P_Club_Jackpot_Prize_History history) => new JackpotWinnerItem(history, Club.Converters.ClubChip);

    private void OnBiggestPrizeReceive(ClubPackets3.P_Club_Lobby_Jackpot_Prize_History_RES response)
    {
        // Ignores replies for another club or replies that carry an error code, and leaves the
        // view unchanged in that case.
        if (response.club_no != Club.ClubNo || response.err_cd != ErrorCode2.no_error) return;

        // Set before any item is built, so the items made below with Club.Converters follow this
        // reply's time zone.
        Club.SetConverterTimeZoneMinute(response.time_zone_minute);

        // The empty state needs both no biggest winner and a zero total. The page is still passed
        // to ApplyItemData so the list is refreshed with total 0.
        if (response.biggest_winner.Count == 0 && response.total_cnt == 0)
        {
            IsAllEmpty.Value = true;
            ShowBiggestWinner.Value = false;

            var totalCount = response.total_cnt;
            var startIndex = response.s_idx;
            var result = response.datas.Select(ToEmptyResultItem).ToArray();
            ApplyItemData(totalCount, startIndex, result);
            return;
        }

        // Only the first biggest_winner entry is shown, and Prize1 and Prize2 take its first and
        // second prize values.
        Data = new JackpotWinnerItem(response.biggest_winner[0], Club.Converters.ClubChip);

        Prize1.Value = Data.PrizeHistory.FirstPrize;
        Prize2.Value = Data.PrizeHistory.SecondPrize;

        ShowBiggestWinner.Value = true;
        IsAllEmpty.Value = false;

        {
            var totalCount = response.total_cnt;
            var startIndex = response.s_idx;
            var result = response.datas.Select(ToResultItem).ToArray();
            ApplyItemData(totalCount, startIndex, result);
        }
    }

    private void ClickBiggestWinner()
    {
        // Does nothing while the winner panel is hidden or no prize history is held, for example
        // after an all-empty reply.
        if (ShowBiggestWinner.Value == false || _data == null || _data.PrizeHistory == null) return;

        ClubPackets.P_Club_Jackpot_Prize_History previous = _data.PrizeHistory;
        // Passes the stored winner's stage, seat, blinds, ante and name with -1 and the bbj tab.
        // The remaining arguments are fixed.
        Singleton2<PopupManager3>.Instance.ShowHandHistoryPopup(-1, LobbyTab2.bbj, Club.ClubNo, previous.stage_no, previous.SeatNo, previous.max_seat, previous.option_no, previous.SmallBlind, previous.BigBlind, previous.ante, previous.name,
            false, false, String.Empty, CountryGroup.None2, 0, 0, true, true, 0);
    }
}
