/*
 * Keeps club lobby view responses in one list, keyed by club_data.club_no and searched linearly in
 * insertion order. Every Try… method has the same body: scan for the first entry whose club_no
 * equals the requested id and return it, or return false with a null result. Every void method
 * that takes newdata has the same body: replace the entry with the same club_no in place, or
 * append it when none matches. Entries are only ever added through that replace-or-append path, so
 * club_no stays unique in the list and a lookup's "first match" is the only match. Lookups return
 * false until some store call has added that club.
 */
using System.Collections.Generic;

public class ClubDetailCache
{
    /// <summary>
    /// Starts empty and is never cleared or shrunk here, so a club stays cached until another
    /// response with the same club_no overwrites it. Order is insertion order of first appearance.
    /// </summary>
    private List<ClubPackets3.P_Club_Lobby_View_Start_RES> _club_detail_infos = new List<ClubPackets3.P_Club_Lobby_View_Start_RES>();

    /// <summary>
    /// Cost grows linearly with the number of cached clubs. If clubId is absent, for example when
    /// nothing has been stored yet, the loop finds nothing and the method returns false.
    /// </summary>
    public bool TryGetClubInfo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        // An out parameter must be assigned before returning, so a miss hands back null. Callers
        // should test the bool before touching result.
        result = null;
        return false;
    }

    public bool TryFindClubInfo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    /// <summary>
    /// Same search as TryGetClubInfo. Any of these lookups can be used interchangeably.
    /// </summary>
    public bool TryLookupClubInfo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    public bool TryGetClubInfoByNo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    /// <summary>
    /// Reads newdata.club_data.club_no before comparing, so a null newdata or null club_data throws
    /// NullReferenceException before the list changes. The same holds for a stored entry with null
    /// club_data during the scan.
    /// </summary>
    public void SetClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        // Caching Count is safe because a match only overwrites a slot and returns at once. The
        // list length cannot change while the loop runs.
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                // The whole response object is swapped, not merged field by field. Example: with
                // clubs 5 and 9 cached, storing a new response for club 9 overwrites index 1 and
                // the count stays 2.
                _club_detail_infos[i] = newdata; return;
            }
        }
        // Only reached when no entry shares the club_no. Storing club 12 into the list of 5 and 9
        // makes the count 3, and TryGetClubInfo(12) then returns this object.
        _club_detail_infos.Add(newdata);
    }

    public bool TryMatchClubInfo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    /// <summary>
    /// Identical to SetClubInfo: replace in place on a matching club_no, otherwise append.
    /// </summary>
    public void UpdateClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    public bool TryResolveClubInfo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    public bool TryFindClubDetail(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    public void StoreClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    public void AddOrReplaceClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    public void PutClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    /// <summary>
    /// Same linear first-match search as the other Try… methods.
    /// </summary>
    public bool TryLookupClubDetail(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    public bool TryGetClubDetailByNo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    public void SaveClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    public void WriteClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    public bool TryFindClubDetailByNo(int clubId, out ClubPackets3.P_Club_Lobby_View_Start_RES result)
    {
        foreach (var info in _club_detail_infos)
        {
            if (info.club_data.club_no == clubId)
            {
                result = info; return true;
            }
        }
        result = null;
        return false;
    }

    /// <summary>
    /// Same replace-or-append as SetClubInfo. A second call with the same club_no never creates a
    /// duplicate.
    /// </summary>
    public void UpsertClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    /// <summary>
    /// Despite the name, nothing from the old entry is kept. The old response is dropped and
    /// newdata takes its slot.
    /// </summary>
    public void MergeClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }

    /// <summary>
    /// Same behaviour as SetClubInfo. Refreshing a club that was never stored simply appends it.
    /// </summary>
    public void RefreshClubInfo(ClubPackets3.P_Club_Lobby_View_Start_RES newdata)
    {
        for (int i = 0, Count = _club_detail_infos.Count; i < Count; i++)
        {
            ClubPackets3.P_Club_Lobby_View_Start_RES oldata = _club_detail_infos[i];
            if (oldata.club_data.club_no == newdata.club_data.club_no)
            {
                _club_detail_infos[i] = newdata; return;
            }
        }
        _club_detail_infos.Add(newdata);
    }
}
