/// <summary>
/// This describes one splash transition, from one target to another, with optional sound and
/// vibration.
/// </summary>
public struct SplashTransitionRequest
{
    public SplashTarget From;
    public SplashTarget To;
    public int LaunchingIndex;
    public bool PlaySound;
    public bool PlayVibration;
}
