// Stand-in for the game's lobby server (LS): accepts tortenia connections on 127.0.0.1 and answers by (high, low) id.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using tortenia;

namespace Server
{
    /// <summary>
    /// Answers the secret-number handshake, alive pings and relay open/close itself; every other
    /// packet goes to the handler registered for its (high, low) id with On. relay_key_ is 0 for
    /// a packet to the LS and the session's remote key for one relayed to a game server.
    /// </summary>
    public class LobbyServer
    {
        public delegate void Handler(LobbyConnection from_, PacketObject packet_, long relay_key_);

        private readonly Dictionary<uint, Handler> _handlers = new Dictionary<uint, Handler>();
        private readonly List<LobbyConnection> _connections = new List<LobbyConnection>();
        private TcpListener _listener;
        private long _next_remote_key = 1000;

        public LobbyServer()
        {
            On(packet.HSD_PK_SYSTEM, packet.HSD_PK_REQ_SECRET_NUM, (c, po, key) => c.StartScramble());
            On(packet.HSD_PK_SYSTEM, packet.HSD_PK_RPT_CL_SECRET, (c, po, key) => { });
            On(packet.HSD_PK_SYSTEM, packet.HSD_PK_ALIVE_PING, (c, po, key) => c.Send(new HSD_AlivePing()));
            On(packet.HSD_PK_SYSTEM, packet.HSD_PK_APP_BACKGROUND_REQ, (c, po, key) => { });
            On(packet.HSD_PK_RELAY, packet.HSD_PK_RELAY_CONNECT_TO_LS, OnRelayConnect);
            On(packet.HSD_PK_RELAY, packet.HSD_PK_RELAY_CLOSE, OnRelayClose);
            On(packet.HSD_PK_CONN, packet.HSD_PK_Turn_Ping_INFO, (c, po, key) => { });
        }

        /// <summary>
        /// Registers (or replaces) the answer to packet high_/low_.
        /// </summary>
        public void On(int high_, int low_, Handler handler_)
        {
            lock (_handlers)
            {
                _handlers[((uint)high_ << 16) | (ushort)low_] = handler_;
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:port_ (0 = a free port) and returns the port.
        /// </summary>
        public int Start(int port_)
        {
            _listener = new TcpListener(IPAddress.Loopback, port_);
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_connections)
            {
                foreach (LobbyConnection c in _connections.ToArray())
                    c.Close();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    LobbyConnection c = new LobbyConnection(this, _listener.AcceptTcpClient());
                    lock (_connections)
                    {
                        _connections.Add(c);
                    }
                    new Thread(c.ReadLoop) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // Stop came before the next accept.
            }
        }

        /// <summary>
        /// The connections logged in as user_no_, for the packets a server pushes to a user.
        /// </summary>
        public List<LobbyConnection> ConnectionsOf(long user_no_)
        {
            lock (_connections)
            {
                return _connections.FindAll(c => null != c.Account && c.Account.user_no == user_no_);
            }
        }

        internal void Remove(LobbyConnection c_)
        {
            lock (_connections)
            {
                _connections.Remove(c_);
            }
        }

        internal void Dispatch(LobbyConnection from_, ushort high_, ushort low_, PacketObject packet_, long relay_key_)
        {
            Handler handler;
            lock (_handlers)
            {
                _handlers.TryGetValue(((uint)high_ << 16) | low_, out handler);
            }
            if (handler == null)
                Console.WriteLine("LS: no answer for " + high_ + "/" + low_);
            else
                handler(from_, packet_, relay_key_);
        }

        private void OnRelayConnect(LobbyConnection from_, PacketObject packet_, long relay_key_)
        {
            s_pk_low_connect_to_ls req = new s_pk_low_connect_to_ls();
            if (!req.read(packet_))
                return;
            long remote_key = Interlocked.Increment(ref _next_remote_key);
            from_.Relays[remote_key] = req._key;
            from_.Send(new s_pk_low_connect_res(req._key, remote_key));
        }

        private void OnRelayClose(LobbyConnection from_, PacketObject packet_, long relay_key_)
        {
            s_pk_low_close req = new s_pk_low_close();
            if (!req.read(packet_))
                return;
            // The client closes with the remote key, or with its own key when it refuses a session.
            from_.Relays.Remove(req._key);
            foreach (KeyValuePair<long, long> it in from_.Relays)
            {
                if (it.Value == req._key)
                {
                    from_.Relays.Remove(it.Key);
                    break;
                }
            }
        }
    }
}
