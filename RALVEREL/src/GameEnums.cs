/// <summary>
/// Declares the enumerations the game shares for prizes, buttons, currencies, platforms,
/// tournaments, purchases, JSON tokens and window placement, plus the SizeLimits table.
/// CoButtonFlags, TournamentIcon and StakeLevel give each member its own bit, so members can be
/// OR-ed together. Byte-backed enums hold only 0 to 255, and a number with no member still casts
/// without error.
/// </summary>
public enum PrizeState : byte
{
    none = 0,
    All2 = 1,
    redeemed = 2,
    awarded = 3,
}

public enum DeadBlindSeatAction : byte
{
    none = 0,
    DeadBlindSeat_Leave = 1,
    DeadBlindSeat_Sitout = 2,
}

public enum ColorMode
{
    Normal = 0,
    Grey = 1,
    /// <summary>
    /// TYPE_NONE and TYPE_WHITE have no explicit value, so they follow Grey as 2 and 3.
    /// </summary>
    TYPE_NONE,
    TYPE_WHITE,
}

/// <summary>
/// Each button is one bit, so a single uint can offer several at once; for example 64 | 256 | 1024
/// = 1344 holds check, call and fold, and (flags &amp; CO_BTN_CALL) != 0 tests one of them.
/// </summary>
public enum CoButtonFlags : uint
{
    CO_BTN_NONE = 0u,
    CO_BTN_ANTE = 1u,
    CO_BTN_SMALL = 2u,
    CO_BTN_BIG = 4u,
    CO_BTN_POST = 8u,
    CO_BTN_DEAD = 16u,
    CO_BTN_BRINGIN = 32u,
    CO_BTN_CHECK = 64u,
    CO_BTN_BET = 128u,
    CO_BTN_CALL = 256u,
    CO_BTN_RAISE = 512u,
    CO_BTN_FOLD = 1024u,
    CO_BTN_ALLIN = 2048u,
    CO_BTN_ALLIN_RAISE = 4096u,
    CO_BTN_SHOWCARDS = 8192u,
    CO_BTN_YOULOSTMUCK = 16384u,
    CO_BTN_YOUWONDONTSHOW = 32768u,
    CO_BTN_SITOUT = 65536u,
    CO_BTN_WAITFORBB = 131072u,
    /// <summary>
    /// The bits from 262144 up to 4194304 have no member here, so the straddle buttons jump to
    /// 8388608 and 16777216.
    /// </summary>
    CO_BTN_POST_STRADDLE = 8388608u,
    CO_BTN_DONOT_POST_STRADDLE = 16777216u,
}

public enum ReliabilityLevel
{
    LikelyReal = 0,
    Unknown = 1,
    Unsupported = 2,
}

public enum GameListType
{
    none = 0,
    club_game_list = 1,
}

public enum Corner
{
    LeftBottom = 0,
    LeftTop = 1,
    RightTop = 2,
    RightBottom = 3,
}

public enum CurrencyType : byte
{
    none = 0,
    /// <summary>
    /// gold is 11 here and in WalletType, so the same byte means gold in both.
    /// </summary>
    gold = 11,
    gp_chip = 12,
}

public enum SizeLimits
{
    MAX_LOGIN_ID = 16,
    MAX_USER_ID = 51,
    MAX_USER_PW = 33,
    MAX_NICKNAME = 65,
    MAX_EMAIL = 51,
    MAX_USER_IMAGE_NAME = 31,
    PLAYFAB_TOKEN_SIZE = 512,
    MD5_BINARY_SIZE = 16,
    /// <summary>
    /// 33 is one more than the 32 hex digits that spell out the 16 bytes of MD5_BINARY_SIZE.
    /// </summary>
    MD5_HEX_TXT_SIZE = 33,
    MAX_SEAT = 9,
    MAX_IP = 21,
    MAX_REGION = 11,
    MAX_COUNTRY_CODE = 3,
    MAX_DB_DATE_TIME = 21,
    MAX_ROLE = 2,
    MAX_Game_Name = 101,
    MAX_Inbox_Title = 51,
    MAX_Inbox_Sys_Body = 2001,
    MAX_Inbox_Club_Body = 301,
    MAX_iOS_Receipt_Size = 5000,
    MAX_Page_Size = 1000,
    /// <summary>
    /// 255 is the largest value a byte can hold, while MAX_Re_Entry_Count is 5.
    /// </summary>
    MTT_Unlimit_Re_Entry_Count = 255,
    MAX_Re_Entry_Count = 5,
    MULTIDAY_Day1_Max_Cnt = 10,
    MULTIDAY_Max_Step_Cnt = 5,
    CO_MAX_SEAT = 9,
    CO_MAX_PCARD = 7,
    CO_MAX_BCARD = 5,
    CO_MAX_POT = 9,
    CO_Table_Bet_Chip_Cnt = 4,
    MIN_HAND_CARD_CNT = 5,
}

