using tortenia;
/// <summary>
/// The numeric values are what the pot type is stored and compared by, and they do not follow a
/// low-to-high order: high is 1, low is 2, scoop is 3.
/// </summary>
public enum PotPriority : int {
    normal = 0,
    high = 1,
    low = 2,
    scoop = 3,
}
public interface IDatedItem {
    System.DateTime Date { get; set; }
}
public static class Gestures {
    public static class SwipeNames {
        public const string SwipeLeft = "Left";
        public const string SwipeRight = "Right";
    }
}
public enum KycPopupType : int {
    kyc_proof_of_identity_popup = 0,
}
/// <summary>
/// none is -1, so an action type left at default(int) is action rather than none. The PLO6 kinds,
/// 14 and 15, sit after other kinds and not next to PLO5, so the card kinds do not form a
/// contiguous range.
/// </summary>
public enum TableActionType : int {
    none = -1,
    action = 0,
    allin = 1,
    blind = 2,
    card_allin = 3,
    card_allin_PLO = 4,
    card_allin_PLO5 = 5,
    card_show = 6,
    card_show_PLO = 7,
    card_show_PLO5 = 8,
    insurance = 9,
    money_action = 10,
    summary = 11,
    connect_info = 12,
    timebank = 13,
    card_show_PLO6 = 14,
    card_allin_PLO6 = 15,
    splash = 16,
    summary_scoop = 17,
    straddle_allin = 18,
    ante = 19,
    bbjGroup = 20,
    player = 21,
    message = 22,
}
public interface IItemsHost {
    System.Collections.IList Items { get; set; }
}
public enum ViewState : int {
    None = 0,
    Splash = 1,
    Loading = 2,
    Invisible = 3,
}
public enum ClubPopupType : int {
    none = 0,
    club_popupnotice = 1,
    club_leaderboard_result = 2,
}
/// <summary>
/// Every table client also takes on ITableLifecycle twice over, through IRoomEvents and directly.
/// That does no harm, because both paths lead to the same single set of members.
/// </summary>
public interface ITableClient : IRoomEvents, ITableLifecycle {
    void HandleTableEvent(long tableId, int eventType, int eventCode, TableCreateData data);
    void ReconnectTable();
    /// <summary>
    /// force, ushort mainType and subType are part of the contract, so every implementation has to
    /// accept them. Packets must derive from tortenia.pk_encoder.
    /// </summary>
    void SendPacket<T>(T packet, bool force = false) where T : tortenia.pk_encoder;
    bool TrySendPacket<T>(long targetId, T packet, bool force = false) where T : tortenia.pk_encoder;
    bool IsLauncherUpdated { get; }
    int GetSeatIndex();
    void SendRequest(long tableId, ushort mainType, ushort subType, PacketObject packetObject);
    void SendNotice(ushort mainType, ushort subType, PacketObject packetObject);
}
/// <summary>
/// The first digit of each state groups the phases: 1 start, 2 forced bets, 3 betting rounds, 8
/// run-it proposals, 9 show and end. Within a group the values grow in hand order, so ordered
/// comparisons within the group are possible.
/// </summary>
public enum TableState : int {
    CO_STATE_NONE = 0,
    CO_STATE_START_TIME = 1110,
    CO_STATE_ANTE = 2210,
    CO_STATE_BLIND = 2310,
    CO_STATE_BET_FIRST_CardDeal = 3100,
    CO_STATE_BET_FIRST = 3110,
    CO_STATE_BET_SECOND = 3210,
    CO_STATE_BET_THIRD = 3310,
    CO_STATE_BET_LAST = 3410,
    CO_STATE_RIT_PROPOSE = 8010,
    CO_STATE_RIT_CONFIRM = 8020,
    CO_STATE_AII_PROPOSE = 8110,
    CO_STATE_SHOW = 9010,
    CO_STATE_END = 9110,
    /// <summary>
    /// The handlers name these states, but no file shows their numbers. Until the server's numbers are
    /// known they stand where the handlers' tests keep their meaning and no known state matches one:
    /// CO_STATE_GAME_END below every known state (the idle side of MultiTableButton_Holdem's test),
    /// CO_STATE_ALLIN_DEAL after the all-in proposals and before the showdown (the player's cards show
    /// from there through CO_STATE_END), ms_rpt_play on a bit no known state has (HasTableState tests bits).
    /// </summary>
    CO_STATE_GAME_END = -900001,
    CO_STATE_ALLIN_DEAL = 8111,
    ms_rpt_play = 0x40000000,
}
public enum ThemeMode : int {
    Dark = 0,
    Light = 1,
    Auto = 2,
}
/// <summary>
/// Top-up request and response are 11 and 12, a pair that differs by one. The values are spaced out
/// by tens, so new kinds can be added without renumbering.
/// </summary>
public enum ChipTransactionKind : byte {
    none = 0,
    buyin = 1,
    top_up_req = 11,
    top_up_res = 12,
    withdraw = 51,
    cancel = 91,
}
/// <summary>
/// The three fields match the Win32 COPYDATASTRUCT layout, with pointer-sized data, count and
/// pointer fields. The field order and the nint widths must stay as they are for marshaling.
/// </summary>
public struct DataMessage {
    public nint dwData;
    public int cbData;
    public nint lpData;
}
public enum BetMode : byte {
    none = 0,
    normal = 1,
    allin = 2,
}
