/*
 * Packet classes in ClubPackets3 carry club ticket-move and start-time data as pk_encoder
 * subclasses. The candidate-end info, ticket-move request and ticket-move response classes
 * override ReadContent and WriteContent as mirror pairs. WriteContent appends fields to an
 * ArrayList in a fixed order, and ReadContent pulls them back from a byte array in that same order
 * through a shared read_pos_out cursor, returning false at the first failed read. The two
 * ticket-move constructors set the packet type and ClubPackets3 id on creation. Each class also
 * has a duplicated check region of methods that compare its fields with another instance of the
 * same type, returning early at the first field that differs.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using tortenia;

public partial class ClubPackets3 {

	public partial class P_Club_Send_Ticket_Candidate_End_INFO:pk_encoder {
		#region  IProtoBuf
		/// <summary>
		/// Decodes the single view_uid field from data, starting at the caller's read_pos_out
		/// rather than at zero. The cursor is passed by ref, so the caller can see how far decoding
		/// got.
		/// </summary>
		public override bool ReadContent(byte[] data,ref int read_pos_out)
		{

			// read_int fills view_uid through ref and reports success as a bool. Any false here
			// returns at once, before the length check below runs.
			if( false == pk_encoder.read_int(ref view_uid,data,ref read_pos_out) ) return false;
			// 03.检验解包完整性: 强制长度校验,不满足返回false
			if( data.Length < read_pos_out ) return false;
			// Reaching here means the cursor ended at or before data.Length. Because the test
			// above is a strict less-than, bytes left over after view_uid are accepted: with a
			// 10-byte buffer, a cursor at 6 or 10 passes, while one at 12 fails.
			return true;
		}

		/// <summary>
		/// Appends only view_uid, which keeps it in step with ReadContent reading a single int.
		/// Adding a field to one side without the other would make the other side read the wrong
		/// value.
		/// </summary>
		public override bool WriteContent(ArrayList data_arr)
		{
			// The bool from write_int is passed straight up, so a caller sees false when view_uid
			// could not be written.
			if( false == pk_encoder.write_int(data_arr, view_uid) ) return false;

			return true;
		}
		#endregion

		#region duplicated check
		/// <summary>
		/// Returns true when final_out is null or holds a different view_uid, and false only when
		/// both hold the same value. For example, 7 against 7 gives false and 7 against 9 gives
		/// true.
		/// </summary>
		public bool IsViewUidDifferent(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( view_uid!=final_out.view_uid ) return true;
			return false;
		}

		public bool IsViewUidDifferentStrict(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( view_uid!=final_out.view_uid ) return false;
			return false;
		}

		/// <summary>
		/// Makes the same decision as IsViewUidDifferent: a null final_out counts as a mismatch, so
		/// a caller with no earlier instance still gets true.
		/// </summary>
		public bool IsViewUidMismatch(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( view_uid!=final_out.view_uid ) return true;
			return false;
		}

		/// <summary>
		/// Inverse of IsViewUidDifferent: returns true only for a non-null final_out with an equal
		/// view_uid. A null final_out is treated as no match.
		/// </summary>
		public bool IsViewUidMatch(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( view_uid!=final_out.view_uid ) return false;
			return true;
		}

		public bool IsViewUidMatchStrict(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( view_uid!=final_out.view_uid ) return false;
			return false;
		}

		public bool IsViewUidDifferentNullable(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( view_uid!=final_out.view_uid ) return false;
			return false;
		}

		/// <summary>
		/// Gives the same result as IsViewUidMatch for every input, including a null final_out,
		/// which yields false.
		/// </summary>
		public bool IsViewUidSameChecked(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( view_uid!=final_out.view_uid ) return false;
			return true;
		}

		public bool IsViewUidAlwaysTrue(ref ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( view_uid!=final_out.view_uid ) return true;
			return true;
		}
		#endregion
	}	//P_Club_Send_Ticket_Candidate_End_INFO


	/// <summary>
	/// Request naming a club, union and tour, plus a total_buyin amount. The field declaration
	/// order is also the order ReadContent and WriteContent use, so reordering declarations alone
	/// does not change the encoding.
	/// </summary>
	[System.Serializable]
	public class P_Club_Send_Ticket_Move_REQ:pk_encoder {
		/// <summary>
		/// club_no, union_no and tour_no are plain ints that default to zero, so an instance
		/// encoded before assignment writes zeros for them.
		/// </summary>
		public int club_no=0;
		public int union_no=0;
		public int tour_no=0;
		/// <summary>
		/// total_buyin is a long and goes through read_long and write_long, unlike the int
		/// identifiers before it. Changing its type means changing both of those calls together.
		/// </summary>
		public long total_buyin=0;
		/// <summary>
		/// Marks the packet as a request through _pk_type and stamps it with the
		/// Club_Send_Ticket_Move_REQ id through set, so each new instance carries its id.
		/// </summary>
		public P_Club_Send_Ticket_Move_REQ()
		{
			_pk_type=_e_packet_type.Req;
			this.set( ClubPackets3.Club_Send_Ticket_Move_REQ );
		}
		#region  IProtoBuf
		/// <summary>
		/// Reads club_no, union_no, tour_no and total_buyin in that order, with every call moving
		/// the shared read_pos_out cursor. At the first failed read it returns false, and the
		/// fields after that read keep whatever values they held before the call.
		/// </summary>
		public override bool ReadContent(byte[] data,ref int read_pos_out)
		{

			if( false == pk_encoder.read_int(ref club_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_int(ref union_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_int(ref tour_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_long(ref total_buyin,data,ref read_pos_out) ) return false;
			// 03.检验解包完整性: 强制长度校验,不满足返回false
			if( data.Length < read_pos_out ) return false;
			// As in the other ReadContent methods, a cursor that stops short of data.Length still
			// passes. With a 30-byte buffer, a cursor at 24 returns true here, while one at 32 was
			// rejected by the check above.
			return true;
		}

		/// <summary>
		/// Writes the four fields in the same order ReadContent expects. If one side is reordered
		/// without the other, every field after the change is decoded into the wrong member.
		/// </summary>
		public override bool WriteContent(ArrayList data_arr)
		{
			if( false == pk_encoder.write_int(data_arr, club_no) ) return false;

			if( false == pk_encoder.write_int(data_arr, union_no) ) return false;

			if( false == pk_encoder.write_int(data_arr, tour_no) ) return false;

			if( false == pk_encoder.write_long(data_arr, total_buyin) ) return false;

			return true;
		}
		#endregion

		#region duplicated check
		public bool MoveReqDiffersByClubNo(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqEqualsStrict(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersAnyField(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersByTourNo(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersByBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		public bool MoveReqDiffersAllFields(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersClubOrTour(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersClubUnionTour(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersUnionOrBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersBuyinOnly(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		/// <summary>
		/// Returns true only when final_out is non-null and all four fields match. The checks run
		/// in declaration order and the first mismatch returns false. For example, equal club_no
		/// but different union_no stops at the union check and returns false.
		/// </summary>
		public bool MoveReqMatchesAllFields(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		public bool MoveReqDiffersByUnionNo(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersNullableTour(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersUnionBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		public bool MoveReqDiffersTourOnly(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersTourNoMatch(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveReqDiffersUnionTourBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveReqDiffersClubTourBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		public bool MoveReqDiffersClubBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}
		#endregion
	}	//P_Club_Send_Ticket_Move_REQ

	/// <summary>
	/// Carries the same club, union, tour and total_buyin fields as the request, with err_cd before
	/// them and the tour_one list after them.
	/// </summary>
	[System.Serializable]
	public class P_Club_Send_Ticket_Move_RES:pk_encoder {
		/// <summary>
		/// Defaults to no_error, so a response built without setting err_cd encodes the no_error
		/// value.
		/// </summary>
		public ErrorCode2 err_cd=ErrorCode2.no_error;
		/// <summary>
		/// These four fields share names, types and relative order with
		/// P_Club_Send_Ticket_Move_REQ, and both classes encode them in that same sequence.
		/// </summary>
		public int club_no=0;
		public int union_no=0;
		public int tour_no=0;
		public long total_buyin=0;
		/// <summary>
		/// Declared null here but replaced by an empty list in the constructor. As a result,
		/// WriteContent on a fresh instance passes an empty list rather than null to write_list.
		/// </summary>
		public List<PokerPackets2._s_open_tour_base> tour_one=null;
		/// <summary>
		/// Tags the packet as a response with the Club_Send_Ticket_Move_RES id, and allocates
		/// tour_one before any read or write can touch it.
		/// </summary>
		public P_Club_Send_Ticket_Move_RES()
		{
			_pk_type = _e_packet_type.Res;
			this.set( ClubPackets3.Club_Send_Ticket_Move_RES );
			tour_one = new List<PokerPackets2._s_open_tour_base>();
		}
		#region  IProtoBuf
		/// <summary>
		/// Decodes err_cd first, then the four scalar fields, then the tour_one list, stopping with
		/// false at the first failed read. If decoding fails before the list, tour_one keeps its
		/// earlier contents, which is the constructor's empty list on a fresh instance.
		/// </summary>
		public override bool ReadContent(byte[] data,ref int read_pos_out)
		{

			// err_cd is a ErrorCode2 enum that travels as a plain int. WriteContent casts it
			// with (int) to match.
			if( false == pk_encoder.read_int(ref err_cd,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_int(ref club_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_int(ref union_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_int(ref tour_no,data,ref read_pos_out) ) return false;
			if( false == pk_encoder.read_long(ref total_buyin,data,ref read_pos_out) ) return false;
			// The list is read last, so its variable length never shifts where err_cd or the
			// scalar fields sit in data. read_list receives tour_one by ref and may fill or
			// replace it.
			if( false == pk_encoder.read_list<PokerPackets2._s_open_tour_base>(ref tour_one,data,ref read_pos_out) ) return false;
			// 03.检验解包完整性: 强制长度校验,不满足返回false
			if( data.Length < read_pos_out ) return false;
			// Leftover bytes after tour_one are accepted here too; only a cursor that ran past
			// data.Length is rejected.
			return true;
		}

		/// <summary>
		/// Mirrors ReadContent's order: err_cd cast to int, then the four scalar fields, then
		/// tour_one through write_list. Returning at the first failed write means no later field is
		/// written.
		/// </summary>
		public override bool WriteContent(ArrayList data_arr)
		{
			if( false == pk_encoder.write_int(data_arr, (int) err_cd) ) return false;

			if( false == pk_encoder.write_int(data_arr, club_no) ) return false;

			if( false == pk_encoder.write_int(data_arr, union_no) ) return false;

			if( false == pk_encoder.write_int(data_arr, tour_no) ) return false;

			if( false == pk_encoder.write_long(data_arr, total_buyin) ) return false;

			if( false == pk_encoder.write_list<PokerPackets2._s_open_tour_base>(data_arr, tour_one) ) return false;

			return true;
		}
		#endregion

		#region duplicated check
		public bool MoveResDiffersTourOnly(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveResDiffersErrOrClub(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveResDiffersErrClubBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		public bool MoveResDiffersErrTour(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		public bool MoveResDiffersUnionBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		public bool MoveResDiffersUnionBuyinStrict(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		/// <summary>
		/// Returns true only when final_out is non-null and err_cd plus all four scalar fields
		/// match. tour_one is not compared, so two responses with different tour lists but equal
		/// scalars still return true.
		/// </summary>
		public bool MoveResMatchesAllFields(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		public bool MoveResDiffersErrNullable(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveResDiffersErrUnionTour(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		/// <summary>
		/// Inverse of MoveResMatchesAllFields: returns true for a null final_out or any difference
		/// among err_cd, club_no, union_no, tour_no and total_buyin, and false only when all five
		/// match. tour_one is ignored here as well.
		/// </summary>
		public bool MoveResDiffersAllFields(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		public bool MoveResDiffersErrBuyin(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return false;
			return true;
		}

		public bool MoveResDiffersErrClubUnion(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return false;
			return false;
		}

		public bool MoveResDiffersErrUnionOnly(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return false;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}

		public bool MoveResDiffersErrClubTour(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( err_cd!=final_out.err_cd ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( total_buyin!=final_out.total_buyin ) return true;
			return true;
		}

		/// <summary>
		/// Gives the same result as MoveResDiffersAllFields for every input, null included, since
		/// both check the same five fields in the same order with the same outcomes.
		/// </summary>
		public bool MoveResDiffersAllNullable(ref ClubPackets3.P_Club_Send_Ticket_Move_RES final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( err_cd!=final_out.err_cd ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( union_no!=final_out.union_no ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( total_buyin!=final_out.total_buyin ) return true;
			return false;
		}
		#endregion
	}	//P_Club_Send_Ticket_Move_RES

	[System.Serializable]
	public partial class P_Club_Set_StartTime_REQ:pk_encoder {
		/// <summary>
		/// This start-time request holds tour and club identifiers, two long time values and
		/// relay_gc_index. The comparison methods below test these fields in this declaration
		/// order.
		/// </summary>
		public int tour_no=0;
		public int club_no=0;
		public long time=0;
		public long reg_start_time=0;
		public int relay_gc_index=0;
		#region duplicated check
		public bool StartTimeReqDiffersTourOrTime(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return false;
			if( time!=final_out.time ) return false;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return false;
			return false;
		}

		public bool StartTimeReqDiffersRelayIndex(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return false;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return false;
			return true;
		}

		public bool StartTimeReqDiffersRegStart(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return false;
			if( reg_start_time!=final_out.reg_start_time ) return false;
			if( relay_gc_index!=final_out.relay_gc_index ) return true;
			return true;
		}

		public bool StartTimeReqDiffersClubTimeOnly(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return false;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return false;
			return false;
		}

		/// <summary>
		/// Returns true for a null final_out or at the first differing field, checked in
		/// declaration order. It returns false only when tour_no, club_no, time, reg_start_time and
		/// relay_gc_index all match. For example, two requests that are equal except for
		/// relay_gc_index 1 versus 2 reach the last check and return true.
		/// </summary>
		public bool StartTimeReqDiffersAllFields(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return true;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return true;
			return false;
		}

		public bool StartTimeReqDiffersClubRegStart(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return false;
			if( tour_no!=final_out.tour_no ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return true;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return true;
			return true;
		}

		public bool StartTimeReqDiffersTourRelay(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( tour_no!=final_out.tour_no ) return false;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return true;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return false;
			return true;
		}

		public bool StartTimeReqDiffersNoTour(ref ClubPackets3.P_Club_Set_StartTime_REQ final_out, bool final_check=false)
		{
			if( null==final_out ) return true;
			if( tour_no!=final_out.tour_no ) return true;
			if( club_no!=final_out.club_no ) return true;
			if( time!=final_out.time ) return true;
			if( reg_start_time!=final_out.reg_start_time ) return true;
			if( relay_gc_index!=final_out.relay_gc_index ) return false;
			return true;
		}
		#endregion
	}	//P_Club_Set_StartTime_REQ

}	//ClubPackets3
