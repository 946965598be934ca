/*
 * Defines a request and its response for a page of club data chosen by club_no, union_no and
 * tour_no, with s_idx and page_size for paging, plus view_uid and relay_gc_key. The request
 * serializes six ints and a long in a fixed order through WriteContent and ReadContent. The
 * response reads err_cd first and then the same seven fields in the same order, so the two layouts
 * must change together. Every comparison method on the request checks fields in declaration order
 * and returns at the first one that differs, so its answer depends only on which field differs
 * first.
 */
using System;

public partial class ClubPackets3
{
	[Serializable] public class P_Club_Satellite_Upcoming_Start_REQ : tortenia.pk_encoder
	{
		public int  club_no;// 클럽 번호
		public int  union_no;
		public int  tour_no;
		public int  s_idx;// 시작 순번
		public int  page_size;// 페이지 사이즈
		public int  view_uid;// uicontroll uid
		public long relay_gc_key;

		public P_Club_Satellite_Upcoming_Start_REQ()
		{
			_pk_type	= tortenia._e_packet_type.Req;
			set( Club_Satellite_Upcoming_Start_REQ );
		}

		/// <summary>
		/// False for null, for an all-equal pair, or for a first difference in club_no, page_size,
		/// view_uid or relay_gc_key. True when it is in union_no, tour_no or s_idx. Example: with
		/// the same club_no, union_no 5 against 6 gives true.
		/// </summary>
		public bool HasMixedDifferences( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return false;
		}

		/// <summary>
		/// True only when _rhs is non-null and all seven fields match, relay_gc_key compared as a
		/// long.
		/// </summary>
		public bool IsEqualTo( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return true;
		}

		public override bool WriteContent( System.Collections.ArrayList buffer )
		{
			if ( !write_int (buffer, club_no ) )
				return false;
			if ( !write_int (buffer, union_no ) )
				return false;
			if ( !write_int (buffer, tour_no ) )
				return false;
			if ( !write_int (buffer, s_idx ) )
				return false;
			if ( !write_int (buffer, page_size ) )
				return false;
			if ( !write_int (buffer, view_uid ) )
				return false;
			// relay_gc_key is the only long and is written last with write_long, so ReadContent
			// must read it with read_long at the same point.
			if ( !write_long (buffer, relay_gc_key ) )
				return false;

			return true;
		}

		public override bool ReadContent( byte[] buffer , ref int rpos )
		{
			if ( !read_int  ( ref club_no, buffer , ref rpos ) )
				return false;// 클럽 번호
			if ( !read_int  ( ref union_no, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref tour_no, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref s_idx, buffer , ref rpos ) )
				return false;// 시작 순번
			if ( !read_int  ( ref page_size, buffer , ref rpos ) )
				return false;// 페이지 사이즈
			if ( !read_int  ( ref view_uid, buffer , ref rpos ) )
				return false;// uicontroll uid
			if ( !read_long  ( ref relay_gc_key, buffer , ref rpos ) )
				return false;

			// Fails if reading left rpos past the buffer end.
			if( buffer.Length < rpos )
				return false;

			return true;
		}

		/// <summary>
		/// True for null or for a first difference in club_no, tour_no or view_uid. False for
		/// union_no, s_idx, page_size, relay_gc_key or an all-equal pair.
		/// </summary>
		public bool DiffersInUnionOrder( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return false;
		}

		/// <summary>
		/// True for null, for an all-equal pair, or for a first difference in club_no, s_idx or
		/// relay_gc_key. False for a first difference in any of the other four fields.
		/// </summary>
		public bool DiffersInTotal( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return true;
			return true;
		}

		/// <summary>
		/// True for null, for an all-equal pair, or for a first difference in club_no, page_size or
		/// view_uid. False for union_no, tour_no, s_idx or relay_gc_key.
		/// </summary>
		public bool DiffersInPageAndTotal( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return true;
		}

		/// <summary>
		/// A first difference in club_no, union_no or tour_no gives false, and one in any later
		/// field gives true. Null gives true and an all-equal pair false.
		/// </summary>
		public bool DiffersInIdentity( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return true;
			return false;
		}

		/// <summary>
		/// The exact inverse of IsEqualTo: true for null or for any mismatch, false only when all
		/// seven fields match.
		/// </summary>
		public bool IsNotEqualTo( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return true;
			return false;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo.
		/// </summary>
		public bool IsSameAsOther( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return true;
		}

		/// <summary>
		/// True for null or for a first difference anywhere from club_no to page_size. False when
		/// only view_uid or relay_gc_key differ, or when nothing does.
		/// </summary>
		public bool DiffersInClubOrPaging( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return false;
		}

		/// <summary>
		/// True for null or for a first difference in club_no, s_idx, page_size or view_uid. False
		/// for union_no, tour_no, relay_gc_key or an all-equal pair.
		/// </summary>
		public bool DiffersInPaging( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return false;
		}

		/// <summary>
		/// True for null or for a first difference in union_no, page_size or relay_gc_key, and
		/// false otherwise. Example: club_no 1 against 2 gives false whatever relay_gc_key holds,
		/// because club_no is checked first.
		/// </summary>
		public bool DiffersInRelayKey( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return true;
			return false;
		}

		/// <summary>
		/// False for null or for a first difference in club_no, tour_no or relay_gc_key. True for
		/// union_no, s_idx, page_size, view_uid or an all-equal pair.
		/// </summary>
		public bool DiffersInErrorOrIndex( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return true;
		}

		/// <summary>
		/// False for null, for an all-equal pair, or for a first difference in page_size or
		/// relay_gc_key; true for a first difference in any other field.
		/// </summary>
		public bool DiffersInAllButTotal( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return false;
			return false;
		}

		/// <summary>
		/// True for null or for a first difference in club_no, tour_no, view_uid or relay_gc_key.
		/// False for union_no, s_idx, page_size or an all-equal pair.
		/// </summary>
		public bool DiffersInMixedFields( ref P_Club_Satellite_Upcoming_Start_REQ _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.tour_no != _rhs.tour_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.relay_gc_key != _rhs.relay_gc_key )
				return true;
			return false;
		}
	}

	[Serializable] public partial class P_Club_Satellite_Upcoming_Start_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Read through read_int ahead of the fields this packet shares with the request.
		/// </summary>
		public ErrorCode2 err_cd;
		public int  club_no;// 클럽 번호
		public int  union_no;
		public int  tour_no;
		public int  s_idx;// 시작 순번
		public int  page_size;// 페이지 사이즈
		public int  view_uid;// uicontroll uid
		public long relay_gc_key;

		/// <summary>
		/// Fields arrive in declaration order: err_cd first, then the request's seven fields with
		/// relay_gc_key last as a long.
		/// </summary>
		public override bool ReadContent( byte[] buffer , ref int rpos )
		{
			if ( !read_int  ( ref err_cd, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref club_no, buffer , ref rpos ) )
				return false;// 클럽 번호
			if ( !read_int  ( ref union_no, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref tour_no, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref s_idx, buffer , ref rpos ) )
				return false;// 시작 순번
			if ( !read_int  ( ref page_size, buffer , ref rpos ) )
				return false;// 페이지 사이즈
			if ( !read_int  ( ref view_uid, buffer , ref rpos ) )
				return false;// uicontroll uid
			if ( !read_long  ( ref relay_gc_key, buffer , ref rpos ) )
				return false;

			// Fails if reading left rpos past the buffer end.
			if( buffer.Length < rpos )
				return false;

			return true;
		}
	}
}
