using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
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
        public void LobbyStartRequestReachesTheServerAndItsAnswerComesBack()
        {
            var server = new LobbyServer();
            ClubPackets3.P_Club_Main_Lobby_Start_REQ seen = null;
            server.On(93, 1013, (from, packet, key) =>
            {
                seen = new ClubPackets3.P_Club_Main_Lobby_Start_REQ();
                Assert.True(seen.read(packet));
                from.Send(new TextPacket(93, 1014, "clubs of " + seen.center_club_no, seen.request_uid));
            });
            int port = server.Start(0);
            try
            {
                _connector.SetConnectionInfo("127.0.0.1", port, false);
                ConnectResult result = Run(_connector.ConnectAsync());
                Assert.True(result.Succeeded);
                Assert.Equal(ConnectServerState.connected, _connector.State);

                Assert.True(_connector.SendPacket(new ClubPackets3.P_Club_Main_Lobby_Start_REQ { center_club_no = 12, center_union_no = 3, is_requset_club_list = true }));
                Assert.True(WaitFor(() => _received.Contains("93/1014")));
                Assert.Equal(new object[] { 12, 3, true }, new object[] { seen.center_club_no, seen.center_union_no, seen.is_requset_club_list });

                // A second connect while connected is refused without touching the link.
                Assert.Equal(OperationResult.Already, Run(_connector.ConnectAsync()).ErrorCode);
                Assert.Equal(ConnectServerState.connected, _connector.State);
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
    }
}
