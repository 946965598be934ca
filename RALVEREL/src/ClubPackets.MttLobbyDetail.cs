/*
 * Defines tournament and sit-and-go message classes nested in ClubPackets, which turn their fields
 * into bytes and back through pk_encoder's read_* and write_* helpers. Each ReadContent pulls
 * fields one at a time from a byte array. It advances one index, passed by ref, that every helper
 * shares, and it stops with false at the first helper that fails. Each WriteContent appends the
 * same fields, in the same order, to an ArrayList. Lists and nested messages sit in the middle of
 * the stream, so their length decides where later fields begin. Matches and IsEquivalentTo compare
 * two instances field by field without touching bytes, each with its own rule for null and for
 * lists.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets
{
    /// <summary>
    /// Tournament lobby detail message. Each field is read and written at a fixed position on the
    /// wire, so field order here does not matter but the order inside ReadContent and WriteContent
    /// does.
    /// </summary>
    [Serializable]
    public class P_MTT_Lobby_Detail_Data : pk_encoder
    {
        /// <summary>
        /// First field in both ReadContent and WriteContent and the first one Matches checks.
        /// </summary>
        public int tour_no;

        /// <summary>
        /// Compared by value in Matches, so a null name and an empty name count as different; the
        /// constructor starts it empty.
        /// </summary>
        public string tournament_name;

        /// <summary>
        /// These two and time_start_reg are longs but go through read_time and write_time rather
        /// than read_long and write_long, so both methods must keep using the time helpers for
        /// them.
        /// </summary>
        public long start_time;
        public long end_time;

        public long time_start_reg;
        public long start_chip;

        /// <summary>
        /// Cast to ushort when written, so only values from 0 to 65535 come back unchanged after a
        /// write and a read.
        /// </summary>
        public TableTypeId si_no;

        public long buyin;
        public long fee;

        /// <summary>
        /// Already a byte, so it is written without a cast and holds 0 to 255.
        /// </summary>
        public byte max_seat;

        public AnimationSpeed blind_speed;

        public int min_player;
        public int max_player;

        /// <summary>
        /// Written as a ushort with no cast, so it ranges from 0 to 65535.
        /// </summary>
        public ushort lr_minute;

        /// <summary>
        /// The flag and its two minute values always travel together, flag first, in both methods.
        /// </summary>
        public bool break_time_yn;
        public int break_time_start_minute;
        public int break_time_interval_minute;

        /// <summary>
        /// A byte, so the re-entry count is limited to 0 to 255.
        /// </summary>
        public byte re_entry_cnt;

        public long guaranteed;

        public bool authorized;

        public long re_entry_cost;

        /// <summary>
        /// Cast to byte on write and read back as a byte.
        /// </summary>
        public TournamentFeature2 award_ty;

        public string total_prize_name;
        public CurrencyCode total_prize_curr_symbol;
        public bool total_prize_is_same_all;

        /// <summary>
        /// The one field Matches skips; it is allocated in the constructor, and read_list receives
        /// it by ref, so reading can replace the instance a caller already holds.
        /// </summary>
        public List<PokerPackets2.P_MTT_Multi_Pirze> multi_prize_list;

        public ItemKind first_prize_ty;

        public string buyin_txt;

        public int satellite_no;
        public TableGroup satellite_group;
        public LevelStage satellite_stage;

        public int multiday_no;
        public DayStage multiday_step;
        public int multiday_blind_end_level;

        public string memo;

        public bool restrict_gps;                                   // GPS 인증
        public bool venue_event_yn;
        public bool invitation_yn;                                  // 초청
        public string brand;                                        // 토너먼트 브랜드

        /// <summary>
        /// bounty_ty goes out as a byte and auto_payout_ty as an int, so each enum needs values
        /// that fit its width.
        /// </summary>
        public CountryGroup bounty_ty;
        public long bounty_chip;
        public ClubSngRate auto_payout_ty;
        /// <summary>
        /// Last field in both methods; any new field must go after it in both ReadContent and
        /// WriteContent.
        /// </summary>
        public long target_stack;

        /// <summary>
        /// Compares every scalar and string field except multi_prize_list, so two messages whose
        /// only difference is the prize list still count as matching. The option argument is not
        /// used.
        /// </summary>
        public bool Matches(ref P_MTT_Lobby_Detail_Data other, bool option = false)
        {
            // Checking null first keeps every later other.field access from throwing.
            if (other == null)
                return false;
            // Each check returns at the first difference, so the order of checks changes only how
            // soon it returns, not the result.
            if (tour_no != other.tour_no)
                return false;
            // String inequality compares content, so two separately read names with the same text
            // still match.
            if (tournament_name != other.tournament_name)
                return false;
            if (start_time != other.start_time)
                return false;
            if (end_time != other.end_time)
                return false;
            if (time_start_reg != other.time_start_reg)
                return false;
            if (start_chip != other.start_chip)
                return false;
            // Enum fields compare by underlying value.
            if (si_no != other.si_no)
                return false;
            if (buyin != other.buyin)
                return false;
            if (fee != other.fee)
                return false;
            if (max_seat != other.max_seat)
                return false;
            if (blind_speed != other.blind_speed)
                return false;
            if (min_player != other.min_player)
                return false;
            if (max_player != other.max_player)
                return false;
            if (lr_minute != other.lr_minute)
                return false;
            if (break_time_yn != other.break_time_yn)
                return false;
            if (break_time_start_minute != other.break_time_start_minute)
                return false;
            if (break_time_interval_minute != other.break_time_interval_minute)
                return false;
            if (re_entry_cnt != other.re_entry_cnt)
                return false;
            if (guaranteed != other.guaranteed)
                return false;
            if (authorized != other.authorized)
                return false;
            if (re_entry_cost != other.re_entry_cost)
                return false;
            if (award_ty != other.award_ty)
                return false;
            // The three total-prize fields are compared, but the prize list that follows them in
            // the stream is not.
            if (total_prize_name != other.total_prize_name)
                return false;
            if (total_prize_curr_symbol != other.total_prize_curr_symbol)
                return false;
            if (total_prize_is_same_all != other.total_prize_is_same_all)
                return false;
            // first_prize_ty comes right after total_prize_is_same_all here because
            // multi_prize_list, which sits between them in the stream, is skipped.
            if (first_prize_ty != other.first_prize_ty)
                return false;
            if (buyin_txt != other.buyin_txt)
                return false;
            if (satellite_no != other.satellite_no)
                return false;
            if (satellite_group != other.satellite_group)
                return false;
            if (satellite_stage != other.satellite_stage)
                return false;
            if (multiday_no != other.multiday_no)
                return false;
            if (multiday_step != other.multiday_step)
                return false;
            if (multiday_blind_end_level != other.multiday_blind_end_level)
                return false;
            // memo, buyin_txt and brand are free text and are compared exactly, so a difference in
            // case alone is a mismatch.
            if (memo != other.memo)
                return false;
            if (restrict_gps != other.restrict_gps)
                return false;
            if (venue_event_yn != other.venue_event_yn)
                return false;
            if (invitation_yn != other.invitation_yn)
                return false;
            if (brand != other.brand)
                return false;
            // The bounty and payout fields are checked last, in stream order.
            if (bounty_ty != other.bounty_ty)
                return false;
            if (bounty_chip != other.bounty_chip)
                return false;
            if (auto_payout_ty != other.auto_payout_ty)
                return false;
            if (target_stack != other.target_stack)
                return false;

            // Reached only when all 42 compared fields agree; a new field must be added here too,
            // or differences in it go unnoticed.
            return true;
        }

        /// <summary>
        /// Strings start empty and the prize list starts allocated, so WriteContent on a fresh
        /// object never hands a null string or list to the writer.
        /// </summary>
        public P_MTT_Lobby_Detail_Data()
        {
            // Marks this message type as move_data for the base encoder.
            _pk_type = _e_packet_type.Etc;
            // Fields not set here, such as numbers, bools and enums, keep their zero defaults, so
            // a fresh object writes zeros for them.
            tournament_name = "";
            total_prize_name = "";
            multi_prize_list = new List<PokerPackets2.P_MTT_Multi_Pirze>();
            buyin_txt = "";
            memo = "";
            brand = "";
        }

        /// <summary>
        /// Reads fields in exactly the order WriteContent writes them; any field added, removed or
        /// reordered must change both methods together, or every later field is read from the wrong
        /// offset.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _index)
        {
            // Each helper takes the field and the shared index by ref. On the first false return,
            // fields already read hold new values and the rest keep what they held before.
            if (read_int(ref tour_no, _stream, ref _index) == false)
                return false;
            // A string whose length is carried in the stream, so every field after it depends on
            // reading it correctly.
            if (read_wstring(ref tournament_name, _stream, ref _index) == false)
                return false;
            // start_time, end_time and time_start_reg are read in this order, which must match the
            // three write_time calls.
            if (read_time(ref start_time, _stream, ref _index) == false)
                return false;
            if (read_time(ref end_time, _stream, ref _index) == false)
                return false;
            if (read_time(ref time_start_reg, _stream, ref _index) == false)
                return false;
            // start_chip is read right before si_no; swapping them would misread both.
            if (read_long(ref start_chip, _stream, ref _index) == false)
                return false;
            // si_no is a TableTypeId but travels as a ushort (two bytes), matching the cast in
            // WriteContent.
            if (read_ushort(ref si_no, _stream, ref _index) == false)
                return false;
            // buyin and fee are read back to back as longs.
            if (read_long(ref buyin, _stream, ref _index) == false)
                return false;
            if (read_long(ref fee, _stream, ref _index) == false)
                return false;
            // No conversion is needed since max_seat is already a byte.
            if (read_byte(ref max_seat, _stream, ref _index) == false)
                return false;
            // blind_speed travels as a single byte; its enum values must stay within 0 to 255.
            if (read_byte(ref blind_speed, _stream, ref _index) == false)
                return false;
            // min_player and max_player come back as two ints, minimum first.
            if (read_int(ref min_player, _stream, ref _index) == false)
                return false;
            if (read_int(ref max_player, _stream, ref _index) == false)
                return false;
            
            // Two-byte read into a ushort field; no enum is involved.
            if (read_ushort(ref lr_minute, _stream, ref _index) == false)
                return false;
            
            // The flag is read first, then the start minute and the interval minute, even when the
            // flag is false.
            if (read_bool(ref break_time_yn, _stream, ref _index) == false)
                return false;
            if (read_int(ref break_time_start_minute, _stream, ref _index) == false)
                return false;
            if (read_int(ref break_time_interval_minute, _stream, ref _index) == false)
                return false;
            
            // A byte, read just before the guaranteed amount.
            if (read_byte(ref re_entry_cnt, _stream, ref _index) == false)
                return false;

            // guaranteed, authorized and re_entry_cost follow in that order.
            if (read_long(ref guaranteed, _stream, ref _index) == false)
                return false;

            if (read_bool(ref authorized, _stream, ref _index) == false)
                return false;

            // Read right before the one-byte award_ty.
            if (read_long(ref re_entry_cost, _stream, ref _index) == false)
                return false;

            // award_ty, total_prize_curr_symbol, first_prize_ty, satellite_group, satellite_stage,
            // multiday_step and bounty_ty each travel as one byte.
            if (read_byte(ref award_ty, _stream, ref _index) == false)
                return false;

            // The total-prize name, its currency code and the same-for-all flag arrive together,
            // just before the prize list.
            if (read_wstring(ref total_prize_name, _stream, ref _index) == false)
                return false;
            if (read_byte(ref total_prize_curr_symbol, _stream, ref _index) == false)
                return false;
            if (read_bool(ref total_prize_is_same_all, _stream, ref _index) == false)
                return false;

            // The prize list sits between the total-prize fields and first_prize_ty; its length
            // decides where every following field starts.
            if (read_list<PokerPackets2.P_MTT_Multi_Pirze>(ref multi_prize_list, _stream, ref _index) == false)
                return false;

            // The first field after the prize list; if the list length were misread, this would be
            // the first value to come out wrong.
            if (read_byte(ref first_prize_ty, _stream, ref _index) == false)
                return false;

            // A string, so its carried length sets where satellite_no begins.
            if (read_wstring(ref buyin_txt, _stream, ref _index) == false)
                return false;

            // The satellite block is an int and then two one-byte enums.
            if (read_int(ref satellite_no, _stream, ref _index) == false)
                return false;
            if (read_byte(ref satellite_group, _stream, ref _index) == false)
                return false;
            if (read_byte(ref satellite_stage, _stream, ref _index) == false)
                return false;

            // The multiday block is an int, a one-byte enum and an int, in that order.
            if (read_int(ref multiday_no, _stream, ref _index) == false)
                return false;
            if (read_byte(ref multiday_step, _stream, ref _index) == false)
                return false;
            if (read_int(ref multiday_blind_end_level, _stream, ref _index) == false)
                return false;

            // memo is followed by three bools and the brand string.
            if (read_wstring(ref memo, _stream, ref _index) == false)
                return false;

            // restrict_gps, venue_event_yn and invitation_yn are read as three separate bools in
            // this order.
            if (read_bool(ref restrict_gps, _stream, ref _index) == false)
                return false;       
            if (read_bool(ref venue_event_yn, _stream, ref _index) == false)
                return false;       
            if (read_bool(ref invitation_yn, _stream, ref _index) == false)
                return false;
            // brand is the last string read in this message.
            if (read_wstring(ref brand, _stream, ref _index) == false)
                return false;
            // The bounty block is a one-byte type and a long chip amount.
            if (read_byte(ref bounty_ty, _stream, ref _index) == false)
                return false;       
            // bounty_chip is read as a long before the int-sized auto_payout_ty.
            if (read_long(ref bounty_chip, _stream, ref _index) == false)
                return false;
            // auto_payout_ty is the only enum sent as a four-byte int, unlike the other enums
            // here, which are sent as bytes.
            if (read_int(ref auto_payout_ty, _stream, ref _index) == false)
                return false;
            // target_stack is the last field read; anything added must come after it here and
            // after it in WriteContent.
            if (read_long(ref target_stack, _stream, ref _index) == false)
                return false;
            
            // ReadContent only returns true when the index has not run past the buffer; trailing
            // bytes after target_stack are allowed, so a longer message from the server still
            // reads.
            if (_stream.Length >= _index)
                return true;
            // For a 100-byte buffer, an ending index of exactly 100 passes, since every byte was
            // used, while an index of 104 fails.
            return false;
        }

        /// <summary>
        /// Appends every field except none: all 43 fields, the prize list included, in
        /// ReadContent's order. At the first helper that returns false it stops, leaving the list
        /// holding a partial message.
        /// </summary>
        public override bool WriteContent(ArrayList _stream)
        {
            // tour_no goes first, matching the first read.
            if (write_int(_stream, tour_no) == false)
                return false;
            // The constructor's empty default means a fresh object writes an empty name rather
            // than passing null.
            if (write_wstring(_stream, tournament_name) == false)
                return false;
            // The time helpers are used for the three time fields, the same as on the read side.
            if (write_time(_stream, start_time) == false)
                return false;
            if (write_time(_stream, end_time) == false)
                return false;
            if (write_time(_stream, time_start_reg) == false)
                return false;
            // start_chip is written just before the ushort si_no.
            if (write_long(_stream, start_chip) == false)
                return false;
            // Casts must match the widths read back: ushort here, byte for the enums below, int
            // for auto_payout_ty.
            if (write_ushort(_stream, (ushort)si_no) == false)
                return false;
            // buyin and fee are written back to back.
            if (write_long(_stream, buyin) == false)
                return false;
            if (write_long(_stream, fee) == false)
                return false;
            // No cast is needed; max_seat is already a byte.
            if (write_byte(_stream, max_seat) == false)
                return false;
            // The byte cast keeps only the low eight bits, so a blind_speed value of 256 would
            // read back as 0.
            if (write_byte(_stream, (byte)blind_speed) == false)
                return false;
            // min_player and then max_player, both ints.
            if (write_int(_stream, min_player) == false)
                return false;
            if (write_int(_stream, max_player) == false)
                return false;
            // No cast; lr_minute is already a ushort.
            if (write_ushort(_stream, lr_minute) == false)
                return false;
            // The break flag and its two minute values are written even when the flag is false, so
            // the layout stays the same.
            if (write_bool(_stream, break_time_yn) == false)
                return false;
            if (write_int(_stream, break_time_start_minute) == false)
                return false;
            if (write_int(_stream, break_time_interval_minute) == false)
                return false;
            // re_entry_cnt is a byte, like max_seat, and needs no cast.
            if (write_byte(_stream, re_entry_cnt) == false)
                return false;
            // guaranteed, authorized and re_entry_cost keep the read order.
            if (write_long(_stream, guaranteed) == false)
                return false;
            if (write_bool(_stream, authorized) == false)
                return false;
            if (write_long(_stream, re_entry_cost) == false)
                return false;
            // Cast to a byte, like the other one-byte enums.
            if (write_byte(_stream, (byte)award_ty) == false)
                return false;

            // The three total-prize fields are written just before the list.
            if (write_wstring(_stream, total_prize_name) == false)
                return false;
            if (write_byte(_stream, (byte)total_prize_curr_symbol) == false)
                return false;
            if (write_bool(_stream, total_prize_is_same_all) == false)
                return false;

            // Written between total_prize_is_same_all and first_prize_ty, the same place
            // ReadContent reads it.
            if (write_list<PokerPackets2.P_MTT_Multi_Pirze>(_stream, multi_prize_list) == false)
                return false;

            // The first field after the list, with the same one-byte cast it is read with.
            if (write_byte(_stream, (byte)first_prize_ty) == false)
                return false;

            // buyin_txt is written as a string, starting empty on a fresh object.
            if (write_wstring(_stream, buyin_txt) == false)
                return false;

            // The satellite number is followed by two byte-cast enums.
            if (write_int(_stream, satellite_no) == false)
                return false;
            if (write_byte(_stream, (byte)satellite_group) == false)
                return false;
            if (write_byte(_stream, (byte)satellite_stage) == false)
                return false;

            // The multiday block: an int, a byte-cast enum, and an int.
            if (write_int(_stream, multiday_no) == false)
                return false;
            if (write_byte(_stream, (byte)multiday_step) == false)
                return false;
            if (write_int(_stream, multiday_blind_end_level) == false)
                return false;

            // memo comes before the three bools.
            if (write_wstring(_stream, memo) == false)
                return false;

            // restrict_gps, venue_event_yn and invitation_yn are written in the order they are
            // read.
            if (write_bool(_stream, restrict_gps) == false)
                return false;            
            if (write_bool(_stream, venue_event_yn) == false)
                return false;            
            if (write_bool(_stream, invitation_yn) == false)
                return false;
            // brand goes last among the strings.
            if (write_wstring(_stream, brand) == false)
                return false;            
            // The one-byte bounty type, then the long chip amount.
            if (write_byte(_stream, (byte)bounty_ty) == false)
                return false;       
            if (write_long(_stream, bounty_chip) == false)
                return false;              
            // Four bytes, matching read_int for auto_payout_ty in ReadContent.
            if (write_int(_stream, (int)auto_payout_ty) == false)
                return false;       
            // target_stack closes the message on both sides.
            if (write_long(_stream, target_stack) == false)
                return false;

            // Returned only after every field was appended.
            return true;
        }
    }    
    
    public partial class P_MTT_Lobby_Detail_Update_Data : pk_encoder
    {
        /// <summary>
        /// Update message read in a fixed field order; its fields are declared in another part of
        /// this partial class. Reading stops at the first field that fails.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _index)
        {
            // The order below is fixed, and each field is read straight into its member, so a
            // failure partway leaves a mix of new and earlier values.
            if (read_int(ref remain_user_cnt, _stream, ref _index) == false)
                return false;

            if (read_int(ref join_user_cnt, _stream, ref _index) == false)
                return false;

            // The current level, then the blind interval and the time of the next blind increase.
            if (read_int(ref curr_level, _stream, ref _index) == false)
                return false;

            if (read_int(ref blind_interval, _stream, ref _index) == false)
                return false;
            if (read_time(ref blind_up_time, _stream, ref _index) == false)
                return false;

            // The in-break flag, then the next break's start and end times.
            if (read_bool(ref break_time_in_yn, _stream, ref _index) == false)
                return false;
            if (read_time(ref next_break_time_start, _stream, ref _index) == false)
                return false;
            if (read_time(ref next_break_time_end, _stream, ref _index) == false)
                return false;

            // buyins and re_entrys are both ints.
            if (read_int(ref buyins, _stream, ref _index) == false)
                return false;
            if (read_int(ref re_entrys, _stream, ref _index) == false)
                return false;

            // state is read as a single byte.
            if (read_byte(ref state, _stream, ref _index) == false)
                return false;

            // lr_state is a byte and is followed by its end time.
            if (read_byte(ref lr_state, _stream, ref _index) == false)
                return false;
            if (read_time(ref lr_end_time, _stream, ref _index) == false)
                return false;

            // standby_end_time is a lone time field between the late-registration block and the
            // rank.
            if (read_time(ref standby_end_time, _stream, ref _index) == false)
                return false;

            // The player's own rank comes before the five stack figures.
            if (read_int(ref my_rank, _stream, ref _index) == false)
                return false;

            // my_stack, avgerage, largest, smallest and total_stack are five longs in this order.
            if (read_long(ref my_stack, _stream, ref _index) == false)
                return false;
            if (read_long(ref avgerage, _stream, ref _index) == false)
                return false;
            if (read_long(ref largest, _stream, ref _index) == false)
                return false;
            if (read_long(ref smallest, _stream, ref _index) == false)
                return false;
            if (read_long(ref total_stack, _stream, ref _index) == false)
                return false;

            // Current blinds: small, big, ante and a stop time, all ints.
            if (read_int(ref curr_blind_sb, _stream, ref _index) == false)
                return false;
            if (read_int(ref curr_blind_bb, _stream, ref _index) == false)
                return false;
            if (read_int(ref curr_blind_ante, _stream, ref _index) == false)
                return false;
            if (read_int(ref curr_blind_stop_time, _stream, ref _index) == false)
                return false;

            // Next blinds have small, big and ante only, with no stop time, so this block is one
            // int shorter than the current one.
            if (read_int(ref next_blind_sb, _stream, ref _index) == false)
                return false;
            if (read_int(ref next_blind_bb, _stream, ref _index) == false)
                return false;
            if (read_int(ref next_blind_ante, _stream, ref _index) == false)
                return false;

            // Total prize and total bounty amounts, both longs.
            if (read_long(ref total_prize_amount, _stream, ref _index) == false)
                return false;
            if (read_long(ref total_bounty_amount, _stream, ref _index) == false)
                return false;

            // top_3_prizes is a length-led list; everything after it depends on reading it
            // correctly.
            if (read_list<PokerPackets2.P_Rank_Prize>(ref top_3_prizes, _stream, ref _index) == false)
                return false;

            // next_rank is read before the prize for that rank.
            if (read_int(ref next_rank, _stream, ref _index) == false)
                return false;
            // next_rank_prize reads itself through its own ReadContent and must already be
            // allocated before this call.
            if (next_rank_prize.ReadContent(_stream, ref _index) == false)
                return false;

            // The times arrive as start, registration, end, unlike the lobby detail, where
            // end_time comes before time_start_reg.
            if (read_time(ref start_time, _stream, ref _index) == false)
                return false;
            if (read_time(ref time_start_reg, _stream, ref _index) == false)
                return false;
            if (read_time(ref end_time, _stream, ref _index) == false)
                return false;

            // The authorized flag and then the club auto-create flag.
            if (read_bool(ref authorized, _stream, ref _index) == false)
                return false;
            if (read_bool(ref clubSng_autoCreate_yn, _stream, ref _index) == false)
                return false;

            // The satellite stage byte and the next tournament number come right before the
            // target_tour list.
            if (read_byte(ref satellite_stage, _stream, ref _index) == false)
                return false;
            if (read_int(ref satellite_next_tour_no, _stream, ref _index) == false)
                return false;
            // target_tour is another list; the multiday fields and itm_rank follow it.
            if (read_list<PokerPackets2._s_open_tour_base>(ref target_tour, _stream, ref _index) == false)
                return false;

            // The multiday player counts, the pin flag and itm_rank close the message.
            if (read_int(ref multiday_day1_players, _stream, ref _index) == false)
                return false;
            if (read_int(ref multiday_day1_players_unique, _stream, ref _index) == false)
                return false;
            if (read_bool(ref pin_of_top, _stream, ref _index) == false)
                return false;
            // itm_rank is the last field read.
            if (read_int(ref itm_rank, _stream, ref _index) == false)
                return false;
            
            // Same end check as the lobby detail: it fails only if the index passed the buffer
            // end.
            if (_stream.Length >= _index)
                return true;
            // Reached when reading ended past the buffer, for example at index 60 in a 56-byte
            // buffer.
            return false;
        }
    }    
    
    /// <summary>
    /// Sit-and-go detail message. WriteContent and ReadContent use the same field order and widths.
    /// </summary>
    [Serializable]
    public class P_SNG_Detail_Info : pk_encoder
    {
        /// <summary>
        /// Marks the type as Info for the base encoder; fields other than name keep zero defaults
        /// until read.
        /// </summary>
        public P_SNG_Detail_Info()
        {
            // name starts empty so a fresh object can be written without a null string.
            _pk_type = _e_packet_type.Info;
            name = "";
        }   
        
        /// <summary>
        /// Written and read as a single byte and is the first field on both sides.
        /// </summary>
        public TableSessionEvent state;

        /// <summary>
        /// The two player counts are ints, remaining first and then registered.
        /// </summary>
        public int remain_players;
        public int reg_players;
        /// <summary>
        /// The only string in this message, so its length decides where buyin begins.
        /// </summary>
        public string name;

        public long buyin;
        public long fee;

        /// <summary>
        /// start_chips comes just before the ushort si_no.
        /// </summary>
        public long start_chips;
        public TableTypeId si_no;
        /// <summary>
        /// Sent as one byte, so values must stay within 0 to 255.
        /// </summary>
        public AnimationSpeed speed;

        /// <summary>
        /// An int, unlike the byte-sized re_entry_cnt of the tournament detail.
        /// </summary>
        public int rebuy_cnt;

        public long addon_chips;

        public int break_times;

        public long avg_chips;

        /// <summary>
        /// Plain ints here, not time values, so they use read_int and write_int.
        /// </summary>
        public int time_start;
        public int Blinds_up;

        /// <summary>
        /// Last field on both sides.
        /// </summary>
        public long prize_pool;

        /// <summary>
        /// Writes all 16 fields and stops at the first helper that returns false, leaving a partial
        /// message in the list.
        /// </summary>
        public override bool WriteContent(ArrayList _stream)
        {
            // The byte cast keeps the low eight bits of state.
            if (write_byte(_stream, (byte)state) == false)
                return false;
            
            if (write_int(_stream, remain_players) == false)
                return false;

            if (write_int(_stream, reg_players) == false)
                return false;

            // name starts empty in the constructor, so it is never null on a fresh object.
            if (write_wstring(_stream, name) == false)
                return false;

            if (write_long(_stream, buyin) == false)
                return false;

            if (write_long(_stream, fee) == false)
                return false;

            if (write_long(_stream, start_chips) == false)
                return false;

            // si_no goes out as two bytes and speed as one, mirroring the reads.
            if (write_ushort(_stream, (ushort)si_no) == false)
                return false;

            // The single-byte speed, matching read_byte.
            if (write_byte(_stream, (byte)speed) == false)
                return false;

            // rebuy_cnt, addon_chips, break_times and avg_chips follow in this order.
            if (write_int(_stream, rebuy_cnt) == false)
                return false;

            if (write_long(_stream, addon_chips) == false)
                return false;

            if (write_int(_stream, break_times) == false)
                return false;

            if (write_long(_stream, avg_chips) == false)
                return false;

            // The two timing ints, time_start first.
            if (write_int(_stream, time_start) == false)
                return false;
            if (write_int(_stream, Blinds_up) == false)
                return false;

            // prize_pool is the last value written.
            if (write_long(_stream, prize_pool) == false)
                return false;

            // Returned only after all 16 fields were appended.
            return true;
        }

        /// <summary>
        /// Reads the 16 fields in WriteContent's order, and the first failure stops it with earlier
        /// fields already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _index)
        {
            // state comes back from one byte into the enum.
            if (read_byte(ref state, _stream, ref _index) == false)
                return false;
            
            if (read_int(ref remain_players, _stream, ref _index) == false)
                return false;

            if (read_int(ref reg_players, _stream, ref _index) == false)
                return false;

            // The carried string length moves the index to where buyin starts.
            if (read_wstring(ref name, _stream, ref _index) == false)
                return false;

            if (read_long(ref buyin, _stream, ref _index) == false)
                return false;

            if (read_long(ref fee, _stream, ref _index) == false)
                return false;

            if (read_long(ref start_chips, _stream, ref _index) == false)
                return false;

            // Two-byte read for si_no, matching the ushort write.
            if (read_ushort(ref si_no, _stream, ref _index) == false)
                return false;

            // The one-byte speed follows the two-byte si_no.
            if (read_byte(ref speed, _stream, ref _index) == false)
                return false;

            if (read_int(ref rebuy_cnt, _stream, ref _index) == false)
                return false;

            if (read_long(ref addon_chips, _stream, ref _index) == false)
                return false;

            if (read_int(ref break_times, _stream, ref _index) == false)
                return false;
            
            if (read_long(ref avg_chips, _stream, ref _index) == false)
                return false;

            if (read_int(ref time_start, _stream, ref _index) == false)
                return false;
            
            if (read_int(ref Blinds_up, _stream, ref _index) == false)
                return false;

            // prize_pool is the last field read before the end check.
            if (read_long(ref prize_pool, _stream, ref _index) == false)
                return false;

            // Reading succeeds as long as the index stayed inside the buffer; any extra bytes are
            // ignored.
            if (_stream.Length >= _index)
                return true;
            // Reached only when the index ended past the buffer's length.
            return false;
        }

        /// <summary>
        /// Every field is compared, and a null other is never a match. The option argument is not
        /// used.
        /// </summary>
        public bool Matches(ref P_SNG_Detail_Info other, bool option = false)
        {
            // A null other is never a match, unlike IsEquivalentTo below.
            if (other == null)
                return false;
            if (state != other.state)
                return false;
            if (remain_players != other.remain_players)
                return false;
            if (reg_players != other.reg_players)
                return false;
            // String inequality compares content, so null and an empty name differ.
            if (name != other.name)
                return false;
            if (buyin != other.buyin)
                return false;
            if (fee != other.fee)
                return false;
            if (start_chips != other.start_chips)
                return false;
            // Enum fields compare by underlying value.
            if (si_no != other.si_no)
                return false;
            
            if (speed != other.speed)
                return false;
            if (rebuy_cnt != other.rebuy_cnt)
                return false;
            if (addon_chips != other.addon_chips)
                return false;
            if (break_times != other.break_times)
                return false;
            if (avg_chips != other.avg_chips)
                return false;
            if (time_start != other.time_start)
                return false;
            if (Blinds_up != other.Blinds_up)
                return false;
            if (prize_pool != other.prize_pool)
                return false;
            
            // Reached only when all 16 fields agree.
            return true;
        }
    }
    
    [Serializable]
    public partial class P_MTT_InGame_Ranking_Change : pk_encoder
    {
        /// <summary>
        /// Tournament number; the only field IsEquivalentTo checks.
        /// </summary>
        public int tourNo;
        /// <summary>
        /// Starts null, unlike the lists in the lobby detail constructor, so code using it has to
        /// allow for null.
        /// </summary>
        public List<P_MTT_InGame_Rank_Change> rankChangeList = null;
        /// <summary>
        /// A null other returns true, while a non-null other is equivalent when tourNo agrees;
        /// rankChangeList is never compared.
        /// </summary>
        public bool IsEquivalentTo(ref P_MTT_InGame_Ranking_Change other, bool option = false)
        {
            if (other == null)
                return true;
            // tourNo alone decides the result; with tourNo 7 on both sides it returns true even if
            // one rankChangeList is null and the other is full.
            if (!(tourNo == other.tourNo))
                return false;

            // Reached for any non-null other with the same tourNo.
            return true;
        }
    }
}
