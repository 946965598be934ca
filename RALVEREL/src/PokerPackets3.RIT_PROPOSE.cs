/*
 * Five packet classes share one pattern, all deriving from pk_encoder. Each constructor tags the
 * packet with a category (Etc, Req, Res or Info) and sets its identifier. WriteContent appends the
 * fields to an ArrayList in a fixed order, and ReadContent reads them from a byte array in the
 * same order, moving the shared index passed by ref. Write order and read order must stay
 * identical for a packet to round-trip. The comparison methods check fields in declaration order
 * and return on the first difference. Each one picks its own result for a null argument, for each
 * differing field and for full equality; the Matches*Exactly methods are plain equality.
 */
using tortenia;
using System.Collections;
using System;

public partial class PokerPackets3
{

    #region "RIT_PROPOSE_CMD"
    public partial class P_RIT_PROPOSE_CMD : pk_encoder
    {
        /// <summary>
        /// Sets the packet category and identifier, and creates the timer so the write, read and
        /// compare methods can call its members.
        /// </summary>
        public P_RIT_PROPOSE_CMD()
        {
            _pk_type = _e_packet_type.Etc;
            set(RIT_PROPOSE_CMD);
            // The timer must exist before WriteContent, ReadContent or any Compare method runs,
            // because each of them calls into it without checking it first.
            timer = new PokerPackets._s_timer();
        }
        /// <summary>
        /// Appends the seven values in wire order: propose seat, propose prob, confirm seat,
        /// confirm prob, the timer's own content, jewelForAddTime and addTimeCount. It stops at the
        /// first failing write and returns false without removing what earlier writes added to
        /// _list.
        /// </summary>
        public override bool WriteContent(ArrayList _list)
        {
            if (write_sbyte(_list, proposeSeatIdx) == false) return false;
            if (write_ushort(_list, proposeProb10k) == false) return false;
            if (write_sbyte(_list, confirmSeatIdx) == false) return false;
            if (write_ushort(_list, confirmProb10k) == false) return false;
            // The timer writes its own fields through its WriteContent, so its layout sits between
            // confirmProb10k and jewelForAddTime on the wire.
            if (timer.WriteContent(_list) == false) return false;
            if (write_int(_list, jewelForAddTime) == false) return false;
            if (write_ushort(_list, addTimeCount) == false) return false;
            return true;
        }
        /// <summary>
        /// Reads the fields back in exactly the order WriteContent wrote them, each read moving
        /// _start_index forward. If a read fails it returns false at once, and fields read before
        /// it keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int _start_index)
        {
            if (read_sbyte(ref proposeSeatIdx, _data, ref _start_index) == false) return false;
            if (read_ushort(ref proposeProb10k, _data, ref _start_index) == false) return false;
            if (read_sbyte(ref confirmSeatIdx, _data, ref _start_index) == false) return false;
            if (read_ushort(ref confirmProb10k, _data, ref _start_index) == false) return false;
            // The timer reads its own fields from the same buffer and advances the same index, so
            // the int that follows starts right after the timer's bytes.
            if (timer.ReadContent(_data, ref _start_index) == false) return false;
            if (read_int(ref jewelForAddTime, _data, ref _start_index) == false) return false;
            if (read_ushort(ref addTimeCount, _data, ref _start_index) == false) return false;
            // Final guard: if the index has moved past the end of the buffer, the packet is
            // rejected even though every individual read reported success.
            if (_data.Length < _start_index) return false;
            return true;
        }
        /// <summary>
        /// Returns true for a null argument. Otherwise the first differing field decides: propose
        /// seat, propose prob, confirm seat, a non-equivalent timer, jewel or add-time count give
        /// true. All fields equal gives false.
        /// </summary>
        public bool CompareForPropose(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            // A difference in confirmProb10k alone returns false and ends the check. Example: two
            // packets that differ only in confirmProb10k and addTimeCount give false, because the
            // later addTimeCount check is never reached.
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return true;
            if (this.addTimeCount != _val.addTimeCount) return true;
            return false;
        }
        /// <summary>
        /// Returns false for null. The first differing field decides: propose seat, propose prob,
        /// confirm prob or jewel give false; confirm seat, timer or add-time count give true. Full
        /// equality gives false.
        /// </summary>
        public bool CompareForSeats(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return false;
            if (this.addTimeCount != _val.addTimeCount) return true;
            return false;
        }
        /// <summary>
        /// True only when _val is non-null, every scalar field is equal and the timers are
        /// equivalent under the same _force flag; any single difference gives false.
        /// </summary>
        public bool MatchesExactly(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return false;
            if (this.jewelForAddTime != _val.jewelForAddTime) return false;
            if (this.addTimeCount != _val.addTimeCount) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. A first difference in either propose field, jewel or add-time count
        /// gives false; one in confirm seat, confirm prob or timer gives true. Full equality also
        /// gives true.
        /// </summary>
        public bool CompareForConfirm(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return false;
            if (this.addTimeCount != _val.addTimeCount) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. A first difference in a propose field or the timer gives true, and one
        /// in a confirm field or jewel gives false. When those all match, both remaining branches
        /// return true, whatever addTimeCount holds.
        /// </summary>
        public bool CompareForConfirmAll(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return false;
            if (this.addTimeCount == _val.addTimeCount) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. A first difference in confirm seat or timer gives true; one in propose
        /// seat, propose prob, confirm prob or jewel gives false. Otherwise the result is true
        /// whatever addTimeCount holds.
        /// </summary>
        public bool CompareForConfirmTimer(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return false;
            if (this.addTimeCount == _val.addTimeCount) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. A first difference in confirm prob gives false; a difference in any
        /// other field, or a non-equivalent timer, gives true. Full equality gives false.
        /// </summary>
        public bool CompareForProposeNull(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return true;
            if (this.addTimeCount != _val.addTimeCount) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. A first difference in propose prob or confirm seat gives false. A
        /// difference in propose seat, confirm prob, timer, jewel or add-time count gives true.
        /// Full equality gives false.
        /// </summary>
        public bool CompareForTimer(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return true;
            if (this.addTimeCount != _val.addTimeCount) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. A first difference in propose seat, confirm prob or the timer gives
        /// false; one in propose prob, confirm seat, jewel or add-time count gives true. Full
        /// equality gives false.
        /// </summary>
        public bool CompareForTimerAlt(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return false;
            if (this.jewelForAddTime != _val.jewelForAddTime) return true;
            if (this.addTimeCount != _val.addTimeCount) return true;
            return false;
        }
        /// <summary>
        /// Null gives true. A first difference in propose seat, confirm seat, confirm prob or
        /// add-time count gives false; one in propose prob, timer or jewel gives true. Full
        /// equality gives true.
        /// </summary>
        public bool CompareForAddTime(ref P_RIT_PROPOSE_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return false;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.jewelForAddTime != _val.jewelForAddTime) return true;
            if (this.addTimeCount != _val.addTimeCount) return false;
            return true;
        }
    }
    #endregion


    #region "RIT_PROPOSE_REQ"
    [System.Serializable]
    public class P_RIT_PROPOSE_REQ : pk_encoder
    {
        /// <summary>
        /// Sent as a single byte through a cast in WriteContent and read back with read_byte
        /// directly into this enum field.
        /// </summary>
        public BuyinMultiplier ritTy;

        /// <summary>
        /// Tags the packet as a request and sets its identifier; it has no nested members to
        /// create.
        /// </summary>
        public P_RIT_PROPOSE_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(RIT_PROPOSE_REQ);
        }
        /// <summary>
        /// The whole payload is ritTy as one byte.
        /// </summary>
        public override bool WriteContent(ArrayList _list)
        {
            if (write_byte(_list, (byte)ritTy) == false) return false;
            return true;
        }
        /// <summary>
        /// Reads the one ritTy byte, then rejects the packet if the index ended past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int _start_index)
        {
            if (read_byte(ref ritTy, _data, ref _start_index) == false) return false;
            if (_data.Length < _start_index) return false;
            return true;
        }
        /// <summary>
        /// Null or a differing ritTy gives false and equal gives true, the same results as
        /// MatchesReqExactly, CompareReqNinth and CompareReqTenth.
        /// </summary>
        public bool CompareReqSecond(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        public bool MatchesReqExactly(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        /// <summary>
        /// Null gives false; afterwards it returns true exactly when ritTy differs.
        /// CompareReqEleventh gives the same results.
        /// </summary>
        public bool CompareReqFifth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
        /// <summary>
        /// Null gives true; otherwise it returns true exactly when ritTy is equal.
        /// </summary>
        public bool CompareReqFirst(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        /// <summary>
        /// Every branch returns true, for null, equal or differing ritTy; CompareReqEighth has the
        /// same shape.
        /// </summary>
        public bool CompareReqFourth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
        public bool CompareReqEighth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
        public bool CompareReqNinth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        public bool CompareReqTenth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        /// <summary>
        /// Null gives true; otherwise true exactly when ritTy differs. CompareReqFifteenth gives
        /// the same results.
        /// </summary>
        public bool CompareReqThirteenth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
        public bool CompareReqEleventh(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
        public bool CompareReqFifteenth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
        /// <summary>
        /// Every path returns false, whether _val is null or ritTy matches or not.
        /// </summary>
        public bool CompareReqSixth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives true and every non-null argument gives false, whatever ritTy holds;
        /// CompareReqFourteenth matches this.
        /// </summary>
        public bool CompareReqThird(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy != _val.ritTy) return false;
            return false;
        }
        public bool CompareReqFourteenth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.ritTy != _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives false and every non-null argument gives true; CompareReqTwelfth returns the
        /// same.
        /// </summary>
        public bool CompareReqSeventh(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy != _val.ritTy) return true;
            return true;
        }
        public bool CompareReqTwelfth(ref P_RIT_PROPOSE_REQ _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
    }
    #endregion


    #region "RIT_PROPOSE_RES"
    [System.Serializable]
    public class P_RIT_PROPOSE_RES : pk_encoder
    {
        /// <summary>
        /// Written and read as an int through a cast, so the wire value is the enum's integer
        /// value.
        /// </summary>
        public ErrorCode err_cd;

        /// <summary>
        /// Tags the packet as a response and sets its identifier.
        /// </summary>
        public P_RIT_PROPOSE_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(RIT_PROPOSE_RES);
        }
        /// <summary>
        /// The whole payload is err_cd as one int.
        /// </summary>
        public override bool WriteContent(ArrayList _list)
        {
            if (write_int(_list, (int)err_cd) == false) return false;
            return true;
        }
        /// <summary>
        /// Reads the int into err_cd, then rejects the packet if the index ended past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int _start_index)
        {
            if (read_int(ref err_cd, _data, ref _start_index) == false) return false;
            if (_data.Length < _start_index) return false;
            return true;
        }
        /// <summary>
        /// Null or a different err_cd gives false, equal gives true, the same as MatchesResExactly.
        /// </summary>
        public bool CompareResThird(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd != _val.err_cd) return false;
            return true;
        }
        /// <summary>
        /// Null gives false; otherwise true exactly when err_cd differs.
        /// </summary>
        public bool CompareResFourth(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd != _val.err_cd) return true;
            return false;
        }
        /// <summary>
        /// Null gives false and any non-null argument gives true; CompareResEighth is the same.
        /// </summary>
        public bool CompareResFifth(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd == _val.err_cd) return true;
            return true;
        }
        /// <summary>
        /// Every path returns false; CompareResSecond returns the same.
        /// </summary>
        public bool CompareResSixth(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd != _val.err_cd) return false;
            return false;
        }
        /// <summary>
        /// Null gives true, a different err_cd gives true, equal gives false.
        /// </summary>
        public bool CompareResSeventh(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.err_cd != _val.err_cd) return true;
            return false;
        }
        public bool CompareResEighth(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd == _val.err_cd) return true;
            return true;
        }
        public bool MatchesResExactly(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd != _val.err_cd) return false;
            return true;
        }
        /// <summary>
        /// Every path returns true, including null.
        /// </summary>
        public bool CompareResFirst(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.err_cd == _val.err_cd) return true;
            return true;
        }
        public bool CompareResSecond(ref P_RIT_PROPOSE_RES _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.err_cd != _val.err_cd) return false;
            return false;
        }
    }
    #endregion


    #region "RIT_PROPOSE_INFO"
    [System.Serializable]
    public class P_RIT_PROPOSE_INFO : pk_encoder
    {
        /// <summary>
        /// Seat indexes are signed bytes on the wire and in memory.
        /// </summary>
        public sbyte proposeSeatIdx;
        public sbyte confirmSeatIdx;
        public BuyinMultiplier ritTy;

        /// <summary>
        /// Tags the packet as info and sets its identifier; no nested members are created.
        /// </summary>
        public P_RIT_PROPOSE_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(RIT_PROPOSE_INFO);
        }
        /// <summary>
        /// Payload order is propose seat, confirm seat, then ritTy as a byte; ReadContent must keep
        /// this order.
        /// </summary>
        public override bool WriteContent(ArrayList _list)
        {
            if (write_sbyte(_list, proposeSeatIdx) == false) return false;
            if (write_sbyte(_list, confirmSeatIdx) == false) return false;
            if (write_byte(_list, (byte)ritTy) == false) return false;
            return true;
        }
        /// <summary>
        /// Reads the three fields in write order and rejects the packet if the index ended past the
        /// buffer.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int _start_index)
        {
            if (read_sbyte(ref proposeSeatIdx, _data, ref _start_index) == false) return false;
            if (read_sbyte(ref confirmSeatIdx, _data, ref _start_index) == false) return false;
            if (read_byte(ref ritTy, _data, ref _start_index) == false) return false;
            if (_data.Length < _start_index) return false;
            return true;
        }
        /// <summary>
        /// Null gives true, and a differing seat index gives true. If both seats match, the result
        /// is false whether or not ritTy matches.
        /// </summary>
        public bool CompareInfoFirst(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.ritTy != _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives false. A differing propose seat gives true and a differing confirm seat gives
        /// false. If both seats match, both remaining branches return true.
        /// </summary>
        public bool CompareInfoSecond(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
        /// <summary>
        /// Every branch returns true, for null and for any mix of equal or differing fields.
        /// </summary>
        public bool CompareInfoThird(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
        /// <summary>
        /// Null gives true, and a first difference in propose seat gives true. A difference in
        /// confirm seat or ritTy gives false, and full equality gives true.
        /// </summary>
        public bool CompareInfoFourth(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. Only a differing confirm seat, reached when propose seats match, gives
        /// true; every other path gives false.
        /// </summary>
        public bool CompareInfoFifth(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.ritTy != _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. A differing propose seat gives false and a differing confirm seat or
        /// ritTy gives true. Full equality gives false.
        /// </summary>
        public bool CompareInfoSixth(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
        /// <summary>
        /// True only for a non-null argument whose three fields all equal this one's.
        /// </summary>
        public bool MatchesInfoExactly(ref P_RIT_PROPOSE_INFO _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.ritTy != _val.ritTy) return false;
            return true;
        }
    }
    #endregion


    #region "RIT_CONFIRM_CMD"
    [System.Serializable]
    public partial class P_RIT_CONFIRM_CMD : pk_encoder
    {
        /// <summary>
        /// Same leading fields as P_RIT_PROPOSE_CMD, followed here by ritTy instead of the jewel
        /// and add-time values.
        /// </summary>
        public sbyte proposeSeatIdx;
        public ushort proposeProb10k;
        public sbyte confirmSeatIdx;
        public ushort confirmProb10k;
        /// <summary>
        /// Created in the constructor because WriteContent and the comparisons call into it.
        /// </summary>
        public PokerPackets._s_timer timer;
        public BuyinMultiplier ritTy;

        /// <summary>
        /// Sets the packet category and identifier, and builds the timer before any write or
        /// compare touches it.
        /// </summary>
        public P_RIT_CONFIRM_CMD()
        {
            _pk_type = _e_packet_type.Etc;
            set(RIT_CONFIRM_CMD);
            timer = new PokerPackets._s_timer();
        }
        /// <summary>
        /// Wire order: propose seat, propose prob, confirm seat, confirm prob, timer content, then
        /// ritTy as one byte. The first failure returns false.
        /// </summary>
        public override bool WriteContent(ArrayList _list)
        {
            if (write_sbyte(_list, proposeSeatIdx) == false) return false;
            if (write_ushort(_list, proposeProb10k) == false) return false;
            if (write_sbyte(_list, confirmSeatIdx) == false) return false;
            if (write_ushort(_list, confirmProb10k) == false) return false;
            if (timer.WriteContent(_list) == false) return false;
            if (write_byte(_list, (byte)ritTy) == false) return false;
            return true;
        }
        /// <summary>
        /// Null gives false, and a first difference in a propose field gives false. A difference in
        /// confirm seat, confirm prob or timer gives true; past those, both ritTy branches return
        /// false.
        /// </summary>
        public bool CompareConfirmFirst(ref P_RIT_CONFIRM_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return false;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.ritTy == _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives false. A first difference in propose seat or confirm prob gives true, and one
        /// in propose prob, confirm seat or timer gives false. Past the timer, the result is false
        /// whatever ritTy holds.
        /// </summary>
        public bool CompareConfirmSecond(ref P_RIT_CONFIRM_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return false;
            if (this.ritTy == _val.ritTy) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. A first difference in propose prob or confirm seat gives false, and one
        /// in propose seat, confirm prob or timer gives true. Past the timer, the result is true
        /// whatever ritTy holds.
        /// </summary>
        public bool CompareConfirmThird(ref P_RIT_CONFIRM_CMD _val, bool _force = false)
        {
            if (_val == null) { return true; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return false;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return true;
            if (this.ritTy == _val.ritTy) return true;
            return true;
        }
        /// <summary>
        /// Null gives false. A first difference in propose seat, confirm seat, confirm prob or
        /// ritTy gives true, and one in propose prob or timer gives false. Full equality gives
        /// false.
        /// </summary>
        public bool CompareConfirmFourth(ref P_RIT_CONFIRM_CMD _val, bool _force = false)
        {
            if (_val == null) { return false; }
            if (this.proposeSeatIdx != _val.proposeSeatIdx) return true;
            if (this.proposeProb10k != _val.proposeProb10k) return false;
            if (this.confirmSeatIdx != _val.confirmSeatIdx) return true;
            if (this.confirmProb10k != _val.confirmProb10k) return true;
            if (this.timer.IsEquivalentTo(ref _val.timer, _force) == false) return false;
            if (this.ritTy != _val.ritTy) return true;
            return false;
        }
    }
    #endregion
}
