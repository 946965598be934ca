/*
 * Turns the difference between two club node sets into join and leave requests for club lounges.
 * The node hook runs its base processing, asks JoinClubHelper for the changes between the previous
 * and the new set, and sends one JoinClubLounge call per change. The helper compares non-union
 * clubs and union clubs separately, keyed by club number. It reuses its change and pair objects
 * through two bags, so the results of one call are recycled by the next.
 */
using RALVEREL;
using System.Collections.Concurrent;
using System.Collections.Generic;

public class ClubCommonEntry : NodeProcessor
{
    /// <summary>
    /// Kept for the processor's lifetime, so its dictionaries and pooled objects are reused on
    /// every node update instead of being rebuilt.
    /// </summary>
    private readonly JoinClubHelper _change = new JoinClubHelper();
    public ClubCommonEntry(ClubService service) : base(service)
    {
    }

    /// <summary>
    /// The first set is treated as the old state and the second as the new one: a club found only
    /// in the first produces a leave, and one found only in the second produces a join.
    /// </summary>
    protected override void OnProcessNode(ClubNodeSet clubNetworkInfo, ClubNodeSet args)
    {
        base.OnProcessNode(clubNetworkInfo, args);
        _change.FindChanges(clubNetworkInfo, args);
        foreach (JoinClubHelper.ChangeData changed in _change.Changes)
        {
            // Non-union changes are sent with union number 0.
            NetworkHub.Sender.JoinClubLounge(changed.IsJoin, changed.ClubNo, changed.UnionNo);
        }
    }

    private class JoinClubHelper
    {
        /// <summary>
        /// Filled by FindChanges in four groups, in this order: non-union leaves, non-union joins,
        /// union leaves, union joins. Its entries go back to the pool at the start of the next
        /// FindChanges call, so they must be read before that call.
        /// </summary>
        public readonly List<ChangeData>                 Changes           = new List<ChangeData>();
        private readonly Dictionary<int, int>            _fromNoUnionCacheDict = new Dictionary<int, int>();
        private readonly Dictionary<int, int>            _toNoUnionCacheDict = new Dictionary<int, int>();
        private readonly Dictionary<int, Pair<int, int>> _fromCacheDict    = new Dictionary<int, Pair<int, int>>();
        private readonly Dictionary<int, Pair<int, int>> _toCacheDict      = new Dictionary<int, Pair<int, int>>();
        /// <summary>
        /// Pools of recycled ChangeData and Pair objects; GetChangeData and Take draw from them
        /// before allocating new ones.
        /// </summary>
        private readonly ConcurrentBag<ChangeData>       _changeBag        = new ConcurrentBag<ChangeData>();
        private readonly ConcurrentBag<Pair<int, int>>   _pairBag          = new ConcurrentBag<Pair<int, int>>();

        /// <summary>
        /// Returning the previous results to the bags before clearing is what lets GetChangeData
        /// and Take overwrite them later; the non-union dictionaries hold plain ints, so they are
        /// only cleared.
        /// </summary>
        private void ClearCache()
        {
            foreach (ChangeData changeData in Changes)
                _changeBag.Add(changeData);

            Changes.Clear();

            foreach (Pair<int, int> pair in _fromCacheDict.Values)
                _pairBag.Add(pair);

            _fromCacheDict.Clear();
            _fromNoUnionCacheDict.Clear();

            foreach (Pair<int, int> pair in _toCacheDict.Values)
                _pairBag.Add(pair);

            _toCacheDict.Clear();
            _toNoUnionCacheDict.Clear();
        }

        /// <summary>
        /// For example, non-union clubs {1, 2} before and {2, 3} after give a leave for club 1 and
        /// a join for club 3, both with union 0.
        /// </summary>
        public void FindChanges(ClubNodeSet from, ClubNodeSet to)
        {
            ClearCache();

            //先处理非联盟区域的资料
            foreach (int no in from.NotUnionClubs)
                DictionaryExtensions.AddOrUpdate(_fromNoUnionCacheDict, no, no);
            foreach (int no in to.NotUnionClubs)
                DictionaryExtensions.AddOrUpdate(_toNoUnionCacheDict, no, no);

            foreach (KeyValuePair<int, int> pair in _fromNoUnionCacheDict)
            {
                if (!_toNoUnionCacheDict.ContainsKey(pair.Key))
                    Changes.Add(GetChangeData(false, pair.Value, 0));
            }

            foreach (KeyValuePair<int, int> pair in _toNoUnionCacheDict)
            {
                if (!_fromNoUnionCacheDict.ContainsKey(pair.Key))
                    Changes.Add(GetChangeData(true, pair.Value, 0));
            }

            //收集所有是否存在于新的资料资料
            foreach (KeyValuePair<int, List<int>> pair in from.UnionClubs)
            {
                foreach (int club in pair.Value)
                {
                    DictionaryExtensions.AddOrUpdate(_fromCacheDict, club, Take(club, pair.Key));
                }
            }

            foreach (KeyValuePair<int, List<int>> pair in to.UnionClubs)
            {
                foreach (int club in pair.Value)
                {
                    DictionaryExtensions.AddOrUpdate(_toCacheDict, club, Take(club, pair.Key));
                }
            }

            // Only the club number is compared. A club that moves from one union to another is a
            // key in both dictionaries and yields no change, while a club that moves from
            // non-union into a union yields a non-union leave plus a union join.
            foreach (KeyValuePair<int, Pair<int, int>> pair in _fromCacheDict)
            {
                if (!_toCacheDict.ContainsKey(pair.Key))
                    Changes.Add(GetChangeData(false, pair.Value.First, pair.Value.Second));
            }

            foreach (KeyValuePair<int, Pair<int, int>> pair in _toCacheDict)
            {
                if (!_fromCacheDict.ContainsKey(pair.Key))
                    Changes.Add(GetChangeData(true, pair.Value.First, pair.Value.Second));
            }
        }

        /// <summary>
        /// Both fields of a pooled pair are overwritten, so no club or union number from an earlier
        /// call survives reuse.
        /// </summary>
        private Pair<int, int> Take(int clubNo, int unionNo)
        {
            if (_pairBag.TryTake(out Pair<int, int> pair))
            {
                pair.First  = clubNo;
                pair.Second = unionNo;
                return pair;
            }

            return new Pair<int, int>(clubNo, unionNo);
        }

        private ChangeData GetChangeData(bool isJoin, int clubNo, int unionNo)
        {
            if (_changeBag.TryTake(out ChangeData data))
            {
                data.IsJoin   = isJoin;
                data.ClubNo   = clubNo;
                data.UnionNo =unionNo;
                return data;
            }

            return new ChangeData(isJoin, clubNo, unionNo);
        }

        public class ChangeData
        {
            public bool IsJoin;
            public int  ClubNo;
            public int  UnionNo;

            public ChangeData(bool isJoin, int clubNo, int unionNo)
            {
                IsJoin   = isJoin;
                ClubNo   = clubNo;
                UnionNo = unionNo;
            }
        }
    }
}
