/*
 * Serializes and compares the request and response packets for version certification and
 * membership state, each one a pk_encoder subclass nested in ProfileMessages. WriteContent appends
 * fields to an ArrayList in a fixed order through the inherited write helpers. ReadContent pulls
 * the same fields back in the same order from a byte array, passing one offset by ref through
 * every read helper call. Both stop at the first helper that returns false and hand that false to
 * the caller. Constructors set the packet direction and identifier, and each two-packet method
 * walks the fields in declaration order and returns at the first field pair that decides the
 * answer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using tortenia;

public partial class ProfileMessages
{
	public partial class P_User_Membership_Change_INFO : pk_encoder
	{
		/// <summary>
		/// PurchaseInfo writes its own fields first, so its bytes lead this packet. They are
		/// followed by membership_ty, product_id, sbsc_update_noti, the cancel flag and the int
		/// list, and ReadContent must consume them in exactly this order.
		/// </summary>
		public override bool WriteContent( ArrayList v_out )
		{
			if( false == PurchaseInfo.WriteContent( v_out ) )
				return false;
			// The enum is narrowed to one byte here and read back through read_byte<ProductKind2>,
			// so a value outside 0–255 would not come back unchanged.
			if( false == write_byte( v_out, (byte)membership_ty ) )
				return false;
			if( false == write_string( v_out, product_id ) )
				return false;
			// Sent as a plain int and turned back into MembershipAction by
			// read_int<MembershipAction> on the reading side.
			if( false == write_int( v_out, (int)(sbsc_update_noti) ) )
				return false;
			if( false == write_bool( v_out, auto_renew_cancel) ) 
				return false;
			if( false == write_ints<int>( v_out, unreg_tour_list ) )
				return false;
			return true;
		}
		/// <summary>
		/// v_out is the read position shared by every helper call, starting with the nested
		/// PurchaseInfo read, so each field is read where the previous one stopped.
		/// </summary>
		public override bool ReadContent( byte[] v_in , ref int v_out )
		{
			if( false == PurchaseInfo.ReadContent( v_in , ref v_out ) )
				return false;
			if( false == read_byte<ProductKind2>( ref membership_ty , v_in, ref v_out ) )
				return false;
			if( false == read_string( ref product_id , v_in, ref v_out ) )
				return false;
			if( false == read_int<MembershipAction>( ref sbsc_update_noti , v_in, ref v_out ) )
				return false;
			if( false == read_bool( ref auto_renew_cancel , v_in, ref v_out ) )
				return false;
			if( false == read_ints<int>( ref unreg_tour_list , v_in,  ref v_out ) )
				return false;
			// Even if every helper succeeded, the read fails when the final offset has run past
			// the buffer. For example, a 10-byte buffer with the offset ending at 12 gives false,
			// while an offset ending at exactly 10 passes.
			if( v_in.Length < v_out )
				return false;
			return true;
		}

		/// <summary>
		/// Returns true for null. Returns false when PurchaseInfo.IsEquivalentTo fails, and
		/// pk_size_only is only forwarded to that call. Otherwise it returns true whatever the
		/// remaining fields hold, because every later branch and the fall-through return true.
		/// </summary>
		public bool IsDifferentFrom( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return false;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( product_id != v_src.product_id )
				return true;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return true;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return true;
			return true;
		}
		/// <summary>
		/// Trace: null gives true, and a PurchaseInfo mismatch gives false. A differing
		/// membership_ty gives true before the later fields are looked at. After that, the first
		/// difference in product_id, sbsc_update_noti or auto_renew_cancel gives false, and all
		/// equal gives true.
		/// </summary>
		public bool IsSameAs( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return false;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( product_id != v_src.product_id )
				return false;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return false;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return false;
			return true;
		}
		/// <summary>
		/// Outcome depends on the first differing field. null or membership_ty gives true,
		/// PurchaseInfo or product_id gives false, sbsc_update_noti gives true, auto_renew_cancel
		/// gives false, and no difference gives true.
		/// </summary>
		public bool IsEquivalentTo( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return false;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( product_id != v_src.product_id )
				return false;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return true;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return false;
			return true;
		}
		/// <summary>
		/// null gives false and a PurchaseInfo mismatch gives true. A difference in membership_ty,
		/// product_id or sbsc_update_noti gives true. Only auto_renew_cancel differing gives false,
		/// and all equal gives true.
		/// </summary>
		public bool IsOrderedBefore( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return true;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( product_id != v_src.product_id )
				return true;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return true;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return false;
			return true;
		}
		/// <summary>
		/// null or a PurchaseInfo mismatch gives false. A differing membership_ty or product_id
		/// gives true, a differing sbsc_update_noti gives false, a differing auto_renew_cancel
		/// gives true, and all equal gives false.
		/// </summary>
		public bool HasLowerRank( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return false;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( product_id != v_src.product_id )
				return true;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return false;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return true;
			return false;
		}
		/// <summary>
		/// null gives false and a PurchaseInfo mismatch gives true. A differing membership_ty gives
		/// false, a differing product_id or sbsc_update_noti gives true, a differing
		/// auto_renew_cancel gives false, and all equal gives true.
		/// </summary>
		public bool IsOrderedAfter( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return true;
			if( membership_ty != v_src.membership_ty )
				return false;
			if( product_id != v_src.product_id )
				return true;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return true;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return false;
			return true;
		}
		/// <summary>
		/// null gives false and a PurchaseInfo mismatch gives true. A differing membership_ty or
		/// product_id gives false. Every other case gives true, including when all fields are
		/// equal.
		/// </summary>
		public bool HasHigherRank( ref P_User_Membership_Change_INFO v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( false == PurchaseInfo.IsEquivalentTo( ref v_src.PurchaseInfo , pk_size_only ) )
				return true;
			if( membership_ty != v_src.membership_ty )
				return false;
			if( product_id != v_src.product_id )
				return false;
			if( sbsc_update_noti != v_src.sbsc_update_noti )
				return true;
			if( auto_renew_cancel != v_src.auto_renew_cancel )
				return true;
			return true;
		}
		
	}
	
	/// <summary>
	/// Request carrying the client's version string and a long time value. The two comparison
	/// fields are the only payload.
	/// </summary>
	[System.Serializable]
	public class P_Version_Certify_REQ : pk_encoder
	{
		/// <summary>
		/// Wire order is cl_version first and cl_time second, and ReadContent mirrors it.
		/// </summary>
		public override bool WriteContent( ArrayList v_out )
		{
			if( false == write_string( v_out, cl_version ) )
				return false;
			if( false == write_long( v_out, cl_time ) )
				return false;
			return true;
		}
		public override bool ReadContent( byte[] v_in , ref int v_out )
		{
			if( false == read_string( ref cl_version , v_in, ref v_out ) )
				return false;
			if( false == read_long( ref cl_time , v_in, ref v_out ) )
				return false;
			// Same end-of-buffer check as the other packets: an offset beyond v_in.Length rejects
			// the whole read.
			if( v_in.Length < v_out )
				return false;
			return true;
		}
		
		public String cl_version;
		public long cl_time;

		/// <summary>
		/// Marks the packet as a request and tags it with the Version_Certify_REQ identifier
		/// through the inherited set call.
		/// </summary>
		public P_Version_Certify_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set( Version_Certify_REQ );
			// A freshly built request carries an empty version string rather than null.
			cl_version = "";
		}

		/// <summary>
		/// null or a differing cl_version gives false. Otherwise it gives true, whether or not
		/// cl_time differs.
		/// </summary>
		public bool IsTimeNewer( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			return true;
		}
		/// <summary>
		/// null or a differing cl_version gives true. With equal versions, a differing cl_time
		/// gives false and equal times give true.
		/// </summary>
		public bool IsVersionAndTimeEqual( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( cl_version != v_src.cl_version )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			return true;
		}
		/// <summary>
		/// True only when v_src is non-null and both cl_version and cl_time are equal.
		/// </summary>
		public bool IsFullMatch( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			return true;
		}
		/// <summary>
		/// Every path returns false, whatever v_src holds.
		/// </summary>
		public bool IsVersionPrecedent( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// null or a differing cl_version gives true. When the versions are equal it gives false,
		/// whatever the times are.
		/// </summary>
		public bool IsVersionNewer( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( cl_version != v_src.cl_version )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// null gives false. Any non-null v_src gives true, since all three remaining paths return
		/// true.
		/// </summary>
		public bool IsTimeEquivalent( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return true;
			if( cl_time != v_src.cl_time )
				return true;
			return true;
		}
		/// <summary>
		/// True only when v_src is non-null and cl_version differs. A time-only difference gives
		/// false.
		/// </summary>
		public bool IsVersionDiverged( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// Every path returns false.
		/// </summary>
		public bool IsVersionOlder( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// null gives true and a differing cl_version gives false. With equal versions, the result
		/// is true exactly when cl_time differs.
		/// </summary>
		public bool IsTimeMismatched( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			return false;
		}
		/// <summary>
		/// Every path returns false.
		/// </summary>
		public bool IsVersionStrictlyLess( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// null gives true. Otherwise it gives true only when both fields are equal.
		/// </summary>
		public bool IsExactMatch( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			return true;
		}
		/// <summary>
		/// Same outcomes as IsVersionDiverged: true only for a non-null v_src whose cl_version
		/// differs.
		/// </summary>
		public bool IsVersionMismatched( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			return false;
		}
		/// <summary>
		/// null or a differing cl_version gives false. Equal versions give true, with or without a
		/// time difference.
		/// </summary>
		public bool IsTimeOlder( ref P_Version_Certify_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( cl_version != v_src.cl_version )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			return true;
		}
	}
	
	/// <summary>
	/// Server reply to the version request. It carries an error code, both time values, connection
	/// and update flags, an update URL and a list of ClubPackets.P_LS_INFO entries.
	/// </summary>
	[System.Serializable]
	public class P_Version_Certify_RES : pk_encoder
	{
		/// <summary>
		/// Field order on the wire is err_cd as int, cl_time, sv_time, isCantConnect, isUpdatable,
		/// updateUrl, then the list. ReadContent relies on this exact order.
		/// </summary>
		public override bool WriteContent( ArrayList v_out )
		{
			if( false == write_int( v_out, (int)(err_cd) ) )
				return false;
			if( false == write_long( v_out, cl_time ) )
				return false;
			if( false == write_long( v_out, sv_time ) )
				return false;
			if( false == write_bool( v_out, isCantConnect ) )
				return false;
			if( false == write_bool( v_out, isUpdatable ) )
				return false;
			if( false == write_string( v_out, updateUrl ) )
				return false;
			if( false == write_list<ClubPackets.P_LS_INFO>( v_out, new_ls_data ) )
				return false;
			return true;
		}
		public override bool ReadContent( byte[] v_in , ref int v_out )
		{
			// The int written for err_cd is read back as ErrorCode2.
			if( false == read_int<ErrorCode2>( ref err_cd , v_in, ref v_out ) )
				return false;
			if( false == read_long( ref cl_time , v_in, ref v_out ) )
				return false;
			if( false == read_long( ref sv_time , v_in, ref v_out ) )
				return false;
			if( false == read_bool( ref isCantConnect , v_in, ref v_out ) )
				return false;
			if( false == read_bool( ref isUpdatable , v_in, ref v_out ) )
				return false;
			if( false == read_string( ref updateUrl , v_in, ref v_out ) )
				return false;
			if( false == read_list<ClubPackets.P_LS_INFO>( ref new_ls_data , v_in,  ref v_out ) )
				return false;
			// Rejects the read when the offset after the list has gone past the end of v_in.
			if( v_in.Length < v_out )
				return false;
			return true;
		}
		
		public ErrorCode2 err_cd;
		public long cl_time;
		public long sv_time;
		public bool isCantConnect;
		public bool isUpdatable;
		public String updateUrl;
		public List<ClubPackets.P_LS_INFO> new_ls_data;

		/// <summary>
		/// Marks the packet as a response with the Version_Certify_RES identifier.
		/// </summary>
		public P_Version_Certify_RES()
		{
			_pk_type = _e_packet_type.Res;
			set( Version_Certify_RES );
			updateUrl = "";
			// A fresh response starts with an empty list rather than null.
			new_ls_data = new List<ClubPackets.P_LS_INFO>();
		}

		/// <summary>
		/// Checks the six scalar fields in order, and the first difference decides. err_cd, sv_time
		/// or isUpdatable give false, while cl_time, isCantConnect or updateUrl give true. null or
		/// no difference gives true. For example, only sv_time differing gives false.
		/// </summary>
		public bool IsUpdateUrlChanged( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return true;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return true;
			return true;
		}
		/// <summary>
		/// True only when v_src is non-null and all six scalar fields are equal. The first
		/// difference gives false.
		/// </summary>
		public bool IsEqualResponse( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return false;
			return true;
		}
		/// <summary>
		/// null or a differing err_cd gives false. After that, a difference in cl_time, sv_time or
		/// isCantConnect gives true, a differing isUpdatable gives false, and a differing updateUrl
		/// or no difference gives true.
		/// </summary>
		public bool IsCompatibleWith( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			if( sv_time != v_src.sv_time )
				return true;
			if( isCantConnect != v_src.isCantConnect )
				return true;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return true;
			return true;
		}
		/// <summary>
		/// null or a differing err_cd gives true. With equal err_cd, any later difference gives
		/// false and full equality gives true.
		/// </summary>
		public bool IsServerAhead( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return false;
			return true;
		}
		/// <summary>
		/// null gives true. After that, the first differing field decides: err_cd gives false,
		/// cl_time or sv_time gives true, isCantConnect gives false, isUpdatable gives true, and
		/// updateUrl gives false. Full equality gives true.
		/// </summary>
		public bool IsStatusChanged( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			if( sv_time != v_src.sv_time )
				return true;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return true;
			if( updateUrl != v_src.updateUrl )
				return false;
			return true;
		}
		/// <summary>
		/// null gives false and a differing err_cd gives true. A differing cl_time or sv_time gives
		/// false, a differing isCantConnect or isUpdatable gives true, and a differing updateUrl or
		/// no difference gives false.
		/// </summary>
		public bool IsErrorDifferent( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return true;
			if( isUpdatable != v_src.isUpdatable )
				return true;
			if( updateUrl != v_src.updateUrl )
				return false;
			return false;
		}
		/// <summary>
		/// null gives false, as does a first difference in err_cd, cl_time or sv_time. A first
		/// difference in isCantConnect, isUpdatable or updateUrl gives true, and full equality
		/// gives false.
		/// </summary>
		public bool IsOutdatedResponse( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return true;
			if( isUpdatable != v_src.isUpdatable )
				return true;
			if( updateUrl != v_src.updateUrl )
				return true;
			return false;
		}
		/// <summary>
		/// null gives true, a differing err_cd gives false, and a differing cl_time gives true.
		/// With those equal, any later difference gives false and full equality gives true.
		/// </summary>
		public bool IsUpdateRequired( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return true;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return false;
			return true;
		}
		/// <summary>
		/// null gives false, and so does a difference in any of the first five fields. It returns
		/// true only when those five match and updateUrl alone differs.
		/// </summary>
		public bool IsIdenticalResponse( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return false;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return true;
			return false;
		}
		/// <summary>
		/// True only for a non-null v_src with matching err_cd and cl_time whose first difference
		/// is sv_time or isCantConnect. Every other case gives false.
		/// </summary>
		public bool IsTimeSkewed( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return false;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return true;
			if( isCantConnect != v_src.isCantConnect )
				return true;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return false;
			return false;
		}
		/// <summary>
		/// null or a differing err_cd gives true and a differing cl_time gives false. A differing
		/// sv_time gives true, and any later difference or full equality gives false.
		/// </summary>
		public bool IsServerBehind( ref P_Version_Certify_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return true;
			if( cl_time != v_src.cl_time )
				return false;
			if( sv_time != v_src.sv_time )
				return true;
			if( isCantConnect != v_src.isCantConnect )
				return false;
			if( isUpdatable != v_src.isUpdatable )
				return false;
			if( updateUrl != v_src.updateUrl )
				return false;
			return false;
		}
		
	}
	
	/// <summary>
	/// Request whose single payload byte is the nothing field, written and read as one byte.
	/// </summary>
	[System.Serializable]
	public class P_User_Membership_Expire_Check_REQ : pk_encoder
	{
		public override bool WriteContent( ArrayList v_out )
		{
			if( false == write_byte( v_out, nothing ) )
				return false;
			return true;
		}
		public override bool ReadContent( byte[] v_in , ref int v_out )
		{
			if( false == read_byte<byte>( ref nothing , v_in, ref v_out ) )
				return false;
			if( v_in.Length < v_out )
				return false;
			return true;
		}
		
		public byte nothing;

		/// <summary>
		/// Marks the packet as a request with the User_Membership_Expire_Check_REQ identifier.
		/// </summary>
		public P_User_Membership_Expire_Check_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set( User_Membership_Expire_Check_REQ );
		}

		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsNothingTolerant( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return true;
			return true;
		}
		/// <summary>
		/// True only when v_src is null. Any non-null v_src gives false.
		/// </summary>
		public bool IsNothingDiffers( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return false;
			return false;
		}
		/// <summary>
		/// True only for a null v_src, matching IsNothingDiffers.
		/// </summary>
		public bool IsNothingInverted( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return false;
			return false;
		}
		/// <summary>
		/// True only for a null v_src, matching IsNothingDiffers.
		/// </summary>
		public bool IsNothingRejected( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return false;
			return false;
		}
		/// <summary>
		/// True only when v_src is non-null and its byte differs.
		/// </summary>
		public bool IsNothingStrict( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( nothing != v_src.nothing )
				return true;
			return false;
		}
		/// <summary>
		/// null gives true. Otherwise it gives true only when the bytes are equal.
		/// </summary>
		public bool IsNothingMismatch( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return false;
			return true;
		}
		/// <summary>
		/// null gives false. Any non-null v_src gives true.
		/// </summary>
		public bool IsNothingAccepted( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( nothing != v_src.nothing )
				return true;
			return true;
		}
		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsNothingLoose( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return true;
			return true;
		}
		/// <summary>
		/// True only when v_src is non-null and the bytes are equal.
		/// </summary>
		public bool IsNothingEqual( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( nothing != v_src.nothing )
				return false;
			return true;
		}
		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsNothingPermissive( ref P_User_Membership_Expire_Check_REQ v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( nothing != v_src.nothing )
				return true;
			return true;
		}
		
	}
	
	[System.Serializable]
	public partial class P_User_Membership_Expire_Check_RES : pk_encoder
	{
		/// <summary>
		/// Writes err_cd as int and narrows membership_ty and user_membership to one byte each. It
		/// then writes expire_dt through write_time, followed by the product id, the purchase token
		/// and the two flags.
		/// </summary>
		public override bool WriteContent( ArrayList v_out )
		{
			if( false == write_int( v_out, (int)(err_cd) ) )
				return false;
			if( false == write_byte( v_out, (byte)(membership_ty) ) )
				return false;
			if( false == write_byte( v_out, (byte)(user_membership) ) )
				return false;
			if( false == write_time( v_out, expire_dt ) )
				return false;
			if( false == write_string( v_out, membership_product_id ) )
				return false;
			if( false == write_string( v_out, sbsc_purchased_token ) )
				return false;
			if( false == write_bool( v_out, sbsc_auto_renew_cancel ) )
				return false;
			if( false == write_bool( v_out, is_sbsc_casino_event_reward_popup ) )
				return false;
			return true;
		}
		
		public ErrorCode2 err_cd;
		public ProductKind2 membership_ty;
		public TicketTier user_membership;
		/// <summary>
		/// Held as a long and sent through write_time rather than write_long.
		/// </summary>
		public long expire_dt;
		public String membership_product_id;
		public String sbsc_purchased_token;
		public bool sbsc_auto_renew_cancel;
		public bool is_sbsc_casino_event_reward_popup;

		/// <summary>
		/// Marks the packet as a response with the User_Membership_Expire_Check_RES identifier.
		/// </summary>
		public P_User_Membership_Expire_Check_RES()
		{
			_pk_type = _e_packet_type.Res;
			set( User_Membership_Expire_Check_RES );
			// Both strings start empty rather than null on a fresh response.
			membership_product_id = "";
			sbsc_purchased_token = "";
		}

		/// <summary>
		/// null gives false. A first difference in err_cd, membership_ty or user_membership gives
		/// true, and a first difference in expire_dt gives false. A first difference in any of the
		/// four later fields gives true, and full equality gives false.
		/// </summary>
		public bool IsExpireResultSame( ref P_User_Membership_Expire_Check_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return false;
			if( err_cd != v_src.err_cd )
				return true;
			if( membership_ty != v_src.membership_ty )
				return true;
			if( user_membership != v_src.user_membership )
				return true;
			if( expire_dt != v_src.expire_dt )
				return false;
			if( membership_product_id != v_src.membership_product_id )
				return true;
			if( sbsc_purchased_token != v_src.sbsc_purchased_token )
				return true;
			if( sbsc_auto_renew_cancel != v_src.sbsc_auto_renew_cancel )
				return true;
			if( is_sbsc_casino_event_reward_popup != v_src.is_sbsc_casino_event_reward_popup )
				return true;
			return false;
		}
		/// <summary>
		/// null gives true. A first difference in err_cd, membership_ty, user_membership or
		/// expire_dt gives false. A differing product id or token gives true, a differing
		/// sbsc_auto_renew_cancel gives false, a differing popup flag gives true, and full equality
		/// gives false.
		/// </summary>
		public bool IsExpireResultChanged( ref P_User_Membership_Expire_Check_RES v_src , bool pk_size_only = false )
		{
			if( v_src == null )
				return true;
			if( err_cd != v_src.err_cd )
				return false;
			if( membership_ty != v_src.membership_ty )
				return false;
			if( user_membership != v_src.user_membership )
				return false;
			if( expire_dt != v_src.expire_dt )
				return false;
			if( membership_product_id != v_src.membership_product_id )
				return true;
			if( sbsc_purchased_token != v_src.sbsc_purchased_token )
				return true;
			if( sbsc_auto_renew_cancel != v_src.sbsc_auto_renew_cancel )
				return false;
			if( is_sbsc_casino_event_reward_popup != v_src.is_sbsc_casino_event_reward_popup )
				return true;
			return false;
		}
	}
	
}
