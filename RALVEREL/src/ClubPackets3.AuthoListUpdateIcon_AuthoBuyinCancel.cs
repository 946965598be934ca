/*
 * Defines network packet classes, nested in ClubPackets3 and derived from pk_encoder, for a club
 * authorization list-icon update (a command, a request and a response), a buy-in cancel request,
 * and the outgoing serializer of an authorization ask-list response. Each WriteContent appends its
 * fields in a fixed order to an ArrayList through the base write_* helpers, stopping at the first
 * helper that reports failure. Each ReadContent pulls the same fields, in the same order, from a
 * byte buffer while advancing the shared p_offset, so reader and writer must change together.
 * Constructors set the packet kind and pass the class's own identifier constant to set. The
 * comparison methods walk the fields in declaration order, return at the first mismatch, and each
 * settles a null argument in its own way.
 */
using System;
using System.Collections;

using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Autho_Ask_List_RES : pk_encoder
	{
		public bool DiffersFrom(ref ClubPackets3.P_Club_Autho_Ask_List_RES other, bool flag = false)
		{ 
			if (other == null) return true;

			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (s_idx != other.s_idx) return false;
			if (page_size != other.page_size) return true;
			if (total_cnt != other.total_cnt) return true;

			return false;
		}
		
		
		/// <summary>
		/// Wire layout is err_cd, tour_no, club_no, s_idx, page_size, total_cnt, then list; any
		/// reader of this packet has to consume the values in exactly this order.
		/// </summary>
		public override bool WriteContent(ArrayList pkarrlist)
		{
			// The enum is cast to Int32 so it goes out through the same integer writer as the
			// plain numeric fields.
			if(write_int(pkarrlist, (Int32)err_cd) == false) return false;
			if(write_int(pkarrlist, tour_no) == false) return false;
			if(write_int(pkarrlist, club_no) == false) return false;
			if(write_int(pkarrlist, s_idx) == false) return false;
			if(write_int(pkarrlist, page_size) == false) return false;
			if(write_int(pkarrlist, total_cnt) == false) return false;
			// The list is written last, after the count and paging integers, so every fixed-size
			// value comes before the variable-length part.
			if(write_list(pkarrlist, list) == false) return false;
			// Reaching this line means every helper returned true; a single false anywhere above
			// aborts the write and returns false to the caller.
			return true;
		}
	}

	/// <summary>
	/// Command packet tagged as Etc whose whole payload is the single byte field; the Serializable
	/// attribute lets .NET runtime serialization handle its fields.
	/// </summary>
	[Serializable]
	public class P_Club_Autho_List_Update_Icon_CMD : pk_encoder 
	{ 
		/// <summary>
		/// The only field read and written on the wire, as one byte.
		/// </summary>
		public byte  nothing;

		//Constructor
		public P_Club_Autho_List_Update_Icon_CMD() 
		{
			// The kind must be set here because the class's identity comes only from this
			// constructor pairing Etc with the command's identifier constant.
			_pk_type = _e_packet_type.Etc;
			set(ClubPackets3.Club_Autho_List_Update_Icon_CMD);
		}

		/// <summary>
		/// Inequality test: true for a null argument or when the bytes differ, false when they
		/// match, so 7 against 7 gives false and 7 against 9 gives true.
		/// </summary>
		public bool IsOutdated(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return true;
			return false;
		}
		public bool IsCurrent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return true;
			return true;
		}
		/// <summary>
		/// Emits one byte and nothing else, so the encoded payload is that single value.
		/// </summary>
		public override bool WriteContent(ArrayList pkarrlist)
		{
			if(write_byte(pkarrlist, nothing) == false) return false;
			return true;
		}
		public bool IsEqualTo(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing == other.nothing) return true;
			return true;
		}
		/// <summary>
		/// Inequality test that treats null as not different: false for null, false when the bytes
		/// match, true otherwise.
		/// </summary>
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing == other.nothing) return false;
			return true;
		}
		/// <summary>
		/// Reads the single byte into nothing and moves p_offset past it.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int p_offset)
		{
			if(read_byte<byte>(ref nothing, buf, ref p_offset) == false) return false;
			// Rejects the packet when the offset has moved past the buffer end; for example a
			// 10-byte buffer with p_offset left at 12 returns false even though the read helper
			// succeeded.
			if(buf.Length < p_offset) return false;
			return true;
		}
		/// <summary>
		/// Inequality test in which a null argument counts as different: true for null, false for
		/// equal bytes, true otherwise.
		/// </summary>
		public bool IsNotSameAs(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing == other.nothing) return false;
			return true;
		}
		public bool IsDistinctFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return false;
			return true;
		}
		public bool IsCompatibleWith(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return false;
			return false;
		}
		/// <summary>
		/// Equality test: false for null or differing bytes, true only when both hold the same
		/// value.
		/// </summary>
		public bool IsUnchanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing != other.nothing) return false;
			return true;
		}
		public bool MatchesAnyOf(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return true;
			return true;
		}
		public bool HasDifference(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing == other.nothing) return false;
			return false;
		}
		/// <summary>
		/// Same equality rule as IsUnchanged: null or a byte mismatch gives false, a match gives
		/// true.
		/// </summary>
		public bool IsIdentical(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing != other.nothing) return false;
			return true;
		}
		/// <summary>
		/// True only for a non-null argument whose byte differs; null gives false, so callers
		/// cannot tell null apart from an equal packet through this method.
		/// </summary>
		public bool HasChanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing != other.nothing) return true;
			return false;
		}
		/// <summary>
		/// Equality test with null counted as unequal, matching IsIdentical.
		/// </summary>
		public bool IsSameContent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing != other.nothing) return false;
			return true;
		}
		/// <summary>
		/// Equality test with null counted as unequal, matching IsIdentical.
		/// </summary>
		public bool IsSynchronized(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return false;
			if (nothing != other.nothing) return false;
			return true;
		}
		/// <summary>
		/// Inequality test in which a null argument counts as stale: true for null or a differing
		/// byte, false when equal.
		/// </summary>
		public bool IsStale(ref ClubPackets3.P_Club_Autho_List_Update_Icon_CMD other, bool flag = false)
		{ 
			if (other == null) return true;
			if (nothing != other.nothing) return true;
			return false;
		}
	}

	/// <summary>
	/// Request packet carrying the tour and club numbers for the icon update.
	/// </summary>
	[Serializable]
	public class P_Club_Autho_List_Update_Icon_REQ : pk_encoder 
	{ 
		/// <summary>
		/// Written and read first, as a 32-bit integer.
		/// </summary>
		public Int32  tour_no;
		/// <summary>
		/// Written and read second, straight after tour_no.
		/// </summary>
		public Int32  club_no;

		//Constructor
		public P_Club_Autho_List_Update_Icon_REQ() 
		{
			// Marks the packet as a request and binds it to the request identifier constant.
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Autho_List_Update_Icon_REQ);
		}

		/// <summary>
		/// Inequality over both fields with null treated as not distinct: tour 5 club 2 against
		/// tour 5 club 3 returns true at the club check, and identical values fall through to
		/// false.
		/// </summary>
		public bool IsDistinctFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsLikeOther(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsCurrent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsPartlyEqual(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return true;
		}
		/// <summary>
		/// Layout is tour_no then club_no, which ReadContent consumes in the same order.
		/// </summary>
		public override bool WriteContent(ArrayList pkarrlist)
		{
			if(write_int(pkarrlist, tour_no) == false) return false;
			if(write_int(pkarrlist, club_no) == false) return false;
			return true;
		}
		public bool IsCompatibleWith(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return false;
		}
		/// <summary>
		/// Strict equality: null gives false, any field mismatch gives false, and only both numbers
		/// equal gives true.
		/// </summary>
		public bool IsIdentical(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return true;
		}
		public bool IsUnchanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsEqualTo(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return false;
		}
		public bool IsSynchronized(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return false;
			return true;
		}
		public bool IsWithinRange(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return true;
		}
		public bool HasDifference(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			return true;
		}
		public bool IsNotSameAs(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			return true;
		}
		/// <summary>
		/// Reads tour_no then club_no, each moving p_offset forward, and fails as soon as either
		/// read fails.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int p_offset)
		{
			if(read_int<Int32>(ref tour_no, buf, ref p_offset) == false) return false;
			if(read_int<Int32>(ref club_no, buf, ref p_offset) == false) return false;
			// Final bound check: an offset past the buffer length rejects the packet even after
			// both reads succeed.
			if(buf.Length < p_offset) return false;
			return true;
		}
		public bool IsOutdated(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return true;
		}
		public bool HasChanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return false;
			return false;
		}
		public bool IsStale(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return false;
		}
		public bool MatchesAnyOf(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			return true;
		}
		public bool IsSameContent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_REQ other, bool flag = false)
		{ 
			if (other == null) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			return true;
		}
	}

	/// <summary>
	/// Response packet with a typed error code, the tour and club it refers to, and a yes/no flag.
	/// </summary>
	[Serializable]
	public class P_Club_Autho_List_Update_Icon_RES : pk_encoder 
	{
		/// <summary>
		/// Read and written as a 32-bit integer, so ErrorCode2 values must stay within Int32.
		/// </summary>
		public ErrorCode2 err_cd;
		
		/// <summary>
		/// Second value on the wire, after the error code.
		/// </summary>
		public Int32  tour_no;
		/// <summary>
		/// Third value on the wire.
		/// </summary>
		public Int32  club_no;
		/// <summary>
		/// Last value on the wire, handled by the bool helpers rather than the integer ones.
		/// </summary>
		public bool  autho_list_yn;
		public bool IsOutdated(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return false;
		}
		public bool IsSynchronized(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return true;
		}
		public bool IsSameContent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return true;
			return false;
		}
		public bool IsNotSameAs(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return true;
		}
		public bool HasDifference(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return true;
		}
		/// <summary>
		/// Strict equality across all four fields: null or any mismatch gives false, and true comes
		/// only when err_cd, tour_no, club_no and autho_list_yn all match.
		/// </summary>
		public bool IsIdentical(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return false;
			return true;
		}
		public bool MatchesAnyOf(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return true;
		}
		public bool IsDistinctFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return true;
		}
		public bool IsCurrent(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return true;
		}
		public bool IsEqualTo(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return false;
		}
		public bool IsStale(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return false;
			return false;
		}
		/// <summary>
		/// Order is err_cd, tour_no, club_no, autho_list_yn, which ReadContent follows field for
		/// field.
		/// </summary>
		public override bool WriteContent(ArrayList pkarrlist)
		{
			// Converted to Int32 for writing, the counterpart of read_int<ErrorCode2> on the
			// reading side.
			if(write_int(pkarrlist, (Int32)err_cd) == false) return false;
			if(write_int(pkarrlist, tour_no) == false) return false;
			if(write_int(pkarrlist, club_no) == false) return false;
			// The flag goes through write_bool, so its encoded form is whatever that helper
			// produces, not an integer.
			if(write_bool(pkarrlist, autho_list_yn) == false) return false;
			return true;
		}
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return false;
		}
		public bool IsLikeOther(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return false;
		}
		public bool IsCompatibleWith(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return true;
		}
		public bool HasChanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return false;
			if (autho_list_yn != other.autho_list_yn) return true;
			return false;
		}
		public bool IsWithinRange(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return true;
			return false;
		}
		public bool IsUnchanged(ref ClubPackets3.P_Club_Autho_List_Update_Icon_RES other, bool flag = false)
		{ 
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (autho_list_yn != other.autho_list_yn) return false;
			return false;
		}
		/// <summary>
		/// Must mirror WriteContent: error code, tour, club, then the flag. The generic
		/// read_int&lt;ErrorCode2&gt; fills the enum field directly from the integer on the
		/// wire.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int p_offset)
		{
			if(read_int<ErrorCode2>(ref err_cd, buf, ref p_offset) == false) return false;
			if(read_int<Int32>(ref tour_no, buf, ref p_offset) == false) return false;
			if(read_int<Int32>(ref club_no, buf, ref p_offset) == false) return false;
			if(read_bool(ref autho_list_yn, buf, ref p_offset) == false) return false;
			// Rejects the response when reading has moved the offset beyond the buffer length.
			if(buf.Length < p_offset) return false;
			return true;
		}

		//Constructor
		public P_Club_Autho_List_Update_Icon_RES() 
		{
			// Marks the packet as a response and binds it to the response identifier constant.
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Autho_List_Update_Icon_RES);
		}
	}

	[Serializable]
	public partial class P_Club_Autho_Buyin_Cancel_REQ : pk_encoder
	{
		/// <summary>
		/// First of three 32-bit integers, read and written in the order tour_no, club_no,
		/// union_no.
		/// </summary>
		public Int32 tour_no;
		/// <summary>
		/// Second integer on the wire.
		/// </summary>
		public Int32 club_no;
		/// <summary>
		/// Third and last integer on the wire.
		/// </summary>
		public Int32 union_no;
  
		/// <summary>
		/// Reads the three integers in declaration order, stopping at the first failed read.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int p_offset)
		{
			if(read_int<Int32>(ref tour_no, buf, ref p_offset) == false) return false;
			if(read_int<Int32>(ref club_no, buf, ref p_offset) == false) return false;
			if(read_int<Int32>(ref union_no, buf, ref p_offset) == false) return false;
			// After the three reads, an offset that has run past the buffer end makes the whole
			// read fail.
			if(buf.Length < p_offset) return false;
			return true;
		}
		
		/// <summary>
		/// Inequality test over all three fields with null counted as stale: tour 1 club 2 union 3
		/// against tour 1 club 2 union 4 returns true at the union check, and all equal returns
		/// false.
		/// </summary>
		public bool IsStale(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return true;

			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (union_no != other.union_no) return true;

			return false;
		}
		/// <summary>
		/// Emits tour_no, club_no, union_no in the order ReadContent expects them.
		/// </summary>
		public override bool WriteContent(ArrayList pkarrlist)
		{
			if(write_int(pkarrlist, tour_no) == false) return false;
			if(write_int(pkarrlist, club_no) == false) return false;
			if(write_int(pkarrlist, union_no) == false) return false;
			return true;
		}
		public bool IsCompatibleWith(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return false;

			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return false;
			if (union_no != other.union_no) return true;

			return true;
		}
		public bool IsSynchronized(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return false;

			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (union_no != other.union_no) return false;

			return true;
		}
		/// <summary>
		/// Strict equality across the three integers: null or any mismatch gives false, and all
		/// three equal gives true.
		/// </summary>
		public bool IsIdentical(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return false;

			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (union_no != other.union_no) return false;

			return true;
		}
		public bool IsEqualTo(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return false;

			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (union_no != other.union_no) return true;

			return false;
		}
		public bool HasChanged(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return true;

			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return false;
			if (union_no != other.union_no) return true;

			return true;
		}

		public bool IsUnchanged(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return false;

			if (tour_no != other.tour_no) return false;
			if (club_no != other.club_no) return true;
			if (union_no != other.union_no) return true;

			return true;
		}
		public bool HasDifference(ref ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ other, bool flag = false)
		{ 
			if (other == null) return true;

			if (tour_no != other.tour_no) return true;
			if (club_no != other.club_no) return true;
			if (union_no != other.union_no) return false;

			return false;
		}

		//Constructor
		public P_Club_Autho_Buyin_Cancel_REQ() 
		{
			// Marks the packet as a request and binds it to the buy-in cancel identifier constant.
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Autho_Buyin_Cancel_REQ);
		}
	}
}
