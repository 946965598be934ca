/*
 * Tracks one server connection through the ConnectServerState values and uses that state to decide
 * whether sends are allowed. ConnectAsync opens the link through a short-lived
 * LoginServerConnector, using whatever endpoint was last stored by any of the three identical
 * setters. ManualDisconnectAsync and the Disconnected callback share the State field: a manual
 * disconnect moves to manualDisconnecting and waits until OnDisconnected changes it to
 * disconnected, while an unplanned drop raises onDisconnected for listeners. The timeout is
 * switched off when a connect starts or a drop arrives, and is switched back on only after a
 * successful connect.
 */
using System;
using Cysharp.Threading.Tasks;
using RALVEREL;
using tortenia;
using UnityEngine;
using UnityEngine.Events;

public enum ConnectServerState
{
    none, connecting, connected, disconnected, manualDisconnecting, manualDisconnected
}


#region

public class NetworkConnector : ConnectionBase
{
    // 로컬변수
    private string _ip;
    private int _port;
    private bool _dsnYn;
    private bool _manualDisconnect;

    // 전역변수
    public readonly UnityEvent<_e_error, string> onDisconnected = new UnityEvent<_e_error, string>();
    
    public NetworkConnector(Networker net, NetworkCallbacks eventHandler) : base(net, eventHandler)
    {
    }

    /// <summary>
    /// Passing true adds OnDisconnected to the handler's Disconnected event and passing false
    /// removes it; two true calls without a false between them would attach it twice.
    /// </summary>
    protected override void SetEventSubscription(bool bind)
    {
        if (bind)
        {
            _eventHandler.Disconnected += OnDisconnected;
        }
        else
        {
            _eventHandler.Disconnected -= OnDisconnected;
        }
    }

    public void SetConnectionInfo(string ip, int port, bool isUsingDsn)
    {
        _ip = ip;
        _port = port;
        _dsnYn = isUsingDsn;
    }

    public void SetServerEndpoint(string ip, int port, bool isUsingDsn)
    {
        _ip = ip;
        _port = port;
        _dsnYn = isUsingDsn;
    }

    public void SetRemoteEndpoint(string ip, int port, bool isUsingDsn)
    {
        _ip = ip;
        _port = port;
        _dsnYn = isUsingDsn;
    }

    /// <summary>
    /// Returns false unless State is connected; otherwise the send counts as successful only when
    /// ls_send returns the default _e_error value.
    /// </summary>
    public bool SendPacket(PacketObject pakcket)
    {
        if (State == ConnectServerState.connected)
        {
            return _net.ls_send(pakcket) == default(_e_error);
        }

        return false;
    }

    public async UniTask<ConnectResult> ConnectAsync()
    {
        SetTimeout(false);
        var result = new ConnectResult();

        if (State == ConnectServerState.connected)
        {
            return result.Fail(OperationResult.Already, "", null);
        }

        State = ConnectServerState.connecting;

        // The connector is disposed when this block ends, on both the success path and the failure
        // path.
        using (var connector = new LoginServerConnector(_net, _eventHandler))
        {
            await connector.ConnectAsync(result, _ip, _port, _dsnYn);
            
            if (result.Succeeded == false)
            {
                // A failed attempt goes back to none and leaves the timeout switched off.
                State = ConnectServerState.none;
                return result;
            }

            SetTimeout(true);
            State = ConnectServerState.connected;
        }

        return result;
    }

    private void OnDisconnected(_e_error errorCode, string message)
    {
        SetTimeout(false);
        
        // A second callback for a link that is already down is ignored, so listeners hear about a
        // drop once.
        if (State == ConnectServerState.disconnected || State == ConnectServerState.manualDisconnected)
        {
            return;
        }

        // During a manual disconnect the drop is expected: the state moves to disconnected, which
        // releases the wait in ManualDisconnectAsync, and listeners are not notified.
        if (State == ConnectServerState.manualDisconnecting)
        {
            State = ConnectServerState.disconnected;
            return;
        }
        
        State = ConnectServerState.disconnected;
        onDisconnected?.Invoke(errorCode, message);
    }

    public bool SendPacket(pk_encoder pakcket)
    {
        if (State == ConnectServerState.connected)
        {
            return _net.ls_send(pakcket) == default(_e_error);
        }
        return false;
    }

    public async UniTask ManualDisconnectAsync()
    {
        // Calling this while a disconnect is in progress waits for it to finish; calling it when
        // already down only marks the manual state, so it can safely be called more than once.
        if (State == ConnectServerState.manualDisconnecting)
        {
            await UniTask.WaitUntil(() => State != ConnectServerState.manualDisconnecting);
            return;
        }

        if (State == ConnectServerState.disconnected || State == ConnectServerState.manualDisconnected)
        {
            State = ConnectServerState.manualDisconnected;
            return;
        }
        
        State = ConnectServerState.manualDisconnecting;

        // If ls_disconnect returns false there is nothing to wait for, so the state is set to
        // manualDisconnected straight away.
        if (_net.ls_disconnect())
        {
            await UniTask.WaitUntil(IsSocketDisconnected);
        }

        State = ConnectServerState.manualDisconnected;
    }

    /// <summary>
    /// Polled by UniTask.WaitUntil, this turns true only after OnDisconnected has replaced
    /// manualDisconnecting with disconnected.
    /// </summary>
    private bool IsSocketDisconnected()
    {
        return State == ConnectServerState.disconnected;
    }
}
#endregion
