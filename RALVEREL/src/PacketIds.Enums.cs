/// <summary>
/// Numbers the client and server exchange: packet groups, purchase commands, network channels and
/// events, game and message packet ids, error codes, connection and login states, server
/// environments and server types. In both packet id enums a response is its request plus one, as
/// with 1101 and 1102 or 21011 and 21012, while INFO and CMD ids stand alone. Error codes from 0 to
/// 10 are non-errors, and every failure is negative and grouped by range. Because every value is
/// written out, the numbers carry the meaning, not the order of declaration.
/// </summary>
public enum PacketGroup : ushort
{
    /// <summary>
    /// The named groups run 90 to 95. CL_START and CL_END bound a block of 100 values, so a group g
    /// falls inside it when 200 &lt;= g &lt;= 299.
    /// </summary>
    SYS = 90,
    MTT = 91,
    RING = 92,
    CLUB = 93,
    MSG = 94,
    SHOP = 95,
    CL_START = 200,
    CL_END = 299,
}

public static class Packets
{
    /// <summary>
    /// The hundreds mark the stage: 1xx covers init, 2xx the click-to-purchase flow and removal,
    /// and 3xx revert, receipt, deferral, restore and membership change. So command / 100 gives 1,
    /// 2 or 3.
    /// </summary>
    public enum PurchaseCommand : int
    {
        None = 0,
        Init = 100,
        InitResult = 101,
        Click = 200,
        Check = 201,
        Iap = 202,
        ProcessPurchase = 203,
        Consume = 204,
        ProcessPurchaseFailed = 205,
        RemoveItem = 206,
        PlatinumRevert = 300,
        Receipt = 301,
        Deferred = 302,
        Restore = 303,
        ChangeMemberShip = 304,
    }

    /// <summary>
    /// Xsolla and XsollaZero have no written number, so they take 4 and 5 after Consumable's 3.
    /// Inserting a member before them would shift both.
    /// </summary>
    public enum ProductType2 : int
    {
        None = 0,
        Init = 1,
        Subscription = 2,
        Consumable = 3,
        Xsolla,
        XsollaZero,
    }
}

public static class NetworkDefinitions
{
    public enum NetworkChannel : int
    {
        None = 0,
        Main = 1,
        GOOGLE = 2,
        RUM = 3,
        GROUP_TEST = 4,
        TEST_VA = 5,
        TEST_FF = 6,
        TEST_VA_SYS = 7,
        TEST_FF_SYS = 8,
        Packet = 9,
        SocketClient = 10,
        Session = 11,
    }

    /// <summary>
    /// Send and receive events sit in pairs, with send even and receive one above it: LsSend 6 and
    /// LsRecv 7, GgSend 8 and GgRecv 9, LocalSend 10 and LocalRecv 11.
    /// </summary>
    public enum NetworkEvent : int
    {
        None = 0,
        Connect = 1,
        Disconnect = 2,
        LookUp = 3,
        Ping = 4,
        Notified = 5,
        LsSend = 6,
        LsRecv = 7,
        GgSend = 8,
        GgRecv = 9,
        LocalSend = 10,
        LocalRecv = 11,
        PopPacket = 12,
    }
}

/// <summary>
/// Ids come in blocks of ten. Table info runs 1101 start request, 1102 start response, 1103 change
/// notice, and 1104 and 1105 for the end pair. The detail block repeats this pattern at 1111 to
/// 1115.
/// </summary>
public enum GamePacketId : int
{
    Game_Option_List_INFO = 1001,
    RingGame_Table_Info_Start_REQ = 1101,
    RingGame_Table_Info_Start_RES = 1102,
    RingGame_Table_Change_INFO = 1103,
    RingGame_Table_Info_End_REQ = 1104,
    RingGame_Table_Info_End_RES = 1105,
    RingGame_Table_detail_Info_Start_REQ = 1111,
    RingGame_Table_detail_Info_Start_RES = 1112,
    RingGame_Table_detail_Change_INFO = 1113,
    RingGame_Table_detail_Info_End_REQ = 1114,
    RingGame_Table_detail_Info_End_RES = 1115,
    /// <summary>
    /// The group block breaks that pattern: 1203 and 1205 are commands, and the end request and
    /// response move to 1206 and 1207.
    /// </summary>
    RingGame_Group_Info_Start_REQ = 1201,
    RingGame_Group_Info_Start_RES = 1202,
    RingGame_Group_Update_CMD = 1203,
    RingGame_Group_Change_INFO = 1204,
    RingGame_Group_Info_End_CMD = 1205,
    RingGame_Group_Info_End_REQ = 1206,
    RingGame_Group_Info_End_RES = 1207,
    RingGame_GS_Info_REQ = 1211,
    RingGame_GS_Info_RES = 1212,
    RingGame_Create_REQ = 1221,
    RingGame_Create_RES = 1222,
    RingGame_Create_INFO = 1223,
    RingGame_Event_History_REQ = 1231,
    RingGame_Event_History_RES = 1232,
    RingGame_Event_History_Change_INFO = 1233,
    RingGame_Event_History_End_REQ = 1234,
    RingGame_Event_History_End_RES = 1235,
}

