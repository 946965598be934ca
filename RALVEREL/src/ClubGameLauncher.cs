/*
 * Starts external game client processes, each tagged with a table key, tracks them, and relays
 * lobby and relay-server traffic between them and the table managers. LaunchGameProcess starts a
 * hidden process, records a TableSession in _gcProcContainer and polls until the client reports
 * its window through a CreateChannelRequest. That handler stores the native handle and answers
 * with the user's login data. Socket messages subscribed in SubscribeScreenEvents drive the
 * per-key relay state in RelayConnectStatus, window layout, smart focus between tables and process
 * shutdown. Outgoing packets pass through SendPacket, which copies option and tournament data into
 * the matching session before forwarding.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using DG.Tweening;
using RALVEREL;
using RALVEREL.Rum;
using tortenia;
using UnityEngine;

public class ClubGameLauncher : WindowViewModel
{
    /// <summary>
    /// Upper bound on how long AwaitProcessAsync waits for a launched client to report its window;
    /// with the 100 ms check interval below this gives 20000 / 100 = 200 polls.
    /// </summary>
    private const int AwaitProcessTimeMills = 20000;
    private const int AwaitProcessCheckTimeMills = 100;

    /// <summary>
    /// Packet type passed to _pkTransfer by BroadcastToGameProcesses.
    /// </summary>
    private const _e_packet_type DefaultPacketType = 0;
    /// <summary>
    /// Packet type passed to _pkTransfer by BroadcastReliablePacket, together with its reliable
    /// flag.
    /// </summary>
    private const _e_packet_type ReliablePacketType = (_e_packet_type)1;

    /// <summary>
    /// Sessions for launched game processes; entries are added on launch and removed by
    /// SendRelayKillProcessIndex.
    /// </summary>
    private readonly ClientWindowList _gcProcContainer = new();
    /// <summary>
    /// Last known relay connection state per table key: connecting after a successful connect
    /// request, connected after a session key arrives, and disconnect after a disconnect message.
    /// </summary>
    private readonly Dictionary<long, ConnectionState2> RelayConnectStatus = new();
    private Mutex _mutex;

    /// <summary>
    /// Creates a named mutex that the launcher does not initially own; any exception is swallowed
    /// and leaves _mutex null.
    /// </summary>
    public ClubGameLauncher(IMessenger messenger, IServiceContainer container) : base(messenger, container)
    {
        try
        {
            _mutex = new Mutex(false, "48C46A12-645C-467D-AD2B-A296AA6B7018-AlraNo", out _);
        }
        catch { }
    }

    /// <summary>
    /// Releases the named mutex after base disposal; any exception from the release is ignored and
    /// the field is cleared.
    /// </summary>
    protected override void OnDisposed()
    {
        base.OnDisposed();

        try
        {
            _mutex?.ReleaseMutex();
            _mutex = null;
        }
        catch { }
    }

    public override void OnOpen()
    {
        RequestExit();
    }

    protected override void SubscribeScreenEvents()
    {
        base.SubscribeScreenEvents();

        // Each handler below receives one message type from the socket subscriber; the chain
        // registers all of them in one pass.
        _socketSubscriber
            .Subscribe<NetworkMessages.ConnectMessage>(OnConnect)
            .Subscribe<NetworkMessages.SessionKeyMessage>(OnSessionKey)
            .Subscribe<NetworkMessages.DisconnectMessage>(OnDisconnect)
            .Subscribe<PacketIds.CreateChannelRequest>(OnCreateChannel)
            .Subscribe<LobbyPacketIds.SetSelectTime>(OnSetSelectTime)
            .Subscribe<PacketIds.SmartFocusGcRequest>(OnSmartFocusGcRequest)
            .Subscribe<PacketIds.MembershipRequest>(OnMembershipRequest)
            .Subscribe<PacketIds.ChangeLayoutRequest>(OnChangeLayout)
            .Subscribe<PacketIds.CloseRequest>(OnCloseRequest)
            .Subscribe<LobbyPacketIds.GmcRelayConnectRequest>(OnRelayConnectRequest)
            .Subscribe<LobbyPacketIds.GmcRelayDisConnect>(OnRelayDisconnect)
            .Subscribe<LobbyPacketIds.GmcRelayConnectCheckRequest>(OnRelayConnectCheck);
    }

    protected override void OnLayoutTile()
    {
        _window.LayoutChildrenStacked(_gcProcContainer.GetSortedWithHandle());
    }

    protected override void OnLayoutCascade()
    {
        _window.LayoutChildrenRow(_gcProcContainer.GetSortedWithHandle());
    }

    /// <summary>
    /// If the popup manager is not ready, no confirmation can be shown, so the launcher shuts down
    /// immediately with the same steps as OnExitConfirmed. Otherwise it asks Yes/No, unless a
    /// message box is already open, which keeps repeated close clicks from stacking dialogs.
    /// </summary>
    protected override void OnMenuClose()
    {
        if (!Singleton2<PopupManager3>.Instance.Ready)
        {
            AppEnvironment.Shutdown();
            CloseAllProcesses();
            RequestExit();
            return;
        }

        if (Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.MessageBox, -1L) != null)
            return;

        Singleton2<PopupManager3>.Instance.ShowMessageBox(
            DialogButtons.YesNo,
            Singleton2<LocalizationManager>.Instance.Translate("title_exit_game"),
            Singleton2<LocalizationManager>.Instance.Translate("msg_ask_quit"),
            null,
            null,
            OnExitConfirmed,
            null,
            SizeCategory.Small,
            PopupCode.Common);
    }

    /// <summary>
    /// The window style resolved from createData supplies the default screen area, which goes into
    /// the command line together with this process's id. A blank command line aborts the launch
    /// with nothing recorded.
    /// </summary>
    public void LaunchGameProcess(long gc_key, int svIndex, int lb_lps, TableCreateData createData)
    {
        var screenArea = LayoutManager.Styles[TableSession.ResolveWinType(createData)].DefaultScreenArea;

        string Args = GameProcessLaunchInfo.BuildCommandLine(gc_key, svIndex, lb_lps, ContextProvider.GetCurrentProcessId(), createData, screenArea);

        if (string.IsNullOrWhiteSpace(Args)) return;

        Process proc = new Process();
        proc.StartInfo.UseShellExecute = true;
        proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        proc.StartInfo.FileName = "AlraNo.exe";
        proc.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
        proc.StartInfo.Arguments = Args;
        proc.EnableRaisingEvents = true;

        // When the client exits, its table is disposed; this runs for any exit, including a kill
        // from AwaitProcessAsync.
        proc.Exited += (_, _) => Singleton2<TableManager>.Instance.DisposeTableByGcKey(gc_key);

        // A failed start still disposes the table, so no table is left without a process.
        if (!proc.Start())
        {
            Singleton2<TableManager>.Instance.DisposeTableByGcKey(gc_key);
            return;
        }

        TableSession gcproc = new TableSession(proc, gc_key, svIndex, proc.Id, createData);

        _gcProcContainer.Add(gcproc);

        // The wait runs without being awaited, so LaunchGameProcess returns as soon as the session
        // is recorded.
        AwaitProcessAsync(gcproc).Forget();
    }

    /// <summary>
    /// Polls every 100 ms for up to 200 checks while a network wait popup is shown. It returns
    /// quietly once the session has a handle (set by OnCreateChannel), kills the process and
    /// returns if its table was removed meanwhile, and falls through to the failure path if the
    /// process exits or the time runs out.
    /// </summary>
    async UniTask AwaitProcessAsync(TableSession gcProc)
    {
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, nameof(AwaitProcessAsync));

        var repeated = 0;

        while (repeated < (AwaitProcessTimeMills / AwaitProcessCheckTimeMills))
        {
            await UniTask.Delay(AwaitProcessCheckTimeMills);

            if (gcProc.Proc.HasExited)
                break;

            if (!Singleton2<TableManager>.Instance.ContainsTableIndex(gcProc.GcIndex))
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(false);

                if (false == gcProc.Proc.HasExited)
                    gcProc.Proc.Kill();

                return;
            }

            if (gcProc.Handle != IntPtr.Zero)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(false);
                return;
            }

            ++repeated;
        }

        // Failure path: the table is disposed, a still-running process is killed, and a notice is
        // shown whose confirmation disposes the table by key again.
        Singleton2<PopupManager3>.Instance.HideNetworkWait(false);

        Singleton2<TableManager>.Instance.DisposeTableByGcKey(gcProc.GcKey);

        if (false == gcProc.Proc.HasExited)
            gcProc.Proc.Kill();

        Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
        Singleton2<PopupManager3>.Instance.ShowMessageBox(
            DialogButtons.OK,
            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
            Singleton2<LocalizationManager>.Instance.Translate("msg_failed_game_load"),
            Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
            string.Empty,
            (_, _) => { Singleton2<TableManager>.Instance.DisposeTableByGcKey(gcProc.GcKey); },
            null,
            SizeCategory.Small,
            PopupCode.Common);
    }

    /// <summary>
    /// Closes every tracked process by id; each id goes through SendRelayKillProcessIndex, which
    /// removes all sessions with that id.
    /// </summary>
    public void CloseAllProcesses()
    {
        foreach (int processId in _gcProcContainer.ProcessIds)
            SendRelayKillProcessIndex(processId);
    }

    /// <summary>
    /// For each removed session, disposes its table and then sends CloseInfoNotice to that table
    /// key.
    /// </summary>
    private void SendRelayKillProcessIndex(int processId)
    {
        foreach (TableSession session in _gcProcContainer.RemoveByProcessId(processId))
        {
            Singleton2<TableManager>.Instance.DisposeTableByGcKey(session.GcKey);
            SendPacketToClient(session.GcKey, new PacketIds.CloseInfoNotice());
        }
    }

    public int GetRunningProcessCount()
    {
        return _gcProcContainer.Count();
    }

    /// <summary>
    /// Returns false with remaining = -1 when no session has the key; otherwise returns true with
    /// the session's own value, which may also be -1.
    /// </summary>
    public bool TryGetWaitRemaining(long gc_key, out int remaining)
    {
        remaining = -1;

        TableSession session = _gcProcContainer.GetByGcKey(gc_key);
        if (session == null)
            return false;

        remaining = session.GetWaitRemaining();
        return true;
    }

    private void OnConnect(NetworkMessages.ConnectMessage message)
    {
        CloseAllProcesses();
    }

    /// <summary>
    /// Only Holdem tables are handled; their session is notified, the key is marked connected and
    /// the client is told the relay is connected.
    /// </summary>
    private void OnSessionKey(NetworkMessages.SessionKeyMessage message)
    {
        HoldemTableViewModel proc = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(message.GcKey);
        if (proc is null)
            return;

        proc.Session?.OnConnected();

        // A connected state here lets CheckConnectStatusConnect keep the session when the client
        // later asks for a check.
        RelayConnectStatus.AddOrUpdate(message.GcKey, ConnectionState2.connected);

        SendPacketToClient(message.GcKey, new LobbyPacketIds.MgcRelayConnected());
    }

    private void OnDisconnect(NetworkMessages.DisconnectMessage message)
    {
        SendPacketToClient(message.GcKey, new LobbyPacketIds.MgcRelayDisConnected
        {
            gc_key = message.GcKey,
            is_close_socket = message.IsCloseSocket,
        });

        RelayConnectStatus.AddOrUpdate(message.GcKey, ConnectionState2.disconnect);
    }

    /// <summary>
    /// Matches the request to a session by both table key and process id, then stores the window
    /// handle for that process. A zero handle stops here, so AwaitProcessAsync keeps waiting and no
    /// login is sent.
    /// </summary>
    private void OnCreateChannel(PacketIds.CreateChannelRequest packet)
    {
        IPooledTableView table = Singleton2<TableManager>.Instance.FindTableByGcKey(packet.gc_key);
        if (table == null)
            return;

        int index = _gcProcContainer.IndexOfByGcKeyAndProcess(packet.gc_key, packet.process_id);
        if (-1 == index)
            return;

        TableSession session = _gcProcContainer[index];
        session.SetHandle(ItemFactory.GetNativeHandle(packet.process_id));

        if (IntPtr.Zero == session.Handle)
            return;

        _pkTransfer.RegisterTargetWindow(packet.gc_key, session.Handle);
        // Writes the session back into the container at the same index after its handle was set.
        _gcProcContainer.SetAt(index, session);

        var account = Singleton2<UserAccount>.Instance;
        var location = FSMonoSingleton<GPSManager>.Instance.CurrentLocation2;

        // Login data sent to the client: account ids and keys, API and GPS location, site type,
        // and below, optional membership and tournament registration details.
        var login = new PacketIds.LoginResponse();
        login.user_no = account.GetUserNo();
        login.user_id = account.GetUserId();
        login.session_key = Singleton2<LoginManager>.Instance.SessionKey;
        login.otp_session_key = account.GetOtpLoginSessionKey();
        login.api_status = (int)location.ApiStatus;
        login.api_latitude = location.ApiLatitude;
        login.api_longitudie = location.ApiLongitude;
        login.gps_status = (int)location.GpsStatus;
        login.gps_latitude = location.GpsLatitude;
        login.gps_longitude = location.GpsLongitude;
        login.site_idx = (int)AppEnvironment.CurrentSiteType;

        MembershipInfo2 membership = account.GetSubscriptionInfo();
        if (membership != null)
        {
            login.membership_ty = membership.membership_ty;
            login.subs_membership = membership.membership;
            login.subs_expire_dt = membership.expire_dt;
            login.subs_product_id = membership.product_id;
            login.subs_purchase_token = membership.purchase_token;
            login.subs_is_auto_renew_cancel = membership.is_auto_renew_cancel;
        }

        // Tournament registration is added only for Holdem tables that have a registration with
        // status none for their tournament number.
        if (table is HoldemTableViewModel holdem)
        {
            TournamentPackets.TournamentStatePacket state = Singleton2<TournamentRegistry>.Instance.FindRegistration(holdem.Tournament.No, PlayerStatus.none);
            if (state is not null)
            {
                login.tour_reg_info.club_no = state.club_no;
                login.tour_reg_info.tour_no = state.tour_no;
                login.tour_reg_info.state = state.state;
                login.tour_reg_info.my_rank = state.my_rank;
                login.tour_reg_info.entry_no = state.entry_no;
            }
        }

        SendPacketToClient(packet.gc_key, login);
    }

    /// <summary>
    /// Stores the select timer for the session, then, if smart focus is on, picks a table to focus.
    /// A table with a remaining wait gets focus only if no other of the five table slots (0 to 4)
    /// also has one. Otherwise the slot with the smallest remaining wait is chosen.
    /// </summary>
    private void OnSetSelectTime(LobbyPacketIds.SetSelectTime packet)
    {
        var procGC = _gcProcContainer.GetByGcKey(packet.gc_key);
        if (procGC == null) return;

        procGC.LoadTimer(packet);

        if (!Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
            return;

        if (TryGetWaitRemaining(procGC.GcKey, out int count) && count != -1)
        {
            for (int i = 0; i <= 4; ++i)
            {
                var gameProc = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(i);
                if (gameProc is null)
                    continue;

                if (procGC.GcKey == gameProc.GCKey)
                    continue;

                if (TryGetWaitRemaining(gameProc.GCKey, out int anotherCount) && anotherCount != -1)
                    return;
            }

            OnPacketReceived(procGC.GcKey);
            return;
        }

        // Example: with remaining waits 12 and 7 in two slots, less_count drops from 32000 to 12
        // and then to 7, so the second table is focused. On equal values the first slot found is
        // kept, because the comparison is strict.
        bool more = false;
        long less_gc = -1;
        int less_count = 32000;

        for (int i = 0; i <= 4; ++i)
        {
            var other_gcproc = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(i);
            if (other_gcproc is null)
                continue;

            if (false == TryGetWaitRemaining(other_gcproc.GCKey, out count))
                continue;

            if (count == -1)
                continue;

            if (less_count <= count)
                continue;

            less_count = count;
            more = true;
            less_gc = other_gcproc.GCKey;
        }

        if (false == more)
            return;

        // The least-wait table is focused only in standalone builds.
        if (AppEnvironment.IsStandaloneBuild())
            OnPacketReceived(less_gc);
    }

    private void OnSmartFocusGcRequest(PacketIds.SmartFocusGcRequest packet)
    {
        OnPacketReceived(packet.gc_key);
    }

    private void OnMembershipRequest(PacketIds.MembershipRequest packet)
    {
        Singleton2<PopupManager3>.Instance.SendClosePopup();
        // Activates this launcher's own window, found by the current process id.
        _window.ActivateWindow(ItemFactory.GetNativeHandle(ContextProvider.GetCurrentProcessId()));
    }

    /// <summary>
    /// Type 0 lays the windows out in a row; any other value stacks them. Only sessions returned by
    /// GetSortedWithHandle are arranged.
    /// </summary>
    private void OnChangeLayout(PacketIds.ChangeLayoutRequest packet)
    {
        if (packet.type == 0)
        {
            _window.LayoutChildrenRow(_gcProcContainer.GetSortedWithHandle());
            return;
        }

        _window.LayoutChildrenStacked(_gcProcContainer.GetSortedWithHandle());
    }

    private void OnCloseRequest(PacketIds.CloseRequest packet)
    {
        SendRelayKillProcessIndex(packet.process_id);
    }

    /// <summary>
    /// Needs a Holdem table with a stored IP. A failed connect releases the relay session at once;
    /// a successful one marks the key as connecting.
    /// </summary>
    private void OnRelayConnectRequest(LobbyPacketIds.GmcRelayConnectRequest packet)
    {
        HoldemTableViewModel proc = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(packet.gc_key);
        if (proc is null || string.IsNullOrEmpty(proc.IP))
            return;
        if (!NetworkHub.ConnectToServer(proc.IP, proc.Port, proc.GCKey, proc.SvIndex))
        {
            NetworkHub.ReleaseSession(proc.GCKey);
            return;
        }

        RelayConnectStatus.AddOrUpdate(proc.GCKey, ConnectionState2.connecting);
    }

    /// <summary>
    /// Stores the address sent with the disconnect so a later connect request for this key uses it,
    /// then releases the relay session even if no table was found.
    /// </summary>
    private void OnRelayDisconnect(LobbyPacketIds.GmcRelayDisConnect packet)
    {
        HoldemTableViewModel proc = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(packet.gc_key);

        if (proc is not null)
        {
            proc.IP = packet.ip;
            proc.Port = packet.port;
        }

        NetworkHub.ReleaseSession(packet.gc_key);
    }

    /// <summary>
    /// Releases the relay session unless the key is connected or login_complete; a key with no
    /// recorded state is released too.
    /// </summary>
    private void OnRelayConnectCheck(LobbyPacketIds.GmcRelayConnectCheckRequest packet)
    {
        if (false == CheckConnectStatusConnect(packet.gc_key))
            NetworkHub.ReleaseSession(packet.gc_key);
    }

    bool CheckConnectStatusConnect(long gckey)
    {
        return RelayConnectStatus.ContainsKey(gckey)
            && (RelayConnectStatus[gckey] == ConnectionState2.connected || RelayConnectStatus[gckey] == ConnectionState2.login_complete);
    }

    private void OnExitConfirmed(YesNoUnknown result, object data)
    {
        if (result != YesNoUnknown.Yes)
            return;

        AppEnvironment.Shutdown();

        CloseAllProcesses();

        RequestExit();
    }

    /// <summary>
    /// Inspects outgoing packets before forwarding them to the base sender. The category is cut to
    /// its low byte first, so 0x0105 is read as 5. CO 1101 and TCO 1031 packets are parsed into the
    /// session's option info or tour data, which is stored only if parsing succeeds.
    /// </summary>
    public override bool SendPacket(long gc_key, ushort category, ushort protocol, PacketObject packet)
    {
        switch ((MessageCategory)(byte)category)
        {
            case MessageCategory.CO:
                if (protocol == 1101)
                {
                    TableSession session = _gcProcContainer.GetByGcKey(gc_key);
                    if (session != null)
                    {
                        var optionInfo = new PokerPackets3.P_Option_INFO();
                        if (optionInfo.read_relay(packet))
                            session.AssignOptionInfo(optionInfo);
                    }
                }
                break;

            case MessageCategory.TCO:
                if (protocol == 1031)
                {
                    TableSession session = _gcProcContainer.GetByGcKey(gc_key);
                    if (session != null)
                    {
                        var tourData = new TournamentPackets.P_TGM_Tour_Data_Info();
                        if (tourData.read_relay(packet))
                            session.SetTourData(tourData);
                    }
                }
                break;
        }

        return base.SendPacket(gc_key, category, protocol, packet);
    }

    /// <summary>
    /// When the launcher has focus, it activates the game window directly. Otherwise it broadcasts
    /// a SmartFocusRequest with the process id so the game clients can handle focus themselves.
    /// </summary>
    protected override void OnPacketReceived(long gc_key)
    {
        TableSession session = _gcProcContainer.GetByGcKey(gc_key);
        if (session == null)
            return;

        if (Focused)
        {
            _window.ActivateWindow(ItemFactory.GetNativeHandle(session.ProcessID));
            return;
        }

        BroadcastPacket(new PacketIds.SmartFocusRequest { process_id = session.ProcessID });
    }

    /// <summary>
    /// Sends to every session returned by GetWithHandle, using the default packet type and the
    /// reliable flag off.
    /// </summary>
    public void BroadcastToGameProcesses(ushort category, ushort protocol, PacketObject packet)
    {
        foreach (TableSession session in _gcProcContainer.GetWithHandle())
            _pkTransfer.SendPacket(session.GcKey, packet, category, protocol, 0, false, DefaultPacketType);
    }

    /// <summary>
    /// Same targets as BroadcastToGameProcesses, but sent through SendPacketToTarget with the
    /// reliable flag on and the reliable packet type.
    /// </summary>
    public void BroadcastReliablePacket(ushort category, ushort protocol, PacketObject packet)
    {
        foreach (TableSession session in _gcProcContainer.GetWithHandle())
            _pkTransfer.SendPacketToTarget(session.GcKey, packet, category, protocol, 0, true, ReliablePacketType);
    }

    /// <summary>
    /// Logs the packet once if ShouldLog selects it, then sends it to each session returned by
    /// GetWithHandle.
    /// </summary>
    public void BroadcastPacket<T>(T packet, bool isSessionKey = false) where T : pk_encoder
    {
        if (ProjectExtensions.ShouldLog(packet))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LocalSend, StepStatus.Succeeded).SetPacket(packet), false);
        }

        foreach (TableSession session in _gcProcContainer.GetWithHandle())
            _pkTransfer.SendPacket(session.GcKey, packet, isSessionKey);
    }

    /// <summary>
    /// Sends to one table key after the same optional logging and returns the result reported by
    /// _pkTransfer.
    /// </summary>
    public bool SendPacketToClient<T>(long gc_key, T packet, bool isSessionKey = false) where T : pk_encoder
    {
        if (ProjectExtensions.ShouldLog(packet))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LocalSend, StepStatus.Succeeded).SetPacket(packet), false);
        }

        return _pkTransfer.SendPacket(gc_key, packet, isSessionKey);
    }
}