public enum ClientLabel : byte
{
    none = 0,
    _e_client_labelregular = 1,
    _e_client_labelTeamPro = 2,
    _e_client_labelAmbassador = 3,
}

public enum TableType
{
    None = 0,
    Empty = 1,
    Holdem = 2,
    SlotCasino = 3,
}

public enum TransferAction : byte
{
    none = 0,
    send_out = 1,
    claim_back = 2,
    /// <summary>
    /// all is 3, which equals send_out | claim_back.
    /// </summary>
    all = 3,
}

public enum ClientPlatform : byte
{
    none = 0,
    android = 1,
    ios = 2,
    /// <summary>
    /// Values are not in list order: pc is 31 while web is 4, and all is 100 rather than an OR of
    /// the others.
    /// </summary>
    pc = 31,
    web = 4,
    android_apk = 11,
    ios_enterprise = 12,
    all = 100,
}

public static class DisplayOptions
{
    public enum OpenState
    {
        Open = 0,
        Close = 1,
    }

    public enum PopupKind
    {
        None = 0,
        Popup = 1,
    }
}

public enum UnionAction
{
    none = 0,
    new_union = 1,
    join_union = 2,
    remove_union = 3,
    leave_union = 4,
    disband_union = 5,
}

public enum WalletType : byte
{
    /// <summary>
    /// all is 0 here, the value the other byte enums give to none.
    /// </summary>
    all = 0,
    gold = 11,
    ticket = 13,
}

public enum PlayerStatus : byte
{
    none = 0,
    authorized_buyin = 1,
    registed = 2,
    bust_out = 3,
    // Values as TournamentRegistry's IsInStateFour/Six/Seven name them.
    bust = 4,
    /// <summary>
    /// No member has 5, so a 5 cast to PlayerStatus keeps its number but has no name.
    /// </summary>
    out_of_tourney = 6,
    finished = 7,
}

public enum OperationResult
{
    None = 0,
    Already = 1,
    Timeout = 2,
    Failed = 3,
    HasError = 4,
    Exception = 5,
}

public enum HandRank : uint
{
    /// <summary>
    /// From ONEPAIR to ROYALFLUSH the values double at each step, 8 to 2048, in poker's order of
    /// hand strength; NONE is 0.
    /// </summary>
    CX_PKHAND_ROYALFLUSH = 2048u,
    CX_PKHAND_STRAIGHTFLUSH = 1024u,
    CX_PKHAND_FOURCARD = 512u,
    CX_PKHAND_FULLHOUSE = 256u,
    CX_PKHAND_FLUSH = 128u,
    CX_PKHAND_STRAIGHT = 64u,
    CX_PKHAND_THREECARD = 32u,
    CX_PKHAND_TWOPAIR = 16u,
    CX_PKHAND_ONEPAIR = 8u,
    CX_PKHAND_NONE = 0u,
    /// <summary>
    /// LOWCARD is 4096, the largest value, so comparing raw numbers ranks it above ROYALFLUSH.
    /// </summary>
    CX_PKHAND_LOWCARD = 4096u,
}

public enum PaymentType : byte
{
    none = 0,
    club_chip = 1,
    credit = 2,
}

public enum LobbyTab
{
    club = 0,
    passport = 1,
    satellite_stage1 = 2,
    satellite_stage2 = 3,
    finalStage = 4,
    slotcasino = 5,
    me = 6,
    /// <summary>
    /// Max is 7, the count of the tabs 0 to 6 above it, so it can bound loops or size arrays over
    /// tabs.
    /// </summary>
    Max = 7,
}

