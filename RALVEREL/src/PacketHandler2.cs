/*
 * Decodes a relayed packet into a reusable encoder of type T and publishes it through the
 * messenger under _gcKey. ProcessPacket fills _pk and, only if the read succeeds, calls
 * OnBeforeHandle. OnHandle may send a receive log, and Run publishes the decoded value.
 */
using tortenia;
using Newtonsoft.Json;

public class PacketHandler2<T> : MessageHandlerBase where T : pk_encoder, new() 
{
    /// <summary>
    /// Readonly and created once through the new() constraint, so every read_relay call writes into
    /// this same object.
    /// </summary>
    [JsonProperty] protected readonly T _pk = new T();

    public PacketHandler2() : base() { }

    protected override void OnHandle()
    {
        if (ProjectExtensions.ShouldLog(_pk))
        {
            ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.GgRecv, StepStatus.Succeeded).SetPacket(_pk), false);
        }
    }

    public override bool ProcessPacket(PacketObject packet)
    {
        if (!_pk.read_relay(packet))
        {
            // On a failed read, OnBeforeHandle is skipped and false is returned.
            Logger.LogError(typeof(T).ToString(), "Read data Error!!! [{0}]", _pk.GetType().Name);
            return false;
        }
        OnBeforeHandle();
        return true;
    }

    protected override void Run()
    {
        _messenger.PublishGc(_gcKey, _pk);
    }
}
