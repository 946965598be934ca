/*
 * Manages the lobby connection and the per-table relay sessions, all over one Networker. The
 * constructor subscribes to the callbacks object, so lobby and relay events arrive through the
 * handlers below. ConnectAsync tries endpoints from the domain registry until one connects or the
 * registry refuses another swap. PopPacketsAsync drains one packet per frame. Relay sessions are
 * keyed by gcKey: ConnectRelay creates and connects one, OnRelayConnected announces it, and
 * OnRelayDisconnected erases it. Pausing is tracked with an index so that only the matching resume
 * callback clears the paused state. Results are reported through the messenger.
 */
using System;
using Cysharp.Threading.Tasks;
using RALVEREL.Rum;
using tortenia;
using Loxodon.Framework.Messaging;

public class RelaySessionManager
{
    /// <summary>
    /// The default _e_error value, which every session_* result is compared against to decide
    /// success.
    /// </summary>
    private const _e_error NoError = default(_e_error);

    private Networker _net;
    private NetworkCallbacks _eventHandler;
    /// <summary>
    /// Incremented on each pause. OnAppResumed ignores any resume whose index differs, so a late
    /// callback from an earlier pause cannot clear a newer one.
    /// </summary>
    private long _pauseIndex;
    private bool _paused;
    private readonly Messenger _messenger;
    private readonly DomainRegistry _domains;
    private readonly CommandSystem _cmdSystem;
    private readonly NetworkConnector _lsSession;
    /// <summary>
    /// True while the packet loop is running. It keeps StartPopPackets and RestartPopPackets from
    /// starting a second loop.
    /// </summary>
    private bool _onPopPacket;

    public bool Paused
    {
        get { return _paused; }
    }

    public RelaySessionManager(Messenger messenger, NetworkCallbacks callbacks, DomainRegistry domains, CommandSystem cmdSystem)
    {
        _net = new Networker();
        _net.Initialize(callbacks, true, true);
        _eventHandler = callbacks;
        _lsSession = new NetworkConnector(_net, _eventHandler);
        _lsSession.onDisconnected.AddListener(OnDisconnected);
        _messenger = messenger;
        _domains = domains;
        _cmdSystem = cmdSystem;
        // These subscriptions route the Networker's error, log, resume and relay events into the
        // handlers of this class.
        _eventHandler.RecvedError += OnRecvError;
        _eventHandler.PacketLog += OnLogMessage;
        _eventHandler.PauseEnd += OnAppResumed;
        _eventHandler.ErrorLog += OnErrorLogged;
        _eventHandler.RelayConnected += OnRelayConnected;
        _eventHandler.RelayDisconnected += OnRelayDisconnected;
    }

    /// <summary>
    /// The disconnect is awaited before pending commands are cleared and ConnectMessage is
    /// published.
    /// </summary>
    public async UniTask ResetSessionAsync()
    {
        await _lsSession.ManualDisconnectAsync();
        _cmdSystem.ClearPending();
        _messenger.Publish(new NetworkMessages.ConnectMessage());
    }

