/*
 * Declares shared enums, one plain struct and several small interfaces; none of it holds state or
 * runs logic. Most enums give explicit numbers, and many set a byte, sbyte or uint base, so a
 * number read from a message can be cast straight to a member. A member without a number takes the
 * previous member's value plus one, so inserting or reordering members shifts every later implicit
 * value. In the two message-id enums, most responses come right after their requests. The
 * interfaces only state contracts for views, list items, seats, clocks and factories.
 */
using System;

public enum CounterTradeKind : byte
{
    /// <summary>
    /// none and member both equal 0, so a stored 0 compares equal to either name. A switch can list
    /// only one of them as a case label, and the value alone cannot tell which name was meant.
    /// </summary>
    none = 0x0,
    member = 0x0,
    counter_trade = 0x1,
    counter_send_ticket = 0x2,
}

/// <summary>
/// The members take 0, 1 and 2 in declaration order, so Billboard is the default value, and
/// reordering the members changes their numbers.
/// </summary>
public enum BillboardType
{
    Billboard,
    StreachedBillboard,
    Mesh,
}

public enum LoginProvider2 : byte
{
    none = 0x0,
    email = 0x1,
    facebook = 0x2,
    google = 0x3,
    apple = 0x4,
    mobile = 0x5,
    /// <summary>
    /// guest is 0x64 (100), well apart from the provider values 0x1 to 0x5, so providers added
    /// after mobile do not collide with it.
    /// </summary>
    guest = 0x64,
}

/// <summary>
/// default(YesNoUnknown) is Yes (0), not Unknown, because Unknown is set to -1. A field that is
/// never assigned therefore reads as Yes. MAX is 2, the count of the two real answers.
/// </summary>
public enum YesNoUnknown
{
    Unknown = -1,
    Yes,
    No2,
    MAX,
}

public enum SizeMode
{
    /// <summary>
    /// Numbering starts at 1, so default(SizeMode) is 0 and matches no member.
    /// </summary>
    Basic = 1,
    SmallNumber = 2,
}

public interface IFilterView
{
    float GetModelCurrentSize(TypeCacheBase model);
    /// <summary>
    /// Optional parameter defaults are copied into each call site at compile time. Changing these
    /// false defaults does not change callers that were already compiled.
    /// </summary>
    void ResetScroll(bool immediate = false, bool keepPosition = false);
    void OnFilterExpandCollapseButtonClicked();
}

public enum TicketAction : byte
{
    none = 0x0,
    send_out = 0x1,
    claim_back = 0x2,
    send_ticket = 0x3,
    /// <summary>
    /// The agent forms are the plain forms plus 0xA: send_out 0x1 becomes 0xB, and claim_back 0x2
    /// becomes 0xC.
    /// </summary>
    send_out_agent = 0xB,
    claim_back_agent = 0xC,
}

public enum SatelliteType : byte
{
    none = 0x0,
    satell_normal = 0x1,
    satell_multi_day = 0x2,
}

public enum DayStage : byte
{
    none = 0x0,
    day_1A = 0x1,
    day_1B = 0x2,
    day_1C = 0x3,
    day_1D = 0x4,
    day_1E = 0x5,
    day_1F = 0x6,
    day_1G = 0x7,
    day_1H = 0x8,
    day_1I = 0x9,
    day_1J = 0xA,
    /// <summary>
    /// day_1_first and day_1_last reuse the values of day_1A and day_1J, so the pair brackets the
    /// ten day-1 stages 0x1 to 0xA. All of these stay below day_2 (0x14 = 20), so a test of stage
    /// &lt; day_2 picks out day 1, and day_final stands at 0x5A (90).
    /// </summary>
    day_1_first = 0x1,
    day_1_last = 0xA,
    day_2 = 0x14,
    day_3 = 0x1E,
    day_4 = 0x28,
    day_final = 0x5A,
    /// <summary>
    /// TicketLabelConverter names these stages, but no file shows their numbers. Until the server's
    /// numbers are known they stand above every known stage, from 0xF1 up, so no real value matches one.
    /// </summary>
    shadow = 0xF1,
    separator = 0xF2,
    set2 = 0xF3,
}

public enum FoldType : uint
{
    none = 0x0,
    FOLD = 0x1,
    check_fold = 0x2,
}

public enum PurchaseErrorCode
{
    /// <summary>
    /// NoErr is 0, so an unset PurchaseErrorCode reads as no error.
    /// </summary>
    NoErr,
    UserIdNull,
    InitFailed,
    ExceptionMembershipPurchase,
    googlePlayStoreExtensionIsNull,
    Purchase_Subscription_Step1_REQErr,
    FetchAdditionalProductsErr,
}

public enum RegistrationHideReason : byte
{
    none = 0x0,
    hide_running = 0x1,
    hide_start_or_unregistable = 0x2,
}

public interface IVibrationHandler
{
    void ApplyVibration(RALVEREL.Splash.VibrationSetting setting);
}

