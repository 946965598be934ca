/*
 * Packet classes for club-member operations are encoded into and decoded from a flat byte stream:
 * a chat-block response, a menu-permission check request and response, a send-ticket pretest
 * request and response, and the fields of a send-ticket request. Each WriteContent appends fields
 * through static tortenia.pk_encoder helpers in a fixed order, and each ReadContent reads them
 * back in that same order while advancing one shared index; both stop at the first helper that
 * returns false. The comparison methods walk the fields in declaration order and return at the
 * first field that differs, so each result depends on which field differs first. No comparison
 * looks at tour_info.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3
{
	
	public partial class P_Club_Member_Detail_ChatBlock_Before_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Field order here is the wire order: target_club_no goes out before target_user_no, the
		/// reverse of the pretest packets, so a decoder must follow this sequence exactly.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList _Array)
		{
			// The enum goes out as its int value, so a decoder must read an int and cast it back.
			if (!tortenia.pk_encoder.write_int (_Array, (int)err_cd)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, club_no)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, target_club_no)) return false;
			if (!tortenia.pk_encoder.write_long (_Array, target_user_no)) return false;
			if (!tortenia.pk_encoder.write_string (_Array, menu_name)) return false;
			if (!tortenia.pk_encoder.write_bool (_Array, is_chat_block)) return false;
			if (!tortenia.pk_encoder.write_time (_Array, chat_block_expire_dt)) return false;
			// The minute offset is written last and through write_short.
			if (!tortenia.pk_encoder.write_short (_Array, time_zone_minute)) return false;
			return true;
		}
		
		/// <summary>
		/// Returns false for a null other and true at the first of the eight fields that differs.
		/// For example, equal err_cd with club_no 5 against 6 returns true without checking the
		/// rest. Identical packets return false. The nested flag is not used.
		/// </summary>
		public bool IsChangedFrom(ref ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (target_club_no != other.target_club_no)
			{
				return true;
			}
			if (target_user_no != other.target_user_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			if (is_chat_block != other.is_chat_block)
			{
				return true;
			}
			if (chat_block_expire_dt != other.chat_block_expire_dt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Its branches are the same as IsChangedFrom, field by field, but the two are separate
		/// copies, so editing one does not change the other.
		/// </summary>
		public bool IsNotSameAs(ref ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (target_club_no != other.target_club_no)
			{
				return true;
			}
			if (target_user_no != other.target_user_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			if (is_chat_block != other.is_chat_block)
			{
				return true;
			}
			if (chat_block_expire_dt != other.chat_block_expire_dt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false for a null other or a differing err_cd. Otherwise it returns true as soon
		/// as club_no, target_club_no, target_user_no or menu_name differs. It returns false only
		/// when those four match and is_chat_block or the expiry differs. Example: the same err_cd,
		/// club 5 against 6, and different block flags gives true, because club_no is checked
		/// first.
		/// </summary>
		public bool MatchesBlockState(ref ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (target_club_no != other.target_club_no)
			{
				return true;
			}
			if (target_user_no != other.target_user_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			if (is_chat_block != other.is_chat_block)
			{
				return false;
			}
			if (chat_block_expire_dt != other.chat_block_expire_dt)
			{
				return false;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Request carrying a club number and a menu name; both fields round-trip in the order club_no,
	/// then menu_name.
	/// </summary>
	[Serializable]
	public class P_Club_Member_MenuPermission_Check_REQ : tortenia.pk_encoder
	{
		public P_Club_Member_MenuPermission_Check_REQ(){
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Member_MenuPermission_Check_REQ);
			// Starts as an empty string rather than null, so a freshly built packet already holds
			// a string name.
			menu_name = "";
		}
		
		public override bool WriteContent (System.Collections.ArrayList _Array)
		{
			if (!tortenia.pk_encoder.write_int (_Array, club_no)) return false;
			if (!tortenia.pk_encoder.write_string (_Array, menu_name)) return false;
			return true;
		}
		
		/// <summary>
		/// Reads in the same order WriteContent writes. Each read_* call moves index past the bytes
		/// it consumed.
		/// </summary>
		public override bool ReadContent (byte[] bytes, ref int index)
		{
			if (!tortenia.pk_encoder.read_int (ref club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_string (ref menu_name, bytes, ref index)) return false;
			// Rejects the packet if the index has moved past the end of the buffer. Trailing
			// unread bytes still give true.
			if (bytes.Length < index) return false;
			return true;
		}
		
		public int club_no;
		public string menu_name;
		/// <summary>
		/// True only when both club_no and menu_name match. Strings are compared by value through
		/// the string != operator. A null other gives false.
		/// </summary>
		public bool MatchesMenuRequest(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same branches as MatchesMenuRequest: true only when both fields are equal.
		/// </summary>
		public bool IsSameRequest(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true when club_no differs, or when both fields are equal. It returns false only
		/// for a null other, or for the same club with a different menu_name, e.g. club 3 with "a"
		/// against club 3 with "b".
		/// </summary>
		public bool DiffersFromRequest(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only when club_no differs. menu_name cannot change the result, because both
		/// remaining paths return false.
		/// </summary>
		public bool IsClubDifferent(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, or for the same club with a different menu_name. A differing
		/// club_no returns false before menu_name is looked at.
		/// </summary>
		public bool IsNullOrChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same as IsNullOrChanged except that a null other gives false: true only for the same
		/// club with a different menu_name.
		/// </summary>
		public bool IsMenuChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Branch for branch identical to IsNullOrChanged.
		/// </summary>
		public bool IsNullOrMenuChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// False only when club_no matches and menu_name differs. A null other, a different club,
		/// or a full match all give true.
		/// </summary>
		public bool IsNullOrSameClub(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same outcome table as DiffersFromRequest: false for null, or for the same club with a
		/// different menu_name; true otherwise.
		/// </summary>
		public bool IsSameMenuName(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Every path returns false, whatever the field values or a null other.
		/// </summary>
		public bool IsSameClubOnly(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True exactly when club_no matches, because both menu_name outcomes return true. A null
		/// other gives false.
		/// </summary>
		public bool IsMenuNameEquivalent(ref ClubPackets3.P_Club_Member_MenuPermission_Check_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Response echoing the club and menu name together with an error code, written and read in the
	/// order err_cd, club_no, menu_name.
	/// </summary>
	[Serializable]
	public class P_Club_Member_MenuPermission_Check_RES : tortenia.pk_encoder
	{
		public P_Club_Member_MenuPermission_Check_RES(){
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Member_MenuPermission_Check_RES);
			menu_name = "";
		}
		
		/// <summary>
		/// err_cd is cast to int for the wire, matching the read_int in ReadContent.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList _Array)
		{
			if (!tortenia.pk_encoder.write_int (_Array, (int)err_cd)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, club_no)) return false;
			if (!tortenia.pk_encoder.write_string (_Array, menu_name)) return false;
			return true;
		}
		
		public override bool ReadContent (byte[] bytes, ref int index)
		{
			if (!tortenia.pk_encoder.read_int (ref err_cd, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_string (ref menu_name, bytes, ref index)) return false;
			// Same overrun guard as the request: an index past the buffer end fails the read.
			if (bytes.Length < index) return false;
			return true;
		}
		
		public ErrorCode2 err_cd;
		public int club_no;
		public string menu_name;
		/// <summary>
		/// Returns true only when err_cd and club_no both match and menu_name differs. A differing
		/// err_cd or club_no returns false first.
		/// </summary>
		public bool HasDifferentErrorCode(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, or when err_cd matches and club_no or menu_name differs. A
		/// differing err_cd gives false.
		/// </summary>
		public bool IsNullOrErrorChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True only when err_cd matches and club_no differs. menu_name cannot make it true.
		/// </summary>
		public bool IsSameErrorAndClub(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, or for the same err_cd and club_no with a different menu_name.
		/// </summary>
		public bool IsNullOrSameError(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when err_cd or club_no differs. menu_name does not affect the result, since both of
		/// its outcomes return false.
		/// </summary>
		public bool IsErrorOrClubDiffers(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Full equality over all three fields. A null other gives false.
		/// </summary>
		public bool IsFullyEqual(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True if any of the three fields differs. A null other or identical packets give false.
		/// </summary>
		public bool IsAllChangedFlag(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when err_cd differs, or when err_cd and club_no match and menu_name differs.
		/// Example: the same error, club 1 against 2 gives false.
		/// </summary>
		public bool IsClubChangedOnly(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Like IsFullyEqual, except that a null other counts as equal.
		/// </summary>
		public bool IsNullOrFullyEqual(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Like IsAllChangedFlag, except that a null other gives true.
		/// </summary>
		public bool IsNullOrAllChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same outcome table as HasDifferentErrorCode: true only for a matching error and club
		/// with a different menu_name.
		/// </summary>
		public bool IsErrorOrClubChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (menu_name != other.menu_name)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, or when err_cd matches and club_no differs. A differing menu_name
		/// alone gives false.
		/// </summary>
		public bool IsNullOrErrorDiffers(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// Same outcome as IsErrorOrClubDiffers: true when err_cd or club_no differs, regardless of
		/// menu_name.
		/// </summary>
		public bool IsErrorAndClubChanged(ref ClubPackets3.P_Club_Member_MenuPermission_Check_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (menu_name != other.menu_name)
			{
				return false;
			}
			return false;
		}
	}
	
	/// <summary>
	/// Pretest request naming the sending club, the target user and club, and a tour number.
	/// </summary>
	[Serializable]
	public class P_Club_Member_Detail_Send_Ticket_Pretest_REQ : tortenia.pk_encoder
	{
		public P_Club_Member_Detail_Send_Ticket_Pretest_REQ(){
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Member_Detail_Send_Ticket_Pretest_REQ);
		}
		
		/// <summary>
		/// Wire order is club_no, then targ_user_no as a long, then targ_club_no and tour_no. The
		/// response repeats this block after err_cd.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList _Array)
		{
			if (!tortenia.pk_encoder.write_int (_Array, club_no)) return false;
			if (!tortenia.pk_encoder.write_long (_Array, targ_user_no)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, targ_club_no)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, tour_no)) return false;
			return true;
		}
		
		public override bool ReadContent (byte[] bytes, ref int index)
		{
			if (!tortenia.pk_encoder.read_int (ref club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_long (ref targ_user_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref targ_club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref tour_no, bytes, ref index)) return false;
			// Guards against an index that has run past the buffer end.
			if (bytes.Length < index) return false;
			return true;
		}
		
		public int club_no;
		public long targ_user_no;
		public int targ_club_no;
		public int tour_no;
		/// <summary>
		/// True only when club_no differs. Differences in the later fields all return false.
		/// </summary>
		public bool IsClubChangedForTicket(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// False only when club_no matches and either targ_user_no differs, or the user and target
		/// club match while tour_no differs. A null other gives true.
		/// </summary>
		public bool IsTargetDiffers(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True when club_no matches and any of targ_user_no, targ_club_no or tour_no differs. A
		/// null other or a different club gives false.
		/// </summary>
		public bool IsNullOrClubDiffers(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return true;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True only when club_no and targ_user_no match and targ_club_no differs.
		/// </summary>
		public bool IsTargetClubDiffers(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, for the same club with a different targ_user_no, or for a full
		/// match. It is false when club_no differs or when only targ_club_no or tour_no differs.
		/// </summary>
		public bool IsNullOrTargetDiffers(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return true;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True for a null other, or when club_no and targ_user_no match and targ_club_no or
		/// tour_no differs.
		/// </summary>
		public bool IsNullOrTourChanged(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True when club_no, targ_user_no and targ_club_no all match. Both tour_no outcomes return
		/// true.
		/// </summary>
		public bool IsTourMatched(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Full equality over all four fields. A null other gives false.
		/// </summary>
		public bool IsFullTicketMatch(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Pretest result: the request block preceded by an error code and followed by a tour list and
	/// a selected-member record.
	/// </summary>
	[Serializable]
	public class P_Club_Member_Detail_Send_Ticket_Pretest_RES : tortenia.pk_encoder
	{
		public P_Club_Member_Detail_Send_Ticket_Pretest_RES(){
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Member_Detail_Send_Ticket_Pretest_RES);
			// Both members are allocated here because ReadContent calls sel_member.ReadContent on
			// the existing instance. A null sel_member would throw there.
			tour_info = new List< ClubPackets.P_Club_Ticket_Tour_Info>();
			sel_member = new ClubPackets._s_club_member_sel();
		}
		
		/// <summary>
		/// Decodes err_cd, the four request fields, the tour list, and then the member record,
		/// which advances the same index. The order must match WriteContent below.
		/// </summary>
		public override bool ReadContent (byte[] bytes, ref int index)
		{
			if (!tortenia.pk_encoder.read_int (ref err_cd, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_long (ref targ_user_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref targ_club_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_int (ref tour_no, bytes, ref index)) return false;
			if (!tortenia.pk_encoder.read_list (ref tour_info, bytes, ref index)) return false;
			if (!sel_member.ReadContent(bytes, ref index)) return false;
			if (bytes.Length < index) return false;
			return true;
		}
		
		public override bool WriteContent (System.Collections.ArrayList _Array)
		{
			if (!tortenia.pk_encoder.write_int (_Array, (int)err_cd)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, club_no)) return false;
			if (!tortenia.pk_encoder.write_long (_Array, targ_user_no)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, targ_club_no)) return false;
			if (!tortenia.pk_encoder.write_int (_Array, tour_no)) return false;
			// The list is handed whole to write_list. Element encoding is left to that helper and
			// to the element type.
			if (!tortenia.pk_encoder.write_list (_Array, tour_info)) return false;
			// The member record appends its own fields to the same array after the list, which is
			// why the reader handles it last.
			if (!sel_member.WriteContent(_Array)) return false;
			return true;
		}
		
		public ErrorCode2 err_cd;
		public int club_no;
		public long targ_user_no;
		public int targ_club_no;
		public int tour_no;
		public List< ClubPackets.P_Club_Ticket_Tour_Info> tour_info;
		public ClubPackets._s_club_member_sel sel_member;
		/// <summary>
		/// True only for a null other or a differing err_cd. Every later branch, including the
		/// selection comparison, returns false.
		/// </summary>
		public bool IsNullOrTicketChanged(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.SelectionCompareUserDeep(ref other.sel_member, nested))
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for a null other, a differing err_cd, or the same club with a different
		/// targ_user_no. When the first five fields match, it returns true only if
		/// SelectionCompareUserTail returns false.
		/// </summary>
		public bool IsNullOrClubChangedTicket(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return true;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.SelectionCompareUserTail(ref other.sel_member, nested))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// False only when err_cd and club_no match and one of targ_user_no, targ_club_no or
		/// tour_no differs. Once all five match, SelectionCompareUserOrdered is still called, but
		/// both outcomes return true.
		/// </summary>
		public bool IsNullOrTargetChanged(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.SelectionCompareUserOrdered(ref other.sel_member, nested))
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Requires all five scalar fields to match and SelectionFullEquality to succeed; nested is
		/// passed through to it. tour_info is not compared.
		/// </summary>
		public bool IsFullTicketResultMatch(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.SelectionFullEquality(ref other.sel_member, nested))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only when err_cd differs. SelectionCompareUserTail runs when the first five fields
		/// match, but its result does not change the false return.
		/// </summary>
		public bool IsErrorTicketChanged(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return false;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.SelectionCompareUserTail(ref other.sel_member, nested))
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True only when err_cd matches and club_no, targ_user_no or targ_club_no differs. A null
		/// other, a tour_no difference, or any IsUserDifferent result gives false.
		/// </summary>
		public bool IsNullOrClubTourChanged(ref ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_RES other, bool nested = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (targ_user_no != other.targ_user_no)
			{
				return true;
			}
			if (targ_club_no != other.targ_club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (!sel_member.IsUserDifferent(ref other.sel_member, nested))
			{
				return false;
			}
			return false;
		}
	}
	
	[Serializable]
	public partial class P_Club_Member_Detail_Send_Ticket_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Same first four fields and types as the pretest request, followed by two long voucher
		/// values.
		/// </summary>
		public int club_no;
		public long targ_user_no;
		public int targ_club_no;
		public int tour_no;
		public long voucher_chips;
		public long voucher_exp_dt;
	}

}
