/*
 * Keeps one reserved action per seat for seats 0–3, each stamped with the table's SiNo and StageNo
 * when it is set. The getters return the stored check or FoldType only while that seat's
 * HoldemTableViewModel still reports both values. A reservation therefore lapses by itself once
 * the table moves on. Awake must run first, because it creates the four entries every method
 * reads.
 */
using System.Xml.Serialization;

namespace RALVEREL
{
    public class ReserveInfoManager : FSMonoSingleton<ReserveInfoManager>
    {
        /// <summary>
        /// One seat's reservation: the SiNo and stage it belongs to, the action, and whether it is
        /// checked.
        /// </summary>
        public class ReserveData
        {
            public TableTypeId _si_no;
            public long _stage_no;
            public FoldType _reserve_type;
            public bool _reserve_check;

            public void SetFoldDefaults()
            {
                _si_no = TableTypeId.seat1;
                _stage_no = 0;
                _reserve_type = FoldType.FOLD;
                _reserve_check = true;
            }

            /// <summary>
            /// Empty state, with SiNo and type none, stage 0 and unchecked; the constructor and
            /// InitData use it.
            /// </summary>
            public void Reset()
            {
                _si_no = TableTypeId.none;
                _stage_no = 0;
                _reserve_type = FoldType.none;
                _reserve_check = false;
            }

            public void ClearData()
            {
                _si_no = TableTypeId.none;
                _stage_no = 0;
                _reserve_type = FoldType.none;
                _reserve_check = false;
            }

            public ReserveData()
            {
                Reset();
            }

            /// <summary>
            /// Checked with stage 1 but with SiNo and type none. The getters see it only while the
            /// table reports SiNo none and StageNo 1, and GetReserveType then still gives none.
            /// </summary>
            public void SetStageOneChecked()
            {
                _si_no = TableTypeId.none;
                _stage_no = 1;
                _reserve_type = FoldType.none;
                _reserve_check = true;
            }
        }

        /// <summary>
        /// Indexed by seat; entries stay null until Awake fills them.
        /// </summary>
        private ReserveData[] _datas = new ReserveData[4];

        /// <summary>
        /// Seats out of range, or with no HoldemTableViewModel, are ignored. Example: SetCheck(2,
        /// FoldType.FOLD, true) while seat 2's table is at stage 5 stores stage 5.
        /// GetReserveCheck(2) then stays true until the table reports another stage or SiNo.
        /// </summary>
        public void SetCheck(int seat, FoldType reserveType, bool check)
        {
            if (!IsValidSeat(seat))
                return;

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(seat);
            if (table == null)
                return;

            _datas[seat]._si_no = table.SiNo;
            _datas[seat]._stage_no = table.StageNo;
            _datas[seat]._reserve_type = reserveType;
            _datas[seat]._reserve_check = check;
        }

        public bool GetReserveCheck(int seat)
        {
            if (!IsValidSeat(seat))
                return false;

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(seat);
            if (table == null)
                return false;

            // A stale stamp reads as unchecked, and the stored data stays in place.
            if (_datas[seat]._si_no != table.SiNo || _datas[seat]._stage_no != table.StageNo)
                return false;            

            return _datas[seat]._reserve_check;
        }

        public FoldType GetReserveType(int seat)
        {
            if (!IsValidSeat(seat))
                return FoldType.none;

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(seat);
            if (table == null)
                return FoldType.none;

            if (_datas[seat]._si_no != table.SiNo ||
                _datas[seat]._stage_no != table.StageNo)
                return FoldType.none;

            return _datas[seat]._reserve_type;
        }

        /// <summary>
        /// Same checks, stamping and storing as SetCheck.
        /// </summary>
        public void SetReserveState(int seat, FoldType reserveType, bool check)
        {
            if (!IsValidSeat(seat))
                return;

            HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(seat);
            if (table == null)
                return;

            _datas[seat]._si_no = table.SiNo;
            _datas[seat]._stage_no = table.StageNo;
            _datas[seat]._reserve_type = reserveType;
            _datas[seat]._reserve_check = check;
        }

        private bool IsValidSeat(int seat)
        {
            if (0 > seat || 4 <= seat)
                return false;

            return true;
        }

        private void Awake()
        {
            for (var i = 0; i < 4; ++i)
            {
                _datas[i] = new ReserveData();
            }
        }

        public void InitData(int seat)
        {
            if (!IsValidSeat(seat))
                return;

            _datas[seat].Reset();
        }

        public void MarkStageOne(int seat)
        {
            if (!IsValidSeat(seat))
                return;

            _datas[seat].SetStageOneChecked();
        }
    }
}
