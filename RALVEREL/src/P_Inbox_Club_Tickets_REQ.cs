/*
 * Defines the request for a page of club ticket entries, holding club_no, s_idx and page_size and
 * moving them to and from the packet stream through the pk_encoder helpers. Its wire layout is
 * three integers written and read in declaration order, the same as the club list request. The
 * compare methods walk the same three fields in that order and return at the first difference,
 * each with its own result per branch.
 */
using tortenia;
using System.Collections;

public partial class ProfileMessages
{
    [System.Serializable]
    public class P_Inbox_Club_Tickets_REQ : pk_encoder
    {
        /// <summary>
        /// The three fields are written and read in this order, so ReadContent and WriteContent
        /// must change together.
        /// </summary>
        public System.Int32 club_no;
        public System.Int32 s_idx;
        public System.Int32 page_size;

        /// <summary>
        /// Sets the request packet type and this message's id; the fields start at zero.
        /// </summary>
        public P_Inbox_Club_Tickets_REQ()
        {
            _pk_type = _e_packet_type.Req;
            @set(ProfileMessages.Inbox_Club_Tickets_REQ);
        }

        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads the fields back in write order. A failed read returns false, and the remaining
        /// fields keep their previous values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref System.Int32 offset)
        {

            if (read_int(ref club_no, buffer, ref offset) == false)
                return false;

            if (read_int(ref s_idx, buffer, ref offset) == false)
                return false;

            if (read_int(ref page_size, buffer, ref offset) == false)
                return false;

            // Passes whenever offset has not run past the buffer end; for example, offset 12 in a
            // 20-byte buffer returns true.
            if (buffer.Length >= offset)
                return true;

            return false;
        }

        public override bool WriteContent(ArrayList stream)
        {
            if (write_int(stream, club_no) == false)
                return false;

            if (write_int(stream, s_idx) == false)
                return false;

            if (write_int(stream, page_size) == false)
                return false;

            return true;
        }
        #endregion
        #endregion
        #region FUNC Compare
        /// <summary>
        /// True only when __pk is non-null and all three fields match.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_Club_Tickets_REQ __pk, bool option = false)
        {
            if (__pk == null)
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

            return true;
        }

        /// <summary>
        /// True when club_no or s_idx differs. Null, a page_size-only difference and a full match
        /// give false.
        /// </summary>
        public bool IsClubChanged(ref P_Inbox_Club_Tickets_REQ __pk, bool option = false)
        {
            if (__pk == null)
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

            return false;
        }

        /// <summary>
        /// True only when club_no and s_idx match and page_size differs; any other input, null
        /// included, gives false.
        /// </summary>
        public bool IsDifferent(ref P_Inbox_Club_Tickets_REQ __pk, bool option = false)
        {
            if (__pk == null)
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

            return false;
        }

        /// <summary>
        /// True when club_no matches and s_idx or page_size differs. A club_no difference gives
        /// false before the other fields are looked at.
        /// </summary>
        public bool IsSIdxOrPageChanged(ref P_Inbox_Club_Tickets_REQ __pk, bool option = false)
        {
            if (__pk == null)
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
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: with club_no equal, a differing s_idx returns false. With club_no and s_idx
        /// equal, a differing page_size returns true. A club_no difference returns true at once.
        /// Null and a full match give false.
        /// </summary>
        public bool IsSIdxSame(ref P_Inbox_Club_Tickets_REQ __pk, bool option = false)
        {
            if (__pk == null)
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
                return true;
            }

            return false;
        }
        #endregion
    }
}
