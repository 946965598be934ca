/*
 * Coordinates the networking layer. Initialize builds one ls_handler and starts a background
 * thread; the ls_ methods pass through to that handler. A keyed list of tunnel sessions is kept
 * and relayed over it, with every list access taken under the handler's _cs lock. A session moves
 * from none to connecting in session_connect and to connected when a connect response arrives in
 * OnRelayRecv. Initialize must run before any other member, because _ls is only assigned there.
 */
using System;
using System.Collections.Generic;

namespace tortenia
{
    public class Networker : callback_net
    {
        /// <summary>
        /// Receives relayed game packets from OnRelayRecv and is also passed to the handler in
        /// Initialize.
        /// </summary>
        private callback_app _app;
        private ls_handler _ls;
        /// <summary>
        /// Stored in Initialize and not read again within this class; the handler receives its own
        /// copy.
        /// </summary>
        private bool _is_mobile;
        private System.Threading.Thread _alive_thread;
        /// <summary>
        /// Set and cleared by the pause methods and read on every pass of proc_alive, so it is
        /// shared across threads without a lock.
        /// </summary>
        private bool _app_pause;
        /// <summary>
        /// Sessions keyed by _gc_key; add_gc keeps each key unique, and session_erase or
        /// OnLSDisconnected are the only places entries are removed.
        /// </summary>
        private List<tunnel> _gc_lists = new List<tunnel>();

        /// <summary>
        /// The handler is created and initialised before the alive thread starts, because
        /// proc_alive calls _ls on its first pass. The thread is marked background so it does not
        /// keep the process alive.
        /// </summary>
        public void Initialize(callback_app app_, bool is_mobile_, bool check_alive_)
        {
            _is_mobile = is_mobile_;
            _app = app_;
            _ls = new ls_handler();
            _ls.init(app_, this, is_mobile_, check_alive_);

            _alive_thread = new System.Threading.Thread(proc_alive);
            _alive_thread.IsBackground = true;
            _alive_thread.Start();
        }
        /// <summary>
        /// Stops the alive thread and waits for it to finish. Repeated calls do nothing because the
        /// field is then null.
        /// </summary>
        public void Terminate()
        {
            if (_alive_thread != null)
            {
                _alive_thread.Abort();
                _alive_thread.Join();
                _alive_thread = null;
            }
        }

        #region ls
        /// <summary>
        /// Only stores the server address for a later ls_connect and always returns true.
        /// </summary>
        public bool ls_create(string ip_, int port_, bool is_dns_ = false)
        {
            _ls.set_sv_info(ip_, port_, is_dns_);
            return true;
        }
        public _e_error ls_connect()
        {
            // Anything still queued from an earlier connection is discarded before connecting
            // again.
            _ls.clearReceived();
            return _ls.Connect();
        }
        public _e_error ls_send(pk_encoder packet_)
        {
             return _ls.send(packet_);
        }
        public _e_error ls_send(PacketObject pk_obj_)
        {
            return _ls.send(pk_obj_);
        }
        public bool ls_disconnect()
        {
            // An error_log entry is queued before disconnecting so the app sees a record of the
            // request.
            _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "network::ls_disconnect err"));

