using tortenia;
using Newtonsoft.Json;

public class PacketHandler3<T> : MessageHandlerBase where T : pk_encoder, new()
{
    [JsonProperty]
    protected readonly T packet = new T();

    /// <summary>
    /// 패킷 처리 시 패킷 세부정보 읽기처리 상속 시 Override 하여 패킷 정보 읽기의 예외처리를 할 수 있다
    /// </summary>
    /// <returns>패킷 정보 읽기의 예외처리를 return값을 반환하면 이후 동작이 처리되지 않으며 false가 반환된다 패킷 정보 읽기가 정상처리되어 동작을 처리하려면 true가 반환되어야 한다</returns>
    public override bool ProcessPacket(PacketObject packetObject)
    {
        // When read fails, OnBeforeHandle is skipped and false is returned, so the handling that
        // follows does not run for this packet.
        if (!packet.read(packetObject))
        {
            Logger.LogError(typeof(T).ToString(), "Read data Error!!! [{0}]", packet.GetType().Name);
            return false;
        }

        OnBeforeHandle();
        return true;
    }

    protected override void OnHandle()
    {
    }

    /// <summary>
    /// Observer에게 패킷을 전달
    /// </summary>
    protected override void Run()
    {
        // Publishes the packet instance itself; it is the single field reused on every read.
        _messenger.Publish(packet);
    }
}
