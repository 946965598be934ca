using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Server;
using tortenia;

// The game has one Unity player and one lobby link a process: test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The tests' player keeps its PlayerPrefs in a folder of its own, as StartTests give AlraNo.exe one: a login
    /// that the game saved on this machine would make the login scene log in by itself and take over the lobby link.
    /// </summary>
    internal static class PlayerData
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepApart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
            AppDomain.CurrentDomain.DomainUnload += (o, e) =>
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            };
        }
    }

    /// <summary>
    /// The app side of tortenia for the tests: records what Networker hands to callback_app and
    /// pumps PopPacket the way the game's update loop does.
    /// </summary>
    public class TestClient : callback_app, IDisposable
    {
        public readonly Networker Net = new Networker();
        public bool Connected;
        public _e_error? Disconnected;
        public readonly List<string> Events = new List<string>();
        public readonly List<PacketObject> Packets = new List<PacketObject>();
        private readonly HashSet<int> _taken = new HashSet<int>();

        public TestClient(bool is_mobile_ = false)
        {
            Net.Initialize(this, is_mobile_, true);
        }

        public void Connect(int port_)
        {
            Net.ls_create("127.0.0.1", port_);
            Assert(_e_error.no_error == Net.ls_connect(), "ls_connect");
            DateTime wall = DateTime.UtcNow;
            // A miss names what the link saw: tortenia's error logs and a disconnect, or none when no answer came; and where
            // it waits: the handler's state, the answer's bytes unread on the socket, whether the request was scrambled and
            // left, the server end's and its listener's queues, the busy pool workers, the clock.
            if (!WaitFor(() => Connected))
                Assert(false, "connected (disconnect: " + (Disconnected?.ToString() ?? "none") + "; events: " + string.Join(" | ", Events) + "; " + Waiting(wall) + ")");
        }

        private string Waiting(DateTime wall_)
        {
            const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
            object ls = typeof(Networker).GetField("_ls", Own).GetValue(Net);
            Socket socket = (Socket)ls.GetType().GetField("_socket", Own).GetValue(ls);
            ThreadPool.GetAvailableThreads(out int free, out int ports);
            ThreadPool.GetMaxThreads(out int all, out ports);
            return "state " + ((state)ls.GetType().GetField("_state", Own).GetValue(ls)).get_state() + ", socket connected " + socket?.Connected + " unread " + socket?.Available
                + ", request scrambled " + ((HSSendBuffer)ls.GetType().GetField("_hs_send", Own).GetValue(ls)).lpPacket.Count + " unsent " + ((ArrayList)ls.GetType().GetField("_send_buf", Own).GetValue(ls)).Count
                + " sending " + ls.GetType().GetField("_sending", Own).GetValue(ls) + ", " + ServerSide(socket) + ", busy pool workers " + (all - free) + ", wall ms " + (int)(DateTime.UtcNow - wall_).TotalMilliseconds;
        }

        // The server's end of the link in the kernel's table, its send and receive queues (bytes the server didn't read
        // yet), and its listener's (the links not accepted yet).
        private static string ServerSide(Socket socket_)
        {
            if (true != socket_?.Connected)
                return "server end none";
            string client = ":" + ((IPEndPoint)socket_.LocalEndPoint).Port.ToString("X4"), server = ":" + ((IPEndPoint)socket_.RemoteEndPoint).Port.ToString("X4");
            string end = "server end not found", listener = "listener not found";
            foreach (string line in File.ReadAllLines("/proc/net/tcp"))
            {
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f[1].EndsWith(server) && f[2].EndsWith(client))
                    end = "server end state " + f[3] + " queues " + f[4];
                else if (f[1].EndsWith(server) && "0A" == f[3])
                    listener = "listener queues " + f[4];
            }
            return end + ", " + listener;
        }

        public bool WaitFor(Func<bool> done_, int timeout_ms_ = 3000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done_())
            {
                if (timeout_ms_ < sw.ElapsedMilliseconds)
                    return false;
                if (!Net.PopPacket())
                    System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        // The first relayed packet of T's ids that the test didn't take yet, as the game reads a relayed one.
        public T Take<T>() where T : pk_encoder, new()
        {
            T packet = new T();
            for (int i = 0; i < Packets.Count; i++)
            {
                byte[] bytes = Packets[i].GetBytes();
                long key = 0;
                if (!_taken.Contains(i) && BitConverter.ToUInt16(bytes, 2) == packet.high && BitConverter.ToUInt16(bytes, 4) == packet.low && _taken.Add(i))
                {
                    Xunit.Assert.True(packet.read_relay(ref key, Packets[i]));
                    return packet;
                }
            }
            return null;
        }

        public T Next<T>() where T : pk_encoder, new()
        {
            T found = null;
            Xunit.Assert.True(WaitFor(() => null != (found = Take<T>()), 10000), typeof(T).Name);
            return found;
        }

        private static void Assert(bool ok_, string what_)
        {
            if (!ok_)
                throw new Exception("failed: " + what_);
        }

        public void Dispose()
        {
            Net.ls_disconnect();
            Net.Terminate();
        }

        public void OnConnected() { Connected = true; }
        public bool OnRecved(ushort hv_, ushort lv_, PacketObject data_) { Packets.Add(data_); return true; }
        public void OnDisconnected(_e_error err_, string log_) { Connected = false; Disconnected = err_; }
        public void OnRecvedError(ushort err_code_, PacketObject data_) { Events.Add("error " + err_code_); }
        public bool OnRelayConnected(long gc_key_) { Events.Add("relay connected " + gc_key_); return true; }
        public bool OnRelayRecved(long gc_key_, ushort hv_, ushort lv_, PacketObject data_) { Events.Add("relay " + gc_key_ + " " + hv_ + "/" + lv_); Packets.Add(data_); return true; }
        public void OnRelayDisconnected(long gc_key_, bool is_close_socket_) { Events.Add("relay disconnected " + gc_key_ + " " + is_close_socket_); }
        public void OnErrorLog(string log_) { Events.Add("error log " + log_); }
        public void OnPacketLog(string log_) { }
        public void OnPauseEnd(long pause_index_) { }
    }

    /// <summary>
    /// A packet with one string, for requests and answers alike.
    /// </summary>
    public class TextPacket : pk_encoder
    {
        public string text = "";

        public TextPacket() { }

        public TextPacket(ushort high_, ushort low_, string text_, ushort request_uid_ = 0)
        {
            set(high_, low_, request_uid_);
            text = text_;
        }

        public override bool ReadContent(byte[] buff, ref int index) { return read_wstring(ref text, buff, ref index); }
        public override bool WriteContent(System.Collections.ArrayList buffer) { return write_wstring(buffer, text); }
    }

    /// <summary>
    /// Plays the Unity stand-in's frames, as the player does (NetworkHub's SocketLifeCycle pops packets and
    /// runs their handlers; UniTask goes on), until done or the time is up.
    /// </summary>
    internal static class Frames
    {
        public static bool PlayUntil(Func<bool> done, int timeoutMs = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < timeoutMs)
            {
                UnityEngine.StandIn.Player.PlayFrame();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        // Takes the lobby link down as a logout does and plays until its reset has ended with the ConnectMessage it
        // publishes last: a reset still under way would clear the next test's requests and drop its new link.
        public static void Disconnect()
        {
            bool reset = false;
            using (NetworkHub.Messenger.Subscribe<NetworkMessages.ConnectMessage>(m => reset = true))
            {
                NetworkHub.StartConnecting();
                Xunit.Assert.True(PlayUntil(() => reset));
            }
        }
    }

    /// <summary>
    /// The servers a started lobby (AlraNo.exe) talks to, on free local ports, keeping their world and the lobby's
    /// PlayerPrefs in a folder of the test's own that goes with it.
    /// </summary>
    public abstract class StartedServers : IDisposable
    {
        protected readonly string _dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        protected readonly World _world;
        protected readonly Server.ApiServer _api;
        protected readonly Server.LobbyServer _ls;

        protected StartedServers()
        {
            Directory.CreateDirectory(_dir);
            _world = World.Load(Path.Combine(_dir, "state.json"));
            _api = Server.Program.StartServers(_world, 0, 0, out _ls);
        }

        public void Dispose()
        {
            _api.Stop();
            _ls.Stop();
            try
            {
                Directory.Delete(_dir, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
