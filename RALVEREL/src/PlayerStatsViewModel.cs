/*
 * Backs a player's stats popup at a holdem table. The constructor copies table state into
 * observable properties and builds child view models for the avatar, run icon, game type, stats,
 * ring history, tournament prize and nickname history. It then subscribes to profile responses and
 * sends the first profile request. Each response either shows an error and closes the popup, or
 * fills the balance, the game type and the stats, ring and tour children from the first entry of
 * each list. Picking a different game type in the dropdown shows loading and requests the profile
 * again for that type.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using RALVEREL;

public class PlayerStatsViewModel : PanelViewModel
{
    public readonly ObsProperty<bool> IsPublic = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsMine = new ObsProperty<bool>();
    public readonly ObsProperty<string> AvailableBalance = new ObsProperty<string>();

    protected readonly long _userNo;
    protected readonly string _userId;
    protected readonly HoldemTableViewModel _tableVm;

    public readonly NicknameListPanel NicknameHistory;
    public readonly AvatarViewModel AvatarModel;
    public readonly RunDisplayModel VpipModel;
    public readonly GameTypeStageItem GameType;
    public readonly GameTypeListViewModel GameTypeDropDown;
    public readonly SmartHudViewModels.StatsViewModel Stats;
    public readonly SmartHudViewModels.RingViewModel MyHistory;
    public readonly SmartHudViewModels.TourViewModel Prize;
    public readonly ViewModelBase4 PrizeGuide;

    public readonly InteractionRequest CopyNicknameNotiRequest;
    public readonly SimpleCommand ClickNicknameCommand;
    public readonly SimpleCommand ClickNFTProfileCommand;


    public PlayerStatsViewModel(long userNo, string userId, UserProfile userInfo, HoldemTableViewModel tableVm, IServiceContainer container) : base(container, tableVm.GCKey)
    {
        _userNo = userNo;
        _userId = userId;
        _tableVm = tableVm;

        var isPublic = _tableVm.IsPublic.Value;
        IsPublic.Value = isPublic;
        // True when the viewed player is the logged-in user.
        IsMine.Value = _userNo == Singleton2<UserAccount>.Instance.GetUserNo();

        AvatarModel = new AvatarViewModel(userInfo);

        VpipModel = new RunDisplayModel();
        // Seeds the run icon from the player's seat; if the player has no seat, the model keeps
        // its default.
        var myRing = _tableVm.SeatRingViewModel.FindSeatByUserNo(_userNo);
        if(myRing != null)
        {
            VpipModel.RunIcon.Value = myRing.RunIcon;
        }

        // Only tables for which IsTournamentOrSng holds pass the tournament's satellite stage;
        // other tables use LevelStage.none.
        GameType = TournamentTypeExtensions.ToTournamentDescriptor(_tableVm.SiNo, PokerGameExtensions.IsTournamentOrSng(_tableVm.SiNo) ? _tableVm.Tournament.DataInfo.satellite_stage : LevelStage.none, isPublic);
        GameTypeDropDown = new GameTypeListViewModel(GameType, _container, GCKey);
        GameTypeDropDown.onClickItem.AddListener(OnGameTypeSelectedAlt);

        Stats = new SmartHudViewModels.StatsViewModel(GCKey, _tableVm.ClubNo, isPublic);
        MyHistory = new SmartHudViewModels.RingViewModel(GCKey, _tableVm.ClubNo, isPublic, OnStressHUD);
        Prize = new SmartHudViewModels.TourViewModel(GCKey, _tableVm.ClubNo, isPublic);
        PrizeGuide = new ViewModelBase4(_container, _tableVm.GCKey);

        NicknameHistory = new NicknameListPanel(userInfo.NickName, userNo, _container, _tableVm.GCKey);

        // Responses are handled only while the table model validates, and the subscription exists
        // before the request sent at the end of the constructor.
        _socketSubscriber
            .WithCondition(_tableVm.Model.Validate)
            .SubscribeGcWithKey<ClubPackets2.P_Profile_Self_Get_RES>(GCKey, OnProfileLoaded);

        CopyNicknameNotiRequest = new InteractionRequest(this);
        ClickNicknameCommand = new SimpleCommand(CopyNickname);
        ClickNFTProfileCommand = new SimpleCommand(OpenNftProfile);

        SendGameTypeUpdate(GameType);
    }

    protected void OpenNftProfile()
    {
        // Opens the NFT popup only when UnityExtensions.IsValid accepts both the table view and
        // its popup controller.
        if(UnityExtensions.IsValid(_tableVm.View) && UnityExtensions.IsValid(_tableVm.View.GetTablePopupController()))
        {
            Singleton2<PopupManager3>.Instance.OpenNftDetailPopup(_tableVm.View.GetTablePopupController(), GCKey, _userId);
        }
    }

    protected void OnProfileLoaded(ClubPackets2.P_Profile_Self_Get_RES packet)
    {
        if (packet.err_cd != ErrorCode.no_error)
        {
            // On any error the popup is closed instead of showing partial data.
            ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, GCKey, "");
            CloseAndDispose();
            return;
        }

        AvailableBalance.Value = NumberFormatting.FormatClubChip(_tableVm.ClubNo, packet.club_chip, ScalingMode.Auto);

        GameType.UpdateState(packet.si_no, packet.satellite_stage);
        GameTypeDropDown.SelectGameType(GameType);

        // Only the first entry of each list is used; an empty list leaves that child as it was.
        if (1 <= packet.smartHud_stat.Count)
        {
            Stats.ApplySelfStats(packet.smartHud_stat[0], true);

            var vpip = packet.smartHud_stat[0];
            ApplyVpipStatsRecord(vpip.VpipBps, vpip.hand_cnt);
        }

        if (1 <= packet.smartHud_ring.Count)
        {
            MyHistory.ApplyRingProfile(GameType, packet.smartHud_ring[0]);
        }

        if (1 <= packet.smartHud_tour.Count)
        {
            Prize.ApplyTourProfile(GameType, packet.smartHud_tour[0]);
        }
    }

    protected void ApplyVpipStatsRecord(int vpip, int hand)
    {
        // Prefers the seat's current icon and falls back to the one already shown when the player
        // no longer has a seat.
        var runIcon = VpipModel.RunIcon.Value;
        var ring = _tableVm.SeatRingViewModel.FindSeatByUserNo(_userNo);
        if(ring != null)
            runIcon = ring.RunIcon;

        VpipModel.SetRunDisplayDiv100(runIcon, _tableVm.ClubNo, vpip, hand, false);
    }

    private void OnStressHUD(PokerPackets.P_SmartHud_bestWorst packet)
    {
        // Passed to the ring history child as a callback; opens the hand history popup on the
        // best/worst tab for the table described in the packet.
        Singleton2<PopupManager3>.Instance.ShowHandHistoryPopup(GCKey, LobbyTab2.best_worst, _tableVm.ClubNo, packet.stage_no, GameType.GameKind.Value,
            packet.max_seat, packet.option_no, packet.SmallBlind, packet.BigBlind, packet.ante, packet.name,
            false, false, string.Empty, CountryGroup.None2,
            _tableVm.GsNo, _tableVm.TableNo, false, true, packet.session_key);
    }

    #region GameTypeSelect
    protected void OnGameTypeSelectedAlt(GameTypeListViewModel.GameTypeItemList evt)
    {
        // Re-picking the current type does nothing, so neither a request nor the loading screen is
        // shown.
        if(evt.Data.GameType.IsSameAs(GameType)) return;

        Singleton2<PopupManager3>.Instance.ShowLoading(true, true, "Type", true, 11f);
        SendGameTypeUpdate(evt.Data.GameType);
        GameTypeDropDown.RaiseShrinkRequest();
    }

    /// <summary>
    /// Virtual so subclasses can change the request; the response then updates GameType from its
    /// own si_no and satellite stage.
    /// </summary>
    protected virtual void SendGameTypeUpdate(GameTypeStageItem gameTypeModel)
    {
        NetworkHub.Sender.GetProfileSelf(GCKey, gameTypeModel.GameKind.Value, gameTypeModel.SatelliteStage.Value);
    }
    #endregion

    #region Click Event
    protected void CopyNickname()
    {
        // Copies the shown nickname to the system clipboard, then raises the copy notification
        // request.
        GUIUtility.systemCopyBuffer = AvatarModel.NickName.Value;
        CopyNicknameNotiRequest?.Raise();
    }
    #endregion

    #region DisposeObject
    protected override void UnsubscribeAll()
    {
        // Disposes the nickname history, dropdown and prize guide after the base unsubscribes; the
        // other children are not disposed here.
        base.UnsubscribeAll();
        NicknameHistory.Dispose();
        GameTypeDropDown.Dispose();
        PrizeGuide.Dispose();
    }
    #endregion
}
