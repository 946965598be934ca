/*
 * Defines the response carrying a page of club ticket entries: error code, echoed club_no, s_idx
 * and page_size, total count and the entry list, encoded with the pk_encoder helpers. WriteContent
 * and ReadContent use the same field order, ending with the list, and both stop at the first
 * failing helper. Every compare method tests err_cd, club_no, s_idx, page_size and total_cnt in
 * that order, returns at the first difference and ignores datas. What each one reports therefore
 * depends on which field differs first.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class ProfileMessages
{
    [System.Serializable]
    public class P_Inbox_Club_Tickets_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public System.Int32 club_no;
        public System.Int32 s_idx;
        public System.Int32 page_size;
        public System.Int32 total_cnt;
        /// <summary>
        /// Created empty in the constructor, so it is not null on a newly built response.
        /// </summary>
        public List<ClubPackets.P_Inbox_Club_Ticket_Info> datas;

        /// <summary>
        /// Marks the packet as a response with this message's id and sets up the empty entry list.
        /// </summary>
        public P_Inbox_Club_Tickets_RES()
        {
            _pk_type = _e_packet_type.Res;
            @set(ProfileMessages.Inbox_Club_Tickets_RES);

            datas = new List<ClubPackets.P_Inbox_Club_Ticket_Info>();
        }

        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads the five integers and then the list, in the order WriteContent writes them. Any
        /// failing read returns false straight away.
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

            // Accepts any buffer whose length is at least the final offset, so trailing bytes do
            // not cause a failure.
            if (buffer.Length >= offset)
                return true;

            return false;
        }

        public override bool WriteContent(ArrayList stream)
        {
            // err_cd is cast to Int32 so the enum goes out as a plain integer.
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
        /// True when err_cd, club_no, page_size or total_cnt is the first field to differ. False
        /// when s_idx differs first, on null, and on a full match.
        /// </summary>
        public bool IsErrorOrPageChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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
                return true;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when err_cd matches and club_no differs. Every other case, null and a full
        /// match included, gives false.
        /// </summary>
        public bool IsErrorChangedTotalOnly(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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

            return false;
        }

        /// <summary>
        /// With err_cd equal, true when club_no, s_idx or total_cnt differs first. False on null,
        /// on an err_cd difference, when page_size differs first, and on a full match.
        /// </summary>
        public bool IsSecondaryDifferent(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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
                return false;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when err_cd matches and club_no, s_idx or page_size differs. False on null, on an
        /// err_cd difference, on a total_cnt-only difference and on a full match.
        /// </summary>
        public bool IsClubChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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

        /// <summary>
        /// Null gives true and an err_cd difference gives false. After that, any difference in
        /// club_no, s_idx, page_size or total_cnt gives true, and a full match gives false.
        /// </summary>
        public bool IsDifferent(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every branch returns false, so the result is false for any input.
        /// </summary>
        public bool IsTotalOnlyChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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

            return false;
        }

        /// <summary>
        /// True when err_cd, club_no or total_cnt is the first field to differ. False when s_idx or
        /// page_size differs first, on null, and on a full match.
        /// </summary>
        public bool IsMixedChange(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null gives true. With __pk set, a difference in err_cd, club_no, s_idx or page_size
        /// gives false. A total_cnt-only difference and a full match both return true.
        /// </summary>
        public bool IsNotNullAndSame(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
                return true;
            }

            return true;
        }

        /// <summary>
        /// True only when __pk is non-null and all five scalar fields match; datas is not compared.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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
        /// False only when err_cd and club_no match and s_idx differs. Null, any other first
        /// difference and a full match give true.
        /// </summary>
        public bool IsSIdxChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
                return true;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Null gives true, and any err_cd or club_no difference gives false. With those two equal,
        /// a differing s_idx gives true, page_size differing first gives false, and a
        /// total_cnt-only difference gives true.
        /// </summary>
        public bool IsTotalAndSIdxChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
                return true;
            }

            if (page_size != __pk.page_size)
            {
                return false;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when err_cd, club_no, s_idx and page_size all match, whether or not total_cnt
        /// differs. False on null or on any earlier difference.
        /// </summary>
        public bool IsAllSameExceptTotal(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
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
                return true;
            }

            return true;
        }

        /// <summary>
        /// Null gives true. Otherwise a difference in err_cd, club_no or s_idx gives false. When
        /// those three match the result is true, whatever page_size and total_cnt hold.
        /// </summary>
        public bool IsNullOrChanged(ref P_Inbox_Club_Tickets_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
                return true;
            }

            if (total_cnt != __pk.total_cnt)
            {
                return true;
            }

            return true;
        }
        #endregion
    }
}
