using System.Linq;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using static ClubPackets3;

/// <summary>
/// Trade record tab of the club counter: pages through the club's chip trades for the filter's
/// period, type and order, narrowed by the search text.
/// </summary>
public class TradeRecordPanel : ClubViewModelBase<RecodeItemViewModel>, IPanelCommands
{
    string _searchText = string.Empty;
    readonly CooldownActionRunner _searchDelayed = new CooldownActionRunner(.5f);

    public readonly TradeFilterViewModel Filter;
    public readonly SimpleCommand ChipRequestCommand;

    /// <summary>
    /// Set by the player's record panel, which also offers the chip request button.
    /// </summary>
    public RALVEREL.ObsProperty<bool> IsPlayer = new RALVEREL.ObsProperty<bool>(false);

    public TradeRecordPanel(int clubNo, IServiceContainer container) : base(clubNo, container)
    {
        _socketSubscriber.Subscribe<P_Club_Trade_Record_RES>(OnTradeRecord);

        Filter = new TradeFilterViewModel(DataCategory.Recode);
        Filter.ChangeFilter.Raised += OnFilterChanged;
        ChipRequestCommand = new SimpleCommand(() => Singleton2<PopupManager3>.Instance.ShowChipLayerPopup(Club.ClubNo, true), false);
    }

    public string SearchText
    {
        get { return _searchText; }
        set
        {
            if (Set(ref _searchText, value) == false)
            {
                return;
            }

            // Same rule as the counter tab: three or more characters, or a cleared box, after half
            // a second.
            if (_searchText.Length > 2 || string.IsNullOrWhiteSpace(_searchText))
                _searchDelayed.ScheduleAction(ResetScrollState);
        }
    }

    protected override RecodeItemViewModel CreateItemViewModel()
    {
        return new RecodeItemViewModel(Club.ClubNo, _container);
    }

    protected override void LoadPageData(int pageIdx, int pageListCount)
    {
        NetworkHub.Sender.GetClubTradeRecord(Club.ClubNo, Filter.GetPeriodStartTicks(), Filter.GetPeriodEndTicks(),
            (TransferAction)Filter.Data.etc, Filter.Data.order, pageIdx, pageListCount, SearchText);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        Filter.ChangeFilter.Raised -= OnFilterChanged;
    }

    void OnFilterChanged(object sender, InteractionEventArgs e)
    {
        ResetScrollState();
    }

    void OnTradeRecord(P_Club_Trade_Record_RES res)
    {
        if (res.club_no != Club.ClubNo || res.err_cd != ErrorCode2.no_error)
        {
            return;
        }

        ClubTradeRequest[] records = res.data_list?.Select(x => new ClubTradeRequest(x)).ToArray();
        ApplyItemData(res.total_cnt, res.s_idx, records);
    }
}
