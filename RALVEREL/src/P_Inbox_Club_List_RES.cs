/*
 * Defines the response to the club list request: an error code, the echoed paging values, a total
 * count and a list of entries, encoded with the pk_encoder helpers. WriteContent and ReadContent
 * handle the fields in one fixed order with the entry list last, so any change must be made in
 * both. The compare methods look only at the five scalar fields, never at the datas list, and stop
 * at the first mismatch.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class ProfileMessages
{
    [System.Serializable]
    public class P_Inbox_Club_List_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public System.Int32 club_no;
        public System.Int32 s_idx;
        public System.Int32 page_size;
        public System.Int32 total_cnt;
        /// <summary>
        /// Starts as an empty list in the constructor, so it is not null on a freshly built
        /// response.
        /// </summary>
        public List<ClubPackets.P_Inbox_Club_info> datas;

        /// <summary>
        /// Marks the packet as a response, sets its message id and creates the empty entry list.
        /// </summary>
        public P_Inbox_Club_List_RES()
        {
            _pk_type = _e_packet_type.Res;
            @set(ProfileMessages.Inbox_Club_List_RES);

            datas = new List<ClubPackets.P_Inbox_Club_info>();
        }

        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads err_cd, club_no, s_idx, page_size and total_cnt, then the entry list, in the order
        /// WriteContent writes them. The first failing read returns false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref System.Int32 offset)
        {

            if (read_int(ref err_cd, buffer, ref offset) == false)
                return false;

            if (read_int(ref club_no, buffer, ref offset) == false)
                return false;

            if (read_int(ref s_idx, buffer, ref offset) == false)
                return false;

            if (read_int(ref page_size, buffer, ref offset) == false)
                return false;

            if (read_int(ref total_cnt, buffer, ref offset) == false)
                return false;

            if (read_list(ref datas, buffer, ref offset) == false)
                return false;

            // Same end check as the request: passes when offset is at or before buffer.Length, so
            // extra bytes after the list are accepted.
            if (buffer.Length >= offset)
                return true;

            return false;
        }

        public override bool WriteContent(ArrayList stream)
        {
            // err_cd is cast to Int32 for the write, so the enum goes out as a plain integer.
            if (write_int(stream, (System.Int32)err_cd) == false)
                return false;

            if (write_int(stream, club_no) == false)
                return false;

            if (write_int(stream, s_idx) == false)
                return false;

            if (write_int(stream, page_size) == false)
                return false;

            if (write_int(stream, total_cnt) == false)
                return false;

            if (write_list(stream, datas) == false)
                return false;

            return true;
        }
        #endregion
        #endregion
        #region FUNC Compare
        /// <summary>
        /// Null gives false. A differing err_cd or club_no gives true; a differing s_idx, page_size
        /// or total_cnt gives false; a full match gives true.
        /// </summary>
        public bool IsDifferent(ref P_Inbox_Club_List_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (err_cd != __pk.err_cd)
            {
                return true;
            }

            if (club_no != __pk.club_no)
            {
                return true;
            }

            if (s_idx != __pk.s_idx)
            {
                return false;
            }

            if (page_size != __pk.page_size)
            {
                return false;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when __pk is non-null and all five scalar fields match. Two responses whose
        /// datas lists differ still count as identical.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_Club_List_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (err_cd != __pk.err_cd)
            {
                return false;
            }

            if (club_no != __pk.club_no)
            {
                return false;
            }

            if (s_idx != __pk.s_idx)
            {
                return false;
            }

            if (page_size != __pk.page_size)
            {
                return false;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when err_cd matches and club_no, s_idx or page_size differs. Null, an err_cd
        /// difference, a total_cnt-only difference and a full match give false.
        /// </summary>
        public bool IsErrorOrClubChanged(ref P_Inbox_Club_List_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (err_cd != __pk.err_cd)
            {
                return false;
            }

            if (club_no != __pk.club_no)
            {
                return true;
            }

            if (s_idx != __pk.s_idx)
            {
                return true;
            }

            if (page_size != __pk.page_size)
            {
                return true;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return false;
            }

            return false;
        }
        #endregion
    }
}
