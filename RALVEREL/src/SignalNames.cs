/// <summary>
/// Holds string keys, one per field, and a sender and a listener match only when they use exactly
/// the same text.
/// </summary>
public static class SignalNames
{

    /// <summary>
    /// These are public static fields, not constants, so assigning one at runtime changes the key
    /// for every later reader.
    /// </summary>
    public static string ClubGetBalance = "signal_ClubGetBalance";
    public static string UpdateBalance = "signal_UpdateBalance";
    public static string UpdateDai = "signal_UpdateDai";
    public static string UpdateTableListInfo = "signal_UpdateTableListInfo";
    public static string UpdateClubBalance = "signal_UpdateClubBalance";
    /// <summary>
    /// Key formats differ between entries (a leading underscore, a trailing "_string", a
    /// "stringSignal_" prefix), so each value must be copied exactly and not rebuilt from its field
    /// name.
    /// </summary>
    public static string UpdateAlert = "_signal_UpdateAlert_string";
    public static string UpdateReferAFriendAlert = "_signal_UpdateReferAFriendAlert_string";
    public static string UpdateClubLobbyScrollRGDetail = "_signal_UpdateClubLobbyScrollRGDetail_string";
    public static string EventHistoryInfo = "signal_EventHistoryInfo";
    public static string UpdateGroupListInfo = "signal_UpdateGroupListInfo";
    public static string GetClubMTTBlindInfo = "signal_GetClubMTTBlindInfo";
    public static string ClubLobbyViewUpdateINFO = "signal_ClubLobbyViewUpdateINFO";
    public static string DisplayChipBB = "signal_display_chip_bb";
    public static string UpdateMembership = "signal_membership_update";
    public static string UpdateMyProfile = "signal_my_profile_update";
    public static string UpdateClubImage = "signal_club_image_update";
    public static string UpdateClubName = "signal_club_name_update";
    public static string NftDetailInfo = "signal_nft_detail_info";


    public static string NoticePurchaseEvent = "_signal_notice_purchase_event";

    public static string NoticeAppPaused = "_signal_notice_app_paused";
    public static string ClubLeaderboardButton = "signal_club_leaderboard_btn";
    public static string DownloadCustomAvatar = "signal_download_custom_avatar";

    public static string EventParadiseReferer = "stringSignal_event_paradise_referer";

    public static string UpdateCasinoChips = "signal_UpdateCasinoChips";

    public static string CasinoOpenEventInfo = "signal_CasinoOpenEventInfo";
}
