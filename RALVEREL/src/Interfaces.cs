/*
 * Declares the contracts that UI and system classes implement: volume and speed setters,
 * resettable parts, clickable list items bound to a model, stacked panels, text and memory
 * providers, and sound volume control. The setter and reset interfaces extend IValidatable, so
 * each implementer also answers Validate.
 */
using UnityEngine;
using UnityEngine.Events;

public interface IValidatable
{
    bool Validate();
}

public interface IVolumeSetter : IValidatable
{
    void SetLevel(float value);
}

public interface ISpeedSetter : IValidatable
{
    void SetSpeed(float value);
}

public interface IResettable : IValidatable
{
    void Reset();
}

public interface IClickableItem
{
    void Dispose();
    void Highlight();
    /// <summary>
    /// The event passes the clicked item itself, so one listener can serve many items.
    /// </summary>
    UnityEvent<IClickableItem> OnClickEvent { get; }
    void Bind(ObservableModel model);
    void Unmark();
    bool IsMarked { get; }
    RALVEREL.ObsProperty<int> Index { get; }
    int ViewType { get; }
}

public interface IPanelStack
{
    UnityEvent<int> onPanelChanged { get; }
    int ChildCount { get; }
    GameObject gameObject { get; }
    GameObject AddToBack(int index, GameObject panel);
    void SetActivate(bool active);
    bool CanAdd();
    void Destroy(int index);
    void GoTo(int index, bool animate);
}

public interface IAnimationEventHandler
{
    void OnAnimationEvent(AnimationEvent animationEvent);
}

public interface IPanelView
{
    GameObject gameObject { get; }
    string PanelName { get; }
    void SetViewModel(object viewModel);
}

public interface IUiTransformHolder
{
    RectTransform RectTransform { get; }
    Transform Transform { get; }
    bool IsValid { get; }
}

public interface IProcessHandle
{
    long GCKey { get; }
    int SvIndex { get; }
    SceneKind MultiProcessType { get; }
    int GCIndex { get; }
}

public interface ITextProvider
{
    string GetText();
}

public interface ISoundVolumeControl
{
    /// <summary>
    /// Volumes are long values keyed by a SoundSetting.
    /// </summary>
    long GetVolume(RALVEREL.Splash.SoundSetting setting);
    void SetVolume(RALVEREL.Splash.SoundSetting setting, long volume);
    void ResetVolume();
    int InvalidToken { get; }
}

public interface IMemoryMonitor
{
    float MemoryUsage { get; }
}
