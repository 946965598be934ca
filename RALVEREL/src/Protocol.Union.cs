/*
 * Encodes and decodes a set of club and union join messages: a response carrying a union's number,
 * ids, name and master, a join request and its response, and a join-cancel request and its
 * response. Each class's ReadContent pulls its fields out of a byte array in a fixed order while
 * advancing a shared offset, and its WriteContent appends the same fields in the same order to an
 * ArrayList, so the two methods must be changed together. The constructors shown tag each instance
 * as a request or a response and pass its message constant to @set. The remaining methods compare
 * one instance with another passed by ref, field by field in wire order.
 */
using System;
using System.Collections;

using tortenia;

using UnityEngine;

public partial class ClubPackets3
{
	public partial class P_Club_Union_Join_Before_RES : pk_encoder
	{
		/// <summary>
		/// Reads fields in the same order WriteContent writes them, and each read advances
		/// irOffset. The first failing read returns false at once. Fields read before that point
		/// are not restored and later ones are left untouched, so after a false result the instance
		/// can hold a mix of old and new values.
		/// </summary>
		public override bool ReadContent( byte[] iData, ref int irOffset )
		{
			// The error code travels as a plain int and is read back into the ErrorCode2 enum,
			// so the enum's numeric values are part of the wire format.
			if (false == read_int<ErrorCode2>(ref err_cd, iData, ref irOffset))
				return false;
			// club_no and union_no follow err_cd in the same positions as in
			// P_Club_Union_Join_RES, so the first three ints of both messages line up.
			if (false == read_int(ref this.club_no, iData, ref irOffset))
				return false;
			if (false == read_int(ref this.union_no, iData, ref irOffset))
				return false;
			// Ids such as uinon_id and union_master_user_id go through the string helpers, while
			// names go through the wstring helpers. WriteContent pairs the same helper with each
			// field, and swapping one side alone would misread that field and could shift every
			// field after it.
			if (false == read_string(ref this.uinon_id, iData, ref irOffset))
				return false;
			if (false == read_wstring(ref this.union_name, iData, ref irOffset))
				return false;
			if (false == read_string(ref this.union_master_user_id, iData, ref irOffset))
				return false;
			if (false == read_wstring(ref this.union_master_nickname, iData, ref irOffset))
				return false;

			// Final bound check after all reads. An offset equal to iData.Length passes, so a
			// buffer that is consumed exactly is accepted, and spare bytes after the last field
			// are not rejected either. For a 40-byte buffer, an end offset of 40 or 30 returns
			// true, while 41 returns false.
			if (iData.Length < irOffset) return false;
			return true;
		}

