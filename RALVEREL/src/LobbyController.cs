/*
 * Holds deep-link actions in per-screen stacks and runs them one at a time from a per-tick
 * progress call. Three messenger subscriptions feed it: deep links are wrapped as actions and
 * pushed onto the MainLobby stack, route changes record the current scene and clear the loaded
 * flag when it leaves Main, and the lobby start response sets that flag. SetProgress, or
 * UpdateLobbyForMainSceneFallback, then works out the screen state. When the popup manager reports
 * status 0, it takes the first entry from the main-lobby stack or from the stack of the open club
 * and executes it.
 */
using System.Collections.Generic;
using RALVEREL;

/// <summary>
/// 受信したディープリンクを保持し、ロビーの状態に応じて実行する。
/// </summary>
public class LobbyController : Singleton2<LobbyController>, IProgressReceiver, IValidatable
{
    /// <summary>
    /// MainLobby UIに紐づいた目覚しタイマー
    /// </summary>
    public readonly NoAllocStack MainLobby = new NoAllocStack();

    /// <summary>
    /// Club UIに紐づいた目覚しタイマー
    /// </summary>
    private readonly Dictionary<int, NoAllocStack> _clubAlarmTimer = new Dictionary<int, NoAllocStack>();

    /// <summary>
    /// Clubに紐づいた目覚しタイマーの取得
    /// </summary>
    public NoAllocStack GetClubById(int clubNo)
    {
        // Stacks are created lazily, so this never returns null: the first call for club 5 adds an
        // empty stack, and later calls return that same instance.
        if (!_clubAlarmTimer.ContainsKey(clubNo))
        {
            _clubAlarmTimer.Add(clubNo, new NoAllocStack());
        }

        return _clubAlarmTimer[clubNo];
    }

    private MessageSubscriber _dLinkSubscriber;
    private MessageSubscriber _sceneSubscriber;
    private MessageSubscriber _socketSubscriber;

    /// <summary>
    /// ロビーデータを受信済みか
    /// </summary>
    private bool _lobbyDataLoaded = false;

    /// <summary>
    /// 現在のシーン
    /// </summary>
    private AppScene _currentScene;

    /// <summary>
    /// ディープリンク・シーン遷移・ロビー開始の通知受け取り
    /// </summary>
    public LobbyController()
    {
        // The deep-link messenger comes from the OptionsManager singleton, so that instance must
        // be reachable when this constructor runs.
        var globalMessenger = Singleton2<OptionsManager>.Instance.DLink.Messenger;
        _dLinkSubscriber = new MessageSubscriber(globalMessenger);
        _dLinkSubscriber.Subscribe<LinkContainers.DLinkWrapper>(OnAllSubscriber);

        var sceneMessenger = SceneRouter.Messenger;
        _sceneSubscriber = new MessageSubscriber(sceneMessenger);
        _sceneSubscriber.Subscribe<RouteArgs.RouteCloseArgs>(OnSceneChanged);

        var SocketMessenger = NetworkHub.Messenger;
        _socketSubscriber = new MessageSubscriber(SocketMessenger);
        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Main_Lobby_Start_RES>(OnStart);
        // Listening starts at construction, not only on each later return to Main.
        ListenForLinks();
    }

    /// <summary>
    /// A link opened on this machine reaches the deep-link service, which the lobby takes links from: the link handler
    /// leaves it where WindowsDeepLinking reads it when the lobby gets the focus. A link ends that listening, and the
    /// web pages that use the same scheme take it over while they are open, so the lobby listens again each time it
    /// comes to Main.
    /// </summary>
    private static void ListenForLinks()
    {
        // Does nothing on other platforms or inside the game process.
        if (AppEnvironment.IsWindowsPlatform() && !AppEnvironment.IsGameProcess())
            RALVEREL.WebView.WindowsDeepLinking.Initialize("alrano", Singleton2<OptionsManager>.Instance.DLink.HandleReceivedLink);
    }

    /// <summary>
    /// 破棄されるときの処理
    /// </summary>
    public override void Reset()
    {
        // The deep-link subscription is disposed before the stacks are cleared, so a link
        // delivered after this point is not queued into stacks that are being emptied.
        _dLinkSubscriber.Dispose();
        ClearLobbyData();
        base.Reset();
    }


    /// <summary>
    /// 目覚ましタイマに登録されたデータを削除する
    /// </summary>
    public void ClearLobbyData()
    {
        MainLobby.WipeEntries();
        // Club stacks are removed rather than wiped, so the next GetClubById call for any club
        // builds a fresh one.
        _clubAlarmTimer.Clear();
    }

    /// <summary>
    /// Performs the same steps as ClearLobbyData.
    /// </summary>
    public void ResetLobbyData()
    {
        MainLobby.WipeEntries();
        _clubAlarmTimer.Clear();
    }

    /// <summary>
    /// ログイン後or再ログイン後に通知されるコールバック
    /// </summary>
    /// <param name="obj"></param>
    private void OnStart(ClubPackets3.P_Club_Main_Lobby_Start_RES obj)
    {
        // This flag is cleared only by OnSceneChanged when the target scene is not Main, so it
        // survives repeated start responses.
        _lobbyDataLoaded = true;
    }

    /// <summary>
    /// シーン遷移が始まったときに通知されるコールバック
    /// </summary>
    /// <param name="obj"></param>
    private void OnSceneChanged(RouteArgs.RouteCloseArgs obj)
    {
        // The target of the closing route is stored as the current scene, which GetScreenState
        // compares against Main.
        _currentScene = obj.Target;
        if (_currentScene != AppScene.Main)
        {
            _lobbyDataLoaded = false;
        }
        else
        {
            ListenForLinks();
        }
    }