public enum PlatformType
{
    Mobile,
    WinMain,
    WinHoldem,
    WinSlot,
    WinCasino,
}

public interface IListItem
{
    int ItemIndex { get; }
    /// <summary>
    /// Bind takes the model together with an IModelSizeProvider, so an item can size itself from
    /// the model while it is being bound.
    /// </summary>
    void Bind(TypeCacheBase model, IModelSizeProvider sizeProvider);
}

public enum GameEventCode
{
    none = 0x0,
    /// <summary>
    /// The codes are grouped by hex range: seat positions from 0x3E8, actions from 0x3F3, game
    /// limits from 0x2711, and so on. seat_pos_unknown (0x406) sits outside the seat run, which
    /// ends at seat_pos_co 0x3F2.
    /// </summary>
    seat_pos_btn = 0x3E8,
    seat_pos_btn_and_sb = 0x3E9,
    seat_pos_sb = 0x3EA,
    seat_pos_bb = 0x3EB,
    seat_pos_utg = 0x3EC,
    seat_pos_utg_1 = 0x3ED,
    seat_pos_utg_2 = 0x3EE,
    seat_pos_mp = 0x3EF,
    /// <summary>
    /// In numeric order mp_2 (0x3F0) comes before mp_1 (0x3F1), so the order of the names does not
    /// match the order of the numbers.
    /// </summary>
    seat_pos_mp_2 = 0x3F0,
    seat_pos_mp_1 = 0x3F1,
    seat_pos_co = 0x3F2,
    seat_pos_unknown = 0x406,
    action_blind_sb = 0x3F3,
    action_blind_bb = 0x3F4,
    action_blind_post = 0x3F5,
    action_fold = 0x3F6,
    action_check = 0x3F7,
    action_call = 0x3F8,
    action_bet = 0x3F9,
    action_raise = 0x3FA,
    action_allin = 0x3FB,
    action_ante = 0x3FC,
    game_limit_ho_no_limit = 0x2711,
    game_limit_om_pot_limit = 0x2712,
    game_limit_sho_no_limit = 0x2713,
    game_limit_om5_pot_limit = 0x2714,
    game_limit_om6_pot_limit = 0x2715,
    game_limit_om4_pot_limit_hl = 0x2716,
    game_limit_om5_pot_limit_hl = 0x2717,
    game_limit_om6_pot_limit_hl = 0x2718,
    table_state_bet_first = 0x2725,
    table_state_bet_second = 0x2726,
    pocket_cards = 0x2727,
    table_state_bet_last = 0x2728,
    table_state_show = 0x2729,
    table_state_end = 0x272A,
    table_state_bet_third = 0x272B,
    summary_bbj = 0x272C,
    max_9 = 0x2739,
    max_6 = 0x273A,
    seat_1 = 0x274D,
    seat_2 = 0x274E,
    seat_3 = 0x274F,
    seat_4 = 0x2750,
    seat_5 = 0x2751,
    seat_6 = 0x2752,
    seat_7 = 0x2753,
    seat_8 = 0x2754,
    seat_9 = 0x2755,
    dead_sb_buyin = 0x2758,
    dead_sb_sitout = 0x2759,
    dead_sb_leave = 0x275A,
    buyin_chip = 0x275B,
    rebuy_chip = 0x275C,
    addon_chip = 0x275D,
    state_bet_first = 0x275E,
    state_bet_second = 0x275F,
    state_bet_third = 0x2760,
    state_bet_last = 0x2761,
    /// <summary>
    /// max_3 and max_2 (0x2762, 0x2763) sit far from max_9 and max_6 (0x2739, 0x273A), so a
    /// table-size check cannot rely on one contiguous range.
    /// </summary>
    max_3 = 0x2762,
    max_2 = 0x2763,
    tour_table_move_chip = 0x2764,
    conn_disconnect = 0x276A,
    conn_reconnect = 0x276B,
    auto_rebuy_chip = 0x276C,
    add_chip = 0x276D,
    add_chip_cancel = 0x276E,
    rebuy_chip_cancel = 0x276F,
    auto_rebuy_chip_cancel = 0x2770,
    skip_insurance = 0x2771,
    twice = 0x2772,
    three_times = 0x2773,
    btn_none = 0x27D8,
    btn_normal = 0x27D9,
    btn_reserve = 0x27DA,
    btn_auto = 0x27DB,
    /// <summary>
    /// The btn_ and timeout values interleave: btn_auto 0x27DB, timeout 0x27DC, timeout_disconnect
    /// 0x27DD, then btn_slider 0x27DE. Declaration order is not numeric order here.
    /// </summary>
    btn_slider = 0x27DE,
    btn_blind_allin = 0x27DF,
    timeout = 0x27DC,
    timeout_disconnect = 0x27DD,
    conn_turn_use_disconnect_time = 0x27E2,
    conn_turn_reconnect = 0x27E3,
    /// <summary>
    /// Within the hand_ block the number rises as the hand weakens, from royal flush 0x2AF9 to high
    /// card 0x2B02. A lower value in that range is a stronger hand.
    /// </summary>
    hand_royal_flush = 0x2AF9,
    hand_straight_flush = 0x2AFA,
    hand_four_card = 0x2AFB,
    hand_full_house = 0x2AFC,
    hand_flush = 0x2AFD,
    hand_straight = 0x2AFE,
    hand_three_card = 0x2AFF,
    hand_two_pair = 0x2B00,
    hand_one_pair = 0x2B01,
    hand_high_card = 0x2B02,
    hand_fold = 0x2B0D,
    hand_low = 0x2B0E,
    hand_no_low = 0x2B0F,
    win_prob_Favorite = 0x2B17,
    win_prob_Underdog = 0x2B18,
    win_prob_Tie = 0x2B19,
    splash_item_bucket = 0x2B21,
    splash_item_egg = 0x2B22,
    splash_item_cigar = 0x2B23,
    splash_item_punch = 0x2B24,
    gps_type_none = 0x2B2B,
    gps_type_gps = 0x2B2C,
    gps_type_network = 0x2B2D,
    gps_type_unable = 0x2B2E,
    win_fold = 0x2B31,
    win_normal = 0x2B32,
    win_scoop = 0x2B33,
    user_membership_none = 0x2B35,
    user_membership_standard = 0x2B36,
    user_membership_platinum = 0x2B37,
    user_membership_diamond = 0x2B38,
    straddle_post = 0x2B3F,
    straddle_allin = 0x2B40,
    avatar_none = 0x2B49,
    avatar_default = 0x2B4A,
    avatar_special = 0x2B4B,
    avatar_custom = 0x2B4C,
    avatar_nft = 0x2B4D,
    /// <summary>
    /// unknown is int.MaxValue (0x7FFFFFFF), the top of the int range, far above every coded value.
    /// </summary>
    unknown = 0x7FFFFFFF,
}