    /// <summary>
    /// Pops one packet per Update frame until cancellation is requested. The first exception is
    /// logged and ends the loop.
    /// </summary>
    private async UniTask PopPacketsAsync()
    {
        _onPopPacket = true;
        while (!AppEnvironment.IsCancellationRequested)
        {
            try
            {
                _net.PopPacket();
            }
            catch (Exception e)
            {
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.SocketClient, NetworkDefinitions.NetworkEvent.PopPacket, StepStatus.Exception).AddExceptionDetail(e), false);
                break;
            }
            await UniTask.NextFrame(PlayerLoopTiming.Update);
        }
        // The flag is cleared on both exits, whether by cancellation or by exception, so the loop
        // can be started again later.
        _onPopPacket = false;
    }

    public async UniTask<bool> ConnectAsync()
    {
        // Resets the swap count at the start of each call, so the retry loop below begins fresh
        // every time.
        _domains.ResetSwapCount();
        ConnectionEndpoint endpoint = null;
        do
        {
            // `continue` in a do-while jumps to the condition, so disconnecting an
            // already-connected session also uses up one TryConsumeSwap.
            await new UnityEngine.WaitUntil(IsNotConnecting);
            if (_lsSession.State == ConnectServerState.connected)
            {
                await _lsSession.ManualDisconnectAsync();
                continue;
            }

            endpoint = _domains.Current;
            ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.SocketClient, NetworkDefinitions.NetworkEvent.Connect, StepStatus.Start)
                .AddText("Ip", endpoint.Ip)
                .AddJsonToken("Port", endpoint.Port)
                .AddJsonToken("DsnYn", endpoint.DsnYn), false);
            _lsSession.SetConnectionInfo(endpoint.Ip, endpoint.Port, endpoint.DsnYn);

            ConnectResult result = await _lsSession.ConnectAsync();
            if (result.Succeeded)
            {
                // On success the domain's swap state is reset and a HeartbeatMessage is published
                // before true is returned.
                _domains.ResetDsaAndSwap();
                _messenger.Publish(new NetworkMessages.HeartbeatMessage());
                ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.SocketClient, NetworkDefinitions.NetworkEvent.Connect, StepStatus.Succeeded)
                    .AddText("Ip", endpoint.Ip)
                    .AddJsonToken("Port", endpoint.Port)
                    .AddJsonToken("DsnYn", endpoint.DsnYn), false);
                return true;
            }

            // An Already result is disconnected first, so the next pass does not find a connected
            // session.
            if (result.ErrorCode == OperationResult.Already)
            {
                await _lsSession.ManualDisconnectAsync();
            }

            ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(NetworkDefinitions.NetworkChannel.SocketClient, NetworkDefinitions.NetworkEvent.Connect, StepStatus.Failed)
                .AddText("Ip", endpoint.Ip)
                .AddJsonToken("Port", endpoint.Port)
                .AddJsonToken("DsnYn", endpoint.DsnYn)
                .AddJsonToken("ErrorCode", (int)result.ErrorCode)
                .AddText("Message", result.Message)
                .AddExceptionDetail(result.Exception), false);
        }
        while (_domains.TryConsumeSwap());

        return false;
    }

    public bool SendLobbyPacket(PacketObject packet)
    {
        return _lsSession.SendPacket(packet);
    }

    public bool SendLobbyPacket(pk_encoder packet)
    {
        return _lsSession.SendPacket(packet);
    }

    public bool SendLobbyObject(PacketObject packet)
    {
        return _lsSession.SendPacket(packet);
    }

    /// <summary>
    /// Unlike SendLobbyPacket, this goes through SendIfConnecting.
    /// </summary>
    public bool SendLobbyEncoded(pk_encoder packet)
    {
        return _lsSession.SendIfConnecting(packet);
    }

    public bool SendEncodedPacket(long gcKey, pk_encoder packet)
    {
        // True only when session_send returns the default error value. The other gcKey overloads
        // do the same.
        return _net.session_send(gcKey, packet) == NoError;
    }

    public bool SendEncoded(long gcKey, pk_encoder packet)
    {
        return _net.session_send(gcKey, packet) == NoError;
    }

    public bool SendEncodedPacketById(long gcKey, pk_encoder packet)
    {
        return _net.session_send(gcKey, packet) == NoError;
    }

    public bool SendPacketToSession(long gcKey, PacketObject packet)
    {
        return _net.session_send(gcKey, packet) == NoError;
    }

    public bool SendObjectToSession(long gcKey, PacketObject packet)
    {
        return _net.session_send(gcKey, packet) == NoError;
    }

    /// <summary>
    /// A two-step relay setup: create the session, then connect it. Failures return the bool from
    /// Logger.LogError or Logger.LogException. Only a failed connect step calls CloseSession; a
    /// failed create step, or an exception in either step, just returns the logged result.
    /// </summary>
    public bool ConnectRelay(string ip, int port, long gcKey, int serverIndex)
    {
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "RelayConnect")
            .AddText("Message", string.Format("RelayConnect TableInfo {0},{1} gc_key_:{2} sv_index_{3}", ip, port, gcKey, serverIndex)), false);
        try
        {
            _e_error error = _net.session_create(gcKey, ip, port);
            if (error != NoError)
            {
                return Logger.LogError("SocketClient", "session connect error. gc_key:{0} err:{1}", new object[] { gcKey, error.ToString() });
            }
        }
        catch (Exception e)
        {
            return Logger.LogException("NetworkManager", e);
        }
        try
        {
            _e_error error = _net.session_connect(gcKey, serverIndex);
            if (error != NoError)
            {
                CloseSession(gcKey);
                return Logger.LogError("SocketClient", "session connect error. gc_key:{0} err:{1}", new object[] { gcKey, error.ToString() });
            }
        }
        catch (Exception e)
        {
            return Logger.LogException("NetworkManager", e);
        }
        return true;
    }

    public void OnErrorLogged(string message)
    {
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "OnErrorLog").AddText("Message", message), false);
    }

    /// <summary>
    /// A lobby disconnect clears pending commands and publishes ConnectMessage, the same as the
    /// tail of ResetSessionAsync.
    /// </summary>
    private void OnDisconnected(_e_error error, string log)
    {
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "OnDisconnected")
            .AddText("Message", string.Format("err:{0} log{1}", error, log)), false);
        _cmdSystem.ClearPending();
        _messenger.Publish(new NetworkMessages.ConnectMessage());
    }

    public void StartPopPackets()
    {
        // Does nothing while a loop is already running or after cancellation. Otherwise the loop
        // is started with Forget, so the caller does not wait for it.
        if (_onPopPacket || AppEnvironment.IsCancellationRequested)
        {
            return;
        }
        PopPacketsAsync().Forget();
    }

    public void RestartPopPackets()
    {
        if (_onPopPacket || AppEnvironment.IsCancellationRequested)
        {
            return;
        }
        PopPacketsAsync().Forget();
    }

    /// <summary>
    /// Returns false when the requested state is already set. Pausing increments the index, marks
    /// the session paused, tells the Networker, reports the app as backgrounded and publishes
    /// ReconnectMessage. Unpausing only passes the current index to set_pause_end and leaves
    /// _paused true; OnAppResumed clears it. For example, pause, resume, pause leaves the index at
    /// 2, so a late resume callback carrying 1 is ignored.
    /// </summary>
    public bool SetPaused(bool pause)
    {
        if (_paused == pause)
        {
            return false;
        }
        if (!pause)
        {
            _net.set_pause_end(_pauseIndex);
            return true;
        }
        _pauseIndex++;
        _paused = true;
        _net.set_pause_start();
        _net.ls_send_app_background(true);
        _messenger.Publish(new NetworkMessages.ReconnectMessage());
        return true;
    }

    /// <summary>
    /// Condition for the WaitUntil in ConnectAsync: true once the lobby session is not in the
    /// connecting state.
    /// </summary>
    private bool IsNotConnecting()
    {
        return _lsSession.State != ConnectServerState.connecting;
    }

    public void CloseSession(long gcKey)
    {
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "session_close")
            .AddText("Message", string.Format("session_close gc_key_:{0} ", gcKey)), false);
        // OnRelayDisconnected runs, with isCloseSocket false, only when session_disconnect returns
        // true.
        if (_net.session_disconnect(gcKey, NoError))
        {
            OnRelayDisconnected(gcKey, false);
        }
    }

    public void OnRecvError(ushort errorCode, PacketObject packet)
    {
        ProjectExtensions.SendRumLog(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "OnRecvedError")
            .AddText("Message", string.Format("errorCode:{0}", errorCode)), false);
        // The reset runs without being awaited, so ErrorMessage is published before the disconnect
        // finishes.
        ResetSessionAsync().Forget();
        _messenger.Publish(new NetworkMessages.ErrorMessage(errorCode));
    }

    public void OnRelayConnected(long gcKey)
    {
        // A relay connection whose gcKey matches no HoldemTableViewModel is closed straight away
        // and is not announced.
        HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
        if (table == null)
        {
            CloseSession(gcKey);
            return;
        }
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "OnRelayConnected")
            .AddText("Message", string.Format("gc_key:{0} IP:{1} Port:{2}", gcKey, table.IP, table.Port)), false);
        _messenger.Publish(new NetworkMessages.SessionKeyMessage(gcKey));
    }

    public void OnRelayDisconnected(long gcKey, bool isCloseSocket)
    {
        ProjectExtensions.SendRumLogNow(RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.SocketClient, "OnRelayDisconnected")
            .AddText("Message", string.Format("errorCode:{0} is_close_socket_:{1}", gcKey, isCloseSocket)), false);
        // The session is erased before DisconnectMessage is published, so subscribers see the
        // session already gone.
        _net.session_erase(gcKey);
        _messenger.Publish(new NetworkMessages.DisconnectMessage(gcKey, isCloseSocket));
    }

    public void ApplyPingSettings(bool usePing, int pingInterval, int pingTimeout, bool useTurningPing, int turningPingTime)
    {
        // A zero interval or timeout leaves the ping settings unchanged, and a zero turning time
        // leaves turning ping unchanged. With pingInterval 0 and turningPingTime 5, only the
        // turning ping is applied.
        if (pingInterval != 0 && pingTimeout != 0)
        {
            _net.ls_set_ping_time(usePing, pingInterval, pingTimeout);
        }
        if (turningPingTime != 0)
        {
            _net.ls_set_turning_ping_time(useTurningPing, turningPingTime);
        }
    }

    public void ApplyPingTimes(bool usePing, int pingInterval, int pingTimeout, bool useTurningPing, int turningPingTime)
    {
        if (pingInterval != 0 && pingTimeout != 0)
        {
            _net.ls_set_ping_time(usePing, pingInterval, pingTimeout);
        }
        if (turningPingTime != 0)
        {
            _net.ls_set_turning_ping_time(useTurningPing, turningPingTime);
        }
    }

    public bool IsConnected()
    {
        return _lsSession.State == ConnectServerState.connected;
    }

    public void OnLogMessage(string log)
    {
    }

    public void OnAppResumed(long pauseIndex)
    {
        // Only the resume callback for the most recent pause is acted on. The background-off
        // notice is sent only when logged in, and CloseMessage is published either way.
        if (_pauseIndex != pauseIndex)
        {
            return;
        }
        _paused = false;
        if (Singleton2<LoginManager>.Instance.IsLogined)
        {
            _net.ls_send_app_background(false);
        }
        _messenger.Publish(new NetworkMessages.CloseMessage());
    }
}
