/*
 * Fixes the numbers for blocks, betting limits, cards, items, events, tournaments, tickets, table
 * icons, stages and sharing options. Every member has a written or implied number, so values keep
 * their meaning when cast to a number. Some enums give two names one number, and several use
 * powers of two, though only ShareField carries [Flags].
 */
using System;

/// <summary>
/// Each timed value equals its length in days, so block_30day casts to 30. none and unblock are
/// both 0, so turning 0 back into a name cannot tell them apart, and permenent takes 255, the
/// largest byte.
/// </summary>
public enum BlockDuration : byte
{
    none = 0,
    unblock = 0,
    block_1day = 1,
    block_7day = 7,
    block_30day = 30,
    block_60day = 60,
    block_90day = 90,
    permenent = 255,
}

public enum BettingLimit : byte
{
    none = 0,
    normal = 1,
    no_limit = 2,
    pot_limit = 3,
}

public enum BonusFilter : byte
{
    none = 0,
    all = 1,
    used = 2,
    earned = 3,
}

public enum GameResult : int
{
    None = 0,
    Win = 1,
    Loss = 2,
    Tie = 3,
}

/// <summary>
/// Clover to Spade run 0 to 3, so a suit can index a four-slot array. None sits below at -1 and
/// Back is 4, with Joker, RedJoker and BlackJoker following implicitly as 5, 6 and 7.
/// </summary>
public enum CardSuit : int
{
    None = -1,
    Clover = 0,
    Dia = 1,
    Heart = 2,
    Spade = 3,
    Back = 4,
    Joker,
    RedJoker,
    BlackJoker,
}

public enum ItemType : byte
{
    none = 0,
    bucket = 1,
    egg = 2,
    cigar = 3,
    punch = 4,
}

public enum EventStatus : byte
{
    none = 0,
    announced = 1,
    in_progress = 2,
    ended = 3,
    deleted = 4,
}

public enum BlindType : int
{
    none = 0,
    dealer = 1,
    sb = 2,
    bb = 3,
    button_blind = 4,
    straddle = 5,
    sb_and_dealer = 6,
}

public enum ClaimState : byte
{
    None2 = 0,
    enable_claim = 1,
    claimed = 2,
}

public enum TournamentFilter : byte
{
    none = 0,
    all = 0,
    normal = 1,
    satellite = 2,
}

public enum RewardSource : byte
{
    none = 0,
    gold_transfer = 1,
    daily_bonus = 2,
}

internal enum RestrictReason : int
{
    none = 0,
    reverve = 1,
    vpip_restrict = 2,
}

public enum PendingAction : int
{
    none = 0,
    WaitForBB = 1,
    SitoutNextHand = 2,
}

public enum NotificationKind : byte
{
    none = 0,
    table_enter = 1,
    stage_start = 2,
}

public enum AddonType : byte
{
    none = 0,
    s_addon = 1,
}

/// <summary>
/// The ace is 0 rather than above the king, and _2 to _K sit one below their face value, so _7 is 6
/// and _K is 12. Back follows at 13, and None at -1 lies outside the card range.
/// </summary>
public enum CardRank : int
{
    [System.ComponentModel.Description("Not Completed")]
    None = -1,
    _A = 0,
    _2 = 1,
    _3 = 2,
    _4 = 3,
    _5 = 4,
    _6 = 5,
    _7 = 6,
    _8 = 7,
    _9 = 8,
    Ten = 9,
    _J = 10,
    _Q = 11,
    _K = 12,
    Back = 13,
}

public enum HandEventType : byte
{
    none = 0,
    showdown_win_normal_pot = 11,
    showdown_win_big_pot = 12,
    showdown_lose_normal_pot = 13,
    showdown_lose_big_pot = 14,
    big_bet_doer = 21,
    big_bet_sit_player = 22,
    big_bet_not_sit_player = 23,
    fold_doer = 31,
}

