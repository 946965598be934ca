/*
 * Static hub that wires the client network stack and moves packets between threads and servers.
 * The static constructor builds the registries, command system, sender, packet handler and session
 * manager, and creates a persistent GameObject carrying SocketLifeCycle. EnqueueReceivedPacket
 * queues incoming packets in pooled holders, and ProcessIncoming drains them through
 * _pkProcessResult. That method either dispatches each packet locally or swaps its header request
 * uid for a relay token and forwards it to the lobby or session server. Outgoing sends use a
 * bridge relay when one is available and otherwise go through the session manager, with optional
 * logging. Pausing defers registered actions until a resume actually changes the client's state.
 */
using Cysharp.Threading.Tasks;
using RALVEREL.Rum;
using tortenia;
using Newtonsoft.Json;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Loxodon.Framework.Messaging;

public static class NetworkHub
{
    /// <summary>
    /// These readonly fields start as null and are assigned in the static constructor, which runs
    /// before any member of the class is used.
    /// </summary>
    private static readonly RelaySessionManager _client = null;

    /// <summary>
    /// Actions waiting for the next resume; SetPaused drains them in FIFO order.
    /// </summary>
    private static readonly Queue<Action> _activatedQueue = new Queue<Action>();
    private static readonly PacketRouter _pkProcess = null;
    public static readonly ServerRequestSender Sender = null;
    public static readonly DomainRegistry Domains = null;
    public static readonly RequestTokenRegistry Relay = null;
    public static readonly CommandSystem Command = null;
    public static readonly Loxodon.Framework.Messaging.Messenger Messenger = new Loxodon.Framework.Messaging.Messenger();

    /// <summary>
    /// Opcodes 90 through 95, both inclusive, count as lobby categories in _pkProcessResult.
    /// </summary>
    private const ushort LobbyCategoryFirst = 90;
    private const ushort LobbyCategoryLast = 95;

    /// <summary>
    /// Reusable holder for one received packet; Assign overwrites all three properties, so a pooled
    /// instance carries nothing over from its previous use.
    /// </summary>
    private class TransferPacket
    {
        public ushort Opcode { get; private set; }
        public ushort SubCode { get; private set; }
        public PacketObject Packet { get; private set; }

        public void Assign(ushort opcode, ushort subCode, PacketObject packet)
        {
            this.Opcode = opcode;
            this.SubCode = subCode;
            this.Packet = packet;
        }
    }

    /// <summary>
    /// The bag is a pool of holders returned after processing, and the queue holds pending packets
    /// in arrival order; both are concurrent collections, so enqueuing and draining can happen on
    /// different threads.
    /// </summary>
    private static readonly ConcurrentBag<TransferPacket> _transferDataBag = new ConcurrentBag<TransferPacket>();
    private static readonly ConcurrentQueue<TransferPacket> _transferDataQueue = new ConcurrentQueue<TransferPacket>();

    static NetworkHub()
    {
        // Order matters: Domains and Relay are passed to the sender and handler, and the handler
        // must exist before the callbacks subscribe to its methods.
        Domains = new DomainRegistry();
        Relay = new RequestTokenRegistry();
        Command = new CommandSystem(Messenger);

        Sender = new ServerRequestSender(Relay, Domains, SendGGToGCServer, SendGGToSessionServer);

        _pkProcess = new GamePacketHandler(Command, Relay);

        NetworkCallbacks _pkDataProcess = new NetworkCallbacks();
        // Plain received packets are routed by group, and relay-received packets are dispatched by
        // channel.
        _pkDataProcess.Recved += new NetworkCallbacks.RecvedHandler(_pkProcess.RouteByGroup);
        _pkDataProcess.RelayRecved += new NetworkCallbacks.RelayRecvedHandler(_pkProcess.DispatchChannel);
        // The session manager gets the callbacks object, so received data reaches the handler
        // through the two subscriptions above.
        _client = new RelaySessionManager(Messenger, _pkDataProcess, Domains, Command);

        var gameObject = new GameObject("SocketLifeCycle");
        gameObject.AddComponent<RALVEREL.SocketLifeCycle>();
        // The lifecycle object survives scene loads for as long as the application runs.
        MonoBehaviour.DontDestroyOnLoad(gameObject);
    }