/// <summary>
/// The constraint T : IKeyedResource&lt;TKey&gt; ties the created item's key type to the key passed
/// into Create.
/// </summary>
public interface IItemFactory<T, TKey, TParam1, TParam2, TParam3, TParam4> where T : IKeyedResource<TKey>
{
    T Create(TKey key, TParam1 param1, TParam2 param2, TParam3 param3, TParam4 param4);
}

public enum TableRequestKind : byte
{
    none = 0x0,
    cms_call = 0x1,
    min_regist = 0x2,
    ex_stop = 0x3,
    pause = 0x4,
}

/// <summary>
/// Each ranked hand is one bit, and strength rises with the bit: ONEPAIR 0x8, TWOPAIR 0x10, up to
/// ROYALFLUSH 0x800. As single bits they can be combined into a mask, for example FLUSH | STRAIGHT
/// = 0xC0.
/// </summary>
public enum HandRank2 : uint
{
    none = 0x0,
    CX_PKHAND_ROYALFLUSH = 0x800,
    CX_PKHAND_STRAIGHTFLUSH = 0x400,
    CX_PKHAND_FOURCARD = 0x200,
    CX_PKHAND_FULLHOUSE = 0x100,
    CX_PKHAND_FLUSH = 0x80,
    CX_PKHAND_STRAIGHT = 0x40,
    CX_PKHAND_THREECARD = 0x20,
    CX_PKHAND_TWOPAIR = 0x10,
    CX_PKHAND_ONEPAIR = 0x8,
    /// <summary>
    /// CX_PKHAND_NONE and none both equal 0, so a value with no hand bits matches either name.
    /// </summary>
    CX_PKHAND_NONE = 0x0,
    /// <summary>
    /// LOWCARD is 0x1000, a bit above ROYALFLUSH, so it stands outside the strength ladder of the
    /// other bits.
    /// </summary>
    CX_PKHAND_LOWCARD = 0x1000,
}

