/// <summary>
/// Numeric ids for table-play and purchase packets, plus codes for stages, login kinds, blinds,
/// animation speed, data and log categories, review, table options and item kinds. Most packet
/// groups share a base number with the suffixes CMD, REQ, RES and INFO, but the offsets inside a
/// group are not uniform. The two packet enums overlap: Table_State_INFO and IOS_Purchase_REQ are
/// both 2001, so a bare number does not say which packet it is without knowing the enum.
/// </summary>
public enum PacketId : int {
    Option_INFO = 1101,
    Table_Data_INFO = 1111,
    PCard_INFO = 1201,
    Self_PCard_INFO = 1202,
    BCard_INFO = 1211,
    CardHand_INFO = 1221,
    ChipTable_INFO = 1231,
    /// <summary>
    /// Here CMD, REQ, RES and INFO are 1301 to 1304 in that order. Other groups differ, so the
    /// suffix cannot be computed from the offset.
    /// </summary>
    Blind_CMD = 1301,
    Blind_REQ = 1302,
    Blind_RES = 1303,
    Blind_INFO = 1304,
    Ante_INFO = 1311,
    Wait_for_BB_INFO = 1321,
    Select_CMD = 1401,
    Select_REQ = 1402,
    /// <summary>
    /// Select_RES is 1421, above the INFO and reserve ids 1403, 1411 and 1413 declared after it.
    /// </summary>
    Select_RES = 1421,
    Select_INFO = 1403,
    Select_Reserve_INFO = 1411,
    Select_Reserve_Save_INFO = 1413,
    Show_INFO = 1501,
    /// <summary>
    /// In this group CMD is 1514, the highest, after REQ 1511, RES 1512 and INFO 1513.
    /// </summary>
    Show_PCard_Open_CMD = 1514,
    Show_PCard_Open_REQ = 1511,
    Show_PCard_Open_RES = 1512,
    Show_PCard_Open_INFO = 1513,
    Show_Rabbit_Card_CMD = 1522,
    Show_Rabbit_Card_REQ = 1523,
    Show_Rabbit_Card_RES = 1524,
    Result_INFO = 1901,
    RIT_Result_INFO = 1911,
    Table_State_INFO = 2001,
    Dealer_Seat_INFO = 2011,
    Blind_Seat_INFO = 2031,
    DeadBlind_Seat_INFO = 2041,
    PCard_Show_INFO = 2111,
    Win_Prob_INFO = 2121,
    /// <summary>
    /// RIT_PROPOSE and RIT_CONFIRM each run CMD, REQ, RES, INFO at base plus 0 to 3: 2211 to 2214
    /// and 2221 to 2224.
    /// </summary>
    RIT_PROPOSE_CMD = 2211,
    RIT_PROPOSE_REQ = 2212,
    RIT_PROPOSE_RES = 2213,
    RIT_PROPOSE_INFO = 2214,
    RIT_CONFIRM_CMD = 2221,
    RIT_CONFIRM_REQ = 2222,
    RIT_CONFIRM_RES = 2223,
    RIT_CONFIRM_INFO = 2224,
    RIT_Buy_Add_Time_REQ = 2231,
    RIT_Buy_Add_Time_RES = 2232,
    AII_Propose_CMD = 2301,
    AII_Propose_CMD_INFO = 2302,
    AII_Propose_REQ = 2311,
    AII_Propose_RES = 2312,
    AII_Propose_INFO = 2313,
    AII_Propose_Mandatory_INFO = 2314,
    AII_Payout_INFO = 2321,
    Call_Time_Data_INFO = 2401,
    Time_Bank_Select_REQ = 2421,
    Time_Bank_Select_RES = 2422,
    Time_Bank_Start_CMD = 2431,
    Time_Bank_Start_INFO = 2432,
    Card_Squeeze_Start_CMD = 2441,
    Card_Squeeze_End_CMD = 2451,
}
public enum StageNumber : byte {
    none = 0,
    StageNo_HandStart = 1,
    StageNo_HandEnd = 2,
    StageNo_UserEnter = 3,
    StageNo_HandInit = 4,
}
public enum LoginKind : byte {
    none = 0,
    login = 1,
    relogin = 2,
    auto_login = 3,
}
public static class ToolbarSettings {
    public const float ToolbarRatio = 1.2f;
}
public enum BlindType2 : byte {
    none = 0,
    SMALL = 1,
    BIG = 2,
    POST = 3,
}
/// <summary>
/// In every REQ/RES pair the response is the request plus one, e.g. Purchase_AOS_REQ 1111 with RES
/// 1112, and AOS_Purchase_CasinoChip_REQ 4100 with RES 4101. The two INFO ids have no pair.
/// </summary>
public enum PurchasePacketId : int {
    Purchase_Subscription_Before_REQ = 1001,
    Purchase_Subscription_Before_RES = 1002,
    Purchase_Subscription_Step1_REQ = 1003,
    Purchase_Subscription_Step1_RES = 1004,
    Purchase_Subscription_StepReset_REQ = 1005,
    Purchase_Subscription_StepReset_RES = 1006,
    Purchase_Before_REQ = 1011,
    Purchase_Before_RES = 1012,
    Purchase_AOS_REQ = 1111,
    Purchase_AOS_RES = 1112,
    AOS_Purchase_Subscription_REQ = 1121,
    AOS_Purchase_Subscription_RES = 1122,
    IOS_Purchase_REQ = 2001,
    IOS_Purchase_RES = 2002,
    IOS_Purchase_Subscription_REQ = 2011,
    IOS_Purchase_Subscription_RES = 2012,
    IOS_Subscription_Renew_REQ = 2021,
    IOS_Subscription_Renew_RES = 2022,
    Xsolla_Purchase_INFO = 2101,
    Club_Membership_Info_REQ = 3001,
    Club_Membership_Info_RES = 3002,
    Club_Membership_Purchase_Step1_REQ = 3011,
    Club_Membership_Purchase_Step1_RES = 3012,
    Club_Membership_Purchase_REQ = 3021,
    Club_Membership_Purchase_RES = 3022,
    CasinoChip_Free_Info_REQ = 4001,
    CasinoChip_Free_Info_RES = 4002,
    CasinoChip_Free_Set_REQ = 4003,
    CasinoChip_Free_Set_RES = 4004,
    CasinoChip_Redeem_REQ = 4005,
    CasinoChip_Redeem_RES = 4006,
    Purchase_CasinoChip_Before_REQ = 4011,
    Purchase_CasinoChip_Before_RES = 4012,
    AOS_Purchase_CasinoChip_REQ = 4100,
    AOS_Purchase_CasinoChip_RES = 4101,
    IOS_Purchase_CasinoChip_REQ = 4200,
    IOS_Purchase_CasinoChip_RES = 4201,
    Xsolla_Purchase_CasinoChip_INFO = 4301,
}
public enum AnimationSpeed : byte {
    none = 0,
    slow = 1,
    standard = 2,
    turbo = 3,
    hyper_turbo = 4,
}
public interface IResponseMapper {
    MappedResponse Map(LocalizationService localization);
}
/// <summary>
/// Categories run from 0 to 20 without gaps.
/// </summary>
public enum DataCategory : int {
    GameType = 0,
    ClubData_TG = 1,
    ClubData_RG = 2,
    ClubData_SG = 3,
    MemberRole_Master = 4,
    MemberRole_Manager = 5,
    MemberRole_SuperAgent = 6,
    AlternativeClubChip = 7,
    ClubLeaderboardReward = 8,
    UnionMember = 9,
    TradeChip = 10,
    TradeCredit = 11,
    ClubMember = 12,
    DownlineSort = 13,
    BrandAmazon = 14,
    TDollarHistory = 15,
    TicketHistory = 16,
    LiveTicketHistory = 17,
    KycFile = 18,
    LocationState = 19,
    Recode = 20,
}
public interface IHandlerProvider {
    IRequestHandler2 CreateHandler();
}
public enum MessageSeverity : int {
    Info = 0,
    Error = 1,
}
/// <summary>
/// MAX 3 is one past the last real choice, YesNo 2.
/// </summary>
public enum DialogButtons : int {
    Unknown = 0,
    OK = 1,
    YesNo = 2,
    MAX = 3,
}
/// <summary>
/// Categories run without gaps from None 0 to PlayerDim 13.
/// </summary>
public enum LogCategory : int {
    None = 0,
    AppCore = 1,
    Http = 2,
    Socket = 3,
    Api = 4,
    InApp = 5,
    UI = 6,
    Asset = 7,
    SlotCasino = 8,
    Login = 9,
    Ect = 10,
    WebView = 11,
    Game = 12,
    PlayerDim = 13,
}
public enum ReviewStatus : byte {
    none = 0,
    review = 1,
    verify = 2,
    reject = 3,
}
public enum GradientDirection : int {
    TopLeftToBottomRight = 0,
    BottomLeftToTopRight = 1,
    TopRightToBottomLeft = 2,
    BottomRightToTopLeft = 3,
}
public enum VerticalAlignment : int {
    Bottom = 0,
    Center = 1,
}
/// <summary>
/// There is no 0 member, so default(AllInMarkType) is unnamed.
/// </summary>
public enum AllInMarkType : int {
    IM_ALLIN_MARK = 1,
    IM_ALLIN_FINISH = 2,
}
public enum TableOption : byte {
    none = 0,
    auto_extension_off = 1,
    set_authorized_buyin = 2,
    auto_copy_off = 3,
    set_extend_table_duration = 4,
    set_disband_table = 5,
}
public interface IErrorReporter {
    void ReportError(System.Exception exception);
}
/// <summary>
/// These are item codes, not bits. club_chip 1 and tdollar 2 match CurrencyFlags, but
/// stage_1_ticket is 24 here and 32 there, so the two enums cannot be cast into each other.
/// </summary>
public enum ItemKind : byte {
    none = 0,
    club_chip = 1,
    tdollar = 2,
    tour_chip = 10,
    jewel = 16,
    ticket_count = 20,
    target_ticket = 21,
    generic_ticket = 22,
    satellite_ticket = 23,
    stage_1_ticket = 24,
    stage_2_ticket = 25,
    stage_final_ticket = 26,
    membership = 31,
    merchandise = 41,
    passport = 51,
    auto_tour_register = 61,
    live_ticket = 71,
    club_ticket = 81,
    casino_chip = 91,
}
