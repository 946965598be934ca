/*
 * Drives one seat's time bank button from a TurnTimerPresenter through bindings. The presenter's
 * run flag, timer state, button state and display text flow into this view, while the button click
 * and the hide event flow back as commands. The presenter's refresh request calls OnPressed. Hide
 * raises the hide event on Awake and whenever the view is disabled.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using DG.Tweening;
using UnityEngine.Events;
using RALVEREL;

public class PlayerSeatTimeBank : ViewBase<TurnTimerPresenter>
{
    [SerializeField]
    private PlayerSeat _player_seat;
    [SerializeField]
    private GameObjectWrapper _pressed_obj;
    [SerializeField]
    private GameObjectWrapper _normal_obj;
    [SerializeField]
    private Text[] _time_text;
    [SerializeField]
    private Button _button;
    private bool _isRun;
    private TurnTimerPresenter.TimerState _currentState;
    private TurnTimerPresenter.ButtonState _currentButtonState;
    private readonly UnityEvent onHideEnd = new UnityEvent();

    public bool IsRun
    {
        get { return _isRun; }
        set { _isRun = value; }
    }

    public TurnTimerPresenter.TimerState CurrentState
    {
        get { return _currentState; }
        set { _currentState = value; }
    }

    public TurnTimerPresenter.ButtonState CurrentButtonState
    {
        get { return _currentButtonState; }
        set
        {
            _currentButtonState = value;
            // Both objects are derived from the one state, so any value other than Pressed or
            // Normal leaves both inactive.
            _pressed_obj.Active = _currentButtonState == TurnTimerPresenter.ButtonState.Pressed;
            _normal_obj.Active = _currentButtonState == TurnTimerPresenter.ButtonState.Normal;
        }
    }

    /// <summary>
    /// True when the timer is not running or has reached end; for example, IsRun false returns true
    /// whatever the state is.
    /// </summary>
    public bool IsSendTimeOut()
    {
        return IsRun == false || (CurrentState == TurnTimerPresenter.TimerState.end);
    }
    /// <summary>
    /// Runs on the presenter's refresh request and refreshes the seat's time bank only when the
    /// seat, its time bank and its seat info are all present. Otherwise it does nothing.
    /// </summary>
    private void OnPressed(object sender, InteractionEventArgs args)
    {
        if (UnityExtensions.IsValid(_player_seat) && UnityExtensions.IsValid(_player_seat.TimeBank) && _player_seat.SeatInfo != null
           )
        {
            _player_seat.TimeBank.Refresh(_player_seat.SeatInfo);
        }
    }
    protected override void BindRowFields(BindingSet<ViewBase<TurnTimerPresenter>, TurnTimerPresenter> bindingSet)
    {
        bindingSet.Bind(this).For(v => v.IsRun).To(vm => vm.IsRun).OneWay();
        bindingSet.Bind(this).For(v => v.CurrentState).To(vm => vm.CurrentState).OneWay();
        bindingSet.Bind(this).For(v => v.CurrentButtonState).To(vm => vm.CurrentButtonState).OneWay();
        // Every text in the array shows the same DisplayText, so several labels stay in step.
        foreach (var element in _time_text)
        {

            bindingSet.Bind(element).For(v => v.text).To(vm => vm.DisplayText).OneWay();

        }
        bindingSet.Bind(_button).For(v => v.onClick).ToExpression(vm => vm.PressCommand).OneWay(); ;
        bindingSet.Bind(this).For(v => v.onHideEnd).ToExpression(vm => vm.HideEndCommand).OneWay(); ;
        // Links the presenter's RefreshRequest to OnPressed, which receives the sender and
        // interaction arguments when the request is raised.
        bindingSet.Bind(this).For(v => v.OnPressed).To(vm => vm.RefreshRequest);

    }
    public void Hide()
    {
        // Raising onHideEnd runs whatever HideEndCommand is bound to it, so hiding reports back to
        // the presenter rather than changing visuals here.
        onHideEnd?.Invoke();
    }
    /// <summary>
    /// Starts with both button objects inactive; a later CurrentButtonState value turns one of them
    /// on.
    /// </summary>
    private void Awake()
    {
        //기본적으로 꺼져있음 
        Hide();
        //초기화 
        _pressed_obj.Active = false;
        _normal_obj.Active = false;
    }
    void OnDisable()
    {
        // Disabling the view also raises the hide event, so a switch-off from outside reaches the
        // presenter as well.
        Hide();
    }
}
