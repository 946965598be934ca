/*
 * Declares the calls the networking layer makes into the application: ls connection events,
 * received packets and errors, relay session events, logs, and pause end.
 */
namespace tortenia
{
    public interface callback_app
    {
        void OnConnected();
        bool OnRecved(ushort hv_, ushort lv_, PacketObject data_);
        void OnDisconnected(_e_error err_, string log_);
        void OnRecvedError(ushort err_code_, PacketObject data_);

        bool OnRelayConnected(long gc_key_);
        /// <summary>
        /// Networker returns this result unchanged from OnRelayRecv for packets outside the hv_
        /// 65281 group.
        /// </summary>
        bool OnRelayRecved(long gc_key_, ushort hv_, ushort lv_, PacketObject data_);
        void OnRelayDisconnected(long gc_key_, bool is_close_socket_);

        void OnErrorLog(string log_);
        void OnPacketLog(string log_);
        void OnPauseEnd(long pause_index_);
    }
}
