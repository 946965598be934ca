/*
 * Declares the error codes, connection states, packet kinds and queued event kinds used across the
 * library.
 */
namespace tortenia
{
    /// <summary>
    /// Zero means success and every failure is negative. Codes are grouped by range: -100x for
    /// connection and send, -11xx for caught exceptions, -12xx for relay sessions.
    /// </summary>
    public enum _e_error
    {
        no_error = 0,

        ER_NETWORK_NULL = -1001,
        ER_ALREADY_CONNECT = -1002,
        ER_CONNECT_EXCEPT = -1003,
        call_Receive_fail = -1004,
        send_scramble_fail = -1005,
        send_scramble_critical = -1006,
        connect_wait_timeout = -1007,
        ls_disconnect_by_ping = -1008,
        send_make = -1009,

        except_Connect_func = -1104,
        except_Receive_func = -1105,
        except_Send_func = -1106,
        except_OnConnect_func = -1107,
        except_get_ip_address_func = -1108,
        except_ConnectAsync_func = -1109,
        except_OnSend_func = -1110,
        except_OnRecv_func = -1111,
        except_domain_to_ip_fail = -1112,

        relay_already_created = -1200,
        relay_no_gc = -1201,
        relay_disconnect_by_ls = -1202,
        relay_already_connected = -1203,
        relay_no_connected = -1204,
        relay_disconnect_by_ping = -1205,

        not_connected = -2001,
    }

    /// <summary>
    /// The values 1 and 2 occupy separate bits, which is what lets the state class combine them
    /// with | and &amp;.
    /// </summary>
    public enum _e_state
    {
        none = 0,
        connecting = 1,
        connected = 2,
    }

    public enum _e_packet_type
    {
        None = 0,
        Req = 1,
        Res = 2,
        Info = 3,
        Notice = 4,
        Etc = 5,
    }

    /// <summary>
    /// Kinds carried by PacketObject entries queued through push_received; Networker itself queues
    /// error_log and pause_end.
    /// </summary>
    public enum _e_pk_event
    {
        none = 0,
        recv_packet = 1,
        send_packet = 2,
        ls_connect = 3,
        ls_disconnect = 4,
        session_connect = 5,
        session_disconnect = 6,
        error_log = 7,
        pause_end = 8,
    }
}
