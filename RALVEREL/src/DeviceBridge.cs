/*
 * Connects a table popup's lifecycle, room and network hooks to a TableWindowViewModel, and most
 * members simply forward to it. OnInitialize creates that Model, so every forwarding member needs
 * it to have run first. WaitForReconnectAsync enables _checkAliveMCTimer and sets _initialized.
 * After that, SetProgress calls Model.TryRefresh whenever the timer expires. In offline mode
 * neither flag is set, so SetProgress never triggers a refresh.
 */
using Cysharp.Threading.Tasks;
using static ClubPackets2;
using tortenia;

public class DeviceBridge : ViewModelPopup<TableWindowViewModel>, INetworkClient, IRoomEvents, ITableLifecycle
{
    public override void EndRound()
    {
    }

    public void ForwardToModel(KycPopupType popupType) => Model.RequestType(popupType);

    public void Handle(KycPopupType popupType) => Model.RequestType(popupType);

    public void ShowMembership() => Model.SendMembershipRequest();

    public void Start() => Model.SendHeartbeat();

    public void Stop() => NotifyModel();

    public void OnTableReady()
    {
    }

    /// <summary>
    /// Passes `immediate` through and returns whatever Model.SendPacket reports for this packet.
    /// </summary>
    public bool Serialize<T>(T packet, bool immediate = false) where T : pk_encoder
        => Model.SendPacket(packet, immediate);

    public void SendRequest() => Model.SendCurrentTourInfo();

    public void SendPending() => Model.SendMembershipRequest();

    public void SetSessionId(int sessionId) => Model.SendClubSelection(sessionId);

    /// <summary>
    /// Yields null when Model.Arguments is null or is not a GameProcessLaunchInfo.
    /// </summary>
    public TableCreateData GetSessionInfo() => (Model.Arguments as GameProcessLaunchInfo)?.CreateTableData;

    public void Close() => Model.SendProcessRegistration();

    public void SendRequest(int clubNo, int tourNo, string tourName, long tableKey,
        TableTypeId tableType)
        => Model.SendTourInfo(clubNo, tourNo, tourName, tableKey, tableType);

    public override void SetProgress(float progress)
    {
        // Progress ticks do nothing until WaitForReconnectAsync has set _initialized.
        if (!_initialized)
            return;

        if (_checkAliveMCTimer.IsExpired())
        {
            // The timer restarts before the refresh, so the next TryRefresh waits a full interval.
            _checkAliveMCTimer.RestartNow();
            Model.TryRefresh();
        }
    }

    public override UniTask WaitForReconnectAsync()
    {
        if (AppEnvironment.IsOfflineMode())
            return UniTask.CompletedTask;

        try
        {
            _checkAliveMCTimer.enabled = true;
            _initialized = true;
        }
        catch (System.Exception e)
        {
            // On failure the environment shuts down and the model is notified, yet the returned
            // task still completes normally.
            UnityEngine.Debug.LogException(e);
            AppEnvironment.Shutdown();
            NotifyModel();
        }

        return UniTask.CompletedTask;
    }

    public override void SetTableId(long tableId)
    {
        // The current table is set even when the lookup below finds nothing. In that case no
        // disconnect packet is sent.
        NetworkHub.Command.SetCurrentTable(tableId);
        var clubInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(tableId);
        if (clubInfo != null)
            Serialize(new LobbyPacketIds.GmcRelayDisConnect()
            {
                ip = clubInfo.IP,
                port = clubInfo.Port,
                gc_key = clubInfo.GCKey
            });
    }

    public void Flush()
    {
        // Outside a game process this does nothing.
        if (!AppEnvironment.IsGameProcess())
            return;

        Model.SendClubDetailRequestNoWait();
    }

    public override void StartRound() => NetworkHub.Command.BeginRound();

    protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        base.OnInitialize(container);
        // Model is assigned only here, after base initialization, and takes the Messenger and
        // container.
        Model = new TableWindowViewModel(Messenger, container);
    }

    public void RefreshModelState() => Model.SendCurrentTourInfo();

    public override UniTask LoadTableAsync() => UniTask.CompletedTask;
}
