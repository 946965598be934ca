/*
 * Holds the request and response packets for two paged lookups: game result details keyed by
 * gc_key and tour_no, and an admin gift membership log keyed by club_no and a search string. All
 * four classes derive from tortenia.pk_encoder. Each constructor marks its packet as Req or Res
 * and passes the packet id constant to set. ReadContent reads fields from a byte buffer in a fixed
 * order and stops with false at the first failed read; WriteContent, where present, appends the
 * same fields in the same order. The comparison methods check the other packet for null first,
 * then walk the scalar fields in wire order and return at the first mismatch; what each field's
 * mismatch returns differs by method, and the list fields are never compared.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3{
	public partial class P_Club_Game_Result_Detail_TG_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true when other is null or when gc_key and tour_no both match. The s_idx and
		/// page_size branches return true just as the fall-through does, so those fields never
		/// change the result. Example: same key and tour, s_idx 0 vs 20, gives true; tour_no 2 vs 3
		/// gives false.
		/// </summary>
		public bool MatchesKeyAndTour (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true, and a differing gc_key or tour_no gives false. With both equal,
		/// the result is true when s_idx or page_size differs and false when all four fields match.
		/// Example: same key and tour with page_size 20 vs 50 gives true.
		/// </summary>
		public bool DiffersInPageSize (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// This is strict equality over the four fields. A null other or any single mismatch gives
		/// false.
		/// </summary>
		public bool EqualsRequest (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other, a differing gc_key or a differing tour_no gives true. A differing s_idx
		/// returns false before page_size is reached, so a page_size change counts only when s_idx
		/// matches. Example: s_idx 0 vs 20 with page_size 20 vs 50 gives false.
		/// </summary>
		public bool DiffersInAnyField (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the new instance as a request and registers the Club_Game_Result_Detail_TG_REQ id
		/// through set.
		/// </summary>
		public P_Club_Game_Result_Detail_TG_REQ ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			this.set(ClubPackets3.Club_Game_Result_Detail_TG_REQ);
		}

		/// <summary>
		/// A null other gives true and a differing gc_key gives false. A differing tour_no returns
		/// true at once and skips the paging fields. With tour_no equal, the result is true only if
		/// s_idx and page_size also match.
		/// </summary>
		public bool MatchesGameKey (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}


		/// <summary>
		/// Reads gc_key as a long, then tour_no, s_idx and page_size as ints, and each call
		/// advances offset. The order must match WriteContent, or later fields land in the wrong
		/// member.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{ 
			if (!read_long (ref this.gc_key, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.tour_no, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.s_idx, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.page_size, buffer, ref offset)) {
				return false;
			}			
			// Even when every read has succeeded, an offset that has run past the end of the
			// buffer rejects the packet.
			if (offset <= buffer.Length) {
				return true;
			}
			return false;
		}


		/// <summary>
		/// Appends the long and the three ints in ReadContent's order and returns false at the
		/// first failed write.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_long (output, this.gc_key)) {
				return false;
			}			
			if (!write_int (output, this.tour_no)) {
				return false;
			}			
			if (!write_int (output, this.s_idx)) {
				return false;
			}			
			if (!write_int (output, this.page_size)) {
				return false;
			}			
			return true;
		}

		/// <summary>
		/// A null other or a differing gc_key gives false. With gc_key equal, a differing tour_no
		/// or s_idx gives true. page_size returns false either way, so a packet that differs only
		/// in page_size compares as false.
		/// </summary>
		public bool DiffersInTour (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other gives false, and a differing gc_key or tour_no gives true. With both equal,
		/// a differing s_idx gives false. Every other case, including page_size alone differing,
		/// gives true.
		/// </summary>
		public bool MatchesStartIndex (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// A null other gives false, and a differing gc_key gives true. A tour_no mismatch gives
		/// false, and after that an s_idx mismatch gives true. Everything else, identical packets
		/// included, falls to false.
		/// </summary>
		public bool MatchesTourNo (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other or a gc_key mismatch gives false, a tour_no mismatch gives true and an
		/// s_idx mismatch gives false. Reaching page_size always ends in true, so identical packets
		/// compare as true.
		/// </summary>
		public bool DiffersInStartIndex (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Has the same outcome table as DiffersInStartIndex. gc_key mismatch or null gives false,
		/// tour_no mismatch gives true, s_idx mismatch gives false, and every remaining case gives
		/// true.
		/// </summary>
		public bool MatchesGameKeyAndStart (ref ClubPackets3.P_Club_Game_Result_Detail_TG_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries the request's four lookup fields together with err_cd, total_cnt, multiday_is_stack
	/// and a list of P_Game_Result_Tour entries.
	/// </summary>
	[Serializable]
	public class P_Club_Game_Result_Detail_TG_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd ;
		public long gc_key ;
		public int tour_no ;
		public int s_idx ;
		public int page_size ;
		public int total_cnt ;
		public bool multiday_is_stack ;
		 /// <summary>
		 /// The constructor sets this to an empty list, and ReadContent fills it through read_list
		 /// as the last field on the wire.
		 /// </summary>
		 public List<ClubPackets.P_Game_Result_Tour> data_list ;

		/// <summary>
		/// A null other gives true. A mismatch in err_cd, gc_key, tour_no or s_idx gives false.
		/// After those, a differing page_size or total_cnt gives true, and a lone multiday_is_stack
		/// mismatch gives false. Example: only total_cnt differs (10 vs 12), so the result is true.
		/// </summary>
		public bool MatchesErrorAndKey (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true, and an err_cd or gc_key mismatch gives false. A tour_no, s_idx
		/// or page_size mismatch gives true, a total_cnt mismatch gives false, a multiday_is_stack
		/// mismatch gives true, and identical packets give false.
		/// </summary>
		public bool DiffersInTotalCount (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other gives true and an err_cd mismatch gives false. A gc_key mismatch then gives
		/// true. A tour_no, s_idx or page_size mismatch gives false, total_cnt gives true,
		/// multiday_is_stack gives false, and identical packets give true.
		/// </summary>
		public bool MatchesTourAndCount (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other or an err_cd mismatch gives false. After that the first differing field
		/// decides: gc_key, s_idx or total_cnt give true, while tour_no, page_size or
		/// multiday_is_stack give false. Identical packets give true.
		/// </summary>
		public bool DiffersInGameKey (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when the first five fields all match and total_cnt or
		/// multiday_is_stack differs. A null other, any earlier mismatch, or identical packets give
		/// false.
		/// </summary>
		public bool DiffersInTotalAndStack (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other or a mismatch in err_cd, gc_key, tour_no or s_idx gives false. A page_size
		/// mismatch then gives true without checking total_cnt or multiday_is_stack. Otherwise
		/// those two must match for the result to be true.
		/// </summary>
		public bool MatchesAllButPageSize (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true and an err_cd mismatch gives false. Then the first differing
		/// field decides: gc_key or s_idx give true, while tour_no, page_size, total_cnt or
		/// multiday_is_stack give false. Identical packets give false.
		/// </summary>
		public bool MatchesErrorAndTotal (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Written in the order ReadContent expects. err_cd is cast to int so its width matches the
		/// read_int&lt;ErrorCode2&gt; on the read side.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)this.err_cd)) {
				return false;
			}			
			if (!write_long (output, this.gc_key)) {
				return false;
			}			
			if (!write_int (output, this.tour_no)) {
				return false;
			}			
			if (!write_int (output, this.s_idx)) {
				return false;
			}			
			if (!write_int (output, this.page_size)) {
				return false;
			}			
			if (!write_int (output, this.total_cnt)) {
				return false;
			}			
			if (!write_bool (output, this.multiday_is_stack)) {
				return false;
			}			
			// Written last, after the bool, to match where ReadContent calls read_list. Moving it
			// would misalign the reader.
			if (!write_list<ClubPackets.P_Game_Result_Tour> (output, this.data_list)) {
				return false;
			}			
		
			return true;
		}

		/// <summary>
		/// A null other, an err_cd mismatch or a gc_key mismatch gives true. Then tour_no or
		/// total_cnt mismatches give false, while s_idx, page_size or multiday_is_stack mismatches
		/// give true. Identical packets give true.
		/// </summary>
		public bool DiffersInStackAndCount (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true, and an err_cd, gc_key or tour_no mismatch gives false. A
		/// differing s_idx or page_size gives true, a differing total_cnt or multiday_is_stack
		/// gives false, and identical packets give true.
		/// </summary>
		public bool MatchesExceptStartIndex (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only for a null other. Every mismatch branch and the final return give
		/// false, so any non-null packet compares as false.
		/// </summary>
		public bool DiffersInStack (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other or a mismatch in err_cd, gc_key or tour_no gives false. Then s_idx gives
		/// true, page_size gives false and total_cnt gives true. A multiday_is_stack mismatch or
		/// identical packets give false.
		/// </summary>
		public bool DiffersInStartAndCount (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the fields in exactly WriteContent's order, with err_cd through read_int using the
		/// enum type and data_list last. The first failed read returns false.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{ 
			if (!read_int<ErrorCode2> (ref this.err_cd, buffer, ref offset)) {
				return false;
			}			
			if (!read_long (ref this.gc_key, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.tour_no, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.s_idx, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.page_size, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.total_cnt, buffer, ref offset)) {
				return false;
			}			
			if (!read_bool (ref this.multiday_is_stack, buffer, ref offset)) {
				return false;
			}			
			if (!read_list<ClubPackets.P_Game_Result_Tour> (ref this.data_list, buffer, ref offset)) {
				return false;
			}
			// If offset has moved beyond the buffer after the list read, the packet is rejected.
			if (offset <= buffer.Length) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Compares the seven scalar fields for equality, and a null other or any mismatch gives
		/// false. data_list is skipped, so responses whose entries differ but whose headers match
		/// return true.
		/// </summary>
		public bool EqualsResponse (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true and an err_cd mismatch gives false. Then gc_key, s_idx,
		/// total_cnt or multiday_is_stack give true, while tour_no or page_size give false.
		/// Identical packets give true.
		/// </summary>
		public bool MatchesGameKeyAndPage (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true when err_cd, gc_key and tour_no all match and any of the four later fields
		/// differs. A null other, an early mismatch, or identical packets give false.
		/// </summary>
		public bool DiffersInStartAndPage (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.gc_key != other.gc_key) {
				return false;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the packet as a response, registers its id, and starts data_list as an empty list
		/// instead of null.
		/// </summary>
		public P_Club_Game_Result_Detail_TG_RES ()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			this.set(ClubPackets3.Club_Game_Result_Detail_TG_RES);
			this.data_list = new List<ClubPackets.P_Game_Result_Tour>();
		}

		/// <summary>
		/// A null other gives false. Then err_cd, gc_key, page_size, total_cnt or multiday_is_stack
		/// mismatches give true, while tour_no or s_idx mismatches give false. Identical packets
		/// give false.
		/// </summary>
		public bool DiffersInErrorAndKey (ref ClubPackets3.P_Club_Game_Result_Detail_TG_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return true;
			}
			if (this.gc_key != other.gc_key) {
				return true;
			}
			if (this.tour_no != other.tour_no) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			if (this.total_cnt != other.total_cnt) {
				return true;
			}
			if (this.multiday_is_stack != other.multiday_is_stack) {
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_Club_Admin_Gift_Membership_Log_REQ : tortenia.pk_encoder
	{
		public int club_no ;
		public string search ;
		public int s_idx ;
		public int page_size ;

		/// <summary>
		/// A null other gives true. A differing club_no also gives true and skips the rest. With
		/// club_no equal, the result is true only when search, s_idx and page_size all match.
		/// </summary>
		public bool MatchesClub (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.club_no != other.club_no) {
				return true;
			}
			// search is a string, so != compares contents, and a null string counts as different
			// from an empty one.
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other gives true, and a club_no or search mismatch gives false. Then a differing
		/// s_idx gives true, a differing page_size gives false, and identical packets give true.
		/// </summary>
		public bool DiffersInSearchAndStart (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.club_no != other.club_no) {
				return false;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other gives false. A differing club_no or search gives true. With both equal, an
		/// s_idx or page_size mismatch gives false and identical packets give true.
		/// </summary>
		public bool DiffersInClubAndSearch (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.club_no != other.club_no) {
				return true;
			}
			if (this.search != other.search) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when other is non-null and club_no differs. Every other branch,
		/// identical packets included, gives false.
		/// </summary>
		public bool MatchesExceptPage (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.club_no != other.club_no) {
				return true;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other or a differing club_no gives true. With club_no equal, a search or s_idx
		/// mismatch gives false, a page_size mismatch gives true, and identical packets give false.
		/// </summary>
		public bool DiffersInPage (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.club_no != other.club_no) {
				return true;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads club_no, search as a wide string, s_idx and page_size, in WriteContent's order. It
		/// returns false at the first failed read or when offset ends past the buffer.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{ 
			if (!read_int<int> (ref this.club_no, buffer, ref offset)) {
				return false;
			}			
			if (!read_wstring(ref this.search, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.s_idx, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.page_size, buffer, ref offset)) {
				return false;
			}			
			if (offset <= buffer.Length) {
				return true;
			}
			return false;
		}


		/// <summary>
		/// Writes the same four fields in ReadContent's order, with search going through
		/// write_wstring.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, this.club_no)) {
				return false;
			}			
			if (!write_wstring(output, this.search)) {
				return false;
			}			
			if (!write_int (output, this.s_idx)) {
				return false;
			}			
			if (!write_int (output, this.page_size)) {
				return false;
			}			
			return true;
		}

		/// <summary>
		/// Besides tagging and registering the request, this starts search as an empty string so a
		/// new packet never holds a null search.
		/// </summary>
		public P_Club_Admin_Gift_Membership_Log_REQ ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			this.set(ClubPackets3.Club_Admin_Gift_Membership_Log_REQ);
			this.search = "";
		}

		/// <summary>
		/// Checks the same four fields as EqualsLogRequest, except that a null other gives true
		/// here.
		/// </summary>
		public bool MatchesAllFields (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.club_no != other.club_no) {
				return false;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// This is strict equality: a null other or any mismatch among the four fields gives false.
		/// </summary>
		public bool EqualsLogRequest (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.club_no != other.club_no) {
				return false;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_Club_Admin_Gift_Membership_Log_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd ;
		public int club_no ;
		public string search ;
		public int s_idx ;
		public int page_size ;
		public int total_cnt ;
		/// <summary>
		/// Read with read_short, so on the wire it is narrower than the int fields around it.
		/// </summary>
		public short time_zone_minute ;
		 public List<ClubPackets.P_Gift_Membership_Log> datas ;

		/// <summary>
		/// A null other gives false. Then err_cd, search or s_idx mismatches give true, while
		/// club_no, page_size, total_cnt or time_zone_minute mismatches give false. Identical
		/// packets give true.
		/// </summary>
		public bool DiffersInError (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (this.err_cd != other.err_cd) {
				return true;
			}
			if (this.club_no != other.club_no) {
				return false;
			}
			if (this.search != other.search) {
				return true;
			}
			if (this.s_idx != other.s_idx) {
				return true;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.time_zone_minute != other.time_zone_minute) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Tags the packet as a response, registers its id, and starts search empty and datas as an
		/// empty list.
		/// </summary>
		public P_Club_Admin_Gift_Membership_Log_RES ()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			this.set(ClubPackets3.Club_Admin_Gift_Membership_Log_RES);
			this.search = "";
			this.datas = new List<ClubPackets.P_Gift_Membership_Log>();
		}

		/// <summary>
		/// A null other gives true. With err_cd equal, a differing club_no gives true. Every other
		/// outcome, identical packets included, gives false.
		/// </summary>
		public bool MatchesTimeZone (ref ClubPackets3.P_Club_Admin_Gift_Membership_Log_RES other, bool flag = false)
		{
			if (ReferenceEquals(other, null)) {
				return true;
			}
			if (this.err_cd != other.err_cd) {
				return false;
			}
			if (this.club_no != other.club_no) {
				return true;
			}
			if (this.search != other.search) {
				return false;
			}
			if (this.s_idx != other.s_idx) {
				return false;
			}
			if (this.page_size != other.page_size) {
				return false;
			}
			if (this.total_cnt != other.total_cnt) {
				return false;
			}
			if (this.time_zone_minute != other.time_zone_minute) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads err_cd, club_no, search, s_idx, page_size, total_cnt, the short time_zone_minute
		/// and finally datas, returning false at the first failed read.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{ 
			if (!read_int<ErrorCode2> (ref this.err_cd, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.club_no, buffer, ref offset)) {
				return false;
			}			
			if (!read_wstring(ref this.search, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.s_idx, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.page_size, buffer, ref offset)) {
				return false;
			}			
			if (!read_int<int> (ref this.total_cnt, buffer, ref offset)) {
				return false;
			}			
			if (!read_short<short> (ref this.time_zone_minute, buffer, ref offset)) {
				return false;
			}			
			if (!read_list<ClubPackets.P_Gift_Membership_Log> (ref this.datas, buffer, ref offset)) {
				return false;
			}
			// An offset past the end of the buffer rejects the packet.
			if (offset <= buffer.Length) {
				return true;
			}
			return false;
		}
	}
}