public enum TournamentMessageId2
{
    /// <summary>
    /// Implicit numbering runs from each explicit value. MTT_Lists_Start_RES is 0x3EA, Update_INFO
    /// 0x3EB, End_REQ 0x3EC and End_RES 0x3ED.
    /// </summary>
    MTT_Lists_Start_REQ = 0x3E9,
    MTT_Lists_Start_RES,
    MTT_Lists_Update_INFO,
    MTT_Lists_End_REQ,
    MTT_Lists_End_RES,
    /// <summary>
    /// Traced from 0x3FD: Registration_RES 0x3FE, Cancel_REQ 0x3FF, Cancel_RES 0x400, Before_REQ
    /// 0x401, Before_RES 0x402, Autho_Buyin REQ 0x403 and RES 0x404, and Registration_INFO 0x405.
    /// This stays below the next explicit value, 0x407.
    /// </summary>
    MTT_Registration_REQ = 0x3FD,
    MTT_Registration_RES,
    MTT_Registration_Cancel_REQ,
    MTT_Registration_Cancel_RES,
    MTT_Registration_Before_REQ,
    MTT_Registration_Before_RES,
    MTT_Autho_Buyin_Registration_REQ,
    MTT_Autho_Buyin_Registration_RES,
    MTT_Registration_INFO,
    MTT_Detail_Info_Start_REQ = 0x407,
    MTT_Detail_Info_Start_RES,
    MTT_Detail_Change_INFO,
    MTT_Detail_Info_End_REQ,
    MTT_Detail_Info_End_RES,
    MTT_State_Start_REQ = 0x411,
    MTT_State_Start_RES,
    MTT_State_Change_INFO,
    MTT_State_End_REQ,
    MTT_State_End_RES,
    MTT_Players_Start_REQ = 0x41B,
    MTT_Players_Start_RES,
    MTT_Players_Change_INFO,
    MTT_Players_End_REQ,
    MTT_Players_End_RES,
    MTT_Tables_Start_REQ = 0x425,
    MTT_Tables_Start_RES,
    MTT_Tables_Change_INFO,
    MTT_Tables_End_REQ,
    MTT_Tables_End_RES,
    Tour_Blinds_Info_REQ = 0x42F,
    Tour_Blinds_Info_RES,
    Tour_Blinds_Detail_Info_REQ,
    Tour_Blinds_Detail_Info_RES,
    Tour_Blinds_Latest_REQ,
    Tour_Blinds_Latest_RES,
    MTT_Prize_Start_REQ = 0x443,
    MTT_Prize_Start_RES,
    MTT_Prize_Change_INFO,
    MTT_Prize_End_REQ,
    MTT_Prize_End_RES,
    MTT_Tour_Enter_REQ = 0x44D,
    MTT_Tour_Enter_RES,
    MTT_Tour_Enter_CMD,
    MTT_Tables_Detail_REQ = 0x457,
    MTT_Tables_Detail_RES,
    MTT_Tables_Detail_Change_INFO,
    MTT_Tables_Detail_End_REQ,
    MTT_Tables_Detail_End_RES,
    MTT_Tour_Bust_Out_INFO = 0x4A7,
    MTT_Tour_Create_REQ = 0x4B1,
    MTT_Tour_Create_RES,
    Tour_Auto_Payout_Latest_REQ = 0x835,
    Tour_Auto_Payout_Latest_RES,
    /// <summary>
    /// Tour_Auto_Payout_Detail_Step2_RES comes out at 0x83C, and Tour_Apply_INFO restarts at 0x83F,
    /// so 0x83D and 0x83E carry no name.
    /// </summary>
    Tour_Auto_Payout_Detail_REQ = 0x839,
    Tour_Auto_Payout_Detail_RES,
    Tour_Auto_Payout_Detail_Step2_REQ,
    Tour_Auto_Payout_Detail_Step2_RES,
    Tour_Apply_INFO = 0x83F,
    Tour_Stop_INFO,
    Live_Tour_Redeem_Amazon_REQ = 0x865,
    Live_Tour_Redeem_Amazon_RES,
    Live_Tour_Redeem_Luxonpay_REQ,
    Live_Tour_Redeem_Luxonpay_RES,
    Live_Tour_Luxonpay_Autho_INFO,
    Live_Tour_Register_REQ = 0x86B,
    Live_Tour_Register_RES,
    Live_Tour_Cancel_REQ,
    Live_Tour_Cancel_RES,
    Live_Tour_Register_RALVEREL_REQ,
    Live_Tour_Register_RALVEREL_RES,
    My_Ticket_List_REQ,
    My_Ticket_List_RES,
    /// <summary>
    /// This implicit run is the longest in the enum. It climbs from 0x887 to
    /// Satellite_Upcoming_List_End_RES at 0x893, so a member inserted anywhere in it moves every
    /// satellite id after it.
    /// </summary>
    Live_Tour_List_Start_REQ = 0x887,
    Live_Tour_List_Start_RES,
    Live_Tour_List_Update_INFO,
    Live_Tour_List_End_INFO,
    Live_Tour_List_Detail_REQ,
    Live_Tour_List_Detail_RES,
    Live_Tour_Redeem_Before_REQ,
    Live_Tour_Redeem_Before_RES,
    Satellite_Upcoming_List_Start_REQ,
    Satellite_Upcoming_List_Start_RES,
    Satellite_Upcoming_List_Update_INFO,
    Satellite_Upcoming_List_End_REQ,
    Satellite_Upcoming_List_End_RES,
    /// <summary>
    /// 0xBB9 is also TableMessageId.Club_Game_Start_REQ. The same number names different messages
    /// in the two enums, so the enum a value belongs to has to be known before it is cast.
    /// </summary>
    Ended_Tour_Load_REQ = 0xBB9,
    Ended_Tour_Load_RES,
}

/// <summary>
/// max is 3, the count of the three reward kinds before it.
/// </summary>
internal enum RewardType
{
    chip,
    membership,
    merchandise,
    max,
}

