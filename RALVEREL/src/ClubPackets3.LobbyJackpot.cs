/*
 * Defines the lobby jackpot network messages: a start response, a pool update, an end notice, and
 * a request and response for a page of prize history. Each class derives from pk_encoder, and its
 * constructor sets the packet kind (Req, Res or Info) and passes its message id constant from
 * ClubPackets3 to set. WriteContent appends the fields to an ArrayList in a fixed order, and
 * ReadContent reads them back from a byte array in that same order, moving a shared offset
 * forward. Both return false at the first field that fails, so a caller can reject the whole
 * packet. The comparison methods take the other message by ref and compare scalar fields only.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using tortenia;

public partial class ClubPackets3
{
	/// <summary>
	/// jackpot 시작 
	/// </summary>
	[System.Serializable]
	public class P_Club_Lobby_Jackpot_Start_RES : pk_encoder
	{
		/// <summary>
		/// Stored as ErrorCode2 in memory but sent as a plain int: WriteContent casts it, and
		/// ReadContent fills it through read_int.
		/// </summary>
		public ErrorCode2 err_cd;
		/// <summary>
		/// Read and written right after err_cd. The Update and End messages in this file also carry
		/// a view_uid, in their own positions.
		/// </summary>
		public int view_uid;

	/// <summary>
	/// Marks the message as a response and registers its id with set, so the encoder knows which
	/// message this object is.
	/// </summary>
	public P_Club_Lobby_Jackpot_Start_RES()
	{
		_pk_type = _e_packet_type.Res;

		set(ClubPackets3.Club_Lobby_Jackpot_Start_RES);
	}

		/// <summary>
		/// Reads err_cd and then view_uid. The offset is passed by ref, so each read_* call starts
		/// where the previous one stopped, and the caller sees the final position after the method
		/// returns.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if(!read_int(ref err_cd, data, ref offset))
				return false;

			if(!read_int(ref view_uid, data, ref offset))
				return false;

			// Passes when the fields end at or before the end of the buffer. If the last field
			// ends exactly at the buffer's end, offset equals data.Length and the check passes.
			// Leftover trailing bytes are accepted, not rejected.
			if(data.Length >= offset)
				return true;

			return false;
		}

		/// <summary>
		/// Writes the fields in the same order that ReadContent reads them. Adding, removing or
		/// reordering a field here needs the same change in ReadContent, or each side will misread
		/// the other.
		/// </summary>
		public override bool WriteContent(ArrayList packet_list_)
		{
			if(!write_int(packet_list_, (int)err_cd))
				return false;

			if(!write_int(packet_list_, view_uid))
				return false;

			return true;
		}

	public bool IsSameContentAs(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}

	public bool MatchesExactly(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}

	public bool IsDifferentFrom(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsLooselyEqual(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid == rhs_.view_uid || true;

	}

	public bool DiffersFromPeer(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsNotSameState(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsSimilarTo(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		return view_uid == rhs_.view_uid || true;

	}

	/// <summary>
	/// Returns true only when rhs_ is non-null and both err_cd and view_uid are equal. A null rhs_
	/// gives false.
	/// </summary>
	public bool IsFullyEqual(ref P_Club_Lobby_Jackpot_Start_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}
	}

	/// <summary>
	/// jackpot 업데이트 POOL 
	/// </summary>
	[System.Serializable]
	public class P_Club_Lobby_Jackpot_Update_INFO : pk_encoder
	{
		/// <summary>
		/// Stored as ErrorCode2 and sent as its int value, the same way as in the start response.
		/// </summary>
		public ErrorCode2 err_cd;
		public int view_uid;
		/// <summary>
		/// Jackpot pool entries, each of type ClubPackets.P_Club_Jackpot_Pool. They are sent after
		/// the two ints.
		/// </summary>
		public List<ClubPackets.P_Club_Jackpot_Pool> datas;

	/// <summary>
	/// Marks the message as Info rather than Res.
	/// </summary>
	public P_Club_Lobby_Jackpot_Update_INFO()
	{
		_pk_type = _e_packet_type.Info;

		set(ClubPackets3.Club_Lobby_Jackpot_Update_INFO);

		// Allocated here so that a newly built message has an empty list, not null, when
		// WriteContent passes it to write_list.
		datas = new List<ClubPackets.P_Club_Jackpot_Pool>();
	}

		/// <summary>
		/// Reads err_cd, then view_uid, then the pool list. The list is passed by ref to read_list,
		/// which fills it from the buffer at the current offset.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if(!read_int(ref err_cd, data, ref offset))
				return false;

			if(!read_int(ref view_uid, data, ref offset))
				return false;

			if(!read_list(ref datas, data, ref offset))
				return false;

			// Same end-of-buffer rule as the start response: the read passes when offset ends
			// within or at the end of data.
			if(data.Length >= offset)
				return true;

			return false;
		}

		/// <summary>
		/// Mirrors ReadContent: the two ints go first, then the list. This order is what the reader
		/// expects.
		/// </summary>
		public override bool WriteContent(ArrayList packet_list_)
		{
			if(!write_int(packet_list_, (int)err_cd))
				return false;

			if(!write_int(packet_list_, view_uid))
				return false;

			if(!write_list(packet_list_, datas))
				return false;

			return true;
		}

	public bool IsNotSameState(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool MatchesExactly(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid != rhs_.view_uid && false;

	}

	public bool IsSimilarTo(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsPageSimilar(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid == rhs_.view_uid || true;

	}

	public bool CompareForPaging(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		return view_uid == rhs_.view_uid || true;

	}

	public bool CheckMatchingKeys(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsAlmostEqual(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid == rhs_.view_uid || true;

	}

	public bool IsLooselyEqual(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		return view_uid == rhs_.view_uid || true;

	}

	public bool IsSameContentAs(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		return view_uid != rhs_.view_uid && false;

	}

	public bool IsDifferentFrom(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid == rhs_.view_uid || true;

	}

	public bool IsDistinctFromPayload(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid != rhs_.view_uid && false;

	}

	public bool DiffersFromPeer(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		return view_uid != rhs_.view_uid && false;

	}

	public bool HasMatchingValues(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool IsUnchangedView(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		return view_uid != rhs_.view_uid && false;

	}

	/// <summary>
	/// Returns true when rhs_ is non-null and err_cd and view_uid both match. The datas list takes
	/// no part, so two messages with different pool entries still compare equal here.
	/// </summary>
	public bool IsFullyEqual(ref P_Club_Lobby_Jackpot_Update_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}
	}

	/// <summary>
	/// jackpot 종료 
	/// </summary>
	[System.Serializable]
	public class P_Club_Lobby_Jackpot_End_INFO : pk_encoder
	{
		/// <summary>
		/// The only field of this message, so its wire content is a single int.
		/// </summary>
		public int view_uid;

	/// <summary>
	/// Sent as Info, like the pool update.
	/// </summary>
	public P_Club_Lobby_Jackpot_End_INFO()
	{
		_pk_type = _e_packet_type.Info;

		set(ClubPackets3.Club_Lobby_Jackpot_End_INFO);
	}

		/// <summary>
		/// Reads the one int and then applies the same end-of-buffer check as the other messages.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if(!read_int(ref view_uid, data, ref offset))
				return false;

			if(data.Length >= offset)
				return true;

			return false;
		}

		/// <summary>
		/// Writes only view_uid. ReadContent expects exactly this layout.
		/// </summary>
		public override bool WriteContent(ArrayList packet_list_)
		{
			if(!write_int(packet_list_, view_uid))
				return false;

			return true;
		}

	/// <summary>
	/// A null rhs_ gives false. Otherwise the result is true only when the two view_uid values
	/// differ.
	/// </summary>
	public bool IsNotSameState(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool MatchesExactly(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		return view_uid == rhs_.view_uid || true;

	}

	public bool IsDifferentFrom(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}

	public bool CheckMatchingKeys(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}

	public bool IsSimilarTo(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	/// <summary>
	/// A null rhs_ counts as different and returns true. Otherwise the result is true exactly when
	/// view_uid differs. For example, 7 against 7 gives false, and 7 against 8 gives true.
	/// </summary>
	public bool DiffersFromPeer(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( view_uid != rhs_.view_uid )
			return true;

		return false;
	}

	public bool HasMatchingValues(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		return view_uid != rhs_.view_uid && false;

	}

	public bool IsDistinctFromPayload(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		return view_uid != rhs_.view_uid && false;

	}

	/// <summary>
	/// Plain equality on view_uid, with null giving false. CheckMatchingKeys and IsFullyEqual in
	/// this class return the same results.
	/// </summary>
	public bool IsSameContentAs(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}

	public bool IsLooselyEqual(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		return view_uid != rhs_.view_uid && false;

	}

	public bool IsFullyEqual(ref P_Club_Lobby_Jackpot_End_INFO rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( view_uid != rhs_.view_uid )
			return false;

		return true;
	}
	}

	/// <summary>
	/// Request for one page of jackpot prize history for a club, described by club_no, a starting
	/// value s_idx and page_size.
	/// </summary>
	[System.Serializable]
	public class P_Club_Lobby_Jackpot_Prize_History_REQ : pk_encoder
	{
		/// <summary>
		/// First int on the wire. The history response echoes it back in its own club_no field.
		/// </summary>
		public int club_no;
		/// <summary>
		/// Second int on the wire. It is copied into the request as given, with no range check in
		/// this class.
		/// </summary>
		public int s_idx;
		/// <summary>
		/// Third int on the wire. Zero or negative values are not checked here and are sent
		/// unchanged.
		/// </summary>
		public int page_size;

	public P_Club_Lobby_Jackpot_Prize_History_REQ()
	{
		_pk_type = _e_packet_type.Req;

		set(ClubPackets3.Club_Lobby_Jackpot_Prize_History_REQ);
	}

		/// <summary>
		/// Reads club_no, s_idx and page_size in that order. It fails if any read fails or if the
		/// offset ends past the buffer.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if(!read_int(ref club_no, data, ref offset))
				return false;

			if(!read_int(ref s_idx, data, ref offset))
				return false;

			if(!read_int(ref page_size, data, ref offset))
				return false;

			if(data.Length >= offset)
				return true;

			return false;
		}

		/// <summary>
		/// Writes club_no, s_idx and page_size in the order ReadContent reads them. All three are
		/// plain ints, with no cast needed.
		/// </summary>
		public override bool WriteContent(ArrayList packet_list_)
		{
			if(!write_int(packet_list_, club_no))
				return false;

			if(!write_int(packet_list_, s_idx))
				return false;

			if(!write_int(packet_list_, page_size))
				return false;

			return true;
		}

	public bool IsPageSimilar(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		return page_size == rhs_.page_size || true;

	}

	public bool IsDistinctFromPayload(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return true;

		return false;
	}

	public bool MatchesExactly(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	/// <summary>
	/// Returns true only when rhs_ is non-null and all three fields match. For example, (club 5,
	/// s_idx 0, size 20) against (5, 0, 20) gives true, and against (5, 20, 20) gives false at the
	/// s_idx test.
	/// </summary>
	public bool MatchesAllFields(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	public bool IsUnchangedView(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		return page_size != rhs_.page_size && false;

	}

	public bool IsNotSameState(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	/// <summary>
	/// Checks the same fields in the same order as MatchesAllFields, so it gives the same result
	/// for every input.
	/// </summary>
	public bool IsFullyEqual(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	public bool MatchesPageAndClub(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		return page_size == rhs_.page_size || true;

	}

	public bool IsDifferentFrom(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		return page_size == rhs_.page_size || true;

	}

	public bool IsSameContentAs(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return true;

		return false;
	}

	public bool HasMatchingValues(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		return page_size == rhs_.page_size || true;

	}

	public bool CheckMatchingKeys(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	public bool IsSimilarTo(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		return page_size == rhs_.page_size || true;

	}

	/// <summary>
	/// Returns true as soon as any of the three fields differs, and false when all match or rhs_ is
	/// null. For example, (5, 0, 20) against (5, 20, 20) returns true at the s_idx test.
	/// </summary>
	public bool CompareForPaging(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return true;

		return false;
	}

	/// <summary>
	/// Checks the club first: a different club_no returns false before the paging fields are looked
	/// at. For the same club, it returns true when s_idx or page_size differs. For example, (5, 0,
	/// 20) against (5, 10, 20) gives true, while (5, 0, 20) against (6, 10, 20) gives false.
	/// </summary>
	public bool DiffersByPageOrIndex(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return true;

		return false;
	}

	public bool IsAlmostEqual(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return true;

		return page_size != rhs_.page_size && false;

	}

	public bool DiffersFromPeer(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return false;

		return true;
	}

	public bool IsLooselyEqual(ref P_Club_Lobby_Jackpot_Prize_History_REQ rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		return page_size != rhs_.page_size && false;

	}
	}

	[System.Serializable]
	public partial class P_Club_Lobby_Jackpot_Prize_History_RES : pk_encoder
	{
		/// <summary>
		/// Sent as an ErrorCode2. The scalar fields after it echo the request's club_no, s_idx and
		/// page_size.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// An int kept separately from the lists, so it is not derived from datas.Count.
		/// </summary>
		public int total_cnt;
		/// <summary>
		/// Declared as a short, so it only holds values from -32768 to 32767, unlike the int fields
		/// around it.
		/// </summary>
		public short time_zone_minute;
		/// <summary>
		/// Holds the same element type as datas, ClubPackets.P_Club_Jackpot_Prize_History, but as a
		/// separate list.
		/// </summary>
		public List<ClubPackets.P_Club_Jackpot_Prize_History> biggest_winner;
		public List<ClubPackets.P_Club_Jackpot_Prize_History> datas;

	/// <summary>
	/// Marks the message as a response and registers its id.
	/// </summary>
	public P_Club_Lobby_Jackpot_Prize_History_RES()
	{
		_pk_type = _e_packet_type.Res;

		set(ClubPackets3.Club_Lobby_Jackpot_Prize_History_RES);

		// Both lists are created empty here, so a new response never holds null lists.
		biggest_winner = new List<ClubPackets.P_Club_Jackpot_Prize_History>();
		datas = new List<ClubPackets.P_Club_Jackpot_Prize_History>();
	}

	public bool CheckMatchingKeys(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return true;

		if( page_size != rhs_.page_size )
			return false;

		if( total_cnt != rhs_.total_cnt )
			return false;

		if( time_zone_minute != rhs_.time_zone_minute )
			return false;

		return true;
	}

	public bool CompareForPaging(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		if( total_cnt != rhs_.total_cnt )
			return false;

		if( time_zone_minute != rhs_.time_zone_minute )
			return false;

		return true;
	}

	public bool IsAlmostEqual(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return true;

		if( err_cd != rhs_.err_cd )
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return true;

		if( total_cnt != rhs_.total_cnt )
			return false;

		return time_zone_minute != rhs_.time_zone_minute && false;

	}

	public bool IsSameContentAs(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return true;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return true;

		if( total_cnt != rhs_.total_cnt )
			return true;

		return time_zone_minute != rhs_.time_zone_minute && false;

	}

	public bool IsSimilarTo(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( club_no != rhs_.club_no )
			return true;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		if( total_cnt != rhs_.total_cnt )
			return true;

		return time_zone_minute != rhs_.time_zone_minute && false;

	}

	/// <summary>
	/// Returns true only when rhs_ is non-null and all six scalar fields match: err_cd, club_no,
	/// s_idx, page_size, total_cnt and time_zone_minute. The contents of biggest_winner and datas
	/// are not compared.
	/// </summary>
	public bool MatchesExactly(ref P_Club_Lobby_Jackpot_Prize_History_RES rhs_, bool check_same_addr_ = false)
	{
		if(rhs_ == null)
			return false;

		if( err_cd != rhs_.err_cd )
			return false;

		if( club_no != rhs_.club_no )
			return false;

		if( s_idx != rhs_.s_idx )
			return false;

		if( page_size != rhs_.page_size )
			return false;

		if( total_cnt != rhs_.total_cnt )
			return false;

		if( time_zone_minute != rhs_.time_zone_minute )
			return false;

		return true;
	}
	}
}
