/*
 * Holds per-table state for waiting on the big blind: the last P_Wait_for_BB_INFO packet and a
 * flag saying the player asked to stand up. Several public methods are interchangeable ways to set
 * or clear these two fields. The session checks read the TableConnector held in _session. Validate
 * combines one of those checks with the base class validation.
 */
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class BigBlindWaitController : SocketViewModel
{
    private readonly TableConnector _session;

    private PokerPackets3.P_Wait_for_BB_INFO _waitBB;

    private bool _isStandUpRequested;

    public bool ReadStandUpRequested()
    {
        return _isStandUpRequested;
    }

    public bool IsSessionActive()
    {
        // True only when a session exists and that session reports IsAppPaused.
        return _session != null && _session.IsAppPaused();
    }

    public PokerPackets3.P_Wait_for_BB_INFO WaitBB { get => _waitBB; set => _waitBB = value; }

    public bool IsStandUpRequested { get => _isStandUpRequested; set => _isStandUpRequested = value; }

    public void ClearWaitBB()
    {
        WaitBB = null;
    }

    public PokerPackets3.P_Wait_for_BB_INFO GetWaitBB()
    {
        return _waitBB;
    }

    public override bool Validate()
    {
        // Fails whenever IsSessionActive is true; short-circuit evaluation means the base check
        // runs only when it is false.
        return !IsSessionActive() && base.Validate();
    }

    public void RequestStandUp()
    {
        SetStandUpRequested(true);
    }

    public bool IsSessionIdle()
    {
        // A missing session counts as idle, as does one whose IsNoUse returns true.
        return _session == null || _session.IsNoUse();
    }

    public BigBlindWaitController(HoldemTableCreateData createData, IMessenger messenger, IServiceContainer container) : base(messenger, container)
    {
    }

    public bool IsSessionInactive()
    {
        return _session == null || _session.IsNoUse();
    }

    public void CancelStandUpRequest()
    {
        IsStandUpRequested = false;
    }

    public void SetStandUpRequested(bool value)
    {
        _isStandUpRequested = value;
    }

    public void SetWaitBB(PokerPackets3.P_Wait_for_BB_INFO value)
    {
        _waitBB = value;
    }

    public bool CanSessionProceed()
    {
        // Unlike IsSessionActive, a null session makes this return true.
        return _session == null || _session.IsAppPaused();
    }

    public void ResetWaitBB()
    {
        WaitBB = null;
    }

    public void SetStandUpFlag(bool value)
    {
        _isStandUpRequested = value;
    }

    public override void ReleaseResources()
    {
    }

    public void ClearWaitState()
    {
        WaitBB = null;
    }

    public void ClearWaitInfo()
    {
        WaitBB = null;
    }

    public void ClearWaitBBRef()
    {
        SetWaitBB(null);
    }

    public void SetStandUpPending(bool value)
    {
        _isStandUpRequested = value;
    }

    public void ResetWaitInfo()
    {
        WaitBB = null;
    }
}
