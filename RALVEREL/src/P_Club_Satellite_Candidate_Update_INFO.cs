/*
 * Holds a page of club game data, datas, together with its paging and error fields, as an Info
 * packet. WriteContent appends seven ints and then the list in a fixed order, and ReadContent must
 * consume them in that same order from rpos, stopping at the first failed read. The comparison
 * methods walk the seven scalar fields in that order and return as soon as one differs, so the
 * first differing field fixes each method's answer. None of them looks at datas.
 */
using System.Collections.Generic;

public partial class ClubPackets3
{
	public partial class P_Club_Satellite_Candidate_Update_INFO : tortenia.pk_encoder
	{
		public P_Club_Satellite_Candidate_Update_INFO()
		{
			_pk_type	= tortenia._e_packet_type.Info;
			set( Club_Satellite_Candidate_Update_INFO );
			// Starts with an empty list rather than null, so a new packet carries an empty datas.
			datas = new List<ClubPackets._s_club_game_data>();
		}

		/// <summary>
		/// Plain field equality: false for null or on the first mismatch, true only when all seven
		/// scalars match.
		/// </summary>
		public bool IsEqualTo( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		/// <summary>
		/// True when any of the first six fields differs. Gives false for null, for a difference
		/// only in total_cnt, and when everything matches. Example: with everything equal up to
		/// page_size, view_uid 3 against 4 gives true.
		/// </summary>
		public bool IsNotEqualTo( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return false;
		}

		/// <summary>
		/// Null and an all-equal pair give false. Otherwise the first differing field decides: true
		/// for err_cd, club_no, s_idx, view_uid or total_cnt, false for union_no or page_size.
		/// Example: with the same err_cd and club_no, union_no 1 against 2 gives false even if
		/// s_idx also differs.
		/// </summary>
		public bool HasMixedDifferences( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return true;
			return false;
		}

		/// <summary>
		/// True for null, for an all-equal pair, or when the first difference is in err_cd through
		/// s_idx. False when it is in page_size, view_uid or total_cnt.
		/// </summary>
		public bool DiffersInPaging( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		/// <summary>
		/// True for null and for an all-equal pair. A first difference in union_no, s_idx or
		/// page_size gives false; one in any other field gives true.
		/// </summary>
		public bool DiffersInIdentity( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return true;
			return true;
		}

		/// <summary>
		/// False for null. When the first difference is in union_no, view_uid or total_cnt the
		/// result is false; a first difference in any other field, or no difference, gives true.
		/// </summary>
		public bool DiffersInUnionOrder( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		public override bool ReadContent( byte[] buffer , ref int rpos )
		{
			// Fields are read in the same order WriteContent writes them, and a short buffer stops
			// at the field whose read fails.
			if ( !read_int  ( ref err_cd, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref club_no, buffer , ref rpos ) )
				return false;// 클럽 번호
			if ( !read_int  ( ref union_no, buffer , ref rpos ) )
				return false;
			if ( !read_int  ( ref s_idx, buffer , ref rpos ) )
				return false;// 시작 유저 순번
			if ( !read_int  ( ref page_size, buffer , ref rpos ) )
				return false;// 페이지 사이즈
			if ( !read_int  ( ref view_uid, buffer , ref rpos ) )
				return false;// uicontroll uid
			if ( !read_int  ( ref total_cnt, buffer , ref rpos ) )
				return false;
			// The list comes last, after total_cnt, and read_list handles its element layout.
			if ( !read_list( ref datas, buffer , ref rpos ) )
				return false;

			// Rejects the packet if reading moved rpos past the buffer end.
			if( buffer.Length < rpos )
				return false;

			return true;
		}

		/// <summary>
		/// Returns true on every path, null included.
		/// </summary>
		public bool DiffersInAllButTotal( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return true;
			return true;
		}

		/// <summary>
		/// False for null, for an all-equal pair, or for a first difference in view_uid; true when
		/// the first difference is in any other field.
		/// </summary>
		public bool DiffersInViewOrTotal( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return true;
			return false;
		}

		public override bool WriteContent( System.Collections.ArrayList buffer )
		{
			// err_cd is cast to int for write_int, so it goes out as a plain int.
			if ( !write_int (buffer, (int) err_cd ) )
				return false;
			if ( !write_int (buffer, club_no ) )
				return false;
			if ( !write_int (buffer, union_no ) )
				return false;
			if ( !write_int (buffer, s_idx ) )
				return false;
			if ( !write_int (buffer, page_size ) )
				return false;
			if ( !write_int (buffer, view_uid ) )
				return false;
			if ( !write_int (buffer, total_cnt ) )
				return false;
			if ( !write_list(buffer, datas ) )
				return false;

			return true;
		}

		/// <summary>
		/// True for null or for a first difference in err_cd, club_no, union_no, s_idx or
		/// total_cnt. False for page_size, view_uid or an all-equal pair.
		/// </summary>
		public bool DiffersInPageAndTotal( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return true;
			return false;
		}

		/// <summary>
		/// True for null, for an all-equal pair, or for a first difference in club_no, union_no or
		/// page_size. False when the first difference is in err_cd, s_idx, view_uid or total_cnt.
		/// </summary>
		public bool DiffersInErrorOrIndex( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return false;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		/// <summary>
		/// True unless the first difference is in union_no or total_cnt, which give false; null and
		/// an all-equal pair give true.
		/// </summary>
		public bool DiffersInTotal( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return true;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return true;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo.
		/// </summary>
		public bool IsSameAsOther( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.err_cd != _rhs.err_cd )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return false;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return true;
		}

		/// <summary>
		/// True for null or for a first difference in union_no, page_size or view_uid. False
		/// otherwise, including for an all-equal pair.
		/// </summary>
		public bool DiffersInMixedFields( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return false;
			if( this.club_no != _rhs.club_no )
				return false;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return false;
		}

		/// <summary>
		/// True for null or for a first difference in club_no or union_no. Any other first
		/// difference, or none, gives false.
		/// </summary>
		public bool DiffersInClubOrPaging( ref P_Club_Satellite_Candidate_Update_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.err_cd != _rhs.err_cd )
				return false;
			if( this.club_no != _rhs.club_no )
				return true;
			if( this.union_no != _rhs.union_no )
				return true;
			if( this.s_idx != _rhs.s_idx )
				return false;
			if( this.page_size != _rhs.page_size )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			if( this.total_cnt != _rhs.total_cnt )
				return false;
			return false;
		}
	}
}