		public override bool WriteContent( ArrayList alData )
		{
			// The enum is cast to int to match the read_int<ErrorCode2> on the read side.
			if (false == write_int(alData, (int)this.err_cd))
				return false;
			if (false == write_int(alData, this.club_no))
				return false;
			if (false == write_int(alData, this.union_no))
				return false;
			if (false == write_string(alData, this.uinon_id))
				return false;
			if (false == write_wstring(alData, this.union_name))
				return false;
			if (false == write_string(alData, this.union_master_user_id))
				return false;
			if (false == write_wstring(alData, this.union_master_nickname))
				return false;

			// Nothing is removed from alData when a write fails, so a false return leaves the
			// fields written so far in the list, forming a partial packet.
			return true;
		}
		public bool IsEqualToMixedFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return true;
		}
		public bool IsDifferentFromFirstFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return true; }
			return false;
		}
		public bool IsEqualAcrossAllFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return true; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return true;
		}
		public bool IsDifferentFromUnionFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return true; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
		public bool IsDifferentFromErrorFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return true; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
		public bool IsDifferentFromNicknameFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
		public bool IsDifferentFromUnionIdFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return true; }
			return false;
		}
		public bool IsDifferentFromMasterFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
		/// <summary>
		/// This is the one full equality check in this class. A null source gives false; otherwise
		/// each field is compared in wire order, and the first mismatch returns false. String
		/// fields use the C# string != operator, which compares contents, so two separately read
		/// copies of the same name count as equal. For example, instances that differ only in
		/// union_master_nickname pass six checks and return false at the seventh.
		/// </summary>
		public bool IsEqualToAllFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return true;
		}
		public bool IsEqualToAllFieldsExceptUnion( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return true; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return true; }
			return true;
		}
		public bool IsDifferentFromClubFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return true; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return true; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
		public bool IsDifferentFromErrorAndClub( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return false; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return false; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return true;
		}
		public bool IsDifferentFromMixedFields( ref ClubPackets3.P_Club_Union_Join_Before_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			if (this.uinon_id != rSrc.uinon_id) { return true; }
			if (this.union_name != rSrc.union_name) { return false; }
			if (this.union_master_user_id != rSrc.union_master_user_id) { return true; }
			if (this.union_master_nickname != rSrc.union_master_nickname) { return false; }
			return false;
		}
	}
		
	/// <summary>
	/// [Serializable] marks the class for .NET runtime serialization, which is separate from the
	/// hand-written byte layout produced by ReadContent and WriteContent.
	/// </summary>
	[Serializable]
	public class P_Club_Union_Join_REQ : pk_encoder
	{
		/// <summary>
		/// The wire form written here carries no field names, only order: club_no goes first and
		/// uinon_no second.
		/// </summary>
		public int club_no;	
		public int uinon_no;	

		public P_Club_Union_Join_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			this.@set(ClubPackets3.Club_Union_Join_REQ);
		}

		/// <summary>
		/// Reads club_no and then uinon_no, mirroring WriteContent; if the first read fails, the
		/// method returns before uinon_no is touched.
		/// </summary>
		public override bool ReadContent( byte[] iData, ref int irOffset )
		{
			if (false == read_int(ref this.club_no, iData, ref irOffset))
				return false;
			if (false == read_int(ref this.uinon_no, iData, ref irOffset))
				return false;

			// Same end-of-buffer rule as the other readers: an offset at exactly iData.Length is
			// valid, and one past it fails.
			if (iData.Length < irOffset) return false;
			return true;
		}

		/// <summary>
		/// Appends club_no and then uinon_no. A false result from either write_int returns at once
		/// and leaves whatever was already appended in alData.
		/// </summary>
		public override bool WriteContent( ArrayList alData )
		{
			if (false == write_int(alData, this.club_no))
				return false;
			if (false == write_int(alData, this.uinon_no))
				return false;

			return true;
		}
		public bool IsDifferentFromClubNo( ref ClubPackets3.P_Club_Union_Join_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.uinon_no != rSrc.uinon_no) { return true; }
			return true;
		}
		public bool IsDifferentFromClubOrUnion( ref ClubPackets3.P_Club_Union_Join_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.uinon_no != rSrc.uinon_no) { return false; }
			return false;
		}
		/// <summary>
		/// Returns true only when the source is non-null and both club_no and uinon_no match. A
		/// mismatch in either field returns false at that field.
		/// </summary>
		public bool IsEqualToBothFields( ref ClubPackets3.P_Club_Union_Join_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.uinon_no != rSrc.uinon_no) { return false; }
			return true;
		}
		public bool IsEqualToClubNo( ref ClubPackets3.P_Club_Union_Join_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.uinon_no != rSrc.uinon_no) { return true; }
			return true;
		}
	}
		
	[Serializable]
	public class P_Club_Union_Join_RES : pk_encoder
	{
		/// <summary>
		/// err_cd is held as the ErrorCode2 enum but crosses the wire as an int, so adding or
		/// renumbering enum members changes the numbers that readers receive.
		/// </summary>
		public ErrorCode2 err_cd;	
		public int club_no;	
		public int union_no;	

		/// <summary>
		/// Tagged as a Res with the Club_Union_Join_RES constant at construction.
		/// </summary>
		public P_Club_Union_Join_RES()
		{
			this._pk_type = _e_packet_type.Res;
			this.@set(ClubPackets3.Club_Union_Join_RES);
		}

		/// <summary>
		/// Reads err_cd, club_no and union_no. The layout opens the same way as the union-details
		/// response above but carries nothing after union_no.
		/// </summary>
		public override bool ReadContent( byte[] iData, ref int irOffset )
		{
			if (false == read_int<ErrorCode2>(ref err_cd, iData, ref irOffset))
				return false;
			if (false == read_int(ref this.club_no, iData, ref irOffset))
				return false;
			if (false == read_int(ref this.union_no, iData, ref irOffset))
				return false;

			if (iData.Length < irOffset) return false;
			return true;
		}

		/// <summary>
		/// err_cd is cast to int so that it lines up with read_int&lt;ErrorCode2&gt; in
		/// ReadContent, and the order err_cd, club_no, union_no must stay matched with that method.
		/// </summary>
		public override bool WriteContent( ArrayList alData )
		{
			if (false == write_int(alData, (int)this.err_cd))
				return false;
			if (false == write_int(alData, this.club_no))
				return false;
			if (false == write_int(alData, this.union_no))
				return false;

			return true;
		}
		public bool IsEqualToErrorAndClub( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		public bool IsEqualToAllResFields( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			return true;
		}
		public bool IsEqualToErrorAndClubOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			return true;
		}
		public bool IsDifferentFromUnionNoFields( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			return true;
		}
		public bool IsDifferentFromUnionNoOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubAndUnion( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubAndUnionOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			return false;
		}
		public bool IsDifferentFromErrorOrClub( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return true; }
			return false;
		}
		/// <summary>
		/// Strict equality: a null source gives false; otherwise the result is true only if err_cd,
		/// club_no and union_no all match. For example, equal err_cd and club_no with union_no 5
		/// against 6 returns false at the last check.
		/// </summary>
		public bool IsEqualToAllResFieldsStrict( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			return true;
		}
		public bool IsDifferentFromErrorFieldsOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			return true;
		}
		public bool IsDifferentFromErrorAndClubOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return false; }
			return false;
		}
		public bool IsEqualToErrorAndClubStrict( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			return false;
		}
		public bool IsEqualToClubAndUnion( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			if (this.union_no != rSrc.union_no) { return false; }
			return true;
		}
		public bool IsDifferentFromUnionOnly( ref ClubPackets3.P_Club_Union_Join_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			if (this.union_no != rSrc.union_no) { return true; }
			return false;
		}
	}
		
	[Serializable]
	public class P_Club_Union_Join_Cancel_REQ : pk_encoder
	{
		public int club_no;	

		/// <summary>
		/// The cancel request carries only club_no, and the constructor tags it as a Req with the
		/// Club_Union_Join_Cancel_REQ constant.
		/// </summary>
		public P_Club_Union_Join_Cancel_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			this.@set(ClubPackets3.Club_Union_Join_Cancel_REQ);
		}

		/// <summary>
		/// Single-field read: a failing read_int returns false before the bound check, and
		/// otherwise the offset must not pass the end of iData.
		/// </summary>
		public override bool ReadContent( byte[] iData, ref int irOffset )
		{
			if (false == read_int(ref this.club_no, iData, ref irOffset))
				return false;

			if (iData.Length < irOffset) return false;
			return true;
		}

		public override bool WriteContent( ArrayList alData )
		{
			if (false == write_int(alData, this.club_no))
				return false;

			return true;
		}
		public bool IsDifferentFromClubNoNull( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
		/// <summary>
		/// A null source gives false; otherwise the result is true exactly when club_no matches.
		/// IsEqualToClubNoExact below runs the same steps and gives the same result for any input.
		/// </summary>
		public bool IsEqualToClubNoStrict( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
		public bool IsEqualToClubNoOrTrue( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		/// <summary>
		/// Treats a null source as different and returns true; otherwise the result is true exactly
		/// when club_no differs. For a non-null source it is therefore the negation of
		/// IsEqualToClubNoStrict.
		/// </summary>
		public bool IsDifferentFromClubNoOnly( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubNoCheck( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubNoFlag( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubNoAlt( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsEqualToClubNoOrTrueAlt( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		public bool IsEqualToClubNoNullOrTrue( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		/// <summary>
		/// Unlike IsDifferentFromClubNoOnly, this method treats a null source as not different and
		/// returns false. A non-null source returns true only when club_no differs.
		/// </summary>
		public bool IsDifferentFromClubNoWithNull( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsDifferentFromClubNoAndFalse( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return false;
		}
		public bool IsEqualToClubNoNullCheck( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		public bool IsDifferentFromClubNoChecked( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsEqualToClubNoExact( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
		public bool IsEqualToClubNoNullTrue( ref ClubPackets3.P_Club_Union_Join_Cancel_REQ rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
	}
		
	[Serializable]
	public partial class P_Club_Union_Join_Cancel_RES : pk_encoder
	{
		/// <summary>
		/// Travels as an int in the first position, ahead of club_no, matching the other responses
		/// that open with err_cd.
		/// </summary>
		public ErrorCode2 err_cd;	
		public int club_no;	

		/// <summary>
		/// Tagged as a Res with the Club_Union_Join_Cancel_RES constant at construction.
		/// </summary>
		public P_Club_Union_Join_Cancel_RES()
		{
			this._pk_type = _e_packet_type.Res;
			this.@set(ClubPackets3.Club_Union_Join_Cancel_RES);
		}

		/// <summary>
		/// Reads err_cd and then club_no. If reading club_no fails, the value just read for err_cd
		/// is not restored.
		/// </summary>
		public override bool ReadContent( byte[] iData, ref int irOffset )
		{
			if (false == read_int<ErrorCode2>(ref err_cd, iData, ref irOffset))
				return false;
			if (false == read_int(ref this.club_no, iData, ref irOffset))
				return false;

			if (iData.Length < irOffset) return false;
			return true;
		}

		/// <summary>
		/// Writes the same two fields in the same order as ReadContent, with err_cd cast to int.
		/// </summary>
		public override bool WriteContent( ArrayList alData )
		{
			if (false == write_int(alData, (int)this.err_cd))
				return false;
			if (false == write_int(alData, this.club_no))
				return false;

			return true;
		}
		public bool IsDifferentFromErrorOrClubNo( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		/// <summary>
		/// A null source gives false; otherwise the result is true only when both err_cd and
		/// club_no match. IsEqualToErrorAndClubNoStrict and IsEqualToErrorAndClubNoChecked run the
		/// same checks in the same order, so all three agree for any input.
		/// </summary>
		public bool IsEqualToErrorAndClubNo( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
		public bool IsEqualToClubNoOrTrue( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return true; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return true;
		}
		public bool IsEqualToErrorAndClubNoStrict( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
		public bool IsDifferentFromClubNoOnly( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return true; }
			return false;
		}
		public bool IsEqualToErrorAndClubNoChecked( ref ClubPackets3.P_Club_Union_Join_Cancel_RES rSrc, bool skip_tail = false )
		{
			if (null == rSrc) { return false; }
			if (this.err_cd != rSrc.err_cd) { return false; }
			if (this.club_no != rSrc.club_no) { return false; }
			return true;
		}
	}
}
