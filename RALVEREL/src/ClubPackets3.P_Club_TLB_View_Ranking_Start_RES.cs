using System;
using System.Collections;
using tortenia;

// ====================================================================
//!@file	43004.cs
//!@brief	TLB_래더_참여중인종목랭킹_전체보기_시작_TCP_RES
// ====================================================================

public partial class ClubPackets3 {

	//!@brief	TLB_래더_참여중인종목랭킹_전체보기_시작_TCP_RES
	[Serializable]
	public class P_Club_TLB_View_Ranking_Start_RES : pk_encoder {
		/// <summary>
		/// The result code comes first on the wire, ahead of the echoed request fields.
		/// </summary>
		public ErrorCode2		err_cd;						/* 결과 코드 */
		/// <summary>
		/// These echo the request, so the client can tell which view and page this reply belongs
		/// to.
		/// </summary>
		public int					view_uid;					/* 조회한 고유번호 UUID */
		public int					club_no;					/* 클럽 고유번호 */
		public int					lb_no;						/* 종목 고유번호 */
		public int					s_idx;						/* 시작 인덱스 */
		public int					page_size;					/* 페이지 사이즈 */
		//----------------------------------------------------------------------------

		//!@brief	생성자
		public P_Club_TLB_View_Ranking_Start_RES() {
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_TLB_View_Ranking_Start_RES);
		}


		//!@brief	PK패킷 내용부 Content (Binary → Instance)
		public override bool ReadContent( byte[] _buf, ref int _index ) {
			// The result code is read as an int and converted to the ErrorCode2 enum; the write
			// side casts it back to int.
			if( !read_int<ErrorCode2>( ref err_cd, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref view_uid, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref club_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref lb_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref s_idx, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref page_size, _buf, ref _index ) ) return false;

	
			// Rejects the message once the index passes the buffer end.
			if( _buf.Length < _index )
				return false;
			return true;
		}

		//!@brief	PK패킷 내용부 Content (Instance → Binary)
		public override bool WriteContent( ArrayList _SendList ) {
			// Field order here must match ReadContent exactly, or the other side decodes shifted
			// values.
			if( !write_int( _SendList, (int)err_cd) ) return false;
			if( !write_int( _SendList, view_uid) ) return false;
			if( !write_int( _SendList, club_no) ) return false;
			if( !write_int( _SendList, lb_no) ) return false;
			if( !write_int( _SendList, s_idx) ) return false;
			if( !write_int( _SendList, page_size) ) return false;
			return true;
		}
	};
}