public enum ProductKind2 : byte
{
    none = 0,
    subscription = 1,
    gift = 2,
}

public enum TournamentPhase
{
    view = 0,
    reg = 1,
    lateReg = 2,
    running = 3,
    standby = 4,
    ended = 5,
}

public enum NavigationDirection
{
    Back = 0,
    Forword = 1,
}

public enum ClubListFilter
{
    inprogress_union = 0,
    inprogress_club = 1,
    upcomming = 2,
    max = 3,
    /// <summary>
    /// The members after max take 4, 5 and 6 implicitly, so a loop that stops at max never reaches
    /// them.
    /// </summary>
    contract_left_remote_storage,
    history,
    quarter_statistics,
}

public enum AgentLevel : byte
{
    none = 0,
    agent = 1,
    super_agent = 2,
}

public enum TournamentFeature2 : byte
{
    none = 0,
    auto_payout = 32,
    guaranteed_auto = 33,
    pub_multiple_currency = 51,
    pub_membership = 55,
    pub_generic_ticket = 56,
    pub_target_ticket = 57,
    pub_satellite_ticket = 58,
    pub_passport = 59,
    pub_live_ticket = 60,
}

public enum BlindMode
{
    Auto = 0,
    Chips = 1,
    BB = 2,
}

public enum PayoutMode
{
    /// <summary>
    /// No member is 0, so default(PayoutMode), the value of an unset field, has no name.
    /// </summary>
    percentage = 11,
    multiple_currencies = 12,
    pause_tour_payout = 13,
}

public enum PurchaseStep
{
    cl_iap_init = 0,
    cl_subs_btn_click = 1,
    cl_fetch_subs_products_req = 2,
    cl_fetch_subs_products_res = 3,
    cl_fetch_subs_products_failed = 4,
    cl_fetch_subs_products_result = 5,
    cl_subs_link_status = 6,
    cl_check_enable = 7,
    cl_subs_step1_req = 8,
    cl_subs_step1_res = 9,
    cl_subs_step2 = 10,
    cl_subs_purchase = 11,
    cl_subs_purchase_success = 12,
    cl_subs_purchase_failed = 13,
    cl_subs_purchase_deferred_proration = 14,
    cl_subs_purchase_deferred = 15,
    cl_subs_purchase_req = 16,
    cl_subs_purchase_res = 17,
    cl_subs_confirm_pending_purchase = 18,
    cl_ios_transaction_recovery = 19,
    cl_send_pk_list = 20,
    cl_cur_subs_info = 21,
    RestoreTransactionForAos = 22,
    RestoreTransactionForIos = 23,
    RefreshAppReceiptIos = 24,
    RegisterPurchaseDeferredListenerIos = 25,
    CheckProduct = 26,
    cl_dia_purchase_req = 27,
    cl_dia_purchase_res = 28,
    cl_dia_purchase_start = 29,
    cl_dia_purchase_end = 30,
}

/// <summary>
/// Each icon is one bit, so one value can mark several; for example 1 | 4 = 5 marks add-on and
/// bounty.
/// </summary>
public enum TournamentIcon
{
    none = 0,
    _e_icon_add_on = 1,
    _e_icon_rebuy = 2,
    _e_icon_bounty = 4,
    _e_icon_turbo = 8,
    _e_icon_hyper_turbo = 16,
}

public enum VisibilityMode
{
    None = 0,
    Always = 1,
    InGameOnly = 2,
}

public enum CurrencyKind
{
    tdollar = 0,
    jewel = 1,
    stage_1_ticket = 2,
    stage_2_ticket = 3,
    stage_final_ticket = 4,
    live_ticket = 5,
    casino_chips = 6,
    /// <summary>
    /// max is 7, the count of the kinds 0 to 6 above it.
    /// </summary>
    max = 7,
}

public enum DockSide
{
    None = 0,
    Normal = 1,
    Right = 2,
    Left = 3,
    Top = 4,
    Bottom = 5,
}

