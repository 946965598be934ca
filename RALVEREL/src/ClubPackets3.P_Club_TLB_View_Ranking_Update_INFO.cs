/*
 * Defines an info packet that carries a result code, the same paging values as the ranking
 * request, a total count and a list of PokerPackets2.P_Club_TLB_Rank entries. The constructor
 * marks it as an info packet and creates an empty datas list, so datas is never null before the
 * first read or write. WriteContent emits the code cast to int, six ints and then the list.
 * ReadContent reads them back in exactly that order and passes datas by ref so that read_list can
 * fill or replace it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

// ====================================================================
//!@file	43006.cs
//!@brief	TLB_래더_참여중인종목랭킹_전체보기_업데이트_TCP_INFO
// ====================================================================

public partial class ClubPackets3 {

	//!@brief	TLB_래더_참여중인종목랭킹_전체보기_업데이트_TCP_INFO
	[Serializable]
	public partial class P_Club_TLB_View_Ranking_Update_INFO : pk_encoder {
		public ErrorCode2		err_cd;						/* 결과 코드 */
		public int					view_uid;					/* 조회한 고유번호 UUID */
		public int					club_no;					/* 클럽 고유번호 */
		public int					lb_no;						/* 종목 고유번호 */
		public int					s_idx;						/* 시작 인덱스 */
		public int					page_size;					/* 페이지 사이즈 */
		public int					total_cnt;					/* 전체 개수 */
		public List<PokerPackets2.P_Club_TLB_Rank> datas;					/* 랭킹 보기 정보 List { Class 참조 :: P_Club_TLB_Rank } */

		//!@brief	생성자
		public P_Club_TLB_View_Ranking_Update_INFO() {
			_pk_type = _e_packet_type.Info;
			set(ClubPackets3.Club_TLB_View_Ranking_Update_INFO);


			datas = new List<PokerPackets2.P_Club_TLB_Rank>();
		}


		//!@brief	PK패킷 내용부 Content (Instance → Binary)
		public override bool WriteContent( ArrayList _SendList ) {
			if( !write_int( _SendList, (int)err_cd) ) return false;
			if( !write_int( _SendList, view_uid) ) return false;
			if( !write_int( _SendList, club_no) ) return false;
			if( !write_int( _SendList, lb_no) ) return false;
			if( !write_int( _SendList, s_idx) ) return false;
			if( !write_int( _SendList, page_size) ) return false;
			if( !write_int( _SendList, total_cnt) ) return false;
			// The list is written after every fixed int field. ReadContent reads it at the same
			// position, so any new field must go in the same place in both methods.
			if( !write_list<PokerPackets2.P_Club_TLB_Rank>( _SendList, datas ) ) return false;
			return true;
		}

		//!@brief	PK패킷 내용부 Content (Binary → Instance)
		public override bool ReadContent( byte[] _buf, ref int _index ) {
			if( !read_int<ErrorCode2>( ref err_cd, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref view_uid, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref club_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref lb_no, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref s_idx, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref page_size, _buf, ref _index ) ) return false;
			if( !read_int<int>( ref total_cnt, _buf, ref _index ) ) return false;
			// A false result here stops the read before the bound check below, and the fields
			// already read keep their new values.
			if( !read_list<PokerPackets2.P_Club_TLB_Rank>( ref datas, _buf, ref _index ) ) return false;

	
			// This is the same end check the request packet uses. It rejects the packet only when
			// _index has gone past _buf.Length.
			if( _buf.Length < _index )
				return false;
			return true;
		}
	};
}
