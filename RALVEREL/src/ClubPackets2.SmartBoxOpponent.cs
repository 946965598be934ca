/*
 * Defines packet classes for a club protocol: a self-stats response, an opponent lookup request
 * and response, and a kick-out request, all derived from pk_encoder. The constructors shown set
 * the packet direction and type ID. WriteContent appends fields to an ArrayList in a fixed order,
 * and ReadContent consumes them from a byte buffer in that same order while advancing pos. Fields
 * carry no tags, so the write and read sequences must stay in step. The comparison helpers check
 * each serialized field and return false for a null target.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets2
{
    public partial class P_Profile_SmartBox_Self_Stats_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Marks the packet as a response and assigns its type ID before any field is encoded.
        /// </summary>
        public P_Profile_SmartBox_Self_Stats_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets2.Profile_SmartBox_Self_Stats_RES);
        }

        public override bool WriteContent(ArrayList ba)
        {
            // The enum is cast to int for writing and read back through read_int<ErrorCode>, so
            // both sides use the same integer width.
            if (!write_int(ba, (int)err_cd)) return false;
            if (!write_int(ba, acm_session_time)) return false;
            // The timestamp is encoded with the base class's time format, not as a plain int.
            if (!write_time(ba, session_start_dt)) return false;
            if (!write_int(ba, hand_cnt)) return false;
            if (!write_int(ba, showdown_cnt)) return false;
            if (!write_int(ba, won_cnt_of_showdown)) return false;
            if (!write_int(ba, won_cnt_of_noshowdown)) return false;
            if (!write_int(ba, remain_time_bank_time)) return false;
            if (!write_int(ba, remain_sitout_time)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buff, ref int pos)
        {
            if (!read_int<ErrorCode>(ref err_cd, buff, ref pos)) return false;
            if (!read_int<int>(ref acm_session_time, buff, ref pos)) return false;
            if (!read_time(ref session_start_dt, buff, ref pos)) return false;
            if (!read_int<int>(ref hand_cnt, buff, ref pos)) return false;
            if (!read_int<int>(ref showdown_cnt, buff, ref pos)) return false;
            if (!read_int<int>(ref won_cnt_of_showdown, buff, ref pos)) return false;
            if (!read_int<int>(ref won_cnt_of_noshowdown, buff, ref pos)) return false;
            if (!read_int<int>(ref remain_time_bank_time, buff, ref pos)) return false;
            if (!read_int<int>(ref remain_sitout_time, buff, ref pos)) return false;
            // A position past the buffer end after the last field counts as a failed read; a
            // buffer consumed exactly, with pos equal to Length, passes.
            if (buff.Length < pos) return false;
            return true;
        }

        /// <summary>
        /// Compares the same nine fields that are serialized, in wire order, stopping at the first
        /// mismatch.
        /// </summary>
        public bool IsIdenticalTo(ref P_Profile_SmartBox_Self_Stats_RES target, bool intervalCheck = false)
        {
            if (target == null) return false;
            if (err_cd != target.err_cd) return false;
            if (acm_session_time != target.acm_session_time) return false;
            if (session_start_dt != target.session_start_dt) return false;
            if (hand_cnt != target.hand_cnt) return false;
            if (showdown_cnt != target.showdown_cnt) return false;
            if (won_cnt_of_showdown != target.won_cnt_of_showdown) return false;
            if (won_cnt_of_noshowdown != target.won_cnt_of_noshowdown) return false;
            if (remain_time_bank_time != target.remain_time_bank_time) return false;
            if (remain_sitout_time != target.remain_sitout_time) return false;
            return true;
        }
    }

    [Serializable]
    public class P_Profile_SmartBox_Opponent_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The whole payload of this request, written as a single long.
        /// </summary>
        public long opponent_user_no;

        public P_Profile_SmartBox_Opponent_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets2.Profile_SmartBox_Opponent_REQ);
        }

        public override bool WriteContent(ArrayList ba)
        {
            if (!write_long(ba, opponent_user_no)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buff, ref int pos)
        {
            if (!read_long(ref opponent_user_no, buff, ref pos)) return false;
            // Same overrun check as the other readers: pos may equal the buffer length but not
            // exceed it.
            if (buff.Length < pos) return false;
            return true;
        }

        public bool IsOpponentEqual(ref P_Profile_SmartBox_Opponent_REQ target, bool intervalCheck = false)
        {
            if (target == null) return false;
            if (opponent_user_no != target.opponent_user_no) return false;
            return true;
        }
    }

    [Serializable]
    public class P_Profile_SmartBox_Opponent_RES : tortenia.pk_encoder
    {
        public ErrorCode err_cd;
        public long opponent_user_no;
        public PokerMessages.P_SmartBox_Opponent_Stat session_stat;
        public string note;

        public P_Profile_SmartBox_Opponent_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets2.Profile_SmartBox_Opponent_RES);
            // Creating session_stat and note here lets a fresh instance be written without null
            // checks, and lets ReadContent decode into the existing session_stat object.
            session_stat = new PokerMessages.P_SmartBox_Opponent_Stat();
            note = "";
        }

        public override bool WriteContent(ArrayList ba)
        {
            if (!write_int(ba, (int)err_cd)) return false;
            if (!write_long(ba, opponent_user_no)) return false;
            // The nested stat writes its fields inline into the same list with no length prefix of
            // its own, and ReadContent decodes it at the same point in the sequence.
            if (!session_stat.WriteContent(ba)) return false;
            // note uses the wide-string encoding and must be read with read_wstring; switching
            // either side to the narrow form would shift the layout.
            if (!write_wstring(ba, note)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buff, ref int pos)
        {
            if (!read_int<ErrorCode>(ref err_cd, buff, ref pos)) return false;
            if (!read_long(ref opponent_user_no, buff, ref pos)) return false;
            if (!session_stat.ReadContent(buff, ref pos)) return false;
            if (!read_wstring(ref note, buff, ref pos)) return false;
            if (buff.Length < pos) return false;
            return true;
        }

        public bool IsRecordIdentical(ref P_Profile_SmartBox_Opponent_RES target, bool intervalCheck = false)
        {
            if (target == null) return false;
            if (err_cd != target.err_cd) return false;
            if (opponent_user_no != target.opponent_user_no) return false;
            // Delegates to the nested stat's own comparison and passes intervalCheck through to
            // it.
            if (!session_stat.IsExactMatch(ref target.session_stat, intervalCheck)) return false;
            // In C#, string == compares by value, so two notes with the same text match.
            if (note != target.note) return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_Profile_Kick_Out_REQ : tortenia.pk_encoder
    {
        public long user_no;
        public string menu_name;

        /// <summary>
        /// menu_name uses the narrow write_string, unlike the wide note in the opponent response,
        /// so a reader must decode it the same way.
        /// </summary>
        public override bool WriteContent(ArrayList ba)
        {
            if (!write_long(ba, user_no)) return false;
            if (!write_string(ba, menu_name)) return false;
            return true;
        }

        /// <summary>
        /// Matches only when both user_no and menu_name are equal, and returns false for a null
        /// target.
        /// </summary>
        public bool IsKickSame(ref P_Profile_Kick_Out_REQ target, bool intervalCheck = false)
        {
            if (target == null) return false;
            if (user_no != target.user_no) return false;
            if (menu_name != target.menu_name) return false;
            return true;
        }
    }
}