public enum TemperatureLevel : byte
{
    very_cold = 1,
    cold = 11,
    normal = 21,
    hot = 31,
    very_hot = 41,
    /// <summary>
    /// none shares 21 with normal, so a stored 21 cannot tell them apart and Enum.ToString may
    /// print either name.
    /// </summary>
    none = 21,
}

public enum PrizeMilestone : byte
{
    none = 0,
    top_50 = 1,
    itm = 2,
    final_table = 3,
    top_1 = 4,
}

public enum ReservationState : byte
{
    none = 0,
    reserve = 1,
    start = 2,
}

public enum LayoutDirection
{
    None = 0,
    Normal = 1,
    TopDown = 2,
    LeftRight = 3,
}

public enum ClubListSort
{
    /// <summary>
    /// The first three members match ClubListFilter by name and number, 0 to 2.
    /// </summary>
    inprogress_union = 0,
    inprogress_club = 1,
    upcomming = 2,
    Max2 = 3,
}

public static class SeatRequestKinds
{
    public enum SeatRequestKind
    {
        CreateTable = 0,
        PlayerSeat = 1,
    }

    public enum TableEntryKind
    {
        CreateTable = 0,
        EnterGame = 1,
        TryEnterExistMttGame = 2,
    }
}

public enum TournamentKind : byte
{
    none = 0,
    _e_MTT_type_nomal = 1,
    _e_MTT_type_satellites = 2,
}

public enum GameFormat : byte
{
    none = 0,
    sng_game = 1,
    mtt_game = 2,
}

public enum RequestState : byte
{
    none = 0,
    ask = 1,
    success = 2,
    failure = 3,
}

public enum JsonTokenType
{
    None = 0,
    ObjectStart = 1,
    PropertyName = 2,
    ObjectEnd = 3,
    ArrayStart = 4,
    ArrayEnd = 5,
    Int = 6,
    Long = 7,
    Double = 8,
    String = 9,
    Boolean = 10,
    Null = 11,
}

public enum PokerVariant
{
    none = 0,
    holdem = 1,
    sixPlusHo = 2,
    omaha = 3,
}

public enum StoneColor
{
    Black = 0,
    White = 1,
}

public enum PotSplitRatio : byte
{
    none = 0,
    amt_1_divide_4 = 1,
    amt_1_divide_3 = 2,
    amt_1_divide_2 = 3,
    amt_2_divide_3 = 4,
}

/// <summary>
/// Edges are numbered 0 to 9, not bits: TopLeft is 4, not Left | Top, which would be 1 | 3 = 3.
/// </summary>
public enum ResizeEdge : uint
{
    None = 0u,
    Left = 1u,
    Right = 2u,
    Top = 3u,
    TopLeft = 4u,
    TopRight = 5u,
    Bottom = 6u,
    BottomLeft = 7u,
    BottomRight = 8u,
    first = 9u,
}

/// <summary>
/// micro to high are bits 1, 2, 4 and 8, and all is 15, their OR; so (level &amp; StakeLevel.low)
/// != 0 tests one stake inside a combined value.
/// </summary>
public enum StakeLevel
{
    none = 0,
    micro = 1,
    low = 2,
    medium = 4,
    high = 8,
    all = 15,
}

public static class FeatureGroups
{
    public enum RequestMethod
    {
        None = 0,
        Get = 1,
        Post = 2,
        Open = 3,
        Cert = 4,
    }

    public enum FeatureFlag
    {
        None = 0,
        GOOGLE = 1,
        RUM = 2,
        GROUP_TEST = 3,
        TEST_VA = 4,
        TEST_FF = 5,
        TEST_VA_SYS = 6,
        TEST_FF_SYS = 7,
        GA = 8,
        Api = 9,
        OpenUrl = 10,
        OpenBrowser = 11,
        Download = 12,
    }
}

public enum ActionButtonMode : byte
{
    none = 0,
    Normal = 1,
    ReserveBtn = 2,
    Auto = 3,
    Slider = 4,
    /// <summary>
    /// The senders name these modes, but no file shows their numbers. Until the server's numbers are
    /// known they stand at the top of the byte range, from 255 down, so no real mode matches one.
    /// </summary>
    Straddle = 255,
    /// <summary>
    /// AllIn takes the next slot down, 254, under the same rule as Straddle.
    /// </summary>
    AllIn = 254,
}
