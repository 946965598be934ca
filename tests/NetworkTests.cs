using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Cysharp.Threading.Tasks;
using Server;
using tortenia;
using UnityEngine.StandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's lobby connection (NetworkConnector over tortenia) against the lobby-server stand-in.
    /// </summary>
    [Collection("Game")]
    public class NetworkTests : IDisposable
    {
        private readonly Networker _net = new Networker();
        private readonly NetworkCallbacks _callbacks = new NetworkCallbacks();
        private readonly NetworkConnector _connector;
        private readonly List<string> _received = new List<string>();

        public NetworkTests()
        {
            _net.Initialize(_callbacks, false, true);
            _callbacks.Recved += (high, low, packet) => _received.Add(high + "/" + low);
            _connector = new NetworkConnector(_net, _callbacks);
        }

        public void Dispose()
        {
            _net.ls_disconnect();
            _net.Terminate();
        }

        // Plays frames and pops packets, as the game's loop does, until the task ends.
        private T Run<T>(UniTask<T> task, int timeoutMs = 15000)
        {
            var awaiter = task.GetAwaiter();
            Assert.True(WaitFor(() => awaiter.IsCompleted, timeoutMs));
            return awaiter.GetResult();
        }

        private bool WaitFor(Func<bool> done, int timeoutMs = 3000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < timeoutMs)
            {
                Player.PlayFrame();
                _net.PopPacket();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        [Fact]
        public void SecondConnectWhileConnectedIsRefusedWithoutTouchingTheLink()
        {
            var server = new LobbyServer();
            int port = server.Start(0);
            try
            {
                _connector.SetConnectionInfo("127.0.0.1", port, false);
                Assert.True(Run(_connector.ConnectAsync()).Succeeded);
                Assert.Equal(ConnectServerState.connected, _connector.State);

                Assert.Equal(OperationResult.Already, Run(_connector.ConnectAsync()).ErrorCode);
                Assert.Equal(ConnectServerState.connected, _connector.State);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void SecondDisconnectWhileTheFirstIsUnderWayEndsWithIt()
        {
            var server = new LobbyServer();
            int port = server.Start(0);
            try
            {
                _connector.SetConnectionInfo("127.0.0.1", port, false);
                Assert.True(Run(_connector.ConnectAsync()).Succeeded);

                var first = _connector.ManualDisconnectAsync().GetAwaiter();
                var second = _connector.ManualDisconnectAsync().GetAwaiter();
                Assert.True(WaitFor(() => first.IsCompleted && second.IsCompleted));
                Assert.Equal(ConnectServerState.manualDisconnected, _connector.State);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ConnectToNoServerFailsAndCanBeTriedAgain()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _connector.SetConnectionInfo("127.0.0.1", port, false);
            ConnectResult result = Run(_connector.ConnectAsync());
            Assert.False(result.Succeeded);
            Assert.NotEqual(OperationResult.Timeout, result.ErrorCode);
            Assert.Equal(ConnectServerState.none, _connector.State);
            Assert.False(_connector.SendPacket(new ClubPackets3.P_Club_Main_Lobby_Start_REQ()));
        }

        [Fact]
        public void ConnectTimesOutWhenTheServerNeverAnswersTheHandshake()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                _connector.SetConnectionInfo("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port, false);
                ConnectResult result = Run(_connector.ConnectAsync(), 20000);
                Assert.False(result.Succeeded);
                Assert.Equal(OperationResult.Timeout, result.ErrorCode);
                Assert.Equal(ConnectServerState.none, _connector.State);
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void AConnectionCheckWithAFailedUnitIsReportedAsAFailure()
        {
            var unit = new TestUnit();
            unit.Start();
            unit.Fail();
            var report = new RumEventReporter(SocketCommand.Connect);
            report.AddUnit(VendorCode.Live, DomainType.first_domain, unit);
            var run = report.ExecuteAsync().GetAwaiter();
            Assert.True(WaitFor(() => run.IsCompleted));

            // A failure goes to the log as an error (a success is kept without one).
            var errors = new List<string>();
            UnityEngine.Application.LogCallback log = (text, trace, type) => errors.Add(type + " " + text);
            UnityEngine.Application.logMessageReceivedThreaded += log;
            report.ReportTestResult();
            UnityEngine.Application.logMessageReceivedThreaded -= log;
            Assert.Contains(errors, l => l.StartsWith("Error") && l.Contains("_Failed") && l.Contains("TestResult"));
        }

        [Fact]
        public void AConnectionRunThatThrowsLeavesTheNextRunFreeToStart()
        {
            // Testers not configured yet: a run throws; the next one runs again (and throws again)
            // instead of returning at once.
            var runs = new SocketConnector();
            for (int i = 0; i < 2; i++)
            {
                var run = runs.RunLoopAsync().GetAwaiter();
                Assert.True(WaitFor(() => run.IsCompleted));
                Assert.ThrowsAny<Exception>(() => run.GetResult());
            }
        }
    }

    /// <summary>
    /// The game's own requests, from a panel's view model through NetworkHub (lobby server) and
    /// ApiClient (HTTP API) to the server stand-ins, and their answers back to the view model. The
    /// servers and NetworkHub's one lobby link last as long as the test run.
    /// </summary>
    [Collection("Game")]
    public class GameRequestTests : IDisposable
    {
        // The API's port is held from the start until the servers take it: a connection made in between could get it.
        // Bound, not listening, it refuses the game's requests until then, as a free port would.
        private static readonly Socket ApiPortHeld = HeldPort();
        private static readonly int ApiPort = ((IPEndPoint)ApiPortHeld.LocalEndPoint).Port;
        internal static World s_world;
        internal static LobbyServer s_ls;
        internal static Account s_account;
        private static int s_lsPort;

        // ApiClient reads its host once, so the setting is made before any test runs, as start/lobby.sh does.
        [ModuleInitializer]
        internal static void PointTheApiAtThisMachine()
        {
            Environment.SetEnvironmentVariable("RALVEREL_API_HOST", "http://127.0.0.1:" + ApiPort);
        }

        public GameRequestTests()
        {
            StartServers();
            s_account.nickname_changed_ms = 0;
            ConnectTo(s_lsPort);
            LogIn();
        }

        // The servers on the port ApiClient was pointed at, once for the test run; the lobby link to them.
        internal static void StartServers()
        {
            if (null == s_account)
            {
                s_world = World.Load(Path.Combine(Path.GetTempPath(), "net-tests-" + Account.NewKey() + ".json"));
                s_account = s_world.AddAccount("player@example.com", "secret");
                AppDomain.CurrentDomain.DomainUnload += (o, e) => File.Delete(s_world.Path);
                s_ls = new LobbyServer();
                s_lsPort = s_ls.Start(0);
                var api = new ApiServer(s_world);
                Server.Program.RegisterAnswers(s_ls, api, s_world);
                ApiPortHeld.Close();
                api.Start(ApiPort, s_lsPort);
            }
        }

        internal static void Connect()
        {
            ConnectTo(s_lsPort);
        }

        // The lobby-server login step with the token an API login gave.
        private static void LogIn()
        {
            s_account.access_token = Account.NewKey();
            var login = new LoginRequest.LoginRequestCloner(LoginKind.login, LoginProvider2.email, s_account.email, s_account.access_token, false);
            Assert.True(Run(login.CreateHandler().HandleAsync(new RequestMessage())).Succeeded);
        }

        // Each test leaves NetworkHub's lobby link down, as a logout does.
        public void Dispose()
        {
            Frames.Disconnect();
        }

        private static Socket HeldPort()
        {
            var probe = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            return probe;
        }

        // The lobby link as the login makes it: the address the API's LS info gives, then its connect step.
        private static void ConnectTo(int port)
        {
            NetworkHub.Domains.ConnectWithDomains("127.0.0.1", "", port, false);
            Assert.False(Run(new LsConnectCommand().HandleAsync(new RequestMessage())).IsDone);
        }

        internal static T Run<T>(UniTask<T> task, int timeoutMs = 15000)
        {
            var awaiter = task.GetAwaiter();
            Assert.True(Frames.PlayUntil(() => awaiter.IsCompleted, timeoutMs));
            return awaiter.GetResult();
        }

        [Fact]
        public void NicknamePanelAsksTheLobbyServerWhatAChangeTakes()
        {
            s_account.jewel = 30;
            var panel = new NicknameChangeViewModel(ContextHelper.GetServiceContainer());
            Assert.True(Frames.PlayUntil(() => 30 == panel.AvailableDiamonds.Value));
            Assert.Equal(NicknameChangeViewModel.NicknameChangeState.Change, panel.ChangeState.Value);
            panel.Dispose();
        }

        [Fact]
        public void NicknameChangeIsCheckedByTheApiThenMadeOnTheLobbyServer()
        {
            // The session key as the lobby login hands it to both sides.
            s_account.session_key = Account.NewKey();
            Singleton2<UserAccount>.Instance.SetUserNo(s_account.user_no);
            string before = Singleton2<UserAccount>.Instance.GetNickname();
            string name = "Player" + Account.NewKey().Substring(0, 8);
            var panel = new NicknameChangeViewModel(ContextHelper.GetServiceContainer());
            panel.NickName.Value = name;

            // A stale key: the API answers an error code and the change goes no further (the answer
            // comes within milliseconds; frames are played a while longer).
            Singleton2<UserAccount>.Instance.SetOtpLoginSessionKey("stale");
            panel.ChangeNickNameCommand.Execute(null);
            Frames.PlayUntil(() => false, 1500);
            Assert.Equal(before, Singleton2<UserAccount>.Instance.GetNickname());
            Assert.NotEqual(name, s_account.nickname);

            Singleton2<UserAccount>.Instance.SetOtpLoginSessionKey(s_account.session_key);
            panel.ChangeNickNameCommand.Execute(null);
            Assert.True(Frames.PlayUntil(() => name == Singleton2<UserAccount>.Instance.GetNickname()));
            Assert.Equal(name, s_account.nickname);
        }

        [Fact]
        public void TheLobbyServersWaitCodeReachesThePanelsLimitBranch()
        {
            s_account.nickname_changed_ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var panel = new NicknameChangeViewModel(ContextHelper.GetServiceContainer());
            Assert.True(Frames.PlayUntil(() => NicknameChangeViewModel.NicknameChangeState.LimitTime == panel.ChangeState.Value));
            Assert.Equal((s_account.nickname_changed_ms + ProfileAnswers.NicknameChangeWaitMs) / 1000, panel.LimitDateTime.Value);
            panel.Dispose();
        }

        [Fact]
        public void StageAddressesPutTheApiOnTheStageSite()
        {
            // The given addresses are the primary ones; the backup stays the table's.
            string host = "http://127.0.0.1:" + ApiPort;
            var domains = new ApiClient.DomainConfig();
            try
            {
                domains.SetStageUrls(host + "/v1", host + "/v2");
                Assert.True(AppEnvironment.IsStageSite());
                bool primary = DomainType.first_domain == domains.CurrentType;
                Assert.Equal(primary ? host + "/v1" : host, domains.WebApi.ToString());
                Assert.Equal(primary ? host + "/v2" : host, domains.WebApiV2.ToString());
            }
            finally
            {
                AppEnvironment.CurrentSiteType = ServerEnvironment.Live;
            }
        }

        [Fact]
        public void ATablesRequestGoesOutUnderARelayTokenThatLeadsBackToTheTablesOwnUid()
        {
            // As the lobby gets it from a table's window: the table's frame, its gc key on the packet.
            var request = new ClubPackets3.P_Club_Get_Balance_REQ { request_uid = 54321 };
            var bytes = new System.Collections.ArrayList();
            Assert.True(request.write(bytes));
            var packet = new PacketObject(_e_pk_event.send_packet, 5);
            packet.SetBytes((byte[])bytes.ToArray(typeof(byte)), bytes.Count);
            ClubPackets3.P_Club_Get_Balance_RES reply = null;
            NamedSignal.SignalHandler heard = args => reply = (ClubPackets3.P_Club_Get_Balance_RES)args.Get("data");
            EventRouter.Register(true, SignalNames.ClubGetBalance, heard);
            try
            {
                NetworkHub.EnqueueReceivedPacket(request.high, request.low, packet);
                Assert.True(Frames.PlayUntil(() => null != reply));
            }
            finally
            {
                EventRouter.Register(false, SignalNames.ClubGetBalance, heard);
            }
            // The answer comes under the lobby's token, which its relay maps back to the table and the table's own uid.
            Assert.True(NetworkHub.Relay.TryTake(reply.request_uid, out GameClientHeader origin));
            Assert.Equal(new long[] { 5, 54321 }, new long[] { origin.gcKey, origin.gcUid });
        }

        [Fact]
        public void ARequestTheLobbyServerNeverAnswersTimesOut()
        {
            var silent = new LobbyServer(); // answers the handshake and pings only
            try
            {
                ConnectTo(silent.Start(0));
                RequestMessage result = Run(new VersionCertifyCommand().HandleAsync(new RequestMessage()), 40000);
                Assert.False(result.Succeeded);
                Assert.Equal(ErrorCode3.Ls_Timeout, result.ErrorCode);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
