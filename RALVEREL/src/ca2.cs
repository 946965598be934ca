/// <summary>
/// Shared codes and contracts for cards, downloads, popups, table sizes, game and table types,
/// login, lobby views, sign-up web events, JSON nodes and the table lifecycle. Nothing here holds
/// state or runs logic. The enums give numbers that other code compares or casts, and the
/// interfaces fix member signatures that implementations must match. Most enums set every number
/// explicitly and leave gaps, so a value must be matched by name or number, never by its place in
/// the list.
/// </summary>
internal enum CardConstants : int {
    /// <summary>
    /// CARD_DECK_TOTAL equals CARD_ONE_SUIT_CARD_CNT times CARD_SUIT_COUNT (13 × 4 = 52), and
    /// CARD_BLANK reuses 52, so formatting the number 52 may print either name.
    /// </summary>
    CARD_DECK_TOTAL = 52,
    CARD_ONE_SUIT_CARD_CNT = 13,
    CARD_SUIT_COUNT = 4,
    /// <summary>
    /// The four suit values run from 0 to CARD_SUIT_COUNT − 1, so they can index an array of
    /// CARD_SUIT_COUNT entries.
    /// </summary>
    CARD_SUIT_CLOVER = 0,
    CARD_SUIT_DIAMOND = 1,
    CARD_SUIT_HEART = 2,
    CARD_SUIT_SPADE = 3,
    CARD_BLANK = 52,
    CARD_BACK = 53,
    CARD_JOKER = 54,
}
/// <summary>
/// Byte figures are long and item figures int, so a total size beyond the int range still fits
/// while the file count and index stay int.
/// </summary>
public interface IDownloadProgress {
    long TotalBytes { get; }
    int TotalCount { get; }
    long DownloadedBytes { get; }
    int CurrentIndex { get; }
}
public enum PopupCode : int {
    Common = 0,
    MustExitTable = 1,
    PurchaseProgress_failed = 2,
    MTT_Unregistration = 3,
    MTT_RegistrationComplete = 4,
    MTT_Ended = 5,
    WinnerHaveBroadCast = 6,
    WinnerHaveGoDeclare = 7,
    Tournament_Prize = 8,
    TournamentInfo = 9,
}
/// <summary>
/// Numbering starts at 0, so each name ending in Max equals its value plus two: ThreeMax 1 means 3
/// and EightMax 6 means 8.
/// </summary>
public enum TableSize : int {
    HeadsUp = 0,
    ThreeMax = 1,
    FourMax = 2,
    FiveMax = 3,
    SixMax = 4,
    SevenMax = 5,
    EightMax = 6,
    FullRing = 7,
}
public enum GameCategory2 : int {
    None2 = 0,
    NoLimitHoldem = 1,
    PotLimitOmaha = 2,
    Tournament2 = 4,
    ShortDeck = 5,
    SitAndGo = 6,
    All2 = 100,
}
public enum ClubPacketType : ushort {
    lcs_club_Club_Data_List_REQ = 100,
}
public enum VendorCode : int {
    Live = 0,
    Check2 = 1,
    GA = 2,
}
public static class LoginSupport {
    public enum LoginStage : int {
        None = 0,
        Process = 1,
        LsLogin = 2,
    }
    public enum LoginMode : int {
        None = 0,
        Login = 1,
        AutoLogin = 2,
        ReLogin = 3,
    }
}
public enum LobbyTab2 : byte {
    none = 0,
    admin = 1,
    bbj = 2,
    ingame = 3,
    winner_history = 4,
    best_worst = 5,
    my_tournament = 6,
    /// <summary>
    /// The code names these view types, but no file shows their numbers. Until the server's numbers
    /// are known they stand far above every known type, from 200 up, so no real answer matches one.
    /// </summary>
    HandHistory = 200,
}
/// <summary>
/// Sign-up and forgot-password events both run Start, Success, Cancel, Stop, four numbers apart:
/// PollingExternalSignUpStart is 2 and PollingExternalForgotPasswordStart is 6.
/// </summary>
public static class WebSignUpHost {
    public enum SignUpEvent : int {
        Load = 0,
        ChangedUrl = 1,
        PollingExternalSignUpStart = 2,
        PollingExternalSignUpSuccess = 3,
        PollingExternalSignUpCancel = 4,
        PollingExternalSignUpStop = 5,
        PollingExternalForgotPasswordStart = 6,
        PollingExternalForgotPasswordSuccess = 7,
        PollingExternalForgotPasswordCancel = 8,
        PollingExternalForgotPasswordStop = 9,
    }
}
public interface IRenderTextureTarget {
    void SetRenderTexture(UnityEngine.RenderTexture renderTexture);
}
/// <summary>
/// The real variants are 0 to 3, with Unknown −1 and MAX 4 just outside them. MAX equals the number
/// of real variants, so a loop from 0 while below MAX visits each one once.
/// </summary>
public enum GameVariant3 : int {
    Unknown = -1,
    NLH = 0,
    PLO = 1,
    SNG = 2,
    MTT = 3,
    MAX = 4,
}
public interface IEntityFactory<T, TKey, TParam1, TParam2> where T : IKeyedResource<TKey> {
    T Create(TKey key, TParam1 param1, TParam2 param2);
}
public interface IDateRefresher {
    void UpdateDate();
}
public static class AnimationTriggers {
    public const string Hide = "Hide";
    public const string Explode = "Explode";
    public const string Fuse = "Fuse";
    public const string Enter = "Enter";
}
public interface IToggleable : IValidatable {
    void SetEnabled(bool enabled);
}
public enum ChatItemKind : byte {
    None2 = 0,
    Emoji = 1,
    chat_bubble = 2,
}
public enum MembershipTier : int {
    Basic = 0,
    Standard = 1,
    Platinum = 2,
    Nft = 3,
}
/// <summary>
/// These are plain sequential codes, not bits: StandUp_NextHand 3 equals WaitForBB 1 ORed with
/// sitout_next_turn 2, so a value can hold only one flag.
/// </summary>
public enum SeatFlag : int {
    none = 0,
    WaitForBB = 1,
    sitout_next_turn = 2,
    StandUp_NextHand = 3,
    first_straddler = 4,
}
public enum TournamentKind3 : int {
    None2 = 0,
    nlh_ring = 1,
    plo_ring = 2,
    sho_ring = 3,
    Mtt = 200,
    Sng = 300,
}
public enum GameSessionKind : byte {
    None2 = 0,
    sng_game = 1,
    mtt_game = 2,
}
/// <summary>
/// The hundreds digit gives the family (1 ring, 2 MTT, 3 SNG) and the last two digits the variant,
/// with the same offset in each family. For example, OM5_SNG 303 is family 3, variant 3, like
/// OM5_RING 103 and OM5_MTT 203. TournamentKind3 uses the same 200 and 300 for its Mtt and Sng.
/// </summary>
public enum TableTypeId : ushort {
    none = 0,
    RING = 100,
    HO_RING = 101,
    OM4_RING = 102,
    OM5_RING = 103,
    SHO_RING = 104,
    OM6_RING = 105,
    OM4HL_RING = 106,
    OM5HL_RING = 107,
    OM6HL_RING = 108,
    TOUR_MTT = 200,
    HO_MTT = 201,
    OM4_MTT = 202,
    OM5_MTT = 203,
    SHO_MTT = 204,
    OM6_MTT = 205,
    OM4HL_MTT = 206,
    OM5HL_MTT = 207,
    OM6HL_MTT = 208,
    TOUR_SNG = 300,
    HO_SNG = 301,
    OM4_SNG = 302,
    OM5_SNG = 303,
    SHO_SNG = 304,
    OM6_SNG = 305,
    OM4HL_SNG = 306,
    OM5HL_SNG = 307,
    OM6HL_SNG = 308,
    /// <summary>
    /// The code names this type, but no file shows its number. Until the server's number is known it
    /// stands at the top of the ushort range, so no real type matches it.
    /// </summary>
    seat1 = 65535,
}
public enum HandHighlight : byte {
    none = 0,
    last = 1,
    best = 2,
    bad_beat = 3,
}
public interface IJsonNode : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable, System.Collections.Specialized.IOrderedDictionary, System.Collections.IDictionary {
    void SetString(string value);
    bool GetBoolean();
    bool IsObject { get; }
    bool IsBoolean { get; }
    void SetBoolean(bool value);
    double GetDouble();
    void SetLong(long value);
    bool IsDouble { get; }
    int GetInt();
    void SetDouble(double value);
    bool IsString { get; }
    void SetNodeType(JsonNode node);
    void SetInt(int value);
    bool IsLong { get; }
    void SetArray(JsonArray array);
    bool IsArray { get; }
    bool IsInt { get; }
    string GetString();
    JsonArray GetArray();
    string ToJsonString();
    long GetLong();
}
public enum CompareDirection : int {
    Bigger = 0,
    Smaller = 1,
}
public interface ITableLifecycle {
    void SetTableId(long tableId);
    Cysharp.Threading.Tasks.UniTask LoadTableAsync();
    bool IsConnected();
    void Disconnect();
    Cysharp.Threading.Tasks.UniTask WaitForReconnectAsync();
    Cysharp.Threading.Tasks.UniTask ExitTableAsync();
    void StartRound();
    void EndRound();
}
/// <summary>
/// Here reject is 1 and approve 2, the opposite of FilterDecision, so casting one enum to the other
/// swaps the two answers.
/// </summary>
public enum ApprovalDecision : byte {
    none = 0,
    reject = 1,
    approve = 2,
}
