/*
 * Reads a packet of type T from incoming data and passes it on. ProcessPacket decodes into the one
 * packet instance. If decoding fails it logs the packet type name, returns false and skips
 * OnBeforeHandle. Run publishes that same instance through _messenger, and OnHandle may send a log
 * event for it.
 */
using RALVEREL;
using RALVEREL.Rum;
using tortenia;
using Newtonsoft.Json;

public class PacketSender<T> : MessageHandlerBase where T : pk_encoder, new()
{
	/// <summary>
	/// The packet is stored in JSON under the key "_pk".
	/// </summary>
	[JsonProperty("_pk")]
	protected T packet = new T();

	protected override void Run()
	{
		_messenger.Publish(packet);
	}

	protected override void OnHandle()
	{
		// A socket log event is sent only for packets that ShouldLog accepts.
		if (ProjectExtensions.ShouldLog(packet))
		{
			ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LsRecv, StepStatus.Succeeded).SetPacket(packet), false);
		}
	}

	public override bool ProcessPacket(PacketObject packetObject)
	{
		if (!packet.read(packetObject))
		{
			Logger.LogError(typeof(T).ToString(), "Read data Error!!! [{0}]", packet.GetType().Name);
			return false;
		}
		OnBeforeHandle();
		return true;
	}
}
