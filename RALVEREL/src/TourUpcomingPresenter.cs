/*
 * Paged list presenter for a tournament's upcoming games, in one of two modes chosen in
 * BindCommands from TourInfo.SatelliteStage: satellite upcoming or multi-day Day 1. OnShowPanel
 * allocates a view id, and LoadPageData requests pages for the current mode with that id and
 * GCKey. Update packets for this tour and GCKey are wrapped as ClubCounterItems and passed to
 * ApplyItemData. OnHidePanel sends the matching end request and sets the id to -1. LoadPageData
 * and OnHidePanel read IsSatellite, which only BindCommands sets.
 */
using RALVEREL;
using System.Reflection;

public class TourUpcomingPresenter : ItemListViewModel<ClubGameViewModel>, IPanelCommands
{
    public TourUpcomingPresenter(TournamentInfo2 tourInfo, Loxodon.Framework.Services.IServiceContainer container, long gcKey) : base(
        container, gcKey)
    {
        TourInfo = tourInfo;
    }

    public override void BindCommands()
    {
        base.BindCommands();
        // Both modes' packets are subscribed whatever the mode, and the handlers drop updates
        // meant for other tours or keys.
        _socketSubscriber
            .Subscribe<ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO>(OnSatelliteUpcomingUpdate)
            .Subscribe<ClubPackets3.P_Club_Satellite_Upcoming_Start_RES>(OnSatelliteUpcomingStart)
            .Subscribe<ClubPackets3.P_Club_Multiday_Day1_Start_RES>(OnMultidayDay1Start)
            .Subscribe<ClubPackets3.P_Club_Multiday_Day1_Update_INFO>(OnMultidayDay1Update);
        // A nonzero satellite stage selects satellite mode, which decides the captions here and
        // the requests sent later.
        IsSatellite.Value = TourInfo.SatelliteStage != 0;
        Desc.Value = IsSatellite.Value
            ? Singleton2<LocalizationManager>.Instance.Translate("label_upcoming_mtt")
            : Singleton2<LocalizationManager>.Instance.Translate("label_day_1s_mtt");
        NoData.Value = IsSatellite.Value
            ? Singleton2<LocalizationManager>.Instance.Translate("msg_no_sat_mtt")
            : Singleton2<LocalizationManager>.Instance.Translate("msg_no_day_1s_mtt");
    }

    /// <summary>
    /// Start responses only report errors, and the rows themselves arrive in the update packets.
    /// </summary>
    private void OnMultidayDay1Start(ClubPackets3.P_Club_Multiday_Day1_Start_RES packet)
    {
        if (packet.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
        }
    }

    public ObsProperty<string> Desc = new ObsProperty<string>();
    public ObsProperty<string> NoData = new ObsProperty<string>();
    public ObsProperty<bool> IsSatellite = new ObsProperty<bool>();

    protected override ClubGameViewModel CreateItemViewModel()
    {
        return new ClubGameViewModel(Container, GCKey);
    }

    private void OnSatelliteUpcomingUpdate(ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO packet)
    {
        if (packet.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            return;
        }

        // Updates for another tour or another GC key are ignored. Their error codes are still
        // shown, because that check comes first.
        if (packet.tour_no != TourInfo.TourNo)
            return;

        if (packet.relay_gc_key != GCKey)
            return;

        // Each row is tagged with the tour's club number together with the game entry from the
        // packet.
        var arrData = new ClubCounterItem[packet.datas.Count];
        for (int i = 0; i < packet.datas.Count; i++)
        {
            arrData[i] = new ClubCounterItem
            {
                clubNo = TourInfo.ClubNo,
                game = packet.datas[i]
            };
        }
        // total_cnt and s_idx go along with the rows so the base can size the list and place this
        // page at its offset.
        ApplyItemData(
            packet.total_cnt,
            packet.s_idx,
            arrData
        );
    }

    protected override void LoadPageData(int startIndex, int count)
    {
        if (IsSatellite)
            NetworkHub.Sender.StartSatelliteUpcoming(TourInfo.ClubNo, TourInfo.Club.UnionNo, TourInfo.TourNo,
                startIndex, count, _viewId, GCKey);
        else
            NetworkHub.Sender.StartMultidayDay1(TourInfo.ClubNo, TourInfo.Club.UnionNo, TourInfo.TourNo,
                startIndex, count, _viewId, GCKey);
    }

    private TournamentInfo2 TourInfo;

    private void OnSatelliteUpcomingStart(ClubPackets3.P_Club_Satellite_Upcoming_Start_RES packet)
    {
        if (packet.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
        }
    }

    protected override void OnHidePanel()
    {
        base.OnHidePanel();
        // The end request matches the mode that LoadPageData used, for the current view id.
        if (IsSatellite)
            NetworkHub.Sender.EndSatelliteUpcomingInfo(_viewId);
        else
            NetworkHub.Sender.EndMultidayDay1InfoRequest(_viewId);
        // -1 marks that no view id is active until the next OnShowPanel.
        _viewId = -1;
    }

    private void OnMultidayDay1Update(ClubPackets3.P_Club_Multiday_Day1_Update_INFO packet)
    {
        if (packet.err_cd != ErrorCode2.no_error)
        {
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1, "");
            return;
        }

        // Same tour and GC key filtering as the satellite update handler.
        if (packet.tour_no != TourInfo.TourNo)
            return;

        if (packet.relay_gc_key != GCKey)
            return;

        var arrData = new ClubCounterItem[packet.datas.Count];
        for (int i = 0; i < packet.datas.Count; i++)
        {
            arrData[i] = new ClubCounterItem
            {
                clubNo = TourInfo.ClubNo,
                game = packet.datas[i]
            };
        }
        ApplyItemData(
            packet.total_cnt,
            packet.s_idx,
            arrData
        );
    }

    protected override void OnShowPanel()
    {
        // The id is allocated before base.OnShowPanel runs, so any page request issued from then
        // on carries it.
        _viewId = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
        base.OnShowPanel();
    }

    private int _viewId;
}
