/*
 * Defines a paging request, its reply and an update message for a list of candidates identified by
 * club and union. The request sends five 32-bit ints in a fixed order, and the reply sends an
 * error code followed by the same five, so the paging values in the reply line up with the
 * request. Each ReadContent consumes fields through a shared position and accepts any buffer that
 * was not overrun. Each WriteContent appends to an ArrayList in the matching order. The
 * constructors set the packet direction and type code. Each class also has comparison methods that
 * walk its scalar fields in declaration order.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets3
{
    /// <summary>
    /// Request for one page of satellite candidates. s_idx and page_size are sent as given, with no
    /// range check here, so zero or negative values reach the wire unchanged.
    /// </summary>
    [System.Serializable]
    public class P_Club_Satellite_Candidate_Start_REQ : pk_encoder
    {
        /// <summary>
        /// Marks this packet as a request and gives it its type code. All fields start at zero.
        /// </summary>
        public P_Club_Satellite_Candidate_Start_REQ()
        {
            // Marks the packet as a request before set assigns its type code.
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_Satellite_Candidate_Start_REQ);
        }


        /// <summary>
        /// club_no is the first value on the wire for this request.
        /// </summary>
        public int club_no;
        /// <summary>
        /// union_no is the second int on the wire, after club_no.
        /// </summary>
        public int union_no;
        /// <summary>
        /// s_idx is the third int. Together with page_size it selects which page is asked for.
        /// </summary>
        public int s_idx;
        public int page_size;
        /// <summary>
        /// view_uid is the last of the five ints. Here it is 32-bit, so it cannot hold a value
        /// wider than int.
        /// </summary>
        public int view_uid;
        /// <summary>
        /// Fields are checked in declaration order, and the first differing field decides the
        /// result. When all five are equal, the final return applies.
        /// </summary>
        public bool DiffersInClubNo(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInUnionNo(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Five 32-bit ints in the same order as WriteContent. Any failed read stops at once and
        /// leaves earlier fields already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int cur_pos)
        {
            // read_int takes its type argument from the ref field, so each call here reads an int.
            if (!read_int(ref club_no, data, ref cur_pos))
                return false;
            if (!read_int(ref union_no, data, ref cur_pos))
                return false;
            if (!read_int(ref s_idx, data, ref cur_pos))
                return false;
            if (!read_int(ref page_size, data, ref cur_pos))
                return false;
            // The last read. After it, cur_pos points just past the 20 bytes this request
            // occupies, if each int takes 4 bytes.
            if (!read_int(ref view_uid, data, ref cur_pos))
                return false;

            // A read position equal to the buffer length counts as success. Only a position past
            // the end fails.
            if (data.Length >= cur_pos)
                return true;

            // This line is reached only when cur_pos has moved beyond data.Length.
            return false;
        }

        /// <summary>
        /// For any input, including null, this returns the opposite of MatchesAllFields. A null
        /// argument gives true here and false there, and a single differing field, say s_idx 0
        /// against 20, gives true here and false there.
        /// </summary>
        public bool DiffersInAnyField(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }
        /// <summary>
        /// The full equality check for the paging request: every one of the five fields must match,
        /// and a null argument returns false.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            // The order of these checks does not change the result, because every branch returns
            // false.
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            // True only when all five fields are equal.
            return true;
        }
        /// <summary>
        /// Uses the same early-return scan. Only the first field that differs affects the outcome.
        /// </summary>
        public bool DiffersInIndexOrPage(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInPagingState(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }
        public bool DiffersInUnionOrView(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// The wire order is club_no, union_no, s_idx, page_size, view_uid, 4 bytes each if
        /// write_int emits 32-bit values, so 20 bytes in all. ReadContent depends on this exact
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList json_data)
        {
            // Appends club_no first, matching the first read in ReadContent.
            if (!write_int(json_data, club_no))
                return false;
            if (!write_int(json_data, union_no))
                return false;
            if (!write_int(json_data, s_idx))
                return false;
            if (!write_int(json_data, page_size))
                return false;
            // view_uid is appended last, matching the last read.
            if (!write_int(json_data, view_uid))
                return false;

            // On a false return above, ints already added to json_data stay in the list.
            return true;

        }

        /// <summary>
        /// Each branch returns as soon as its field differs. With all fields equal, the last return
        /// decides.
        /// </summary>
        public bool DiffersInViewUid(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return true;
        }
        public bool DiffersInUnionOrIndex(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }
        public bool DiffersInSiblingPage(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return true;
        }
        public bool DiffersInPageSize(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInIndexOnly(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return true;
        }
        public bool DiffersInPageOrIndex(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInClubOrAll(ref P_Club_Satellite_Candidate_Start_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
    }
    /// <summary>
    /// The reply to the candidate page request. It echoes the request's fields after a leading
    /// error code.
    /// </summary>
    [System.Serializable]
    public class P_Club_Satellite_Candidate_Start_RES : pk_encoder
    {
        /// <summary>
        /// Response counterpart of the request constructor: it sets the Res direction and this
        /// reply's type code.
        /// </summary>
        public P_Club_Satellite_Candidate_Start_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_Satellite_Candidate_Start_RES);
        }

        /// <summary>
        /// Travels as a 32-bit int. It is read through read_int inferred as ErrorCode2 and written
        /// through an int cast, and both sides must keep that width.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// The five fields from here on keep the request's names and order. A change to either
        /// class's field order must be made in both.
        /// </summary>
        public int club_no;
        public int union_no;
        public int s_idx;
        public int page_size;
        public int view_uid;

        /// <summary>
        /// The error code comes first, then the same five fields in the same order as the request,
        /// so the paging values read back line up with what was asked for.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int cur_pos)
        {

            // Type inference makes this read_int<ErrorCode2>, the same as the explicit form used
            // for the agent member response. err_cd takes the first four bytes.
            if (!read_int(ref err_cd, data, ref cur_pos))
                return false;

            if (!read_int(ref club_no, data, ref cur_pos))
                return false;
            if (!read_int(ref union_no, data, ref cur_pos))
                return false;
            if (!read_int(ref s_idx, data, ref cur_pos))
                return false;
            if (!read_int(ref page_size, data, ref cur_pos))
                return false;
            // After this read, cur_pos is six ints past where it started, 24 bytes if each int
            // takes 4.
            if (!read_int(ref view_uid, data, ref cur_pos))
                return false;



            // Trailing bytes are allowed. Only reading past the end of the buffer is treated as
            // failure.
            if (data.Length >= cur_pos)
                return true;

            // Reached only when decoding moved past the end of the buffer.
            return false;
        }

        /// <summary>
        /// This must mirror ReadContent: the error code as an int first, then the five ints in
        /// request order.
        /// </summary>
        public override bool WriteContent(ArrayList json_data)
        {
            // The int cast keeps the error code at the same width that ReadContent expects.
            if (!write_int(json_data, (int)err_cd))
                return false;

            if (!write_int(json_data, club_no))
                return false;
            if (!write_int(json_data, union_no))
                return false;
            if (!write_int(json_data, s_idx))
                return false;
            if (!write_int(json_data, page_size))
                return false;
            // view_uid closes the reply, just as it closes the request.
            if (!write_int(json_data, view_uid))
                return false;

            // Reached only after all six writes succeed. Earlier writes stay in json_data if a
            // later one fails.
            return true;

        }
        /// <summary>
        /// Compares err_cd first, then the five request fields. The first differing field returns
        /// that branch's value.
        /// </summary>
        public bool DiffersInErrorCode(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInPageState(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }
        public bool DiffersInViewUidResult(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }
        /// <summary>
        /// Uses the same scan order. No field after the first mismatch is examined.
        /// </summary>
        public bool DiffersInSlotOrError(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInResultCounts(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }
        public bool DiffersInSlotPage(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return true;

            return false;
        }
        public bool DiffersInClubRecord(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return false;
        }
        public bool DiffersInSlotIndex(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }
        public bool DiffersInUnionCount(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }
        /// <summary>
        /// The full equality check for the reply: all six fields must match, and a null argument
        /// returns false. deepCompare does nothing here.
        /// </summary>
        public bool MatchesResultFields(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            // The order of checks does not affect the result, because every mismatch returns
            // false.
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return false;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;

            // True only when all six fields are equal.
            return true;
        }
        /// <summary>
        /// Uses the same early-return pattern across the six fields.
        /// </summary>
        public bool DiffersInAllPaging(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return true;
            if (s_idx != data.s_idx)
                return true;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return false;

            return true;
        }
        public bool DiffersInTotalView(ref P_Club_Satellite_Candidate_Start_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return true;
            if (view_uid != data.view_uid)
                return true;

            return true;
        }
    }
    [System.Serializable]
    public partial class P_Club_Satellite_Candidate_Update_INFO : pk_encoder
    {
        /// <summary>
        /// This update message has the same header fields as the start reply, plus total_cnt and a
        /// list of game data entries.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// club_no through view_uid repeat the reply's fields with the same names and types.
        /// </summary>
        public int club_no;
        public int union_no;
        public int s_idx;
        public int page_size;
        public int view_uid;
        /// <summary>
        /// total_cnt is an int of its own here. Nothing in this class ties it to the number of
        /// entries in datas.
        /// </summary>
        public int total_cnt;
        /// <summary>
        /// This list may be null, because this class does not allocate it.
        /// </summary>
        public List<ClubPackets._s_club_game_data> datas;

        /// <summary>
        /// Compares the header fields only. The datas list is never examined, so two messages with
        /// different entries can still compare the same here.
        /// </summary>
        public bool DiffersInInfoHeader(ref P_Club_Satellite_Candidate_Update_INFO data, bool deepCompare = false)
        {
            // Fields are checked from err_cd to total_cnt, and the first one that differs ends the
            // method with its branch's value.
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (union_no != data.union_no)
                return false;
            if (s_idx != data.s_idx)
                return false;
            if (page_size != data.page_size)
                return false;
            if (view_uid != data.view_uid)
                return false;
            if (total_cnt != data.total_cnt)
                return true;

            return true;
        }
    }

}
