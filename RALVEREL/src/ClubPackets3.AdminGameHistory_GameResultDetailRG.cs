/*
 * Encodes and decodes the bodies of several club packets: an admin game-history response, and the
 * RG and TG result-detail requests and responses. WriteContent appends the fields to an ArrayList
 * in a fixed order. ReadContent reads them back from a byte array in that same order, advancing a
 * shared seek offset and stopping at the first read that fails. The comparison methods take
 * another packet of the same type by ref and check the scalar fields in wire order. Each returns
 * at the first mismatch, with an answer fixed for that method and that field. None of them looks
 * at the trailing list of rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Admin_Game_History_RES : pk_encoder
    {
        /// <summary>
        /// Null r gives true. An err_cd or club_no mismatch gives false, and a game_ty, s_idx or
        /// page_size mismatch gives true. A total_cnt mismatch gives false. Otherwise the result is
        /// false, because the trailing "&amp;&amp; false" makes time_zone_minute irrelevant.
        /// </summary>
        public bool ChangedSinceTotalCount(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return false;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return false;
            return time_zone_minute != r.time_zone_minute && false;
        }

        /// <summary>
        /// Null r gives false. A mismatch in err_cd, club_no, game_ty or s_idx gives true, and a
        /// mismatch in page_size or total_cnt gives false. Two identical packets return true,
        /// because the final "|| true" ignores time_zone_minute.
        /// </summary>
        public bool ChangedSinceZoneMinute(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            return time_zone_minute == r.time_zone_minute || true;
        }

        /// <summary>
        /// Null r gives false. A mismatch in err_cd, s_idx or total_cnt gives true. A mismatch in
        /// club_no, game_ty, page_size or time_zone_minute gives false. Identical packets return
        /// true.
        /// </summary>
        public bool MatchesPageAndZone(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return true;
            if (time_zone_minute != r.time_zone_minute) return false;
            return true;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd or club_no, gives true. The first mismatch from game_ty
        /// through time_zone_minute gives false. Identical packets return true.
        /// </summary>
        public bool DiffersAtGameType(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            if (time_zone_minute != r.time_zone_minute) return false;
            return true;
        }

        /// <summary>
        /// Null r or an err_cd mismatch gives true, and a club_no mismatch gives false. Any later
        /// mismatch gives true. Identical packets return false, so equal club_no with a differing
        /// game_ty yields true.
        /// </summary>
        public bool DiffersAtClubNumber(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return true;
            if (time_zone_minute != r.time_zone_minute) return true;
            return false;
        }

        /// <summary>
        /// Null r or the first mismatch among err_cd through page_size gives true, and a total_cnt
        /// mismatch gives false. Otherwise the result is always true, so identical packets also
        /// return true.
        /// </summary>
        public bool DiffersAtTotalCount(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return false;
            return time_zone_minute == r.time_zone_minute || true;
        }

        /// <summary>
        /// Null r or a mismatch in err_cd, club_no, s_idx or time_zone_minute gives true. A
        /// mismatch in game_ty, page_size or total_cnt gives false. Identical packets return false.
        /// </summary>
        public bool DiffersAtPageSize(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            if (time_zone_minute != r.time_zone_minute) return true;
            return false;
        }

        /// <summary>
        /// Plain field-by-field equality over the seven scalars. Null r gives false, and the datas
        /// list is not compared, so two packets with different rows can still match.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            if (time_zone_minute != r.time_zone_minute) return false;
            return true;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, club_no or game_ty, gives false. Every other case
        /// returns true, so only those first three fields decide the result.
        /// </summary>
        public bool MatchesErrorAndClub(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return true;
            return time_zone_minute == r.time_zone_minute || true;
        }

        /// <summary>
        /// Null r gives false. Mismatches in err_cd, game_ty or total_cnt give true, and mismatches
        /// in club_no, s_idx or page_size give false. When all six are equal the result is true
        /// whatever time_zone_minute holds.
        /// </summary>
        public bool DiffersAtClubOrTotal(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return true;
            return time_zone_minute == r.time_zone_minute || true;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, club_no, s_idx, page_size or total_cnt, gives true. A
        /// game_ty mismatch gives false. Otherwise the result is false regardless of
        /// time_zone_minute.
        /// </summary>
        public bool DiffersAtGameTypeOnly(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return true;
            return time_zone_minute != r.time_zone_minute && false;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, game_ty, s_idx or page_size, gives true. A club_no or
        /// total_cnt mismatch gives false. The trailing "&amp;&amp; false" makes the last case
        /// false.
        /// </summary>
        public bool DiffersAtTotalAndZone(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return false;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return false;
            return time_zone_minute != r.time_zone_minute && false;
        }

        /// <summary>
        /// Null r gives false. A mismatch in err_cd, club_no, game_ty, total_cnt or
        /// time_zone_minute gives true, while an s_idx or page_size mismatch gives false. Identical
        /// packets return false.
        /// </summary>
        public bool DiffersAtSessionIndex(ref P_Club_Admin_Game_History_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return true;
            if (club_no != r.club_no) return true;
            if (game_ty != r.game_ty) return true;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return true;
            if (time_zone_minute != r.time_zone_minute) return true;
            return false;
        }

        /// <summary>
        /// Reads the fields in the exact order WriteContent writes them. Each read_* call advances
        /// seek, so reordering either side shifts every later field. A failed read returns false at
        /// once, and fields already read stay overwritten.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int seek)
        {
            if (!read_int<ErrorCode2>(ref err_cd, buffer, ref seek)) return false;
            if (!read_int<int>(ref club_no, buffer, ref seek)) return false;
            if (!read_int<GameCategory2>(ref game_ty, buffer, ref seek)) return false;
            if (!read_int<int>(ref s_idx, buffer, ref seek)) return false;
            if (!read_int<int>(ref page_size, buffer, ref seek)) return false;
            if (!read_int<int>(ref total_cnt, buffer, ref seek)) return false;
            // The zone offset is the only two-byte-method field here. It is read with read_short
            // to match the write_short used on the write side.
            if (!read_short<short>(ref time_zone_minute, buffer, ref seek)) return false;
            // The row list comes last, so its length depends on everything before it being aligned
            // correctly.
            if (!read_list<ClubPackets.P_Admin_Game_Info>(ref datas, buffer, ref seek)) return false;

            // Rejects the packet if seek has moved past the end of the buffer after all reads.
            if (buffer.Length < seek) return false;
            return true;
        }

        /// <summary>
        /// Mirror of ReadContent. Enum fields are cast to int so they go through write_int and come
        /// back via read_int with the enum type argument.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_int(buffer, club_no)) return false;
            if (!write_int(buffer, (int)game_ty)) return false;
            if (!write_int(buffer, s_idx)) return false;
            if (!write_int(buffer, page_size)) return false;
            if (!write_int(buffer, total_cnt)) return false;
            if (!write_short(buffer, time_zone_minute)) return false;
            if (!write_list<ClubPackets.P_Admin_Game_Info>(buffer, datas)) return false;
            return true;
        }
	}

	/// <summary>
	/// Request body for RG result detail, carrying gc_key, game_option_no and the paging pair
	/// s_idx/page_size. It is written and read in that order.
	/// </summary>
	[Serializable]
	public class P_Club_Game_Result_Detail_RG_REQ : pk_encoder
	{
        /// <summary>
        /// Null r or a gc_key mismatch gives false, and a game_option_no mismatch gives true. An
        /// s_idx mismatch gives false. Otherwise the result is always true, so page_size never
        /// changes the outcome.
        /// </summary>
        public bool DiffersInGcKeyOrOption(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return false;
            return page_size == r.page_size || true;
        }

        /// <summary>
        /// Null r, or a mismatch in gc_key, s_idx or page_size, gives true. A game_option_no
        /// mismatch gives false, and identical requests return false.
        /// </summary>
        public bool DiffersAtGcKey(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Same checks and same answers as DiffersAtGcKey, so the two always agree for any input.
        /// </summary>
        public bool DiffersAtOptionNo(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Null r, or a mismatch in gc_key or game_option_no, gives true. An s_idx or page_size
        /// mismatch gives false. Identical requests return true.
        /// </summary>
        public bool DiffersAtPageSize(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            return true;
        }

        /// <summary>
        /// Equality over all four fields, with null r giving false.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            return true;
        }

        /// <summary>
        /// Gives the same result as MatchesAllFields for every input.
        /// </summary>
        public bool MatchesExactly(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            return true;
        }

        /// <summary>
        /// Null r or a gc_key mismatch gives false. Every other case returns true, including
        /// identical requests.
        /// </summary>
        public bool DiffersAtSessionIndex(ref P_Club_Game_Result_Detail_RG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return true;
            return page_size == r.page_size || true;
        }

        /// <summary>
        /// Written and read with the long helpers, ahead of the three int fields.
        /// </summary>
        public long gc_key;
        public int game_option_no;
        public int s_idx;
        public int page_size;

        public P_Club_Game_Result_Detail_RG_REQ()
		{ 
			// Marks the instance as a request before any content is written or read.
			_pk_type = tortenia._e_packet_type.Req; set(Club_Game_Result_Detail_RG_REQ);
        }

        /// <summary>
        /// Field order here must stay identical to ReadContent: gc_key, game_option_no, s_idx,
        /// page_size.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_long(buffer, gc_key)) return false;
            if (!write_int(buffer, game_option_no)) return false;
            if (!write_int(buffer, s_idx)) return false;
            if (!write_int(buffer, page_size)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int seek)
        {
            if (!read_long(ref gc_key, buffer, ref seek)) return false;
            if (!read_int<int>(ref game_option_no, buffer, ref seek)) return false;
            if (!read_int<int>(ref s_idx, buffer, ref seek)) return false;
            if (!read_int<int>(ref page_size, buffer, ref seek)) return false;

            // A seek beyond the buffer length means the reads ran past the received data, so the
            // request is rejected.
            if (buffer.Length < seek) return false;
            return true;
        }
	}

	/// <summary>
	/// Response body for RG result detail. It echoes the request fields, adds err_cd and total_cnt,
	/// and carries a list of result rows.
	/// </summary>
	[Serializable]
	public class P_Club_Game_Result_Detail_RG_RES : pk_encoder
    {
        /// <summary>
        /// Null r or an err_cd mismatch gives false. A mismatch in gc_key, game_option_no or s_idx
        /// gives true, and a page_size or total_cnt mismatch gives false. Identical responses
        /// return true.
        /// </summary>
        public bool DiffersAtErrorCode(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            return true;
        }

        /// <summary>
        /// Null r gives true and an err_cd mismatch gives false. A gc_key or page_size mismatch
        /// gives true, while a game_option_no or s_idx mismatch gives false. The last case is
        /// always false.
        /// </summary>
        public bool DiffersAtGcKeyOrTotal(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return true;
            return total_cnt != r.total_cnt && false;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, game_option_no, s_idx or page_size, gives false. A
        /// gc_key or total_cnt mismatch gives true, and identical responses return false.
        /// </summary>
        public bool DiffersAtTotalCount(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return true;
            return false;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, gc_key or total_cnt, gives false. A mismatch in
        /// game_option_no, s_idx or page_size gives true. Identical responses return true.
        /// </summary>
        public bool DiffersAtGameOption(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return false;
            return true;
        }

        /// <summary>
        /// Null r gives true. A mismatch in err_cd, gc_key, s_idx or page_size gives false, and a
        /// game_option_no mismatch gives true. Otherwise the result is true whatever total_cnt
        /// holds.
        /// </summary>
        public bool DiffersAtDataTotal(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            return total_cnt == r.total_cnt || true;
        }

        /// <summary>
        /// Equality over the six scalars. Null r gives false, and data_list is not compared.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return false;
            return true;
        }

        /// <summary>
        /// Null r, or a mismatch in gc_key, s_idx, page_size or total_cnt, gives true. An err_cd or
        /// game_option_no mismatch gives false, and identical responses return false.
        /// </summary>
        public bool DiffersAtPageSizeOrTotal(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return true;
            if (game_option_no != r.game_option_no) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            if (total_cnt != r.total_cnt) return true;
            return false;
        }

        /// <summary>
        /// Null r, or a mismatch in err_cd, gc_key, s_idx or page_size, gives false. A
        /// game_option_no or total_cnt mismatch gives true, and identical responses return false.
        /// </summary>
        public bool DiffersAtErrorOrKey(ref P_Club_Game_Result_Detail_RG_RES r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (err_cd != r.err_cd) return false;
            if (gc_key != r.gc_key) return false;
            if (game_option_no != r.game_option_no) return true;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            if (total_cnt != r.total_cnt) return true;
            return false;
        }

        public ErrorCode2 err_cd;
        public long gc_key;
        public int game_option_no;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        /// <summary>
        /// Rows returned for the requested page. read_list assigns it through ref, so a read may
        /// replace the list instance.
        /// </summary>
        public List<ClubPackets.P_Game_Result_Ring> data_list;

		public P_Club_Game_Result_Detail_RG_RES()
		{
			_pk_type = tortenia._e_packet_type.Res; set(Club_Game_Result_Detail_RG_RES);
			// Starts as an empty list, so a freshly built response has a list object to fill
			// before WriteContent.
			data_list = new List<ClubPackets.P_Game_Result_Ring>();
		}

        /// <summary>
        /// Writes err_cd as an int, then gc_key as a long, then the four ints and the row list, in
        /// the same order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_long(buffer, gc_key)) return false;
            if (!write_int(buffer, game_option_no)) return false;
            if (!write_int(buffer, s_idx)) return false;
            if (!write_int(buffer, page_size)) return false;
            if (!write_int(buffer, total_cnt)) return false;
            if (!write_list<ClubPackets.P_Game_Result_Ring>(buffer, data_list)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int seek)
        {
            if (!read_int<ErrorCode2>(ref err_cd, buffer, ref seek)) return false;
            if (!read_long(ref gc_key, buffer, ref seek)) return false;
            if (!read_int<int>(ref game_option_no, buffer, ref seek)) return false;
            if (!read_int<int>(ref s_idx, buffer, ref seek)) return false;
            if (!read_int<int>(ref page_size, buffer, ref seek)) return false;
            if (!read_int<int>(ref total_cnt, buffer, ref seek)) return false;
            // The row list is read last, after total_cnt, matching the write order.
            if (!read_list<ClubPackets.P_Game_Result_Ring>(ref data_list, buffer, ref seek)) return false;

            if (buffer.Length < seek) return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_Club_Game_Result_Detail_TG_REQ : pk_encoder
    {
        /// <summary>
        /// Null r gives false. Any field mismatch gives true, and identical requests give false, so
        /// this is an inequality test over the four fields.
        /// </summary>
        public bool DiffersAtPageSize(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return true;
            if (tour_no != r.tour_no) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Null r gives false. A gc_key or page_size mismatch gives true, a tour_no or s_idx
        /// mismatch gives false, and identical requests return false.
        /// </summary>
        public bool DiffersAtTourNo(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return true;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Null r or a gc_key mismatch gives true. Every other case, including a page_size
        /// mismatch, gives false.
        /// </summary>
        public bool DiffersAtTourAndSession(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return true;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return false;
            return page_size != r.page_size && false;
        }

        /// <summary>
        /// Null r gives false. A gc_key or s_idx mismatch gives true, a tour_no mismatch gives
        /// false, and the final case is always false.
        /// </summary>
        public bool DiffersAtSessionIndex(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return true;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return true;
            return page_size != r.page_size && false;
        }

        /// <summary>
        /// Null r gives true. A gc_key or tour_no mismatch gives false, an s_idx or page_size
        /// mismatch gives true, and identical requests return false.
        /// </summary>
        public bool DiffersAtGcKey(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return false;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Equality over gc_key, tour_no, s_idx and page_size, with null r giving false.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return false;
            if (page_size != r.page_size) return false;
            return true;
        }

        /// <summary>
        /// Same checks and answers as DiffersAtPageSize: true exactly when r is non-null and some
        /// field differs.
        /// </summary>
        public bool DiffersAtGcKeyOrPage(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return true;
            if (tour_no != r.tour_no) return true;
            if (s_idx != r.s_idx) return true;
            if (page_size != r.page_size) return true;
            return false;
        }

        /// <summary>
        /// Every field branch returns false and the final "&amp;&amp; false" is false too, so the
        /// result is true only when r is null.
        /// </summary>
        public bool DiffersAtGcKeyAndTour(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return true;
            if (gc_key != r.gc_key) return false;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return false;
            return page_size != r.page_size && false;
        }

        /// <summary>
        /// Null r, or a gc_key or tour_no mismatch, gives false. The result is true only when those
        /// two match and s_idx differs.
        /// </summary>
        public bool MatchesGcKeyTourSession(ref P_Club_Game_Result_Detail_TG_REQ r, bool pIsNotList = false)
        {
            if (object.ReferenceEquals(null, r)) return false;
            if (gc_key != r.gc_key) return false;
            if (tour_no != r.tour_no) return false;
            if (s_idx != r.s_idx) return true;
            return page_size != r.page_size && false;
        }

        /// <summary>
        /// gc_key, tour_no, s_idx and page_size are the four fields every TG request comparison
        /// above walks, in this order.
        /// </summary>
        public long gc_key;
        public int tour_no;
        public int s_idx;
        public int page_size;
    }
}
