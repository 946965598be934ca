/*
 * Tracks changes of the client process id stored in the registry and, once ready, shuts the app
 * down exactly once. Kill is called repeatedly. On the Login or Main scene it compares
 * CLIENT_PROC_ID with the current process id and rewrites it on any mismatch, and enough
 * mismatches make the switch ready. ReleaseKill then performs the single shutdown.
 */
using System;

public class LokiKillSwitch : IConnectionKillable, IDisposable
{
    private LokiProxy _loki;
    private int _mismatchCount;

    public bool IsKillReady { get; private set; }

    public bool IsKillNotified { get; private set; }

    public LokiKillSwitch()
    {
        try
        {
            // _loki stays null if construction throws, which is why every later call on it is
            // null-conditional.
            _loki = new LokiProxy();
        }
        catch
        {
            // The SDK is optional; the client runs without it.
        }
    }

    public void PrepareKill()
    {
        var siteType = AppEnvironment.CurrentSiteType;
        // Live and CheckLive both map to "prod"; any other site maps to "stage".
        if (siteType == ServerEnvironment.Live || siteType == ServerEnvironment.CheckLive)
            Environment.SetEnvironmentVariable("ALRANO_SITE_IDENTIFIER", "prod");
        else
            Environment.SetEnvironmentVariable("ALRANO_SITE_IDENTIFIER", "stage");

        _loki?.DoInitialize();
    }

    public void ReleaseKill()
    {
        if (!IsKillReady || IsKillNotified)
            return;

        IsKillNotified = true;
        AppEnvironment.ShutdownSafely();
    }

    public void OnLoginResponse(ProfileMessages.P_CONN_Login_V2_RES res)
    {
        _loki?.DoInitializeDataA(res.UserData.nickname, res.UserData.user_id);
    }

    public void Kill()
    {
        if (IsKillReady || !SceneRouter.IsCurrentScene(new[] { AppScene.Login, AppScene.Main }))
            return;

        var processId = ContextProvider.GetProcessId().ToString();
        if (!RegistryStorage.HasRegistryEntry() || !RegistryStorage.IsRegistryValueEqual("CLIENT_PROC_ID", processId))
        {
            RegistryStorage.SaveRegistryValue("CLIENT_PROC_ID", processId);
            // A missing entry also counts as a mismatch. The counter stops at 11, so the twelfth
            // mismatch is the one that sets IsKillReady.
            if (_mismatchCount > 10)
                IsKillReady = true;
            else
                _mismatchCount++;
        }
    }

    public void Dispose()
    {
        _loki?.DoFinalize();
    }
}
