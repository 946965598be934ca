/*
 * Encodes and decodes table and lobby packets as pk_encoder subclasses, moving each field in a
 * fixed order through the inherited read_ and write_ helpers. The user change and table change
 * packets read from a byte buffer with a shared ref offset and write to an ArrayList in the same
 * field order; the lobby detail update here only writes. Every read and write stops at the first
 * helper that returns false and reports false. The two IsSame methods compare field by field and
 * return false at the first difference.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets
{
	public partial class P_MTT_Table_User_Change : pk_encoder
	{
		/// <summary>
		/// Reads seat, ranking, name, country, stack, entry number and bounty in this order, which
		/// must match WriteContent or every later field is taken from the wrong bytes. The offset
		/// is passed by ref to each helper, so each read starts where the previous one stopped. The
		/// first helper that fails makes the whole read return false, with only the fields before
		/// it stored.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref this.seat_idx, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref this.ranking, buffer, ref offset))
			{
				return false;
			}
			// The name uses the wide-string reader and the country code the plain string reader,
			// and WriteContent uses the matching writers, so both sides must keep these two
			// encodings.
			if (!read_wstring(ref this.user_name, buffer, ref offset))
			{
				return false;
			}
			if (!read_string(ref this.country_code, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref this.stack, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref this.entry_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref this.bounty_prize, buffer, ref offset))
			{
				return false;
			}
			// Final bound check: true only when the offset has not gone past the buffer end. For
			// example, a 30-byte buffer with the offset at 30 passes and one with the offset at 31
			// fails. Bytes left unread after the offset are still accepted.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Writes the same seven fields in the order ReadContent expects. A false from any helper
		/// stops the write, leaving output with whatever the earlier helpers added.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!write_int(output, this.seat_idx))
			{
				return false;
			}
			if (!write_int(output, this.ranking))
			{
				return false;
			}
			if (!write_wstring(output, this.user_name))
			{
				return false;
			}
			if (!write_string(output, this.country_code))
			{
				return false;
			}
			if (!write_long(output, this.stack))
			{
				return false;
			}
			if (!write_byte(output, this.entry_no))
			{
				return false;
			}
			if (!write_long(output, this.bounty_prize))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Sets the Etc packet type and starts both strings as empty strings instead of null, so a
		/// newly built packet already has string values to write.
		/// </summary>
		public P_MTT_Table_User_Change()
		{
			_pk_type = _e_packet_type.Etc;
			user_name = "";
			country_code = "";
		}
	}

	[Serializable]
	public class P_MTT_Table_Change : pk_encoder
	{
		public int table_no;
		public int min_stack;
		public int max_stack;
		public int user_cnt;
		/// <summary>
		/// Reads the four ints in declaration order, the same order WriteContent uses. It ends with
		/// the same offset bound check as the user change packet.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref this.table_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref this.min_stack, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref this.max_stack, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref this.user_cnt, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
		public override bool WriteContent(ArrayList output)
		{
			if (!write_int(output, this.table_no))
			{
				return false;
			}
			if (!write_int(output, this.min_stack))
			{
				return false;
			}
			if (!write_int(output, this.max_stack))
			{
				return false;
			}
			if (!write_int(output, this.user_cnt))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true only when other is non-null and all four ints match, stopping at the first
		/// one that differs. other is passed by ref but is only read here.
		/// </summary>
		public bool IsSameTableChange(ref ClubPackets.P_MTT_Table_Change other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (table_no != other.table_no)
			{
				return false;
			}
			if (min_stack != other.min_stack)
			{
				return false;
			}
			if (max_stack != other.max_stack)
			{
				return false;
			}
			if (user_cnt != other.user_cnt)
			{
				return false;
			}
			return true;
		}
		public P_MTT_Table_Change()
		{
			_pk_type = _e_packet_type.Etc;
		}
	}

	[Serializable]
	public partial class P_MTT_Lobby_Detail_Update_Data : pk_encoder
	{
		public int remain_user_cnt;
		public int join_user_cnt;
		public int curr_level;
		public int blind_interval;
		public long blind_up_time;
		public bool break_time_in_yn;
		public long next_break_time_start;
		public long next_break_time_end;
		public int buyins;
		public int re_entrys;
		/// <summary>
		/// state and lr_state are sent as one byte each by WriteContent, so their values must stay
		/// within 0 to 255 to survive the cast.
		/// </summary>
		public TableSessionEvent state;
		public TimerState lr_state;
		public long lr_end_time;
		public long standby_end_time;
		public int my_rank;
		public long my_stack;
		public long avgerage;
		public long largest;
		public long smallest;
		public long total_stack;
		public int curr_blind_sb;
		public int curr_blind_bb;
		public int curr_blind_ante;
		public int curr_blind_stop_time;
		public int next_blind_sb;
		public int next_blind_bb;
		public int next_blind_ante;
		public long total_prize_amount;
		public long total_bounty_amount;
		/// <summary>
		/// Sent through write_list but left out of IsSameLobbyUpdate.
		/// </summary>
		public List<PokerPackets2.P_Rank_Prize> top_3_prizes;
		public int next_rank;
		/// <summary>
		/// Written inline through its own WriteContent, so it must never be null when this packet
		/// is written.
		/// </summary>
		public PokerPackets2.P_Rank_Prize next_rank_prize;
		public long start_time;
		public long time_start_reg;
		public long end_time;
		public bool authorized;
		public bool clubSng_autoCreate_yn;
		public LevelStage satellite_stage;
		public int satellite_next_tour_no;
		public List<PokerPackets2._s_open_tour_base> target_tour;
		public int multiday_day1_players;
		public int multiday_day1_players_unique;
		public bool pin_of_top;
		public int itm_rank;
		/// <summary>
		/// Serializes the update in one fixed order: counts and blind level, break and timer times,
		/// the two state enums as bytes, and stack statistics as longs. Then come the current and
		/// next blinds, prize totals, the top prize list, the next rank and its prize, and the
		/// start, registration and end times. Flags, satellite data, the target tour list and the
		/// final player counts finish it. A reader must consume the fields in exactly this order. A
		/// false from any helper stops the write at that field.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!write_int(output, this.remain_user_cnt))
			{
				return false;
			}
			if (!write_int(output, this.join_user_cnt))
			{
				return false;
			}
			if (!write_int(output, this.curr_level))
			{
				return false;
			}
			if (!write_int(output, this.blind_interval))
			{
				return false;
			}
			// Time values are stored as long but are written with write_time, not write_long.
			if (!write_time(output, this.blind_up_time))
			{
				return false;
			}
			if (!write_bool(output, this.break_time_in_yn))
			{
				return false;
			}
			if (!write_time(output, this.next_break_time_start))
			{
				return false;
			}
			if (!write_time(output, this.next_break_time_end))
			{
				return false;
			}
			if (!write_int(output, this.buyins))
			{
				return false;
			}
			if (!write_int(output, this.re_entrys))
			{
				return false;
			}
			// The (byte) cast keeps only the low 8 bits of the enum value.
			if (!write_byte(output, (byte)this.state))
			{
				return false;
			}
			if (!write_byte(output, (byte)this.lr_state))
			{
				return false;
			}
			if (!write_time(output, this.lr_end_time))
			{
				return false;
			}
			if (!write_time(output, this.standby_end_time))
			{
				return false;
			}
			if (!write_int(output, this.my_rank))
			{
				return false;
			}
			if (!write_long(output, this.my_stack))
			{
				return false;
			}
			if (!write_long(output, this.avgerage))
			{
				return false;
			}
			if (!write_long(output, this.largest))
			{
				return false;
			}
			if (!write_long(output, this.smallest))
			{
				return false;
			}
			if (!write_long(output, this.total_stack))
			{
				return false;
			}
			if (!write_int(output, this.curr_blind_sb))
			{
				return false;
			}
			if (!write_int(output, this.curr_blind_bb))
			{
				return false;
			}
			if (!write_int(output, this.curr_blind_ante))
			{
				return false;
			}
			if (!write_int(output, this.curr_blind_stop_time))
			{
				return false;
			}
			if (!write_int(output, this.next_blind_sb))
			{
				return false;
			}
			if (!write_int(output, this.next_blind_bb))
			{
				return false;
			}
			if (!write_int(output, this.next_blind_ante))
			{
				return false;
			}
			if (!write_long(output, this.total_prize_amount))
			{
				return false;
			}
			if (!write_long(output, this.total_bounty_amount))
			{
				return false;
			}
			if (!write_list(output, this.top_3_prizes))
			{
				return false;
			}
			if (!write_int(output, this.next_rank))
			{
				return false;
			}
			// The nested prize appends its own fields straight into the same output rather than
			// going through a helper. It depends on the constructor having created it, because
			// calling WriteContent on a null reference would throw.
			if (!next_rank_prize.WriteContent(output))
			{
				return false;
			}
			if (!write_time(output, this.start_time))
			{
				return false;
			}
			if (!write_time(output, this.time_start_reg))
			{
				return false;
			}
			if (!write_time(output, this.end_time))
			{
				return false;
			}
			if (!write_bool(output, this.authorized))
			{
				return false;
			}
			if (!write_bool(output, this.clubSng_autoCreate_yn))
			{
				return false;
			}
			// satellite_stage is also sent as a single byte, so the same 0 to 255 range applies to
			// it.
			if (!write_byte(output, (byte)this.satellite_stage))
			{
				return false;
			}
			if (!write_int(output, this.satellite_next_tour_no))
			{
				return false;
			}
			if (!write_list(output, this.target_tour))
			{
				return false;
			}
			if (!write_int(output, this.multiday_day1_players))
			{
				return false;
			}
			if (!write_int(output, this.multiday_day1_players_unique))
			{
				return false;
			}
			if (!write_bool(output, this.pin_of_top))
			{
				return false;
			}
			if (!write_int(output, this.itm_rank))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Creates both lists empty and builds the nested prize object, so that write_list and
		/// next_rank_prize.WriteContent have non-null values on a fresh instance.
		/// </summary>
		public P_MTT_Lobby_Detail_Update_Data()
		{
			_pk_type = _e_packet_type.Etc;
			top_3_prizes = new List<PokerPackets2.P_Rank_Prize>();
			next_rank_prize = new PokerPackets2.P_Rank_Prize();
			target_tour = new List<PokerPackets2._s_open_tour_base>();
		}
		/// <summary>
		/// Compares every scalar field in declaration order and returns false at the first
		/// mismatch, or when other is null. The nested prize is compared through IsEquivalentTo
		/// with deep passed on. top_3_prizes and target_tour take no part, so two updates that
		/// differ only in those lists count as the same.
		/// </summary>
		public bool IsSameLobbyUpdate(ref ClubPackets.P_MTT_Lobby_Detail_Update_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (remain_user_cnt != other.remain_user_cnt)
			{
				return false;
			}
			if (join_user_cnt != other.join_user_cnt)
			{
				return false;
			}
			if (curr_level != other.curr_level)
			{
				return false;
			}
			if (blind_interval != other.blind_interval)
			{
				return false;
			}
			if (blind_up_time != other.blind_up_time)
			{
				return false;
			}
			if (break_time_in_yn != other.break_time_in_yn)
			{
				return false;
			}
			if (next_break_time_start != other.next_break_time_start)
			{
				return false;
			}
			if (next_break_time_end != other.next_break_time_end)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (re_entrys != other.re_entrys)
			{
				return false;
			}
			if (state != other.state)
			{
				return false;
			}
			if (lr_state != other.lr_state)
			{
				return false;
			}
			if (lr_end_time != other.lr_end_time)
			{
				return false;
			}
			if (standby_end_time != other.standby_end_time)
			{
				return false;
			}
			if (my_rank != other.my_rank)
			{
				return false;
			}
			if (my_stack != other.my_stack)
			{
				return false;
			}
			if (avgerage != other.avgerage)
			{
				return false;
			}
			if (largest != other.largest)
			{
				return false;
			}
			if (smallest != other.smallest)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			if (curr_blind_sb != other.curr_blind_sb)
			{
				return false;
			}
			if (curr_blind_bb != other.curr_blind_bb)
			{
				return false;
			}
			if (curr_blind_ante != other.curr_blind_ante)
			{
				return false;
			}
			if (curr_blind_stop_time != other.curr_blind_stop_time)
			{
				return false;
			}
			if (next_blind_sb != other.next_blind_sb)
			{
				return false;
			}
			if (next_blind_bb != other.next_blind_bb)
			{
				return false;
			}
			if (next_blind_ante != other.next_blind_ante)
			{
				return false;
			}
			if (total_prize_amount != other.total_prize_amount)
			{
				return false;
			}
			if (total_bounty_amount != other.total_bounty_amount)
			{
				return false;
			}
			if (next_rank != other.next_rank)
			{
				return false;
			}
			// The nested prize is handed over by ref together with the deep flag, so how deep that
			// comparison goes is left to IsEquivalentTo.
			if (!next_rank_prize.IsEquivalentTo(ref other.next_rank_prize, deep))
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return false;
			}
			if (time_start_reg != other.time_start_reg)
			{
				return false;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (authorized != other.authorized)
			{
				return false;
			}
			if (clubSng_autoCreate_yn != other.clubSng_autoCreate_yn)
			{
				return false;
			}
			if (satellite_stage != other.satellite_stage)
			{
				return false;
			}
			if (satellite_next_tour_no != other.satellite_next_tour_no)
			{
				return false;
			}
			if (multiday_day1_players != other.multiday_day1_players)
			{
				return false;
			}
			if (multiday_day1_players_unique != other.multiday_day1_players_unique)
			{
				return false;
			}
			if (pin_of_top != other.pin_of_top)
			{
				return false;
			}
			if (itm_rank != other.itm_rank)
			{
				return false;
			}
			return true;
		}
	}
}
