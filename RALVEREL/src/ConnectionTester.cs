/*
 * Runs connect and ping checks against one socket endpoint through a Networker, records each
 * outcome in a per-command TestUnit, and reports start, success and failure events through
 * SendRumLog and SendRumLogNow. Initialize or InitializeWithTimers must run first, because
 * pumping, timeout checks and the network setup are gated on it. A caller then starts a test with
 * RunTestsAndGetUnitFor, keeps TryPumpPackets going, and polls CheckTimeouts. The listener
 * callbacks and the test starters share _netState and the two units, and they settle each test as
 * a success or a failure. A ping can only succeed after a connect test has reached the connected
 * state.
 */
using tortenia;
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using RALVEREL.Rum;

public class ConnectionTester : ViewModelBase2
{
    /// <summary>
    /// Its handlers are registered once in the constructor, and the listener is handed to
    /// _net.Initialize, so network events reach the methods below.
    /// </summary>
    private readonly NetworkCallbackHandler _eventListener = new NetworkCallbackHandler();

    // Networker
    readonly tortenia.Networker _net = new tortenia.Networker();
    /// <summary>
    /// Holds the Connect and Ping units. Each unit is reset, started, succeeded or failed by the
    /// methods here, and read by callers through RunTestsAndGetUnitFor.
    /// </summary>
    readonly TestUnits _testUnits = new TestUnits();
    /// <summary>
    /// Set by the first Initialize call. It blocks a second _net.Initialize and gates packet
    /// pumping and timeout checks.
    /// </summary>
    private bool _initialized = false;
    private readonly VendorCode _endPoint;
    private readonly DomainType _domainType;
    private readonly string _domain;
    /// <summary>
    /// Replaced on every Initialize call and read by ls_create when a connect test starts.
    /// </summary>
    private int _port;
    /// <summary>
    /// Connection lifecycle. Only OnDisconnected sets it back to none, and connecting,
    /// manualDisconnecting and connected are set elsewhere in this class.
    /// </summary>
    private ConnectServerState _netState;
    /// <summary>
    /// True while a pump loop is running, so repeated Try calls do not start a second loop.
    /// </summary>
    private bool _onPopPacket;

    public ConnectionTester(VendorCode endPoint, DomainType domainType, string domain)
    {
        _endPoint = endPoint;
        _domainType = domainType;
        _domain = domain;

        _eventListener.onConnected.AddListener(OnConnectedAsync);
        _eventListener.onDisconnected.AddListener(OnDisconnected);
        _eventListener.onRecved.AddListener(OnRecvedAsync);
        _eventListener.onRecvedError.AddListener(OnRecvedErrorAsync);
        _eventListener.onErrorLog.AddListener(WriteErrorLog);
    }

    public VendorCode EndPoint
    {
        get { return _endPoint; }
    }

    public DomainType DomainType
    {
        get { return _domainType; }
    }

    /// <summary>
    /// Resets both units with ResetAll and drops any live connection before storing the new port.
    /// The network layer is initialized only on the first call, but the ping settings are applied
    /// on every call that passes nonzero values.
    /// </summary>
    public void Initialize(int port, int pingInterval, int pingTimeout, bool turningPing, int turningPingTime)
    {
        _testUnits.StartUnitsSafe();
        if (_netState != ConnectServerState.none)
        {
            Disconnect();
        }
        _port = port;
        if (!_initialized)
        {
            _net.Initialize(_eventListener, AppEnvironment.IsMobile(), true);
        }
        // Both values must be nonzero. For example, passing (5000, 0) leaves the earlier ping
        // timing in place.
        if (pingInterval != 0 && pingTimeout != 0)
        {
            _net.ls_set_ping_time(AppEnvironment.IsMobile(), pingInterval, pingTimeout);
        }
        if (turningPingTime != 0)
        {
            _net.ls_set_turning_ping_time(turningPing, turningPingTime);
        }
        _initialized = true;
    }

