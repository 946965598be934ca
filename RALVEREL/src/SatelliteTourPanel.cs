/*
 * View model for the upcoming satellite list of one tournament, plus the event it targets. Showing
 * the panel allocates a view id. LoadPageData requests pages with that id. The start response
 * fills the target label, and update notices replace the item data. Hiding ends the list with the
 * same id, then resets it to -1. Both handlers ignore packets whose source tournament or relay key
 * differ from this panel's. Errors are handled differently: update errors are dropped silently,
 * while start errors show a popup.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;
using RALVEREL;

public class SatelliteTourPanel : ItemListViewModel<LimitedRingVM>, IPanelCommands
{
    public Loxodon.Framework.Commands.SimpleCommand ShowTargetTournamentCommand;
    private readonly LabelViewModel _targetEvent;
    private PokerPackets2._s_open_tour_base _targetTourBase;
    private TournamentInfo2 TourInfo;
    private int _viewId;
    
    /// <summary>
    /// Skips errored notices and those for another tournament or key. Then it wraps each entry in a
    /// TournamentInfo and hands the array, with its length, to ApplyItemData.
    /// </summary>
    private void onNotify_Satellite_Upcoming_List_Update_INFO(LiveTourPackets.P_Satellite_Upcoming_List_Update_INFO inst)
    {
        if (ErrorCode2.no_error != inst.err_cd)
        {
            return;
        }

        if (inst.source_tour_no != TourInfo.TourNo)
        {
            return;
        }
        if(inst.relay_gc_index != GCKey)
        {
            return;
        }
        // An empty datas list still produces a zero-length array that is passed on.
        TournamentInfo[] junkPayload = new TournamentInfo[inst.datas.Count];
        int i;
        for (i=0; i < inst.datas.Count; ++i)
        {
            junkPayload[i] = new()
            {
                info = inst.datas[i]
            };
        }
        ApplyItemData(junkPayload.Length, 0, junkPayload);
    }
    protected override void OnHidePanel()
    {
        base.OnHidePanel();
        // Sends the end request before resetting, so it carries the same id as the start requests.
        NetworkHub.Sender.EndSatelliteUpcomingList(_viewId);
        _viewId = -1;
    }
    protected override void OnShowPanel()
    {
        // A fresh key on each show gives every showing its own view id.
        _viewId = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();
        base.OnShowPanel();
    }
    private void onSuccess_Satellite_Upcoming_List_Start_RES(LiveTourPackets.P_Satellite_Upcoming_List_Start_RES inst)
    {
        if (ErrorCode2.no_error != inst.err_cd)
        {
            // A missing game server closes the popup and refreshes the main lobby if one is found.
            // The error popup below is still shown afterwards.
            if (ErrorCode2.no_such_game_server == inst.err_cd)
            {
                ClosePopupRequest.Raise();
   
                if (Singleton2<GameViewRegistry>.Instance.GetPageController()
                    .TryGetMainLobby(out RALVEREL.LobbyUISlideController lobby))
                {
                    lobby.Renewal(true);
                }
                
            }

            ErrorPopups.ShowErrorCode(inst.err_cd, System.Reflection.MethodBase.GetCurrentMethod()?.Name, -1, -1, "");
            return;
        }

        if (inst.relay_gc_index != GCKey)
        {
            return;
        }
        if (inst.source_tour_no != TourInfo.TourNo)
        {
            return;
        }

        // Uses only the first target entry. A null or empty list leaves the label and stored
        // target unchanged.
        if(inst.target_tour_info != null && inst.target_tour_info.Count>0)
        {
            TargetEvent.Active = true;
            TargetEvent.Text = inst.target_tour_info[0].name;
            _targetTourBase = inst.target_tour_info[0];
        }
        
    }
    
    public SatelliteTourPanel(TournamentInfo2 tourInfo, Loxodon.Framework.Services.IServiceContainer container,
        long gcKey = -1) : base(container, gcKey)
    {
        _targetEvent = new();
        // The panel starts empty until list data arrives.
        IsEmpty.Value = true;
        ShowTargetTournamentCommand = new Loxodon.Framework.Commands.SimpleCommand(onClick_goTarget);
        TourInfo = tourInfo;
    }
    public override void BindCommands()
    {
        base.BindCommands();
        _socketSubscriber.Subscribe<LiveTourPackets.P_Satellite_Upcoming_List_Start_RES>(onSuccess_Satellite_Upcoming_List_Start_RES)
            .Subscribe<LiveTourPackets.P_Satellite_Upcoming_List_Update_INFO>(onNotify_Satellite_Upcoming_List_Update_INFO);
    }
    protected override void LoadPageData(int page, int count)
    {
        // GCKey is narrowed to int for this request.
        NetworkHub.Sender.StartSatelliteUpcomingList(TourInfo.TourNo, (int)GCKey, page, count,
            _viewId);
    }
    /// <summary>
    /// These accessors and TargetEvent all return the same label.
    /// </summary>
    public LabelViewModel GetTargetEventHolder() => _targetEvent;
    public LabelViewModel TargetEvent => _targetEvent;
    public LabelViewModel GetTargetEventPanel() => _targetEvent;
    public LabelViewModel GetTargetEventView() => _targetEvent;
    protected override LimitedRingVM CreateItemViewModel()
    {
        LimitedRingVM view = new(_container, -1);
        // Clicking any item only closes the popup.
        view.OnClickEvent.AddListener(onClick_game_view);
        return view;
    }

    private void onClick_game_view(IClickableItem _)
    {
        ClosePopupRequest.Raise();
    }

    private void onClick_goTarget()
    {
        // Until a start response stores a target, this command does nothing.
        if (null == _targetTourBase)
        {
            return;
        }
        ClosePopupRequest.Raise();
        Singleton2<PopupManager3>.Instance.ShowTournamentInfo(GCKey, _targetTourBase.tour_no, _targetTourBase.name,
            _targetTourBase.time_start, _targetTourBase.si_no, _targetTourBase.name_color, _targetTourBase.buyin_txt,
            _targetTourBase.satellite_group, _targetTourBase.satellite_stage, false);
    }
}
