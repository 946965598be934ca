/*
 * Runs one TCP client connection. It resolves the server address, connects asynchronously,
 * exchanges secret numbers with the server, and then moves scrambled packets in both directions.
 * Socket callbacks run off the main thread, so what they produce (received packets, connect and
 * disconnect events, error logs) is queued in _just_received. The main loop drains that queue with
 * PopPacket, which hands each item to the callback_app or callback_net handlers. Outgoing packets
 * go through SendData, are scrambled by _hs_send and appended to _send_buf, and Send keeps at most
 * one SendAsync outstanding, with OnSend starting the next chunk. init must run before Connect,
 * and UpdatePingCheck must be called regularly to send alive pings and to drop a connection whose
 * receive side has gone quiet.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

// low-level
namespace tortenia
{
	/// <summary>
	/// The state goes to connecting in Connect, to connected only in OnSecretNumRes, and is cleared
	/// through reset in Disconnect; most entry points check it first.
	/// </summary>
	class ls_handler
	{
		/// <summary>
		/// _app gets events when PopPacket dispatches them; _net is told of disconnects at once and
		/// gets relay traffic from process_packet.
		/// </summary>
		private callback_app _app;
		private callback_net _net;
		/// <summary>
		/// Replaced on every Connect; the callbacks compare their sender against it so completions
		/// from an earlier socket are ignored.
		/// </summary>
		protected Socket _socket;

		/// <summary>
		/// Scramble state for each direction; OnSecretNumRes sets both, and reset reinitialises
		/// both.
		/// </summary>
		private HSSendBuffer _hs_send;
		/// <summary>
		/// True while a SendAsync is outstanding; Send returns without sending while it is set, and
		/// OnSend clears it.
		/// </summary>
		protected bool _sending;
		private HSRecvBuffer _hs_recv;
		/// <summary>
		/// Count of bytes left in _recv_buf after the last parse; Receive subtracts it from the
		/// read size so pending and new bytes together fit in one buffer.
		/// </summary>
		protected int _remian_recv_size;

		private int _thread_id;

		private sv_info _sv_info = new sv_info();

		private state _state = new state();

		/// <summary>
		/// Scratch buffer that send_ScramblePacket fills; only its first szSentSize bytes are
		/// copied into _send_buf.
		/// </summary>
		protected byte[] _send_encripted = new byte[option.Init_Buffer_Size];
		/// <summary>
		/// Scrambled bytes waiting to be sent, in order; OnSend removes from the front whatever the
		/// socket accepted. Appends and trims take a lock on it.
		/// </summary>
		protected ArrayList _send_buf = new ArrayList();

		/// <summary>
		/// Holds one parsed packet as copied out by recv_EndReadWaiting; its first two bytes are
		/// read as the packet size.
		/// </summary>
		protected byte[] _recv_decripted = new byte[option.Init_Buffer_Size];
		/// <summary>
		/// Target of each ReceiveAsync; new bytes are copied from here into _recv_buf.
		/// </summary>
		protected byte[] _recv_unit = new byte[option.Init_Buffer_Size];
		/// <summary>
		/// Received bytes not yet consumed as whole packets; recv_EndReadWaiting removes consumed
		/// bytes from the front.
		/// </summary>
		protected ArrayList _recv_buf = new ArrayList();

		/// <summary>
		/// Last time an alive ping was sent and last time data arrived; UpdatePingCheck compares
		/// the current time against both.
		/// </summary>
		private DateTime _real_send_last_ping_time = DateTime.Now;
		private DateTime _real_recv_last_ping_time = DateTime.Now;
		protected bool _check_alive = true;
		/// <summary>
		/// Selects the mobile or non-mobile ping intervals from option.
		/// </summary>
		protected bool _is_mobile = true;

		/// <summary>
		/// Lock that serialises Disconnect so two callers cannot tear the socket down at the same
		/// time.
		/// </summary>
		public object _cs = new object();
		/// <summary>
		/// Hand-off from socket callback threads to the main thread; every access takes a lock on
		/// the queue itself.
		/// </summary>
		protected Queue<PacketObject> _just_received = new Queue<PacketObject>(64);

		public bool check_alive()
		{
			return _check_alive;
		}

		public void set_sv_info(string ip_, int port_, bool is_dns_ = false)
		{
			_sv_info.set(ip_, port_, is_dns_);
		}

		/// <summary>
		/// Resolves _sv_info._ip through DNS and picks one address by family: IPv4 then IPv6 when
		/// option.is_use_ip4_first() is true, IPv6 then IPv4 otherwise. A lookup exception is
		/// logged and treated like an empty result.
		/// </summary>
		private _e_error get_ip_address_for_dns(ref IPAddress ipaddr)
		{
			IPAddress[] addresses = null;
			try
			{
				addresses = System.Net.Dns.GetHostAddresses(_sv_info._ip);
			}
			catch (Exception ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "GetHostAddresses func error. domain:" + _sv_info._ip + " err:" + ex.ToString()));
			}
			if (addresses == null || addresses.Count() == 0)
			{
				return _e_error.except_domain_to_ip_fail;
			}

			// This branch also records the chosen address as text in _sv_info._ip_addr, which
			// later error messages print.
			if (option.is_use_ip4_first())
			{
				foreach (IPAddress ptr_addr in addresses)
				{
					if (ptr_addr.AddressFamily == AddressFamily.InterNetwork)
					{
						ipaddr = ptr_addr;
						_sv_info._ip_addr = ptr_addr.ToString();
						return _e_error.no_error;
					}
				}
				foreach (IPAddress ptr_addr in addresses)
				{
					if (ptr_addr.AddressFamily == AddressFamily.InterNetworkV6)
					{
						ipaddr = ptr_addr;
						_sv_info._ip_addr = ptr_addr.ToString();
						return _e_error.no_error;
					}
				}
			}
			else
			{
				foreach (IPAddress ptr_addr in addresses)
				{
					if (ptr_addr.AddressFamily == AddressFamily.InterNetworkV6)
					{
						ipaddr = ptr_addr;
						return _e_error.no_error;
					}
				}
				foreach (IPAddress ptr_addr in addresses)
				{
					if (ptr_addr.AddressFamily == AddressFamily.InterNetwork)
					{
						ipaddr = ptr_addr;
						return _e_error.no_error;
					}
				}
			}
			
			// Reached only when no address is IPv4 or IPv6; every resolved address is logged with
			// its index and family before failing.
			int index = 0;
			foreach (IPAddress ptr_addr in addresses)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "dns:" + _sv_info._ip + " ip:" + index.ToString() + " ip:" + ptr_addr.ToString() + " type:" + ptr_addr.AddressFamily.ToString()));
				++index;
			}

			return _e_error.except_domain_to_ip_fail;
		}

		/// <summary>
		/// Non-DNS path: parses _sv_info._ip as a literal address. A parse failure is logged and
		/// leaves ipaddr as passed in, so with the null from Connect the method returns
		/// except_get_ip_address_func.
		/// </summary>
		private _e_error get_ip_address(ref IPAddress ipaddr)
		{
			if (_sv_info._is_dns) {
				return get_ip_address_for_dns(ref ipaddr);
			}
			
			try
			{
				_sv_info._ip_addr = _sv_info._ip;
				ipaddr = IPAddress.Parse(_sv_info._ip);
			}
			catch (Exception e)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "get_ip_address IPAddress.Parse func error. ip:" + _sv_info._ip + " err:" + e.ToString()));
			}
			if (ipaddr != null) 
			{
				return _e_error.no_error;
			}
			return _e_error.except_get_ip_address_func;
		}

		/// <summary>
		/// Must run before Connect: it stores the callbacks and creates both scramble buffers,
		/// which reset and the send and receive paths use.
		/// </summary>
		public void init(callback_app app_, callback_net net_, bool is_mobile_, bool check_alive_)
		{
			_app = app_;
			_net = net_;
			_is_mobile = is_mobile_;
			_check_alive = check_alive_;

			_hs_recv = new HSRecvBuffer();
			_hs_recv.InitBuf();

			_hs_send = new HSSendBuffer();
			_hs_send.InitBuf();

			_thread_id = System.Threading.Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// Returns every per-connection buffer, flag and timer to its starting value and clears
		/// _state; called from Disconnect under _cs, so a later Connect starts fresh.
		/// </summary>
		private void reset()
		{
			_socket = null;
			_hs_recv.InitBuf();
			_recv_buf.Clear();
			_remian_recv_size = 0;

			_hs_send.InitBuf();
			_send_buf.Clear();
			_sending = false;

			_real_send_last_ping_time = DateTime.Now;
			_real_recv_last_ping_time = DateTime.Now;

			_state.clear();
		}

		protected int get_received_cnt()
		{
			lock (_just_received)
			{
				return _just_received.Count;
			}
		}

		/// <summary>
		/// Returns null when the queue is empty instead of letting Dequeue throw.
		/// </summary>
		protected PacketObject pop_received()
		{
			lock (_just_received)
			{
				if (0 < _just_received.Count)
				{
					return _just_received.Dequeue();
				}
			}
			return null;
		}

		public void push_received(PacketObject obj_)
		{
			lock (_just_received)
			{
				_just_received.Enqueue(obj_);
			}
		}

		public void clearReceived()
		{
			lock( _just_received)
			{
				 _just_received.Clear();
			}
		}

		//status-returner
		public bool is_connected()
		{
			return _state.is_connected();
		}

		//method
		public _e_error Connect()
		{
			// Only a handler in the none state may connect; a call while connecting or connected
			// is rejected and logged.
			if (_state.get_state() != _e_state.none)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "already connect call."));
				return _e_error.ER_ALREADY_CONNECT;
			}

			// The receive timer is reset before entering connecting, because UpdatePingCheck
			// applies its expire check while connecting too and would otherwise measure from an
			// old timestamp.
			ResetRecvPingTime();
			_state.set_state(_e_state.connecting);
			try
			{
				IPAddress ipAddr = null;
				_e_error errType;
				if ((errType = get_ip_address(ref ipAddr)) != _e_error.no_error)
				{
					throw new CustomException("get_ip_address error. err:" + errType.ToString() + ", server:" + _sv_info._ip);
				}
				
				_socket = new Socket(ipAddr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

				SocketAsyncEventArgs connArg = new SocketAsyncEventArgs();
				connArg.RemoteEndPoint = new IPEndPoint(ipAddr, _sv_info._port);
				connArg.Completed += new EventHandler<SocketAsyncEventArgs>(OnConnect);

				// ConnectAsync returns false when it finished synchronously; Completed is not
				// raised then, so OnConnect is called here on success.
				if (false == _socket.ConnectAsync(connArg))
				{
					if (connArg.SocketError == SocketError.Success)
					{
						OnConnect(_socket, connArg);
					}
					else
					{
						throw new CustomException("Socket ConnectAsync return false., server:" + _sv_info._ip + ", IP:" + ipAddr.ToString() + ", ipAddrFamily:" + ipAddr.AddressFamily.ToString() + ", ex:" + connArg.SocketError.ToString());
					}
				}
			}
			catch (CustomException ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "Connect exception ex:" + ex.Message));
				// Disconnect clears the state, so Connect can be called again after a failure.
				Disconnect(_e_error.except_Connect_func, ex.Message);
				return _e_error.except_Connect_func;
			}
			catch (SocketException ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "Connect exception ex:" + ex.Message));
				Disconnect(_e_error.except_Connect_func, ex.Message);
				return _e_error.except_Connect_func;
			}
			return _e_error.no_error;
		}

		/// <summary>
		/// Tears down the socket and queues an ls_disconnect event carrying disconnectedType as its
		/// first parameter and lasterror as its log text. Returns false and does nothing in the
		/// none state, so repeated calls from several failure paths are harmless.
		/// </summary>
		public bool Disconnect(_e_error disconnectedType, string lasterror = "")
		{
			lock (_cs)
			{
				if (_state.get_state() == _e_state.none)
					return false;
					
				if (_socket != null)
				{
					try
					{
	                    // Shutdown can throw on a socket that never connected; the error is logged
	                    // and Close still runs.
	                    _socket.Shutdown(SocketShutdown.Both);
	                }
	                catch(Exception ex)
	                {
	                    push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "Network::Disconnect(int) shutdown exception : " + ex.ToString()));
	                }
					_socket.Close();
				}
				reset();

				push_received(new PacketObject(_e_pk_event.ls_disconnect, 0, (int)disconnectedType, lasterror));
				// _net is notified at once on the calling thread, while the app learns of the
				// disconnect only when PopPacket reaches the queued event.
				_net.OnLSDisconnected();
			}
			return true;
		}

		private void recv_SetState(uint dwState1, uint dwState2, uint dwState3, uint dwState4)
		{
			_hs_recv.SetState(dwState1, dwState2, dwState3, dwState4);
		}

		private void send_SetState(uint dwState1, uint dwState2, uint dwState3, uint dwState4)
		{
			_hs_send.SetState(dwState1, dwState2, dwState3, dwState4);
		}

		// main thread (call)
		public void UpdatePingCheck(DateTime cur_date_, bool app_pause_)
		{
			// Runs only while connecting or connected and not paused. Example: with a send
			// interval of 5000 ms and 5200 ms since the last ping, a ping is sent and the timer
			// restarts; a negative elapsed time, from a clock moving back, also sends at once.
			if (!_state.is_state(_e_state.connecting | _e_state.connected))
				return;

			if (app_pause_)
				return;

			///////////////////////////////////////////////////////////
			DateTime client_send_time = cur_date_;
			// Pings go out only after the handshake, since send refuses anything before the
			// connected state.
			if (_state.is_connected())
			{
				double elapsedMs = (client_send_time - _real_send_last_ping_time).TotalMilliseconds;
				if (0 > elapsedMs || option.get_real_send_ping_time(_is_mobile) <= elapsedMs)
				{
					_real_send_last_ping_time = client_send_time;
					HSD_AlivePing ping_send = new HSD_AlivePing();
					send(ping_send);
				}
			}
			///////////////////////////////////////////////////////////
			if (check_alive())
			{
				// The expire check also runs while connecting, so a handshake that never gets data
				// times out. A negative elapsed time restarts the timer instead of counting as
				// expired.
				double elapsedMs = (cur_date_ - _real_recv_last_ping_time).TotalMilliseconds;
				if (0 > elapsedMs)
				{
					ResetRecvPingTime();
					return;
				}

				if (option.get_real_expire_ping_time(_is_mobile) < elapsedMs)
				{
					push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "disconnected by alive ping(elapsedMs/maxMs: " + elapsedMs + "/" + option.get_real_expire_ping_time(_is_mobile) + ", isMobile:" + _is_mobile + ")"));
					Disconnect(_e_error.ls_disconnect_by_ping);
				}
			}
		}

		//message push
		private _e_error Send()
		{
			// Starts one SendAsync for the front of _send_buf. Its callers, SendData and OnSend,
			// hold the _send_buf lock. Unlike the public send methods it also works while
			// connecting, which lets the secret number request go out during the handshake.
			if (!_state.is_state(_e_state.connecting | _e_state.connected))
				return _e_error.not_connected;

			if (0 < _send_buf.Count)
			{
				//이전 send 상태가 없어질때까지 대기한다.
				if (_sending)
					return _e_error.no_error;

				try
				{
					_sending = true;
					// The whole queue is copied to an array but only nSendSize bytes are sent;
					// with 100 bytes waiting, nSendSize is 100, and a queue longer than
					// Init_Buffer_Size goes out over later OnSend rounds.
					int nSendSize = Math.Min(_send_buf.Count, option.Init_Buffer_Size);
					SocketAsyncEventArgs sendArg = new SocketAsyncEventArgs();
					sendArg.SetBuffer((byte[])_send_buf.ToArray(typeof(byte)), 0, nSendSize);
					sendArg.UserToken = _socket;
					sendArg.Completed += new EventHandler<SocketAsyncEventArgs>(OnSend);
					// On synchronous completion Completed is not raised, so OnSend runs here, and
					// it can call Send again while this call is still on the stack.
					if (false == _socket.SendAsync(sendArg))
					{
						if (sendArg.SocketError == SocketError.Success)
						{
							OnSend(_socket, sendArg);
						}
						else
						{
							throw new CustomException("Socket SendAsync Error:" + sendArg.SocketError.ToString());
						}
					}
				}
				catch (System.Exception e)
				{
					// Clearing the flag lets a later Send try again.
					_sending = false;
					push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "Send func error. err:" + e.ToString()));
					return _e_error.except_Send_func;
				}
			}

			return _e_error.no_error;
		}

		/// <summary>
		/// Completion of ConnectAsync. Ignores callbacks for a replaced socket or when the state
		/// has left connecting, for example after a Disconnect. On success it starts the first
		/// Receive with is_first true, which also sends the secret number request; any failure
		/// disconnects with except_OnConnect_func.
		/// </summary>
		void OnConnect(object sender, SocketAsyncEventArgs e)
		{
			try
			{
				Socket sk = (Socket)sender;
				if (_socket != sk)
				{
					push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "[OnConnect] not match socket !! this:" + (_socket == null ? "null" : _socket.Handle.ToString()) + ", other:" + sk.Handle.ToString()));
					return;
				}
				if(!_state.is_state(_e_state.connecting))
				{
					return;
				}

				EndPoint residualEndPoint = e.RemoteEndPoint;
					
				if (_socket.Connected)
				{
					SocketAsyncEventArgs recvArg = new SocketAsyncEventArgs();
					recvArg.UserToken = _socket;
					recvArg.Completed += new EventHandler<SocketAsyncEventArgs>(OnReceive);

					_e_error errType;
					if ((errType = Receive(_socket, recvArg, true)) != _e_error.no_error)
					{
						throw new CustomException("OnConnect Receive func Error. err:" + errType.ToString() + ", IP:" + residualEndPoint.ToString() + ", ipAddrFamily:" + residualEndPoint.AddressFamily.ToString());
					}
				}
				else
				{
					throw new CustomException("Networker::OnConnect Error(Error:" + e.SocketError.ToString() + "), IP:" + residualEndPoint.ToString() + ", ipAddrFamily:" + residualEndPoint.AddressFamily.ToString());
				}
			}
			catch(CustomException ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, ex.Message == null ? "OnConnect throw" : ex.Message));
				Disconnect(_e_error.except_OnConnect_func, ex.Message == null ? "OnConnect throw" : ex.Message);
			}
		}

		/// <summary>
		/// Completion of SendAsync. Under the _send_buf lock it clears _sending, drops the bytes
		/// the socket took and calls Send to continue with the rest. A closed socket or zero bytes
		/// transferred counts as failure and disconnects; the message includes the server address
		/// only while connecting.
		/// </summary>
		void OnSend(object sender, SocketAsyncEventArgs e)
		{
            Socket sk = (Socket)sender;
			if(_socket != sk)
			{
				return;
			}
			try
			{
				if (sk.Connected && 0 < e.BytesTransferred)
				{
					lock (_send_buf)
					{
						_sending = false;
						_send_buf.RemoveRange(0, e.BytesTransferred);
						_e_error errType;
						if ((errType = Send()) != _e_error.no_error)
						{
							throw new CustomException("OnSend Send func Error. err:" + errType.ToString());
						}
					}
				}
				else
				{
					if(_state.is_state(_e_state.connecting))
					{
						throw new CustomException("OnSend Error(Error:" + e.SocketError.ToString() + ", SentBytes:" + e.BytesTransferred.ToString() + ", state:" + _state.get_state() + " sv:" + _sv_info._ip + " ip:port:" + _sv_info._ip_addr + ":" + _sv_info._port + ")");
					}
					else
					{
						throw new CustomException("OnSend Error(Error:" + e.SocketError.ToString() + ", SentBytes:" + e.BytesTransferred.ToString() + ", state:" + _state.get_state() + ")");
					}
				}
			}
			catch (CustomException ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, ex.Message == null ? "OnSend throw" : ex.Message));
				Disconnect(_e_error.except_OnSend_func);
			}
		}

		/// <summary>
		/// Completion of ReceiveAsync. Appends the new bytes to _recv_buf and restarts the receive
		/// timer. It then queues every complete packet as recv_packet for the main thread and
		/// issues the next receive with the same SocketAsyncEventArgs.
		/// </summary>
		void OnReceive(object sender, SocketAsyncEventArgs e)
		{
            Socket sk = (Socket)sender;
			if(_socket != sk)
			{
				return;
			}
			try
			{
				if (sk.Connected && 0 < e.BytesTransferred)
				{
					recv_AddReadSize(_recv_unit, (uint)e.BytesTransferred);
					ResetRecvPingTime();

					int read_size = 0;
					// recv_EndReadWaiting returns a positive length for each complete packet, zero
					// when more bytes are needed, and a negative code on a parse error; the loop
					// stops on either of the last two.
					while (0 < (read_size = recv_EndReadWaiting(_recv_decripted)))
					{
                        // The packet's own first two bytes give its size, which limits what
                        // SetBytes takes from the shared buffer.
                        ushort ushPacketSize = BitConverter.ToUInt16(_recv_decripted, 0);
						PacketObject pk_obj = new PacketObject(_e_pk_event.recv_packet);
						pk_obj.SetBytes(_recv_decripted, ushPacketSize);
						push_received(pk_obj);
					}

					// Leftover bytes are a partial packet; their count shrinks the next receive.
					if (0 == _recv_buf.Count)
						_remian_recv_size = 0;
					else
						_remian_recv_size = _recv_buf.Count;

					// The negative result is checked after the loop, so packets parsed before the
					// error are still queued.
					if (0 > read_size)
					{
						throw new CustomException("recv_EndReadWaiting Error(Code:" + read_size + ")");
					}

					_e_error errType;
					if ((errType = Receive(sk, e, false)) != _e_error.no_error)
					{
						throw new CustomException("OnReceive Receive func Error. err:" + errType.ToString());
					}
				}
				else
				{
					if(_state.is_state(_e_state.connecting))
					{
						throw new CustomException("OnReceive Error(Error:" + e.SocketError.ToString() + ", RecvBytes:" + e.BytesTransferred.ToString() + ", state:" + _state.get_state() + " sv:" + _sv_info._ip + " ip:port:" + _sv_info._ip_addr + ":" + _sv_info._port + ")");

					}
					else
					{
						throw new CustomException("OnReceive Error(Error:" + e.SocketError.ToString() + ", RecvBytes:" + e.BytesTransferred.ToString() + ", state:" + _state.get_state() + ")");

					}
				}
			}
			catch (CustomException ex)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, ex.Message == null ? "OnReceive throw" : ex.Message));
				Disconnect(_e_error.except_OnRecv_func);
			}
		}

		///////////////////////////////////////////////////////////////////////
		public bool PopPacket() // main.update에서 호출해야함.
		{
			// Takes the count once, so items queued by callbacks during this loop wait for the
			// next call; the handlers run on the caller's thread. Returns false when nothing was
			// waiting.
			int receivedCnt = get_received_cnt();
			if(0 == receivedCnt)
				return false;

			for (int i = 0; i < receivedCnt; ++i)
			{
				PacketObject po = pop_received();
				if(null == po)
				{
					return false;
				}
				process_packet(po);
			}
			return true;
		}

		/// <summary>
		/// Local events go straight to the matching _app callback. Received packets are routed by
		/// their header: bytes 2-3 high id, 4-5 low id, byte 8 relay state, byte 9 channel flag,
		/// and for relay packets an 8-byte session key from byte 10.
		/// </summary>
		private bool process_packet(PacketObject po)
		{
			///////////////////////////////////////
			if(_e_pk_event.ls_connect == po._event_type)
			{
				_app.OnConnected();
				return true;
			}
			else if(_e_pk_event.ls_disconnect == po._event_type)
			{
				_app.OnDisconnected((_e_error)po._param1, po._log);
				return true;
			}
			else if(_e_pk_event.session_connect == po._event_type)
			{
				_app.OnRelayConnected(po._gc_key);
				return true;
			}
			else if(_e_pk_event.session_disconnect == po._event_type)
			{
				_app.OnRelayDisconnected(po._gc_key, 0 != po._param1);
				return true;
			}
			else if(_e_pk_event.error_log == po._event_type)
			{
				_app.OnErrorLog(po._log);
				return true;
			}
			else if(_e_pk_event.pause_end == po._event_type)
			{
				_app.OnPauseEnd(po._param1);
				return true;
			}
			/////////////////////////////////////////
			byte[] recvArray = po.GetBytes();

			// Bytes 0-1 (the size) and 6-7 are skipped.
			int start_index = 0;
			start_index += 2;
			ushort pck_high = BitConverter.ToUInt16(recvArray, start_index);
			start_index += 2;
			ushort pck_low = BitConverter.ToUInt16(recvArray, start_index);
			start_index += 2;
			start_index += 2;
			byte relay_state = recvArray[start_index];
			start_index += 1;
			bool is_channel_mode = Convert.ToBoolean(recvArray[start_index]);
			start_index += 1;
			// A zero relay state means the packet is for this connection. 0xFF00 with low 0 is
			// dropped and with low 2 completes the handshake; other 0xFF00 lows fall through to
			// _app.OnRecved. 0xFF02 carries an error for the app, and 0xFF01 goes to _net as relay
			// traffic with key 0.
			if(0 == relay_state)
			{
				if(0xFF00 == pck_high)
				{
					if(0 == pck_low)
					{
						return true;
					}
					else if(2 == pck_low)
					{
						MPSC_SecretNumRes resPacket = new MPSC_SecretNumRes();
						resPacket.read(po);
						OnSecretNumRes(resPacket.dwSecretNum);
						return true;
					}
				}
				else if(0xFF02 == pck_high)
				{
					_app.OnRecvedError(pck_low, po);
					return true;
				}
				else if(0xFF01 == pck_high)
				{
					return _net.OnRelayRecv(0, is_channel_mode, pck_high, pck_low, po);
				}
				return _app.OnRecved(pck_high, pck_low, po);
			}
			else
			{
				// Nonzero relay state: the session key follows the channel flag and selects the
				// relay session in _net.
				long sessionKey = BitConverter.ToInt64(recvArray, start_index);
				start_index += 8;
				return _net.OnRelayRecv(sessionKey, is_channel_mode, pck_high, pck_low, po);
			}
		}

		//public method
		public _e_error send(pk_encoder packet_)
		{
			// Public senders accept only the connected state. Any SendData failure, including a
			// scramble failure, tears down the whole connection, not only the one packet.
			if(!_state.is_connected())
			{
				return _e_error.not_connected;
			}
			_e_error errType = SendData(false, 0, packet_);

			if(_e_error.no_error != errType)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "ls_handler::send1 err"));
				Disconnect(errType);
			}
			return errType;
		}
		public _e_error send(PacketObject pk_obj_)
		{
			if(!_state.is_connected())
			{
				return _e_error.not_connected;
			}
			_e_error errType = SendData(false, 0, pk_obj_);

			if(_e_error.no_error != errType)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "ls_handler::send2 err"));
				Disconnect(errType);
			}
			return errType;
		}
		public _e_error send_relay(long key_, pk_encoder packet_)
		{
			// Relay variant: key_ names the target session and is written into the packet by
			// SendData.
			if(!_state.is_connected())
			{
				return _e_error.not_connected;
			}
			_e_error errType = SendData(true, key_, packet_);

			if(_e_error.no_error != errType)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "ls_handler::send3 err"));
				Disconnect(errType);
			}
			return errType;
		}
		public _e_error send_relay(long key_, PacketObject pk_obj_)
		{
			if(!_state.is_connected())
			{
				return _e_error.not_connected;
			}
			_e_error errType = SendData(true, key_, pk_obj_);

			if(_e_error.no_error != errType)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "ls_handler::send4 err"));
				Disconnect(errType);
			}
			return errType;
		}
		///////////////////////////////////////////////////////////////

		private _e_error SendData(bool relay_, long key_, pk_encoder packet_)
		{
			// Every packet outside the 0xFF00 and 0xFF01 families is reported to _app.OnPacketLog.
			if(0xFF00 != packet_.high && 0xFF01 != packet_.high)
			{
				_app.OnPacketLog("SendPacket H:" + packet_.high + " L:" + packet_.low);
			}
			PacketObject po_ = new PacketObject(_e_pk_event.send_packet);

			ArrayList pWrStream = po_.GetWriteBuffer();
			if(relay_)
			{
				if (false == packet_.relay_write(key_, pWrStream))
				{
					return _e_error.send_make;
				}
			}
			else
			{
				if (false == packet_.write(pWrStream))
				{
					return _e_error.send_make;
				}
			}
			byte[] data_ = (byte[])pWrStream.ToArray(typeof(byte));

			_e_error errType = _e_error.no_error;
			// Scrambling and appending happen under one lock, so bytes enter _send_buf in the
			// order the scrambler produced them and no OnSend trim runs in between.
			lock (_send_buf)
			{
				uint szSentSize = 0;
				if ((errType = send_ScramblePacket(data_, (uint)po_.GetWriteBuffer().Count, _send_encripted, ref szSentSize)) == _e_error.no_error)
				{
					// The MemoryStream trims the scratch buffer: ToArray returns only the first
					// szSentSize bytes.
					MemoryStream msScramle = new MemoryStream(_send_encripted, 0, _send_encripted.Length);
					msScramle.Position = 0;
					msScramle.SetLength(szSentSize);

					_send_buf.AddRange(msScramle.ToArray());
					errType = Send();
				}
			}
			return errType;
		}

		private _e_error SendData(bool relay_, long key_, PacketObject pk_obj_)
		{
			// Null or empty bytes are rejected as send_make before any scrambling.
			if(null == pk_obj_.GetBytes() || 0 == pk_obj_.GetBytes().Length)
				return _e_error.send_make;
			
			// For relay, the 8 bytes of key_ are passed to ConvertBytes with offset 10, the
			// position where process_packet reads the session key of incoming relay packets.
			if(relay_)
			{
				PacketObject relay_po_ = new PacketObject(_e_pk_event.send_packet);
				ArrayList rw = relay_po_.GetWriteBuffer();
				rw.AddRange(BitConverter.GetBytes(key_));
				byte[] data_ = (byte[])rw.ToArray(typeof(byte));
				pk_obj_.ConvertBytes(data_, 10, relay_po_.GetWriteBuffer().Count);
			}

			_e_error errType = _e_error.no_error;
			lock (_send_buf)
			{
				uint szSentSize = 0;
				if ((errType = send_ScramblePacket(pk_obj_.GetBytes(), (uint)pk_obj_.GetBytes().Length, _send_encripted, ref szSentSize)) == _e_error.no_error)
				{
					MemoryStream msScramle = new MemoryStream(_send_encripted, 0, _send_encripted.Length);
					msScramle.Position = 0;
					msScramle.SetLength(szSentSize);

					_send_buf.AddRange(msScramle.ToArray());
					errType = Send();
				}
			}
			return errType;
		}

		/// <summary>
		/// Runs pMemory through _hs_send and copies the scrambled result into pResultMemory. A
		/// false from ScramblePacket gives send_scramble_fail; success with an empty result gives
		/// send_scramble_critical.
		/// </summary>
		private _e_error send_ScramblePacket(byte[] pMemory, uint dwSize, byte[] pResultMemory, ref uint size_)
		{
			if(_hs_send.ScramblePacket(pMemory, dwSize))
			{
				System.Buffer.BlockCopy(_hs_send.lpPacket.ToArray(typeof(byte)) as byte[], 0, pResultMemory, 0, _hs_send.lpPacket.Count);
				size_ = (uint)_hs_send.lpPacket.Count;
				if(0 == size_)
				{
					return _e_error.send_scramble_critical;
				}
				return _e_error.no_error;
			}
			return _e_error.send_scramble_fail;
		}

		/// <summary>
		/// Handles the server's secret number reply. Entries 0, 1, 2 and 7 set the receive state
		/// and 3 to 6 the send state. Both are set before MPCS_SecretCLRPT is sent, so that reply
		/// is already scrambled with the new send state. Only after it is queued does the state
		/// become connected and ls_connect get queued, and both ping timers restart then.
		/// </summary>
		protected void OnSecretNumRes(uint[] secret_num)
		{
			//recv의 Secret번호 지정 - MPSC::SecretNumRes
			recv_SetState(secret_num[0], secret_num[1], secret_num[2], secret_num[7]);
	            
			//send의 Secret번호 지정 - MPSC::SecretNumRes
			send_SetState(secret_num[3], secret_num[4], secret_num[5], secret_num[6]);

			//수신&송신 준비완료 - MPSC::SecretNumRes
			MPCS_SecretCLRPT res = new MPCS_SecretCLRPT();
			_e_error errType = SendData(false, 0, res);
			if(_e_error.no_error != errType)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "ls_handler::OnSecretNumRes err"));
				Disconnect(errType);
				return;
			}

			_state.set_state(_e_state.connected);
			push_received(new PacketObject(_e_pk_event.ls_connect));

			_real_send_last_ping_time = DateTime.Now;
			ResetRecvPingTime();
		}
		 
		/// <summary>
		/// Asks _hs_recv for one complete packet. On success it copies the packet data into
		/// lpResultMemory, removes the nRecvResultIndex consumed bytes from the front of _recv_buf
		/// and returns the data length; otherwise it passes the zero or negative result through.
		/// </summary>
		private int recv_EndReadWaiting(byte[] lpResultMemory)
		{
			int nRecvResultIndex;
			if ((nRecvResultIndex = _hs_recv.EndReadWaiting()) > 0)
			{
				System.Buffer.BlockCopy(_hs_recv.recvPacketData.ToArray(typeof(byte)) as byte[], 0, lpResultMemory, 0, _hs_recv.recvPacketData.Count);
				_recv_buf.RemoveRange(0, nRecvResultIndex);
				return _hs_recv.recvPacketData.Count;
			}
			return nRecvResultIndex;
		}

		/// <summary>
		/// Appends dwSize bytes from pMemory to _recv_buf, then replaces _hs_recv's data with the
		/// whole of _recv_buf, so a packet split across receives is parsed from its start.
		/// </summary>
		private void recv_AddReadSize(byte[] pMemory, uint dwSize)
		{
			MemoryStream stream_ = new MemoryStream(pMemory, 0, (int)dwSize);
			stream_.Position = 0;
			stream_.SetLength(dwSize);

			_recv_buf.AddRange(stream_.ToArray());
		
			///////////////
			_hs_recv.ClearRecvData();
			_hs_recv.AddRecvData((byte[])_recv_buf.ToArray(typeof(byte)));
		}

		/// <summary>
		/// Issues the next ReceiveAsync into _recv_unit. With is_first it first queues
		/// MPCS_SecretNumReq through SendData, which skips the connected check in send, since the
		/// handshake runs while connecting.
		/// </summary>
		private _e_error Receive(Socket socket_, SocketAsyncEventArgs e_, bool is_first_)
		{
			if(is_first_)
			{
				MPCS_SecretNumReq req = new MPCS_SecretNumReq();
				_e_error errType = SendData(false, 0, req);
				if(_e_error.no_error != errType)
				{
					return errType;
				}
			}

			try
			{
				// Example: if the unit buffer held 4096 bytes and 300 were pending, at most 3796
				// new bytes are requested.
				e_.SetBuffer(_recv_unit, 0, _recv_unit.Length-_remian_recv_size);
				// Synchronous completion calls OnReceive directly, which calls Receive again, so a
				// run of immediate completions nests on the stack.
				if (false == socket_.ReceiveAsync(e_))
				{
					if (e_.SocketError == SocketError.Success)
					{
						OnReceive(socket_, e_);
					}
					else
					{
						throw new CustomException("Socket ReceiveAsync Error:" + e_.SocketError.ToString());
					}
				}
			}
			catch (Exception e)
			{
				push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "Receive Exception! err:" + e.ToString()));
				// The caller turns this result into a CustomException and a disconnect.
				return _e_error.except_Receive_func;
			}
			return _e_error.no_error;
		}

		/////////////////////////////////////////////////////////////////////////

		public bool OnRelayConnected(long gc_key_)
		{
			// Relay session events are queued rather than delivered, so _app hears of them on the
			// main thread through PopPacket.
			push_received(new PacketObject(_e_pk_event.session_connect, gc_key_));
			return true;
		}
		public bool OnRelayDisconnected(long gc_key_, bool is_close_socket_)
		{
			// is_close_socket_ travels as 1 or 0 in the first parameter, and process_packet turns
			// it back into a bool.
			push_received(new PacketObject(_e_pk_event.session_disconnect, gc_key_, is_close_socket_ ? 1 : 0));
			return true;
		}

		/// <summary>
		/// Called on each received chunk, in Connect and after the handshake; UpdatePingCheck
		/// measures the expire time from this value.
		/// </summary>
		public void ResetRecvPingTime()
		{
			_real_recv_last_ping_time = DateTime.Now;
		}
		/// <summary>
		/// Goes through send, so it returns not_connected until the handshake has finished.
		/// </summary>
		public _e_error send_app_background(bool is_background_)
		{
			HSD_APP_BACKGROUND_REQ req = new HSD_APP_BACKGROUND_REQ(is_background_);
			return send(req);
		}
	}
}
