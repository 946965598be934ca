/*
 * Base view model for UI panels and popups. It creates show, hide and close interaction requests
 * for the view to answer, and wraps each handler in a command. It also tracks which sub-panel is
 * selected and keeps one step of back history. At construction it opens two message subscribers,
 * one on the network messenger and one on the app messenger. Disposal runs once, calls the
 * OnDisposing hook and then releases both subscribers; the close and destroy paths both end there.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;

public class PanelViewModel : ViewModelBase, IContainerProvider
{
    /// <summary>
    /// Stays -1 unless a key is passed to the constructor.
    /// </summary>
    public long GCKey { get; } = -1;

    protected readonly IServiceContainer _container;

    protected bool _disposed;

    protected MessageSubscriber _socketSubscriber;

    protected MessageSubscriber _appSubscriber;

    public IServiceContainer Container => _container;

    public InteractionRequest ClosePopupRequest { get; }

    public InteractionRequest ShowPanelRequest { get; }
    public InteractionRequest HidePanelRequest => _hidePanelRequest;

    private readonly InteractionRequest _hidePanelRequest;

    public SimpleCommand DestroyCommand { get; }
    public SimpleCommand HidePanelCommand { get; }
    public SimpleCommand ShowPanelCommand { get; }
    public SimpleCommand StartCommand { get; }
    public SimpleCommand ClosePopupCommand { get; }
    public readonly SimpleCommand BackPanelCommand;
    public SimpleCommand<string> ChangeTabCommand { get; }

    protected bool IsShowView { get; private set; }
    public bool IsSetViewModel { get; private set; }

    private string _selectPanelName; //현재 선택이 되어지고있는 패널

    public string SelectPanelName
    {
        get => _selectPanelName;
        set
        {
            // The old value is captured before Set overwrites the field. It becomes the back
            // target only when Set reports a change, so reselecting the current panel keeps the
            // history as it was.
            var previousPanel = _selectPanelName;

            if (Set(ref _selectPanelName, value))
                _prevPanel = previousPanel;
        }
    }

    private string _prevPanel;

    protected PanelViewModel(IServiceContainer container, long gC_KEY = -1)
    {
        GCKey = gC_KEY;
        _container = container;
        _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
        _appSubscriber = new MessageSubscriber(AppEnvironment.Messenger);


        ClosePopupRequest = new InteractionRequest(this);
        ShowPanelRequest = new InteractionRequest(this);
        _hidePanelRequest = new InteractionRequest(this);

        //panel command requset

        StartCommand = new SimpleCommand(OnStart, false);
        ClosePopupCommand = new SimpleCommand(CloseAndDispose, false);
        DestroyCommand = new SimpleCommand(OnDeastroyExe, false);

        ShowPanelCommand = new SimpleCommand(OnShowPanel, false);
        HidePanelCommand = new SimpleCommand(OnHidePanel, false);
        BackPanelCommand = new SimpleCommand(GoBackPanel, false);
        ChangeTabCommand = new SimpleCommand<string>(ChangeTab, false);
    }

    public InteractionRequest GetHideRequest()
    {
        return _hidePanelRequest;
    }

    public string ReadSelectPanelName()
    {
        return _selectPanelName;
    }

    /// <summary>
    /// Overrides should call base so IsSetViewModel becomes true after binding; ClearViewModelState
    /// sets it back to false.
    /// </summary>
    public virtual void BindCommands()
    {
        IsSetViewModel = true;
    }

    public virtual void ClearViewModelState()
    {
        IsSetViewModel = false;
    }

    protected virtual void OnLoad()
    {

    }

    protected virtual void OnStart()
    {

    }

    //closePopup 이벤트를 걸어 줌 (뷰에서 처리됨)
    protected virtual void CloseAndDispose()
    {
        ClosePopupRequest?.Raise();
        Dispose();
    }

    protected virtual void RaiseCloseAndDispose()
    {
        ClosePopupRequest?.Raise();
        Dispose();
    }

    //화면 전체를 종료함
    private void OnDeastroyExe()
    {
        Dispose(true);
    }

    //ShowPanel 이벤트를 걸어 줌 (뷰에서 처리됨)
    protected virtual void OnShowPanel()
    {
        ShowPanelRequest?.Raise();
        IsShowView = true;
    }
    protected virtual void OnHidePanel()
    {
        HidePanelRequest?.Raise();
        IsShowView = false;
    }
    /// <summary>
    /// Raises the same request as OnHidePanel, because GetHideRequest returns that same field.
    /// </summary>
    protected virtual void OnHide()
    {
        GetHideRequest()?.Raise();
        IsShowView = false;
    }
    protected virtual void GoBackPanel()
    {
        // Only one step is kept. After selecting A and then B, back selects A, the setter records
        // B, and the next line blanks it. A second back then returns here and changes nothing.
        if (string.IsNullOrWhiteSpace(_prevPanel))
            return;

        SelectPanelName = _prevPanel;
        _prevPanel = string.Empty;
    }

    protected virtual void ChangeTab(string param)
    {
        SelectPanelName = param;
    }
    protected override void Dispose(bool disposing)
    {
        // Runs at most once, and only on the disposing path; a repeat call or a call with false
        // does nothing.
        if (_disposed || !disposing)
        {
            return;
        }

        _disposed = true;

        // The hook runs before the subscribers are disposed, so subclass cleanup can still use
        // them.
        OnDisposing();
        UnsubscribeAll();
    }

    public virtual void OnDisposing()
    {
    }

    //popup을 종료함
    public void Close()
    {
        Dispose(true);
    }

    //자원 정리
    protected virtual void UnsubscribeAll()
    {
        _socketSubscriber.Dispose();
        _appSubscriber.Dispose();
    }
}