            return _ls.Disconnect(_e_error.no_error, "");
        }
        public void ls_erase()
        {
        }
        /// <summary>
        /// The background flag is sent first. When going to the background, every connected session
        /// also loses _is_turn, so send_relay_turning_ping_info stops pinging them until a chat
        /// packet turns it on again.
        /// </summary>
        public _e_error ls_send_app_background(bool is_background_)
        {
            _e_error e = _ls.send_app_background(is_background_);

            if(is_background_)
            {
                session_all_turn_off();
            }

            return e;
        }

        public void ls_set_ping_time(bool is_mobile_, int send_time_ms_, int expire_time_ms_)
        {
            option.set_real_ping_time(is_mobile_, send_time_ms_, expire_time_ms_);
        }

        public void ls_set_turning_ping_time(bool turning_send_, int send_time_ms_)
        {
            option.set_turning_ping_time(turning_send_, send_time_ms_);
        }

        public void ls_set_use_ip4_first(bool flag_)
        {
            option.set_use_ip4_first(flag_);
        }

        public bool PopPacket()
        {
            return _ls.PopPacket();
        }
        #endregion

        #region pause
        public void set_pause_start()
        {
            _app_pause = true;
        }
        /// <summary>
        /// Resets the receive ping time before clearing _app_pause, so the alive thread never sees
        /// the pause end without the reset. The pause_end event carries index_ back through the
        /// receive queue.
        /// </summary>
        public void set_pause_end(long index_)
        {
            _ls.ResetRecvPingTime();
            _app_pause = false;
            _ls.push_received(new PacketObject(_e_pk_event.pause_end, 0L, index_, ""));
        }
        #endregion

        #region session
        /// <summary>
        /// Callers already hold _ls._cs. A key that is already listed is rejected with
        /// relay_already_created and the list is left unchanged.
        /// </summary>
        private _e_error add_gc(tunnel gc_)
        {
            if(-1 != find_gc(gc_._gc_key))
                return _e_error.relay_already_created;

            _gc_lists.Add(gc_);

            return _e_error.no_error;
        }

        /// <summary>
        /// Linear search that returns the list position of the key, or -1. With keys [7, 9],
        /// looking up 9 returns 1 and looking up 5 returns -1.
        /// </summary>
        private int find_gc(long gc_key_)
        {
            int cnt = 0;

            foreach(tunnel it in _gc_lists)
            {
                if(gc_key_ == it._gc_key)
                    return cnt;

                ++cnt;
            }

            return -1;
        }

        /// <summary>
        /// Called from proc_alive. Only sessions that are both connected and have _is_turn set
        /// receive a ping.
        /// </summary>
        private void send_relay_turning_ping_info()
        {
            lock (_ls._cs)
            {
                foreach (tunnel it in _gc_lists)
                {
                    if (_e_state.connected != it._state) continue;
                    if (!it._is_turn) continue;

                    _ls.send_relay(it._remote_key, new s_pk_P_Turn_Ping_INFO());
                }
            }
        }

        private void session_all_turn_off()
        {
            lock (_ls._cs)
            {
                foreach (tunnel it in _gc_lists)
                {
                    if (_e_state.connected != it._state) continue;

                    it._is_turn = false;
                }
            }
        }


        /// <summary>
        /// Only registers the session with a key built from ip_ and port_; the state is not changed
        /// and nothing is sent until session_connect.
        /// </summary>
        public _e_error session_create(long gc_key_, string ip_, int port_)
        {
            lock (_ls._cs)
            {
                tunnel gc = new tunnel(gc_key_, _e_key_type.make_key(ip_, port_));
                return add_gc(gc);
            }
        }

        /// <summary>
        /// A session is accepted only while in state none. It is marked connecting before the
        /// request is sent, so a second call returns relay_already_connected. If the send fails,
        /// session_disconnect is called inside the same lock; this works because C# lock is
        /// re-entrant for the owning thread.
        /// </summary>
        public _e_error session_connect(long gc_key_, long gc_idx_)
        {
            lock (_ls._cs)
            {
                int find_index = -1;

                if(-1 == (find_index = find_gc(gc_key_)))
                    return _e_error.relay_no_gc;

                if (_e_state.none != _gc_lists[find_index]._state)
                    return _e_error.relay_already_connected;

                _gc_lists[find_index]._state = _e_state.connecting;

                _e_error e = _e_error.no_error;
                s_pk_low_connect_to_ls hpk = new s_pk_low_connect_to_ls(gc_key_, _gc_lists[find_index]._server_address, gc_idx_);
                if (_e_error.no_error != (e = _ls.send(hpk)))
                {
                    _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "session_connect send() faild"));
                    session_disconnect(gc_key_, e);
                }
                return e;
            }
        }

        /// <summary>
        /// Sends only to a connected session, addressing the relay by the remote key that
        /// on_session_connected stored.
        /// </summary>
        public _e_error session_send(long gc_key_, pk_encoder packet_)
        {
            lock (_ls._cs)
            {
                int find_index = -1;
                if (-1 == (find_index = find_gc(gc_key_)))
                    return _e_error.relay_no_gc;

                if (_e_state.connected != _gc_lists[find_index]._state)
                    return _e_error.relay_no_connected;

                // relay_send
                return _ls.send_relay(_gc_lists[find_index]._remote_key, packet_);
            }
        }

        public _e_error session_send(long gc_key_, PacketObject pk_obj_)
        {
            lock (_ls._cs)
            {
                int find_index = -1;
                if (-1 == (find_index = find_gc(gc_key_)))
                    return _e_error.relay_no_gc;

                if (_e_state.connected != _gc_lists[find_index]._state)
                    return _e_error.relay_no_connected;

                // relay_send
                return _ls.send_relay(_gc_lists[find_index]._remote_key, pk_obj_);
            }
        }

        /// <summary>
        /// Returns true when there is nothing to do: the key is unknown or the session is in state
        /// none. Otherwise it sends a close for the remote key, unsets the tunnel, notifies the
        /// handler with false, and returns false. The entry stays in the list until session_erase.
        /// </summary>
        public bool session_disconnect(long gc_key_, _e_error err_ = _e_error.no_error)
        {
            lock (_ls._cs)
            {
                int find_index = -1;

                if (-1 == (find_index = find_gc(gc_key_)))
                    return true;

                if (tortenia._e_state.none == _gc_lists[find_index]._state)
                    return true;

                _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "session_disconnect request gc_key_:" + gc_key_ + " e_code:" + err_));

                s_pk_low_close hpk = new s_pk_low_close(_gc_lists[find_index]._remote_key);
                _ls.send(hpk);

                _gc_lists[find_index].unset();
                _ls.OnRelayDisconnected(gc_key_, false);
            }

            return false;
        }

        /// <summary>
        /// Removes the entry regardless of its state, without sending a close.
        /// </summary>
        public bool session_erase(long gc_key_)
        {
            lock (_ls._cs)
            {
                int find_index = -1;

                if (-1 != (find_index = find_gc(gc_key_)))
                {
                    _gc_lists.RemoveAt(find_index);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts the response only for a session still in connecting. The remote key is stored
        /// under the lock, but the handler callback runs after the lock is released. A false result
        /// makes OnRelayRecv send a close.
        /// </summary>
        private bool on_session_connected(long gc_key_, long remote_key_)
        {
            lock(_ls._cs)
            {
                int find_index = -1;
                if(-1 == (find_index = find_gc(gc_key_)))
                {
                    return false;
                }

                if (_e_state.connecting != _gc_lists[find_index]._state)
                    return false;

                _gc_lists[find_index].set(remote_key_);
            }

            return _ls.OnRelayConnected(gc_key_);
        }

        /// <summary>
        /// Reached when a close arrives from the relay side; the disconnect is tagged
        /// relay_disconnect_by_ls.
        /// </summary>
        private void on_session_disconnected(long gc_key_)
        {
            _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "on_session_disconnected()"));
            session_disconnect(gc_key_, _e_error.relay_disconnect_by_ls);
        }
        #endregion


        // POINT - alive
        private void proc_alive()
        {
            // Time of the last turning ping, used to space those pings by the configured interval.
            DateTime prevTime = DateTime.Now;

            try
            {
                // Each pass sleeps 100 ms. With a turning send time of 1000 ms, a ping therefore
                // goes out about every tenth pass. A negative elapsed time, such as after the
                // clock moves backwards, also triggers a send so the timer restarts. The loop ends
                // only through an exception, which is logged.
                while (true)
                {
                    DateTime now = DateTime.Now;
                    _ls.UpdatePingCheck(now, _app_pause);

                    if(_ls.is_connected())
                    {
                        if(option.get_turning_send())
                        {
                            double t = (now - prevTime).TotalMilliseconds;
                            if (t < 0.0 || t >= option.get_turning_send_time())
                            {
                                send_relay_turning_ping_info();
                                prevTime = now;
                            }
                        }
                    }

                    System.Threading.Thread.Sleep(100);
                }

            }
            catch (Exception ex)
            {
                _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "proc_alive() err:" + ex.Message));
            }
        }

        #region callback_net 
        /// <summary>
        /// When hv_ equals 65281, the packet is consumed here instead of reaching the app: lv_ 2 is
        /// read as a connect response and lv_ 3 as a close. Other lv_ values, and packets that fail
        /// to read, return false. Every other hv_ is forwarded to the app for a known session.
        /// </summary>
        public bool OnRelayRecv(long gc_key_, bool add_dealy_, ushort hv_, ushort lv_, PacketObject data_)
        {
            if (hv_ == 65281)
            {
                if (lv_ == 2)
                {
                    s_pk_low_connect_res pk = new s_pk_low_connect_res();
                    if (!pk.read(data_))
                        return false;

                    // When the connect response does not match a session in connecting, a close is
                    // sent back with the response's key.
                    if (!on_session_connected(pk._key, pk._remote_key))
                    {
                        _ls.send(new s_pk_low_close(pk._key));
                        _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "OnRelayRecv::on_session_connected false"));
                    }

                    return true;
                }
                else if (lv_ == 3)
                {
                    s_pk_low_close pk = new s_pk_low_close();
                    if (!pk.read(data_))
                        return false;

                    _ls.push_received(new PacketObject(_e_pk_event.error_log, 0, 0, "OnRelayRecv::HSD_PK_RELAY_CLOSE recv"));
                    on_session_disconnected(pk._key);
                    return true;
                }

                return false;
            }
            else
            {
                // game packet
                // 1. find gc
                lock (_ls._cs)
                {
                    int find_index = -1;
                    if (-1 == (find_index = find_gc(gc_key_)))
                    {
                        return false;
                    }


                    // 21 is chat
                    if (21 == hv_)
                    {
                        // lv_ 1401 sets _is_turn and lv_ 1421 clears it, before the packet is
                        // passed to the app.
                        if (1401 == lv_ || 1421 == lv_)
                        {
                            bool add_self = (1401 == lv_);
                            _gc_lists[find_index]._is_turn = add_self;
                        }
                    }


                    // 2. call packet
                    return _app.OnRelayRecved(gc_key_, hv_, lv_, data_);
                }
            }
        }

        /// <summary>
        /// Each session gets _is_turn cleared and the handler is notified with true before the list
        /// is emptied, so sessions must be created again with session_create afterwards.
        /// </summary>
        public void OnLSDisconnected()
        {
            foreach (var it in _gc_lists)
            {
                it._is_turn = false;

                _ls.OnRelayDisconnected(it._gc_key, true);
            }

            _gc_lists.Clear();
        }
        #endregion
    }
}
