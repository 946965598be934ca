using GameCore;
using UnityEngine;

/// <summary>
/// A process-wide holder for the main screen controllers. Screens register themselves through the
/// Set/Assign methods, and getters return whatever was stored last, which may be a destroyed
/// object.
/// </summary>
public class GameViewRegistry : Singleton2<GameViewRegistry>
{
    private GameCore.StartController _startController;
    private GameCore.PageController _pageController;
    private GameCore.MultiTableButtons2 _multiTableButton;

    private GameCore.NoticeBoard _noticeBoard;
    private GameCore.InGameBottomMenu _bottomMenu;
    private GameCore.InGameTableSnap _tableSnap;
    private MessageSubscriber _loginSubscriber;

    public GameViewRegistry()
    {
        _loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
        _loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnSimpleLogin);
    }
    
    public bool TryGetPageController(out GameCore.PageController pageController)
    {
        pageController = _pageController;
        // The out value is set even when the check fails, so callers should trust only the return
        // value.
        return _pageController.IsValid();
    }

    public bool TryGetStartScreen(out GameCore.StartController startController)
    {
        startController = null;
        // Hands out the start controller only while the Start scene is active.
        if (SceneRouter.CheckSceneName(AppScene.Start))
        {
            startController = _startController;
            return  startController.IsValid();
        }
        else
            return false;
    }

    public void ForwardClubLobbyResponse(tortenia.pk_encoder encoder)
    {
        if(!_pageController.IsValid())
            return;
        
        var view = _pageController.GetClubLobbyView();

        if (view.IsValid()) 
            view.ResDataInfo(encoder);
    }

    public bool TryGetClubLobby(out GameCore.Lobby_Club_View view)
    {
        view = null;
        
        if (!_pageController.IsValid() || !_pageController.GetClubLobbyView().IsValid())
            return false;

        view = _pageController.GetClubLobbyView();

        return true;
    }

    public GameCore.InGameTableSnap GetTableSnap()
    {
        return _tableSnap;
    }

    public void SetMultiTableButtons(GameCore.MultiTableButtons2 multiController)
    {
        _multiTableButton = multiController;
    }
    
    public GameCore.MultiTableButtons2 GetMultiTableButtons()
    {
        return _multiTableButton;
    }

    public void SetTableSnap(GameCore.InGameTableSnap tableSnap)
    {
        _tableSnap = tableSnap;
    }

    public void SetNoticeBoard(GameCore.NoticeBoard noticeBoard)
    {
        _noticeBoard = noticeBoard;
    }
    
    public GameCore.NoticeBoard GetNoticeBoard()
    {
        return _noticeBoard;
    }

    public bool TryGetStartController(out GameCore.StartController sController)
    {
        sController = null;
        if (!_startController.IsValid())
            return false;
        
        sController = _startController;
        return true;
    }

    public void SetPageController(GameCore.PageController pageController)
    {
        _pageController = pageController;
    }

    public GameCore.PageController GetPageController()
    {
        return _pageController;
    }

    private void OnSimpleLogin(LoginMessageTypes.LoginResponseMessage response)
    {
        if (response.LoginResponse.login_ty == LoginKind.relogin)
        {
            if (_pageController.IsValid() && _pageController.TryGetMainLobby(out var main) && main.gameObject.activeSelf)
            {
                // Searches the scene for a club lobby; this is slow, but it only runs on relogin.
                Lobby_Club_View view = GameObject.FindObjectOfType<Lobby_Club_View>();
                if (view.IsValid())
                {
                    // An open club lobby reconnects in place; otherwise the main lobby is
                    // refreshed.
                    view.ReconnectClubLobby();
                }
                else
                {
                    _pageController.RefreshMainLobby(true);
                }
            }
        }
        
    }

    public override void OnReleased()
    {
        // Unsubscribes from LoginManager's messenger so a released registry no longer receives
        // login responses.
        _loginSubscriber.Dispose();
        base.OnReleased();
    }

    public void AssignMultiTableButtons(GameCore.MultiTableButtons2 multiController)
    {
        _multiTableButton = multiController;
    }

    public void AssignNoticeBoard(GameCore.NoticeBoard noticeBoard)
    {
        _noticeBoard = noticeBoard;
    }

    public GameCore.MultiTableButtons2 GetMultiTableButtonsValue()
    {
        return _multiTableButton;
    }

    public void AssignTableSnap(GameCore.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public void ReplaceTableSnap(GameCore.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public bool TryGetMainStart(out GameCore.StartController startController)
    {
        startController = null;
        // Unlike TryGetStartScreen, this one needs the Main scene to be active.
        if (SceneRouter.CheckSceneName(AppScene.Main))
        {
            startController = _startController;
            return startController.IsValid();
        }
        else
            return false;
    }

    public bool TryGetMainStartStrict(out GameCore.StartController startController)
    {
        startController = null;
        if (SceneRouter.CheckSceneName(AppScene.Main))
        {
            startController = _startController;
            return startController.IsValid();
        }
        else
            return false;
    }

    public void UpdateTableSnap(GameCore.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public void SetStartController(GameCore.StartController startController)
    {
        _startController = startController;
    }
    
    public void SetBottomMenu(GameCore.InGameBottomMenu bottmMenu)
    {
        _bottomMenu = bottmMenu;
    }

    public GameCore.InGameBottomMenu GetBottomMenu()
    {
        return _bottomMenu;
    }

    public GameCore.StartController GetStartControllerIfActive()
    {
        if (SceneRouter.CheckSceneName(AppScene.Start))
            return _startController;

        return null;
    }
}
