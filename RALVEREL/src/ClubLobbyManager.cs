/*
 * Keeps the client's view of the player's clubs: a registry of club entries (lobby list data, each
 * club's detail response, membership level and end time, union number and currency) plus a cache
 * of view models, one per club. Server data comes in through the Apply methods. The club list
 * replaces the registry and marks the manager initialized, a lobby view start feeds both the view
 * model and the registry, and in-game data updates the listed clubs. Queries return empty strings,
 * 0 or null for an unknown club instead of throwing. Permission helpers combine the role string
 * from lobby data with the club's union number.
 */
using System;
using System.Collections.Generic;

public partial class ClubLobbyManager : Singleton2<ClubLobbyManager>
{
    /// <summary>
    /// Order matters because GetClubLogoIndex returns a position in this array, while
    /// IsBasicClubLogo only checks for the "ClubLogoBasic" substring, so a name outside this list
    /// that contains it still counts as basic.
    /// </summary>
    static readonly string[] _clubLogoName = new string[] { "ClubLogoBasic0", "ClubLogoBasic1", "ClubLogoBasic2", "ClubLogoBasic3", "ClubLogoBasic4", "ClubLogoBasic5", "ClubLogoBasic6" };
    /// <summary>
    /// Index 0 is a blank entry so that a level maps straight to its slot, for example level 3 to
    /// index 3; GetMembershipLevelName rejects 0 and anything from 6 up.
    /// </summary>
    static readonly string[] _membershipLevelName = new string[] { string.Empty, "ggi_label_club_level1", "ggi_label_club_level2", "ggi_label_club_level3", "ggi_label_club_level4", "ggi_label_club_level5" };

    /// <summary>
    /// A public, mutable chip limit that starts at one billion.
    /// </summary>
    public long _max_chips_per_send = 1000000000;

    #region Variables

    public int _upload_club_img_temp_idx;

    public int LobbyNavigationIndex { get; set; }

    private ClubRegistry _clubInfoTable;
    private ItemCache _clubGameFilterTable;

    /// <summary>
    /// View models are created lazily by GetLobbyData and never removed here; Clear leaves them in
    /// place and OnUnloadClubLobby only resets their sub data.
    /// </summary>
    Dictionary<int, ClubViewModel2> _lobbyDatas = new Dictionary<int, ClubViewModel2>();

    public string RecentSearchId { get; set; }
    public string RecentSearchReferrerId { get; set; }
    /// <summary>
    /// Set to true only by ApplyClubLobbyList_v3 and back to false only by Clear.
    /// </summary>
    public bool _initialized = false;
    #endregion

    public ClubLobbyManager ()
    {
        _clubInfoTable = new ClubRegistry();
        _clubGameFilterTable = new ItemCache();
    }

    #region ClubInfoTable

    public void ApplyClubInfo (ClubPackets._s_club_info club_info)
    {
        _clubInfoTable.ApplyClubInfoNoCurrency(club_info);
    }

    public void Clear ()
    {
        _initialized = false;
        _clubInfoTable.ClearClubs();
        _clubGameFilterTable.ClearEntries();
    }

    public int GetMemberShip (int club_no)
    {
        // An unknown club yields level 0, which GetMembershipLevelName turns into an empty string.
        if (_clubInfoTable.TryGetMembershipLevel(club_no, out byte membership))
            return membership;

        return 0;
    }

    public bool SetMembership (int club_no, byte level, long expire_time)
    {
        return _clubInfoTable.SetMembership(club_no, level, expire_time);
    }

    public string GetMembershipLevelName (int level)
    {
        if (level <= 0 || level >= _membershipLevelName.Length)
            return string.Empty;

        return _membershipLevelName[level];
    }

    public string GetClubInfo (int club_no)
    {
        // Returns the club's role string, or an empty string for an unknown club;
        // IsAgentOrSuperAgent, CheckMemberShipExpires and HasManagePermission pass this string to
        // ClubPermissions.
        if (_clubInfoTable.TryGetClubByNo(club_no, out ClubEntry myData) == false)
            return string.Empty;

        return myData.LobbyData.role;
    }

