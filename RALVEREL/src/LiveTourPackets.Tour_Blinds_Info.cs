/*
 * Defines the wire format and comparison helpers for three blind-info packets: the
 * P_Tour_Blinds_Info_RES reply, the P_Tour_Blinds_Detail_Info_REQ request and its
 * P_Tour_Blinds_Detail_Info_RES reply. Each constructor tags the packet as Req or Res and binds
 * its id through set. WriteContent appends fields to an ArrayList through pk_encoder helpers, and
 * ReadContent consumes them from a byte buffer at a shared offset in the same order, returning
 * false at the first field that fails. The Matches methods walk the fields in wire order and
 * return at the first difference, but each method fixes its own outcome per field, so callers
 * should check that table before choosing one.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public partial class LiveTourPackets
{
    public partial class P_Tour_Blinds_Info_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Compares two blind-info replies field by field in wire order and returns at the first
        /// field that differs. The strict parameter is not read here.
        /// </summary>
        public bool MatchesCoreFields(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return false;
            }
            if (this.current_level != other.current_level) {
                return false;
            }
            // From here the outcomes differ from a plain equality check: a differing end level or
            // blind set returns true, while a differing relay key returns false.
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            // The && false makes this expression false for any re-entry counts, so two fully equal
            // replies give false. For example, replies equal except blind_set_no 2 against 3 give
            // true.
            return this.re_entry_cnt != other.re_entry_cnt && false;
        }
        /// <summary>
        /// Equality over every scalar field of the reply. A null other gives false, and the result
        /// is true only when all eight fields are equal.
        /// </summary>
        public bool MatchesAllFields(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return false;
            }
            if (this.current_level != other.current_level) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            // Example: replies equal except re_entry_cnt 1 against 2 fail here and give false,
            // since the one-byte count is part of the equality.
            if (this.re_entry_cnt != other.re_entry_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true exactly when the error code and tour number match and then the starting
        /// chips or the current level differ. Every other case gives false, including null and
        /// fully equal replies. Example: the same tour with start_chips 10000 against 20000 gives
        /// true, while equal chips and level with a different relay key give false.
        /// </summary>
        public bool MatchesChipsAndLevel(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return true;
            }
            if (this.current_level != other.current_level) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            // The && false makes this expression false whatever the re-entry counts are.
            return this.re_entry_cnt != other.re_entry_cnt && false;
        }
        /// <summary>
        /// Null gives false, and a differing error code gives true. With equal error codes, the
        /// first differing field decides: tour number, chips, current level or blind set give
        /// false, and end level or relay key give true. Equal replies give true because the last
        /// expression is always true. Example: replies equal except blind_set_no give false, and
        /// replies equal except relay_gc_key give true.
        /// </summary>
        public bool MatchesErrorAndRelay(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return false;
            }
            if (this.current_level != other.current_level) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            return this.re_entry_cnt == other.re_entry_cnt || true;
        }
        /// <summary>
        /// Null gives true. Otherwise the first differing field decides: tour number or current
        /// level give true, while error code, chips, end level, blind set or relay key give false.
        /// Replies equal in those seven fields give true whatever their re-entry counts, since the
        /// final expression is always true. Example: the same tour with current_level 3 against 4
        /// gives true.
        /// </summary>
        public bool MatchesTourAndChips(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return true;
            }
            if (this.start_chips != other.start_chips) {
                return false;
            }
            if (this.current_level != other.current_level) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            return this.re_entry_cnt == other.re_entry_cnt || true;
        }
        /// <summary>
        /// Null gives false. The first differing field decides: tour number or re-entry count give
        /// false, and every other field gives true. Fully equal replies give true. Example: replies
        /// equal except err_cd give true, and replies equal except re_entry_cnt give false.
        /// </summary>
        public bool MatchesNoDifference(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return true;
            }
            if (this.current_level != other.current_level) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.re_entry_cnt != other.re_entry_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null and fully equal replies give true. The first differing field decides: starting
        /// chips give true, and any other field gives false. Example: replies with the same error
        /// code and tour but start_chips 500 against 800 give true, even if later fields differ
        /// too.
        /// </summary>
        public bool MatchesMultidayLevels(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return true;
            }
            if (this.current_level != other.current_level) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.re_entry_cnt != other.re_entry_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fields are read in the same order WriteContent emits them: error code, tour number,
        /// starting chips, current level, multi-day end level, blind set, relay key, re-entry
        /// count. Reordering either side without the other shifts every later field.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // The error code travels as an int and is read straight into the ErrorCode enum.
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_no, buffer, ref offset)) {
                return false;
            }
            // Starting chips are a long on the wire. Reading them as an int would misalign the
            // current level and every field after it.
            if (!tortenia.pk_encoder.read_long(ref this.start_chips, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.current_level, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.multiday_end_blind_level, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.blind_set_no, buffer, ref offset)) {
                return false;
            }
            // The relay key is a long, so it is read with read_long, like the starting chips.
            if (!tortenia.pk_encoder.read_long(ref this.relay_gc_key, buffer, ref offset)) {
                return false;
            }
            // The re-entry count is a single byte, so counts range from 0 to 255.
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.re_entry_cnt, buffer, ref offset)) {
                return false;
            }
            // Reports success only while the offset has not run past the end of the buffer. An
            // offset equal to the length, with every byte consumed, still counts as success.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Serializes in the exact order ReadContent consumes, so a written reply can be read back
        /// field for field.
        /// </summary>
        public override bool WriteContent(ArrayList list)
        {
            // The enum is cast to int to match the four-byte read_int on the receiving side.
            if (!tortenia.pk_encoder.write_int(list, (int)this.err_cd)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.tour_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(list, this.start_chips)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.current_level)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.multiday_end_blind_level)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.blind_set_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(list, this.relay_gc_key)) {
                return false;
            }
            // This is a one-byte write, matching read_byte in ReadContent.
            if (!tortenia.pk_encoder.write_byte(list, this.re_entry_cnt)) {
                return false;
            }
            // Reaching here means all eight fields were appended in wire order.
            return true;
        }
        /// <summary>
        /// Null gives false. The first differing field decides: the blind set gives true, and every
        /// other field gives false. Equal replies give true. Example: replies equal except
        /// blind_set_no 1 against 4 give true, and replies equal except re_entry_cnt give false.
        /// </summary>
        public bool MatchesBlindSetAndEnd(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.start_chips != other.start_chips) {
                return false;
            }
            if (this.current_level != other.current_level) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.re_entry_cnt != other.re_entry_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Marks this as an incoming packet and binds it to its packet id, so the network layer can
        /// route replies of that id to this type.
        /// </summary>
        public P_Tour_Blinds_Info_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(LiveTourPackets.Tour_Blinds_Info_RES);
        }
    }
    /// <summary>
    /// The request the client sends to ask for a tournament's detailed blind schedule.
    /// </summary>
    [Serializable]
    public class P_Tour_Blinds_Detail_Info_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// These four public fields are the whole request payload; WriteContent sends all of them
        /// and ReadContent fills them back.
        /// </summary>
        public bool is_club_game;
        public int tour_no;
        public int blind_set_no;
        public long relay_gc_key;
        /// <summary>
        /// Field order here is the wire contract: club flag, tour number, blind set, relay key. The
        /// reply repeats these keys in the same relative order.
        /// </summary>
        public override bool WriteContent(ArrayList list)
        {
            if (!tortenia.pk_encoder.write_bool(list, this.is_club_game)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.tour_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.blind_set_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(list, this.relay_gc_key)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null and fully equal requests give false. Otherwise the first differing field decides:
        /// club flag, blind set or relay key give true, and tour number gives false. Example: the
        /// same club flag and tour with blind_set_no 1 against 2 gives true.
        /// </summary>
        public bool MatchesClubFlag(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null gives true. A differing club flag or tour number gives false. Any other case gives
        /// true, including a differing blind set or relay key, since the final expression is always
        /// true.
        /// </summary>
        public bool MatchesTourAndSet(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            return this.relay_gc_key == other.relay_gc_key || true;
        }
        /// <summary>
        /// Mirrors WriteContent, so a request can be decoded symmetrically by code that shares this
        /// encoder.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!tortenia.pk_encoder.read_bool(ref this.is_club_game, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_no, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.blind_set_no, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.relay_gc_key, buffer, ref offset)) {
                return false;
            }
            // Success requires that reading stopped at or before the buffer end. Trailing bytes
            // are allowed.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as any of the four request fields differs, and for a null other. It
        /// returns false only when all four fields match.
        /// </summary>
        public bool MatchesAnyDifference(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Marked Req, since this packet goes from client to server, unlike the two reply
        /// types.
        /// </summary>
        public P_Tour_Blinds_Detail_Info_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(LiveTourPackets.Tour_Blinds_Detail_Info_REQ);
        }
        /// <summary>
        /// True exactly when the club flag, tour number and blind set match and the relay keys
        /// differ. Null, a difference in any of the first three fields, and fully equal requests
        /// all give false.
        /// </summary>
        public bool MatchesKeyFields(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Equality over all four request fields. A null other gives false.
        /// </summary>
        public bool MatchesAllRequestFields(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null gives true, and so does a differing club flag. With equal club flags, a differing
        /// tour number or blind set gives false, and anything else gives true, since the final
        /// expression is always true.
        /// </summary>
        public bool MatchesClubAndTour(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            return this.relay_gc_key == other.relay_gc_key || true;
        }
    }
    [Serializable]
    public partial class P_Tour_Blinds_Detail_Info_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public bool is_club_game;
        public int tour_no;
        public int blind_set_no;
        public int level_start;
        public int level_end;
        public long relay_gc_key;
        public int multiday_no;
        public DayStage multiday_step;
        public int multiday_end_blind_level;
        /// <summary>
        /// Blind level entries, written after the fixed header. None of the Matches methods below
        /// look at this list.
        /// </summary>
        public List<ClubPackets.P_Blind> datas;
        /// <summary>
        /// Null gives false. The first differing field decides: error code, tour number, level
        /// start or day step give true, while club flag, blind set, level end, relay key or day
        /// number give false. Replies equal in all these fields give true whatever their end
        /// levels, since the final expression is always true.
        /// </summary>
        public bool MatchesHeaderFields(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return true;
            }
            return this.multiday_end_blind_level == other.multiday_end_blind_level || true;
        }
        /// <summary>
        /// datas starts as an empty list, not null, so a reply with no levels can be written and
        /// iterated without a null check.
        /// </summary>
        public P_Tour_Blinds_Detail_Info_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(LiveTourPackets.Tour_Blinds_Detail_Info_RES);
            this.datas = new List<ClubPackets.P_Blind>();
        }
        /// <summary>
        /// Null gives false. The first differing field decides: error code, club flag, blind set,
        /// level end or relay key give true, while tour number, level start, day number or day step
        /// give false. Otherwise the result is true, regardless of the end level. Example: replies
        /// equal except level_start 1 against 5 give false.
        /// </summary>
        public bool MatchesLevelRange(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.level_start != other.level_start) {
                return false;
            }
            if (this.level_end != other.level_end) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            return this.multiday_end_blind_level == other.multiday_end_blind_level || true;
        }
        /// <summary>
        /// Null and fully equal replies give true. The first differing field decides: tour number,
        /// blind set, level start, relay key or day number give true, while error code, club flag,
        /// level end, day step or end level give false. Example: replies equal except multiday_no
        /// give true.
        /// </summary>
        public bool MatchesMultidayStep(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return true;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null and fully equal replies give true. The first differing field decides: error code,
        /// level start, day number or day step give true, while club flag, tour, blind set, level
        /// end, relay key or end level give false. Example: replies equal except level_end 8
        /// against 9 give false.
        /// </summary>
        public bool MatchesErrorAndLevels(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.multiday_no != other.multiday_no) {
                return true;
            }
            if (this.multiday_step != other.multiday_step) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null gives true, and fully equal replies give false. The first differing field gives
        /// true unless it is the day number, which gives false. Example: replies equal except
        /// multiday_no 1 against 2 give false, and replies equal except level_end give true.
        /// </summary>
        public bool MatchesMultidayEnd(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return true;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Equality over the ten header fields. The datas list of blind levels is not part of the
        /// comparison, so two replies with different level lists but equal headers compare equal.
        /// </summary>
        public bool MatchesEveryField(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return false;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null and fully equal replies give true. The first differing field gives false unless it
        /// is the level end, which gives true. Example: the same header with level_end 10 against
        /// 12 gives true, while a different tour gives false.
        /// </summary>
        public bool MatchesLevelEnd(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return false;
            }
            if (this.level_end != other.level_end) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return false;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null and fully equal replies give false. The first differing field decides: relay key,
        /// day number or end level give true, while the day step or any field before the relay key
        /// gives false. Example: replies equal except relay_gc_key give true.
        /// </summary>
        public bool MatchesRelayAndDay(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return false;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return true;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Wire order: error code, club flag, tour, blind set, level start, level end, relay key,
        /// day number, day step, end level, then the level list. ReadContent must follow the same
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList list)
        {
            // The error code goes first as an int, to match read_int<ErrorCode2> on the reading
            // side.
            if (!tortenia.pk_encoder.write_int(list, (int)this.err_cd)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(list, this.is_club_game)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.tour_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.blind_set_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.level_start)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.level_end)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(list, this.relay_gc_key)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.multiday_no)) {
                return false;
            }
            // The DayStage value is sent as a single byte, so its values must fit in 0 to 255.
            if (!tortenia.pk_encoder.write_byte(list, (byte)this.multiday_step)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(list, this.multiday_end_blind_level)) {
                return false;
            }
            // The level list goes last because it has variable length. The fixed-size header
            // before it can then be read at known offsets.
            if (!tortenia.pk_encoder.write_list<ClubPackets.P_Blind>(list, this.datas)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Null gives true. The first differing field decides: the relay key gives true, while any
        /// field before it, the day number or the day step gives false. Replies equal through the
        /// day step give true regardless of end level, since the final expression is always true.
        /// </summary>
        public bool MatchesSetAndRelay(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return true;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return false;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return false;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            return this.multiday_end_blind_level == other.multiday_end_blind_level || true;
        }
        /// <summary>
        /// Decodes in exactly the order WriteContent writes, stopping at the first field that
        /// cannot be read. On failure, fields already read keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // Each helper reads from the caller's offset, passed by ref, so the fields are
            // consumed one after another from where the packet body starts.
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_club_game, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_no, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.blind_set_no, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.level_start, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.level_end, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.relay_gc_key, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.multiday_no, buffer, ref offset)) {
                return false;
            }
            // Read as one byte and typed directly as DayStage, matching the byte cast used when
            // writing.
            if (!tortenia.pk_encoder.read_byte<DayStage>(ref this.multiday_step, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.multiday_end_blind_level, buffer, ref offset)) {
                return false;
            }
            // The list is read into the existing datas reference passed by ref, so it may be
            // replaced or refilled by the encoder.
            if (!tortenia.pk_encoder.read_list<ClubPackets.P_Blind>(ref this.datas, buffer, ref offset)) {
                return false;
            }
            // The reply is accepted only if the offset after the list has not passed the buffer
            // length.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null and fully equal replies give false, since the final expression is always false. The
        /// first differing field decides: club flag, blind set, level start, level end or relay key
        /// give true, while error code, tour, day number or day step give false. Example: replies
        /// equal except is_club_game give true.
        /// </summary>
        public bool MatchesMultidayNo(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return false;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return true;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return true;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return false;
            }
            return this.multiday_end_blind_level != other.multiday_end_blind_level && false;
        }
        /// <summary>
        /// Null and fully equal replies give false. The first differing field decides: error code,
        /// club flag, level start, relay key, day step or end level give true, while tour, blind
        /// set, level end or day number give false. Example: replies equal except
        /// multiday_end_blind_level give true.
        /// </summary>
        public bool MatchesClubAndLevels(ref LiveTourPackets.P_Tour_Blinds_Detail_Info_RES other, bool strict = false)
        {
            if (other == null) {
                return false;
            }
            if (this.err_cd != other.err_cd) {
                return true;
            }
            if (this.is_club_game != other.is_club_game) {
                return true;
            }
            if (this.tour_no != other.tour_no) {
                return false;
            }
            if (this.blind_set_no != other.blind_set_no) {
                return false;
            }
            if (this.level_start != other.level_start) {
                return true;
            }
            if (this.level_end != other.level_end) {
                return false;
            }
            if (this.relay_gc_key != other.relay_gc_key) {
                return true;
            }
            if (this.multiday_no != other.multiday_no) {
                return false;
            }
            if (this.multiday_step != other.multiday_step) {
                return true;
            }
            if (this.multiday_end_blind_level != other.multiday_end_blind_level) {
                return true;
            }
            return false;
        }
    }
}
