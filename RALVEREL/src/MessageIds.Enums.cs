/// <summary>
/// Assigns message numbers by area: connection, events, maintenance and tournaments, plus Win32
/// window message codes. A response usually takes the number right after its request, such as
/// Connect_REQ 1103 and Connect_RES 1104. Numbers repeat across enums, 1001 and 2001 among them, so
/// a value means something only together with its enum type.
/// </summary>
public enum ClientMessageType2
{
    Connect_Version_REQ = 1101,
    Connect_Version_RES = 1102,
    Connect_REQ = 1103,
    Connect_RES = 1104,
    Login_INFO = 1111,
    GCS_Error_INFO = 1112,
    Close_REQ = 1121,
    Close_RES = 1122,
    App_Refresh_REQ = 1131,
    App_Refresh_RES = 1132,
    Turn_Ping_INFO = 1141,
    /// <summary>
    /// Transfer_Reconnect_CMD stands apart at 1201, after the 11xx connection messages.
    /// </summary>
    Transfer_Reconnect_CMD = 1201,
}

public enum EventMessageId
{
    SYS_WIDE_MSG_INFO = 1001,
    SYS_WIDE_MSG_CANCEL_INFO = 1002,
    Banner_List_REQ = 1011,
    Banner_List_RES = 1012,
    Banner_Get_Tour_REQ = 1021,
    Banner_Get_Tour_RES = 1022,
    BRAVONOR_Draw_Event_CMD = 1031,
    BRAVONOR_Draw_Event_Apply_REQ = 1032,
    BRAVONOR_Draw_Event_Apply_RES = 1033,
    Refer_Friend_Event_Get_REQ = 1041,
    Refer_Friend_Event_Get_RES = 1042,
    Refer_Friend_Event_Referrer_Reward_REQ = 1043,
    Refer_Friend_Event_Referrer_Reward_RES = 1044,
    Refer_Friend_Event_Referee_Reward_REQ = 1045,
    Refer_Friend_Event_Referee_Reward_RES = 1046,
    Refer_Friend_Event_Bahama_Get_REQ = 1047,
    Refer_Friend_Event_Bahama_Get_RES = 1048,
    Subscription_Trial_Event_Popup_INFO = 1051,
    /// <summary>
    /// 2001 is also MGC_Maintenance_INFO in MaintenanceMessageId.
    /// </summary>
    Force_Update_App_Version_Change_INFO = 2001,
    User_Config_List_INFO = 3001,
    User_Config_Set_REQ = 3003,
    User_Config_Set_RES = 3004,
}

public enum MaintenanceMessageId
{
    MGC_Maintenance_INFO = 2001,
    MGC_Maintenance_Start_INFO = 2002,
    GMC_Show_SlotCasino_Lobby = 2203,
}

public enum TournamentMessageId
{
    TGM_State_Info = 1001,
    TGM_GameStart_NOTI = 1011,
    TGM_Notice_NOTI = 1012,
    TGM_Level_NOTI = 1013,
    TGM_BreakTime_NOTI = 1014,
    TGM_Tour_Level_INFO = 1015,
    TGM_LR_INFO = 1016,
    TGM_Player_Info = 1021,
    TGM_Tour_Data_Info = 1031,
    TGM_Prize_INFO = 1041,
    TGM_Prize_List_INFO = 1042,
    TGM_Remain_Prize_INFO = 1043,
    TGM_Stack_INFO = 1051,
    TGM_Rebuy_CMD = 1301,
    TGM_Rebuy_REQ = 1304,
    TGM_Rebuy_RES = 1305,
    TGM_Rebuy_INFO = 1306,
    TGM_Addon_CMD = 1311,
    TGM_AddonCheck_REQ = 1312,
    TGM_AddonCheck_RES = 1313,
    TGM_Addon_REQ = 1314,
    TGM_Addon_RES = 1315,
    TGM_Addon_INFO = 1316,
    /// <summary>
    /// Listed out of numeric order: 1091 to 1094 come after the 1300s, and 1094 before 1092.
    /// </summary>
    TGM_Reward_NOTI = 1091,
    TGM_Reward_NOTI_SPLIT = 1094,
    TGM_Rank_INFO = 1092,
    TGM_CURRENT_INFO = 1093,
    TGM_Enter_Final_Table_INFO = 1101,
    TGM_Realtime_Result_Final_CMD = 1201,
    TGM_Bounty_INFO = 1211,
    TGM_Bounty_Result_INFO = 1221,
    TGM_Hit_And_Run_Winner_NOTI = 1241,
}

/// <summary>
/// These values equal the standard Win32 WM_ message numbers with the WM_ prefix dropped, for
/// example CLOSE 16 is WM_CLOSE (0x10); the list is not in numeric order.
/// </summary>
public enum WindowMessage : uint
{
    CREATE = 1u,
    DESTROY = 2u,
    MOVE = 3u,
    SIZE = 5u,
    ACTIVATE = 6u,
    SETTEXT = 12u,
    QUIT = 18u,
    ERASEBKGND = 20u,
    SHOWWINDOW = 24u,
    SETCURSOR = 32u,
    COPYDATA = 74u,
    MOUSEFIRST = 512u,
    MOUSEHWHEEL = 526u,
    NCMOUSELEAVE = 674u,
    NCLBUTTONDBLCLK = 163u,
    NCDESTROY = 130u,
    NCACTIVATE = 134u,
    WINDOWPOSCHANGING = 70u,
    WINDOWPOSCHANGED = 71u,
    PAINT = 15u,
    SYSCOMMAND = 274u,
    SIZING = 532u,
    ENTERSIZEMOVE = 561u,
    EXITSIZEMOVE = 562u,
    GETMINMAXINFO = 36u,
    NCCALCSIZE = 131u,
    NCHITTEST = 132u,
    NCPAINT = 133u,
    CLOSE = 16u,
}