/// <summary>
/// Several ids equal GamePacketId values, such as 1102, 1103, 1211, 1212, 1221 and 1222. A bare
/// number therefore identifies a packet only together with the enum it is read as.
/// </summary>
public enum MessageId : int
{
    Version_Certify_REQ = 21001,
    Version_Certify_RES = 21002,
    CONN_Login_V2_REQ = 21011,
    CONN_Login_V2_RES = 21012,
    /// <summary>
    /// Declaration order is not numeric here: 21023 comes before 21005, 21007 and 21021, so sorting
    /// members by position does not sort them by id.
    /// </summary>
    CONN_Login_Complete_INFO = 21023,
    CONN_Login_Lock_INFO = 21005,
    CONN_Logout_REQ = 21031,
    CONN_Logout_RES = 21032,
    CONN_TourList_INFO = 21007,
    CONN_Login_Update_REQ = 21021,
    CONN_Login_Update_RES = 21022,
    CONN_App_Guard_Start_INFO = 21041,
    Messenger_New_Chat_INFO = 1021,
    GS_Info_REQ = 1031,
    GS_Info_RES = 1032,
    GS_Info_Before_REQ = 1033,
    GS_Info_Before_RES = 1034,
    Get_Balance_REQ = 1041,
    Get_Balance_RES = 1042,
    Get_Balance_INFO = 1043,
    Balance_Update_Event_INFO = 1045,
    Inbox_System_List_REQ = 1073,
    Inbox_System_List_RES = 1074,
    Inbox_System_Detail_REQ = 1075,
    Inbox_System_Detail_RES = 1076,
    Inbox_Club_List_REQ = 1077,
    Inbox_Club_List_RES = 1078,
    Inbox_Club_Tickets_REQ = 1079,
    Inbox_Club_Tickets_RES = 1080,
    Notification_REQ = 1081,
    Notification_RES = 1082,
    Notification_INFO = 1083,
    SYS_Release_Lock_INFO = 1102,
    SYS_Block_INFO = 1103,
    Profile_Change_Before_REQ = 1191,
    Profile_Change_Before_RES = 1192,
    Profile_KYC_Get_REQ = 1193,
    Profile_KYC_Get_RES = 1194,
    Profile_KYC_Reject_Info_REQ = 1195,
    Profile_KYC_Reject_Info_RES = 1196,
    Profile_Nickname_Change_Before_REQ = 1211,
    Profile_Nickname_Change_Before_RES = 1212,
    Profile_Nickname_Change_REQ = 1213,
    Profile_Nickname_Change_RES = 1214,
    Profile_Avatar_Change_Before_REQ = 1221,
    Profile_Avatar_Change_Before_RES = 1222,
    Profile_Avatar_Nft_Connect_INFO = 1233,
    Profile_Avatar_Nft_Disconnect_REQ = 1235,
    Profile_Avatar_Nft_Disconnect_RES = 1236,
    Profile_Avatar_Nft_Search_REQ = 1237,
    Profile_Avatar_Nft_Search_RES = 1238,
    Profile_Load_Labels_REQ = 1251,
    Profile_Load_Labels_RES = 1252,
    Profile_Save_Labels_REQ = 1253,
    Profile_Save_Labels_RES = 1254,
    Profile_Player_Label_REQ = 1261,
    Profile_Player_Label_RES = 1262,
    Profile_Game_Player_Label_Edit_REQ = 1271,
    Profile_Game_Player_Label_Edit_RES = 1272,
    Profile_Game_Player_Note_Edit_REQ = 1273,
    Profile_Game_Player_Note_Edit_RES = 1274,
    Profile_Update_CountryCode_INFO = 1275,
    ME_Coupon_Reward_REQ = 1301,
    ME_Coupon_Reward_RES = 1302,
    ME_TDollar_History_REQ = 1311,
    ME_TDollar_History_RES = 1312,
    ME_TDollar_Redeem_REQ = 1321,
    ME_TDollar_Redeem_RES = 1322,
    ME_Ticket_History_REQ = 1331,
    ME_Ticket_History_RES = 1332,
    ME_Live_Ticket_History_REQ = 1341,
    ME_Live_Ticket_History_RES = 1342,
    Hnd_Hst_Main_REQ = 1401,
    Hnd_Hst_Main_RES = 1402,
    Hnd_Hst_Detail_REQ = 1403,
    Hnd_Hst_Detail_RES = 1404,
    Pub_Hnd_Hst_Main_REQ = 1411,
    Pub_Hnd_Hst_Main_RES = 1412,
    Pub_Hnd_Hst_List_REQ = 1413,
    Pub_Hnd_Hst_List_RES = 1414,
    Career_Select_Box_Club_REQ = 1501,
    Career_Select_Box_Club_RES = 1502,
    Career_Main_REQ = 1511,
    Career_Main_RES = 1512,
    Career_Game_History_REQ = 1513,
    Career_Game_History_RES = 1514,
    Setting_Change_REQ = 2001,
    Setting_Change_RES = 2002,
    Setting_Get_REQ = 2011,
    Setting_Get_RES = 2012,
    PokerCraft_Login_REQ = 2070,
    PokerCraft_Login_RES = 2071,
    Ring_Enter_CMD = 2111,
    Casino_Chip_View_Start_REQ = 2201,
    Casino_Chip_View_Start_RES = 2202,
    Casino_Chip_View_End_INFO = 2203,
    /// <summary>
    /// The 9000 block holds error, notice, membership, time, maintenance, config and bundle ids.
    /// 9101 and the 9501 and 9502 chat pair stand apart from it.
    /// </summary>
    Error_INFO = 9001,
    Server_Error_INFO = 9002,
    Notice_Msg_INFO = 9003,
    User_Membership_Change_INFO = 9004,
    User_Membership_Expire_Check_REQ = 9005,
    User_Membership_Expire_Check_RES = 9006,
    Server_Time_REQ = 9011,
    Server_Time_RES = 9012,
    View_Redraw_INFO = 9021,
    Maintenance_Reserve_INFO = 9031,
    Reload_API_Config_INFO = 9032,
    Change_LS_INFO = 9033,
    Maintenance_Start_INFO = 9034,
    Bundle_Update_INFO = 9035,
    Account_Type_Change_INFO = 9101,
    Chat_REQ = 9501,
    Chat_RES = 9502,
}

