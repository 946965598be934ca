using System;

/// <summary>
/// Wrapper of the Loki SDK, a native library that does not ship with this source: without it the
/// constructor fails, and LokiKillSwitch runs without the SDK as it is written to.
/// </summary>
public class LokiProxy
{
    public LokiProxy()
    {
        throw new DllNotFoundException("The Loki SDK is not installed.");
    }

    public void DoInitialize()
    {
    }

    public void DoInitializeDataA(string nickname, string userId)
    {
    }

    public void DoFinalize()
    {
    }
}