    /// <summary>
    /// Follows the same steps as Initialize, but resets the units through StartUnitsNow, which also
    /// calls ResetAll on each unit.
    /// </summary>
    public void InitializeWithTimers(int port, int pingInterval, int pingTimeout, bool turningPing, int turningPingTime)
    {
        _testUnits.StartUnitsNow();
        if (_netState != ConnectServerState.none)
        {
            Disconnect();
        }
        _port = port;
        if (!_initialized)
        {
            _net.Initialize(_eventListener, AppEnvironment.IsMobile(), true);
        }
        if (pingInterval != 0 && pingTimeout != 0)
        {
            _net.ls_set_ping_time(AppEnvironment.IsMobile(), pingInterval, pingTimeout);
        }
        if (turningPingTime != 0)
        {
            _net.ls_set_turning_ping_time(turningPing, turningPingTime);
        }
        _initialized = true;
    }

    /// <summary>
    /// Does nothing before initialization, while a loop is already running, or once cancellation is
    /// requested. Otherwise it starts the loop without awaiting it.
    /// </summary>
    public void TryPumpPackets()
    {
        if (!_initialized || _onPopPacket || AppEnvironment.IsCancellationRequested)
        {
            return;
        }
        PumpPacketsAsync().Forget();
    }

    /// <summary>
    /// Uses the same guard and has the same effect as TryPumpPackets.
    /// </summary>
    public void TryPumpPacketsNow()
    {
        if (!_initialized || _onPopPacket || AppEnvironment.IsCancellationRequested)
        {
            return;
        }
        PumpPacketsAsync().Forget();
    }

    /// <summary>
    /// Uses the same guard and has the same effect as TryPumpPackets.
    /// </summary>
    public void TryPumpPacketsLater()
    {
        if (!_initialized || _onPopPacket || AppEnvironment.IsCancellationRequested)
        {
            return;
        }
        PumpPacketsAsync().Forget();
    }

