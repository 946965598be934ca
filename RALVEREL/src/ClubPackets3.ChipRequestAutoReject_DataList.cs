/*
 * Defines the request and response packets for switching automatic rejection of chip requests on
 * or off for a club, and for fetching a page of club game data between two dates, all as
 * pk_encoder subclasses nested in ClubPackets3. Each constructor marks its packet as a request or
 * a response and passes its packet identifier to set. Where a packet defines WriteContent, it
 * appends fields to an ArrayList in a fixed order, and ReadContent takes them back from a byte
 * buffer in that same order, advancing a shared offset and stopping at the first read that fails.
 * The other methods compare two packets of one type field by field, returning as soon as one field
 * decides the answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tortenia;

public partial class ClubPackets3
{

	public partial class P_Club_Chip_Request_Set_Auto_Reject_REQ : pk_encoder
	{
		/// <summary>
		/// Reads club_no and then is_auto_reject, with each read moving offset past what it
		/// consumed. If either read fails, the method returns false at once, so later fields are
		/// not read and offset stays wherever the failed read left it.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if( !read_int(ref club_no, buffer, ref offset) )
				return false;
			if( !read_bool(ref is_auto_reject, buffer, ref offset) )
				return false;
			// Final guard: the packet only counts as read when offset has not moved past the end
			// of the buffer. An offset exactly equal to buffer.Length passes, because the content
			// then ends on the last byte.
			if( buffer.Length >= offset )
				return true;
			return false;
		}

		public bool MatchesClubNo(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return false;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return true;
		}

		/// <summary>
		/// Returns true when other is null or when either field differs, and false only when
		/// club_no and is_auto_reject both match. For example, two requests for club 7, one with
		/// auto reject on and one with it off, give true at the is_auto_reject check.
		/// </summary>
		public bool IsDifferentFromOther(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return false;
		}

		/// <summary>
		/// Has the same body as IsDifferentFromOther, so the two always give the same answer for
		/// the same pair.
		/// </summary>
		public bool HasDifferentSettings(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return false;
		}

		/// <summary>
		/// The packet type and identifier set here are what let the shared pk_encoder code tell
		/// this request apart from other packets. Both fields keep their default values (0 and
		/// false) until the caller sets them.
		/// </summary>
		public P_Club_Chip_Request_Set_Auto_Reject_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Chip_Request_Set_Auto_Reject_REQ);
		}

		/// <summary>
		/// Also identical to IsDifferentFromOther: null counts as changed, and both fields must
		/// match for the result to be false.
		/// </summary>
		public bool IsChangedFrom(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return false;
		}

		public bool DiffersInClubNo(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			return is_auto_reject != other.is_auto_reject && false;
		}

		public bool SkipsAutoRejectCheck(ref P_Club_Chip_Request_Set_Auto_Reject_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return true;
		}
	}

	/// <summary>
	/// Response to the auto-reject request. It echoes the club and the flag back to the client,
	/// adds a result code, and reports whether any item exists that is in the rejected state.
	/// </summary>
	[System.Serializable]
	public class P_Club_Chip_Request_Set_Auto_Reject_RES : pk_encoder
	{
		/// <summary>
		/// Result code. WriteContent casts it to int before writing, and ReadContent reads it
		/// through read_int, so both sides treat it as a plain integer.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		/// <summary>
		/// The auto-reject setting as the server reports it in the response.
		/// </summary>
		public bool is_auto_reject;
		/// <summary>
		/// Set when the server reports at least one item in the rejected state.
		/// </summary>
		public bool is_exist_be_rejected_item;
		public bool SameResultAndClub(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			if( is_exist_be_rejected_item != other.is_exist_be_rejected_item )
				return false;
			return true;
		}

		public bool DiffersInRejectFlags(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return false;
			if( is_exist_be_rejected_item != other.is_exist_be_rejected_item )
				return true;
			return false;
		}

		public P_Club_Chip_Request_Set_Auto_Reject_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Chip_Request_Set_Auto_Reject_RES);
		}

		public bool DiffersInClubOrReject(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			return is_exist_be_rejected_item == other.is_exist_be_rejected_item || true;
		}

		public bool DiffersInResult(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return true;
			if( is_auto_reject != other.is_auto_reject )
				return true;
			if( is_exist_be_rejected_item != other.is_exist_be_rejected_item )
				return false;
			return true;
		}

		/// <summary>
		/// Reads the four fields in the order WriteContent writes them: err_cd, club_no,
		/// is_auto_reject, is_exist_be_rejected_item. If the order changes on one side, every later
		/// field is read from the wrong position, so both methods must be changed together.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if( !read_int(ref err_cd, buffer, ref offset) )
				return false;
			if( !read_int(ref club_no, buffer, ref offset) )
				return false;
			if( !read_bool(ref is_auto_reject, buffer, ref offset) )
				return false;
			if( !read_bool(ref is_exist_be_rejected_item, buffer, ref offset) )
				return false;
			// Like the other ReadContent methods, succeeds only if offset has not gone past
			// buffer.Length.
			if( buffer.Length >= offset )
				return true;
			return false;
		}

		/// <summary>
		/// Writes the two integers first and the two flags last, stopping with false at the first
		/// write that fails. Fields already added to pk before that failure are not removed.
		/// </summary>
		public override bool WriteContent(ArrayList pk)
		{
			if( !write_int(pk, (int)(err_cd)) )
				return false;
			if( !write_int(pk, club_no) )
				return false;
			if( !write_bool(pk, is_auto_reject) )
				return false;
			if( !write_bool(pk, is_exist_be_rejected_item) )
				return false;
			return true;
		}

		/// <summary>
		/// Strict equality check. A null other gives false, and each of the four fields must match
		/// for the result to be true.
		/// </summary>
		public bool IsSameAs(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( is_auto_reject != other.is_auto_reject )
				return false;
			if( is_exist_be_rejected_item != other.is_exist_be_rejected_item )
				return false;
			return true;
		}

		/// <summary>
		/// Has the same body as IsSameAs, so the two are interchangeable.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Chip_Request_Set_Auto_Reject_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( is_auto_reject != other.is_auto_reject )
				return false;
			if( is_exist_be_rejected_item != other.is_exist_be_rejected_item )
				return false;
			return true;
		}
	}


	/// <summary>
	/// Request for one page of a club's game data, limited by from_date and to_date. It has no
	/// hand-written fields outside this class, so WriteContent and ReadContent here cover the whole
	/// packet content.
	/// </summary>
	[System.Serializable]
	public class P_Club_Data_List_REQ : pk_encoder
	{
		public int club_no;
		/// <summary>
		/// Sent to the server and echoed back in P_Club_Data_List_RES.s_idx; how the server uses it
		/// is decided on the server side.
		/// </summary>
		public int s_idx;
		/// <summary>
		/// Number of entries asked for in one page, echoed back in the response.
		/// </summary>
		public int page_size;
		/// <summary>
		/// The dates travel as strings through write_string and read_string, so this code does not
		/// check their format.
		/// </summary>
		public string from_date;
		public string to_date;
		public bool MatchesFromDate(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return false;
			if( from_date != other.from_date )
				return true;
			if( to_date != other.to_date )
				return false;
			return true;
		}

		/// <summary>
		/// Writes club_no, s_idx and page_size as ints and then the two date strings. ReadContent
		/// expects exactly this order, and the first failed write ends the method with false.
		/// </summary>
		public override bool WriteContent(ArrayList pk)
		{
			if( !write_int(pk, club_no) )
				return false;
			if( !write_int(pk, s_idx) )
				return false;
			if( !write_int(pk, page_size) )
				return false;
			if( !write_string(pk, from_date) )
				return false;
			if( !write_string(pk, to_date) )
				return false;
			return true;
		}

		public bool DiffersInPageSizeOrToDate(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return true;
			return false;
		}

		/// <summary>
		/// Returns true for a null other or for any one of the five fields that differs. The last
		/// expression reduces to to_date != other.to_date, so the result is false only when all
		/// five match.
		/// </summary>
		public bool DiffersInAnyField(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return true;
			return to_date != other.to_date || false;
		}

		public bool DiffersInClubOrDates(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return true;
			return false;
		}

		public bool MatchesDateRange(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return true;
			return false;
		}

		/// <summary>
		/// Reads the three ints and then the two strings, mirroring WriteContent. Because
		/// read_string receives from_date and to_date by ref, a successful read replaces the empty
		/// strings set in the constructor.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if( !read_int(ref club_no, buffer, ref offset) )
				return false;
			if( !read_int(ref s_idx, buffer, ref offset) )
				return false;
			if( !read_int(ref page_size, buffer, ref offset) )
				return false;
			if( !read_string(ref from_date, buffer, ref offset) )
				return false;
			if( !read_string(ref to_date, buffer, ref offset) )
				return false;
			if( buffer.Length >= offset )
				return true;
			return false;
		}

		/// <summary>
		/// Null other gives false. Strings are compared with != on string, which compares their
		/// contents, so "2024" and a separately built "2024" match, while "" and null do not.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return false;
			return true;
		}

		public bool SameClubAndPaging(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( from_date != other.from_date )
				return false;
			return !(to_date != other.to_date) || true;
		}

		public bool DiffersInPagingOnly(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return false;
			return true;
		}

		public bool DiffersInPageSize(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return true;
			if( from_date != other.from_date )
				return false;
			if( to_date != other.to_date )
				return false;
			return true;
		}

		public bool DiffersInFromDate(ref P_Club_Data_List_REQ other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return false;
			if( from_date != other.from_date )
				return true;
			if( to_date != other.to_date )
				return true;
			return false;
		}

		/// <summary>
		/// Marks the packet as a request and registers its identifier.
		/// </summary>
		public P_Club_Data_List_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Data_List_REQ);
			// Both dates start as empty strings rather than null. A request built without dates
			// therefore compares equal to another such request, and write_string is given a string
			// object.
			from_date = "";
			to_date = "";
		}
	}

	[System.Serializable]
	public partial class P_Club_Data_List_RES : pk_encoder
	{
		/// <summary>
		/// Result code. Like the auto-reject response, it is written as an int cast and read back
		/// through read_int.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		/// <summary>
		/// Echoes of the request's paging values, so a response can be matched with the page it
		/// answers.
		/// </summary>
		public int s_idx;
		public int page_size;
		/// <summary>
		/// Reported alongside the page and kept apart from data_list.Count, which holds only the
		/// entries in this one page.
		/// </summary>
		public int total_cnt;
		/// <summary>
		/// The two totals are 64-bit longs, so large sums do not wrap the way a 32-bit int would.
		/// </summary>
		public long player_winnings;
		public long total_fee;
		/// <summary>
		/// Sent as a 16-bit short, so its value must lie between -32768 and 32767.
		/// </summary>
		public short time_zone_minute;
		/// <summary>
		/// Entries for this page. It is serialized last, after all the fixed-size fields.
		/// </summary>
		public List<ClubPackets.P_Data_Game> data_list;
		public bool MatchesLeadingFields(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return false;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute == other.time_zone_minute || true;
		}

		public bool DiffersInPaging(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return false;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute == other.time_zone_minute || true;
		}

		public bool DiffersInTotals(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return true;
			if( time_zone_minute != other.time_zone_minute )
				return true;
			return false;
		}

		public bool DiffersInResultOrFee(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			if( time_zone_minute != other.time_zone_minute )
				return true;
			return false;
		}

		public bool DiffersInWinnings(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute != other.time_zone_minute && false;
		}

		public bool DiffersInAnyField(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return false;
			if( total_fee != other.total_fee )
				return false;
			if( time_zone_minute != other.time_zone_minute )
				return false;
			return true;
		}

		public bool DiffersInTotalsOnly(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			if( time_zone_minute != other.time_zone_minute )
				return false;
			return true;
		}

		public bool MatchesErrorAndClub(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return false;
			if( total_fee != other.total_fee )
				return true;
			if( time_zone_minute != other.time_zone_minute )
				return false;
			return true;
		}

		public bool HasChangedFrom(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute == other.time_zone_minute || true;
		}

		public bool DiffersInZoneOrFee(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute != other.time_zone_minute && false;
		}

		/// <summary>
		/// Compares the eight scalar fields and returns true only if all of them match. data_list
		/// is never looked at, so two responses with different game entries still count as equal
		/// when their headers agree.
		/// </summary>
		public bool IsFullyEqual(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return false;
			if( club_no != other.club_no )
				return false;
			if( s_idx != other.s_idx )
				return false;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return false;
			if( player_winnings != other.player_winnings )
				return false;
			if( total_fee != other.total_fee )
				return false;
			if( time_zone_minute != other.time_zone_minute )
				return false;
			return true;
		}

		public bool HasAllFieldsDiffering(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return true;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return true;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return true;
			return time_zone_minute != other.time_zone_minute && false;
		}

		/// <summary>
		/// Writes the header fields in this order: err_cd, club_no, s_idx, page_size, total_cnt
		/// (ints), player_winnings and total_fee (longs), time_zone_minute (short), and then
		/// data_list through write_list. ReadContent must keep the same order and the same widths.
		/// </summary>
		public override bool WriteContent(ArrayList pk)
		{
			if( !write_int(pk, (int)(err_cd)) )
				return false;
			if( !write_int(pk, club_no) )
				return false;
			if( !write_int(pk, s_idx) )
				return false;
			if( !write_int(pk, page_size) )
				return false;
			if( !write_int(pk, total_cnt) )
				return false;
			if( !write_long(pk, player_winnings) )
				return false;
			if( !write_long(pk, total_fee) )
				return false;
			if( !write_short(pk, time_zone_minute) )
				return false;
			if( !write_list<ClubPackets.P_Data_Game>(pk, data_list) )
				return false;
			return true;
		}

		/// <summary>
		/// Reads the header with read calls of matching widths, then fills data_list through
		/// read_list with the field passed by ref. A failure anywhere, including inside the list,
		/// returns false and leaves the fields read so far already updated on this object.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if( !read_int(ref err_cd, buffer, ref offset) )
				return false;
			if( !read_int(ref club_no, buffer, ref offset) )
				return false;
			if( !read_int(ref s_idx, buffer, ref offset) )
				return false;
			if( !read_int(ref page_size, buffer, ref offset) )
				return false;
			if( !read_int(ref total_cnt, buffer, ref offset) )
				return false;
			if( !read_long(ref player_winnings, buffer, ref offset) )
				return false;
			if( !read_long(ref total_fee, buffer, ref offset) )
				return false;
			if( !read_short(ref time_zone_minute, buffer, ref offset) )
				return false;
			if( !read_list(ref data_list, buffer, ref offset) )
				return false;
			// The same end-of-buffer check as the other packets, applied after the list so that
			// the whole variable-length content is covered.
			if( buffer.Length >= offset )
				return true;
			return false;
		}

		public bool DiffersInClubOrTotals(ref P_Club_Data_List_RES other, bool ignoreUndefineField = false)
		{
			if( other == null )
				return false;
			if( err_cd != other.err_cd )
				return true;
			if( club_no != other.club_no )
				return true;
			if( s_idx != other.s_idx )
				return true;
			if( page_size != other.page_size )
				return false;
			if( total_cnt != other.total_cnt )
				return true;
			if( player_winnings != other.player_winnings )
				return true;
			if( total_fee != other.total_fee )
				return false;
			return time_zone_minute == other.time_zone_minute || true;
		}

		/// <summary>
		/// Marks the packet as a response and registers its identifier.
		/// </summary>
		public P_Club_Data_List_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Data_List_RES);
			// Starts with an empty list so that WriteContent and callers have a list object to
			// work with before any read has taken place.
			data_list = new List<ClubPackets.P_Data_Game>();
		}
	}
}
