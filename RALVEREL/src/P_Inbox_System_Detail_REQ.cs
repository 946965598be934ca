/*
 * Adds decoding and comparison to the request for one system inbox message, which holds inbox_seq
 * and lang. ReadContent reads inbox_seq as an integer and then lang as a single byte, so whatever
 * writes this packet must emit them the same way. The compare methods test inbox_seq before lang
 * and return at the first difference.
 */
using tortenia;

public partial class ProfileMessages
{
    public partial class P_Inbox_System_Detail_REQ : pk_encoder
    {
        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads inbox_seq and then lang. A failed read returns false before the end check is
        /// reached.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref System.Int32 offset)
        {

            if (read_int(ref inbox_seq, buffer, ref offset) == false)
                return false;

            if (read_byte(ref lang, buffer, ref offset) == false)
                return false;

            // Passes when the final offset is within the buffer, so extra trailing bytes are
            // accepted.
            if (buffer.Length >= offset)
                return true;

            return false;
        }
        #endregion
        #endregion
        #region FUNC Compare
        /// <summary>
        /// True only when inbox_seq differs. Null, a lang-only difference and a full match give
        /// false.
        /// </summary>
        public bool IsSeqChanged(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return true;
            }

            if (lang != __pk.lang)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// True on null or any differing field; false only on a full match.
        /// </summary>
        public bool IsDifferent(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return true;
            }

            if (lang != __pk.lang)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// False on null and when only lang differs. True when inbox_seq differs or when both
        /// fields match.
        /// </summary>
        public bool IsLangOnlyChanged(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return true;
            }

            if (lang != __pk.lang)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null gives true. Any non-null __pk gives false, whether the fields match or not.
        /// </summary>
        public bool IsSeqSameOnly(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return false;
            }

            if (lang != __pk.lang)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// True on null or a differing inbox_seq. A lang-only difference and a full match give
        /// false.
        /// </summary>
        public bool IsSeqChangedOrNull(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return true;
            }

            if (lang != __pk.lang)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// True only when __pk is non-null and both fields match.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_System_Detail_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return false;
            }

            if (lang != __pk.lang)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
