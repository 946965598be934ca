/*
 * Drives a table process window that talks to a separate process reached through MCHandle. Open
 * registers that handle with _pkTransfer under AppEnvironment.GcKey, and every outgoing request
 * goes through SendPacket, which may log it and then sends it under the same key. Most public
 * methods build one request packet, send it, and then bring the MC window to the front.
 * SubscribeScreenEvents wires handlers for login, option, tournament and relay-connection packets.
 * These handlers look up the current table in TableManager by GcKey and update the window title,
 * the table session or the account state. The Try/Refresh methods request exit once the MC process
 * is no longer alive.
 */
using tortenia;
using System;
using RALVEREL;
using RALVEREL.Rum;

public class TableWindowViewModel : WindowViewModel
{
  /// <summary>
  /// The packet's content is not read; the title is recomputed from the table's current state in
  /// UpdateTitle.
  /// </summary>
  private void OnLevelNotice(TournamentPackets.P_TGM_Level_NOTI packet)
  {
    this.UpdateTitle();
  }

  public void RefreshIfReady()
  {
    // Nothing happens once exit has been requested or while the MC process is alive, so
    // RequestExit runs only after that process has gone. TryRefresh, TryRefreshAlt and
    // TryRefreshNoWait have the same body.
    if (this._exit || this._window.IsMcProcessAlive())
      return;
    this.RequestExit();
  }

  public void SendTourInfo(
    int clubNo,
    int tourNo,
    string name,
    long startTime,
    TableTypeId tableType)
  {
    // Filled from the caller's values; union_no is looked up from ClubLobbyManager for the given
    // club, and the other optional lobby fields keep their defaults.
    LobbyPacketIds.GmcShowHoldemLobby machinePkSngTour = new LobbyPacketIds.GmcShowHoldemLobby();
    machinePkSngTour.gc_key = AppEnvironment.GcKey;
    machinePkSngTour.union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(clubNo);
    machinePkSngTour.club_no = clubNo;
    machinePkSngTour.tour_no = tourNo;
    machinePkSngTour.name = name;
    machinePkSngTour.start_time = startTime;
    machinePkSngTour.si_no = tableType;
    // Sent without waiting, then the MC window is activated so the lobby view comes to the front.
    this.SendPacket<LobbyPacketIds.GmcShowHoldemLobby>(machinePkSngTour, false);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  private void OnReconnect(
    LobbyPacketIds.MgcReconnect packet)
  {
    // A reconnect only refreshes the stored OTP session key; the table session is not touched
    // here.
    Singleton2<UserAccount>.Instance.SetOtpLoginSessionKey(packet.otp_session_key);
  }

  /// <summary>
  /// Tiling sends ChangeLayoutRequest type 1, while cascading sends type 0 through the same method.
  /// </summary>
  protected override void OnLayoutTile() => this.SendTypeRequestOnce(1);

  public void RequestTypeWithWait(KycPopupType type)
  {
    // Same request as RequestType but sent with wait set to true.
    this.SendPacket<PacketIds.NoticeRequest>(new PacketIds.NoticeRequest()
    {
      type = (int) type
    }, true);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  private void OnSmartFocus(PacketIds.SmartFocusRequest packet)
  {
    // Ignored only when this window is unfocused and the packet names another process. A focused
    // window activates whichever process id the packet carries, even another one.
    if (!this.Focused.Value && packet.process_id != ContextProvider.GetProcessId())
      return;
    this._window.ActivateWindow(packet.process_id);
  }

  public TableWindowViewModel(
    Loxodon.Framework.Messaging.IMessenger messenger,
    Loxodon.Framework.Services.IServiceContainer container)
    : base(messenger, container)
  {
  }

  public void TryRefreshAlt()
  {
    if (this._exit || this._window.IsMcProcessAlive())
      return;
    this.RequestExit();
  }

  private void OnRelayDisconnected(
    LobbyPacketIds.MgcRelayDisConnected packet)
  {
    // Only Holdem tables react to relay events; when no table matches or it is of another type,
    // the packet is dropped, and a null Session is skipped.
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    table.Session?.OnDisconnected();
  }

  public void RequestTypeNoWait(int type)
  {
    this.SendPacket<PacketIds.ChangeLayoutRequest>(new PacketIds.ChangeLayoutRequest()
    {
      type = type
    }, true);
  }

  public void SendCurrentTourInfo()
  {
    IPooledTableView tableView = Singleton2<TableManager>.Instance.FindTableByGcKey(AppEnvironment.GcKey);
    HoldemTableViewModel table = tableView as HoldemTableViewModel;
    // Three outcomes: a Holdem table sends its lobby info, a CasinoGameEntry only activates the MC
    // window, and any other result (including null) does nothing.
    if (table == null)
    {
      if (!(tableView is CasinoGameEntry))
        return;
      this._window.ActivateWindow(this._window.MCHandle);
    }
    else
    {
      LobbyPacketIds.GmcShowHoldemLobby machinePkSngTour = new LobbyPacketIds.GmcShowHoldemLobby();
      TournamentPackets.P_TGM_Tour_Data_Info dataInfo = table.Tournament.DataInfo;
      // Without tournament data, name is empty, start_time is 0 and the extra display fields keep
      // their defaults; with data, those fields are copied from it.
      if (dataInfo == null)
      {
        machinePkSngTour.gc_key = AppEnvironment.GcKey;
        machinePkSngTour.union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo);
        machinePkSngTour.club_no = table.ClubNo;
        machinePkSngTour.tour_no = table.Tournament.No;
        machinePkSngTour.name = string.Empty;
        machinePkSngTour.start_time = 0L;
        machinePkSngTour.si_no = table.SiNo;
        this.SendPacket<LobbyPacketIds.GmcShowHoldemLobby>(machinePkSngTour, false);
        this._window.ActivateWindow(this._window.MCHandle);
      }
      else
      {
        machinePkSngTour.gc_key = AppEnvironment.GcKey;
        machinePkSngTour.union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo);
        machinePkSngTour.club_no = table.ClubNo;
        machinePkSngTour.tour_no = table.Tournament.No;
        machinePkSngTour.name = dataInfo.name;
        machinePkSngTour.start_time = dataInfo.start_time;
        machinePkSngTour.si_no = table.SiNo;
        machinePkSngTour.name_color = dataInfo.name_color;
        machinePkSngTour.buyin_txt = dataInfo.buyin_txt;
        machinePkSngTour.satellite_group = dataInfo.satellite_group;
        machinePkSngTour.satellite_stage = dataInfo.satellite_stage;
        machinePkSngTour.multiday_step = dataInfo.multiday_step;
        this.SendPacket<LobbyPacketIds.GmcShowHoldemLobby>(machinePkSngTour, false);
        this._window.ActivateWindow(this._window.MCHandle);
      }
    }
  }

