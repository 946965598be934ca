using Cysharp.Threading.Tasks;
using tortenia;

/// <summary>
/// The lobby's side of the link to the table windows: forwards table requests to ClubGameLauncher.
/// </summary>
public class EditorBridge : ViewModelPopup<ClubGameLauncher>, ITableClient, IRoomEvents, ITableLifecycle
{
    /// <summary>
    /// The lobby holds no launcher version to compare, so the launcher counts as current.
    /// </summary>
    public bool IsLauncherUpdated => false;

    public void HandleTableEvent(long tableId, int eventType, int eventCode, TableCreateData data)
        => Model.LaunchGameProcess(tableId, eventType, eventCode, data);

    public void ReconnectTable() => Model.CloseAllProcesses();

    public void SendPacket<T>(T packet, bool force = false) where T : pk_encoder
        => Model.BroadcastPacket(packet, force);

    public bool TrySendPacket<T>(long targetId, T packet, bool force = false) where T : pk_encoder
        => Model.SendPacketToClient(targetId, packet, force);

    public int GetSeatIndex() => Model.GetRunningProcessCount();

    public void SendRequest(long tableId, ushort mainType, ushort subType, PacketObject packetObject)
        => Model.SendPacket(tableId, mainType, subType, packetObject);

    public void SendNotice(ushort mainType, ushort subType, PacketObject packetObject)
        => Model.BroadcastToGameProcesses(mainType, subType, packetObject);

    public void OnTableReady()
    {
    }

    public override void SetProgress(float progress)
    {
    }

    public override UniTask WaitForReconnectAsync()
    {
        _initialized = true;
        return UniTask.CompletedTask;
    }

    public override UniTask LoadTableAsync() => UniTask.CompletedTask;

    public override void EndRound()
    {
    }

    protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        base.OnInitialize(container);
        // The launcher is built from this bridge's Messenger and the same container.
        Model = new ClubGameLauncher(Messenger, container);
    }
}
