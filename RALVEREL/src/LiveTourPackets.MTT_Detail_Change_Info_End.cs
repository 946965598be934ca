using System;
using System.Collections;

public partial class LiveTourPackets
{
    public partial class P_MTT_Detail_Info_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true when other is null or at the first field that differs, checking in wire
        /// order, and false only when all ten fields match. Example: tour_no 7 on both sides but
        /// club_no 3 against 4 returns true at the club_no check. In that case the nested baseData
        /// and updateData comparisons are never reached.
        /// </summary>
        public bool DiffersFrom(ref LiveTourPackets.P_MTT_Detail_Info_Start_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return true;
            if (entry_no != other.entry_no) return true;
            if (manager_yn != other.manager_yn) return true;
            if (autho_list_yn != other.autho_list_yn) return true;
            // baseData and updateData are dereferenced on this instance, so a null member here
            // throws instead of counting as a difference. strict is forwarded only to these nested
            // comparisons; the scalar fields are always compared with plain inequality.
            if (!baseData.Matches(ref other.baseData, strict)) return true;
            if (!updateData.IsSameLobbyUpdate(ref other.updateData, strict)) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }

        /// <summary>
        /// Appends the fields to buffer in this fixed order, which is the packet layout a reader
        /// has to consume in the same sequence. Moving or retyping a line changes the format.
        /// Returns false at the first writer that fails, and nothing already appended is removed
        /// here.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_int(buffer, tour_no)) return false;
            if (!write_int(buffer, club_no)) return false;
            // entry_no goes out as a single byte and the two flags through write_bool, so the
            // reading side must use matching widths at these positions.
            if (!write_byte(buffer, entry_no)) return false;
            if (!write_bool(buffer, manager_yn)) return false;
            if (!write_bool(buffer, autho_list_yn)) return false;
            // The two nested objects write their own fields into the middle of the stream, between
            // autho_list_yn and relay_gc_key. Both must be assigned before this runs, since
            // neither is checked for null.
            if (!baseData.WriteContent(buffer)) return false;
            if (!updateData.WriteContent(buffer)) return false;
            if (!write_long(buffer, relay_gc_key)) return false;
            if (!write_int(buffer, view_uid)) return false;
            return true;
        }
        /// <summary>
        /// Runs the same checks in the same order as DiffersFrom with the results inverted. It
        /// returns false at the first mismatch, true only when every field agrees, and treats a
        /// null other as no match.
        /// </summary>
        public bool MatchesExactly(ref LiveTourPackets.P_MTT_Detail_Info_Start_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return false;
            if (entry_no != other.entry_no) return false;
            if (manager_yn != other.manager_yn) return false;
            if (autho_list_yn != other.autho_list_yn) return false;
            if (!baseData.Matches(ref other.baseData, strict)) return false;
            if (!updateData.IsSameLobbyUpdate(ref other.updateData, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
        /// <summary>
        /// Performs exactly the same field checks as MatchesExactly and differs only on a null
        /// other, which it counts as a match by returning true.
        /// </summary>
        public bool MatchesLoosely(ref LiveTourPackets.P_MTT_Detail_Info_Start_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return false;
            if (entry_no != other.entry_no) return false;
            if (manager_yn != other.manager_yn) return false;
            if (autho_list_yn != other.autho_list_yn) return false;
            if (!baseData.Matches(ref other.baseData, strict)) return false;
            if (!updateData.IsSameLobbyUpdate(ref other.updateData, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
    }
    /// <summary>
    /// Carries one tournament detail change: error code, tour and club numbers, the nested lobby
    /// update data and the relay key. ReadContent and WriteContent handle these five in the same
    /// order, so they have to be edited together.
    /// </summary>
    [Serializable]
    public class P_MTT_Detail_Change_INFO : tortenia.pk_encoder
    {

        /// <summary>
        /// Tags the packet as an Info type and registers its identifier through set. detailChange
        /// is allocated here because WriteContent, ReadContent and the comparisons call methods on
        /// it without a null check.
        /// </summary>
        public P_MTT_Detail_Change_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(LiveTourPackets.MTT_Detail_Change_INFO);
            detailChange = new ClubPackets.P_MTT_Lobby_Detail_Update_Data();
        }
        public ErrorCode2 err_cd;
        public Int32 tour_no;
        public Int32 club_no;
        /// <summary>
        /// ReadContent fills this existing instance in place rather than creating a new one, so
        /// setting it to null breaks reading as well as writing.
        /// </summary>
        public ClubPackets.P_MTT_Lobby_Detail_Update_Data detailChange;
        public Int64 relay_gc_key;
        /// <summary>
        /// Returns true for a null other or at the first differing field, and false only when
        /// err_cd, tour_no, club_no, detailChange and relay_gc_key all match. Example: equal
        /// scalars but a detailChange that IsSameLobbyUpdate rejects returns true before
        /// relay_gc_key is examined.
        /// </summary>
        public bool DiffersAtRelayKey(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return true;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return true;
            if (relay_gc_key != other.relay_gc_key) return true; return false;
        }

        public bool DiffersAtClubNo(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return true;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return true;
            if (relay_gc_key != other.relay_gc_key) return true; return false;
        }

        public bool DiffersAtTourNo(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return false;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return true; return false;
        }

        /// <summary>
        /// Equality over all five fields: a null other or the first mismatch gives false. strict
        /// reaches only the detailChange comparison. IsSameAsStrict below runs an identical check
        /// sequence and so returns the same result for any input.
        /// </summary>
        public bool MatchesAll(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return false;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return false; return true;
        }
        public bool DiffersAtErrorCode(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return true;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return true; return false;
        }

        /// <summary>
        /// The order here is the layout ReadContent expects: error code, tour_no, club_no,
        /// detailChange's own fields, then relay_gc_key. Returns false as soon as any writer fails.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // The enum goes out as an int, so ErrorCode values must stay within the Int32 range
            // for the cast to round-trip through read_int<ErrorCode2>.
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_int(buffer, tour_no)) return false;
            if (!write_int(buffer, club_no)) return false;
            if (!detailChange.WriteContent(buffer)) return false;
            if (!write_long(buffer, relay_gc_key)) return false;
            return true;
        }
        public bool DiffersAtDetailChange(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return true;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return true; return true;
        }
        public bool DiffersAtFirstField(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return false;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return true;
            if (relay_gc_key != other.relay_gc_key) return false; return true;
        }
        public bool DiffersAtTourOrError(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return false;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return true; return false;
        }
        /// <summary>
        /// Reads the fields back in the order WriteContent wrote them, with each read advancing
        /// offset. It stops with false at the first read that fails and skips the rest. On success
        /// offset sits just past relay_gc_key, so a caller can keep parsing from there.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref tour_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref club_no, data, ref offset)) return false;
            // detailChange parses its own section from the current offset and advances that same
            // offset. Its encoded size therefore decides where relay_gc_key is read from.
            if (!detailChange.ReadContent(data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref relay_gc_key, data, ref offset)) return false;
            // Final bound test, passing only while offset has not run past the end of data.
            // Example: with a 30-byte array an offset of 30 passes and an offset of 31 returns
            // false.
            if (data.Length >= offset) return true;
            return false;
        }

        public bool DiffersAtRelayOrDetail(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (tour_no != other.tour_no) return true;
            if (club_no != other.club_no) return true;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return true;
            if (relay_gc_key != other.relay_gc_key) return false; return true;
        }

        /// <summary>
        /// Same checks and results as MatchesAll. A null other or any mismatch returns false, and
        /// strict affects only the detailChange comparison.
        /// </summary>
        public bool IsSameAsStrict(ref LiveTourPackets.P_MTT_Detail_Change_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (tour_no != other.tour_no) return false;
            if (club_no != other.club_no) return false;
            if (!detailChange.IsSameLobbyUpdate(ref other.detailChange, strict)) return false;
            if (relay_gc_key != other.relay_gc_key) return false; return true;
        }
    }

    /// <summary>
    /// Two-field request in which relay_gc_key precedes view_uid on the wire, in both ReadContent
    /// and WriteContent.
    /// </summary>
    [Serializable]
    public class P_MTT_Detail_Info_End_REQ : tortenia.pk_encoder
    {

        /// <summary>
        /// Tags the packet as a request and registers its identifier with set. There are no
        /// reference-type fields needing allocation.
        /// </summary>
        public P_MTT_Detail_Info_End_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(LiveTourPackets.MTT_Detail_Info_End_REQ);
        }
        public Int64 relay_gc_key;
        public Int32 view_uid;
        /// <summary>
        /// Returns true for a null other or when either field differs, and false only when both
        /// match. Example: relay_gc_key 10 against 11 returns true without looking at view_uid.
        /// </summary>
        public bool DiffersByKey(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }

        public bool ComparesKeyThenView(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return true;
        }
        /// <summary>
        /// Reads relay_gc_key and then view_uid, mirroring WriteContent, and returns false as soon
        /// as either read fails. The closing test rejects an offset that ended beyond data.Length.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_long(ref relay_gc_key, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref view_uid, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }
        /// <summary>
        /// Equality over both fields, with false for a null other. MatchesBothStrict and
        /// MatchesBothLoose below perform the same two checks and give the same results.
        /// </summary>
        public bool MatchesBoth(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
        public bool DiffersByKeyLoose(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return true; return true;
        }
        public bool MatchesBothStrict(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }

        /// <summary>
        /// Same check sequence as DiffersByKey: true for a null other or either mismatch. Example:
        /// equal relay_gc_key with view_uid 2 against 5 returns true at the second check.
        /// </summary>
        public bool DiffersByView(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }

        public bool MatchesBothLoose(ref LiveTourPackets.P_MTT_Detail_Info_End_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }

        /// <summary>
        /// Writes the key before the view id, the order ReadContent reads them in, and returns
        /// false as soon as a writer fails.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_long(buffer, relay_gc_key)) return false;
            if (!write_int(buffer, view_uid)) return false;
            return true;
        }
    }
    /// <summary>
    /// Response counterpart carrying an error code ahead of the same relay_gc_key and view_uid
    /// pair. The error code is written as an int and read back through read_int&lt;ErrorCode2&gt;.
    /// </summary>
    [Serializable]
    public class P_MTT_Detail_Info_End_RES : tortenia.pk_encoder
    {

        /// <summary>
        /// Tags the packet as a response and registers its identifier with set before any field is
        /// used.
        /// </summary>
        public P_MTT_Detail_Info_End_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(LiveTourPackets.MTT_Detail_Info_End_RES);
        }
        public ErrorCode2 err_cd;
        public Int64 relay_gc_key;
        public Int32 view_uid;
        /// <summary>
        /// Returns true for a null other or at the first mismatch among err_cd, relay_gc_key and
        /// view_uid, and false when all three agree. DiffersByErrAndKeyStrict follows the identical
        /// sequence with identical results.
        /// </summary>
        public bool DiffersByErrorCode(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }
        /// <summary>
        /// Reads err_cd, relay_gc_key and view_uid in the order WriteContent emits them. A failure
        /// at any read returns false without attempting the remaining fields, and the last test
        /// rejects an offset past the end of the array.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref relay_gc_key, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref view_uid, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }
        public bool DiffersByKeyEnd(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return false; return false;
        }

        public bool DiffersByErrOnly(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return false;
        }

        public bool DiffersByKeyOrView(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }

        /// <summary>
        /// Requires err_cd, relay_gc_key and view_uid all to be equal, and returns false for a null
        /// other. MatchesErrOnly, MatchesAllEnd and MatchesEverything run these same three checks
        /// and return the same results.
        /// </summary>
        public bool MatchesKeyAndView(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }

        public bool ComparesByErrThenKey(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return false; return true;
        }
        public bool DiffersByErrAndKey(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return false; return false;
        }

        public bool MatchesErrOnly(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
        public bool MatchesAllEnd(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
        public bool DiffersByErrAndKeyStrict(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }
        public bool DiffersByKeyAndView(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true; return false;
        }
        public bool MatchesEverything(ref LiveTourPackets.P_MTT_Detail_Info_End_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false; return true;
        }
        /// <summary>
        /// Writes err_cd as an int, then the key, then the view id. The order must match
        /// ReadContent above, and the first failing writer makes the method return false.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_long(buffer, relay_gc_key)) return false;
            if (!write_int(buffer, view_uid)) return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_MTT_State_Start_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The nine fields below are serialized in declaration order by WriteContent and read in
        /// that same order by ReadContent. A new field has to go in at the same position in both.
        /// </summary>
        public Int32 tour_no;
        /// <summary>
        /// Travels as a single byte, so it holds 0 to 255. It is written with write_byte and read
        /// with read_byte&lt;Byte&gt;.
        /// </summary>
        public Byte entry_no;
        /// <summary>
        /// Stored as TableTypeId but carried as an unsigned 16-bit value. WriteContent casts it to
        /// ushort and ReadContent reads it through read_ushort&lt;TableTypeId&gt;, so only values
        /// that fit in a ushort come back unchanged.
        /// </summary>
        public TableTypeId si_no;
        public bool is_club_manager;
        public Int32 union_no;
        public Int32 club_no;
        public Int64 relay_gc_key;
        public Int32 view_uid;
        public bool is_in_lobby;
        /// <summary>
        /// For a non-null other, returns true at the first of the nine fields that differs and
        /// false when all match; a null other yields false. Example: packets identical except
        /// is_in_lobby true against false return true only at the last check.
        /// </summary>
        public bool DiffersAtTour(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (tour_no != other.tour_no) return true;
            if (entry_no != other.entry_no) return true;
            if (si_no != other.si_no) return true;
            if (is_club_manager != other.is_club_manager) return true;
            if (union_no != other.union_no) return true;
            if (club_no != other.club_no) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return true;
            if (is_in_lobby != other.is_in_lobby) return true; return false;
        }

        /// <summary>
        /// Emits all nine fields in declaration order, narrowing si_no to ushort on the way out.
        /// Returns false at the first writer that fails.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, tour_no)) return false;
            if (!write_byte(buffer, entry_no)) return false;
            if (!write_ushort(buffer, (ushort)si_no)) return false;
            if (!write_bool(buffer, is_club_manager)) return false;
            if (!write_int(buffer, union_no)) return false;
            if (!write_int(buffer, club_no)) return false;
            if (!write_long(buffer, relay_gc_key)) return false;
            if (!write_int(buffer, view_uid)) return false;
            if (!write_bool(buffer, is_in_lobby)) return false;
            return true;
        }
        public bool DiffersAtSiNo(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (tour_no != other.tour_no) return true;
            if (entry_no != other.entry_no) return true;
            if (si_no != other.si_no) return false;
            if (is_club_manager != other.is_club_manager) return true;
            if (union_no != other.union_no) return true;
            if (club_no != other.club_no) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false;
            if (is_in_lobby != other.is_in_lobby) return true; return false;
        }

        public bool DiffersAtUnion(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (other == null) return true;
            if (tour_no != other.tour_no) return true;
            if (entry_no != other.entry_no) return false;
            if (si_no != other.si_no) return true;
            if (is_club_manager != other.is_club_manager) return true;
            if (union_no != other.union_no) return false;
            if (club_no != other.club_no) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (view_uid != other.view_uid) return false;
            if (is_in_lobby != other.is_in_lobby) return true; return false;
        }
        /// <summary>
        /// Field-by-field equality over all nine members in declaration order. A null other or any
        /// single mismatch gives false.
        /// </summary>
        public bool MatchesAllFields(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (other == null) return false;
            if (tour_no != other.tour_no) return false;
            if (entry_no != other.entry_no) return false;
            if (si_no != other.si_no) return false;
            if (is_club_manager != other.is_club_manager) return false;
            if (union_no != other.union_no) return false;
            if (club_no != other.club_no) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_uid != other.view_uid) return false;
            if (is_in_lobby != other.is_in_lobby) return false; return true;
        }
        /// <summary>
        /// Parses the nine fields WriteContent emits, in the same order, with each read advancing
        /// offset. Any failing read stops the method with false. The closing test requires offset
        /// to be no greater than data.Length, so a packet that ends exactly at the array's end is
        /// accepted.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<Int32>(ref tour_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_byte<Byte>(ref entry_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_ushort<TableTypeId>(ref si_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_bool(ref is_club_manager, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref union_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref club_no, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref relay_gc_key, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int<Int32>(ref view_uid, data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_bool(ref is_in_lobby, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }
    }
}
