/// <summary>
/// Splash transition: source and target holders, launch index, sound and vibration flags.
/// </summary>
public struct SplashTransitionRequest
{
    public IUiTransformHolder From;
    public IUiTransformHolder To;
    public int LaunchingIndex;
    public bool PlaySound;
    public bool PlayVibration;
}
