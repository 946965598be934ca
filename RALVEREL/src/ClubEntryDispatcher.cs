/*
 * Gathers the clubs the user is involved in and hands them on as a ClubNodeSet keyed by union
 * number and club number. The clubs are one entered club number plus the club of each Hold'em
 * table held by the TableManager singleton. The set goes first to a shared common entry and then
 * to each processor in _clubEntries. The many Refresh variants share this path and differ only in
 * the cooldown check (IsReadyIfEnabled or IsExpired), in StartNow versus RestartNow, and in
 * whether the entered or table club number must be above 0 or above 1. The entered club number is
 * shared state: the Set/Apply/Assign/Store/Change methods write it, and the Clear/Reset methods
 * put back -1. Every variant checks and restarts the same _entryUpdateTimer, so a refresh of one
 * kind affects when the next non-forced refresh of any kind may run.
 */
using UnityEngine;
using RALVEREL;

public class ClubEntryDispatcher
{
    /// <summary>
    /// Looks up each club's model to read the union number it is registered under; the constructor
    /// also passes this same service to the common entry and the sink.
    /// </summary>
    private readonly ClubService _clubService;
    /// <summary>
    /// Always receives the set before any processor in _clubEntries.
    /// </summary>
    private readonly ClubCommonEntry _commonEntry;

    /// <summary>
    /// Runs at most once per cooldown unless force is true. It registers the entered club when its
    /// number is above 0 and each table club above 0, then hands the set to the common entry and
    /// the processors in order.
    /// </summary>
    public void RefreshClubEntries(bool force = false)
    {
        // A skipped, non-forced call returns before touching the timer, so frequent calls do not
        // keep pushing the next refresh back.
        if (!force && !_entryUpdateTimer.IsReadyIfEnabled())
        {
            return;
        }

        // The timer is started before any lookup, so the cooldown counts from the start of this
        // refresh even if a later GetClubModel call throws.
        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        // The -1 set by the clear methods fails this test, so no entered club is registered.
        // Example: _enteredClubNo 5 with one table in club 5 passes club 5 to RegisterClub twice.
        if (_enteredClubNo > 0)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        // Each Hold'em table from the TableManager adds its club; null entries and club numbers of
        // 0 or below are skipped.
        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        // res is filled from num with CopyFrom before the common entry processes it.
        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        // Processors run in list order; the constructor adds a single ClubEntrySink.
        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    /// <summary>
    /// Puts back the -1 sentinel, which fails both the above-0 and above-1 checks in every refresh
    /// variant.
    /// </summary>
    public void ClearEnteredClubNo()
    {
        _enteredClubNo = -1;
    }

    /// <summary>
    /// Same as RefreshClubEntries except that the entered club must be above 1. With _enteredClubNo
    /// 1, RefreshClubEntries registers club 1 and this method does not; table clubs still need only
    /// be above 0.
    /// </summary>
    public void RefreshClubEntriesStrict(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsReadyIfEnabled())
        {
            return;
        }

        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 1)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    /// <summary>
    /// No check is made here, so a value of 0 or below simply causes the entered club to be skipped
    /// by the next refresh.
    /// </summary>
    public void SetEnteredClubNo(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    /// <summary>
    /// Gates on IsExpired instead of IsReadyIfEnabled and needs the entered club above 1; otherwise
    /// the same as RefreshClubEntries.
    /// </summary>
    public void RefreshClubEntriesAltTimer(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsExpired())
        {
            return;
        }

        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 1)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    public void ResetEnteredClubNo()
    {
        _enteredClubNo = -1;
    }

    /// <summary>
    /// Gates on IsExpired and calls RestartNow rather than StartNow; the entered club must be above
    /// 0, as in RefreshClubEntries.
    /// </summary>
    public void RefreshClubEntriesTimed(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsExpired())
        {
            return;
        }

        _entryUpdateTimer.RestartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 0)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    public void ApplyEnteredClubNo(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    public void AssignEnteredClubNo(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    public void StoreEnteredClubNo(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    /// <summary>
    /// IsExpired gate, StartNow, and an entered club above 1, matching RefreshClubEntriesAltTimer.
    /// </summary>
    public void RefreshClubEntriesSecondRank(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsExpired())
        {
            return;
        }

        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 1)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    /// <summary>
    /// The only variant that also needs table clubs above 1: a table in club 1 is registered by
    /// every other refresh but not here.
    /// </summary>
    public void RefreshClubEntriesSecondRankAlt(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsReadyIfEnabled())
        {
            return;
        }

        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 1)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 1)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    public void ResetClubSelection()
    {
        _enteredClubNo = -1;
    }

    /// <summary>
    /// IsReadyIfEnabled gate, RestartNow, entered club above 1, table clubs above 0.
    /// </summary>
    public void RefreshClubEntriesSecondRankTimed(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsReadyIfEnabled())
        {
            return;
        }

        _entryUpdateTimer.RestartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 1)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    /// <summary>
    /// IsExpired gate with StartNow and both thresholds above 0.
    /// </summary>
    public void RefreshClubEntriesPrimary(bool force = false)
    {
        if (!force && !_entryUpdateTimer.IsExpired())
        {
            return;
        }

        _entryUpdateTimer.StartNow();
        ClubNodeSet num = new ClubNodeSet();

        if (_enteredClubNo > 0)
        {
            num.RegisterClub(_clubService.GetClubModel(_enteredClubNo).UnionNo.Value, _enteredClubNo);
        }

        foreach (HoldemTableViewModel clubInfo in Singleton2<TableManager>.Instance.GetTablesOfType<HoldemTableViewModel>())
        {
            if (clubInfo != null && clubInfo.ClubNo > 0)
            {
                num.RegisterClub(_clubService.GetClubModel(clubInfo.ClubNo).UnionNo.Value, clubInfo.ClubNo);
            }
        }

        ClubNodeSet res = new ClubNodeSet();
        res.CopyFrom(num);
        _commonEntry.Process(res);

        foreach (NodeProcessor entry in _clubEntries)
        {
            res.CopyFrom(num);
            entry.Process(num);
        }
    }

    public void ClearClubSelection()
    {
        _enteredClubNo = -1;
    }

    public void SetClubSelection(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    public void ChangeClubSelection(int clubNo)
    {
        _enteredClubNo = clubNo;
    }

    /// <summary>
    /// Processors that receive the set after the common entry, in insertion order.
    /// </summary>
    private readonly System.Collections.Generic.List<NodeProcessor> _clubEntries = new System.Collections.Generic.List<NodeProcessor>();
    /// <summary>
    /// The one timer that every refresh variant checks and restarts; it is protected, so subclasses
    /// share it too.
    /// </summary>
    protected CooldownTimer _entryUpdateTimer = new CooldownTimer(1f, true, true);
    /// <summary>
    /// -1 means no entered club; each variant skips any value at or below its 0 or 1 threshold in
    /// the same way.
    /// </summary>
    private int _enteredClubNo = -1;

    /// <summary>
    /// The common entry and the single ClubEntrySink are built from the same ClubService passed
    /// here.
    /// </summary>
    public ClubEntryDispatcher(ClubService clubService)
    {
        _clubService = clubService;
        _commonEntry = new ClubCommonEntry(clubService);
        _clubEntries.Add(new ClubEntrySink(clubService));
    }
}
