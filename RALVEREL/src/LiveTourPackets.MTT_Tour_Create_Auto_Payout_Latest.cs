/*
 * Defines wire packets for tournament creation, prize-end, and latest auto-payout queries as
 * nested classes of LiveTourPackets, each built on pk_encoder. Each constructor tags its packet as
 * a request or response and passes the same-named packet identifier to base.set. WriteContent
 * appends fields to an ArrayList in a fixed order, and ReadContent reads them back from a byte
 * array in that same order while advancing pos, so the two orders must stay in lockstep with the
 * peer. The many comparison methods walk the fields in the same order and return at the first
 * differing field, each with its own result for null, for each mismatch and for full equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using tortenia;

public partial class LiveTourPackets
{

	public partial class P_MTT_Prize_End_RES : pk_encoder
	{
		/// <summary>
		/// Reads err_cd, relay_gc_key and view_uid in that order, stopping with false at the first
		/// read that fails. The closing check also rejects the packet if pos has moved past the end
		/// of buf.
		/// </summary>
		public override bool ReadContent( byte[] buf, ref int pos )
		{
			if( !read_int(ref err_cd, buf, ref pos) )				return false;
			if( !read_long(ref relay_gc_key, buf, ref pos) )		return false;
			if( !read_int(ref view_uid, buf, ref pos) )				return false;
			if( buf.Length < pos )									return false;
			return true;
		}
		public P_MTT_Prize_End_RES()
		{
			base._pk_type = _e_packet_type.Res;
			base.set(MTT_Prize_End_RES);
		}
		/// <summary>
		/// Returns false for null or a differing err_cd and true otherwise, so relay_gc_key and
		/// view_uid never change the result.
		/// </summary>
		public bool IsLooseMatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.view_uid != other.view_uid) return true;
			return true;
		}
		/// <summary>
		/// True only when all three fields are equal. A null argument gives false.
		/// </summary>
		public bool IsStrictMatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return false;
			return true;
		}
		/// <summary>
		/// True only when err_cd and relay_gc_key match and view_uid differs. For example, two
		/// responses that differ only in view_uid give true, while two identical responses give
		/// false.
		/// </summary>
		public bool DiffersOnlyByUid(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return true;
			return false;
		}
		/// <summary>
		/// Same as IsLooseMatch except that null gives true. Only a differing err_cd yields false.
		/// </summary>
		public bool IsNullSafeMatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.view_uid != other.view_uid) return true;
			return true;
		}
		/// <summary>
		/// True when err_cd or relay_gc_key differs. When both match, the result is false whatever
		/// view_uid holds.
		/// </summary>
		public bool CompareUidOnly(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.view_uid != other.view_uid) return false;
			return false;
		}
		/// <summary>
		/// Returns true for null. Every non-null argument yields false, whether or not the fields
		/// match.
		/// </summary>
		public bool IsNullSafeStrict(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return false;
			return false;
		}
		/// <summary>
		/// False only for null. Any non-null argument yields true.
		/// </summary>
		public bool CheckLooseKeys(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.view_uid != other.view_uid) return true;
			return true;
		}
		/// <summary>
		/// True only when err_cd differs. Once err_cd matches, every path returns false.
		/// </summary>
		public bool CheckKeyMismatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return false;
			return false;
		}
		/// <summary>
		/// Null gives true. Otherwise true only when err_cd and relay_gc_key match and view_uid
		/// differs.
		/// </summary>
		public bool CheckDeepMatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return true;
			return false;
		}
		/// <summary>
		/// Gives the same results as DiffersOnlyByUid.
		/// </summary>
		public bool CheckAllFields(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return true;
			return false;
		}
		/// <summary>
		/// True for null, for a differing err_cd, or for full equality. False when err_cd matches
		/// but relay_gc_key or view_uid differs.
		/// </summary>
		public bool CheckNullOrMismatch(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return false;
			return true;
		}
		/// <summary>
		/// False for null or when err_cd or relay_gc_key differs. Otherwise true, whatever view_uid
		/// holds.
		/// </summary>
		public bool CheckKeysOnly(ref P_MTT_Prize_End_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.view_uid != other.view_uid) return true;
			return true;
		}
	}

	/// <summary>
	/// Tournament-creation request carrying the name, time, table type, buy-in, fee, starting
	/// chips, registration cap and participation flag.
	/// </summary>
	[Serializable]
	public class P_MTT_Tour_Create_REQ : pk_encoder
	{
		public string name;                         //	생성하고자 하는 타입명
		public long sv_time;                        //	대회 시작 종료 시간 
		public TableTypeId SeatNo;                  //	SS_TABLE
		public int buyin;                           //	바이인 비
		public int fee;                             //	수수료
		public int start_chips;                     //	게임 내 칩 수
		public int max_registration;                //	최대 참가자
		public int participation;                   //	본인 참가 여부 (0:OFF, 1:ON)
		/// <summary>
		/// Writes name as a wide string, sv_time as a long and SeatNo narrowed to a ushort, then
		/// the five ints. ReadContent must read them in this exact sequence.
		/// </summary>
		public override bool WriteContent( ArrayList buf)
		{
			if( !write_wstring(buf, name) )					return false;
			if( !write_long(buf, sv_time) )					return false;
			if( !write_ushort(buf, (UInt16)SeatNo) )				return false;
			if( !write_int(buf, buyin) )					return false;
			if( !write_int(buf, fee) )						return false;
			if( !write_int(buf, start_chips) )				return false;
			if( !write_int(buf, max_registration) )			return false;
			if( !write_int(buf, participation) )			return false;
			return true;
		}
		public override bool ReadContent( byte[] buf, ref int pos )
		{
			if( !read_wstring(ref name, buf, ref pos) )				return false;
			if( !read_long(ref sv_time, buf, ref pos) )				return false;
			// SeatNo goes over the wire as a ushort, mirroring the UInt16 cast in WriteContent.
			if( !read_ushort(ref SeatNo, buf, ref pos) )				return false;
			if( !read_int(ref buyin, buf, ref pos) )				return false;
			if( !read_int(ref fee, buf, ref pos) )					return false;
			if( !read_int(ref start_chips, buf, ref pos) )			return false;
			if( !read_int(ref max_registration, buf, ref pos) )		return false;
			if( !read_int(ref participation, buf, ref pos) )		return false;
			// Rejects the packet if the reads have moved pos beyond the buffer length.
			if( buf.Length < pos )									return false;
			return true;
		}
		public P_MTT_Tour_Create_REQ()
		{
			base._pk_type = _e_packet_type.Req;
			base.set(MTT_Tour_Create_REQ);
			// Starts name as an empty string rather than null.
			name = "";
		}
		/// <summary>
		/// Compares the fields in order; string != on name compares by value. The first difference
		/// decides the result: buyin or participation gives true, and any other field gives false.
		/// All-equal or null gives false. For example, requests that differ only in buyin give
		/// true, and requests that differ only in fee give false.
		/// </summary>
		public bool CheckBuyinFirst(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.name != other.name) return false;
			if(this.sv_time != other.sv_time) return false;
			if(this.SeatNo != other.SeatNo) return false;
			if(this.buyin != other.buyin) return true;
			if(this.fee != other.fee) return false;
			if(this.start_chips != other.start_chips) return false;
			if(this.max_registration != other.max_registration) return false;
			if(this.participation != other.participation) return true;
			return false;
		}
		/// <summary>
		/// The result is false only for null or when the first differing field is sv_time or fee.
		/// Any other first difference, or full equality, gives true.
		/// </summary>
		public bool CheckNameFirst(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.name != other.name) return true;
			if(this.sv_time != other.sv_time) return false;
			if(this.SeatNo != other.SeatNo) return true;
			if(this.buyin != other.buyin) return true;
			if(this.fee != other.fee) return false;
			if(this.start_chips != other.start_chips) return true;
			if(this.max_registration != other.max_registration) return true;
			if(this.participation != other.participation) return true;
			return true;
		}
		/// <summary>
		/// True only when the argument is non-null and all eight fields are equal.
		/// </summary>
		public bool IsStrictMatch(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.name != other.name) return false;
			if(this.sv_time != other.sv_time) return false;
			if(this.SeatNo != other.SeatNo) return false;
			if(this.buyin != other.buyin) return false;
			if(this.fee != other.fee) return false;
			if(this.start_chips != other.start_chips) return false;
			if(this.max_registration != other.max_registration) return false;
			if(this.participation != other.participation) return false;
			return true;
		}
		/// <summary>
		/// At the first differing field, a difference in name or start_chips gives false and a
		/// difference in any other field gives true. Null and full equality both give false.
		/// </summary>
		public bool CheckServerTime(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.name != other.name) return false;
			if(this.sv_time != other.sv_time) return true;
			if(this.SeatNo != other.SeatNo) return true;
			if(this.buyin != other.buyin) return true;
			if(this.fee != other.fee) return true;
			if(this.start_chips != other.start_chips) return false;
			if(this.max_registration != other.max_registration) return true;
			if(this.participation != other.participation) return true;
			return false;
		}
		/// <summary>
		/// Null gives true. At the first differing field, a difference in name or SeatNo gives
		/// false and a difference in any other field gives true. Full equality gives false.
		/// </summary>
		public bool CheckNullTrue(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.name != other.name) return false;
			if(this.sv_time != other.sv_time) return true;
			if(this.SeatNo != other.SeatNo) return false;
			if(this.buyin != other.buyin) return true;
			if(this.fee != other.fee) return true;
			if(this.start_chips != other.start_chips) return true;
			if(this.max_registration != other.max_registration) return true;
			if(this.participation != other.participation) return true;
			return false;
		}
		/// <summary>
		/// At the first differing field, sv_time, SeatNo, fee or start_chips give true, while name,
		/// buyin, max_registration or participation give false. Full equality gives true and null
		/// gives false.
		/// </summary>
		public bool CheckMaxRegistration(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.name != other.name) return false;
			if(this.sv_time != other.sv_time) return true;
			if(this.SeatNo != other.SeatNo) return true;
			if(this.buyin != other.buyin) return false;
			if(this.fee != other.fee) return true;
			if(this.start_chips != other.start_chips) return true;
			if(this.max_registration != other.max_registration) return false;
			if(this.participation != other.participation) return false;
			return true;
		}
		/// <summary>
		/// Null gives true. At the first differing field, SeatNo, buyin or start_chips give false
		/// and every other field gives true. Full equality gives false.
		/// </summary>
		public bool CheckNullThenName(ref P_MTT_Tour_Create_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.name != other.name) return true;
			if(this.sv_time != other.sv_time) return true;
			if(this.SeatNo != other.SeatNo) return false;
			if(this.buyin != other.buyin) return false;
			if(this.fee != other.fee) return true;
			if(this.start_chips != other.start_chips) return false;
			if(this.max_registration != other.max_registration) return true;
			if(this.participation != other.participation) return true;
			return false;
		}
	}

	/// <summary>
	/// Tournament-creation response carrying only err_cd, so every comparison below reduces to
	/// null, equal or different.
	/// </summary>
	[Serializable]
	public class P_MTT_Tour_Create_RES : pk_encoder
	{
		public ErrorCode2 err_cd;                    //	오류 코드
		/// <summary>
		/// True for null and false for any non-null argument.
		/// </summary>
		public bool CheckNullGate(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return false;
		}
		/// <summary>
		/// True only when the argument is non-null and its err_cd differs.
		/// </summary>
		public bool IsCodeMatch(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
		/// <summary>
		/// True only when the argument is non-null and has the same err_cd.
		/// </summary>
		public bool IsStrictCodeMatch(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			return true;
		}
		/// <summary>
		/// False for null and true for any non-null argument.
		/// </summary>
		public bool IsCodeOrNull(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return true;
		}
		/// <summary>
		/// Same results as IsCodeMatch: true only for a non-null argument with a different code.
		/// </summary>
		public bool CheckCodeDiffers(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
		/// <summary>
		/// True for null or a different code, and false when the codes are equal.
		/// </summary>
		public bool CheckCodeNullTrue(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
		/// <summary>
		/// True for null or equal codes, and false when they differ.
		/// </summary>
		public bool CheckCodeOnly(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return true;
		}
		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool CheckCodeLoose(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			return true;
		}
		/// <summary>
		/// Returns false on every path.
		/// </summary>
		public bool CheckCodeFalseNull(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			return false;
		}
		public P_MTT_Tour_Create_RES()
		{
			base._pk_type = _e_packet_type.Res;
			base.set(MTT_Tour_Create_RES);
		}
		/// <summary>
		/// True for null or equal codes, and false when they differ.
		/// </summary>
		public bool CheckCodeMismatch(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return true;
		}
		/// <summary>
		/// False for null and true for any non-null argument.
		/// </summary>
		public bool CheckCodeEquality(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return true;
		}
		/// <summary>
		/// True for null or equal codes, and false when they differ.
		/// </summary>
		public bool CheckCodeNullDiffer(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return true;
		}
		/// <summary>
		/// The ErrorCode2 value is written as a 32-bit int, which ReadContent reads back with
		/// read_int.
		/// </summary>
		public override bool WriteContent( ArrayList buf)
		{
			if( !write_int(buf, (Int32)err_cd) )				return false;
			return true;
		}
		/// <summary>
		/// True for null or equal codes, and false when they differ.
		/// </summary>
		public bool CheckCodeStrictNull(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return true;
		}
		/// <summary>
		/// True for null or a different code, and false when the codes are equal.
		/// </summary>
		public bool CheckCodeFlip(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
		/// <summary>
		/// Reads the error code, then rejects the packet if pos has moved past the buffer end.
		/// </summary>
		public override bool ReadContent( byte[] buf, ref int pos )
		{
			if( !read_int(ref err_cd, buf, ref pos) )				return false;
			if( buf.Length < pos )									return false;
			return true;
		}
		/// <summary>
		/// True only for a non-null argument whose code differs.
		/// </summary>
		public bool CheckCodeReverse(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
		/// <summary>
		/// True for null and false for any non-null argument.
		/// </summary>
		public bool CheckCodeNullFalse(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			return false;
		}
		/// <summary>
		/// True only for a non-null argument whose code differs.
		/// </summary>
		public bool CheckCodeAlt(ref P_MTT_Tour_Create_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			return false;
		}
	}

	/// <summary>
	/// Request for the latest auto-payout results of a relay_gc_key, with a flag choosing Club Sng
	/// results.
	/// </summary>
	[Serializable]
	public class P_Tour_Auto_Payout_Latest_REQ : pk_encoder
	{
		public long relay_gc_key;                   //	팀 gc key
		public bool is_club_sng;                    //	Club Sng 대회 결과 조회 여부
		/// <summary>
		/// False for null and true for any non-null argument.
		/// </summary>
		public bool CheckRelayKeyFirst(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return true;
			return true;
		}
		/// <summary>
		/// True for null and false for any non-null argument.
		/// </summary>
		public bool CheckRelayNullFalse(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.is_club_sng != other.is_club_sng) return false;
			return false;
		}
		/// <summary>
		/// True only when relay_gc_key matches and is_club_sng differs.
		/// </summary>
		public bool CheckClubFlag(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.is_club_sng != other.is_club_sng) return true;
			return false;
		}
		/// <summary>
		/// Reads the long key, then the bool flag, in the same order WriteContent writes them.
		/// </summary>
		public override bool ReadContent( byte[] buf, ref int pos )
		{
			if( !read_long(ref relay_gc_key, buf, ref pos) )		return false;
			if( !read_bool(ref is_club_sng, buf, ref pos) )			return false;
			if( buf.Length < pos )									return false;
			return true;
		}
		/// <summary>
		/// False only when relay_gc_key matches and is_club_sng differs. Null, a different key or
		/// full equality give true.
		/// </summary>
		public bool CheckRelayThenClub(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			return true;
		}
		public override bool WriteContent( ArrayList buf)
		{
			if( !write_long(buf, relay_gc_key) )					return false;
			if( !write_bool(buf, is_club_sng) )						return false;
			return true;
		}
		/// <summary>
		/// True only when both fields are equal and the argument is non-null.
		/// </summary>
		public bool IsStrictMatch(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			if(this.is_club_sng != other.is_club_sng) return false;
			return true;
		}
		/// <summary>
		/// True when the argument is non-null and either field differs.
		/// </summary>
		public bool CheckClubMismatch(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return true;
			return false;
		}
		public P_Tour_Auto_Payout_Latest_REQ()
		{
			base._pk_type = _e_packet_type.Req;
			base.set(Tour_Auto_Payout_Latest_REQ);
		}
		/// <summary>
		/// True for null or a different relay_gc_key. Otherwise false, whatever is_club_sng holds.
		/// </summary>
		public bool CheckRelayLoose(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			return false;
		}
		/// <summary>
		/// Gives the same results as CheckRelayLoose.
		/// </summary>
		public bool CheckClubLoose(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			return false;
		}
		/// <summary>
		/// True for null or when either field differs, and false only when both fields match.
		/// </summary>
		public bool CheckRelayClubBoth(ref P_Tour_Auto_Payout_Latest_REQ other,bool option = false)
		{
			if(other==null) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			if(this.is_club_sng != other.is_club_sng) return true;
			return false;
		}
	}

	/// <summary>
	/// Response holding the error code, the Club Sng flag, a list of auto-payout pairs and the
	/// relay key.
	/// </summary>
	[Serializable]
	public class P_Tour_Auto_Payout_Latest_RES : pk_encoder
	{
		public ErrorCode2 err_cd;                    //	오류 코드
		public bool is_club_sng;                    //	Club Sng 대회 결과 조회 여부
		/// <summary>
		/// The constructor starts this as an empty list. On the wire it sits between is_club_sng
		/// and relay_gc_key, and none of the comparison methods examine it.
		/// </summary>
		public List<ClubPackets.P_Auto_Payout_Pair> list;
		public long relay_gc_key;                   //	팀 gc key
		/// <summary>
		/// Null gives true. At the first differing field, err_cd or relay_gc_key give true and
		/// is_club_sng gives false. Full equality gives false, and list is not consulted.
		/// </summary>
		public bool CheckErrorOrList(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			return false;
		}
		/// <summary>
		/// Reads err_cd, is_club_sng, the list and relay_gc_key in that order, matching
		/// WriteContent. A failed list read aborts before relay_gc_key is read.
		/// </summary>
		public override bool ReadContent( byte[] buf, ref int pos )
		{
			if( !read_int(ref err_cd, buf, ref pos) )				return false;
			if( !read_bool(ref is_club_sng, buf, ref pos) )			return false;
			if( !read_list<ClubPackets.P_Auto_Payout_Pair>(ref list, buf, ref pos) )		return false;
			if( !read_long(ref relay_gc_key, buf, ref pos) )		return false;
			if( buf.Length < pos )									return false;
			return true;
		}
		/// <summary>
		/// The field order here is the wire layout, so it must stay identical to ReadContent.
		/// </summary>
		public override bool WriteContent( ArrayList buf)
		{
			if( !write_int(buf, (Int32)err_cd) )						return false;
			if( !write_bool(buf, is_club_sng) )							return false;
			if( !write_list<ClubPackets.P_Auto_Payout_Pair>(buf, list) )		return false;
			if( !write_long(buf, relay_gc_key) )						return false;
			return true;
		}
		/// <summary>
		/// True when the argument is non-null and err_cd or is_club_sng differs. A difference only
		/// in relay_gc_key gives false.
		/// </summary>
		public bool CheckErrorAndClub(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return true;
			if(this.is_club_sng != other.is_club_sng) return true;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			return false;
		}
		public P_Tour_Auto_Payout_Latest_RES()
		{
			base._pk_type = _e_packet_type.Res;
			base.set(Tour_Auto_Payout_Latest_RES);
			list = new List<ClubPackets.P_Auto_Payout_Pair>();
		}
		/// <summary>
		/// Returns false on every path, whether the fields match or not.
		/// </summary>
		public bool CheckErrorStrict(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.is_club_sng != other.is_club_sng) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			return false;
		}
		/// <summary>
		/// False only when err_cd matches and is_club_sng differs. All other cases, including null
		/// and full equality, give true.
		/// </summary>
		public bool CheckErrorLoose(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			return true;
		}
		/// <summary>
		/// True only when err_cd, is_club_sng and relay_gc_key all match; the contents of list are
		/// ignored.
		/// </summary>
		public bool IsStrictMatch(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return false;
			if(this.err_cd != other.err_cd) return false;
			if(this.is_club_sng != other.is_club_sng) return false;
			if(this.relay_gc_key != other.relay_gc_key) return false;
			return true;
		}
		/// <summary>
		/// Null gives true. A differing err_cd gives false, a difference in is_club_sng or
		/// relay_gc_key gives true, and full equality gives false.
		/// </summary>
		public bool CheckErrorNullTrue(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return false;
			if(this.is_club_sng != other.is_club_sng) return true;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			return false;
		}
		/// <summary>
		/// Gives the same results as CheckErrorOrList.
		/// </summary>
		public bool CheckErrorRelay(ref P_Tour_Auto_Payout_Latest_RES other,bool option = false)
		{
			if(other==null) return true;
			if(this.err_cd != other.err_cd) return true;
			if(this.is_club_sng != other.is_club_sng) return false;
			if(this.relay_gc_key != other.relay_gc_key) return true;
			return false;
		}
	}

	[Serializable]
	public partial class P_Tour_Auto_Payout_Detail_REQ : pk_encoder
	{
		public int award_set_no;                    //	Award Set 번호
	}
}