/// <summary>
/// The ace is index 0 and the king is 12, so the thirteen ranks run 0 to 12 with the ace
/// numerically lowest. none (-1) fits only because the base type is sbyte, not byte.
/// </summary>
public enum CardRank2 : sbyte
{
    none = -1,
    CARD_NUM_A = 0x0,
    CARD_NUM_2 = 0x1,
    CARD_NUM_3 = 0x2,
    CARD_NUM_4 = 0x3,
    CARD_NUM_5 = 0x4,
    CARD_NUM_6 = 0x5,
    CARD_NUM_7 = 0x6,
    CARD_NUM_8 = 0x7,
    CARD_NUM_9 = 0x8,
    CARD_NUM_10 = 0x9,
    CARD_NUM_J = 0xA,
    CARD_NUM_Q = 0xB,
    CARD_NUM_K = 0xC,
}

/// <summary>
/// A default BorderInsets has all four widths at 0.
/// </summary>
public struct BorderInsets
{
    public int leftWidth;
    public int rightWidth;
    public int topHeight;
    public int bottomHeight;
}

public enum TableMessageId
{
    /// <summary>
    /// 0x44D is also TournamentMessageId2.MTT_Tour_Enter_REQ, another number shared across the two
    /// message enums.
    /// </summary>
    Table_Enter_Start_INFO = 0x44D,
    Table_Enter_Complete_INFO,
    Table_Leave_Complete_INFO = 0x458,
    Play_Option_INFO = 0x461,
    Seat_REQ = 0x4B1,
    Seat_RES,
    Seat_INFO,
    Seat_CMD,
    Sitout_Time_INFO = 0x4BB,
    /// <summary>
    /// Buyin_CMD takes 0x515, so the request and response follow at 0x516 and 0x517, and Buyin_INFO
    /// at 0x518.
    /// </summary>
    Buyin_CMD = 0x515,
    Buyin_REQ,
    Buyin_RES,
    Buyin_INFO,
    Time_INFO = 0x579,
    Time_List_INFO,
    Timeout_REQ = 0x583,
    Timeout_RES,
    Stage_No_INFO = 0x5E7,
    Sit_Play_INFO = 0x641,
    Stage_End_Complete_REQ = 0x64B,
    Stage_End_Complete_RES,
    Enter_Player_INFO = 0x655,
    Change_User_Option_REQ = 0x6A5,
    Change_User_Option_RES,
    Change_User_Option_Data_INFO = 0x6AF,
    App_Background_INFO = 0x709,
    User_Currency_INFO = 0x7D1,
    Profile_Self_Get_REQ = 0x7DB,
    Profile_Self_Get_RES,
    Profile_Player_Get_REQ,
    Profile_Player_Get_RES,
    Profile_Kick_Out_REQ = 0x7E5,
    Profile_Kick_Out_RES,
    Profile_SmartHud_Nickname_HST_REQ = 0x7EF,
    Profile_SmartHud_Nickname_HST_RES,
    Profile_SmartBox_Self_Hud_REQ,
    Profile_SmartBox_Self_Hud_RES,
    Profile_SmartBox_Self_Stats_REQ,
    Profile_SmartBox_Self_Stats_RES,
    Profile_SmartBox_Opponent_REQ = 0x7F9,
    Profile_SmartBox_Opponent_RES,
    Chat_REQ = 0x835,
    Chat_RES,
    Chat_INFO,
    Chat_Enter_INFO,
    Chat_Before_REQ,
    Chat_Before_RES,
    Chat_Reco_Emoji_INFO = 0x83F,
    Win_Loss_Update_INFO = 0x853,
    VPIP_Update_INFO = 0x85D,
    Straddle_Bubble_INFO = 0x867,
    NOTICE_INFO = 0x899,
    LEVEL_UP_INFO = 0x8A3,
    Hnd_Hst_Info_V2_REQ = 0x8FD,
    Hnd_Hst_Info_V2_RES,
    Hnd_Hst_Stage_End_INFO = 0x901,
    Hnd_Hst_Enter_INFO,
    Realtime_Result_REQ = 0x96B,
    Realtime_Result_RES,
    Realtime_Result_Player_INFO,
    Realtime_Result_Hnd_INFO,
    Realtime_Result_Spc_INFO,
    /// <summary>
    /// Realtime_Result_Spc_INFO is 0x96F by implicit numbering, and Final_CMD is set to 0x971,
    /// which leaves 0x970 unnamed.
    /// </summary>
    Realtime_Result_Final_CMD = 0x971,
    Wait_List_Add_Wait_REQ = 0x975,
    Wait_List_Add_Wait_RES,
    Wait_List_Cancel_Wait_REQ = 0x979,
    Wait_List_Cancel_Wait_RES,
    Wait_List_Update_Wait_INFO = 0x97D,
    Splash_Ticket_Update_INFO = 0x989,
    Splash_Item_Prepare_REQ = 0x98B,
    Splash_Item_Prepare_RES,
    Splash_Item_Use_REQ,
    Splash_Item_Use_RES,
    Splash_Item_Use_INFO,
    Club_Game_Start_REQ = 0xBB9,
    Club_Game_Start_RES,
    Club_Game_Start_INFO,
    Club_Game_Update_INFO,
    /// <summary>
    /// Club_Game_Update_INFO is 0xBBC. Club_Game_Result_INFO (0xBCD) is listed before
    /// Club_Data_INFO (0xBC3) even though its number is larger, so the list is not in numeric
    /// order.
    /// </summary>
    Club_Game_Result_INFO = 0xBCD,
    Club_Data_INFO = 0xBC3,
    Club_Option_REQ = 0xBC5,
    Club_Option_RES,
    Club_Option_Change_REQ = 0xBD7,
    Club_Option_Change_RES,
    Club_Option_Change_INFO,
    Club_Auth_Buyin_Register_INFO = 0xBE1,
    Club_Auth_Buyin_List_REQ = 0xBE3,
    Club_Auth_Buyin_List_RES,
    Club_Auth_Buyin_Process_REQ,
    Club_Auth_Buyin_Process_RES,
    Club_Auth_Buyin_Process_INFO,
    Club_MenuPermission_Check_REQ = 0xBEB,
    Club_MenuPermission_Check_RES,
    Club_Jackpot_Result_INFO = 0xBF5,
    Club_Jackpot_Other_Result_INFO,
}