    /// <summary>
    /// Pops one packet per Update frame until cancellation is requested or PopPacket throws. An
    /// exception is logged and ends the loop, and clearing _onPopPacket lets a later Try call
    /// restart it.
    /// </summary>
    private async UniTask PumpPacketsAsync()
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
                ProjectExtensions.SendRumLog(RumLogData.CreateSocketEventLog(EnvironmentExtensions.ToNetworkChannel(_endPoint, _domainType), NetworkDefinitions.NetworkEvent.PopPacket, StepStatus.Exception).AddExceptionDetail(e), false);
                break;
            }
            await UniTask.NextFrame(PlayerLoopTiming.Update);
        }
        _onPopPacket = false;
    }

    /// <summary>
    /// Drops any live connection and then resets both units with ResetUnitsNow.
    /// </summary>
    public void ResetConnection()
    {
        if (_netState != ConnectServerState.none)
        {
            Disconnect();
        }
        _testUnits.ResetUnitsNow();
    }

    /// <summary>
    /// Drops any live connection and then resets both units with ResetUnitsSafe.
    /// </summary>
    public void DisconnectAndResetTests()
    {
        if (_netState != ConnectServerState.none)
        {
            Disconnect();
        }
        _testUnits.ResetUnitsSafe();
    }

    /// <summary>
    /// The state is marked manualDisconnecting before ls_disconnect is called. When ls_disconnect
    /// returns false, OnDisconnected runs directly with the default error, so the state returns to
    /// none and a running test is failed. Because the state is no longer none at that point, the
    /// early return in OnDisconnected does not fire.
    /// </summary>
    public void Disconnect()
    {
        _netState = ConnectServerState.manualDisconnecting;
        if (!_net.ls_disconnect())
        {
            OnDisconnected(default(tortenia._e_error), "already_disconnected.");
        }
    }

    public bool IsConnecting()
    {
        return _netState == ConnectServerState.connecting;
    }

    /// <summary>
    /// Performs the same check as IsConnecting.
    /// </summary>
    public bool IsConnectInProgress()
    {
        return _netState == ConnectServerState.connecting;
    }

    public bool IsDisconnected()
    {
        return _netState == ConnectServerState.none;
    }

    /// <summary>
    /// Resets both units first, so at most one test is in progress. It returns the started unit for
    /// the caller to poll, and any other command returns null without starting anything.
    /// </summary>
    public TestUnit RunTestsAndGetUnitFor(SocketCommand command)
    {
        _testUnits.ResetUnitsSafe();
        switch (command)
        {
            case SocketCommand.Connect:
                StartConnectTest();
                return _testUnits.Connect;
            case SocketCommand.Ping:
                StartPingTest();
                return _testUnits.Ping;
            default:
                return null;
        }
    }

    /// <summary>
    /// A unit that has timed out is failed with a Timeout message and logged, but the connection is
    /// left open.
    /// </summary>
    public void CheckTimeouts()
    {
        if (!_initialized)
        {
            return;
        }
        if (_testUnits.Connect.IsTimedOut())
        {
            ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Failed).AddText("Message", "Timeout"), false);
            _testUnits.Connect.Fail().AddTruncatedStringProperty("Message", "Timeout");
        }
        if (_testUnits.Ping.IsTimedOut())
        {
            ProjectExtensions.SendRumLog(CreatePingLog(StepStatus.Failed).AddText("Message", "Timeout"), false);
            _testUnits.Ping.Fail().AddTruncatedStringProperty("Message", "Timeout");
        }
    }

    /// <summary>
    /// Repeated notifications are ignored once the state is none. A running connect test takes
    /// precedence over a running ping, and only one of them is failed. With no test running, only a
    /// non-default error is logged, as a Disconnect event with Succeeded status.
    /// </summary>
    public void OnDisconnected(tortenia._e_error error, string message)
    {
        if (_netState == ConnectServerState.none)
        {
            return;
        }
        _netState = ConnectServerState.none;
        if (_testUnits.Connect.Status == TestState.Testing)
        {
            _testUnits.Connect.Fail().AddProperty("ErrorCode", (int)error).AddTruncatedStringProperty("Message", message);
            ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Failed).AddJsonToken("ErrorCode", (int)error).AddText("Message", message), false);
            return;
        }
        if (_testUnits.Ping.Status == TestState.Testing)
        {
            _testUnits.Ping.Fail().AddProperty("ErrorCode", (int)error).AddTruncatedStringProperty("Message", message);
            ProjectExtensions.SendRumLog(CreatePingLog(StepStatus.Failed).AddJsonToken("ErrorCode", (int)error).AddText("Message", message), false);
            return;
        }
        if (error != default(tortenia._e_error))
        {
            ProjectExtensions.SendRumLogNow(CreateDisconnectLog(StepStatus.Succeeded).AddJsonToken("ErrorCode", (int)error).AddText("Message", message), false);
        }
    }

    /// <summary>
    /// Completes the connect test started by StartConnectTest, logging the duration the unit
    /// measured since Start.
    /// </summary>
    private void OnConnectedAsync()
    {
        _netState = ConnectServerState.connected;
        _testUnits.Connect.Succeed();
        ProjectExtensions.SendRumLogNow(CreateConnectLog(StepStatus.Succeeded).AddJsonToken("Duration", _testUnits.Connect.Duration), false);
    }

    private void OnRecvedAsync(ushort mainType, ushort subType, PacketObject packet)
    {
        // Only this main and sub type pair completes the ping test, and every other packet is
        // ignored.
        if (mainType == 90 && subType == 9012)
        {
            _testUnits.Ping.Succeed();
            ProjectExtensions.SendRumLogNow(CreatePingLog(StepStatus.Succeeded).AddJsonToken("Duration", _testUnits.Ping.Duration), false);
        }
    }

    /// <summary>
    /// Fails whichever unit is testing, with connect checked first, and otherwise logs a Notified
    /// failure. Every path ends by disconnecting.
    /// </summary>
    private void OnRecvedErrorAsync(ushort errorCode, PacketObject packet)
    {
        if (_testUnits.Connect.Status == TestState.Testing)
        {
            _testUnits.Connect.Fail().AddProperty("ErrorCode", errorCode);
            ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Failed).AddJsonToken("ErrorCode", errorCode), false);
        }
        else if (_testUnits.Ping.Status == TestState.Testing)
        {
            _testUnits.Ping.Fail().AddProperty("ErrorCode", errorCode);
            ProjectExtensions.SendRumLog(CreatePingLog(StepStatus.Failed).AddJsonToken("ErrorCode", errorCode), false);
        }
        else
        {
            ProjectExtensions.SendRumLog(CreateNotifiedLog(StepStatus.Failed).AddJsonToken("ErrorCode", errorCode), false);
        }
        Disconnect();
    }

    /// <summary>
    /// Uses the same precedence as OnDisconnected. When no test is running, messages containing the
    /// ls_disconnect error text are not reported, and all other messages are logged as Notified
    /// failures with the domain.
    /// </summary>
    private void WriteErrorLog(string message)
    {
        if (_testUnits.Connect.Status == TestState.Testing)
        {
            _testUnits.Connect.Fail().AddTruncatedStringProperty("Message", message);
            ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Failed).AddText("Message", message).AddText("Uri", _domain), false);
            return;
        }
        if (_testUnits.Ping.Status == TestState.Testing)
        {
            _testUnits.Ping.Fail().AddTruncatedStringProperty("Message", message);
            ProjectExtensions.SendRumLog(CreatePingLog(StepStatus.Failed).AddText("Message", message).AddText("Uri", _domain), false);
            return;
        }
        if (!message.Contains("network::ls_disconnect err"))
        {
            ProjectExtensions.SendRumLog(CreateNotifiedLog(StepStatus.Failed).AddText("Message", message).AddText("Uri", _domain), false);
        }
    }

    /// <summary>
    /// The unit is started first, so its Duration and any failure belong to this attempt. Errors
    /// thrown inside the try block fail the unit and then disconnect. This means starting a test
    /// while already connected drops the existing connection. A successful ls_connect leaves the
    /// test running until OnConnectedAsync or an error callback settles it.
    /// </summary>
    private void StartConnectTest()
    {
        try
        {
            _testUnits.Connect.Start();
            if (_netState == ConnectServerState.connected)
            {
                throw new Exception("Already Connected");
            }
            // Set before ls_create, so IsConnecting reports true at once and a disconnect during
            // the attempt is not ignored by OnDisconnected.
            _netState = ConnectServerState.connecting;
            if (!_net.ls_create(_domain, _port, true))
            {
                throw new Exception("Failed to Creation");
            }
            ProjectExtensions.SendRumLogNow(CreateConnectLog(StepStatus.Start), false);
            tortenia._e_error error = _net.ls_connect();
            if (error != default(tortenia._e_error))
            {
                _testUnits.Connect.Fail().AddProperty("ErrorCode", (int)error);
                ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Failed).AddJsonToken("ErrorCode", (int)error).AddJsonToken("Duration", _testUnits.Connect.Duration), false);
                Disconnect();
            }
        }
        catch (Exception e)
        {
            _testUnits.Connect.Fail().AddTruncatedStringProperty("Message", e.ToString());
            ProjectExtensions.SendRumLog(CreateConnectLog(StepStatus.Exception).AddExceptionDetail(e).AddJsonToken("Duration", _testUnits.Connect.Duration), false);
            Disconnect();
        }
    }

    /// <summary>
    /// Fails at once with Not Connected unless a connect test has reached the connected state. A
    /// send error fails the unit but keeps the connection, and a successful send waits for
    /// OnRecvedAsync or a timeout.
    /// </summary>
    private void StartPingTest()
    {
        _testUnits.Ping.Start();
        if (_netState != ConnectServerState.connected)
        {
            _testUnits.Ping.Fail().AddTruncatedStringProperty("Message", "Not Connected");
            return;
        }
        DateTime now = DateTime.Now;
        ProfileMessages.P_Server_Time_REQ request = new ProfileMessages.P_Server_Time_REQ();
        request.relay_gc_key = 0L;
        request.relay_client_time = TimeHelpers.ToUnixSeconds(now, false);
        // The millisecond part is sent separately from the seconds value. For example, a time of
        // 12:00:00.250 sends 250 here.
        request.relay_client_time_millisecond = now.Millisecond;
        ProjectExtensions.SendRumLogNow(CreatePingLog(StepStatus.Start), false);
        tortenia._e_error error = _net.ls_send(request);
        if (error != default(tortenia._e_error))
        {
            _testUnits.Ping.Fail().AddProperty("ErrorCode", (int)error);
            ProjectExtensions.SendRumLog(CreatePingLog(StepStatus.Failed).AddJsonToken("ErrorCode", (int)error).AddJsonToken("Duration", _testUnits.Ping.Duration), false);
        }
    }

    /// <summary>
    /// The four log builders share the channel derived from _endPoint and _domainType and differ
    /// only in the network event they report.
    /// </summary>
    private RumLogData CreateConnectLog(StepStatus status)
    {
        return RumLogData.CreateSocketEventLog(EnvironmentExtensions.ToNetworkChannel(_endPoint, _domainType), NetworkDefinitions.NetworkEvent.Connect, status);
    }

    private RumLogData CreatePingLog(StepStatus status)
    {
        return RumLogData.CreateSocketEventLog(EnvironmentExtensions.ToNetworkChannel(_endPoint, _domainType), NetworkDefinitions.NetworkEvent.Ping, status);
    }

    private RumLogData CreateDisconnectLog(StepStatus status)
    {
        return RumLogData.CreateSocketEventLog(EnvironmentExtensions.ToNetworkChannel(_endPoint, _domainType), NetworkDefinitions.NetworkEvent.Disconnect, status);
    }

    private RumLogData CreateNotifiedLog(StepStatus status)
    {
        return RumLogData.CreateSocketEventLog(EnvironmentExtensions.ToNetworkChannel(_endPoint, _domainType), NetworkDefinitions.NetworkEvent.Notified, status);
    }

    /// <summary>
    /// Keeps one TestUnit per socket command and forwards reset calls to every unit.
    /// </summary>
    private class TestUnits
    {
        private readonly Dictionary<SocketCommand, TestUnit> _testUnits;

        public TestUnits()
        {
            // Holds exactly two entries, both built with 10f, and the Connect and Ping getters
            // index these two keys.
            _testUnits = new Dictionary<SocketCommand, TestUnit>
            {
                { SocketCommand.Connect, new TestUnit(10f) },
                { SocketCommand.Ping, new TestUnit(10f) }
            };
        }

        public TestUnit Connect
        {
            get { return _testUnits[SocketCommand.Connect]; }
        }

        public TestUnit Ping
        {
            get { return _testUnits[SocketCommand.Ping]; }
        }

        /// <summary>
        /// ResetUnitsSafe and ResetUnitsNow both call Reset on each unit, while the two Start
        /// methods call ResetAll instead.
        /// </summary>
        public void ResetUnitsSafe()
        {
            foreach (TestUnit unit in _testUnits.Values)
            {
                unit.Reset();
            }
        }

        public void ResetUnitsNow()
        {
            foreach (TestUnit unit in _testUnits.Values)
            {
                unit.Reset();
            }
        }

        public void StartUnitsSafe()
        {
            foreach (TestUnit unit in _testUnits.Values)
            {
                unit.ResetAll();
            }
        }

        public void StartUnitsNow()
        {
            foreach (TestUnit unit in _testUnits.Values)
            {
                unit.ResetAll();
            }
        }
    }
}
