using tortenia;

/// <summary>
/// A connection over the networker: its state, and the networker events it listens to while the
/// connection is up (SetTimeout(true) binds them, SetTimeout(false) lets them go).
/// </summary>
public abstract class ConnectionBase
{
    protected readonly Networker _net;
    protected readonly NetworkCallbacks _eventHandler;
    private bool _bound;

    public ConnectServerState State { get; protected set; } = ConnectServerState.none;

    protected ConnectionBase(Networker net, NetworkCallbacks eventHandler)
    {
        _net = net;
        _eventHandler = eventHandler;
    }

    protected abstract void SetEventSubscription(bool bind);

    protected void SetTimeout(bool enable)
    {
        if (_bound == enable)
        {
            return;
        }
        _bound = enable;
        SetEventSubscription(enable);
    }

    /// <summary>
    /// Sends while the connection is up or still being made.
    /// </summary>
    public bool SendIfConnecting(pk_encoder packet)
    {
        if (State != ConnectServerState.connected && State != ConnectServerState.connecting)
        {
            return false;
        }
        return _net.ls_send(packet) == default(_e_error);
    }
}
