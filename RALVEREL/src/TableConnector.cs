/*
 * Drives one table's game-server connection through the states none, wait, connecting, connected,
 * login_complete and disconnect, retrying with growing delays. AttemptConnect only schedules a try
 * by entering wait. UpdateConnectionState must be called repeatedly: it turns an elapsed wait into
 * a relay or direct connect request and later sends connection checks. OnConnected and
 * OnLoginCompleted are called from outside, while OnDisconnected is also reached through the
 * disconnect message subscribed in the constructor. Lobby logins and socket close messages restart
 * the cycle through OnLobbyConnected. Most paths read _tableInfo, so SetTableInfo has to come
 * before connecting.
 */
using System;

public class TableConnector : System.IDisposable
{
    /// <summary>
    /// _gcKey filters disconnect messages and keys table-info requests; connect requests use
    /// _tableInfo.GCKey, and relay packets use AppEnvironment.GcKey instead.
    /// </summary>
    private readonly long _gcKey;
    /// <summary>
    /// The number of attempts allowed before giving up. _reconnectCnt counts them and is reset on a
    /// successful connect or login.
    /// </summary>
    private const int _c_max_reconnect = 3;
    private HoldemTableViewModel _tableInfo;
    private ConnectionState2 _state;
    private bool _noUse;
    private int _reconnectCnt;
    private bool _appPause;
    
    private MessageSubscriber _socketSubscriber;
    private MessageSubscriber _loginSubscriber;
    
    private DateTime _waitTime = DateTime.Now;
    private DateTime _checkConnectingTime = DateTime.Now;
    /// <summary>
    /// Cleared when a connecting phase starts and marked right after a relay check request is sent;
    /// UpdateConnectionState sends a check only while it is not Marked.
    /// </summary>
    public ActionMarker CheckConnecting = new ActionMarker();
    
    public TableConnector(long gcKey)
    {
        _gcKey = gcKey;
        
        _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
        // Connect shows the loading view, reconnect re-requests the table info, close may restart
        // the lobby path, and disconnect drives OnDisconnected.
        _socketSubscriber.Subscribe<NetworkMessages.ConnectMessage>(new Action<NetworkMessages.ConnectMessage>(OnConnectMessage))
            .Subscribe<NetworkMessages.DisconnectMessage>(new Action<NetworkMessages.DisconnectMessage>(OnDisconnectMessage))
            .Subscribe<NetworkMessages.CloseMessage>(new Action<NetworkMessages.CloseMessage>(OnCloseMessage))
            .Subscribe<NetworkMessages.ReconnectMessage>(new Action<NetworkMessages.ReconnectMessage>(OnReconnectMessage));
    
        _loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
        _loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(new Action<LoginMessageTypes.LoginResponseMessage>(OnLobbyLoginResponse));
    }

    public void Dispose()
    {
        _socketSubscriber.Dispose();
        _loginSubscriber.Dispose();
    }

    public void UnsubscribeAll()
    {
        _socketSubscriber.RemoveAllSubscriptions();
        _loginSubscriber.CancelSubscriptions();
    }
    
    public void SetTableInfo(HoldemTableViewModel auInfo)
    {
        _tableInfo = auInfo;
    }
    
    public ConnectionState2 GetState() => _state;

    public bool IsTableInfoMissing() => _tableInfo == null;

    public void SetNoUse(bool value = true) => _noUse = value;
    
    public bool IsNoUse() => _noUse;
    
