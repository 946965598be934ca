/*
 * Implements the tortenia app callback interface by forwarding connect, receive, receive-error,
 * error-log and disconnect callbacks to public UnityEvents that other code subscribes to. Relay
 * connect, relay receive, relay disconnect, pause-end and packet-log callbacks take no action, and
 * the relay hooks return true. Disconnects can also be raised from outside through
 * NotifyDisconnected, which fires the same event as the library's OnDisconnected callback.
 */
using UnityEngine;
using UnityEngine.Events;
using tortenia;

/// <summary>
/// tortenia 사용시 필요한 패킷 처리
/// </summary>
public class NetworkCallbackHandler : tortenia.callback_app
{
    /// <summary>
    /// Forwards to onErrorLog in the same way as OnErrorLog, so code outside the callback interface
    /// can push log lines to the same listeners.
    /// </summary>
    public void ForwardErrorLog(string log)
    {
        if (onErrorLog != null)
            onErrorLog.Invoke(log);
    }

    /// <summary>
    /// Returns true after notifying listeners, whether or not anyone is subscribed.
    /// </summary>
    public bool OnRecved(ushort FromRelayIDX, ushort pktID, PacketObject obj)
    {
        if (onRecved != null)
            onRecved.Invoke(FromRelayIDX, pktID, obj);

        return true;
    }

    public bool OnRelayConnected(long nResRelayIdx)
    {
        return true;
    }

    public void OnRelayDisconnected(long nResRelayIdx, bool bDisconnectByPeer)
    {

    }

    public void OnRecvedError(ushort pktID, PacketObject po)
    {
        if (onRecvedError != null)
            onRecvedError.Invoke(pktID, po);
    }

    public UnityEvent onConnected { get; } = new UnityEvent();
    public UnityEvent<ushort, ushort, PacketObject> onRecved { get; } = new UnityEvent<ushort, ushort, PacketObject>();
    public UnityEvent<ushort, PacketObject> onRecvedError { get; } = new UnityEvent<ushort, PacketObject>();
    public UnityEvent<string> onErrorLog { get; } = new UnityEvent<string>();

    /// <summary>
    /// One backing event sits behind both the onDisconnected property and GetDisconnectedEvent, so
    /// a listener added through either sees every disconnect.
    /// </summary>
    private readonly UnityEvent<_e_error,string> onDisconnectedEvent = new UnityEvent<_e_error,string>();
    
    public UnityEvent<tortenia._e_error, string> onDisconnected
    {
        get => onDisconnectedEvent;
    }

    public UnityEvent<tortenia._e_error, string> GetDisconnectedEvent()
    {
        return onDisconnectedEvent;
    }

    public void OnPauseEnd(long _nPauseSec)
    {

    }

    public bool OnRelayRecved(long nResRelayIdx, ushort FromRelayIDX, ushort pktID, PacketObject obj)
    {
        return true;
    }

    public void NotifyDisconnected(tortenia._e_error reason, string msg)
    {
        GetDisconnectedEvent()?.Invoke(reason, msg);
    }

    public void OnErrorLog(string log)
    {
        if (onErrorLog != null)
            onErrorLog.Invoke(log);
    }

    public void OnConnected()
    {
        if (onConnected != null)
            onConnected.Invoke();

    }

    public void OnPacketLog(string log)
    {

    }

    public void OnDisconnected(tortenia._e_error reason, string msg)
    {
        if (onDisconnected != null)
            onDisconnected.Invoke(reason, msg);
    }
}