  protected override void OnPacketReceived(long gcKey)
  {
    // Passes the received gc key on as a focus request to the other process.
    this.SendPacket<PacketIds.SmartFocusGcRequest>(new PacketIds.SmartFocusGcRequest()
    {
      gc_key = gcKey
    }, false);
  }

  public void SendTypeRequestOnce(int type)
  {
    this.SendPacket<PacketIds.ChangeLayoutRequest>(new PacketIds.ChangeLayoutRequest()
    {
      type = type
    }, false);
  }

  protected override void OnLayoutCascade() => this.SendTypeRequestOnce(0);

  private void OnSetNoTopMost(PacketIds.SetNoTopMostRequest packet)
  {
    // Activates this process's own window, whatever the packet contains.
    this._window.ActivateWindow(ContextProvider.GetProcessId());
  }

  private void OnRelayConnectCheck(LobbyPacketIds.MgcRelayConnectCheckResponse packet)
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    // A connect-check response clears the session's CheckConnecting marker.
    table.Session?.CheckConnecting.ClearMark();
  }

  private void OnRelayConnected(LobbyPacketIds.MgcRelayConnected packet)
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    // The session is marked connected first, then the version and the table connect request are
    // sent. ConnectTable receives the table's identifiers, the user number and whether the current
    // tournament is registered.
    table.Session?.OnConnected();
    NetworkHub.Sender.SendConnectVersion(AppEnvironment.GcKey);
    NetworkHub.Sender.ConnectTable(AppEnvironment.GcKey, table.SiNo, table.Tournament.No, table.TableNo, Singleton2<UserAccount>.Instance.GetUserNo(), table.ClubNo, 0, LocationStatus.none, 0.0, 0.0, Singleton2<TournamentRegistry>.Instance.IsRegistered(table.Tournament.No, true));
  }

  public void SendClubSelection(int clubNo)
  {
    int unionNo = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(clubNo);
    this.SendPacket<LobbyPacketIds.ShowPopupJackpotInformation>(new LobbyPacketIds.ShowPopupJackpotInformation()
    {
      club_no = clubNo,
      union_no = unionNo
    });
    this._window.ActivateWindow(this._window.MCHandle);
  }

  protected override void SubscribeScreenEvents()
  {
    base.SubscribeScreenEvents();
    // Game packets are subscribed with AppEnvironment.GcKey, so only those for this table arrive;
    // login, focus and relay packets are subscribed without a key.
    this._socketSubscriber.Subscribe<PacketIds.LoginResponse>(new System.Action<PacketIds.LoginResponse>(this.OnLogin)).SubscribeGcWithKey<PokerPackets3.P_Option_INFO>(AppEnvironment.GcKey, new System.Action<PokerPackets3.P_Option_INFO>(this.OnOptionInfo)).SubscribeGcWithKey<TournamentPackets.P_TGM_Tour_Data_Info>(AppEnvironment.GcKey, new System.Action<TournamentPackets.P_TGM_Tour_Data_Info>(this.OnTourDataInfo)).SubscribeGcWithKey<TournamentPackets.P_TGM_Level_NOTI>(AppEnvironment.GcKey, new System.Action<TournamentPackets.P_TGM_Level_NOTI>(this.OnLevelNotice)).Subscribe<PacketIds.SetNoTopMostRequest>(new System.Action<PacketIds.SetNoTopMostRequest>(this.OnSetNoTopMost)).Subscribe<PacketIds.SmartFocusRequest>(new System.Action<PacketIds.SmartFocusRequest>(this.OnSmartFocus)).Subscribe<LobbyPacketIds.MgcRelayConnectCheckResponse>(new System.Action<LobbyPacketIds.MgcRelayConnectCheckResponse>(this.OnRelayConnectCheck)).Subscribe<LobbyPacketIds.MgcReconnect>(new System.Action<LobbyPacketIds.MgcReconnect>(this.OnReconnect)).Subscribe<LobbyPacketIds.MgcRelayConnected>(new System.Action<LobbyPacketIds.MgcRelayConnected>(this.OnRelayConnected)).Subscribe<LobbyPacketIds.MgcRelayDisConnected>(new System.Action<LobbyPacketIds.MgcRelayDisConnected>(this.OnRelayDisconnected));
  }

  public void SendMembershipRequest()
  {
    this.SendPacket<PacketIds.MembershipRequest>(new PacketIds.MembershipRequest(), false);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public void SendProcessRegistration()
  {
    // The menu is opened before the channel request that carries this table's GcKey and process
    // id.
    this.OpenMenu();
    this.SendPacket<PacketIds.CreateChannelRequest>(new PacketIds.CreateChannelRequest()
    {
      gc_key = AppEnvironment.GcKey,
      process_id = ContextProvider.GetProcessId()
    }, false);
  }

  protected override void OnMenuClose()
  {
    IPooledTableView tableView;
    // Releases the pooled table view for this GcKey when one exists; if none is found, closing the
    // menu does nothing more.
    if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey(AppEnvironment.GcKey, out tableView))
      return;
    tableView.Release();
  }

  public void SendHeartbeat()
  {
    this.SendPacket<PacketIds.GameSettingRequest>(new PacketIds.GameSettingRequest(), false);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public void RequestType(KycPopupType type)
  {
    this.SendPacket<PacketIds.NoticeRequest>(new PacketIds.NoticeRequest()
    {
      type = (int) type
    });
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public void SendClubDetailRequest()
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    this.SendPacket<LobbyPacketIds.ShowCounterPacket>(new LobbyPacketIds.ShowCounterPacket()
    {
      club_no = table.ClubNo,
      union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo)
    }, true);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public override bool Open(ArgumentPayload args)
  {
    // Opening fails if the base open fails or the MC window handle is zero. Otherwise the handle
    // is registered under GcKey, the key SendPacket sends by.
    if (!base.Open(args))
      return false;
    nint mcHandle = this._window.MCHandle;
    if (mcHandle == System.IntPtr.Zero)
      return false;
    this._pkTransfer.RegisterTargetWindow(AppEnvironment.GcKey, mcHandle);
    return true;
  }

  public override void OnOpen()
  {
    // The window is hidden first. If the MC process is alive, it is asked to close with this
    // process id; otherwise exit is requested directly.
    this._window.Hide();
    if (this._window.IsMcProcessAlive())
      this.SendPacket<PacketIds.CloseRequest>(new PacketIds.CloseRequest()
      {
        process_id = ContextProvider.GetProcessId()
      }, false);
    else
      this.RequestExit();
  }

  public void TryRefresh()
  {
    if (this._exit || this._window.IsMcProcessAlive())
      return;
    this.RequestExit();
  }

  /// <summary>
  /// Returning to the lobby sends the same lobby info as SendCurrentTourInfo.
  /// </summary>
  protected override void OnToLobby() => this.SendCurrentTourInfo();

  public void SendClubDetailRequestNoWait()
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    this.SendPacket<LobbyPacketIds.ShowCounterPacket>(new LobbyPacketIds.ShowCounterPacket()
    {
      club_no = table.ClubNo,
      union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo)
    }, false);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  private void OnTourDataInfo(TournamentPackets.P_TGM_Tour_Data_Info packet) => this.UpdateTitle();

  /// <summary>
  /// Title choice: a non-tournament Holdem table shows TableName, a tournament or SNG table shows
  /// its data name, and a casino entry shows its Name. A tournament without data yet, or no
  /// matching table, falls back to the fixed literal.
  /// </summary>
  private void UpdateTitle()
  {
    IPooledTableView tableView = Singleton2<TableManager>.Instance.FindTableByGcKey(AppEnvironment.GcKey);
    HoldemTableViewModel table = tableView as HoldemTableViewModel;
    if (table != null)
    {
      if (!PokerGameExtensions.IsTournamentOrSng(table.SiNo))
        this._window.SetTitle(table.TableName);
      else if (table.Tournament.DataInfo == null)
      {
        this._window.SetTitle("AlraNo");
      }
      else
      {
        this._window.SetTitle(table.Tournament.DataInfo.name);
      }
    }
    else
    {
      CasinoGameEntry casinoGame = tableView as CasinoGameEntry;
      if (casinoGame != null)
        this._window.SetTitle(casinoGame.Name);
      else
        this._window.SetTitle("AlraNo");
    }
  }

  public void TryRefreshNoWait()
  {
    if (this._exit || this._window.IsMcProcessAlive())
      return;
    this.RequestExit();
  }

  private void OnLogin(PacketIds.LoginResponse packet)
  {
    // Account fields are stored before the site type, location and subscription are applied, and
    // the main scene is loaded last, after all this state is set.
    Singleton2<UserAccount>.Instance.SetUserNo(packet.user_no);
    Singleton2<UserAccount>.Instance.SetUserId(packet.user_id);
    Singleton2<UserAccount>.Instance.SetOtpLoginSessionKey(packet.otp_session_key);
    AppEnvironment.CurrentSiteType = (ServerEnvironment) packet.site_idx;
    FSMonoSingleton<GPSManager>.Instance.CurrentLocation2.ApplyApiResponse(packet);
    Singleton2<UserAccount>.Instance.UpdateSubscription(packet.membership_ty, packet.subs_membership, packet.subs_expire_dt, packet.subs_product_id, packet.subs_purchase_token, packet.subs_is_auto_renew_cancel);
    // A tournament registration is recorded only for the WinHoldem process type, and only when the
    // login carries a nonzero tour_no.
    if (AppEnvironment.DetailedProcessType == PlatformType.WinHoldem && packet.tour_reg_info.tour_no != 0)
      Singleton2<TournamentRegistry>.Instance.UpsertRegistration(packet.tour_reg_info.club_no, packet.tour_reg_info.tour_no, packet.tour_reg_info.state, packet.tour_reg_info.entry_no);
    SceneRouter.LoadScene(AppScene.Main);
  }

  public bool SendPacket<T>(T packet, bool wait = false) where T : pk_encoder
  {
    // Packets that ProjectExtensions selects are logged immediately as local sends before
    // transmission. The return value is whatever _pkTransfer reports for the send.
    if (ProjectExtensions.ShouldLog(packet))
      ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LocalSend, StepStatus.Succeeded).SetPacket(packet), false);
    return this._pkTransfer.SendPacket(AppEnvironment.GcKey, packet, wait);
  }

  public void SendClubDetailRequestWait()
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    if (table == null)
      return;
    // Sent with wait true and only when the current table is a Holdem table; otherwise the method
    // returns without activating the window.
    this.SendPacket<LobbyPacketIds.ShowCounterPacket>(new LobbyPacketIds.ShowCounterPacket()
    {
      club_no = table.ClubNo,
      union_no = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(table.ClubNo)
    }, true);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public void SendClubSelectionWait(int clubNo)
  {
    int unionNo = Singleton2<ClubLobbyManager>.Instance.GetUnionNo(clubNo);
    // The waiting variant of SendClubSelection, which uses the default wait of false.
    this.SendPacket<LobbyPacketIds.ShowPopupJackpotInformation>(new LobbyPacketIds.ShowPopupJackpotInformation()
    {
      club_no = clubNo,
      union_no = unionNo
    }, true);
    this._window.ActivateWindow(this._window.MCHandle);
  }

  public void SendTypeRequest(int type)
  {
    this.SendPacket<PacketIds.ChangeLayoutRequest>(new PacketIds.ChangeLayoutRequest()
    {
      type = type
    }, false);
  }

  public void SendProcessRegistrationWait()
  {
    this.OpenMenu();
    // Same as SendProcessRegistration except that the channel request is sent with wait set to
    // true.
    this.SendPacket<PacketIds.CreateChannelRequest>(new PacketIds.CreateChannelRequest()
    {
      gc_key = AppEnvironment.GcKey,
      process_id = ContextProvider.GetProcessId()
    }, true);
  }

  private void OnOptionInfo(PokerPackets3.P_Option_INFO packet)
  {
    HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
    // Option info changes the title only for non-tournament tables (Tournament.No of 0); for
    // tournaments the data and level packets drive the title instead.
    if (table == null || table.Tournament.No != 0)
      return;
    this.UpdateTitle();
  }
}
