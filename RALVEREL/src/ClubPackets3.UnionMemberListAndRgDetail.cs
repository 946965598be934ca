/*
 * Packet classes for a paged club-union member list, a club-union join-cancel response and an RG
 * detail start exchange, each built on tortenia.pk_encoder. Each constructor tags the packet as a
 * request or response and registers its ClubPackets3 id through set. WriteContent encodes the
 * fields in a fixed order, and ReadContent decodes the same fields in the same order while
 * advancing a shared start_pos, so the two methods must change together. The Is* methods compare
 * two packets field by field in declaration order and return a fixed true or false chosen by the
 * first field that differs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tortenia;

/// <summary>
/// Packet Club Union
/// </summary>
public partial class ClubPackets3
{
	#region P_Club_Union_Member_List_REQ

	/// <summary>
	/// Request for one page of union members. Its eight fields go on the wire in exactly the order
	/// they are declared.
	/// </summary>
	[System.Serializable]
	public class P_Club_Union_Member_List_REQ
		: tortenia.pk_encoder
	{
		public	int	club_no;
		public	string	search_role;
		public	string	order_field;
		/// <summary>
		/// Encoded as a single byte by write_byte, so it holds 0 to 255.
		/// </summary>
		public	byte	order;
		public	int	s_idx;
		public	int	page_size;
		public	string	search;
		public	int	search_club_no;

		/// <summary>
		/// The three strings start as "" rather than null. The Is* methods compare strings with !=,
		/// which compares values, so a null field would not equal "".
		/// </summary>
		public P_Club_Union_Member_List_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set ( ClubPackets3.Club_Union_Member_List_REQ );
			search_role = "";
			order_field = "";
			search = "";
		}


		/// <summary>
		/// Returns true only when all eight fields are equal, and false on null or at the first
		/// difference. For example, two requests that differ only in page_size (20 and 50) give
		/// false.
		/// </summary>
		public bool	IsExactMatch ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( order != other.order )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( search != other.search )
			{
				return	false;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Outcome by first differing field: club_no, page_size, search or search_club_no give
		/// true; search_role, order_field, order or s_idx give false. Null gives true and all-equal
		/// gives false. Because s_idx is checked first, changing s_idx 0→20 together with page_size
		/// 20→50 returns false.
		/// </summary>
		public bool	IsChangedFromPageSize ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( order != other.order )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// Null, club_no, order_field, order or s_idx give true. search_role, page_size, search or
		/// search_club_no give false, and all-equal gives false. A page_size-only change therefore
		/// returns false.
		/// </summary>
		public bool	IsChangedFromPaging ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( search != other.search )
			{
				return	false;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, club_no, search_role or s_idx give false. order_field, order, page_size, search or
		/// search_club_no give true. Two fully equal requests return false here.
		/// </summary>
		public bool	IsSameSearchCriteria ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// Null, order_field, page_size, search or search_club_no give true. club_no, search_role,
		/// order or s_idx give false, and all-equal gives false.
		/// </summary>
		public bool	IsChangedFromOrdering ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// Null, club_no, order_field, order, s_idx or search_club_no give true, and so does
		/// all-equal. search_role, page_size or search give false.
		/// </summary>
		public bool	IsChangedFromPageFilter ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( search != other.search )
			{
				return	false;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	true;
		}


		/// <summary>
		/// Null, club_no, search_role, order, s_idx or search give true. order_field, page_size or
		/// search_club_no give false, and all-equal gives false.
		/// </summary>
		public bool	IsChangedFromRoleFilter ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, order_field or s_idx give false. club_no, search_role, order, page_size, search,
		/// search_club_no or all-equal give true.
		/// </summary>
		public bool	IsChangedFromOrderField ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	true;
		}


		/// <summary>
		/// Null, club_no, search_role, s_idx, page_size or search_club_no give true. order_field,
		/// order or search give false, and all-equal gives false. A change to search alone returns
		/// false.
		/// </summary>
		public bool	IsChangedFromSearch ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( order != other.order )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	false;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// order_field, page_size or all-equal give true. Null and every other first difference
		/// give false.
		/// </summary>
		public bool	IsSameOrderedPage ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( search_role != other.search_role )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( search != other.search )
			{
				return	false;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// s_idx or page_size give false. Null, all-equal and every other first difference give
		/// true.
		/// </summary>
		public bool	IsChangedFromSearchClub ( ref P_Club_Union_Member_List_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( search_role != other.search_role )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( order != other.order )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( search != other.search )
			{
				return	true;
			}
			if	( search_club_no != other.search_club_no )
			{
				return	true;
			}
			return	true;
		}



		/// <summary>
		/// The field order and per-field encoder must match ReadContent exactly. search goes
		/// through write_wstring while the other two strings use write_string. The first failed
		/// write ends the call with false.
		/// </summary>
		public override bool WriteContent (ArrayList buff)
		{
			if ( false == pk_encoder.write_int(buff,club_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_string(buff,search_role) )
			{
				return false;
			}
			if ( false == pk_encoder.write_string(buff,order_field) )
			{
				return false;
			}
			if ( false == pk_encoder.write_byte(buff,order) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,s_idx) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,page_size) )
			{
				return false;
			}
			if ( false == pk_encoder.write_wstring(buff,search) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,search_club_no) )
			{
				return false;
			}



			return true;
		}



		/// <summary>
		/// Each read advances start_pos by reference in the same order WriteContent used. On a
		/// failed read the fields decoded before it may already hold new values.
		/// </summary>
		public override bool ReadContent (byte[] buff, ref int start_pos)
		{


			if ( false == pk_encoder.read_int( ref club_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_string( ref search_role, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_string( ref order_field, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_byte( ref order, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref s_idx, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref page_size, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_wstring( ref search, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref search_club_no, buff, ref start_pos ))
			{
				return false;
			}

			// Fails only if decoding moved past the end of buff. Trailing bytes are accepted: with
			// a length of 10, an end position of 12 fails while 8 passes and leaves 2 bytes
			// unread.
			if ( buff.Length < start_pos)
			{
				return false;
			}
			return true;
		}
	}
	#endregion


	#region P_Club_Union_Member_List_RES

	/// <summary>
	/// Response carrying one page of union members plus paging metadata and the member entries in
	/// datas.
	/// </summary>
	[System.Serializable]
	public class P_Club_Union_Member_List_RES
		: tortenia.pk_encoder
	{
		public	ErrorCode2	err_cd;
		public	int	union_no;
		public	int	club_no;
		public	string	order_field;
		public	int	s_idx;
		public	int	page_size;
		public	int	total_cnt;
		/// <summary>
		/// None of this class's Is* methods read datas, so responses that differ only in their
		/// member entries compare as all-equal.
		/// </summary>
		public	System.Collections.Generic.List<	ClubPackets.P_Union_Member	> datas;

		/// <summary>
		/// datas starts as an empty list, so a freshly built response encodes an empty list instead
		/// of a null one.
		/// </summary>
		public P_Club_Union_Member_List_RES()
		{
			_pk_type = _e_packet_type.Res;
			set ( ClubPackets3.Club_Union_Member_List_RES );
			order_field = "";
			datas = new System.Collections.Generic.List<ClubPackets.P_Union_Member>();
		}


		/// <summary>
		/// Null, order_field or page_size give true. err_cd, union_no, club_no, s_idx or total_cnt
		/// give false, and all-equal gives false.
		/// </summary>
		public bool	IsChangedFromPageInfo ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( err_cd != other.err_cd )
			{
				return	false;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, err_cd, club_no, order_field or all-equal give true. union_no, s_idx, page_size or
		/// total_cnt give false.
		/// </summary>
		public bool	IsChangedFromMemberList ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Null, err_cd, union_no, s_idx or total_cnt give false. club_no, order_field, page_size
		/// or all-equal give true.
		/// </summary>
		public bool	IsChangedFromClubInfo ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	false;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Null, club_no or s_idx give false. err_cd, union_no, order_field, page_size, total_cnt
		/// or all-equal give true.
		/// </summary>
		public bool	IsChangedFromUnionClub ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	true;
			}
			return	true;
		}


		/// <summary>
		/// Returns true only when the seven scalar fields all match. datas is not compared, and
		/// null gives false.
		/// </summary>
		public bool	IsExactMatch ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	false;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// err_cd, union_no, club_no or total_cnt give true. Null, order_field, s_idx, page_size or
		/// all-equal give false.
		/// </summary>
		public bool	IsChangedFromPageCount ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	false;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// err_cd, union_no, order_field or s_idx give true. Null, club_no, page_size, total_cnt or
		/// all-equal give false.
		/// </summary>
		public bool	IsChangedFromMemberPage ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, union_no, club_no or s_idx give true. A differing err_cd returns false, as do
		/// order_field, page_size, total_cnt and all-equal.
		/// </summary>
		public bool	IsChangedFromErrorCode ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( err_cd != other.err_cd )
			{
				return	false;
			}
			if	( union_no != other.union_no )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	false;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, err_cd, s_idx or page_size give true. union_no, club_no, order_field, total_cnt or
		/// all-equal give false.
		/// </summary>
		public bool	IsChangedFromPaging ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Null, union_no, club_no or order_field give false. err_cd, s_idx, page_size, total_cnt
		/// or all-equal give true.
		/// </summary>
		public bool	IsChangedFromTotal ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	false;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	true;
			}
			return	true;
		}


		/// <summary>
		/// Null or club_no give false. Any other first difference, and all-equal, give true.
		/// </summary>
		public bool	IsChangedFromSearchResult ( ref P_Club_Union_Member_List_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( union_no != other.union_no )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( order_field != other.order_field )
			{
				return	true;
			}
			if	( s_idx != other.s_idx )
			{
				return	true;
			}
			if	( page_size != other.page_size )
			{
				return	true;
			}
			if	( total_cnt != other.total_cnt )
			{
				return	true;
			}
			return	true;
		}



		/// <summary>
		/// err_cd travels as a plain int. A ErrorCode2 value outside the range the peer knows
		/// still passes through unchanged.
		/// </summary>
		public override bool WriteContent (ArrayList buff)
		{
			if ( false == pk_encoder.write_int(buff,(int)err_cd) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,union_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,club_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_string(buff,order_field) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,s_idx) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,page_size) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,total_cnt) )
			{
				return false;
			}
			// The member list is written last, after every scalar, so a reader must consume the
			// seven scalars before it reaches the list.
			if ( false == pk_encoder.write_list(buff,datas) )
			{
				return false;
			}



			return true;
		}



		/// <summary>
		/// Mirrors WriteContent field for field. err_cd is decoded with read_int straight into the
		/// ErrorCode2 field.
		/// </summary>
		public override bool ReadContent (byte[] buff, ref int start_pos)
		{


			if ( false == pk_encoder.read_int( ref err_cd, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref union_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref club_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_string( ref order_field, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref s_idx, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref page_size, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref total_cnt, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_list(ref datas, buff, ref start_pos ))
			{
				return false;
			}

			// Same end-of-buffer check as the request: fails if decoding overran buff, and
			// tolerates trailing bytes.
			if ( buff.Length < start_pos)
			{
				return false;
			}
			return true;
		}
	}
	#endregion


	#region P_Club_Union_Join_Cancel_RES

	public partial class P_Club_Union_Join_Cancel_RES
		: tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true on null or a differing err_cd. A club_no difference and all-equal both
		/// return false, so only err_cd changes the result.
		/// </summary>
		public bool	IsChangedFromCancel ( ref P_Club_Union_Join_Cancel_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( err_cd != other.err_cd )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			return	false;
		}

	}
	#endregion


	#region P_Club_RG_Detail_Start_REQ

	/// <summary>
	/// Request with two ints, club_no then table_no. Its constructor sits among the comparison
	/// methods.
	/// </summary>
	[System.Serializable]
	public class P_Club_RG_Detail_Start_REQ
		: tortenia.pk_encoder
	{
		public	int	club_no;
		public	int	table_no;

		/// <summary>
		/// Null or all-equal give true. Any differing field gives false.
		/// </summary>
		public bool	IsChangedFromClubOnly ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Exact match on both fields. Null gives false.
		/// </summary>
		public bool	IsSameStartRequest ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Returns true only when club_no differs. Null, a table_no-only difference and all-equal
		/// give false.
		/// </summary>
		public bool	IsChangedFromClubFlag ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Same outcomes as IsSameStartRequest: true only when both fields match.
		/// </summary>
		public bool	IsSameStartKey ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Returns false only when club_no matches and table_no differs. Null, a club_no difference
		/// and all-equal give true.
		/// </summary>
		public bool	IsChangedFromClubNoAlt ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Same outcomes as IsChangedFromClubNoAlt.
		/// </summary>
		public bool	IsChangedFromClubNoStrict ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// True when either field differs. Null and all-equal give false.
		/// </summary>
		public bool	IsChangedFromTableNo ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	true;
			}
			return	false;
		}


		/// <summary>
		/// True on null, or when club_no matches and table_no differs. A club_no difference or
		/// all-equal gives false.
		/// </summary>
		public bool	IsChangedFromTableNoAlt ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	true;
			}
			return	false;
		}


		public P_Club_RG_Detail_Start_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set ( ClubPackets3.Club_RG_Detail_Start_REQ );
		}


		/// <summary>
		/// Every branch returns false, null included.
		/// </summary>
		public bool	IsChangedFromStartClub ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Same outcomes as IsChangedFromClubNoAlt: false only for a table_no-only difference.
		/// </summary>
		public bool	IsChangedFromClubNo ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}


		/// <summary>
		/// Every branch returns true, including null and all-equal.
		/// </summary>
		public bool	IsChangedFromTableOrClub ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	true;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	true;
			}
			return	true;
		}


		/// <summary>
		/// Same outcomes as IsChangedFromClubFlag: true only when club_no differs.
		/// </summary>
		public bool	IsChangedFromTableFlag ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	true;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	false;
		}


		/// <summary>
		/// Exact match on club_no and table_no. Null gives false.
		/// </summary>
		public bool	IsExactStartMatch ( ref P_Club_RG_Detail_Start_REQ other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			return	true;
		}



		/// <summary>
		/// Writes club_no then table_no, and ReadContent reads them back in that order.
		/// </summary>
		public override bool WriteContent (ArrayList buff)
		{
			if ( false == pk_encoder.write_int(buff,club_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,table_no) )
			{
				return false;
			}



			return true;
		}



		public override bool ReadContent (byte[] buff, ref int start_pos)
		{


			if ( false == pk_encoder.read_int( ref club_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref table_no, buff, ref start_pos ))
			{
				return false;
			}

			// Fails if the two reads ran past the end of buff. Extra trailing bytes pass.
			if ( buff.Length < start_pos)
			{
				return false;
			}
			return true;
		}
	}
	#endregion


	#region P_Club_RG_Detail_Start_RES

	[System.Serializable]
	public partial class P_Club_RG_Detail_Start_RES
		: tortenia.pk_encoder
	{
		public	ErrorCode2	err_cd;
		public	int	club_no;
		public	int	table_no;
		/// <summary>
		/// Encoded with write_bool and decoded with read_bool, after the three int fields.
		/// </summary>
		public	bool	private_yn;

		public P_Club_RG_Detail_Start_RES()
		{
			_pk_type = _e_packet_type.Res;
			set ( ClubPackets3.Club_RG_Detail_Start_RES );
		}


		/// <summary>
		/// True only when all four fields match. Null gives false.
		/// </summary>
		public bool	IsSameStartResult ( ref P_Club_RG_Detail_Start_RES other , bool strict = false )
		{
			if ( null == other )
			{
				return	false;
			}
			if	( err_cd != other.err_cd )
			{
				return	false;
			}
			if	( club_no != other.club_no )
			{
				return	false;
			}
			if	( table_no != other.table_no )
			{
				return	false;
			}
			if	( private_yn != other.private_yn )
			{
				return	false;
			}
			return	true;
		}



		/// <summary>
		/// Field order is err_cd, club_no, table_no, private_yn, with err_cd cast to int.
		/// ReadContent must keep the same sequence.
		/// </summary>
		public override bool WriteContent (ArrayList buff)
		{
			if ( false == pk_encoder.write_int(buff,(int)err_cd) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,club_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_int(buff,table_no) )
			{
				return false;
			}
			if ( false == pk_encoder.write_bool(buff,private_yn) )
			{
				return false;
			}



			return true;
		}



		/// <summary>
		/// Reads the four fields in write order and then applies the same end-of-buffer check as
		/// the other packets.
		/// </summary>
		public override bool ReadContent (byte[] buff, ref int start_pos)
		{


			if ( false == pk_encoder.read_int( ref err_cd, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref club_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_int( ref table_no, buff, ref start_pos ))
			{
				return false;
			}
			if ( false == pk_encoder.read_bool( ref private_yn, buff, ref start_pos ))
			{
				return false;
			}

			if ( buff.Length < start_pos)
			{
				return false;
			}
			return true;
		}
	}
	#endregion


}
