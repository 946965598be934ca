/*
 * Keeps an in-memory list of club entries that server club packets fill, and answers lookups on
 * permissions, currency, membership and union numbers. Reads and changes of the list itself happen
 * under _lockClubInfos, but callers change the entries that lookups hand out after that lock is
 * released. Writers go through GetOrCreateClub, so an existing club number is reused and a new one
 * is appended at the end. ReplaceClubs clears the list first, UpdateIngameClubs prunes clubs
 * missing from its input, and the Apply and Set methods add or overwrite single clubs. List order
 * is insertion order, and the index-based lookups expose it.
 */
using System;
using System.Collections.Generic;
using static ClubPackets3;
using static ClubPackets;
using UnityEngine.SceneManagement;

#region Class
public class ClubRegistry
{
    private readonly object _lockClubInfos = new object();
    /// <summary>
    /// Lookups scan this list linearly and stop at the first matching entry.
    /// </summary>
    private List<ClubEntry> _clubInfos = new List<ClubEntry>();

    public void SetCurrencySymbolByUnion(int unionNo, CurrencyCode currencySymbol)
    {
        // Union 0 means the club is in no union, so it is skipped; otherwise every unaffiliated
        // club would get the symbol. With unionNo 5, every club whose UnionNo is 5 gets the new
        // curr_symbol.
        if (unionNo == 0)
            return;

        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.UnionNo == unionNo)
                {
                    club.LobbyData.curr_symbol = currencySymbol;
                }
            }
        }
    }

    /// <summary>
    /// Creates or overwrites an entry from a club info record with some fixed values: role "S",
    /// chip 0, an empty previous image and union name, and currency none. The other fields are
    /// copied. ApplyClubInfoLoggedOut and ApplyClubInfoDefault differ only in the role string and
    /// in setting USD.
    /// </summary>
    public void ApplyClubInfoNoCurrency(_s_club_info clubInfo)
    {
        var club = GetOrCreateClub(clubInfo.club_no);
        club.LobbyData.club_no = clubInfo.club_no;
        club.LobbyData.club_id = clubInfo.club_id;
        club.LobbyData.club_name = clubInfo.club_name;
        club.LobbyData.role = "S";
        club.LobbyData.club_chip = 0;
        club.LobbyData.club_game_cnt = clubInfo.club_game_cnt;
        club.LobbyData.club_img = clubInfo.club_img;
        club.LobbyData.club_img_prev = string.Empty;
        club.LobbyData.is_union_master = clubInfo.is_union_master;
        club.LobbyData.union_no = clubInfo.union_no;
        club.LobbyData.union_name = string.Empty;
        club.LobbyData.players = clubInfo.players;
        club.LobbyData.curr_symbol = CurrencyCode.none;
        club.LobbyData.membership_level = clubInfo.membership_level;
        club.LobbyData.membership_expire_time = clubInfo.membership_expire_time;
        club.LobbyData.club_cover_img = clubInfo.club_cover_img;
        club.LobbyData.club_cover_img_prev = clubInfo.club_cover_img_prev;
    }

    public bool IsUnionMaster(int clubNo)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ClubNo == clubNo)
                {
                    // The union master flag counts only when the club is in a union, so a club
                    // with UnionNo 0 returns false even if is_union_master is set. An unknown club
                    // also gives false.
                    return (club.UnionNo != 0) && (club.LobbyData.is_union_master);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the position of the first entry with this club number, or -1 when there is none.
    /// </summary>
    public int IndexOfClub(int clubNo)
    {
        lock (_lockClubInfos)
        {
            for (int i = 0, iMax = _clubInfos.Count; i < iMax; ++i)
            {
                if (_clubInfos[i].ClubNo == clubNo)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// The comparison is case-sensitive and ordinal, the first match wins, and a null id matches an
    /// entry whose ClubId is null. TryFindClubById, TryLookupClubById, TryResolveClubById and
    /// TryGetClubByIdLocked have the same body.
    /// </summary>
    public bool TryGetClubById(string clubId, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (string.Equals(club.ClubId, clubId))
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    /// <summary>
    /// Makes the list match the given clubs: entries whose number is absent are removed, then each
    /// incoming club is updated or appended. Existing clubs keep fields the in-game data doesn't
    /// carry (chips, players, game count, union master flag, membership), and new ones start with
    /// the defaults of a fresh _s_club_lobby_data. For example, a list of 1,2,3 with input 2,4
    /// becomes 2,4, and club 2 keeps its players count. An empty input clears the list.
    /// </summary>
    public void UpdateIngameClubs(List<_s_club_lobby_ingame_data> clubs)
    {
        var remove_list = new List<int>();
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                // Set when this club's number appears in the incoming list; entries left false are
                // queued for removal.
                var is_not_exe = false;
                foreach (var ingame in clubs)
                {
                    if (club.ClubNo == ingame.club_no)
                    {
                        is_not_exe = true;
                        break;
                    }
                }

                if (!is_not_exe)
                {
                    remove_list.Add(club.ClubNo);
                }
            }

            // Removal waits until the scan ends, because changing a list inside a foreach over it
            // throws. The inner loop runs backwards so RemoveAt doesn't shift unvisited items, and
            // it removes every entry with that number.
            for (int si = remove_list.Count - 1; si >= 0; --si)
            {
                for (int li = _clubInfos.Count - 1; li >= 0; --li)
                {
                    if (_clubInfos[li].ClubNo == remove_list[si])
                    {
                        _clubInfos.RemoveAt(li);
                    }
                }
            }
        }

        // This loop runs outside the lock, and GetOrCreateClub takes the lock on its own for each
        // lookup and append.
        foreach (var data in clubs)
        {
            var club = GetOrCreateClub(data.club_no);
            club.LobbyData.club_no = data.club_no;
            club.LobbyData.club_id = data.club_id;
            club.LobbyData.club_name = data.club_name;
            club.LobbyData.role = data.role;
            club.LobbyData.club_img = data.club_img;
            club.LobbyData.club_img_prev = data.club_img_prev;
            club.LobbyData.union_no = data.union_no;
            club.LobbyData.union_name = data.union_name;
            club.LobbyData.curr_symbol = data.curr_symbol;
            club.LobbyData.club_cover_img = data.club_cover_img;
            club.LobbyData.club_cover_img_prev = data.club_cover_img_prev;

        }
    }

    /// <summary>
    /// Looks the club up first and otherwise appends a new entry whose lobby data has only club_no
    /// set. The lookup and the append take the lock separately.
    /// </summary>
    private ClubEntry GetOrCreateClub(int clubNo)
    {
        ClubEntry club;
        if (TryGetClubByNo(clubNo, out club))
        {
            return club;
        }

        club = new ClubEntry(new _s_club_lobby_data() { club_no = clubNo });
        lock (_lockClubInfos)
        {
            _clubInfos.Add(club);
        }
        return club;
    }

    /// <summary>
    /// An unknown club returns true. With no union the role decides, a non-master club in a union
    /// returns true, and a union master club is again decided by role. HasUnionClubPermission
    /// follows the same steps but returns false for an unknown club and for a non-master union
    /// club. For example, union 7 with is_union_master false gives true here and false there.
    /// </summary>
    public bool HasClubPermission(int clubNo)
    {
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return true;
        }

        // 소속클럽 체크
        if (club.ReadUnionNo() == 0)
        {
            return ClubPermissions.IsManagerOrMaster(club.LobbyData.role);
        }

        // 연맹장인지 먼저 체크
        if (!club.LobbyData.is_union_master)
        {
            return true;
        }

        ///< 따로 소속클럽은 체크할 필요 없었음.
        ///< 연맹장이면 방 생성/입장 가능
        return ClubPermissions.IsManagerOrMaster(club.LobbyData.role);
    }

    /// <summary>
    /// Does nothing for an unknown club and never creates one; UpdateClubCounts has the same body.
    /// </summary>
    public void SetClubPlayersAndGames(int clubNo, int players, int gameCount)
    {
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return;
        }

        club.LobbyData.players = players;
        club.LobbyData.club_game_cnt = gameCount;
    }

    public bool TryFindClubById(string clubId, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (string.Equals(club.ClubId, clubId))
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    public int GetUnionNo(int clubNo)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ClubNo == clubNo)
                {
                    return club.UnionNo;
                }
            }
        }

        // Returns 0 both when the club is missing and when it is in no union.
        return 0;
    }

    public bool TryLookupClubById(string clubId, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (string.Equals(club.ClubId, clubId))
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    /// <summary>
    /// Clears the list, then adds the clubs in input order, copying every field. If the input
    /// repeats a club number, the later record overwrites the earlier entry instead of adding a
    /// second one. The clear and each addition take the lock separately.
    /// </summary>
    public void ReplaceClubs(List<_s_club_lobby_data> clubs)
    {
        ClearClubs();
        foreach (var data in clubs)
        {
            var club = GetOrCreateClub(data.club_no);
            club.LobbyData.club_no = data.club_no;
            club.LobbyData.club_id = data.club_id;
            club.LobbyData.club_name = data.club_name;
            club.LobbyData.role = data.role;
            club.LobbyData.club_chip = data.club_chip;
            club.LobbyData.club_game_cnt = data.club_game_cnt;
            club.LobbyData.club_img = data.club_img;
            club.LobbyData.club_img_prev = data.club_img_prev;
            club.LobbyData.is_union_master = data.is_union_master;
            club.LobbyData.union_no = data.union_no;
            club.LobbyData.union_name = data.union_name;
            club.LobbyData.players = data.players;
            club.LobbyData.curr_symbol = data.curr_symbol;
            club.LobbyData.membership_level = data.membership_level;
            club.LobbyData.membership_expire_time = data.membership_expire_time;
            club.LobbyData.club_cover_img = data.club_cover_img;
            club.LobbyData.club_cover_img_prev = data.club_cover_img_prev;
        }
    }

    /// <summary>
    /// This is the basic by-number lookup that the other helpers use; result is null when it
    /// returns false.
    /// </summary>
    public bool TryGetClubByNo(int clubNo, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ClubNo == clubNo)
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    /// <summary>
    /// ClearAllClubs and ResetClubList do the same.
    /// </summary>
    public void ClearClubs()
    {
        lock (_lockClubInfos)
        {
            _clubInfos.Clear();
        }
    }


    public bool TryGetMembershipExpireTime(int clubNo, out long expireTime)
    {
        // expireTime stays 0 for an unknown club, so callers must check the return value.
        expireTime = 0L;
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return false;
        }

        expireTime = club.LobbyData.membership_expire_time;
        return true;
    }

    /// <summary>
    /// The symbol of the first listed club in the union; SetCurrencySymbolByUnion gives them all
    /// the same one. Union 0 and an unknown union report CurrencyCode.none.
    /// </summary>
    public CurrencyCode GetCurrencySymbolByUnion(int unionNo)
    {
        if (unionNo == 0)
            return CurrencyCode.none;

        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.UnionNo == unionNo)
                {
                    return club.LobbyData.curr_symbol;
                }
            }
        }

        return CurrencyCode.none;
    }

    /// <summary>
    /// Returns the currency of the first entry with this club number, or none when there is no such
    /// entry.
    /// </summary>
    public CurrencyCode GetCurrencySymbol(int clubNo)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ClubNo == clubNo)
                {
                    return club.LobbyData.curr_symbol;
                }
            }
        }

        return CurrencyCode.none;
    }

    /// <summary>
    /// Creates the entry if needed, then lets ClubEntry.ApplyClubUnion read the packet.
    /// SetClubLobbyViewState is identical, while SetClubDetailView and SetClubDetailViewState call
    /// ApplyStartResponse instead.
    /// </summary>
    public void SetClubLobbyView(P_Club_Lobby_View_Start_RES packet)
    {
        var club = GetOrCreateClub(packet.club_data.club_no);
        club.ApplyClubUnion(packet);
    }

    /// <summary>
    /// True when the club has no union or is union master, and false when the club is not found;
    /// matching uses ReadClubNo and ReadUnionNo.
    /// </summary>
    public bool HasClubManageRight(int clubNo)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ReadClubNo() == clubNo)
                {
                    // 또는 연맹장이다.
                    return (club.ReadUnionNo() == 0) || (club.LobbyData.is_union_master);
                }
            }
        }


        return false;
    }

    /// <summary>
    /// Same steps as ApplyClubInfoNoCurrency, except the role is "msg_ggpass_logout" and the
    /// currency is USD.
    /// </summary>
    public void ApplyClubInfoLoggedOut(_s_club_info clubInfo)
    {
        var club = GetOrCreateClub(clubInfo.club_no);
        club.LobbyData.club_no = clubInfo.club_no;
        club.LobbyData.club_id = clubInfo.club_id;
        club.LobbyData.club_name = clubInfo.club_name;
        club.LobbyData.role = "msg_ggpass_logout";
        club.LobbyData.club_chip = 0;
        club.LobbyData.club_game_cnt = clubInfo.club_game_cnt;
        club.LobbyData.club_img = clubInfo.club_img;
        club.LobbyData.club_img_prev = string.Empty;
        club.LobbyData.is_union_master = clubInfo.is_union_master;
        club.LobbyData.union_no = clubInfo.union_no;
        club.LobbyData.union_name = string.Empty;
        club.LobbyData.players = clubInfo.players;
        club.LobbyData.curr_symbol = CurrencyCode.USD;
        club.LobbyData.membership_level = clubInfo.membership_level;
        club.LobbyData.membership_expire_time = clubInfo.membership_expire_time;
        club.LobbyData.club_cover_img = clubInfo.club_cover_img;
        club.LobbyData.club_cover_img_prev = clubInfo.club_cover_img_prev;
    }

    /// <summary>
    /// True only when the entry exists and its DetailData is set.
    /// </summary>
    public bool HasClubDetail(int clubNo)
    {
        ClubEntry detailClubInfo;
        return TryGetClubByNo(clubNo, out detailClubInfo)
            && detailClubInfo.DetailData != null;
    }

    public bool TryResolveClubById(string clubId, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (string.Equals(club.ClubId, clubId))
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    /// <summary>
    /// Matching and the returned value go through ReadClubNo and ReadUnionNoAlt, and a missing club
    /// gives 0.
    /// </summary>
    public int GetClubUnionNumber(int clubNo)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (club.ReadClubNo() == clubNo)
                {
                    return club.ReadUnionNoAlt();
                }
            }
        }

        return 0;
    }

    public void SetClubDetailView(P_Club_Lobby_View_Start_RES packet)
    {
        var club = GetOrCreateClub(packet.club_data.club_no);
        club.ApplyStartResponse(packet);
    }

    /// <summary>
    /// The bounds check and the read happen under one lock, so Count can't change between them;
    /// TryGetClubAtIndexChecked has the same body. After any list change, an index may point to a
    /// different club.
    /// </summary>
    public bool TryGetClubAtIndex(int index, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {

            if (index < 0 || index >= _clubInfos.Count)
            {
                result = null;
                return false;
            }

            result = _clubInfos[index];
        }

        return true;
    }

    public void UpdateClubCounts(int clubNo, int players, int gameCount)
    {
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return;
        }

        club.LobbyData.players = players;
        club.LobbyData.club_game_cnt = gameCount;
    }

    public bool TryGetClubAtIndexChecked(int index, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            if (index < 0 || index >= _clubInfos.Count)
            {
                result = null;
                return false;
            }

            result = _clubInfos[index];
        }

        return true;
    }

    /// <summary>
    /// Unlike IndexOfClub, a miss returns 0, the same value as a match at the first position.
    /// </summary>
    public int FindClubIndex(int clubNo)
    {
        lock (_lockClubInfos)
        {
            for (int i = 0, iMax = _clubInfos.Count; i < iMax; ++i)
            {
                if (_clubInfos[i].ClubNo == clubNo)
                {
                    return i;
                }
            }
        }

        return 0;
    }

    public bool TryGetClubByIdLocked(string clubId, out ClubEntry result)
    {
        lock (_lockClubInfos)
        {
            foreach (var club in _clubInfos)
            {
                if (string.Equals(club.ClubId, clubId))
                {
                    result = club;
                    return true;
                }
            }
        }

        result = null;
        return false;
    }

    public bool TryGetMembershipLevel(int clubNo, out byte level)
    {
        // level stays 0 for an unknown club, so callers must check the return value.
        level = 0;
        ClubEntry detailClubInfo;
        if (!TryGetClubByNo(clubNo, out detailClubInfo))
        {
            return false;
        }

        level = detailClubInfo.LobbyData.membership_level;
        return true;
    }

    public int Count
    {
        get
        {
            // The count is read under the lock, but it can be stale as soon as the lock is
            // released.
            lock (_lockClubInfos)
            {
                return _clubInfos.Count;
            }
        }
    }

    public void ClearAllClubs()
    {
        lock (_lockClubInfos)
        {
            _clubInfos.Clear();
        }
    }

    public void SetClubDetailViewState(P_Club_Lobby_View_Start_RES packet)
    {
        var club = GetOrCreateClub(packet.club_data.club_no);
        club.ApplyStartResponse(packet);
    }

    /// <summary>
    /// Updates level and expiry only for an existing entry, and returns false without creating one.
    /// </summary>
    public bool SetMembership(int clubNo, byte level, long expireTime)
    {
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return false;
        }

        club.LobbyData.membership_level = level;
        club.LobbyData.membership_expire_time = expireTime;
        return true;
    }

    public void SetClubLobbyViewState(P_Club_Lobby_View_Start_RES packet)
    {
        var club = GetOrCreateClub(packet.club_data.club_no);
        club.ApplyClubUnion(packet);
    }

    /// <summary>
    /// Same steps as ApplyClubInfoNoCurrency, except the role is "v" and the currency is USD.
    /// </summary>
    public void ApplyClubInfoDefault(_s_club_info clubInfo)
    {
        var club = GetOrCreateClub(clubInfo.club_no);
        club.LobbyData.club_no = clubInfo.club_no;
        club.LobbyData.club_id = clubInfo.club_id;
        club.LobbyData.club_name = clubInfo.club_name;
        club.LobbyData.role = "v";
        club.LobbyData.club_chip = 0;
        club.LobbyData.club_game_cnt = clubInfo.club_game_cnt;
        club.LobbyData.club_img = clubInfo.club_img;
        club.LobbyData.club_img_prev = string.Empty;
        club.LobbyData.is_union_master = clubInfo.is_union_master;
        club.LobbyData.union_no = clubInfo.union_no;
        club.LobbyData.union_name = string.Empty;
        club.LobbyData.players = clubInfo.players;
        club.LobbyData.curr_symbol = CurrencyCode.USD;
        club.LobbyData.membership_level = clubInfo.membership_level;
        club.LobbyData.membership_expire_time = clubInfo.membership_expire_time;
        club.LobbyData.club_cover_img = clubInfo.club_cover_img;
        club.LobbyData.club_cover_img_prev = clubInfo.club_cover_img_prev;
    }

    public void ResetClubList()
    {
        lock (_lockClubInfos)
        {
            _clubInfos.Clear();
        }
    }

    public bool HasUnionClubPermission(int clubNo)
    {
        ClubEntry club;
        if (!TryGetClubByNo(clubNo, out club))
        {
            return false;
        }

        // 소속클럽 체크
        if (club.UnionNo == 0)
        {
            return ClubPermissions.IsManagerOrMaster(club.LobbyData.role);
        }

        // 연맹장인지 먼저 체크
        if (!club.LobbyData.is_union_master)
        {
            // A non-master union club is refused here, whereas HasClubPermission allows it.
            return false;
        }

        ///< 따로 소속클럽은 체크할 필요 없었음.
        ///< 연맹장이면 방 생성/입장 가능
        return ClubPermissions.IsManagerOrMaster(club.LobbyData.role);
    }
}
#endregion
