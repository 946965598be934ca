/*
 * Records the outcome of one login attempt. The first call to Reject or Resolve fixes the result,
 * and any later call to either returns this unchanged. Reject stores the failing step, error code,
 * message and exception, while Resolve marks success at LoginStep.Done. The login response packet
 * is stored on its own through SetPacket or UpdatePacket.
 */
using System;
using Loxodon.Framework.Views;
using Loxodon.Log;
using UnityEngine;

public class RequestMessage
{
    public ProfileMessages.P_CONN_Login_V2_RES Pk { get; private set; }
    public string Message { get; private set; }
    public ErrorCode3 ErrorCode { get; private set; }
    public Exception Exception { get; private set; }
    public LoginStep Last { get; private set; }
    public bool Succeeded { get; private set; }
    private bool _isDone;
    public bool IsDone
    {
        get { return _isDone; }
        private set { _isDone = value; }
    }

    public RequestMessage Reject( LoginStep step,  ErrorCode3 errorCode, string message = "",
        Exception exception = null)
    {
        if (IsDone)
        {
            return this;
        }

        IsDone = true;
        Succeeded = false;

        ErrorCode = errorCode;
        Message = message;
        Last = step;
        Exception = exception;

        return this;
    }

    public RequestMessage Resolve()
    {
        if (IsDone)
        {
            return this; // 완료 시 재호출이 되면 resolve하지 않고 this 리턴.
        }

        // Resolve sets only these fields and leaves ErrorCode and Exception at their defaults.
        IsDone = true;
        Succeeded = true;
        Message = string.Empty;
        Last = LoginStep.Done;

        return this;
    }

    public void SetPacket(ProfileMessages.P_CONN_Login_V2_RES packet)
    {
        Pk = packet;
    }

    public void UpdatePacket(ProfileMessages.P_CONN_Login_V2_RES packet)
    {
        Pk = packet;
    }
}
