using UnityEngine.Diagnostics;

/// <summary>
/// Crashes the player on purpose, so crash reporting can be tried from the test behaviour.
/// </summary>
public class ForcedCrashTester
{
    public void ForceCrash(ForcedCrashCategory category)
    {
        Utils.ForceCrash(category);
    }
}
