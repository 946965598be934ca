/*
 * Packet classes for a paged club game-list exchange and for creating a club ring game, all
 * derived from tortenia.pk_encoder. Each constructor sets the packet kind (Req, Res or Info) and
 * passes its packet identifier to set. WriteContent appends the fields to an ArrayList in a fixed
 * order, and ReadContent pulls them from a byte buffer in that same order through a shared offset,
 * so both lists must change together. Each class also has methods that compare its scalar fields,
 * one by one, with another instance passed by ref.
 */
using System;

public partial class ClubPackets3
{
	public partial class P_Club_Game_List_Start_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Compares err_cd, club_no, union_no, s_idx, page_size, gametype, view_uid and the two
		/// list flags in that order, and returns at the first field that differs; fields that are
		/// equal fall through to the next check.
		/// </summary>
		public bool IsChangedFrom(ref P_Club_Game_List_Start_RES other, bool deep = false)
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
			if (union_no != other.union_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (gametype != other.gametype)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return false;
			}
			if (is_req_rg_blind_list != other.is_req_rg_blind_list)
			{
				return false;
			}
			return true;
		}

		public bool IsUnchangedFrom(ref P_Club_Game_List_Start_RES other, bool deep = false)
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
			if (union_no != other.union_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (gametype != other.gametype)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return false;
			}
			return is_req_rg_blind_list != other.is_req_rg_blind_list && false;
		}

		/// <summary>
		/// Checks the same fields in the same order as the two methods above, but a null other
		/// yields true here rather than false.
		/// </summary>
		public bool DiffersFrom(ref P_Club_Game_List_Start_RES other, bool deep = false)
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
			if (union_no != other.union_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return true;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (gametype != other.gametype)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return true;
			}
			if (is_req_rg_blind_list != other.is_req_rg_blind_list)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_Club_Game_List_Update_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Status code; WriteContent casts it to int, so it takes four bytes of wire space like the
		/// plain int fields.
		/// </summary>
		public ErrorCode2 err_cd;

		public int view_uid;

		public int club_no;

		public int s_idx;

		/// <summary>
		/// Travels next to s_idx and the datas page. ReadContent only copies it from the sender and
		/// never checks it against datas.Count.
		/// </summary>
		public int total_cnt;

		public bool is_view_none;

		public bool is_reg_view_list;

		/// <summary>
		/// The page entries, serialized last, after all scalar fields. The constructor starts it as
		/// an empty list.
		/// </summary>
		public System.Collections.Generic.List<ClubPackets._s_club_game_data> datas;

		/// <summary>
		/// Checks err_cd, view_uid, club_no, s_idx, total_cnt and both flags in order and returns
		/// at the first difference. datas is never compared, and deep is not used.
		/// </summary>
		public bool MatchesPageState(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (is_view_none != other.is_view_none)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Field order must mirror WriteContent exactly: five ints, two bools, then the list. Any
		/// failed read stops at once and returns false; offset may already have moved past the
		/// fields that were read.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref view_uid, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref s_idx, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref total_cnt, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref is_view_none, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref is_reg_view_list, buffer, ref offset))
			{
				return false;
			}
			if (!read_list(ref datas, buffer, ref offset))
			{
				return false;
			}
			// Last bounds check: the reads must not have left offset past the end of the buffer.
			// Example: if the reads end at offset 40 in a 40-byte buffer, 40 >= 40 passes; an
			// offset of 41 fails.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Walks the same seven scalar fields in order and returns as soon as one differs. A null
		/// other yields false.
		/// </summary>
		public bool HasChangedPage(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (is_view_none != other.is_view_none)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when all seven scalar fields are equal; null yields false. The datas
		/// list is not compared, so two packets holding different pages still match. deep is
		/// ignored.
		/// </summary>
		public bool IsIdenticalTo(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (is_view_none != other.is_view_none)
			{
				return false;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares the scalar fields in declaration order and returns at the first mismatch; datas
		/// is not examined.
		/// </summary>
		public bool HasChangedTotals(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (is_view_none != other.is_view_none)
			{
				return false;
			}
			return is_reg_view_list == other.is_reg_view_list || true;
		}

		public bool HasSameHeader(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (is_view_none != other.is_view_none)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes err_cd as an int, then view_uid, club_no, s_idx, total_cnt, the two bools and
		/// finally datas. The first writer that fails returns false, and items already appended
		/// stay in output.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!write_int(output, view_uid))
			{
				return false;
			}
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, s_idx))
			{
				return false;
			}
			if (!write_int(output, total_cnt))
			{
				return false;
			}
			if (!write_bool(output, is_view_none))
			{
				return false;
			}
			if (!write_bool(output, is_reg_view_list))
			{
				return false;
			}
			if (!write_list(output, datas))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Field-by-field walk over the seven scalar fields with an early return at the first
		/// difference; null other yields false.
		/// </summary>
		public bool IsFullyChanged(ref P_Club_Game_List_Update_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return true;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (is_view_none != other.is_view_none)
			{
				return true;
			}
			if (is_reg_view_list != other.is_reg_view_list)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Info packets have no Req/Res pairing. datas starts as an empty list rather than null, so
		/// a new packet has a list ready to fill and write.
		/// </summary>
		public P_Club_Game_List_Update_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(Club_Game_List_Update_INFO);
			datas = new System.Collections.Generic.List<ClubPackets._s_club_game_data>();
		}
	}

	[Serializable]
	public class P_Club_Game_List_End_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Wire order is club_no, then view_uid, in both WriteContent and ReadContent.
		/// </summary>
		public int club_no;

		public int view_uid;

		/// <summary>
		/// The comparison methods in this class all look at club_no first and then view_uid. Only
		/// the first field that differs decides the result; deep is never read.
		/// </summary>
		public bool IsSameClub(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		public bool IsClubMatch(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		public bool IsViewChanged(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends club_no, then view_uid. False from either write stops serialization.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, view_uid))
			{
				return false;
			}
			return true;
		}

		public bool IsViewDiffering(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks this as a request and passes its identifier to set. There is no reference field to
		/// allocate, so the two ints start at zero.
		/// </summary>
		public P_Club_Game_List_End_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Game_List_End_REQ);
		}

		public bool IsEntirelyDifferent(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		public bool IsClubChanged(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			return view_uid != other.view_uid && false;
		}

		public bool IsViewMismatch(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsClubOnlyMatch(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid != other.view_uid && false;
		}

		/// <summary>
		/// True only when both club_no and view_uid match; null yields false.
		/// </summary>
		public bool IsIdenticalTo(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsSameView(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		public bool HasSameClubOnly(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		public bool IsUnchangedFrom(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Reads the two ints in the order WriteContent writes them, then checks that offset has
		/// not run past the buffer length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref view_uid, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public bool HasChangedView(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsChangedFrom(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Same test as IsIdenticalTo: both fields must be equal, and a null other is treated as no
		/// match.
		/// </summary>
		public bool MatchesExactly(ref P_Club_Game_List_End_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Club_Game_List_End_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Status code first on the wire, written through an int cast.
		/// </summary>
		public ErrorCode2 err_cd;

		public int club_no;

		public int view_uid;

		/// <summary>
		/// The comparison methods below check err_cd, then club_no, then view_uid, and return at
		/// the first field that differs. deep is unused in all of them.
		/// </summary>
		public bool IsStatusChanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Mirrors WriteContent: err_cd, club_no, view_uid. Any failed read returns false before
		/// the bounds check.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref view_uid, buffer, ref offset))
			{
				return false;
			}
			// Accepts when offset has reached the buffer length exactly or stopped short of it.
			// Any trailing bytes are left unread rather than rejected.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Three int writes in fixed order. The cast on err_cd lets the enum go through the int
		/// writer.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, view_uid))
			{
				return false;
			}
			return true;
		}

		public bool IsStatusUnchanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Strict equality: null yields false, and every one of the three fields must match for
		/// true.
		/// </summary>
		public bool IsStatusIdentical(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool HasStatusChanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid == other.view_uid || true;
		}

		public bool HasClubChanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsClubDiffering(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsClubSame(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid != other.view_uid && false;
		}

		public bool IsStatusSame(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid == other.view_uid || true;
		}

		public bool IsViewSame(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsViewMatchingPair(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid == other.view_uid || true;
		}

		public bool HasViewChange(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid != other.view_uid && false;
		}

		public bool IsAllChanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		public bool IsClubStatusDiffer(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid != other.view_uid && false;
		}

		public bool IsPartialMatch(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid != other.view_uid && false;
		}

		public bool IsClubOnlyChanged(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		public bool IsStatusMismatch(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a response and passes its identifier to set; err_cd starts at the
		/// enum's default.
		/// </summary>
		public P_Club_Game_List_End_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Game_List_End_RES);
		}

		public bool IsStatusDiffering(ref P_Club_Game_List_End_RES other, bool deep = false)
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
			return view_uid != other.view_uid && false;
		}
	}

	[Serializable]
	public class P_Club_Ring_Create_Game_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Ring-game option block. Serialization and comparison are delegated to this object's own
		/// ReadContent, WriteContent and IsSameAs, so it must be non-null before either is called.
		/// </summary>
		public ClubPackets._s_club_ringgame_option data;

		/// <summary>
		/// The whole payload is the option block. It reads from the shared offset, so after the
		/// call offset points just past the block's bytes.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!data.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The option comparisons forward deep to data.IsSameAs, so that flag controls how far the
		/// nested comparison goes.
		/// </summary>
		public bool IsOptionDiffering(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			return !data.IsSameAs(ref other.data, deep) && false;
		}

		public bool IsOptionMismatch(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			return !data.IsSameAs(ref other.data, deep) && false;
		}

		public bool IsOptionPresent(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			return data.IsSameAs(ref other.data, deep) || true;
		}

		public bool MatchesOption(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			return data.IsSameAs(ref other.data, deep) || true;
		}

		/// <summary>
		/// True when other is null or when data.IsSameAs reports a difference; false only when the
		/// option blocks compare the same.
		/// </summary>
		public bool HasOptionChange(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!data.IsSameAs(ref other.data, deep))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Serializes only the option block. Its result is passed straight through.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!data.WriteContent(output))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Inverse of HasOptionChange for non-null input: true only when data.IsSameAs reports the
		/// blocks the same. A null other yields false.
		/// </summary>
		public bool IsOptionIdentical(ref P_Club_Ring_Create_Game_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!data.IsSameAs(ref other.data, deep))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// data is allocated here because ReadContent and WriteContent call into it directly and do
		/// no null check of their own.
		/// </summary>
		public P_Club_Ring_Create_Game_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Ring_Create_Game_REQ);
			data = new ClubPackets._s_club_ringgame_option();
		}
	}

	[Serializable]
	public partial class P_Club_Ring_Create_Game_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result status for the create request. This class shows no ReadContent or WriteContent of
		/// its own.
		/// </summary>
		public ErrorCode2 err_cd;

		/// <summary>
		/// Compared together with err_cd by every comparison method in this class; deep is never
		/// read.
		/// </summary>
		public int option_no;

		public bool IsResultDiffering(ref P_Club_Ring_Create_Game_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (option_no != other.option_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when err_cd and option_no both match; null yields false.
		/// </summary>
		public bool IsResultIdentical(ref P_Club_Ring_Create_Game_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (option_no != other.option_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when either field differs, false when both match. A null other yields false here,
		/// so callers can't use this result to spot a missing packet.
		/// </summary>
		public bool HasResultChange(ref P_Club_Ring_Create_Game_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (option_no != other.option_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks err_cd first and option_no second; the err_cd check alone can end the method.
		/// </summary>
		public bool IsResultPresent(ref P_Club_Ring_Create_Game_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			return option_no == other.option_no || true;
		}

		public bool MatchesResult(ref P_Club_Ring_Create_Game_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return option_no == other.option_no || true;
		}

		/// <summary>
		/// Response kind plus identifier; both fields start at their defaults until they are
		/// assigned.
		/// </summary>
		public P_Club_Ring_Create_Game_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Ring_Create_Game_RES);
		}
	}
}
