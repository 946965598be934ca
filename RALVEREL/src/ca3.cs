/// <summary>
/// Scene, reward, payment, web-view, language, logging and UI-element codes, together with string
/// constants for analytics fields, tracking query keys and event names, and a few contracts for tab
/// panels and progress receivers. The enums and constants carry only values that other code
/// compares, formats or sends, and the interfaces only fix signatures. Several enums give one
/// number more than one name, so converting such a number back to a name can land on any of them.
/// </summary>
public enum AppScene : int {
    Unknown = -1,
    Intro = 0,
    Init = 1,
    Start = 2,
    Login = 3,
    Main = 4,
    Empty = 5,
    /// <summary>
    /// Toast carries no number, so it takes the next one after MAX, which is 7. A loop or check
    /// that treats MAX as the scene count leaves it out.
    /// </summary>
    MAX = 6,
    /// <summary>
    /// Named by the network test, but no scene is built under it, so the scene is never current.
    /// </summary>
    Toast,
}
public enum PeriodKind : byte {
    none = 0,
    total = 1,
    today = 2,
    custom = 3,
}
/// <summary>
/// max 8 equals the count of the rewards 0 to 7 listed before it.
/// </summary>
public enum RewardKind : int {
    tdollar = 0,
    live_ticket = 1,
    ticket = 2,
    merchandise = 3,
    membership = 4,
    auto_tour_register = 5,
    noIcon = 6,
    bounty_add = 7,
    max = 8,
}
public enum ClubWaitKind : int {
    none = 0,
    club_autho_buyin = 1,
    wait_list = 2,
}
public enum WebViewBackend : int {
    Vuplex = 0,
    Uni = 1,
    External = 2,
    UniSafe = 3,
    Default = 4,
    Overlay = 5,
    OverlayFullScreen = 6,
    OverlayStatusBar = 7,
    OverlayFullScreen_StatusBar = 8,
    InAppBrowser = 9,
    SystemBrowser = 10,
    Embedded = 11,
}
/// <summary>
/// liveDollar jumps to 100 while the other providers are 0 to 2, so the values are not contiguous.
/// </summary>
public enum PaymentProvider : int {
    ralverel = 0,
    luxon = 1,
    amazon = 2,
    liveDollar = 100,
}
public static class EventNames {
    public const string CardSqueeze = "CardSqueeze";
    public const string Load = "Load";
}
public delegate void ItemEventHandler<T>(T item, JsonNode node);
public enum LowDrawKind : int {
    None = 0,
    LowWrapDraw = 1,
    BackdoorLowDraw = 2,
    WheelDraw = 3,
    NutLowDraw = 4,
}
public interface ITableViewBindable {
    void SetTableViewModel(IPooledTableView viewModel);
}
public enum CurrencyKind2 : byte {
    none = 0,
    doller = 1,
    euro = 2,
}
public static class AnalyticsConstants {
    public const string Sender = "CL";
    public const string Version = "1.1.0";
    public static class LogFieldNames {
        public const string Ip = "Ip";
        public const string Port = "Port";
        public const string DsnYn = "DsnYn";
        public const string Message = "Message";
        public const string Duration = "Duration";
        public const string TryCount = "TryCount";
        public const string Flags = "Flags";
        public const string ErrorCode = "ErrorCode";
        public const string Uri = "Uri";
        public const string Trace = "Trace";
        public const string Type = "Type";
        public const string Step = "Step";
        public const string GcKey = "GcKey";
        public const string Exception = "Exception";
        public const string ExceptionTrace = "Exception";
        public const string TourNo = "TourNo";
        public const string TableNo = "TableNo";
        public const string TestResult = "TestResult";
        public const string EventState = "EventState";
    }
    public static class RumStreamNames {
        public const string Stage = "alrano-rum-kinesis-stage";
        public const string Prod = "alrano-rum-kinesis-prod";
    }
    public static class TimeoutKeys {
        public const string Timeout = "Timeout";
    }
}
public enum LayoutAlignment : byte {
    none = 0,
    forward = 1,
    center = 2,
    backward = 3,
}
/// <summary>
/// start aliases english at 1, and max and count both alias turkic at 14, while last 15 lies one
/// past it. A loop from start up to max inclusive visits 14 languages, matching count.
/// </summary>
public enum LanguageCode : byte {
    none = 0,
    english = 1,
    korean = 2,
    spanish = 3,
    russian = 4,
    hebrew = 5,
    portuguese = 6,
    german = 7,
    chinese_traditional = 8,
    chinese_simplified = 9,
    japanese = 10,
    vietnamese = 11,
    ukrainian = 12,
    malay = 13,
    turkic = 14,
    last = 15,
    start = 1,
    max = 14,
    count = 14,
}
internal enum JsonParseState : int {
    InArray = 0,
    InObject = 1,
    NotAProperty = 2,
    Property = 3,
    Value = 4,
}
/// <summary>
/// Error is 0, so default(LogLevel3) is Error. The numbers match UnityEngine.LogType (Error 0,
/// Assert 1, Warning 2, Log 3, Exception 4), so a cast between the two keeps the meaning.
/// </summary>
public enum LogLevel3 : int {
    Assert = 1,
    Error = 0,
    Exception = 4,
    Log = 3,
    Warning = 2,
}
public static class TrackingParams {
    public static class QueryKeys {
        public const string Uid = "uid";
        public const string Club = "club";
        public const string PublicTournament = "satellite";
        public const string PublicTournamentResult = "tour_result";
        public const string ClubTournamentResult = "club_tour_result";
        public const string UTM = "utm";
    }
}
public interface ITabPanelViewModel {
    Loxodon.Framework.Commands.SimpleCommand<string> ChangeTabCommand2 { get; }
    string SelectPanelName2 { get; }
    string InitPanelName { get; }
    Loxodon.Framework.Commands.SimpleCommand InitCommand { get; }
}
/// <summary>
/// The numbers are explicit and not in declaration order, so the order means nothing. Status values
/// sit at 10000 to 10006, buttons at 10020 to 10024, and Plus and LDollar at 10034 and 10035. Most
/// others are multiples of ten below 600, with a few extra-digit ones such as 111, 341, 371, 381
/// and 3711.
/// </summary>
public enum UiElementId : int {
    Header_bg = 10,
    Header_title = 50,
    Header_icon = 40,
    TabMenu_On_Text = 60,
    TabMenu_Off_Text = 70,
    ToggleMenu_bg = 340,
    ToggleMenu_bg_line = 341,
    Contents_bg = 30,
    header_underline = 20,
    SubBox_in_line = 230,
    SubBox_outline = 91,
    Status_Announced = 10001,
    Status_Register = 10002,
    Status_Running = 10003,
    Status_LateReg = 10004,
    Status_Standby = 10005,
    Status_Ended = 10006,
    ToggleMenu_On_bg = 320,
    SubBox_Bg = 90,
    Sub_Title_green_mini = 150,
    Sub_Body_Text = 160,
    Sub_Gray_Text = 110,
    Sub_info_text2 = 180,
    StartingChips_Stack = 190,
    Sub_Info_text1 = 130,
    Prize = 120,
    Sub_Title_white_middle = 210,
    Target_Tournament_Title = 220,
    Sub_info_text3 = 270,
    Sub_Info_text4_dark = 260,
    Diagram_bg = 280,
    Diagram_color = 290,
    Sub_Info_text5_green = 300,
    Status_time_head = 100,
    Entry_Count = 200,
    LDollar = 10035,
    MyRank_title = 240,
    MyRank_all = 250,
    Guide_icon_bg = 111,
    No_Data_Text = 530,
    tablesheet_Category_title = 360,
    ToggleMenu_On_text = 330,
    ToggleMenu_Off_text = 350,
    tablesheet_List_normal = 380,
    tablesheet_List_Bust = 430,
    tablesheet_List_Me = 370,
    tablesheet_List_Finish = 450,
    ChipPrize_info = 440,
    tablesheet_List_player_icon = 381,
    tablesheet_List_player_Me_icon = 371,
    tablesheet_Expand_category_title = 400,
    tablesheet_Expand_List = 410,
    tablesheet_List_Selected_line = 3711,
    btn_green_dark = 420,
    headBox_title = 470,
    headBox_Bg = 460,
    Plus = 10034,
    Title_Text = 480,
    Sub_text = 490,
    Status = 10000,
    EligibleW = 540,
    Arrow_dark_Gray = 550,
    headBox_bg_green_title = 500,
    headBox_bg_green_Main_Text = 510,
    Prizetitle_W = 520,
    Contents_divider_line = 170,
    TabMenu_On_LINE = 80,
    Player_icon = 140,
    Time_End = 310,
    BtnGreen = 10020,
    BtnGray = 10021,
    BtnRed = 10022,
    BtnLineBG = 10023,
    BtnLineLine = 10024,
    MeLine = 560,
}
public interface IProgressReceiver : IValidatable {
    void SetProgress(float progress);
}
/// <summary>
/// Each value is a distinct power of two, so several can be ORed into one: tdollar 2 | ticket 4 =
/// 6. The enum lacks FlagsAttribute, so ToString on 6 prints the number, not the names.
/// </summary>
public enum CurrencyFlags : uint {
    none = 0u,
    club_chip = 1u,
    tdollar = 2u,
    ticket = 4u,
    jewel = 8u,
    live_ticket = 16u,
    stage_1_ticket = 32u,
    stage_2_ticket = 64u,
    stage_final_ticket = 128u,
    casino_chip = 256u,
}
/// <summary>
/// none and all are both 0, so a zero value matches both names and code cannot tell them apart by
/// value.
/// </summary>
public enum FilterKind : byte {
    none = 0,
    all = 0,
    mtt = 1,
    sng = 2,
}
