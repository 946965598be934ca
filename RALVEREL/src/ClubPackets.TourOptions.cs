/*
 * Defines club tournament option records and chip send-out/claim-back records that are carried as
 * packet bodies. Every class here derives from tortenia.pk_encoder, and the constructors shown set
 * _pk_type to Etc. ReadContent fills fields from a byte buffer in one fixed sequence, advancing a
 * shared index, and returns false as soon as any helper fails. WriteContent appends the same
 * fields in the same sequence to an ArrayList, so the two methods must be changed together field
 * by field. The IsSame… methods compare two records one field at a time, and the constructors
 * allocate the nested cost object, strings and lists that those methods touch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets
{
    public partial class _s_club_sng_option : tortenia.pk_encoder
    {
        /// <summary>
        /// Reads the sit-and-go option fields in wire order starting at index, which each helper
        /// moves forward past what it consumed. The first helper that returns false makes the whole
        /// read return false. The field order must match WriteContent exactly, because a field
        /// added, removed or moved on one side only would shift every later field.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (read_int(ref club_no, buffer, ref index) == false) return false;

            // SeatNo goes through the ushort reader here and is written back with a ushort cast.
            if (read_ushort(ref SeatNo, buffer, ref index) == false) return false;
            if (read_wstring(ref name, buffer, ref index) == false) return false;
            if (read_byte(ref table_max_seat, buffer, ref index) == false) return false;
            if (read_int(ref action_time, buffer, ref index) == false) return false;
            // buyin_cost reads itself in place through its own ReadContent, so it must already
            // exist. The constructor allocates it; a null here would throw NullReferenceException
            // instead of returning false.
            if (buyin_cost.ReadContent(buffer, ref index) == false) return false;
            if (read_int(ref start_chip, buffer, ref index) == false) return false;

            // blind_speed is read as a byte here and written back with a byte cast.
            if (read_byte(ref blind_speed, buffer, ref index) == false) return false;
            if (read_byte(ref blind_interval, buffer, ref index) == false) return false;


            // payout_ty is read as an int here and written back with an int cast.
            if (read_int(ref payout_ty, buffer, ref index) == false) return false;
            if (read_bool(ref autho_buyin_yn, buffer, ref index) == false) return false;
            if (read_bool(ref auto_create_yn, buffer, ref index) == false) return false;

            if (read_byte(ref time_bank_time, buffer, ref index) == false) return false;
            if (read_byte(ref time_bank_add_hand, buffer, ref index) == false) return false;
            if (read_byte(ref time_bank_add_time, buffer, ref index) == false) return false;

            // private_pwd and memo use the same wstring helpers as name.
            if (read_wstring(ref private_pwd, buffer, ref index) == false) return false;
            if (read_wstring(ref memo, buffer, ref index) == false) return false;


            if (read_bool(ref restrict_chat_yn, buffer, ref index) == false) return false;


            // Rejects a read whose index ended past the end of buffer. For a 40-byte buffer, an
            // index of 40 passes and an index of 41 fails.
            if (buffer.Length < index) return false;
            return true;
        }

        /// <summary>
        /// Appends the fields to data in the same order ReadContent consumes them. It stops with
        /// false at the first helper that reports failure.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            if (!write_int(data, club_no)) return false;
            if (!write_ushort(data, (ushort)SeatNo)) return false;
            if (!write_wstring(data, name)) return false;
            if (!write_byte(data, table_max_seat)) return false;
            if (!write_int(data, action_time)) return false;
            if (!buyin_cost.WriteContent(data)) return false;
            if (!write_int(data, start_chip)) return false;

            // The cast to byte keeps only the low eight bits of the blind_speed value, which
            // matches the single-byte read.
            if (!write_byte(data, (byte)blind_speed)) return false;
            if (!write_byte(data, blind_interval)) return false;


            if (!write_int(data, (int)payout_ty)) return false;
            if (!write_bool(data, autho_buyin_yn)) return false;
            if (!write_bool(data, auto_create_yn)) return false;

            if (!write_byte(data, time_bank_time)) return false;
            if (!write_byte(data, time_bank_add_hand)) return false;
            if (!write_byte(data, time_bank_add_time)) return false;

            if (!write_wstring(data, private_pwd)) return false;
            if (!write_wstring(data, memo)) return false;
            if (!write_bool(data, restrict_chat_yn)) return false;


            return true;
        }

        /// <summary>
        /// Returns true only when rhs is non-null and every scalar field plus buyin_cost matches,
        /// and returns false at the first difference. The change argument is used only by being
        /// passed to buyin_cost.IsEquivalentTo. Strings are compared by value with !=, so an empty
        /// string and null count as different.
        /// </summary>
        public bool IsSameSngOption(ref _s_club_sng_option rhs, bool change = false)
        {
            if (rhs == null) return false;
            if (club_no != rhs.club_no) return false;
            if (SeatNo != rhs.SeatNo) return false;
            if (name != rhs.name) return false;


            if (table_max_seat != rhs.table_max_seat) return false;
            if (action_time != rhs.action_time) return false;
            if (!buyin_cost.IsEquivalentTo(ref rhs.buyin_cost, change)) return false;
            if (start_chip != rhs.start_chip) return false;

            if (blind_speed != rhs.blind_speed) return false;
            if (blind_interval != rhs.blind_interval) return false;

            if (payout_ty != rhs.payout_ty) return false;
            if (autho_buyin_yn != rhs.autho_buyin_yn) return false;
            if (auto_create_yn != rhs.auto_create_yn) return false;


            if (time_bank_time != rhs.time_bank_time) return false;
            if (time_bank_add_hand != rhs.time_bank_add_hand) return false;
            if (time_bank_add_time != rhs.time_bank_add_time) return false;

            if (private_pwd != rhs.private_pwd) return false;
            if (memo != rhs.memo) return false;
            if (restrict_chat_yn != rhs.restrict_chat_yn) return false;

            return true;
        }

        /// <summary>
        /// Starts the strings as empty and allocates buyin_cost, so ReadContent can fill the cost
        /// in place and the string fields are never null before a read.
        /// </summary>
        public _s_club_sng_option()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            name = "";
            buyin_cost = new PokerPackets2.P_MTT_Buyin_Cost();
            private_pwd = "";
            memo = "";
        }
    }

    [System.Serializable]
    public class _s_club_mtt_option : tortenia.pk_encoder
    {
        public int club_no;
        public TableTypeId SiNumber;

        public bool is_union_game;
        public string name;
        public byte table_max_seat;
        public int min_players;
        public int max_players;
        public int action_time;
        public PokerPackets2.P_MTT_Buyin_Cost buyin_cost;
        public int start_chip;
        public AnimationSpeed blind_speed;
        public byte blind_interval;
        public ClubSngRate payout_ty;
        public long guaranteed;

        public bool autho_buyin_yn;
        public int lr_minute;
        public bool break_time_yn;
        public byte re_entry_cnt;
        /// <summary>
        /// start_dt and reg_start_dt are longs, but they go through read_time and write_time rather
        /// than the long helpers. Keep them on those paired helpers on both sides.
        /// </summary>
        public long start_dt;
        public long reg_start_dt;
        public bool re_entry_diff_buyin_yn;
        /// <summary>
        /// Holds extra cost entries and is serialized with read_list and write_list.
        /// IsSameMttOption does not compare this list.
        /// </summary>
        public List<PokerPackets2.P_MTT_Buyin_Cost> re_entry_cost_list;

        public byte time_bank_time;
        public byte time_bank_add_hand;
        public byte time_bank_add_time;


        public string private_pwd;
        public string memo;
        public CountryGroup bount_ty;
        public PotSplitRatio bounty_amt_ty;

        public int multiday_day1_end_blind_level;
        /// <summary>
        /// The day-one start times are serialized with read_times and write_times. They are not
        /// compared in IsSameMttOption, and neither is multiday_day2_more_list.
        /// </summary>
        public List<long> multiday_day1_start_dt_list;
        public List<PokerPackets2.P_Multiday_Day2_More> multiday_day2_more_list;

        public int satellite_next_tour_no;
        public bool pin_of_top;
        public bool restrict_chat_yn;

        /// <summary>
        /// Follows the same rule as IsSameSngOption, applied to the multi-table fields: it returns
        /// false at the first difference, and change only reaches buyin_cost.IsEquivalentTo. The
        /// three list fields are not compared, so two options that differ only in re-entry costs or
        /// multiday schedules count as the same.
        /// </summary>
        public bool IsSameMttOption(ref _s_club_mtt_option rhs, bool change = false)
        {
            if (rhs == null) return false;
            if (club_no != rhs.club_no) return false;
            if (SiNumber != rhs.SiNumber) return false;
            if (is_union_game != rhs.is_union_game) return false;
            if (name != rhs.name) return false;

            if (table_max_seat != rhs.table_max_seat) return false;
            if (min_players != rhs.min_players) return false;
            if (max_players != rhs.max_players) return false;
            if (action_time != rhs.action_time) return false;
            if (!buyin_cost.IsEquivalentTo(ref rhs.buyin_cost, change)) return false;
            if (start_chip != rhs.start_chip) return false;

            if (blind_speed != rhs.blind_speed) return false;
            if (blind_interval != rhs.blind_interval) return false;

            if (payout_ty != rhs.payout_ty) return false;
            if (guaranteed != rhs.guaranteed) return false;

            if (autho_buyin_yn != rhs.autho_buyin_yn) return false;
            if (lr_minute != rhs.lr_minute) return false;
            if (break_time_yn != rhs.break_time_yn) return false;
            if (re_entry_cnt != rhs.re_entry_cnt) return false;
            if (start_dt != rhs.start_dt) return false;
            if (reg_start_dt != rhs.reg_start_dt) return false;
            if (re_entry_diff_buyin_yn != rhs.re_entry_diff_buyin_yn) return false;

            if (time_bank_time != rhs.time_bank_time) return false;
            if (time_bank_add_hand != rhs.time_bank_add_hand) return false;
            if (time_bank_add_time != rhs.time_bank_add_time) return false;

            if (private_pwd != rhs.private_pwd) return false;
            if (memo != rhs.memo) return false;
            if (bount_ty != rhs.bount_ty) return false;
            if (bounty_amt_ty != rhs.bounty_amt_ty) return false;

            if (multiday_day1_end_blind_level != rhs.multiday_day1_end_blind_level) return false;
            if (satellite_next_tour_no != rhs.satellite_next_tour_no) return false;
            if (pin_of_top != rhs.pin_of_top) return false;
            if (restrict_chat_yn != rhs.restrict_chat_yn) return false;

            return true;
        }


        /// <summary>
        /// Reads the multi-table option in exactly the order WriteContent writes it, with the same
        /// stop-at-first-failure rule. buyin_cost is filled in place, and the list fields are
        /// passed by ref to the list helpers.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (read_int(ref club_no, buffer, ref index) == false) return false;

            // SiNumber, of type TableTypeId, goes through the ushort reader and is written back
            // with a ushort cast.
            if (read_ushort(ref SiNumber, buffer, ref index) == false) return false;
            if (read_bool(ref is_union_game, buffer, ref index) == false) return false;
            if (read_wstring(ref name, buffer, ref index) == false) return false;
            if (read_byte(ref table_max_seat, buffer, ref index) == false) return false;
            if (read_int(ref min_players, buffer, ref index) == false) return false;
            if (read_int(ref max_players, buffer, ref index) == false) return false;
            if (read_int(ref action_time, buffer, ref index) == false) return false;
            if (buyin_cost.ReadContent(buffer, ref index) == false) return false;
            if (read_int(ref start_chip, buffer, ref index) == false) return false;

            if (read_byte(ref blind_speed, buffer, ref index) == false) return false;
            if (read_byte(ref blind_interval, buffer, ref index) == false) return false;


            if (read_int(ref payout_ty, buffer, ref index) == false) return false;
            if (read_long(ref guaranteed, buffer, ref index) == false) return false;

            if (read_bool(ref autho_buyin_yn, buffer, ref index) == false) return false;
            if (read_int(ref lr_minute, buffer, ref index) == false) return false;
            if (read_bool(ref break_time_yn, buffer, ref index) == false) return false;
            if (read_byte(ref re_entry_cnt, buffer, ref index) == false) return false;
            if (read_time(ref start_dt, buffer, ref index) == false) return false;
            if (read_time(ref reg_start_dt, buffer, ref index) == false) return false;

            if (read_bool(ref re_entry_diff_buyin_yn, buffer, ref index) == false) return false;

            // The lists sit in the middle of the record, so any change to how a list is encoded
            // shifts every field read after it.
            if (read_list(ref re_entry_cost_list, buffer, ref index) == false) return false;

            if (read_byte(ref time_bank_time, buffer, ref index) == false) return false;
            if (read_byte(ref time_bank_add_hand, buffer, ref index) == false) return false;
            if (read_byte(ref time_bank_add_time, buffer, ref index) == false) return false;


            if (read_wstring(ref private_pwd, buffer, ref index) == false) return false;
            if (read_wstring(ref memo, buffer, ref index) == false) return false;
            if (read_byte(ref bount_ty, buffer, ref index) == false) return false;
            if (read_byte(ref bounty_amt_ty, buffer, ref index) == false) return false;

            if (read_int(ref multiday_day1_end_blind_level, buffer, ref index) == false) return false;
            // The plural time helper here pairs with write_times in WriteContent.
            if (read_times(ref multiday_day1_start_dt_list, buffer, ref index) == false) return false;
            if (read_list(ref multiday_day2_more_list, buffer, ref index) == false) return false;

            if (read_int(ref satellite_next_tour_no, buffer, ref index) == false) return false;
            if (read_bool(ref pin_of_top, buffer, ref index) == false) return false;
            if (read_bool(ref restrict_chat_yn, buffer, ref index) == false) return false;


            // Applies the same end-of-buffer check as the sit-and-go record: an index past
            // buffer.Length fails the read.
            if (buffer.Length < index) return false;
            return true;
        }

        /// <summary>
        /// Writes the same sequence that ReadContent reads. The enum fields are cast to the width
        /// their readers use: blind_speed, bount_ty and bounty_amt_ty to byte, payout_ty to int,
        /// and SiNumber to ushort.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            if (!write_int(data, club_no)) return false;
            if (!write_ushort(data, (ushort)SiNumber)) return false;

            if (!write_bool(data, is_union_game)) return false;
            if (!write_wstring(data, name)) return false;
            if (!write_byte(data, table_max_seat)) return false;
            if (!write_int(data, min_players)) return false;
            if (!write_int(data, max_players)) return false;
            if (!write_int(data, action_time)) return false;
            if (!buyin_cost.WriteContent(data)) return false;
            if (!write_int(data, start_chip)) return false;

            if (!write_byte(data, (byte)blind_speed)) return false;
            if (!write_byte(data, blind_interval)) return false;

            if (!write_int(data, (int)payout_ty)) return false;
            if (!write_long(data, guaranteed)) return false;

            if (!write_bool(data, autho_buyin_yn)) return false;
            if (!write_int(data, lr_minute)) return false;
            if (!write_bool(data, break_time_yn)) return false;
            if (!write_byte(data, re_entry_cnt)) return false;
            if (!write_time(data, start_dt)) return false;
            if (!write_time(data, reg_start_dt)) return false;

            if (!write_bool(data, re_entry_diff_buyin_yn)) return false;
            if (!write_list(data, re_entry_cost_list)) return false;

            if (!write_byte(data, time_bank_time)) return false;
            if (!write_byte(data, time_bank_add_hand)) return false;
            if (!write_byte(data, time_bank_add_time)) return false;

            if (!write_wstring(data, private_pwd)) return false;
            if (!write_wstring(data, memo)) return false;

            if (!write_byte(data, (byte)bount_ty)) return false;
            if (!write_byte(data, (byte)bounty_amt_ty)) return false;

            if (!write_int(data, multiday_day1_end_blind_level)) return false;
            if (!write_times(data, multiday_day1_start_dt_list)) return false;
            if (!write_list(data, multiday_day2_more_list)) return false;

            if (!write_int(data, satellite_next_tour_no)) return false;
            if (!write_bool(data, pin_of_top)) return false;
            if (!write_bool(data, restrict_chat_yn)) return false;


            return true;
        }

        /// <summary>
        /// Besides the strings and buyin_cost, allocates the three lists so they start empty rather
        /// than null.
        /// </summary>
        public _s_club_mtt_option()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            name = "";
            buyin_cost = new PokerPackets2.P_MTT_Buyin_Cost();
            re_entry_cost_list = new List<PokerPackets2.P_MTT_Buyin_Cost>();
            private_pwd = "";
            memo = "";
            multiday_day1_start_dt_list = new List<long>();
            multiday_day2_more_list = new List<PokerPackets2.P_Multiday_Day2_More>();
        }
    }

    [System.Serializable]
    public class _s_club_sendout_claimback_data : tortenia.pk_encoder
    {
        // The comparisons that the send-out and claim-back packets call; "Null" lets a missing other
        // through, "AlwaysFalse" never matches.
        public bool ClubDiffersAlwaysFalse(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            return false;
        }
        public bool ClubDiffersChipAlwaysFalse(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            return false;
        }
        public bool NullMatchClubStrictChipAlwaysFalse(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            return false;
        }
        public bool NullIsMatchChipCheck(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            // The flag is ignored here. The method passes when other is missing or the chip
            // amounts agree, whatever the club_no values are.
            return other == null || chip == other.chip;
        }
        public bool NullMatchClubStrictChipFalse(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            // Uses the same null rule, but both club_no and chip must agree. user_no_list is not
            // looked at.
            return other == null || (club_no == other.club_no && chip == other.chip);
        }
        public bool NullMatchAnyDiffersTrue(ref _s_club_sendout_claimback_data other, bool flag = false)
        {
            // Returns true for a missing other. Otherwise it returns the negation of
            // MatchesAllFields, with flag passed through.
            return other == null || !this.MatchesAllFields(ref other, flag);
        }

        public int club_no;
        /// <summary>
        /// The user numbers are serialized as a block through read_longs and write_longs, between
        /// club_no and chip.
        /// </summary>
        public List<long> user_no_list;
        public long chip;

        /// <summary>
        /// Reads club_no, the user number list and chip in that order, then applies the same
        /// end-of-buffer check as the option records.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int index)
        {
            if (read_int(ref club_no, buffer, ref index) == false) return false;
            if (read_longs(ref user_no_list, buffer, ref index) == false) return false;
            if (read_long(ref chip, buffer, ref index) == false) return false;
            if (buffer.Length < index) return false;
            return true;
        }

        /// <summary>
        /// Writes the three fields in the order ReadContent expects them.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            if (!write_int(data, club_no)) return false;
            if (!write_longs(data, user_no_list)) return false;
            if (!write_long(data, chip)) return false;
            return true;
        }

        /// <summary>
        /// Unlike the Null… comparisons above, a null rhs gives false here. user_no_list is not
        /// compared, and change is unused.
        /// </summary>
        public bool IsSameClubAndChip(ref _s_club_sendout_claimback_data rhs, bool change = false)
        {
            if (rhs == null) return false;

            if (club_no != rhs.club_no) return false;
            if (chip != rhs.chip) return false;
            return true;
        }

        /// <summary>
        /// Allocates user_no_list so it starts empty rather than null.
        /// </summary>
        public _s_club_sendout_claimback_data()
        {
            _pk_type = tortenia._e_packet_type.Etc;
            user_no_list = new List<long>();
        }
    }

    [System.Serializable]
    public partial class _s_club_agent_sendout_claimback_data : tortenia.pk_encoder
    {
        public int club_no;
        public long agent_user_no;
        public long club_chip;

        /// <summary>
        /// Returns true only for a non-null rhs with equal club_no, agent_user_no and club_chip.
        /// The change argument is unused.
        /// </summary>
        public bool IsSameAgentClaim(ref _s_club_agent_sendout_claimback_data rhs, bool change = false)
        {
            if (rhs == null) return false;

            if (club_no != rhs.club_no) return false;
            if (agent_user_no != rhs.agent_user_no) return false;
            if (club_chip != rhs.club_chip) return false;
            return true;
        }
    }
}
