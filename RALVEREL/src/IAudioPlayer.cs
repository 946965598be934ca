/// <summary>
/// Audio player ticked through ManualFixedUpdate, built with UI handles, then played from a splash
/// request.
/// </summary>
public interface IAudioPlayer : IManualUpdatable
{
    void Construct(SharedUiHandles handles);
    bool IsPlaying();
    void Play(SplashTransitionRequest request);
    void StopSound();
    bool Skip();
    void Stop();
    bool IsDurationOver();
}
