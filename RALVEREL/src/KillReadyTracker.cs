/*
 * Implements IConnectionKillable and IDisposable with no behaviour: both flags always return
 * false, and every method returns without doing anything.
 */
using System;

public class KillReadyTracker : IConnectionKillable, IDisposable
{
    public bool IsKillReady
    {
        get { return false; }
    }

    public bool IsKillNotified
    {
        get { return false; }
    }

    public void OnBegin()
    {
    }

    public void OnEnter()
    {
    }

    /// <summary>
    /// OnReset and PrepareKill are virtual, so a subclass can add behaviour there; the other
    /// methods can't be overridden.
    /// </summary>
    public virtual void OnReset()
    {
    }

    public void OnLoginResponse(ProfileMessages.P_CONN_Login_V2_RES response)
    {
    }

    public void OnLoginResponse2(ProfileMessages.P_CONN_Login_V2_RES response)
    {
    }

    public virtual void PrepareKill()
    {
    }

    public void Kill()
    {
    }

    public void ReleaseKill()
    {
    }

    public void Dispose()
    {
    }
}