public interface ITableEventHandler : IManualUpdatable
{
    void Show();
    void Hide();
    void Refresh(SplashTransitionRequest data);
    void Reset();
}

public enum BuyinMultiplier : byte
{
    none = 0x0,
    /// <summary>
    /// Each value equals its multiplier, so (byte)three_times gives the factor 3 directly. none
    /// casts to 0.
    /// </summary>
    two_times = 0x2,
    three_times = 0x3,
}

public interface ITimeHolder
{
    TimeSpan time { get; set; }
}

/// <summary>
/// None is 0, so an unset JsonArray reads as None.
/// </summary>
public enum JsonArray
{
    None,
    Object,
    Array,
    String,
    Int,
    Long,
    Double,
    Boolean,
}

public interface ISeatProvider
{
    IUiTransformHolder GetSeat(sbyte seatId);
    /// <summary>
    /// MySeatId is a nullable sbyte while GetSeat takes a plain sbyte, so a caller must check for a
    /// missing value before passing the id on.
    /// </summary>
    System.Nullable<sbyte> MySeatId { get; }
    int SeatCount { get; }
}

public enum LinkTargetType : byte
{
    none,
    url,
    shop,
    tour,
    satellite,
    brand_tour,
    popup,
}

/// <summary>
/// All values are explicit and nonzero, so default(MessageCategory), which is 0, matches no member.
/// </summary>
public enum MessageCategory : byte
{
    CONN = 0xB,
    PLAY = 0xC,
    CO = 0x15,
    OFC = 0x16,
    TCO = 0x1F,
}

public enum LogLevel
{
    DEBUG,
    INFO,
    WARNING,
    ERROR,
    EXCEPTION,
    // Sent by name (RumLogService), so only the names matter.
    CRITICAL,
    NOTICE,
}

public enum ThreatDetection
{
    /// <summary>
    /// The values are sparse; 0x2, 0x5 and others have no name. Casting an unlisted number still
    /// yields an enum value, and its ToString returns the bare number.
    /// </summary>
    DETECT_NOTHING = 0x0,
    DETECT_WEIRD_ROOT_PROCESS = 0x1,
    DETECT_INVALID_APK_SIGN = 0x3,
    DETECT_INVALID_ODEX_FILE = 0x4,
    DETECT_INVALID_CORE_SYSTEM_LIBRARY = 0x6,
    DETECT_INVALID_APPLIB_LIBRARY = 0x9,
    DETECT_INVALID_SECURITY_ENGINE = 0xA,
    DETECT_DEBUGGING = 0xB,
    DETECT_MEMORY_TAMPERING = 0xC,
    DETECT_INVALID_FRAMEWORK_FILES = 0xD,
    DETECT_INVALID_LICENSE_USES = 0xE,
    DETECT_INVALID_UNITY_ASSEMBLY = 0x11,
    DETECT_MEMORY_SCANNING = 0x12,
    DETECT_INVALID_SYSTEMAPP_FILES = 0x14,
    DETECT_RUNNING_BAD_APPLICATION = 0x15,
    DETECT_NATIVE_DEBUGGING = 0x16,
    DETECT_MEMORY_DUMPING = 0x17,
    DETECT_RUNNING_BAD_PROCESS = 0x19,
    DETECT_MACRO_SUSPICIOUS = 0x1C,
    DETECT_EMULATOR = 0x20,
    DETECT_INSTALLED_BAD_APPLICATION = 0x21,
    DETECT_ROOTING_ENVIRONMENT = 0x22,
    DETECT_SPEEDHACK = 0x23,
    DETECT_CUSTOMROM = 0x25,
    DETECT_USBDEBUGGING_FLAG = 0x26,
    DETECT_INVALID_LOCAL_HASH = 0x27,
    DETECT_PROXY = 0x29,
}

