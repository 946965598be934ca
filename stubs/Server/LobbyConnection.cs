// Stand-in for the game's lobby server (LS): one client connection, framed and scrambled by tortenia's own classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using tortenia;

namespace Server
{
    public class LobbyConnection
    {
        private readonly LobbyServer _server;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly HSSendBuffer _send = new HSSendBuffer();
        private readonly HSRecvBuffer _recv = new HSRecvBuffer();

        /// <summary>
        /// Open relay sessions: remote key (used by the client) to the client's session key.
        /// </summary>
        public readonly Dictionary<long, long> Relays = new Dictionary<long, long>();

        /// <summary>
        /// The account logged in on this connection (null before the login).
        /// </summary>
        public Account Account;

        public LobbyConnection(LobbyServer server_, TcpClient client_)
        {
            _server = server_;
            _client = client_;
            _client.NoDelay = true;
            _stream = client_.GetStream();
            _send.InitBuf();
            _recv.InitBuf();
        }

        /// <summary>
        /// Sends packet_ to the client, as a relayed packet of that session when relay_key_ is a
        /// remote key.
        /// </summary>
        public bool Send(pk_encoder packet_, long relay_key_ = 0)
        {
            ArrayList buf = new ArrayList();
            if (0 != relay_key_)
            {
                long gc_key;
                if (!Relays.TryGetValue(relay_key_, out gc_key) || !packet_.relay_write(gc_key, buf))
                    return false;
            }
            else if (!packet_.write(buf))
            {
                return false;
            }
            byte[] frame = (byte[])buf.ToArray(typeof(byte));
            try
            {
                lock (_send)
                {
                    if (!_send.ScramblePacket(frame, (uint)frame.Length))
                        return false;
                    byte[] data = (byte[])_send.lpPacket.ToArray(typeof(byte));
                    _stream.Write(data, 0, data.Length);
                }
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        /// <summary>
        /// Tells the client that the game server closed the relay session of remote_key_.
        /// </summary>
        public void CloseRelay(long remote_key_)
        {
            long gc_key;
            if (Relays.TryGetValue(remote_key_, out gc_key) && Relays.Remove(remote_key_))
                Send(new s_pk_low_close(gc_key));
        }

        public void Close()
        {
            _client.Close();
        }

        /// <summary>
        /// Answers the secret-number request, unscrambled, and then scrambles both ways with the
        /// numbers sent (the client takes words 0, 1, 2, 7 to receive and 3 to 6 to send).
        /// </summary>
        internal void StartScramble()
        {
            MPSC_SecretNumRes res = new MPSC_SecretNumRes();
            Random rnd = new Random();
            for (int i = 0; i < res.dwSecretNum.Length; ++i)
                res.dwSecretNum[i] = (uint)rnd.Next(1, int.MaxValue);
            lock (_send)
            {
                Send(res);
                uint[] n = res.dwSecretNum;
                _send.SetState(n[0], n[1], n[2], n[7]);
                _recv.SetState(n[3], n[4], n[5], n[6]);
            }
        }

        internal void ReadLoop()
        {
            List<byte> pending = new List<byte>();
            byte[] unit = new byte[4096];
            try
            {
                int read;
                while (0 < (read = _stream.Read(unit, 0, unit.Length)))
                {
                    for (int i = 0; i < read; ++i)
                        pending.Add(unit[i]);
                    _recv.ClearRecvData();
                    _recv.AddRecvData(pending.ToArray());
                    int used;
                    while (0 < (used = _recv.EndReadWaiting()))
                    {
                        pending.RemoveRange(0, used);
                        OnFrame((byte[])_recv.recvPacketData.ToArray(typeof(byte)));
                    }
                    if (0 > used)
                        break;
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.IO.IOException || ex is ObjectDisposedException))
                    Console.WriteLine("LS: " + ex);
            }
            Close();
            _server.Remove(this);
        }

        /// <summary>
        /// Frame header: length, high, low, request uid, type (1 = relayed, with the remote key at
        /// byte 10), delay flag.
        /// </summary>
        private void OnFrame(byte[] frame_)
        {
            PacketObject po = new PacketObject(_e_pk_event.recv_packet);
            po.SetBytes(frame_, frame_.Length);
            ushort high = BitConverter.ToUInt16(frame_, 2);
            ushort low = BitConverter.ToUInt16(frame_, 4);
            long relay_key = 0 != frame_[8] ? BitConverter.ToInt64(frame_, 10) : 0;
            _server.Dispatch(this, high, low, po, relay_key);
        }
    }
}