    public void AttemptConnect(bool resetReconnectCount = true)
    {
        // The count is reset before the state check, so a call that is ignored because the state
        // is wait or connecting still restores the full retry budget.
        if (resetReconnectCount)
            _reconnectCnt = 0;
        
        if (_state != ConnectionState2.none &&
            _state != ConnectionState2.disconnect)
            return;
        
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.Session, "TryConnect")
            .AddText("Message", $"_state:{_state} App.GcKey:{AppEnvironment.GcKey} _reconnectCnt:{_reconnectCnt}"), false);
       
        // For example, a fresh call finds 0 and waits 0 s (count becomes 1). Later calls without
        // reset wait 1 s and then 3 s (counts 2 and 3). A fourth finds 3, which is not below
        // _c_max_reconnect, so it gives up.
        if (_reconnectCnt < _c_max_reconnect)
        {
            float waitSeconds = 0;
           
            switch (_reconnectCnt)
            {
            case 0:
                waitSeconds = 0;
                break;
            case 1:
                waitSeconds = 1;
                break;
            default:
                waitSeconds = 3;
                break;
            }
            
            // Nothing connects here; UpdateConnectionState acts once _waitTime has passed.
            _state = ConnectionState2.wait;
            _waitTime = DateTime.Now.AddSeconds(waitSeconds);
            _reconnectCnt++;
            
            return;
        }

        // Giving up marks the connector unused, which makes OnDisconnected and OnLobbyConnected
        // return early. It then shows a failure notice for the table.
        SetNoUse();

        if (AppEnvironment.IsGameProcess())
            AppEnvironment.NotifyGameTableEntered();
            
        Singleton2<PopupManager3>.Instance.ShowMessageBox(_tableInfo.GCKey,
            DialogButtons.OK,
            Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
            Singleton2<LocalizationManager>.Instance.Translate("msg_fail_connect"),
            string.Empty,
            string.Empty,
            new ModelEventHandler(SetTableExitCancelButtonClickCallback),
            null,
            SizeCategory.Small,
            PopupCode.Common);
    }

    private void SetTableExitCancelButtonClickCallback(YesNoUnknown result, object data)
    {
        if (result == YesNoUnknown.Yes)
            _tableInfo.Dispose();
    }

    /// <summary>
    /// These three getters and the two setters below all share the single _appPause flag.
    /// </summary>
    public bool IsAppPaused() => _appPause;

    public bool GetAppPauseFlag() => _appPause;

    public bool IsPauseActive() => _appPause;

    public void SetAppPause(bool value)
    {
        this._appPause = value;
    }

    public void SetAppPausedFlag(bool value)
    {
        this._appPause = value;
    }

    public void OnDisconnected()
    {
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.Session, "OnDisConnected")
            .AddText("Message", $"_state:{_state} App.GcKey:{AppEnvironment.GcKey} _reconnectCnt:{_reconnectCnt}"), false);
        
        // The state is set before the _noUse check, so an unused connector still reports
        // disconnect.
        _state = ConnectionState2.disconnect;

        if (_noUse)
            return;
        
        // Keeps the current retry count, so repeated drops advance through the 0, 1 and 3 second
        // delays toward giving up. The loading view and the multi-table buttons are updated
        // whether or not a retry was scheduled.
        if (Singleton2<LoginManager>.Instance.IsLogined)
            AttemptConnect(false);

        var view = _tableInfo.View;
        if (UnityExtensions.IsValid(view))
            view.ShowLoading(true, false);
        
        Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnGSDisconnect(_tableInfo.GCIndex);
    }

    public void UpdateConnectionState()
    {
        switch (_state)
        {
        // When the wait ends, a relay route sends a relay connect request with a 7 second check
        // deadline. Otherwise a direct server connection gets 3 seconds, and if that connection
        // cannot be started, the table key goes to NetworkBridge.Schedule.
        case ConnectionState2.wait:
            if (DateTime.Now >= _waitTime)
            {
                _state = ConnectionState2.connecting;
                ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.Session, "OnLateUpdate")
                    .AddText("Message", $"_state:{_state} App.GcKey:{AppEnvironment.GcKey} reconnectCnt:{_reconnectCnt}"), false);
                CheckConnecting.ClearMark();

                INetworkClient relay;
                if (NetworkBridge.TryGetRelay(out relay))
                {
                    _checkConnectingTime = DateTime.Now.AddSeconds(7);
                    relay.Serialize(new LobbyPacketIds.GmcRelayConnectRequest { gc_key = AppEnvironment.GcKey }, false);
                    break;
                }

                _checkConnectingTime = DateTime.Now.AddSeconds(3);
                if (!NetworkHub.ConnectToServer(_tableInfo.IP, _tableInfo.Port, _tableInfo.GCKey, _tableInfo.SvIndex))
                    NetworkBridge.Schedule(_tableInfo.GCKey);
            }
            break;
        // Once the deadline has passed with a relay, one check request is sent and the deadline
        // moves 3 seconds on; without a relay, the table key goes to NetworkBridge.Schedule.
        case ConnectionState2.connecting:
            if (DateTime.Now >= _checkConnectingTime)
            {
                INetworkClient relay;
                if (NetworkBridge.TryGetRelay(out relay))
                {
                    if (CheckConnecting.Marked)
                        break;

                    _checkConnectingTime = _checkConnectingTime.AddSeconds(3);
                    CheckConnecting.MarkSetNext();
                    
                    LobbyPacketIds.GmcRelayConnectCheckRequest msg = new LobbyPacketIds.GmcRelayConnectCheckRequest { gc_key = AppEnvironment.GcKey };
                    relay.Serialize(msg, false);
                }
                else
                {
                    NetworkBridge.Schedule(_tableInfo.GCKey);
                }
            }
            break;
        }
    }

    public void OnConnected()
    {
        // Resetting the count means a later drop starts again from the 0 second delay. The view is
        // unpaused only if the network hub itself is not paused.
        _state = ConnectionState2.connected;
        _reconnectCnt = 0;
        
        if (UnityExtensions.IsValid(_tableInfo.View) && !NetworkHub.IsPaused())
            _tableInfo.View.SetAppPause(false);
    }
    
    private void OnConnectMessage(NetworkMessages.ConnectMessage msg)
    {
        ShowTableLoading();
    }

    private void OnReconnectMessage(NetworkMessages.ReconnectMessage msg)
    {
        NetworkHub.Sender.RequestTableInfo(_gcKey, true);
    }

    private void OnCloseMessage(NetworkMessages.CloseMessage msg)
    {
        if (Singleton2<LoginManager>.Instance.IsLogined)
        {
            // Already joined, the table is only asked for again; otherwise the lobby-connected path
            // decides whether to reconnect.
            if (IsLoginComplete())
            {
                NetworkHub.Sender.RequestTableInfo(_gcKey, false);
                return;
            }

            OnLobbyConnected();
        }
    }

    private void OnLobbyLoginResponse(LoginMessageTypes.LoginResponseMessage message)
    {
        OnLobbyConnected();
    }
    
    private void OnLobbyConnected()
    {
        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateSocketTypeLog(NetworkDefinitions.NetworkChannel.Session, "OnLobbyConnected")
            .AddText("Message", $"_state:{_state} App.GcKey:{AppEnvironment.GcKey} _reconnectCnt:{_reconnectCnt}"), false);
  
        if (_noUse)
            return;

        // Active states hand the table key to NetworkBridge.Schedule. Idle states are forced to
        // none, because AttemptConnect returns early from wait, and then reconnect with a fresh
        // retry count.
        switch (_state)
        {
            case ConnectionState2.connecting:
                NetworkBridge.Schedule(_tableInfo.GCKey);
                break;
            case ConnectionState2.connected:
            case ConnectionState2.login_complete:
                NetworkBridge.Schedule(_tableInfo.GCKey);
                break;
            case ConnectionState2.none:
            case ConnectionState2.wait:
            case ConnectionState2.disconnect:
                _state = ConnectionState2.none; // 강제로 초기화
                AttemptConnect();
                break;
        }
    }

    public void OnLoginCompleted()
    {
        _state = ConnectionState2.login_complete;
        _reconnectCnt = 0;
        
        if (UnityExtensions.IsValid(_tableInfo.View) && !NetworkHub.IsPaused())
            _tableInfo.View.SetAppPause(false);
    }

    public void MarkLoginComplete()
    {
        // Unlike OnLoginCompleted, this only changes the state; the retry count and the view's
        // pause are left as they are.
        _state = ConnectionState2.login_complete;
    }
    
    private void OnDisconnectMessage(NetworkMessages.DisconnectMessage msg)
    {
        // Only a disconnect carrying this connector's key changes its state.
        if (msg.GcKey != _gcKey)
            return;
        
        OnDisconnected();
    }
    
    private void ShowTableLoading()
    {
        var view = _tableInfo.View;
        if (UnityExtensions.IsValid(view))
            view.ShowLoading(true, false);
    }

    public bool IsLoginComplete()
    {
        return _state == ConnectionState2.login_complete;
    }
}