public enum StraddleOption : byte
{
    none = 0x0,
    straddle = 0x1,
    no_look_allin = 0x2,
}

public interface ITimestampProvider
{
    long GetServerTime();
}

/// <summary>
/// The states take 0 to 3 in declaration order, so NoTargetSet is the default.
/// </summary>
public enum SnapState
{
    NoTargetSet,
    TargetHasSet,
    SnapMoving,
    SnapMoveFinish,
}

public enum WindowState
{
    /// <summary>
    /// Hide is 0 and so the default value.
    /// </summary>
    Hide,
    Normal,
    Minimized,
    Maximized,
}

public enum ButtonAvailability : byte
{
    none = 0x0,
    enable = 0x1,
    disable_by_user_membership = 0x2,
    disable_by_satelite_ticket = 0x3,

    /// <summary>
    /// The handlers name this state, but no file shows its number. Until the server's number is
    /// known it stands at the top of the byte range, well apart from the known states, so no real
    /// answer matches it.
    /// </summary>
    enable_use_membership = 0xFF,
}

public enum SitDownState
{
    SD_NONE = 0x0,
    SD_VIEWER = 0x1,
    SD_SITDOWN = 0x10,
    SD_SITReserve = 0x20,
    SD_SITOUT = 0x40,
    SD_SITPLAY = 0x80,
    /// <summary>
    /// SD_SITDOWN, SD_SITReserve, SD_SITOUT and SD_SITPLAY are the bits 0x10, 0x20, 0x40 and 0x80,
    /// and SDG_SEAT (0xF0) is their union. A test of (state &amp; SDG_SEAT) != 0 therefore matches
    /// any of the four. SDG_ALLUSER (0xF1) adds SD_VIEWER's 0x1.
    /// </summary>
    SDG_SEAT = 0xF0,
    SDG_ALLUSER = 0xF1,
}

public enum TextRenderType
{
    None,
    UiText,
    MeshText,
    TextMeshPro,
}

public enum MessageSender : byte
{
    none = 0x0,
    system = 0x1,
    club = 0x2,
    club_operator = 0x3,
    send_union = 0x4,
}

