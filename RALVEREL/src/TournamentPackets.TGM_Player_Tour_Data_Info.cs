/*
 * Defines tournament info packets that convert to and from a byte buffer through the pk_encoder
 * read and write helpers. Each ReadContent reads its fields in a fixed order, and every helper
 * moves the shared offset forward. The matching WriteContent appends the same fields, in the same
 * order, to an ArrayList, so the two methods must change together or every later field is decoded
 * from the wrong bytes. A read returns false at the first helper that fails; otherwise it ends
 * with a bounds check on the offset. The equality methods compare field by field and return false
 * when the argument is null.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;
using uint8_t = System.Byte;
using int32_t = System.Int32;

public partial class TournamentPackets
{
	public partial class P_TGM_LR_INFO : pk_encoder
	{
		/// <summary>
		/// Compares the two values this class serializes, the timer state and its end time, and
		/// returns false as soon as one differs.
		/// </summary>
		public bool IsEqual(ref P_TGM_LR_INFO lhs, bool check_deep = false)
		{
            if (lhs == null) return false;
			if (this.lr_state != lhs.lr_state) return false;
			if (this.lr_end_time != lhs.lr_end_time) return false;
			return true;
		}
		/// <summary>
		/// Reads the state as a single byte and then the end time, advancing offset past both, so a
		/// caller can keep reading following content from the same offset.
		/// </summary>
		public override bool ReadContent(byte[] pkt, ref int offset)
		{
			if (!read_byte<TimerState>(ref this.lr_state, pkt, ref offset)) return false;
			if (!read_time(ref this.lr_end_time, pkt, ref offset)) return false;
			// Passes when offset lands exactly on pkt.Length, or short of it when trailing bytes
			// remain; it fails only if the reads moved offset beyond the buffer.
			if (pkt.Length >= offset) return true;
			return false;
		}
		public override bool WriteContent(ArrayList xqv)
		{
			// Casting to uint8_t writes the enum as one byte, which matches the
			// read_byte<TimerState> width used when reading.
			if (!write_byte(xqv, (uint8_t)(this.lr_state))) return false;
			if (!write_time(xqv, this.lr_end_time)) return false;
			return true;
		}
	}
	[global::System.Serializable]
	public class P_TGM_Player_Info : pk_encoder
	{
        public int reg_players;

        public int remain_players;

        public bool IsInTheMoney;

        /// <summary>
        /// The prize's own fields are read and written inline right after IsInTheMoney, so its
        /// layout becomes part of this packet's byte stream.
        /// </summary>
        public PokerMessages.P_Rank_Prize current_itm_prize;

        public override bool ReadContent(byte[] pkt, ref int offset)
        {
            if (!read_int<int32_t>(ref this.reg_players, pkt, ref offset)) return false;
            if (!read_int<int32_t>(ref this.remain_players, pkt, ref offset)) return false;
            if (!read_bool(ref this.IsInTheMoney, pkt, ref offset)) return false;
            // Relies on the constructor having assigned current_itm_prize; if the field is set to
            // null, this call throws a NullReferenceException instead of returning false.
            if (!(this.current_itm_prize).ReadContent(pkt, ref offset)) return false;
            // Same end check as the other readers: true unless offset has passed the end of pkt.
            if (pkt.Length >= offset) return true;
            return false;
        }

        public override bool WriteContent(ArrayList xqv)
        {
            if (!write_int(xqv, this.reg_players)) return false;
            if (!write_int(xqv, this.remain_players)) return false;
            if (!write_bool(xqv, this.IsInTheMoney)) return false;
            // The prize writes itself after the three scalar fields, mirroring where ReadContent
            // expects it.
            if (!(this.current_itm_prize).WriteContent(xqv)) return false;
            return true;
        }
        public bool IsFullyEqual(ref P_TGM_Player_Info lhs, bool check_deep = false)
        {
            if (lhs == null) return false;
            if (this.reg_players != lhs.reg_players) return false;
            if (this.remain_players != lhs.remain_players) return false;
            if (this.IsInTheMoney != lhs.IsInTheMoney) return false;
            // Prize equality is delegated to PrizeEquals, with check_deep passed through
            // unchanged.
            if (!(this.current_itm_prize).PrizeEquals(ref lhs.current_itm_prize, check_deep)) return false;
            return true;
        }
        /// <summary>
        /// Tags the packet as an Info type with its packet id, and creates the nested prize so
        /// ReadContent and WriteContent can call into it straight away.
        /// </summary>
        public P_TGM_Player_Info()
        {
            this._pk_type = _e_packet_type.Info;
            base.set(TGM_Player_Info);
            this.current_itm_prize = new PokerMessages.P_Rank_Prize();
        }
    }
	[global::System.Serializable]
	public class P_TGM_Tour_Data_Info : pk_encoder
	{
        public string name;

        public bool is_final_table;

        public long start_time;

        public TableSessionEvent state;

        public TimerState lr_state;

        public long lr_end_time;

        public long standby_end_time;

        public string name_color;

        public long buyin;

        public string buyin_txt;

        public TableGroup satellite_group;

        public LevelStage satellite_stage;

        public int satellite_next_tour_no;

        public int multiday_no;

        public DayStage multiday_step;

        public int multiday_end_blind_level;

        public bool multiday_next_final_step;

        public string brand;

        public bool break_time_yn;

        public bool sng_auto_create_yn;

        public CountryGroup bounty_ty;

        public Int64 bounty_chip;

        public bool is_active_bounty_game;

        public bool pin_of_top;

        public ClubSngRate auto_payout_ty;

        public long taget_stack;

        /// <summary>
        /// Besides setting the packet type and id, gives every string field a non-null starting
        /// value, so comparisons and writes before the first read do not see null strings.
        /// </summary>
        public P_TGM_Tour_Data_Info()
        {
            this._pk_type = _e_packet_type.Info;
            base.set(TGM_Tour_Data_Info);
            this.name = "";
            this.name_color = "";
            this.buyin_txt = "";
            this.brand = "";
        }
        /// <summary>
        /// Checks every field this class declares, in serialization order, and stops at the first
        /// difference. The string fields use C# string !=, which compares content rather than
        /// references.
        /// </summary>
        public bool IsDataEqual(ref P_TGM_Tour_Data_Info lhs, bool check_deep = false)
        {
            if (lhs == null) return false;
            if (this.name != lhs.name) return false;
            if (this.is_final_table != lhs.is_final_table) return false;
            if (this.start_time != lhs.start_time) return false;
            if (this.state != lhs.state) return false;
            if (this.lr_state != lhs.lr_state) return false;
            if (this.lr_end_time != lhs.lr_end_time) return false;
            if (this.standby_end_time != lhs.standby_end_time) return false;
            if (this.name_color != lhs.name_color) return false;
            if (this.buyin != lhs.buyin) return false;
            if (this.buyin_txt != lhs.buyin_txt) return false;
            if (this.satellite_group != lhs.satellite_group) return false;
            if (this.satellite_stage != lhs.satellite_stage) return false;
            if (this.satellite_next_tour_no != lhs.satellite_next_tour_no) return false;
            if (this.multiday_no != lhs.multiday_no) return false;
            if (this.multiday_step != lhs.multiday_step) return false;
            if (this.multiday_end_blind_level != lhs.multiday_end_blind_level) return false;
            if (this.multiday_next_final_step != lhs.multiday_next_final_step) return false;
            if (this.brand != lhs.brand) return false;
            if (this.break_time_yn != lhs.break_time_yn) return false;
            if (this.sng_auto_create_yn != lhs.sng_auto_create_yn) return false;
            if (this.bounty_ty != lhs.bounty_ty) return false;
            if (this.bounty_chip != lhs.bounty_chip) return false;
            if (this.is_active_bounty_game != lhs.is_active_bounty_game) return false;
            if (this.pin_of_top != lhs.pin_of_top) return false;
            if (this.auto_payout_ty != lhs.auto_payout_ty) return false;
            if (this.taget_stack != lhs.taget_stack) return false;
            return true;
        }
        /// <summary>
        /// Field order is the wire layout. Note that name and brand use read_wstring while
        /// name_color and buyin_txt use read_string; each field must keep the same string helper on
        /// both the read and write sides, or the offset drifts.
        /// </summary>
        public override bool ReadContent(byte[] pkt, ref int offset)
        {
            if (!read_wstring(ref name, pkt, ref offset))
                return false;
            if (!read_bool(ref is_final_table, pkt, ref offset))
                return false;
            // Times go through read_time rather than read_long, so start_time, lr_end_time and
            // standby_end_time must stay paired with write_time in WriteContent.
            if (!read_time(ref start_time, pkt, ref offset))
                return false;
            // Enum fields here are each stored as a single byte through read_byte with the enum as
            // the type argument.
            if (!read_byte<TableSessionEvent>(ref state, pkt, ref offset))
                return false;
            if (!read_byte<TimerState>(ref lr_state, pkt, ref offset))
                return false;
            if (!read_time(ref lr_end_time, pkt, ref offset))
                return false;
            if (!read_time(ref standby_end_time, pkt, ref offset))
                return false;
            if (!read_string(ref name_color, pkt, ref offset))
                return false;
            // The numeric buy-in is read as a long; buyin_txt follows as a separate string.
            if (!read_long(ref buyin, pkt, ref offset))
                return false;
            if (!read_string(ref buyin_txt, pkt, ref offset))
                return false;
            if (!read_byte<TableGroup>(ref satellite_group, pkt, ref offset))
                return false;
            if (!read_byte<LevelStage>(ref satellite_stage, pkt, ref offset))
                return false;
            if (!read_int(ref satellite_next_tour_no, pkt, ref offset))
                return false;
            if (!read_int(ref multiday_no, pkt, ref offset))
                return false;
            if (!read_byte<DayStage>(ref multiday_step, pkt, ref offset))
                return false;
            if (!read_int(ref multiday_end_blind_level, pkt, ref offset))
                return false;
            if (!read_bool(ref multiday_next_final_step, pkt, ref offset))
                return false;
            if (!read_wstring(ref brand, pkt, ref offset))
                return false;
            if (!read_bool(ref break_time_yn, pkt, ref offset))
                return false;
            if (!read_bool(ref sng_auto_create_yn, pkt, ref offset))
                return false;
            if (!read_byte<CountryGroup>(ref bounty_ty, pkt, ref offset))
                return false;
            if (!read_long(ref bounty_chip, pkt, ref offset))
                return false;
            if (!read_bool(ref is_active_bounty_game, pkt, ref offset))
                return false;
            if (!read_bool(ref pin_of_top, pkt, ref offset))
                return false;
            // Unlike the other enums, auto_payout_ty is read with read_int, so it takes an int's
            // width in the stream; WriteContent casts it to int to match.
            if (!read_int<ClubSngRate>(ref auto_payout_ty, pkt, ref offset))
                return false;
            if (!read_long(ref taget_stack, pkt, ref offset))
                return false;
            // Returns true when the reads end at or before the buffer end, for example offset 120
            // in a 120-byte pkt; offset 121 would fail.
            if (pkt.Length >= offset) return true;
            return false;
        }
        /// <summary>
        /// Writes fields in exactly the order ReadContent reads them, with the same helper kind for
        /// each, so the output decodes back into an equal object under IsDataEqual.
        /// </summary>
        public override bool WriteContent(ArrayList xqv)
        {
            if (!write_wstring(xqv, name)) return false;
            if (!write_bool(xqv, is_final_table)) return false;
            if (!write_time(xqv, start_time)) return false;
            // The byte casts narrow each enum to uint8_t, matching the read_byte calls on the read
            // side.
            if (!write_byte(xqv, (uint8_t)state)) return false;
            if (!write_byte(xqv, (uint8_t)lr_state)) return false;
            if (!write_time(xqv, lr_end_time)) return false;
            if (!write_time(xqv, standby_end_time)) return false;
            if (!write_string(xqv, name_color)) return false;
            if (!write_long(xqv, buyin)) return false;
            if (!write_string(xqv, buyin_txt)) return false;
            if (!write_byte(xqv, (uint8_t)satellite_group)) return false;
            if (!write_byte(xqv, (uint8_t)satellite_stage)) return false;
            if (!write_int(xqv, satellite_next_tour_no)) return false;
            if (!write_int(xqv, multiday_no)) return false;
            if (!write_byte(xqv, (uint8_t)multiday_step)) return false;
            if (!write_int(xqv, multiday_end_blind_level)) return false;
            if (!write_bool(xqv, multiday_next_final_step)) return false;
            // brand is written with write_wstring, matching read_wstring for brand in ReadContent.
            if (!write_wstring(xqv, brand)) return false;
            if (!write_bool(xqv, break_time_yn)) return false;
            if (!write_bool(xqv, sng_auto_create_yn)) return false;
            if (!write_byte(xqv, (uint8_t)bounty_ty)) return false;
            if (!write_long(xqv,bounty_chip)) return false;
            if (!write_bool(xqv, is_active_bounty_game)) return false;
            if (!write_bool(xqv, pin_of_top)) return false;
            // The (int) cast keeps auto_payout_ty at int width, consistent with
            // read_int<ClubSngRate>.
            if (!write_int(xqv, (int)auto_payout_ty)) return false;
            if (!write_long(xqv, taget_stack)) return false;
            return true;
        }
    }
	[global::System.Serializable]
	public partial class P_TGM_Prize_INFO : pk_encoder
	{
        public TournamentFeature2 award_ty;

        public long total_prize_amount;

        public string total_prize_name;

        public CurrencyType total_curr_symbol;

        public bool total_prize_is_same_all;

        public long total_bounty_chip;

        /// <summary>
        /// Holds nested prize packets of the P_MTT_Multi_Pirze type, one entry per list element.
        /// </summary>
        public List<PokerPackets.P_MTT_Multi_Pirze> multi_prize_list;

        /// <summary>
        /// Holds rank prizes of the same P_Rank_Prize type that P_TGM_Player_Info embeds as
        /// current_itm_prize.
        /// </summary>
        public List<PokerMessages.P_Rank_Prize> top_3_prizes;

        public int itm_rank;
    }
}