public enum SngBuyInFilter : byte
{
    none = 0,
    _e_SNG_buyin_1_100 = 1,
    _e_SNG_buyin_100_500 = 2,
    _e_SNG_buyin_500_5000 = 4,
    _e_SNG_buyin_5000_ = 8,
}

public enum SeatAction : int
{
    None = 0,
    Action = 1,
    Reserve = 2,
}

/// <summary>
/// Each variant is its own bit from 1 to 128, and all is -1, which has every bit set, so (all &amp;
/// plo5) equals plo5 and the same holds for any variant.
/// </summary>
public enum GameVariant : int
{
    none = 0,
    nlh = 1,
    plo4 = 2,
    plo5 = 4,
    sho = 8,
    plo6 = 16,
    plo4_hl = 32,
    plo5_hl = 64,
    plo6_hl = 128,
    all = -1,
}

public enum ChipChangeReason : byte
{
    none = 0,
    incr_by_tour_prize = 1,
    decr_by_tour_buyin = 2,
    incr_by_admin = 3,
    decr_by_admin = 4,
}

public enum BoardType : byte
{
    none = 0,
    normal = 1,
    double_board = 2,
}

public enum DrawType : int
{
    None = 0,
    WrapDraw = 1,
    DoubleSuitedDraw = 2,
    NutHighDraw = 3,
}

/// <summary>
/// Bits 1 to 64 cover text and stack fields, and bits from 4096 up cover tournament details,
/// leaving 128 to 2048 unused. Description | MyStack is 9 and prints as "Description, MyStack".
/// </summary>
[Flags]
public enum ShareField : int
{
    None = 0,
    Description = 1,
    TargetEvent = 2,
    TargetEventDesc = 4,
    MyStack = 8,
    LargestStack = 16,
    SmallStack = 32,
    AverageStack = 64,
    StartTime = 4096,
    GameType = 8192,
    BuyIn = 16384,
    Bounty = 32768,
    StartingChips = 65536,
    MinMaxPlayer = 131072,
    LateRegistration = 262144,
    ReEntry = 524288,
    BreakTime = 1048576,
    TableType = 2097152,
    TargetStack = 4194304,
    HitRun = 8388608,
    ReEntryTitle = 16777216,
}

/// <summary>
/// Members count 0 to 16 rather than doubling, so they are positions and not masks: Bounty |
/// BombPot is 1, the same value as BombPot.
/// </summary>
public enum TournamentFeature : int
{
    Bounty = 0,
    BombPot = 1,
    Satellite = 2,
    MultiDay = 3,
    AutoCreate = 4,
    Rathole = 5,
    Straddle = 6,
    BBJ = 7,
    SendTicket = 8,
    PublicBounty = 9,
    RestrictAccess = 10,
    RestrictAccessClub = 11,
    CallTime = 12,
    Leaderboard_Admin = 13,
    Leaderboard_Player = 14,
    NoTurnNoShow = 15,
    HitRun = 16,
}

public enum TicketTier : byte
{
    none = 0,
    freeroll = 0,
    standard = 1,
    platinum = 2,
    diamond = 3,
}

public enum TableIconFlags : byte
{
    none = 0,
    _e_icon_rake_cap = 1,
    _e_icon_ante = 2,
    _e_icon_turbo_table = 4,
    _e_icon_speed_hyper_turbo = 8,
}

public enum ExpiryPeriod : byte
{
    none = 0,
    custom = 0,
    all = 1,
    days_7 = 7,
}

public enum TableGroup : byte
{
    none = 0,
    group_2 = 1,
    group_3 = 2,
    group_4 = 3,
    group_2_no_final = 12,
    group_3_no_final = 13,
}

public enum ClaimFilter : byte
{
    none = 0,
    all = 1,
    used = 2,
    earned = 3,
}

public enum StageKind : byte
{
    none = 0,
    stage_1 = 1,
    stage_2 = 2,
    stage_3 = 3,
    stage_final = 8,
}

public enum PlayMode : int
{
    Single = 0,
    Multi = 1,
}

public enum EventPhase : byte
{
    none = 0,
    upcoming = 1,
    progress = 2,
    ended = 3,
}
