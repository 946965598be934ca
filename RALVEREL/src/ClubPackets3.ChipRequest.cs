/*
 * Defines the packets for a club chip request exchange: a list response with one page of request
 * entries, a chip request and its response, a notification, and an approval request. Each class
 * sets its packet kind and identifier in its constructor. Each writes its fields through the
 * pk_encoder helpers in WriteContent, and the classes that define ReadContent parse them back in
 * the same order, so that order is the byte layout. Reading stops at the first helper that fails
 * and then rejects a position past the buffer end. The remaining methods compare a packet with
 * another of the same type field by field, returning on the first differing field with a result
 * fixed for that field.
 */
using tortenia;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class ClubPackets3
{

    public partial class P_Club_Chip_Request_List_RES : pk_encoder
    {
        /// <summary>
        /// Marks the packet as a response and passes its own identifier to set, the same pairing
        /// every class here makes with its own identifier.
        /// </summary>
        public P_Club_Chip_Request_List_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Chip_Request_List_RES);
            // data_list starts as an empty list, so a newly built packet holds zero entries rather
            // than null until ReadContent fills it.
            data_list = new List<ClubPackets._s_club_chip_request_data>();
        }
        /// <summary>
        /// Consumes fields in exactly the order WriteContent emits them, advancing readPos through
        /// listBuffer; changing the order on one side only shifts every later field. Returns false
        /// at the first helper that fails, without trying later fields.
        /// </summary>
        public override bool ReadContent(byte[] listBuffer, ref int readPos)
        {
            // The error code travels as a plain int and is read back into the ErrorCode2 enum,
            // so both sides must agree on the numeric values of that enum.
            if (read_int<ErrorCode2>(ref err_cd, listBuffer, ref readPos) == false) return false;
            // club_no, s_idx, page_size and total_cnt follow as four consecutive ints, matching
            // the four write_int calls in WriteContent.
            if (read_int<int>(ref club_no, listBuffer, ref readPos) == false) return false;
            if (read_int<int>(ref s_idx, listBuffer, ref readPos) == false) return false;
            if (read_int<int>(ref page_size, listBuffer, ref readPos) == false) return false;
            if (read_int<int>(ref total_cnt, listBuffer, ref readPos) == false) return false;
            // Both balances are read as longs to match write_long on the writing side, so amounts
            // beyond int range survive the round trip.
            if (read_long(ref club_balance, listBuffer, ref readPos) == false) return false;
            if (read_long(ref total_request_balance, listBuffer, ref readPos) == false) return false;
            if (read_int<int>(ref last_chip_request_idx, listBuffer, ref readPos) == false) return false;
            // time_zone_minute is a short on the wire; using a different width here than
            // write_short in WriteContent would misalign is_auto_rejected and the list.
            if (read_short(ref time_zone_minute, listBuffer, ref readPos) == false) return false;
            if (read_bool(ref is_auto_rejected, listBuffer, ref readPos) == false) return false;
            // The request entries come last, after is_auto_rejected, mirroring the final
            // write_list call.
            if (read_list<ClubPackets._s_club_chip_request_data>(ref data_list, listBuffer, ref readPos) == false) return false;
            // Rejects the packet if the reads left readPos beyond listBuffer.Length; readPos equal
            // to the length means the content ended exactly at the buffer end and is accepted.
            if (listBuffer.Length < readPos) return false;
            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and the ten scalar fields from err_cd through
        /// is_auto_rejected are all equal; data_list is not compared, so differing entries never
        /// change the result.
        /// </summary>
        public bool IsIdenticalTo(ref P_Club_Chip_Request_List_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (club_balance != other.club_balance) return false;
            if (total_request_balance != other.total_request_balance) return false;
            if (last_chip_request_idx != other.last_chip_request_idx) return false;
            if (time_zone_minute != other.time_zone_minute) return false;
            if (is_auto_rejected != other.is_auto_rejected) return false;
            return true;
        }
        /// <summary>
        /// Returns on the first differing field in declaration order: err_cd, total_cnt,
        /// club_balance or time_zone_minute gives true; club_no, s_idx, page_size,
        /// total_request_balance or last_chip_request_idx gives false. Null, all equal, or a
        /// difference only in is_auto_rejected or data_list gives false. Example: equal club_no
        /// with different total_cnt returns true, but different club_no returns false even when
        /// total_cnt also differs, because club_no is checked first.
        /// </summary>
        public bool IsChangedFromPrevious(ref P_Club_Chip_Request_List_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (club_balance != other.club_balance) return true;
            if (total_request_balance != other.total_request_balance) return false;
            if (last_chip_request_idx != other.last_chip_request_idx) return false;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// Appends the fields in the order ReadContent consumes them and returns false at the first
        /// helper that fails, without writing later fields.
        /// </summary>
        public override bool WriteContent(ArrayList listBuffer)
        {
            // The enum is cast to int so it takes the same width that read_int<ErrorCode2>
            // expects on the reading side.
            if (write_int(listBuffer, (int)err_cd) == false) return false;
            if (write_int(listBuffer, club_no) == false) return false;
            if (write_int(listBuffer, s_idx) == false) return false;
            if (write_int(listBuffer, page_size) == false) return false;
            if (write_int(listBuffer, total_cnt) == false) return false;
            // Balances go out as longs, matching read_long on the reading side.
            if (write_long(listBuffer, club_balance) == false) return false;
            if (write_long(listBuffer, total_request_balance) == false) return false;
            if (write_int(listBuffer, last_chip_request_idx) == false) return false;
            if (write_short(listBuffer, time_zone_minute) == false) return false;
            if (write_bool(listBuffer, is_auto_rejected) == false) return false;
            // The entry list is written last, matching read_list at the end of ReadContent.
            if (write_list<ClubPackets._s_club_chip_request_data>(listBuffer, data_list) == false) return false;
            return true;
        }
        /// <summary>
        /// First differing field decides: err_cd, club_no, s_idx, page_size, total_cnt or
        /// total_request_balance gives true; club_balance, last_chip_request_idx or
        /// time_zone_minute gives false. Null or all equal gives false, and is_auto_rejected is not
        /// checked. Because club_balance is checked before total_request_balance, differing in both
        /// returns false.
        /// </summary>
        public bool HasListChanges(ref P_Club_Chip_Request_List_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            if (club_balance != other.club_balance) return false;
            if (total_request_balance != other.total_request_balance) return true;
            if (last_chip_request_idx != other.last_chip_request_idx) return false;
            if (time_zone_minute != other.time_zone_minute) return false;
            return false;
        }
        /// <summary>
        /// Returns false for null or when err_cd, club_no, s_idx or page_size is the first
        /// difference. Returns true when the first difference is total_cnt, club_balance or
        /// total_request_balance. A later difference, or none, gives false.
        /// </summary>
        public bool IsSameListState(ref P_Club_Chip_Request_List_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (club_balance != other.club_balance) return true;
            if (total_request_balance != other.total_request_balance) return true;
            if (last_chip_request_idx != other.last_chip_request_idx) return false;
            if (time_zone_minute != other.time_zone_minute) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. A first difference in err_cd, club_no, club_balance,
        /// last_chip_request_idx or is_auto_rejected gives true. A first difference in s_idx,
        /// page_size, total_cnt, total_request_balance or time_zone_minute gives false, as does all
        /// equal. Example: a difference only in is_auto_rejected returns true, but also differing
        /// in s_idx returns false.
        /// </summary>
        public bool IsListDifferent(ref P_Club_Chip_Request_List_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (club_balance != other.club_balance) return true;
            if (total_request_balance != other.total_request_balance) return false;
            if (last_chip_request_idx != other.last_chip_request_idx) return true;
            if (time_zone_minute != other.time_zone_minute) return false;
            if (is_auto_rejected != other.is_auto_rejected) return true;
            return false;
        }
    }

    /// <summary>
    /// Chip request sent by the client; club_no, req_ty and req_balance are its whole content,
    /// written and read in that order.
    /// </summary>
    [System.Serializable]
    public class P_Club_Chip_Request_REQ : pk_encoder
    {
        public int club_no;
        /// <summary>
        /// Carried as a single byte on the wire, so PaymentType values must fit in 0..255 for the
        /// byte cast in WriteContent and read_byte in ReadContent to agree.
        /// </summary>
        public PaymentType req_ty;
        public System.Int64 req_balance;
        /// <summary>
        /// Marks the packet as a request and registers its identifier through set.
        /// </summary>
        public P_Club_Chip_Request_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Chip_Request_REQ);
        }
        /// <summary>
        /// Null gives false. Otherwise the result is false only when club_no matches and req_ty
        /// differs; every other case, including all equal, gives true.
        /// </summary>
        public bool HasClubChange(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. A differing club_no gives false. Otherwise a differing req_ty gives
        /// true, and a differing req_balance alone gives false. All equal gives true.
        /// </summary>
        public bool MatchesRequestType(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. A differing club_no gives false. Every other case gives true, so for a
        /// non-null other the result is just whether club_no matches.
        /// </summary>
        public bool CompareClubAndType(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// True exactly when other is non-null and club_no or req_ty differs; req_balance never
        /// affects the result.
        /// </summary>
        public bool IsNeverEqual(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return false;
        }
        /// <summary>
        /// Null gives false. A differing club_no gives true. With the same club, a differing req_ty
        /// or req_balance gives false. All equal gives true.
        /// </summary>
        public bool HasBalanceChange(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. A differing club_no gives true. With the same club, a differing req_ty
        /// gives false, and a differing req_balance alone gives true. All equal gives false.
        /// </summary>
        public bool IsRequestChanged(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return false;
        }
        /// <summary>
        /// False only when other is non-null, club_no and req_ty match, and req_balance differs.
        /// Null and every other case give true.
        /// </summary>
        public bool MatchesBalance(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Gives the same answer as HasClubChange for every input: false for null or for the same
        /// club with a different req_ty, true otherwise.
        /// </summary>
        public bool IsTypeChanged(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Reads an int club number, a one-byte payment type and a long amount, the order
        /// WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] listBuffer, ref int readPos)
        {
            if (read_int<int>(ref club_no, listBuffer, ref readPos) == false) return false;
            if (read_byte(ref req_ty, listBuffer, ref readPos) == false) return false;
            if (read_long(ref req_balance, listBuffer, ref readPos) == false) return false;
            // Rejects a read position that ran past the end of listBuffer.
            if (listBuffer.Length < readPos) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. A differing club_no gives false. Otherwise a difference in req_ty or
        /// req_balance gives true. All equal gives false.
        /// </summary>
        public bool IsClubChanged(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. A differing club_no or req_ty gives true. With both matching, a
        /// differing req_balance gives false. All equal gives true.
        /// </summary>
        public bool HasSameBalance(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// True only for a non-null other whose three fields all match.
        /// </summary>
        public bool IsIdenticalTo(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// The payment type is narrowed to a byte so it occupies the single byte that read_byte
        /// consumes.
        /// </summary>
        public override bool WriteContent(ArrayList listBuffer)
        {
            if (write_int(listBuffer, club_no) == false) return false;
            if (write_byte(listBuffer, (byte)req_ty) == false) return false;
            if (write_long(listBuffer, req_balance) == false) return false;
            return true;
        }
        /// <summary>
        /// Null or a differing club_no gives true. With the same club, a differing req_ty or
        /// req_balance gives false. All equal gives true.
        /// </summary>
        public bool IsAmountUnchanged(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Same field checks as IsIdenticalTo, but null gives true instead of false.
        /// </summary>
        public bool IsEquivalentTo(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// True exactly when other is non-null and club_no matches; req_ty and req_balance never
        /// change the result.
        /// </summary>
        public bool DiffersOnRequestType(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Null or a differing club_no gives false. With the same club, a differing req_ty gives
        /// true. With club and type matching, a differing req_balance gives false. All equal gives
        /// true.
        /// </summary>
        public bool MatchesClubNo(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Gives the same answer as DiffersOnRequestType for every input.
        /// </summary>
        public bool DiffersInClubOrType(ref P_Club_Chip_Request_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return true;
            return true;
        }
    }

    /// <summary>
    /// Response to the chip request: the request's three fields preceded by an error code, in that
    /// order on the wire.
    /// </summary>
    [System.Serializable]
    public class P_Club_Chip_Request_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public PaymentType req_ty;
        public System.Int64 req_balance;
        public P_Club_Chip_Request_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Chip_Request_RES);
        }
        /// <summary>
        /// Null gives true. A first difference in err_cd, req_ty or req_balance gives false. A
        /// first difference in club_no gives true. All equal gives true.
        /// </summary>
        public bool IsResultChanged(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// Null gives true. A first difference in err_cd or req_ty gives false. A first difference
        /// in club_no or req_balance gives true. All equal gives true. It differs from
        /// IsResultChanged only when req_balance is the first differing field.
        /// </summary>
        public bool MatchesResultCode(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Gives the same answer as MatchesResultCode for every input.
        /// </summary>
        public bool IsTypeDifferent(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Reads an int error code, an int club number, a one-byte type and a long amount,
        /// mirroring WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] listBuffer, ref int readPos)
        {
            if (read_int<ErrorCode2>(ref err_cd, listBuffer, ref readPos) == false) return false;
            if (read_int<int>(ref club_no, listBuffer, ref readPos) == false) return false;
            if (read_byte(ref req_ty, listBuffer, ref readPos) == false) return false;
            if (read_long(ref req_balance, listBuffer, ref readPos) == false) return false;
            if (listBuffer.Length < readPos) return false;
            return true;
        }
        /// <summary>
        /// Null gives false. A first difference in err_cd or req_ty gives true. A first difference
        /// in club_no or req_balance gives false. All equal gives true.
        /// </summary>
        public bool HasRequestChange(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        public override bool WriteContent(ArrayList listBuffer)
        {
            if (write_int(listBuffer, (int)err_cd) == false) return false;
            if (write_int(listBuffer, club_no) == false) return false;
            if (write_byte(listBuffer, (byte)req_ty) == false) return false;
            if (write_long(listBuffer, req_balance) == false) return false;
            return true;
        }
        /// <summary>
        /// True only for a non-null other with all four fields equal.
        /// </summary>
        public bool IsIdenticalResult(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return false;
            return true;
        }
        /// <summary>
        /// False only when other is non-null, err_cd matches and club_no differs; every other case
        /// gives true.
        /// </summary>
        public bool ResultDiffersOnClub(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            if (req_balance != other.req_balance) return true;
            return true;
        }
        /// <summary>
        /// Null gives true. A differing err_cd, club_no or req_ty gives false. Once those three
        /// match, the result is true whether or not req_balance differs.
        /// </summary>
        public bool IsFullyDifferent(ref P_Club_Chip_Request_RES other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            if (req_balance != other.req_balance) return true;
            return true;
        }
    }

    /// <summary>
    /// Notification packet tagged as Info, carrying a club number and a one-byte payment type.
    /// </summary>
    [System.Serializable]
    public class P_Club_Chip_Request_Noti_INFO : pk_encoder
    {
        public int club_no;
        public PaymentType req_ty;
        public P_Club_Chip_Request_Noti_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_Chip_Request_Noti_INFO);
        }
        /// <summary>
        /// True for null, or for the same club_no with a different req_ty; false otherwise.
        /// </summary>
        public bool NotifyMatchesType(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return false;
        }
        /// <summary>
        /// Returns true only when other is null; every non-null comparison gives false.
        /// </summary>
        public bool NotifyClubCheck(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            return false;
        }
        /// <summary>
        /// True exactly when other is non-null and club_no matches, whatever req_ty holds.
        /// </summary>
        public bool NotifyInfoChanged(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return true;
        }
        /// <summary>
        /// True only for a non-null other with both fields equal.
        /// </summary>
        public bool IsIdenticalInfo(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            return true;
        }
        /// <summary>
        /// Gives the same answer as NotifyInfoChanged for every input.
        /// </summary>
        public bool NotifyClubMatches(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return true;
        }
        /// <summary>
        /// Reads the int club number, then the one-byte type, then rejects a position past the
        /// buffer end.
        /// </summary>
        public override bool ReadContent(byte[] listBuffer, ref int readPos)
        {
            if (read_int<int>(ref club_no, listBuffer, ref readPos) == false) return false;
            if (read_byte(ref req_ty, listBuffer, ref readPos) == false) return false;
            if (listBuffer.Length < readPos) return false;
            return true;
        }
        /// <summary>
        /// True exactly when other is non-null and club_no differs; req_ty never affects the
        /// result.
        /// </summary>
        public bool NotifyNeverEqual(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            return false;
        }
        /// <summary>
        /// False only when other is non-null and club_no differs; null and every other case give
        /// true.
        /// </summary>
        public bool NotifyTypeUnchanged(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return true;
        }
        /// <summary>
        /// Gives the same answer as NotifyClubCheck: true only for null.
        /// </summary>
        public bool NotifyTypeCheck(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            return false;
        }
        /// <summary>
        /// Writes club_no as an int and req_ty as one byte, the order and widths ReadContent
        /// expects.
        /// </summary>
        public override bool WriteContent(ArrayList listBuffer)
        {
            if (write_int(listBuffer, club_no) == false) return false;
            if (write_byte(listBuffer, (byte)req_ty) == false) return false;
            return true;
        }
        /// <summary>
        /// True for null or when both fields match; false when either differs.
        /// </summary>
        public bool NotifySameState(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            return true;
        }
        /// <summary>
        /// True exactly when other is non-null and club_no or req_ty differs.
        /// </summary>
        public bool NotifyClubChanged(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return true;
            return false;
        }
        /// <summary>
        /// Null gives false. A differing club_no gives true. With the same club, a differing req_ty
        /// gives false. Both equal gives true.
        /// </summary>
        public bool NotifyTypeSame(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return false;
            return true;
        }
        /// <summary>
        /// Gives the same answer as NotifySameState for every input.
        /// </summary>
        public bool NotifyIdentical(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return false;
            return true;
        }
        /// <summary>
        /// True exactly when other is non-null, club_no matches and req_ty differs.
        /// </summary>
        public bool NotifyDiffers(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return false;
        }
        /// <summary>
        /// Returns true for every input, null included.
        /// </summary>
        public bool NotifyClubDiffers(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return true;
            if (club_no != other.club_no) return true;
            if (req_ty != other.req_ty) return true;
            return true;
        }
        /// <summary>
        /// Gives the same answer as NotifyDiffers for every input.
        /// </summary>
        public bool IsNotifyTypeChanged(ref P_Club_Chip_Request_Noti_INFO other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (req_ty != other.req_ty) return true;
            return false;
        }
    }

    [System.Serializable]
    public partial class P_Club_Chip_Request_Approve_REQ : pk_encoder
    {
        /// <summary>
        /// Fields are written in declaration order: club_no and chip_request_idx as ints,
        /// is_apply_all as a bool, approve_ty as one byte.
        /// </summary>
        public int club_no;
        public bool is_apply_all;
        public int chip_request_idx;
        public ReviewDecision approve_ty;
        /// <summary>
        /// Marks the packet as a request and registers its identifier through set.
        /// </summary>
        public P_Club_Chip_Request_Approve_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Chip_Request_Approve_REQ);
        }
        /// <summary>
        /// Null gives false. A differing club_no gives false. With the same club, a differing
        /// is_apply_all gives true. A first difference in chip_request_idx or approve_ty gives
        /// false. All equal gives true.
        /// </summary>
        public bool IsApprovalChanged(ref P_Club_Chip_Request_Approve_REQ other, bool flag = false)
        {
            if (ReferenceEquals(other, null)) return false;
            if (club_no != other.club_no) return false;
            if (is_apply_all != other.is_apply_all) return true;
            if (chip_request_idx != other.chip_request_idx) return false;
            if (approve_ty != other.approve_ty) return false;
            return true;
        }
        /// <summary>
        /// Stops with false at the first helper that fails, leaving later fields unwritten.
        /// </summary>
        public override bool WriteContent(ArrayList listBuffer)
        {
            if (write_int(listBuffer, club_no) == false) return false;
            if (write_bool(listBuffer, is_apply_all) == false) return false;
            if (write_int(listBuffer, chip_request_idx) == false) return false;
            // ReviewDecision is narrowed to a byte, so its values must fit in 0..255 to be carried
            // intact.
            if (write_byte(listBuffer, (byte)approve_ty) == false) return false;
            return true;
        }
    }
}
