/*
 * Drives a paged tournament player ranking list from server packets. Showing the panel allocates a
 * view id that tags every player-list request, and hiding it ends that stream and resets the
 * request guards. First-index changes go through a cooldown runner and a page-count request before
 * LoadPageData sends StartMttPlayers. Player-change packets become RankChangeItems, and the first
 * row still lacking a rank triggers one re-request from its index. Clicking a row sets
 * ExpandTableNo to that row's table number, which opens the table-detail stream. Detail packets
 * fill the expanded row, and the end response collapses it.
 */
using System;
using System.Reflection;
using UnityEngine;
using Loxodon.Framework.Services;
using Loxodon.Framework.Observables;
using System.Collections.Generic;
using Loxodon.Framework.Interactivity;
using RALVEREL;
using InteractionEventArgs = Loxodon.Framework.Interactivity.InteractionEventArgs;

public class TournamentPlayerListPresenter : ItemListViewModel<TournamentRankItem>, IPanelCommands
{
    protected override TournamentRankItem CreateItemViewModel()
    {
        // Every row forwards clicks to ExpandContent and relays its own close-popup request to
        // this presenter's ClosePopupRequest.
        TournamentRankItem viewModel = new TournamentRankItem(TourModel, Container);

        viewModel.OnClickEvent.AddListener(ExpandContent);
        viewModel.ClosePopupRequest.Raised += OnItemClosePopupRaised;
        return viewModel;
    }

    public override void BindCommands()
    {
        base.BindCommands();

        _socketSubscriber
            .Subscribe<LiveTourPackets.P_MTT_Players_Start_RES>(PlayersStartRES)
            .Subscribe<LiveTourPackets.P_MTT_Players_Change_INFO>(_ptmPlayersChangeInfo)
            .Subscribe<LiveTourPackets.P_MTT_State_Change_INFO>(_ptmStateChangeINFO)
            .Subscribe<LiveTourPackets.P_MTT_Tables_Detail_Change_INFO>(_mTT_TABLES_DETAIL_CHANGE_INFO)
            .Subscribe<LiveTourPackets.P_MTT_Tables_Detail_End_RES>(_mTT_TABLES_DETAIL_END_RES);


        // These two handlers are the only route from index or expand changes to network requests.
        ViewFirstIndex.ValueChanged += OnChagenFirstIndex;
        ExpandTableNo.ValueChanged += OnChagenExpand;
    }

    /// <summary>
    /// 0 means no table is expanded. Any other value is a table number whose detail stream
    /// OnChagenExpand opens.
    /// </summary>
    public readonly RALVEREL.ObsProperty<int> ExpandTableNo = new RALVEREL.ObsProperty<int>(0);
   
    protected override void OnHidePanel()
    {
        base.OnHidePanel();

        // 리시브 요청 old값은 해지
        NetworkHub.Sender.EndMttPlayers((int)GCKey, _viewId);
        _viewId = -1;
        // Resetting to -1 stops LoadPageData's duplicate-index guard from skipping the first page
        // after the panel is shown again.
        _regViewId = -1;

        ExpandTableNo.Value = 0;
    }

    public RALVEREL.ObsProperty<bool> IsBounty = new RALVEREL.ObsProperty<bool>(false);
    protected override void OnShowPanel()
    {
        // A fresh key per show ties StartMttPlayers and the later EndMttPlayers to this viewing.
        _viewId = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();
        
        // When the view is already scrolled, re-raising the change reloads through the cooldown
        // path instead of the base show logic.
        if (ViewFirstIndex.Value != 0)
            ViewFirstIndex.RaiseValueChanged();
        else
            base.OnShowPanel();
    }

    /// <summary>
    /// Left empty, so only changes to the first index cause page loads.
    /// </summary>
    protected override void OnViewLastIndexChanged()
    {
    }

    private TournamentInfo2 TourModel { get; }
    private readonly CooldownActionRunner _delayedExecutorDetail = new CooldownActionRunner(0.5f);