/// <summary>
/// Codes 0 to 10 all carry no_error names, so code &gt;= 0 is a non-error for every value shown,
/// and each failure is negative. The ranges group them: -101 to -106 database, -1000 to -1999
/// common, table, tournament, login and club codes, -5000 to -8901 database and utility results,
/// -10001 to -10010 ls_gs, and -300001 below all others. Declaration order is not numeric either:
/// DBERR_SP_Start_Error_Code at -100000 sits before unknown_error at -1000.
/// </summary>
public enum ErrorCode : int
{
    no_error = 0,
    no_error_value_1 = 1,
    no_error_value_2 = 2,
    no_error_value_3 = 3,
    no_error_value_4 = 4,
    no_error_value_5 = 5,
    no_error_value_6 = 6,
    no_error_value_7 = 7,
    no_error_value_8 = 8,
    no_error_value_9 = 9,
    no_error_value_10 = 10,
    DBERR_QUERYGRAMMAR = -101,
    DBERR_PARAMGRAMMAR = -102,
    DBERR_QUERYEX = -103,
    DBERR_FATCHROW = -104,
    DBERR_EXCEPT = -105,
    DBERR_TIMEOUT = -106,
    DBERR_SP_Start_Error_Code = -100000,
    unknown_error = -1000,
    common_invalid_parameter = -1001,
    common_server = -1002,
    common_db = -1003,
    common_no_data = -1004,
    common_redis = -1005,
    common_invalid_request = -1006,
    common_parse = -1007,
    common_packet_parse = -1008,
    common_redis_2 = -1051,
    common_redis_3 = -1052,
    common_no_found = -1071,
    common_not_support = -1081,
    common_ignore = -1085,
    common_must_client_update = -1091,
    /// <summary>
    /// Codes -1100 to -1163 concern tables, seats, buy-ins and cards. Codes -1171 to -1189 cover
    /// server, chat and user state.
    /// </summary>
    not_exist_table = -1100,
    table_duplicate_user = -1101,
    server_reserve_destroy = -1102,
    table_reserve_destroy = -1103,
    overflow_table_max_user = -1104,
    mismatch_table_pwd = -1105,
    table_enter = -1106,
    buyin_cant_add = -1107,
    buyin_overflow_chip = -1108,
    buyin_insufficient_chip = -1109,
    cant_find_card_in_pcard = -1110,
    cant_find_card_in_deal_card = -1111,
    invalid_pcard_pos_num = -1112,
    cant_sitout = -1113,
    invalid_seat_idx = -1114,
    invalid_current_seat_idx = -1115,
    not_your_turn = -1116,
    invalid_seat_state = -1117,
    already_sitdown = -1118,
    not_login = -1119,
    not_sitdown = -1120,
    same_ip_existence = -1121,
    table_blocked = -1122,
    full_seat = -1123,
    seat_state_check_fail = -1124,
    invalid_currency = -1125,
    invalid_table_state = -1126,
    not_match_table_state = -1127,
    invalid_btn_flag = -1128,
    already_show_card = -1129,
    invalid_confirm_cards = -1130,
    invalid_pcard_pos_number = -1131,
    invalid_dealCard_idx = -1132,
    already_confirm = -1133,
    invalid_change_req = -1134,
    not_empty_seat = -1135,
    mismatch_stage_no = -1136,
    expire_sitout_time = -1137,
    invalid_time = -1138,
    invalid_table_option = -1139,
    unreg_no_user = -1140,
    same_gps_existence = -1141,
    invalid_client_version = -1142,
    mismatch_si_no = -1143,
    emoji_overflow_send_count = -1144,
    reserve_maintenance = -1145,
    buyin_insufficient_add_chip = -1146,
    invalid_bcard = -1147,
    invalid_player_count = -1148,
    already_sitout = -1149,
    card_duplicate = -1150,
    not_exist_card = -1151,
    overflow_max_chip = -1152,
    overflow_max_chip_2 = -1153,
    overflow_max_chip_3 = -1154,
    invalid_outs_count = -1155,
    must_authorized_buyin = -1156,
    opponent_not_sitdown = -1157,
    invalid_player = -1158,
    cant_find_player = -1159,
    same_deive_id_exist = -1160,
    cant_leave = -1161,
    insufficient_chip = -1162,
    transferring = -1163,
    overflow_server_max_user = -1171,
    multi_login = -1172,
    chat_block = -1173,
    already_exist_server_info = -1174,
    no_more_club_game_slot = -1175,
    do_reserve_wait_list = -1176,
    mismatch_tour_no = -1178,
    api_fail_chat = -1179,
    api_onesignal_invalid_player_ids = -1180,
    club_chat_block = -1181,
    invalid_gps = -1182,
    stage_end_init_value = -1183,
    stage_end_exception = -1184,
    stage_end_no_such_user = -1185,
    stage_end_cant_update_user_chip = -1186,
    stage_end_unmatch_start_chip = -1187,
    invalid_ip = -1188,
    invalid_user_membership = -1189,
    prize_award_type = -1280,
    prize_award_normal = -1281,
    prize_award_auto = -1282,
    atg_reuse_table = -1290,
    atg_create_table = -1291,
    atg_ring_get_table_no = -1292,
    atg_prepare_tour = -1293,
    atg_club_check_full = -1294,
    atg_club_redis_sp = -1295,
    atg_club_available_table = -1296,
    /// <summary>
    /// Rebuy takes -1300 to -1306, addon -1310 to -1313, mtt -1320 to -1355 and sng -1370 to -1372.
    /// Each feature has its own slice, with gaps left between them.
    /// </summary>
    rebuy_type = -1300,
    rebuy_no_user = -1301,
    rebuy_no_send = -1302,
    rebuy_no_time = -1303,
    rebuy_end = -1304,
    rebuy_overflow_chip = -1305,
    rebuy_already_reserve = -1306,
    addon_type = -1310,
    addon_no_user = -1311,
    addon_no_send = -1312,
    addon_no_time = -1313,
    mtt_create_tables = -1320,
    mtt_prepare_tables = -1321,
    mtt_create_handler = -1322,
    mtt_add_handler = -1323,
    mtt_prepare_no_table = -1324,
    mtt_prepare_no_player = -1325,
    mtt_prepare_stand_up_fail = -1326,
    mtt_prepare_cant_find_reg = -1327,
    mtt_crash_by_pause = -1328,
    mtt_not_playing = -1329,
    mtt_invalid_re_entry = -1330,
    mtt_no_change_reg_player_cnt = -1331,
    mtt_invalid_multi_day_tour = -1332,
    mtt_maintenance = -1333,
    mtt_table_create_player = -1350,
    mtt_table_player_enter = -1351,
    mtt_table_no_l_table = -1352,
    mtt_table_no_r_table = -1353,
    mtt_table_no_player = -1354,
    mtt_table_stand_up = -1355,
    sng_no_sng_option = -1370,
    sng_create_tour_handler = -1371,
    sng_reuse_tour_handler = -1372,
    login_token_expire = -1400,
    login_token_dif = -1401,
    master_stop = -1500,
    server_command = -1501,
    not_match_club = -1600,
    not_club_manager = -1601,
    mtt_manager_cancel = -1602,
    mtt_manager_stop = -1603,
    restrict_vpip = -1604,
    no_permission = -1605,
    hand_history_empty = -1700,
    common_unknown = -1999,
    db_error = -5000,
    db_insufficient_currency = -6001,
    db_club_cant_game_start = -6004,
    mtt_min_players = -7015,
    tour_buyin_ony_ticket = -7017,
    db_tour_rebuyin_insufficient_gold_currency = -7033,
    db_tour_rebuyin_insufficient_club_currency = -7034,
    cant_addon_by_insufficient_gold = -7038,
    cant_addon_by_insufficient_chip = -7039,
    tour_mtt_1min_remain = -7041,
    util_string_to_num = -8900,
    util_string_to_bool = -8901,
    /// <summary>
    /// The ls_gs codes run consecutively from -10001 to -10010. They are kept apart from the table
    /// codes they resemble, for example ls_gs_already_sitdown at -10007 against already_sitdown at
    /// -1118.
    /// </summary>
    ls_gs_server_error = -10001,
    ls_gs_mtt_already_start = -10002,
    ls_gs_mtt_end_late_registration = -10003,
    ls_gs_cant_set_wait_list = -10004,
    ls_gs_already_exist_wait_list = -10005,
    ls_gs_transferring = -10006,
    ls_gs_already_sitdown = -10007,
    ls_gs_buyin_insufficient_chip = -10008,
    ls_gs_not_exist_wait_list = -10009,
    ls_gs_shutdowning = -10010,
    db_union_spot_limit = -300001,
}

