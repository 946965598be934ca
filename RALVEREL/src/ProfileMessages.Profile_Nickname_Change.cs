/*
 * Defines the profile packets for a KYC rejection lookup, a nickname-change precheck, the nickname
 * change itself and an avatar-change precheck, all nested in ProfileMessages and derived from
 * pk_encoder. Each constructor tags the packet as a request or response and passes its id to set.
 * WriteContent appends the fields to an ArrayList, and ReadContent reads the same fields in the
 * same order from a byte array while advancing a shared cursor, so the two must change together.
 * Each class also has many boolean comparisons against another instance, which differ in which
 * field differences give true and how a null argument is answered, so pick one by its body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ProfileMessages
{
	/// <summary>
	/// Response holding an error code, a wide-string rejection reason and a list of rejected item
	/// strings. Only err_cd and reject_reason take part in the comparisons below, so reject_items
	/// is serialized but never compared.
	/// </summary>
	[Serializable]
	public class P_Profile_KYC_Reject_Info_RES : pk_encoder
	{
		/// <summary>
		/// Marks the packet as a response and registers its id through set. It then starts the
		/// reason empty and the item list allocated, so a freshly built packet has no null fields.
		/// </summary>
		public P_Profile_KYC_Reject_Info_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Profile_KYC_Reject_Info_RES);
			reject_reason = "";
			reject_items = new List<string>();
		}

		/// <summary>
		/// A null rhs counts as a change. Otherwise the result is true when either err_cd or
		/// reject_reason differs, and false only when both match.
		/// </summary>
		public bool IsRejectInfoChanged(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			// When the error codes differ, this returns true before the reasons are compared.
			if(err_cd != rhs.err_cd) return true;
			if(reject_reason != rhs.reject_reason) return true;
			return false;
		}

		/// <summary>
		/// A null rhs or differing error codes give false. With equal codes the result is true
		/// whatever the reasons are, because the final comparison is ORed with true.
		/// </summary>
		public bool IsRejectInfoCodeEqual(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return false;
			return reject_reason == rhs.reject_reason || true;
		}

		/// <summary>
		/// Gives the same result as IsRejectInfoChanged and IsRejectDetailChanged for every input.
		/// </summary>
		public bool IsRejectInfoAnyDifference(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(reject_reason != rhs.reject_reason) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives true. Differing codes return false before the reasons are looked at, so
		/// among non-null inputs only equal codes with different reasons yield true.
		/// </summary>
		public bool IsRejectReasonDifferent(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(reject_reason != rhs.reject_reason) return true;
			return false;
		}

		/// <summary>
		/// A null rhs or differing codes give true. With equal codes, different reasons give false
		/// and equal reasons give true, which is also how IsRejectReasonSame behaves.
		/// </summary>
		public bool IsRejectItemsChangedOnly(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(reject_reason != rhs.reject_reason) return false;
			return true;
		}

		/// <summary>
		/// Returns true for every input: null gives true, differing codes give true, and equal
		/// codes reach an expression ORed with true. IsRejectInfoUnchanged behaves the same way.
		/// </summary>
		public bool IsRejectCodeDifferentAlways(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason == rhs.reject_reason || true;
		}

		/// <summary>
		/// A null rhs gives false and any non-null rhs gives true, since both remaining branches
		/// end in true. IsRejectCodeOnly behaves the same way.
		/// </summary>
		public bool IsRejectCodeDifferentOrNull(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason == rhs.reject_reason || true;
		}

		public bool IsRejectInfoUnchanged(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason == rhs.reject_reason || true;
		}

		/// <summary>
		/// A null rhs or differing codes give true. Equal codes give false whatever the reasons,
		/// because the last comparison is ANDed with false. IsRejectOtherwiseSame and
		/// IsRejectInfoNotSame return the same results.
		/// </summary>
		public bool IsRejectCodeChangedNever(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason != rhs.reject_reason && false;
		}

		/// <summary>
		/// Same results as IsRejectReasonDifferent: the answer is true for null, or for equal codes
		/// with different reasons.
		/// </summary>
		public bool IsRejectInfoPartlyChanged(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(reject_reason != rhs.reject_reason) return true;
			return false;
		}

		/// <summary>
		/// The answer is true only when rhs is non-null and both err_cd and reject_reason match.
		/// Two packets whose item lists differ still count as identical.
		/// </summary>
		public bool IsRejectInfoIdentical(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return false;
			if(reject_reason != rhs.reject_reason) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false. For a non-null rhs the answer is true exactly when the error
		/// codes differ, and the reason never changes the outcome.
		/// </summary>
		public bool IsRejectCodeDiffers(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason != rhs.reject_reason && false;
		}

		public bool IsRejectOtherwiseSame(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason != rhs.reject_reason && false;
		}

		public bool IsRejectInfoNotSame(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason != rhs.reject_reason && false;
		}

		public bool IsRejectReasonSame(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(reject_reason != rhs.reject_reason) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives true, and every non-null rhs gives false, whether or not the codes
		/// differ.
		/// </summary>
		public bool IsRejectCodeSame(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			return reject_reason != rhs.reject_reason && false;
		}

		public bool IsRejectCodeOnly(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			return reject_reason == rhs.reject_reason || true;
		}

		public bool IsRejectDetailChanged(ref P_Profile_KYC_Reject_Info_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(reject_reason != rhs.reject_reason) return true;
			return false;
		}

		/// <summary>
		/// Appends err_cd as an int, then the reason as a wide string, then the item list. It stops
		/// at the first failing write and returns false, leaving what was already appended in
		/// a_array.
		/// </summary>
		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_int(a_array, (int)err_cd)) return false;
			if(!write_wstring(a_array, reject_reason)) return false;
			if(!write_strings(a_array, reject_items)) return false;
			return true;
		}

		/// <summary>
		/// Reads the fields in the order WriteContent writes them, with each call advancing
		/// n_cursor. A failed read returns false at once, after earlier fields have already been
		/// overwritten.
		/// </summary>
		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_int(ref err_cd, a_array, ref n_cursor)) return false;
			if(!read_wstring(ref reject_reason, a_array, ref n_cursor)) return false;
			if(!read_strings(ref reject_items, a_array, ref n_cursor)) return false;
			// A cursor left beyond the buffer's end counts as failure, even when every individual
			// read reported success.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public ErrorCode2 err_cd;
		public string reject_reason;
		public List<string> reject_items;
	}
	/// <summary>
	/// Request whose whole payload is the single byte nothing.
	/// </summary>
	[Serializable]
	public class P_Profile_Nickname_Change_Before_REQ : pk_encoder
	{
		/// <summary>
		/// Only tags the packet as a request and sets its id, so nothing keeps the default value
		/// zero.
		/// </summary>
		public P_Profile_Nickname_Change_Before_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Profile_Nickname_Change_Before_REQ);
		}

		/// <summary>
		/// A null rhs gives false. For a non-null rhs the answer is true only when the two bytes
		/// differ.
		/// </summary>
		public bool IsBeforeReqAnyDifference(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(nothing != rhs.nothing) return true;
			return false;
		}

		/// <summary>
		/// Returns true for every input, because a null rhs gives true and the byte comparison is
		/// ORed with true.
		/// </summary>
		public bool IsBeforeReqNothingSame(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing == rhs.nothing || true;
		}

		/// <summary>
		/// Returns false for every input. IsBeforeReqNullNever and IsBeforeReqNullFalse behave the
		/// same way.
		/// </summary>
		public bool IsBeforeReqNullOrDiffers(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return nothing != rhs.nothing && false;
		}

		/// <summary>
		/// A null rhs gives true and any non-null rhs gives false. IsBeforeReqNullOnly,
		/// IsBeforeReqNullOrOther and IsBeforeReqNullCheck behave the same way.
		/// </summary>
		public bool IsBeforeReqNullOrNever(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing != rhs.nothing && false;
		}

		/// <summary>
		/// The answer is true only for a non-null rhs with the same byte. IsBeforeReqIdentical
		/// behaves the same way.
		/// </summary>
		public bool IsBeforeReqUnchanged(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(nothing != rhs.nothing) return false;
			return true;
		}

		public bool IsBeforeReqNullOnly(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing != rhs.nothing && false;
		}

		public bool IsBeforeReqIdentical(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(nothing != rhs.nothing) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false and every non-null rhs gives true.
		/// </summary>
		public bool IsBeforeReqAlwaysSame(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return nothing == rhs.nothing || true;
		}

		public bool IsBeforeReqNullOrOther(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing != rhs.nothing && false;
		}

		public bool IsBeforeReqNullNever(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return nothing != rhs.nothing && false;
		}

		public bool IsBeforeReqNullCheck(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing != rhs.nothing && false;
		}

		public bool IsBeforeReqNullFalse(ref P_Profile_Nickname_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return nothing != rhs.nothing && false;
		}

		/// <summary>
		/// The payload on the wire is exactly one byte.
		/// </summary>
		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_byte(a_array, nothing)) return false;
			return true;
		}

		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_byte(ref nothing, a_array, ref n_cursor)) return false;
			// Rejects the packet if reading the byte moved the cursor past the end of the buffer.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public byte nothing;
	}
	/// <summary>
	/// Response with an error code, the two jewel amounts my_jewel and cost_jewel, and
	/// next_change_dt, a long that is written through write_time.
	/// </summary>
	[Serializable]
	public class P_Profile_Nickname_Change_Before_RES : pk_encoder
	{
		public P_Profile_Nickname_Change_Before_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Profile_Nickname_Change_Before_RES);
		}

		/// <summary>
		/// Compares the fields in declaration order and returns true at the first difference, and a
		/// null rhs counts as different.
		/// </summary>
		public bool IsBeforeResChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return true;
			if(cost_jewel != rhs.cost_jewel) return true;
			// A difference in next_change_dt alone makes this return true, while equal fields
			// fall through to false.
			if(next_change_dt != rhs.next_change_dt) return true;
			return false;
		}

		/// <summary>
		/// Matches IsBeforeResChanged for the first three fields but inverts the last one. A
		/// differing next_change_dt gives false, and full equality gives true.
		/// </summary>
		public bool IsBeforeResChangedAlt(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return true;
			if(cost_jewel != rhs.cost_jewel) return true;
			if(next_change_dt != rhs.next_change_dt) return false;
			return true;
		}

		/// <summary>
		/// A null rhs, a different err_cd or a different my_jewel give true. Once cost_jewel is
		/// reached the result is false, whether or not it or next_change_dt differ.
		/// </summary>
		public bool IsBeforeResCostChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return true;
			if(cost_jewel != rhs.cost_jewel) return false;
			return next_change_dt != rhs.next_change_dt && false;
		}

		/// <summary>
		/// Trace with the code equal: a different my_jewel gives false, a different cost_jewel
		/// alone gives true, a different next_change_dt alone gives false, and all fields equal
		/// give true.
		/// </summary>
		public bool IsBeforeResJewelChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return true;
			if(next_change_dt != rhs.next_change_dt) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false and a different err_cd gives true. A different my_jewel or
		/// cost_jewel gives false, and with those three fields equal the answer is true only if
		/// next_change_dt differs.
		/// </summary>
		public bool IsBeforeResMyJewelChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return false;
			if(next_change_dt != rhs.next_change_dt) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives true. A different err_cd or my_jewel gives false, and otherwise the
		/// answer is true when cost_jewel or next_change_dt differs.
		/// </summary>
		public bool IsBeforeResCodeChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return true;
			if(next_change_dt != rhs.next_change_dt) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives false. The answer is true only when err_cd differs, and every other
		/// case gives false, including a difference in next_change_dt.
		/// </summary>
		public bool IsBeforeResCodeOnly(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return false;
			return next_change_dt != rhs.next_change_dt && false;
		}

		/// <summary>
		/// A null rhs gives false, and a difference in any of the first three fields gives true.
		/// next_change_dt has no effect because its comparison is ANDed with false.
		/// IsBeforeResNullOrChanged behaves the same way.
		/// </summary>
		public bool IsBeforeResAllChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return true;
			if(cost_jewel != rhs.cost_jewel) return true;
			return next_change_dt != rhs.next_change_dt && false;
		}

		/// <summary>
		/// A null rhs gives false, a different err_cd gives true and a different my_jewel gives
		/// false. Past those, a difference in cost_jewel or next_change_dt gives true.
		/// </summary>
		public bool IsBeforeResMixed(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return true;
			if(next_change_dt != rhs.next_change_dt) return true;
			return false;
		}

		/// <summary>
		/// The answer is true only for a non-null rhs with all four fields equal. In this class
		/// only this method behaves as full equality.
		/// </summary>
		public bool IsBeforeResIdentical(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return false;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return false;
			if(next_change_dt != rhs.next_change_dt) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives true and every non-null rhs gives false.
		/// </summary>
		public bool IsBeforeResNextChangeSame(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(my_jewel != rhs.my_jewel) return false;
			if(cost_jewel != rhs.cost_jewel) return false;
			return next_change_dt != rhs.next_change_dt && false;
		}

		public bool IsBeforeResNullOrChanged(ref P_Profile_Nickname_Change_Before_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(my_jewel != rhs.my_jewel) return true;
			if(cost_jewel != rhs.cost_jewel) return true;
			return next_change_dt != rhs.next_change_dt && false;
		}

		/// <summary>
		/// Writes err_cd as an int, the two jewel amounts as longs, and next_change_dt through
		/// write_time. ReadContent uses the matching readers in this order.
		/// </summary>
		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_int(a_array, (int)err_cd)) return false;
			if(!write_long(a_array, my_jewel)) return false;
			if(!write_long(a_array, cost_jewel)) return false;
			if(!write_time(a_array, next_change_dt)) return false;
			return true;
		}

		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_int(ref err_cd, a_array, ref n_cursor)) return false;
			if(!read_long(ref my_jewel, a_array, ref n_cursor)) return false;
			if(!read_long(ref cost_jewel, a_array, ref n_cursor)) return false;
			if(!read_time(ref next_change_dt, a_array, ref n_cursor)) return false;
			// Rejects the packet if the cursor ends past the buffer after the four reads.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public ErrorCode2 err_cd;
		public long my_jewel;
		public long cost_jewel;
		public long next_change_dt;
	}
	/// <summary>
	/// Request whose only payload is the requested nickname, sent as a wide string.
	/// </summary>
	[Serializable]
	public class P_Profile_Nickname_Change_REQ : pk_encoder
	{
		/// <summary>
		/// Starts new_nickname empty rather than null.
		/// </summary>
		public P_Profile_Nickname_Change_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Profile_Nickname_Change_REQ);
			new_nickname = "";
		}

		/// <summary>
		/// The answer is true only for a non-null rhs whose nickname matches. C# string == compares
		/// ordinally and is case-sensitive.
		/// </summary>
		public bool IsChangeReqIdentical(ref P_Profile_Nickname_Change_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(new_nickname != rhs.new_nickname) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false and every non-null rhs gives true.
		/// </summary>
		public bool IsChangeReqNicknameSame(ref P_Profile_Nickname_Change_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return new_nickname == rhs.new_nickname || true;
		}

		/// <summary>
		/// Returns true for every input.
		/// </summary>
		public bool IsChangeReqNullOrSame(ref P_Profile_Nickname_Change_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return new_nickname == rhs.new_nickname || true;
		}

		/// <summary>
		/// A null rhs counts as a change.
		/// </summary>
		public bool IsChangeReqNicknameChanged(ref P_Profile_Nickname_Change_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			// An equal nickname returns false here and a different one returns true.
			if(new_nickname != rhs.new_nickname) return true;
			return false;
		}

		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_wstring(a_array, new_nickname)) return false;
			return true;
		}

		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_wstring(ref new_nickname, a_array, ref n_cursor)) return false;
			// Rejects the packet if reading the nickname moved the cursor past the end of the
			// buffer.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public string new_nickname;
	}
	/// <summary>
	/// Response holding an error code, a code string written with write_string rather than
	/// write_wstring, the applied nickname as a wide string, and a jewel balance.
	/// </summary>
	[Serializable]
	public class P_Profile_Nickname_Change_RES : pk_encoder
	{
		/// <summary>
		/// Starts both strings empty, so they are not null before the first read.
		/// </summary>
		public P_Profile_Nickname_Change_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Profile_Nickname_Change_RES);
			code = "";
			new_nickname = "";
		}

		/// <summary>
		/// A null rhs or a different err_cd gives true, and a different code gives false. After
		/// that, a different nickname gives true, and equal nicknames give false because the
		/// my_jewel comparison is ANDed with false.
		/// </summary>
		public bool IsChangeResMixed(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return true;
			if(code != rhs.code) return false;
			if(new_nickname != rhs.new_nickname) return true;
			return my_jewel != rhs.my_jewel && false;
		}

		/// <summary>
		/// The answer is true only when rhs is non-null and all four fields match.
		/// </summary>
		public bool IsChangeResIdentical(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return false;
			if(code != rhs.code) return false;
			if(new_nickname != rhs.new_nickname) return false;
			if(my_jewel != rhs.my_jewel) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives true. A different err_cd, code or my_jewel gives false, while a
		/// different nickname or full equality gives true.
		/// </summary>
		public bool IsChangeResNicknameChanged(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(code != rhs.code) return false;
			if(new_nickname != rhs.new_nickname) return true;
			if(my_jewel != rhs.my_jewel) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false and a different err_cd gives true. Any later difference gives
		/// false, and full equality gives true.
		/// </summary>
		public bool IsChangeResCodeDiffers(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(code != rhs.code) return false;
			if(new_nickname != rhs.new_nickname) return false;
			if(my_jewel != rhs.my_jewel) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false here. Otherwise the answer is true at the first differing field
		/// among the four, and false when all of them match.
		/// </summary>
		public bool IsChangeResAnyChanged(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(code != rhs.code) return true;
			if(new_nickname != rhs.new_nickname) return true;
			if(my_jewel != rhs.my_jewel) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives false, and a different err_cd or code gives true. Every other case
		/// gives false.
		/// </summary>
		public bool IsChangeResNicknameOnly(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(code != rhs.code) return true;
			if(new_nickname != rhs.new_nickname) return false;
			return my_jewel != rhs.my_jewel && false;
		}

		/// <summary>
		/// A null rhs gives true and a different err_cd gives false. After that, the answer is true
		/// at the first difference among code, nickname and my_jewel.
		/// </summary>
		public bool IsChangeResNullOrChanged(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(err_cd != rhs.err_cd) return false;
			if(code != rhs.code) return true;
			if(new_nickname != rhs.new_nickname) return true;
			if(my_jewel != rhs.my_jewel) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives false and a different err_cd gives true. Otherwise the answer is true
		/// only when code, nickname and my_jewel all match.
		/// </summary>
		public bool IsChangeResCodeAndNameSame(ref P_Profile_Nickname_Change_RES rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			if(err_cd != rhs.err_cd) return true;
			if(code != rhs.code) return false;
			if(new_nickname != rhs.new_nickname) return false;
			if(my_jewel != rhs.my_jewel) return false;
			return true;
		}

		/// <summary>
		/// Mixes encodings: code goes through write_string and the nickname through write_wstring,
		/// and ReadContent must use the matching readers in the same order.
		/// </summary>
		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_int(a_array, (int)err_cd)) return false;
			if(!write_string(a_array, code)) return false;
			if(!write_wstring(a_array, new_nickname)) return false;
			if(!write_long(a_array, my_jewel)) return false;
			return true;
		}

		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_int(ref err_cd, a_array, ref n_cursor)) return false;
			if(!read_string(ref code, a_array, ref n_cursor)) return false;
			if(!read_wstring(ref new_nickname, a_array, ref n_cursor)) return false;
			if(!read_long(ref my_jewel, a_array, ref n_cursor)) return false;
			// Rejects the packet if the cursor ends beyond the buffer after all four reads.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public ErrorCode2 err_cd;
		public string code;
		public string new_nickname;
		public long my_jewel;
	}
	[Serializable]
	public partial class P_Profile_Avatar_Change_Before_REQ : pk_encoder
	{
		/// <summary>
		/// A null rhs or a different byte gives true, and an equal byte gives false.
		/// </summary>
		public bool IsAvatarBeforeReqChanged(ref P_Profile_Avatar_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			if(nothing != rhs.nothing) return true;
			return false;
		}

		/// <summary>
		/// A null rhs gives false and every non-null rhs gives true.
		/// </summary>
		public bool IsAvatarBeforeReqSame(ref P_Profile_Avatar_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return false;
			return nothing == rhs.nothing || true;
		}

		/// <summary>
		/// Writes the single byte, which makes up the whole payload.
		/// </summary>
		public override bool WriteContent(ArrayList a_array)
		{
			if(!write_byte(a_array, nothing)) return false;
			return true;
		}

		/// <summary>
		/// Returns true for every input.
		/// </summary>
		public bool IsAvatarBeforeReqNullOrSame(ref P_Profile_Avatar_Change_Before_REQ rhs, bool b_compare_time = false)
		{
			if(rhs == null) return true;
			return nothing == rhs.nothing || true;
		}

		public override bool ReadContent(byte[] a_array, ref int n_cursor)
		{
			if(!read_byte(ref nothing, a_array, ref n_cursor)) return false;
			// Rejects the packet if reading the byte moved the cursor past the end of the buffer.
			if(a_array.Length < n_cursor) return false;
			return true;
		}

		public byte nothing;
	}
}