    public TournamentPlayerListPresenter(TournamentInfo2 tourModel, IServiceContainer svriceContainer, long globalContentKey) : base(svriceContainer, globalContentKey)
    {
        TourModel = tourModel;
    }

    /// <summary>
    /// Start index of the last gap re-request. It is never reset, so the same index is not
    /// re-requested again.
    /// </summary>
    private int _sendIdx = -1;
    private int _regViewId = -1;
    protected override void LoadPageData(int firstIndex, int pageCount)
    {
        // Repeat requests for the same first index are dropped. For example, two settles at index
        // 20 send one request. This field stores an index, not a view id.
        if (_regViewId == firstIndex)
            return;
        _regViewId = firstIndex;

        NetworkHub.Sender.StartMttPlayers((int)this.GCKey, TourModel.TourNo, firstIndex,
           pageCount, true, true, (TourModel.ClubNo > 0), _viewId);
    }

    void PlayersStartRES(LiveTourPackets.P_MTT_Players_Start_RES packet)
    {
        // 오류시
        if (packet.err_cd != ErrorCode2.no_error)
        {
            // A missing game server also closes the popup and refreshes the main lobby if one is
            // found. Every error then shows the popup and stops.
            if (packet.err_cd == ErrorCode2.no_such_game_server)
            {
                ClosePopupRequest.Raise();
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out RALVEREL.LobbyUISlideController lobbyUISlideController))
                {
                    lobbyUISlideController.Renewal(true);
                }
            }
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod()?.Name, -1, -1L, "");
            return;
        }

        _state = packet.state;
        _bounty = packet.bounty_ty;
        // _bounty is passed to every RankChangeItem built later.
        IsBounty.Value = _bounty != CountryGroup.None2;
    }

    private int _viewId;
    private CountryGroup _bounty;
    private TableSessionEvent _state;
    private LevelStage _satelliteStage;
    private DayStage _multiDayStep;

    void _ptmStateChangeINFO(LiveTourPackets.P_MTT_State_Change_INFO packet)
    {
        // 오류시
        if (packet.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        // 투너먼트 번호가 다르면 
        if (packet.tour_no != TourModel.TourNo)
        {
            return;
        }
        _multiDayStep = packet.multiday_step;
        _satelliteStage = packet.satellite_stage;
        _state = packet.state;
    }

    void _ptmPlayersChangeInfo(LiveTourPackets.P_MTT_Players_Change_INFO packet)
    {
        // 오류시
        if (packet.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        // 투너먼트 번호가 다르면 
        if (packet.tour_no != TourModel.TourNo)
        {
            return;
        }

        // The requested start lies past a shrunken list, so the view scrolls back and no data is
        // applied. For example, total 50 and page 10 give position max(50−10−1, 0) = 39.
        if (packet.total_cnt != 0 && packet.s_idx >= packet.total_cnt)
        {
            ScrollToPosition(Math.Max(packet.total_cnt - packet.page_size - 1, 0));
            return;
        }
        _state = packet.state;

        RankChangeItem[] datas = null;
        // An empty or null list leaves datas null for ApplyItemData.
        if (packet.datas is not null && packet.datas.Count > 0)
        {
            datas = new RankChangeItem[packet.datas.Count];
            for (int i = 0; i < packet.datas.Count; i++)
            {
                datas[i] = new RankChangeItem(packet.state, packet.lr_type, _bounty, _multiDayStep, TourModel.ClubNo, packet.curr_blind_bb, packet.datas[i]);
            }
        }
        ApplyItemData(packet.total_cnt, packet.s_idx, datas);

        // item이 비어있어서 요청한 idx가 잘못됵됫으면 여기서 다시 보냄
        for (int i = 0; i < Items.Count; i++)
        {
            // Only the first rank-less row triggers a re-request, because of the break below. The
            // request asks for the page count times WeightPageCount.
            if (Items[i].Data.rank is null)
            {
                int _startIdx = i;
                GetPageCountRequest.Raise(new PagingOptions(), notification =>
                {
                    if (_sendIdx == _startIdx)
                        return;

                    _sendIdx = _startIdx;
                    NetworkHub.Sender.StartMttPlayers(
                        (int)this.GCKey, TourModel.TourNo, _startIdx,
                        notification.PageCount * WeightPageCount,
                        false, true, (TourModel.ClubNo > 0), _viewId);
                });
                break;
            }
        }
    }

    /// <summary>
    /// The single expanded row. _tableUser caches the last detail list so reopening the same table
    /// reuses it.
    /// </summary>
    TournamentRankItem _expandPlayerModel = null;
    List<ClubPackets.P_MTT_Table_User_Change> _tableUser;


    void _mTT_TABLES_DETAIL_CHANGE_INFO(LiveTourPackets.P_MTT_Tables_Detail_Change_INFO msg)
    {
        if (msg.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        // 투너먼트 번호가 다르면 
        if (msg.tourNo != TourModel.TourNo)
        {
            return;
        }
        // Cached even when no row is expanded.
        _tableUser = msg.datas;
        if (_expandPlayerModel != null)
            _expandPlayerModel.AppendTableUsers(msg.datas);
    }
    void _mTT_TABLES_DETAIL_END_RES(LiveTourPackets.P_MTT_Tables_Detail_End_RES msg)
    {
        if (msg.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        // An end response with nothing expanded changes nothing. Otherwise the row collapses, the
        // cache clears and ExpandTableNo returns to 0.
        if (_expandPlayerModel is null)
            return;
        _expandPlayerModel.HideTableUsers();
        _expandPlayerModel = null;
        _tableUser = null;

        ExpandTableNo.Value = 0;
    }

    void ExpandContent(IClickableItem item)
    {
        if (item is not TournamentRankItem)
            return;

        var sampleData = ((TournamentRankItem)item);
        // 하나 열린게 있으면 닫기
        if (_expandPlayerModel != null)
        {
            _expandPlayerModel.HideTableUsers();
        }

        // Clicking the open row again sets 0, which ends the detail stream. _expandPlayerModel
        // stays set until the end response clears it.
        if (_expandPlayerModel == sampleData)
            ExpandTableNo.Value = 0;
        else
        {
            _expandPlayerModel = sampleData;
            // 새로열면
            if (_expandPlayerModel is not null && _expandPlayerModel.Data?.rank is not null)
            {
                // A new table number triggers a detail request. The same table reuses the cache
                // with no request. A row without rank becomes expanded but requests nothing.
                if (ExpandTableNo.Value != _expandPlayerModel.Data.rank.table_no)
                    ExpandTableNo.Value = _expandPlayerModel.Data.rank.table_no;
                else
                    if (_tableUser != null)
                {
                    _expandPlayerModel.AppendTableUsers(_tableUser);
                }
            }
        }

    }

    void OnItemClosePopupRaised(object sender, InteractionEventArgs e)
    {
        ClosePopupRequest.Raise();
    }

    void OnPageCountForFirstIndex(PagingOptions options)
    {
        // Combines the current first index with the page count the view reports.
        LoadPageData(RALVEREL.ObsProperty<int>.ImplicitToValue(ViewFirstIndex), options.PageCount);
    }
    void OnChagenFirstIndex(object sender, EventArgs e)
    {
        _delayedExecutorDetail.ScheduleAction(() =>
        {
            // Each change goes through the cooldown runner before asking the view for its page
            // count.
            GetPageCountRequest.Raise(new PagingOptions(), OnPageCountForFirstIndex);
        });
    }
    void OnChagenExpand(object sender, EventArgs e)
    {
        // A nonzero value requests that table's details, passing this GCKey's table index and the
        // club flag. Zero ends the detail stream.
        if (RALVEREL.ObsProperty<int>.ImplicitToValue(ExpandTableNo) != 0)
        {
            NetworkHub.Sender.GetMttTablesDetail(TourModel.TourNo, ExpandTableNo.Value, Singleton2<TableManager>.Instance.GetTableIndexByGcKey(GCKey), TourModel.ClubNo > 0);
        }
        else
        {
            NetworkHub.Sender.EndMttTablesDetail();
        }
    }

}
