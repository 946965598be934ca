/*
 * Presents a tournament's table list that is paged from the server, and lets one table at a time
 * be expanded to show its players. BindCommands subscribes to the table and player socket messages
 * and to changes of ViewFirstIndex and ExpandTableNo. Scroll changes go through a delayed runner
 * to a page-count request and then to LoadPageData. Table change messages fill rows and request
 * the first still-empty range. Player messages keep the bounty type and big blind that new rows
 * are built with. Clicking a row sets ExpandTableNo, which starts or ends a detail subscription
 * whose data lands in OnTablesDetailChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using static LiveTourPackets;
using UnityEngine;

public class TourTablesPresenter : ItemListViewModel<TableSummaryView>, IPanelCommands
{
    /// <summary>
    /// The row currently expanded, or null; only one row is expanded at a time.
    /// </summary>
    private TableSummaryView _expandPlayerModel;
    /// <summary>
    /// Latest player list from a detail message, kept so re-expanding a row for the same table can
    /// show it without a new request.
    /// </summary>
    private List<ClubPackets.P_MTT_Table_User_Change> _tableUser;
    private int _viewId;
    private readonly TournamentInfo2 TourModel;
    private CountryGroup _bounty;
    private long _bb;
    /// <summary>
    /// Scroll-driven page-count requests are scheduled through this runner instead of being raised
    /// directly.
    /// </summary>
    private readonly CooldownActionRunner _delayedExecutorDetail = new CooldownActionRunner(0.5f);
    /// <summary>
    /// Start index of the request sent for the first empty row; -1 means none is pending, and the
    /// same start index is not sent again while it stays set.
    /// </summary>
    private int _sendIdx = -1;
    /// <summary>
    /// Holds the last index passed to LoadPageData (not a view id); a repeat of that index sends
    /// nothing until OnHidePanel resets it.
    /// </summary>
    private int _regViewId = -1;
    
    /// <summary>
    /// Table number of the expanded row; 0 means none, and each change starts or ends the detail
    /// subscription.
    /// </summary>
    public readonly ObsProperty<int> ExpandTableNo = new ObsProperty<int>(0);
    
    public TourTablesPresenter( TournamentInfo2 tourModel,IServiceContainer serviceContainer, long userTableKey) : base(serviceContainer, userTableKey)
    {
        this.TourModel = tourModel;
    }

    private void PageCountCallback(PagingOptions notification)
    {
        LoadPageData(ViewFirstIndex.Value, notification.PageCount);
    }

    public override void BindCommands()
    {
        base.BindCommands();
        // All handlers check message fields against TourModel, since these messages are not
        // limited to this tournament.
        _socketSubscriber.Subscribe<P_MTT_Tables_Start_RES>(OnTablesStart)
            .Subscribe<P_MTT_Tables_Change_INFO>(OnTablesChange)
            .Subscribe<P_MTT_Tables_Detail_Change_INFO>(OnTablesDetailChange)
            .Subscribe<P_MTT_Tables_Detail_End_RES>(OnTablesDetailEnd)
            .Subscribe<P_MTT_Players_Start_RES>(OnPlayersStart)
            .Subscribe<P_MTT_Players_Change_INFO>(OnPlayersChange);
        ViewFirstIndex.ValueChanged += OnViewFirstIndexChanged;
        ExpandTableNo.ValueChanged += OnExpandTableNoChanged;
    }

    private void OnTablesStart(P_MTT_Tables_Start_RES message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            if (ErrorCode2.no_such_game_server == message.err_cd)
            {
                // A missing game server closes the popup and refreshes the main lobby before the
                // error popup is shown.
                ClosePopupRequest.Raise();
                if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out RALVEREL.LobbyUISlideController mainLobbyView))
                {
                    mainLobbyView.Renewal(true);
                }
            }

            ErrorPopups.ShowErrorCode(message.err_cd, System.Reflection.MethodBase.GetCurrentMethod()?.Name, -1, -1L, "");
            return;
        }
    }

    private void OnPlayersStart(P_MTT_Players_Start_RES message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            return;
        }
        
        if (message.tour_no != TourModel.TourNo)
        {
            return;
        }

        _bounty = message.bounty_ty;
    }

    private void OnTablesChange(P_MTT_Tables_Change_INFO message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            return;
        }
        
        if (message.tourNo != TourModel.TourNo)
        {
            return;
        }

        if (message.relay_gc_index != TourModel.GCKey)
        {
            return;
        }

        if (message.total_cnt != 0 && message.s_idx >= message.total_cnt)
        {
            // The requested start is past the end, so the list scrolls back: total 30, page size
            // 10 and start 35 give max(30 - 10 - 1, 0) = 19.
            ScrollToPosition(Math.Max(message.total_cnt - message.page_size - 1, 0));
            return;
        }

        ObservableModel[] tableChanges = null;
        if ( message.datas != null && message.datas.Count > 0)
        {
            tableChanges = new TournamentTableChange[ message.datas.Count];
            for (int i = 0; i <  message. datas.Count; i++)
            {
                var data = message.datas[i];
                // Rows are built with the bounty type and big blind from the latest player
                // messages; before those arrive they are the field defaults.
                tableChanges[i] = new TournamentTableChange(_bounty, TourModel.ClubNo, _bb, data);
            }
        }

        ApplyItemData(message.total_cnt, message.s_idx, tableChanges);

        // The reply for the pending start index has arrived, so that index may be requested again.
        if (_sendIdx == message.s_idx)
        {
            _sendIdx = -1;
        }

        // Finds the first row still without table data and requests data from there; the return
        // limits this to one request per message.
        for (int i = 0; i < Items.Count; i++)
        {
            if (Items[i].Data.tableData == null)
            {
                var startIdx = i;
                GetPageCountRequest.Raise(new PagingOptions(), (notification) =>
                {
                    // This check runs when the callback fires, so a start index already requested
                    // and not yet answered is skipped.
                    if (_sendIdx == startIdx)
                    {
                        return;
                    }

                    _sendIdx = startIdx;
                    NetworkHub.Sender.StartMttTables(TourModel.TourNo, (int)GCKey,
                        startIdx, notification.PageCount * WeightPageCount, false, true,
                        TourModel.ClubNo > 0, _viewId);
                });
                return;
            }
        }
    }
    private void OnViewFirstIndexChanged(System.Object o, EventArgs e)
    {
        // Only the page-count request is delayed; the page itself is loaded later in
        // PageCountCallback from the current ViewFirstIndex.
        _delayedExecutorDetail.ScheduleAction(RequestPageCount);
    }

    private void RequestPageCount()
    {
        GetPageCountRequest.Raise(new PagingOptions(), PageCountCallback);
    }

    protected override void OnShowPanel()
    {
        // Each show gets a new view id, which is sent with table requests and ended in
        // OnHidePanel.
        _viewId = FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();
        if (ViewFirstIndex.Value != 0)
        {
            // When the list was scrolled before, a change notification reloads the page at that
            // index through the delayed path, and base.OnShowPanel is skipped.
            ViewFirstIndex.NotifyChanged();
            return;
        }

        base.OnShowPanel();
    }

    protected override void OnHidePanel()
    {
        base.OnHidePanel();
        NetworkHub.Sender.EndMttTables(_viewId);
        // Resetting the ids makes the next show request data again, even for the same index.
        _viewId = -1;
        _regViewId = -1;
        _sendIdx = -1;
        ExpandTableNo.Value = 0;
    }

    protected override void LoadPageData(int index, int itemCnt)
    {
        if (_regViewId == index)
        {
            return;
        }

        _regViewId = index;

        // The view id is sent so OnHidePanel can end this subscription.
        NetworkHub.Sender.StartMttTables(TourModel.TourNo, (int)GCKey, index,
            itemCnt, true, true, TourModel.ClubNo > 0, _viewId);
    }

    private void OnTablesDetailChange(P_MTT_Tables_Detail_Change_INFO message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            return;
        }
        
        if (message.tourNo != TourModel.TourNo)
        {
            return;
        }

        _tableUser = message.datas;
        if (_expandPlayerModel != null)
        {
            _expandPlayerModel.RefreshTableUsersExpanded(message.datas);
        }
    }

    private void OnExpandTableNoChanged(object sender, EventArgs e)
    {
        if (ExpandTableNo.Value != 0)
        {
            // A nonzero table number requests that table's players, looked up by the table index
            // for this GCKey.
            NetworkHub.Sender.GetMttTablesDetail(TourModel.TourNo, ExpandTableNo.Value, Singleton2<TableManager>.Instance.GetTableIndexByGcKey(GCKey), TourModel.ClubNo>0);
        }
        else
        {
            NetworkHub.Sender.EndMttTablesDetail();
        }
    }

    protected override void OnViewLastIndexChanged()
    {
    }

    protected override TableSummaryView CreateItemViewModel()
    {
        // Each row forwards its clicks and close-popup requests to this presenter.
        var obj = new TableSummaryView(this.TourModel, Container, -1L);
        obj.OnClickEvent.AddListener(OnClickCallback);
        obj.ClosePopupRequest.Raised += OnClosePopupRequestHandler;
        return obj;
    }

    private void OnClickCallback(IClickableItem item)
    {
        var model = item as TableSummaryView;
        if (model == null)
        {
            return;
        }

        if (_expandPlayerModel != null)
        {
            // The previous row is collapsed first, whether or not the same row was clicked again.
            _expandPlayerModel.CollapseTableUsers();
        }

        // Clicking the expanded row again toggles it off and ends the detail subscription.
        if (_expandPlayerModel == model)
        {
            _expandPlayerModel = null;
            ExpandTableNo.Value = 0;
            return;
        }

        _expandPlayerModel = model;
        if (_expandPlayerModel != null)
        {
            // A different table number changes ExpandTableNo, which requests details; the players
            // arrive later in OnTablesDetailChange.
            if (ExpandTableNo.Value != _expandPlayerModel.Data.tableData.table_no)
            {
                ExpandTableNo.Value = _expandPlayerModel.Data.tableData.table_no;
                return;
            }

            if (_tableUser != null)
            {
                // The table number is unchanged, so no request is sent and the cached players are
                // shown instead.
                _expandPlayerModel.RefreshTableUsersExpanded(_tableUser);
            }
        }
    }

    private void OnClosePopupRequestHandler(object o, Loxodon.Framework.Interactivity.InteractionEventArgs interactionEventArgs)
    {
        ClosePopupRequest.Raise();
    }

    private void OnTablesDetailEnd(P_MTT_Tables_Detail_End_RES message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            return;
        }

        if (_expandPlayerModel == null)
        {
            return;
        }

        // The server ended the detail stream, so the expanded row, cached players and table number
        // are all cleared.
        _expandPlayerModel.CollapseTableUsers();
        _expandPlayerModel = null;
        _tableUser = null;
        ExpandTableNo.Value = 0;
    }

    private void OnPlayersChange(P_MTT_Players_Change_INFO message)
    {
        if (ErrorCode2.no_error != message.err_cd)
        {
            return;
        }
        
        if (message.tour_no != TourModel.TourNo)
        {
            return;
        }

        // Stored for rows built by later table change messages; rows already built keep their old
        // value.
        _bb = message.curr_blind_bb;
    }
}
