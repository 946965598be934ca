/*
 * Keeps a list of TableSession entries in insertion order and offers lookups by GcKey, filtered
 * and sorted views, and removal by process id. Most queries consider only entries whose Handle is
 * nonzero, but positional access (indexer, GetAt, SetAt, IndexOfByGcKeyAndProcess) covers every
 * stored entry. The sorted views first filter by Handle, then order with CompareByWidowPositions.
 * That comparer splits by GameProcessType and hands Holdem-versus-Holdem pairs to
 * ActiveTablesCompareLogic. Positions stay fixed until RemoveByProcessId or SetAt changes the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClientWindowList
{
    /// <summary>
    /// Counts only entries whose Handle is nonzero; Count() returns the same figure.
    /// </summary>
    public int CountWithHandle()
    {
        return _items.Count((x) =>
        {
            return x.Handle != IntPtr.Zero;
        });
    }

    /// <summary>
    /// Pairs each nonzero-Handle session with its position in _items, sorts with
    /// CompareByWidowPositions and returns the sessions alone; GetSortedWithHandle builds the same
    /// result. List.Sort is not stable, so sessions the comparer ranks equal may come back in
    /// either order.
    /// </summary>
    public TableSession[] GetSortedWithOpenHandle()
    {
        var tablesInDict = new List<RALVEREL.Pair<int, TableSession>>();

        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].Handle != IntPtr.Zero)
            {
                // inserting widow position
                tablesInDict.Add(new RALVEREL.Pair<int, TableSession>(i, _items[i]));
            }
        }

        tablesInDict.Sort(CompareByWidowPositions);

        return tablesInDict.Select((x) => x.Second).ToArray();
    }

    public TableSession[] GetSortedWithHandle()
    {
        var pairs = new List<RALVEREL.Pair<int, TableSession>>();

        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].Handle != IntPtr.Zero)
            {
                pairs.Add(new RALVEREL.Pair<int, TableSession>(i, _items[i]));
            }
        }

        pairs.Sort(CompareByWidowPositions);

        return pairs.Select((x) => x.Second).ToArray();
    }

    /// <summary>
    /// Returns negative to place A first. Sessions whose ClubNo NumberFormatting.IsZero reports as
    /// zero come before the rest; among them, higher SatelliteStage, then earlier StartTime, then
    /// lower TourNo leads. Among the others, TourNo 0 comes first and orders by higher BB, then
    /// lower TableNo; nonzero TourNo orders by higher Buyin, then lower TourNo. Example: two such
    /// sessions with TourNo 0 and BB 100 versus 50 give -1, so the BB 100 one sorts first. Ties on
    /// every field return 0.
    /// </summary>
    private int ActiveTablesCompareLogic(TableSession A, TableSession B)
    {
        if (NumberFormatting.IsZero(A.ClubNo) == false && NumberFormatting.IsZero(B.ClubNo) == true)
        {
            return 1;
        }

        if (NumberFormatting.IsZero(A.ClubNo) == true && NumberFormatting.IsZero(B.ClubNo) == false)
        {
            return -1;
        }

        if (NumberFormatting.IsZero(A.ClubNo) == false)
        {
            if (A.TourNo == 0 && B.TourNo != 0)
            {
                return -1;
            }
            else if (A.TourNo != 0 && B.TourNo == 0)
            {
                return 1;
            }

            // Both TourNo values are zero here or both are nonzero, because a mismatch already
            // returned above, so testing only A.TourNo picks the branch for both.
            if (A.TourNo == 0)
            {
                if (A.BB < B.BB)
                {
                    return 1;
                }
                else if (A.BB > B.BB)
                {
                    return -1;
                }
            }
            else
            {
                if (A.Buyin < B.Buyin)
                {
                    return 1;
                }
                else if (A.Buyin > B.Buyin)
                {
                    return -1;
                }
            }


            if (A.TourNo == 0)
            {
                if (A.TableNo > B.TableNo)
                {
                    return 1;
                }
                else if (A.TableNo < B.TableNo)
                {
                    return -1;
                }
            }
            else
            {
                if (A.TourNo > B.TourNo)
                {
                    return 1;
                }
                else if (A.TourNo < B.TourNo)
                {
                    return -1;
                }
            }
        }
        else
        {
            if (A.SatelliteStage < B.SatelliteStage)
            {
                return 1;
            }
            else if (A.SatelliteStage > B.SatelliteStage)
            {
                return -1;
            }

            if (A.StartTime > B.StartTime)
            {
                return 1;
            }
            else if (A.StartTime < B.StartTime)
            {
                return -1;
            }

            if (A.TourNo < B.TourNo)
            {
                return -1;
            }
            else if (A.TourNo > B.TourNo)
            {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Backing store in insertion order. Positions used by the indexer, GetAt, SetAt and
    /// IndexOfByGcKeyAndProcess count every entry, including those with a zero Handle, so Count()
    /// is not a bound for them.
    /// </summary>
    private readonly List<TableSession> _items = new List<TableSession>();

    /// <summary>
    /// Linear scan returning the first session in list order whose GcKey matches, or null;
    /// LookupByGcKey, SearchByGcKey and GetByGcKey scan the same way.
    /// </summary>
    public TableSession FindByGcKey(long gcKey)
    {
        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].GcKey == gcKey)
            {
                return _items[i];
            }
        }

        return null;
    }

    public TableSession LookupByGcKey(long gcKey)
    {
        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].GcKey == gcKey)
            {
                return _items[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Holdem sorts before SlotCasino in either argument order, and two Holdem sessions go to
    /// ActiveTablesCompareLogic. Every other pairing falls through to ascending GcIndex, including
    /// two SlotCasino sessions or Holdem against another category.
    /// </summary>
    private int CompareByWidowPositions(RALVEREL.Pair<int, TableSession> a, RALVEREL.Pair<int, TableSession> b)
    {
        var aTableInfo = a.Second;
        var bTableInfo = b.Second;

        switch (aTableInfo.GameProcessType)
        {
            case GameCategory.Holdem:
            {
                switch (bTableInfo.GameProcessType)
                {
                    case GameCategory.Holdem:
                    {
                        return ActiveTablesCompareLogic(aTableInfo, bTableInfo);
                    }

                    case GameCategory.SlotCasino:
                    {
                        return -1;
                    }
                }

                break;
            }

            case GameCategory.SlotCasino:
            {
                if(bTableInfo.GameProcessType == GameCategory.Holdem)
                {
                    return 1;
                }
                break;
            }
        }

        return aTableInfo.GcIndex.CompareTo(bTableInfo.GcIndex);
    }

    /// <summary>
    /// GetActive, GetWithHandle and GetOpen each return the nonzero-Handle sessions in list order,
    /// unsorted.
    /// </summary>
    public TableSession[] GetActive()
    {
        return _items.Where((x) => x.Handle != IntPtr.Zero).ToArray();
    }

    public TableSession[] GetWithHandle()
    {
        return _items.Where((x) => x.Handle != IntPtr.Zero).ToArray();
    }

    public TableSession[] GetOpen()
    {
        return _items.Where((x) => x.Handle != IntPtr.Zero).ToArray();
    }

    public TableSession SearchByGcKey(long gcKey)
    {
        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].GcKey == gcKey)
            {
                return _items[i];
            }
        }

        return null;
    }

    public TableSession GetByGcKey(long gcKey)
    {
        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].GcKey == gcKey)
            {
                return _items[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Walks backwards so that RemoveAt shifts only entries already visited. The result is in
    /// reverse list order: matches at positions 1 and 3 come back as the session from 3, then the
    /// one from 1.
    /// </summary>
    public TableSession[] RemoveByProcessId(int processId)
    {
        var removedItems = new List<TableSession>();

        for (int i = _items.Count - 1; i >= 0; i--)
        {
            if (_items[i].ProcessID == processId)
            {
                removedItems.Add(_items[i]);
                _items.RemoveAt(i);
            }
        }

        return removedItems.ToArray();
    }

    public int Count()
    {
        return _items.Count((x) => x.Handle != IntPtr.Zero);
    }

    /// <summary>
    /// Returns -1 when no session matches both keys; GetAt and SetAt would throw on that value.
    /// </summary>
    public int IndexOfByGcKeyAndProcess(long gcKey, int processId)
    {
        for (int i = 0, iend = _items.Count; i < iend; ++i)
        {
            if (_items[i].GcKey == gcKey && _items[i].ProcessID == processId)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Distinct keeps first-occurrence order, and the result includes sessions with a zero Handle.
    /// </summary>
    public int[] ProcessIds => _items.Select(x => x.ProcessID).Distinct().ToArray();

    public TableSession this[int index] => _items[index];

    public TableSession GetAt(int index)
    {
        return _items[index];
    }

    /// <summary>
    /// Appends without checking for an existing GcKey, so on duplicates the GcKey lookups return
    /// the earlier entry.
    /// </summary>
    public void Add(TableSession table)
    {
        _items.Add(table);
    }

    /// <summary>
    /// Replaces the entry in place and keeps its position; an index outside the list throws
    /// ArgumentOutOfRangeException from List.
    /// </summary>
    public void SetAt(int index, TableSession table)
    {
        _items[index] = table;
    }
}
