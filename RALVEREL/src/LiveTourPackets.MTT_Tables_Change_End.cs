/*
 * Defines serializable tournament packets, each with a fixed field layout. WriteContent appends
 * the fields to an ArrayList through tortenia.pk_encoder helpers. ReadContent pulls them back from
 * a byte array, advancing a shared offset and stopping at the first helper that fails. Each
 * ReadContent shown ends by rejecting an offset past the end of the data, and the constructors
 * shown set the packet type and message id before any encoding runs. The comparison methods test
 * fields in a fixed order and return at the first mismatch, each with its own fixed answer for
 * null, for each differing field and for full agreement.
 */
using System.Collections;
using System.Collections.Generic;
using System;

#pragma warning disable CS1591

public partial class LiveTourPackets
{
    public partial class P_MTT_Tables_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Field-by-field equality for the start response. It returns false on null or at the first
        /// differing field, and true only when all ten fields match.
        /// </summary>
        public bool IsEqualTo(ref LiveTourPackets.P_MTT_Tables_Start_RES other, bool flag = false)
        {
            // The null test has to come first, because every later line reads a field of other and
            // would throw on a null reference.
            if (other == null)
                return false;
            // Every mismatch here returns false, so the order of the ten checks changes only how
            // many fields are read before an answer, never the answer itself.
            if (this.err_cd != other.err_cd)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_exist_data_in_res != other.is_exist_data_in_res)
                return false;
            if (this.total_cnt != other.total_cnt)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_club != other.is_club)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            return true;
        }
    }
    /// <summary>
    /// A table-list change notice for one tour. It carries a page window (start index and page
    /// size) over total_cnt tables, plus the changed tables in datas.
    /// </summary>
    [System.Serializable]
    public class P_MTT_Tables_Change_INFO : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        /// <summary>
        /// Each comparison method in this class checks the six scalar fields in the order declared
        /// here: err_cd, relay_gc_index, tourNo, s_idx, page_size, total_cnt.
        /// </summary>
        public int relay_gc_index;
        public int tourNo;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        /// <summary>
        /// Only the constructor, WriteContent and ReadContent touch datas. None of the comparison
        /// methods below read it.
        /// </summary>
        public List<ClubPackets.P_MTT_Table_Change> datas;
        
        /// <summary>
        /// Returns at the first differing field: false for err_cd, s_idx or total_cnt, and true for
        /// relay_gc_index, tourNo or page_size. A null other gives false and full agreement gives
        /// true. Example: equal err_cd and a different relay_gc_index return true before s_idx is
        /// looked at, even if s_idx also differs.
        /// </summary>
        public bool MatchesPageLayout(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt != other.total_cnt)
                return false;
            return true;
        }
        /// <summary>
        /// A null other gives false. A differing err_cd gives true at once. Otherwise a differing
        /// relay_gc_index or tourNo gives false, and any other outcome, including full agreement,
        /// gives true.
        /// </summary>
        public bool IsEquivalentTo(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            // Both branches here return true, so total_cnt never affects the result.
            if (this.total_cnt == other.total_cnt)
                return true;
            return true;
        }
        /// <summary>
        /// Gives false only for a null other or when the first differing field is tourNo or
        /// page_size. A first mismatch in err_cd, relay_gc_index or s_idx, or no mismatch at all,
        /// gives true.
        /// </summary>
        public bool MatchesPageLayoutStrict(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            // As in IsEquivalentTo, both outcomes of the total_cnt test return true.
            if (this.total_cnt == other.total_cnt)
                return true;
            return true;
        }
        /// <summary>
        /// The first mismatch decides: err_cd, relay_gc_index, tourNo or total_cnt give true, and
        /// s_idx or page_size give false. Null gives false.
        /// </summary>
        public bool MatchesTourAndSeat(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.total_cnt != other.total_cnt)
                return true;
            // Full agreement on all six fields lands here and returns false. Comparing a packet
            // with itself reaches this line.
            return false;
        }
        /// <summary>
        /// Null gives false. A first mismatch in err_cd, relay_gc_index, tourNo or page_size gives
        /// true, and one in s_idx gives false.
        /// </summary>
        public bool MatchesErrorAndTour(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return true;
            // Both branches return false, so when the first five fields agree the result is false
            // whatever total_cnt holds.
            if (this.total_cnt == other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Gives true exactly when at least one of err_cd, relay_gc_index, tourNo, s_idx or
        /// page_size differs. Null and full agreement on those five give false. total_cnt is
        /// compared but cannot change the outcome.
        /// </summary>
        public bool MatchesAllButCount(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt == other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Gives false for null or when err_cd or relay_gc_index differ. With both matching, it
        /// gives true if tourNo, s_idx or page_size differ and false otherwise, since both
        /// total_cnt branches return false. Example: same err_cd and relay_gc_index, with tourNo 5
        /// against 6, gives true.
        /// </summary>
        public bool MatchesIdentity(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt == other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Each branch here has the same result as the matching branch of MatchesIdentity, so the
        /// two return the same value for every input.
        /// </summary>
        public bool MatchesRelayAndTour(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt == other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Gives false for null or when err_cd, relay_gc_index or tourNo differ. If those three
        /// match, it gives true when s_idx or page_size differ and false otherwise, whatever
        /// total_cnt holds.
        /// </summary>
        public bool MatchesPagingOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt == other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Gives false for null or a differing err_cd or relay_gc_index. With those equal, a
        /// differing tourNo, s_idx or page_size gives true, a difference only in total_cnt gives
        /// false, and full agreement gives true.
        /// </summary>
        public bool MatchesCountOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt != other.total_cnt)
                return false;
            return true;
        }
        /// <summary>
        /// A first mismatch in err_cd, s_idx or page_size gives true, and one in relay_gc_index,
        /// tourNo or total_cnt gives false. Full agreement gives true.
        /// </summary>
        public bool MatchesSeatOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            // Unlike most methods in this class, a null other returns true here, before any field
            // is read.
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt != other.total_cnt)
                return false;
            return true;
        }
        /// <summary>
        /// The packet type and message id are set in the constructor so that every instance,
        /// including one built only to be read into, carries its identity before WriteContent or
        /// ReadContent runs.
        /// </summary>
        public P_MTT_Tables_Change_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.set(LiveTourPackets.MTT_Tables_Change_INFO);
            // The list starts empty rather than null, so writing a freshly built packet sends an
            // empty list.
            datas = new List<ClubPackets.P_MTT_Table_Change>();
        }
        /// <summary>
        /// Null gives false. Gives true exactly when err_cd or relay_gc_index differ. Once both
        /// match, every later branch and full agreement return false.
        /// </summary>
        public bool MatchesErrorOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.total_cnt != other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// With err_cd equal, gives true when any of relay_gc_index, tourNo, s_idx or page_size
        /// differ and false otherwise, since both total_cnt branches return false. A differing
        /// err_cd gives false.
        /// </summary>
        public bool MatchesTourOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            // A null other returns true before any field is read.
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            // Both this branch and full agreement return false.
            if (this.total_cnt != other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Null gives false. A first mismatch in err_cd, tourNo or s_idx gives true, one in
        /// relay_gc_index or page_size gives false, and the remaining paths all give true.
        /// </summary>
        public bool MatchesSeatAndPage(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            // Both outcomes return true, so total_cnt is compared but has no effect.
            if (this.total_cnt == other.total_cnt)
                return true;
            return true;
        }
        /// <summary>
        /// Writes fields in a fixed order: error code, relay index, tour number, start index, page
        /// size, total count, then the table-change list. ReadContent reads them back in exactly
        /// this order, so any reorder, insert or removal has to be made in both methods or every
        /// later field is misread.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // The error code goes on the wire as a plain int through this cast and is read back
            // with read_int<ErrorCode2>, so its values must fit in an int.
            if (!write_int(buffer, (int) this.err_cd))
                return false;
            // Each helper's bool result is checked, so a failed write stops encoding at that field
            // and returns false to the caller without writing the later fields.
            if (!write_int(buffer, this.relay_gc_index))
                return false;
            if (!write_int(buffer, this.tourNo))
                return false;
            if (!write_int(buffer, this.s_idx))
                return false;
            if (!write_int(buffer, this.page_size))
                return false;
            if (!write_int(buffer, this.total_cnt))
                return false;
            // The list is written last. Its entries are encoded by ClubPackets.P_MTT_Table_Change,
            // so a change to that type changes this packet's layout too.
            if (!write_list<ClubPackets.P_MTT_Table_Change>(buffer, this.datas))
                return false;
            return true;
        }
        /// <summary>
        /// Null or a differing err_cd gives false. After that, a first mismatch in relay_gc_index,
        /// tourNo or page_size gives true, one in s_idx or total_cnt gives false, and full
        /// agreement gives false.
        /// </summary>
        public bool MatchesRelayOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return true;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt != other.total_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Null gives false. A first mismatch in err_cd, tourNo or total_cnt gives true, one in
        /// relay_gc_index, s_idx or page_size gives false, and full agreement gives false.
        /// </summary>
        public bool MatchesCountAndSeat(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.total_cnt != other.total_cnt)
                return true;
            return false;
        }
        /// <summary>
        /// Compares the six scalar fields in declaration order and stops at the first mismatch. The
        /// datas list is not compared, so two notices with different table entries but the same
        /// header count as equal. A null other gives false. The flag argument is not read.
        /// </summary>
        public bool IsEqualTo(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.total_cnt != other.total_cnt)
                return false;
            return true;
        }
        /// <summary>
        /// Mirrors WriteContent field for field. A false return at any step stops the read, and the
        /// fields read before that step keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
                return false;
            // Each read continues from the offset the previous helper left, so this int is taken
            // from the position right after the error code.
            if (!read_int<int>(ref this.relay_gc_index, data, ref offset))
                return false;
            if (!read_int<int>(ref this.tourNo, data, ref offset))
                return false;
            if (!read_int<int>(ref this.s_idx, data, ref offset))
                return false;
            if (!read_int<int>(ref this.page_size, data, ref offset))
                return false;
            if (!read_int<int>(ref this.total_cnt, data, ref offset))
                return false;
            // read_list fills the list the constructor created, so the list is already present
            // when this step runs on a freshly built packet.
            if (!read_list<ClubPackets.P_MTT_Table_Change>(ref this.datas, data, ref offset))
                return false;
            // After the last read, the offset must not have gone past the end of the buffer. Bytes
            // left over after the list are not rejected here.
            if (data.Length < offset)
                return false;
            return true;
        }
        /// <summary>
        /// Gives true for a null other, or when err_cd, relay_gc_index, tourNo and s_idx all match
        /// and page_size differs. Every other path, including full agreement, gives false.
        /// </summary>
        public bool MatchesPageOnly(ref LiveTourPackets.P_MTT_Tables_Change_INFO other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.relay_gc_index != other.relay_gc_index)
                return false;
            if (this.tourNo != other.tourNo)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return true;
            if (this.total_cnt != other.total_cnt)
                return false;
            return false;
        }
    }
    /// <summary>
    /// Request to close a table-list subscription, keyed only by view_uid.
    /// </summary>
    [System.Serializable]
    public class P_MTT_Tables_End_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// This is the packet's whole body. IsEqualTo, ReadContent and WriteContent use no other
        /// field.
        /// </summary>
        public int view_uid;
        /// <summary>
        /// A null other gives true. Any non-null other gives false, whether or not view_uid
        /// matches.
        /// </summary>
        public bool MatchesViewLoose(ref LiveTourPackets.P_MTT_Tables_End_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Gives true for null or a differing view_uid, and false when view_uid matches.
        /// </summary>
        public bool IsSameView(ref LiveTourPackets.P_MTT_Tables_End_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.view_uid != other.view_uid)
                return true;
            return false;
        }
        /// <summary>
        /// Has the same branches and results as IsSameView, so the two agree on every input.
        /// </summary>
        public bool IsDifferentView(ref LiveTourPackets.P_MTT_Tables_End_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.view_uid != other.view_uid)
                return true;
            return false;
        }
        /// <summary>
        /// A match, a mismatch and null all return false, so this returns false for every input.
        /// </summary>
        public bool IsViewStrict(ref LiveTourPackets.P_MTT_Tables_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Equal only when other is non-null and view_uid matches.
        /// </summary>
        public bool IsEqualTo(ref LiveTourPackets.P_MTT_Tables_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            return true;
        }
        /// <summary>
        /// The body is a single int. The trailing check rejects a read whose offset ended up past
        /// the end of the buffer.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<int>(ref this.view_uid, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }
        /// <summary>
        /// The packet type and message id are assigned here, before any read or write.
        /// </summary>
        public P_MTT_Tables_End_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(LiveTourPackets.MTT_Tables_End_REQ);
        }
        /// <summary>
        /// Writes only view_uid, matching the single read in ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, this.view_uid))
                return false;
            return true;
        }
    }
    /// <summary>
    /// Reply to the close request: an error code followed by the view_uid it applies to.
    /// </summary>
    [System.Serializable]
    public class P_MTT_Tables_End_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        /// <summary>
        /// Gives false for null or a differing err_cd. Otherwise it gives true, because both
        /// view_uid outcomes return true.
        /// </summary>
        public bool MatchesErrorAndView(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            return true;
        }
        /// <summary>
        /// Gives true for null, false for a differing err_cd, and true otherwise whatever view_uid
        /// holds.
        /// </summary>
        public bool MatchesErrorOnly(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            return true;
        }
        /// <summary>
        /// Sets the Res packet type and the end-response message id, the same way the request's
        /// constructor does.
        /// </summary>
        public P_MTT_Tables_End_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(LiveTourPackets.MTT_Tables_End_RES);
        }
        /// <summary>
        /// Gives true for null or a differing err_cd. Once err_cd matches, it returns false
        /// whatever view_uid holds.
        /// </summary>
        public bool MatchesErrorDifference(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Gives true for null or a differing err_cd. With err_cd equal, it gives false when
        /// view_uid differs and true when it matches.
        /// </summary>
        public bool MatchesErrorOrView(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            return true;
        }
        /// <summary>
        /// Each branch here has the same result as in MatchesErrorDifference, so both return the
        /// same value for every input.
        /// </summary>
        public bool MatchesErrorAndViewStrict(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Gives true only for a null other. Every non-null comparison ends in false.
        /// </summary>
        public bool MatchesErrorOnlyStrict(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Gives false for null, true for a differing err_cd, and false for everything else.
        /// </summary>
        public bool MatchesErrorLoose(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            return false;
        }
        /// <summary>
        /// Reads the error code and then view_uid, the same order WriteContent uses.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
                return false;
            if (!read_int<int>(ref this.view_uid, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }
        /// <summary>
        /// The error code is cast to int for the wire. Keep this order in step with ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int) this.err_cd))
                return false;
            if (!write_int(buffer, this.view_uid))
                return false;
            return true;
        }
        /// <summary>
        /// Every path, null included, returns true.
        /// </summary>
        public bool MatchesViewOnly(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return true;
            return true;
        }
        /// <summary>
        /// Full equality: false on null, true only when both the error code and view_uid match.
        /// </summary>
        public bool IsEqualTo(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            return true;
        }
        /// <summary>
        /// Like MatchesViewOnly, every path returns true, so the result never depends on other.
        /// </summary>
        public bool MatchesViewAny(ref LiveTourPackets.P_MTT_Tables_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.view_uid != other.view_uid)
                return true;
            return true;
        }
    }
    /// <summary>
    /// Asks for blind-level info for one tour. is_club_game and relay_gc_key travel along with
    /// tour_no.
    /// </summary>
    [System.Serializable]
    public class P_Tour_Blinds_Info_REQ : tortenia.pk_encoder
    {
        public bool is_club_game;
        /// <summary>
        /// Every comparison method in this class tests is_club_game, then tour_no, then
        /// relay_gc_key.
        /// </summary>
        public int tour_no;
        public long relay_gc_key;

        /// <summary>
        /// A null other gives true. Any non-null other gives false, whether the fields match or
        /// not.
        /// </summary>
        public bool MatchesClubAndTourLoose(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.is_club_game != other.is_club_game)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return false;
            return false;
        }
        /// <summary>
        /// Gives false for null or when tour_no is the first mismatch. A differing is_club_game
        /// gives true, and both relay_gc_key outcomes also give true.
        /// </summary>
        public bool MatchesClubOrKey(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.is_club_game != other.is_club_game)
                return true;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key == other.relay_gc_key)
                return true;
            return true;
        }
        /// <summary>
        /// Gives true for null or a differing is_club_game. Once is_club_game matches, the result
        /// is false.
        /// </summary>
        public bool MatchesClubDifference(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.is_club_game != other.is_club_game)
                return true;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return false;
            return false;
        }
        /// <summary>
        /// Checks the same three fields as IsEqualTo and returns the same result for every input.
        /// </summary>
        public bool IsSameBlindsRequest(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.is_club_game != other.is_club_game)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return false;
            return true;
        }
        /// <summary>
        /// Gives true only when is_club_game and tour_no match and relay_gc_key differs. Null, full
        /// agreement and any earlier mismatch give false.
        /// </summary>
        public bool MatchesClubTourAndKeyOnly(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.is_club_game != other.is_club_game)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return true;
            return false;
        }
        /// <summary>
        /// Sets this request's packet type and message id at construction.
        /// </summary>
        public P_Tour_Blinds_Info_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(LiveTourPackets.Tour_Blinds_Info_REQ);
        }
        /// <summary>
        /// The layout is bool, int, long. Mixed widths mean a reorder here without the same change
        /// in WriteContent shifts every following byte.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_bool(ref this.is_club_game, data, ref offset))
                return false;
            if (!read_int<int>(ref this.tour_no, data, ref offset))
                return false;
            // relay_gc_key is a 64-bit value and is read with read_long. Reading it as an int
            // would leave the offset short and fail or misalign what follows.
            if (!read_long(ref this.relay_gc_key, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }
        /// <summary>
        /// Null gives false. A differing is_club_game gives true, then a differing tour_no gives
        /// false, then a differing relay_gc_key gives true. Full agreement gives false.
        /// </summary>
        public bool MatchesClubDifferenceOrKey(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.is_club_game != other.is_club_game)
                return true;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return true;
            return false;
        }
        /// <summary>
        /// Writes in the same bool, int, long order that ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_bool(buffer, this.is_club_game))
                return false;
            if (!write_int(buffer, this.tour_no))
                return false;
            if (!write_long(buffer, this.relay_gc_key))
                return false;
            return true;
        }
        /// <summary>
        /// False on null or at the first differing field, true only when all three fields match.
        /// </summary>
        public bool IsEqualTo(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.is_club_game != other.is_club_game)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return false;
            return true;
        }
        /// <summary>
        /// Gives true for null and false when is_club_game or tour_no differ. Once both match it
        /// gives true, because both relay_gc_key outcomes return true.
        /// </summary>
        public bool MatchesTourAndClub(ref LiveTourPackets.P_Tour_Blinds_Info_REQ other, bool flag = false)
        {
            if (other == null)
                return true;
            if (this.is_club_game != other.is_club_game)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.relay_gc_key == other.relay_gc_key)
                return true;
            return true;
        }
    }
    [System.Serializable]
    public partial class P_Tour_Blinds_Info_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Both comparison methods below test the fields in this declaration order, err_cd first
        /// and re_entry_cnt last.
        /// </summary>
        public ErrorCode2 err_cd;
        public int tour_no;
        /// <summary>
        /// start_chips is a long, while the level fields are ints.
        /// </summary>
        public long start_chips;
        public int current_level;
        public int multiday_end_blind_level;
        public int blind_set_no;
        public long relay_gc_key;
        /// <summary>
        /// re_entry_cnt is a byte, so it only holds 0 to 255.
        /// </summary>
        public byte re_entry_cnt;

        /// <summary>
        /// Null gives false. The first mismatch decides: err_cd, current_level,
        /// multiday_end_blind_level, blind_set_no or relay_gc_key give true, while tour_no,
        /// start_chips or re_entry_cnt give false. Example: equal err_cd and tour_no but
        /// start_chips 1000 against 2000 returns false before the level fields are read.
        /// </summary>
        public bool MatchesLevelAndKey(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.start_chips != other.start_chips)
                return false;
            if (this.current_level != other.current_level)
                return true;
            if (this.multiday_end_blind_level != other.multiday_end_blind_level)
                return true;
            if (this.blind_set_no != other.blind_set_no)
                return true;
            if (this.relay_gc_key != other.relay_gc_key)
                return true;
            // Both this branch and full agreement return false.
            if (this.re_entry_cnt != other.re_entry_cnt)
                return false;
            return false;
        }
        /// <summary>
        /// Null or a differing err_cd gives false. After that the first mismatch decides:
        /// blind_set_no gives false, while tour_no, start_chips, current_level,
        /// multiday_end_blind_level, relay_gc_key or re_entry_cnt give true. Full agreement gives
        /// true.
        /// </summary>
        public bool MatchesErrorAndChips(ref LiveTourPackets.P_Tour_Blinds_Info_RES other, bool flag = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.tour_no != other.tour_no)
                return true;
            if (this.start_chips != other.start_chips)
                return true;
            if (this.current_level != other.current_level)
                return true;
            if (this.multiday_end_blind_level != other.multiday_end_blind_level)
                return true;
            if (this.blind_set_no != other.blind_set_no)
                return false;
            if (this.relay_gc_key != other.relay_gc_key)
                return true;
            if (this.re_entry_cnt != other.re_entry_cnt)
                return true;
            return true;
        }
    }
}