    public bool IsAgentOrSuperAgent (int club_no)
    {
        string role = GetClubInfo(club_no);
        return ClubPermissions.IsAgent(role) || ClubPermissions.IsSuperAgentRole(role);
    }

    public int GetMembershipExpired (int club_no)
    {
        // Whole days until the membership end time; an unknown club gives 0.
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long lexpired))
            return TimeHelpers.DaysUntil(TimeHelpers.UnixToLocalDate(lexpired, false));

        return 0;
    }

    /// <summary>
    /// A listed club whose membership end time has passed; an unknown club is not expired, and an end time of 0 is
    /// an unlimited membership (as the membership panel shows it).
    /// </summary>
    public bool IsClubMembershipExpired (int club_no)
    {
        // A club with one second left still counts as active; only zero or fewer whole seconds
        // remaining counts as expired.
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long lexpired) && 0 != lexpired)
            return TimeHelpers.WholeSecondsUntil(TimeHelpers.UnixToLocalDate(lexpired, false)) <= 0;

        return false;
    }

    /// <summary>
    /// A club that shows its chips in an alternate currency instead of plain chips.
    /// </summary>
    public bool IsHighStakesAlternateCurrencyFromClubNo (int club_no)
    {
        // CurrencyCode.none means the club shows plain chips.
        return GetCurrencySymbol(club_no) != CurrencyCode.none;
    }

    /// <summary>
    /// Analytics is not rebuilt outside the player, so the filter setting is not reported.
    /// </summary>
    public void Firebase_Event_Send_Filter_Setting (int club_no)
    {
    }

    public string[] GetClubLogoList()
    {
        return _clubLogoName;
    }

    public int GetClubLogoIndex (string logo_name)
    {
        // logo_name must not be null because Equals is called on it; a name that matches no entry
        // returns -1.
        for (int i = 0; i < _clubLogoName.Length; i++)
        {
            if (logo_name.Equals(_clubLogoName[i]))
                return i;
        }

        return -1;
    }

    public bool IsBasicClubLogo (string logo_name)
    {
        if (string.IsNullOrEmpty(logo_name))
            return false;

        return logo_name.Contains("ClubLogoBasic");
    }

    public int GetClubLobbyDataCount ()
    {
        return _clubInfoTable.Count;
    }

    public ClubPackets._s_club_lobby_data GetClubLobbyData (int club_no)
    {
        if (_clubInfoTable.TryGetClubByNo(club_no, out ClubEntry info) == false)
            return null;

        return info.LobbyData;
    }

    public ClubPackets._s_club_lobby_data GetClubLobbyDataByIndex (int index)
    {
        // The checked lookup returns null for an out-of-range index instead of throwing.
        if (_clubInfoTable.TryGetClubAtIndexChecked(index, out ClubEntry info) == false)
            return null;

        return info.LobbyData;
    }

    public ClubPackets._s_club_lobby_data GetClubLobbyDataAt (int index)
    {
        if (_clubInfoTable.TryGetClubAtIndexChecked(index, out ClubEntry info) == false)
            return null;

        return info.LobbyData;
    }

    public long GetClubMembershipExpired (int club_no)
    {
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long expired))
        {
            return expired;
        }

        return 0;
    }

    public bool TryGetClubMyData (int club_no, out ClubPackets3.P_Club_Lobby_View_Start_RES club_lobby_data)
    {
        if (_clubInfoTable.TryGetClubByNo(club_no, out ClubEntry child))
        {
            // The detail response stays null until ApplyClubLobbyView_v3 has run for this club, so
            // the method returns false for a listed club that has not been viewed yet.
            club_lobby_data = child.DetailData;
            return child.DetailData != null;
        }

        club_lobby_data = null;
        return false;
    }

    public ClubViewModel2 GetLobbyData (int lclubNo)
    {
        // Creating the entry on demand means this never returns null, and each new club number
        // adds a lasting entry to the cache.
        if(_lobbyDatas.ContainsKey(lclubNo) == false)
        {
            _lobbyDatas.Add(lclubNo, new ClubViewModel2());
        }

        return _lobbyDatas[lclubNo];
    }

    public void OnUnloadClubLobby (int club_no)
    {
        if (_lobbyDatas.ContainsKey(club_no) == false)
            return;

        // Only the sub data is reset; the same view model instance remains cached, so a later
        // GetLobbyData call returns it again.
        _lobbyDatas[club_no].ResetAllSubData();
    }

    public void ApplyClubLobbyList_v3 (List<ClubPackets._s_club_lobby_data> clubLobbyMyDatas)
    {
        // The flag is set and the whole registry is replaced with the new list, so clubs missing
        // from the list are no longer listed.
        _initialized = true;
        _clubInfoTable.ReplaceClubs(clubLobbyMyDatas);
    }

    public void ApplyClubLobbyView_v3 (ClubPackets3.P_Club_Lobby_View_Start_RES club_lobby_start)
    {
        // Both stores are keyed by club_data.club_no; the view model is updated first, then the
        // registry keeps the response as the club's detail data.
        GetLobbyData(club_lobby_start.club_data.club_no).ApplyLobbyViewStart(club_lobby_start);
        _clubInfoTable.SetClubLobbyView(club_lobby_start);
    }

    public void ApplyClubLobbyChip (List<ClubPackets._s_club_lobby_ingame_data> ingame_data_list)
    {
        _clubInfoTable.UpdateIngameClubs(ingame_data_list);
    }

    /// <summary>
    /// union_no is accepted but not passed on; only players and game_cnt reach the registry.
    /// </summary>
    public void UpdateClubCounts (int club_no, int union_no, int players, int game_cnt)
    {
        _clubInfoTable.UpdateClubCounts(club_no, players, game_cnt);
    }

    public bool TryGetClubLobbyView_v3 (int club_no, out ClubPackets3.P_Club_Lobby_View_Start_RES club_data)
    {
        club_data = null;
        if (_clubInfoTable.TryGetClubByNo(club_no, out ClubEntry child) == false || child.GetDetailResponse() == null)
            return true;

        club_data = child.GetDetailResponse();
        return false;
    }

    public void SetCurrencySymbolByUnion (int union_no, CurrencyCode currency)
    {
        _clubInfoTable.SetCurrencySymbolByUnion(union_no, currency);
    }

    public CurrencyCode GetCurrencySymbolByUnion (int union_no)
    {
        return _clubInfoTable.GetCurrencySymbolByUnion(union_no);
    }

    public CurrencyCode GetCurrencySymbol (int club_no)
    {
        return _clubInfoTable.GetCurrencySymbol(club_no);
    }

    public bool CheckMemberShipExpires (int club_no, bool isMasterOfUnion)
    {
        // A club in a union (union number above 0) gives no permission unless the caller is union
        // master; otherwise the role must be manager or master. For example, union 5 with
        // isMasterOfUnion false returns false whatever the role.
        if (0 < GetUnionNo(club_no) && !isMasterOfUnion)
            return false;

        return ClubPermissions.IsManagerOrMaster(GetClubInfo(club_no));
    }

    public bool HasManagePermission (int club_no, bool isMasterOfUnion)
    {
        // Same rule as CheckMemberShipExpires: union membership without union mastery blocks the
        // check, and otherwise the role decides.
        if (0 < GetUnionNo(club_no) && !isMasterOfUnion)
            return false;

        return ClubPermissions.IsManagerOrMaster(GetClubInfo(club_no));
    }

    public int GetUnionNo (int club_no)
    {
        return _clubInfoTable.GetUnionNo(club_no);
    }

    public bool IsUnionMaster (int club_no)
    {
        return _clubInfoTable.IsUnionMaster(club_no);
    }

    public bool HasUnionClubPermission (int club_no)
    {
        return _clubInfoTable.HasUnionClubPermission(club_no);
    }

    public bool HasClubDetail (int club_no)
    {
        return _clubInfoTable.HasClubDetail(club_no);
    }

    public MembershipRole GetMembershipType (int club_no)
    {
        // A union number of 0 or less means a stand-alone club, so union mastery is checked only
        // for clubs in a union.
        if (GetUnionNo(club_no) <= 0)
            return MembershipRole.Club;

        if (!IsUnionMaster(club_no))
            return MembershipRole.UnionMember;

        return MembershipRole.UnionMaster;
    }

    public string GetExpiredNoticeString (int club_no)
    {
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long lexpired))
        {
            DateTime expired = TimeHelpers.UnixToLocalDate(lexpired, false);
            int leftSeconds = TimeHelpers.WholeSecondsUntil(expired);

            // The unit is chosen by the seconds left: 86400 or more shows days, 3600 or more shows
            // hours, and anything less shows minutes. For example, 90000 seconds shows days and
            // 7200 seconds shows hours; an end time already passed falls through to minutes.
            if (leftSeconds >= 86400)
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expires_notice_days"), NumberFormatting.FormatGrouped(TimeHelpers.DaysUntil(expired)));
            }
            else if (leftSeconds >= 3600)
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expires_notice_hours"), NumberFormatting.FormatGrouped(TimeHelpers.HoursUntil(expired)));
            }
            else
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_membership_expires_notice_mins"), NumberFormatting.FormatGrouped(TimeHelpers.MinutesUntil(expired)));
            }
        }

        return string.Empty;
    }

    public string GetMemberShipText (int club_no)
    {
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long lexpired))
        {
            DateTime expired = TimeHelpers.UnixToLocalDate(lexpired, false);
            int leftSeconds = TimeHelpers.WholeSecondsUntil(expired);

            // Uses the same day, hour and minute thresholds as GetExpiredNoticeString, but with
            // remaining-time labels instead of notice messages.
            if (leftSeconds >= 86400)
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_days_left"), NumberFormatting.FormatGrouped(TimeHelpers.DaysUntil(expired)));
            }
            else if (leftSeconds >= 3600)
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_hours_left"), NumberFormatting.FormatGrouped(TimeHelpers.HoursUntil(expired)));
            }
            else
            {
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_mins_left"), NumberFormatting.FormatGrouped(TimeHelpers.MinutesUntil(expired)));
            }
        }

        return string.Empty;
    }

    public int GetClubUnionMemberLeftDay (int club_no)
    {
        if (_clubInfoTable.TryGetMembershipExpireTime(club_no, out long lexpired))
            return TimeHelpers.DaysUntil(TimeHelpers.UnixToLocalDate(lexpired, false));
        // An unknown club returns 1 here, whereas GetMembershipExpired returns 0 in the same case.
        return 1;
    }

    public string GetClubLogoImgURL (int club_no)
    {
        ClubEntry dataRes;
        if (!_clubInfoTable.TryGetClubByNo(club_no, out dataRes))
        {
            return string.Empty;
        }
        return dataRes.LobbyData.club_img;
    }

    public string GetClubLogoPrevImgURL (int club_no)
    {
        ClubEntry dataRes;
        if (!_clubInfoTable.TryGetClubByNo(club_no, out dataRes))
        {
            return string.Empty;
        }
        return dataRes.LobbyData.club_img_prev;
    }

    public string GetClubName (int club_no)
    {
        ClubEntry dataRes;
        if (!_clubInfoTable.TryGetClubByNo(club_no, out dataRes))
        {
            return string.Empty;
        }
        return dataRes.LobbyData.club_name;
    }

    public void UpdateClubLogoImgURL (int club_no, string strImageURL)
    {
        ClubViewModel2 lobbyData = GetLobbyData(club_no);
        if (lobbyData == null)
            return;

        lobbyData.ApplyClubCode(strImageURL);
    }

    public int FindClubIndex (int club_no)
    {
        return _clubInfoTable.FindClubIndex(club_no);
    }

    public int IndexOfClub (int club_no)
    {
        return _clubInfoTable.IndexOfClub(club_no);
    }

    public ClubPackets._s_club_lobby_data GetLobbyClubData (string club_id)
    {
        // Looks up by the club's string id rather than its number and returns null when no club
        // matches.
        if (_clubInfoTable.TryFindClubById(club_id, out ClubEntry data))
        {
            return data.LobbyData;
        }
        return null;
    }

    #endregion
}
