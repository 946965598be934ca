/*
 * Holds the game's option services in one singleton and connects settings changes to them. The
 * constructor builds GameSettings first, because VibrationOption takes the settings object and
 * SoundService takes its SoundEffect value. Each Register, Assign or Apply method subscribes a
 * sound handler and a vibration handler to the settings events, then calls LoadSettings.
 * Subscribing first means any change events raised during loading reach the handlers. Reset undoes
 * only one handler pairing.
 */
using UnityEngine;

/// <summary>
/// 환경설정 관련 컨트롤하는 class
/// </summary>
public class OptionsManager : Singleton2<OptionsManager>
{
    /// <summary>
    /// All five services are readonly and created once in the constructor; Reset does not recreate
    /// them.
    /// </summary>
    public readonly GameSettings Setting;
    public readonly VibrationOption Vibration;
    public readonly SoundService Sound;
    public readonly ProfileImagePicker Gallery;
    public readonly DynamicLinkService DLink;

    public OptionsManager()
        : base()
    {
        Setting = new GameSettings();
        // Setting must be built before these lines, since both the vibration and sound services
        // read from it.
        Vibration = new VibrationOption(Setting);
        // SoundService receives the SoundEffect value as it is at construction, before
        // LoadSettings has run.
        Sound = new SoundService(Setting.SoundEffect);
        Gallery = new ProfileImagePicker();
        DLink = new DynamicLinkService();
    }

    /// <summary>
    /// Removes only SetSFXMixerVolume and SetHapticsEnabled. Vibration handlers added as
    /// EnableHaptics, ToggleHaptics or ApplyHapticsEnabled stay subscribed.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        Setting.OnChangeSoundEffect -= Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration -= Vibration.SetHapticsEnabled;
    }

    /// <summary>
    /// Each call adds another subscription. Calling any two of these methods without Reset in
    /// between makes each change run the sound handler twice.
    /// </summary>
    public void ApplyBindings()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.SetHapticsEnabled;

        Setting.LoadSettings();
    }

    /// <summary>
    /// Differs from ApplyBindings only in the vibration handler: EnableHaptics here.
    /// </summary>
    public void RegisterSoundAndEnableHaptics()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.EnableHaptics;

        Setting.LoadSettings();
    }

    public void AssignSoundAndVibrationHandlersOnLoad()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.SetHapticsEnabled;

        Setting.LoadSettings();
    }

    public void RegisterSoundAndVibrationThenApply()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.ToggleHaptics;

        Setting.LoadSettings();
    }

    public void RegisterSoundAndVibrationOnLoad()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.ToggleHaptics;

        Setting.LoadSettings();
    }

    public void RegisterSoundAndApplyHapticsEnabled()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.ApplyHapticsEnabled;

        Setting.LoadSettings();
    }

    public void RegisterSoundAndVibrationHandlerApply()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.SetHapticsEnabled;

        Setting.LoadSettings();
    }

    public void AssignSoundAndVibrationHandlers()
    {
        Setting.OnChangeSoundEffect += Sound.SetSFXMixerVolume;
        Setting.OnChangeVibration += Vibration.ToggleHaptics;
        Setting.LoadSettings();
    }
}
