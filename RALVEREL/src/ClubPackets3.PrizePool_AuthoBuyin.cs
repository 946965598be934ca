/*
 * Defines wire packets for a paged club prize pool query (request and response) and for buy-in
 * register notices, approve requests and approve responses, each built on tortenia.pk_encoder.
 * WriteContent appends fields to an ArrayList in a fixed order through static write helpers.
 * ReadContent takes the same fields in the same order from a byte array, and every helper moves
 * the shared cursor _pos forward. Each constructor sets the packet kind and passes its packet id
 * to base.set. The comparison methods check fields in declaration order and return at the first
 * mismatch, so what each one returns depends on which field differs first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{

	public partial class P_Club_Prize_Pool_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Every branch returns true, so the result is true whatever other holds, null included.
		/// The field comparisons only pick which return runs.
		/// </summary>
		public bool MatchesPrizePoolKey(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.game_type != other.game_type)return true;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return true;
			return true;
		}
		/// <summary>
		/// The body matches MatchesPrizePoolKey, and every path returns true.
		/// </summary>
		public bool MatchesPrizePoolKeyAlt(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.game_type != other.game_type)return true;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return true;
			return true;
		}
		/// <summary>
		/// The body matches MatchesPrizePoolKey, and every path returns true.
		/// </summary>
		public bool MatchesPrizePoolSize(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.game_type != other.game_type)return true;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return true;
			return true;
		}
		/// <summary>
		/// Returns true only when other is non-null, game_type matches and s_idx differs. For
		/// example, with equal game_type and s_idx 0 against 20 it returns true. If game_type
		/// differs it returns false before s_idx is checked.
		/// </summary>
		public bool DiffersFromPrizePool(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.game_type != other.game_type)return false;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return false;
			return false;
		}
		/// <summary>
		/// Returns true when other is null or game_type differs, and false in every other case. For
		/// example, equal game_type with s_idx 0 against 20 gives false.
		/// </summary>
		public bool DiffersFromPrizePoolByIndex(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.game_type != other.game_type)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			return false;
		}
		/// <summary>
		/// Strict equality on game_type, s_idx and page_size. A null other gives false.
		/// </summary>
		public bool EqualsPrizePool(ref ClubPackets3.P_Club_Prize_Pool_REQ other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.game_type != other.game_type)return false;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			return true;
		}

		/// <summary>
		/// The field order here must match ReadContent, or the receiver reads values into the wrong
		/// fields. The first failed helper stops the write and returns false.
		/// </summary>
		public override bool WriteContent(ArrayList enc)
		{
			if(!tortenia.pk_encoder.write_ushort(enc, (ushort)this.game_type)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.s_idx)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.page_size)) return false;
			return true;
		}

		/// <summary>
		/// Reads fields in the same order WriteContent writes them. On a failed read, fields
		/// already read keep their new values, so the object may hold a mix of old and new data.
		/// </summary>
		public override bool ReadContent(byte[] pe, ref int _pos)
		{
			if (!tortenia.pk_encoder.read_ushort(ref this.game_type, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.s_idx, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.page_size, pe, ref _pos)) return false;
			// Rejects the packet only when the cursor has moved past the end of the array. A
			// cursor equal to pe.Length, or one with bytes still left after it, passes.
			if(pe.Length < _pos)return false;
			return true;
		}

		/// <summary>
		/// Marks the object as a request and registers its packet id with the base encoder before
		/// any read or write.
		/// </summary>
		public P_Club_Prize_Pool_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Prize_Pool_REQ);
		}
	}

	[Serializable]
	public class P_Club_Prize_Pool_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code, sent on the wire as an int through a cast.
		/// </summary>
		public ErrorCode2 err_cd;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// Carried as a plain int alongside the paging fields. It is separate from list, and no
		/// code here checks it against list.Count.
		/// </summary>
		public int total_cnt;
		/// <summary>
		/// Set to an empty list by the constructor, so it is non-null before the first read or
		/// write.
		/// </summary>
		public List<ClubPackets._s_club_prize> list;
		/// <summary>
		/// Returns true only when other is non-null, err_cd matches and s_idx differs. Every other
		/// case gives false, including when all four fields are equal.
		/// </summary>
		public bool DiffersInSessionOrTotal(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return false;
			return false;
		}
		/// <summary>
		/// Returns true when err_cd differs. If err_cd matches and s_idx or page_size differs, it
		/// returns false. Otherwise it returns true only if total_cnt differs. For example, equal
		/// err_cd, s_idx and page_size with total_cnt 10 against 12 gives true. The same totals
		/// with different s_idx values give false.
		/// </summary>
		public bool DiffersInErrorOrTotal(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
		/// <summary>
		/// Reads err_cd, s_idx, page_size and total_cnt, then the list last. This order mirrors
		/// WriteContent, and any change must be made in both methods.
		/// </summary>
		public override bool ReadContent(byte[] pe, ref int _pos)
		{
			if (!tortenia.pk_encoder.read_int(ref this.err_cd, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.s_idx, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.page_size, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.total_cnt, pe, ref _pos)) return false;
			// Fills this.list by reference. How elements are decoded is left to the encoder's
			// read_list.
			if (!tortenia.pk_encoder.read_list(ref this.list, pe, ref _pos)) return false;
			if(pe.Length < _pos)return false;
			return true;
		}

		/// <summary>
		/// Writes the four scalar fields first and the list last, the same layout ReadContent
		/// expects.
		/// </summary>
		public override bool WriteContent(ArrayList enc)
		{
			if(!tortenia.pk_encoder.write_int(enc, (int)this.err_cd)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.s_idx)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.page_size)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.total_cnt)) return false;
			if(!tortenia.pk_encoder.write_list(enc, this.list)) return false;
			return true;
		}
		/// <summary>
		/// Returns true when err_cd differs. With equal err_cd, a differing s_idx gives false.
		/// Otherwise a differing page_size or total_cnt gives true, and all-equal gives false.
		/// </summary>
		public bool DiffersInErrorOrSession(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return true;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
		/// <summary>
		/// A null other or all fields equal gives true. A differing err_cd or total_cnt gives
		/// false. A differing s_idx or page_size gives true, provided err_cd matches.
		/// </summary>
		public bool DiffersInErrorOnly(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return true;
			if(this.total_cnt != other.total_cnt)return false;
			return true;
		}

		/// <summary>
		/// Marks the object as a response, registers its id, then creates the list. The list
		/// therefore exists even if no read ever happens.
		/// </summary>
		public P_Club_Prize_Pool_RES()
		{
			this._pk_type =tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Prize_Pool_RES);
			this.list= new List<ClubPackets._s_club_prize>();
		}
		/// <summary>
		/// A null other or a differing err_cd gives false. Otherwise it returns false only when
		/// s_idx matches and page_size differs. Every later case, including all-equal, gives true.
		/// </summary>
		public bool DiffersInPageOrSession(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return true;
			return true;
		}
		/// <summary>
		/// Returns true for a null other, or when err_cd, s_idx and page_size all match and
		/// total_cnt differs. Otherwise it returns false.
		/// </summary>
		public bool DiffersInTotalOnly(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
		/// <summary>
		/// A null other, a differing err_cd, or all fields equal gives true. If err_cd matches and
		/// any other scalar differs, it returns false.
		/// </summary>
		public bool DiffersExceptError(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return false;
			return true;
		}
		/// <summary>
		/// A null other or a differing err_cd gives true. If err_cd matches, a differing s_idx
		/// gives false and a differing page_size gives true. A difference in total_cnt alone gives
		/// false, and all-equal gives true.
		/// </summary>
		public bool DiffersInPageOrTotal(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return true;
			if(this.total_cnt != other.total_cnt)return false;
			return true;
		}
		/// <summary>
		/// Compares the four scalar fields only. The contents of list are never compared, so two
		/// responses with different entries can still be equal.
		/// </summary>
		public bool EqualsPrizePoolResponse(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return false;
			return true;
		}
		/// <summary>
		/// Returns true when err_cd or s_idx differs. With both equal, a differing page_size gives
		/// false and a differing total_cnt gives true. A null other or all-equal gives false.
		/// </summary>
		public bool DiffersInErrorOrSessionAndPage(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return true;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
		/// <summary>
		/// A null other, a differing err_cd, or, after a matching s_idx, a differing page_size or
		/// total_cnt gives true. A differing s_idx with equal err_cd gives false, and so does
		/// all-equal.
		/// </summary>
		public bool DiffersInErrorOrPage(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return true;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
		/// <summary>
		/// A null other or a differing err_cd gives true. With err_cd matching, a differing s_idx
		/// or page_size gives false. Otherwise the result is true, whether total_cnt differs or
		/// not.
		/// </summary>
		public bool DiffersInSessionOrPage(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return true;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return false;
			if(this.total_cnt != other.total_cnt)return true;
			return true;
		}
		/// <summary>
		/// Returns true only when err_cd and s_idx match and page_size or total_cnt differs. A null
		/// other gives false.
		/// </summary>
		public bool DiffersInPageOrTotalOnly(ref ClubPackets3.P_Club_Prize_Pool_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return false;
			if(this.s_idx != other.s_idx)return false;
			if(this.page_size != other.page_size)return true;
			if(this.total_cnt != other.total_cnt)return true;
			return false;
		}
	}

	[Serializable]
	public class P_Club_Autho_Buyin_Register_INFO : tortenia.pk_encoder
	{
		public int tour_no;
		public int club_no;
		public bool is_remain_req_list;
		/// <summary>
		/// Returns true when other is non-null and tour_no differs, or when all three fields are
		/// equal. A mismatch in only club_no or only is_remain_req_list gives false.
		/// </summary>
		public bool DiffersInTourNumber(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return false;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return true;
		}
		/// <summary>
		/// Returns true only when tour_no matches and club_no or is_remain_req_list differs. A null
		/// other or a differing tour_no gives false.
		/// </summary>
		public bool DiffersInTourOrClub(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
		/// <summary>
		/// Returns false for a null other, or when only is_remain_req_list differs. Any difference
		/// in tour_no or club_no, or full equality, gives true.
		/// </summary>
		public bool DiffersInClubNumber(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return true;
		}
		public bool EqualsRegisterInfo(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return true;
		}
		/// <summary>
		/// Returns true when any of the three fields differs. A null other gives false.
		/// </summary>
		public bool DiffersInAllFields(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
		/// <summary>
		/// Returns true when tour_no matches and club_no differs, or when all fields are equal. A
		/// difference in tour_no, or in is_remain_req_list alone, gives false.
		/// </summary>
		public bool DiffersInTourAndRemain(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return true;
		}

		/// <summary>
		/// Reads two ints and then a bool, the reverse of nothing else: exactly the order
		/// WriteContent uses.
		/// </summary>
		public override bool ReadContent(byte[] pe, ref int _pos)
		{
			if (!tortenia.pk_encoder.read_int(ref this.tour_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.club_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_bool(ref this.is_remain_req_list, pe, ref _pos)) return false;
			if(pe.Length < _pos)return false;
			return true;
		}
		/// <summary>
		/// A null other or a differing tour_no gives true. With tour_no equal, a differing club_no
		/// gives false and a differing is_remain_req_list gives true. All-equal gives false.
		/// </summary>
		public bool DiffersInTourOrRemain(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return false;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
		/// <summary>
		/// Returns true for a null other, or when tour_no matches and club_no differs. Every other
		/// case gives false.
		/// </summary>
		public bool DiffersInClubOnly(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return false;
		}
		/// <summary>
		/// The same decision table as DiffersInTourOrClub: true only when tour_no matches and
		/// club_no or is_remain_req_list differs.
		/// </summary>
		public bool DiffersInClubOrRemain(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}

		/// <summary>
		/// Marks the object as an Info packet rather than a request or response, and registers its
		/// id.
		/// </summary>
		public P_Club_Autho_Buyin_Register_INFO()
		{
			this._pk_type =tortenia._e_packet_type.Info;
			base.set(ClubPackets3.Club_Autho_Buyin_Register_INFO);
		}
		/// <summary>
		/// Returns true when tour_no and club_no both match, whatever is_remain_req_list holds. A
		/// null other or a differing tour_no or club_no gives false.
		/// </summary>
		public bool MatchesRegisterInfoKey(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return true;
		}
		/// <summary>
		/// The same decision table as DiffersInTourOrClub.
		/// </summary>
		public bool DiffersInTourOrClubOnly(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
		/// <summary>
		/// Behaves like DiffersInTourOrClub, except that a null other gives true.
		/// </summary>
		public bool DiffersInTourOrRemainOnly(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
		/// <summary>
		/// The same decision table as DiffersInTourAndRemain: true when tour_no matches and club_no
		/// differs, or when everything is equal.
		/// </summary>
		public bool DiffersInClubOrRemainOnly(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.is_remain_req_list != other.is_remain_req_list)return false;
			return true;
		}

		/// <summary>
		/// Writes tour_no and club_no as ints and the flag as a bool, matching ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList enc)
		{
			if(!tortenia.pk_encoder.write_int(enc, this.tour_no)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.club_no)) return false;
			if(!tortenia.pk_encoder.write_bool(enc, this.is_remain_req_list)) return false;
			return true;
		}
		/// <summary>
		/// Returns true when tour_no differs. With tour_no equal, a differing club_no gives false
		/// and a differing is_remain_req_list gives true. A null other or all-equal gives false.
		/// </summary>
		public bool DiffersInTourOrClubAlt(ref ClubPackets3.P_Club_Autho_Buyin_Register_INFO other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return false;
			if(this.is_remain_req_list != other.is_remain_req_list)return true;
			return false;
		}
	}

	[Serializable]
	public class P_Club_Autho_Buyin_Approve_REQ : tortenia.pk_encoder
	{
		public int tour_no;
		public int club_no;
		public int union_no;
		/// <summary>
		/// The only 64-bit field in these packets. It uses read_long and write_long, and both sides
		/// must keep that width.
		/// </summary>
		public long target_user_no;
		public bool is_approve;
		/// <summary>
		/// Reads tour_no, club_no and union_no as ints, then target_user_no as a long and
		/// is_approve as a bool, in step with WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] pe, ref int _pos)
		{
			if (!tortenia.pk_encoder.read_int(ref this.tour_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.club_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_int(ref this.union_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_long(ref this.target_user_no, pe, ref _pos)) return false;
			if (!tortenia.pk_encoder.read_bool(ref this.is_approve, pe, ref _pos)) return false;
			if(pe.Length < _pos)return false;
			return true;
		}
		/// <summary>
		/// A null other gives true. A differing tour_no or club_no gives true, a differing union_no
		/// gives false, a differing target_user_no gives true and a differing is_approve gives
		/// false. All-equal gives true.
		/// </summary>
		public bool DiffersInTourOrClubOrUnion(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return false;
			return true;
		}
		/// <summary>
		/// Strict equality across all five fields. A null other gives false.
		/// </summary>
		public bool EqualsApproveRequest(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return false;
			return true;
		}
		/// <summary>
		/// Returns false only when tour_no differs, or when tour_no, club_no and union_no match but
		/// target_user_no differs. Every other case, null included, gives true.
		/// </summary>
		public bool DiffersInTourOrTarget(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.union_no != other.union_no)return true;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return true;
			return true;
		}
		/// <summary>
		/// Returns true for a null other or when any of the five fields differs. It returns false
		/// only when all five are equal.
		/// </summary>
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.union_no != other.union_no)return true;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return true;
			return false;
		}
		/// <summary>
		/// Returns true when tour_no, club_no and union_no all match, whatever target_user_no and
		/// is_approve hold. A null other or an early mismatch gives false.
		/// </summary>
		public bool DiffersInTargetOnly(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return true;
			return true;
		}
		/// <summary>
		/// A null other, or a differing tour_no or club_no, gives true. With both equal, a
		/// differing union_no or target_user_no gives false. Otherwise the result is true.
		/// </summary>
		public bool DiffersInUnionOrTarget(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return true;
			return true;
		}
		/// <summary>
		/// Behaves like DiffersInTargetOnly, except that a null other gives true.
		/// </summary>
		public bool DiffersInTargetOnlyAlt(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return true;
			return true;
		}
		/// <summary>
		/// The same decision table as DiffersInAnyField.
		/// </summary>
		public bool DiffersInAllFieldsApprove(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.union_no != other.union_no)return true;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return true;
			return false;
		}

		/// <summary>
		/// Marks the object as a request and registers the approve-request packet id.
		/// </summary>
		public P_Club_Autho_Buyin_Approve_REQ()
		{
			this._pk_type =tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Autho_Buyin_Approve_REQ);
		}
		/// <summary>
		/// Returns true for a null other, a differing tour_no, or all fields equal. With tour_no
		/// matching, a difference in any later field gives false.
		/// </summary>
		public bool DiffersInClubOrUnionOrTarget(ref ClubPackets3.P_Club_Autho_Buyin_Approve_REQ other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return false;
			if(this.union_no != other.union_no)return false;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return false;
			return true;
		}

		/// <summary>
		/// Writes in the order ReadContent reads, with target_user_no as the only long.
		/// </summary>
		public override bool WriteContent(ArrayList enc)
		{
			if(!tortenia.pk_encoder.write_int(enc, this.tour_no)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.club_no)) return false;
			if(!tortenia.pk_encoder.write_int(enc, this.union_no)) return false;
			if(!tortenia.pk_encoder.write_long(enc, this.target_user_no)) return false;
			if(!tortenia.pk_encoder.write_bool(enc, this.is_approve)) return false;
			return true;
		}
	}

	[Serializable]
	public partial class P_Club_Autho_Buyin_Approve_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code. Here it sits before the tour, club and target fields echoed from the
		/// approve flow.
		/// </summary>
		public ErrorCode2 err_cd;
		public int tour_no;
		public int club_no;
		public long target_user_no;
		public bool is_approve;
		public bool is_remain_list;
		/// <summary>
		/// A null other gives true. A differing err_cd or tour_no gives false. Then a differing
		/// club_no, target_user_no or is_approve gives true, while a difference only in
		/// is_remain_list, or full equality, gives false.
		/// </summary>
		public bool DiffersInErrorOrTour(ref ClubPackets3.P_Club_Autho_Buyin_Approve_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return true;
			if(this.target_user_no != other.target_user_no)return true;
			if(this.is_approve != other.is_approve)return true;
			if(this.is_remain_list != other.is_remain_list)return false;
			return false;
		}
		/// <summary>
		/// A null other, or a differing err_cd, tour_no or club_no, gives true. With those three
		/// equal, a differing target_user_no or is_approve gives false. Otherwise the result is
		/// true.
		/// </summary>
		public bool DiffersInTargetOrApprove(ref ClubPackets3.P_Club_Autho_Buyin_Approve_RES other, bool flag = false)
		{
			if(null == other)
				return true;
			if(this.err_cd != other.err_cd)return true;
			if(this.tour_no != other.tour_no)return true;
			if(this.club_no != other.club_no)return true;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return false;
			if(this.is_remain_list != other.is_remain_list)return true;
			return true;
		}
		/// <summary>
		/// Strict equality across all six fields. A null other gives false.
		/// </summary>
		public bool EqualsApproveResponse(ref ClubPackets3.P_Club_Autho_Buyin_Approve_RES other, bool flag = false)
		{
			if(null == other)
				return false;
			if(this.err_cd != other.err_cd)return false;
			if(this.tour_no != other.tour_no)return false;
			if(this.club_no != other.club_no)return false;
			if(this.target_user_no != other.target_user_no)return false;
			if(this.is_approve != other.is_approve)return false;
			if(this.is_remain_list != other.is_remain_list)return false;
			return true;
		}
	}

}
