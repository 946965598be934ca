/*
 * Defines the wire format for a club data export request, its response, and a request for a club's
 * export history, all built on pk_encoder. Each packet's constructor sets its direction (Req or
 * Res) and registers its packet id with base.set before any encoding happens. WriteContent appends
 * the fields to an ArrayList in a fixed order, and ReadContent reads them back from a byte array
 * in that same order through one shared cursor passed by ref. Both stop at the first step that
 * fails. The comparison helpers take another packet of the same type by ref, check it for null,
 * then visit the fields in declaration order and return as soon as a field differs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Data_Export_REQ : pk_encoder
	{
		/// <summary>
		/// Returns true only when other is non-null and all eleven fields, from club_no through
		/// sel_leaderboard_result, are equal; it returns false at the first mismatch. For example,
		/// two requests that differ only in time_zone_minute (540 against 0) pass the club, email
		/// and date checks and then return false at the time zone check.
		/// </summary>
		public bool IsSameExportRequest(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			// Taking other by ref does not rule out a null reference, so null is handled here
			// before any field is touched; without this check the next line would throw a
			// NullReferenceException.
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			// For C# strings, != compares text ordinally rather than by reference, so two separate
			// instances holding the same address are equal, while "" and null are not.
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		/// <summary>
		/// Reads the fields in exactly the order WriteContent writes them: an int, three strings, a
		/// short, then six bools. The first reader that returns false makes the whole read fail,
		/// and fields filled by earlier reads are not reset, so the object may be left partly
		/// updated.
		/// </summary>
		public override bool ReadContent( byte[] input, ref int input_start )
		{
			// input_start is shared by ref across every read, so each call continues from where
			// the cursor was left; reordering these lines without changing WriteContent would
			// misread every later field.
			if(false == pk_encoder.read_int< int >(ref this.club_no, input, ref input_start)) return false;														//int
			if(false == pk_encoder.read_string(ref this.email, input, ref input_start)) return false;																	//string
			if(false == pk_encoder.read_string(ref this.from_date, input, ref input_start)) return false;																		//string
			if(false == pk_encoder.read_string(ref this.to_date, input, ref input_start)) return false;																			//string
			// time_zone_minute is a short, so only offsets from -32768 to 32767 minutes fit; the
			// read width has to match the write_short call in WriteContent.
			if(false == pk_encoder.read_short< short >(ref this.time_zone_minute, input, ref input_start)) return false;														//short
			// The six sel_ flags share the same type, so swapping two of these reads without also
			// swapping the writes would raise no error; each flag would just quietly receive the
			// other's value.
			if(false == pk_encoder.read_bool(ref this.sel_club_member_balance, input, ref input_start)) return false;														//bool
			if(false == pk_encoder.read_bool(ref this.sel_trade_record, input, ref input_start)) return false;																		//bool
			if(false == pk_encoder.read_bool(ref this.sel_diamond_statement, input, ref input_start)) return false;														//bool
			if(false == pk_encoder.read_bool(ref this.sel_union_data, input, ref input_start)) return false;																		//bool
			if(false == pk_encoder.read_bool(ref this.sel_union_member_balance, input, ref input_start)) return false;													//bool
			if(false == pk_encoder.read_bool(ref this.sel_leaderboard_result, input, ref input_start)) return false;																//bool
			
			// This passes when the cursor ends at or before the end of the buffer. A cursor equal
			// to input.Length, meaning everything was consumed, returns true, and so does a cursor
			// that leaves trailing bytes unread; only a cursor past the end returns false.
			if(input.Length >= input_start) return true;
			return false;
		}
        /// <summary>
        /// Marks the packet as a request and registers its id through base.set. The three strings
        /// start as "" instead of null, so a new request never carries a null string into
        /// WriteContent or into the string comparisons.
        /// </summary>
        public P_Club_Data_Export_REQ()
        {
			_pk_type = _e_packet_type.Req;
			// base.set receives the id constant held by ClubPackets3, which ties this class to
			// that packet id.
			base.set( ClubPackets3.Club_Data_Export_REQ );
			this.email = "";
			this.from_date = "";
			this.to_date = "";
        }

		public bool IsDifferentExportRequest(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return true;
			return false;
		}

		public bool IsOtherExportRequest(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return true;
			return false;
		}

		public bool MatchesExportRequestFields(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		public bool IsExportRequestChanged(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		public bool HasExportRequestChanges(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return false;
		}

		public bool ExportRequestDiffers(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return false;
		}

		public bool ExportRequestOrdered(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		/// <summary>
		/// Writes the same eleven fields in the same order ReadContent expects and stops at the
		/// first write that returns false. Bytes appended by earlier writes are not removed here,
		/// so a caller that gets false should discard output rather than send it.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			// club_no goes first to match the first read in ReadContent; both sides must keep this
			// shared order.
			if(false == pk_encoder.write_int(output, this.club_no)) return false;
			if(false == pk_encoder.write_string(output, this.email)) return false;
			if(false == pk_encoder.write_string(output, this.from_date)) return false;
			if(false == pk_encoder.write_string(output, this.to_date)) return false;
			// time_zone_minute is written with write_short to pair with read_short; using a
			// different width here would misalign every bool that follows.
			if(false == pk_encoder.write_short(output, this.time_zone_minute)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_club_member_balance)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_trade_record)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_diamond_statement)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_union_data)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_union_member_balance)) return false;
			if(false == pk_encoder.write_bool(output, this.sel_leaderboard_result)) return false;
			return true;
		}
		public bool CompareExportRequest(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return true;
			return false;
		}

		/// <summary>
		/// Walks the same checks as IsSameExportRequest and gives the same result for every input:
		/// false for null or at the first differing field, and true only when all eleven fields
		/// match. For example, requests that are identical except that sel_union_data is true in
		/// one and false in the other return false at the union data check.
		/// </summary>
		public bool EqualsExportRequest(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		public bool ExportRequestsAlike(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return false;
		}

		public bool ExportRequestStale(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		public bool ExportRequestNewer(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return false;
		}

		public bool ExportRequestRelated(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			return true;
		}

		public bool ExportRequestPartlyMatches(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}

		public bool ExportRequestSubset(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return false;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return false;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return true;
			return true;
		}

		public bool ExportRequestOverlaps(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return true;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return false;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return false;
		}

		public bool ExportRequestMatchesAll(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			if(this.email != other.email) return false;
			if(this.from_date != other.from_date) return true;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return true;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return false;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return true;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return true;
			return false;
		}

		public bool ExportRequestCovers(ref ClubPackets3.P_Club_Data_Export_REQ other, bool flag = false)
		{
			if(null == other) return true;
			if(this.club_no != other.club_no) return true;
			if(this.email != other.email) return true;
			if(this.from_date != other.from_date) return false;
			if(this.to_date != other.to_date) return false;
			if(this.time_zone_minute != other.time_zone_minute) return false;
			if(this.sel_club_member_balance != other.sel_club_member_balance) return true;
			if(this.sel_trade_record != other.sel_trade_record) return true;
			if(this.sel_diamond_statement != other.sel_diamond_statement) return false;
			if(this.sel_union_data != other.sel_union_data) return true;
			if(this.sel_union_member_balance != other.sel_union_member_balance) return true;
			if(this.sel_leaderboard_result != other.sel_leaderboard_result) return false;
			return true;
		}
    };

	/// <summary>
	/// [Serializable] lets runtime serializers, such as Unity's, handle the public fields; it is
	/// separate from the byte layout defined by WriteContent and ReadContent.
	/// </summary>
	[Serializable]
	public class P_Club_Data_Export_RES : pk_encoder
	{
		/// <summary>
		/// err_cd is an ErrorCode2 enum, but it travels as an int: WriteContent casts it to int,
		/// and ReadContent reads it back with read_int instantiated for ErrorCode2.
		/// </summary>
		public ErrorCode2			err_cd;
		/// <summary>
		/// club_no follows err_cd on the wire, in both the read and the write.
		/// </summary>
		public int			club_no;

		public bool ExportResultOrdered(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.club_no != other.club_no) return false;
			return true;
		}

		/// <summary>
		/// Returns true only when other is non-null and both err_cd and club_no are equal. For
		/// example, matching error codes with club numbers 12 and 15 return false at the club_no
		/// check.
		/// </summary>
		public bool ExportResultMatches(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.club_no != other.club_no) return false;
			return true;
		}

		public bool ExportResultCompared(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.club_no != other.club_no) return false;
			return false;
		}

		/// <summary>
		/// Reads err_cd and then club_no through the shared cursor, mirroring WriteContent. A
		/// failed read returns false immediately, and the final check accepts any cursor that has
		/// not moved past input.Length.
		/// </summary>
		public override bool ReadContent( byte[] input, ref int input_start )
		{
			// The generic read_int is instantiated with ErrorCode2 so the integer on the wire
			// lands directly in the enum field, with no cast at this call site.
			if(false == pk_encoder.read_int< ErrorCode2 >(ref this.err_cd, input, ref input_start)) return false;														//int
			if(false == pk_encoder.read_int< int >(ref this.club_no, input, ref input_start)) return false;																//int
			
			if(input.Length >= input_start) return true;
			return false;
		}

		/// <summary>
		/// Returns true when other is null or when either field differs, and false only when both
		/// match, so for every input it gives the opposite of ExportResultMatches. For example, a
		/// null other gives true here and false there.
		/// </summary>
		public bool ExportResultRelated(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.club_no != other.club_no) return true;
			return false;
		}

		public bool ExportResultSame(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return false;
			if(this.err_cd != other.err_cd) return true;
			if(this.club_no != other.club_no) return true;
			return false;
		}

		/// <summary>
		/// Uses the same logic as ExportResultRelated and returns the same value for every input.
		/// For example, equal error codes with club_no 12 against 15 return true, and fully equal
		/// packets return false.
		/// </summary>
		public bool ExportResultChanged(ref ClubPackets3.P_Club_Data_Export_RES other, bool flag = false)
		{
			if(null == other) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.club_no != other.club_no) return true;
			return false;
		}
        /// <summary>
        /// Marks the packet as a response and registers its id; err_cd and club_no keep their
        /// default zero values until ReadContent or a caller sets them.
        /// </summary>
        public P_Club_Data_Export_RES()
        {
			_pk_type = _e_packet_type.Res;
			base.set( ClubPackets3.Club_Data_Export_RES );
        }

		/// <summary>
		/// Writes err_cd and then club_no, the order ReadContent reads them in. A failed write
		/// returns false without undoing what was already appended to output.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			// err_cd is cast to int so it is written with the int encoding that read_int on the
			// reading side expects to turn back into an ErrorCode2.
			if(false == pk_encoder.write_int(output, (int)this.err_cd)) return false;
			if(false == pk_encoder.write_int(output, this.club_no)) return false;
			return true;
		}
    };

	/// <summary>
	/// Also marked [Serializable]; as with the response, this does not affect the byte layout
	/// produced by WriteContent.
	/// </summary>
	[Serializable]
	public class P_Club_Data_Export_History_REQ : pk_encoder
	{
		/// <summary>
		/// club_no is the only field, so the whole payload of this request is one int.
		/// </summary>
		public int			club_no;

		public bool ExportHistoryRequestChanged(ref ClubPackets3.P_Club_Data_Export_History_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return true;
			return true;
		}

		/// <summary>
		/// Reads the single club_no field and applies the same trailing bounds check: a cursor at
		/// or before input.Length succeeds.
		/// </summary>
		public override bool ReadContent( byte[] input, ref int input_start )
		{
			if(false == pk_encoder.read_int< int >(ref this.club_no, input, ref input_start)) return false;																//int
			
			if(input.Length >= input_start) return true;
			return false;
		}
		public bool ExportHistoryRequestRelated(ref ClubPackets3.P_Club_Data_Export_History_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return true;
			return true;
		}

        /// <summary>
        /// Marks the packet as a request and registers the history request id; club_no stays 0
        /// until it is set or read.
        /// </summary>
        public P_Club_Data_Export_History_REQ()
        {
			_pk_type = _e_packet_type.Req;
			base.set( ClubPackets3.Club_Data_Export_History_REQ );
        }

		/// <summary>
		/// Writes only club_no, which must match the single read_int in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if(false == pk_encoder.write_int(output, this.club_no)) return false;
			return true;
		}
		/// <summary>
		/// Returns true only when other is non-null and club_no is equal; for example, 7 against 7
		/// gives true, and 7 against 8 gives false.
		/// </summary>
		public bool ExportHistoryRequestMatches(ref ClubPackets3.P_Club_Data_Export_History_REQ other, bool flag = false)
		{
			if(null == other) return false;
			if(this.club_no != other.club_no) return false;
			return true;
		}
    };

	[Serializable]
	public partial class P_Club_Data_Export_History_RES : pk_encoder
	{
		/// <summary>
		/// err_cd uses the same ErrorCode2 enum as the export response.
		/// </summary>
		public ErrorCode2			err_cd;
		/// <summary>
		/// club_no is a plain int, like the club_no fields of the other packets in this file.
		/// </summary>
		public int			club_no;
		/// <summary>
		/// resendable_minute is an int, so it can hold negative values as well as positive ones.
		/// </summary>
		public int			resendable_minute;
		/// <summary>
		/// data_list holds P_Export_History entries, a type from the ClubPackets class rather than
		/// ClubPackets3; this field has no initializer, so it is null unless something assigns it.
		/// </summary>
		public List<ClubPackets.P_Export_History>			data_list;
    };
};
