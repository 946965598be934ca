/*
 * Defines the request message that carries club_no, s_idx and page_size, and converts it to and
 * from the packet stream through the pk_encoder read and write helpers. The constructor tags the
 * packet as a request with its message id. WriteContent appends the three integers in order, and
 * ReadContent reads them back in that same order, so the two must stay in step. The compare
 * methods check the fields against another instance in a fixed order and stop at the first
 * mismatch, each with its own return value per branch.
 */
using tortenia;
using System.Collections;

public partial class ProfileMessages
{
    [System.Serializable]
    public class P_Inbox_Club_List_REQ : pk_encoder
    {
        /// <summary>
        /// club_no, s_idx and page_size go on the wire in this order. Only the call order in
        /// ReadContent and WriteContent decides the layout, so reordering the declarations alone
        /// changes nothing on the wire.
        /// </summary>
        public System.Int32 club_no;
        public System.Int32 s_idx;
        public System.Int32 page_size;

        public P_Inbox_Club_List_REQ()
        {
            _pk_type = _e_packet_type.Req;
            @set(ProfileMessages.Inbox_Club_List_REQ);
        }

        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads the three fields in write order, advancing offset past each one. Any failed read
        /// returns false at once and leaves the later fields untouched.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref System.Int32 offset)
        {

            if (read_int(ref club_no, buffer, ref offset) == false)
                return false;

            if (read_int(ref s_idx, buffer, ref offset) == false)
                return false;

            if (read_int(ref page_size, buffer, ref offset) == false)
                return false;

            // Only checks that offset did not run past the end. With a 12-byte buffer and offset
            // at 12, 12 >= 12 passes, and a longer buffer also passes, so trailing bytes are not
            // rejected.
            if (buffer.Length >= offset)
                return true;

            return false;
        }

        /// <summary>
        /// Appends the fields to stream in the order ReadContent expects and stops at the first
        /// helper that reports failure.
        /// </summary>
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
        /// Returns false on null and on the first differing field, and also returns false when all
        /// three fields match, so it gives false for every input.
        /// </summary>
        public bool IsClubSame(ref P_Inbox_Club_List_REQ __pk, bool option = false)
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

            return false;
        }

        /// <summary>
        /// True on null, or when club_no or s_idx differs. A page_size-only difference and a full
        /// match both give false.
        /// </summary>
        public bool IsClubChanged(ref P_Inbox_Club_List_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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
        /// Every branch returns true, so the result is true whatever __pk holds, null included.
        /// </summary>
        public bool IsClubChangedOrNull(ref P_Inbox_Club_List_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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

            return true;
        }

        /// <summary>
        /// False only when club_no and s_idx match and page_size differs. Null, a club_no or s_idx
        /// difference, and a full match all give true.
        /// </summary>
        public bool IsPageSizeChanged(ref P_Inbox_Club_List_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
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

            return true;
        }

        /// <summary>
        /// Example: with club_no equal, differing s_idx and page_size stop at s_idx and return
        /// false. With s_idx also equal, a page_size difference gives true. A club_no difference
        /// gives true; null and a full match give false.
        /// </summary>
        public bool IsAnyChangedStrict(ref P_Inbox_Club_List_REQ __pk, bool option = false)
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

        /// <summary>
        /// Field-by-field equality: true only when __pk is non-null and all three fields match.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_Club_List_REQ __pk, bool option = false)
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
        /// True when club_no matches and s_idx or page_size differs. Null, a club_no difference and
        /// a full match give false.
        /// </summary>
        public bool IsPageOnlyChanged(ref P_Inbox_Club_List_REQ __pk, bool option = false)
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
        #endregion
    }
}
