/*
 * Declares, inside the partial ClubPackets3 class, four packet types derived from
 * tortenia.pk_encoder that carry club, union, tour, paging and view fields. Each constructor shown
 * sets a _pk_type and registers a packet constant through base.set. WriteContent appends fields to
 * an ArrayList in one fixed order, and ReadContent consumes that same order from a byte array
 * while advancing a shared offset. Update_INFO is the only type here with both directions shown;
 * its write and read order match and end with its list of game data. The remaining methods compare
 * two packets field by field, and in each one the first checked field that differs decides the
 * answer.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_Satellite_Upcoming_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Marks the packet as a response kind and registers it with the encoder under the
        /// Club_Satellite_Upcoming_Start_RES constant.
        /// </summary>
        public P_Club_Satellite_Upcoming_Start_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            base.set(Club_Satellite_Upcoming_Start_RES);
        }

        /// <summary>
        /// Returns true as soon as any of the eight fields differs, checking err_cd first and
        /// relay_gc_key last. A null other gives false, so false means either that the packets are
        /// equal or that there was nothing to compare. HasChangedFrom and DiffersInScheduleKeys run
        /// the same checks and return the same result for any input.
        /// </summary>
        public bool IsDifferentFrom(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;
            if (relay_gc_key != other.relay_gc_key) return true;

            return false;
        }

        /// <summary>
        /// Returns true only when all eight fields match, and null gives false. Because
        /// IsDifferentFrom also gives false on null, the two are exact opposites only for a
        /// non-null other. MatchesAllFields performs the same test.
        /// </summary>
        public bool IsIdenticalTo(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return true;
        }

        public bool HasChangedFrom(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            return false;
        }

        public bool DiffersInScheduleKeys(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            return false;
        }


        /// <summary>
        /// Appends err_cd as an int through a cast, then club_no, union_no, tour_no, s_idx,
        /// page_size and view_uid as ints, then relay_gc_key as a long. The first failed write
        /// stops the method with false, and nothing that earlier writes added is undone here. Any
        /// reader of this response must consume the fields in this same order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList out_packet)
        {
            if (write_int(out_packet, (int)err_cd) == false) return false;
            if (write_int(out_packet, club_no) == false) return false;
            if (write_int(out_packet, union_no) == false) return false;
            if (write_int(out_packet, tour_no) == false) return false;
            if (write_int(out_packet, s_idx) == false) return false;
            if (write_int(out_packet, page_size) == false) return false;
            if (write_int(out_packet, view_uid) == false) return false;
            if (write_long(out_packet, relay_gc_key) == false) return false;

            return true;
        }


        /// <summary>
        /// Null counts as a difference. A changed err_cd returns false before club_no is looked at.
        /// Otherwise a change in club_no or union_no gives true, and every later field is ignored.
        /// Example: equal err_cd with club_no 5 versus 7 gives true, while err_cd 0 versus 1 gives
        /// false whatever the clubs hold.
        /// </summary>
        public bool DiffersInClubAndUnion(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return false;
        }

        /// <summary>
        /// Null counts as a difference. The result is true only when err_cd, club_no, union_no and
        /// tour_no all match and s_idx then differs, or when s_idx and page_size also match and
        /// view_uid or relay_gc_key differs. A page_size change returns false before view_uid is
        /// reached, so 20 versus 50 with different view_uid values still yields false.
        /// </summary>
        public bool DiffersInSessionFields(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return true;
            if (relay_gc_key != other.relay_gc_key) return true;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. With equal err_cd, a club_no change gives true. Otherwise a
        /// union_no, tour_no or s_idx change gives false, and after those a page_size or view_uid
        /// change gives true. relay_gc_key is never compared, so two packets differing only in it
        /// return false.
        /// </summary>
        public bool DiffersInPagingFields(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. With equal err_cd, true comes from a club_no change, or,
        /// when union_no is equal, from a tour_no or s_idx change. page_size, view_uid and
        /// relay_gc_key never lead to true.
        /// </summary>
        public bool DiffersInViewAndPaging(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            return false;
        }

        public bool MatchesAllFields(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return true;
        }

        /// <summary>
        /// Unlike most neighbouring Differs methods, a null other gives false here. With equal
        /// err_cd, a club_no or union_no change gives true. When tour_no and s_idx also match, a
        /// page_size change gives true, and past an equal view_uid a relay_gc_key change does too.
        /// </summary>
        public bool DiffersInRelayOrSession(ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return true;

            return false;
        }

        /// <summary>
        /// Returns true only when err_cd matches and club_no differs. Null and every other
        /// combination give false, since each later check returns false either way.
        /// </summary>
        public bool DiffersInClubOnly(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return false;
        }

        public bool DiffersInTourAndView(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return true;
        }

        /// <summary>
        /// Null counts as a difference. With err_cd and club_no equal, a union_no change gives
        /// true. Otherwise, with tour_no and s_idx equal, a page_size change gives true. view_uid
        /// and relay_gc_key never produce true.
        /// </summary>
        public bool DiffersInPageAndView(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return false;

            return false;
        }

        /// <summary>
        /// Null gives false. An err_cd or club_no change gives true. Otherwise a union_no change
        /// gives false before tour_no is checked, and a tour_no change gives true. Example: with
        /// equal err_cd and club_no, union 1 versus 2 and tour 3 versus 4 returns false, because
        /// union_no is checked first.
        /// </summary>
        public bool DiffersInErrorAndClub(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. This gives the same answer as DiffersInPagingFields for
        /// every input. With equal err_cd, a club_no change is true, a union_no, tour_no or s_idx
        /// change is false, and then a page_size or view_uid change is true.
        /// </summary>
        public bool DiffersInUnionAndSession(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. A change in err_cd, club_no, union_no or tour_no gives
        /// true, and an s_idx or page_size change then gives false. Past those, only a view_uid
        /// change gives true, and relay_gc_key is not compared.
        /// </summary>
        public bool DiffersInPageSizeAndView(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return true;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. The result is true when any of err_cd, club_no, union_no,
        /// tour_no or s_idx differs. page_size, view_uid and relay_gc_key never give true.
        /// </summary>
        public bool DiffersInPageOrView(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;

            return false;
        }

        /// <summary>
        /// Null counts as a difference. With err_cd and club_no both equal, a change in union_no,
        /// tour_no, s_idx, page_size or view_uid gives true. A change in err_cd or club_no gives
        /// false, and relay_gc_key is not compared.
        /// </summary>
        public bool DiffersInClubAndErrorOnly(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;

            return false;
        }

        /// <summary>
        /// Returns true when the first seven fields all match, whatever relay_gc_key holds, because
        /// both a differing and an equal relay key end in true. Null gives false. Example: two
        /// responses equal except for relay_gc_key 10 versus 11 still match.
        /// </summary>
        public bool MatchesExceptRelayKey(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (relay_gc_key != other.relay_gc_key) return true;

            return true;
        }
    }

    /// <summary>
    /// Carries the same header fields as the start response plus total_cnt and a list of game data,
    /// and both encodes and decodes itself.
    /// </summary>
    [Serializable]
    public class P_Club_Satellite_Upcoming_Update_INFO : tortenia.pk_encoder
    {
        public ErrorCode2
            err_cd;

        public int
            club_no;

        public int
            union_no;

        public int
            tour_no;

        public int
            s_idx;

        public int
            page_size;

        public int
            view_uid;

        /// <summary>
        /// Among the packets here, only this one has this field. It sits between view_uid and
        /// relay_gc_key in the encoded order.
        /// </summary>
        public int
            total_cnt;

        public long
            relay_gc_key;

        /// <summary>
        /// Encoded last through write_list and refilled by read_list. The constructor starts it as
        /// an empty list, so WriteContent on a fresh packet hands write_list an empty list rather
        /// than null.
        /// </summary>
        public List<ClubPackets._s_club_game_data>
            datas;

        /// <summary>
        /// Compares the nine scalar fields and ignores datas, so two packets with different game
        /// lists still match. Null gives false.
        /// </summary>
        public bool MatchesAllFields(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return false;
            if (total_cnt != other.total_cnt) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            return true;
        }

        /// <summary>
        /// Null gives false. With equal err_cd, a club_no or tour_no change gives true, while a
        /// union_no or s_idx change stops with false first. After those, a page_size or view_uid
        /// change gives true. A total_cnt change gives false before relay_gc_key, whose change
        /// gives true.
        /// </summary>
        public bool DiffersInClubAndTour(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return false;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;
            if (total_cnt != other.total_cnt) return false;
            if (relay_gc_key != other.relay_gc_key) return true;

            return false;
        }


        /// <summary>
        /// Null counts as a difference. An err_cd change gives true. After that, in order, a
        /// club_no change gives false, union_no true, tour_no false, s_idx true, page_size false
        /// and view_uid true. A total_cnt change gives false, relay_gc_key is not compared, and
        /// datas is not examined.
        /// </summary>
        public bool DiffersInErrorAndUnion(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return true;
            if (total_cnt != other.total_cnt) return false;
            return false;
        }

        /// <summary>
        /// Marks the packet as an Info kind, registers its packet constant and creates the empty
        /// datas list that ReadContent fills through read_list.
        /// </summary>
        public P_Club_Satellite_Upcoming_Update_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            base.set(Club_Satellite_Upcoming_Update_INFO);
            datas = new List<ClubPackets._s_club_game_data>();
        }

        /// <summary>
        /// Null counts as a difference. An err_cd or union_no change gives true, but a club_no
        /// change checked between them gives false. With tour_no, s_idx and page_size equal, a
        /// view_uid or total_cnt change gives true.
        /// </summary>
        public bool DiffersInTotalCount(
            ref ClubPackets3.P_Club_Satellite_Upcoming_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (view_uid != other.view_uid) return true;
            if (total_cnt != other.total_cnt) return true;

            return false;
        }


        /// <summary>
        /// Writes the ten fields in the order ReadContent below reads them. Inserting or reordering
        /// a write without the matching read shifts every later field on decode. The method stops
        /// with false at the first failed write.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList out_packet)
        {
            if (write_int(out_packet, (int)err_cd) == false) return false;
            if (write_int(out_packet, club_no) == false) return false;
            if (write_int(out_packet, union_no) == false) return false;
            if (write_int(out_packet, tour_no) == false) return false;
            if (write_int(out_packet, s_idx) == false) return false;
            if (write_int(out_packet, page_size) == false) return false;
            if (write_int(out_packet, view_uid) == false) return false;
            if (write_int(out_packet, total_cnt) == false) return false;
            if (write_long(out_packet, relay_gc_key) == false) return false;
            if (write_list<ClubPackets._s_club_game_data>(out_packet, datas) == false) return false;

            return true;
        }

        /// <summary>
        /// Reads the fields in the exact order WriteContent writes them, each call advancing
        /// offset. Any failed read returns false at once, and fields assigned by earlier reads are
        /// not restored.
        /// </summary>
        public override bool ReadContent(byte[] in_byte_array, ref int offset)
        {
            // err_cd is read through the generic int reader typed as ErrorCode2, mirroring the
            // (int) cast on the write side.
            if (read_int<ErrorCode2>(ref err_cd, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref club_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref union_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref tour_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref s_idx, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref page_size, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref view_uid, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref total_cnt, in_byte_array, ref offset) == false) return false;
            if (read_long(ref relay_gc_key, in_byte_array, ref offset) == false) return false;
            if (read_list<ClubPackets._s_club_game_data>(ref datas, in_byte_array, ref offset) == false) return false;

            // A final guard that the cursor did not move past the end of the buffer. Stopping
            // exactly at the end is accepted.
            return offset <= in_byte_array.Length;
        }
    }

    /// <summary>
    /// Carries only view_uid, written and read as a single int.
    /// </summary>
    [Serializable]
    public class P_Club_Satellite_Upcoming_End_INFO : tortenia.pk_encoder
    {
        public int
            view_uid;

        /// <summary>
        /// Tags the packet as Info and registers Club_Satellite_Upcoming_End_INFO. view_uid stays 0
        /// until it is assigned or read.
        /// </summary>
        public P_Club_Satellite_Upcoming_End_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            base.set(Club_Satellite_Upcoming_End_INFO);
        }

        /// <summary>
        /// True only for a non-null other with the same view_uid. MatchesViewUidStrict performs the
        /// identical test.
        /// </summary>
        public bool MatchesViewUid(ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            if (view_uid != other.view_uid) return false;
            return true;
        }

        /// <summary>
        /// Null counts as a difference; otherwise the result is true exactly when view_uid differs.
        /// IsDifferentViewUid behaves the same way.
        /// </summary>
        public bool IsNullOrDifferentView(ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return true;

            if (view_uid != other.view_uid) return true;
            return false;
        }


        public override bool WriteContent(System.Collections.ArrayList out_packet)
        {
            if (write_int(out_packet, view_uid) == false) return false;

            return true;
        }

        /// <summary>
        /// Consumes one int into view_uid and accepts the result only if offset has not passed the
        /// end of the buffer.
        /// </summary>
        public override bool ReadContent(byte[] in_byte_array, ref int offset)
        {
            if (read_int<int>(ref view_uid, in_byte_array, ref offset) == false) return false;

            return offset <= in_byte_array.Length;
        }

        public bool DiffersInViewUid(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            return false;
        }

        public bool ComparesViewUidLoosely(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            return true;
        }

        public bool MatchesViewUidStrict(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            if (view_uid != other.view_uid) return false;
            return true;
        }

        public bool DiffersInViewUidOnly(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            return false;
        }

        public bool IsDifferentViewUid(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return true;

            if (view_uid != other.view_uid) return true;
            return false;
        }

        /// <summary>
        /// Makes the same view_uid test as IsDifferentViewUid, except that null gives false, so a
        /// missing packet is not reported as a change.
        /// </summary>
        public bool DiffersByViewUidOrder(
            ref ClubPackets3.P_Club_Satellite_Upcoming_End_INFO other, bool strict = false)
        {
            if (other == null)
                return false;

            if (view_uid != other.view_uid) return true;
            return false;
        }
    }

    [Serializable]
    public partial class P_Club_Multiday_Day1_Start_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The fields mirror Start_RES without err_cd: six ints and then the long relay_gc_key, in
        /// the order both ReadContent and WriteContent use.
        /// </summary>
        public int
            club_no;

        public int
            union_no;

        public int
            tour_no;

        public int
            s_idx;

        public int
            page_size;

        public int
            view_uid;

        public long
            relay_gc_key;


        /// <summary>
        /// Reads six ints and the long relay_gc_key in the same order WriteContent writes them. It
        /// returns false at the first failed read and finally checks that offset is still within
        /// the buffer.
        /// </summary>
        public override bool ReadContent(byte[] in_byte_array, ref int offset)
        {
            if (read_int<int>(ref club_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref union_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref tour_no, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref s_idx, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref page_size, in_byte_array, ref offset) == false) return false;
            if (read_int<int>(ref view_uid, in_byte_array, ref offset) == false) return false;
            if (read_long(ref relay_gc_key, in_byte_array, ref offset) == false) return false;

            return offset <= in_byte_array.Length;
        }

        /// <summary>
        /// Null counts as a difference. The result is true when any of the six int fields differs.
        /// relay_gc_key is not compared, so requests that differ only in it count as equal here.
        /// </summary>
        public bool DiffersInScheduleFields(ref ClubPackets3.P_Club_Multiday_Day1_Start_REQ other, bool strict = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no) return true;
            if (union_no != other.union_no) return true;
            if (tour_no != other.tour_no) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (view_uid != other.view_uid) return true;
            return false;
        }


        /// <summary>
        /// Writes the seven fields in the order ReadContent consumes them; adding a field means
        /// changing both methods in step. The method stops with false at the first failed write.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList out_packet)
        {
            if (write_int(out_packet, club_no) == false) return false;
            if (write_int(out_packet, union_no) == false) return false;
            if (write_int(out_packet, tour_no) == false) return false;
            if (write_int(out_packet, s_idx) == false) return false;
            if (write_int(out_packet, page_size) == false) return false;
            if (write_int(out_packet, view_uid) == false) return false;
            if (write_long(out_packet, relay_gc_key) == false) return false;

            return true;
        }
    }
}
