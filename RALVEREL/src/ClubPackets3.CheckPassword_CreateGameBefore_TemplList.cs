/*
 * Defines club message bodies for a password-check response, a pre-create-game request and
 * response, and a template-list request and response, all derived from tortenia.pk_encoder.
 * WriteContent sends a body by appending its fields to an ArrayList with the static pk_encoder
 * writers. ReadContent decodes a body by reading the same fields, in the same order, from a byte
 * array, advancing an index the caller shares by ref. Decoding stops at the first failed read and
 * ends with a check that the index did not run past the buffer. Where present, constructors tag
 * the object as request or response and pass its packet constant to base.set, and the other
 * methods compare two instances field by field with early returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tortenia;
public partial class ClubPackets3
{
	public partial class P_Club_Check_Password_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Field-by-field equality over err_cd, club_no, tour_no, table_no and private_pwd, in that
		/// order. It returns false at the first mismatch and true only when all five agree, and a
		/// null argument counts as unequal. For example, two responses that match everywhere except
		/// table_no (3 versus 4) pass the first three checks and return false at table_no, so
		/// private_pwd is never examined.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(tour_no != o.tour_no)
			{
				return false;
			}
			if(table_no != o.table_no)
			{
				return false;
			}
			if(private_pwd != o.private_pwd)
			{
				return false;
			}
			return true;
		}
		public bool DiffersFrom(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(tour_no != o.tour_no)
			{
				return true;
			}
			if(table_no != o.table_no)
			{
				return true;
			}
			if(private_pwd != o.private_pwd)
			{
				return false;
			}
			return false;
		}
		public bool IsNotEqualTo(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(tour_no != o.tour_no)
			{
				return true;
			}
			if(table_no != o.table_no)
			{
				return false;
			}
			if(private_pwd != o.private_pwd)
			{
				return true;
			}
			return true;
		}
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(tour_no != o.tour_no)
			{
				return false;
			}
			if(table_no != o.table_no)
			{
				return false;
			}
			if(private_pwd != o.private_pwd)
			{
				return false;
			}
			return true;
		}
		public bool IsSameAs(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(tour_no != o.tour_no)
			{
				return true;
			}
			if(table_no != o.table_no)
			{
				return false;
			}
			if(private_pwd != o.private_pwd)
			{
				return false;
			}
			return true;
		}
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Check_Password_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(tour_no != o.tour_no)
			{
				return true;
			}
			if(table_no != o.table_no)
			{
				return false;
			}
			if(private_pwd != o.private_pwd)
			{
				return false;
			}
			return false;
		}
	}
	/// <summary>
	/// Request carrying a club number and the is_union flag. On the wire club_no comes first and
	/// is_union second, and ReadContent and WriteContent must keep that order in step with each
	/// other and with the peer.
	/// </summary>
	[Serializable]
	public class P_Club_Create_Game_Before_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public bool is_union;
		/// <summary>
		/// Reads club_no and then is_union from message, starting at index. The shared ref moves
		/// the caller's index forward, so whatever reads next continues right after this body. If
		/// any read returns false, decoding stops and the packet is reported as unreadable.
		/// </summary>
		public  override bool ReadContent(byte[] message, ref int index)
		{
			if(!pk_encoder.read_int<int>(ref club_no	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_bool(ref is_union	, message, ref index))
			{
				return false;
			}
			// The final bound check passes when index ends at or before message.Length. Extra
			// trailing bytes are therefore tolerated, while an index that moved beyond the buffer
			// makes the read fail.
			if(message.Length >= index)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Appends club_no and then is_union, which is the sequence ReadContent consumes. A false
		/// from either writer is returned immediately, so the caller learns the body was not fully
		/// written.
		/// </summary>
		public  override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if(!pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if(!pk_encoder.write_bool(buffer, is_union))
			{
				return false;
			}
			return true;
		}
		public bool MatchesClubNo(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True only when both club_no and is_union match, and false for a null argument. For
		/// example, club_no 7 against 9 returns false before is_union is looked at.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gives the opposite answer to IsEqualTo for this packet. It returns true for a null
		/// argument or as soon as club_no or is_union differs, and false only when both fields
		/// match.
		/// </summary>
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Runs the same two field checks as DiffersInAnyField, but a null argument yields false
		/// instead of true. A true result therefore comes only from a real field mismatch against
		/// an existing object.
		/// </summary>
		public bool HasMismatchedFields(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return false;
		}
		public bool ComparesClubNo(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return false;
		}
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			return true;
		}
		public bool ComparesTemplateGame(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			return true;
		}
		public bool ComparesTableGame(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			return false;
		}
		public bool ComparesSeatIndex(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return false;
		}
		public bool ComparesPageSize(ref ClubPackets3.P_Club_Create_Game_Before_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Tags the instance as a request and hands the Club_Create_Game_Before_REQ constant to
		/// base.set. Both happen at construction, before any ReadContent or WriteContent call on
		/// the object.
		/// </summary>
		public P_Club_Create_Game_Before_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Create_Game_Before_REQ);
		}
	}
	/// <summary>
	/// Response carrying an error code, club_no, is_union and can_create_union_game. Both
	/// directions use the wire order err_cd, club_no, is_union, can_create_union_game.
	/// </summary>
	[Serializable]
	public class P_Club_Create_Game_Before_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public bool is_union;
		public bool can_create_union_game;
		/// <summary>
		/// Compares all four fields in declaration order and stops at the first difference. A null
		/// argument returns false, and true requires err_cd, club_no and both flags to match.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return false;
			}
			return true;
		}
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Emits the four fields in exactly the order ReadContent reads them back. Any field added
		/// here needs a matching read at the same position there.
		/// </summary>
		public  override bool WriteContent(System.Collections.ArrayList buffer)
		{
			// The enum travels as a plain int. Its numeric values are part of the protocol, so
			// reordering ErrorCode2 members changes what the peer receives.
			if(!pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if(!pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if(!pk_encoder.write_bool(buffer, is_union))
			{
				return false;
			}
			if(!pk_encoder.write_bool(buffer, can_create_union_game))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Tags the instance as a response and registers the Club_Create_Game_Before_RES constant
		/// through base.set.
		/// </summary>
		public P_Club_Create_Game_Before_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Create_Game_Before_RES);
		}
		public bool ComparesSeatIndex(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return false;
			}
			return false;
		}
		public bool ComparesPageSize(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// err_cd is read through read_int&lt;ErrorCode2&gt;, the counterpart of the int cast in
		/// WriteContent, so the enum comes back from the same integer encoding. club_no and the two
		/// flags follow in write order. A failure at any step returns false without reading the
		/// rest.
		/// </summary>
		public  override bool ReadContent(byte[] message, ref int index)
		{
			if(!pk_encoder.read_int<ErrorCode2>(ref err_cd	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref club_no	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_bool(ref is_union	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_bool(ref can_create_union_game	, message, ref index))
			{
				return false;
			}
			// As in the request, index may stop short of message.Length without failing, but may
			// not exceed it.
			if(message.Length >= index)
			{
				return true;
			}
			return false;
		}
		public bool MatchesClubNo(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return true;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return true;
			}
			return false;
		}
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Create_Game_Before_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(is_union != o.is_union)
			{
				return false;
			}
			if(can_create_union_game != o.can_create_union_game)
			{
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// Request for one page of templates. It holds the club number, a TournamentKind3 selector and
	/// the two paging integers s_idx and page_size, which are written and read in that order.
	/// </summary>
	[Serializable]
	public class P_Club_Templ_List_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public TournamentKind3 templ_game_ty;
		public int s_idx;
		public int page_size;
		public bool ComparesTableGame(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Tags the instance as a request and passes the Club_Templ_List_REQ constant to base.set.
		/// </summary>
		public P_Club_Templ_List_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Templ_List_REQ);
		}
		/// <summary>
		/// True only when club_no, templ_game_ty, s_idx and page_size all match, checked in that
		/// order. A null argument, or the first differing field, returns false.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			return true;
		}
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return true;
		}
		public bool ComparesSeatIndex(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Writes four ints: club_no, templ_game_ty cast to int, s_idx and page_size. ReadContent
		/// reads the same sequence, so inserting or reordering a field here needs the same change
		/// there.
		/// </summary>
		public  override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if(!pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if(!pk_encoder.write_int(buffer, (int)templ_game_ty))
			{
				return false;
			}
			if(!pk_encoder.write_int(buffer, s_idx))
			{
				return false;
			}
			if(!pk_encoder.write_int(buffer, page_size))
			{
				return false;
			}
			return true;
		}
		public bool HasMismatchedFields(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return false;
		}
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return true;
		}
		public bool ComparesTemplateGame(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Mirrors WriteContent. templ_game_ty is restored through read_int&lt;TournamentKind3&gt;,
		/// so its enum values travel as their integer codes. Each of the four reads must succeed
		/// before the next is attempted.
		/// </summary>
		public  override bool ReadContent(byte[] message, ref int index)
		{
			if(!pk_encoder.read_int<int>(ref club_no	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<TournamentKind3>(ref templ_game_ty	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref s_idx	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref page_size	, message, ref index))
			{
				return false;
			}
			// The body is accepted as long as reading did not move index beyond the end of
			// message.
			if(message.Length >= index)
			{
				return true;
			}
			return false;
		}
		public bool ComparesPageCount(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			return false;
		}
		public bool ComparesClubNo(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return true;
		}
		public bool MatchesClubNo(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return true;
		}
		public bool ComparesPageSize(ref ClubPackets3.P_Club_Templ_List_REQ o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			return true;
		}
	}
	[Serializable]
	public partial class P_Club_Templ_List_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// The scalar fields below are decoded in declaration order: err_cd, templ_game_ty,
		/// club_no, s_idx, page_size, total_cnt. After them comes list.
		/// </summary>
		public ErrorCode2 err_cd;
		public TournamentKind3 templ_game_ty;
		public int club_no;
		public int s_idx;
		public int page_size;
		public int total_cnt;
		/// <summary>
		/// Entries decoded by read_list after all six scalar fields. The constructor starts it as
		/// an empty list.
		/// </summary>
		public List<ClubPackets._s_club_templ_base> list;
		public bool HasMismatchedFields(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Reads the six scalar fields one after another, then has read_list fill list through a
		/// ref. Because list is read last, whatever the peer sends must place the entries after
		/// total_cnt. The first failing read returns false.
		/// </summary>
		public  override bool ReadContent(byte[] message, ref int index)
		{
			if(!pk_encoder.read_int<ErrorCode2>(ref err_cd	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<TournamentKind3>(ref templ_game_ty	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref club_no	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref s_idx	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref page_size	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_int<int>(ref total_cnt	, message, ref index))
			{
				return false;
			}
			if(!pk_encoder.read_list<ClubPackets._s_club_templ_base>(ref list	, message, ref index))
			{
				return false;
			}
			// The same end check as the other readers: trailing bytes are allowed, but an index
			// past message.Length is rejected.
			if(message.Length >= index)
			{
				return true;
			}
			return false;
		}
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return true;
		}
		public bool IsNotEqualTo(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return false;
		}
		public bool ComparesClubNo(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Besides tagging the response type and calling base.set with the Club_Templ_List_RES
		/// constant, this allocates list. A freshly built response therefore holds an empty list
		/// rather than null before any ReadContent call.
		/// </summary>
		public P_Club_Templ_List_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Templ_List_RES);
			list	 = new List<ClubPackets._s_club_templ_base>();
		}
		/// <summary>
		/// Compares the six scalar fields in declaration order and returns false at the first
		/// difference, or for a null argument. list is not among the compared fields, so two
		/// responses with identical scalar values but different entries return true.
		/// </summary>
		public bool IsEqualTo(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return true;
		}
		public bool ComparesPageCount(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return false;
		}
		public bool ComparesTotal(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return false;
		}
		public bool MatchesClubNo(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return true;
		}
		public bool ComparesPageSize(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return false;
		}
		public bool ComparesTemplateGame(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return true;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return false;
			}
			return true;
		}
		public bool ComparesTableGame(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return false;
			}
			if(err_cd != o.err_cd)
			{
				return true;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return false;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return false;
			}
			if(page_size != o.page_size)
			{
				return true;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return true;
		}
		public bool ComparesErrorCode(ref ClubPackets3.P_Club_Templ_List_RES o, bool do_enable_log=false)
		{
			if(o == null)
			{
				return true;
			}
			if(err_cd != o.err_cd)
			{
				return false;
			}
			if(templ_game_ty != o.templ_game_ty)
			{
				return true;
			}
			if(club_no != o.club_no)
			{
				return false;
			}
			if(s_idx != o.s_idx)
			{
				return true;
			}
			if(page_size != o.page_size)
			{
				return false;
			}
			if(total_cnt != o.total_cnt)
			{
				return true;
			}
			return false;
		}
	}
}
