/*
 * Checks tortenia's Networker, through TestClient, against a LobbyServer on a free local port. It
 * covers the connect handshake, requests and answers over the lobby link and over a relay session,
 * the error codes for calls made in the wrong state, and the drops on ping expiry and on a broken
 * stream. The server's one handler reverses the text of packet 90/1 and answers under 90/2 with
 * the same request uid, so each test can recognise its answer by content. xUnit builds a new
 * instance per test, so each test gets its own server, stopped in Dispose.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Server;
using tortenia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// tortenia's Networker against the lobby-server stand-in on a free local port.
    /// </summary>
    public class LobbyServerTests : IDisposable
    {
        private readonly LobbyServer _server = new LobbyServer();
        private readonly int _port;

        public LobbyServerTests()
        {
            // The answer echoes the text back reversed, under the next low id, with the request's uid.
            _server.On(90, 1, (c, po, key) =>
            {
                TextPacket req = new TextPacket();
                // Key 0 marks a lobby-link frame. Any other key is a relay session, whose frames
                // are read with read_relay and answered on that same key.
                Assert.True(0 == key ? req.read(po) : req.read_relay(po));
                c.Send(new TextPacket(req.high, (ushort)(req.low + 1), new string(req.text.Reverse().ToArray()), req.request_uid), key);
            });
            _port = _server.Start(0);
        }

        public void Dispose()
        {
            _server.Stop();
        }

        [Fact]
        public void ConnectRunsTheHandshakeThenTellsTheApp()
        {
            using (TestClient client = new TestClient())
            {
                client.Connect(_port);
                Assert.True(client.Connected);
                Assert.Null(client.Disconnected);
            }
        }

        [Fact]
        public void RequestGetsItsAnswerThroughPopPacket()
        {
            using (TestClient client = new TestClient())
            {
                client.Connect(_port);
                // A long text with a non-ASCII character checks that the text survives the round
                // trip unchanged.
                string text = new string('x', 3000) + "é!";
                Assert.Equal(_e_error.no_error, client.Net.ls_send(new TextPacket(90, 1, text, 7)));
                Assert.Equal(_e_error.no_error, client.Net.ls_send(new TextPacket(90, 1, "abc", 8)));
                // Both answers arrive in send order. The first carries uid 7, low id 1 + 1 = 2,
                // and the reversed long text.
                Assert.True(client.WaitFor(() => 2 == client.Packets.Count));

                TextPacket res = new TextPacket();
                Assert.True(res.read(client.Packets[0]));
                Assert.Equal(new ushort[] { 90, 2, 7 }, new[] { res.high, res.low, res.request_uid });
                Assert.Equal(new string(text.Reverse().ToArray()), res.text);
                Assert.True(res.read(client.Packets[1]));
                Assert.Equal("cba", res.text);
            }
        }

        [Fact]
        public void RelaySessionConnectsCarriesPacketsAndDisconnects()
        {
            using (TestClient client = new TestClient())
            {
                client.Connect(_port);
                // Creating and connecting a session are separate steps; the connect is only
                // confirmed by the event the client records.
                Assert.Equal(_e_error.no_error, client.Net.session_create(42, "127.0.0.1", 7000));
                Assert.Equal(_e_error.no_error, client.Net.session_connect(42, 3));
                Assert.True(client.WaitFor(() => client.Events.Contains("relay connected 42")));

                Assert.Equal(_e_error.no_error, client.Net.session_send(42, new TextPacket(90, 1, "relayed")));
                Assert.True(client.WaitFor(() => client.Events.Contains("relay 42 90/2")));
                long key = 0;
                TextPacket res = new TextPacket();
                // A relay frame carries its session key, which read_relay writes into key: 42
                // here. The text comes back reversed.
                Assert.True(res.read_relay(ref key, client.Packets[0]));
                Assert.Equal(42, key);
                Assert.Equal("deyaler", res.text);

                // session_disconnect returns false here. The event then reports the disconnect
                // with False, and sending afterwards gives relay_no_connected.
                Assert.False(client.Net.session_disconnect(42));
                Assert.True(client.WaitFor(() => client.Events.Contains("relay disconnected 42 False")));
                Assert.Equal(_e_error.relay_no_connected, client.Net.session_send(42, new TextPacket(90, 1, "late")));
            }
        }

        [Fact]
        public void RefusesWhatTorteniaChecks()
        {
            using (TestClient client = new TestClient())
            {
                // The order matters, because each call checks the state left by the calls before
                // it.
                Assert.Equal(_e_error.not_connected, client.Net.ls_send(new TextPacket(90, 1, "early")));
                client.Connect(_port);
                Assert.Equal(_e_error.ER_ALREADY_CONNECT, client.Net.ls_connect());

                // Session 5 does not exist yet, so both connect and send give relay_no_gc. A
                // second create, even with another port, gives relay_already_created.
                Assert.Equal(_e_error.relay_no_gc, client.Net.session_connect(5, 0));
                Assert.Equal(_e_error.relay_no_gc, client.Net.session_send(5, new TextPacket(90, 1, "x")));
                Assert.Equal(_e_error.no_error, client.Net.session_create(5, "127.0.0.1", 7000));
                Assert.Equal(_e_error.relay_already_created, client.Net.session_create(5, "127.0.0.1", 7001));
                Assert.Equal(_e_error.relay_no_connected, client.Net.session_send(5, new TextPacket(90, 1, "x")));
                Assert.Equal(_e_error.no_error, client.Net.session_connect(5, 0));
                Assert.Equal(_e_error.relay_already_connected, client.Net.session_connect(5, 0));
            }
        }

        [Fact]
        public void SilencePastTheAliveExpiryDropsTheConnection()
        {
            // Mobile timings, which the other tests do not use: a ping a second, expiry after 2 s.
            int pings = 0;
            // The handler only counts the pings and never answers them.
            _server.On(packet.HSD_PK_SYSTEM, packet.HSD_PK_ALIVE_PING, (c, po, key) => ++pings);
            using (TestClient client = new TestClient(true))
            {
                client.Net.ls_set_ping_time(true, 1000, 2000);
                client.Connect(_port);
                // 4000 ms leaves room past the 2000 ms expiry.
                Assert.True(client.WaitFor(() => null != client.Disconnected, 4000));
                Assert.Equal(_e_error.ls_disconnect_by_ping, client.Disconnected);
                Assert.True(0 < pings);
            }
        }

        [Fact]
        public void GarbledStreamDropsTheConnection()
        {
            // A bare listener is used instead of LobbyServer, so the bytes written reach the
            // client exactly as they are.
            TcpListener raw = new TcpListener(IPAddress.Loopback, 0);
            raw.Start();
            using (TestClient client = new TestClient())
            {
                client.Net.ls_create("127.0.0.1", ((IPEndPoint)raw.LocalEndpoint).Port);
                Assert.Equal(_e_error.no_error, client.Net.ls_connect());
                using (TcpClient peer = raw.AcceptTcpClient())
                {
                    // A frame length below the 10-byte header can only be a broken stream.
                    peer.GetStream().Write(new byte[] { 4, 0, 0, 0 }, 0, 4);
                    // The peer stays open while the test waits, so the drop comes from the bytes
                    // read, not from a closed socket.
                    Assert.True(client.WaitFor(() => null != client.Disconnected));
                    Assert.Equal(_e_error.except_OnRecv_func, client.Disconnected);
                }
            }
            raw.Stop();
        }
    }
}