/// <summary>
/// Idle, Connecting and Connected follow the first five states at 5, 6 and 7. Because callers pass
/// 6 and 7 as raw numbers, renumbering Connecting or Connected would silently change what those
/// calls mean.
/// </summary>
public enum ConnectionState : int
{
    None = 0,
    AwaitReconnect = 1,
    Processing = 2,
    Failed = 3,
    Done = 4,
    // CasinoChipViewController's checks name these; its methods call 6 and 7 by number.
    Idle = 5,
    Connecting = 6,
    Connected = 7,
}

/// <summary>
/// Steps are numbered 1 to 6 in the order listed, so step &lt; LsLogin is true for every step
/// before login, and Done is the largest value.
/// </summary>
public enum LoginStep : int
{
    None = 0,
    ApiLsInfo = 1,
    ApiLocationInfo = 2,
    LsConnect = 3,
    LsCertifyVersion = 4,
    LsLogin = 5,
    Done = 6,
}

/// <summary>
/// DEV to Live take 0 to 5 with 3 unused. The members from 1000 up sit apart from them, with MAX at
/// 1002 the highest of that group.
/// </summary>
public enum ServerEnvironment : int
{
    DEV = 0,
    STAGE = 1,
    TEST = 2,
    CheckLive = 4,
    Live = 5,
    Ian = 1000,
    Charlie = 1001,
    MAX = 1002,
    /// <summary>
    /// The site checks name these environments, but no file shows their numbers. Until they are
    /// known they stand above MAX, so no site index that is sent or stored matches one.
    /// </summary>
    st_local = 2000,
    DEV_STAGE = 2001,
    DEV_STAGE_PC = 2002,
}

/// <summary>
/// Each server type is one bit, 1 to 32, but there is no [Flags], so VA | FF is 5 and ToString on
/// that combination prints the number rather than names.
/// </summary>
public enum ServerTypeFlags : int
{
    VA = 1,
    VA_SYS = 2,
    FF = 4,
    FF_SYS = 8,
    GOOGLE = 16,
    RUM = 32,
}

public enum DomainType : byte
{
    none = 0,
    first_domain = 1,
    second_domain = 2,
}
