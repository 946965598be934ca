/*
 * Serializes and parses club game-template packets to and from a positional binary layout. Each
 * ReadContent chains typed reads with && over a shared offset that every read advances by
 * reference, so the first failing read stops the parse. It then checks that the offset did not run
 * past the buffer. Each WriteContent appends fields to an ArrayList in exactly the order its
 * ReadContent consumes them, and that shared order is the wire format. IsEqualTo methods compare
 * instances field by field, returning false for a null argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets
{
	public partial class _s_club_mtt_templ : tortenia.pk_encoder
	{
		/// <summary>
		/// Parses the tournament template at the current offset, with no tags or lengths between
		/// fields, so the sequence below must match the sender's byte order exactly. The nested
		/// buyin_cost parses itself from the same buffer and offset, and read_list then fills
		/// re_entry_cost_list from the same position.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// Because && short-circuits, a failure in any read skips every read after it, so later
			// fields are left untouched by this call and the method returns false.
			bool ok = read_int<int>(ref template_no, buffer, ref offset)
				&& read_bool(ref is_union_game, buffer, ref offset)
				&& read_wstring(ref name, buffer, ref offset)
				&& read_byte<byte>(ref table_max_seat, buffer, ref offset)
				&& read_int<int>(ref min_players, buffer, ref offset)
				&& read_int<int>(ref max_players, buffer, ref offset)
				&& read_int<int>(ref action_time, buffer, ref offset)
				&& buyin_cost.ReadContent(buffer, ref offset)
				&& read_int<int>(ref start_chip, buffer, ref offset)
				&& read_byte<AnimationSpeed>(ref blind_speed, buffer, ref offset)
				&& read_byte<byte>(ref blind_interval, buffer, ref offset)
				&& read_int<ClubSngRate>(ref payout_ty, buffer, ref offset)
				&& read_long(ref guaranteed, buffer, ref offset)
				&& read_bool(ref autho_buyin_yn, buffer, ref offset)
				&& read_int<int>(ref lr_minute, buffer, ref offset)
				&& read_bool(ref break_time_yn, buffer, ref offset)
				&& read_byte<byte>(ref re_entry_cnt, buffer, ref offset)
				&& read_bool(ref re_entry_diff_buyin_yn, buffer, ref offset)
				&& read_list<PokerPackets2.P_MTT_Buyin_Cost>(ref re_entry_cost_list, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_time, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_add_hand, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_add_time, buffer, ref offset)
				&& read_wstring(ref private_pwd, buffer, ref offset)
				&& read_wstring(ref memo, buffer, ref offset)
				&& read_byte<CountryGroup>(ref bount_ty, buffer, ref offset)
				&& read_byte<PotSplitRatio>(ref bounty_amt_ty, buffer, ref offset)
				&& read_bool(ref pin_of_top, buffer, ref offset)
				&& read_bool(ref restrict_chat_yn, buffer, ref offset);
			// A true chain is not enough on its own: an offset beyond the buffer end still fails,
			// for example length 10 with offset 12 gives false. Trailing bytes are accepted, so
			// length 20 with offset 12 gives true.
			return ok && buffer.Length >= offset;
		}

		/// <summary>
		/// Gives the strings, the list and the nested cost object non-null starting values. Without
		/// buyin_cost being constructed here, the buyin_cost.ReadContent call inside the read chain
		/// would throw NullReferenceException instead of parsing.
		/// </summary>
		public _s_club_mtt_templ()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			name = "";
			buyin_cost = new PokerPackets2.P_MTT_Buyin_Cost();
			re_entry_cost_list = new List<PokerPackets2.P_MTT_Buyin_Cost>();
			private_pwd = "";
			memo = "";
		}
	}

	/// <summary>
	/// Holds a fixed set of table settings that WriteContent and ReadContent move in one identical
	/// order, and that IsEqualTo compares field by field.
	/// </summary>
	[Serializable]
	public class _s_club_templ_base : tortenia.pk_encoder
	{
		/// <summary>
		/// Written with a (ushort) cast and read back through read_ushort, so only values that fit
		/// in 0..65535 round-trip unchanged.
		/// </summary>
		public TableTypeId si_no;
		public int template_no;
		public string name;
		public int sb;
		public int bb;
		public int ante;
		public long gameLengthMins;
		public byte max_seat;
		public bool is_union_game;
		public bool private_yn;
		public bool restrict_gps;
		public bool restrict_ip;
		public bool restrict_vpip;
		public bool straddle_yn;
		public bool double_board_yn;
		/// <summary>
		/// This field and bounty_ty are written with (byte) casts and read through read_byte, so
		/// their enum values must stay within 0..255 to survive a round trip.
		/// </summary>
		public BoardType bomb_pot_ty;
		public CountryGroup bounty_ty;
		public bool jackpot_yn;
		public bool call_time_yn;

		/// <summary>
		/// Consumes fields in the same order WriteContent emits them. Inserting, removing or
		/// reordering a field on one side only shifts every later field and misreads the rest of
		/// the packet.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool ok = read_ushort<TableTypeId>(ref si_no, buffer, ref offset)
				&& read_int<int>(ref template_no, buffer, ref offset)
				&& read_wstring(ref name, buffer, ref offset)
				&& read_int<int>(ref sb, buffer, ref offset)
				&& read_int<int>(ref bb, buffer, ref offset)
				&& read_int<int>(ref ante, buffer, ref offset)
				&& read_long(ref gameLengthMins, buffer, ref offset)
				&& read_byte<byte>(ref max_seat, buffer, ref offset)
				&& read_bool(ref is_union_game, buffer, ref offset)
				&& read_bool(ref private_yn, buffer, ref offset)
				&& read_bool(ref restrict_gps, buffer, ref offset)
				&& read_bool(ref restrict_ip, buffer, ref offset)
				&& read_bool(ref restrict_vpip, buffer, ref offset)
				&& read_bool(ref straddle_yn, buffer, ref offset)
				&& read_bool(ref double_board_yn, buffer, ref offset)
				&& read_byte<BoardType>(ref bomb_pot_ty, buffer, ref offset)
				&& read_byte<CountryGroup>(ref bounty_ty, buffer, ref offset)
				&& read_bool(ref jackpot_yn, buffer, ref offset)
				&& read_bool(ref call_time_yn, buffer, ref offset);
			// Rejects a parse whose final offset lies beyond the buffer, while still allowing
			// unread trailing bytes.
			return ok && buffer.Length >= offset;
		}

		/// <summary>
		/// Takes the other instance by ref and returns false when it is null. Otherwise it compares
		/// the same fields WriteContent serializes, with name compared by string value rather than
		/// by reference.
		/// </summary>
		public bool IsEqualTo(ref _s_club_templ_base other, bool strict = false)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			return si_no == other.si_no
				&& template_no == other.template_no
				&& name == other.name
				&& sb == other.sb
				&& bb == other.bb
				&& ante == other.ante
				&& gameLengthMins == other.gameLengthMins
				&& max_seat == other.max_seat
				&& is_union_game == other.is_union_game
				&& private_yn == other.private_yn
				&& restrict_gps == other.restrict_gps
				&& restrict_ip == other.restrict_ip
				&& restrict_vpip == other.restrict_vpip
				&& straddle_yn == other.straddle_yn
				&& double_board_yn == other.double_board_yn
				&& bomb_pot_ty == other.bomb_pot_ty
				&& bounty_ty == other.bounty_ty
				&& jackpot_yn == other.jackpot_yn
				&& call_time_yn == other.call_time_yn;
		}

		/// <summary>
		/// Appends fields to output in the order ReadContent expects. The &amp;&amp; chain stops at
		/// the first write that reports failure, and anything already appended to output is not
		/// removed by this method.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			return write_ushort(output, (ushort)si_no)
				&& write_int(output, template_no)
				&& write_wstring(output, name)
				&& write_int(output, sb)
				&& write_int(output, bb)
				&& write_int(output, ante)
				&& write_long(output, gameLengthMins)
				&& write_byte(output, max_seat)
				&& write_bool(output, is_union_game)
				&& write_bool(output, private_yn)
				&& write_bool(output, restrict_gps)
				&& write_bool(output, restrict_ip)
				&& write_bool(output, restrict_vpip)
				&& write_bool(output, straddle_yn)
				&& write_bool(output, double_board_yn)
				&& write_byte(output, (byte)bomb_pot_ty)
				&& write_byte(output, (byte)bounty_ty)
				&& write_bool(output, jackpot_yn)
				&& write_bool(output, call_time_yn);
		}

		/// <summary>
		/// Starts name as an empty string so write_wstring receives a non-null value even before
		/// any read has filled it.
		/// </summary>
		public _s_club_templ_base()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			name = "";
		}
	}

	/// <summary>
	/// Holds a larger table-template record with its own wire layout, separate from
	/// _s_club_templ_base and not sharing its field order.
	/// </summary>
	[Serializable]
	public class _s_club_rg_templ : tortenia.pk_encoder
	{
		public int template_no;
		public bool is_union_game;
		public string name;
		public int sb;
		public int bb;
		public int ante;
		public int min_buyin_multiply;
		public int max_buyin_multiply;
		public int max_players;
		public int rake_bps;
		public int rake_cap;
		public byte auto_start_player_cnt;
		public bool autho_buyin_yn;
		public bool rit_yn;
		public bool insurance_yn;
		public bool restrict_gps_yn;
		public bool restrict_ip_yn;
		public int action_time;
		public int game_length_minute;
		public bool restrict_device_yn;
		public bool restrict_chat_yn;
		public bool anonymous_yn;
		public ushort restrict_vpip_bps;
		public byte restrict_vpip_hand;
		public byte auto_extention_cnt;
		public byte time_bank_time;
		public byte time_bank_add_hand;
		public byte time_bank_add_time;
		public string private_pwd;
		public int ratholing_time;
		public bool straddle_yn;
		public bool double_board_yn;
		public BoardType bomb_pot_ty;
		public byte bomb_pot_ante_multiple_of_bb;
		public bool bomb_pot_invoke_ty_hand;
		public byte bomb_pot_invoke_value;
		public bool jackpot_yn;
		public bool call_time_yn;
		public int call_time_profit_trigger;
		public bool call_time_release_trigger_ty_hand;
		public int call_time_release_trigger_value;
		public bool noTurn_noShow_yn;

		/// <summary>
		/// Gives both string fields empty defaults so that WriteContent and IsEqualTo work on a
		/// freshly built instance.
		/// </summary>
		public _s_club_rg_templ()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			name = "";
			private_pwd = "";
		}

		/// <summary>
		/// Serializes every declared field, with types mixed between int, ushort, byte and bool, so
		/// the byte layout depends on each field's width. Any change here needs the same change at
		/// the same position in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			// restrict_vpip_bps goes out through write_ushort and bomb_pot_ty through a (byte)
			// cast. Those types must match read_ushort and read_byte on the reading side, or every
			// later field is misaligned.
			return write_int(output, template_no)
				&& write_bool(output, is_union_game)
				&& write_wstring(output, name)
				&& write_int(output, sb)
				&& write_int(output, bb)
				&& write_int(output, ante)
				&& write_int(output, min_buyin_multiply)
				&& write_int(output, max_buyin_multiply)
				&& write_int(output, max_players)
				&& write_int(output, rake_bps)
				&& write_int(output, rake_cap)
				&& write_byte(output, auto_start_player_cnt)
				&& write_bool(output, autho_buyin_yn)
				&& write_bool(output, rit_yn)
				&& write_bool(output, insurance_yn)
				&& write_bool(output, restrict_gps_yn)
				&& write_bool(output, restrict_ip_yn)
				&& write_int(output, action_time)
				&& write_int(output, game_length_minute)
				&& write_bool(output, restrict_device_yn)
				&& write_bool(output, restrict_chat_yn)
				&& write_bool(output, anonymous_yn)
				&& write_ushort(output, restrict_vpip_bps)
				&& write_byte(output, restrict_vpip_hand)
				&& write_byte(output, auto_extention_cnt)
				&& write_byte(output, time_bank_time)
				&& write_byte(output, time_bank_add_hand)
				&& write_byte(output, time_bank_add_time)
				&& write_wstring(output, private_pwd)
				&& write_int(output, ratholing_time)
				&& write_bool(output, straddle_yn)
				&& write_bool(output, double_board_yn)
				&& write_byte(output, (byte)bomb_pot_ty)
				&& write_byte(output, bomb_pot_ante_multiple_of_bb)
				&& write_bool(output, bomb_pot_invoke_ty_hand)
				&& write_byte(output, bomb_pot_invoke_value)
				&& write_bool(output, jackpot_yn)
				&& write_bool(output, call_time_yn)
				&& write_int(output, call_time_profit_trigger)
				&& write_bool(output, call_time_release_trigger_ty_hand)
				&& write_int(output, call_time_release_trigger_value)
				&& write_bool(output, noTurn_noShow_yn);
		}

		/// <summary>
		/// Mirrors WriteContent field for field. A packet written by WriteContent with no trailing
		/// data ends with offset equal to its length, which passes the final check.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// The first read that fails ends the chain, and fields later in the list keep whatever
			// values they had before the call.
			bool ok = read_int<int>(ref template_no, buffer, ref offset)
				&& read_bool(ref is_union_game, buffer, ref offset)
				&& read_wstring(ref name, buffer, ref offset)
				&& read_int<int>(ref sb, buffer, ref offset)
				&& read_int<int>(ref bb, buffer, ref offset)
				&& read_int<int>(ref ante, buffer, ref offset)
				&& read_int<int>(ref min_buyin_multiply, buffer, ref offset)
				&& read_int<int>(ref max_buyin_multiply, buffer, ref offset)
				&& read_int<int>(ref max_players, buffer, ref offset)
				&& read_int<int>(ref rake_bps, buffer, ref offset)
				&& read_int<int>(ref rake_cap, buffer, ref offset)
				&& read_byte<byte>(ref auto_start_player_cnt, buffer, ref offset)
				&& read_bool(ref autho_buyin_yn, buffer, ref offset)
				&& read_bool(ref rit_yn, buffer, ref offset)
				&& read_bool(ref insurance_yn, buffer, ref offset)
				&& read_bool(ref restrict_gps_yn, buffer, ref offset)
				&& read_bool(ref restrict_ip_yn, buffer, ref offset)
				&& read_int<int>(ref action_time, buffer, ref offset)
				&& read_int<int>(ref game_length_minute, buffer, ref offset)
				&& read_bool(ref restrict_device_yn, buffer, ref offset)
				&& read_bool(ref restrict_chat_yn, buffer, ref offset)
				&& read_bool(ref anonymous_yn, buffer, ref offset)
				&& read_ushort<ushort>(ref restrict_vpip_bps, buffer, ref offset)
				&& read_byte<byte>(ref restrict_vpip_hand, buffer, ref offset)
				&& read_byte<byte>(ref auto_extention_cnt, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_time, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_add_hand, buffer, ref offset)
				&& read_byte<byte>(ref time_bank_add_time, buffer, ref offset)
				&& read_wstring(ref private_pwd, buffer, ref offset)
				&& read_int<int>(ref ratholing_time, buffer, ref offset)
				&& read_bool(ref straddle_yn, buffer, ref offset)
				&& read_bool(ref double_board_yn, buffer, ref offset)
				&& read_byte<BoardType>(ref bomb_pot_ty, buffer, ref offset)
				&& read_byte<byte>(ref bomb_pot_ante_multiple_of_bb, buffer, ref offset)
				&& read_bool(ref bomb_pot_invoke_ty_hand, buffer, ref offset)
				&& read_byte<byte>(ref bomb_pot_invoke_value, buffer, ref offset)
				&& read_bool(ref jackpot_yn, buffer, ref offset)
				&& read_bool(ref call_time_yn, buffer, ref offset)
				&& read_int<int>(ref call_time_profit_trigger, buffer, ref offset)
				&& read_bool(ref call_time_release_trigger_ty_hand, buffer, ref offset)
				&& read_int<int>(ref call_time_release_trigger_value, buffer, ref offset)
				&& read_bool(ref noTurn_noShow_yn, buffer, ref offset);
			// Fails if the reads advanced offset beyond buffer.Length, even when every individual
			// read reported success.
			return ok && buffer.Length >= offset;
		}

		/// <summary>
		/// Returns false for a null argument. Otherwise it compares the fields that WriteContent
		/// serializes, private_pwd and name included, so two templates differing only in password
		/// compare unequal.
		/// </summary>
		public bool IsEqualTo(ref _s_club_rg_templ other, bool strict = false)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			return template_no == other.template_no
				&& is_union_game == other.is_union_game
				&& name == other.name
				&& sb == other.sb
				&& bb == other.bb
				&& ante == other.ante
				&& min_buyin_multiply == other.min_buyin_multiply
				&& max_buyin_multiply == other.max_buyin_multiply
				&& max_players == other.max_players
				&& rake_bps == other.rake_bps
				&& rake_cap == other.rake_cap
				&& auto_start_player_cnt == other.auto_start_player_cnt
				&& autho_buyin_yn == other.autho_buyin_yn
				&& rit_yn == other.rit_yn
				&& insurance_yn == other.insurance_yn
				&& restrict_gps_yn == other.restrict_gps_yn
				&& restrict_ip_yn == other.restrict_ip_yn
				&& action_time == other.action_time
				&& game_length_minute == other.game_length_minute
				&& restrict_device_yn == other.restrict_device_yn
				&& restrict_chat_yn == other.restrict_chat_yn
				&& anonymous_yn == other.anonymous_yn
				&& restrict_vpip_bps == other.restrict_vpip_bps
				&& restrict_vpip_hand == other.restrict_vpip_hand
				&& auto_extention_cnt == other.auto_extention_cnt
				&& time_bank_time == other.time_bank_time
				&& time_bank_add_hand == other.time_bank_add_hand
				&& time_bank_add_time == other.time_bank_add_time
				&& private_pwd == other.private_pwd
				&& ratholing_time == other.ratholing_time
				&& straddle_yn == other.straddle_yn
				&& double_board_yn == other.double_board_yn
				&& bomb_pot_ty == other.bomb_pot_ty
				&& bomb_pot_ante_multiple_of_bb == other.bomb_pot_ante_multiple_of_bb
				&& bomb_pot_invoke_ty_hand == other.bomb_pot_invoke_ty_hand
				&& bomb_pot_invoke_value == other.bomb_pot_invoke_value
				&& jackpot_yn == other.jackpot_yn
				&& call_time_yn == other.call_time_yn
				&& call_time_profit_trigger == other.call_time_profit_trigger
				&& call_time_release_trigger_ty_hand == other.call_time_release_trigger_ty_hand
				&& call_time_release_trigger_value == other.call_time_release_trigger_value
				&& noTurn_noShow_yn == other.noTurn_noShow_yn;
		}
	}

	[Serializable]
	public partial class P_Auto_Payout_Step2_Range : tortenia.pk_encoder
	{
		/// <summary>
		/// Read as an unsigned 16-bit value, as is rank_end, so each holds 0..65535. ReadContent
		/// does not check how rank_start relates to rank_end.
		/// </summary>
		public ushort rank_start;
		public ushort rank_end;
		/// <summary>
		/// Read as a signed int, so ReadContent accepts negative values and does not range-check
		/// them.
		/// </summary>
		public int percent;

		/// <summary>
		/// Returns false for null. Otherwise it is true only when all three fields match, for
		/// example 1..3 at 50 equals 1..3 at 50 but not 1..4 at 50.
		/// </summary>
		public bool IsEqualTo(ref P_Auto_Payout_Step2_Range other, bool strict = false)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			return rank_start == other.rank_start
				&& rank_end == other.rank_end
				&& percent == other.percent;
		}

		/// <summary>
		/// Reads the two ushort bounds and then the int percent from the shared offset. As in the
		/// other records, a failed read or an offset past the buffer end makes it return false.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool ok = read_ushort<ushort>(ref rank_start, buffer, ref offset)
				&& read_ushort<ushort>(ref rank_end, buffer, ref offset)
				&& read_int<int>(ref percent, buffer, ref offset);
			return ok && buffer.Length >= offset;
		}
	}
}