    public static void ClearCommands()
    {
        Command.Clear();
    }
    public static bool IsPaused()
    {
        return _client.Paused;
    }
    public static void Reconnect(int clubNo, int seatNo, bool highTraffic, int protocolVersion)
    {
        // The platform's mobile flag is passed along with the caller's connection parameters.
        _client.ApplyPingTimes(AppEnvironment.IsMobile(), clubNo, seatNo, highTraffic, protocolVersion);
    }
    public static void StartConnecting()
    {
        // Forget starts the reset without awaiting it, so this method returns before the session
        // is reset.
        _client.ResetSessionAsync().Forget();
    }
    static bool SendGGToSessionServer(long hostID, pk_encoder encoder)
    {
        // In the main process this reports success without sending anything.
        if (AppEnvironment.IsMainProcess())
        {
            return true;
        }

        INetworkClient _sender = null;
        // When a bridge relay exists, the encoder is serialized through it with the flag set to
        // true, and no log entry is written on that path.
        if (NetworkBridge.TryGetRelay(out _sender))
        {
            return _sender.Serialize<pk_encoder>(encoder, true);
        }

        var result = _client.SendEncoded(hostID, encoder);
        // The send result is returned unchanged; a log entry is written only when ShouldLog
        // selects this encoder.
        if (ProjectExtensions.ShouldLog(encoder))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.GgSend, StepStatus.Succeeded).SetPacket(encoder), false);
        }
        return result;
    }
    static bool SendGGToGCServer(pk_encoder encoder)
    {
        INetworkClient _sender = null;
        if (NetworkBridge.TryGetRelay(out _sender))
        {
            // Same bridge path as the session send, but with the flag set to false.
            return _sender.Serialize<pk_encoder>(encoder, false);
        }

        // Without a bridge, lobby packets go through the session manager's lobby send and are
        // logged as LsSend events.
        var result = _client.SendLobbyPacket(encoder);
        if (ProjectExtensions.ShouldLog(encoder))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LsSend, StepStatus.Succeeded).SetPacket(encoder), false);
        }
        return result;
    }
    public static void EnqueueReceivedPacket(ushort CATEGORY, ushort PROTOCOL, PacketObject messageObject)
    {
        TransferPacket info;
        if(!_transferDataBag.TryTake(out info))
        {
            info = new TransferPacket();
        }
        info.Assign(CATEGORY, PROTOCOL, messageObject);

        _transferDataQueue.Enqueue(info);
    }
    /// <summary>
    /// The returned task completes with the session manager's connection result.
    /// </summary>
    public static Cysharp.Threading.Tasks.UniTask<bool> ConnectAsync()
    {
        return _client.ConnectAsync();
    }
    /// <summary>
    /// The overload without a host id sends to the lobby, and the one below sends to the session
    /// for hostID; both log the packet as JSON with its type name.
    /// </summary>
    static bool SendGGToLSServer(ushort CATEGORY, ushort PROTOCOL, PacketObject messageObject)
    {
        var result = _client.SendLobbyPacket(messageObject);
        if (ProjectExtensions.ShouldLog(CATEGORY, PROTOCOL))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.LsSend, StepStatus.Succeeded).AddText("Message", JsonConvert.SerializeObject(messageObject)).SetTypeName(messageObject.GetType()), false);
        }
        return result;
    }
    static bool SendGGToLSServer(long hostID, ushort CATEGORY, ushort PROTOCOL, PacketObject messageObject)
    {
        var result = _client.SendObjectToSession(hostID, messageObject);
        if (ProjectExtensions.ShouldLog(CATEGORY, PROTOCOL))
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.Packet, NetworkDefinitions.NetworkEvent.GgSend, StepStatus.Succeeded).AddText("Message", JsonConvert.SerializeObject(messageObject)).SetTypeName(messageObject.GetType()), false);
        }
        return result;
    }
    static bool _pkProcessResult(TransferPacket info)
    {
        // Only the low 8 bits of the opcode pick the group; for example, opcode 0x0105 is read as
        // 0x05. Packets in these three groups are dispatched locally, and that result is returned.
        switch ((ProtocolGroup)(byte)info.Opcode)
        {
            case ProtocolGroup.SYS:
            case ProtocolGroup.HOLDEM:
            case ProtocolGroup.SLOTCASINO:
                {
                    return _pkProcess.TryDispatchLocal(info.Opcode, info.SubCode, info.Packet);
                }
        }

        if (info.Opcode >= LobbyCategoryFirst && info.Opcode <= LobbyCategoryLast)
        {
            // In the game process, lobby packets are routed locally instead of being forwarded.
            if (AppEnvironment.IsGameProcess())
            {
                _pkProcess.RouteByGroup(info.Opcode, info.SubCode, info.Packet);
                return true;
            }
            // A registration request (91/1021) that does not parse is dropped before its header is
            // rewritten.
            if (info.Opcode == 91 && info.SubCode == 1021)
            {
                if (!(new LiveTourPackets.P_MTT_Registration_REQ()).read(info.Packet))
                {
                    return false;
                }
            }

            TournamentPackets.EmptyPacket header = new TournamentPackets.EmptyPacket();
            ushort offset = 0;
            // The read advances offset past the header, and the same offset is passed to the
            // writer; the re-encoded bytes are then copied into the packet's buffer.
            if (!header.read_encoder_8Bytes(ref offset, info.Packet))
            {
                return false;
            }
            GameClientHeader properties = new GameClientHeader();
            // The outgoing request_uid is replaced by a relay token that maps back to the origin
            // gcKey/gcUid, captured before the swap.
            properties.gcKey = info.Packet._gc_key;
            properties.gcUid = header.request_uid;
            header.request_uid = Relay.RegisterPayload(properties);

            System.Collections.ArrayList array = new System.Collections.ArrayList();
            header.write_encoder_8Bytes(offset, array);
            info.Packet.ConvertBytes((byte[])array.ToArray(typeof(byte)), 0, array.Count);

            // The registration request is parsed again after the rewrite, and it is dropped if the
            // rewritten bytes no longer read.
            if (info.Opcode == 91 && info.SubCode == 1021)
            {
                if (!(new LiveTourPackets.P_MTT_Registration_REQ()).read(info.Packet))
                {
                    return false;
                }
            }

            // The forward's send result is ignored, and the packet counts as handled.
            SendGGToLSServer(info.Opcode, info.SubCode, info.Packet);
            return true;
        }

        // The same low-byte cast picks a message category here.
        switch ((MessageCategory)(byte)info.Opcode)
        {
            case MessageCategory.CONN:
            case MessageCategory.PLAY:
            case MessageCategory.CO:
            case MessageCategory.TCO:
                {
                    if (AppEnvironment.IsGameProcess())
                    {
                        // In the game process the packet is dispatched with the process's own
                        // GcKey rather than the key stored in the packet.
                        _pkProcess.DispatchChannel(AppEnvironment.GcKey, info.Opcode, info.SubCode, info.Packet);
                        return true;
                    }
                    TournamentPackets.EmptyPacket header = new TournamentPackets.EmptyPacket();
                    ushort offset = 0;
                    if (!header.read_encoder_8Bytes(ref offset, info.Packet))
                    {
                        return false;
                    }
                    // As in the lobby branch, the original request_uid is captured before it is
                    // swapped for the relay token.
                    GameClientHeader properties = new GameClientHeader();
                    properties.gcKey = info.Packet._gc_key;
                    properties.gcUid = header.request_uid;

                    header.request_uid = Relay.RegisterPayload(properties);

                    System.Collections.ArrayList array = new System.Collections.ArrayList();
                    header.write_encoder_8Bytes(offset, array);
                    info.Packet.ConvertBytes((byte[])array.ToArray(typeof(byte)), 0, array.Count);
                    // The packet's own _gc_key is used as the host id for the session send.
                    SendGGToLSServer(info.Packet._gc_key, info.Opcode, info.SubCode, info.Packet);
                }
                break;
            // OFC and unlisted categories are dropped without action but still return true.
            case MessageCategory.OFC:
                break;
            default:
                break;
        }
        // False only means a header or registration parse failed; ProcessIncoming does not check
        // the result.
        return true;
    }

    public static void SetPaused(bool state)
    {
        var msg = new HSVariant2().SetBool("puase", state);

        // The pause notice goes out before the client's state changes, whether or not that change
        // takes effect.
        EventRouter.Dispatch(SignalNames.NoticeAppPaused, msg);

        // The follow-up runs only when the client reports a change; the wait popup is then updated
        // on both pause and resume.
        if (_client.SetPaused(state))
        {
            if (false == state)
            {
                // Actions queued while this loop runs are also run before it ends, and null
                // entries are skipped.
                while (_activatedQueue.Count > 0)
                {
                    _activatedQueue.Dequeue()?.Invoke();
                }
            }
            Singleton2<PopupManager3>.Instance.SetNetworkWaitPaused(state);
        }
    }
    public static void QueueOnActivated(Action action)
    {
        // Null actions are ignored, so the queue holds only real callbacks.
        if (action == null)
        {
            return;
        }
        _activatedQueue.Enqueue(action);
    }
    public static bool ConnectToServer(string _ip, int _port, long seqNo, int serviceType)
    {
        return _client.ConnectRelay(_ip, _port, seqNo, serviceType);
    }
    public static void ProcessIncoming()
    {
        // The client's packet popping is restarted on every call, before the queue is drained.
        _client.RestartPopPackets();
        // Draining continues until the queue is empty, including packets added during the loop,
        // and each holder goes back to the pool once it has been processed.
        while (_transferDataQueue.TryDequeue(out var packetData))
        {
            _pkProcessResult(packetData);
            _transferDataBag.Add(packetData);
        }
    }
    public static bool IsConnected()
    {
        return _client.IsConnected();
    }
    public static void ReleaseSession(long hostID)
    {
        _client.CloseSession(hostID);
    }
}
