/*
 * View model for a web view running a slot or casino game, which exchanges BridgeMessage2 values
 * with the page. Incoming messages arrive through RecvGameMessageCommand, and outgoing ones go out
 * by raising SendGameMessageRequest. When the page reports LoadComplete, the initial sound and
 * focus state is sent. After that, SetLevel rechecks the settings on a cooldown and sends only
 * what changed. Slot pages get one sound message that combines focus and sound. Casino pages get
 * separate sound and activate messages. An Exit message from the page, or CloseAndDispose, raises
 * ExitRequest. The constructor registers with LifeCycleBridge, and UnsubscribeAll unregisters.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class SlotCasinoWebViewModel : WebViewBase, IVolumeSetter, IValidatable
{
    /// <summary>
    /// Starts false and is written from outside by the table view.
    /// </summary>
    public readonly ObsProperty<bool> Draw = new ObsProperty<bool>(false);
    public readonly ObsProperty<bool> GameLoadFinished = new ObsProperty<bool>();
    public readonly ObsProperty<SlotCasinoKind> GameType = new ObsProperty<SlotCasinoKind>(SlotCasinoKind.None);
    
    /// <summary>
    /// These hold the last sound and focus values already sent. SyncSoundAndFocus compares against
    /// them to send only changes.
    /// </summary>
    private bool _soundEnabled;
    private bool _appFocused;
    private CooldownTimer _muteCheckTimer = new CooldownTimer(0.2f, true, true);
    
    public readonly SimpleCommand<BridgeMessage2> RecvGameMessageCommand;
    public readonly InteractionRequest<BridgeMessage2> SendGameMessageRequest;
    
    public readonly InteractionRequest ExitRequest;
    private readonly Func<int> _getGCIndexFunc;

    /// <summary>
    /// Does nothing until the page has sent LoadComplete. After that it syncs at most once per
    /// cooldown period, whatever deltaTime is.
    /// </summary>
    public void SetLevel(float deltaTime)
    {
        if (GameLoadFinished.Value && _muteCheckTimer.IsExpired())
        {
            _muteCheckTimer.RestartNow();
            SyncSoundAndFocus();
        }
    }

    protected override void UnsubscribeAll()
    {
        LifeCycleBridge.Unregister(this);
    }

    /// <summary>
    /// Returns the disposed flag as the validation result.
    /// </summary>
    public bool Validate()
    {
        return _disposed;
    }

    void SendGameMessage(BridgeMessage2 bridgeMessage)
    {
        SendGameMessageRequest.Raise(bridgeMessage);
    }

    /// <summary>
    /// Assumes the app is focused. For example, with sound effects off, a Slot page gets Sound "0",
    /// while a Casino page gets Sound "0" and Activate "true".
    /// </summary>
    void SendInitialState()
    {
        _soundEnabled = Singleton2<OptionsManager>.Instance.Setting.SoundEffect;
        _appFocused = true;
        
        switch (GameType.Value)
        {
            case SlotCasinoKind.Slot:
                SendGameMessage(new BridgeMessage2(AppEventKind.Sound, _appFocused && _soundEnabled ? "1.0" : "0", ContentViewerKind.webview));
                break;
            case SlotCasinoKind.Casino:
                SendGameMessage(new BridgeMessage2(AppEventKind.Sound, _soundEnabled ? "1.0" : "0", ContentViewerKind.webview));
                SendGameMessage(new BridgeMessage2(AppEventKind.Activate, _appFocused ? "true" : "false", ContentViewerKind.webview));
                break;
        }
    }
    
    public SlotCasinoWebViewModel(Func<int> getGCIndexFunc, string url, IServiceContainer container, long gcKey) : base(container, gcKey)
    {
        _getGCIndexFunc = getGCIndexFunc;
        
        // Url is set before the commands and requests are created and before LifeCycleBridge
        // registration.
        Url.Value = url;
        
        RecvGameMessageCommand = new SimpleCommand<BridgeMessage2>(OnGameMessageReceived);
        SendGameMessageRequest = new InteractionRequest<BridgeMessage2>(this);
        ExitRequest = new InteractionRequest(this);

        LifeCycleBridge.Register(this);
    }
    
    private void SyncSoundAndFocus()
    {
        // On Windows no sound or focus updates are ever sent after the initial state.
        if (AppEnvironment.IsWindowsPlatform())
        {
            return;
        }
        
        bool soundEnabled = Singleton2<OptionsManager>.Instance.Setting.SoundEffect;
        // The focus value is taken from NetworkBridge.IsConnected.
        bool appFocused = NetworkBridge.IsConnected();
        switch (GameType.Value)
        {
            case SlotCasinoKind.Slot:
                // Slot sends "1.0" only when both focus and sound are on. A change in either one
                // resends the combined value.
                if (_appFocused != appFocused || _soundEnabled != soundEnabled)
                {
                    SendGameMessage(new BridgeMessage2(AppEventKind.Sound, appFocused && soundEnabled ? "1.0" : "0", ContentViewerKind.webview));
                }
                _appFocused = appFocused;
                _soundEnabled = soundEnabled;
                break;
            case SlotCasinoKind.Casino:
                // Casino sends only Activate on a focus change. A sound-setting change alone sends
                // nothing, though it is still stored.
                if (_appFocused != appFocused)
                {
                    SendGameMessage(new BridgeMessage2(AppEventKind.Activate, appFocused ? "true" : "false", ContentViewerKind.webview));
                }
                _appFocused = appFocused;
                _soundEnabled = soundEnabled;
                break;
        }
    }

    void OnGameMessageReceived(BridgeMessage2 bridgeMessage)
    {
        // Messages tagged as coming from the web view side are dropped.
        if (bridgeMessage.from == ContentViewerKind.webview)
        {
            return; 
        }

        switch (bridgeMessage.action)
        {
            case AppEventKind.Swaipe:
            // Both spellings are handled alike. Only the exact strings "Left" and "Right" move
            // tables, and any other direction is ignored.
            case AppEventKind.Swipe:
                string LRDirection = bridgeMessage.message;
                if (LRDirection == "Left")
                {
                    Singleton2<TableManager>.Instance.MovePreviousTable(false);
                }
                else if (LRDirection == "Right")
                {
                    Singleton2<TableManager>.Instance.MoveToNextTable(false);
                }
                break; 
            case AppEventKind.LoadComplete:
                // Setting this flag enables SetLevel's periodic checks. Restarting the timer makes
                // the first check wait a full cooldown after the initial state is sent.
                GameLoadFinished.Value = true;
                SendInitialState();
                _muteCheckTimer.RestartNow();
                break;
            case AppEventKind.Exit:
                ExitRequest?.Raise();
                break;
        }
    }

    protected override void OnPostMessageReceived(string postMessage)
    {
        
    }

    protected override void CloseAndDispose()
    {
        ExitRequest?.Raise();
    }
}