    /// <summary>
    /// Dlink受信時のコールバック制御
    /// </summary>
    /// <param name="obj"></param>
    private void OnAllSubscriber(LinkContainers.DLinkWrapper obj)
    {
        var dLink = obj.DLink;

        //クラブディープリンクならTimer登録
        if (dLink is DLinkClub dLinkClub)
        {
            // The lambda defers consumption: the link is acted on only when SetProgress executes
            // the entry, not when it arrives. Both link types go onto the main-lobby stack, keyed
            // by their notice type.
            MainLobby.AddSorted(new KeyedAction(PopupNoticeType.dlink_club,
                () => DLinkShareHelper.ConsumeClubDLink(dLinkClub)));
        }
        else if (dLink is DLinkPublicTournament dLinkPublicTournament)
        {
            MainLobby.AddSorted(new KeyedAction(PopupNoticeType.dlink_satellite,
                () => DLinkShareHelper.ConsumePublicTournamentDLink(dLinkPublicTournament)));
        }
    }

    /// <summary>
    /// 通知を反映させる処理
    /// </summary>
    /// <param name="delta"></param>
    public void SetProgress(float delta)
    {
        //ロビーデータ未受信チェック
        if (!_lobbyDataLoaded)
        {
            // Until the start response arrives, queued entries are left in place for a later tick.
            return;
        }

        switch (GetScreenState())
        {
            case LobbyState.MainLobby:
                // Because of short-circuiting, TryTakeFirst runs only when popup status is 0, so
                // nothing is removed while another popup is up. At most one entry runs per call,
                // and a null entry taken this way is dropped without running.
                if (Singleton2<PopupManager3>.Instance.GetSystemStatus() == 0 &&
                    MainLobby.TryTakeFirst(out var mainDlink) && mainDlink != null)
                {
                    mainDlink.Execute();
                }

                break;
            case LobbyState.Club:
                if (Singleton2<PopupManager3>.Instance.GetSystemStatus() == 0)
                {
                    var clubLobby = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                    // A club number of -1 skips GetClubById, so no stack is ever created under -1.
                    if (UnityExtensions.IsValid(clubLobby) &&
                        clubLobby.GetClubNo() != -1 &&
                        GetClubById(clubLobby.GetClubNo()).TryTakeFirst(out var dlink))
                    {
                        dlink?.Execute();
                    }
                }

                break;
            // In the None and Game states nothing is taken, and entries wait until the state
            // changes.
            case LobbyState.None:
                break;
            case LobbyState.Game:
                break;
        }
    }

    /// <summary>
    /// NOTE: ロビーの第一階層＝メインロビー固定 と 必ず開けるディーフリンクはない 前提
    /// </summary>
    /// <returns></returns>
    private LobbyState GetScreenState()
    {
        // In the main process the state is Club whenever the club lobby view is valid, otherwise
        // MainLobby. In the game process it is Game. Any scene other than Main gives None.
        if (AppEnvironment.IsMainProcess())
        {
            // 該当の階層の場合
            if (_currentScene == AppScene.Main)
            {
                var isClub = UnityExtensions.IsValid(Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView());
                return isClub ? LobbyState.Club : LobbyState.MainLobby;
            }
        }
        else if (AppEnvironment.IsGameProcess())
        {
            if (_currentScene == AppScene.Main)
            {
                return LobbyState.Game;
            }
        }
        else if (AppEnvironment.IsTestProcess() && _currentScene == AppScene.Main)
        {
            // In the test process, any open table counts as Game before the club view is even
            // looked at.
            if (Singleton2<TableManager>.Instance.Count != 0)
            {
                return LobbyState.Game;
            }

            var _clubLobby = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
            // Unlike the main-process branch, this one also requires the view to be active in the
            // hierarchy and to hold a club number.
            if (UnityExtensions.IsValid(_clubLobby) && _clubLobby.gameObject.activeInHierarchy && _clubLobby.GetClubNo() != -1)
            {
                return LobbyState.Club;
            }

            return LobbyState.MainLobby;
        }

        return LobbyState.None;
    }


    /// <summary>
    /// Has the same flag, state and popup checks as SetProgress, and the same main-lobby handling.
    /// </summary>
    public void UpdateLobbyForMainSceneFallback(float delta)
    {
        //ロビーデータ未受信チェック
        if (!_lobbyDataLoaded)
        {
            return;
        }

        // Same gating as SetProgress, but club entries are taken with TryDequeueFirst.
        switch (GetScreenState())
        {
            case LobbyState.MainLobby:
                if (Singleton2<PopupManager3>.Instance.GetSystemStatus() == 0 &&
                    MainLobby.TryTakeFirst(out var mainDlink) && mainDlink != null)
                {
                    mainDlink.Execute();
                }

                break;
            case LobbyState.Club:
                if (Singleton2<PopupManager3>.Instance.GetSystemStatus() == 0)
                {
                    var clubLobby = Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView();
                    if (UnityExtensions.IsValid(clubLobby) &&
                        clubLobby.GetClubNo() != -1 &&
                        GetClubById(clubLobby.GetClubNo()).TryDequeueFirst(out var dlink))
                    {
                        dlink?.Execute();
                    }
                }

                break;
            case LobbyState.None:
                break;
            case LobbyState.Game:
                break;
        }
    }

    /// <summary>
    /// Which set of queued entries may run: MainLobby and Club each select a stack, while None and
    /// Game run nothing.
    /// </summary>
    private enum LobbyState
    {
        None,
        MainLobby,
        Club,
        Game
    }
}
