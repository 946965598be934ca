/*
 * Holds the last-registered screen controllers for other code to fetch, and reacts to relogin
 * responses from LoginManager. Try getters combine the stored reference with IsValid, and some
 * also check the current scene through SceneRouter; plain getters return the raw field. The
 * constructor subscribes to login responses, and Reset disposes that subscription before the base
 * reset runs. Several setter and getter pairs share one field, so the most recent call through any
 * of them decides what is returned.
 */
using RALVEREL;
using UnityEngine;

/// <summary>
/// A process-wide holder for the main screen controllers. Screens register themselves through the
/// Set/Assign methods, and getters return whatever was stored last, which may be a destroyed
/// object.
/// </summary>
public class GameViewRegistry : Singleton2<GameViewRegistry>
{
    private RALVEREL.StartController _startController;
    private RALVEREL.PageController _pageController;
    private RALVEREL.MultiTableButtons2 _multiTableButton;

    private RALVEREL.NoticeBoard _noticeBoard;
    private RALVEREL.InGameBottomMenu _bottomMenu;
    private RALVEREL.InGameTableSnap _tableSnap;
    private MessageSubscriber _loginSubscriber;

    public GameViewRegistry()
    {
        // The subscription is made once per registry instance, on the messenger of LoginManager's
        // singleton as it is at construction time.
        _loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
        _loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnSimpleLogin);
    }
    
    public bool TryGetPageController(out RALVEREL.PageController pageController)
    {
        pageController = _pageController;
        // The out value is set even when the check fails, so callers should trust only the return
        // value.
        return _pageController.IsValid();
    }

    public bool TryGetStartScreen(out RALVEREL.StartController startController)
    {
        startController = null;
        // Hands out the start controller only while the Start scene is active.
        if (SceneRouter.IsCurrentScene(AppScene.Start))
        {
            startController = _startController;
            // The out value already holds the stored reference here, so on false it may be a
            // destroyed controller rather than null.
            return  startController.IsValid();
        }
        else
            return false;
    }

    public void ForwardClubLobbyResponse(tortenia.pk_encoder encoder)
    {
        // Without a valid page controller or club lobby view, the response is dropped without
        // notice.
        if(!_pageController.IsValid())
            return;
        
        var view = _pageController.GetClubLobbyView();

        if (view.IsValid()) 
            view.ResDataInfo(encoder);
    }

    public bool TryGetClubLobby(out RALVEREL.Lobby_Club_View view)
    {
        view = null;
        
        // The out value stays null unless both the page controller and its club lobby view pass
        // IsValid.
        if (!_pageController.IsValid() || !_pageController.GetClubLobbyView().IsValid())
            return false;

        view = _pageController.GetClubLobbyView();

        return true;
    }

    public RALVEREL.InGameTableSnap GetTableSnap()
    {
        return _tableSnap;
    }

    public void SetMultiTableButtons(RALVEREL.MultiTableButtons2 multiController)
    {
        _multiTableButton = multiController;
    }
    
    public RALVEREL.MultiTableButtons2 GetMultiTableButtons()
    {
        return _multiTableButton;
    }

    public void SetTableSnap(RALVEREL.InGameTableSnap tableSnap)
    {
        _tableSnap = tableSnap;
    }

    public void SetNoticeBoard(RALVEREL.NoticeBoard noticeBoard)
    {
        _noticeBoard = noticeBoard;
    }
    
    public RALVEREL.NoticeBoard GetNoticeBoard()
    {
        return _noticeBoard;
    }

    public bool TryGetStartController(out RALVEREL.StartController sController)
    {
        sController = null;
        // Unlike TryGetStartScreen and TryGetMainStart, no scene check is made, and the out value
        // is null whenever false is returned.
        if (!_startController.IsValid())
            return false;
        
        sController = _startController;
        return true;
    }

    public void SetPageController(RALVEREL.PageController pageController)
    {
        _pageController = pageController;
    }

    public RALVEREL.PageController GetPageController()
    {
        return _pageController;
    }

    private void OnSimpleLogin(LoginMessageTypes.LoginResponseMessage response)
    {
        // Only relogin responses are handled; other login kinds have no effect.
        if (response.LoginResponse.login_ty == LoginKind.relogin)
        {
            // Nothing happens unless the main lobby exists and its object is active.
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

    public override void Reset()
    {
        // Unsubscribes from LoginManager's messenger so a released registry no longer receives
        // login responses.
        _loginSubscriber.Dispose();
        base.Reset();
    }

    /// <summary>
    /// Writes the same field as SetMultiTableButtons, so whichever of the two runs last wins.
    /// </summary>
    public void AssignMultiTableButtons(RALVEREL.MultiTableButtons2 multiController)
    {
        _multiTableButton = multiController;
    }

    public void AssignNoticeBoard(RALVEREL.NoticeBoard noticeBoard)
    {
        _noticeBoard = noticeBoard;
    }

    /// <summary>
    /// Returns the same field as GetMultiTableButtons.
    /// </summary>
    public RALVEREL.MultiTableButtons2 GetMultiTableButtonsValue()
    {
        return _multiTableButton;
    }

    /// <summary>
    /// AssignTableSnap, ReplaceTableSnap, UpdateTableSnap and SetTableSnap all overwrite the one
    /// _tableSnap field, and GetTableSnap returns whichever was stored last.
    /// </summary>
    public void AssignTableSnap(RALVEREL.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public void ReplaceTableSnap(RALVEREL.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public bool TryGetMainStart(out RALVEREL.StartController startController)
    {
        startController = null;
        // Unlike TryGetStartScreen, this one needs the Main scene to be active.
        if (SceneRouter.IsCurrentScene(AppScene.Main))
        {
            startController = _startController;
            return startController.IsValid();
        }
        else
            return false;
    }

    /// <summary>
    /// Makes the same Main-scene and IsValid checks as TryGetMainStart.
    /// </summary>
    public bool TryGetMainStartStrict(out RALVEREL.StartController startController)
    {
        startController = null;
        if (SceneRouter.IsCurrentScene(AppScene.Main))
        {
            startController = _startController;
            return startController.IsValid();
        }
        else
            return false;
    }

    public void UpdateTableSnap(RALVEREL.InGameTableSnap tablesnap)
    {
        _tableSnap = tablesnap;
    }

    public void SetStartController(RALVEREL.StartController startController)
    {
        _startController = startController;
    }
    
    public void SetBottomMenu(RALVEREL.InGameBottomMenu bottmMenu)
    {
        _bottomMenu = bottmMenu;
    }

    public RALVEREL.InGameBottomMenu GetBottomMenu()
    {
        return _bottomMenu;
    }

    /// <summary>
    /// No IsValid check is made, so inside the Start scene this may return a destroyed controller;
    /// outside it, the result is null.
    /// </summary>
    public RALVEREL.StartController GetStartControllerIfActive()
    {
        if (SceneRouter.IsCurrentScene(AppScene.Start))
            return _startController;

        return null;
    }
}
