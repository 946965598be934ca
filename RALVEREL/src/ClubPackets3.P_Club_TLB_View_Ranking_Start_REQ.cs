/*
 * Defines a request packet of five int fields: view_uid, club, item lb_no, start index and page
 * size. The constructor marks it as a request and sets its type id. WriteContent appends the
 * fields to a send list, and ReadContent reads them from a byte buffer in the same order, so the
 * two must change together.
 */
using System;
using System.Collections;
using tortenia;

// ====================================================================
//!@file	43002.cs
//!@brief	TLB_래더_참여중인종목랭킹_전체보기_시작_TCP_REQ_INFO
// ====================================================================

public partial class ClubPackets3 {

	//!@brief	TLB_래더_참여중인종목랭킹_전체보기_시작_TCP_REQ_INFO
	[Serializable]
	public class P_Club_TLB_View_Ranking_Start_REQ : pk_encoder {
		public int					view_uid;					/* 조회한 고유번호 UUID */
		public int					club_no;					/* 클럽 고유번호 */
		public int					lb_no;						/* 종목 고유번호 */
		public int					s_idx;						/* 시작 인덱스 */
		public int					page_size;					/* 페이지 사이즈 */
		//----------------------------------------------------------------------------

		//!@brief	생성자
		public P_Club_TLB_View_Ranking_Start_REQ() {
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_TLB_View_Ranking_Start_REQ);
		}


		//!@brief	PK패킷 내용부 Content (Binary → Instance)
		public override bool ReadContent( byte[] _buf, ref int _index ) {
			// Each read moves the shared _index forward. The first failure returns false and
			// leaves the remaining fields untouched.
			if( !read_int<int>( ref view_uid, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref club_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref lb_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref s_idx, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref page_size, _buf, ref _index ) ) return false;

	
			// Fails when the reads have moved _index past the buffer's end. An index equal to the
			// length passes.
			if( _buf.Length < _index )
				return false;
			return true;
		}

		//!@brief	PK패킷 내용부 Content (Instance → Binary)
		public override bool WriteContent( ArrayList _SendList ) {
			if( !write_int( _SendList, view_uid) ) return false;
			if( !write_int( _SendList, club_no) ) return false;
			if( !write_int( _SendList, lb_no) ) return false;
			if( !write_int( _SendList, s_idx) ) return false;
			if( !write_int( _SendList, page_size) ) return false;
			return true;
		}
	};
}
