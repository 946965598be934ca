/*
 * Encodes and decodes club data and club option packets. Each class derives from
 * tortenia.pk_encoder: WriteContent appends fields to an ArrayList send buffer in a fixed order,
 * and ReadContent reads the same fields from a byte array, advancing start_pos as it goes. The two
 * must keep identical field order and widths, because the peer decodes by position alone. The
 * constructors set _pk_type to Req or Res and pass the packet's identifier to set. The comparison
 * methods walk the fields in declaration order and return at the first mismatch, so only the
 * earliest differing field decides the result.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class ClubPackets2
{
    public partial class P_Club_Data_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Stops at the first write helper that returns false and reports false; nothing already
        /// appended is removed here. Returns true only after all 30 fields are written.
        /// </summary>
        public override bool WriteContent(ArrayList sendbuffer)
        {
            // union_no and the union flag lead the layout, ahead of clubNo. Moving any write in
            // this sequence shifts the offset of every later field for the reader.
            if (!write_int(sendbuffer, union_no)) return false;
            if (!write_bool(sendbuffer, IsCanMakeUnionGame)) return false;

            if (!write_int(sendbuffer, clubNo)) return false;
            if (!write_int(sendbuffer, my_club_no)) return false;
            if (!write_int(sendbuffer, auto_start_player_cnt)) return false;
            // expire_time goes through write_time rather than write_int, so its width and encoding
            // are whatever the tortenia time format uses.
            if (!write_time(sendbuffer, expire_time)) return false;
            if (!write_bool(sendbuffer, authorized_buyin_on)) return false;
            if (!write_bool(sendbuffer, authorized_buyin_waiting_approve)) return false;
            if (!write_bool(sendbuffer, restrict_gps)) return false;
            if (!write_bool(sendbuffer, restrict_ip)) return false;
            if (!write_bool(sendbuffer, restrict_device)) return false;
            if (!write_bool(sendbuffer, restrict_chat)) return false;
            if (!write_int(sendbuffer, restrict_vpip_bps)) return false;
            if (!write_int(sendbuffer, restrict_vpip_hand)) return false;
            if (!write_bool(sendbuffer, not_sitdown_by_vpip)) return false;
            if (!write_bool(sendbuffer, anonymouse)) return false;
            if (!write_bool(sendbuffer, rit_yn)) return false;
            if (!write_bool(sendbuffer, aii_yn)) return false;
            if (!write_int(sendbuffer, game_length_minute)) return false;
            if (!write_bool(sendbuffer, straddle_yn)) return false;
            if (!write_bool(sendbuffer, double_board_yn)) return false;
            // bomb_pot_ty is narrowed to one byte with an explicit cast. In an unchecked context a
            // value above 255 keeps only its low 8 bits.
            if (!write_byte(sendbuffer, (byte)bomb_pot_ty)) return false;
            if (!write_byte(sendbuffer, bomb_pot_ante_multiple_of_bb)) return false;
            if (!write_bool(sendbuffer, bomb_pot_invoke_ty_hand)) return false;
            // The invoke value travels as an unsigned short, so what reaches the wire lies between
            // 0 and 65535.
            if (!write_ushort(sendbuffer, bomb_pot_invoke_value)) return false;
            if (!write_bool(sendbuffer, jackpot_yn)) return false;
            if (!write_bool(sendbuffer, call_time_yn)) return false;
            if (!write_int(sendbuffer, call_time_profit_trigger)) return false;
            if (!write_bool(sendbuffer, call_time_release_trigger_ty_hand)) return false;
            if (!write_int(sendbuffer, call_time_release_trigger_value)) return false;
            return true;
        }

        /// <summary>
        /// Checks the same 30 fields in the same order as WriteContent and returns true only when
        /// every one matches. other is taken by ref but never reassigned.
        /// </summary>
        public bool IsSameAs(ref P_Club_Data_INFO other, bool IsExceptNull = false)
        {
            // A null other is never considered equal.
            if (other == null) return false;
            if (union_no != other.union_no) return false;
            if (IsCanMakeUnionGame != other.IsCanMakeUnionGame) return false;
            if (clubNo != other.clubNo) return false;
            if (my_club_no != other.my_club_no) return false;
            if (auto_start_player_cnt != other.auto_start_player_cnt) return false;
            if (expire_time != other.expire_time) return false;
            if (authorized_buyin_on != other.authorized_buyin_on) return false;
            if (authorized_buyin_waiting_approve != other.authorized_buyin_waiting_approve) return false;
            if (restrict_gps != other.restrict_gps) return false;
            if (restrict_ip != other.restrict_ip) return false;
            if (restrict_device != other.restrict_device) return false;
            if (restrict_chat != other.restrict_chat) return false;
            if (restrict_vpip_bps != other.restrict_vpip_bps) return false;
            if (restrict_vpip_hand != other.restrict_vpip_hand) return false;
            if (not_sitdown_by_vpip != other.not_sitdown_by_vpip) return false;
            if (anonymouse != other.anonymouse) return false;
            if (rit_yn != other.rit_yn) return false;
            if (aii_yn != other.aii_yn) return false;
            if (game_length_minute != other.game_length_minute) return false;
            if (straddle_yn != other.straddle_yn) return false;
            if (double_board_yn != other.double_board_yn) return false;
            if (bomb_pot_ty != other.bomb_pot_ty) return false;
            if (bomb_pot_ante_multiple_of_bb != other.bomb_pot_ante_multiple_of_bb) return false;
            if (bomb_pot_invoke_ty_hand != other.bomb_pot_invoke_ty_hand) return false;
            if (bomb_pot_invoke_value != other.bomb_pot_invoke_value) return false;
            if (jackpot_yn != other.jackpot_yn) return false;
            if (call_time_yn != other.call_time_yn) return false;
            if (call_time_profit_trigger != other.call_time_profit_trigger) return false;
            if (call_time_release_trigger_ty_hand != other.call_time_release_trigger_ty_hand) return false;
            if (call_time_release_trigger_value != other.call_time_release_trigger_value) return false;
            return true;
        }
    }

    /// <summary>
    /// A request with no payload: the packet type and identifier set in the constructor are all it
    /// carries.
    /// </summary>
    [System.Serializable]
    public class P_Club_Option_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Appends nothing and always succeeds.
        /// </summary>
        public override bool WriteContent(ArrayList sendbuffer)
        {
            return true;
        }

        /// <summary>
        /// Consumes no bytes, so start_pos is left unchanged and the call succeeds on any buffer.
        /// </summary>
        public override bool ReadContent(byte[] inbuffer, ref int start_pos)
        {
            return true;
        }

        /// <summary>
        /// Ignores other entirely, including null, and always reports a match. The next three
        /// methods likewise return constants that do not depend on other.
        /// </summary>
        public bool IsSameAs(ref P_Club_Option_REQ other, bool IsExceptNull = false)
        {
            return true;
        }

        public bool IsNotSameAs(ref P_Club_Option_REQ other, bool IsExceptNull = false)
        {
            return false;
        }

        public bool AlwaysMatches(ref P_Club_Option_REQ other, bool IsExceptNull = false)
        {
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and passes Club_Option_REQ to the base class's set.
        /// </summary>
        public P_Club_Option_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Option_REQ);
        }

        public bool AlwaysDiffers(ref P_Club_Option_REQ other, bool IsExceptNull = false)
        {
            return false;
        }

        public bool MatchesOption(ref P_Club_Option_REQ other, bool IsExceptNull = false)
        {
            return true;
        }
    }

    [System.Serializable]
    public class P_Club_Option_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Layout on the wire: err_cd as an int, then authorized_buyin as a bool, then the two
        /// extension counters as single bytes, 0 to 255 each.
        /// </summary>
        public ErrorCode err_cd;
        public Boolean authorized_buyin;
        public Byte auto_extension_remain_cnt;
        public Byte auto_extension_max_cnt;

        /// <summary>
        /// Null gives false, and a differing err_cd gives true. With err_cd equal, a differing
        /// authorized_buyin gives false and a differing remaining count gives true. Any other case,
        /// including full equality, gives false. Example: equal err_cd and buyin, remain 2 against
        /// 3, gives true.
        /// </summary>
        public bool CheckErrorAndCounts(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return true;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return false;
            return false;
        }

        public P_Club_Option_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Option_RES);
        }

        /// <summary>
        /// Returns true only when err_cd matches and authorized_buyin differs. Every other outcome,
        /// including null, equal objects and a count-only difference, is false.
        /// </summary>
        public bool CheckErrorFirst(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return false;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return false;
            return false;
        }

        /// <summary>
        /// Reads fields in exactly the order WriteContent writes them, each read advancing
        /// start_pos. It fails on the first read that reports false, leaving the fields read so far
        /// already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] inbuffer, ref int start_pos)
        {
            // read_int fills err_cd directly, so the error code arrives as a four-byte int just as
            // WriteContent's cast sends it.
            if (!read_int(ref err_cd, inbuffer, ref start_pos)) return false;
            if (!read_bool(ref authorized_buyin, inbuffer, ref start_pos)) return false;
            if (!read_byte(ref auto_extension_remain_cnt, inbuffer, ref start_pos)) return false;
            if (!read_byte(ref auto_extension_max_cnt, inbuffer, ref start_pos)) return false;
            // A final guard rejects the packet when start_pos has moved past the buffer's end
            // after the four reads.
            if (inbuffer.Length < start_pos) return false;
            return true;
        }

        /// <summary>
        /// Null or a differing err_cd gives false. Otherwise the result is true when any of the
        /// three remaining fields differs, and false when all four fields are equal.
        /// </summary>
        public bool CheckAnyDifference(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return true;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return true;
            return false;
        }

        /// <summary>
        /// Null gives false, and a differing err_cd gives true. With err_cd equal, a differing
        /// buyin flag gives false, a differing remaining count gives true, a differing max count
        /// gives false, and full equality gives true.
        /// </summary>
        public bool CheckErrorAndBuyin(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return true;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return false;
            return true;
        }

        /// <summary>
        /// err_cd is cast to int so its enum value is written with write_int. The order here must
        /// mirror ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList sendbuffer)
        {
            if (!write_int(sendbuffer, (int)err_cd)) return false;
            if (!write_bool(sendbuffer, authorized_buyin)) return false;
            if (!write_byte(sendbuffer, auto_extension_remain_cnt)) return false;
            if (!write_byte(sendbuffer, auto_extension_max_cnt)) return false;
            return true;
        }

        /// <summary>
        /// Returns false only for a null other or when err_cd matches and authorized_buyin differs.
        /// Every other case returns true, so the two count comparisons never change the outcome.
        /// </summary>
        public bool CheckMaxCount(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return true;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return true;
            return true;
        }

        /// <summary>
        /// Null gives true, and a differing err_cd gives false. With err_cd equal, a differing
        /// buyin gives true, and with buyin also equal, a differing remaining count gives false.
        /// Everything else, including equality, gives true.
        /// </summary>
        public bool CheckNullAsTrue(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return false;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return true;
            return true;
        }

        /// <summary>
        /// Null gives true. A first difference in err_cd, authorized_buyin or the max count gives
        /// false, while a first difference in the remaining count, or full equality, gives true.
        /// </summary>
        public bool CheckRemainingCount(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return true;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return false;
            return true;
        }

        /// <summary>
        /// Plain field-by-field equality over all four fields; a null other is unequal.
        /// </summary>
        public bool IsSameAs(ref P_Club_Option_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_remain_cnt != other.auto_extension_remain_cnt) return false;
            if (auto_extension_max_cnt != other.auto_extension_max_cnt) return false;
            return true;
        }
    }

    /**
     * club-option-change
     */
    [System.Serializable]
    public class P_Club_Option_Change_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Layout on the wire: four bools (table_disband, authorized_buyin_update,
        /// authorized_buyin, auto_extension_update), then auto_extension_cnt as one byte, then
        /// extend_duration_add_minute as an unsigned short of 0 to 65535.
        /// </summary>
        public bool table_disband;
        public bool authorized_buyin_update;
        public bool authorized_buyin;
        public bool auto_extension_update;
        public byte auto_extension_cnt;
        public UInt16 extend_duration_add_minute;

        /// <summary>
        /// Writes the six fields in declaration order and stops with false at the first failing
        /// helper.
        /// </summary>
        public override bool WriteContent(ArrayList sendbuffer)
        {
            if (!write_bool(sendbuffer, table_disband)) return false;
            if (!write_bool(sendbuffer, authorized_buyin_update)) return false;
            if (!write_bool(sendbuffer, authorized_buyin)) return false;
            if (!write_bool(sendbuffer, auto_extension_update)) return false;
            if (!write_byte(sendbuffer, auto_extension_cnt)) return false;
            if (!write_ushort(sendbuffer, extend_duration_add_minute)) return false;
            return true;
        }

        /// <summary>
        /// Null gives true. With table_disband equal, a differing authorized_buyin_update gives
        /// true. Every other case gives false, including two identical requests.
        /// </summary>
        public bool HasSameAutoExtension(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }

        /// <summary>
        /// Null gives true. With table_disband equal, the result is true when
        /// authorized_buyin_update or authorized_buyin is the first field to differ. Otherwise,
        /// including equality, it is false.
        /// </summary>
        public bool HasSameBuyinFlags(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return true;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }

        /// <summary>
        /// Null gives true and full equality gives true. With the disband and update flags equal, a
        /// differing authorized_buyin gives true. A first difference in any other field gives
        /// false.
        /// </summary>
        public bool HasSameDuration(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return true;
        }

        /// <summary>
        /// Returns true for null, for a differing table_disband, or for full equality. If
        /// table_disband matches, any later difference gives false.
        /// </summary>
        public bool HasSameDisband(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return true;
        }

        /// <summary>
        /// True only when all six fields match; a null other gives false.
        /// </summary>
        public bool IsSameAs(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return true;
        }

        /// <summary>
        /// Null gives false, as does a first difference in table_disband or
        /// authorized_buyin_update. When those two match, any difference among the last four fields
        /// gives true, and full equality gives false.
        /// </summary>
        public bool DiffersInAllFields(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return false;
        }

        /// <summary>
        /// Null gives false. A first difference in table_disband, either buyin flag or
        /// auto_extension_cnt gives true. A first difference in auto_extension_update or the
        /// duration gives false, and so does equality.
        /// </summary>
        public bool HasSameAutoCount(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return true;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }

        /// <summary>
        /// Null gives false. A first difference in table_disband, authorized_buyin,
        /// auto_extension_update or auto_extension_cnt gives true. A first difference in
        /// authorized_buyin_update or the duration gives false, and so does equality.
        /// </summary>
        public bool HasSameBuyinOnly(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }

        /// <summary>
        /// Null gives true. The result is false only when table_disband matches and the first
        /// difference lies in authorized_buyin_update, authorized_buyin or auto_extension_update.
        /// Any other outcome, including equality, is true.
        /// </summary>
        public bool HasSameDisbandOnly(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return true;
        }

        /// <summary>
        /// Null gives false. A first difference in authorized_buyin_update, auto_extension_update
        /// or auto_extension_cnt gives true. A first difference in table_disband, authorized_buyin
        /// or the duration gives false, and so does equality.
        /// </summary>
        public bool HasSameBuyinUpdate(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }

        /// <summary>
        /// Follows the same decision sequence as DiffersInAllFields: true only when the disband and
        /// update flags match and one of the last four fields differs.
        /// </summary>
        public bool DiffersInBuyin(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return false;
        }

        /// <summary>
        /// Reads the six fields in the same order and widths WriteContent uses, each call advancing
        /// start_pos. A failed read leaves the earlier fields already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] inbuffer, ref int start_pos)
        {
            if (!read_bool(ref table_disband, inbuffer, ref start_pos)) return false;
            if (!read_bool(ref authorized_buyin_update, inbuffer, ref start_pos)) return false;
            if (!read_bool(ref authorized_buyin, inbuffer, ref start_pos)) return false;
            if (!read_bool(ref auto_extension_update, inbuffer, ref start_pos)) return false;
            if (!read_byte(ref auto_extension_cnt, inbuffer, ref start_pos)) return false;
            if (!read_ushort(ref extend_duration_add_minute, inbuffer, ref start_pos)) return false;
            // Rejects the packet if start_pos ends up beyond the buffer length after the reads.
            if (inbuffer.Length < start_pos) return false;
            return true;
        }

        /// <summary>
        /// Null gives true. A first difference in authorized_buyin_update, authorized_buyin or the
        /// duration gives false. A first difference in the other fields gives true, and so does
        /// full equality.
        /// </summary>
        public bool HasSameBuyinState(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return true;
        }

        /// <summary>
        /// Null gives true. A first difference in authorized_buyin_update gives false, and equality
        /// gives false. A first difference in any other field gives true.
        /// </summary>
        public bool DiffersInBuyinUpdate(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return true;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return false;
        }

        /// <summary>
        /// Same decision sequence as DiffersInAllFields and DiffersInBuyin.
        /// </summary>
        public bool DiffersInExtension(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return true;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return false;
        }

        /// <summary>
        /// Marks the packet as a request and passes Club_Option_Change_REQ to the base class's set.
        /// </summary>
        public P_Club_Option_Change_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Option_Change_REQ);
        }

        /// <summary>
        /// Null gives false. The result is true when the first difference is table_disband or
        /// auto_extension_cnt, and false for a first difference elsewhere or for equality.
        /// </summary>
        public bool HasSameCountOnly(ref P_Club_Option_Change_REQ other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return true;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return false;
        }
    }

    /**
     * club-option-change
     */
    [System.Serializable]
    public partial class P_Club_Option_Change_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Carries err_cd followed by the same six option fields as the change request.
        /// </summary>
        public ErrorCode err_cd;
        public bool table_disband;
        public bool authorized_buyin_update;
        public bool authorized_buyin;
        public bool auto_extension_update;
        public Byte auto_extension_cnt;
        public UInt16 extend_duration_add_minute;

        /// <summary>
        /// Full equality over err_cd and all six option fields; null gives false.
        /// </summary>
        public bool IsSameAs2(ref P_Club_Option_Change_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (table_disband != other.table_disband) return false;
            if (authorized_buyin_update != other.authorized_buyin_update) return false;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return false;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return false;
            return true;
        }

        /// <summary>
        /// Null or a differing err_cd gives false, and so does equality. With err_cd equal, a first
        /// difference in table_disband, authorized_buyin_update, auto_extension_update or the
        /// duration gives true, and one in authorized_buyin or auto_extension_cnt gives false.
        /// </summary>
        public bool CheckDisbandAndBuyin(ref P_Club_Option_Change_RES other, bool IsExceptNull = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (table_disband != other.table_disband) return true;
            if (authorized_buyin_update != other.authorized_buyin_update) return true;
            if (authorized_buyin != other.authorized_buyin) return false;
            if (auto_extension_update != other.auto_extension_update) return true;
            if (auto_extension_cnt != other.auto_extension_cnt) return false;
            if (extend_duration_add_minute != other.extend_duration_add_minute) return true;
            return false;
        }
    }
}