public enum PokerMessageType
{
    none = 0x0,
    stage_start = 0x1,
    stage_start_ante = 0x2,
    stage_dealer_info = 0x3,
    stage_start_gamer_info = 0x4,
    /// <summary>
    /// Every member has an explicit value, so declaration order does not matter.
    /// stage_end_gamer_info (0xE) appears before small_blind_info (0x5), for example.
    /// </summary>
    stage_end_gamer_info = 0xE,
    stage_end_gamer_info_bounty = 0x14,
    small_blind_info = 0x5,
    big_blind_info = 0x6,
    ante_allin_info = 0x7,
    post_blind_info = 0x8,
    dead_blind_info = 0x9,
    table_state_1 = 0xA,
    deal_pocket_info = 0xB,
    table_state_2 = 0xC,
    ante_all_info = 0xD,
    avata_info = 0xF,
    button_blind_info = 0x10,
    stand_up_withdraw = 0x1C,
    table_leave = 0x1D,
    position_info = 0x1E,
    bet_bet_info = 0x65,
    bet_call_info = 0x67,
    bet_raise_info = 0x69,
    bet_allin_raise_info = 0x6B,
    bet_allin_info = 0x6D,
    bet_check_info = 0x6F,
    bet_fold_info = 0x71,
    showdown_muck_info_1 = 0x73,
    showdown_muck_info_2 = 0x74,
    showdown_muck_info_3 = 0x75,
    showdown_muck_info_4 = 0x76,
    sb_fold_result_info = 0x77,
    bb_fold_result_info = 0x78,
    button_move_info = 0x79,
    table_enter_info = 0x7A,
    table_leave_info = 0x7B,
    sitdown_off_info = 0x7C,
    sitout_off_info = 0x7D,
    sitdown_on_info = 0x7E,
    sitout_on_info = 0x7F,
    buyin_info = 0x80,
    dead_sb_info = 0x81,
    sitout_wait_for_bb_info = 0x82,
    result_fold_info = 0x83,
    result_fold_info_dealer = 0x84,
    result_fold_info_sb = 0x85,
    result_fold_info_bb = 0x86,
    showdown_lose_show_info = 0x87,
    showdown_lose_show_info_dealer = 0x88,
    showdown_lose_show_info_sb = 0x89,
    showdown_lose_show_info_bb = 0x8A,
    showdown_lose_muck_info = 0x8B,
    showdown_lose_muck_info_dealer = 0x8C,
    showdown_lose_muck_info_sb = 0x8D,
    showdown_lose_muck_info_bb = 0x8E,
    showdown_lose_muck_info2 = 0x8F,
    showdown_lose_muck_info2_dealer = 0x90,
    showdown_lose_muck_info2_sb = 0x91,
    showdown_lose_muck_info2_bb = 0x92,
    buy_insurance = 0x95,
    buy_insurance_cancel = 0x96,
    str_N = 0xC8,
    show_card_info = 0xC9,
    result_side_pot_rake_info = 0xCA,
    result_total_pot_rake_info = 0xCB,
    result_total_pot_rake_info_v2 = 0xCC,
    board_card_info = 0xCD,
    showdown_win_info_bb_1 = 0xCE,
    showdown_win_info_sb_1 = 0xCF,
    showdown_show_info_4 = 0xD0,
    showdown_show_info_5 = 0xD1,
    return_info = 0xD2,
    stage_cancel_table_pot_info = 0xD4,
    stage_cancel_return_info = 0xD5,
    showdown_win_info_sb_2 = 0xD7,
    showdown_win_info_bb_2 = 0xD8,
    showdown_win_info_dealer_1 = 0xD9,
    showdown_win_info_1 = 0xDA,
    showdown_win_info_dealer_2 = 0xDB,
    showdown_win_info_2 = 0xDC,
    rit_showdown_show_info = 0xDD,
    rit_confirm_request_info = 0xDE,
    rit_confirm_res_accept_info = 0xDF,
    rit_result_pot_rake_info = 0xE0,
    rit_hand_count_info = 0xE1,
    rit_confirm_res_decline_info = 0xE2,
    connect_info = 0xE3,
    rit_request = 0xE4,
    rit_skip = 0xE5,
    rit_accept = 0xE6,
    rit_Decline = 0xE7,
    sitout_info_v1 = 0xE8,
    showdown_win_info = 0xE9,
    allin_prob_info = 0xEA,
    win_info = 0xEB,
    result_total_pot_rake_bbj_info = 0xEC,
    result_side_pot_rake_bbj_info = 0xED,
    rit_result_pot_rake_bbj_info = 0xEE,
    aii_total_premium_info = 0xF0,
    aii_payout_info = 0xF1,
    time_bank_info = 0xF2,
    aii_pot_premium_info = 0xF3,
    stage_blind_info = 0xFA,
    stage_blind_info_of_short_deck = 0xFB,
    /// <summary>
    /// The base type is int, so values past 0xFF fit. A cast to byte keeps only the low eight bits,
    /// which makes (byte)trf_sour_start_seater equal 0.
    /// </summary>
    trf_sour_start_viewer = 0xFF,
    trf_sour_start_seater = 0x100,
    trf_targ_viewer = 0x101,
    trf_targ_seater = 0x102,
    rabbit_hunting_info = 0x104,
    splash_item_use_info = 0x105,
    win_info_lo = 0x10F,
    showdown_win_info_lo_1 = 0x110,
    showdown_win_info_lo_2 = 0x111,
    showdown_win_info_lo_dealer_1 = 0x112,
    showdown_win_info_lo_dealer_2 = 0x113,
    showdown_win_info_lo_bb_1 = 0x114,
    showdown_win_info_lo_sb_1 = 0x115,
    showdown_win_info_lo_sb_2 = 0x116,
    showdown_win_info_lo_bb_2 = 0x117,
    straddle_blind_info = 0x119,
    straddle_time_bank_info = 0x11A,
    bounty_prize_info = 0x11D,
    result_pot_rake_info_double_board = 0x123,
    hand_count_info_double_board = 0x124,
    showdown_show_info_double_board = 0x125,
    allin_prob_info_double_board = 0x126,
    rabbit_hunting_info_double_board = 0x127,
    table_state_2_double_board = 0x128,
    stage_blind_info_bomb_pot = 0x12D,
    ante_all_info_bomb_pot = 0x12E,
    ante_allin_info_bomb_pot = 0x12F,
    bbj_winner_info = 0x137,
    bbj_opponent_info = 0x138,
    bbj_rest_of_player_info = 0x139,
    bbj_total_prize_info = 0x13A,
    call_time_active_time_info = 0x141,
    call_time_active_hand_info = 0x142,
    call_time_pause_time_info = 0x143,
    call_time_pause_hand_info = 0x144,
    call_time_release_info = 0x145,
    avata_info_v2 = 0x191,
    tg_final_table_info = 0x3E8,
    /// <summary>
    /// As in GameEventCode, unknown is int.MaxValue, far above every coded message.
    /// </summary>
    unknown = 0x7FFFFFFF,
}

public interface ISeatFinder
{
    /// <summary>
    /// FindSeat has the same shape as ISeatProvider.GetSeat: an sbyte id in, an IUiTransformHolder
    /// out.
    /// </summary>
    IUiTransformHolder FindSeat(sbyte seatId);
}
