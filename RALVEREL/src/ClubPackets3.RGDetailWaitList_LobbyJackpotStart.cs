/*
 * Defines wire packets for a club ring-game wait list (cancel request, add response, cancel
 * response) and a lobby jackpot start request, each nested in ClubPackets3 and derived from
 * pk_encoder. Constructors tag each instance as a request or a response and register its packet id
 * through set. WriteContent and ReadContent then move fields to and from bytes through the base
 * class's write_* and read_* helpers, in one fixed order that both ends must share. Every
 * serializer stops at the first helper that returns false and passes that false up. The many
 * comparison methods take a second packet by ref and check null first, then compare fields in
 * declaration order; each returns a fixed result picked by the first mismatching field, or a final
 * fixed result when every field matches.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
#region RG_Detail
    #region P_Club_RG_Detail_Wait_List_Cancel_REQ
    /// <summary>
    /// Request carrying only a table number; its comparison methods all look at table_no alone and
    /// differ only in the result each returns for a null, an unequal or an equal other.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_Wait_List_Cancel_REQ : pk_encoder
    {
        /// <summary>
        /// Sole payload of the request; WriteContent and ReadContent both handle it as a single
        /// int.
        /// </summary>
        public int  table_no;
        /// <summary>
        /// Returns true when other is null or has the same table_no, and false only when both exist
        /// and the table numbers differ; other is passed by ref but never reassigned.
        /// </summary>
        public bool CancelTableMatches(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Returns false on all three paths (null other, different table_no, same table_no), so the
        /// result never depends on the input.
        /// </summary>
        public bool CancelTableNeverNull(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Returns true for any non-null other, whether or not table_no matches; only a null other
        /// yields false.
        /// </summary>
        public bool CancelTableAlwaysTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Like CancelTableNeverNull, every path returns false.
        /// </summary>
        public bool CancelTableNeverEqualsNull(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Same outcome as CancelTableAlwaysTrue: false for null, true for any non-null other.
        /// </summary>
        public bool CancelTableAnyTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Plain equality on table_no: false for null or a different table, true only when both
        /// packets hold the same number, e.g. 7 against 7.
        /// </summary>
        public bool CancelTableFullMatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Same outcome as CancelTableFullMatch: true only for a non-null other with an equal
        /// table_no.
        /// </summary>
        public bool CancelTableMatchesStrict(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Both non-null branches return true, so only a null other yields false.
        /// </summary>
        public bool CancelTableDiffers(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Same equality test as CancelTableFullMatch.
        /// </summary>
        public bool CancelTableIsSameAlt(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// True only when other is null; any non-null other, matching or not, gives false.
        /// </summary>
        public bool CancelTableNullFalse(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Inverse of equality: true for a null other or a different table_no, false when the
        /// numbers match, e.g. 3 against 3.
        /// </summary>
        public bool CancelTableNullTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// True only when other exists and its table_no differs, e.g. 3 against 5; both null and
        /// equal give false.
        /// </summary>
        public bool CancelTableCheckDiffer(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Same outcome as CancelTableNullFalse: true only for a null other.
        /// </summary>
        public bool CancelTableNeverMatches(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Same outcome as CancelTableNullTrue.
        /// </summary>
        public bool CancelTableNullCheck(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (table_no != other.table_no) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Same equality test as CancelTableFullMatch.
        /// </summary>
        public bool CancelTableIsSame(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (table_no != other.table_no) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Serializes the single table_no field, so a receiver decoding with ReadContent reads
        /// exactly one int.
        /// </summary>
        public override bool WriteContent(ArrayList bout)
        {
            if (!write_int(bout, this.table_no)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads table_no from bin at idx and advances idx, then rejects the result if the cursor
        /// lies past the end of the buffer. An idx equal to bin.Length, meaning every byte was
        /// consumed, still passes.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int idx)
        {
            if (!read_int(ref this.table_no, bin, ref idx)) {
                return false;
            }
            // Only catches a cursor that moved beyond the array; leftover bytes after the field
            // are not treated as an error.
            if (bin.Length < idx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and registers its id, so each instance carries its type
        /// and id before any field is set.
        /// </summary>
        public P_Club_RG_Detail_Wait_List_Cancel_REQ()
        {
            _pk_type = _e_packet_type.Req;
            this.set(ClubPackets3.Club_RG_Detail_Wait_List_Cancel_REQ);
        }
    }
    #endregion P_Club_RG_Detail_Wait_List_Cancel_REQ

    #region P_Club_RG_Detail_Wait_List_Add_RES
    public partial class P_Club_RG_Detail_Wait_List_Add_RES : pk_encoder
    {
        /// <summary>
        /// Compares err_cd, table_no, club_no, reg_order_num, balance and min_buyin in that order
        /// and returns at the first mismatch. Null gives false, a mismatch in err_cd or table_no
        /// true, in club_no, reg_order_num or balance false, in min_buyin true, and a full match
        /// true. Example: only balance differs, so the first four checks pass and the balance check
        /// returns false.
        /// </summary>
        public bool CheckTableStatus(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Null gives true, a first mismatch in err_cd or table_no gives true, a first mismatch in
        /// any later field gives false, and a full match gives false. Two packets equal in every
        /// field therefore compare false, while a null other compares true.
        /// </summary>
        public bool CheckBalanceAndClub(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Every branch returns true, so the result is true for null, for any mismatch and for a
        /// full match.
        /// </summary>
        public bool CheckFullRecord(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (true);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (true);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Field-by-field equality over all six fields: false for null or at the first differing
        /// field, true only when every field matches.
        /// </summary>
        public bool CheckAllFieldsSame(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Null gives false, an err_cd mismatch true, a table_no, club_no or reg_order_num mismatch
        /// false, and a balance or min_buyin mismatch true; a full match gives false. Order
        /// matters: if table_no and balance both differ, table_no is checked first and the result
        /// is false.
        /// </summary>
        public bool CheckRegistrationDiffers(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Null gives true, an err_cd mismatch false, a table_no, club_no or reg_order_num mismatch
        /// true, a balance mismatch false, a min_buyin mismatch true, and a full match true.
        /// </summary>
        public bool CheckErrorCode(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (true);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (true);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Null gives true, a first mismatch in err_cd, table_no or club_no false, a first mismatch
        /// in reg_order_num, balance or min_buyin true, and a full match false.
        /// </summary>
        public bool CheckTableAndClub(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (true);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Results alternate field by field: null true, err_cd true, table_no false, club_no true,
        /// reg_order_num false, balance true, min_buyin false, full match true.
        /// </summary>
        public bool CheckOrderAndBuyin(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (true);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Null gives true, err_cd false, table_no true, club_no, reg_order_num or balance false,
        /// min_buyin true, and a full match false.
        /// </summary>
        public bool CheckRegistrationMatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Null gives true, an err_cd or table_no mismatch true, a club_no or reg_order_num
        /// mismatch false, balance true, min_buyin false, and a full match true.
        /// </summary>
        public bool CheckClubAndOrder(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (false);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Null gives false, err_cd true, table_no false, a club_no or reg_order_num mismatch true,
        /// a balance or min_buyin mismatch false, and a full match false.
        /// </summary>
        public bool CheckSeatAssignment(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (true);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (true);
            }
            if (this.balance != other.balance) {
                return (false);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Null gives true, an err_cd, table_no or club_no mismatch false, a reg_order_num or
        /// balance mismatch true, min_buyin false, and a full match true. Example: only
        /// reg_order_num differs, so the result is true.
        /// </summary>
        public bool CheckOrderNumber(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.club_no != other.club_no) {
                return (false);
            }
            if (this.reg_order_num != other.reg_order_num) {
                return (true);
            }
            if (this.balance != other.balance) {
                return (true);
            }
            if (this.min_buyin != other.min_buyin) {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Writes err_cd as its int value, then table_no, club_no and reg_order_num as ints, then
        /// balance and min_buyin as longs. A reader must use the same order and widths, or every
        /// later field is read from the wrong bytes.
        /// </summary>
        public override bool WriteContent(ArrayList bout)
        {
            // The enum is cast to int so its numeric value goes on the wire.
            if (!write_int(bout, (int)this.err_cd)) {
                return false;
            }
            if (!write_int(bout, this.table_no)) {
                return false;
            }
            if (!write_int(bout, this.club_no)) {
                return false;
            }
            if (!write_int(bout, this.reg_order_num)) {
                return false;
            }
            // balance and min_buyin go through write_long, unlike the int fields before them.
            if (!write_long(bout, this.balance)) {
                return false;
            }
            if (!write_long(bout, this.min_buyin)) {
                return false;
            }
            return true;
        }
    }
    #endregion P_Club_RG_Detail_Wait_List_Add_RES

    #region P_Club_RG_Detail_Wait_List_Cancel_RES
    /// <summary>
    /// Response carrying an error code, a table number, a wait-list flag and a waiting-user count;
    /// its comparison methods walk these four fields in that order and return at the first
    /// mismatch.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_Wait_List_Cancel_RES : pk_encoder
    {
        /// <summary>
        /// Carried on the wire as an int through the cast in WriteContent.
        /// </summary>
        public ErrorCode2 err_cd;
        public int  table_no;
        /// <summary>
        /// Starts false; ReadContent overwrites it when a packet is decoded.
        /// </summary>
        public bool wait_list_on = false;
        public int  wait_user_cnt;
        /// <summary>
        /// Null gives false, an err_cd mismatch true, a table_no or wait_list_on mismatch false, a
        /// wait_user_cnt mismatch true, and a full match false.
        /// </summary>
        public bool CheckCancelWaitErrFirst(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Same as CheckCancelWaitErrFirst, except a full match returns true.
        /// </summary>
        public bool CheckCancelWaitCountLoose(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Null or an err_cd mismatch gives false, a first mismatch in table_no, wait_list_on or
        /// wait_user_cnt gives true, and a full match gives false.
        /// </summary>
        public bool CheckCancelWaitCountTail(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// False only when the first mismatch is wait_list_on; null, every other mismatch and a
        /// full match all give true.
        /// </summary>
        public bool CheckCancelWaitTailOr(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Null gives true, err_cd false, a table_no or wait_list_on mismatch true, wait_user_cnt
        /// false, and a full match true.
        /// </summary>
        public bool CheckCancelWaitErrMismatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Null gives true, an err_cd or table_no mismatch true, wait_list_on false, wait_user_cnt
        /// true, and a full match false.
        /// </summary>
        public bool CheckCancelWaitNullTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// False only when the first mismatch is wait_user_cnt, e.g. 4 against 5 with everything
        /// else equal; every other case gives true.
        /// </summary>
        public bool CheckCancelWaitAllTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Full equality over the four fields: false for null or any difference, true only when all
        /// four match.
        /// </summary>
        public bool CheckCancelWaitAllSame(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Same outcomes as CheckCancelWaitTailOr.
        /// </summary>
        public bool CheckCancelWaitOnMismatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// True only when err_cd and table_no match and wait_list_on or wait_user_cnt differs; null
        /// and a full match both give false.
        /// </summary>
        public bool CheckCancelWaitDiffers(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Null gives false, an err_cd mismatch true, any later first mismatch false, and a full
        /// match true.
        /// </summary>
        public bool CheckCancelWaitUserCount(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Null gives false, an err_cd, table_no or wait_user_cnt mismatch false, a wait_list_on
        /// mismatch true, and a full match true.
        /// </summary>
        public bool CheckCancelWaitOnFlag(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// True only when err_cd matches and the first mismatch is table_no or wait_list_on; null,
        /// an err_cd mismatch, a wait_user_cnt mismatch and a full match all give false.
        /// </summary>
        public bool CheckCancelWaitTailTrue(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// False only when err_cd differs; null and every other outcome give true.
        /// </summary>
        public bool CheckCancelWaitNullOrCount(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Null or a first mismatch in table_no gives false; every other case, a full match
        /// included, gives true.
        /// </summary>
        public bool CheckCancelWaitCountOr(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (false);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Same outcomes as CheckCancelWaitNullTrue.
        /// </summary>
        public bool CheckCancelWaitListOn(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.err_cd != other.err_cd) {
                return (true);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (false);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Same outcomes as CheckCancelWaitTailTrue: null gives false, and the result is true only
        /// when table_no or wait_list_on is the first mismatch.
        /// </summary>
        public bool CheckCancelWaitNullAndFlag(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.err_cd != other.err_cd) {
                return (false);
            }
            if (this.table_no != other.table_no) {
                return (true);
            }
            if (this.wait_list_on != other.wait_list_on) {
                return (true);
            }
            if (this.wait_user_cnt != other.wait_user_cnt) {
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// Writes err_cd, table_no, wait_list_on as a bool, then wait_user_cnt; ReadContent reads
        /// them back in exactly this order.
        /// </summary>
        public override bool WriteContent(ArrayList bout)
        {
            if (!write_int(bout, (int)this.err_cd)) {
                return false;
            }
            if (!write_int(bout, this.table_no)) {
                return false;
            }
            if (!write_bool(bout, this.wait_list_on)) {
                return false;
            }
            if (!write_int(bout, this.wait_user_cnt)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the four fields in WriteContent's order, advancing idx each time. A false from any
        /// read stops decoding, and the fields read before it keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int idx)
        {
            // err_cd is read with read_int, matching the int that WriteContent emits for it.
            if (!read_int(ref this.err_cd, bin, ref idx)) {
                return false;
            }
            if (!read_int(ref this.table_no, bin, ref idx)) {
                return false;
            }
            if (!read_bool(ref this.wait_list_on, bin, ref idx)) {
                return false;
            }
            if (!read_int(ref this.wait_user_cnt, bin, ref idx)) {
                return false;
            }
            // Rejects a cursor past the buffer end; an idx equal to bin.Length passes.
            if (bin.Length < idx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tags the instance as a response and registers the cancel-response id.
        /// </summary>
        public P_Club_RG_Detail_Wait_List_Cancel_RES()
        {
            _pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_RG_Detail_Wait_List_Cancel_RES);
        }
    }
    #endregion P_Club_RG_Detail_Wait_List_Cancel_RES
#endregion RG_Detail

#region Lobby_Jackpot
	#region P_Club_Lobby_Jackpot_Start_REQ
	/// <summary>
	/// Request holding view_uid and a list of PokerPackets2.P_Club_Union entries; its comparison
	/// methods look only at view_uid and never at club_union_list.
	/// </summary>
	[System.Serializable]
    public class P_Club_Lobby_Jackpot_Start_REQ : pk_encoder
    {
        /// <summary>
        /// Serialized first, as an int, in both directions.
        /// </summary>
        public Int32 view_uid;
        /// <summary>
        /// Serialized after view_uid through the generic list helpers; the constructor sets it to
        /// an empty list.
        /// </summary>
        public System.Collections.Generic.List<PokerPackets2.P_Club_Union> club_union_list;
        /// <summary>
        /// Equality on view_uid: false for null or a different uid, true when they match.
        /// </summary>
        public bool CheckJackpotUidMatchFalse(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// False only when other exists with a different view_uid; a null other or a matching uid
        /// gives true.
        /// </summary>
        public bool CheckJackpotUidDiffers(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Same equality test as CheckJackpotUidMatchFalse.
        /// </summary>
        public bool CheckJackpotUidStrict(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// True only for a null other; any non-null other gives false.
        /// </summary>
        public bool CheckJackpotNullTrue(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (false);
        }
        /// <summary>
        /// Same equality test as CheckJackpotUidMatchFalse.
        /// </summary>
        public bool CheckJackpotNullFalse(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Same outcomes as CheckJackpotUidDiffers: true for null or a matching uid.
        /// </summary>
        public bool CheckJackpotNullOrSame(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Reads view_uid, then the union list through read_list, then applies the same
        /// past-the-end cursor check as the other packets.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int idx)
        {
			if ( !read_int(ref this.view_uid, bin, ref idx) ) { return false; }
			// read_list takes the field by ref, with the element type given as a type argument.
			if ( !read_list<PokerPackets2.P_Club_Union>(ref this.club_union_list, bin, ref idx) ) { return false; }
			if (bin.Length < idx)  {
				return false;
			}
            return true;
        }
        /// <summary>
        /// Writes view_uid and then the list, the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList bout)
        {
			if ( !write_int(bout, this.view_uid) ) { return false; }
			if ( !write_list<PokerPackets2.P_Club_Union>(bout, this.club_union_list) ) { return false; }
            return (true);
        }
        /// <summary>
        /// Equality on view_uid again, with the same outcome as CheckJackpotUidMatchFalse.
        /// </summary>
        public bool CheckJackpotUidSame(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Compares view_uid only: two requests with the same uid but different club_union_list
        /// contents return true.
        /// </summary>
        public bool CheckJackpotFullMatch(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// True only when other exists and its view_uid differs, e.g. 10 against 11; null and equal
        /// both give false.
        /// </summary>
        public bool CheckJackpotUidTrue(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Both non-null branches return true, so only a null other gives false.
        /// </summary>
        public bool CheckJackpotUidOr(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (false);
            }
            if (this.view_uid != other.view_uid) {
                return (true);
            }
            return (true);
        }
        /// <summary>
        /// Same outcomes as CheckJackpotNullOrSame.
        /// </summary>
        public bool CheckJackpotUidNullTrue(ref ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ other, bool force = false) {
            if (other == null) {
                return (true);
            }
            if (this.view_uid != other.view_uid) {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Tags the packet as a request, registers its id, and creates an empty club_union_list, so
        /// an instance built without adding unions still has a list to write.
        /// </summary>
        public P_Club_Lobby_Jackpot_Start_REQ()
        {
            _pk_type = _e_packet_type.Req;
            this.set(ClubPackets3.Club_Lobby_Jackpot_Start_REQ);
            // Without this line the field would stay null until read_list or a caller assigns it.
            this.club_union_list = new System.Collections.Generic.List<PokerPackets2.P_Club_Union>();
        }
    }
	#endregion P_Club_Lobby_Jackpot_Start_REQ
#endregion Lobby_Jackpot

}
