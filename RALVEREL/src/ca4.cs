/// <summary>
/// Contracts and codes for table rooms, subscriptions, timers, platforms, login request handlers,
/// pooled table views, tournament state and prize display. IRoomEvents adds OnTableReady on top of
/// ITableLifecycle, and ITableClient extends both, so an implementer supplies the lifecycle members
/// once plus that ready callback. The remaining enums only assign numbers, and PrizeInfoFlags is
/// the one marked with FlagsAttribute.
/// </summary>
public interface IRoomEvents : ITableLifecycle {
    void OnTableReady();
}
public enum SubscriptionAction : byte {
    none = 0,
    buy_standard = 11,
    buy_platinum = 12,
    buy_upgrade = 21,
    buy_downgrade_reserve = 31,
    buy_downgrade_cancel = 32,
    buy_downgrade_apply = 33,
}
public enum TimerState : byte {
    none = 0,
    time = 1,
    end = 2,
    standby = 3,
}
/// <summary>
/// The platforms sit ten apart (android 11, ios 21, windows 31, mac 41), with unknown at 91 and
/// none at 0.
/// </summary>
public enum PlatformKind : byte {
    none = 0,
    android = 11,
    ios = 21,
    windows = 31,
    mac = 41,
    unknown = 91,
}
/// <summary>
/// Type tells which LoginStep the handler serves. HandleAsync takes a RequestMessage and returns
/// another one asynchronously, and the handler is disposable through IDisposable.
/// </summary>
public interface IRequestHandler2 : System.IDisposable {
    LoginStep Type { get; }
    Cysharp.Threading.Tasks.UniTask<RequestMessage> HandleAsync(RequestMessage request);
}
public interface IPooledTableView : System.IDisposable, IVolumeSetter, IValidatable {
    int SvIndex { get; }
    void Release();
    bool BindViewModel(ITableViewBindable table);
    long GCKey { get; }
    int GCIndex { get; set; }
}
public enum CountryGroup : byte {
    None2 = 0,
    ko = 1,
    Progressive = 2,
    /// <summary>
    /// The code names this group, but no file shows its number. Until the server's number is known
    /// it stands far above every known group, so no real answer matches it.
    /// </summary>
    Fold = 200,
}
/// <summary>
/// approve 1 and reject 2 reverse ApprovalDecision's order, so the two enums cannot be cast into
/// each other.
/// </summary>
public enum FilterDecision : byte {
    none = 0,
    approve = 1,
    reject = 2,
    all = 3,
}
public enum RebuyAction : byte {
    none = 0,
    end_rebuy_single = 1,
    end_rebuy_double = 2,
    play_rebuy_single = 3,
}
public struct GridPoint {
    public int x;
    public int y;
}
public enum AppEventKind : int {
    Swaipe = 0,
    Swipe = 1,
    Alarm = 2,
    Sound = 3,
    LoadComplete = 4,
    Exit = 5,
    Pause = 6,
    Activate = 7,
    KeepAlive = 8,
}
public enum LocationStatus : byte {
    none = 0,
    api_failed = 1,
    api_success = 2,
    gps_denied = 3,
    gps_start_timeout = 4,
    gps_get_failed = 5,
    gps_success = 6,
}
public enum TransferAction2 : byte {
    none = 0,
    send_out = 1,
    claim_back = 2,
}
public enum WinKind : byte {
    none = 0,
    fold_win = 1,
    normal_win = 2,
    scoop_win = 3,
}
public enum FlowDirection : int {
    TopToBottom = 0,
    BottomToTop = 1,
    LeftToRight = 2,
    RightToLeft = 3,
}
/// <summary>
/// The four edges use the same numbers, 0 to 3, as the Windows shell's ABE_LEFT, ABE_TOP, ABE_RIGHT
/// and ABE_BOTTOM constants.
/// </summary>
public enum AppBarEdge : int {
    ABE_LEFT = 0,
    ABE_TOP = 1,
    ABE_RIGHT = 2,
    ABE_BOTTOM = 3,
}
public enum SceneKind : int {
    Undefined = 0,
    Main = 1,
    Game = 2,
    Launcher = 3,
    Lobby = 4,
    Club = 5,
    Tournament = 6,
}
public enum DebugMode : int {
    None = 0,
    Logs = 1,
    Info = 2,
    Snapshot = 3,
    TestMode = 4,
}
/// <summary>
/// Each member is one bit from 1 to 8192, so any mix fits in the int. FlagsAttribute makes ToString
/// list the names: TotalPrize 1 | BuyIn 2 = 3 prints as "TotalPrize, BuyIn".
/// </summary>
[System.FlagsAttribute]
public enum PrizeInfoFlags : int {
    None = 0,
    TotalPrize = 1,
    BuyIn = 2,
    Entry = 4,
    FirstPrize = 8,
    NextPrize = 16,
    TotalEntryPrize = 32,
    SngRank1 = 64,
    SngRank2 = 128,
    SngRank3 = 256,
    MyRank = 512,
    LeftPlayer = 1024,
    Time = 2048,
    SngEntry = 4096,
    TotalRunningTime = 8192,
}
/// <summary>
/// ready, start and pause share the band 11 to 13, running is 21 and end is 31.
/// </summary>
public enum TournamentPhase2 : byte {
    none = 0,
    ready = 11,
    start = 12,
    pause = 13,
    running = 21,
    end = 31,
}
public interface IToggleSwitch {
    void On();
    void Off();
}
public interface IPanelController {
    void InitPanel(int index);
    void SetActivePanel(bool active);
    void OnReconnect();
    void Renewal(bool force);
}
public interface IGameTableView {
    void Initialize(RALVEREL.HoldemGameTable table);
    void Clear();
    void Refresh(bool force = false);
    void ClearAllAni();
    void ClearStageEnd();
}
public interface ITextFormatter {
    string FormatText(UnityEngine.UI.Text text, bool enabled, bool alternate = false);
}
public enum ClubSngRate : int {
    none = 0,
    percent_10 = 10,
    percent_12 = 12,
    percent_15 = 15,
    percent_20 = 20,
    club_sng_type_1 = 201,
    club_sng_type_2 = 202,
    club_sng_type_3 = 203,
}
public enum GameCategoryCode : int {
    none = 0,
    ring_nlh = 101,
    ring_plo = 102,
    ring_sho = 104,
    mtt = 200,
    sng = 300,
}
public enum LoginProvider3 : int {
    NONE = 0,
    OAUTH_GOOGLE = 1,
    OAUTH_APPLE = 2,
    OAUTH_FACEBOOK = 3,
    OAUTH_GOOGLE_MFA = 4,
    OAUTH_APPLE_MFA = 5,
    OAUTH_FACEBOOK_MFA = 6,
}
public enum DownloadStatus : byte {
    ready = 0,
    progress = 1,
    end = 2,
}
public enum CountKind : int {
    none = 0,
    mtt_cnt = 2,
}
/// <summary>
/// No member is 0, so default(RegistrationAction) is an unnamed value.
/// </summary>
public enum RegistrationAction : sbyte {
    regist = 1,
    un_regist = 2,
}
/// <summary>
/// The values are powers of two but, unlike PrizeInfoFlags, carry no FlagsAttribute, so ToString on
/// a mix such as turbo | bounty_hunter = 10 prints 10.
/// </summary>
public enum TournamentFeatures : uint {
    none = 0u,
    guarantee = 1u,
    turbo = 2u,
    hyper_turbo = 4u,
    bounty_hunter = 8u,
}
