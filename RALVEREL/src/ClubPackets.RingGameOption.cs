/*
 * Encodes and decodes club table settings: the ringgame option, blind entries, prize entries and a
 * field set for _s_club_sng_option. Each encoder class derives from tortenia.pk_encoder and sets
 * the Etc packet type in its constructor. ReadContent fills the fields from a byte buffer and
 * WriteContent appends them to an ArrayList, both through the base helpers and in one fixed field
 * order per class. Both methods stop at the first helper that returns false and pass that false
 * up. IsSameAs compares two instances field by field, so callers can tell whether the settings
 * differ.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
    public partial class _s_club_ringgame_option : tortenia.pk_encoder
    {
		/// <summary>
		/// Reads the fields in exactly the order WriteContent writes them, because the two lists
		/// together form the wire layout. Inserting, removing or reordering a field on one side
		/// only shifts every later field, and the other side then decodes wrong values. pos is
		/// passed by reference to each helper, so each read continues from where the previous
		/// helper left it, and the caller sees the final position.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int pos)
        {
            // A false from any helper ends decoding at once, and the fields after it keep whatever
            // values they held before the call.
            if (false == read_int(ref club_no, buffer, ref pos))
                return false;
            if (false == read_bool(ref is_union_game, buffer, ref pos))
                return false;
            if (false == read_ushort(ref SeatNo, buffer, ref pos))
                return false;
            // name is the first of the two wide strings in this layout; private_pwd is the second.
            if (false == read_wstring(ref name, buffer, ref pos))
                return false;
            if (false == read_int(ref SmallBlind, buffer, ref pos))
                return false;
            if (false == read_int(ref BigBlind, buffer, ref pos))
                return false;
            if (false == read_int(ref ante, buffer, ref pos))
                return false;
            if (false == read_int(ref min_buyin_multiply, buffer, ref pos))
                return false;
            if (false == read_int(ref max_buyin_multiply, buffer, ref pos))
                return false;
            if (false == read_int(ref max_players, buffer, ref pos))
                return false;
            if (false == read_int(ref rake_bps, buffer, ref pos))
                return false;
            if (false == read_int(ref rake_cap, buffer, ref pos))
                return false;
            // auto_start_player_cnt is one byte on the wire, so it carries only 0 to 255. The
            // reads from here on mix byte, bool, ushort and int helpers, and each must match the
            // helper WriteContent uses at the same position.
            if (false == read_byte(ref auto_start_player_cnt, buffer, ref pos))
                return false;
            if (false == read_bool(ref autho_buyin_yn, buffer, ref pos))
                return false;
            if (false == read_bool(ref RunItTwice, buffer, ref pos))
                return false;
            if (false == read_bool(ref insurance_yn, buffer, ref pos))
                return false;
            if (false == read_bool(ref restrict_gps_yn, buffer, ref pos))
                return false;
            if (false == read_bool(ref restrict_ip_yn, buffer, ref pos))
                return false;
            if (false == read_int(ref action_time, buffer, ref pos))
                return false;
            if (false == read_int(ref game_length_minute, buffer, ref pos))
                return false;
			if (false == read_bool(ref restrict_device_yn, buffer, ref pos))
				return false;
			if (false == read_bool(ref restrict_chat_yn, buffer, ref pos))
				return false;
			if (false == read_bool(ref anonymous_yn, buffer, ref pos))
				return false;
            // restrict_vpip_bps is the only ushort in the layout besides SeatNo; the byte fields
            // after it must stay bytes on both sides.
            if (false == read_ushort(ref restrict_vpip_bps, buffer, ref pos))
                return false;
            if (false == read_byte(ref restrict_vpip_hand, buffer, ref pos))
                return false;
            if (false == read_byte(ref auto_extention_cnt, buffer, ref pos))
                return false;
            if (false == read_byte(ref time_bank_time, buffer, ref pos))
                return false;
            if (false == read_byte(ref time_bank_add_hand, buffer, ref pos))
                return false;
            if (false == read_byte(ref time_bank_add_time, buffer, ref pos))
                return false;
            if (false == read_wstring(ref private_pwd, buffer, ref pos))
                return false;
            if (false == read_int(ref ratholing_time, buffer, ref pos))
                return false;
            if (false == read_bool(ref straddle_yn, buffer, ref pos))
                return false;
            if (false == read_bool(ref double_board_yn, buffer, ref pos))
                return false;
            // bomb_pot_ty is read as one byte, and WriteContent casts it with (byte) before
            // writing, so only values 0 to 255 round-trip unchanged.
            if (false == read_byte(ref bomb_pot_ty, buffer, ref pos))
                return false;
            if (false == read_byte(ref bomb_pot_ante_multiple_of_bb, buffer, ref pos))
                return false;
            if (false == read_bool(ref bomb_pot_invoke_ty_hand, buffer, ref pos))
                return false;
            if (false == read_byte(ref bomb_pot_invoke_value, buffer, ref pos))
                return false;
            if (false == read_bool(ref jackpot_yn, buffer, ref pos))
                return false;
            if (false == read_bool(ref call_time_yn, buffer, ref pos))
                return false;
            if (false == read_int(ref call_time_profit_trigger, buffer, ref pos))
                return false;
            if (false == read_bool(ref call_time_release_trigger_ty_hand, buffer, ref pos))
                return false;
            if (false == read_int(ref call_time_release_trigger_value, buffer, ref pos))
                return false;
            if (false == read_bool(ref noTurn_noShow_yn, buffer, ref pos))
                return false;
            // After the last field, this check rejects a position past the buffer end. For a
            // 40-byte buffer, a final pos of 40 (all bytes consumed) or 38 (two bytes left over)
            // returns true, and 42 returns false. Leftover bytes are not rejected.
            if (buffer.Length < pos)
                return false;

            return true;
        }

        /// <summary>
        /// Returns true only when opt is non-null and every field checked here equals this
        /// instance's field. The checks run in wire order and return false at the first difference,
        /// so for two options differing only in ante, the comparison stops at ante.
        /// </summary>
        public bool IsSameAs(ref _s_club_ringgame_option opt, bool show_msg = false)
        {
            if (null == opt)
                return false;
            if (club_no != opt.club_no)
                return false;
            if (is_union_game != opt.is_union_game)
                return false;
            if (SeatNo != opt.SeatNo)
                return false;
            // String != compares contents. Two nulls count as equal, but null against "" counts as
            // different, which is one reason the constructor starts name and private_pwd as "".
            if(name != opt.name)
                return false;
            if(SmallBlind != opt.SmallBlind)
                return false;
            if(BigBlind != opt.BigBlind)
                return false;
            if(ante != opt.ante)
                return false;
            if(min_buyin_multiply != opt.min_buyin_multiply)
                return false;
            if(max_buyin_multiply != opt.max_buyin_multiply)
                return false;
            if (max_players != opt.max_players)
                return false;
            if(rake_bps != opt.rake_bps)
                return false;
            if(rake_cap != opt.rake_cap)
                return false;
            if (auto_start_player_cnt != opt.auto_start_player_cnt)
                return false;
            if (autho_buyin_yn != opt.autho_buyin_yn)
                return false;
            if (RunItTwice != opt.RunItTwice)
                return false;
            if (insurance_yn != opt.insurance_yn)
                return false;
            if (restrict_gps_yn != opt.restrict_gps_yn)
                return false;
            if (restrict_ip_yn != opt.restrict_ip_yn)
                return false;
            if(action_time != opt.action_time)
                return false;
            if (game_length_minute != opt.game_length_minute)
                return false;
			if(restrict_device_yn != opt.restrict_device_yn)
				return false;
			if(restrict_chat_yn != opt.restrict_chat_yn)
				return false;
			if(anonymous_yn != opt.anonymous_yn)
				return false;
            if (restrict_vpip_bps != opt.restrict_vpip_bps)
                return false;
            if (restrict_vpip_hand != opt.restrict_vpip_hand)
                return false;
            if (auto_extention_cnt != opt.auto_extention_cnt)
                return false;
            if (time_bank_time != opt.time_bank_time)
                return false;
            if (time_bank_add_hand != opt.time_bank_add_hand)
                return false;
            if (time_bank_add_time != opt.time_bank_add_time)
                return false;
            if (private_pwd != opt.private_pwd)
                return false;
            if (ratholing_time != opt.ratholing_time)
                return false;
            if (straddle_yn != opt.straddle_yn)
                return false;
            if (double_board_yn != opt.double_board_yn)
                return false;
            if (bomb_pot_ty != opt.bomb_pot_ty)
                return false;
            if (bomb_pot_ante_multiple_of_bb != opt.bomb_pot_ante_multiple_of_bb)
                return false;
            if (bomb_pot_invoke_ty_hand != opt.bomb_pot_invoke_ty_hand)
                return false;
            if (bomb_pot_invoke_value != opt.bomb_pot_invoke_value)
                return false;
            if (jackpot_yn != opt.jackpot_yn)
                return false;
            if (call_time_yn != opt.call_time_yn)
                return false;
            if (call_time_profit_trigger != opt.call_time_profit_trigger)
                return false;
            if (call_time_release_trigger_ty_hand != opt.call_time_release_trigger_ty_hand)
                return false;
            if (call_time_release_trigger_value != opt.call_time_release_trigger_value)
                return false;
            if (noTurn_noShow_yn != opt.noTurn_noShow_yn)
                return false;
            return true;
        }

        /// <summary>
        /// Appends the fields to db in the same order ReadContent reads them. If any helper returns
        /// false, the method returns false at once and no later field is written.
        /// </summary>
        public override bool WriteContent(ArrayList db)
        {
            if (false == write_int(db, club_no))
                return false;
            if (false == write_bool(db, is_union_game))
                return false;
            // SeatNo is written with write_ushort after an explicit (ushort) cast, matching the
            // read_ushort in ReadContent.
            if (false == write_ushort(db, (ushort)SeatNo))
                return false;
            if (false == write_wstring(db, name))
                return false;
            if(false == write_int(db, SmallBlind))
                return false;
            if(false == write_int(db, BigBlind))
                return false;
            if(false == write_int(db, ante))
                return false;
            if (false == write_int(db, min_buyin_multiply))
                return false;
            if(false == write_int(db, max_buyin_multiply))
                return false;
            if (false == write_int(db, max_players))
                return false;
            if (false == write_int(db, rake_bps))
                return false;
            if (false == write_int(db, rake_cap))
                return false;
            if (false == write_byte(db, auto_start_player_cnt))
                return false;
            if (false == write_bool(db, autho_buyin_yn))
                return false;
            if (false == write_bool(db, RunItTwice))
                return false;
            if (false == write_bool(db, insurance_yn))
                return false;
            if (false == write_bool(db, restrict_gps_yn))
                return false;
            if (false == write_bool(db, restrict_ip_yn))
                return false;
            if (false == write_int(db, action_time))
                return false;
            if (false == write_int(db, game_length_minute))
                return false;
            if (false == write_bool(db, restrict_device_yn))
                return false;
            if (false == write_bool(db, restrict_chat_yn))
                return false;
            if (false == write_bool(db, anonymous_yn))
                return false;
            if (false == write_ushort(db, restrict_vpip_bps))
                return false;
            if (false == write_byte(db, restrict_vpip_hand))
                return false;
            if (false == write_byte(db, auto_extention_cnt))
                return false;
            if (false == write_byte(db, time_bank_time))
                return false;
            if (false == write_byte(db, time_bank_add_hand))
                return false;
            if (false == write_byte(db, time_bank_add_time))
                return false;
            // private_pwd is written as a wide string between the time-bank bytes and
            // ratholing_time; ReadContent reads it at the same position.
            if (false == write_wstring(db, private_pwd))
                return false;
            if (false == write_int(db, ratholing_time))
                return false;
            if (false == write_bool(db, straddle_yn))
                return false;
            if (false == write_bool(db, double_board_yn))
                return false;
            if (false == write_byte(db, (byte)bomb_pot_ty))
                return false;
            if (false == write_byte(db, bomb_pot_ante_multiple_of_bb))
                return false;
            if (false == write_bool(db, bomb_pot_invoke_ty_hand))
                return false;
            if (false == write_byte(db, bomb_pot_invoke_value))
                return false;
            if (false == write_bool(db, jackpot_yn))
                return false;
            if (false == write_bool(db, call_time_yn))
                return false;
            if (false == write_int(db, call_time_profit_trigger))
                return false;
            if (false == write_bool(db, call_time_release_trigger_ty_hand))
                return false;
            if (false == write_int(db, call_time_release_trigger_value))
                return false;
            if (false == write_bool(db, noTurn_noShow_yn))
                return false;
            return true;
        }

        /// <summary>
        /// Tags the packet as Etc and starts both strings as "" instead of null. Two freshly built
        /// instances therefore have equal default fields and equal strings, so IsSameAs returns
        /// true for them, and WriteContent gets non-null strings.
        /// </summary>
        public _s_club_ringgame_option()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            name = "";
            private_pwd = "";
        }
    }

    /// <summary>
    /// Holds one blind entry. On the wire it is a byte game_speed followed by the ints level and
    /// interval_no, in that order.
    /// </summary>
    [System.Serializable]
    public class _s_club_blind : tortenia.pk_encoder
    {
        /// <summary>
        /// One byte on the wire, so 0 to 255.
        /// </summary>
        public byte game_speed;
        public int level;
        public int interval_no;

        /// <summary>
        /// Reads game_speed, level and interval_no in the order WriteContent writes them. It then
        /// applies the same end-of-buffer check as the ringgame option, so a final pos past
        /// buffer.Length returns false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int pos)
        {
            if (false == read_byte(ref game_speed, buffer, ref pos))
                return false;
            if (false == read_int(ref level, buffer, ref pos))
                return false;
            if (false == read_int(ref interval_no, buffer, ref pos))
                return false;
            if (buffer.Length < pos)
                return false;

            return true;
        }

        public _s_club_blind()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// The write order must match ReadContent above, or the two ints land in each other's
        /// fields on decode.
        /// </summary>
        public override bool WriteContent(ArrayList db)
        {
            if (false == write_byte(db, game_speed))
                return false;
            if (false == write_int(db, level))
                return false;
            if (false == write_int(db, interval_no))
                return false;
            return true;
        }

        /// <summary>
        /// Equal only when blind is non-null and all three fields match. The method returns false
        /// at the first field that differs.
        /// </summary>
        public bool IsSameAs(ref _s_club_blind blind, bool show_msg = false)
        {
            if (null == blind)
                return false;
            if (game_speed != blind.game_speed)
                return false;
            if (level != blind.level)
                return false;
            if (interval_no != blind.interval_no)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Holds one prize entry: a one-byte percent (0 to 255) followed by an int interval_no.
    /// </summary>
    [Serializable]
    public class _s_club_prize : tortenia.pk_encoder
    {
        public byte percent;
        public int interval_no;

        public bool IsSameAs(ref _s_club_prize prize, bool show_msg = false)
        {
            if (null == prize)
                return false;
            // The else if behaves like a plain if here, because the interval_no check runs only
            // when percent already matched. For percents 30 and 30 with interval numbers 1 and 2,
            // the result is false at the second check.
            if (percent != prize.percent)
                return false;
            else if (interval_no != prize.interval_no)
                return false;
            return true;
        }

        /// <summary>
        /// Only the packet type is set; percent and interval_no start at 0.
        /// </summary>
        public _s_club_prize()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// The wire layout is percent, then interval_no. The final check returns false if pos ends
        /// past buffer.Length and accepts leftover bytes.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int pos)
        {
            if (false == read_byte(ref percent, buffer, ref pos))
                return false;
            if (false == read_int(ref interval_no, buffer, ref pos))
                return false;
            if (buffer.Length < pos)
                return false;
            return true;
        }

        /// <summary>
        /// Writes percent before interval_no, matching ReadContent; a false from either helper is
        /// returned unchanged.
        /// </summary>
        public override bool WriteContent(ArrayList db)
        {
            if (false == write_byte(db, percent))
                return false;
            if (false == write_int(db, interval_no))
                return false;
            return true;
        }
    }

	[System.Serializable]
	public partial class _s_club_sng_option : tortenia.pk_encoder
	{
		/// <summary>
		/// The fields are public and set directly. The [Serializable] attribute on the class lets
		/// .NET serializers that honor it include these fields.
		/// </summary>
		public int club_no;
		/// <summary>
		/// SeatNo here is typed as TableTypeId, while the ringgame option reads its SeatNo through
		/// read_ushort.
		/// </summary>
		public TableTypeId SeatNo;
		public string name;
		public byte table_max_seat;
		public int action_time;
        /// <summary>
        /// buyin_cost has a type declared in PokerPackets2, so changes to that type affect this
        /// field too.
        /// </summary>
        public PokerPackets2.P_MTT_Buyin_Cost buyin_cost;
		public int start_chip;
        public AnimationSpeed blind_speed;
		/// <summary>
		/// blind_interval is a byte and holds only 0 to 255.
		/// </summary>
		public byte blind_interval;
        public ClubSngRate payout_ty;
        public bool autho_buyin_yn;
		public bool auto_create_yn;
		/// <summary>
		/// The three time-bank fields are bytes here, as they are in the ringgame option layout.
		/// </summary>
		public byte time_bank_time;
		public byte time_bank_add_hand;
		public byte time_bank_add_time;
		/// <summary>
		/// private_pwd and memo are plain string fields with no initializer on these lines.
		/// </summary>
		public string private_pwd;
        public string memo;
		public bool restrict_chat_yn;
	}

}
